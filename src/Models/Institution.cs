/*
 * Holds an institution's name, contact details and an address broken down from province to region,
 * along with its branches. Name, street address, province, city and district are [Required].
 * Telephone, fax, website, email, postal code and region can be left empty.
 */
using ClassLibrary.Entities.Models;
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace ClassLibrary.Entities.Models
{
    public class Institution
    {
        [DatabaseGenerated(DatabaseGeneratedOption.Identity)]
        [Display(Name = "Institution Id")]
        public int InstitutionId { get; set; }

        [Required]
        [Display(Name = "Nama Yayasan / Lembaga")]
        public string InstitutionName { get; set; }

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

        /// <summary>
        /// Stored as a string, so leading zeros in postal codes are kept.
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

        [Display(Name = "Desa / Kelurahan")]
        public string Region { get; set; }

        /// <summary>
        /// Each branch points back here through InstitutionBranch.Institution.
        /// </summary>
        public virtual ICollection<InstitutionBranch> InstitutionBranches { get; set; }
    }
}
