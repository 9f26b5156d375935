using Xunit;

namespace CanLinePc.Tests
{
    public class SmokeTests
    {
        [Fact]
        public void ProjectStartsEmpty()
        {
            var prj = new CanLineProj();
            Assert.Equal("", prj.FileName);
        }
    }
}
