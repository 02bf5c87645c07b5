namespace SydaTia
{
	/// <summary>
	/// The model a view shows; see <see cref="IView"/>.
	/// </summary>
	public interface IViewModel
	{
	}

	/// <summary>
	/// The presenter that drives a view; see <see cref="IView"/>.
	/// </summary>
	public interface IPresenter
	{
	}
}
