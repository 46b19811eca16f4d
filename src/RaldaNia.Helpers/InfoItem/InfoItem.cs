using System;
using System.Windows.Forms;
using System.Drawing;

namespace RaldaNia.Helpers.InfoItem
{
    /// <summary>
    /// Control that allows to implement in a list view.
    /// </summary>
    public class InfoItem : UserControl, IInfoItem
    {
        /// <summary>
        /// Gets or sets the title.
        /// </summary>
        /// <value>The title.</value>
        string IInfoItem.Title
        {
            get { return labelTitle.Text; }
            set { labelTitle.Text = value; }
        }
        /// <summary>
        /// Gets or sets the body.
        /// </summary>
        /// <value>The body.</value>
        string IInfoItem.Body
        {
            get { return labelBody.Text; }
            set { labelBody.Text = value; }
        }
        /// <summary>
        /// Gets or sets the icon.
        /// </summary>
        /// <value>The icon.</value>
        Image IInfoItem.Icon
        {
            get { return pictureBoxIcon.Image; }
            set { pictureBoxIcon.Image = value; }
        }
        /// <summary>
        /// Adds or removes a method from this event.
        /// </summary>
        private event InfoItemSelectedEventHandler ItemSelected;
        /// <summary>
        /// Adds or removes a method from this event.
        /// </summary>
        event InfoItemSelectedEventHandler IInfoItem.InfoItemSelected
        {
            // The backing event is private, so handlers can only be attached through IInfoItem.
            add { ItemSelected += value; }
            remove { ItemSelected -= value; }
        }
        #region Other methods and properties

        /// <summary>
        /// These defaults match the BackColor set in InitializeComponent, so a new item already
        /// looks deselected.
        /// </summary>
        private bool mItemIsSelected = false;
        private Color mSelectedColor = SystemColors.Highlight;
        private Color mDeselectedColor = SystemColors.Control;

        /// <summary>
        /// Gets the view.
        /// </summary>
        /// <value>The view.</value>
        Control IInfoItem.View { get { return this; } }
        /// <summary>
        /// Gets or sets whether the item is currently selected.
        /// </summary>
        /// <value><c>true</c> if selected; otherwise, <c>false</c>.</value>
        bool IInfoItem.Selected
        {
            get { return mItemIsSelected; }
            set
            {
                mItemIsSelected = value;
                // The colour is applied only when Selected is assigned, so changing SelectedColor
                // or DeselectedColor afterwards shows no effect until Selected is set again.
                BackColor = mItemIsSelected ? mSelectedColor : mDeselectedColor;
                Refresh();
            }
        }
        /// <summary>
        /// Gets or sets the background color to use when the item is selected.
        /// </summary>
        /// <value>The color of the selected.</value>
        Color IInfoItem.SelectedColor
        {
            get { return mSelectedColor; }
            set { mSelectedColor = value; }
        }
        /// <summary>
        /// Gets or sets the background color to use when the item is not selected.
        /// </summary>
        /// <value>The color of the deselected.</value>
        Color IInfoItem.DeselectedColor
        {
            get { return mDeselectedColor; }
            set { mDeselectedColor = value; }
        }

        /// <summary>
        /// Title, Body and Icon are written into the child controls. Icon may be null, which leaves
        /// the picture box empty.
        /// </summary>
        public InfoItem(string Title, string Body, Image Icon)
        {
            InitializeComponent();
            // The members are implemented explicitly, so the constructor must cast to IInfoItem to
            // reach them.
            var infoItem = (IInfoItem)this;
            infoItem.Title = Title;
            infoItem.Body = Body;
            infoItem.Icon = Icon;
        }

        #endregion

        #region Type members

        private System.ComponentModel.IContainer components;
        private Label labelTitle;
        private Label labelBody;
        private PictureBox pictureBoxIcon;

        /// <summary>
        /// Mouses the down.
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">The System.Windows.Forms.MouseEventArgs instance containing the event data.</param>
        private void InfoItem_MouseDown(object sender, MouseEventArgs e)
        {
            // This handler is wired to the control, both labels and the picture box, so a click
            // anywhere on the item lands here.
            var infoItem = (IInfoItem)this;
            // Nothing here sets Selected, so a subscriber has to set it. Until then, each click
            // raises InfoItemSelected again. Once the item is selected, clicks raise nothing.
            if (infoItem.Selected) return;
            if (ItemSelected != null) ItemSelected(infoItem);
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Creates and lays out the child controls.
        /// </summary>
        private void InitializeComponent()
        {
            labelTitle = new Label();
            labelBody = new Label();
            pictureBoxIcon = new PictureBox();
            ((System.ComponentModel.ISupportInitialize)pictureBoxIcon).BeginInit();
            SuspendLayout();
            // labelTitle
            labelTitle.AutoSize = true;
            labelTitle.Dock = DockStyle.Top;
            labelTitle.Font = new Font("Microsoft Sans Serif", 9F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            labelTitle.Location = new Point(48, 0);
            labelTitle.Name = "labelTitle";
            labelTitle.Size = new Size(35, 15);
            labelTitle.TabIndex = 1;
            labelTitle.Text = "Title";
            labelTitle.MouseDown += new MouseEventHandler(InfoItem_MouseDown);
            // labelBody
            labelBody.AutoEllipsis = true;
            labelBody.AutoSize = true;
            labelBody.Dock = DockStyle.Fill;
            labelBody.Location = new Point(48, 15);
            labelBody.MaximumSize = new Size(350, 0);
            labelBody.Name = "labelBody";
            labelBody.Size = new Size(63, 12);
            labelBody.TabIndex = 2;
            labelBody.Text = "Description";
            labelBody.MouseDown += new MouseEventHandler(InfoItem_MouseDown);
            // pictureBoxIcon
            pictureBoxIcon.Dock = DockStyle.Left;
            pictureBoxIcon.Location = new Point(0, 0);
            pictureBoxIcon.Name = "pictureBoxIcon";
            pictureBoxIcon.Size = new Size(48, 37);
            pictureBoxIcon.SizeMode = PictureBoxSizeMode.Zoom;
            pictureBoxIcon.TabIndex = 4;
            pictureBoxIcon.TabStop = false;
            pictureBoxIcon.MouseDown += new MouseEventHandler(InfoItem_MouseDown);
            // InfoItem
            AutoScaleDimensions = new SizeF(6F, 12F);
            AutoScaleMode = AutoScaleMode.Font;
            AutoSize = true;
            BackColor = SystemColors.Control;
            Controls.Add(labelBody);
            Controls.Add(labelTitle);
            Controls.Add(pictureBoxIcon);
            Margin = new Padding(0);
            MinimumSize = new Size(330, 37);
            Name = "InfoItem";
            Size = new Size(330, 37);
            MouseDown += new MouseEventHandler(InfoItem_MouseDown);
            ((System.ComponentModel.ISupportInitialize)pictureBoxIcon).EndInit();
            ResumeLayout(false);
            PerformLayout();
        }

        #endregion
    }
}
