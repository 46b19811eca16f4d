/*
 * Builds the list of settings a TUP500 offers on a given connection: the constructor reads the
 * connection's emulation and calls one of three append methods, each adding SettingBaseInfo
 * entries to the inherited supportedSettings list. Every entry carries a number from 0 to 0xC, a
 * 16-bit value and a resource title, and some add a fourth number. The interface type is checked
 * too, so a Parallel connection gets one extra entry in each mode. This class fills the list only
 * in its constructor, so the emulation and interface type read then decide its contents.
 */
using RaldaNia.PrinterUtility.PrinterUtilityFn;

namespace RaldaNia.PrinterUtility.PrinterSettingsFn
{
    //
    // 用于TUP500系列的特性产生
    internal class Printer_TUP500 : PrinterSupportedSettingInfo
    {
        /// <summary>
        /// printerConnection must be stored before the switch because the append methods read its
        /// InterfaceType.
        /// </summary>
        public Printer_TUP500 ( IPrinterConnection printerConnection )
        {
            this.printerConnection = printerConnection;

            // Only StarLineMode, StarPageMode and ESCPOS add entries; any other emulation value
            // falls through with no settings at all.
            switch ( printerConnection.PrinterEmulation )
            {
            case PrinterEmulation.StarLineMode:
                AppendSupportedSetting_StarLineMode();
                break;
            case PrinterEmulation.StarPageMode:
                AppendSupportedSetting_StarPageMode();
                break;
            case PrinterEmulation.ESCPOS:
                AppendSupportedSetting_ESCPOSMode();
                break;
            }
        }

		//
		// 星Line模式下支持的设置
		//
		private void AppendSupportedSetting_StarLineMode ()
		{
			// Entries go in ascending first number and, within one number, descending second
			// value; no two second values under the same number share a set bit, e.g. group 1 here
			// uses 0x0600, 0x0100, 0x0040, 0x0010 and 0x000F.
			supportedSettings.Add ( new SettingBaseInfo ( 0, 0x0010, Properties.Resources.Setting0_AsianCharacter_Title ) );
			
			// Line mode adds this 0x0020 entry in group 0; page mode uses a two-bit 0x00C0 entry
			// there instead.
			supportedSettings.Add ( new SettingBaseInfo ( 0, 0x0020, Properties.Resources.Setting0_SJIS_Kanji_Title ) );
			
			// The top-margin entry (1, 0x0600, fourth argument 7) is identical in all three modes.
			supportedSettings.Add ( new SettingBaseInfo ( 1, 0x0600, Properties.Resources.Setting1_Adjust_TopMargin_Title, 7 ) );
			
			supportedSettings.Add ( new SettingBaseInfo ( 1, 0x0100, Properties.Resources.Setting1_BlackMark_Title ) );
			
			supportedSettings.Add ( new SettingBaseInfo ( 1, 0x0040, Properties.Resources.Setting1_Font_Type_LineMode_Title ) );
			
			supportedSettings.Add ( new SettingBaseInfo ( 1, 0x0010, Properties.Resources.Setting1_Zero_Character_Title ) );
			
			supportedSettings.Add ( new SettingBaseInfo ( 1, 0x000F, Properties.Resources.Setting1_International_Chr_Title, 1 ) );
			
			supportedSettings.Add ( new SettingBaseInfo ( 2, 0x1000, Properties.Resources.Setting2_Upside_Down_Title ) );
			
			// 0x0500 sets bits 8 and 10 but not bit 9, and bit 9 lies in no other group 2 value in
			// this mode.
			supportedSettings.Add ( new SettingBaseInfo ( 2, 0x0500, Properties.Resources.Setting2_Print_Start_Timing_Title, 1 ) );
			
			supportedSettings.Add ( new SettingBaseInfo ( 2, 0x0030, Properties.Resources.Setting2_Print_Speed_Title, 1 ) );
			
			supportedSettings.Add ( new SettingBaseInfo ( 2, 0x0007, Properties.Resources.Setting2_Print_Density_Title ) );

			// 0xFF00 covers the whole upper byte of group 3; the other group 3 entries sit in the
			// low byte.
			supportedSettings.Add ( new SettingBaseInfo ( 3, 0xFF00, Properties.Resources.Setting3_CodePage_Title, 0 ) );
			
			supportedSettings.Add ( new SettingBaseInfo ( 3, 0x0020, Properties.Resources.Setting3_Kanji_Character_Size_Title ) );
			
			supportedSettings.Add ( new SettingBaseInfo ( 3, 0x0010, Properties.Resources.Setting3_ANK_Character_Size_Title ) );
			
			supportedSettings.Add ( new SettingBaseInfo ( 3, 0x0002, Properties.Resources.Setting3_CR_Code_Title, 3 ) );
			
			supportedSettings.Add ( new SettingBaseInfo ( 3, 0x0001, Properties.Resources.Setting3_LineFeed_Amount_Title ) );
			
			// Groups 4 and 6, group 7 0x1000 and the three near-end entries in group 0xA appear in
			// all three modes with the same values and fourth arguments.
			supportedSettings.Add ( new SettingBaseInfo ( 4, 0x0300, Properties.Resources.Setting4_Color_Printing_Title, 1 ) );

			supportedSettings.Add ( new SettingBaseInfo ( 4, 0x007F, Properties.Resources.Setting4_Printable_Area_Title, 4 ) );
			
			supportedSettings.Add ( new SettingBaseInfo ( 6, 0x4000, Properties.Resources.Setting6_Autoloading_Speed_Title ) );
			
			supportedSettings.Add ( new SettingBaseInfo ( 6, 0x1000, Properties.Resources.Setting6_Autoloading_Title ) );
			
			supportedSettings.Add ( new SettingBaseInfo ( 7, 0x1000, Properties.Resources.Setting7_Automatic_Status_Title, 2 ) );
            
			supportedSettings.Add ( new SettingBaseInfo ( 7, 0x0100, Properties.Resources.Setting7_NSB_Title, 0 ) );

			supportedSettings.Add ( new SettingBaseInfo ( 0xA, 0x0400, Properties.Resources.SettingA_NearEnd_Signal_Level_Title ) );

			supportedSettings.Add ( new SettingBaseInfo ( 0xA, 0x0200, Properties.Resources.SettingA_NearEnd_Sensor_Type_Title ) );

			supportedSettings.Add ( new SettingBaseInfo ( 0xA, 0x0100, Properties.Resources.SettingA_NearEnd_Sensor_Title ) );

			// Only a Parallel connection gets the group 0xA 0x0010 entry, giving 37 entries in
			// this mode versus 36 on other interfaces.
			if ( printerConnection.InterfaceType == InterfaceType.Parallel )
			{
				supportedSettings.Add ( new SettingBaseInfo ( 0xA, 0x0010, Properties.Resources.SettingA_Parallel_PaperEnd_Title ) );

			} // if

			supportedSettings.Add ( new SettingBaseInfo ( 0xB, 0x2000, Properties.Resources.SettingB_PrinterResetInErrorRecovery_Title, 1 ) );

			supportedSettings.Add ( new SettingBaseInfo ( 0xB, 0x0700, Properties.Resources.SettingB_Receive_Buffer_Size_Title ) );

			supportedSettings.Add ( new SettingBaseInfo ( 0xB, 0x0020, Properties.Resources.SettingB_Status_Sending_Condition_Title ) );

			supportedSettings.Add ( new SettingBaseInfo ( 0xB, 0x0008, Properties.Resources.SettingB_Receive_Mode_Title ) );

			// Serial error handling (0xB, 0x0001) and raster-mode status (0xC, 0x2000) appear only
			// in line mode among the three lists.
			supportedSettings.Add ( new SettingBaseInfo ( 0xB, 0x0001, Properties.Resources.SettingB_Serial_Error_Handling_Title ) );

			supportedSettings.Add ( new SettingBaseInfo ( 0xC, 0x2000, Properties.Resources.SettingC_Status_In_RasterMode_Title ) );

			supportedSettings.Add ( new SettingBaseInfo ( 0xC, 0x1000, Properties.Resources.SettingC_1284ReverseMode_Title ) );

			supportedSettings.Add ( new SettingBaseInfo ( 0xC, 0x0100, Properties.Resources.SettingC_Ack_Pulse_Width_Title ) );

			supportedSettings.Add ( new SettingBaseInfo ( 0xC, 0x0010, Properties.Resources.SettingC_Status_In_Sending_Title ) );

			supportedSettings.Add ( new SettingBaseInfo ( 0xC, 0x0002, Properties.Resources.SettingC_Usb_SerialNo_Title ) );

			supportedSettings.Add ( new SettingBaseInfo ( 0xC, 0x0001, Properties.Resources.SettingC_1284_DeviceID_Title ) );

		} // AppendSupportedSetting_StarLineMode


		//
		// 星Page模式下可设置项目
		//
		private void AppendSupportedSetting_StarPageMode ()
		{
			// Compared with line mode, page mode drops the font type, upside-down, start-timing,
			// kanji size, ANK size, CR code and line-feed entries, and adds 0x00C0 in group 0, a
			// group 8 entry and error recovery in group 0xB.
			supportedSettings.Add ( new SettingBaseInfo ( 0, 0x0010, Properties.Resources.Setting0_AsianCharacter_Title ) );

			supportedSettings.Add ( new SettingBaseInfo ( 0, 0x00C0, Properties.Resources.Setting0_Jp_Encoding_Title ) );
			
			supportedSettings.Add ( new SettingBaseInfo ( 1, 0x0600, Properties.Resources.Setting1_Adjust_TopMargin_Title, 7 ) );
			
			supportedSettings.Add ( new SettingBaseInfo ( 1, 0x0100, Properties.Resources.Setting1_BlackMark_Title ) );
			
			supportedSettings.Add ( new SettingBaseInfo ( 1, 0x0010, Properties.Resources.Setting1_Zero_Character_Title ) );
			
			// The fourth argument is 0 here where line mode passes 1, and the code page entry
			// below swaps the other way: 1 here, 0 in line mode.
			supportedSettings.Add ( new SettingBaseInfo ( 1, 0x000F, Properties.Resources.Setting1_International_Chr_Title, 0 ) );

			supportedSettings.Add ( new SettingBaseInfo ( 2, 0x0030, Properties.Resources.Setting2_Print_Speed_Title, 1 ) );
			
			supportedSettings.Add ( new SettingBaseInfo ( 2, 0x0007, Properties.Resources.Setting2_Print_Density_Title ) );

			supportedSettings.Add ( new SettingBaseInfo ( 3, 0xFF00, Properties.Resources.Setting3_CodePage_Title, 1 ) );

			supportedSettings.Add ( new SettingBaseInfo ( 4, 0x0300, Properties.Resources.Setting4_Color_Printing_Title, 1 ) );

			supportedSettings.Add ( new SettingBaseInfo ( 4, 0x007F, Properties.Resources.Setting4_Printable_Area_Title, 4 ) );

			supportedSettings.Add ( new SettingBaseInfo ( 6, 0x4000, Properties.Resources.Setting6_Autoloading_Speed_Title ) );

			supportedSettings.Add ( new SettingBaseInfo ( 6, 0x1000, Properties.Resources.Setting6_Autoloading_Title ) );
			
			supportedSettings.Add ( new SettingBaseInfo ( 7, 0x1000, Properties.Resources.Setting7_Automatic_Status_Title, 2 ) );

			supportedSettings.Add ( new SettingBaseInfo ( 7, 0x0100, Properties.Resources.Setting7_NSB_Title, 0 ) );

			// Group 8 appears only in this mode.
			supportedSettings.Add ( new SettingBaseInfo ( 8, 0x0003, Properties.Resources.Setting8_PageMode_Format_Title ) );

			supportedSettings.Add ( new SettingBaseInfo ( 0xA, 0x0400, Properties.Resources.SettingA_NearEnd_Signal_Level_Title ) );

			supportedSettings.Add ( new SettingBaseInfo ( 0xA, 0x0200, Properties.Resources.SettingA_NearEnd_Sensor_Type_Title ) );

			supportedSettings.Add ( new SettingBaseInfo ( 0xA, 0x0100, Properties.Resources.SettingA_NearEnd_Sensor_Title ) );

			// Same Parallel-only entry as in line mode: 30 entries on Parallel, 29 otherwise.
			if ( printerConnection.InterfaceType == InterfaceType.Parallel )
			{
				supportedSettings.Add ( new SettingBaseInfo ( 0xA, 0x0010, Properties.Resources.SettingA_Parallel_PaperEnd_Title ) );

			} // if

			supportedSettings.Add ( new SettingBaseInfo ( 0xB, 0x2000, Properties.Resources.SettingB_PrinterResetInErrorRecovery_Title, 1 ) );

			// Error recovery (0xB, 0x1000) is offered in page and ESC/POS modes but not in line
			// mode.
			supportedSettings.Add ( new SettingBaseInfo ( 0xB, 0x1000, Properties.Resources.SettingB_Error_Recovery_Title ) );

			supportedSettings.Add ( new SettingBaseInfo ( 0xB, 0x0700, Properties.Resources.SettingB_Receive_Buffer_Size_Title ) );

			supportedSettings.Add ( new SettingBaseInfo ( 0xB, 0x0020, Properties.Resources.SettingB_Status_Sending_Condition_Title ) );

			supportedSettings.Add ( new SettingBaseInfo ( 0xB, 0x0008, Properties.Resources.SettingB_Receive_Mode_Title ) );

			supportedSettings.Add ( new SettingBaseInfo ( 0xC, 0x1000, Properties.Resources.SettingC_1284ReverseMode_Title ) );

			supportedSettings.Add ( new SettingBaseInfo ( 0xC, 0x0100, Properties.Resources.SettingC_Ack_Pulse_Width_Title ) );

			supportedSettings.Add ( new SettingBaseInfo ( 0xC, 0x0010, Properties.Resources.SettingC_Status_In_Sending_Title ) );

			supportedSettings.Add ( new SettingBaseInfo ( 0xC, 0x0002, Properties.Resources.SettingC_Usb_SerialNo_Title ) );

			supportedSettings.Add ( new SettingBaseInfo ( 0xC, 0x0001, Properties.Resources.SettingC_1284_DeviceID_Title ) );

		} // AppendSupportedSetting_StarPageMode

		//
		// ESC/POS模式下可设置项目
		//
		private void AppendSupportedSetting_ESCPOSMode ()
		{
			// ESC/POS has no code page, international character or zero character entries, and
			// none of group 7 0x0100, group 0xB 0x0020 or group 0xC 0x0010, which both Star modes
			// include.
			supportedSettings.Add ( new SettingBaseInfo ( 0, 0x0010, Properties.Resources.Setting0_AsianCharacter_Title ) );

			supportedSettings.Add ( new SettingBaseInfo ( 1, 0x0600, Properties.Resources.Setting1_Adjust_TopMargin_Title, 7 ) );

			supportedSettings.Add ( new SettingBaseInfo ( 1, 0x0100, Properties.Resources.Setting1_BlackMark_Title ) );

			// 0x0080 is a different bit from line mode's font entry at 0x0040, with its own
			// ESC/POS title.
			supportedSettings.Add ( new SettingBaseInfo ( 1, 0x0080, Properties.Resources.Setting1_Font_Type_ESCPOS_Title ) );

			supportedSettings.Add ( new SettingBaseInfo ( 2, 0x1000, Properties.Resources.Setting2_Upside_Down_Title ) );

			supportedSettings.Add ( new SettingBaseInfo ( 2, 0x0500, Properties.Resources.Setting2_Print_Start_Timing_Title, 1 ) );

			supportedSettings.Add ( new SettingBaseInfo ( 2, 0x0030, Properties.Resources.Setting2_Print_Speed_Title, 1 ) );

			supportedSettings.Add ( new SettingBaseInfo ( 2, 0x0007, Properties.Resources.Setting2_Print_Density_Title ) );

			// The only group 3 entry every ESC/POS connection gets; 0x00C0 does not overlap the
			// Parallel-only 0x0002 below.
			supportedSettings.Add ( new SettingBaseInfo ( 3, 0x00C0, Properties.Resources.Setting3_ANK_Right_Spacing_Title ) );
			
			// Here the Parallel check guards the CR code entry instead of the paper-end entry,
			// which ESC/POS never adds; 26 entries on Parallel, 25 otherwise.
			if ( printerConnection.InterfaceType == InterfaceType.Parallel )
			{
				supportedSettings.Add ( new SettingBaseInfo ( 3, 0x0002, Properties.Resources.Setting3_CR_Code_Title, 3 ) );
			
			} // if
			supportedSettings.Add ( new SettingBaseInfo ( 4, 0x0300, Properties.Resources.Setting4_Color_Printing_Title, 1 ) );

			supportedSettings.Add ( new SettingBaseInfo ( 4, 0x007F, Properties.Resources.Setting4_Printable_Area_Title, 4 ) );

			supportedSettings.Add ( new SettingBaseInfo ( 6, 0x4000, Properties.Resources.Setting6_Autoloading_Speed_Title ) );

			supportedSettings.Add ( new SettingBaseInfo ( 6, 0x1000, Properties.Resources.Setting6_Autoloading_Title ) );
			
			supportedSettings.Add ( new SettingBaseInfo ( 7, 0x1000, Properties.Resources.Setting7_Automatic_Status_Title, 2 ) );
			
			supportedSettings.Add ( new SettingBaseInfo ( 0xA, 0x0400, Properties.Resources.SettingA_NearEnd_Signal_Level_Title ) );

			supportedSettings.Add ( new SettingBaseInfo ( 0xA, 0x0200, Properties.Resources.SettingA_NearEnd_Sensor_Type_Title ) );

			supportedSettings.Add ( new SettingBaseInfo ( 0xA, 0x0100, Properties.Resources.SettingA_NearEnd_Sensor_Title ) );

			// Unlike in both Star modes, this entry is built without a fourth argument.
			supportedSettings.Add ( new SettingBaseInfo ( 0xB, 0x2000, Properties.Resources.SettingB_PrinterResetInErrorRecovery_Title ) );

			supportedSettings.Add ( new SettingBaseInfo ( 0xB, 0x1000, Properties.Resources.SettingB_Error_Recovery_Title ) );

			supportedSettings.Add ( new SettingBaseInfo ( 0xB, 0x0700, Properties.Resources.SettingB_Receive_Buffer_Size_Title ) );
			
			supportedSettings.Add ( new SettingBaseInfo ( 0xB, 0x0008, Properties.Resources.SettingB_Receive_Mode_Title ) );
			
			supportedSettings.Add ( new SettingBaseInfo ( 0xC, 0x1000, Properties.Resources.SettingC_1284ReverseMode_Title ) );

			supportedSettings.Add ( new SettingBaseInfo ( 0xC, 0x0100, Properties.Resources.SettingC_Ack_Pulse_Width_Title ) );

			supportedSettings.Add ( new SettingBaseInfo ( 0xC, 0x0002, Properties.Resources.SettingC_Usb_SerialNo_Title ) );

			supportedSettings.Add ( new SettingBaseInfo ( 0xC, 0x0001, Properties.Resources.SettingC_1284_DeviceID_Title ) );

		} // AppendSupportedSetting_ESCPOSMode

	} // Printer_TUP500 class

} // RaldaNia.PrinterUtility.PrinterSettingsFn
