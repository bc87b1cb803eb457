/*
 * Checks the small and large shell icon lists. Images are added once per extension regardless of
 * letter case, and a name with no extension gets Default. File types come from the registry, and
 * folder icons start with Depot.
 */
using System.Drawing;
using Xunit;

namespace PELDEBEX.Client.Icon.Tests
{
    public class ShellIconListTests
    {
        /// <summary>
        /// Each test uses its own made-up extension and measures against the count it read first,
        /// so images already in the list do not change the result.
        /// </summary>
        private readonly ShellIconList list = ShellIconList.InstanceOf();

        [Fact]
        public void AddIconAddsOneImagePerExtension()
        {
            int count = list.ImageList.Images.Count;
            int index = list.AddIcon("a.PXONE");
            Assert.Equal(count + 1, list.ImageList.Images.Count);
            Assert.Equal(index, list.AddIcon("b.pxone"));
            Assert.Equal(count + 1, list.ImageList.Images.Count);
            Assert.Equal(new Size(16, 16), list.GetFileIcon("c.pxone").Size);
            // README has no extension, so it gets Default instead of a new image.
            Assert.Equal(ShellIconList.Default, list.AddIcon("README"));
        }

        [Fact]
        public void GetFileTypeGivesRegisteredDescription()
        {
            using (var type = new RegisteredType(".pxsmall"))
            {
                Assert.Equal(type.Description, list.GetFileType("a.pxsmall"));
            }
        }

        [Fact]
        public void ContainsAndIndexOfReadTheCache()
        {
            Assert.False(list.Contains("a.pxtwo"));
            // Before anything is added for .pxtwo, IndexOf gives Default rather than failing.
            Assert.Equal(ShellIconList.Default, list.IndexOf("a.pxtwo"));
            int index = list.AddIcon("a.pxtwo");
            Assert.True(list.Contains("b.PXTWO"));
            Assert.Equal(index, list.IndexOf("b.PXTWO"));
        }

        [Fact]
        public void FolderIconsAreDepotAndTwentyFiveNumbered()
        {
            Assert.Equal(26, list.FolderIconCount);
            Assert.Equal(ShellIconList.Depot, list.GetFolderIconIndex(0));
        }

        [Fact]
        public void LargeListCachesByLowercasedExtension()
        {
            ShellLargeIconList large = ShellLargeIconList.Instance;
            int index = large.AddIcon("a.PXTHREE");
            Assert.Equal(index, large.AddIcon("b.pxthree"));
            // An index one below the count shows the new image went at the end of the large list.
            Assert.Equal(index + 1, large.ImageList.Images.Count);
            Assert.Equal(new Size(32, 32), large.ImageList.Images[index].Size);
            using (var type = new RegisteredType(".pxlarge"))
            {
                Assert.Equal(type.Description, large.GetFileType("a.PXLARGE"));
            }
        }
    }
}
