/*
 * Binds one setting to a row view. The constructor shows the title and option names with the
 * current value selected, decides visibility, and subscribes to selection changes. Those changes
 * write the chosen option back and mark the setting changed; Dispose unsubscribes.
 */
using System;

namespace RaldaNia.PrinterUtility.PrinterSettingsFn
{
    //
    // 一个设置项的显示与选择
    internal class SettingPresenter : IDisposable
    {
        private ISettingView view;
        private ISetting setting;

        /// <summary>
        /// Shows the setting unless its traits hide it, or hide it for the region.
        /// </summary>
        public SettingPresenter(ISettingView view, ISetting setting, Region region)
        {
            this.view = view;
            this.setting = setting;
            string[] names = new string[setting.Options.Length];
            for (int i = 0; i < names.Length; i++)
            {
                names[i] = setting.Options[i].Name;
            }
            view.Title = setting.Title;
            // IndexOf compares references, so a Value that is not one of Options gives -1 and
            // leaves the list unselected.
            view.ShowOptions(names, Array.IndexOf(setting.Options, setting.Value));
            // Hidden traits always hide the row; region-dependent traits show it only when
            // Enable(region) is true.
            view.Shown = !setting.Traits.Hidden && (!setting.Traits.RegionDependency || setting.Traits.Enable(region));
            view.SelectedIndexChanged += WhenSelectedIndexChanged;
        }

        private void WhenSelectedIndexChanged(object sender, EventArgs e)
        {
            setting.Value = setting.Options[view.SelectedIndex];
            setting.Changed = true;
        }

        public void Dispose()
        {
            view.SelectedIndexChanged -= WhenSelectedIndexChanged;
        }
    }
}
