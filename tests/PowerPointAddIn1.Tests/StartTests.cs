/*
 * Checks that loading builds the ribbon, with its buttons and settings listed by the host's ribbon
 * command and six groups on the tab, and that a selection change on a new presentation hides the
 * Options group.
 */
namespace PowerPointAddIn1.Tests
{
    using System.Linq;
    using Xunit;

    public class StartTests
    {
        [Fact]
        public void LoadBuildsTheRibbonAndRegistersTheApplicationHandlers()
        {
            using (var t = new TestHost())
            {
                string ribbon = t.Run("ribbon");
                foreach (string name in new[] { "button2", "button4", "button1", "checkBox_Rotate", "dropDown_InitRotY", "editBox_CropLeft" })
                    Assert.Contains(name, ribbon);
                Assert.Equal(6, t.Ribbon.tab1.Groups.Count);

                t.Ribbon.group_Options.Visible = true;
                t.Run("new", "select 1");
                Assert.False(t.Ribbon.group_Options.Visible);
            }
        }
    }
}
