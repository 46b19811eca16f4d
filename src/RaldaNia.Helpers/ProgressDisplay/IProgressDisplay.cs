using System.Drawing;
using System.Windows.Forms;

namespace RaldaNia.Helpers.ProgressDisplay
{
    /// <summary>
    /// A progress window that may be driven from another thread than the one showing it.
    /// </summary>
    public interface IProgressDisplay
    {
        string Title { get; set; }
        Size Size { get; set; }
        Icon Icon { get; set; }

        /// <summary>
        /// Shows the window modally over owner; returns when Close is called.
        /// </summary>
        void Show(IWin32Window owner);

        /// <summary>
        /// Shows the window modally; returns when Close is called.
        /// </summary>
        void Show();

        void Close();

        ProgressBarStyle Style { get; set; }
        int MarqueeAnimationSpeed { get; set; }
        int Maximum { get; set; }
        int Value { get; set; }
        void Increment(int step);

        Form View { get; }
    }
}
