/*
 * Defines one fee in an education year: its type, name, amount, due date and active flag,
 * optionally limited to one class level. PaymentDetail rows refer to it to record the payments
 * made against it. OptionalEducationCostChoosers holds the students linked to the fee.
 */
using ClassLibrary.Entities.Helper;
using ClassLibrary.Entities.Models;
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace ClassLibrary.Entities.Models
{
    public class EducationCost
    {
        [DatabaseGenerated(DatabaseGeneratedOption.Identity)]
        [Display(Name = "Id Education Cost")]
        public int EducationCostId { get; set; }

        [Display(Name = "Tahun Ajaran")]
        public virtual EducationYear EducationYear { get; set; }

        [Required]
        [Display(Name = "Jenis Biaya")]
        public CostTypeEnum CostType { get; set; }

        /// <summary>
        /// Has only a getter. It is computed on every read by passing CostType to EnumHelper, and
        /// returns the enum's display text instead of its identifier.
        /// </summary>
        public virtual String CostTypeName
        {
            get
            {
                return EnumHelper<CostTypeEnum>.GetDisplayValue(CostType);
            }
        }

        [Required]
        [Display(Name = "Nama Biaya")]
        public string CostName { get; set; }

        /// <summary>
        /// A decimal keeps currency amounts exact; DataType.Currency changes only how the value is
        /// formatted.
        /// </summary>
        [Required]
        [Display(Name = "Biaya")]
        [DataType(DataType.Currency)]
        public decimal Cost { get; set; }

        [Display(Name = "Tingkat Kelas")]
        public virtual ClassLevel ClassLevel { get; set; }

        /// <summary>
        /// DisplayFormat shows only year, month and day, so any time part is dropped.
        /// </summary>
        [Required]
        [Display(Name = "Tanggal Jatuh Tempo")]
        [DataType(DataType.Date)]
        [DisplayFormat(DataFormatString = "{0:yyyy-MM-dd}")]
        public DateTime DueDate { get; set; }

        [Required]
        [Display(Name = "Aktif")]
        public Boolean IsActive { get; set; }

        public virtual ICollection<Student> OptionalEducationCostChoosers { get; set; }

        public virtual ICollection<PaymentDetail> PaymentDetails { get; set; }
    }
}
