// Replacement for the SQLite.Net ORM: the platform handle a connection is opened with.
namespace SQLite.Net.Interop
{
	public interface ISQLitePlatform
	{
	}
}
