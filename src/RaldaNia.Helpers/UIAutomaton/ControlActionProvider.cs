/*
 * Drives other windows through UI Automation by invoking buttons, reading and setting text boxes
 * and closing windows. Each helper fetches one control pattern and throws if the element does not
 * support it. The overload that clicks while watching for a modal dialog wraps the click in event
 * handler registration.
 */
using System;
using System.Windows.Automation;
using System.Threading;

namespace RaldaNia.Helpers.UIAutomaton
{
    public class ControlActionProvider
    {
        public static void ClickButton(AutomationElement button)
        {
            ((InvokePattern)button.GetCurrentPattern(InvokePattern.Pattern)).Invoke();
        }

        public static void ClickButton(AutomationElement button, AutomationElement modalDialogParent, AutomationEventHandler modalDialogOpenedHandler)
        {
            // The handler is registered before the click so that a window opened by the click
            // under modalDialogParent is reported to it.
            Automation.AddAutomationEventHandler(
               WindowPattern.WindowOpenedEvent,
               modalDialogParent,
               TreeScope.Descendants,
                modalDialogOpenedHandler);
            // The click runs on its own thread because invoking a button that shows a modal dialog
            // can block until the dialog closes. A failure of the click is handed on to the caller.
            Exception clickFailure = null;
            Thread invoker = new Thread(() => { try { ClickButton(button); } catch (Exception e) { clickFailure = e; } });
            invoker.Start();
            // Join blocks the calling thread until the click thread finishes, so the handler is
            // removed only after the click returns.
            invoker.Join();
            Automation.RemoveAutomationEventHandler(
                WindowPattern.WindowOpenedEvent,
                modalDialogParent,
                modalDialogOpenedHandler);
            // The click thread's exception is rethrown here, after the handler has been removed.
            if (clickFailure != null) throw clickFailure;
        }

        public static String GetTextBoxText(AutomationElement textBox)
        {
            // GetText(-1) returns the whole text of the control with no length limit.
            return ((TextPattern)textBox.GetCurrentPattern(TextPattern.Pattern)).DocumentRange.GetText(-1);
        }

        public static void SetTextBoxText(AutomationElement textBox, string value)
        {
            ((ValuePattern)(textBox.GetCurrentPattern(ValuePattern.Pattern))).SetValue(value);
        }

        public static void CloseWindow(AutomationElement window)
        {
            ((WindowPattern)window.GetCurrentPattern(WindowPattern.Pattern)).Close();
        }
    }
}
