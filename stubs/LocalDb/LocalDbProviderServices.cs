// Stand-in for SQL Server LocalDB: the SQLite provider's services, plus the database creation and
// deletion that the SQLite provider lacks (a database is one SQLite file).
using System.Collections.Generic;
using System.Data.Common;
using System.Data.Entity.Core.Common;
using System.Data.Entity.Core.Common.CommandTrees;
using System.Data.Entity.Core.Metadata.Edm;
using System.Data.SQLite;
using System.Data.SQLite.EF6;
using System.IO;
using System.Linq;

namespace LocalDb
{
    public sealed class LocalDbProviderServices : DbProviderServices
    {
        private static readonly DbProviderServices SQLite =
            (DbProviderServices)SQLiteProviderFactory.Instance.GetService(typeof(DbProviderServices));

        protected override DbCommandDefinition CreateDbCommandDefinition(DbProviderManifest providerManifest, DbCommandTree commandTree)
        {
            return SQLite.CreateCommandDefinition(providerManifest, commandTree);
        }

        protected override string GetDbProviderManifestToken(DbConnection connection)
        {
            return SQLite.GetProviderManifestToken(connection);
        }

        protected override DbProviderManifest GetDbProviderManifest(string manifestToken)
        {
            return SQLite.GetProviderManifest(manifestToken);
        }

        protected override void SetDbParameterValue(DbParameter parameter, TypeUsage parameterType, object value)
        {
            SQLite.SetParameterValue(parameter, parameterType, value);
        }

        protected override bool DbDatabaseExists(DbConnection connection, int? commandTimeout, StoreItemCollection storeItemCollection)
        {
            return File.Exists(FileOf(connection));
        }

        protected override void DbDeleteDatabase(DbConnection connection, int? commandTimeout, StoreItemCollection storeItemCollection)
        {
            // Deletes the database file directly; the SQL Server provider instead drops the
            // database on the server.
            File.Delete(FileOf(connection));
        }

        protected override void DbCreateDatabase(DbConnection connection, int? commandTimeout, StoreItemCollection storeItemCollection)
        {
            // Opening the connection creates the file.
            connection.Open();
            try
            {
                using (DbCommand command = connection.CreateCommand())
                {
                    command.CommandText = DbCreateDatabaseScript(null, storeItemCollection);
                    command.CommandTimeout = commandTimeout ?? command.CommandTimeout;
                    command.ExecuteNonQuery();
                }
            }
            finally
            {
                connection.Close();
            }
        }

        protected override string DbCreateDatabaseScript(string providerManifestToken, StoreItemCollection storeItemCollection)
        {
            IEnumerable<EntitySet> tables = storeItemCollection.GetItems<EntityContainer>()
                .SelectMany(container => container.BaseEntitySets.OfType<EntitySet>());
            return string.Concat(tables.Select(CreateTable));
        }

        private static string CreateTable(EntitySet table)
        {
            EntityType type = table.ElementType;
            List<string> definitions = type.Properties.Select(Column).ToList();
            // An identity key is SQLite's own row id, declared inline by Column.
            if (!type.KeyProperties.Any(key => key.IsStoreGeneratedIdentity))
            {
                // Only entity tables are written: the script adds no foreign key constraints for
                // relationships, unlike the SQL Server provider's script, which adds them.
                definitions.Add("PRIMARY KEY (" + string.Join(", ", type.KeyProperties.Select(key => Quote(key.Name))) + ")");
            }
            return "CREATE TABLE " + Quote(table.Table ?? table.Name) + " (" + string.Join(", ", definitions) + ");\n";
        }

        private static string Column(EdmProperty column)
        {
            if (column.IsStoreGeneratedIdentity)
            {
                return Quote(column.Name) + " INTEGER PRIMARY KEY AUTOINCREMENT";
            }
            return Quote(column.Name) + " " + column.TypeName + (column.Nullable ? " NULL" : " NOT NULL");
        }

        private static string Quote(string name)
        {
            return "\"" + name + "\"";
        }

        private static string FileOf(DbConnection connection)
        {
            return new SQLiteConnectionStringBuilder(connection.ConnectionString).DataSource;
        }
    }
}
