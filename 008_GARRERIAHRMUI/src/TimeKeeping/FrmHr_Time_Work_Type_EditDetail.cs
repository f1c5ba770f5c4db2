/*
 * Provides an edit form for one work-type record (code, description, order, coefficient, holiday
 * and bonus flags, notes, export codes), built on the shared FrmDataEditDetail base. The
 * constructor stores the new/edit flag and record id, builds the controls, then runs layout,
 * binding and control setup before it either starts a new record or loads the record by id. Each
 * input is bound to a column of the data object's table, so edits flow straight into its DataSet.
 * The employee picker turns the codes chosen in a dialog into a comma-separated string in the
 * export-codes memo.
 */
using DevExpress.XtraEditors;
using DevExpress.XtraBars;
using DevExpress.XtraReports.UI;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Forms;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Controls;
using GARRERIA.Base.Utilities;
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using GARRERIA.ShareUI.Common;
using GARRERIA.HRMBusiness.TimeKeeping;


namespace GARRERIA.HRMUI.TimeKeeping
{
	public class FrmHr_Time_Work_Type_EditDetail : FrmDataEditDetail
	{
		
		Hr_Time_Work_Type _myObject;
		#region FrmEditDetail
		private System.ComponentModel.IContainer components = null;
		private GARRERIACheckCom txtIsHoliday;
		private GARRERIATextCom txtDescriptions;
		private GARRERIATextCom txtCode;
		private GARRERIAMemoCom txtOrders;
		private GARRERIAMemoCom txtNotes;
		private GARRERIANumericCom txtCoefficient;
		private GARRERIACheckCom txtIsBonus;
		private GARRERIAButton btnSelectEmployee;
		private GARRERIAMemoCom txtCodeExport;

		public FrmHr_Time_Work_Type_EditDetail()
		{
			InitializeComponent();
		}

		public FrmHr_Time_Work_Type_EditDetail(GARRERIAMain ftsmain, FrmDataList frm, bool isnew, bool SaveandClose, object id, string condition)
			: base(ftsmain, SaveandClose, condition)
		{
			// FlagNew and IdValue are set before any setup call because LoadLayout branches on
			// FlagNew and the final step picks NewRecord or LoadDataByID from it.
			FlagNew = isnew;

			this.FrmParent = frm;

			IdValue = id;
			this.InitializeComponent();

			LoadLayout();
			LayoutItems();
			BinControls();
			SetControls();
			if (this.FlagNew)
				NewRecord();
			else
				DataObject.LoadDataByID(IdValue);
		}
		//Load Data
		public override void LoadData()
		{
			// The data object gets edit rights only when the toolbar's edit button is always
			// visible; _myObject keeps a typed reference to the same instance.
			this.DataObject = new Hr_Time_Work_Type(GARRERIAMain, toolbar.EditVisible== BarItemVisibility.Always ); 
			_myObject = (Hr_Time_Work_Type)DataObject;
		}
		//Binding controls
 
		public override void BinControls()
		{
			#region columns

			// DataObject must already be assigned here because every binding reads its DataSet and
			// TableName; each control binds to the column named after the table.
			var tblCode = this.txtCode.Textbox.DataBindings.Add("Text", DataObject.DataSet, DataObject.TableName + ".Code");

			var tblWDesc = this.txtDescriptions.Textbox.DataBindings.Add("Text", DataObject.DataSet, DataObject.TableName + ".Descriptions");

			var tblNotes = this.txtNotes.Memo.DataBindings.Add("Text", DataObject.DataSet, DataObject.TableName + ".Notes");

			var tblOrders = this.txtOrders.Memo.DataBindings.Add("Text", DataObject.DataSet, DataObject.TableName + ".Orders");

			var tblCoefficient = this.txtCoefficient.NumericTextBox.DataBindings.Add("Text", DataObject.DataSet, DataObject.TableName + ".Coefficient");

			// Check boxes bind EditValue rather than Text, so the column value itself goes to and
			// from the box.
			var tblIsHoliday = this.txtIsHoliday.CheckBox.DataBindings.Add("EditValue", DataObject.DataSet, DataObject.TableName + ".IsHoliday");

			var tblIsBonus = this.txtIsBonus.CheckBox.DataBindings.Add("EditValue", DataObject.DataSet, DataObject.TableName + ".IsBonus");

			var tblCodeExport = this.txtCodeExport.Memo.DataBindings.Add("Text", DataObject.DataSet, DataObject.TableName + ".CodeExport");

			#endregion
		}
		//Set controls
		public override void SetControls()
		{
			// Code is uppercased when the form's CaseEdit is Upper, and each text input is capped
			// at its column's length.
			this.txtCode.SetCase(this.CaseEdit == System.Windows.Forms.CharacterCasing.Upper);
			this.txtCode.SetTextLength(DataObject.GetFieldInfo("Code"));
			this.txtDescriptions.SetTextLength(DataObject.GetFieldInfo("Descriptions"));
			this.txtNotes.SetTextLength(DataObject.GetFieldInfo("Notes"));
			this.txtOrders.SetTextLength(DataObject.GetFieldInfo("Orders"));
		}
		public override void LoadLayout(GARRERIAMain ftsmain)
		{
			base.LoadLayout(ftsmain);
			// The code field follows the Add right for a new record and the Edit right otherwise,
			// and Save-and-New appears only for new records.
			if ( FlagNew)
			{
				this.txtCode.Enabled = Add;
				this.toolbar.SaveNewVisible = BarItemVisibility.Always;
			}
			else
			{
				this.txtCode.Enabled = Edit;
				this.toolbar.SaveNewVisible = BarItemVisibility.Never;
			}
		}

		public override Type GetFrmDicEditDetail(string tablename)
		{
			return GetTypeDic.GetTypeEditDetail(tablename);
		}

		public override Type GetFrmDicList(string tablename)
		{
			return GetTypeDic.GetTypeList(tablename);
		}
		public override void UpdateAndNew()
		{
			base.UpdateAndNew();
			// After saving and starting another record the form holds a new record, so the code
			// field goes back to the Add right.
			this.txtCode.Enabled = Add;
		}
		#endregion


        
        private DialogResult dialogResult()
        {
            return this.DialogResult;

        }

        private void btnSelectEmployee_Click(object sender, EventArgs e)
        {
            try
            {
                string UserName = string.Empty;
                // The current memo text is handed to the dialog so it can start from codes already
                // chosen.
                if (txtCodeExport.Memo.EditValue != null)
                    UserName = txtCodeExport.Memo.EditValue.ToString();
                else
                    UserName = string.Empty;
                Common.FrmSelectEmployeeUser frm = new Common.FrmSelectEmployeeUser(GARRERIAMain, DateTime.Today, DateTime.Today, UserName, this.IsEdit);

                if (frm.ShowDialog(this) == DialogResult.OK)
                {
                    if (frm.TblResult != null)
                    {
                        // A null or empty result leaves the memo unchanged.
                        if (frm.TblResult.Rows.Count > 0)
                        {
                            UserName = string.Empty;
                            // Deleted rows are skipped, and every code gets a leading comma, so
                            // rows A01 and B02 give ",A01,B02"; if all rows are deleted the memo
                            // is cleared.
                            foreach (DataRow row in frm.TblResult.Rows)
                                if (row.RowState != DataRowState.Deleted)
                                    UserName = UserName + "," + row["CodeEmployee"].ToString();

                            txtCodeExport.Memo.EditValue = UserName;

                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // Any failure is shown as an error message and the form stays open.
                GARRERIAMessageBox.ShowErrorMessage(ex.Message);
            }
        }

		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// The coefficient input accepts values from 0 to 1000.
		/// </summary>
		private void InitializeComponent()
		{
			this.txtCode = new GARRERIATextCom();
			this.txtDescriptions = new GARRERIATextCom();
			this.txtIsHoliday = new GARRERIACheckCom();
			this.txtNotes = new GARRERIAMemoCom();
			this.txtOrders = new GARRERIAMemoCom();
			this.txtCoefficient = new GARRERIANumericCom();
			this.txtIsBonus = new GARRERIACheckCom();
			this.btnSelectEmployee = new GARRERIAButton();
			this.txtCodeExport = new GARRERIAMemoCom();
			((System.ComponentModel.ISupportInitialize)(this.palMain)).BeginInit();
			this.palMain.SuspendLayout();
			this.SuspendLayout();
			// 
			// toolbar
			// 
			this.toolbar.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
			this.toolbar.Size = new System.Drawing.Size(600, 30);
			// 
			// palMain
			// 
			this.palMain.Appearance.BackColor = System.Drawing.SystemColors.Control;
			this.palMain.Appearance.Options.UseBackColor = true;
			this.palMain.Controls.Add(this.btnSelectEmployee);
			this.palMain.Controls.Add(this.txtCodeExport);
			this.palMain.Controls.Add(this.txtCoefficient);
			this.palMain.Controls.Add(this.txtCode);
			this.palMain.Controls.Add(this.txtDescriptions);
			this.palMain.Controls.Add(this.txtNotes);
			this.palMain.Controls.Add(this.txtOrders);
			this.palMain.Controls.Add(this.txtIsBonus);
			this.palMain.Controls.Add(this.txtIsHoliday);
			this.palMain.Margin = new System.Windows.Forms.Padding(4);
			this.palMain.Size = new System.Drawing.Size(600, 330);
			// 
			// txtCode
			// 
			this.txtCode.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
			this.txtCode.DisableBackColor = System.Drawing.Color.WhiteSmoke;
			this.txtCode.HelpText = "";
			this.txtCode.LabelLength = 120;
			this.txtCode.LabelText = "Code";
			this.txtCode.Location = new System.Drawing.Point(12, 12);
			this.txtCode.Margin = new System.Windows.Forms.Padding(4);
			this.txtCode.Name = "txtCode";
			this.txtCode.Size = new System.Drawing.Size(300, 22);
			this.txtCode.TabIndex = 0;
			this.txtCode.Text = "Code";
			// 
			// txtDescriptions
			// 
			this.txtDescriptions.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
			this.txtDescriptions.DisableBackColor = System.Drawing.Color.WhiteSmoke;
			this.txtDescriptions.HelpText = "";
			this.txtDescriptions.LabelLength = 120;
			this.txtDescriptions.LabelText = "Description";
			this.txtDescriptions.Location = new System.Drawing.Point(12, 40);
			this.txtDescriptions.Margin = new System.Windows.Forms.Padding(4);
			this.txtDescriptions.Name = "txtDescriptions";
			this.txtDescriptions.Size = new System.Drawing.Size(570, 22);
			this.txtDescriptions.TabIndex = 1;
			this.txtDescriptions.Text = "Description";
			// 
			// txtIsHoliday
			// 
			this.txtIsHoliday.HelpText = "";
			this.txtIsHoliday.LabelLenght = 120;
			this.txtIsHoliday.LabelText = "Holiday";
			this.txtIsHoliday.Location = new System.Drawing.Point(12, 124);
			this.txtIsHoliday.Margin = new System.Windows.Forms.Padding(4);
			this.txtIsHoliday.Name = "txtIsHoliday";
			this.txtIsHoliday.Size = new System.Drawing.Size(200, 22);
			this.txtIsHoliday.TabIndex = 4;
			this.txtIsHoliday.Text = "Holiday";
			// 
			// txtNotes
			// 
			this.txtNotes.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
			this.txtNotes.HelpText = "";
			this.txtNotes.LabelLength = 120;
			this.txtNotes.LabelText = "Notes";
			this.txtNotes.Location = new System.Drawing.Point(12, 180);
			this.txtNotes.Margin = new System.Windows.Forms.Padding(4);
			this.txtNotes.Name = "txtNotes";
			this.txtNotes.Size = new System.Drawing.Size(570, 50);
			this.txtNotes.TabIndex = 6;
			this.txtNotes.Text = "Notes";
			// 
			// txtOrders
			// 
			this.txtOrders.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
			this.txtOrders.HelpText = "";
			this.txtOrders.LabelLength = 120;
			this.txtOrders.LabelText = "Order";
			this.txtOrders.Location = new System.Drawing.Point(12, 68);
			this.txtOrders.Margin = new System.Windows.Forms.Padding(4);
			this.txtOrders.Name = "txtOrders";
			this.txtOrders.Size = new System.Drawing.Size(300, 22);
			this.txtOrders.TabIndex = 2;
			this.txtOrders.Text = "Order";
			// 
			// txtCoefficient
			// 
			this.txtCoefficient.HelpText = "";
			this.txtCoefficient.IsChanged = false;
			this.txtCoefficient.LabelLength = 120;
			this.txtCoefficient.LabelText = "Coefficient";
			this.txtCoefficient.Location = new System.Drawing.Point(12, 96);
			this.txtCoefficient.Margin = new System.Windows.Forms.Padding(4);
			this.txtCoefficient.Max = new decimal(new int[] { 1000, 0, 0, 0 });
			this.txtCoefficient.Min = new decimal(new int[] { 0, 0, 0, 0 });
			this.txtCoefficient.Name = "txtCoefficient";
			this.txtCoefficient.Size = new System.Drawing.Size(300, 22);
			this.txtCoefficient.TabIndex = 3;
			this.txtCoefficient.Text = "Coefficient";
			// 
			// txtIsBonus
			// 
			this.txtIsBonus.HelpText = "";
			this.txtIsBonus.LabelLenght = 120;
			this.txtIsBonus.LabelText = "Bonus";
			this.txtIsBonus.Location = new System.Drawing.Point(12, 152);
			this.txtIsBonus.Margin = new System.Windows.Forms.Padding(4);
			this.txtIsBonus.Name = "txtIsBonus";
			this.txtIsBonus.Size = new System.Drawing.Size(200, 22);
			this.txtIsBonus.TabIndex = 5;
			this.txtIsBonus.Text = "Bonus";
			// 
			// btnSelectEmployee
			// 
			this.btnSelectEmployee.Appearance.Options.UseTextOptions = true;
			this.btnSelectEmployee.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
			this.btnSelectEmployee.HelpText = "";
			this.btnSelectEmployee.Location = new System.Drawing.Point(12, 236);
			this.btnSelectEmployee.Name = "btnSelectEmployee";
			this.btnSelectEmployee.Size = new System.Drawing.Size(115, 60);
			this.btnSelectEmployee.TabIndex = 7;
			this.btnSelectEmployee.Text = "...";
			this.btnSelectEmployee.Click += new System.EventHandler(this.btnSelectEmployee_Click);
			// 
			// txtCodeExport
			// 
			this.txtCodeExport.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
			this.txtCodeExport.HelpText = "";
			this.txtCodeExport.LabelLength = 120;
			this.txtCodeExport.LabelPosition = Position.Top;
			this.txtCodeExport.LabelText = "Export codes";
			this.txtCodeExport.Location = new System.Drawing.Point(133, 236);
			this.txtCodeExport.Name = "txtCodeExport";
			this.txtCodeExport.Size = new System.Drawing.Size(449, 80);
			this.txtCodeExport.TabIndex = 8;
			this.txtCodeExport.Text = "Export codes";
			// 
			// FrmHr_Time_Work_Type_EditDetail
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(600, 360);
			this.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
			this.Name = "FrmHr_Time_Work_Type_EditDetail";
			this.Text = "FrmHr_Time_Work_Type_EditDetail";
			((System.ComponentModel.ISupportInitialize)(this.palMain)).EndInit();
			this.palMain.ResumeLayout(false);
			this.ResumeLayout(false);
		}

    }
}
