using System.Configuration;
using Xunit;

namespace DRAMEVAN.Tests
{
    public class SmokeTests
    {
        [Fact]
        public void ConfigIsRead()
        {
            Assert.Equal("01", ConfigurationManager.AppSettings["PlaceID"]);
        }
    }
}
