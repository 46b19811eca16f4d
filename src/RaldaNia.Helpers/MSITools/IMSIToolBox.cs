/*
 * Contract over Windows Installer operations: listing products related through an upgrade code,
 * querying, configuring and installing a product's features, and setting the installer's internal
 * UI level together with a parent window handle.
 */
using System;

namespace RaldaNia.Helpers.MSITools
{
    public interface IMSIToolBox
    {

        string[] EnumRelatedProducts(string upgradeCode);

        INSTALLSTATE UseFeature(string productCode, string feature);

        void ConfigureFeature(string productCode, string feature, INSTALLSTATE installState);

        void SetInternalUI(INSTALLUILEVEL uiLevel, IntPtr parentWindow);

        bool IsFeatureReadyForUse(string productCode, string feature);

        void InstallFeatureForUse(string productCode, string feature);

        void InstallFeatureForUse(string productCode, string feature, INSTALLUILEVEL uiLevel, IntPtr parentWindow);

    }
}
