/*
 * Runs the macro grid. The constructor offers only the action names the factory can build for the
 * connection's emulation and for a Language set to the connection's model, and it enables the
 * search text only when that Language can search. Choosing a name builds a fresh action for the
 * row, and choosing a parameter updates that action and its shown length. Sending gathers each
 * row's macro bytes in row order, joins them through StarCommandBuilder.Projection and sends the
 * result. The view holds the actions between events.
 */
using System;
using System.Collections.Generic;
using RaldaNia.Helpers.CommandBuilders;
using RaldaNia.PrinterUtility.PrinterUtilityFn;
using RaldaNia.PrinterUtility.TextSearchFn.ActionClass;

namespace RaldaNia.PrinterUtility.TextSearchFn
{
    /// <summary>
    /// Makes each row's action from its name, with the connection's emulation and a Language for
    /// the connection's model, and sends the rows' macro. The macro is kept in the grid only.
    /// </summary>
    internal class TextSearchPresenter
    {
        private ITextSearchView view;
        private IPrinterConnection printerConnection;
        private PrinterEmulation emulation;
        private Language codepage = new Language();

        public TextSearchPresenter(ITextSearchView view, IPrinterConnection printerConnection)
        {
            this.view = view;
            this.printerConnection = printerConnection;
            emulation = printerConnection.PrinterEmulation;
            codepage.SupportModel = printerConnection.PrinterModel;

            List<string> names = new List<string>();
            foreach (string name in ActionFactory.ActionList)
            {
                // Each name is tried by building an action once. Text + cut and logo + cut produce
                // none, so the grid never offers them.
                if (ActionFactory.I.New_Action(name, emulation, codepage) != null) names.Add(name);
            }
            view.ShowActionNames(names.ToArray());
            view.SearchTextEnabled = codepage.canSearch();
            view.ActionChosen += WhenActionChosen;
            view.ParameterChosen += WhenParameterChosen;
            view.SendRequested += WhenSendRequested;
        }

        private void WhenActionChosen(int rowIndex, string actionName)
        {
            IAction action = ActionFactory.I.New_Action(actionName, emulation, codepage);
            // A name with no action class leaves the row's current action untouched.
            if (action == null) return;
            // A row turned into an action of the same kind keeps its parameter.
            IAction old = view.GetAction(rowIndex);
            if (old != null && old.IsSameKind(actionName)) action.SelectedItem = old.SelectedItem;
            view.ShowAction(rowIndex, action);
        }

        private void WhenParameterChosen(int rowIndex, string parameter)
        {
            IAction action = view.GetAction(rowIndex);
            if (action == null) return;
            action.SelectedItem = parameter;
            view.ShowLength(rowIndex, action.GetCommandInterface().Length);
        }

        private void WhenSendRequested(object sender, EventArgs e)
        {
            List<byte[]> macro = new List<byte[]>();
            foreach (IAction action in view.Actions)
            {
                macro.Add(action.GetCommandInterface().MacroCommand);
            }
            printerConnection.SendDataToPrinter(StarCommandBuilder.Projection(macro), false);
        }
    }
}
