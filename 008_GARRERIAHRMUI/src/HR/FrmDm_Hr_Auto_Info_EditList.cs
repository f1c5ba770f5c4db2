/*
 * Edits one kind of HR auto-info dictionary row in a grid; the kind is the hrAutoInfoType string
 * given to the constructor. The constructor renames the form after that kind, builds the columns,
 * applies grid configuration and layout, then calls LoadData. LoadData creates the Dm_Hr_Auto_Info
 * object on first use, and on later calls re-applies the kind and reloads it. BindGrid reads that
 * same object for three kinds, so LoadData must have run before BindGrid. For those kinds the
 * reference column is a lookup combo over a related table; for the rest it is plain text.
 */
using System;
using System.Windows.Forms;
using GARRERIA.Base;
using GARRERIA.Base.Forms;
using GARRERIA.Base.Systems;
using GARRERIA.Tools;
using GARRERIA.HRMBusiness.HR;
using GARRERIA.HRMUI.Systems;

namespace GARRERIA.HRMUI.HR
{
	/// <summary>
	/// Form edit list.<br/>
	/// </summary>
	public class FrmDm_Hr_Auto_Info_EditList : FrmDataEditList
	{
		/// <summary>
		/// Kind of auto-info being edited. BindGrid compares it, ignoring case, against the
		/// HrAutoInfoType constants, and LoadData pushes it into the data object on reload.
		/// </summary>
		private string hrAutoInfoType;
		/// <summary>
		/// Typed alias of DataObject. It is set only the first time LoadData runs and is null until
		/// then.
		/// </summary>
		private Dm_Hr_Auto_Info objectDmHrAutoInfo;
		private System.ComponentModel.IContainer components = null;

		public FrmDm_Hr_Auto_Info_EditList()
		{
			InitializeComponent();
		}

		public FrmDm_Hr_Auto_Info_EditList(GARRERIAMain ftsmain, string hrAutoInfoType) : base(ftsmain)
		{
			this.hrAutoInfoType = hrAutoInfoType;
			InitializeComponent();

			// This must follow InitializeComponent, which sets Name. For example, kind "ABC" turns
			// "FrmDm_Hr_Auto_Info_EditList" into "FrmABC_EditList", so each kind gets its own form
			// name.
			Name = Name.Replace("Dm_Hr_Auto_Info", hrAutoInfoType);

			ShowTextFooter = false;
			BindGrid();
			ConfigGrid();
			LoadLayout();
			// This call runs last. If the data object already exists, it takes the reload branch,
			// so the kind stored above is applied before data is loaded again.
			LoadData();
		}

		/// <summary>
		/// Override event data load.<br/>
		/// </summary>
		public override void LoadData()
		{
			//Load common data
			if (objectDmHrAutoInfo == null)
			{
				// The object is created without a kind; the kind is assigned only on later calls,
				// through the else branch.
				DataObject = new Dm_Hr_Auto_Info(GARRERIAMain, false);
				objectDmHrAutoInfo = (Dm_Hr_Auto_Info)DataObject;
			}
			else
			{
				// The kind is set on the object right before the object's own LoadData, so the
				// reload uses the current value.
				objectDmHrAutoInfo.HrAutoInfoType = hrAutoInfoType;
				objectDmHrAutoInfo.LoadData();
			}
		}
		/// <summary>
		/// Load data to grid.<br/>
		/// </summary>
		public void BindGrid()
		{
			//Set editor
			grid.CreateGrid(DataObject.DataSet, DataObject.DataTable, DataObject.TableName);
			grid.SetTextColumn(DataObject.GetFieldInfo(HRMDatasetField.CodeAuto), true, GARRERIAConfigGrid.SHOW_COLUMN_TRUE);
			grid.SetTextColumn(DataObject.GetFieldInfo(HRMDatasetField.NameAutoVn), true, GARRERIAConfigGrid.SHOW_COLUMN_TRUE);
			grid.SetTextColumn(DataObject.GetFieldInfo(HRMDatasetField.NameAutoEn), true, GARRERIAConfigGrid.SHOW_COLUMN_TRUE);
			grid.SetTextColumn(DataObject.GetFieldInfo(HRMDatasetField.Description), true, GARRERIAConfigGrid.SHOW_COLUMN_TRUE);
			grid.SetTextColumn(DataObject.GetFieldInfo(HRMDatasetField.HrAutoInfoType), false, GARRERIAConfigGrid.SHOW_COLUMN_FALSE);

			// Types 02, 04 and 06 each first load their related table (course, degree or faculty)
			// into the object's DataSet, because the combo reads its choices from that table. All
			// three pass the same course field constants as key and display fields.
			if (Utils.EqualsIgnoreCase(hrAutoInfoType, HrAutoInfoType.HR_AUTO_INFO_TYPE_02))
			{
				objectDmHrAutoInfo.LoadOtherDm(TableName.HR_DM_COURSE);
				grid.SetComboMultiColumn(objectDmHrAutoInfo.GetFieldInfo(HRMDatasetField.TableRefType),
					objectDmHrAutoInfo.DataSet.Tables[TableName.HR_DM_COURSE],
					Dm_Course.fld_CourseCode, HRMDatasetField.CourseNameVn, GARRERIAComboComType.SORT, GARRERIAConfigGrid.SHOW_COLUMN_TRUE);
			}
			else if (Utils.EqualsIgnoreCase(hrAutoInfoType, HrAutoInfoType.HR_AUTO_INFO_TYPE_04))
			{
				objectDmHrAutoInfo.LoadOtherDm(TableName.HR_DM_DEGREE);
				grid.SetComboMultiColumn(objectDmHrAutoInfo.GetFieldInfo(HRMDatasetField.TableRefType),
					objectDmHrAutoInfo.DataSet.Tables[TableName.HR_DM_DEGREE],
					Dm_Course.fld_CourseCode, HRMDatasetField.CourseNameVn, GARRERIAComboComType.SORT, GARRERIAConfigGrid.SHOW_COLUMN_TRUE);
			}
			else if (Utils.EqualsIgnoreCase(hrAutoInfoType, HrAutoInfoType.HR_AUTO_INFO_TYPE_06))
			{
				objectDmHrAutoInfo.LoadOtherDm(TableName.HR_DM_FACULTY);
				grid.SetComboMultiColumn(objectDmHrAutoInfo.GetFieldInfo(HRMDatasetField.TableRefType),
					objectDmHrAutoInfo.DataSet.Tables[TableName.HR_DM_FACULTY],
					Dm_Course.fld_CourseCode, HRMDatasetField.CourseNameVn, GARRERIAComboComType.SORT, GARRERIAConfigGrid.SHOW_COLUMN_TRUE);
			}
			else
			{
				// Any other kind keeps the reference as a text column, with SHOW_COLUMN_TRUE
				// passed for both flags.
				grid.SetTextColumn(DataObject.GetFieldInfo(HRMDatasetField.TableRefType), GARRERIAConfigGrid.SHOW_COLUMN_TRUE, GARRERIAConfigGrid.SHOW_COLUMN_TRUE);
			}

			grid.SetNumberColumn(DataObject.GetFieldInfo(HRMDatasetField.RefYear));
			grid.SetTextColumn(DataObject.GetFieldInfo(HRMDatasetField.Note), true, GARRERIAConfigGrid.SHOW_COLUMN_TRUE);
			grid.SetCheckColumn(DataObject.GetFieldInfo(GARRERIADatasetField.ActiveYN));
			grid.SetTextColumn(DataObject.GetFieldInfo(GARRERIADatasetField.ActiveDate), false, GARRERIAConfigGrid.SHOW_COLUMN_FALSE);

			// The order index and the day range use numeric editors.
			grid.SetNumberColumn(DataObject.GetFieldInfo(HRMDatasetField.IdxOrder));
			grid.SetNumberColumn(DataObject.GetFieldInfo(HRMDatasetField.FromDays));
			grid.SetNumberColumn(DataObject.GetFieldInfo(HRMDatasetField.ToDays));

			grid.SetTextColumn(DataObject.GetFieldInfo(HRMDatasetField.AutoOptionCode), false, GARRERIAConfigGrid.SHOW_COLUMN_FALSE);
			grid.SetTextColumn(DataObject.GetFieldInfo(HRMDatasetField.FixCode01), false, GARRERIAConfigGrid.SHOW_COLUMN_FALSE);
			grid.SetTextColumn(DataObject.GetFieldInfo(HRMDatasetField.FixCode02), false, GARRERIAConfigGrid.SHOW_COLUMN_FALSE);

			// Unlike the text columns above, the three index fields are shown as check boxes.
			grid.SetCheckColumn(DataObject.GetFieldInfo(HRMDatasetField.Idx01));
			grid.SetCheckColumn(DataObject.GetFieldInfo(HRMDatasetField.Idx02));
			grid.SetCheckColumn(DataObject.GetFieldInfo(HRMDatasetField.Idx03));
			// Binding happens only after all columns are defined, including the reference column
			// chosen by kind.
			grid.BindData();
		}
		/// <summary>
		/// Init form editor. If use form Grid Spare.<br/>
		/// </summary>
		/// <param name="tablename">Name of table to open editor form</param>
		public override Type GetFrmDicList(string tablename)
		{
			// List forms come from the shared UI type lookup, while edit-detail forms come from
			// the HRM lookup.
			return GARRERIA.ShareUI.Common.GetTypeDic.GetTypeList(tablename);
		}

		/// <summary>
		/// Init form editor. If use form Grid Spare.<br/>
		/// </summary>
		/// <param name="tablename">Name of table to open editor form</param>
		public override Type GetFrmDicEditDetail(string tablename)
		{
			return GetTypeHRMDic.GetTypeEditDetail(tablename);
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
			((System.ComponentModel.ISupportInitialize)(this.groupGrid)).BeginInit();
			this.groupGrid.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.groupBox)).BeginInit();
			this.SuspendLayout();
			// 
			// groupGrid
			// 
			this.groupGrid.Size = new System.Drawing.Size(792, 433);
			// 
			// FrmDm_Hr_Auto_Info_EditList
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(792, 473);
			this.Name = "FrmDm_Hr_Auto_Info_EditList";
			((System.ComponentModel.ISupportInitialize)(this.groupGrid)).EndInit();
			this.groupGrid.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.groupBox)).EndInit();
			this.ResumeLayout(false);
		}
	}
}
