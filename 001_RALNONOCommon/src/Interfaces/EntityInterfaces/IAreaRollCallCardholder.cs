/*
 * A cardholder's identifier together with the path of an area.
 */
using System;

namespace RALNONO.Common.Interfaces.EntityInterfaces
{
    public interface IAreaRollCallCardholder
    {
         string AreaPath { get; set; }

        Guid UID { get; set; }
    }
}
