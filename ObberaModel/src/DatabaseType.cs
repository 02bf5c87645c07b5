/*
 * Lists the three database kinds the model distinguishes.
 */
namespace Obbera.Model
{
    public enum DatabaseType { JET, SQLServer, SQLServerCE };
}
