using System.Windows.Forms;

namespace RaldaNia.Helpers.ProgressDisplay
{
    public interface IFactory
    {
        IProgressDisplay New_ProgressDisplay();

        /// <summary>
        /// Show() then opens the display over owner.
        /// </summary>
        IProgressDisplay New_ProgressDisplay(IWin32Window owner);
    }
}
