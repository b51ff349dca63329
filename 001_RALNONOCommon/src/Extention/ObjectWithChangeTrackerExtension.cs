/*
 * Sets a change-tracked object's state from an ObjectState value. It can also replace the object's
 * tracker with a fresh one that takes its state from another object.
 */
using RALNONO.Common.Entities;

namespace RALNONO.Common.Extention
{
    public static class ObjectWithChangeTrackerExtension
    {
        public static void MarkAsState(this IObjectWithChangeTracker self, ObjectState state)
        {
            // Values outside the four handled states leave the object untouched.
            switch (state)
            {
                case ObjectState.Added:
                    self.MarkAsAdded();
                    break;
                case ObjectState.Deleted:
                    self.MarkAsDeleted();
                    break;
                case ObjectState.Modified:
                    self.MarkAsModified();
                    break;
                case ObjectState.Unchanged:
                    self.MarkAsUnchanged();
                    break;
            }
        }

		public static void CloneChangeTracker(this IObjectWithChangeTracker self, IObjectWithChangeTracker cloned)
		{
			// The ChangeTracker property is found by name through reflection. It must exist on the
			// runtime type and have a setter.
			var changeTrackerType = self.GetType().GetProperty("ChangeTracker");

			// A new tracker is installed first. The marking below then applies the state read from
			// cloned's tracker to it.
			changeTrackerType.SetValue(self, new ObjectChangeTracker(), null);

			MarkAsState(self, cloned.ChangeTracker.State);

		}
    }
}
