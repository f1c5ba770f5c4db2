/*
 * An edit form for one salary configuration record that binds its text, memo, check, color,
 * numeric and combo controls to columns of the base form's data object table. The constructor
 * stores the new/existing flag, record id and column name, builds the controls, binds them, fills
 * the combos, and then either starts a new record or loads the record by id. The column name's
 * prefix decides whether FlagFix is shown and whether the note memo is editable. LoadData creates
 * the data object on its first call and reloads it afterwards, while ticking FlagFix clears and
 * locks or unlocks the calculation position combo.
 */
using GARRERIA.Base.Forms;
using GARRERIA.HRMBusiness.PR;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Utilities;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Controls;
using DevExpress.XtraBars;
using System;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using System.ComponentModel;
using DevExpress.XtraEditors.Controls;
using GARRERIA.Tools;
using System.Data;
using GARRERIA.Base;
using Resources;

namespace GARRERIA.HRMUI.PR
{
	public class FrmPr_Employee_Salary_Config_EditDetail : FrmDataEditDetail 
	{
		#region Fields 

		/// <summary>
		/// Typed reference to the same object held in base.DataObject; it is set only in LoadData
		/// and stays null until the first call.
		/// </summary>
		Pr_Employee_Salary_Config m_DataObject;

		private IContainer components;
		private GARRERIATextCom garreriaCode;
		private GARRERIAMemoCom garreriaComment;
		private GARRERIATextCom garreriaName;
		private GARRERIANumericCom garreriaOrdering;
		private GARRERIAColorCom garreriaColor;
		private GARRERIAComboCom Pr_Calculate_Position_TypeC;
		private GARRERIAComboCom Pr_Employee_Salary_GroupC;
		private GARRERIACheckCom FlagFix;
		private GARRERIAMemoCom Description;
		/// <summary>
		/// Holds the column name given to the constructor; its prefix is tested to choose control
		/// visibility and editability.
		/// </summary>
		private System.String ControlName = string.Empty;
		private GARRERIACheckCom FlagVariable;
		private GARRERIACheckCom isnoimportdata;
		private GARRERIANumericCom ImportOrderNo;
		private GARRERIAShadowPanel garreriaShadowPanel1;
		private SplitContainer splitContainer1;
		#endregion Fields

		#region Constructors

		public FrmPr_Employee_Salary_Config_EditDetail()
		{
			InitializeComponent();
		}

		public FrmPr_Employee_Salary_Config_EditDetail(GARRERIAMain ftsmain, Boolean isnew, Boolean SaveandClose, Object id, String condition, String _column_name)
			: base(ftsmain, SaveandClose, condition)
		{
			ControlName = "";
			FlagNew = isnew;
			// _column_name must not be null, because StartsWith is called on ControlName further
			// down.
			ControlName = _column_name;
			this.IdValue = id;
			InitializeComponent();
			base.LoadLayout();
			this.LayoutItems();
			// BinControls reads base.DataObject.DataSet and TableName, so the data object must
			// already exist when this runs.
			this.BinControls();
			this.SetControls();
			// Sets the default visibility of the save-and-new button; an existing record overrides
			// it below with a different constant.
			toolbar.SaveNewVisible = (BarItemVisibility)IntConstants.Get(140372);
			if (FlagNew)
			{
				NewRecord();
			}
			else
			{
				DataObject.LoadDataByID(IdValue);
				toolbar.SaveNewVisible = (BarItemVisibility)IntConstants.Get(140376);
			}
			// The FlagFix visibility comes from one of two IntConstants entries, chosen by prefix;
			// for example, a column named "Variodic1_Color" uses the first entry and "Hours_A"
			// uses the second.
			if(ControlName.StartsWith("Variodic1_"))
            {
				FlagFix.Visible = IntConstants.Get(140380) != 0;
            }
            else
            {
				FlagFix.Visible = IntConstants.Get(140384) != 0;
			}
			// Any of the four prefixes selects the first constant for enabling the note memo, and
			// every other column name selects the second.
			if (ControlName.StartsWith("Hours_") || ControlName.StartsWith("Days_") || ControlName.StartsWith("Labor_") || ControlName.StartsWith("Deductible_"))  
			{
				garreriaComment.Enabled = IntConstants.Get(140388) != 0;
			}
			else
			{
				garreriaComment.Enabled = IntConstants.Get(140392) != 0;
			}

		}

		#endregion Constructors

		#region Overried Methods 

		public override void BinControls()
		{
			// The control named garreriaCode is bound to the Comment column, not a code column, and
			// the note memo holds the Note column.
			System.Windows.Forms.Binding Pr_Employee_Salary_Comment = this.garreriaCode.Textbox.DataBindings.Add("EditValue", base.DataObject.DataSet, base.DataObject.TableName + ".Pr_Employee_Salary_Config_Comment");
			System.Windows.Forms.Binding Pr_Employee_Salary_Name = this.garreriaName.Textbox.DataBindings.Add("EditValue", base.DataObject.DataSet, base.DataObject.TableName + ".Pr_Employee_Salary_Config_Name");
			System.Windows.Forms.Binding Pr_Employee_Salary_Note = this.garreriaComment.Memo.DataBindings.Add("EditValue", base.DataObject.DataSet, base.DataObject.TableName + ".Pr_Employee_Salary_Config_Note");
			System.Windows.Forms.Binding Pr_Employee_Salary_Description = this.Description.Memo.DataBindings.Add("EditValue", base.DataObject.DataSet, base.DataObject.TableName + ".Pr_Employee_Salary_Config_Description");
			System.Windows.Forms.Binding FlagFix0 = this.FlagFix.CheckBox.DataBindings.Add("EditValue", base.DataObject.DataSet, base.DataObject.TableName + ".FlagFix");
			System.Windows.Forms.Binding Pr_Employee_Salary_SortOrder = this.Pr_Employee_Salary_GroupC.ComboBox.DataBindings.Add("EditValue", base.DataObject.DataSet, base.DataObject.TableName + ".Pr_Employee_Salary_GroupID");
			System.Windows.Forms.Binding Variodic1_Color = this.garreriaColor.ColorEdit.DataBindings.Add("EditValue", base.DataObject.DataSet, base.DataObject.TableName + ".Variodic1_Color");
			System.Windows.Forms.Binding Pr_Calculate_Position_TypeId = this.Pr_Calculate_Position_TypeC.ComboBox.DataBindings.Add("EditValue", base.DataObject.DataSet, base.DataObject.TableName + ".Pr_Calculate_Position_TypeId");
			System.Windows.Forms.Binding Variodic1_Ordering = this.garreriaOrdering.NumericTextBox.DataBindings.Add("EditValue", base.DataObject.DataSet, base.DataObject.TableName + ".Variodic1_Ordering");
			System.Windows.Forms.Binding FlagVariable0 = this.FlagVariable.CheckBox.DataBindings.Add("EditValue", base.DataObject.DataSet, base.DataObject.TableName + ".FlagVariable");
			System.Windows.Forms.Binding isnoimportdata0 = this.isnoimportdata.CheckBox.DataBindings.Add("EditValue", base.DataObject.DataSet, base.DataObject.TableName + ".isnoimportdata");
			System.Windows.Forms.Binding importorderno = this.ImportOrderNo.NumericTextBox.DataBindings.Add("EditValue", base.DataObject.DataSet, base.DataObject.TableName + ".ImportOrderNo");
		}

		public override void LoadData()
		{
			// On the first call the data object is created and cached in m_DataObject. Later calls
			// reuse it and only reload its data.
			if (m_DataObject == null) 
			{
				base.DataObject = new Pr_Employee_Salary_Config(base.GARRERIAMain, IntConstants.Get(139856) != 0);
				m_DataObject = (Pr_Employee_Salary_Config)base.DataObject;
			}
			else 
			{
				m_DataObject.LoadData();
			}
		}

		public override void SetControls()
		{
			garreriaCode.SetCase(IntConstants.Get(139860) != 0);
			// Fills the group combo from the Pr_Employee_Salary_Group table, using the id column
			// as the value and the name column as the only visible text.
			Pr_Employee_Salary_GroupC.Set(base.GARRERIAMain, "Pr_Employee_Salary_Group", base.DataObject.DataSet, "Pr_Employee_Salary_GroupId", "Pr_Employee_Salary_Group_Name", ComboComType.NameOnly, IntConstants.Get(139868) != 0);
			Pr_Calculate_Position_TypeC.Set(Pr_Calculate_Position_Type.GetPrCalculatePositionType(GARRERIAMain));
		}

		public override void LoadLayout(GARRERIAMain ftsmain)
		{
			// The base layout runs first, so the enabled state set here for the code box is not
			// overwritten by it.
			base.LoadLayout(ftsmain);
			this.garreriaCode.Enabled = IntConstants.Get(139872) != 0;
		}

		#endregion Overried Methods

		#region Events 

		private void FlagFix_CheckedChanged(object sender, EventArgs e)
		{
			if (FlagFix.CheckBox.Checked)
			{
				// A null, blank or whitespace-only value, or the NONE type, produces no message.
				if (Pr_Calculate_Position_TypeC.ComboBox.EditValue != null)
				{
					if (Pr_Calculate_Position_TypeC.ComboBox.EditValue.ToString().Trim() != string.Empty)
					{
					    if (Pr_Calculate_Position_TypeC.ComboBox.EditValue.ToString().Trim() != Pr_Calculate_Position_Type.NONE)
					    {
							// Builds the message before the value is cleared below, so that it can
							// still show the combo's text and its current value.
							GARRERIAMessageBox.ShowInfoMessage(StringTable.Get(406404) + Pr_Calculate_Position_TypeC.Text + StringTable.Get(406439) + Pr_Calculate_Position_TypeC.ComboBox.EditValue.ToString());
						}
					}
				}
				// Blanks the calculation position whenever FlagFix is ticked, even if no message
				// was shown.
				Pr_Calculate_Position_TypeC.ComboBox.EditValue = string.Empty;
				Pr_Calculate_Position_TypeC.Enabled = IntConstants.Get(139876) != 0;
			}
			else
			{
				// Unticking only changes the enabled state and leaves the blank value in the
				// combo.
				Pr_Calculate_Position_TypeC.Enabled = IntConstants.Get(139880) != 0;
			}
		}

		#endregion Events 

		#region Disposed 

		protected override void Dispose(bool disposing)
		{
			// The components container is released only on an explicit dispose. The base dispose
			// always runs afterwards.
			if (disposing) 
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose(disposing);
		}

		#endregion Disposed

		#region Designer generated code
		
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.garreriaCode = new GARRERIA.Base.Controls.GARRERIATextCom();
			this.garreriaName = new GARRERIA.Base.Controls.GARRERIATextCom();
			this.garreriaComment = new GARRERIA.Base.Controls.GARRERIAMemoCom();
			this.Description = new GARRERIA.Base.Controls.GARRERIAMemoCom();
			this.FlagFix = new GARRERIA.Base.Controls.GARRERIACheckCom();
			this.Pr_Employee_Salary_GroupC = new GARRERIA.Base.Controls.GARRERIAComboCom();
			this.garreriaColor = new GARRERIA.Base.Controls.GARRERIAColorCom();
			this.Pr_Calculate_Position_TypeC = new GARRERIA.Base.Controls.GARRERIAComboCom();
			this.garreriaOrdering = new GARRERIA.Base.Controls.GARRERIANumericCom();
			this.isnoimportdata = new GARRERIA.Base.Controls.GARRERIACheckCom();
			this.FlagVariable = new GARRERIA.Base.Controls.GARRERIACheckCom();
			this.ImportOrderNo = new GARRERIA.Base.Controls.GARRERIANumericCom();
			this.garreriaShadowPanel1 = new GARRERIA.Base.Controls.GARRERIAShadowPanel();
			this.splitContainer1 = new System.Windows.Forms.SplitContainer();
			((System.ComponentModel.ISupportInitialize)(this.palMain)).BeginInit();
			this.palMain.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.garreriaShadowPanel1)).BeginInit();
			this.garreriaShadowPanel1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).BeginInit();
			this.splitContainer1.Panel1.SuspendLayout();
			this.splitContainer1.Panel2.SuspendLayout();
			this.splitContainer1.SuspendLayout();
			this.SuspendLayout();
			// 
			// toolbar
			// 
			this.toolbar.Size = new System.Drawing.Size(580, 28);
			// 
			// palMain
			// 
			this.palMain.Appearance.BackColor = System.Drawing.SystemColors.Control;
			this.palMain.Appearance.Options.UseBackColor = true;
			this.palMain.Controls.Add(this.garreriaCode);
			this.palMain.Controls.Add(this.garreriaName);
			this.palMain.Controls.Add(this.ImportOrderNo);
			this.palMain.Controls.Add(this.FlagVariable);
			this.palMain.Controls.Add(this.isnoimportdata);
			this.palMain.Controls.Add(this.Pr_Employee_Salary_GroupC);
			this.palMain.Controls.Add(this.Pr_Calculate_Position_TypeC);
			this.palMain.Controls.Add(this.FlagFix);
			this.palMain.Controls.Add(this.garreriaOrdering);
			this.palMain.Controls.Add(this.garreriaColor);
			this.palMain.Dock = System.Windows.Forms.DockStyle.Top;
			this.palMain.NoBorderColor = false;
			this.palMain.Size = new System.Drawing.Size(580, 100);
			// 
			// garreriaCode
			// 
			this.garreriaCode.BackColor = System.Drawing.Color.Transparent;
			this.garreriaCode.CharacterCasing = CharacterCasing.Upper;
			this.garreriaCode.DisableBackColor = System.Drawing.Color.WhiteSmoke;
			this.garreriaCode.HelpText = "";
			this.garreriaCode.LabelText = "Code";
			this.garreriaCode.Location = new System.Drawing.Point(5, 5);
			this.garreriaCode.Name = "garreriaCode";
			this.garreriaCode.Size = new System.Drawing.Size(254, 23);
			this.garreriaCode.TabIndex = 0;
			this.garreriaCode.Text = "Code";
			// 
			// garreriaName
			// 
			this.garreriaName.BackColor = System.Drawing.Color.Transparent;
			this.garreriaName.CharacterCasing = CharacterCasing.Upper;
			this.garreriaName.DisableBackColor = System.Drawing.Color.WhiteSmoke;
			this.garreriaName.HelpText = "";
			this.garreriaName.LabelText = "Tên";
			this.garreriaName.Location = new System.Drawing.Point(5, 31);
			this.garreriaName.Name = "garreriaName";
			this.garreriaName.Size = new System.Drawing.Size(254, 23);
			this.garreriaName.TabIndex = 1;
			this.garreriaName.Text = "Tên";
			// 
			// garreriaComment
			// 
			this.garreriaComment.BackColor = System.Drawing.Color.Aqua;
			this.garreriaComment.CharacterCasing = CharacterCasing.Upper;
			this.garreriaComment.Dock = System.Windows.Forms.DockStyle.Fill;
			this.garreriaComment.HelpText = "";
			this.garreriaComment.LabelLength = 100;
			this.garreriaComment.LabelPosition = Position.Top;
			this.garreriaComment.LabelText = "Comment";
			this.garreriaComment.Location = new System.Drawing.Point(0, 0);
			this.garreriaComment.Name = "garreriaComment";
			this.garreriaComment.Size = new System.Drawing.Size(405, 349);
			this.garreriaComment.TabIndex = 2;
			this.garreriaComment.Text = "Comment";
			// 
			// Description
			// 
			this.Description.BackColor = System.Drawing.Color.Magenta;
			this.Description.CharacterCasing = CharacterCasing.Upper;
			this.Description.Dock = System.Windows.Forms.DockStyle.Fill;
			this.Description.HelpText = "";
			this.Description.IsEnterBreakLine = false;
			this.Description.LabelLength = 250;
			this.Description.LabelPosition = Position.Top;
			this.Description.LabelText = "Mô tả";
			this.Description.Location = new System.Drawing.Point(0, 0);
			this.Description.Name = "Description";
			this.Description.Size = new System.Drawing.Size(263, 349);
			this.Description.TabIndex = 3;
			this.Description.Text = "Mô tả";
			// 
			// FlagFix
			// 
			this.FlagFix.BackColor = System.Drawing.Color.Transparent;
			this.FlagFix.HelpText = "";
			this.FlagFix.LabelLenght = 180;
			this.FlagFix.LabelText = "FlagFix";
			this.FlagFix.Location = new System.Drawing.Point(347, 57);
			this.FlagFix.Name = "FlagFix";
			this.FlagFix.Size = new System.Drawing.Size(238, 23);
			this.FlagFix.TabIndex = 6;
			this.FlagFix.Text = "FlagFix";
			this.FlagFix.CheckedChanged += new System.EventHandler(this.FlagFix_CheckedChanged);
			// 
			// Pr_Employee_Salary_GroupC
			// 
			this.Pr_Employee_Salary_GroupC.BackColor = System.Drawing.Color.Transparent;
			this.Pr_Employee_Salary_GroupC.DisableBackColor = System.Drawing.Color.WhiteSmoke;
			this.Pr_Employee_Salary_GroupC.HelpText = "";
			this.Pr_Employee_Salary_GroupC.IsChanged = true;
			this.Pr_Employee_Salary_GroupC.LabelText = "Nhóm lương";
			this.Pr_Employee_Salary_GroupC.Location = new System.Drawing.Point(347, 5);
			this.Pr_Employee_Salary_GroupC.Name = "Pr_Employee_Salary_GroupC";
			this.Pr_Employee_Salary_GroupC.Size = new System.Drawing.Size(238, 23);
			this.Pr_Employee_Salary_GroupC.TabIndex = 4;
			this.Pr_Employee_Salary_GroupC.Text = "Nhóm lương";
			// 
			// garreriaColor
			// 
			this.garreriaColor.BackColor = System.Drawing.Color.Transparent;
			this.garreriaColor.IsChanged = true;
			this.garreriaColor.LabelLength = 100;
			this.garreriaColor.LabelText = "Màu nền";
			this.garreriaColor.Location = new System.Drawing.Point(347, 31);
			this.garreriaColor.Name = "garreriaColor";
			this.garreriaColor.Size = new System.Drawing.Size(142, 23);
			this.garreriaColor.TabIndex = 5;
			this.garreriaColor.Text = "Màu nền";
			// 
			// Pr_Calculate_Position_TypeC
			// 
			this.Pr_Calculate_Position_TypeC.BackColor = System.Drawing.Color.Transparent;
			this.Pr_Calculate_Position_TypeC.DisableBackColor = System.Drawing.Color.WhiteSmoke;
			this.Pr_Calculate_Position_TypeC.HelpText = "";
			this.Pr_Calculate_Position_TypeC.IsChanged = true;
			this.Pr_Calculate_Position_TypeC.LabelText = "Vị trí tính";
			this.Pr_Calculate_Position_TypeC.Location = new System.Drawing.Point(347, 83);
			this.Pr_Calculate_Position_TypeC.Name = "Pr_Calculate_Position_TypeC";
			this.Pr_Calculate_Position_TypeC.Size = new System.Drawing.Size(238, 23);
			this.Pr_Calculate_Position_TypeC.TabIndex = 7;
			this.Pr_Calculate_Position_TypeC.Text = "Vị trí tính";
			// 
			// garreriaOrdering
			// 
			this.garreriaOrdering.BackColor = System.Drawing.Color.Transparent;
			this.garreriaOrdering.HelpText = "";
			this.garreriaOrdering.IsChanged = true;
			this.garreriaOrdering.LabelText = "Sắp xếp";
			this.garreriaOrdering.Location = new System.Drawing.Point(5, 57);
			this.garreriaOrdering.Max = new decimal(new int[] {
            99999999,
            0,
            0,
            0});
			this.garreriaOrdering.Min = new decimal(new int[] {
            0,
            0,
            0,
            0});
			this.garreriaOrdering.Name = "garreriaOrdering";
			this.garreriaOrdering.Size = new System.Drawing.Size(254, 23);
			this.garreriaOrdering.TabIndex = 2;
			this.garreriaOrdering.Text = "Sắp xếp";
			// 
			// isnoimportdata
			// 
			this.isnoimportdata.BackColor = System.Drawing.Color.Transparent;
			this.isnoimportdata.HelpText = "";
			this.isnoimportdata.LabelLenght = 180;
			this.isnoimportdata.LabelText = "Không xử lý nhập file ngoài";
			this.isnoimportdata.Location = new System.Drawing.Point(347, 109);
			this.isnoimportdata.Name = "isnoimportdata";
			this.isnoimportdata.Size = new System.Drawing.Size(238, 23);
			this.isnoimportdata.TabIndex = 10;
			this.isnoimportdata.Text = "Không xử lý nhập file ngoài";
			// 
			// FlagVariable
			// 
			this.FlagVariable.BackColor = System.Drawing.Color.Transparent;
			this.FlagVariable.HelpText = "";
			this.FlagVariable.LabelLenght = 180;
			this.FlagVariable.LabelText = "Động";
			this.FlagVariable.Location = new System.Drawing.Point(347, 135);
			this.FlagVariable.Name = "FlagVariable";
			this.FlagVariable.Size = new System.Drawing.Size(238, 23);
			this.FlagVariable.TabIndex = 8;
			this.FlagVariable.Text = "Động";
			// 
			// ImportOrderNo
			// 
			this.ImportOrderNo.BackColor = System.Drawing.Color.Transparent;
			this.ImportOrderNo.HelpText = "";
			this.ImportOrderNo.IsChanged = true;
			this.ImportOrderNo.LabelText = "Thứ tự file";
			this.ImportOrderNo.Location = new System.Drawing.Point(5, 83);
			this.ImportOrderNo.Max = new decimal(new int[] {
            99999999,
            0,
            0,
            0});
			this.ImportOrderNo.Min = new decimal(new int[] {
            0,
            0,
            0,
            0});
			this.ImportOrderNo.Name = "ImportOrderNo";
			this.ImportOrderNo.Size = new System.Drawing.Size(254, 23);
			this.ImportOrderNo.TabIndex = 3;
			this.ImportOrderNo.Text = "Thứ tự file";
			// 
			// garreriaShadowPanel1
			// 
			this.garreriaShadowPanel1.BorderColor = System.Drawing.Color.Empty;
			this.garreriaShadowPanel1.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
			this.garreriaShadowPanel1.Controls.Add(this.splitContainer1);
			this.garreriaShadowPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.garreriaShadowPanel1.Location = new System.Drawing.Point(0, 128);
			this.garreriaShadowPanel1.Name = "garreriaShadowPanel1";
			this.garreriaShadowPanel1.NoBorderColor = false;
			this.garreriaShadowPanel1.ShowCaption = false;
			this.garreriaShadowPanel1.Size = new System.Drawing.Size(580, 353);
			this.garreriaShadowPanel1.SkinBackColor = System.Drawing.SystemColors.Control;
			this.garreriaShadowPanel1.TabIndex = 4;
			this.garreriaShadowPanel1.Text = "garreriaShadowPanel1";
			// 
			// splitContainer1
			// 
			this.splitContainer1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.splitContainer1.Location = new System.Drawing.Point(0, 0);
			this.splitContainer1.Name = "splitContainer1";
			this.splitContainer1.Orientation = System.Windows.Forms.Orientation.Horizontal;
			// 
			// splitContainer1.Panel1
			// 
			this.splitContainer1.Panel1.Controls.Add(this.garreriaComment);
			// 
			// splitContainer1.Panel2
			// 
			this.splitContainer1.Panel2.Controls.Add(this.Description);
			this.splitContainer1.Size = new System.Drawing.Size(580, 353);
			this.splitContainer1.SplitterDistance = 310;
			this.splitContainer1.TabIndex = 1;
			// 
			// FrmPr_Employee_Salary_Config_EditDetail
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(580, 502);
			this.Controls.Add(this.garreriaShadowPanel1);
			this.Name = "FrmPr_Employee_Salary_Config_EditDetail";
			this.Text = "Chi tiết lương, thời gian, công lao động";
			this.Controls.SetChildIndex(this.toolbar, 0);
			this.Controls.SetChildIndex(this.palMain, 0);
			this.Controls.SetChildIndex(this.garreriaShadowPanel1, 0);
			((System.ComponentModel.ISupportInitialize)(this.palMain)).EndInit();
			this.palMain.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.garreriaShadowPanel1)).EndInit();
			this.garreriaShadowPanel1.ResumeLayout(false);
			this.splitContainer1.Panel1.ResumeLayout(false);
			this.splitContainer1.Panel2.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).EndInit();
			this.splitContainer1.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion
	}
}
