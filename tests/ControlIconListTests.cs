/*
 * Checks the fixed 16-pixel control icon list. Index lookups must stay inside the list. The
 * project type, status and priority lookups fall back to the plain project icons outside their
 * range. The derived task and calendar lists must hold their expected image counts.
 */
using System;
using System.Drawing;
using Xunit;

namespace PELDEBEX.Client.Icon.Tests
{
    public class ControlIconListTests
    {
        [Fact]
        public void GetIconReturnsListImageAndRejectsIndexOutsideList()
        {
            Assert.Equal(new Size(16, 16), ControlIconList.GetIcon(ControlIconList.Copy).Size);
            // Both edges are probed: -1 just below the list, and Images.Count one past its last
            // image, must each throw ApplicationException.
            Assert.Throws<ApplicationException>(() => ControlIconList.GetIcon(-1));
            Assert.Throws<ApplicationException>(() => ControlIconList.GetIcon(ControlIconList.ImageList.Images.Count));
        }

        [Fact]
        public void ProjectTypeStatusAndPriorityLookups()
        {
            Assert.Equal(25, ControlIconList.ProjectTypeIconCount);
            Assert.Equal(25, ControlIconList.ProjectStatusIconCount);
            Assert.Equal(25, ControlIconList.ProjectPriorityIconCount);

            // Type 3 owned and not owned must give two different images, and type 4 must differ
            // from type 3, so each type number maps to its own image.
            int owned = ControlIconList.GetProjectTypeIconIndex(3, true);
            int shared = ControlIconList.GetProjectTypeIconIndex(3, false);
            Assert.NotEqual(owned, shared);
            Assert.NotEqual(owned, ControlIconList.GetProjectTypeIconIndex(4, true));
            // Out-of-range type numbers fall back by ownership: -1 and 99 give Project when owned
            // and ProjectShare when not. The test also expects type 0 unowned to give
            // ProjectShare.
            Assert.Equal(ControlIconList.Project, ControlIconList.GetProjectTypeIconIndex(-1, true));
            Assert.Equal(ControlIconList.ProjectShare, ControlIconList.GetProjectTypeIconIndex(-1, false));
            Assert.Equal(ControlIconList.Project, ControlIconList.GetProjectTypeIconIndex(99, true));
            Assert.Equal(ControlIconList.ProjectShare, ControlIconList.GetProjectTypeIconIndex(0, false));

            int status = ControlIconList.GetStatusIconIndex(3);
            int priority = ControlIconList.GetPriorityIconIndex(3);
            Assert.NotEqual(status, priority);
            Assert.NotEqual(ControlIconList.Project, status);
            Assert.NotEqual(ControlIconList.Project, priority);
            // Status and priority take no ownership flag. -1 and 26, both outside the 25 icons
            // counted above, fall back to Project.
            Assert.Equal(ControlIconList.Project, ControlIconList.GetStatusIconIndex(-1));
            Assert.Equal(ControlIconList.Project, ControlIconList.GetStatusIconIndex(26));
            Assert.Equal(ControlIconList.Project, ControlIconList.GetPriorityIconIndex(-1));
            Assert.Equal(ControlIconList.Project, ControlIconList.GetPriorityIconIndex(26));
        }

        [Fact]
        public void DerivedListsHoldTheirImages()
        {
            Assert.Equal(25, ControlIconList.TaskStatusIcons.Images.Count);
            Assert.Equal(11, ControlIconList.TaskPriorityIcons.Images.Count);
            Assert.Equal(25, ControlIconList.CalendarCategoryIcons.Images.Count);
            // This lookup throws ArgumentOutOfRangeException rather than ApplicationException. 24
            // is the last of its 25 images and 25 is one past it.
            Assert.Equal(new Size(16, 16), ControlIconList.GetCalendarCategoryIconsImage(24).Size);
            Assert.Throws<ArgumentOutOfRangeException>(() => ControlIconList.GetCalendarCategoryIconsImage(25));
        }

        [Fact]
        public void ToIconKeepsTheImageSize()
        {
            using (System.Drawing.Icon icon = ControlIconList.GetIcon(ControlIconList.Copy).ToIcon())
            {
                Assert.Equal(new Size(16, 16), icon.Size);
            }
        }
    }
}
