using Xunit;

namespace PELDEBEX.Client.Icon.Tests
{
    public class ExtractIconTests
    {
        [Fact]
        public void GetTypeFollowsExtensionToProgIdDescription()
        {
            using (var type = new RegisteredType(".pxtype"))
            {
                Assert.Equal(type.Description, ExtractIcon.GetType(".pxtype"));
            }
            Assert.Null(ExtractIcon.GetType(".pxtype"));
        }
    }
}
