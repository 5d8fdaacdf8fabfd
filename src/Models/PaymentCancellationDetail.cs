/*
 * Stores one line of a cancelled payment. The fee, education year and class level are kept as name
 * strings rather than references, so the line still reads the same if those records change. It
 * also holds the cost, the amount paid before, the bill amount and the amount paid.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace ClassLibrary.Entities.Models
{
    public class PaymentCancellationDetail
    {
        [DatabaseGenerated(DatabaseGeneratedOption.Identity)]
        [Display(Name = "PaymentCancellationDetailId")]
        public int PaymentCancellationDetailId { get; set; }

        [Display(Name = "Pembayaran")]
        public virtual PaymentCancellation PaymentCancellation { get; set; }

        [Required]
        [Display(Name = "Nama Biaya Pendidikan")]
        public string EducationCostName { get; set; }

        [Required]
        [Display(Name = "Tahun Ajaran")]
        public string EducationYearName { get; set; }

        [Required]
        [Display(Name = "Nama Tingkat Kelas")]
        public string ClassLevelName { get; set; }

        [Required]
        [Display(Name = "Jumlah Biaya")]
        [DataType(DataType.Currency)]
        public Decimal CostAmount { get; set; }

        /// <summary>
        /// Although these are virtual, they are plain stored values; nothing here derives them from
        /// CostAmount or PaymentAmount.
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
        /// PaymentCancellation.PaymentAmountSum adds this field across all lines of the
        /// cancellation.
        /// </summary>
        [Required]
        [Display(Name = "Jumlah Pembayaran")]
        [DataType(DataType.Currency)]
        public Decimal PaymentAmount { get; set; }
    }
}
