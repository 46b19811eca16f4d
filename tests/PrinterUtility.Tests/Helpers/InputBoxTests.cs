using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using RaldaNia.Helpers.InputBox;
using RaldaNia.Helpers.IPAddress;
using Xunit;

namespace PrinterUtility.Tests.Helpers
{
    [Collection("WinForms")]
    public class InputBoxTests
    {
        /// <summary>
        /// Shows the box through the provider and, once it is up, presses OK on a blank answer,
        /// then types "abc" and presses OK again if the box is still open.
        /// </summary>
        [Theory]
        [InlineData(false, "abc", true)]
        [InlineData(true, "", false)]
        public void BlankAnswer_IsRefusedUnlessAccepted(bool acceptsBlank, string expected, bool stayedOpen)
        {
            bool wasOpen = false;
            int maxLength = 0;
            Timer timer = new Timer { Interval = 200 };
            timer.Tick += (s, e) =>
            {
                Form box = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.Text == "Name?");
                if (box == null) return;
                timer.Stop();
                TextBox text = box.Controls.OfType<TextBox>().Single();
                Button ok = box.Controls.Cast<Control>().SelectMany(c => c.Controls.OfType<Button>()).First(b => b.Text == "OK");
                maxLength = text.MaxLength;
                ok.PerformClick();
                wasOpen = box.DialogResult == DialogResult.None;
                if (wasOpen)
                {
                    text.Text = "abc";
                    ok.PerformClick();
                }
            };
            timer.Start();
            string response;
            DialogResult result = Factory.I.New_InputBoxProvider().ShowInputBox("Prompt", "Name?", "", acceptsBlank, MessageBoxButtons.OKCancel, out response, 5);
            timer.Dispose();

            Assert.Equal(DialogResult.OK, result);
            Assert.Equal(expected, response);
            Assert.Equal(stayedOpen, wasOpen);
            Assert.Equal(5, maxLength);
        }

        /// <summary>
        /// The message box shown at a point waits for the button the user presses and gives it back.
        /// </summary>
        [Fact]
        public void MessageBoxAtAPoint_GivesThePressedButton()
        {
            Timer timer = new Timer { Interval = 200 };
            timer.Tick += (s, e) =>
            {
                Form box = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.Text == "Sure?");
                if (box == null) return;
                timer.Stop();
                box.Controls.Cast<Control>().SelectMany(c => c.Controls.OfType<Button>()).First(b => b.Text == "No").PerformClick();
            };
            timer.Start();
            DialogResult result = RaldaNia.Helpers.MsgBox.Factory.I.New_MsgBoxProvider()
                .Show(new Point(50, 60), "Delete?", "Sure?", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
            timer.Dispose();

            Assert.Equal(DialogResult.No, result);
        }

        /// <summary>
        /// Text pasted into a field is not filtered by the keys: a field that is not a number from
        /// 0 to 255 reads as 0 in the address it reports.
        /// </summary>
        [Fact]
        public void IPAddressBox_ReadsAPastedNonNumberAsZero()
        {
            using (IPAddressInputBox box = new IPAddressInputBox())
            {
                System.Net.IPAddress reported = null;
                box.IPAddress = System.Net.IPAddress.Parse("192.168.0.7");
                box.IPAddressChanged += (s, address) => reported = address;
                box.Controls.Find("textBox_Field2", true)[0].Text = "abc";
                box.Controls.Find("textBox_Field3", true)[0].Text = "999";

                Assert.Equal(System.Net.IPAddress.Parse("192.0.0.7"), reported);
            }
        }
    }
}
