using System.Reflection;
using System.Windows.Forms;
using Xunit;

namespace keys2xinput_gui.Tests
{
    public class ProfileListBoxTests
    {
        private static void Mouse(ProfileListBox box, string handler, int x, int y, int clicks)
        {
            typeof(ProfileListBox).GetMethod(handler, BindingFlags.Instance | BindingFlags.NonPublic)
                .Invoke(box, new object[] { new MouseEventArgs(MouseButtons.Left, clicks, x, y, 0) });
        }

        [Fact]
        public void SelectedProfileChanged_OnlyForTheActivatingGesture()
        {
            using (Form form = new Form())
            {
                ProfileListBox box = new ProfileListBox { Width = 200, Height = 120 };
                box.Items.AddRange(new object[] { "k2x", "one", "two" });
                form.Controls.Add(box);
                form.Show();
                int raised = 0;
                box.SelectedProfileChanged += (s, e) => raised++;

                box.SelectedIndex = 1;                  // set by the code
                Mouse(box, "OnMouseClick", 100, 13, 1); // a plain click on the name of row 0
                Assert.Equal(0, raised);

                Mouse(box, "OnMouseClick", 8, 26 * 2 + 13, 1); // the radio icon of row 2
                Assert.Equal(1, raised);
                Assert.Equal("two", box.SelectedItem);

                Mouse(box, "OnMouseDoubleClick", 100, 26 + 13, 2); // a double-click on row 1
                Assert.Equal(2, raised);
                Assert.Equal("one", box.SelectedItem);
            }
        }
    }
}
