/*
 * One method taking a GUID list and a user name.
 */
using System.Collections.Generic;

namespace RALNONO.Common.Interfaces.WebServices
{
    public interface ICompleteDeleteOperation
    {
        void CompleteDeleteOperation(IList<System.Guid> entities, string userName);
    }
}
