/*
 * Declares a single parameterless Refresh operation for implementers to supply.
 */
namespace TeldaNor
{
    public interface IRefreshable
    {
        void Refresh();
    }
}
