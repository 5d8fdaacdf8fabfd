/*
 * Holds the current database type and connection string, a second type with an IsScheduledChange
 * flag for a switch to another engine, and a separate connection string for each engine: SQL
 * Server LocalDB, SQL Server and MySQL.
 */
using ClassLibrary.Entities.Models;
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace ClassLibrary.Entities.Models
{
    public class DatabaseConnectionString
    {
        [DatabaseGenerated(DatabaseGeneratedOption.Identity)]
        [Display(Name = "ID Database Connection String")]
        public int DatabaseConnectionStringId { get; set; }

        [Display(Name = "Database Type")]
        public DatabaseTypeEnum DatabaseType { get; set; }

        [Display(Name = "Connection String")]
        public string DBConnectionString { get; set; }

        /// <summary>
        /// This is the engine to switch to; IsScheduledChange tells whether that switch is pending.
        /// </summary>
        [Display(Name = "Database Type")]
        public DatabaseTypeEnum DatabaseTypeChange { get; set; }

        public bool IsScheduledChange { get; set; }

        /// <summary>
        /// These per-engine strings are stored next to DBConnectionString and are not tied to it by
        /// any code here.
        /// </summary>
        [Display(Name = "MSSQL LocalDB Connection String")]
        public string MSSQLLocalDBConnectionString { get; set; }

        [Display(Name = "MSSQL Server Connection String")]
        public string MSSQLServerConnectionString { get; set; }

        [Display(Name = "MYSQL Connection String")]
        public string MYSQLConnectionString { get; set; }
    }
}
