/*
 * Entity Framework maps this class to a table of pupils keyed by the identity StudentId. Every
 * string field but PostalCode and Region carries [Required], so saving a student with any of them
 * null or empty fails Entity Framework's validation. The [Display] attributes supply the
 * Indonesian labels a form shows.
 */
using ClassLibrary.Entities.Models;
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace ClassLibrary.Entities.Models
{
    /// <summary>
    /// A pupil; the class groups he joins and the optional fees he chooses point at this record.
    /// </summary>
    public class Student
    {
        /// <summary>
        /// Assigned by the database on insert; a new Student holds 0 until SaveChanges.
        /// </summary>
        [DatabaseGenerated(DatabaseGeneratedOption.Identity)]
        [Display(Name = "Id Siswa")]
        public int StudentId { get; set; }

        /// <summary>
        /// The school's own number and the national number below are separate required strings;
        /// nothing here checks their format.
        /// </summary>
        [Required]
        [Display(Name = "NIS")]
        public string IdentificationNumber { get; set; }

        [Required]
        [Display(Name = "NISN")]
        public string NationalIdentificationNumber { get; set; }

        [Required]
        [Display(Name = "Nama Siswa")]
        public string Name { get; set; }

        /// <summary>
        /// Entity Framework stores the enum as its underlying integer, so reordering GenderEnum's
        /// members would change the meaning of stored rows.
        /// </summary>
        [Required]
        [Display(Name = "Jenis Kelamin")]
        public GenderEnum Gender { get; set; }

        [Required]
        [Display(Name = "Tempat Lahir")]
        public string PlaceOfBirth { get; set; }

        /// <summary>
        /// DataType and DisplayFormat only shape how the date is shown and edited, for example
        /// 2008-05-17; the column still holds a full date and time.
        /// </summary>
        [Required]
        [Display(Name = "Tanggal Lahir")]
        [DataType(DataType.Date)]
        [DisplayFormat(DataFormatString = "{0:yyyy-MM-dd}")]
        public DateTime BirthDate { get; set; }

        [Required]
        [Display(Name = "Nama Ibu Kandung")]
        public string BiologicalMotherName { get; set; }

        [Required]
        [Display(Name = "Alamat")]
        public string Address { get; set; }

        /// <summary>
        /// Held as a string so that leading zeros survive; may be left empty.
        /// </summary>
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

        /// <summary>
        /// Optional, like PostalCode, so both may be null in the table.
        /// </summary>
        [Display(Name = "Desa / Kelurahan")]
        public string Region { get; set; }

        /// <summary>
        /// With IsActive, a pupil can be marked inactive while the row and the records pointing at
        /// it stay.
        /// </summary>
        [Required]
        [Display(Name = "Aktif")]
        public Boolean IsActive { get; set; }
    }
}
