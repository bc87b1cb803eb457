/*
 * Checks the small and large shell icon sizes and the file type lookup from an extension through
 * its ProgID description.
 */
using System.Drawing;
using Xunit;

namespace PELDEBEX.Client.Icon.Tests
{
    public class ExtractIconTests
    {
        [Fact]
        public void GetIconGivesSmallOrLargeShellIcon()
        {
            Assert.Equal(new Size(16, 16), ExtractIcon.GetIcon("a.txt", true).Size);
            Assert.Equal(new Size(32, 32), ExtractIcon.GetIcon("a.txt", false).Size);
        }

        [Fact]
        public void GetTypeFollowsExtensionToProgIdDescription()
        {
            using (var type = new RegisteredType(".pxtype"))
            {
                Assert.Equal(type.Description, ExtractIcon.GetType(".pxtype"));
            }
            // Once disposal removes the registry keys, the same extension must give null rather
            // than the old description.
            Assert.Null(ExtractIcon.GetType(".pxtype"));
        }
    }
}
