using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

namespace PMHelpDesk
{
	/// <summary>
	/// One custom field of an application: its label and an editable list of its choices.
	/// </summary>
	public class UserControlCustomField : System.Windows.Forms.UserControl
	{
		private System.Windows.Forms.Label labelCustomField;
		private System.Windows.Forms.ComboBox comboBoxCustomField;
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;

		public UserControlCustomField()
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
			this.labelCustomField = new System.Windows.Forms.Label();
			this.comboBoxCustomField = new System.Windows.Forms.ComboBox();
			this.SuspendLayout();
			// 
			// labelCustomField
			// 
			this.labelCustomField.Location = new System.Drawing.Point(0, 2);
			this.labelCustomField.Name = "labelCustomField";
			this.labelCustomField.Size = new System.Drawing.Size(100, 16);
			this.labelCustomField.TabIndex = 0;
			this.labelCustomField.Text = "Custom field:";
			this.labelCustomField.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// comboBoxCustomField
			// 
			this.comboBoxCustomField.Location = new System.Drawing.Point(120, 0);
			this.comboBoxCustomField.Name = "comboBoxCustomField";
			this.comboBoxCustomField.Size = new System.Drawing.Size(208, 21);
			this.comboBoxCustomField.TabIndex = 1;
			// 
			// UserControlCustomField
			// 
			this.Controls.Add(this.comboBoxCustomField);
			this.Controls.Add(this.labelCustomField);
			this.Name = "UserControlCustomField";
			this.Size = new System.Drawing.Size(328, 24);
			this.ResumeLayout(false);

		}
		#endregion

		public string CustomFieldName
		{
			get
			{
				return labelCustomField.Text;
			}
			set
			{
				labelCustomField.Text = value;
			}
		}

		/// <summary>
		/// Set fills the list with the choices and shows the first; get gives the value now shown
		/// or typed as element 0.
		/// </summary>
		public string[] CustomFieldValue
		{
			get
			{
				return new string[]{comboBoxCustomField.Text};
			}
			set
			{
				comboBoxCustomField.Items.Clear();
				comboBoxCustomField.Items.AddRange(value);
				comboBoxCustomField.Text = value[0];
			}
		}
	}
}
