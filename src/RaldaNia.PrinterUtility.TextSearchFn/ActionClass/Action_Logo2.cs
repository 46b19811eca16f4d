/*
 * Builds a logo command from free text instead of from a list, with an IAction role for the grid
 * and an ICommand role that produces the bytes. Text typed into a two-character text box cell is
 * stored through SelectedItem. When the command is built, the text is placed between a fixed
 * header and a fixed trailer, a newline is added, and the whole string is encoded for the
 * configured codepage. Only the ESC/POS branch produces bytes; both Star emulations throw
 * NotSupportedException. Because Length builds the command to measure it, Length throws for those
 * emulations too.
 */
using System;
using System.Text;
using System.Windows.Forms;
using RaldaNia.PrinterUtility.PrinterUtilityFn;
using RaldaNia.Helpers.CommandBuilders;
using RaldaNia.PrinterUtility.TextSearchFn.CommandClass;

namespace RaldaNia.PrinterUtility.TextSearchFn.ActionClass
{
    class Action_Logo2 : IAction, ICommand
    {
        protected PrinterEmulation emulation;
        protected Language codepage;
        /// <summary>
        /// Holds the user's text. It stays null until SelectedItem is set, and a null value still
        /// builds because string concatenation treats it as empty.
        /// </summary>
        protected string message = null; 
        public Action_Logo2(PrinterEmulation emulation, Language codepage)
        {
            this.emulation = emulation;
            this.codepage = codepage;            
        }

        #region ICommand Members
        protected virtual byte[] CreateMacroCommand()
        {
            TextWithHexDecimal encoder = new TextWithHexDecimal(codepage);
            string messageString = string.Empty;
            if (emulation == PrinterEmulation.StarLineMode)
            {
                throw new NotSupportedException();
            }
            else if (emulation == PrinterEmulation.StarPageMode)
            {
                throw new NotSupportedException();
            }
            else
            {
                // The stored text sits between the fixed header and the two trailing U+0001
                // characters.
                messageString = "\u001D8L\u0006\0\0\00E" + this.message + "\u0001\u0001";//ESC/POS
            }
            // The newline is added after the branch, so it is part of every encoded command and
            // counts toward Length.
            messageString += "\n";
            return encoder.GetBytes(messageString);
        }
        protected virtual int GetLength()
        {
            // Gets the length by building the whole command, so it follows the text and its
            // encoding. For example, text that encodes to one more byte adds one to the result.
            return CreateMacroCommand().Length;
        }
        protected virtual string GetDescription()
        {
            return ActionFactory.ActionList[2];
        }
        protected virtual bool IsSimilar(string description)
        {
            if (description == Properties.Resources.ActionType_LogoCut || description == Properties.Resources.ActionType_Logo) return true;
            return false;

        }

        #endregion
        #region IAction Members 

        DataGridViewCell IAction.ParameterCell
        {
            get
            {
                DataGridViewTextBoxCell cell = new DataGridViewTextBoxCell();
                // Limits the typed parameter to two characters.
                cell.MaxInputLength = 2;
                return cell;
            }
        }
        string[] IAction.ParameterList
        {
            // Returns a new one-element array on each call, and the element is null while no text
            // is set.
            get { return new string[] { message }; }
        }
        string IAction.Description
        {
            get { return GetDescription(); }
        }
        int IAction.SelectedIndex
        {
            get { throw new Exception("The method or operation is not implemented."); }
            set { }
        }
        string IAction.SelectedItem
        {
            get
            {
                // Maps a null message to an empty string, so callers never get null here.
                if (message != null)
                {
                    return message;
                }
                else
                {
                    return string.Empty;
                }
            }
            set
            {
                message = value;
            }
        }
        ICommand IAction.GetCommandInterface()
        {
            return this;
        }
        bool IAction.IsSameKind(string description)
        {
            // Same rule as IsSimilar, written out again: descriptions for both logo and
            // logo-with-cut match.
            if (description == Properties.Resources.ActionType_Logo || description == Properties.Resources.ActionType_LogoCut) return true;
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
            get { return GetLength(); }
        }

        byte[] ICommand.MacroDescriptionCommand
        {
            get
            {
                throw new Exception("The method or operation is not implemented.");
            }
        }
        #endregion

    }
}
