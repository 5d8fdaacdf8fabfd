/*
 * Records one payment by a student, taken by a user acting as payment officer. It holds the cash
 * received, the payment date, notes, and one PaymentDetail line for each fee paid.
 * PaymentAmountSum adds up the lines, and Change subtracts that total from the money received.
 * Both are computed on every read and are not stored values.
 */
using ClassLibrary.Entities.Models;
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Linq;

namespace ClassLibrary.Entities.Models
{
    public class Payment
    {
        [DatabaseGenerated(DatabaseGeneratedOption.Identity)]
        [Display(Name = "Id Pembayaran")]
        public int PaymentId { get; set; }

        [Required]
        [Display(Name = "Uang Ditrerima")]
        [DataType(DataType.Currency)]
        public decimal MoneyReceivedAmount { get; set; }

        [Display(Name = "Kembalian")]
        [DataType(DataType.Currency)]
        public virtual decimal Change
        {
            get
            {
                return MoneyReceivedAmount - PaymentAmountSum;
            }
        }

        /// <summary>
        /// The format shows the date and the time to the second, in edit fields as well.
        /// </summary>
        [Required]
        [Display(Name = "Tanggal Pembayaran")]
        [DataType(DataType.DateTime)]
        [DisplayFormat(DataFormatString = "{0:yyyy-MM-dd HH:mm:ss}", ApplyFormatInEditMode = true)]
        public DateTime PaymentDate { get; set; }

        [Display(Name = "Siswa")]
        public virtual Student Student { get; set; }

        [Display(Name = "Petugas Pembayaran")]
        public virtual User PaymentOfficer { get; set; }

        [Required]
        [Display(Name = "Catatan")]
        public String Notes { get; set; }

        public virtual ICollection<PaymentDetail> PaymentDetails { get; set; }

        [Display(Name = "Total Pembayaran")]
        [DataType(DataType.Currency)]
        public virtual decimal PaymentAmountSum
        {
            get
            {
                return PaymentDetails.Select(pd => pd.PaymentAmount).Sum();
            }
        }
    }
}
