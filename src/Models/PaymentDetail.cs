/*
 * Stores one line of a payment: the education cost paid, the cost amount, the amount paid earlier,
 * the bill amount and the amount paid now. Payment.PaymentAmountSum adds PaymentAmount across a
 * payment's lines.
 */
using ClassLibrary.Entities.Models;
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace ClassLibrary.Entities.Models
{
    public class PaymentDetail
    {
        [DatabaseGenerated(DatabaseGeneratedOption.Identity)]
        [Display(Name = "Id Pembayaran")]
        public int PaymentDetailId { get; set; }

        [Display(Name = "Pembayaran")]
        public virtual Payment Payment { get; set; }

        /// <summary>
        /// This link to the fee is what lets EducationCost.PaymentDetails list every payment made
        /// against it.
        /// </summary>
        [Display(Name = "Biaya Pendidikan")]
        public virtual EducationCost EducationCost { get; set; }

        [Required]
        [Display(Name = "Jumlah Biaya")]
        [DataType(DataType.Currency)]
        public Decimal CostAmount { get; set; }

        /// <summary>
        /// These amounts are stored as given; this class does not compute BillAmount or
        /// PaymentAmount from the other amounts.
        /// </summary>
        [Required]
        [Display(Name = "Jumlah Pembayaran Sebelumnya")]
        [DataType(DataType.Currency)]
        public virtual Decimal PreviousPaymentAmount { get; set; }

        [Required]
        [Display(Name = "Jumlah Tagihan/Sisa Tagihan")]
        [DataType(DataType.Currency)]
        public virtual Decimal BillAmount { get; set; }

        /// <summary>
        /// This value feeds Payment.PaymentAmountSum and, through it, Payment.Change.
        /// </summary>
        [Required]
        [Display(Name = "Jumlah Pembayaran")]
        [DataType(DataType.Currency)]
        public Decimal PaymentAmount { get; set; }
    }
}
