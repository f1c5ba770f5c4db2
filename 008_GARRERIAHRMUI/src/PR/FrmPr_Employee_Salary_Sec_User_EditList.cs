/*
 * Shows an editable grid of salary-section user rows from Pr_Employee_Salary_Sec_User, built on
 * the FrmDataEditList base form. The main constructor stores the salary-new flag, builds the
 * designer layout, then configures the grid, restores its layout and loads data. LoadData creates
 * the data object on its first call and reloads it on later calls. BindGrid sets the column
 * editors, LoadLayout limits who may edit the direct-level column, and GridTextBoxLookup fills the
 * user id and name from a lookup.
 */
using System;
using System.Data;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using GARRERIA.Base;
using GARRERIA.Base.Controls;
using GARRERIA.Base.Forms;
using GARRERIA.Base.Systems;
using GARRERIA.HRMUI.Systems;
using GARRERIA.Base.Classes;
using GARRERIA.HRMBusiness.PR;
using DevExpress.XtraGrid.Views.Grid;

namespace GARRERIA.HRMUI.PR
{
	public class FrmPr_Employee_Salary_Sec_User_EditList : FrmDataEditList
	{
		private bool isSalaryNew;
		private System.ComponentModel.IContainer components;

		public FrmPr_Employee_Salary_Sec_User_EditList()
		{
			InitializeComponent();
		}

		public FrmPr_Employee_Salary_Sec_User_EditList(GARRERIAMain ftsmain, bool isSalaryNew) : base( ftsmain )
		{
			this.isSalaryNew = isSalaryNew;
			InitializeComponent();
			// The footer text is shown only when the data object's edit view level equals
			// LEVELVIEW_ALL.
			this.ShowTextFooter = Pr_Employee_Salary_Sec_User._EDIT_ViewDirectLevel == GARRERIAConst.LEVELVIEW_ALL;
			this.ConfigGrid();
			this.LoadLayout();
			this.LoadData();
		}
		private void InitializeComponent()
		{
			this.groupGrid.BeginInit();
			this.groupGrid.SuspendLayout();
			this.groupBox.BeginInit();
			this.groupTop.BeginInit();
			this.SuspendLayout();
			// 
			// groupGrid
			// 
			this.groupGrid.Appearance.BackColor = System.Drawing.SystemColors.Control;
			this.groupGrid.Appearance.Options.UseBackColor = true;
			this.groupGrid.Location = new System.Drawing.Point(0, 76);
			this.groupGrid.Size = new System.Drawing.Size(402, 223);
			// 
			// groupBox
			// 
			this.groupBox.Size = new System.Drawing.Size(402, 223);
			//
			// split
			//
			this.split.Size = new System.Drawing.Size(402, 4);
			//
			// groupTop
			//
			this.groupTop.Size = new System.Drawing.Size(402, 72);
			// 
			// FrmPr_Employee_Salary_Sec_User_EditList
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(402, 299);
			this.Name = "PR";
			this.Text = "PR";
			this.groupGrid.EndInit();
			this.groupGrid.ResumeLayout(false);
			this.groupBox.EndInit();
			this.groupTop.EndInit();
			this.ResumeLayout(false);
		}	
		#region Load Data
		public override void LoadData()
		{
			// On the first call the data object is only created and the method returns without
			// setting IsSalaryNew or calling DataObject.LoadData, so rows are loaded on a later
			// call.
			if(this.DataObject == null)
			{
				this.DataObject = new Pr_Employee_Salary_Sec_User(this.GARRERIAMain, Pr_Employee_Salary_Sec_User._EDIT_ViewDirectLevel == GARRERIAConst.LEVELVIEW_ALL);
				return;
			}
			((Pr_Employee_Salary_Sec_User) DataObject).IsSalaryNew = this.isSalaryNew;

			// IsSalaryNew is assigned just above so that every reload uses the flag passed to the
			// constructor.
			DataObject.LoadData();
		}

		public override void BindGrid()
		{
			this.grid.CreateGrid(this.DataObject.DataSet, this.DataObject.DataTable, this.DataObject.TableName);

			this.grid.SetTextColumn(this.DataObject.GetFieldInfo(Pr_Employee_Salary_Sec_User._Is_Salary_New), false, false);
			// The id column is edited as a name-only combo that shows STATUSNAME from the rows of
			// the same table.
			this.grid.SetComboMultiColumn(this.DataObject.GetFieldInfo(Pr_Employee_Salary_Sec_User.__Fpr_Employee_Salary_Sec_UserId),
				this.DataObject.DataSet.Tables[Pr_Employee_Salary_Sec_User._TableName], Pr_Employee_Salary_Sec_User._EMPLOYEE_SALARY_SEC_USER_ID, GARRERIAConst.STATUSNAME, ComboComType.NameOnly, false);
			
			this.grid.SetLookupTextColumn(this.DataObject.GetFieldInfo(Pr_Employee_Salary_Sec_User._USER_ID));
			
			this.grid.SetTextColumn(this.DataObject.GetFieldInfo(Pr_Employee_Salary_Sec_User._DIRECT_LEVEL), false, false);
			// Department ids are picked from a check list over the department table, so one row
			// can hold several departments.
			this.grid.SetComboCheckList(this.DataObject.GetFieldInfo(Pr_Employee_Salary_Sec_User._DEPARTMENT_IDS), 
				this.DataObject.DataSet.Tables[Pr_Employee_Salary_Sec_User._TableNameDepartment], Pr_Employee_Salary_Sec_User._DEPARTMENT_ID, GARRERIAConst.STATUSNAME, ComboComType.NameOnly, false);


			
			this.grid.SetCheckColumn(this.DataObject.GetFieldInfo(Pr_Employee_Salary_Sec_User._HAS_DIRECT_CHILD));
			this.grid.SetCheckColumn(this.DataObject.GetFieldInfo(Pr_Employee_Salary_Sec_User._IS_PROXY));
			
			this.grid.BindData();
		}

		public override void LoadLayout(GARRERIAMain ftsmain)
		{
			// The base layout is applied first so that this AllowEdit setting is not overwritten;
			// only users whose ViewDirectLevel equals LEVELVIEW_ALL can edit the direct level.
			base.LoadLayout(ftsmain);
			((GridView) this.grid.ViewGrid).Columns[Pr_Employee_Salary_Sec_User._DIRECT_LEVEL].OptionsColumn.AllowEdit = Equals(this.GARRERIAMain.User.UserInfo.ViewDirectLevel, GARRERIAConst.LEVELVIEW_ALL);			
		}

		public override void GridTextBoxLookup(GARRERIADataGrid gr , TextEdit textbox, int nrow, DevExpress.XtraGrid.Columns.GridColumn ncol)
		{						
			try 
			{
				// The field name is upper-cased before the comparison, and only the user id column
				// opens the lookup, which writes back both the id and the name.
				if((ncol.FieldName.ToUpper()==Pr_Employee_Salary_Sec_User._USER_ID))
					ProcessLookupColumn(gr, textbox, GARRERIAConst.STATUSNAME,GARRERIAConst.STATUSNAME, nrow, ncol,
						new string[] {Pr_Employee_Salary_Sec_User._USER_ID,Pr_Employee_Salary_Sec_User._USER_NAME},
						new string[] {Pr_Employee_Salary_Sec_User._USER_ID,Pr_Employee_Salary_Sec_User._USER_NAME}
					);	
			}
			catch(GARRERIAException fe)
			{
				// Only GARRERIAException is caught here and reported; other exceptions still
				// propagate.
				this.GARRERIAMain.ExceptionManager.ProcessException(fe);
			}
		}


		#endregion
		#region Override Method
		public override System.Type GetFrmDicList(string tablename)
		{
			return GARRERIA.ShareUI.Common.GetTypeDic.GetTypeList(tablename);
		}

		public override Type GetFrmDicEditDetail(string tablename)
		{
			return GetTypeHRMDic.GetTypeEditDetail(tablename);
		}
		#endregion

		#region Dispose
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}
		#endregion
		
	}
}
