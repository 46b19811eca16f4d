using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using RaldaNia.Helpers.Imaging;

namespace RaldaNia.PrinterUtility.LogoStoreFn2
{
    /// <summary>
    /// Represents the view component of the fron end user interface (UI) for the LogoStore function.
    /// </summary>
    /// <remarks>
    /// <para>
    /// An implementation of the <see cref="ILogoStoreView"/> interface, this class presents the
    /// view component of the LogoStore function's UI(user interface).
    /// </para>
    /// <para>
    /// This class subscribes the events the user operation invoke. The events are processed by
    /// <see cref="LogoStorePresenter"/> class.
    /// </para>
    /// </remarks>
    internal class LogoStoreView : UserControl, ILogoStoreView
    {
        #region Designer fields
        private IContainer components;
        private Button button_StoreLogos;
        private Button button_ReloadPrinterInfo;
        private Label label_FreeArea;
        private Button button_TestPrintStoredLogo;
        private Button button_DeleteStoredLogo;
        private GroupBox groupBox_LogoQueue;
        private GroupBox groupBox_PrinterLogoMemory;
        private Button button_ClearAllLogos;
        private GroupBox groupBox_InputKeyCode;
        private Button button_DeleteStoredLogoByKeycode;
        private Button button_TestPrintStoredLogoByKeycode;
        private Label label_KeyCode;
        private TextBox textBox_SpecifyKeycode;
        private Button button_TestPrintAllStoredLogo;
        private Label label_TotalCapacity;
        private Label label_TotalCapacityTitle;
        private Label label_FreeAreaTitle;
        private Label label_StoredAreaTitle;
        private Label label_StoredArea;
        private Label label_RestTitle;
        private Label label_Rest;
        private Label label_PrinterNVTitle;
        private TableLayoutPanel tableLayoutPanel2;
        private Panel panel1;
        private Panel panel2;
        private TableLayoutPanel tableLayoutPanel3;
        private Panel panel3;
        private ListView listView_StoredKeyCode;
        private ColumnHeader columnHeader1;
        private TableLayoutPanel tableLayoutPanel1;
        private ListView listViewLogoList;
        private ColumnHeader columnHeaderKeyCode;
        private ColumnHeader columnHeaderName;
        private ColumnHeader columnHeaderSize;
        private Button button_AddLogo;
        private Button button_EditLogo;
        private PictureBox pictureBox_Preview;
        private Button button_TestPrintLogo;
        private Button button_Import;
        private Button button_DeleteLogo;
        private Button button_Export;
        private Label label_Preview;
        private Label label_PreviewSize;
        #endregion

        #region Protected properties and methods (Overrided)

        /// <summary>
        /// Releases the unmanaged resources used by the Control and its child controls
        /// and optionally releases the managed resources.
        /// </summary>
        /// <param name="disposing">
        /// true to release both managed and unmanaged resources; false to release only
        /// unmanaged resources.
        /// </param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        #endregion

        #region Component initialization
        /// <summary>
        /// Creates and lays out the child controls of the view.
        /// </summary>
        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(LogoStoreView));
            button_StoreLogos = new Button();
            button_ReloadPrinterInfo = new Button();
            label_FreeArea = new Label();
            button_TestPrintStoredLogo = new Button();
            button_DeleteStoredLogo = new Button();
            groupBox_LogoQueue = new GroupBox();
            tableLayoutPanel1 = new TableLayoutPanel();
            listViewLogoList = new ListView();
            columnHeaderKeyCode = new ColumnHeader();
            columnHeaderName = new ColumnHeader();
            columnHeaderSize = new ColumnHeader();
            button_AddLogo = new Button();
            pictureBox_Preview = new PictureBox();
            button_Import = new Button();
            button_DeleteLogo = new Button();
            button_Export = new Button();
            label_Preview = new Label();
            label_PreviewSize = new Label();
            button_TestPrintLogo = new Button();
            button_EditLogo = new Button();
            groupBox_PrinterLogoMemory = new GroupBox();
            tableLayoutPanel2 = new TableLayoutPanel();
            groupBox_InputKeyCode = new GroupBox();
            label_KeyCode = new Label();
            textBox_SpecifyKeycode = new TextBox();
            button_DeleteStoredLogoByKeycode = new Button();
            button_TestPrintStoredLogoByKeycode = new Button();
            panel1 = new Panel();
            label_PrinterNVTitle = new Label();
            label_StoredArea = new Label();
            label_TotalCapacityTitle = new Label();
            label_StoredAreaTitle = new Label();
            label_FreeAreaTitle = new Label();
            label_TotalCapacity = new Label();
            panel2 = new Panel();
            button_TestPrintAllStoredLogo = new Button();
            button_ClearAllLogos = new Button();
            listView_StoredKeyCode = new ListView();
            columnHeader1 = new ColumnHeader();
            label_RestTitle = new Label();
            label_Rest = new Label();
            tableLayoutPanel3 = new TableLayoutPanel();
            panel3 = new Panel();
            groupBox_LogoQueue.SuspendLayout();
            tableLayoutPanel1.SuspendLayout();
            ((ISupportInitialize)pictureBox_Preview).BeginInit();
            groupBox_PrinterLogoMemory.SuspendLayout();
            tableLayoutPanel2.SuspendLayout();
            groupBox_InputKeyCode.SuspendLayout();
            panel1.SuspendLayout();
            panel2.SuspendLayout();
            tableLayoutPanel3.SuspendLayout();
            panel3.SuspendLayout();
            this.SuspendLayout();
            // 
            // button_StoreLogos
            // 
            resources.ApplyResources(button_StoreLogos, "button_StoreLogos");
            button_StoreLogos.Name = "button_StoreLogos";
            button_StoreLogos.UseVisualStyleBackColor = true;
            button_StoreLogos.Click += new EventHandler(buttonStoreLogo_Click);
            // 
            // button_ReloadPrinterInfo
            // 
            resources.ApplyResources(button_ReloadPrinterInfo, "button_ReloadPrinterInfo");
            button_ReloadPrinterInfo.Name = "button_ReloadPrinterInfo";
            button_ReloadPrinterInfo.UseVisualStyleBackColor = true;
            button_ReloadPrinterInfo.Click += new EventHandler(buttonReloadStoredKeycode_Click);
            // 
            // label_FreeArea
            // 
            resources.ApplyResources(label_FreeArea, "label_FreeArea");
            label_FreeArea.Name = "label_FreeArea";
            // 
            // button_TestPrintStoredLogo
            // 
            resources.ApplyResources(button_TestPrintStoredLogo, "button_TestPrintStoredLogo");
            button_TestPrintStoredLogo.Name = "button_TestPrintStoredLogo";
            button_TestPrintStoredLogo.UseVisualStyleBackColor = true;
            button_TestPrintStoredLogo.Click += new EventHandler(buttonTestPrintStoredLogo_Click);
            // 
            // button_DeleteStoredLogo
            // 
            resources.ApplyResources(button_DeleteStoredLogo, "button_DeleteStoredLogo");
            button_DeleteStoredLogo.Name = "button_DeleteStoredLogo";
            button_DeleteStoredLogo.UseVisualStyleBackColor = true;
            button_DeleteStoredLogo.Click += new EventHandler(buttonDeleteStoredLogo_Click);
            // 
            // groupBox_LogoQueue
            // 
            resources.ApplyResources(groupBox_LogoQueue, "groupBox_LogoQueue");
            tableLayoutPanel3.SetColumnSpan(groupBox_LogoQueue, 3);
            groupBox_LogoQueue.Controls.Add(tableLayoutPanel1);
            groupBox_LogoQueue.Name = "groupBox_LogoQueue";
            groupBox_LogoQueue.TabStop = false;
            // 
            // tableLayoutPanel1
            // 
            resources.ApplyResources(tableLayoutPanel1, "tableLayoutPanel1");
            tableLayoutPanel1.Controls.Add(listViewLogoList, 0, 0);
            tableLayoutPanel1.Controls.Add(button_AddLogo, 1, 1);
            tableLayoutPanel1.Controls.Add(pictureBox_Preview, 2, 1);
            tableLayoutPanel1.Controls.Add(button_Import, 1, 5);
            tableLayoutPanel1.Controls.Add(button_DeleteLogo, 1, 2);
            tableLayoutPanel1.Controls.Add(button_Export, 1, 4);
            tableLayoutPanel1.Controls.Add(label_Preview, 2, 0);
            tableLayoutPanel1.Controls.Add(label_PreviewSize, 2, 5);
            tableLayoutPanel1.Controls.Add(button_TestPrintLogo, 2, 7);
            tableLayoutPanel1.Controls.Add(button_EditLogo, 2, 6);
            tableLayoutPanel1.Name = "tableLayoutPanel1";
            // 
            // listViewLogoList
            // 
            listViewLogoList.Columns.AddRange(new ColumnHeader[] { columnHeaderKeyCode, columnHeaderName, columnHeaderSize });
            resources.ApplyResources(listViewLogoList, "listViewLogoList");
            listViewLogoList.FullRowSelect = true;
            listViewLogoList.GridLines = true;
            listViewLogoList.HeaderStyle = ColumnHeaderStyle.Nonclickable;
            listViewLogoList.LabelEdit = true;
            listViewLogoList.Name = "listViewLogoList";
            tableLayoutPanel1.SetRowSpan(listViewLogoList, 8);
            listViewLogoList.Sorting = SortOrder.Ascending;
            listViewLogoList.UseCompatibleStateImageBehavior = false;
            listViewLogoList.View = View.Details;
            listViewLogoList.AfterLabelEdit += new LabelEditEventHandler(listViewLogoList_AfterLabelEdit);
            listViewLogoList.SelectedIndexChanged += new EventHandler(listViewLogoList_SelectedIndexChanged);
            listViewLogoList.SizeChanged += new EventHandler(listViewLogoList_SizeChanged);
            listViewLogoList.DoubleClick += new EventHandler(listViewLogoList_DoubleClick);
            listViewLogoList.KeyDown += new KeyEventHandler(listViewLogoList_KeyDown);
            // 
            // columnHeaderKeyCode
            // 
            resources.ApplyResources(columnHeaderKeyCode, "columnHeaderKeyCode");
            // 
            // columnHeaderName
            // 
            resources.ApplyResources(columnHeaderName, "columnHeaderName");
            // 
            // columnHeaderSize
            // 
            resources.ApplyResources(columnHeaderSize, "columnHeaderSize");
            // 
            // button_AddLogo
            // 
            resources.ApplyResources(button_AddLogo, "button_AddLogo");
            button_AddLogo.Name = "button_AddLogo";
            button_AddLogo.UseVisualStyleBackColor = true;
            button_AddLogo.Click += new EventHandler(buttonAdd_Click);
            // 
            // pictureBox_Preview
            // 
            pictureBox_Preview.BackColor = Color.Silver;
            pictureBox_Preview.BorderStyle = BorderStyle.FixedSingle;
            resources.ApplyResources(pictureBox_Preview, "pictureBox_Preview");
            pictureBox_Preview.Name = "pictureBox_Preview";
            tableLayoutPanel1.SetRowSpan(pictureBox_Preview, 4);
            pictureBox_Preview.TabStop = false;
            // 
            // button_Import
            // 
            resources.ApplyResources(button_Import, "button_Import");
            button_Import.Name = "button_Import";
            tableLayoutPanel1.SetRowSpan(button_Import, 2);
            button_Import.UseVisualStyleBackColor = true;
            button_Import.Click += new EventHandler(buttonImport_Click);
            // 
            // button_DeleteLogo
            // 
            resources.ApplyResources(button_DeleteLogo, "button_DeleteLogo");
            button_DeleteLogo.Name = "button_DeleteLogo";
            button_DeleteLogo.UseVisualStyleBackColor = true;
            button_DeleteLogo.Click += new EventHandler(buttonDelete_Click);
            // 
            // button_Export
            // 
            resources.ApplyResources(button_Export, "button_Export");
            button_Export.Name = "button_Export";
            button_Export.UseVisualStyleBackColor = true;
            button_Export.Click += new EventHandler(buttonExport_Click);
            // 
            // label_Preview
            // 
            resources.ApplyResources(label_Preview, "label_Preview");
            label_Preview.Name = "label_Preview";
            // 
            // label_PreviewSize
            // 
            resources.ApplyResources(label_PreviewSize, "label_PreviewSize");
            label_PreviewSize.Name = "label_PreviewSize";
            // 
            // button_TestPrintLogo
            // 
            resources.ApplyResources(button_TestPrintLogo, "button_TestPrintLogo");
            button_TestPrintLogo.Name = "button_TestPrintLogo";
            button_TestPrintLogo.UseVisualStyleBackColor = true;
            button_TestPrintLogo.Click += new EventHandler(buttonTestPrint_Click);
            // 
            // button_EditLogo
            // 
            resources.ApplyResources(button_EditLogo, "button_EditLogo");
            button_EditLogo.Name = "button_EditLogo";
            button_EditLogo.UseVisualStyleBackColor = true;
            button_EditLogo.Click += new EventHandler(buttonEdit_Click);
            // 
            // groupBox_PrinterLogoMemory
            // 
            resources.ApplyResources(groupBox_PrinterLogoMemory, "groupBox_PrinterLogoMemory");
            tableLayoutPanel3.SetColumnSpan(groupBox_PrinterLogoMemory, 3);
            groupBox_PrinterLogoMemory.Controls.Add(tableLayoutPanel2);
            groupBox_PrinterLogoMemory.Name = "groupBox_PrinterLogoMemory";
            groupBox_PrinterLogoMemory.TabStop = false;
            // 
            // tableLayoutPanel2
            // 
            resources.ApplyResources(tableLayoutPanel2, "tableLayoutPanel2");
            tableLayoutPanel2.Controls.Add(groupBox_InputKeyCode, 2, 0);
            tableLayoutPanel2.Controls.Add(panel1, 2, 3);
            tableLayoutPanel2.Controls.Add(panel2, 1, 0);
            tableLayoutPanel2.Controls.Add(listView_StoredKeyCode, 0, 0);
            tableLayoutPanel2.Name = "tableLayoutPanel2";
            // 
            // groupBox_InputKeyCode
            // 
            resources.ApplyResources(groupBox_InputKeyCode, "groupBox_InputKeyCode");
            groupBox_InputKeyCode.Controls.Add(label_KeyCode);
            groupBox_InputKeyCode.Controls.Add(textBox_SpecifyKeycode);
            groupBox_InputKeyCode.Controls.Add(button_DeleteStoredLogoByKeycode);
            groupBox_InputKeyCode.Controls.Add(button_TestPrintStoredLogoByKeycode);
            groupBox_InputKeyCode.Name = "groupBox_InputKeyCode";
            tableLayoutPanel2.SetRowSpan(groupBox_InputKeyCode, 3);
            groupBox_InputKeyCode.TabStop = false;
            // 
            // label_KeyCode
            // 
            resources.ApplyResources(label_KeyCode, "label_KeyCode");
            label_KeyCode.Name = "label_KeyCode";
            // 
            // textBox_SpecifyKeycode
            // 
            resources.ApplyResources(textBox_SpecifyKeycode, "textBox_SpecifyKeycode");
            textBox_SpecifyKeycode.Name = "textBox_SpecifyKeycode";
            textBox_SpecifyKeycode.TextChanged += new EventHandler(textBoxSpecifyKeycode_TextChanged);
            // 
            // button_DeleteStoredLogoByKeycode
            // 
            resources.ApplyResources(button_DeleteStoredLogoByKeycode, "button_DeleteStoredLogoByKeycode");
            button_DeleteStoredLogoByKeycode.Name = "button_DeleteStoredLogoByKeycode";
            button_DeleteStoredLogoByKeycode.UseVisualStyleBackColor = true;
            button_DeleteStoredLogoByKeycode.Click += new EventHandler(buttonDeleteStoredLogoByKeycode_Click);
            // 
            // button_TestPrintStoredLogoByKeycode
            // 
            resources.ApplyResources(button_TestPrintStoredLogoByKeycode, "button_TestPrintStoredLogoByKeycode");
            button_TestPrintStoredLogoByKeycode.Name = "button_TestPrintStoredLogoByKeycode";
            button_TestPrintStoredLogoByKeycode.UseVisualStyleBackColor = true;
            button_TestPrintStoredLogoByKeycode.Click += new EventHandler(buttonTestPrintStoredLogoByKeycode_Click);
            // 
            // panel1
            // 
            resources.ApplyResources(panel1, "panel1");
            panel1.Controls.Add(label_PrinterNVTitle);
            panel1.Controls.Add(label_FreeArea);
            panel1.Controls.Add(label_StoredArea);
            panel1.Controls.Add(label_TotalCapacityTitle);
            panel1.Controls.Add(label_StoredAreaTitle);
            panel1.Controls.Add(label_FreeAreaTitle);
            panel1.Controls.Add(label_TotalCapacity);
            panel1.Name = "panel1";
            tableLayoutPanel2.SetRowSpan(panel1, 3);
            // 
            // label_PrinterNVTitle
            // 
            resources.ApplyResources(label_PrinterNVTitle, "label_PrinterNVTitle");
            label_PrinterNVTitle.Name = "label_PrinterNVTitle";
            // 
            // label_StoredArea
            // 
            resources.ApplyResources(label_StoredArea, "label_StoredArea");
            label_StoredArea.Name = "label_StoredArea";
            // 
            // label_TotalCapacityTitle
            // 
            resources.ApplyResources(label_TotalCapacityTitle, "label_TotalCapacityTitle");
            label_TotalCapacityTitle.Name = "label_TotalCapacityTitle";
            // 
            // label_StoredAreaTitle
            // 
            resources.ApplyResources(label_StoredAreaTitle, "label_StoredAreaTitle");
            label_StoredAreaTitle.Name = "label_StoredAreaTitle";
            // 
            // label_FreeAreaTitle
            // 
            resources.ApplyResources(label_FreeAreaTitle, "label_FreeAreaTitle");
            label_FreeAreaTitle.Name = "label_FreeAreaTitle";
            // 
            // label_TotalCapacity
            // 
            resources.ApplyResources(label_TotalCapacity, "label_TotalCapacity");
            label_TotalCapacity.Name = "label_TotalCapacity";
            // 
            // panel2
            // 
            panel2.Controls.Add(button_DeleteStoredLogo);
            panel2.Controls.Add(button_ReloadPrinterInfo);
            panel2.Controls.Add(button_TestPrintStoredLogo);
            panel2.Controls.Add(button_TestPrintAllStoredLogo);
            panel2.Controls.Add(button_ClearAllLogos);
            resources.ApplyResources(panel2, "panel2");
            panel2.Name = "panel2";
            tableLayoutPanel2.SetRowSpan(panel2, 6);
            // 
            // button_TestPrintAllStoredLogo
            // 
            resources.ApplyResources(button_TestPrintAllStoredLogo, "button_TestPrintAllStoredLogo");
            button_TestPrintAllStoredLogo.Name = "button_TestPrintAllStoredLogo";
            button_TestPrintAllStoredLogo.UseVisualStyleBackColor = true;
            button_TestPrintAllStoredLogo.Click += new EventHandler(buttonTestPrintAllStoredLogo_Click);
            // 
            // button_ClearAllLogos
            // 
            resources.ApplyResources(button_ClearAllLogos, "button_ClearAllLogos");
            button_ClearAllLogos.Name = "button_ClearAllLogos";
            button_ClearAllLogos.UseVisualStyleBackColor = true;
            button_ClearAllLogos.Click += new EventHandler(buttonDeleteAllStoredLogo_Click);
            // 
            // listView_StoredKeyCode
            // 
            resources.ApplyResources(listView_StoredKeyCode, "listView_StoredKeyCode");
            listView_StoredKeyCode.Columns.AddRange(new ColumnHeader[] { columnHeader1 });
            listView_StoredKeyCode.FullRowSelect = true;
            listView_StoredKeyCode.GridLines = true;
            listView_StoredKeyCode.HeaderStyle = ColumnHeaderStyle.Nonclickable;
            listView_StoredKeyCode.Name = "listView_StoredKeyCode";
            tableLayoutPanel2.SetRowSpan(listView_StoredKeyCode, 6);
            listView_StoredKeyCode.Sorting = SortOrder.Ascending;
            listView_StoredKeyCode.UseCompatibleStateImageBehavior = false;
            listView_StoredKeyCode.View = View.Details;
            listView_StoredKeyCode.SelectedIndexChanged += new EventHandler(listView_StoredKeyCode_SelectedIndexChanged);
            // 
            // columnHeader1
            // 
            resources.ApplyResources(columnHeader1, "columnHeader1");
            // 
            // label_RestTitle
            // 
            resources.ApplyResources(label_RestTitle, "label_RestTitle");
            label_RestTitle.Name = "label_RestTitle";
            // 
            // label_Rest
            // 
            resources.ApplyResources(label_Rest, "label_Rest");
            label_Rest.Name = "label_Rest";
            // 
            // tableLayoutPanel3
            // 
            resources.ApplyResources(tableLayoutPanel3, "tableLayoutPanel3");
            tableLayoutPanel3.Controls.Add(groupBox_PrinterLogoMemory, 0, 2);
            tableLayoutPanel3.Controls.Add(groupBox_LogoQueue, 0, 0);
            tableLayoutPanel3.Controls.Add(panel3, 1, 1);
            tableLayoutPanel3.Controls.Add(button_StoreLogos, 0, 1);
            tableLayoutPanel3.Name = "tableLayoutPanel3";
            // 
            // panel3
            // 
            resources.ApplyResources(panel3, "panel3");
            panel3.Controls.Add(label_RestTitle);
            panel3.Controls.Add(label_Rest);
            panel3.Name = "panel3";
            // 
            // LogoStoreView
            // 
            this.AutoScaleMode = AutoScaleMode.None;
            resources.ApplyResources(this, "$this");
            this.BackColor = Color.White;
            this.Controls.Add(tableLayoutPanel3);
            this.Name = "LogoStoreView";
            this.Load += new EventHandler(LogoStoreView_Load);
            this.Leave += new EventHandler(LogoStoreView_Leave);
            groupBox_LogoQueue.ResumeLayout(false);
            tableLayoutPanel1.ResumeLayout(false);
            tableLayoutPanel1.PerformLayout();
            ((ISupportInitialize)pictureBox_Preview).EndInit();
            groupBox_PrinterLogoMemory.ResumeLayout(false);
            tableLayoutPanel2.ResumeLayout(false);
            groupBox_InputKeyCode.ResumeLayout(false);
            groupBox_InputKeyCode.PerformLayout();
            panel1.ResumeLayout(false);
            panel1.PerformLayout();
            panel2.ResumeLayout(false);
            tableLayoutPanel3.ResumeLayout(false);
            tableLayoutPanel3.PerformLayout();
            panel3.ResumeLayout(false);
            panel3.PerformLayout();
            this.ResumeLayout(false);
        }
        #endregion

        /// <summary>
        /// Raised when adding logo(s) have been requested.
        /// </summary>
        private event AddLogoRequestedEventHandler addLogoRequestEvent;

        /// <summary>
        /// Raised when deletion of a logo has been requested.
        /// </summary>
        private event DeleteLogoRequestedEventHandler deleteLogoRequestedEvent;

        /// <summary>
        /// Raised when test print of a logo has been requested.
        /// </summary>
        private event TestPrintLogoRequestedEventHandler testPrintLogoRequestedEvent;

        /// <summary>
        /// Raised when export a logo data has been requested.
        /// </summary>
        private event ExportRequestedEventHandler exportRequestedEvent;

        /// <summary>
        /// Raised when import a logo data has been requested.
        /// </summary>
        private event ImportRequestedEventHandler importRequestedEvent;

        /// <summary>
        /// Raised when editing a logo data has been requested.
        /// </summary>
        private event EditLogoRequestedEventHandler editLogoRequestedEvent;

        /// <summary>
        /// Raised when storing logo data has been requested.
        /// </summary>
        private event StoreLogoRequestedEventHandler storeLogoRequestedEvent;

        /// <summary>
        /// Raised when the focused logo was changed.
        /// </summary>
        private event ChangeSelectedLogoRequestedEventHandler changeSelectedLogoRequestedEvent;

        /// <summary>
        /// Raised when editing a key code has been requested.
        /// </summary>
        private event EditKeyCodeRequestedEventHandler editKeyCodeRequestedEvent;

        /// <summary>
        /// Raised when test print of a stored logo has been requested.
        /// </summary>
        private event TestPrintStoredLogoRequestedEventHandler testPrintStoredLogoRequestedEvent;

        /// <summary>
        /// Raised when deletion of a stored logo has been requested.
        /// </summary>
        private event DeleteStoredLogoRequestedEventHandler deleteStoredLogoRequestedEvent;

        /// <summary>
        /// Raised when test printing of all the stored logos in the logo memory has been requested.
        /// </summary>
        private event TestPrintAllStoredLogoRequestedEventHandler testPrintAllStoredLogoRequestedEvent;

        /// <summary>
        /// Raised when deletion of all the stored logos in the logo memory has been requested.
        /// </summary>
        private event DeleteAllStoredLogoRequestedEventHandler deleteAllStoredLogoRequestedEvent;

        /// <summary>
        /// Raised when reloading the names of logos stored in the printer's logo memory has been requested.
        /// </summary>
        private event ReloadStoredLogoRequestedEventHandler reloadStoredLogoRequestedEvent;

        /// <summary>
        /// Raised when test print of a stored logo has been requested.
        /// </summary>
        private event TestPrintStoredLogoByKeycodeRequestedEventHandler testPrintStoredLogoByKeycodeRequestedEvent;

        /// <summary>
        /// Raised when deletion of a stored logo has been requested.
        /// </summary>
        private event DeleteStoredLogoByKeycodeRequestedEventHandler deleteStoredLogoByKeycodeRequestedEvent;

        /// <summary>
        /// Raised when loading previous setting has been requested.
        /// </summary>
        private event LoadLastSettingRequestedEventHandler loadLastSettingRequestedEvent;

        /// <summary>
        /// Raised when leaving the function has been requested.
        /// </summary>
        private event LeaveLogoStoreFnRequestedEventHandler leaveLogoStoreFnRequestedEvent;

        #region Constructor
        /// <summary>
        /// Initializes a new instance of the <see cref="LogoStoreView"/> class.
        /// </summary>
        public LogoStoreView()
        {
            InitializeComponent();
        }
        #endregion

        #region ILogoStoreView implementation

        /// <summary>
        /// Gets the user interface element.
        /// </summary>
        Control ILogoStoreView.View
        {
            // Returns this control so the caller can host it; no separate control is created.
            get { return this; }
        }

        /// <summary>
        /// Displays a message box that has a message, title bar caption, button, and symbol.
        /// </summary>
        /// <param name="text">The text to display in the message box.</param>
        /// <param name="caption">The text to display in the title bar of the message box.</param>
        /// <param name="buttons">
        /// One of the <see cref="MessageBoxButtons"/> values that specifies which buttons
        /// to display in the message box.
        /// </param>
        /// <param name="icon">
        /// One of the <see cref="MessageBoxIcon"/> values that specifies which icon to display
        /// in the message box.
        /// </param>
        /// <returns>
        /// One of the <see cref="DialogResult"/> values.
        /// </returns>
        DialogResult ILogoStoreView.ShowMessageBox(string text, string caption, MessageBoxButtons buttons, MessageBoxIcon icon)
        {
            // This allows a call from a worker thread, because the message box must be created on
            // the thread that owns this control.
            if (InvokeRequired)
            {
                DialogResult result = DialogResult.Ignore;
                // Invoke blocks until the delegate has run on the UI thread, so result holds the
                // message box answer when it returns. Ignore is only its initial value.
                this.Invoke((MethodInvoker)(() => { result = Helpers.MsgBox.Factory.I.New_MsgBoxProvider().Show(text, caption, buttons, icon); }));
                return result;
            }
            return Helpers.MsgBox.Factory.I.New_MsgBoxProvider().Show(text, caption, buttons, icon);
        }

        /// <summary>
        /// Shows stored key code on the list display.
        /// </summary>
        /// <param name="KeyCode">Key code or codes to display.</param>
        void ILogoStoreView.ShowStoredKeyCode(string[] KeyCode)
        {
            listView_StoredKeyCode.Items.Clear();
            // The input order does not matter, since the list sorts items ascending as they are
            // added. A null array throws.
            foreach (string s in KeyCode) { listView_StoredKeyCode.Items.Add(s); }
        }

        /// <summary>
        /// Shows dialog for adding logo file.
        /// </summary>
        /// <returns>
        ///  File name(s) that were selected in the dialog.
        /// </returns>
        string[] ILogoStoreView.ShowAddLogoFileDialog()
        {
            using (OpenFileDialog dialog = new OpenFileDialog())
            {
                dialog.Multiselect = true;
                dialog.Title = Properties.Resources.String_OpenLogo;
                dialog.Filter = Properties.Resources.String_FileFilter;
                // A cancelled dialog returns null, so callers must check for null before using the
                // array. When OK is pressed, FileNames holds every chosen file because Multiselect is
                // on.
                if (dialog.ShowDialog() != DialogResult.OK) { return null; }
                return dialog.FileNames;
            }
        }

        /// <summary>
        /// Shows dialog for saving logo file.
        /// </summary>
        /// <param name="filename">File name selected by user in the dialog.</param>
        /// <param name="filterIndex">The index of the file type selected in the dialog.</param>
        /// <returns>
        /// true if the dialog result is OK. Otherwise, false.
        /// </returns>
        bool ILogoStoreView.ShowExportFileDialog(out string filename, out int filterIndex)
        {
            using (SaveFileDialog dialog = new SaveFileDialog())
            {
                dialog.Title = Properties.Resources.String_ExportLogoSaveDialog;
                dialog.Filter =
                    Properties.Resources.String_filterSet + "|" +
                    Properties.Resources.String_filterPrn;
                if (dialog.ShowDialog() != DialogResult.OK)
                {
                    // On cancel the out values are still assigned as the language requires, but
                    // callers should rely only on the false return.
                    filename = string.Empty;
                    filterIndex = 0;
                    return false;
                }
                filename = dialog.FileName;
                // FilterIndex is 1-based: 1 is String_filterSet and 2 is String_filterPrn, in the
                // order they are joined into Filter above.
                filterIndex = dialog.FilterIndex;
                return true;
            }
        }

        /// <summary>
        /// Shows dialog for opening logo file.
        /// </summary>
        /// <returns>
        /// File name(s) that were selected in the dialog.
        /// </returns>
        string ILogoStoreView.ShowImportFileDialog()
        {
            using (OpenFileDialog dialog = new OpenFileDialog())
            {
                dialog.Title = Properties.Resources.String_ImportLogoOpenDialog;
                dialog.Filter = Properties.Resources.String_filterSet;
                // A cancelled dialog returns string.Empty, not null as the add dialog does.
                if (dialog.ShowDialog() != DialogResult.OK) { return string.Empty; }
                return dialog.FileName;
            }
        }

        /// <summary>
        /// Refreshes the visual element of the interface, including the enabling state
        /// of the buttons.
        /// </summary>
        private void RefreshUI()
        {
            #region Local list UI processing
            // Delete and test print need one or more selected logos. Edit needs exactly one,
            // because it works on a single item.
            switch (listViewLogoList.SelectedItems.Count)
            {
                case 0:
                    button_DeleteLogo.Enabled = false;
                    button_TestPrintLogo.Enabled = false;
                    button_EditLogo.Enabled = false;
                    break;

                case 1:
                    button_DeleteLogo.Enabled = true;
                    button_TestPrintLogo.Enabled = true;
                    button_EditLogo.Enabled = true;
                    break;

                default:
                    button_DeleteLogo.Enabled = true;
                    button_TestPrintLogo.Enabled = true;
                    button_EditLogo.Enabled = false;
                    break;
            }
            // Store and export need at least one queued logo, whatever is selected.
            int itemCount = listViewLogoList.Items.Count;
            if (itemCount == 0)
            {
                button_StoreLogos.Enabled = false;
                button_Export.Enabled = false;
            }
            else
            {
                button_StoreLogos.Enabled = true;
                button_Export.Enabled = true;
            }
            #endregion

            #region Printer's logo memory UI processing
            // Test print and delete of stored logos need at least one selected key code.
            if (listView_StoredKeyCode.SelectedItems.Count > 0)
            {
                // Any stored logo is focused.
                button_TestPrintStoredLogo.Enabled = true;
                button_DeleteStoredLogo.Enabled = true;
            }
            else
            {
                button_TestPrintStoredLogo.Enabled = false;
                button_DeleteStoredLogo.Enabled = false;
            }
            #endregion
        }

        /// <summary>
        /// Refreshes the visual element of the interface, including the enabling state
        /// of the buttons.
        /// </summary>
        void ILogoStoreView.RefreshUI()
        {
            RefreshUI();
        }

        /// <summary>
        /// Refreshes the visual display of the local logo memories.
        /// </summary>
        /// <param name="logoList">
        /// Collection of the local logo memories. The <see cref="KeyValuePair{TKey,TValue}.Key"/>
        /// of the pair is a key code, and the <see cref="KeyValuePair{TKey,TValue}.Value"/> of
        /// the pair is a <see cref="ILogo"/> instance maintained as the key code's logo data.
        /// </param>
        void ILogoStoreView.RefreshLogoList(Dictionary<string, ILogo> logoList)
        {
            // The list is rebuilt from scratch on every call. Because Sorting is Ascending, rows
            // appear ordered by key code text, not in dictionary order.
            listViewLogoList.Items.Clear();
            int totalSize = 0;
            foreach (string key in logoList.Keys)
            {
                ILogo logo = logoList[key];
                // Worked example: a 512 x 256 bitmap gives (131072 + 14) / 8 = 16385 bytes after
                // integer division. The pixel count is taken from ScaledAndDitheredBitmap, not
                // from the source file.
                int dataSize = ((logo.ScaledAndDitheredBitmap.Size.Width * logo.ScaledAndDitheredBitmap.Size.Height) + 14) / 8;
                totalSize += dataSize;
                // Integer division truncates, so 16385 bytes shows as 16, and any logo under 1024
                // bytes shows as 0 in the size column.
                int displaySize = dataSize / 1024;
                listViewLogoList.Items.Add(new ListViewItem(new string[] { key, logo.Filename, displaySize.ToString() }));
            }
        }

        /// <summary>
        /// Clears the list display of the local logo memories.
        /// </summary>
        void ILogoStoreView.ClearLogoList()
        {
            listViewLogoList.Items.Clear();
        }

        /// <summary>
        /// Gets the list of selected indices of the local logo memories.
        /// </summary>
        /// <returns>
        /// An array of the selected indices of the <see cref="ListView.SelectedListViewItemCollection"/>.
        /// </returns>
        int[] ILogoStoreView.GetSelectedLogoListIndices()
        { return GetSelectedLogoListIndices(); }

        /// <summary>
        /// Gets the set of key code selected on the stored key code list.
        /// </summary>
        /// <returns>
        /// An array of key code selected on the stored key code list.
        /// </returns>
        string[] ILogoStoreView.GetSelectedStoredLogoKeyCodes()
        {
            return GetSelectedStoredLogoKeyCodes();
        }

        /// <summary>
        /// Gets the set of key code selected on the stored key code list.
        /// </summary>
        /// <returns>
        /// An array of key code selected on the stored key code list.
        /// </returns>
        private string[] GetSelectedStoredLogoKeyCodes()
        {
            List<string> keyCodes = new List<string>();
            foreach (ListViewItem item in listView_StoredKeyCode.SelectedItems)
            {
                // The first subitem's text is the item's Text, which holds the key code.
                keyCodes.Add(item.SubItems[0].Text);
            }
            return keyCodes.ToArray();
        }

        /// <summary>
        /// Gets the list of selected indices of the local logo memories.
        /// </summary>
        /// <returns>
        /// An array of the selected indices of the <see cref="ListView.SelectedListViewItemCollection"/>.
        /// </returns>
        private int[] GetSelectedLogoListIndices()
        {
            List<int> list = new List<int>();
            // Index is the position in the sorted display, so these indices follow the ascending
            // key code order shown on screen, not the order of the dictionary passed to
            // RefreshLogoList.
            foreach (ListViewItem item in listViewLogoList.SelectedItems) { list.Add(item.Index); }
            return list.ToArray();
        }

        /// <summary>
        /// Gets the key code on the local logo list selected for editing.
        /// </summary>
        /// <param name="index">The index of the item to retrieve.</param>
        /// <returns>Key code on the local logo list selected for editing.</returns>
        string ILogoStoreView.GetEditingKeyCode(int index)
        {
            // index must lie within the sorted display; an index outside 0..Items.Count-1
            // throws. The key code is the first column.
            return listViewLogoList.Items[index].SubItems[0].Text;
        }

        /// <summary>
        /// Gets the set of key code selected on the local logo list.
        /// </summary>
        /// <returns>
        /// An array of key code selected on the local logo list.
        /// </returns>
        string[] ILogoStoreView.GetSelectedKeyCode()
        {
            List<string> keyCodes = new List<string>();
            foreach (ListViewItem item in listViewLogoList.SelectedItems)
            {
                keyCodes.Add(item.Text);
            }
            return keyCodes.ToArray();
        }

        /// <summary>
        /// Returns the raw field text with no trimming or validation. The buttons that lead here
        /// are enabled only at a length of two.
        /// </summary>
        string ILogoStoreView.GetSpecifiedKeyCode()
        { return textBox_SpecifyKeycode.Text; }

        /// <summary>
        /// Sets the preview of the logo.
        /// </summary>
        /// <param name="bitmap">The <see cref="IBitmap"/> of the logo to display.</param>
        void ILogoStoreView.SetPreviewImage(IBitmap bitmap)
        { SetPreviewImage(bitmap); }

        /// <summary>
        /// Sets the capacity of the printer's logo memory.
        /// </summary>
        /// <param name="total">Capacity of the logo memory.</param>
        /// <param name="free">Free area of the logo memory.</param>
        /// <param name="stored">Stored area of the logo memory.</param>
        /// <param name="rest">Reset area of the logo memory.</param>
        void ILogoStoreView.SetPrinterCapacity(int? total, int? free, int? stored, int? rest)
        {
            // Each value is shown in whole kilobytes with truncating division. For example, 393216
            // becomes "384 [KB]", 1536 becomes "1 [KB]" and -1536 becomes "-1 [KB]". A null value
            // shows String_UnknownSize.
            label_TotalCapacity.Text = total != null ? (total / 1024).ToString() + " [KB]" : Properties.Resources.String_UnknownSize;
            label_FreeArea.Text = free != null ? (free / 1024).ToString() + " [KB]" : Properties.Resources.String_UnknownSize;
            label_StoredArea.Text = stored != null ? (stored / 1024).ToString() + " [KB]" : Properties.Resources.String_UnknownSize;
            label_Rest.Text = rest != null ? (rest / 1024).ToString() + " [KB]" : Properties.Resources.String_UnknownSize;

            // An unknown remaining area does not block storing. The store button stays enabled and
            // the label keeps its normal color.
            if (rest == null)
            {
                // RefreshUI sets button_StoreLogos from the queue item count alone, so a later
                // RefreshUI call replaces whatever state is set in this method.
                button_StoreLogos.Enabled = true;
                label_Rest.ForeColor = SystemColors.ControlText;
                return;
            }
            // A remaining area of zero or more keeps storing enabled. A negative value disables
            // the store button and turns the label red.
            if (rest >= 0 && rest != null)
            {
                button_StoreLogos.Enabled = true;
                label_Rest.ForeColor = SystemColors.ControlText;
            }
            else
            {
                button_StoreLogos.Enabled = false;
                label_Rest.ForeColor = Color.Red;
            }
        }

        /// <summary>
        /// Sets the focus to the local logo list on the UI.
        /// </summary>
        void ILogoStoreView.SetFocusToLogoList()
        {
            listViewLogoList.Focus();
        }

        /// <summary>
        /// Sets the focus to the list for displaying the stored logo key codes.
        /// </summary>
        void ILogoStoreView.SetFocusToStoredLogoList()
        {
            listView_StoredKeyCode.Focus();
        }
        #endregion

        /// <summary>
        /// Sets the preview of the logo.
        /// </summary>
        /// <param name="bitmap">The <see cref="IBitmap"/> of the logo to display.</param>
        private void SetPreviewImage(IBitmap bitmap)
        {
            // A null bitmap clears both the image and the size text.
            if (bitmap == null)
            {
                pictureBox_Preview.Image = null;
                label_PreviewSize.Text = string.Empty;
                return;
            }
            IBitmap resizedBitmap;
            // The preview is scaled down only when the logo is wider than the picture box, and
            // Resize is given only the target width. Narrower logos are shown at their own size.
            if (bitmap.Size.Width > pictureBox_Preview.Size.Width)
            {
                resizedBitmap = bitmap.Resize(pictureBox_Preview.Size.Width);
            }
            else
            {
                resizedBitmap = bitmap;
            }
            pictureBox_Preview.Image = resizedBitmap.Bitmap;
            // The size label always shows the dimensions of the bitmap passed in, not of the
            // resized preview.
            label_PreviewSize.Text =
                bitmap.Size.Width.ToString() + " x " + bitmap.Size.Height.ToString() +
                " [" + Properties.Resources.String_Pixels + "]";
        }

        /// <summary>
        /// Sets the visibility of the key code field's group box.
        /// </summary>
        /// <param name="isVisible">true if the group box will be visible. Otherwise, false.</param>
        void ILogoStoreView.SetSpecifyKeyCodeGroupBoxVisible(bool isVisible)
        {
            // Hiding the group box also clears the key code field, so stale text is never
            // submitted when the box is shown again.
            groupBox_InputKeyCode.Visible = isVisible;
            // Clearing the text raises TextChanged with length 0, which disables both by-key-code
            // buttons whenever the group box is shown or hidden.
            textBox_SpecifyKeycode.Text = string.Empty;
        }

        #region Subscribed UI events
        /// <summary>
        /// Subscriptions accumulate. The same handler subscribed twice is invoked twice for each
        /// request.
        /// </summary>
        void ILogoStoreView.SubscribeAddLogoRequestedEvent(AddLogoRequestedEventHandler handler)
        { addLogoRequestEvent += handler; }

        void ILogoStoreView.SubscribeDeleteLogoRequestedEvent(DeleteLogoRequestedEventHandler handler)
        { deleteLogoRequestedEvent += handler; }

        void ILogoStoreView.SubscribeTestPrintRequestedEvent(TestPrintLogoRequestedEventHandler handler)
        { testPrintLogoRequestedEvent += handler; }

        void ILogoStoreView.SubscribeExportRequestedEvent(ExportRequestedEventHandler handler)
        { exportRequestedEvent += handler; }

        void ILogoStoreView.SubscribeImportRequestedEvent(ImportRequestedEventHandler handler)
        { importRequestedEvent += handler; }

        void ILogoStoreView.SubscribeEditLogoRequestedEventHandler(EditLogoRequestedEventHandler handler)
        { editLogoRequestedEvent += handler; }

        void ILogoStoreView.SubscribeStoreLogoRequestedEventHandler(StoreLogoRequestedEventHandler handler)
        { storeLogoRequestedEvent += handler; }

        void ILogoStoreView.SubscribeChangeSelectedLogoRequestedEvent(ChangeSelectedLogoRequestedEventHandler handler)
        { changeSelectedLogoRequestedEvent += handler; }

        void ILogoStoreView.SubscribeEditKeyCodeRequestedEvent(EditKeyCodeRequestedEventHandler handler)
        { editKeyCodeRequestedEvent += handler; }

        void ILogoStoreView.SubscribeTestPrintStoredLogoRequestedEvent(TestPrintStoredLogoRequestedEventHandler handler)
        { testPrintStoredLogoRequestedEvent += handler; }

        void ILogoStoreView.SubscribeDeleteStoredLogoRequestedEvent(DeleteStoredLogoRequestedEventHandler handler)
        { deleteStoredLogoRequestedEvent += handler; }

        void ILogoStoreView.SubscribeTestPrintAllStoredLogoRequestedEvent(TestPrintAllStoredLogoRequestedEventHandler handler)
        { testPrintAllStoredLogoRequestedEvent += handler; }

        void ILogoStoreView.SubscribeDeleteAllStoredLogoRequestedEvent(DeleteAllStoredLogoRequestedEventHandler handler)
        { deleteAllStoredLogoRequestedEvent += handler; }

        void ILogoStoreView.SubscribeReloadStoredLogoRequestedEvent(ReloadStoredLogoRequestedEventHandler handler)
        { reloadStoredLogoRequestedEvent += handler; }

        void ILogoStoreView.SubscribeTestPrintStoredLogoByKeycodeRequestedEvent(TestPrintStoredLogoByKeycodeRequestedEventHandler handler)
        { testPrintStoredLogoByKeycodeRequestedEvent += handler; }

        void ILogoStoreView.SubscribeDeleteStoredLogoByKeycodeRequestedEvent(DeleteStoredLogoByKeycodeRequestedEventHandler handler)
        { deleteStoredLogoByKeycodeRequestedEvent += handler; }

        void ILogoStoreView.SubscribeLoadLastSettingRequestedEvent(LoadLastSettingRequestedEventHandler handler)
        { loadLastSettingRequestedEvent += handler; }

        void ILogoStoreView.SubscribeLeaveLogoStoreFnRequestedEvent(LeaveLogoStoreFnRequestedEventHandler handler)
        { leaveLogoStoreFnRequestedEvent += handler; }
        #endregion

        /// <summary>
        /// Invoked after the form is loaded and before it's displayed the first time.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">Provides data for the event.</param>
        private void LogoStoreView_Load(object sender, EventArgs e)
        {
            // Disposing the view also raises the leave request, so the subscriber is told even if
            // the control never loses focus. If Leave has already fired, the subscriber receives
            // the request a second time.
            this.Disposed += LogoStoreView_Leave;
            // Steps run in this order: restore the last setting, repaint, ask for the stored key
            // codes, then set button states. Each request is skipped when it has no subscriber.
            if (loadLastSettingRequestedEvent != null) { loadLastSettingRequestedEvent(); }
            // The control repaints before the reload request runs, so it is drawn while the reload
            // subscriber is still handling the request.
            this.Refresh();
            if (reloadStoredLogoRequestedEvent != null) { reloadStoredLogoRequestedEvent(); }
            // This runs last so the button states reflect the lists filled by the handlers above.
            RefreshUI();
        }

        #region UI event handling

        /// <summary>
        /// Invoked when the selected index of the list display control has changed.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">Provides data for the event.</param>
        private void listViewLogoList_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The view does not refresh the local list's button states itself. They change only
            // when the subscriber calls ILogoStoreView.RefreshUI, whereas the stored list
            // refreshes them directly.
            if (changeSelectedLogoRequestedEvent != null) { changeSelectedLogoRequestedEvent(); }
        }

        /// <summary>
        /// Invoked after the label in the <see cref="ListView"/> has been edited.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">Provides data for the event.</param>
        private void listViewLogoList_AfterLabelEdit(object sender, LabelEditEventArgs e)
        {
            // The event args are passed through unchanged. Label is null when the user ends the
            // edit without changing the text, and a subscriber can set CancelEdit to keep the old
            // key code.
            if (editKeyCodeRequestedEvent != null) { editKeyCodeRequestedEvent(e); }
        }


        /// <summary>
        /// Invoked when the add button was clicked.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">Provides data for the event.</param>
        private void buttonAdd_Click(object sender, EventArgs e)
        {
            if (addLogoRequestEvent != null) { addLogoRequestEvent(); }
        }

        /// <summary>
        /// Invoked when the delete button was clicked.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">Provides data for the event.</param>
        private void buttonDelete_Click(object sender, EventArgs e)
        {
            if (deleteLogoRequestedEvent != null) { deleteLogoRequestedEvent(); }
        }

        /// <summary>
        /// Invoked when the test print button was clicked.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">Provides data for the event.</param>
        private void buttonTestPrint_Click(object sender, EventArgs e)
        {
            if (testPrintLogoRequestedEvent != null) { testPrintLogoRequestedEvent(); }
        }

        /// <summary>
        /// Invoked when the export button was clicked.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">Provides data for the event.</param>
        private void buttonExport_Click(object sender, EventArgs e)
        {
            if (exportRequestedEvent != null) { exportRequestedEvent(); }
        }

        /// <summary>
        /// Invoked when the import button was clicked.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">Provides data for the event.</param>
        private void buttonImport_Click(object sender, EventArgs e)
        {
            if (importRequestedEvent != null) { importRequestedEvent(); }
        }

        /// <summary>
        /// Invoked when the edit button was clicked.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">Provides data for the event.</param>
        private void buttonEdit_Click(object sender, EventArgs e)
        {
            if (editLogoRequestedEvent != null) { editLogoRequestedEvent(); }
        }

        /// <summary>
        /// Invoked when the store button was clicked.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">Provides data for the event.</param>
        private void buttonStoreLogo_Click(object sender, EventArgs e)
        {
            if (storeLogoRequestedEvent != null) { storeLogoRequestedEvent(); }
        }

        /// <summary>
        /// Invoked when the test print of the logo stored in the printer's logo memory button was clicked.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">Provides data for the event.</param>
        private void buttonTestPrintStoredLogo_Click(object sender, EventArgs e)
        {
            if (testPrintStoredLogoRequestedEvent != null) { testPrintStoredLogoRequestedEvent(); }
        }

        /// <summary>
        /// Invoked when the delete button of the logo stored in the printer's logo memory was clicked.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">Provides data for the event.</param>
        private void buttonDeleteStoredLogo_Click(object sender, EventArgs e)
        {
            if (deleteStoredLogoRequestedEvent != null) { deleteStoredLogoRequestedEvent(); }
        }

        /// <summary>
        /// Invoked when the test print all stored logos button was clicked.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">Provides data for the event.</param>
        private void buttonTestPrintAllStoredLogo_Click(object sender, EventArgs e)
        {
            if (testPrintAllStoredLogoRequestedEvent != null) { testPrintAllStoredLogoRequestedEvent(); }
        }

        /// <summary>
        /// Invoked when the delete all stored logos button was clicked.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">Provides data for the event.</param>
        private void buttonDeleteAllStoredLogo_Click(object sender, EventArgs e)
        {
            if (deleteAllStoredLogoRequestedEvent != null) { deleteAllStoredLogoRequestedEvent(); }
        }

        /// <summary>
        /// Invoked when the test print of the logo stored in the printer's logo memory with key code specification button was clicked.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">Provides data for the event.</param>
        private void buttonTestPrintStoredLogoByKeycode_Click(object sender, EventArgs e)
        {
            if (testPrintStoredLogoByKeycodeRequestedEvent != null) { testPrintStoredLogoByKeycodeRequestedEvent(); }
        }

        /// <summary>
        /// Invoked when the delete button of the logo stored in the printer's logo memory with key code specification was clicked.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">Provides data for the event.</param>
        private void buttonDeleteStoredLogoByKeycode_Click(object sender, EventArgs e)
        {
            if (deleteStoredLogoByKeycodeRequestedEvent != null) { deleteStoredLogoByKeycodeRequestedEvent(); }
        }

        /// <summary>
        /// Invoked when the reload of the key codes stored in the printer's logo memory button was clicked.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">Provides data for the event.</param>
        private void buttonReloadStoredKeycode_Click(object sender, EventArgs e)
        {
            if (reloadStoredLogoRequestedEvent != null) { reloadStoredLogoRequestedEvent(); }
        }

        /// <summary>
        /// Invoked when the text in the key code field was changed.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">Provides data for the event.</param>
        private void textBoxSpecifyKeycode_TextChanged(object sender, EventArgs e)
        {
            // The by-key-code buttons are enabled only when the text is exactly two characters
            // long. The characters themselves are not checked here.
            if (textBox_SpecifyKeycode.Text.Length != 2)
            {
                button_TestPrintStoredLogoByKeycode.Enabled = false;
                button_DeleteStoredLogoByKeycode.Enabled = false;
            }
            else
            {
                button_TestPrintStoredLogoByKeycode.Enabled = true;
                button_DeleteStoredLogoByKeycode.Enabled = true;
            }
        }

        /// <summary>
        /// Invoked when the item in the local logo queue was double clicked.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">Provides data for the event.</param>
        private void listViewLogoList_DoubleClick(object sender, EventArgs e)
        {
            // Starts an in-place edit of the first column, which is the key code, because
            // LabelEdit is true. Finishing the edit raises AfterLabelEdit and then
            // editKeyCodeRequestedEvent.
            listViewLogoList.SelectedItems[0].BeginEdit();
        }

        /// <summary>
        /// Invoked when a key was pressed while the logo queue list was focused.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">Provides data for the event.</param>
        private void listViewLogoList_KeyDown(object sender, KeyEventArgs e)
        {
            // Only the Delete key is handled, and only with a selection. This matches the delete
            // button, which is disabled when nothing is selected.
            if (e.KeyCode != Keys.Delete) { return; }
            if (listViewLogoList.SelectedItems.Count == 0) { return; }
            if (deleteLogoRequestedEvent != null) { deleteLogoRequestedEvent(); }
        }

        /// <summary>
        /// Invoked when this view left from screen.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">Provides data for the event.</param>
        private void LogoStoreView_Leave(object sender, EventArgs e)
        {
            if (leaveLogoStoreFnRequestedEvent != null) { leaveLogoStoreFnRequestedEvent(); }
        }

        /// <summary>
        /// Invoked when the selected index of the stored key code list has changed.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">Provides data for the event.</param>
        private void listView_StoredKeyCode_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The stored list refreshes button states directly on each selection change, because
            // nothing else enables its buttons.
            RefreshUI();
        }

        /// <summary>
        /// Invoked when the <see cref="ListView"/> component was resized.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">Provides data for the event.</param>
        private void listViewLogoList_SizeChanged(object sender, EventArgs e)
        {
            // The name column takes the width left after the key code and size columns, minus 25
            // pixels. For example, a list 400 wide with columns of 80 and 60 gives 400 - 80 - 60 -
            // 25 = 235.
            listViewLogoList.Columns[1].Width = listViewLogoList.Width - listViewLogoList.Columns[0].Width - listViewLogoList.Columns[2].Width - 25;
        }

        #endregion
    }
}
