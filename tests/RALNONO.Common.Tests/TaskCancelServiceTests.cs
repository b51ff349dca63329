// TaskCancelService: whether the work started with its latest token still needs cancelling, and cancelling it.
using System.Threading.Tasks;
using RALNONO.Common.CustomTypes;
using Xunit;

namespace RALNONO.Common.Tests
{
    public class TaskCancelServiceTests
    {
        [Fact]
        public void WorkStartedWithTheLatestToken_NeedsCancellingUntilItIsCancelled()
        {
            var service = new TaskCancelService();
            var token = service.GetToken();
            Task.Run(() => token.WaitHandle.WaitOne());

            Assert.True(service.IsCancelNeeded);
            service.Cancel();
            Assert.False(service.IsCancelNeeded);
        }
    }
}
