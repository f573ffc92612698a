/*
 * A dialog that runs a hardware scan, sends the scan's XML to a web service and compares the
 * reply's new and old items with those kept in the shared RSConfiguration.Instance, which also
 * holds the user's alert settings. The constructor subscribes to one ScanInstance, and Load reads
 * the configuration and may show a login dialog first. The Scan button starts the scan, progress
 * events drive the bar, and the completion event fills _newItems and _oldItems before AfterScan
 * stores items, shows messages and asks the service to mail alerts. Closing the form cancels a
 * running scan.
 */
using CaldaRa.Properties;
using ZalnoBex;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Security.Cryptography;
using System.Text;
using System.Text.RegularExpressions;
using System.Threading;
using System.Windows.Forms;
using System.Xml;

namespace CaldaRa
{
    public class MainForm : Form
    {
        #region EventHandlers on ScanInstance

        /// <summary>
        /// Used to re-enter the scan handlers on the UI thread through Invoke when ScanInstance
        /// raises its events from another thread.
        /// </summary>
        private delegate void ScanProgressUpdatedDelegate(object sender, ScanProgressEventArgs e);
        private delegate void ScanInstanceCompleteDelegate(object sender, EventArgs e);

        #endregion

        #region windows form designer

        private System.ComponentModel.IContainer components = null;

        private PictureBox pictureBox1;
        private ProgressBar progressBar;
        /// <summary>
        /// A Label used as a button: its Click handler starts the scan, and its text is replaced in
        /// Localize.
        /// </summary>
        private Label buttonScan;
        private Panel panel1;
        private Label labelProcessing;
        private LinkLabel linkLabelTellFriend;
        private Label labelSaved;
        private RadioButton radioButtonAsNew;
        private RadioButton radioButtonWeekly;
        private RadioButton radioButtonMonthly;
        private TextBox textBoxEmail;
        private Label labelSendMeTo;
        private Label labelSendMe;
        private Panel panel2;
        private Label labelSettings;
        private Label buttonSave;
        private LinkLabel linkLabelUnsibscribe;

        /// <summary>
        /// Disposes the designer container only when called with disposing true; the base class
        /// disposes the child controls.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout. Every text set here is overwritten by Localize, except
        /// labelProcessing's. labelSaved starts hidden, radioButtonAsNew starts checked, and all
        /// three radio buttons share one CheckedChanged handler.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MainForm));
            this.buttonScan = new System.Windows.Forms.Label();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.panel1 = new System.Windows.Forms.Panel();
            this.progressBar = new System.Windows.Forms.ProgressBar();
            this.labelProcessing = new System.Windows.Forms.Label();
            this.panel2 = new System.Windows.Forms.Panel();
            this.linkLabelUnsibscribe = new System.Windows.Forms.LinkLabel();
            this.buttonSave = new System.Windows.Forms.Label();
            this.radioButtonAsNew = new System.Windows.Forms.RadioButton();
            this.labelSettings = new System.Windows.Forms.Label();
            this.radioButtonWeekly = new System.Windows.Forms.RadioButton();
            this.labelSaved = new System.Windows.Forms.Label();
            this.radioButtonMonthly = new System.Windows.Forms.RadioButton();
            this.linkLabelTellFriend = new System.Windows.Forms.LinkLabel();
            this.textBoxEmail = new System.Windows.Forms.TextBox();
            this.labelSendMe = new System.Windows.Forms.Label();
            this.labelSendMeTo = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.panel1.SuspendLayout();
            this.panel2.SuspendLayout();
            this.SuspendLayout();
            // 
            // buttonScan
            // 
            this.buttonScan.Font = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.buttonScan.ForeColor = System.Drawing.Color.White;
            this.buttonScan.Image = global::CaldaRa.Properties.Resources.buttonScan;
            this.buttonScan.Location = new System.Drawing.Point(17, 38);
            this.buttonScan.Name = "buttonScan";
            this.buttonScan.Size = new System.Drawing.Size(285, 51);
            this.buttonScan.TabIndex = 1;
            this.buttonScan.Text = "Scan";
            this.buttonScan.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.buttonScan.Click += new System.EventHandler(this.buttonScan_Click);
            // 
            // pictureBox1
            // 
            this.pictureBox1.Image = global::CaldaRa.Properties.Resources.RSLogo3;
            this.pictureBox1.Location = new System.Drawing.Point(0, 0);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(170, 375);
            this.pictureBox1.TabIndex = 8;
            this.pictureBox1.TabStop = false;
            // 
            // panel1
            // 
            this.panel1.BackgroundImage = global::CaldaRa.Properties.Resources.background;
            this.panel1.Controls.Add(this.buttonScan);
            this.panel1.Controls.Add(this.progressBar);
            this.panel1.Controls.Add(this.labelProcessing);
            this.panel1.Location = new System.Drawing.Point(170, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(320, 176);
            this.panel1.TabIndex = 12;
            // 
            // progressBar
            // 
            this.progressBar.Cursor = System.Windows.Forms.Cursors.Arrow;
            this.progressBar.Location = new System.Drawing.Point(18, 12);
            this.progressBar.Name = "progressBar";
            this.progressBar.Size = new System.Drawing.Size(282, 23);
            this.progressBar.TabIndex = 9;
            // 
            // labelProcessing
            // 
            this.labelProcessing.AutoSize = true;
            this.labelProcessing.BackColor = System.Drawing.Color.Transparent;
            this.labelProcessing.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.labelProcessing.Location = new System.Drawing.Point(15, 91);
            this.labelProcessing.Name = "labelProcessing";
            this.labelProcessing.Size = new System.Drawing.Size(100, 13);
            this.labelProcessing.TabIndex = 10;
            this.labelProcessing.Text = "Scan proccesssing";
            // 
            // panel2
            // 
            this.panel2.BackgroundImage = global::CaldaRa.Properties.Resources.mainBackground;
            this.panel2.Controls.Add(this.linkLabelUnsibscribe);
            this.panel2.Controls.Add(this.buttonSave);
            this.panel2.Controls.Add(this.radioButtonAsNew);
            this.panel2.Controls.Add(this.labelSettings);
            this.panel2.Controls.Add(this.radioButtonWeekly);
            this.panel2.Controls.Add(this.labelSaved);
            this.panel2.Controls.Add(this.radioButtonMonthly);
            this.panel2.Controls.Add(this.linkLabelTellFriend);
            this.panel2.Controls.Add(this.textBoxEmail);
            this.panel2.Controls.Add(this.labelSendMe);
            this.panel2.Controls.Add(this.labelSendMeTo);
            this.panel2.Location = new System.Drawing.Point(170, 176);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(320, 164);
            this.panel2.TabIndex = 20;
            // 
            // linkLabelUnsibscribe
            // 
            this.linkLabelUnsibscribe.BackColor = System.Drawing.Color.Transparent;
            this.linkLabelUnsibscribe.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.linkLabelUnsibscribe.Location = new System.Drawing.Point(215, 56);
            this.linkLabelUnsibscribe.Name = "linkLabelUnsibscribe";
            this.linkLabelUnsibscribe.Size = new System.Drawing.Size(87, 27);
            this.linkLabelUnsibscribe.TabIndex = 104;
            this.linkLabelUnsibscribe.TabStop = true;
            this.linkLabelUnsibscribe.Text = "Unsibscribe";
            this.linkLabelUnsibscribe.TextAlign = System.Drawing.ContentAlignment.BottomRight;
            this.linkLabelUnsibscribe.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkLabelUnsibscribe_LinkClicked);
            // 
            // buttonSave
            // 
            this.buttonSave.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.buttonSave.Image = global::CaldaRa.Properties.Resources.sendBtn;
            this.buttonSave.Location = new System.Drawing.Point(127, 120);
            this.buttonSave.Name = "buttonSave";
            this.buttonSave.Size = new System.Drawing.Size(89, 29);
            this.buttonSave.TabIndex = 21;
            this.buttonSave.Text = "Send";
            this.buttonSave.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.buttonSave.Click += new System.EventHandler(this.buttonSave_Click);
            // 
            // radioButtonAsNew
            // 
            this.radioButtonAsNew.AutoSize = true;
            this.radioButtonAsNew.BackColor = System.Drawing.Color.Transparent;
            this.radioButtonAsNew.Checked = true;
            this.radioButtonAsNew.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.radioButtonAsNew.Location = new System.Drawing.Point(128, 37);
            this.radioButtonAsNew.Name = "radioButtonAsNew";
            this.radioButtonAsNew.Size = new System.Drawing.Size(104, 17);
            this.radioButtonAsNew.TabIndex = 101;
            this.radioButtonAsNew.TabStop = true;
            this.radioButtonAsNew.Text = "When available";
            this.radioButtonAsNew.UseVisualStyleBackColor = false;
            this.radioButtonAsNew.CheckedChanged += new System.EventHandler(this.radioButtonAsNew_CheckedChanged);
            // 
            // labelSettings
            // 
            this.labelSettings.AutoSize = true;
            this.labelSettings.BackColor = System.Drawing.Color.Transparent;
            this.labelSettings.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.labelSettings.Location = new System.Drawing.Point(17, 12);
            this.labelSettings.Name = "labelSettings";
            this.labelSettings.Size = new System.Drawing.Size(53, 15);
            this.labelSettings.TabIndex = 20;
            this.labelSettings.Text = "Settings";
            // 
            // radioButtonWeekly
            // 
            this.radioButtonWeekly.AutoSize = true;
            this.radioButtonWeekly.BackColor = System.Drawing.Color.Transparent;
            this.radioButtonWeekly.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.radioButtonWeekly.Location = new System.Drawing.Point(128, 53);
            this.radioButtonWeekly.Name = "radioButtonWeekly";
            this.radioButtonWeekly.Size = new System.Drawing.Size(62, 17);
            this.radioButtonWeekly.TabIndex = 102;
            this.radioButtonWeekly.TabStop = true;
            this.radioButtonWeekly.Text = "Weekly";
            this.radioButtonWeekly.UseVisualStyleBackColor = false;
            this.radioButtonWeekly.CheckedChanged += new System.EventHandler(this.radioButtonAsNew_CheckedChanged);
            // 
            // labelSaved
            // 
            this.labelSaved.BackColor = System.Drawing.Color.Transparent;
            this.labelSaved.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.labelSaved.ForeColor = System.Drawing.SystemColors.Desktop;
            this.labelSaved.Location = new System.Drawing.Point(21, 127);
            this.labelSaved.Name = "labelSaved";
            this.labelSaved.Size = new System.Drawing.Size(94, 12);
            this.labelSaved.TabIndex = 18;
            this.labelSaved.Text = "label1";
            this.labelSaved.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.labelSaved.Visible = false;
            // 
            // radioButtonMonthly
            // 
            this.radioButtonMonthly.AutoSize = true;
            this.radioButtonMonthly.BackColor = System.Drawing.Color.Transparent;
            this.radioButtonMonthly.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.radioButtonMonthly.Location = new System.Drawing.Point(128, 69);
            this.radioButtonMonthly.Name = "radioButtonMonthly";
            this.radioButtonMonthly.Size = new System.Drawing.Size(68, 17);
            this.radioButtonMonthly.TabIndex = 103;
            this.radioButtonMonthly.TabStop = true;
            this.radioButtonMonthly.Text = "Monthly";
            this.radioButtonMonthly.UseVisualStyleBackColor = false;
            this.radioButtonMonthly.CheckedChanged += new System.EventHandler(this.radioButtonAsNew_CheckedChanged);
            // 
            // linkLabelTellFriend
            // 
            this.linkLabelTellFriend.BackColor = System.Drawing.Color.Transparent;
            this.linkLabelTellFriend.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.linkLabelTellFriend.Location = new System.Drawing.Point(215, 128);
            this.linkLabelTellFriend.Name = "linkLabelTellFriend";
            this.linkLabelTellFriend.Size = new System.Drawing.Size(87, 27);
            this.linkLabelTellFriend.TabIndex = 19;
            this.linkLabelTellFriend.TabStop = true;
            this.linkLabelTellFriend.Text = "Tell a friend";
            this.linkLabelTellFriend.TextAlign = System.Drawing.ContentAlignment.TopRight;
            this.linkLabelTellFriend.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkLabelTellFriend_LinkClicked);
            // 
            // textBoxEmail
            // 
            this.textBoxEmail.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.textBoxEmail.Location = new System.Drawing.Point(128, 93);
            this.textBoxEmail.Name = "textBoxEmail";
            this.textBoxEmail.Size = new System.Drawing.Size(174, 22);
            this.textBoxEmail.TabIndex = 16;
            this.textBoxEmail.TextChanged += new System.EventHandler(this.textBoxEmail_TextChanged);
            // 
            // labelSendMe
            // 
            this.labelSendMe.BackColor = System.Drawing.Color.Transparent;
            this.labelSendMe.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.labelSendMe.Location = new System.Drawing.Point(17, 39);
            this.labelSendMe.Name = "labelSendMe";
            this.labelSendMe.Size = new System.Drawing.Size(105, 47);
            this.labelSendMe.TabIndex = 13;
            this.labelSendMe.Text = "SendMe";
            // 
            // labelSendMeTo
            // 
            this.labelSendMeTo.BackColor = System.Drawing.Color.Transparent;
            this.labelSendMeTo.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.labelSendMeTo.Location = new System.Drawing.Point(17, 88);
            this.labelSendMeTo.Name = "labelSendMeTo";
            this.labelSendMeTo.Size = new System.Drawing.Size(105, 31);
            this.labelSendMeTo.TabIndex = 15;
            this.labelSendMeTo.Text = "Send my Alerts to:";
            this.labelSendMeTo.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // MainForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(490, 340);
            this.Controls.Add(this.pictureBox1);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.panel2);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.Name = "MainForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "MainForm";
            this.Load += new System.EventHandler(this.MainForm_Load);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.MainForm_FormClosing);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        /// <summary>
        /// Started by Scan and reset by Stop.
        /// </summary>
        private Stopwatch _stopwatch = new Stopwatch();
        /// <summary>
        /// Filled from the service reply when a scan completes and cleared at the start of each
        /// Scan, so results from two scans never mix.
        /// </summary>
        private List<XmlNode> _newItems = new List<XmlNode>();
        private List<XmlNode> _oldItems = new List<XmlNode>();
        /// <summary>
        /// The last progress percentage, clamped to 100.
        /// </summary>
        private int progress = 0;
        /// <summary>
        /// Set to true only by ShowUpdateQuestion when the user declines the upgrade and then
        /// confirms. It is passed to SendAlertsEmail and reset at the start of each non-first
        /// AfterScan.
        /// </summary>
        private bool _sendAlertsMailWithUpgrade = false;

        public MainForm()
        {
            // Must run before Localize and the event wiring, because both use controls created
            // here.
            InitializeComponent();
            // Set before Localize so the strings it loads come in the current thread's culture.
            Resources.SetCulture(Thread.CurrentThread.CurrentCulture.Name);

            // turn off cross-thread checking
            CheckForIllegalCrossThreadCalls = false;

            // One instance is created and subscribed here, and every later Scan reuses it with the
            // same subscriptions.
            m_ScanInstance = Engine.GetHardwareInstance();
            m_ScanInstance.ScanProgressUpdated += new ScanInstance.ScanProgressDelegate(m_ScanInstance_ScanProgressUpdated);
            m_ScanInstance.ScanInstanceComplete += new EventHandler(m_ScanInstance_ScanInstanceComplete);
            Localize();
        }

        private ScanInstance m_ScanInstance;

        private void Localize()
        {
            this.Text = Resources.GetString("MainFormTitle");

            buttonScan.Text = Resources.GetString("ButtonScanText");
            labelSettings.Text = Resources.GetString("GroupBoxSettingsText");
            labelSendMe.Text = Resources.GetString("SendMeAlerts");
            radioButtonAsNew.Text = Resources.GetString("RBAsNewText");
            radioButtonWeekly.Text = Resources.GetString("RBWeeklyText");
            radioButtonMonthly.Text = Resources.GetString("RBMonthlyText");
            buttonSave.Text = Resources.GetString("ButtonSaveText");
            labelSendMeTo.Text = Resources.GetString("SendMeTo");
            // Left empty until a scan reports progress.
            labelProcessing.Text = "";
            labelSaved.Text = Resources.GetString("Saved");
            linkLabelTellFriend.Text = Resources.GetString("RecommendFormTitle");            
            linkLabelUnsibscribe.Text = Resources.GetString("Unsibscribe");            
        }

        private void MainForm_Load(object sender, EventArgs e)
        {

            // Create must run before reader.Load, which fills RSConfiguration.Instance.
            RSConfiguration.Create();

            ConfigurationReader reader = new ConfigurationReader();
            // The login dialog is skipped when loading succeeds or when the user ID is -2 or
            // lower. For example, a failed load with ID -1 gives login false and shows LoginForm.
            bool login = (reader.Load("Configuration.xml", RSConfiguration.Instance)) ||
                !(RSConfiguration.Instance.CurrentUserID > -2);
            if (!login)
            {
                LoginForm loginFrm = new LoginForm();
                // The main form is hidden so only the modal login dialog is visible while it runs.
                this.Hide();                
                loginFrm.ShowDialog(Program.MainForm);

                // Only a user ID of 0 or more counts as logged in. Close does not leave this
                // method, so the settings below are still applied.
                login = RSConfiguration.Instance.CurrentUserID >= 0;                        
                if(!login)
                    Close();
            }
            else
            {
                // The paid status is refreshed only when the configuration loaded without a login
                // dialog.
                WSConnector.GetPaidStatus(RSConfiguration.Instance);
            }
            
            textBoxEmail.Text = RSConfiguration.Instance.Email;

            // Once the paid period is over the settings are read-only: the email still shows, but
            // every input is disabled and Send is hidden.
            if (RSConfiguration.Instance.IsPaidPeriodFinished)
            {
                textBoxEmail.Enabled = radioButtonAsNew.Enabled = radioButtonMonthly.Enabled = radioButtonWeekly.Enabled = false;
                buttonSave.Visible = false;
            }

            switch (RSConfiguration.Instance.SendMeAlerts)
            {
                case SendMeAlertsPeriod.AsNewAvailable:
                    radioButtonAsNew.Checked = true;
                    break;
                case SendMeAlertsPeriod.Monthly:
                    radioButtonMonthly.Checked = true;
                    break;
                case SendMeAlertsPeriod.Weekly:
                    radioButtonWeekly.Checked = true;
                    break;
                // Never has no radio button, so the designer default "When available" stays
                // checked, and the service is sent period 0 with an empty email.
                case SendMeAlertsPeriod.Never:
                    WSConnector.SetUserSettings(RSConfiguration.Instance, 0, string.Empty);

                    break;
                default:
                    break;
            }
        }

        private void buttonScan_Click(object sender, EventArgs e)
        {
            // MinValue marks user data that has not been fetched yet. It is fetched before the
            // first scan, and if the fetch fails the scan does not start.
            if (RSConfiguration.Instance.CurrentUserLastUpdateDate == DateTime.MinValue)
            {
                bool res = WSConnector.GetUserData(RSConfiguration.Instance);
                if (!res)
                {
                    MessageUtils.ShowErrorMessage("ConnectionError");
                    return;
                }
            }
            
            Scan();    
        }

        private void buttonSave_Click(object sender, EventArgs e)
        {            
            // The email is validated before anything is sent, so a bad address leaves both the
            // service and the local settings untouched.
            string email = textBoxEmail.Text;
            bool correctEmail = Utils.IsCorrectEmail(email);
            if (!correctEmail)
            {
                MessageUtils.ShowErrorMessage("WrongEmail");
                return;
            }

            // The mapping is 0 = when available, 1 = weekly, 2 = monthly. It is cast straight to
            // SendMeAlertsPeriod below, so the enum values must keep this order.
            int periodIndex =  (radioButtonAsNew.Checked) ? 0 : ((radioButtonWeekly.Checked) ? 1 : 2);

            // The local settings are changed and saved only after the service accepts them. On
            // failure the previous values stay.
            bool result = WSConnector.SetUserSettings(RSConfiguration.Instance, periodIndex, email);
            if (!result)
            {
                MessageUtils.ShowErrorMessage("ConnectionError");
            }
            else
            {
                RSConfiguration.Instance.SendMeAlerts = (SendMeAlertsPeriod)periodIndex;
                RSConfiguration.Instance.Email = email;
                RSConfiguration.Save();
                labelSaved.Visible = true;
            }           
        }

        private void Scan()
        {
            // A click during a running scan is ignored rather than restarting the scan.
            if (m_ScanInstance.ScanStatus == ScanStatus.Scanning)
                return;

            _newItems.Clear();
            _oldItems.Clear();
            
                   
            _stopwatch.Start();

            labelProcessing.Text = "";
            progressBar.Value = 0;

            // Progress and completion arrive through the handlers subscribed in the constructor.
            m_ScanInstance.Start();

            // Repaints at once so the reset bar and empty label show before any progress arrives.
            this.Refresh();

        }

        #region Scannes events handling

        private void m_ScanInstance_ScanProgressUpdated(object sender, ScanProgressEventArgs e)
        {
            // If the event fires off the UI thread, the else branch marshals the same handler back
            // through Invoke. Any exception from Invoke is swallowed, and that update is dropped.
            if (!progressBar.InvokeRequired)
            {
                progress = e.progress;
                // Clamped because ProgressBar.Value throws above Maximum, which the designer
                // leaves at its default of 100. For example, 130 becomes 100 and shows PleaseWait,
                // while 42 shows "Scanning 42%".
                if (progress > 100) progress = 100;

                progressBar.Value = progress;

                if (progressBar.Value == 100)
                    labelProcessing.Text =  Resources.GetString("PleaseWait");
                else
                    labelProcessing.Text =  Resources.GetString("Scanning") +" "+ progress.ToString() + "%";
            }
            else
            {
                ScanProgressUpdatedDelegate m = new ScanProgressUpdatedDelegate(m_ScanInstance_ScanProgressUpdated);
                try
                {
                    Invoke(m, new object[] { sender, e });
                }
                catch
                {
                }
            }
        }

        private void m_ScanInstance_ScanInstanceComplete(object sender, EventArgs e)
        {
            // Marshalled to the UI thread the same way as the progress handler, so the service
            // call, the parsing and AfterScan's dialogs all run there.
            if (!progressBar.InvokeRequired)
            {
                string XML = m_ScanInstance.SerializeToXML();

                string itemsInfo = WSConnector.GetItemsInfo(XML);


                XmlDocument doc = new XmlDocument();
                try
                {
                    doc.LoadXml(itemsInfo);
                }
                catch (XmlException)
                {
                    // GetItemsInfo gives an empty string when the service cannot be reached.
                    labelProcessing.Text = "";
                    MessageUtils.ShowErrorMessage("ConnectionError");
                    return;
                }

                // The reply's second top-level node must have two children: the first lists new
                // items and the second lists old items. Each of their child nodes becomes one
                // entry.
                foreach (XmlNode node in doc.ChildNodes[1].ChildNodes[0])
                {
                    _newItems.Add(node);
                }

                foreach (XmlNode node in doc.ChildNodes[1].ChildNodes[1])
                {
                    _oldItems.Add(node);
                }

                // The label is set to ScanningComplete after AfterScan returns, including when
                // AfterScan stops early on a connection error.
                AfterScan();

                labelProcessing.Text = Resources.GetString("ScanningComplete");
            }
            else
            {
                ScanInstanceCompleteDelegate m = new ScanInstanceCompleteDelegate(m_ScanInstance_ScanInstanceComplete);
                try
                {
                    Invoke(m, new object[] { sender, e });
                }
                catch
                {
                }
            }
        }

        private void AfterScan()
        {
            // The scan date is sent before either branch, so it is recorded even if saving items
            // fails later.
            WSConnector.SetScanDate(RSConfiguration.Instance);

            // An empty stored item list means a first scan. Every reported item is stored with
            // IsNewHardware marking which list it came from, and no alert mail is sent in this
            // branch.
            if (RSConfiguration.Instance.Items.Count == 0)
            {
                foreach (XmlNode node in _newItems)
                {
                    // Each item node must carry itemId and locationId attributes; a missing one
                    // makes Attributes return null and .Value throw.
                    RSConfiguration.Instance.Items.Add(new ItemInfo() { ItemID = node.Attributes["itemId"].Value,
                        DateAdded = DateTime.Now,
                        LocationID = node.Attributes["locationId"].Value,
                        IsNewHardware = true});
                }

                foreach (XmlNode node in _oldItems)
                {
                    RSConfiguration.Instance.Items.Add(new ItemInfo() { ItemID = node.Attributes["itemId"].Value,
                        DateAdded = DateTime.Now, LocationID = node.Attributes["locationId"].Value,
                        IsNewHardware = false});
                }

                bool isAddedNewItems = WSConnector.SaveUserData(RSConfiguration.Instance, RSConfiguration.Instance.Items);
                if(!isAddedNewItems)
                {
                    // Emptied again, so the next scan is a first scan and saves the items.
                    RSConfiguration.Instance.Items.Clear();
                    MessageUtils.ShowErrorMessage("ConnectionError");
                    return;
                }

                // The items are saved locally only after the service has accepted them.
                RSConfiguration.Save();

                MessageUtils.ShowTextMessage("ScanCompletedTextMessage", "ScanComplete", "ScanCompletedTextMessageLinkWord");
            }
            else
            {
                // Cleared so an answer given after an earlier scan does not carry over to this
                // mail.
                _sendAlertsMailWithUpgrade = false;

                // True when any reported new item's itemId is missing from the stored items. For
                // example, stored {A, B} and new {B, C} gives true because of C.
                bool hasNewItems = false;
                foreach (XmlNode node in _newItems)
                {
                    bool containsNode = false;
                    string itemID = node.Attributes["itemId"].Value;
                    foreach (var item in RSConfiguration.Instance.Items)
                    {
                        if(item.ItemID == itemID)
                        {
                            containsNode = true;
                            break;
                        }
                    }

                    if(!containsNode)
                    {
                            hasNewItems = true;
                    }
                }

                if(hasNewItems)
                {
                    // The server's copy of the user data is fetched into a separate object with
                    // the same user ID. The local Instance is replaced only in the branch below
                    // that adopts it.
                    RSConfiguration config = new RSConfiguration();
                    config.CurrentUserID = RSConfiguration.Instance.CurrentUserID;
                    bool res = WSConnector.GetUserData(config);
                    if (!res)
                    {
                        MessageUtils.ShowErrorMessage("ConnectionError");
                        return;
                    }

                    bool containsInUserData = false;
                    List<ItemInfo> itemsForSaving = new List<ItemInfo>();
                    foreach (XmlNode node in _newItems)
                    {
                        bool containsNode = false;
                        string itemID = node.Attributes["itemId"].Value;
                        foreach (var item in config.Items)
                        {
                            if (item.ItemID == itemID)
                            {
                                // An item already on the server counts only if it was added on or
                                // after the server's last update date. This flag matters only when
                                // nothing needs saving.
                                if(item.DateAdded >= config.CurrentUserLastUpdateDate)
                                    containsInUserData = true;
                                containsNode = true;
                                break;
                            }
                        }
                        if(!containsNode)
                        {
                            // Only new items the server does not have are queued, dated now and
                            // without IsNewHardware.
                            itemsForSaving.Add(new ItemInfo() { ItemID = itemID, 
                                DateAdded = DateTime.Now, 
                                LocationID = node.Attributes["locationId"].Value});
                        }
                    }

                    if(itemsForSaving.Count > 0)
                    {
                        bool success = WSConnector.SaveUserData(config, itemsForSaving);
                        if (!success)
                        {
                            MessageUtils.ShowErrorMessage("ConnectionError");
                            return;
                        }

                        // Any newly saved item leads to the upgrade question.
                        ShowUpdateQuestion();
                    }
                    else
                    {
                        if (containsInUserData)
                        {
                            ShowUpdateQuestion();
                        }
                        else 
                        {
                            // No new and no recent items on the server, so the server's data
                            // becomes the local configuration and is saved.
                            RSConfiguration.Instance = config;
                            RSConfiguration.Save();
                            MessageUtils.ShowTextMessage("ScanCompletedTextMessage", "ScanComplete", "ScanCompletedTextMessageLinkWord");
                        }
                    }                    
                }
                else
                {
                    // Every reported new item is already stored locally, so the message depends
                    // only on whether the reply listed any new items.
                    if (_newItems.Count > 0)
                    {
                        MessageUtils.ShowTextMessage("ScanCompletedTextMessage", "ScanComplete", "ScanCompletedTextMessageLinkWord");
                    }
                    else
                    {
                        MessageUtils.ShowTextMessage("YourSystemIsUpToDateTextMessage", "ScanComplete");
                    }
                }

                // The mail is sent whenever the reply had new items and no earlier step returned.
                // It carries only each item's location ID and goes through Instance, which may be
                // the server copy adopted above.
                if (_newItems.Count > 0)
                {
                    List<ItemInfo>  newItemsForMail = new List<ItemInfo>();
                    foreach (XmlNode node in _newItems)
                    {
                        string itemID = node.Attributes["locationId"].Value;
                        newItemsForMail.Add(new ItemInfo { LocationID = itemID});
                    }

                    WSConnector.SendAlertsEmail(RSConfiguration.Instance, newItemsForMail, _sendAlertsMailWithUpgrade);
                }
            }
        }

        /// <summary>
        /// Yes to the first question opens the update link. No leads to a second question: No opens
        /// the link, and Yes sets the flag that goes with the alert mail.
        /// </summary>
        private void ShowUpdateQuestion()
        {
            if (MessageUtils.ShowQuestionMessage("NeedUpgradeTextMessage") == DialogResult.Yes)
                Utils.OpenUpdateLink();
            else 
                if (MessageUtils.ShowQuestionMessage("AreYouSure") == DialogResult.No)
                    Utils.OpenUpdateLink();
                else _sendAlertsMailWithUpgrade = true;            
        }

        /// <summary>
        /// Resets the timer and progress display, and cancels the scan only while it is running.
        /// </summary>
        private void Stop()
        {
            _stopwatch.Reset();
            progressBar.Value = 0;
            progress = 0;

            labelProcessing.Text = string.Empty;

            if (m_ScanInstance != null)
            {
                Cursor.Current = Cursors.WaitCursor;
                if (m_ScanInstance.ScanStatus == ScanStatus.Scanning)
                    m_ScanInstance.Cancel();
            }
        }


        #endregion

        private void textBoxEmail_TextChanged(object sender, EventArgs e)
        {
            // Hides the "Saved" note as soon as the email is edited, so the note only shows while
            // the shown settings match what was saved.
            labelSaved.Visible = false;
        }

        private void radioButtonAsNew_CheckedChanged(object sender, EventArgs e)
        {
            // Shared by all three radio buttons, so any change to the period hides the "Saved"
            // note.
            labelSaved.Visible = false;
        }

        private void linkLabelTellFriend_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {            
            // The using block disposes the modal dialog once it closes.
            using (Form frm = new RecommendForm())
                frm.ShowDialog(Program.MainForm);
        }

        private void MainForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Cancels a running scan so it does not keep raising events into a closing form.
            Stop();            
        }

        private void linkLabelUnsibscribe_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            // Needs two confirmations. Only after the service accepts the request is the local
            // configuration deleted and the form closed, and a failure deletes nothing.
            if (MessageUtils.ShowQuestionMessage("StopNotifications") == DialogResult.Yes)
            {
                if (MessageUtils.ShowQuestionMessage("StopNotificationsAreYouSure") == DialogResult.Yes)
                {
                    bool res = WSConnector.Unsibscribe(RSConfiguration.Instance);
                    if (!res)
                    {
                        MessageUtils.ShowErrorMessage("ConnectionError");
                    }
                    else
                    {
                        RSConfiguration.Delete();
                        Close();
                    }
                }                
            }
        }

    }
}
