using System.Linq;
using System.Windows.Forms;
using RaldaNia.Helpers.InputBox;
using Xunit;

namespace PrinterUtility.Tests.P001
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
    }
}
