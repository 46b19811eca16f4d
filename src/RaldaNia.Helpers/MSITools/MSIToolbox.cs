using System;
using System.Collections.Generic;
using System.Text;
using System.ComponentModel;

namespace RaldaNia.Helpers.MSITools
{
    /// <summary>
    /// Contains methods used to access MSI completely, which allows us to -
    /// Check if already installed, install on the fly and open a feature.
    /// </summary>
    class MSIToolBox : IMSIToolBox
    {
        /// <summary>
        /// Locate Product Codes for a given upgrade code.
        /// </summary>
        /// <param name="upgradeCode">The upgrade code to search for.</param>
        /// <returns>A list of strings containing product codes.</returns>
        string[] IMSIToolBox.EnumRelatedProducts(string upgradeCode)
        {
            // For more info here, take a look at: http://msdn.microsoft.com/en-us/library/aa370137.aspx
            List<string> productCodes = new List<string>();
            // Each pass asks for one related product by index, counting up until
            // ERROR_NO_MORE_ITEMS ends the loop.
            int returnValue = 0;
            UInt32 appIndex = 0;
            StringBuilder productCode = null;

            do
            {
                // 39 characters hold a 38-character braced product code and its terminating null.
                productCode = new StringBuilder(39);
                // The second argument, 0, is a reserved value.
                returnValue = (int)NativeMethods.MsiEnumRelatedProductsW(upgradeCode, 0, appIndex, productCode);
                if (returnValue != (int)WinError.ERROR_NO_MORE_ITEMS)
                {
                    if (returnValue != (int)WinError.ERROR_SUCCESS)
                    {
                        // Any result other than success or end of list stops the scan, and codes
                        // found so far are discarded.
                        throw new Win32Exception(returnValue);
                    }
                    else
                    {
                        productCodes.Add(productCode.ToString());
                    }
                }

                // Index goes up even on the ending call; the loop condition then exits.
                appIndex++;
            } while (returnValue != (int)WinError.ERROR_NO_MORE_ITEMS);

            // An upgrade code with no related products gives an empty array.
            return productCodes.ToArray();
        }

        /// <summary>
        /// Determine the installation state of a feature.
        /// </summary>
        /// <returns>The state of the installation.</returns>
        INSTALLSTATE IMSIToolBox.UseFeature(string productCode, string feature)
        {
            return NativeMethods.MsiUseFeatureW(productCode, feature);
        }

        /// <summary>
        /// Change the state a feature is currently installed in.
        /// </summary>
        /// <param name="productCode">The product code of the MSI package we are working with.</param>
        /// <param name="feature">The feature we are trying to get info on.</param>
        /// <param name="installState">The target state for which we are trying to install the feature.</param>
        void IMSIToolBox.ConfigureFeature(string productCode, string feature, INSTALLSTATE installState)
        {
            int returnCode = (int)NativeMethods.MsiConfigureFeatureW(productCode, feature, installState);
            if (returnCode != (int)WinError.ERROR_SUCCESS)
            {
                throw new Win32Exception(returnCode);
            }
        }

        /// <summary>
        /// Set the user interface level of the next install.
        /// </summary>
        /// <param name="uiLevel">The UI level that the installation will run at.</param>
        /// <param name="parentWindow">The windows handle of the application that will receive the UI messages.</param>
        void IMSIToolBox.SetInternalUI(INSTALLUILEVEL uiLevel, IntPtr parentWindow)
        {
            // Sets the UI level for installs that follow in this process; parentWindow is passed
            // by reference and can be updated.
            NativeMethods.MsiSetInternalUI(uiLevel, ref parentWindow);
        }

        /// <summary>
        /// Check a feature to determine if it is ready to use.
        /// </summary>
        /// <param name="productCode"></param>
        /// <param name="feature"></param>
        /// <returns></returns>
        bool IMSIToolBox.IsFeatureReadyForUse(string productCode, string feature)
        {
            INSTALLSTATE installState = NativeMethods.MsiQueryFeatureStateW(productCode, feature);
            // Only local or run-from-source installs count as ready; advertised and absent do not.
            if ((installState == INSTALLSTATE.INSTALLSTATE_LOCAL) || (installState == INSTALLSTATE.INSTALLSTATE_SOURCE))
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Install feature for use, if necessary.
        /// </summary>
        void IMSIToolBox.InstallFeatureForUse(string productCode, string feature)
        {
            ((IMSIToolBox)this).InstallFeatureForUse(productCode, feature, INSTALLUILEVEL.INSTALLUILEVEL_DEFAULT, IntPtr.Zero);
        }

        /// <summary>
        /// Install feature for use, if not at UI Level none, specify the parent window.
        /// </summary>
        /// <param name="uiLevel"></param>
        /// <param name="parentWindow"></param>
        void IMSIToolBox.InstallFeatureForUse(string productCode, string feature, INSTALLUILEVEL uiLevel, IntPtr parentWindow)
        {
            // The UI level is set first so that any install started by ConfigureFeature below uses
            // it.
            NativeMethods.MsiSetInternalUI(uiLevel, ref parentWindow);
            INSTALLSTATE installState = ((IMSIToolBox)this).UseFeature(productCode, feature);
            // Advertised or absent features are installed to their default state; features already
            // usable are left as they are.
            if (installState == INSTALLSTATE.INSTALLSTATE_ADVERTISED || installState == INSTALLSTATE.INSTALLSTATE_ABSENT)
            {
                ((IMSIToolBox)this).ConfigureFeature(productCode, feature, INSTALLSTATE.INSTALLSTATE_DEFAULT);
            }
            else if (installState == INSTALLSTATE.INSTALLSTATE_INVALIDARG || installState == INSTALLSTATE.INSTALLSTATE_UNKNOWN || installState == INSTALLSTATE.INSTALLSTATE_BADCONFIG)
            {
                // Other states are not handled and return with no error.
                throw new ArgumentException("The specified feature is not available for use as described.");
            } 
        }
    }
}
