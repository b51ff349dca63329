/*
 * Returns all names for a given identifier as a list of strings.
 */
using System;
using System.Collections.Generic;

namespace RALNONO.Common.Interfaces {
    public interface INamesCheckable {
        List<string> GetAllNames(Guid detectUID);
    }

}
