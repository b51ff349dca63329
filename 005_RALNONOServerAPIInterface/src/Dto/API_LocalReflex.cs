/*
 * Maps the LocalReflexes table, which has only a Guid key column.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace RALNONO.Server.API.Interface.Dto
{
    [Table("LocalReflexes")]
    public class API_LocalReflex
    {
        public API_LocalReflex()
        {
        }

        [Key]
        public Guid UID { get; set; }
    }
}
