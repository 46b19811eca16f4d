/*
 * Runs a two-step dialog. The constructor shows an introduction naming the connected model, and
 * the first Next writes the defaults through the parent presenter and reports the outcome.
 * Finished is then set, so the next button closes the dialog instead of raising NextRequested
 * again.
 */
using System;
using System.Windows.Forms;

using RaldaNia.PrinterUtility.PrinterUtilityFn;
using RaldaNia.PrinterUtility.PrinterSettingsFn.Properties;

namespace RaldaNia.PrinterUtility.PrinterSettingsFn
{
    //
    // 恢复默认设置向导：说明 → 写入默认值 → 结果
    internal class SetDefaultsWizardPresenter
    {
        private IWin32Window parent;
        private ISetDefaultsWizardView view;

        public SetDefaultsWizardPresenter(IWin32Window parent, ISetDefaultsWizardView view, IPrinterConnection printerConnection)
        {
            this.parent = parent;
            this.view = view;
            view.Message = string.Format(Resources.String_SetDefaultsIntro, PrinterModelEnumMapper.MapValue(printerConnection.PrinterModel));
            view.NextRequested += WhenNextRequested;
        }

        public void Run()
        {
            view.ShowDialog(parent);
        }

        private void WhenNextRequested(object sender, EventArgs e)
        {
            try
            {
                // Any exception from this call, of whatever kind, is caught and its message shown.
                // The wizard is marked finished whether writing succeeded or not.
                Factory.I.GetParentPresenter().SetDefaults();
                view.Message = Resources.String_DefaultsSet;
            }
            catch (Exception exception)
            {
                view.Message = string.Format(Resources.String_CommunicationFailed, exception.Message);
            }
            view.Finished = true;
        }
    }
}
