/*
 * Shows a fixed-size modal dialog whose texts are looked up by resource code when it loads.
 * Callers set HeaderCode, MessageCode, LinkTextCode and Buttons before showing it.
 * ScanCompleteForm_Load then calls Localize and chooses which controls are visible. Each button
 * handler sets DialogResult and closes the form, so ShowDialog returns OK, Yes or No.
 */
using CaldaRa.Properties;
using System;
using System.Windows.Forms;

namespace CaldaRa
{
    /// <summary>
    /// Message box of the program: a header, a message, an optional purchase link and OK or
    /// Yes/No buttons; every text is a resource code.
    /// </summary>
    public class ScanCompleteForm : Form
    {
        #region windows form designer

        private System.ComponentModel.IContainer components = null;

        private PictureBox pictureBox1;
        private Label labelHeader;
        private Label labelMessage;
        private LinkLabel linkLabelActivate;
        /// <summary>
        /// The three buttons are Labels with an image rather than Buttons, so none is set as
        /// AcceptButton or CancelButton, and Enter or Esc does not choose a result.
        /// </summary>
        private Label buttonOK;
        private Label buttonYes;
        private Label buttonNo;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.labelHeader = new System.Windows.Forms.Label();
            this.labelMessage = new System.Windows.Forms.Label();
            this.linkLabelActivate = new System.Windows.Forms.LinkLabel();
            this.buttonOK = new System.Windows.Forms.Label();
            this.buttonYes = new System.Windows.Forms.Label();
            this.buttonNo = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.SuspendLayout();
            // 
            // pictureBox1
            // 
            this.pictureBox1.Image = global::CaldaRa.Properties.Resources.star;
            this.pictureBox1.Location = new System.Drawing.Point(12, 12);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(48, 48);
            this.pictureBox1.TabIndex = 0;
            this.pictureBox1.TabStop = false;
            // 
            // labelHeader
            // 
            this.labelHeader.Font = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.labelHeader.Location = new System.Drawing.Point(70, 12);
            this.labelHeader.Name = "labelHeader";
            this.labelHeader.Size = new System.Drawing.Size(340, 25);
            this.labelHeader.TabIndex = 1;
            // 
            // labelMessage
            // 
            this.labelMessage.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.labelMessage.Location = new System.Drawing.Point(70, 42);
            this.labelMessage.Name = "labelMessage";
            this.labelMessage.Size = new System.Drawing.Size(340, 90);
            this.labelMessage.TabIndex = 2;
            // 
            // linkLabelActivate
            // 
            this.linkLabelActivate.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.linkLabelActivate.Location = new System.Drawing.Point(70, 135);
            this.linkLabelActivate.Name = "linkLabelActivate";
            this.linkLabelActivate.Size = new System.Drawing.Size(340, 20);
            this.linkLabelActivate.TabIndex = 3;
            this.linkLabelActivate.TabStop = true;
            this.linkLabelActivate.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkLabelActivate_LinkClicked);
            // 
            // buttonOK
            // 
            this.buttonOK.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.buttonOK.Image = global::CaldaRa.Properties.Resources.okBtn;
            this.buttonOK.Location = new System.Drawing.Point(321, 165);
            this.buttonOK.Name = "buttonOK";
            this.buttonOK.Size = new System.Drawing.Size(89, 29);
            this.buttonOK.TabIndex = 4;
            this.buttonOK.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.buttonOK.Click += new System.EventHandler(this.buttonOK_Click);
            // 
            // buttonYes
            // 
            this.buttonYes.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.buttonYes.Image = global::CaldaRa.Properties.Resources.okBtn;
            this.buttonYes.Location = new System.Drawing.Point(226, 165);
            this.buttonYes.Name = "buttonYes";
            this.buttonYes.Size = new System.Drawing.Size(89, 29);
            this.buttonYes.TabIndex = 5;
            this.buttonYes.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.buttonYes.Click += new System.EventHandler(this.buttonYes_Click);
            // 
            // buttonNo
            // 
            this.buttonNo.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.buttonNo.Image = global::CaldaRa.Properties.Resources.okBtn;
            this.buttonNo.Location = new System.Drawing.Point(321, 165);
            this.buttonNo.Name = "buttonNo";
            this.buttonNo.Size = new System.Drawing.Size(89, 29);
            this.buttonNo.TabIndex = 6;
            this.buttonNo.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.buttonNo.Click += new System.EventHandler(this.buttonNo_Click);
            // 
            // ScanCompleteForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(424, 206);
            this.Controls.Add(this.pictureBox1);
            this.Controls.Add(this.labelHeader);
            this.Controls.Add(this.labelMessage);
            this.Controls.Add(this.linkLabelActivate);
            this.Controls.Add(this.buttonOK);
            this.Controls.Add(this.buttonYes);
            this.Controls.Add(this.buttonNo);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "ScanCompleteForm";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Load += new System.EventHandler(this.ScanCompleteForm_Load);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private string _headerCode = string.Empty;
        private string _messageCode = string.Empty;
        /// <summary>
        /// The empty default keeps the link hidden. Localize and the Load handler both test it with
        /// IsNullOrEmpty, so null behaves the same as empty.
        /// </summary>
        private string _linkTextCode = string.Empty;
        /// <summary>
        /// Any value other than YesNo, such as OKCancel, shows only the OK button and can only
        /// return OK.
        /// </summary>
        private MessageBoxButtons _buttons = MessageBoxButtons.OK;

        /// <summary>
        /// Resource code of the title and header
        /// </summary>
        public string HeaderCode
        {
            get { return _headerCode; }
            set { _headerCode = value; }
        }

        /// <summary>
        /// Resource code of the message
        /// </summary>
        public string MessageCode
        {
            get { return _messageCode; }
            set { _messageCode = value; }
        }

        /// <summary>
        /// Resource code of the purchase link's text; empty shows no link
        /// </summary>
        public string LinkTextCode
        {
            get { return _linkTextCode; }
            set { _linkTextCode = value; }
        }

        /// <summary>
        /// OK, or YesNo for a question
        /// </summary>
        public MessageBoxButtons Buttons
        {
            get { return _buttons; }
            set { _buttons = value; }
        }

        public ScanCompleteForm()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Texts are read when this runs, so the codes must already be set by then. The header code
        /// fills both the window title and the bold header label.
        /// </summary>
        private void Localize()
        {
            this.Text = Resources.GetString(HeaderCode);
            labelHeader.Text = Resources.GetString(HeaderCode);
            labelMessage.Text = Resources.GetString(MessageCode);
            buttonOK.Text = Resources.GetString("OK");
            buttonYes.Text = Resources.GetString("Yes");
            buttonNo.Text = Resources.GetString("No");
            // Without a code the link keeps its designer text, which is harmless because the Load
            // handler hides the link in that case.
            if (!string.IsNullOrEmpty(LinkTextCode))
                linkLabelActivate.Text = Resources.GetString(LinkTextCode);
        }

        /// <summary>
        /// Localizing happens here rather than in the constructor because callers can assign the
        /// code properties only after the constructor has run.
        /// </summary>
        private void ScanCompleteForm_Load(object sender, EventArgs e)
        {
            Localize();
            linkLabelActivate.Visible = !string.IsNullOrEmpty(LinkTextCode);
            buttonOK.Visible = (Buttons != MessageBoxButtons.YesNo);
            // buttonNo sits at (321, 165), the same place as buttonOK, with buttonYes to its left.
            // Exactly one of the two overlapping controls is visible at a time.
            buttonYes.Visible = buttonNo.Visible = (Buttons == MessageBoxButtons.YesNo);
        }

        private void linkLabelActivate_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            // Following the link neither sets a result nor closes the dialog.
            Utils.OpenActivateLink();
        }

        private void buttonOK_Click(object sender, EventArgs e)
        {
            // Setting DialogResult before Close makes ShowDialog return OK. Closing from the title
            // bar instead returns Cancel.
            DialogResult = DialogResult.OK;
            Close();
        }

        private void buttonYes_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Yes;
            Close();
        }

        private void buttonNo_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.No;
            Close();
        }
    }
}
