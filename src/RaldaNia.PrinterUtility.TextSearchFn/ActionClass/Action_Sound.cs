/*
 * Turns a chosen sound number into a fixed-length printer command for a macro, and offers that
 * choice to the action grid as a combo box. Through IAction, the grid reads the shared list of
 * numbered sound names and stores the picked index. Through ICommand, that index becomes one byte
 * placed after a fixed six-byte prefix. Unlike the logo actions, the prefix is the same for every
 * emulation, and IsSameKind matches no description.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using RaldaNia.PrinterUtility.PrinterUtilityFn;
using RaldaNia.PrinterUtility.TextSearchFn.CommandClass;

namespace RaldaNia.PrinterUtility.TextSearchFn.ActionClass
{
    class Action_Sound : IAction, ICommand
    {
        PrinterEmulation emulation;
        Language codepage;
        int parameterIndex = -1;
        /// <summary>
        /// Static and rebuilt by every constructor, so all instances share the same 255 names.
        /// </summary>
        private static string[] parameterList = new string[255];

        private static byte[] prefix = new byte[] { 0x1B, 0x1D , (byte)'s', (byte)'O', 0, 1 };
        public Action_Sound(PrinterEmulation emulation,Language codepage)
        {
            this.emulation = emulation;
            this.codepage = codepage;
            for (int i = 1; i < 256; i++)
            {
                // Slot i-1 holds the name for sound i, so index 0 shows the resource text followed
                // by " 1".
                parameterList[i - 1] = Properties.Resources.ActionParameter_Sound + " " + i.ToString();
            }
        }

        #region ICommand Members
        private byte[] CreateMacroCommand()
        {
            List<byte[]> message = new List<byte[]>();
            message.Add(prefix);
            // Index 0 becomes byte 1 and -1 becomes 0. With the six fixed bytes that follow, the
            // command is 6 + 7 = 13 bytes, the value ICommand.Length returns.
            message.Add(new byte[] { (byte)(parameterIndex + 1), 0x01, 0, 0, 0, 0, 0 });
            return RaldaNia.Helpers.CommandBuilders.StarCommandBuilder.Projection(message);
        }
        #endregion
   
        #region IAction Members

        DataGridViewCell IAction.ParameterCell
        {
            get
            {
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
            get { return ActionFactory.ActionList[4]; }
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
               return parameterList[parameterIndex];
            }
            set
            {
                // If no entry matches, parameterIndex keeps its previous value. Because Equals is
                // called on each list entry, a null value also finds no match and changes nothing.
                for (int i = 0; i < parameterList.Length; i++)
                {
                    if (parameterList[i].Equals(value))
                    {
                        parameterIndex = i;
                        break;
                    }
                }
            }


        }
        ICommand IAction.GetCommandInterface()
        {
            return this;
        }
        bool IAction.IsSameKind(string description)
        {
            // Always false, so no other action description is treated as the same kind as a sound.
            return false;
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
            get { return 13; }
        }

        byte[] ICommand.MacroDescriptionCommand
        {
            get {
                // With no selection (-1) the description is empty, as SelectedItem is.
                return CommandCommonFunction.CommentOut(((IAction)this).SelectedItem,codepage);
            }
        }
        #endregion
    }
}
