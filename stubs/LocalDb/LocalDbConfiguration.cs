// Stand-in for SQL Server LocalDB: the caller's Entity Framework configuration (what its app.config
// held), pointing every connection string at a SQLite file. Not part of the library.
using System.Data.Entity;
using System.Data.SQLite;
using System.Data.SQLite.EF6;

namespace LocalDb
{
    public sealed class LocalDbConfiguration : DbConfiguration
    {
        public LocalDbConfiguration()
        {
            SetProviderFactory("System.Data.SQLite", SQLiteFactory.Instance);
            SetProviderFactory("System.Data.SQLite.EF6", SQLiteProviderFactory.Instance);
            SetProviderServices("System.Data.SQLite", new LocalDbProviderServices());
            SetDefaultConnectionFactory(new LocalDbConnectionFactory());
        }
    }
}
