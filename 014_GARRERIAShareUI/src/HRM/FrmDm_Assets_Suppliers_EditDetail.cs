/*
 * Edit form for a single supplier record, with five labelled text fields bound to columns of the
 * data object's table. The parameterised constructor runs in a fixed order: it sets the
 * new/parent/id state, builds the controls, loads the layout, binds the fields and applies the
 * field settings. A new record then goes to NewRecord, and an existing one is loaded through
 * DataObject by its id. Binding and field settings both read DataObject, so it must already exist
 * when the constructor reaches them.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Controls;
using GARRERIA.Base.Forms;
using GARRERIA.Base.Systems;
using GARRERIA.ShareBusiness.HR;
using GARRERIA.ShareUI.Common;
using TypeHandles;

namespace GARRERIA.ShareUI.HRM
{
	 public class FrmDm_Assets_Suppliers_EditDetail : FrmDataEditDetail
	{
		 private IContainer components;

		 private GARRERIATextCom txtSupplierCode;

		 private GARRERIATextCom txtSupplierName;

		 private GARRERIATextCom txtEmail;

		 private GARRERIATextCom txtAddress;

		 private GARRERIATextCom txtPhone;

		public FrmDm_Assets_Suppliers_EditDetail()
		{
			InitializeComponent();
		}
		public FrmDm_Assets_Suppliers_EditDetail(GARRERIAMain ftsmain, FrmDataList frm, bool isnew, bool SaveandClose, object id, string condition)
			: base(ftsmain, SaveandClose, condition)
		{
			// FlagNew is set before the layout and controls are built because the LoadLayout and
			// UpdateInfo overrides branch on it.
			base.FlagNew = isnew;
			base.FrmParent = frm;
			base.IdValue = id;
			InitializeComponent();
			base.LoadLayout();
			this.LayoutItems();
			BinControls();
			SetControls();
			// A new record skips the load by id, since there is no stored row to fetch yet.
			if (base.FlagNew)
			{
				NewRecord();
				return;
			}
			base.DataObject.LoadDataByID(base.IdValue);
		}
		/// <summary>
		/// Each binding joins the table name and a column name into a member path on DataObject's
		/// DataSet, so every text box follows the current row of that table.
		/// </summary>
		public override void BinControls()
		{
			((Control)txtSupplierCode.Textbox).DataBindings.Add(StringTable.Get(1025), (object)base.DataObject.DataSet, StringConcatenator.Concat(base.DataObject.TableName, StringTable.Get(6274)));
			((Control)txtSupplierName.Textbox).DataBindings.Add(StringTable.Get(1025), (object)base.DataObject.DataSet, StringConcatenator.Concat(base.DataObject.TableName, StringTable.Get(6315)));
			((Control)txtAddress.Textbox).DataBindings.Add(StringTable.Get(1025), (object)base.DataObject.DataSet, StringConcatenator.Concat(base.DataObject.TableName, StringTable.Get(6360)));
			((Control)txtPhone.Textbox).DataBindings.Add(StringTable.Get(1025), (object)base.DataObject.DataSet, StringConcatenator.Concat(base.DataObject.TableName, StringTable.Get(6377)));
			((Control)txtEmail.Textbox).DataBindings.Add(StringTable.Get(1025), (object)base.DataObject.DataSet, StringConcatenator.Concat(base.DataObject.TableName, StringTable.Get(6390)));
		}
		public override void LoadData()
		{
			// The second constructor argument is a number-table flag, where any nonzero value
			// means true.
			base.DataObject = new Dm_Assets_Suppliers(base.GARRERIAMain, NumberTable.GetInt32(3888) != 0);
		}
		public override void SetControls()
		{
			txtSupplierCode.SetCase(NumberTable.GetInt32(3892) != 0);
			// Maximum text lengths come from DataObject's field metadata rather than fixed values.
			txtSupplierCode.SetTextLength(base.DataObject.GetFieldInfo(StringTable.Get(6403)));
			txtSupplierName.SetTextLength(base.DataObject.GetFieldInfo(StringTable.Get(6442)));
			txtAddress.SetTextLength(base.DataObject.GetFieldInfo(StringTable.Get(6485)));
			txtPhone.SetTextLength(base.DataObject.GetFieldInfo(StringTable.Get(6500)));
			txtEmail.SetTextLength(base.DataObject.GetFieldInfo(StringTable.Get(6511)));
			base.FocusControl = (Control)txtSupplierCode;
		}
		public override void LoadLayout(GARRERIAMain ftsmain)
		{
			base.LoadLayout(ftsmain);
			// The save-new toolbar item gets a different visibility for new records than for
			// existing ones.
			if (base.FlagNew)
			{
				base.toolbar.SaveNewVisible = (BarItemVisibility)NumberTable.GetInt32(3896);
			}
			else
			{
				base.toolbar.SaveNewVisible = (BarItemVisibility)NumberTable.GetInt32(3900);
			}
		}
		public override void UpdateInfo()
		{
			base.UpdateInfo();
			// The supplier code's enabled state is chosen separately for existing and new records,
			// after the base update has run.
			if (!base.FlagNew)
			{
				((Control)txtSupplierCode).Enabled = NumberTable.GetInt32(3904) != 0;
				return;
			}
			((Control)txtSupplierCode).Enabled = NumberTable.GetInt32(3908) != 0;
		}
		public override Type GetFrmDicList(string tablename)
		{
			return GetTypeDic.GetTypeList(tablename);
		}
		public override Type GetFrmDicEditDetail(string tablename)
		{
			return GetTypeDic.GetTypeEditDetail(tablename);
		}
		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				if (components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose(disposing);
		}
		/// <summary>
		/// palMain stays in init and suspended layout while the five fields are added, and is
		/// resumed at the end.
		/// </summary>
		private void InitializeComponent()
		{
			txtSupplierCode = new GARRERIATextCom();
			txtSupplierName = new GARRERIATextCom();
			txtPhone = new GARRERIATextCom();
			txtAddress = new GARRERIATextCom();
			txtEmail = new GARRERIATextCom();
			((ISupportInitialize)palMain).BeginInit();
			((Control)palMain).SuspendLayout();
			SuspendLayout();
			((Control)toolbar).Size = new Size(NumberTable.GetInt32(3912), NumberTable.GetInt32(3916));
			((XtraScrollableControl)palMain).Appearance.BackColor = SystemColors.Control;
			((XtraScrollableControl)palMain).Appearance.Options.UseBackColor = NumberTable.GetInt32(3920) != 0;
			((Control)palMain).Controls.Add((Control)txtSupplierCode);
			((Control)palMain).Controls.Add((Control)txtSupplierName);
			((Control)palMain).Controls.Add((Control)txtAddress);
			((Control)palMain).Controls.Add((Control)txtPhone);
			((Control)palMain).Controls.Add((Control)txtEmail);
			palMain.NoBorderColor = NumberTable.GetInt32(3924) != 0;
			((Control)palMain).Size = new Size(NumberTable.GetInt32(3928), NumberTable.GetInt32(3932));
			((Control)txtSupplierCode).BackColor = Color.Transparent;
			txtSupplierCode.CharacterCasing = (CharacterCasing)NumberTable.GetInt32(3936);
			txtSupplierCode.HelpText = "";
			txtSupplierCode.LabelLength = NumberTable.GetInt32(3940);
			txtSupplierCode.LabelText = StringTable.Get(6522);
			((Control)txtSupplierCode).Location = new Point(NumberTable.GetInt32(3944), NumberTable.GetInt32(3948));
			((Control)txtSupplierCode).Name = StringTable.Get(6553);
			((Control)txtSupplierCode).Size = new Size(NumberTable.GetInt32(3952), NumberTable.GetInt32(3956));
			((Control)txtSupplierCode).TabIndex = NumberTable.GetInt32(3960);
			((Control)txtSupplierCode).Text = StringTable.Get(6522);
			((Control)txtSupplierName).BackColor = Color.Transparent;
			txtSupplierName.CharacterCasing = (CharacterCasing)NumberTable.GetInt32(3964);
			txtSupplierName.HelpText = "";
			txtSupplierName.LabelLength = NumberTable.GetInt32(3968);
			txtSupplierName.LabelText = StringTable.Get(6598);
			((Control)txtSupplierName).Location = new Point(NumberTable.GetInt32(3972), NumberTable.GetInt32(3976));
			((Control)txtSupplierName).Name = StringTable.Get(6631);
			((Control)txtSupplierName).Size = new Size(NumberTable.GetInt32(3980), NumberTable.GetInt32(3984));
			((Control)txtSupplierName).TabIndex = NumberTable.GetInt32(3988);
			((Control)txtSupplierName).Text = StringTable.Get(6598);
			((Control)txtPhone).BackColor = Color.Transparent;
			txtPhone.CharacterCasing = (CharacterCasing)NumberTable.GetInt32(3992);
			txtPhone.HelpText = "";
			txtPhone.LabelLength = NumberTable.GetInt32(3996);
			txtPhone.LabelText = StringTable.Get(6680);
			((Control)txtPhone).Location = new Point(NumberTable.GetInt32(4000), NumberTable.GetInt32(4004));
			((Control)txtPhone).Name = StringTable.Get(6707);
			((Control)txtPhone).Size = new Size(NumberTable.GetInt32(4008), NumberTable.GetInt32(4012));
			((Control)txtPhone).TabIndex = NumberTable.GetInt32(4016);
			((Control)txtPhone).Text = StringTable.Get(6680);
			((Control)txtAddress).BackColor = Color.Transparent;
			txtAddress.CharacterCasing = (CharacterCasing)NumberTable.GetInt32(4020);
			txtAddress.HelpText = "";
			txtAddress.LabelLength = NumberTable.GetInt32(4024);
			txtAddress.LabelText = StringTable.Get(6724);
			((Control)txtAddress).Location = new Point(NumberTable.GetInt32(4028), NumberTable.GetInt32(4032));
			((Control)txtAddress).Name = StringTable.Get(6739);
			((Control)txtAddress).Size = new Size(NumberTable.GetInt32(4036), NumberTable.GetInt32(4040));
			((Control)txtAddress).TabIndex = NumberTable.GetInt32(4044);
			((Control)txtAddress).Text = StringTable.Get(6724);
			((Control)txtEmail).BackColor = Color.Transparent;
			txtEmail.CharacterCasing = (CharacterCasing)NumberTable.GetInt32(4048);
			txtEmail.HelpText = "";
			txtEmail.LabelLength = NumberTable.GetInt32(4052);
			txtEmail.LabelText = StringTable.Get(6760);
			((Control)txtEmail).Location = new Point(NumberTable.GetInt32(4056), NumberTable.GetInt32(4060));
			((Control)txtEmail).Name = StringTable.Get(6771);
			((Control)txtEmail).Size = new Size(NumberTable.GetInt32(4064), NumberTable.GetInt32(4068));
			((Control)txtEmail).TabIndex = NumberTable.GetInt32(4072);
			((Control)txtEmail).Text = StringTable.Get(6760);
			base.AutoScaleDimensions = new SizeF(NumberTable.GetSingle(4076), NumberTable.GetSingle(4080));
			base.AutoScaleMode = (AutoScaleMode)NumberTable.GetInt32(4084);
			base.ClientSize = new Size(NumberTable.GetInt32(4088), NumberTable.GetInt32(4092));
			base.Font = new Font(StringTable.Get(5135), NumberTable.GetSingle(4096), (FontStyle)NumberTable.GetInt32(4100), (GraphicsUnit)NumberTable.GetInt32(4104), (byte)NumberTable.GetInt32(4108));
			base.Name = StringTable.Get(6788);
			Text = StringTable.Get(6788);
			((ISupportInitialize)palMain).EndInit();
			((Control)palMain).ResumeLayout(NumberTable.GetInt32(4112) != 0);
			ResumeLayout(NumberTable.GetInt32(4116) != 0);
		}
	}
}
