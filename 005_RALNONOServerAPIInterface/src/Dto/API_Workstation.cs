/*
 * Identifies a workstation by its name, which is the key.
 */
using System.ComponentModel.DataAnnotations;

namespace RALNONO.Server.API.Interface.Dto
{
    public class API_Workstation
    {
        [Key]
        public string Name { get; set; }
    }
}
