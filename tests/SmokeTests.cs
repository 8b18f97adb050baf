using Xunit;
namespace Elrivio.Tests
{
    public class SmokeTests
    {
        [Fact]
        public void ConfigLoads() { TestEnv.Init(); Assert.NotNull(Config.Instance); }
    }
}
