using ClassLibrary.Entities.DataAccessLayer;
using ClassLibrary.Entities.Models;
using LocalDb;
using System;
using System.Data.Entity;
using System.Linq;

namespace Example
{
    /// <summary>
    /// The caller's part: configure Entity Framework, read the database to use from the licence
    /// store, choose the initializer and open the school database. Start with "trial" for the
    /// trial data, which is rebuilt on every start.
    /// </summary>
    public static class Program
    {
        public static void Main(string[] args)
        {
            DbConfiguration.SetConfiguration(new LocalDbConfiguration());

            string connectionString;
            using (var licenseContext = new LicenseContext())
            {
                connectionString = licenseContext.DatabaseConnectionStrings.First().DBConnectionString;
            }

            if (args.Length > 0 && args[0] == "trial")
            {
                Database.SetInitializer(new DatabaseTrialInitializer());
            }
            else
            {
                Database.SetInitializer(new DatabaseInitializer());
            }

            using (var context = new DatabaseContext(connectionString))
            {
                Console.WriteLine("Students: " + context.Students.Count());
                Console.WriteLine("Fees: " + context.EducationCosts.Count());
                Console.WriteLine("Payments: " + context.Payments.Count());
                foreach (Payment payment in context.Payments.OrderBy(p => p.PaymentId).ToList())
                {
                    Console.WriteLine("Payment " + payment.PaymentId + ": " + payment.Student.Name
                        + ", total " + payment.PaymentAmountSum.ToString("N0")
                        + ", change " + payment.Change.ToString("N0"));
                }
            }
        }
    }
}
