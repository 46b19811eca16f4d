/*
 * Builds the printer bytes that pulse a cash drawer, and acts as a grid row whose parameter is a
 * pulse time picked from a combo box. Both interfaces read the same state: the drawer number, the
 * emulation, and a selected index into whichever of three time lists the emulation and drawer
 * pick. The index set through SelectedIndex or SelectedItem becomes a time byte only when
 * MacroCommand builds the bytes, which it does afresh on each read. Setting Emulation later clears
 * an index that no longer fits the new list.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using RaldaNia.PrinterUtility.PrinterUtilityFn;
using RaldaNia.Helpers.CommandBuilders;
using RaldaNia.PrinterUtility.TextSearchFn.CommandClass;

namespace RaldaNia.PrinterUtility.TextSearchFn.ActionClass
{
    /// <summary>
    /// A cash drawer pulse. no chooses the drawer (1 or other), and emulation chooses both the
    /// command and the list of pulse times.
    /// </summary>
    class Action_CashDrawer : IAction, ICommand
    {
        /// <summary>
        /// Drawer number as given to the constructor. On ESC/POS it is sent as no-1 under the
        /// default unchecked byte cast, so 0 becomes 255. On Star only the value 1 gets the timed
        /// command.
        /// </summary>
        byte no;
        PrinterEmulation emulation;
        Language codepage;
        /// <summary>
        /// -1 means nothing is chosen. Otherwise it is a position in the list that
        /// CreateParameterList returns for the current emulation and drawer.
        /// </summary>
        int parameterIndex = -1;
        /// <summary>
        /// Pulse times for drawer 1 on Star. The order must match the switch in
        /// CreateMacroCommand_Star, which maps position i to the byte sent.
        /// </summary>
        private static string[] parameterList_1 = new string[] {
            "10msec",
            "100msec",
            "200msec",
            "300msec",
            "400msec",
            "500msec",
            "600msec",
            "700msec",
            "800msec",
            "900msec",
            "1000msec",
            "1100msec",
            "1200msec"
        };
        /// <summary>
        /// Only entry for the other drawer on Star. Its command carries no time, so the entry is
        /// used only for display and description.
        /// </summary>
        private static string[] parameterList_2 = new string[] {
            "200msec",
        };
        /// <summary>
        /// ESC/POS pulse times. The order must match the switch in CreateMacroCommand_Escpos.
        /// </summary>
        private static string[] parameterList_escpos = new string[] {
            "50msec",
            "100msec",
            "150msec",
            "200msec",
            "250msec",
        };

      /// <summary>
      /// Defines the prefix_1
      /// </summary>
      private static byte[] prefix_1 = new byte[] { 0x1B, 0x07 };

      /// <summary>
      /// Defines the prefix_2
      /// </summary>
      private static byte[] prefix_2 = new byte[] { 0x1A };
      /// <summary>
      /// Followed by three bytes in CreateMacroCommand_Escpos, for the 5 that Length reports.
      /// </summary>
      private static byte[] prefix_escpos = new byte[] { 0x1b, 0x70 };

        /// <summary>
        /// parameterIndex stays -1 until a selection is made, so commands built before then use
        /// each switch's default time.
        /// </summary>
        public Action_CashDrawer(PrinterEmulation emulation, byte no,Language codepage)
        {
            this.no = no;
            this.emulation = emulation;
            this.codepage = codepage;
           
        }

        #region ICommand Members
        /// <summary>
        /// Any emulation other than ESCPOS, including both Star modes, takes the Star path.
        /// </summary>
        private byte[] CreateMacroCommand()
        {
            if (emulation == PrinterEmulation.ESCPOS)
            {
                return CreateMacroCommand_Escpos();
            }
            else
            {
                return CreateMacroCommand_Star();
            }
        }
        private byte[] CreateMacroCommand_Escpos()
        {
            List<byte[]> message = new List<byte[]>();
            message.Add(prefix_escpos);
            // Entries 50 to 250 in steps of 50 follow the ESC/POS list; an unknown index,
            // including -1, falls back to 50.
            byte openPulseTime = 50;
            switch (parameterIndex)
            {
                case 0:
                    openPulseTime = 50;
                    break;
                case 1:
                    openPulseTime = 100;
                    break;
                case 2:
                    openPulseTime = 150;
                    break;
                case 3:
                    openPulseTime = 200;
                    break;
                case 4:
                    openPulseTime = 250;
                    break;
                default:
                    openPulseTime = 50;
                    break;

            }
            // The drawer number is sent zero-based, so drawer 1 sends 0. The same value is used
            // for both the on and off times.
            message.Add(new byte[] { (byte)(no-1), openPulseTime, openPulseTime });
            return RaldaNia.Helpers.CommandBuilders.StarCommandBuilder.Projection(message);
        }
        private byte[] CreateMacroCommand_Star()
        {
            List<byte[]> message = new List<byte[]>();
            // Only drawer 1 takes a time; the other drawer's command is one byte with no
            // parameters.
            if (no == 1)
            {
                message.Add(prefix_1);
                // The byte is the chosen msec value / 10, for example "500msec" gives index 5,
                // which sends 50. Any other index gives 1.
                byte time = 1;
                switch (parameterIndex)
                {
                    case 0:
                        time = 1;
                        break;
                    case 1:
                        time = 10;
                        break;
                    case 2:
                        time = 20;
                        break;
                    case 3:
                        time = 30;
                        break;
                    case 4:
                        time = 40;
                        break;
                    case 5:
                        time = 50;
                        break;
                    case 6:
                        time = 60;
                        break;
                    case 7:
                        time = 70;
                        break;
                    case 8:
                        time = 80;
                        break;
                    case 9:
                        time = 90;
                        break;
                    case 10:
                        time = 100;
                        break;
                    case 11:
                        time = 110;
                        break;
                    case 12:
                        time = 120;
                        break;
                    default:
                        time = 1;
                        break;
                }

                // The time byte is sent twice and then the fixed value 7. These three bytes plus
                // the 2-byte prefix_1 give the 5 that Length reports for drawer 1.
                message.Add(new byte[] { time, time, 7 });
            }
            else
            {
                // A drawer other than 1 sends only this one byte, which Length reports as 1.
                message.Add(prefix_2);
            }
            return RaldaNia.Helpers.CommandBuilders.StarCommandBuilder.Projection(message);
        }
        #endregion
        #region IAction Members

        /// <summary>
        /// Each read makes a new cell filled from the list current at that moment. A cell built
        /// before an Emulation change keeps the old items.
        /// </summary>
        DataGridViewCell IAction.ParameterCell
        {
            get
            {
                DataGridViewComboBoxCell cell = new DataGridViewComboBoxCell();
                cell.Items.AddRange(CreateParameterList());
                return cell;
            }
        }
        /// <summary>
        /// The list depends on emulation and drawer, so changing Emulation afterwards leaves
        /// parameterIndex pointing into a different list; past its end, the selection is cleared.
        /// </summary>
        private string[] CreateParameterList()
        {
            if (emulation == PrinterEmulation.ESCPOS)
            {
                return parameterList_escpos;
            }
            else
            {
                if (no == 1)
                {
                    return parameterList_1;
                }
                else
                {
                    return parameterList_2;
                }
            }
        }
        string[] IAction.ParameterList
        {
            get {

                return CreateParameterList();
            }
        }
        string IAction.Description
        {
            get {
                if (no == 1) {
                    // Drawer 1 and every other drawer take different entries of
                    // ActionFactory.ActionList, so the description tells the two drawers apart.
                    return ActionFactory.ActionList[5];
                }
                else
                {
                    return ActionFactory.ActionList[6]; 
                }
            }
        }
        int IAction.SelectedIndex
        {
            get { return parameterIndex; }
            // Any value is stored unchecked. An index past the current list makes SelectedItem and
            // MacroDescriptionCommand throw, while the command builders fall back to their default
            // time.
            set { parameterIndex = value; }
        }
        string IAction.SelectedItem
        {
            get
            {
                if (parameterIndex < 0)
                {
                    // No selection reads as an empty string here, while MacroDescriptionCommand
                    // names the first entry instead.
                    return "";
                }
                if (emulation == PrinterEmulation.ESCPOS)
                {
                    return parameterList_escpos[parameterIndex];
                }

                if (no == 1)
                {
                    return parameterList_1[parameterIndex];
                }
                else
                {
                    return parameterList_2[parameterIndex];
                }
            }
            set {

                string[] list ;
                if (emulation == PrinterEmulation.ESCPOS)
                {
                    list = parameterList_escpos;
                }
                else
                {
                    list = (no == 1) ? parameterList_1 : parameterList_2;
                }
                // When nothing matches, the previous index is kept.
                for (int i = 0; i < list.Length; i++)
                {
                    // Equals compares exactly and with case, so on ESC/POS "200msec" gives index 3
                    // but "200 msec" keeps the old index.
                    if (list[i].Equals(value))
                    {
                        parameterIndex = i;
                        break;
                    }
                }
            }
        }
        ICommand IAction.GetCommandInterface()
        {
            // The same object serves as both the action and its command, so state set through
            // IAction is what ICommand builds from.
            return this;
        }
        bool IAction.IsSameKind(string description)
        {
            // Always false, so no description counts as the same kind as this action.
            return false;
        }
        #endregion
        #region ICommand Members
        PrinterEmulation ICommand.Emulation
        {
            set
            {
                emulation = value;
                // For example, index 4 ("400msec" for drawer 1 on Star) stays 4 after switching to
                // ESCPOS and now means "250msec". Index 10 is past the five ESC/POS entries and
                // becomes -1.
                if (parameterIndex >= CreateParameterList().Length) parameterIndex = -1;
            }
        }

        /// <summary>
        /// Built again on every read from the current emulation, drawer and index, so nothing is
        /// cached between reads.
        /// </summary>
        byte[] ICommand.MacroCommand
        {
            get { return CreateMacroCommand(); }
        }

        int ICommand.Length
        {
            get {
                // ESC/POS is 2 + 3 = 5, drawer 1 on Star is 2 + 3 = 5, and the other drawer is a
                // single byte.
                if (emulation == PrinterEmulation.ESCPOS) return 5;
                // Star with drawer 1 sends prefix_1 plus three bytes.
                if (no == 1) return 5;
                else return 1;
            }
        }

        byte[] ICommand.MacroDescriptionCommand
        {
            get {
                // Indexes the same list as SelectedItem. With no selection (-1) it names the first
                // entry, the pulse time the command sends then.
                int index = parameterIndex < 0 ? 0 : parameterIndex;
                if (emulation == PrinterEmulation.ESCPOS)
                {
                    return CommandCommonFunction.CommentOut(parameterList_escpos[index], codepage);
                }

                string message;
                if (no == 1)
                {
                    message = parameterList_1[index];
                }
                else
                {
                    // The Star list for the other drawer has one entry, so any index above 0 would
                    // throw here. The Emulation setter clears such an index, but the SelectedIndex
                    // setter does not.
                    message = parameterList_2[index];
                }
                return CommandCommonFunction.CommentOut(message,codepage);
            }
        }
        #endregion
    }
}
