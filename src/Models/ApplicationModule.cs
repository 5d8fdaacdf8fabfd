/*
 * Links one ModuleEnum value to the collection of users attached to that module.
 */
using ClassLibrary.Entities.Models;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace ClassLibrary.Entities.Models
{
    public class ApplicationModule
    {
        [DatabaseGenerated(DatabaseGeneratedOption.Identity)]
        [Display(Name = "MenuAplikasi Id")]
        public int ApplicationModuleId { get; set; }

        [Required]
        [Display(Name = "Menu")]
        public virtual ModuleEnum Module { get; set; }

        /// <summary>
        /// Virtual, so an Entity Framework proxy can load the linked users lazily the first time
        /// they are read.
        /// </summary>
        public virtual ICollection<User> Users { get; set; }
    }
}
