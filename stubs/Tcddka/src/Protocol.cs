// Stands in for the Tcddka measurement-data library.
namespace Tcddka
{
	public class Protocol
	{
	}
}
