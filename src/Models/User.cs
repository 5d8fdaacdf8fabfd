/*
 * Entity Framework maps this class to a table of sign-in accounts keyed by UserId. Every scalar
 * field is required, so a user cannot be saved without full contact details. Password holds only
 * the hash from Security.GetHashString, so a login hashes what is typed and compares the two
 * strings.
 */
using ClassLibrary.Entities.Models;
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace ClassLibrary.Entities.Models
{
    /// <summary>
    /// An officer who signs in to the application; ApplicationModules are the menus he may open.
    /// </summary>
    public class User
    {
        [DatabaseGenerated(DatabaseGeneratedOption.Identity)]
        [Display(Name = "Id Pengguna")]
        public int UserId { get; set; }

        /// <summary>
        /// Nothing in this class makes Email unique.
        /// </summary>
        [Required]
        [Display(Name = "Email")]
        public string Email { get; set; }

        /// <summary>
        /// Holds Security.GetHashString of the password, never the password itself.
        /// </summary>
        [Required]
        [Display(Name = "Kata Sandi")]
        public string Password { get; set; }

        [Required]
        [Display(Name = "Nama")]
        public string Name { get; set; }

        /// <summary>
        /// Tittle keeps this spelling as the column name; renaming the property changes the mapped
        /// column.
        /// </summary>
        [Required]
        [Display(Name = "Jabatan")]
        public string Tittle { get; set; }

        [Required]
        [Display(Name = "Unit / Divisi / Departemen")]
        public string UnitDivisionDepartment { get; set; }

        [Required]
        [Display(Name = "Nomor Handphone")]
        public string MobileNumber { get; set; }

        /// <summary>
        /// Required like the other phone fields, so an empty string fails validation even where no
        /// extension exists.
        /// </summary>
        [Required]
        [Display(Name = "Nomor Telepon Extension")]
        public string TelephoneExtentionNumber { get; set; }

        [Required]
        [Display(Name = "Nomor WhatsApp")]
        public string WhatsAppNumber { get; set; }

        [Required]
        [Display(Name = "Aktif")]
        public Boolean IsActive { get; set; }

        /// <summary>
        /// Being virtual, the collection can be loaded lazily when first read; on a new User it is
        /// null until assigned.
        /// </summary>
        public virtual ICollection<ApplicationModule> ApplicationModules { get; set; }
    }
}
