using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using GARRERIA.Base.Controls;
using GARRERIA.Base.Systems;

namespace GARRERIA.Base.Forms
{
	/// <summary>
	/// Plain dialog or MDI child with one panel (groupBox) that the derived forms fill. A dialog form
	/// is centred and kept out of the MDI parent; any other form joins the main window as a child.
	/// </summary>
	public class FrmBaseForm : GARRERIAForm
	{
		protected GARRERIAShadowPanel groupBox;
		private bool _dialog;
		private bool _onClose;
		private DataTable _table;

		public FrmBaseForm()
		{
			InitializeComponent();
		}

		public FrmBaseForm(GARRERIAMain ftsmain)
			: this(ftsmain, false)
		{
		}

		public FrmBaseForm(GARRERIAMain ftsmain, bool dialog)
			: base(ftsmain)
		{
			_dialog = dialog;
			InitializeComponent();
			if (_dialog)
			{
				this.StartPosition = FormStartPosition.CenterScreen;
				this.ShowInTaskbar = false;
			}
		}

		public FrmBaseForm(GARRERIAMain ftsmain, DataTable table)
			: this(ftsmain, true)
		{
			_table = table;
		}

		/// <summary>Set by forms that close themselves once their work is done.</summary>
		public bool OnClose
		{
			get { return _onClose; }
			set { _onClose = value; }
		}

		/// <summary>Asks for a file to save to; returns the chosen path or an empty string.</summary>
		public string ShowSaveFileDialog(string filter, string title, string fileName, string initialDirectory)
		{
			using (SaveFileDialog dlg = new SaveFileDialog())
			{
				dlg.Filter = filter;
				dlg.Title = title;
				dlg.FileName = fileName;
				if (!string.IsNullOrEmpty(initialDirectory))
				{
					dlg.InitialDirectory = initialDirectory;
				}
				return dlg.ShowDialog(this) == DialogResult.OK ? dlg.FileName : string.Empty;
			}
		}

		/// <summary>The form's user-id box (a GARRERIATextCom named txtUser_Id), for log-in forms.</summary>
		protected GARRERIATextCom txtUser_Id
		{
			get
			{
				Control[] found = this.Controls.Find("txtUser_Id", true);
				return found.Length > 0 ? found[0] as GARRERIATextCom : null;
			}
		}

		protected string adds(params object[] parts)
		{
			return string.Concat(parts);
		}

		private void InitializeComponent()
		{
			this.groupBox = new GARRERIAShadowPanel();
			((System.ComponentModel.ISupportInitialize)(this.groupBox)).BeginInit();
			this.SuspendLayout();
			// 
			// groupBox
			// 
			this.groupBox.Location = new Point(0, 0);
			this.groupBox.Name = "groupBox";
			this.groupBox.Size = new Size(392, 266);
			this.groupBox.TabIndex = 0;
			// 
			// FrmBaseForm
			// 
			this.AutoScaleDimensions = new SizeF(6F, 13F);
			this.AutoScaleMode = AutoScaleMode.Font;
			this.ClientSize = new Size(392, 266);
			this.Controls.Add(this.groupBox);
			this.KeyPreview = true;
			this.Name = "FrmBaseForm";
			((System.ComponentModel.ISupportInitialize)(this.groupBox)).EndInit();
			this.ResumeLayout(false);
		}
	}
}
