/*
 * Runs one theory over four fixed icon lists, checking each list's image count, the size of its
 * last image, and that indexes just outside it throw ApplicationException. It also checks the
 * Communicator list's named indexes against its load order.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Xunit;

namespace PELDEBEX.Client.Icon.Tests
{
    public class IconListTests
    {
        /// <summary>
        /// Each row holds a list name, the image edge in pixels and the expected image count;
        /// ListOf uses the name to pick the list.
        /// </summary>
        public static TheoryData<string, int, int> Lists = new TheoryData<string, int, int>
        {
            { nameof(Control32IconList), 32, 43 },
            { nameof(Control96IconList), 96, 4 },
            { nameof(CommunicatorIconList), 16, 5 },
            { nameof(SkypeIconList), 16, 7 },
        };

        private static ImageList ListOf(string name, out Func<int, Image> getIcon)
        {
            switch (name)
            {
                // The Communicator and Skype lists expose their lookup as getIcon in lower case,
                // so each case binds the matching method group to the shared delegate. Any
                // unlisted name falls to Skype.
                case nameof(Control32IconList): getIcon = Control32IconList.GetIcon; return Control32IconList.ImageList;
                case nameof(Control96IconList): getIcon = Control96IconList.GetIcon; return Control96IconList.ImageList;
                case nameof(CommunicatorIconList): getIcon = CommunicatorIconList.getIcon; return CommunicatorIconList.ImageList;
                default: getIcon = SkypeIconList.getIcon; return SkypeIconList.ImageList;
            }
        }

        [Theory]
        [MemberData(nameof(Lists))]
        public void ListLoadsAllImagesAtItsSize(string name, int size, int count)
        {
            ImageList list = ListOf(name, out Func<int, Image> getIcon);
            Assert.Equal(count, list.Images.Count);
            Assert.Equal(new Size(size, size), getIcon(count - 1).Size);
            Assert.Throws<ApplicationException>(() => getIcon(-1));
            Assert.Throws<ApplicationException>(() => getIcon(count));
        }

        [Fact]
        public void CommunicatorIndexesFollowLoadOrder()
        {
            Assert.Equal(new[] { 0, 1, 2, 3, 4 }, new[] { CommunicatorIconList.Away, CommunicatorIconList.DoNotDisturb,
                CommunicatorIconList.BeRightBack, CommunicatorIconList.Available, CommunicatorIconList.Busy });
        }
    }
}
