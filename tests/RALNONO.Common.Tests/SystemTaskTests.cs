// SystemTask: the text a task's message shows.
using RALNONO.Common.CustomTypes;
using RALNONO.Common.Entities;
using Xunit;

namespace RALNONO.Common.Tests
{
    public class SystemTaskTests
    {
        [Fact]
        public void AMessageWithoutParameters_ShowsItsText()
        {
            // TranslatableData made from text alone, with no parameters, whose MessageText must
            // come back unchanged.
            var task = new SystemTask { Message = new TranslatableData("Controller restarted") };

            Assert.Equal("Controller restarted", task.MessageText);
        }
    }
}
