/*
 * Database engines a connection can target, numbered 0 to 2, used for both current and pending
 * types.
 */
using System.ComponentModel.DataAnnotations;

namespace ClassLibrary.Entities.Models
{
    public enum DatabaseTypeEnum
    {
        [Display(Name = "Microsoft SQL LocalDb")]
        MSSQL_LOCALDB = 0,

        [Display(Name = "Microsoft SQL Server")]
        MSSQL_SERVER = 1,

        [Display(Name = "MySQL")]
        MYSQL = 2,
    }
}
