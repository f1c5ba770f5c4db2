/*
 * Shows salary group records in a list grid where the New and Edit toolbar items are hidden and
 * ShowFormEditor does nothing. Each data-bound constructor defines the grid columns, applies the
 * grid configuration and then restores the saved layout, in that order. The dataset-based
 * constructor also wires actions and keeps the caller's filter condition. LoadData decides whether
 * the data object wraps a DataSet handed in by the caller or loads its own data from GARRERIAMain.
 */
using System;
using System.Windows.Forms;
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using GARRERIA.Base;
using GARRERIA.Base.Forms;
using GARRERIA.Base.Systems;
using GARRERIA.Tools;
using GARRERIA.HRMBusiness.HR;
using GARRERIA.HRMUI.Systems;
using System.Data;

namespace GARRERIA.HRMUI.HR
{
	/// <summary>
	/// Form list.<br/>
	/// </summary>
	public class FrmDm_Group_Salary_List : FrmDataList
	{
		private System.ComponentModel.IContainer components = null;
		/// <summary>
		/// Filter text from the caller. It stays empty for the designer constructor, for the
		/// main-only constructor, and when the caller passes the never-true clause "WHERE 1 = 2".
		/// </summary>
		private string _condition = string.Empty;

		public FrmDm_Group_Salary_List()
		{
			InitializeComponent();
		}

		public FrmDm_Group_Salary_List(GARRERIAMain ftsmain) : base(ftsmain, HRMTableDictionary.DM_GROUP_SALARY)
		{
			InitializeComponent();
			BindGrid();
			ConfigGrid();
			LoadLayout();
		}

		public FrmDm_Group_Salary_List(GARRERIAMain ftsmain, DataSet ds, string tablename, string condition, string val, bool allowempty)
			: base(ftsmain, ds, HRMTableDictionary.DM_GROUP_SALARY, condition, val, allowempty)
		{
			// The match ignores case, so "where 1 = 2" is also cleared to an empty condition. Any
			// other text is kept as given.
			if (Utils.EqualsIgnoreCase(condition, "WHERE 1 = 2"))
			{
				_condition = String.Empty;
			}
			else
			{
				_condition = condition;
			}

			InitializeComponent();
			BindGrid();
			ConfigGrid();
			ConfigAction();
			LoadLayout();

		}

		public override void LoadLayout(Base.Systems.GARRERIAMain ftsmain)
		{
			base.LoadLayout(ftsmain);
			// These toolbar settings are applied after the base layout is loaded, which leaves the
			// list without New and Edit commands.
			ToolBar.NewVisible = BarItemVisibility.Never;
			ToolBar.EditVisible = BarItemVisibility.Never;

		}

		/// <summary>
		/// Override event data load.<br/>
		/// </summary>
		public override void LoadData()
		{
			// ViewList mode wraps the DataSet and TableName the base form received from the
			// caller. Any other mode builds a data object from GARRERIAMain alone.
			if (Mode == FormMode.ViewList)
			{
				DataObject = new Dm_Group_Salary(GARRERIAMain, DataSet, TableName);
			}
			else
			{
				DataObject = new Dm_Group_Salary(GARRERIAMain);
			}

		}

		/// <summary>
		/// Load data to grid.<br/>
		/// </summary>
		public override void BindGrid()
		{

			grid.CreateGrid(DataObject.DataSet, DataObject.DataTable, DataObject.TableName);
			// Of the text columns, only the Vietnamese name gets true as its second argument. The
			// code, English name, index and active-date columns are hidden.
			grid.SetTextColumn(DataObject.GetFieldInfo(HRMDatasetField.GroupSalaryCode), false, GARRERIAConfigGrid.SHOW_COLUMN_FALSE);
			grid.SetTextColumn(DataObject.GetFieldInfo(HRMDatasetField.GroupSalaryNameVn), true, GARRERIAConfigGrid.SHOW_COLUMN_TRUE);
			grid.SetTextColumn(DataObject.GetFieldInfo(HRMDatasetField.GroupSalaryNameEn), false, GARRERIAConfigGrid.SHOW_COLUMN_FALSE);
			grid.SetTextColumn(DataObject.GetFieldInfo(HRMDatasetField.Note), false, GARRERIAConfigGrid.SHOW_COLUMN_TRUE);
			// Company code becomes a sorted multi-column combo. Its choices come from the company
			// table already in the same DataSet, keyed on the company code field.
			grid.SetComboMultiColumn(DataObject.GetFieldInfo(HRMDatasetField.CompanyCode), DataObject.DataSet.Tables[TableName.HR_DM_COMPANY], Dm_Company.fld_CompanyCode, HRMDatasetField.CompanyCode, GARRERIAComboComType.SORT, GARRERIAConfigGrid.SHOW_COLUMN_TRUE);
			grid.SetTextColumn(DataObject.GetFieldInfo(HRMDatasetField.Idx01), false, GARRERIAConfigGrid.SHOW_COLUMN_FALSE);
			grid.SetTextColumn(DataObject.GetFieldInfo(HRMDatasetField.Idx02), false, GARRERIAConfigGrid.SHOW_COLUMN_FALSE);
			grid.SetTextColumn(DataObject.GetFieldInfo(HRMDatasetField.Idx03), false, GARRERIAConfigGrid.SHOW_COLUMN_FALSE);
			grid.SetCheckColumn(DataObject.GetFieldInfo(GARRERIADatasetField.ActiveYN));
			grid.SetTextColumn(DataObject.GetFieldInfo(GARRERIADatasetField.ActiveDate), false, GARRERIAConfigGrid.SHOW_COLUMN_FALSE);

			// Binding runs only after every column is defined.
			grid.BindData();
		}

		/// <summary>
		/// Initialize form editor.<br/>
		/// </summary>
		/// <param name="flgnew">Insert new flag</param>
		public override void ShowFormEditor(bool flgnew)
		{
		}

		/// <summary>
		/// Init form editor. If use form Grid Spare.<br/>
		/// </summary>
		/// <param name="tablename">Name of table to open editor form</param>
		public override Type GetFrmDicEditList(string tablename)
		{
			// The editor-list form type for a dictionary table is resolved by table name through
			// the HRM dictionary type lookup.
			return GetTypeHRMDic.GetTypeEditList(tablename);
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

		private void InitializeComponent()
		{
			((System.ComponentModel.ISupportInitialize)(this.palMain)).BeginInit();
			this.palMain.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.palBottom)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.palRight)).BeginInit();
			this.SuspendLayout();
			// 
			// palMain
			// 
			this.palMain.Appearance.BackColor = System.Drawing.SystemColors.Control;
			this.palMain.Appearance.Options.UseBackColor = true;
			this.palMain.Size = new System.Drawing.Size(792, 433);
			// 
			// split
			// 
			this.split.Size = new System.Drawing.Size(792, 5);
			// 
			// palRight
			// 
			this.palRight.Location = new System.Drawing.Point(792, 0);
			this.palRight.Size = new System.Drawing.Size(0, 433);
			// 
			// splitRight
			// 
			this.splitRight.Location = new System.Drawing.Point(787, 0);
			// 
			// FrmDm_Group_Salary_List
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(792, 473);
			this.Name = "FrmDm_Group_Salary_List";
			((System.ComponentModel.ISupportInitialize)(this.palMain)).EndInit();
			this.palMain.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.palBottom)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.palRight)).EndInit();
			this.ResumeLayout(false);
		}
	}
}
