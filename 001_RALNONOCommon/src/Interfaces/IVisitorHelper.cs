/*
 * Takes a Visits_Visitors link and adds it to the visitors.
 */
using RALNONO.Common.Entities;

namespace RALNONO.Common.Interfaces {
    public interface IVisitorHelper  {
        void AddVisitVisitorToVisitors(Visits_Visitors visitVisitor);
    }
}
