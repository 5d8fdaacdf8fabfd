/*
 * Keeps a cancelled payment as a copy of its data: the receipt number, money received, payment
 * date, student, payment officer and notes. It adds the user who cancelled it, when, and why. Its
 * lines are PaymentCancellationDetail rows that store names and amounts as values rather than
 * links to fees. Change and PaymentAmountSum are derived from those lines in the same way as on
 * Payment.
 */
using ClassLibrary.Entities.Models;
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Linq;

namespace ClassLibrary.Entities.Models
{
    public class PaymentCancellation
    {
        [DatabaseGenerated(DatabaseGeneratedOption.Identity)]
        [Display(Name ="PaymentCancellationId")]
        public int PaymentCancellationId { get; set; }

        /// <summary>
        /// A plain int with no Payment navigation property, so the receipt number is kept as a
        /// value.
        /// </summary>
        [Required]
        [Display(Name = "No. Kwitansi")]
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

        [Required]
        [Display(Name = "Tanggal Pembayaran")]
        [DataType(DataType.DateTime)]
        [DisplayFormat(DataFormatString = "{0:yyyy-MM-dd HH:mm:ss}", ApplyFormatInEditMode = true)]
        public DateTime PaymentDate { get; set; }

        /// <summary>
        /// This holds the time of the cancellation, not of the original payment.
        /// </summary>
        [Required]
        [Display(Name = "Tanggal Pembayaran")]
        [DataType(DataType.DateTime)]
        [DisplayFormat(DataFormatString = "{0:yyyy-MM-dd HH:mm:ss}", ApplyFormatInEditMode = true)]
        public DateTime PaymentCancellationDate { get; set; }

        [Display(Name = "Siswa")]
        public virtual Student Student { get; set; }

        [Display(Name = "Petugas Pembayaran")]
        public virtual User PaymentOfficer { get; set; }

        /// <summary>
        /// A separate user from PaymentOfficer, recording who performed the cancellation.
        /// </summary>
        [Display(Name = "Petugas Pembatalan Pembayaran")]
        public virtual User PaymentCancellationOfficer { get; set; }

        [Required]
        [Display(Name = "Catatan")]
        public String Notes { get; set; }

        /// <summary>
        /// [Required] makes validation reject a cancellation that has no reason.
        /// </summary>
        [Required]
        [Display(Name = "Alasan Pembatalan")]
        public String CancellationReason { get; set; }

        public virtual ICollection<PaymentCancellationDetail> PaymentCancellationDetails { get; set; }

        [Display(Name = "Total Pembayaran")]
        [DataType(DataType.Currency)]
        public virtual decimal PaymentAmountSum
        {
            get
            {
                return PaymentCancellationDetails.Select(pd => pd.PaymentAmount).Sum();
            }
        }
    }
}
