/*
 * Stores one license activation record: a device identifier, a serial number, a license string, an
 * integer license level and the activation date.
 */
using ClassLibrary.Entities.Models;
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace ClassLibrary.Entities.Models
{
    public class ApplicationLicense
    {
        /// <summary>
        /// The database assigns this identity key when the row is inserted.
        /// </summary>
        [DatabaseGenerated(DatabaseGeneratedOption.Identity)]
        [Display(Name = "ID Lisensi Aplikasi")]
        public int ApplicationLicenseId { get; set; }

        /// <summary>
        /// [Required] makes validation reject a null or empty string for any of these text fields.
        /// </summary>
        [Required]
        [Display(Name = "ID Perangkat")]
        public string DeviceId { get; set; }

        [Required]
        [Display(Name = "Nomor Serial")]
        public string SerialNumber { get; set; }

        [Required]
        [Display(Name = "Lisensi")]
        public string License { get; set; }

        /// <summary>
        /// Because int cannot be null, [Required] on this field and on ActivationDate never fails,
        /// so zero is accepted.
        /// </summary>
        [Required]
        [Display(Name = "Level Lisensi")]
        public int LicenseLevel { get; set; }

        [Required]
        public DateTime ActivationDate { get; set; }
    }
}
