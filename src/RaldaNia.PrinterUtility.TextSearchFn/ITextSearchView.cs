using System;
using System.Windows.Forms;
using RaldaNia.PrinterUtility.TextSearchFn.ActionClass;

namespace RaldaNia.PrinterUtility.TextSearchFn
{
    internal delegate void ActionChosenEventHandler(int rowIndex, string actionName);

    internal delegate void ParameterChosenEventHandler(int rowIndex, string parameter);

    internal interface ITextSearchView
    {
        Control View { get; }

        /// <summary>
        /// Raised when a row's action name (column 0) changes.
        /// </summary>
        event ActionChosenEventHandler ActionChosen;

        /// <summary>
        /// Raised when a row's parameter (column 1) changes.
        /// </summary>
        event ParameterChosenEventHandler ParameterChosen;

        event EventHandler SendRequested;

        /// <summary>
        /// The names column 0 offers.
        /// </summary>
        void ShowActionNames(string[] names);

        /// <summary>
        /// Whether the search text (column 3) can be edited.
        /// </summary>
        bool SearchTextEnabled { set; }

        /// <summary>
        /// Puts the action in the row: its parameter cell holding its selected item, and its length.
        /// </summary>
        void ShowAction(int rowIndex, IAction action);

        void ShowLength(int rowIndex, int length);

        /// <summary>
        /// The row's action, or null.
        /// </summary>
        IAction GetAction(int rowIndex);

        /// <summary>
        /// The actions of the rows, in row order.
        /// </summary>
        IAction[] Actions { get; }
    }
}
