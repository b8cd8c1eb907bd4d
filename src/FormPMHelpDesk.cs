/*
 * Windows Forms help desk tool that lists users from Active Directory and sends a reset request
 * for each chosen user to a provisioning web service. At load the form reads service addresses, a
 * dotted domain path and an OU name from application settings, turns the path and OU into an LDAP
 * path in GetLDAPPath, and fills a sorted list of "account (name)" entries. The operator copies
 * account names into a second list; the reset button joins each one to the domain path text, sends
 * a request through ServiceHelper, and logs each outcome in the results list, while
 * ProcessResponse shows failure details. Typing in the service address box rewrites the config
 * file so the next start offers that address first. Directory queries and service calls are made
 * on the UI thread, so ShowStatus repaints by hand to keep progress visible.
 */
using System;
using System.Threading;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.IO;
using System.Security.Principal;
using System.Reflection;
using System.Xml;
using Microsoft.Win32;
using System.DirectoryServices;
using System.Configuration;
using PMHelpDesk.ProvisionServices;

namespace PMHelpDesk
{
    /// <summary>
    /// PMHelpDesk
    /// </summary>
    /// 
    public class FormPMHelpDesk : System.Windows.Forms.Form
    {
        private const int kSplashUpdateInterval_ms = 200;
        private const int kMinAmountOfSplashTime_ms = 5000;


        private System.Windows.Forms.Panel panelCommands;
        private System.Windows.Forms.MainMenu mainMenu;
        private System.Windows.Forms.MenuItem menuItem1;
        private System.Windows.Forms.MenuItem menuItem9;
        private System.Windows.Forms.TextBox textBoxStatus;
        private System.Windows.Forms.ContextMenu contextMenu;
        private System.Windows.Forms.MenuItem menuItemClear;
        private System.Windows.Forms.MenuItem menuItem3;
        private System.Windows.Forms.Button buttonResetUser;
        /// <summary>
        /// Set from the registry at load; stays null when the key or its value cannot be read,
        /// because that exception is swallowed.
        /// </summary>
        private String installdir;
        private Button BTN_ADTest;
        private ListBox LST_ADUsers;
        private Button BTN_LookupADUser;
        private ComboBox comboBoxURL;
        private Label labelProvisionSrv;
        private TextBox textBoxPsoId;
        private Label labelPsoId;
        private GroupBox GRP_ADFilter;
        private TextBox TXT_SchemaPath;
        private CheckBox CHK_ADScemaPath;
        private Label LBL_SchemaPath;
        private Label LBL_CustomRootOU;
        private TextBox TXT_CustomRootOU;
        private CheckBox CHK_CustomRootOU;
        private MenuItem menuItem4;
        private MenuItem menuItem5;		
	 	private GroupBox GRP_PMSettings;
        /// <summary>
        /// Holds bare account names, without the display name shown in the source list; the reset
        /// loop prefixes each one with the domain path text.
        /// </summary>
        private ListBox LST_ADUsersSel;
        private Button BTN_ADSelSgl;
        private Button BTN_ADSelAll;
        private Button BTN_ADRemSgl;
        private Button BTN_ADRemAll;
        private GroupBox GRP_ADUsers;
        private GroupBox GRP_SessionDetails;
        private GroupBox GRP_Results;
        private ListBox LST_Results;
        private MenuItem menuItem2;
        private System.ComponentModel.IContainer components;

        /// <summary>
        /// PMHelpDesk
        /// </summary>
        /// 
        public FormPMHelpDesk()
        {
            //
            // Required for Windows Form Designer support
            //

            InitializeComponent();

            // Splash screen part
            Thread s = new Thread(new ThreadStart(this.DoSplash));
            // The splash form runs its own modal loop on this thread while the constructor waits
            // on the UI thread.
            s.Start();
            Thread.Sleep(3000);
			// The constructor blocks for about four seconds in all: three with the splash shown,
			// then one more after the splash thread is ended, before Application.Run can show this
			// form.
			s.Abort();
            Thread.Sleep(1000);

        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// 
        protected override void Dispose(bool disposing)
        {
            // Components are released only on an explicit Dispose; the finalizer path skips them
            // and goes straight to the base class.
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }

            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor
        /// </summary>
        /// 
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormPMHelpDesk));
            this.panelCommands = new System.Windows.Forms.Panel();
            this.buttonResetUser = new System.Windows.Forms.Button();
            this.BTN_LookupADUser = new System.Windows.Forms.Button();
            this.mainMenu = new System.Windows.Forms.MainMenu(this.components);
            this.menuItem1 = new System.Windows.Forms.MenuItem();
            this.menuItem4 = new System.Windows.Forms.MenuItem();
            this.menuItem9 = new System.Windows.Forms.MenuItem();
            this.menuItem2 = new System.Windows.Forms.MenuItem();
            this.menuItem5 = new System.Windows.Forms.MenuItem();
            this.textBoxStatus = new System.Windows.Forms.TextBox();
            this.contextMenu = new System.Windows.Forms.ContextMenu();
            this.menuItemClear = new System.Windows.Forms.MenuItem();
            this.menuItem3 = new System.Windows.Forms.MenuItem();
            this.labelPsoId = new System.Windows.Forms.Label();
            this.textBoxPsoId = new System.Windows.Forms.TextBox();
            this.labelProvisionSrv = new System.Windows.Forms.Label();
            this.comboBoxURL = new System.Windows.Forms.ComboBox();
            this.LST_ADUsers = new System.Windows.Forms.ListBox();
            this.BTN_ADTest = new System.Windows.Forms.Button();
            this.GRP_ADFilter = new System.Windows.Forms.GroupBox();
            this.LBL_CustomRootOU = new System.Windows.Forms.Label();
            this.TXT_CustomRootOU = new System.Windows.Forms.TextBox();
            this.CHK_CustomRootOU = new System.Windows.Forms.CheckBox();
            this.LBL_SchemaPath = new System.Windows.Forms.Label();
            this.TXT_SchemaPath = new System.Windows.Forms.TextBox();
            this.CHK_ADScemaPath = new System.Windows.Forms.CheckBox();
            this.GRP_PMSettings = new System.Windows.Forms.GroupBox();
            this.LST_ADUsersSel = new System.Windows.Forms.ListBox();
            this.BTN_ADSelSgl = new System.Windows.Forms.Button();
            this.BTN_ADSelAll = new System.Windows.Forms.Button();
            this.BTN_ADRemSgl = new System.Windows.Forms.Button();
            this.BTN_ADRemAll = new System.Windows.Forms.Button();
            this.GRP_ADUsers = new System.Windows.Forms.GroupBox();
            this.GRP_SessionDetails = new System.Windows.Forms.GroupBox();
            this.GRP_Results = new System.Windows.Forms.GroupBox();
            this.LST_Results = new System.Windows.Forms.ListBox();
            this.panelCommands.SuspendLayout();
            this.GRP_ADFilter.SuspendLayout();
            this.GRP_PMSettings.SuspendLayout();
            this.GRP_ADUsers.SuspendLayout();
            this.GRP_SessionDetails.SuspendLayout();
            this.GRP_Results.SuspendLayout();
            this.SuspendLayout();
            // 
            // panelCommands
            // 
            this.panelCommands.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.panelCommands.BackColor = System.Drawing.SystemColors.Info;
            this.panelCommands.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.panelCommands.Controls.Add(this.buttonResetUser);
            this.panelCommands.Controls.Add(this.BTN_LookupADUser);
            this.panelCommands.Location = new System.Drawing.Point(7, 148);
            this.panelCommands.Name = "panelCommands";
            this.panelCommands.Size = new System.Drawing.Size(563, 40);
            this.panelCommands.TabIndex = 1;
            // 
            // buttonResetUser
            // 
            this.buttonResetUser.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.buttonResetUser.Location = new System.Drawing.Point(351, 8);
            this.buttonResetUser.Name = "buttonResetUser";
            this.buttonResetUser.Size = new System.Drawing.Size(200, 23);
            this.buttonResetUser.TabIndex = 1;
            this.buttonResetUser.Text = "R&eset User Data";
            this.buttonResetUser.Click += new System.EventHandler(this.buttonResetUser_Click);
            // 
            // BTN_LookupADUser
            // 
            this.BTN_LookupADUser.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.BTN_LookupADUser.Location = new System.Drawing.Point(8, 8);
            this.BTN_LookupADUser.Name = "BTN_LookupADUser";
            this.BTN_LookupADUser.Size = new System.Drawing.Size(200, 23);
            this.BTN_LookupADUser.TabIndex = 0;
            this.BTN_LookupADUser.Text = "&Refresh User List";
            this.BTN_LookupADUser.UseVisualStyleBackColor = false;
            this.BTN_LookupADUser.Click += new System.EventHandler(this.BTN_LookupADUser_Click);
            // 
            // mainMenu
            // 
            this.mainMenu.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
            this.menuItem1,
            this.menuItem9});
            // 
            // menuItem1
            // 
            this.menuItem1.Index = 0;
            this.menuItem1.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
            this.menuItem4});
            this.menuItem1.Text = "&File";
            // 
            // menuItem4
            // 
            this.menuItem4.Index = 0;
            this.menuItem4.Text = "E&xit";
            this.menuItem4.Click += new System.EventHandler(this.menuItem4_Click);
            // 
            // menuItem9
            // 
            this.menuItem9.Index = 1;
            this.menuItem9.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
            this.menuItem2,
            this.menuItem5});
            this.menuItem9.Text = "&Help";
            // 
            // menuItem2
            // 
            this.menuItem2.Index = 0;
            this.menuItem2.Text = "&Help";
            this.menuItem2.Click += new System.EventHandler(this.menuItem2_Click);
            // 
            // menuItem5
            // 
            this.menuItem5.Index = 1;
            this.menuItem5.Text = "&About";
            this.menuItem5.Click += new System.EventHandler(this.menuItem5_Click);
            // 
            // textBoxStatus
            // 
            this.textBoxStatus.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.textBoxStatus.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.textBoxStatus.Location = new System.Drawing.Point(0, 563);
            this.textBoxStatus.Name = "textBoxStatus";
            this.textBoxStatus.ReadOnly = true;
            this.textBoxStatus.Size = new System.Drawing.Size(601, 20);
            this.textBoxStatus.TabIndex = 3;
            // 
            // menuItemClear
            // 
            this.menuItemClear.Index = -1;
            this.menuItemClear.Text = "";
            // 
            // menuItem3
            // 
            this.menuItem3.Index = -1;
            this.menuItem3.Text = "";
            // 
            // labelPsoId
            // 
            this.labelPsoId.Location = new System.Drawing.Point(14, 19);
            this.labelPsoId.Name = "labelPsoId";
            this.labelPsoId.Size = new System.Drawing.Size(72, 16);
            this.labelPsoId.TabIndex = 3;
            this.labelPsoId.Text = "User FQDN:";
            this.labelPsoId.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // textBoxPsoId
            // 
            this.textBoxPsoId.Enabled = false;
            this.textBoxPsoId.Location = new System.Drawing.Point(92, 18);
            this.textBoxPsoId.Name = "textBoxPsoId";
            this.textBoxPsoId.Size = new System.Drawing.Size(220, 20);
            this.textBoxPsoId.TabIndex = 0;
            // 
            // labelProvisionSrv
            // 
            this.labelProvisionSrv.Location = new System.Drawing.Point(7, 16);
            this.labelProvisionSrv.Name = "labelProvisionSrv";
            this.labelProvisionSrv.Size = new System.Drawing.Size(120, 16);
            this.labelProvisionSrv.TabIndex = 1;
            this.labelProvisionSrv.Text = "Provision service URL: ";
            this.labelProvisionSrv.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // comboBoxURL
            // 
            this.comboBoxURL.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.comboBoxURL.Location = new System.Drawing.Point(127, 14);
            this.comboBoxURL.Name = "comboBoxURL";
            this.comboBoxURL.Size = new System.Drawing.Size(442, 21);
            this.comboBoxURL.TabIndex = 0;
            // 
            // LST_ADUsers
            // 
            this.LST_ADUsers.FormattingEnabled = true;
            this.LST_ADUsers.Location = new System.Drawing.Point(7, 19);
            this.LST_ADUsers.Name = "LST_ADUsers";
            this.LST_ADUsers.Size = new System.Drawing.Size(210, 121);
            this.LST_ADUsers.Sorted = true;
            this.LST_ADUsers.TabIndex = 0;
            // 
            // BTN_ADTest
            // 
            this.BTN_ADTest.Location = new System.Drawing.Point(438, 88);
            this.BTN_ADTest.Name = "BTN_ADTest";
            this.BTN_ADTest.Size = new System.Drawing.Size(132, 23);
            this.BTN_ADTest.TabIndex = 4;
            this.BTN_ADTest.Text = "Test AD Connection";
            this.BTN_ADTest.UseVisualStyleBackColor = true;
            this.BTN_ADTest.Click += new System.EventHandler(this.BTN_ADTest_Click);
            // 
            // GRP_ADFilter
            // 
            this.GRP_ADFilter.Controls.Add(this.LBL_CustomRootOU);
            this.GRP_ADFilter.Controls.Add(this.TXT_CustomRootOU);
            this.GRP_ADFilter.Controls.Add(this.BTN_ADTest);
            this.GRP_ADFilter.Controls.Add(this.CHK_CustomRootOU);
            this.GRP_ADFilter.Controls.Add(this.LBL_SchemaPath);
            this.GRP_ADFilter.Controls.Add(this.TXT_SchemaPath);
            this.GRP_ADFilter.Controls.Add(this.CHK_ADScemaPath);
            this.GRP_ADFilter.Location = new System.Drawing.Point(8, 209);
            this.GRP_ADFilter.Name = "GRP_ADFilter";
            this.GRP_ADFilter.Size = new System.Drawing.Size(586, 124);
            this.GRP_ADFilter.TabIndex = 18;
            this.GRP_ADFilter.TabStop = false;
            this.GRP_ADFilter.Text = "Active Directory Filter";
            // 
            // LBL_CustomRootOU
            // 
            this.LBL_CustomRootOU.AutoSize = true;
            this.LBL_CustomRootOU.Location = new System.Drawing.Point(7, 93);
            this.LBL_CustomRootOU.Name = "LBL_CustomRootOU";
            this.LBL_CustomRootOU.Size = new System.Drawing.Size(87, 13);
            this.LBL_CustomRootOU.TabIndex = 6;
            this.LBL_CustomRootOU.Text = "Custom Root OU";
            // 
            // TXT_CustomRootOU
            // 
            this.TXT_CustomRootOU.Enabled = false;
            this.TXT_CustomRootOU.Location = new System.Drawing.Point(102, 90);
            this.TXT_CustomRootOU.Name = "TXT_CustomRootOU";
            this.TXT_CustomRootOU.Size = new System.Drawing.Size(330, 20);
            this.TXT_CustomRootOU.TabIndex = 3;
            // 
            // CHK_CustomRootOU
            // 
            this.CHK_CustomRootOU.AutoSize = true;
            this.CHK_CustomRootOU.Location = new System.Drawing.Point(10, 67);
            this.CHK_CustomRootOU.Name = "CHK_CustomRootOU";
            this.CHK_CustomRootOU.Size = new System.Drawing.Size(140, 17);
            this.CHK_CustomRootOU.TabIndex = 2;
            this.CHK_CustomRootOU.Text = "Specify Object Category";
            this.CHK_CustomRootOU.UseVisualStyleBackColor = true;
            this.CHK_CustomRootOU.CheckedChanged += new System.EventHandler(this.CHK_CustomRootOU_CheckedChanged);
            // 
            // LBL_SchemaPath
            // 
            this.LBL_SchemaPath.AutoSize = true;
            this.LBL_SchemaPath.Location = new System.Drawing.Point(7, 45);
            this.LBL_SchemaPath.Name = "LBL_SchemaPath";
            this.LBL_SchemaPath.Size = new System.Drawing.Size(89, 13);
            this.LBL_SchemaPath.TabIndex = 5;
            this.LBL_SchemaPath.Text = "AD Schema Path";
            // 
            // TXT_SchemaPath
            // 
            this.TXT_SchemaPath.Enabled = false;
            this.TXT_SchemaPath.Location = new System.Drawing.Point(102, 42);
            this.TXT_SchemaPath.Name = "TXT_SchemaPath";
            this.TXT_SchemaPath.Size = new System.Drawing.Size(330, 20);
            this.TXT_SchemaPath.TabIndex = 1;
            // 
            // CHK_ADScemaPath
            // 
            this.CHK_ADScemaPath.AutoSize = true;
            this.CHK_ADScemaPath.Location = new System.Drawing.Point(10, 19);
            this.CHK_ADScemaPath.Name = "CHK_ADScemaPath";
            this.CHK_ADScemaPath.Size = new System.Drawing.Size(164, 17);
            this.CHK_ADScemaPath.TabIndex = 0;
            this.CHK_ADScemaPath.Text = "Specify Active Directory Path";
            this.CHK_ADScemaPath.UseVisualStyleBackColor = true;
            this.CHK_ADScemaPath.CheckedChanged += new System.EventHandler(this.CHK_ADScemaPath_CheckedChanged);
            // 
            // GRP_PMSettings
            // 
            this.GRP_PMSettings.Controls.Add(this.comboBoxURL);
            this.GRP_PMSettings.Controls.Add(this.labelProvisionSrv);
            this.GRP_PMSettings.Location = new System.Drawing.Point(8, 339);
            this.GRP_PMSettings.Name = "GRP_PMSettings";
            this.GRP_PMSettings.Size = new System.Drawing.Size(586, 45);
            this.GRP_PMSettings.TabIndex = 19;
            this.GRP_PMSettings.TabStop = false;
            this.GRP_PMSettings.Text = "Obrotro Password Manager Service Settings";
            // 
            // LST_ADUsersSel
            // 
            this.LST_ADUsersSel.FormattingEnabled = true;
            this.LST_ADUsersSel.Location = new System.Drawing.Point(360, 19);
            this.LST_ADUsersSel.Name = "LST_ADUsersSel";
            this.LST_ADUsersSel.Size = new System.Drawing.Size(210, 121);
            this.LST_ADUsersSel.TabIndex = 5;
            this.LST_ADUsersSel.Tag = "User List";
            // 
            // BTN_ADSelSgl
            // 
            this.BTN_ADSelSgl.Location = new System.Drawing.Point(233, 19);
            this.BTN_ADSelSgl.Name = "BTN_ADSelSgl";
            this.BTN_ADSelSgl.Size = new System.Drawing.Size(113, 25);
            this.BTN_ADSelSgl.TabIndex = 1;
            this.BTN_ADSelSgl.Text = "&Add >>";
            this.BTN_ADSelSgl.UseVisualStyleBackColor = true;
            this.BTN_ADSelSgl.Click += new System.EventHandler(this.BTN_ADSelSgl_Click);
            // 
            // BTN_ADSelAll
            // 
            this.BTN_ADSelAll.Location = new System.Drawing.Point(233, 50);
            this.BTN_ADSelAll.Name = "BTN_ADSelAll";
            this.BTN_ADSelAll.Size = new System.Drawing.Size(113, 25);
            this.BTN_ADSelAll.TabIndex = 2;
            this.BTN_ADSelAll.Text = "Add ALL >>";
            this.BTN_ADSelAll.UseVisualStyleBackColor = true;
            this.BTN_ADSelAll.Click += new System.EventHandler(this.BTN_ADSelAll_Click);
            // 
            // BTN_ADRemSgl
            // 
            this.BTN_ADRemSgl.Location = new System.Drawing.Point(233, 81);
            this.BTN_ADRemSgl.Name = "BTN_ADRemSgl";
            this.BTN_ADRemSgl.Size = new System.Drawing.Size(113, 25);
            this.BTN_ADRemSgl.TabIndex = 3;
            this.BTN_ADRemSgl.Text = "<< &Remove";
            this.BTN_ADRemSgl.UseVisualStyleBackColor = true;
            this.BTN_ADRemSgl.Click += new System.EventHandler(this.BTN_ADRemSgl_Click);
            // 
            // BTN_ADRemAll
            // 
            this.BTN_ADRemAll.Location = new System.Drawing.Point(233, 112);
            this.BTN_ADRemAll.Name = "BTN_ADRemAll";
            this.BTN_ADRemAll.Size = new System.Drawing.Size(113, 25);
            this.BTN_ADRemAll.TabIndex = 4;
            this.BTN_ADRemAll.Text = "<< Remove ALL";
            this.BTN_ADRemAll.UseVisualStyleBackColor = true;
            this.BTN_ADRemAll.Click += new System.EventHandler(this.BTN_ADRemAll_Click);
            // 
            // GRP_ADUsers
            // 
            this.GRP_ADUsers.Controls.Add(this.LST_ADUsersSel);
            this.GRP_ADUsers.Controls.Add(this.BTN_ADRemAll);
            this.GRP_ADUsers.Controls.Add(this.LST_ADUsers);
            this.GRP_ADUsers.Controls.Add(this.BTN_ADRemSgl);
            this.GRP_ADUsers.Controls.Add(this.panelCommands);
            this.GRP_ADUsers.Controls.Add(this.BTN_ADSelAll);
            this.GRP_ADUsers.Controls.Add(this.BTN_ADSelSgl);
            this.GRP_ADUsers.Location = new System.Drawing.Point(8, 4);
            this.GRP_ADUsers.Name = "GRP_ADUsers";
            this.GRP_ADUsers.Size = new System.Drawing.Size(586, 199);
            this.GRP_ADUsers.TabIndex = 25;
            this.GRP_ADUsers.TabStop = false;
            this.GRP_ADUsers.Text = "Active Directory User Selection";
            // 
            // GRP_SessionDetails
            // 
            this.GRP_SessionDetails.Controls.Add(this.textBoxPsoId);
            this.GRP_SessionDetails.Controls.Add(this.labelPsoId);
            this.GRP_SessionDetails.Location = new System.Drawing.Point(8, 388);
            this.GRP_SessionDetails.Name = "GRP_SessionDetails";
            this.GRP_SessionDetails.Size = new System.Drawing.Size(586, 48);
            this.GRP_SessionDetails.TabIndex = 27;
            this.GRP_SessionDetails.TabStop = false;
            this.GRP_SessionDetails.Text = "Session Details";
            // 
            // GRP_Results
            // 
            this.GRP_Results.Controls.Add(this.LST_Results);
            this.GRP_Results.Location = new System.Drawing.Point(8, 442);
            this.GRP_Results.Name = "GRP_Results";
            this.GRP_Results.Size = new System.Drawing.Size(586, 111);
            this.GRP_Results.TabIndex = 29;
            this.GRP_Results.TabStop = false;
            this.GRP_Results.Text = "Results";
            // 
            // LST_Results
            // 
            this.LST_Results.FormattingEnabled = true;
            this.LST_Results.Location = new System.Drawing.Point(10, 16);
            this.LST_Results.Name = "LST_Results";
            this.LST_Results.Size = new System.Drawing.Size(559, 82);
            this.LST_Results.TabIndex = 0;
            // 
            // FormPMHelpDesk
            // 
            this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
            this.ClientSize = new System.Drawing.Size(601, 583);
            this.Controls.Add(this.GRP_Results);
            this.Controls.Add(this.GRP_SessionDetails);
            this.Controls.Add(this.GRP_ADUsers);
            this.Controls.Add(this.GRP_PMSettings);
            this.Controls.Add(this.GRP_ADFilter);
            this.Controls.Add(this.textBoxStatus);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.Fixed3D;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.Menu = this.mainMenu;
            this.Name = "FormPMHelpDesk";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Obrotro Password Manager HelpDesk Utility";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.FormPMHelpDesk_FormClosed);
            this.Load += new System.EventHandler(this.FormPMHelpDesk_Load);
            this.panelCommands.ResumeLayout(false);
            this.GRP_ADFilter.ResumeLayout(false);
            this.GRP_ADFilter.PerformLayout();
            this.GRP_PMSettings.ResumeLayout(false);
            this.GRP_ADUsers.ResumeLayout(false);
            this.GRP_SessionDetails.ResumeLayout(false);
            this.GRP_SessionDetails.PerformLayout();
            this.GRP_Results.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion

        /// <summary>
        /// The main entry point for the application.
        /// </summary>
        /// 
        [STAThread]
        static void Main()
        {
            // STAThread is needed for the Windows Forms message loop; Run returns when this form
            // closes.
            System.Windows.Forms.Application.Run(new FormPMHelpDesk());
        }

        // ----------------------------------------

        private void ShowStatus(string status)
        {
            textBoxStatus.Text = status;
            // Refresh forces an immediate repaint; the reset loop and the directory queries keep
            // the UI thread busy, so without it the status text would stay stale until the work
            // ended.
            this.Refresh();
        }

        // ----------------------------------------

        private void ProcessResponse(ResponseType response)
        {

            const string title = "Obrotro Password Manager HelpDesk";

            // Any non-success status builds one error dialog and returns, so none of the per-type
            // branches below run for a failure.
            if (response.status != ResultType.success)
            {
                string message = "Error!" + Environment.NewLine;

                if (response.errorSpecified == true)
                    message += response.error + Environment.NewLine;

                // Each error code gets its symbolic name appended when it parses as a known
                // number; for example "103" adds "UserNotFound", and an unknown or non-numeric
                // code adds nothing.
                if (response.errorMessage != null)
                    foreach (string error in response.errorMessage)
                        message += " " + error + "  " + GetErrorMsgString(error) + Environment.NewLine;

                MessageBox.Show(message, title, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            // ------------------
            // List Targets Response
            if (response.GetType() == typeof(ListTargetsResponseType))
            {
                // Each branch compares the exact runtime type, so a subclass of one of these types
                // matches none of them. A reset response matches no branch either, so a successful
                // reset shows no dialog here.
                return;
            }
            // ------------------
            // List Applications Response
            else if (response.GetType() == typeof(LookupApplicationsResponseType))
            {
                return;
            }
            // ------------------
            // Lookup Response
            else if (response.GetType() == typeof(LookupResponseType))
            {
                return;
            }
            // ------------------
            // Add Response
            else if (response.GetType() == typeof(AddResponseType))
            {
                // Add success reads the new object's identifier from the nested pso element and
                // shows it.
                string strMsg = "Success!" + Environment.NewLine;

                strMsg += "psoID = " + ((AddResponseType)response).pso.psoID.ID;

                MessageBox.Show(strMsg, "AddResponse",
                    MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            // ------------------
            // Modify Response
            else if (response.GetType() == typeof(ModifyResponseType))
            {
                string strMsg = "Success!" + Environment.NewLine;

                strMsg += "requestID = " + ((ModifyResponseType)response).requestID;

                MessageBox.Show(strMsg, "ModifyResponse",
                    MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            // ------------------
            // Batch Response
            else if (response.GetType() == typeof(BatchResponseType))
            {
                return;
            }
            // ------------------
            // Delete Response
            else if (response.GetType() == typeof(ResponseType))
            {
                // Only a response whose runtime type is exactly the base type reaches this branch.
                string strMsg = "Success!" + Environment.NewLine;

                strMsg += "requestID = " + response.requestID;

                MessageBox.Show(strMsg, "DeleteResponse",
                    MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
        }

        // ----------------------------------------

        private void buttonResetUser_Click(object sender, System.EventArgs e)
        {
            Cursor.Current = Cursors.WaitCursor;
            int n;
            // Used as a flag: set to 1 on any failure, never incremented, so it tells whether some
            // user failed, not how many.
            int errorcount = 0;
            LST_Results.Items.Clear();
            // An empty selection shows an error and returns before any request is built.
            if (LST_ADUsersSel.Items.Count < 1)
            {
                MessageBox.Show("No Selections have been made. Please select a user or users from the Active Directory list and press Add.", "Obrotro Password Manager HelpDesk", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            for (n = 0; n < LST_ADUsersSel.Items.Count; n++)
            {
                string psoId = TXT_SchemaPath.Text + "\\";
                psoId = psoId + LST_ADUsersSel.Items[n].ToString();

                {
                    //-------Reset a User------//
                    ShowStatus("Creating ResetRequest ...");
                    String resultLine;
                    // A new helper is built for each user, so an address typed mid-run in the URL
                    // box would apply to the users that follow.
                    ServiceHelper sh = new ServiceHelper(comboBoxURL.Text, UseNTLMAuthSvc);
                    ResetRequestType reqReset = sh.CreateResetRequest(psoId, ExecutionMode);

                    // Call Provision Service

                    resultLine = "Processing Username: " + psoId + "...";
                    ShowStatus(resultLine);
                    LST_Results.Items.Add(resultLine);

                    ShowStatus("Sending ResetRequest ...");
                    // A null result, or a response whose status is not success, is listed and
                    // counted as an error; ProcessResponse shows a failure's own error dialog.
                    ResetResponseType respReset = (ResetResponseType)sh.DoRequest(reqReset);
                    // A null response counts as a failure without a dialog; a non-success response
                    // is both logged here and passed to ProcessResponse, which shows its error
                    // details.
                    if (respReset != null && respReset.status == ResultType.success)
                    {
                        ShowStatus("Receiving ResetResponse ...");
                        resultLine = "Processing Successful: " + psoId + "...";
                        ShowStatus(resultLine);
                        LST_Results.Items.Add(resultLine);
                        ProcessResponse(respReset);
                    }
                    else
                    {
                        resultLine = "Processing ERROR: " + psoId + "...";
                        ShowStatus(resultLine);
                        LST_Results.Items.Add(resultLine);
                        errorcount = 1;
                        if (respReset != null)
                            ProcessResponse(respReset);
                    }
                    //-------End Reset a User------
                }
            }
            // Every user is tried even after a failure; the summary dialog then reports whether
            // any failed.
            Cursor.Current = Cursors.Default;
            if (errorcount == 0)
            {
                MessageBox.Show("Processing Complete. No Errors occurred.", "Obrotro Password Manager HelpDesk", MessageBoxButtons.OK, MessageBoxIcon.Information);
                ShowStatus("Completed.");
                // The selection list is cleared in both outcomes, so failed users must be added
                // again before a retry.
                LST_ADUsersSel.Items.Clear();
            }
            else
            {
                MessageBox.Show("Processing is complete, but Errors occurred. Please check the results window for a list of errors that may have occurred.", "Obrotro Password Manager HelpDesk", MessageBoxButtons.OK, MessageBoxIcon.Error);
                ShowStatus("Completed with errors!.");
                LST_ADUsersSel.Items.Clear();
            }
        }
        public string GetLDAPPath(string strSchema)
        {
            string[] strPathPieces;
            string strCustPath;


            // Each dot-separated part becomes a dc component, in order; an empty input gives a
            // single part and so "dc=".
            strPathPieces = strSchema.Split('.');

            strCustPath = "";

            for (int n = 0; n < strPathPieces.GetLength(0); n++)
            {
                if (strCustPath == "")
                {
                    strCustPath = strCustPath + "dc=" + strPathPieces[n];
                }
                else
                {
                    strCustPath = strCustPath + "," + "dc=" + strPathPieces[n];
                }
            }
            string strPath;
            string strSubPath = "";
            strPath = "";

            // The OU text is applied even while its check box is clear, because the box only
            // enables or disables the text field.
            if (TXT_CustomRootOU.Text != "")
            {
                strSubPath = "OU=" + TXT_CustomRootOU.Text;
                strPath = "LDAP://" + strSubPath + "," + strCustPath;
            }
            if (CHK_CustomRootOU.Checked == true)
            {
                if (TXT_CustomRootOU.Text != "")
                {

                    strSubPath = "OU=" + TXT_CustomRootOU.Text;
                    strPath = "LDAP://" + strSubPath + "," + strCustPath;
                }
            }
            else if (CHK_ADScemaPath.Checked == true)
                strPath = "LDAP://" + strSchema;
            return strPath;

        }

        /// <summary>
        /// Checks that the directory can be reached by running one user search against the computed
        /// path. DirectoryEntry binds lazily, so connection failures usually surface at FindOne
        /// rather than at construction. The cursor is reset to the arrow on every exit path.
        /// </summary>
        private void BTN_ADTest_Click(object sender, EventArgs e)
        {
            this.Cursor = Cursors.WaitCursor;
            string strPath = GetLDAPPath(TXT_SchemaPath.Text);

            DirectoryEntry DE = null;

            try
            {
                DE = new DirectoryEntry(strPath);
            }
            catch (System.Runtime.InteropServices.COMException ce)
            {
                MessageBox.Show("Couldnt connect to the specified Active Directory Path" + "\nError = " + ce.Message + ce.InnerException, "Obrotro Password Manager HelpDesk", MessageBoxButtons.OK, MessageBoxIcon.Error);
                this.Cursor = Cursors.Arrow;
                return;
            }

            DirectorySearcher dsFilter = new DirectorySearcher(DE);

            // A size limit of 0 leaves the server default in force; a nonzero page size asks for
            // paged results, so searches can return more than one server page.
            dsFilter.SizeLimit = 0;
            dsFilter.PageSize = 1000;

            try
            {
                // The client waits at most 60 seconds for the search.
                dsFilter.ClientTimeout = new TimeSpan(0, 0, 60);
            }
            catch (System.Exception ex)
            {
                MessageBox.Show("Error = " + ex.Message + ex.InnerException, "Obrotro Password Manager HelpDesk", MessageBoxButtons.OK, MessageBoxIcon.Error);
                this.Cursor = Cursors.Arrow;
                return;
            }
            dsFilter.Filter = "(objectCategory=user)";

            try
            {
                // The result is discarded; reaching the next line without an exception is the
                // success test.
                dsFilter.FindOne();
                MessageBox.Show("Successfuly connected to Active Directory", "Obrotro Password Manager HelpDesk", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            catch (System.Runtime.InteropServices.COMException ce)
            {
                MessageBox.Show("Couldnt connect to Active Directory" + "\nError = " + ce.Message + ce.InnerException, "Obrotro Password Manager HelpDesk", MessageBoxButtons.OK, MessageBoxIcon.Error);
                this.Cursor = Cursors.Arrow;
                return;
            }
            catch (System.Exception ex)
            {
                MessageBox.Show("Error = " + ex.Message + ex.InnerException, "Obrotro Password Manager HelpDesk", MessageBoxButtons.OK, MessageBoxIcon.Error);

                this.Cursor = Cursors.Arrow;
                return;
            }
            this.Cursor = Cursors.Arrow;
        }

        /// <summary>
        /// Refills the source user list from the directory. BeginUpdate is matched by EndUpdate on
        /// every exit path, including each error return, so the list does not stay frozen. An
        /// exception part way through the results leaves the entries already added in the list.
        /// </summary>
        private void populate_AD_List()
        {
            this.Cursor = Cursors.WaitCursor;
            LST_ADUsers.Items.Clear();

            LST_ADUsers.BeginUpdate();

            string strPath = GetLDAPPath(TXT_SchemaPath.Text);

            DirectoryEntry DE = null;

            try
            {
                DE = new DirectoryEntry(strPath);
            }
            catch (System.Runtime.InteropServices.COMException ce)
            {
                MessageBox.Show("Couldnt connect to the specified Active Directory Path" + "\nError = " + ce.Message + ce.InnerException, "Obrotro Password Manager HelpDesk", MessageBoxButtons.OK, MessageBoxIcon.Error);
                this.Cursor = Cursors.Arrow;
                LST_ADUsers.EndUpdate();
                return;
            }

            DirectorySearcher dsFilter = new DirectorySearcher(DE);

            dsFilter.SizeLimit = 0;
            dsFilter.PageSize = 1000;

            try
            {
                dsFilter.ClientTimeout = new TimeSpan(0, 0, 60);
            }
            catch (System.Exception ex)
            {
                MessageBox.Show("Error = " + ex.Message + ex.InnerException, "Obrotro Password Manager HelpDesk");
                this.Cursor = Cursors.Arrow;
                LST_ADUsers.EndUpdate();
                return;
            }

            dsFilter.Filter = "(objectCategory=user)";
            // Overwrites the filter set on the line above, so only person objects of class user
            // are returned.
            dsFilter.Filter = "(&(objectCategory=person)(objectClass=user))";
            string accountName, entryName;

            try
            {
                // The using block disposes the result collection once the loop ends or throws.
                using (SearchResultCollection searchResults = dsFilter.FindAll())
                foreach (SearchResult searchResult in searchResults)
                {
                    ResultPropertyCollection resultPropertyCollection = searchResult.Properties;

                    // Indexing the first value throws if an entry has no samaccountname; the
                    // general catch below reports it and stops the fill.
                    accountName = resultPropertyCollection["samaccountname"][0] + " (";
                    entryName = searchResult.GetDirectoryEntry().Name;
                    // Drops the first three characters of the entry's relative name, so a name
                    // such as "CN=User One" becomes "User One" and the list shows "user1 (User
                    // One)".
                    entryName = entryName.Remove(0, 3);
                    entryName = accountName + entryName + ")";
                    LST_ADUsers.Items.Add(entryName);
                }
            }
            catch (System.Runtime.InteropServices.COMException ce)
            {
                MessageBox.Show("Couldnt connect to Active Directory" + "\nError = " + ce.Message + ce.InnerException, "Obrotro Password Manager HelpDesk", MessageBoxButtons.OK, MessageBoxIcon.Error);
                this.Cursor = Cursors.Arrow;
                LST_ADUsers.EndUpdate();
                return;
            }
            catch (System.Exception ex)
            {
                MessageBox.Show("Error = " + ex.Message + ex.InnerException, "Obrotro Password Manager HelpDesk", MessageBoxButtons.OK, MessageBoxIcon.Error);
                this.Cursor = Cursors.Arrow;
                LST_ADUsers.EndUpdate();
                return;
            }
            this.Cursor = Cursors.Arrow;
            LST_ADUsers.EndUpdate();

        }

        private void BTN_LookupADUser_Click(object sender, EventArgs e)
        {
            populate_AD_List();
        }

        private void FormPMHelpDesk_Load(object sender, EventArgs e)
        {
            textBoxPsoId.Text = WindowsIdentity.GetCurrent().Name;

            string provision_url = ConfigurationManager.AppSettings["PMHelpDesk.ProvisionServices.ProvisionSvc"];
            // The setting holds a comma-separated list of addresses; each is trimmed and the first
            // becomes the selection.
            string[] prov_urls = provision_url.Split(',');
            foreach (string url in prov_urls)
                comboBoxURL.Items.Add(url.Trim());
            comboBoxURL.SelectedIndex = 0;
            // The handler is attached only after the initial selection, so loading does not
            // trigger a rewrite of the config file.
            comboBoxURL.TextChanged += new EventHandler(comboBoxURL_TextChanged);

            // Get installation directory from Registry
            try
            {
                installdir = Microsoft.Win32.Registry.LocalMachine.OpenSubKey(
                    "Software\\Obrotro\\MetaFrame Password Manager").GetValue("ProductInstallPath").ToString();
            }
            catch
            {
            }

            string listurl = ConfigurationManager.AppSettings["PMHelpDesk.ADHelper.ADLookup"];

            // Both values come from config; the check boxes start clear, so GetLDAPPath uses the
            // OU text unless it is empty.
            TXT_SchemaPath.Text = listurl.Trim();
             string listou = ConfigurationManager.AppSettings["PMHelpDesk.ADHelper.OULookup"];
            TXT_CustomRootOU.Text = listou.Trim();
            
            // The list is filled during load, before the form is shown.
            populate_AD_List();
           
            // Brings this form to the front after the splash screen has gone.
            Activate();
        }

        public string PsoId
        {
            get { return textBoxPsoId.Text.Trim(); }
        }

        /// <summary>
        /// Every reset request is built with synchronous execution.
        /// </summary>
        public ExecutionModeType ExecutionMode
        {
            get { return ExecutionModeType.synchronous; }
        }

        public ReturnDataType ReturnData
        {
            get { return ReturnDataType.everything; }
        }

        private bool UseNTLMAuthSvc
        {
            get
            {
                // Read from config on each access, so each user's helper in the reset loop reads
                // it again.
                string useNTLMAuthSvc = System.Configuration.ConfigurationManager.AppSettings["UseNTLMAuthSvc"];
                // The comparison is case-sensitive, so "False" or "FALSE" still gives true.
                if (useNTLMAuthSvc != null && useNTLMAuthSvc == "false")
                {
                    return false;
                }

                // if key not found or value set to something beside 'false' return default = true.
                return true;
            }
        }

        private void comboBoxURL_TextChanged(object sender, EventArgs e)
        {
            // For example, with items A, B and C loaded and the text set to B, the stored value is
            // "B, A, C"; a newly typed address D gives "D, A, B, C". Each keystroke causes another
            // file write.
            string alternValue = this.comboBoxURL.Text;
            // Every text change rewrites the appSettings value with this address first, followed by
            // the other addresses read at load, so the next start offers it as the default.
            foreach (object url in comboBoxURL.Items)
                if (url.ToString() != alternValue)
                    alternValue += ", " + url;
            Set("PMHelpDesk.ProvisionServices.ProvisionSvc", alternValue);
        }

        /** Set AlternateURL at the config file */
        private void Set(string keyName, string keyValue)
        {
            // The file beside the program, whatever the working directory. It must already hold an
            // add element with this key, or node is null and the next line throws.
            string fileName = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, Assembly.GetExecutingAssembly().GetName().Name + ".exe.config");
            XmlDocument doc = new XmlDocument();
            doc.Load(fileName);
            // The key is inserted into the XPath text as is; here it is always the fixed
            // service-address key.
            XmlNode node = doc.SelectSingleNode("configuration/appSettings/add[@key='" + keyName + "']");
            node.Attributes["value"].Value = keyValue;
            // Saving rewrites the whole file; settings that ConfigurationManager has already read
            // in this run are cached and are not reloaded by this write.
            doc.Save(fileName);
        }

        /// <summary>
        /// Maps a numeric service error code to its symbolic name. Text that does not parse as an
        /// int returns an empty string, as does any number outside 101 to 126.
        /// </summary>
        private string GetErrorMsgString(string errorMsg)
        {
            int id;
            try
            {
                id = int.Parse(errorMsg);
            }
            catch
            {
                return String.Empty;
            }

            switch (id)
            {

                case 101:
                    return "FieldNotSupplied";
                case 102:
                    return "UserNotValid";
                case 103:
                    return "UserNotFound";
                case 104:
                    return "InvalidAppDefinition";
                case 105:
                    return "InvalidCredentialId";
                case 106:
                    return "CredentialNotFound";
                case 107:
                    return "InvalidAuthToken";
                case 108:
                    return "UnauthorizedToken";
                case 109:
                    return "ConcurrentAccessToStorage";
                case 110:
                    return "ErrorConsumingCommands";
                case 111:
                    return "UnauthorizedQueueAccess";
                case 112:
                    return "ErrorGettingSecretKey";
                case 113:
                    return "UnableToAllocateBuffer";
                case 114:
                    return "AllocatingEntropyBuffer";
                case 115:
                    return "EncryptionFailed";
                case 116:
                    return "UnableToAllocateCipherTextBuffer";
                case 117:
                    return "DecryptionFailed";
                case 118:
                    return "FormattingMessage";
                case 119:
                    return "InvalidPsoId";
                case 120:
                    return "ApplicationNotFound";
                case 121:
                    return "DeploymentNotFound";
                case 122:
                    return "JoinAttributeMissing";
                case 123:
                    return "UseNewPwdAttrMissing";
                case 124:
                    return "NewPwdMissing";
                case 125:
                    return "InvalidCredentialName";
                case 126:
                    return "InvalidApplicationId";

                default:
                    return "";
            }
        }

        private void menuItem4_Click(object sender, System.EventArgs e)
        {
            Cursor.Current = Cursors.Default;
            // Closing the main form ends the message loop started in Main.
            Close();
        }



        /// <summary>
        /// Returns the text before the first space, so "user1 (User One)" gives "user1"; text with
        /// no space comes back whole.
        /// </summary>
        private string SplitUsername(string FUsername)
        {
            string[] strPathPieces;

            strPathPieces = FUsername.Split(' ');

            return strPathPieces[0];
        }
        private void BTN_ADSelSgl_Click(object sender, EventArgs e)
        {
            int index = LST_ADUsers.SelectedIndex;
            // SelectedIndex is -1 when nothing is selected.
            if (index < 0)
            {
                MessageBox.Show("No names have been selected.", "Obrotro Password Manager HelpDesk", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            string entry = LST_ADUsers.Items[index].ToString();
            string username = SplitUsername(entry);
            int i;
            int item_found = 0;
            // The whole list is scanned for an exact, case-sensitive match before adding, so the
            // same account is never listed twice by this button.
            for (i = 0; i <= (LST_ADUsersSel.Items.Count - 1); i++)
            {
                if (username == LST_ADUsersSel.Items[i].ToString())
                    item_found = 1;
            }
            if (item_found == 0)
            {
                LST_ADUsersSel.Items.Add(username);
            }
            else
            {
                MessageBox.Show("The Name selected already exists in the list.", "Obrotro Password Manager HelpDesk", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            return;

        }
    
        /// <summary>
        /// Clears the selection list first, so this replaces the current selection rather than
        /// adding to it and cannot double up entries added earlier.
        /// </summary>
        private void BTN_ADSelAll_Click(object sender, EventArgs e)
        {
            LST_ADUsersSel.Items.Clear();
            int i;
            for (i = 0; i <= LST_ADUsers.Items.Count - 1; i++)
            {
                LST_ADUsersSel.Items.Add(SplitUsername(LST_ADUsers.Items[i].ToString()));
            }
            return;
        }
    
        private void BTN_ADRemAll_Click(object sender, EventArgs e)
        {
            LST_ADUsersSel.Items.Clear();
        }

        /// <summary>
        /// Removes the item currently selected in the selection list.
        /// </summary>
        private void BTN_ADRemSgl_Click(object sender, EventArgs e)
        {
            LST_ADUsersSel.Items.Remove(LST_ADUsersSel.SelectedItem);
        }

        /// <summary>
        /// Only enables or disables the OU text box; the text is kept and GetLDAPPath still reads
        /// it while the box is disabled.
        /// </summary>
        private void CHK_CustomRootOU_CheckedChanged(object sender, EventArgs e)
        {
            if (CHK_CustomRootOU.Checked == true)
            {
                TXT_CustomRootOU.Enabled = true;
            }
            else
            {
                TXT_CustomRootOU.Enabled = false;
            }
        }

        /// <summary>
        /// Same toggle for the domain path box; the reset loop reads that text whether the box is
        /// enabled or not.
        /// </summary>
        private void CHK_ADScemaPath_CheckedChanged(object sender, EventArgs e)
        {
            if (CHK_ADScemaPath.Checked == true)
            {
                TXT_SchemaPath.Enabled = true;
            }
            else
            {
                TXT_SchemaPath.Enabled = false;
            }
        }

        /// <summary>
        /// The About item and the Help item both open the same modal about dialog.
        /// </summary>
        private void menuItem5_Click(object sender, EventArgs e)
        {
            FormAbout aboutform = new FormAbout();
            aboutform.ShowDialog();
        }

		private void menuItem2_Click(object sender, EventArgs e)
		{
            FormAbout aboutform = new FormAbout();
            aboutform.ShowDialog();
        }

        /** Pops up a small splash screen for the user at start up. */

        void DoSplash()
        {
            // Runs on the splash thread started in the constructor; ShowDialog blocks this thread
            // until the dialog closes or the thread is ended.
            FormSplash s = new FormSplash();
            try
            {
                s.ShowDialog();
            }
            finally
            {
                // The constructor aborts this thread; the splash closes with it.
                s.Dispose();
            }
        }       

        /// <summary>
        /// Puts the cursor back to the default in case a wait cursor was still set when the window
        /// closed.
        /// </summary>
        private void FormPMHelpDesk_FormClosed(object sender, FormClosedEventArgs e)
        {
            Cursor.Current = Cursors.Default;
        }

	}
}
