using System;
using System.Windows.Forms;

namespace RaldaNia.PrinterUtility.PrinterSettingsFn
{
    internal interface IFunctionView
    {
        /// <summary>
        /// The control the host shows as the function's page.
        /// </summary>
        Control View { get; }

        /// <summary>
        /// Raised when the page is first shown and by the Read button.
        /// </summary>
        event EventHandler ReadRequested;

        event EventHandler SendRequested;

        event EventHandler SetDefaultsRequested;

        /// <summary>
        /// Replaces the listed settings.
        /// </summary>
        void ShowSettings(ISettingView[] settingViews);

        string Status { set; }
    }

    internal interface ISettingView
    {
        Control View { get; }

        string Title { set; }

        /// <summary>
        /// Fills the choices without raising SelectedIndexChanged.
        /// </summary>
        void ShowOptions(string[] names, int selectedIndex);

        int SelectedIndex { get; }

        bool Shown { set; }

        event EventHandler SelectedIndexChanged;
    }

    internal interface ISetDefaultsWizardView
    {
        event EventHandler NextRequested;

        string Message { set; }

        /// <summary>
        /// Turns the wizard to its last page: Next becomes Finish, which closes it.
        /// </summary>
        bool Finished { set; }

        DialogResult ShowDialog(IWin32Window owner);
    }
}
