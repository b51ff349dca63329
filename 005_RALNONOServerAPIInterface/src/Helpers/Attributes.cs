/*
 * Marker attributes with no members; only code reflecting over them gives meaning.
 */
using System;

namespace RALNONO.Server.API.Interface.Helpers
{
    public class NonEditableAttribute : Attribute
    {
    }
    
    public class DependencyPropAttribute : Attribute
    {
    }
}
