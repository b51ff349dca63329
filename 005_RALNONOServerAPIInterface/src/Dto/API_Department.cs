/*
 * Maps the Departments table and defines the fixed root department key that IsUIDAllowed checks
 * against.
 */
using RALNONO.Server.API.Interface.Helpers;
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace RALNONO.Server.API.Interface.Dto
{
    [Table("Departments")]
    public class API_Department 
    {
        /// <summary>
        /// Fixed UID reserved for the root department. IsUIDAllowed rejects it.
        /// </summary>
        public static readonly Guid RootDepartmentGuid = Guid.Parse("11111111-1111-1111-1111-111111111111");

        [Key]
        public Guid UID { get; set; }

        [Required]
        [StringLength(50)]
        public string Name { get; set; }

        public string Description { get; set; }

        /// <summary>
        /// Returns false for Guid.Empty or RootDepartmentGuid and true for any other value; a newly
        /// generated Guid passes.
        /// </summary>
        public static bool IsUIDAllowed(Guid departmentUID)
        {
            return departmentUID != Guid.Empty && departmentUID != API_Department.RootDepartmentGuid;
        }
    }
}
