using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Runtime.Serialization;
using System.Runtime.Serialization.Formatters.Binary;
using System.Windows.Forms;
using RaldaNia.Helpers;
using RaldaNia.Helpers.Imaging;
using RaldaNia.PrinterUtility.LogoStoreFn2.Properties;
using RaldaNia.PrinterUtility.PrinterUtilityFn;

namespace RaldaNia.PrinterUtility.LogoStoreFn2
{
    internal class LogoStorePresenter
    {
        private ILogoStoreView view;
        private IPrinter printer;
        private IPrinterConnection printerConnection;

        private Dictionary<string, ILogo> logoList = new Dictionary<string, ILogo>();
        private string LAST_SETTING = string.Empty;

        // KeyCodes which are already used in the printer
        private List<string> storedKeyCodeList = new List<string>();
        private bool isStoredLogoOver40;

        /// <summary>
        /// Byte number of free capacity in the printer
        /// </summary>
        private int? freeCapacity = null;
        /// <summary>
        /// Number of byte of capacity used in the printer
        /// </summary>
        private int? storedCapacity = null;
        /// <summary>
        /// Memory number of bytes in the printer
        /// </summary>
        private int? totalCapacity = null;

        // constructor
        public LogoStorePresenter(ILogoStoreView view, IPrinterConnection printerConnection)
        {
            this.view = view;
            printer = Factory.I.New_Printer(printerConnection, view);
            this.printerConnection = printerConnection;

            var asmmodule = System.Reflection.Assembly.GetExecutingAssembly().GetModules()[0];
            //　Save the setting in the folder which execute fn file.
            LAST_SETTING =
                Path.GetDirectoryName((asmmodule).FullyQualifiedName) +
                    Path.DirectorySeparatorChar + "LogoStoreFn2_LastEditData.bin";

            // Make an association with the view event.
            view.SubscribeAddLogoRequestedEvent(WhenAddLogoRequested);
            view.SubscribeDeleteLogoRequestedEvent(WhenDeleteLogoRequested);
            view.SubscribeTestPrintRequestedEvent(WhenTestPrintLogoRequested);
            view.SubscribeExportRequestedEvent(WhenExportRequested);
            view.SubscribeImportRequestedEvent(WhenImportRequested);
            view.SubscribeEditLogoRequestedEventHandler(WhenEditLogoRequested);
            view.SubscribeStoreLogoRequestedEventHandler(WhenStoreLogoRequested);
            view.SubscribeChangeSelectedLogoRequestedEvent(WhenChangeSelectedLogoRequested);
            view.SubscribeEditKeyCodeRequestedEvent(WhenEditKeyCodeRequested);
            view.SubscribeTestPrintStoredLogoRequestedEvent(WhenTestPrintStoredLogoRequested);
            view.SubscribeDeleteStoredLogoRequestedEvent(WhenDeleteStoredLogoRequested);
            view.SubscribeTestPrintAllStoredLogoRequestedEvent(WhenTestPrintAllStoredLogoRequested);
            view.SubscribeDeleteAllStoredLogoRequestedEvent(WhenDeleteAllStoredLogoRequested);
            view.SubscribeReloadStoredLogoRequestedEvent(WhenReloadStoredLogoRequested);
            view.SubscribeTestPrintStoredLogoByKeycodeRequestedEvent(WhenTestPrintStoredLogoByKeycodeRequested);
            view.SubscribeDeleteStoredLogoByKeycodeRequestedEvent(WhenDeleteStoredLogoByKeycodeRequested);
            view.SubscribeLoadLastSettingRequestedEvent(WhenLoadLastSettingRequested);
            view.SubscribeLeaveLogoStoreFnRequestedEvent(WhenLeaveLogoStoreFnRequested);
        }

        #region private methods

        private void WhenAddLogoRequested()
        {
            // Get the path which you add
            string[] filenames = view.ShowAddLogoFileDialog();
            if (filenames == null) return;

            foreach (string filename in filenames)
            {
                ILogo logo = null;

                try
                {
                    logo = new Logo(filename);
                }
                catch (ArgumentException)
                {
                    // Error Message: Image format errors
                    string basename = Path.GetFileName(filename);
                    view.ShowMessageBox(Resources.String_LogoCouldNotBeAdded, Resources.String_Failure, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    continue;
                }

                // If it's wider than the printing range, reduce it.
                if (logo.Size.Width > 512)
                {
                    if (view.ShowMessageBox(Resources.String_LogoWiderThenDef_YesNo, Resources.String_Warning, MessageBoxButtons.YesNo, MessageBoxIcon.Warning) != DialogResult.Yes)
                    {
                        continue;
                    }
                    logo.Resize(512);
                }

                if (logo.OriginalBitmap.Size.Height > (256 * 9))
                {
                    // Image height error
                    view.ShowMessageBox(Resources.String_LogoTooTall, logo.Filename, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    continue;
                }

                // Automatically create keycode and let user modify it if desired
                string keyCode = findUnusedMinimumKeyCode();
                if (keyCode == string.Empty)
                {
                    view.ShowMessageBox(Resources.String_OverMaxItem, Resources.String_Failure, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    break;
                }

                InputKeyCodeWindow inputView = Factory.I.New_InputKeyCodeWindow();
                while (inputView.ShowDialog(logo, view.View, keyCode) == DialogResult.OK)
                {
                    keyCode = inputView.KeyCode;
                    if (!isKeyCodeCharacter(keyCode[0]) || !isKeyCodeCharacter(keyCode[1]))
                    {
                        string message = Resources.String_InvalidKeyCodeCharacter.Replace("XXXXX", "\"" + keyCode + "\"");
                        view.ShowMessageBox(message, Resources.String_Failure, MessageBoxButtons.OK, MessageBoxIcon.Error);
                        continue;
                    }
                    try
                    {
                        logoList.Add(keyCode, logo);
                    }
                    catch (ArgumentException)
                    {
                        view.ShowMessageBox(Resources.String_KeyCodeIsAlreadyUsed.Replace("XXXXX", "\"" + keyCode + "\""), Resources.String_Failure, MessageBoxButtons.OK, MessageBoxIcon.Error);
                        continue;
                    }
                    catch (Exception)
                    {
                        view.ShowMessageBox(Resources.String_LogoCouldNotBeAdded, Resources.String_Failure, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                    break;
                }
            } //foreach ( string filename in filenames )

            view.SetPrinterCapacity(totalCapacity, freeCapacity, storedCapacity, calcRestSize());
            view.RefreshLogoList(logoList);
            view.RefreshUI();
            view.SetFocusToLogoList();
        }

        /// <summary>
        /// remaining capacity in the printer
        /// </summary>
        private int? calcRestSize()
        {
            if (freeCapacity == null)
                return null;
            int size = 0;
            foreach (string keyCode in logoList.Keys)
            {
                size += logoList[keyCode].FileSize;
            }
            return freeCapacity - size;
        }

        /// <summary>
        /// Calculate the minimum unused KeyCode in this PC.
        /// Unused KeyCode in the printer is not considered.
        /// </summary>
        private string findUnusedMinimumKeyCode()
        {
            string result = string.Empty;

            // 01-99
            for (int i = 1; i <= 99; i++)
            {
                if (!logoList.ContainsKey(i.ToString("00")) && !storedKeyCodeList.Contains(i.ToString("00")))
                {
                    return i.ToString("00");
                }
            }

            // 20-7E
            for (int i = 0x20; i <= 0x7E; i++)
            {
                for (int j = 0x20; j <= 0x7E; j++)
                {
                    string code = "" + (char)i + (char)j;
                    if (!logoList.ContainsKey(code) && !storedKeyCodeList.Contains(code))
                    {
                        return code;
                    }
                }
            }

            return string.Empty;
        }

        /// <summary>
        /// Delete logoes selected in the logo list
        /// </summary>
        /// <remarks>
        /// In fact, nothing is deleted from the printer, just from the list on this PC.
        /// </remarks>
        private void WhenDeleteLogoRequested()
        {
            if (view.ShowMessageBox(Resources.String_DeleteLogo_Confirmation, Resources.String_Confirmation, MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No) return;

            string[] keyCodes = view.GetSelectedKeyCode();
            foreach (string keyCode in keyCodes)
            {
                logoList.Remove(keyCode);
            }

            view.SetPrinterCapacity(totalCapacity, freeCapacity, storedCapacity, calcRestSize());
            view.RefreshLogoList(logoList);
            view.RefreshUI();
            view.SetFocusToLogoList();
            view.SetPreviewImage(null);
        }

        /// <summary>
        /// Test print selected logoes in the logo list
        /// </summary>
        private void WhenTestPrintLogoRequested()
        {
            string[] keyCodes = view.GetSelectedKeyCode();
            foreach (string keyCode in keyCodes)
            {
                if (!printer.PrintBitmap(logoList[keyCode].ScaledAndDitheredBitmap))
                {
                    break;
                }
            }
        }

        /// <summary>
        /// Export Logo to The File
        /// Export it
        /// If export it with Binary don't let the user change the file extension.
        /// If export it with Epos or Raster, no objection to flexible with file extension
        /// </summary>
        private void WhenExportRequested()
        {
            // Get Path & Select Export File
            string filePath = string.Empty;
            int selectedIndex = 0;
            // Display confirmation dialog if not selecting export of binary format and waiting selecting the save name
            // Because the binary format has restriction in the file name.
            do
            {
                // Exit if it cancelled while selecting the save name
                if (!view.ShowExportFileDialog(out filePath, out selectedIndex))
                {
                    return;
                }
            } while (selectedIndex != (int)Logo.ImageDataFormat.Binary &&
                view.ShowMessageBox(
                    Resources.String_Export_ByBinaryFile_Confirmation_Message,
                    Resources.String_Confirmation,
                    MessageBoxButtons.YesNo,
                    MessageBoxIcon.Question) != DialogResult.Yes);

            // Create export data
            List<byte> dataByteList = new List<byte>();

            // if binary data, data is serialization
            // Unless that, create Epos and other data
            if ((Logo.ImageDataFormat)selectedIndex == Logo.ImageDataFormat.Binary)
            {
                FileStream fs = null;
                try
                {
                    fs = new FileStream(filePath, FileMode.Create);
                    var formatter = new BinaryFormatter();
                    formatter.Serialize(fs, logoList);
                }
                catch
                {
                    // write error message
                    view.ShowMessageBox(Resources.String_FileCouldNotBeSaved, Resources.String_Failure, MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
                finally
                {
                    if (fs != null)
                        fs.Close();
                }
            }
            else
            {
                foreach (string keyCode in logoList.Keys)
                {
                    char[] chrKeyCode = { keyCode[0], keyCode[1] };
                    byte[] logodata = Helpers.CommandBuilders.ESCPOSCommandBuilder.BuildLogoStoreCommand2(
                        logoList[keyCode].ScaledAndDitheredBitmap.Bitmap,
                        chrKeyCode,
                        Helpers.CommandBuilders.ESCPOSCommandBuilder.ColorType.Auto);
                    dataByteList.AddRange(logodata);
                }

                // write binary data
                try
                {
                    File.WriteAllBytes(filePath, dataByteList.ToArray());
                }
                catch
                {
                    // write error message
                    view.ShowMessageBox(Resources.String_FileCouldNotBeSaved, Resources.String_Failure, MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
        }

        /// <summary>
        /// Impot The Logo File To The LogoStoreFn2
        /// </summary>
        private void WhenImportRequested()
        {
            // Get Import File Path
            string filePath = view.ShowImportFileDialog();
            if (string.IsNullOrEmpty(filePath))
            {
                // Empty or Null if cancel importing
                return;
            }

            // Make the file stream
            FileStream infile = null;
            try
            {
                infile = new FileStream(filePath, FileMode.Open, FileAccess.Read);
            }
            catch
            {
                // error message
                view.ShowMessageBox(Resources.String_ImportError, Resources.String_Failure, MessageBoxButtons.OK, MessageBoxIcon.Error);
                if (infile != null)
                    infile.Close();
                return;
            }

            // Load the data on the memory and edit it to a form that can be displayed here.
            // A file that can't be read leaves the current list as it is.
            var formatter = new BinaryFormatter();
            formatter.Binder = new LogoListBinder();
            try
            {
                logoList = (Dictionary<string, ILogo>)formatter.Deserialize(infile);

            }
            catch
            {
                // write error message
                view.ShowMessageBox(Resources.String_ImportError, Resources.String_Failure, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            finally
            {
                // release the file stream
                infile.Close();
            }

            // Bitmap data vidual for preview, which is not saved by serialization
            foreach (string keyCode in logoList.Keys)
            {
                logoList[keyCode].ReloadBitmap();
            }

            // Refresh view
            view.SetPrinterCapacity(totalCapacity, freeCapacity, storedCapacity, calcRestSize());
            view.RefreshLogoList(logoList);
            view.RefreshUI();
            view.SetFocusToLogoList();
        }

        /// <summary>
        /// Open LogoEditor
        /// </summary>
        private void WhenEditLogoRequested()
        {
            string[] keyCodes = view.GetSelectedKeyCode();
            if (keyCodes.Length != 1) return;

            ILogo logo = logoList[keyCodes[0]];

            int maxPrintableDots;
            int defPrintableDots;
            MapPrinterModelToPrintableWidths(printerConnection.PrinterModel,
                out maxPrintableDots, out defPrintableDots);

            Factory.I.New_LogoEditorPresenter(
                Factory.I.New_LogoEditorView(),
                maxPrintableDots,
                defPrintableDots,
                logo,
                printerConnection);

            view.SetPrinterCapacity(totalCapacity, freeCapacity, storedCapacity, calcRestSize());
            view.RefreshLogoList(logoList);
            view.RefreshUI();
            view.SetFocusToLogoList();
        }

        private static void MapPrinterModelToPrintableWidths(
            PrinterModel printerModel,
            out int maxPrintableWidth, out int defPrintableWidth)
        {
            switch (printerModel)
            {
                case PrinterModel.FT90Series:
                case PrinterModel.FT90Series2:
                    maxPrintableWidth = 576;
                    defPrintableWidth = 576;
                    break;
                default:
                    throw new NotSupportedException();
            }
        }

        /// <summary>
        /// Save the logo in the list to the printer
        /// </summary>
        private void WhenStoreLogoRequested()
        {
            // Get the latest. It gets a reference to the stored logo set with ReloadStoredLogoRequested.
            WhenReloadStoredLogoRequested();
            if (totalCapacity == null || storedCapacity == null || freeCapacity == null)
            {
                return;
            }

            // Determine if a new logo can be stored
            bool canStoreNewLogo;
            {
                var restSize = calcRestSize();
                canStoreNewLogo =
                    restSize != null && restSize >= 0;
            }

            // Integration of keycodes
            var requestStoreLogoKeyCodeList = new List<string>();
            foreach (string keyCode in logoList.Keys)
            {
                if (storedKeyCodeList.Contains(keyCode))
                {
                    requestStoreLogoKeyCodeList.Add(keyCode);
                }
            }

            // Press the YES button if the capacity is full or the logo memory is exceeded.
            if (isStoredLogoOver40)
            {
                string message = canStoreNewLogo ?
                    Resources.String_WarnKeyCodeOverlap :
                    Resources.String_WarnDeleteStoredLogoBeforeStore;
                if (view.ShowMessageBox(
                    message,
                    Resources.String_Confirmation,
                    MessageBoxButtons.YesNo,
                    MessageBoxIcon.Question) == DialogResult.No)
                {
                    return;
                }
            }
            else if (!canStoreNewLogo)
            {
                if (requestStoreLogoKeyCodeList.Count > 0)
                {
                    if (view.ShowMessageBox(
                        Resources.String_WarnDeleteStoredLogoBeforeStore,
                        Resources.String_Confirmation,
                        MessageBoxButtons.YesNo,
                        MessageBoxIcon.Question) == DialogResult.No)
                    {
                        return;
                    }
                }
                else
                {
                    view.ShowMessageBox(
                        Resources.String_LogoMemoryOverflow_Warning,
                        Resources.String_Failure, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }
            }
            else
            {
                if (requestStoreLogoKeyCodeList.Count > 0)
                {
                    //KeyCode overlap
                    string message = Resources.String_LogoOverwriteKeyCode + "\r\n\r\n";
                    foreach (string duplicateKeyCode in requestStoreLogoKeyCodeList)
                    {
                        message += duplicateKeyCode + ", ";
                    }
                    message = message.Substring(0, message.Length - 2); //Delete Final ‘, ’.
                    if (view.ShowMessageBox(
                        message,
                        Resources.String_Confirmation,
                        MessageBoxButtons.OKCancel,
                        MessageBoxIcon.Question) == DialogResult.Cancel)
                    {
                        return;
                    }
                }
            } //if(isStoredLogoOver40)

            // Delete the keycode if the KeyCode on P DC side exists in the printer
            if (!printer.DeleteLogo(logoList.Keys))
            {
                return;
            }

            // We will be able to keep it in the printer up to this point, so we will write it.
            WhenReloadStoredLogoRequested();

            // The value may be null when reading the information again,
            // if it fails to read the printer information. null denotes error
            if (storedCapacity == null || totalCapacity == null || freeCapacity ==null)
            {
                return;
            }
            else
            {
                var restSize = calcRestSize();
                if (restSize < 0)
                {
                    view.ShowMessageBox(Resources.String_LogoMemoryOverflow_Warning, Resources.String_Failure, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }
            }

            // Download begins
            int downloadedCounter = 1;
            foreach (string keyCode in logoList.Keys)
            {
                string progressBarText = Resources.String_ProgressBarTitle_StoringLogo + " (" + downloadedCounter + "/" + logoList.Count + ")";
                ILogo logo = logoList[keyCode];
                if (!printer.StoreLogo(keyCode, logo, progressBarText))
                {
                    return;
                }
                downloadedCounter++;
            }

            // CRC check
            foreach (string keyCode in logoList.Keys)
            {
                string crc = printer.GetCRC(keyCode);
                if (crc == string.Empty)
                {
                    view.ShowMessageBox(
                        Resources.String_LogoCouldNotGetCrc,
                        Resources.String_Failure, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }

                // CRC data calculated on the cash register side. Whether to match the CRC of the printer side
                // It is for safety, we will try one check.
                char[] chrKeyCode = { keyCode[0], keyCode[1] };
                byte[] srcLogoBytes = Helpers.CommandBuilders.ESCPOSCommandBuilder.BuildLogoStoreCommand2(
                    logoList[keyCode].ScaledAndDitheredBitmap.Bitmap,
                    chrKeyCode,
                    Helpers.CommandBuilders.ESCPOSCommandBuilder.ColorType.Auto);
                byte[] srcLogoHeaderCutBytes = new byte[srcLogoBytes.Length - 18];
                Array.Copy(srcLogoBytes, 18, srcLogoHeaderCutBytes, 0, srcLogoHeaderCutBytes.Length);
                string calculatedCrc = Helpers.CRC.CRCCalculator.CalculateCRC(
                    Helpers.CRC.CRCCalculator.CRC_TYPE.CRC_32, srcLogoHeaderCutBytes);

                if (calculatedCrc != crc)
                {
                    view.ShowMessageBox(
                        Resources.String_LogoCrcIsNotEqual,
                        Resources.String_Failure, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }
            }

            // Reload stored logo list
            view.RefreshLogoList(logoList);
            WhenReloadStoredLogoRequested();

            view.ShowMessageBox(
                Resources.String_LogoStoreSuccess,
                Resources.String_Success, MessageBoxButtons.OK, MessageBoxIcon.Information);
        }

        /// <summary>
        /// Change the selection of the logo list
        /// </summary>
        private void WhenChangeSelectedLogoRequested()
        {
            string[] keyCodes = view.GetSelectedKeyCode();
            if (keyCodes.Length == 0)
            {
                view.RefreshUI();
                view.SetPreviewImage(null);
            }

            if (keyCodes.Length != 1) return;

            ILogo logo = logoList[keyCodes[0]];
            IBitmap ditheredBitmap = logo.ScaledAndDitheredBitmap;

            view.RefreshUI();
            view.SetPreviewImage(ditheredBitmap);
        }

        /// <summary>
        /// Switch to editable edit
        /// </summary>
        private void WhenEditKeyCodeRequested(LabelEditEventArgs e)
        {
            // nothing to edit
            if (e.Label == null) return;

            // Characters
            if (e.Label.Length != 2)
            {
                view.ShowMessageBox(Resources.String_KeyCodeLength, Resources.String_Warning, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                e.CancelEdit = true;
                return;
            }

            // Characters
            if (!isKeyCodeCharacter(e.Label[0]) || !isKeyCodeCharacter(e.Label[1]))
            {
                string message = Resources.String_InvalidKeyCodeCharacter.Replace("XXXXX", "\"" + e.Label + "\"");
                message += "\r\n\r\n" + Resources.String_UsableCharacter;
                view.ShowMessageBox(message, Resources.String_Warning, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                e.CancelEdit = true;
                return;
            }

            // Already in use
            if (logoList.ContainsKey(e.Label))
            {
                view.ShowMessageBox(Resources.String_KeyCodeIsAlreadyUsed.Replace("XXXXX", "\"" + e.Label + "\""), Resources.String_Failure, MessageBoxButtons.OK, MessageBoxIcon.Error);
                e.CancelEdit = true;
                return;
            }

            // Edit keycode
            string oldKeycode = view.GetEditingKeyCode(e.Item);
            ILogo oldLogo = logoList[oldKeycode];
            logoList.Remove(oldKeycode);
            logoList.Add(e.Label, oldLogo);

            view.RefreshLogoList(logoList);
            e.CancelEdit = true;
        }

        /// <summary>
        /// Is the character that can be used as a KeyCode?
        /// </summary>
        private bool isKeyCodeCharacter(char c)
        {
            if (c >= 0x20 && c <= 0x7e)
            {
                return true;
            }
            else
            {
                return false;
            }
        }

        /// <summary>
        /// Test print selected logoes in the stored logo list
        /// </summary>
        private void WhenTestPrintStoredLogoRequested()
        {
            string[] keyCodes = view.GetSelectedStoredLogoKeyCodes();
            foreach (string keyCode in keyCodes)
            {
                // Display characters can be invalid
                if (keyCode.Length != 2)
                {
                    break;
                }
                if (!printer.PrintLogo(keyCode))
                {
                    break;
                }
            }
        }

        /// <summary>
        /// Delete selected logoes in the stored logo list
        /// </summary>
        private void WhenDeleteStoredLogoRequested()
        {
            if (view.ShowMessageBox(
                Resources.String_DeleteLogo_Confirmation,
                Resources.String_Confirmation, MessageBoxButtons.YesNo, MessageBoxIcon.Question) ==
                DialogResult.No)
            {
                return;
            }

            string[] keyCodes = view.GetSelectedStoredLogoKeyCodes();
            if (printer.DeleteLogo(keyCodes))
            {
                foreach (string keyCode in keyCodes)
                {
                    storedKeyCodeList.Remove(keyCode);
                }

                WhenReloadStoredLogoRequested();
            }
            else
            {
                return;
            }

            view.SetFocusToStoredLogoList();
        }

        /// <summary>
        /// Test print all the stored logoes
        /// </summary>
        private void WhenTestPrintAllStoredLogoRequested()
        {
            printer.PrintAllLogo();
        }

        /// <summary>
        /// Delete all the stored logoes
        /// </summary>
        private void WhenDeleteAllStoredLogoRequested()
        {
            if (view.ShowMessageBox(
                Resources.String_ClearAllLogos_Confirmation,
                Resources.String_Confirmation,
                MessageBoxButtons.OKCancel, MessageBoxIcon.Question) ==
                DialogResult.Cancel)
            {
                return;
            }

            if (!printer.DeleteAllLogo())
            {
                return;
            }

            view.ShowMessageBox(
                Resources.String_LogosCleared,
                Resources.String_Success, MessageBoxButtons.OK, MessageBoxIcon.Information);
            WhenReloadStoredLogoRequested();
        }

        /// <summary>
        /// Update the stored logo list with the data in the printer
        /// </summary>
        private void WhenReloadStoredLogoRequested()
        {
            // nitialization
            storedKeyCodeList.Clear();
            view.ShowStoredKeyCode(new string[0]);

            // Get the logo list stored in the printer
            var keyCodes = printer.GetStoredKeyCode(out isStoredLogoOver40);
            if (keyCodes == null)
            {
                // Exit when terminal does not support command or fails to communicate
                // Capacity becomes unknown
                freeCapacity = storedCapacity = totalCapacity = null;
                view.SetPrinterCapacity(null, null, null, null);
                view.SetSpecifyKeyCodeGroupBoxVisible(false);
                return;
            }

            // GroupBox displaying necessary settings
            if (isStoredLogoOver40)
            {
                view.SetSpecifyKeyCodeGroupBoxVisible(true);
            }

            // add an existing KeyCode
            if (keyCodes != null)
            {
                storedKeyCodeList.AddRange(keyCodes);

                // Display
                view.ShowStoredKeyCode(storedKeyCodeList.ToArray());
            }

            // Allow selection if there is a stored logo
            view.SetSpecifyKeyCodeGroupBoxVisible(isStoredLogoOver40);

            // Calculate memory number of bytes in the printer
            totalCapacity = printer.GetPrinterCapacity(Printer.PRINTER_CAPACITY_TYPE.TOTAL);

            // If you failed to read information
            if (totalCapacity == null)
            {
                string message = Resources.String_GettingPrinterInfoFailed.Replace(
                    "XXXXX", Resources.String_Reload);
                view.ShowMessageBox(message, Resources.String_Warning, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                freeCapacity = storedCapacity = totalCapacity = null;
                view.SetPrinterCapacity(null, null, null, null);
                view.SetSpecifyKeyCodeGroupBoxVisible(false);
                return;
            }

            // Calculate the size in the current printer
            freeCapacity = printer.GetPrinterCapacity(Printer.PRINTER_CAPACITY_TYPE.UNUSED);

            // If you failed to read information
            if (freeCapacity == null)
            {
                string message = Resources.String_GettingPrinterInfoFailed.Replace(
                    "XXXXX", Resources.String_Reload);
                view.ShowMessageBox(message, Resources.String_Warning, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                freeCapacity = storedCapacity = totalCapacity = null;
                view.SetPrinterCapacity(null, null, null, null);
                view.SetSpecifyKeyCodeGroupBoxVisible(false);
                return;
            }

            // Update display
            storedCapacity = totalCapacity - freeCapacity;
            view.SetPrinterCapacity(totalCapacity, freeCapacity, storedCapacity, calcRestSize());
            view.RefreshUI();
        }

        /// <summary>
        /// KeyCode in the stored logo test print
        /// </summary>
        private void WhenTestPrintStoredLogoByKeycodeRequested()
        {
            // Error if the KeyCode is invalid
            string keyCode = view.GetSpecifiedKeyCode();


            if (keyCode.Length != 2)
            {
                view.ShowMessageBox(Resources.String_KeyCodeLength, Resources.String_Failure, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            // Characters
            if (!isKeyCodeCharacter(keyCode[0]) || !isKeyCodeCharacter(keyCode[1]))
            {
                string message = Resources.String_InvalidKeyCodeCharacter.Replace("XXXXX", "\"" + keyCode + "\"");
                view.ShowMessageBox(message, Resources.String_Failure, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            // Test print
            printer.PrintLogo(keyCode);
        }

        /// <summary>
        /// Delete logo in stored logo list in KeyCode specification
        /// </summary>
        private void WhenDeleteStoredLogoByKeycodeRequested()
        {
            // Error if the KeyCode is invalid
            string keyCode = view.GetSpecifiedKeyCode();

            if (keyCode.Length != 2)
            {
                view.ShowMessageBox(Resources.String_KeyCodeLength, Resources.String_Failure, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            // Characters
            if (!isKeyCodeCharacter(keyCode[0]) || !isKeyCodeCharacter(keyCode[1]))
            {
                string message = Resources.String_InvalidKeyCodeCharacter.Replace("XXXXX", "\"" + keyCode + "\"");
                view.ShowMessageBox(message, Resources.String_Failure, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            if (view.ShowMessageBox(
                Resources.String_DeleteLogo_Confirmation,
                Resources.String_Confirmation, MessageBoxButtons.YesNo, MessageBoxIcon.Question) ==
                DialogResult.No)
            {
                return;
            }

            // Delete
            if (!printer.DeleteLogo( keyCode ))
            {
                return;
            }

            // Delete KeyCode from the list
            if (storedKeyCodeList.Contains(keyCode))
                storedKeyCodeList.Remove(keyCode);

            // Sign up for the latest KeyCode stored in the list by reading it again.
            WhenReloadStoredLogoRequested();
        }

        /// <summary>
        /// To read the saved data in the last termination
        /// </summary>
        private void WhenLoadLastSettingRequested()
        {
            FileStream entryFile = null;

            try
            {
                entryFile = new FileStream(LAST_SETTING, FileMode.Open);
                var formatter = new BinaryFormatter();
                formatter.Binder = new LogoListBinder();
                logoList = (Dictionary<string, ILogo>)formatter.Deserialize(entryFile);

                // Because the image data itself is not serialized, reconstruction is necessary.
                foreach (string Keycode in logoList.Keys)
                {
                    logoList[Keycode].ReloadBitmap();
                }
            }
            catch
            {
                logoList.Clear();
            }
            finally
            {
                if (entryFile != null)
                {
                    entryFile.Close();
                }
            }

            view.RefreshLogoList(logoList);
        }

        /// <summary>
        /// To keep the editing data in the last time before exiting
        /// </summary>
        private void WhenLeaveLogoStoreFnRequested()
        {
            System.IO.FileStream entryFile = null;

            try
            {
                entryFile = new FileStream(LAST_SETTING, FileMode.Create);
                var formatter = new BinaryFormatter();
                formatter.Serialize(entryFile, logoList);
            }
            catch (Exception)
            {
                /* nothing */
            }
            finally
            {
                if (entryFile != null)
                {
                    entryFile.Close();
                }
            }
        }
        #endregion

        /// <summary>
        /// Lets the formatter make only the types that a saved logo list holds, so a file that
        /// names any other type is refused before anything in it is made.
        /// </summary>
        private sealed class LogoListBinder : SerializationBinder
        {
            private static readonly Type[] logoListTypes =
            {
                typeof(Dictionary<string, ILogo>), EqualityComparer<string>.Default.GetType(), typeof(KeyValuePair<string, ILogo>),
                typeof(Logo), typeof(DitheringMethod), typeof(Size), typeof(System.Drawing.Bitmap)
            };

            public override Type BindToType(string assemblyName, string typeName)
            {
                foreach (Type type in logoListTypes)
                {
                    if (type.FullName == typeName) return type;
                }
                throw new SerializationException(typeName);
            }
        }
    }
}
