/*
 * Entity Framework maps this class to a table of schools keyed by SchoolId, and its [Display]
 * attributes give each field an Indonesian label for screens. The two virtual navigation
 * properties let Entity Framework load the educational level and the branch lazily, on first
 * access.
 */
using ClassLibrary.Entities.Models;
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace ClassLibrary.Entities.Models
{
    /// <summary>
    /// A school run by an institution branch, offering one educational level.
    /// </summary>
    public class School
    {
        /// <summary>
        /// The database assigns the key on insert, so a new School holds 0 until SaveChanges writes
        /// it.
        /// </summary>
        [DatabaseGenerated(DatabaseGeneratedOption.Identity)]
        [Display(Name = "Id Sekolah")]
        public int SchoolId { get; set; }

        /// <summary>
        /// [Required] makes the column NOT NULL and makes Entity Framework's validation reject a
        /// null or empty name when saving.
        /// </summary>
        [Required]
        [Display(Name = "Nama Sekolah")]
        public string Name { get; set; }

        [Display(Name = "Jenjang Pendidikan")]
        public virtual EducationalLevel EducationalLevel { get; set; }

        [Display(Name = "Cabang Yayasan / Lembaga")]
        public virtual InstitutionBranch InstitutionBranch { get; set; }

        [Required]
        [Display(Name = "Alamat")]
        public string Address { get; set; }

        [Required]
        [Display(Name = "Provinsi")]
        public string Province { get; set; }

        [Required]
        [Display(Name = "Kabupaten / Kota")]
        public string City { get; set; }

        [Required]
        [Display(Name = "Kecamatan")]
        public string District { get; set; }

        /// <summary>
        /// Region alone among the address fields is optional, so its column allows null.
        /// </summary>
        [Display(Name = "Desa / Kelurahan")]
        public string Region { get; set; }

        /// <summary>
        /// A bool always has a value, so [Required] here only keeps the column NOT NULL.
        /// </summary>
        [Required]
        [Display(Name = "Aktif")]
        public Boolean IsActive { get; set; }
    }
}
