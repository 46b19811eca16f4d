/*
 * Turns a chosen logo number into a printer command for a macro, and offers that choice to the
 * action grid. Through IAction, the grid gets a combo box cell filled from a shared list of
 * numbered logo names and stores which entry is picked. Through ICommand, the code builds bytes
 * from that pick and the current emulation. The stored index links the two roles, so set it before
 * reading MacroCommand or MacroDescriptionCommand. The command is an emulation-specific prefix
 * followed by the logo number and one fixed trailing byte.
 */
using System.Collections.Generic;
using System.Windows.Forms;
using RaldaNia.PrinterUtility.PrinterUtilityFn;
using RaldaNia.Helpers.CommandBuilders;
using RaldaNia.PrinterUtility.TextSearchFn.CommandClass;

namespace RaldaNia.PrinterUtility.TextSearchFn.ActionClass
{
    class Action_Logo : IAction, ICommand
    {
        /// <summary>
        /// Shared by every instance. Each constructor refills the same 255 slots, so the entries
        /// show the resource text as it was at the last construction.
        /// </summary>
        protected static string[] parameterList = new string[255];
        /// <summary>
        /// Defines the prefix_starline
        /// </summary>
        protected static byte[] prefix_starline = new byte[] { 0x1b, 0x1c, 0x70 };

        /// <summary>
        /// Defines the prefix_starpage
        /// </summary>
        protected static byte[] prefix_starpage = new byte[] { 0x1b, 0x1c, 0x70 };

        /// <summary>
        /// Defines the prefix_escpos
        /// </summary>
        protected static byte[] prefix_escpos = new byte[] { 0x1c, 0x70 };
        /// <summary>
        /// Set at construction and replaceable later through ICommand.Emulation. It is read on
        /// every build, so a change takes effect on the next read of MacroCommand or Length.
        /// </summary>
        protected PrinterEmulation emulation;
        protected Language codepage;
        /// <summary>
        /// Zero-based position in parameterList, where -1 means nothing is selected.
        /// </summary>
        protected int parameterIndex = -1;
        public Action_Logo(PrinterEmulation emulation,Language codepage)
        {
            this.emulation = emulation;
            this.codepage = codepage;
            for (int i = 1; i < 256; i++)
            {
                // Slot i-1 holds the name for logo i. Index 0 shows as the resource text followed
                // by " 1", and index 254 as " 255".
                parameterList[i - 1] = Properties.Resources.ActionParameter_Logo + " " + i.ToString();
            }
        }

        #region ICommand Members
        protected virtual byte[] CreateMacroCommand()
        {
           
            List<byte[]> message = new List<byte[]>();
            if (emulation == PrinterEmulation.StarLineMode)
            {
                message.Add(prefix_starline);
            }
            else if (emulation == PrinterEmulation.StarPageMode)
            {
                message.Add(prefix_starpage);
            }
            else
            {
                message.Add(prefix_escpos);
            }
            // The index is shifted to the one-based logo number. For example, index 0 gives byte
            // 1, and with no selection (-1) the byte is 0.
            message.Add(new byte[] { (byte)(parameterIndex + 1), 0x30 });
            return RaldaNia.Helpers.CommandBuilders.StarCommandBuilder.Projection(message);

            

        }
        /// <summary>
        /// Matches the bytes assembled above: the two-byte ESC/POS prefix plus the two trailing
        /// bytes gives 4, and either three-byte Star prefix gives 5.
        /// </summary>
        protected virtual int GetLength()
        {
            if (emulation == PrinterEmulation.ESCPOS)
            {
                    return 4;
            }
            return 5;
        }
        protected virtual string GetDescription()
        {
            return ActionFactory.ActionList[2];
        }
        protected virtual bool IsSimilar(string description)
        {
            // Descriptions for both the logo and the logo-with-cut action types count as the same
            // kind.
            if (description == Properties.Resources.ActionType_LogoCut || description == Properties.Resources.ActionType_Logo) return true;
            return false;

        }

        #endregion
        #region IAction Members 

        DataGridViewCell IAction.ParameterCell
        {
            get
            {
                // A fresh combo cell is built on each read and filled from the shared list.
                DataGridViewComboBoxCell cell = new DataGridViewComboBoxCell();
                cell.Items.AddRange(parameterList);
                return cell;
            }
        }
        string[] IAction.ParameterList
        {
            get { return parameterList; }
        }
        string IAction.Description
        {
            get { return GetDescription(); }
        }
        int IAction.SelectedIndex
        {
            get { return parameterIndex; }
            set { parameterIndex = value; }
        }
        string IAction.SelectedItem
        {
            get
            {
                // Any negative index returns the empty string instead of indexing the array.
                if (parameterIndex < 0)
                {
                    return "";
                }
                else
                {
                    return parameterList[parameterIndex];
                }
            }
            set
            {
                // Starts at -1, so a value not in the list, including null, clears the selection
                // instead of keeping the old one.
                int index = -1;
                for (int i = 0; i < parameterList.Length; i++)
                {
                    if (parameterList[i] == value)
                    {
                        index = i;
                        break;
                    }
                }
                parameterIndex=index ;
            }
        }
        ICommand IAction.GetCommandInterface()
        {
            return this;
        }
        bool IAction.IsSameKind(string description)
        {
            return IsSimilar(description);
        }
        #endregion 
        #region ICommand Members 
        PrinterEmulation ICommand.Emulation
        {
            set { emulation = value; }
        }

        byte[] ICommand.MacroCommand
        {
            get { return CreateMacroCommand(); }
        }

        int ICommand.Length
        {
            get { return GetLength(); }
        }

        byte[] ICommand.MacroDescriptionCommand
        {
            get
            {
                // With no selection (-1) the description is empty, as SelectedItem is.
                return CommandCommonFunction.CommentOut(((IAction)this).SelectedItem,codepage);
            }
        }
        #endregion

    }
}
