// TaskDetailInfo: the per-entity progress of an action task, marked ready to delete as the entities' results come in.
using System;
using System.Linq;
using System.Threading.Tasks;
using RALNONO.Common.CustomTypes.ActionTasks;
using Xunit;

namespace RALNONO.Common.Tests
{
    public class TaskDetailInfoTests
    {
        [Fact]
        public void EntitiesOfOneTaskMarkedFromTwoThreadsAtOnce_AreAllMarked()
        {
            var info = new TaskDetailInfo();
            for (var i = 0; i < 200; i++)
            {
                info.Info.Add(new TaskDetailInfoUnit { UID = Guid.NewGuid(), Name = "Controller " + i });
            }
            var uids = info.Info.Select(p => p.UID).ToArray();

            // Two threads mark disjoint halves concurrently, each cycling 10000 times through its
            // 100 UIDs, so every entity is marked about 100 times while the other thread writes.
            Parallel.Invoke(
                () => { for (var i = 0; i < 10000; i++) info.SetEntityAsReadyToDelete(uids[i % 100]); },
                () => { for (var i = 0; i < 10000; i++) info.SetEntityAsReadyToDelete(uids[100 + i % 100]); });

            // The list must neither lose nor gain entries under the concurrent marking, and every
            // entry must end up deletable.
            Assert.Equal(200, info.Info.Count);
            Assert.All(info.Info, p => Assert.True(p.CanBeDeleted));
        }
    }
}
