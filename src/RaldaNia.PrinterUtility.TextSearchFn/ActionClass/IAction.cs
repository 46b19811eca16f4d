using System.Windows.Forms;
using RaldaNia.PrinterUtility.TextSearchFn.CommandClass;

namespace RaldaNia.PrinterUtility.TextSearchFn.ActionClass
{
    /// <summary>
    /// The grid side of a macro row: its name (column 0) and its parameter (column 1).
    /// </summary>
    interface IAction
    {
        DataGridViewCell ParameterCell { get; }

        string[] ParameterList { get; }

        string Description { get; }

        int SelectedIndex { get; set; }

        string SelectedItem { get; set; }

        ICommand GetCommandInterface();

        bool IsSameKind(string description);
    }
}
