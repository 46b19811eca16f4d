using RaldaNia.PrinterUtility.PrinterUtilityFn;
using RaldaNia.PrinterUtility.TextSearchFn.Properties;

namespace RaldaNia.PrinterUtility.TextSearchFn.ActionClass
{
    class ActionFactory
    {
        public static ActionFactory I = new ActionFactory();

        private ActionFactory()
        {
        }

        /// <summary>
        /// The action names in the order the actions index them. Text + cut (1) and logo + cut (3)
        /// have no action class, so New_Action makes none for them.
        /// </summary>
        public static string[] ActionList
        {
            get
            {
                return new string[] { Resources.ActionType_TestLF, Resources.ActionType_TestCut, Resources.ActionType_Logo, Resources.ActionType_LogoCut,
                                      Resources.ActionType_Sound, Resources.ActionType_CashDrawer1, Resources.ActionType_CashDrawer2 };
            }
        }

        /// <summary>
        /// The action named so, or null. A logo is the key-code logo under ESC/POS and the numbered
        /// logo otherwise.
        /// </summary>
        public IAction New_Action(string name, PrinterEmulation emulation, Language codepage)
        {
            string[] list = ActionList;
            if (name == list[0]) return new Action_TextLF(emulation, codepage);
            if (name == list[2] && emulation == PrinterEmulation.ESCPOS) return new Action_Logo2(emulation, codepage);
            if (name == list[2]) return new Action_Logo(emulation, codepage);
            if (name == list[4]) return new Action_Sound(emulation, codepage);
            if (name == list[5]) return new Action_CashDrawer(emulation, 1, codepage);
            if (name == list[6]) return new Action_CashDrawer(emulation, 2, codepage);
            return null;
        }
    }
}
