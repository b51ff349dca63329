// Interface of RALNONO.Common.Collective.Interfaces, members as its callers use them.
using System;
using System.Collections.ObjectModel;

namespace RALNONO.Common.Collective.Interfaces
{
    public interface IRelatedUIDs
    {
        ObservableCollection<string> RelatedUIDs { get; set; }
    }
}
