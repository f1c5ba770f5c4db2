/*
 * Shows job-description position-level records as an editable grid list form. The constructor that
 * takes the main object lays out the form, sets the footer flag, configures the grid, restores its
 * layout and then calls LoadData. LoadData creates the business object once and keeps a typed
 * reference to it. BindGrid builds the grid from that object's dataset and sets each column's
 * editor, with lookups from sibling tables. Detail and list form types are resolved through the
 * HRM and shared dictionary helpers.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Views.Layout;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Controls;
using GARRERIA.Base.Forms;
using GARRERIA.Base.Systems;
using GARRERIA.HRMBusiness.HR;
using GARRERIA.HRMUI.Systems;
using Resources;

namespace GARRERIA.HRMUI.HR
{
	public class FrmHrm_Job_Desc_Position_Level_EditList : Base.Forms.FrmDataEditList
	{
		/// <summary>
		/// Typed alias of DataObject, assigned together with it in LoadData; null until LoadData
		/// runs.
		/// </summary>
		private GARRERIA.HRMBusiness.HR.Hrm_Job_Desc_Position_Level MainData;

		private System.ComponentModel.IContainer components = null;

		/// <summary>
		/// Builds only the form layout; no grid configuration or data load happens here.
		/// </summary>
		public FrmHrm_Job_Desc_Position_Level_EditList()
		{
			InitializeComponent();
		}

		public FrmHrm_Job_Desc_Position_Level_EditList(GARRERIAMain ftsmain) : base(ftsmain)
		{
			InitializeComponent();
			// A nonzero constant lookup turns the footer text on.
			base.ShowTextFooter = IntConstants.ReadInt(515532) != 0;
			base.ConfigGrid();
			LoadLayout();
			LoadData();
		}

		public override void BindGrid()
		{
			// The grid must be created from the dataset before any column can be configured.
			grid.CreateGrid(DataObject.DataSet, DataObject.DataTable, DataObject.TableName);
			grid.SetTextColumn(DataObject.GetFieldInfo("Hrm_Job_Desc_Position_Level_ID"), IntConstants.ReadInt(515356) != 0, IntConstants.ReadInt(515360) != 0);
			// The combo shows position names but stores the ID, so the dataset must already hold
			// an "Hrm_Job_Desc_Position" table.
			grid.SetComboMultiColumn(DataObject.GetFieldInfo("Hrm_Job_Desc_Position_ID"), base.DataObject.DataSet.Tables["Hrm_Job_Desc_Position"], "Hrm_Job_Desc_Position_Name", "Hrm_Job_Desc_Position_ID", ComboComType.NameOnly, IntConstants.ReadInt(515368) != 0);
			grid.SetComboMultiColumn(DataObject.GetFieldInfo("Hrm_Level_ID"), base.DataObject.DataSet.Tables["Hrm_Level"], "Hrm_Level_Name", "Hrm_Level_ID", ComboComType.NameOnly, IntConstants.ReadInt(515376) != 0);
			grid.SetTextColumn(DataObject.GetFieldInfo("IsMain"), IntConstants.ReadInt(515380) != 0, IntConstants.ReadInt(515384) != 0);
			grid.SetTextColumn(DataObject.GetFieldInfo("Check_Job_Description_Methods_ID"), IntConstants.ReadInt(515388) != 0, IntConstants.ReadInt(515392) != 0);
			grid.SetTextColumn(DataObject.GetFieldInfo("Check_Job_Description_Position_Gen_ID"), IntConstants.ReadInt(515396) != 0, IntConstants.ReadInt(515400) != 0);
			grid.SetTextColumn(DataObject.GetFieldInfo("Check_Job_Description_Position_Level_ID"), IntConstants.ReadInt(515404) != 0, IntConstants.ReadInt(515408) != 0);
			grid.SetTextColumn(DataObject.GetFieldInfo("Check_Job_Description_Career_Path_ID"), IntConstants.ReadInt(515412) != 0, IntConstants.ReadInt(515416) != 0);
			grid.SetCheckColumn(DataObject.GetFieldInfo("Isactive"));
			grid.SetDateColumn(DataObject.GetFieldInfo("CREATED"), "", "");
			grid.SetTextColumn(DataObject.GetFieldInfo("Description"), IntConstants.ReadInt(515420) != 0, IntConstants.ReadInt(515424) != 0);
			grid.SetTextColumn(DataObject.GetFieldInfo("DataUID"), IntConstants.ReadInt(515428) != 0, IntConstants.ReadInt(515432) != 0);
			grid.SetTextColumn(DataObject.GetFieldInfo("Hrm_Job_Desc_Position_Name"), IntConstants.ReadInt(515436) != 0, IntConstants.ReadInt(515440) != 0);
			grid.SetTextColumn(DataObject.GetFieldInfo("Hrm_Level_Name"), IntConstants.ReadInt(515444) != 0, IntConstants.ReadInt(515448) != 0);
			// Binding comes last, after every column editor is set.
			grid.BindData();
		}

		public override void LoadData()
		{
			// This guard means repeated calls keep the existing business object instead of
			// creating another one.
			if (DataObject == null)
			{
				DataObject = new GARRERIA.HRMBusiness.HR.Hrm_Job_Desc_Position_Level(GARRERIAMain, IntConstants.ReadInt(515452) != 0);
				MainData = (GARRERIA.HRMBusiness.HR.Hrm_Job_Desc_Position_Level)DataObject;
			}
		}

		public override System.Type GetFrmDicEditDetail(string tablename)
		{
			// Detail forms resolve through the HRM dictionary, while list forms use the shared
			// one.
			return Systems.GetTypeHRMDic.GetTypeEditDetail(tablename);
		}

		public override System.Type GetFrmDicList(string tablename)
		{
			return GARRERIA.ShareUI.Common.GetTypeDic.GetTypeList(tablename);
		}

		protected override void Dispose(bool disposing)
		{
			// Owned components are released only on explicit disposal, not during finalization.
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Layout and init are suspended before the sizes are set and resumed afterwards, so the
		/// sizes apply in one pass.
		/// </summary>
		private void InitializeComponent()
		{
			((System.ComponentModel.ISupportInitialize)groupGrid).BeginInit();
			groupGrid.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)groupBox).BeginInit();
			((System.ComponentModel.ISupportInitialize)groupTop).BeginInit();
			this.SuspendLayout();
			groupGrid.Location = new System.Drawing.Point(IntConstants.ReadInt(515456), IntConstants.ReadInt(515460));
			groupGrid.Size = new System.Drawing.Size(IntConstants.ReadInt(515464), IntConstants.ReadInt(515468));
			groupBox.Location = new System.Drawing.Point(IntConstants.ReadInt(515472), IntConstants.ReadInt(515476));
			groupBox.Size = new System.Drawing.Size(IntConstants.ReadInt(515480), IntConstants.ReadInt(515484));
			split.Size = new System.Drawing.Size(IntConstants.ReadInt(515488), IntConstants.ReadInt(515492));
			groupTop.Size = new System.Drawing.Size(IntConstants.ReadInt(515496), IntConstants.ReadInt(515500));
			this.AutoScaleDimensions = new System.Drawing.SizeF(IntConstants.ReadFloat(515504), IntConstants.ReadFloat(515508));
			this.AutoScaleMode = (System.Windows.Forms.AutoScaleMode)IntConstants.ReadInt(515512);
			this.ClientSize = new System.Drawing.Size(IntConstants.ReadInt(515516), IntConstants.ReadInt(515520));
			this.Name = StringTable.Get(1513021);
			this.Text = StringTable.Get(1513021);
			((System.ComponentModel.ISupportInitialize)groupGrid).EndInit();
			groupGrid.ResumeLayout(IntConstants.ReadInt(515524) != 0);
			((System.ComponentModel.ISupportInitialize)groupBox).EndInit();
			((System.ComponentModel.ISupportInitialize)groupTop).EndInit();
			this.ResumeLayout(IntConstants.ReadInt(515528) != 0);
		}
	}
}
