/*
 * Repeats Institution's name, contact and address fields for one branch and adds an active flag.
 * It links the branch to its parent institution and to the schools connected to it. The same
 * fields are [Required] as on Institution, plus IsActive.
 */
using ClassLibrary.Entities.Models;
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace ClassLibrary.Entities.Models
{
    public class InstitutionBranch
    {
        [DatabaseGenerated(DatabaseGeneratedOption.Identity)]
        [Display(Name = "Institution Branch Id")]
        public int InstitutionBranchId { get; set; }

        [Required]
        [Display(Name = "Nama Cabang Yayasan / Lembaga")]
        public string InstitutionBranchName { get; set; }

        [Required]
        [Display(Name = "Alamat")]
        public string Address { get; set; }

        [Display(Name = "Telepon")]
        public string Telephone { get; set; }

        [Display(Name = "Fax")]
        public string Fax { get; set; }

        [Display(Name = "Situs Web")]
        public string Website { get; set; }

        [Display(Name = "Email")]
        public string Email { get; set; }

        [Display(Name = "Kode Pos")]
        public String PostalCode { get; set; }

        [Required]
        [Display(Name = "Provinsi")]
        public string Province { get; set; }

        [Required]
        [Display(Name = "Kabupaten / Kota")]
        public string City { get; set; }

        [Required]
        [Display(Name = "Kecamatan")]
        public string District { get; set; }

        [Display(Name = "Desa / Kelurahan")]
        public string Region { get; set; }

        /// <summary>
        /// A bool is never null, so [Required] accepts both true and false.
        /// </summary>
        [Required]
        [Display(Name = "Aktif")]
        public Boolean IsActive { get; set; }

        /// <summary>
        /// This is the parent institution; Institution.InstitutionBranches is the other side of the
        /// same link.
        /// </summary>
        public virtual Institution Institution { get; set; }

        /// <summary>
        /// Virtual, so Entity Framework can load the linked schools lazily on first access.
        /// </summary>
        public virtual ICollection<School> Schools { get; set; }
    }
}
