// Stand-in for SQL Server LocalDB: turns a connection string the code holds (LocalDB, SQL Server or
// MySQL form) into a SQLite connection to a file named after its database in the data directory.
using System;
using System.Data.Common;
using System.Data.Entity.Infrastructure;
using System.Data.SQLite;
using System.IO;

namespace LocalDb
{
    public sealed class LocalDbConnectionFactory : IDbConnectionFactory
    {
        public DbConnection CreateConnection(string nameOrConnectionString)
        {
            var given = new DbConnectionStringBuilder { ConnectionString = nameOrConnectionString };
            object database = given.TryGetValue("Initial Catalog", out object catalog) ? catalog : given["Database"];
            // |DataDirectory| is resolved here, as SQLite would: the AppDomain's "DataDirectory",
            // else the program's folder.
            string folder = AppDomain.CurrentDomain.GetData("DataDirectory") as string ?? AppContext.BaseDirectory;
            var file = new SQLiteConnectionStringBuilder { DataSource = Path.Combine(folder, database + ".db") };
            return new SQLiteConnection(file.ConnectionString);
        }
    }
}
