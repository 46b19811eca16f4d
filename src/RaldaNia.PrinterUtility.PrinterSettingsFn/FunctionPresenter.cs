/*
 * Connects the settings page to the printer. The constructor subscribes to the view's read, send
 * and set-defaults events. Read and send go through Communicate, which runs the printer operation,
 * writes a status message and then rebuilds the list of setting views. Set defaults runs the
 * wizard and then rebuilds the list. ListSettings disposes the previous per-setting presenters
 * before it makes new ones from printerSettings.Settings.
 */
using System;
using System.Collections.Generic;

using RaldaNia.PrinterUtility.PrinterUtilityFn;
using RaldaNia.PrinterUtility.PrinterSettingsFn.Properties;

namespace RaldaNia.PrinterUtility.PrinterSettingsFn
{
    //
    // 功能页面：读出、列出、发送设置，恢复默认值
    internal class FunctionPresenter
    {
        private IFunctionView view;
        private IPrinterSettings printerSettings;
        private IPrinterConnection printerConnection;
        /// <summary>
        /// Holds the presenters made by ListSettings, kept only so they can be disposed when the
        /// list is rebuilt.
        /// </summary>
        private List<IDisposable> settingPresenters = new List<IDisposable>();

        public FunctionPresenter(IFunctionView view, IPrinterSettings printerSettings, IPrinterConnection printerConnection)
        {
            this.view = view;
            this.printerSettings = printerSettings;
            this.printerConnection = printerConnection;
            view.ReadRequested += WhenReadRequested;
            view.SendRequested += WhenSendRequested;
            view.SetDefaultsRequested += WhenSetDefaultsRequested;
        }

        /// <summary>
        /// Called by the set-defaults wizard.
        /// </summary>
        public void SetDefaults()
        {
            try
            {
                printerSettings.SetDefaults();
                view.Status = Resources.String_DefaultsSet;
            }
            catch (Exception exception)
            {
                view.Status = string.Format(Resources.String_CommunicationFailed, exception.Message);
                // Rethrows after showing the failure so the calling wizard also sees the
                // exception; Communicate swallows it instead.
                throw;
            }
        }

        private void WhenReadRequested(object sender, EventArgs e)
        {
            // The Star modes can't read the switches back; the values are those last sent.
            Communicate(printerSettings.Read, printerConnection.PrinterEmulation == PrinterEmulation.ESCPOS ? Resources.String_SettingsRead : Resources.String_SettingsLastSent);
        }

        private void WhenSendRequested(object sender, EventArgs e)
        {
            Communicate(printerSettings.Send, Resources.String_SettingsSent);
        }

        private void WhenSetDefaultsRequested(object sender, EventArgs e)
        {
            ISetDefaultsWizardView wizardView = Factory.I.New_SetDefaultsWizardView();
            // The wizard is given the form holding this page as its parent. The list is rebuilt
            // once Run returns, so it shows any values the wizard changed.
            Factory.I.New_SetDefaultsWizardPresenter(view.View.FindForm(), wizardView, printerConnection).Run();
            ListSettings();
        }

        private void Communicate(Action action, string doneMessage)
        {
            try
            {
                action();
                view.Status = doneMessage;
            }
            catch (Exception exception)
            {
                view.Status = string.Format(Resources.String_CommunicationFailed, exception.Message);
            }
            // Runs whether the action succeeded or failed. If the very first Read throws, the page
            // shows an empty list, since Settings stays empty until a Read completes.
            ListSettings();
        }

        private void ListSettings()
        {
            foreach (IDisposable presenter in settingPresenters)
            {
                // Only the presenters are disposed here; the old views are disposed by
                // ShowSettings when it clears the panel.
                presenter.Dispose();
            }
            settingPresenters.Clear();
            // Region is read once before the loop, so every presenter made in this rebuild gets
            // the same region.
            Region region = printerSettings.Region;
            List<ISettingView> settingViews = new List<ISettingView>();
            foreach (ISetting setting in printerSettings.Settings)
            {
                ISettingView settingView = Factory.I.New_SettingView();
                settingPresenters.Add(Factory.I.New_SettingPresenter(settingView, setting, region));
                settingViews.Add(settingView);
            }
            view.ShowSettings(settingViews.ToArray());
        }
    }
}
