using System.Windows.Forms;
using RaldaNia.Helpers.CountDownMessageBox;
using Xunit;

namespace PrinterUtility.Tests.Helpers
{
    [Collection("WinForms")]
    public class CountDownMessageBoxTests
    {
        /// <summary>
        /// The box shows the seconds left and closes itself with OK when they run out; a guard
        /// closes it (giving Cancel) if it is still open after five seconds.
        /// </summary>
        [Fact]
        public void ClosesItselfWhenTheCountDownEnds()
        {
            using (CountDownMessageBoxView view = new CountDownMessageBoxView("Restarting", "Printer", 1))
            using (Timer guard = new Timer { Interval = 5000 })
            {
                Assert.Contains("1 s", view.Controls["labelCountDown"].Text);
                guard.Tick += (s, e) => view.Close();
                guard.Start();

                Assert.Equal(DialogResult.OK, view.ShowDialog());
                Assert.Contains("0 s", view.Controls["labelCountDown"].Text);
            }
        }
    }
}
