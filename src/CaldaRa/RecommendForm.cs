using CaldaRa.Properties;
using System;
using System.Windows.Forms;

namespace CaldaRa
{
    /// <summary>
    /// Tell-a-friend window: sends a recommendation to a friend's address through the service.
    /// </summary>
    public class RecommendForm : Form
    {
        #region windows form designer

        private System.ComponentModel.IContainer components = null;

        private PictureBox pictureBox1;
        private Label labelHeader;
        private Label labelYourName;
        private TextBox textBoxYourName;
        private Label labelYourEmail;
        private TextBox textBoxYourEmail;
        private Label labelFriendEmail;
        private TextBox textBoxFriendEmail;
        private Label labelComments;
        private TextBox textBoxComments;
        private Label buttonSubmit;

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
            this.labelYourName = new System.Windows.Forms.Label();
            this.textBoxYourName = new System.Windows.Forms.TextBox();
            this.labelYourEmail = new System.Windows.Forms.Label();
            this.textBoxYourEmail = new System.Windows.Forms.TextBox();
            this.labelFriendEmail = new System.Windows.Forms.Label();
            this.textBoxFriendEmail = new System.Windows.Forms.TextBox();
            this.labelComments = new System.Windows.Forms.Label();
            this.textBoxComments = new System.Windows.Forms.TextBox();
            this.buttonSubmit = new System.Windows.Forms.Label();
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
            this.labelHeader.BackColor = System.Drawing.Color.Transparent;
            this.labelHeader.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.labelHeader.Location = new System.Drawing.Point(70, 12);
            this.labelHeader.Name = "labelHeader";
            this.labelHeader.Size = new System.Drawing.Size(340, 48);
            this.labelHeader.TabIndex = 1;
            // 
            // labelYourName
            // 
            this.labelYourName.BackColor = System.Drawing.Color.Transparent;
            this.labelYourName.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.labelYourName.Location = new System.Drawing.Point(12, 70);
            this.labelYourName.Name = "labelYourName";
            this.labelYourName.Size = new System.Drawing.Size(120, 22);
            this.labelYourName.TabIndex = 2;
            // 
            // textBoxYourName
            // 
            this.textBoxYourName.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.textBoxYourName.Location = new System.Drawing.Point(140, 70);
            this.textBoxYourName.Name = "textBoxYourName";
            this.textBoxYourName.Size = new System.Drawing.Size(200, 22);
            this.textBoxYourName.TabIndex = 3;
            // 
            // labelYourEmail
            // 
            this.labelYourEmail.BackColor = System.Drawing.Color.Transparent;
            this.labelYourEmail.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.labelYourEmail.Location = new System.Drawing.Point(12, 100);
            this.labelYourEmail.Name = "labelYourEmail";
            this.labelYourEmail.Size = new System.Drawing.Size(120, 22);
            this.labelYourEmail.TabIndex = 4;
            // 
            // textBoxYourEmail
            // 
            this.textBoxYourEmail.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.textBoxYourEmail.Location = new System.Drawing.Point(140, 100);
            this.textBoxYourEmail.Name = "textBoxYourEmail";
            this.textBoxYourEmail.Size = new System.Drawing.Size(200, 22);
            this.textBoxYourEmail.TabIndex = 5;
            // 
            // labelFriendEmail
            // 
            this.labelFriendEmail.BackColor = System.Drawing.Color.Transparent;
            this.labelFriendEmail.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.labelFriendEmail.Location = new System.Drawing.Point(12, 130);
            this.labelFriendEmail.Name = "labelFriendEmail";
            this.labelFriendEmail.Size = new System.Drawing.Size(120, 22);
            this.labelFriendEmail.TabIndex = 6;
            // 
            // textBoxFriendEmail
            // 
            this.textBoxFriendEmail.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.textBoxFriendEmail.Location = new System.Drawing.Point(140, 130);
            this.textBoxFriendEmail.Name = "textBoxFriendEmail";
            this.textBoxFriendEmail.Size = new System.Drawing.Size(200, 22);
            this.textBoxFriendEmail.TabIndex = 7;
            // 
            // labelComments
            // 
            this.labelComments.BackColor = System.Drawing.Color.Transparent;
            this.labelComments.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.labelComments.Location = new System.Drawing.Point(12, 160);
            this.labelComments.Name = "labelComments";
            this.labelComments.Size = new System.Drawing.Size(120, 40);
            this.labelComments.TabIndex = 8;
            // 
            // textBoxComments
            // 
            this.textBoxComments.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.textBoxComments.Location = new System.Drawing.Point(140, 160);
            this.textBoxComments.Multiline = true;
            this.textBoxComments.Name = "textBoxComments";
            this.textBoxComments.Size = new System.Drawing.Size(200, 60);
            this.textBoxComments.TabIndex = 9;
            // 
            // buttonSubmit
            // 
            this.buttonSubmit.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.buttonSubmit.Image = global::CaldaRa.Properties.Resources.sendBtn;
            this.buttonSubmit.Location = new System.Drawing.Point(251, 230);
            this.buttonSubmit.Name = "buttonSubmit";
            this.buttonSubmit.Size = new System.Drawing.Size(89, 29);
            this.buttonSubmit.TabIndex = 10;
            this.buttonSubmit.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.buttonSubmit.Click += new System.EventHandler(this.buttonSubmit_Click);
            // 
            // RecommendForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(424, 270);
            this.Controls.Add(this.pictureBox1);
            this.Controls.Add(this.labelHeader);
            this.Controls.Add(this.labelYourName);
            this.Controls.Add(this.textBoxYourName);
            this.Controls.Add(this.labelYourEmail);
            this.Controls.Add(this.textBoxYourEmail);
            this.Controls.Add(this.labelFriendEmail);
            this.Controls.Add(this.textBoxFriendEmail);
            this.Controls.Add(this.labelComments);
            this.Controls.Add(this.textBoxComments);
            this.Controls.Add(this.buttonSubmit);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "RecommendForm";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        public RecommendForm()
        {
            InitializeComponent();
            Localize();
        }

        private void Localize()
        {
            this.Text = Resources.GetString("RecommendFormTitle");
            labelHeader.Text = Resources.GetString("RecommendHeader");
            labelYourName.Text = Resources.GetString("YourName");
            labelYourEmail.Text = Resources.GetString("YourEmail");
            labelFriendEmail.Text = Resources.GetString("FriendEmail");
            labelComments.Text = Resources.GetString("RecommendComments");
            buttonSubmit.Text = Resources.GetString("RecommendSubmit");
        }

        private void buttonSubmit_Click(object sender, EventArgs e)
        {
            string senderEmail = textBoxYourEmail.Text;
            string friendEmail = textBoxFriendEmail.Text;
            if (senderEmail.Length == 0 || friendEmail.Length == 0)
            {
                MessageUtils.ShowErrorMessage("EmptySenderReciever");
                return;
            }
            if (!Utils.IsCorrectEmail(senderEmail) || !Utils.IsCorrectEmail(friendEmail))
            {
                MessageUtils.ShowErrorMessage("WrongEmail");
                return;
            }
            if (!WSConnector.RecommendDriverAlert(senderEmail, friendEmail, textBoxComments.Text, textBoxYourName.Text))
            {
                MessageUtils.ShowErrorMessage("ConnectionError");
                return;
            }
            MessageUtils.ShowTextMessage("RecommendationSent");
            Close();
        }
    }
}
