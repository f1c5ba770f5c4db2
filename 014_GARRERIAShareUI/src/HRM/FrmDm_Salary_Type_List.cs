/*
 * Shows salary type records in a grid-based list form, built on the shared data-list base with the
 * function key "HR103". Both constructors run the same sequence: InitializeComponent, BindGrid,
 * ConfigGrid, ConfigAction, LoadLayout. BindGrid reads DataObject, so DataObject must already be
 * set before it runs; LoadData is the override that creates it as a Dm_Salary_Type business
 * object. Editing a row opens FrmDm_Salary_Type_EditDetail. Lookup tables for the combo columns
 * are read from the same DataSet that holds the salary types.
 */
using System;
using System.Data;
using System.Windows.Forms;
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Controls;

namespace GARRERIA.ShareUI.HRM
{
	public class FrmDm_Salary_Type_List : GARRERIA.Base.Forms.FrmDataList
	{
		/// <summary>
		/// Opens the list under the fixed function key "HR103", with no data set or filter supplied
		/// by the caller.
		/// </summary>
		public FrmDm_Salary_Type_List(GARRERIA.Base.Systems.GARRERIAMain ftsmain) : base(ftsmain, "HR103")
		{
			InitializeComponent();
			BindGrid();
			ConfigGrid();
			ConfigAction();
			LoadLayout();
		}
		/// <summary>
		/// Takes a caller-supplied DataSet, table name, filter condition, value and empty-allowed
		/// flag, which the base form receives. Construction then runs the same steps in the same
		/// order as the other constructor.
		/// </summary>
		public FrmDm_Salary_Type_List(GARRERIA.Base.Systems.GARRERIAMain ftsmain, System.Data.DataSet ds, string tablename, string condition, string val, System.Boolean allowempty)
					: base(ftsmain, ds, tablename, condition, val, allowempty)
		{
			InitializeComponent();
			BindGrid();
			ConfigGrid();
			ConfigAction();
			LoadLayout();
		}

		/// <summary>
		/// Picks how the business object gets its data. In SELECT mode it is built over the form's
		/// existing DataSet, so the rows and lookup tables already loaded there are reused. In any
		/// other mode it is built from the main object alone.
		/// </summary>
		public override void LoadData()
		{
			if (Mode == GARRERIA.Base.Classes.ListMode.SELECT)
			{
				DataObject = new GARRERIA.ShareBusiness.HR.Dm_Salary_Type(GARRERIAMain, DataSet);
			}
			else
			{
				DataObject = new GARRERIA.ShareBusiness.HR.Dm_Salary_Type(GARRERIAMain);
			}
		}

		/// <summary>
		/// Creates the grid over the business object's table, adds the column definitions and binds
		/// data last. Each field is resolved through GetFieldInfo using a Fn_ name taken from the
		/// business object. The cast to Dm_Salary_Type succeeds because LoadData only ever assigns
		/// that type.
		/// </summary>
		public override void BindGrid()
		{
			grid.CreateGrid(DataObject.DataSet, DataObject.DataTable, DataObject.TableName);

			grid.SetTextColumn(DataObject.GetFieldInfo(((GARRERIA.ShareBusiness.HR.Dm_Salary_Type)DataObject).Fn_Salary_Type_Code), true, true);
			grid.SetTextColumn(DataObject.GetFieldInfo(((GARRERIA.ShareBusiness.HR.Dm_Salary_Type)DataObject).Fn_Salary_Type_Name), true, true);
			grid.SetTextColumn(DataObject.GetFieldInfo(((GARRERIA.ShareBusiness.HR.Dm_Salary_Type)DataObject).Fn_Is_Probation_Type), false, false);
			// Holds two statements: a name-only combo for the fix formula code, looked up in the
			// Dm_Fix_Formula table of the same DataSet, then a number column for the fix value.
			// Each combo column requires its lookup table to be present in DataObject.DataSet.
			grid.SetComboMultiColumn(DataObject.GetFieldInfo(((GARRERIA.ShareBusiness.HR.Dm_Salary_Type)DataObject).Fn_Fix_Formula_Code), DataObject.DataSet.Tables[((GARRERIA.ShareBusiness.HR.Dm_Salary_Type)DataObject).Constants.TableName_Dm_Fix_Formula], ((GARRERIA.ShareBusiness.HR.Dm_Salary_Type)DataObject).Constants.Fn_Fix_Formula_Code, ((GARRERIA.ShareBusiness.HR.Dm_Salary_Type)DataObject).Constants.Fn_Fix_Formula_Name, GARRERIA.Base.Controls.ComboComType.NameOnly, true); grid.SetNumberColumn(DataObject.GetFieldInfo(((GARRERIA.ShareBusiness.HR.Dm_Salary_Type)DataObject).Fn_Fix_Value));
			// Mirrors the previous line for the mod formula: a name-only combo over the
			// Dm_Mod_Formula table, then a number column for the mod value.
			grid.SetComboMultiColumn(DataObject.GetFieldInfo(((GARRERIA.ShareBusiness.HR.Dm_Salary_Type)DataObject).Fn_Mod_Formula_Code), DataObject.DataSet.Tables[((GARRERIA.ShareBusiness.HR.Dm_Salary_Type)DataObject).Constants.TableName_Dm_Mod_Formula], ((GARRERIA.ShareBusiness.HR.Dm_Salary_Type)DataObject).Constants.Fn_Mod_Formula_Code, ((GARRERIA.ShareBusiness.HR.Dm_Salary_Type)DataObject).Constants.Fn_Mod_Formula_Name, GARRERIA.Base.Controls.ComboComType.NameOnly, true); grid.SetNumberColumn(DataObject.GetFieldInfo(((GARRERIA.ShareBusiness.HR.Dm_Salary_Type)DataObject).Fn_Mod_Value));
			grid.SetTextColumn(DataObject.GetFieldInfo(((GARRERIA.ShareBusiness.HR.Dm_Salary_Type)DataObject).Fn_Salary_Type_Info), false, false);
			grid.SetTextColumn(DataObject.GetFieldInfo(((GARRERIA.ShareBusiness.HR.Dm_Salary_Type)DataObject).Fn_Salary_Type_Remark), false, false);
			grid.SetCheckColumn(DataObject.GetFieldInfo(((GARRERIA.ShareBusiness.HR.Dm_Salary_Type)DataObject).Fn_Is_Insurance_Cal), false, false);
			grid.SetCheckColumn(DataObject.GetFieldInfo(((GARRERIA.ShareBusiness.HR.Dm_Salary_Type)DataObject).Fn_Is_Payoff_Cal), false, false);
			grid.SetCheckColumn(DataObject.GetFieldInfo(((GARRERIA.ShareBusiness.HR.Dm_Salary_Type)DataObject).Fn_Is_Tax_Cal), false, false);
			grid.SetCheckColumn(DataObject.GetFieldInfo(((GARRERIA.ShareBusiness.HR.Dm_Salary_Type)DataObject).Fn_Is_Overtime_Cal), false, false);
			grid.SetCheckColumn(DataObject.GetFieldInfo(((GARRERIA.ShareBusiness.HR.Dm_Salary_Type)DataObject).Fn_Is_Salary_Cal), false, false);
			grid.SetCheckColumn(DataObject.GetFieldInfo(((GARRERIA.ShareBusiness.HR.Dm_Salary_Type)DataObject).Fn_Is_Fix_Cal), false, false);
			// From here, some check columns use the overload without the two boolean arguments,
			// unlike the check columns above.
			grid.SetCheckColumn(DataObject.GetFieldInfo(((GARRERIA.ShareBusiness.HR.Dm_Salary_Type)DataObject).Fn_Is_Active));
			grid.SetCheckColumn(DataObject.GetFieldInfo(((GARRERIA.ShareBusiness.HR.Dm_Salary_Type)DataObject).Fn_Is_Default_Type));
			grid.SetCheckColumn(DataObject.GetFieldInfo(((GARRERIA.ShareBusiness.HR.Dm_Salary_Type)DataObject).Fn_Not_Calc_Tax_Type));
			// Factor, item and fix group income codes are each shown as names, resolved against
			// their own lookup tables by code.
			grid.SetComboMultiColumn(DataObject.GetFieldInfo(((GARRERIA.ShareBusiness.HR.Dm_Salary_Type)DataObject).Fn_Factor_Code), DataObject.DataSet.Tables[((GARRERIA.ShareBusiness.HR.Dm_Salary_Type)DataObject).Constants.TableName_Dm_Factor], ((GARRERIA.ShareBusiness.HR.Dm_Salary_Type)DataObject).Constants.Fn_Factor_Code, ((GARRERIA.ShareBusiness.HR.Dm_Salary_Type)DataObject).Constants.Fn_Factor_Name, GARRERIA.Base.Controls.ComboComType.NameOnly, true);
			grid.SetComboMultiColumn(DataObject.GetFieldInfo(((GARRERIA.ShareBusiness.HR.Dm_Salary_Type)DataObject).Fn_Item_Code), DataObject.DataSet.Tables[((GARRERIA.ShareBusiness.HR.Dm_Salary_Type)DataObject).Constants.TableName_Dm_Item], ((GARRERIA.ShareBusiness.HR.Dm_Salary_Type)DataObject).Constants.Fn_Item_Code, ((GARRERIA.ShareBusiness.HR.Dm_Salary_Type)DataObject).Constants.Fn_Item_Name, GARRERIA.Base.Controls.ComboComType.NameOnly, true);
			grid.SetComboMultiColumn(DataObject.GetFieldInfo(((GARRERIA.ShareBusiness.HR.Dm_Salary_Type)DataObject).Fn_Fix_Group_Income_Code), DataObject.DataSet.Tables[((GARRERIA.ShareBusiness.HR.Dm_Salary_Type)DataObject).Constants.TableName_Dm_Fix_Group_Income], ((GARRERIA.ShareBusiness.HR.Dm_Salary_Type)DataObject).Constants.Fn_Fix_Group_Income_Code, ((GARRERIA.ShareBusiness.HR.Dm_Salary_Type)DataObject).Constants.Fn_Fix_Group_Income_Name, GARRERIA.Base.Controls.ComboComType.NameOnly, true);
			grid.SetNumberColumn(DataObject.GetFieldInfo(((GARRERIA.ShareBusiness.HR.Dm_Salary_Type)DataObject).Fn_Is_Attendance_Type), false);
			grid.SetNumberColumn(DataObject.GetFieldInfo(((GARRERIA.ShareBusiness.HR.Dm_Salary_Type)DataObject).Fn_Ot_Index), false);
			grid.SetNumberColumn(DataObject.GetFieldInfo(((GARRERIA.ShareBusiness.HR.Dm_Salary_Type)DataObject).Fn_Calc_Index), false);
			grid.SetNumberColumn(DataObject.GetFieldInfo(((GARRERIA.ShareBusiness.HR.Dm_Salary_Type)DataObject).Fn_Tax_Cal_Index), false);
			grid.SetNumberColumn(DataObject.GetFieldInfo(((GARRERIA.ShareBusiness.HR.Dm_Salary_Type)DataObject).Fn_Salary_Type_Index), false);
			grid.SetCheckColumn(DataObject.GetFieldInfo(((GARRERIA.ShareBusiness.HR.Dm_Salary_Type)DataObject).Fn_Not_Calc_Sheet_Type));
			grid.SetCheckColumn(DataObject.GetFieldInfo(((GARRERIA.ShareBusiness.HR.Dm_Salary_Type)DataObject).Fn_Not_Calc_Other_Inc_Type));
			grid.SetCheckColumn(DataObject.GetFieldInfo(((GARRERIA.ShareBusiness.HR.Dm_Salary_Type)DataObject).Fn_Process_In_Payroll_Cal));
			grid.SetCheckColumn(DataObject.GetFieldInfo(((GARRERIA.ShareBusiness.HR.Dm_Salary_Type)DataObject).Fn_Process_In_Insurance_Cal));
			grid.SetCheckColumn(DataObject.GetFieldInfo(((GARRERIA.ShareBusiness.HR.Dm_Salary_Type)DataObject).Fn_Process_In_Pit_Cal));
			// Base ratio is the only column given percent formatting.
			grid.SetPercentColumn(DataObject.GetFieldInfo(((GARRERIA.ShareBusiness.HR.Dm_Salary_Type)DataObject).Fn_Base_Ratio));
			grid.SetNumberColumn(DataObject.GetFieldInfo(((GARRERIA.ShareBusiness.HR.Dm_Salary_Type)DataObject).Fn_Ot_Hour_Limit), false);
			// Runs only after every column definition has been added.
			grid.BindData();
		}

		/// <summary>
		/// Builds the detail edit form, passing this list along with the form's AllowEmpty flag and
		/// Condition. isnew and id are passed to the editor unchanged.
		/// </summary>
		public override void GetfrmDataEditDetail(bool isnew, Object id)
		{
			frmDataEditDetail = new FrmDm_Salary_Type_EditDetail(GARRERIAMain, this, isnew, AllowEmpty, id, Condition);
		}

		/// <summary>
		/// Looks up the dictionary edit-list form type for a table name through the shared
		/// GetTypeDic helper. Whatever that helper returns for the name is returned here.
		/// </summary>
		public override Type GetFrmDicEditList(string tablename)
		{
			return GARRERIA.ShareUI.Common.GetTypeDic.GetTypeEditList(tablename);
		}

		#region Designer
		private System.ComponentModel.IContainer components = null;

		/// <summary>
		/// Releases the designer container only on explicit disposal, then always hands off to the
		/// base form.
		/// </summary>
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
		/// Sets up the container, font-based scaling, caption and name only. Grid setup happens in
		/// the constructors after this call.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Text = "FrmDm_Salary_Type_List";
			this.Name = "FrmDm_Salary_Type_List";
		}
		#endregion
	}
}
