/*
 * A Windows Forms control that shows and edits one application's details: its name, id,
 * description, password sharing group options, user id, password and two custom fields. Data comes
 * in one of two ways. AppData can supply an array that Load lists in the combo, and each selection
 * then fills the fields. Or the Application setter fills the control directly. Data goes out
 * through the Application getter or GetModifiedAppValue. The Enabled state of each input is what
 * marks whether a field is present, so a disabled input reads back as null and its text is kept.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

namespace PMHelpDesk
{
	public class UserControlApplicationDetails : System.Windows.Forms.UserControl
	{
		private System.Windows.Forms.GroupBox groupBoxFields;
		private System.Windows.Forms.TextBox textBoxPassword;
		private System.Windows.Forms.TextBox textBoxUserId;
		private System.Windows.Forms.Label labelPassword;
		private System.Windows.Forms.Label labelUserId;
		private System.Windows.Forms.TextBox textBoxSharingGroup;
		private System.Windows.Forms.TextBox textBoxDescription;
		private System.Windows.Forms.Label labelPasswordSharingGroup;
		private System.Windows.Forms.Label labelDescription;
		private System.Windows.Forms.Label labelName;
		private System.Windows.Forms.Label labelAppId;
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;
		private System.Windows.Forms.TextBox textBoxAppId;
		private System.Windows.Forms.ComboBox comboBoxName;
		private UserControlCustomField customField1;
		private UserControlCustomField customField2;
		private System.Windows.Forms.GroupBox groupBoxSharingGroup;
		private System.Windows.Forms.CheckBox checkBoxJoin;
		private System.Windows.Forms.CheckBox checkBoxUseNewPassword;
		/// <summary>
		/// Set only through AppData. Load adds the names in array order, so a combo index is also
		/// an index into this array.
		/// </summary>
		private Application[] m_appData;
		private System.Windows.Forms.CheckBox checkBoxJoinAttr;
		private System.Windows.Forms.CheckBox checkBoxNewAttr;

		public UserControlApplicationDetails()
		{
			// This call is required by the Windows.Forms Designer.
			InitializeComponent();
		}

		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Component Designer generated code
		/// <summary> 
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.groupBoxFields = new System.Windows.Forms.GroupBox();
			this.customField2 = new UserControlCustomField();
			this.customField1 = new UserControlCustomField();
			this.textBoxPassword = new System.Windows.Forms.TextBox();
			this.textBoxUserId = new System.Windows.Forms.TextBox();
			this.labelPassword = new System.Windows.Forms.Label();
			this.labelUserId = new System.Windows.Forms.Label();
			this.textBoxSharingGroup = new System.Windows.Forms.TextBox();
			this.textBoxDescription = new System.Windows.Forms.TextBox();
			this.textBoxAppId = new System.Windows.Forms.TextBox();
			this.labelPasswordSharingGroup = new System.Windows.Forms.Label();
			this.labelDescription = new System.Windows.Forms.Label();
			this.labelName = new System.Windows.Forms.Label();
			this.labelAppId = new System.Windows.Forms.Label();
			this.comboBoxName = new System.Windows.Forms.ComboBox();
			this.groupBoxSharingGroup = new System.Windows.Forms.GroupBox();
			this.checkBoxUseNewPassword = new System.Windows.Forms.CheckBox();
			this.checkBoxJoin = new System.Windows.Forms.CheckBox();
			this.checkBoxJoinAttr = new System.Windows.Forms.CheckBox();
			this.checkBoxNewAttr = new System.Windows.Forms.CheckBox();
			this.groupBoxFields.SuspendLayout();
			this.groupBoxSharingGroup.SuspendLayout();
			this.SuspendLayout();
			// 
			// groupBoxFields
			// 
			this.groupBoxFields.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.groupBoxFields.Controls.Add(this.customField2);
			this.groupBoxFields.Controls.Add(this.customField1);
			this.groupBoxFields.Controls.Add(this.textBoxPassword);
			this.groupBoxFields.Controls.Add(this.textBoxUserId);
			this.groupBoxFields.Controls.Add(this.labelPassword);
			this.groupBoxFields.Controls.Add(this.labelUserId);
			this.groupBoxFields.Location = new System.Drawing.Point(8, 184);
			this.groupBoxFields.Name = "groupBoxFields";
			this.groupBoxFields.Size = new System.Drawing.Size(368, 128);
			this.groupBoxFields.TabIndex = 14;
			this.groupBoxFields.TabStop = false;
			this.groupBoxFields.Text = "Fields";
			// 
			// customField2
			// 
			this.customField2.CustomFieldValue = new string[] {
															  ""};
			this.customField2.Location = new System.Drawing.Point(24, 96);
			this.customField2.Name = "customField2";
			this.customField2.Size = new System.Drawing.Size(328, 24);
			this.customField2.TabIndex = 20;
			// 
			// customField1
			// 
			this.customField1.CustomFieldValue = new string[] {
															  ""};
			this.customField1.Location = new System.Drawing.Point(24, 72);
			this.customField1.Name = "customField1";
			this.customField1.Size = new System.Drawing.Size(328, 24);
			this.customField1.TabIndex = 19;
			// 
			// textBoxPassword
			// 
			this.textBoxPassword.Location = new System.Drawing.Point(144, 48);
			this.textBoxPassword.Name = "textBoxPassword";
			this.textBoxPassword.Size = new System.Drawing.Size(208, 20);
			this.textBoxPassword.TabIndex = 18;
			this.textBoxPassword.Text = "";
			// 
			// textBoxUserId
			// 
			this.textBoxUserId.Location = new System.Drawing.Point(144, 24);
			this.textBoxUserId.Name = "textBoxUserId";
			this.textBoxUserId.Size = new System.Drawing.Size(208, 20);
			this.textBoxUserId.TabIndex = 16;
			this.textBoxUserId.Text = "";
			// 
			// labelPassword
			// 
			this.labelPassword.Location = new System.Drawing.Point(24, 50);
			this.labelPassword.Name = "labelPassword";
			this.labelPassword.Size = new System.Drawing.Size(100, 16);
			this.labelPassword.TabIndex = 17;
			this.labelPassword.Text = "Password:";
			this.labelPassword.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.labelPassword.Click += new System.EventHandler(this.labelPassword_Click);
			// 
			// labelUserId
			// 
			this.labelUserId.Location = new System.Drawing.Point(24, 26);
			this.labelUserId.Name = "labelUserId";
			this.labelUserId.Size = new System.Drawing.Size(100, 16);
			this.labelUserId.TabIndex = 15;
			this.labelUserId.Text = "User Id:";
			this.labelUserId.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.labelUserId.Click += new System.EventHandler(this.labelUserId_Click);
			// 
			// textBoxSharingGroup
			// 
			this.textBoxSharingGroup.Location = new System.Drawing.Point(144, 24);
			this.textBoxSharingGroup.Name = "textBoxSharingGroup";
			this.textBoxSharingGroup.ReadOnly = true;
			this.textBoxSharingGroup.Size = new System.Drawing.Size(208, 20);
			this.textBoxSharingGroup.TabIndex = 9;
			this.textBoxSharingGroup.TabStop = false;
			this.textBoxSharingGroup.Text = "";
			// 
			// textBoxDescription
			// 
			this.textBoxDescription.Location = new System.Drawing.Point(152, 56);
			this.textBoxDescription.MaxLength = 256;
			this.textBoxDescription.Name = "textBoxDescription";
			this.textBoxDescription.ReadOnly = true;
			this.textBoxDescription.Size = new System.Drawing.Size(224, 20);
			this.textBoxDescription.TabIndex = 6;
			this.textBoxDescription.TabStop = false;
			this.textBoxDescription.Text = "";
			// 
			// textBoxAppId
			// 
			this.textBoxAppId.Location = new System.Drawing.Point(152, 32);
			this.textBoxAppId.MaxLength = 64;
			this.textBoxAppId.Name = "textBoxAppId";
			this.textBoxAppId.ReadOnly = true;
			this.textBoxAppId.Size = new System.Drawing.Size(224, 20);
			this.textBoxAppId.TabIndex = 4;
			this.textBoxAppId.TabStop = false;
			this.textBoxAppId.Text = "";
			// 
			// labelPasswordSharingGroup
			// 
			this.labelPasswordSharingGroup.Location = new System.Drawing.Point(16, 24);
			this.labelPasswordSharingGroup.Name = "labelPasswordSharingGroup";
			this.labelPasswordSharingGroup.Size = new System.Drawing.Size(120, 16);
			this.labelPasswordSharingGroup.TabIndex = 8;
			this.labelPasswordSharingGroup.Text = "Group name";
			this.labelPasswordSharingGroup.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.labelPasswordSharingGroup.Click += new System.EventHandler(this.labelPasswordSharingGroup_Click);
			// 
			// labelDescription
			// 
			this.labelDescription.Location = new System.Drawing.Point(8, 56);
			this.labelDescription.Name = "labelDescription";
			this.labelDescription.Size = new System.Drawing.Size(136, 16);
			this.labelDescription.TabIndex = 5;
			this.labelDescription.Text = "Description:";
			this.labelDescription.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// labelName
			// 
			this.labelName.Location = new System.Drawing.Point(8, 8);
			this.labelName.Name = "labelName";
			this.labelName.Size = new System.Drawing.Size(136, 16);
			this.labelName.TabIndex = 1;
			this.labelName.Text = "Name:";
			this.labelName.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.labelName.Click += new System.EventHandler(this.labelName_Click);
			// 
			// labelAppId
			// 
			this.labelAppId.Location = new System.Drawing.Point(8, 32);
			this.labelAppId.Name = "labelAppId";
			this.labelAppId.Size = new System.Drawing.Size(136, 16);
			this.labelAppId.TabIndex = 3;
			this.labelAppId.Text = "Application Id:";
			this.labelAppId.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// comboBoxName
			// 
			this.comboBoxName.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.comboBoxName.Location = new System.Drawing.Point(152, 6);
			this.comboBoxName.Name = "comboBoxName";
			this.comboBoxName.Size = new System.Drawing.Size(224, 21);
			this.comboBoxName.TabIndex = 2;
			this.comboBoxName.SelectedIndexChanged += new System.EventHandler(this.comboBoxName_SelectedIndexChanged);
			// 
			// groupBoxSharingGroup
			// 
			this.groupBoxSharingGroup.Controls.Add(this.checkBoxNewAttr);
			this.groupBoxSharingGroup.Controls.Add(this.checkBoxJoinAttr);
			this.groupBoxSharingGroup.Controls.Add(this.checkBoxUseNewPassword);
			this.groupBoxSharingGroup.Controls.Add(this.checkBoxJoin);
			this.groupBoxSharingGroup.Controls.Add(this.textBoxSharingGroup);
			this.groupBoxSharingGroup.Controls.Add(this.labelPasswordSharingGroup);
			this.groupBoxSharingGroup.Location = new System.Drawing.Point(8, 80);
			this.groupBoxSharingGroup.Name = "groupBoxSharingGroup";
			this.groupBoxSharingGroup.Size = new System.Drawing.Size(368, 96);
			this.groupBoxSharingGroup.TabIndex = 7;
			this.groupBoxSharingGroup.TabStop = false;
			this.groupBoxSharingGroup.Text = "Password sharing group";
			// 
			// checkBoxUseNewPassword
			// 
			this.checkBoxUseNewPassword.Enabled = false;
			this.checkBoxUseNewPassword.Location = new System.Drawing.Point(32, 64);
			this.checkBoxUseNewPassword.Name = "checkBoxUseNewPassword";
			this.checkBoxUseNewPassword.Size = new System.Drawing.Size(256, 16);
			this.checkBoxUseNewPassword.TabIndex = 11;
			this.checkBoxUseNewPassword.Text = "Use new password ";
			// 
			// checkBoxJoin
			// 
			this.checkBoxJoin.Enabled = false;
			this.checkBoxJoin.Location = new System.Drawing.Point(32, 48);
			this.checkBoxJoin.Name = "checkBoxJoin";
			this.checkBoxJoin.Size = new System.Drawing.Size(256, 16);
			this.checkBoxJoin.TabIndex = 10;
			this.checkBoxJoin.Text = "The new credential will join the existing group";
			// 
			// checkBoxJoinAttr
			// 
			this.checkBoxJoinAttr.Enabled = false;
			this.checkBoxJoinAttr.Location = new System.Drawing.Point(296, 48);
			this.checkBoxJoinAttr.Name = "checkBoxJoinAttr";
			this.checkBoxJoinAttr.Size = new System.Drawing.Size(48, 16);
			this.checkBoxJoinAttr.TabIndex = 12;
			this.checkBoxJoinAttr.Text = "Use";
			// 
			// checkBoxNewAttr
			// 
			this.checkBoxNewAttr.Enabled = false;
			this.checkBoxNewAttr.Location = new System.Drawing.Point(296, 64);
			this.checkBoxNewAttr.Name = "checkBoxNewAttr";
			this.checkBoxNewAttr.Size = new System.Drawing.Size(48, 16);
			this.checkBoxNewAttr.TabIndex = 13;
			this.checkBoxNewAttr.Text = "Use";
			// 
			// UserControlApplicationDetails
			// 
			this.Controls.Add(this.groupBoxSharingGroup);
			this.Controls.Add(this.comboBoxName);
			this.Controls.Add(this.groupBoxFields);
			this.Controls.Add(this.textBoxDescription);
			this.Controls.Add(this.textBoxAppId);
			this.Controls.Add(this.labelDescription);
			this.Controls.Add(this.labelName);
			this.Controls.Add(this.labelAppId);
			this.Name = "UserControlApplicationDetails";
			this.Size = new System.Drawing.Size(384, 320);
			this.Load += new System.EventHandler(this.UserControlApplicationDetails_Load);
			this.groupBoxFields.ResumeLayout(false);
			this.groupBoxSharingGroup.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion

		private void UserControlApplicationDetails_Load(object sender, System.EventArgs e)
		{
			// Skipped at design time, so the designer never reads m_appData.
			if (!DesignMode)
			{
				// With no list, the combo becomes a disabled Simple box that only displays
				// whatever name AppName added.
				if (m_appData == null)
				{
					comboBoxName.DropDownStyle = ComboBoxStyle.Simple;
					comboBoxName.Enabled = false;
					return;
				}

				foreach (Application app in m_appData)
					comboBoxName.Items.Add(app.Name);
				// Setting index 0 raises SelectedIndexChanged, which fills every field from the
				// first entry. An empty array makes this assignment throw
				// ArgumentOutOfRangeException.
				comboBoxName.SelectedIndex = 0;
			}
		}

		private void comboBoxName_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			// This index is valid for m_appData only because Load filled the combo from that same
			// array.
			int appIndex = comboBoxName.SelectedIndex;
			textBoxAppId.Text = m_appData[appIndex].Id;
			textBoxDescription.Text = m_appData[appIndex].Description;
			textBoxSharingGroup.Text = m_appData[appIndex].PasswordSharingGroup.GroupName;
			// The four sharing checkboxes are enabled only for a sharing group. Their Checked
			// state is left unchanged.
			checkBoxJoinAttr.Enabled = m_appData[appIndex].PasswordSharingGroup.IsPasswordSharing ;
			checkBoxJoin.Enabled = m_appData[appIndex].PasswordSharingGroup.IsPasswordSharing ;
			checkBoxNewAttr.Enabled = m_appData[appIndex].PasswordSharingGroup.IsPasswordSharing ;
			checkBoxUseNewPassword.Enabled = m_appData[appIndex].PasswordSharingGroup.IsPasswordSharing;

			// A null field disables its label and box without clearing the text, so the UserId
			// getter then reports null.
			if (m_appData[appIndex].Fields.UserId == null)
				labelUserId.Enabled = textBoxUserId.Enabled = false;
			else
			{
				textBoxUserId.Text = m_appData[appIndex].Fields.UserId;
				labelUserId.Enabled = textBoxUserId.Enabled = true;
			}

			if (m_appData[appIndex].Fields.Password == null)
				labelPassword.Enabled = textBoxPassword.Enabled = false;
			else
			{
				textBoxPassword.Text = m_appData[appIndex].Fields.Password;
				labelPassword.Enabled = textBoxPassword.Enabled = true;
			}

			// A custom field is shown only when its name is non-null. An empty name gets a
			// numbered default from GetCustomFieldName.
			if (m_appData[appIndex].Fields.Custom1FieldName != null)
			{
				customField1.CustomFieldName = GetCustomFieldName(m_appData[appIndex].Fields.Custom1FieldName, 1);
				customField1.CustomFieldValue = m_appData[appIndex].Fields.Custom1;
				customField1.Enabled = true;
			}
			else
				customField1.Enabled = false;

			if (m_appData[appIndex].Fields.Custom2FieldName != null)
			{
				customField2.CustomFieldName = GetCustomFieldName(m_appData[appIndex].Fields.Custom2FieldName, 2);
				customField2.CustomFieldValue = m_appData[appIndex].Fields.Custom2;
				customField2.Enabled = true;
			}
			else
				customField2.Enabled = false;
		
		}

		/// <summary>
		/// Returns null when the value is unchanged, so only edits are carried. For example,
		/// ("bob", "bob") gives null and ("bob2", "bob") gives "bob2".
		/// </summary>
		private string GetModifiedFieldValue(string field, string orig)
		{
			if (field == orig)
				return null;
			else
				return field;
		}

		/// <summary>
		/// For example, ("", 2) gives "Custom field 2". Callers check for null before calling,
		/// because Length is read here.
		/// </summary>
		private string GetCustomFieldName(string fieldName, int index)
		{
			if (fieldName.Length == 0)
				return "Custom field " + index;
			return fieldName;	
		}

		/// <summary>
		/// Builds an Application holding only the changes against origApp. Id and name are not
		/// copied. Each custom field is compared with the first element of the original array, and
		/// only when that array is non-null. Sharing settings are copied from the checkboxes only
		/// when the original group shares passwords.
		/// </summary>
		public Application GetModifiedAppValue(Application origApp)
		{
			if (origApp == null)
				return null;

			Application app = new Application();
			app.Fields.UserId = GetModifiedFieldValue(UserId, origApp.Fields.UserId);
			app.Fields.Password = GetModifiedFieldValue(Password, origApp.Fields.Password);

			if (origApp.Fields.Custom1 != null)
				app.Fields.Custom1 = new string[]{GetModifiedFieldValue(FirstCustomField, origApp.Fields.Custom1[0])};
			
			if (origApp.Fields.Custom2 != null)
				app.Fields.Custom2 = new string[]{GetModifiedFieldValue(SecondCustomField, origApp.Fields.Custom2[0])};

			if (origApp.PasswordSharingGroup.IsPasswordSharing)
			{
				app.PasswordSharingGroup.IsPasswordSharing = origApp.PasswordSharingGroup.IsPasswordSharing;
				app.PasswordSharingGroup.GroupName = textBoxSharingGroup.Text;
				app.PasswordSharingGroup.IsJoin = checkBoxJoin.Checked;
				app.PasswordSharingGroup.UseJoinAttribute = checkBoxJoinAttr.Checked;
				app.PasswordSharingGroup.UseNewPassword = checkBoxUseNewPassword.Checked;
				app.PasswordSharingGroup.UseNewPasswordAttribute = checkBoxNewAttr.Checked;
			}

			return app;
		}

		
		/// <summary>
		/// Turns the group box and all four sharing checkboxes on or off together and shows the
		/// given group name.
		/// </summary>
		public void EnablePasswordSharingField(bool enable, string groupName)
		{
			groupBoxSharingGroup.Enabled = enable;
			checkBoxJoin.Enabled = enable;
			checkBoxJoinAttr.Enabled = enable;
			checkBoxUseNewPassword.Enabled = enable;
			checkBoxNewAttr.Enabled = enable;
			textBoxSharingGroup.Text = groupName;
		}


		/// <summary>
		/// Clicking the name label re-enables every input, including those disabled because the
		/// field was absent. After that, the getters return their text again instead of null.
		/// </summary>
		private void labelName_Click(object sender, System.EventArgs e)
		{
			labelUserId.Enabled = true;
			textBoxUserId.Enabled = true;
			labelPassword.Enabled = true;
			textBoxPassword.Enabled = true;
			customField1.Enabled = true;
			customField2.Enabled = true;
		}

		/// <summary>
		/// Each click flips the box, which switches whether UserId reports a value or null.
		/// </summary>
		private void labelUserId_Click(object sender, System.EventArgs e)
		{
			textBoxUserId.Enabled = !textBoxUserId.Enabled;
		}

		private void labelPassword_Click(object sender, System.EventArgs e)
		{
			textBoxPassword.Enabled = !textBoxPassword.Enabled;
		}

		/// <summary>
		/// Flips all four checkboxes. Because the Application getter tests checkBoxJoin.Enabled,
		/// this also switches whether sharing settings are reported.
		/// </summary>
		private void labelPasswordSharingGroup_Click(object sender, System.EventArgs e)
		{
			checkBoxUseNewPassword.Enabled = !checkBoxUseNewPassword.Enabled;
			checkBoxJoin.Enabled = !checkBoxJoin.Enabled;
			checkBoxNewAttr.Enabled = !checkBoxNewAttr.Enabled;
			checkBoxJoinAttr.Enabled = !checkBoxJoinAttr.Enabled;
		}

		//Each of the read accessors returns null if that 
		//field in the UI is disabled.
		//Do not clear the text box content when disabling it.
		public Application Application
		{
			get
			{
				// Built from the property getters, so disabled inputs come out null. Each custom
				// array has exactly one element, which may itself be null.
				Application app = new Application();
				app.Id = AppId;
				app.Fields.UserId = UserId;
				app.Fields.Password = Password;
				app.Fields.Custom1 = new string[]{FirstCustomField};
				app.Fields.Custom2 = new string[]{SecondCustomField};

				// Sharing is decided only by whether checkBoxJoin is enabled, not by the group
				// name.
				if (checkBoxJoin.Enabled)
				{
					app.PasswordSharingGroup.IsPasswordSharing = true;
					app.PasswordSharingGroup.GroupName = textBoxSharingGroup.Text;
					app.PasswordSharingGroup.IsJoin = checkBoxJoin.Checked;
					app.PasswordSharingGroup.UseJoinAttribute = checkBoxJoinAttr.Checked;
					app.PasswordSharingGroup.UseNewPassword = checkBoxUseNewPassword.Checked;
					app.PasswordSharingGroup.UseNewPasswordAttribute = checkBoxNewAttr.Checked;
				}
				else
					app.PasswordSharingGroup.IsPasswordSharing = false;

				return app;
			}
			set 
			{
				if (value == null)
				{
					//used to disable the entire control if some
					//user action occurs in the parent form that
					//makes the need for this control unnecessary.
					Enabled = false;
					return;
				}
				// Re-enables the whole control, since an earlier null value may have disabled it.
				Enabled = true;
				// Only adds the name to the combo; nothing is selected here. The UserId and
				// Password setters then enable or disable their boxes depending on whether the
				// value is null.
				AppName = value.Name;
				AppId = value.Id;
				Description = value.Description;
				PasswordSharingGroup = value.PasswordSharingGroup.GroupName;
				UserId = value.Fields.UserId;
				Password = value.Fields.Password;
				if (value.Fields.Custom1FieldName == null)
					customField1.Enabled = false;
				else
				{
					customField1.CustomFieldName = GetCustomFieldName(value.Fields.Custom1FieldName, 1);
					customField1.CustomFieldValue = value.Fields.Custom1;
					customField1.Enabled = true;
				}
				if (value.Fields.Custom2FieldName == null)
					customField2.Enabled = false;
				else
				{
					customField2.CustomFieldName = GetCustomFieldName(value.Fields.Custom2FieldName, 2);
					customField2.CustomFieldValue = value.Fields.Custom2;
					customField2.Enabled = true;
				}
			}
		}

		public string AppName
		{
			get
			{
				// Returns an empty string, not null, when nothing is selected.
				if (comboBoxName.SelectedIndex != -1)
					return comboBoxName.SelectedItem.ToString();
				else
					return string.Empty;
			}
			set
			{
				//adding an empty string to the empty list results in
				//out of range exception later when we set SelectedIndex
				if (value != null && value.Length > 0)
					comboBoxName.Items.Add(value);
			}
		}

		public string AppId
		{
			get
			{
				return textBoxAppId.Text.Trim();
			}
			set
			{
				// A null id disables the whole control, not just the id box.
				if (value == null)
				{
					Enabled = false;
					return;
				}
				textBoxAppId.Text = value;
			}
		}

		public string Description
		{
			get
			{
				return textBoxDescription.Text.Trim();
			}
			set
			{
				textBoxDescription.Text = value;
			}
		}

		public string PasswordSharingGroup
		{
			get
			{
				return textBoxSharingGroup.Text.Trim();
			}
			set
			{
				textBoxSharingGroup.Text = value;
			}
		}

		public string UserId
		{
			get 
			{
				// Trimmed text only while the box is enabled. For example, "  bob " gives "bob".
				if (textBoxUserId.Enabled)
					return textBoxUserId.Text.Trim();
				return null;
			}
			set 
			{
				if (value == null)
				{
					textBoxUserId.Enabled = false;
					return;
				}
				textBoxUserId.Enabled = true;
				textBoxUserId.Text = value;
			}
		}

		public string Password
		{
			get 
			{
				if (textBoxPassword.Enabled) 
					return textBoxPassword.Text.Trim();
				return null;
			}
			set 
			{
				if (value == null)
				{
					textBoxPassword.Enabled = false;
					return;
				}
				textBoxPassword.Enabled = true;
				textBoxPassword.Text = value;
			}
		}

		public string FirstCustomField
		{
			get 
			{
				// Only the first element of the custom field's value array is read.
				if (customField1.Enabled)
					return customField1.CustomFieldValue[0];
				return null;
			}
			set 
			{
				if (value == null)
				{
					customField1.Enabled = false;
					return;
				}
				customField1.Enabled = true;
				// Stores the value as a one-element array, the same shape the getter reads.
				customField1.CustomFieldValue = new string[]{value};
			}
		}

		public string SecondCustomField
		{
			get 
			{
				if (customField2.Enabled)
					return customField2.CustomFieldValue[0];
				return null;
			}
			set 
			{
				if (value == null)
				{
					customField2.Enabled = false;
					return;
				}
				customField2.Enabled = true;
				customField2.CustomFieldValue = new string[]{value};
			}
		}

		/// <summary>
		/// Write-only. It takes effect only if set before Load runs, because Load alone fills the
		/// combo from it.
		/// </summary>
		public Application[] AppData
		{
			set
			{
				m_appData = value;
			}

		}
		
		/// <summary>
		/// Write-only. Load replaces this with Simple when no AppData was supplied.
		/// </summary>
		public ComboBoxStyle DropDownStyle
		{
			set
			{
				comboBoxName.DropDownStyle = value;
			}
		}
	}
}
