/*
 * Plain settable record of a template's name, size and last update time.
 */
namespace RALNONO.Common.Entities
{
    using System;

    public class TemplateInfo
    {
        public DateTime LastUpdate { get; set; }
        public string Name { get; set; }
        public long Size { get; set; }
    }
}
