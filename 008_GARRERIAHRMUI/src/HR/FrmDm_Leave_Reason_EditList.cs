/*
 * Presents leave reason records in an editable grid form built on FrmDataEditList. LoadData
 * creates the business object and stores it as base.DataObject. BindGrid reads that object's
 * DataSet and DataTable, so it depends on LoadData having run first. BindGrid builds the grid,
 * sets the editor type of each column, binds the data and hooks cell styling. The styling handler
 * colours one column's cells from a colour string held in a related table of the same DataSet.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using GARRERIA.Base.Forms;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Controls;
using GARRERIA.Base.Utilities;
using GARRERIA.HRMBusiness.HR;
using GARRERIA.ShareBusiness.HR;
using GARRERIA.HRMUI.Systems;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;

using Dm_Hr_Leave_Reason = GARRERIA.HRMBusiness.HR.Dm_Hr_Leave_Reason;
namespace GARRERIA.HRMUI.HR
{
	public class FrmDm_Leave_Reason_EditList : FrmDataEditList
	{
		/// <summary>
		/// Holds the same instance as base.DataObject, cast to the concrete leave reason type;
		/// LoadData sets it.
		/// </summary>
		private Dm_Hr_Leave_Reason dmLeaveReason;

		private IContainer components;

		/// <summary>
		/// Only lays out the controls; it skips the footer, grid configuration, layout loading and
		/// toolbar setup done by the other constructor.
		/// </summary>
		public FrmDm_Leave_Reason_EditList()
		{
			InitializeComponent();
		}

		public FrmDm_Leave_Reason_EditList(GARRERIAMain ftsmain) : base(ftsmain)
		{
			InitializeComponent();
			// A nonzero value from the constants table turns the footer on.
			base.ShowTextFooter = Resources.IntConstants.ReadInt(481884) != 0;
			// The grid is configured before the saved layout is loaded onto it.
			base.ConfigGrid();
			base.LoadLayout();
			// The integer read from the constants table is cast directly to a DevExpress bar item
			// visibility value.
			base.ToolBar.CopyVisible = (DevExpress.XtraBars.BarItemVisibility)Resources.IntConstants.ReadInt(481888);
		}

		public override void LoadData()
		{
			// Each call replaces the data object with a new instance.
			base.DataObject = new Dm_Hr_Leave_Reason(base.GARRERIAMain);
			dmLeaveReason = (Dm_Hr_Leave_Reason)base.DataObject;
		}

		public override void BindGrid()
		{
			grid.CreateGrid(base.DataObject.DataSet, base.DataObject.DataTable, base.DataObject.TableName);
			// Each text column gets its field info by name, plus two flags that are true when the
			// matching constant is nonzero.
			grid.SetTextColumn(base.DataObject.GetFieldInfo(Resources.StringTable.Get(59722)), Resources.IntConstants.ReadInt(481720) != 0, Resources.IntConstants.ReadInt(481724) != 0);
			grid.SetTextColumn(base.DataObject.GetFieldInfo(Resources.StringTable.Get(1137)), Resources.IntConstants.ReadInt(481728) != 0, Resources.IntConstants.ReadInt(481732) != 0);
			grid.SetTextColumn(base.DataObject.GetFieldInfo(Resources.StringTable.Get(1466394)), Resources.IntConstants.ReadInt(481736) != 0, Resources.IntConstants.ReadInt(481740) != 0);
			grid.SetTextColumn(base.DataObject.GetFieldInfo(Resources.StringTable.Get(1466435)), Resources.IntConstants.ReadInt(481744) != 0, Resources.IntConstants.ReadInt(481748) != 0);
			grid.SetTextColumn(base.DataObject.GetFieldInfo(Resources.StringTable.Get(125162)), Resources.IntConstants.ReadInt(481752) != 0, Resources.IntConstants.ReadInt(481756) != 0);
			// Multi-column combos take their lookup lists from the business classes, loaded
			// through the main application object.
			grid.SetComboMultiColumn(base.DataObject.GetFieldInfo(Resources.StringTable.Get(823924)), Hr_Reason_Type.GetHrReasonType(base.GARRERIAMain));
			grid.SetComboMultiColumn(base.DataObject.GetFieldInfo(Resources.StringTable.Get(667572)), Hr_Unit_Reason_Type.GetHrUnitReasonType(base.GARRERIAMain));
			grid.SetComboMultiColumn(base.DataObject.GetFieldInfo(Resources.StringTable.Get(1466482)), Hr_Reason_Type.GetUnitMeasurement(base.GARRERIAMain));
			grid.SetCheckColumn(base.DataObject.GetFieldInfo(Resources.StringTable.Get(1466515)));
			grid.SetCheckColumn(base.DataObject.GetFieldInfo(Resources.StringTable.Get(1466532)));
			grid.SetCheckColumn(base.DataObject.GetFieldInfo(Resources.StringTable.Get(1466555)));
			grid.SetCheckColumn(base.DataObject.GetFieldInfo(Resources.StringTable.Get(1466586)));
			grid.SetNumberColumn(base.DataObject.GetFieldInfo(Resources.StringTable.Get(683277)), Resources.IntConstants.ReadInt(481760));
			grid.SetNumberColumn(base.DataObject.GetFieldInfo(Resources.StringTable.Get(1466621)), Resources.IntConstants.ReadInt(481764));
			// These two check-list combos draw their choices from a table in the same DataSet,
			// using two of its columns and a combo type cast from a constant.
			grid.SetComboCheckList(base.DataObject.GetFieldInfo(Resources.StringTable.Get(1466650)), base.DataObject.DataSet.Tables[Resources.StringTable.Get(80253)], Resources.StringTable.Get(180785), Resources.StringTable.Get(180810), (ComboComType)Resources.IntConstants.ReadInt(481768), Resources.IntConstants.ReadInt(481772) != 0);
			grid.SetComboCheckList(base.DataObject.GetFieldInfo(Resources.StringTable.Get(180752)), base.DataObject.DataSet.Tables[Resources.StringTable.Get(80253)], Resources.StringTable.Get(180785), Resources.StringTable.Get(180810), (ComboComType)Resources.IntConstants.ReadInt(481776), Resources.IntConstants.ReadInt(481780) != 0);
			grid.SetNumberColumn(base.DataObject.GetFieldInfo(Resources.StringTable.Get(1466685)), Resources.IntConstants.ReadInt(481784));
			grid.SetNumberColumn(base.DataObject.GetFieldInfo(Resources.StringTable.Get(1466722)), Resources.IntConstants.ReadInt(481788));
			grid.SetNumberColumn(base.DataObject.GetFieldInfo(Resources.StringTable.Get(1466757)), Resources.IntConstants.ReadInt(481792));
			grid.SetNumberColumn(base.DataObject.GetFieldInfo(Resources.StringTable.Get(1466802)), Resources.IntConstants.ReadInt(481796));
			grid.SetNumberColumn(base.DataObject.GetFieldInfo(Resources.StringTable.Get(1466825)), Resources.IntConstants.ReadInt(481800));
			grid.SetCheckColumn(base.DataObject.GetFieldInfo(Resources.StringTable.Get(11042)));
			grid.SetCheckColumn(base.DataObject.GetFieldInfo(Resources.StringTable.Get(1466840)));
			grid.SetNumberColumn(base.DataObject.GetFieldInfo(Resources.StringTable.Get(1466861)), Resources.IntConstants.ReadInt(481804));
			// The style handler is attached only after the data is bound.
			grid.BindData();
			grid.ViewGrid.RowCellStyle += ViewGrid_RowCellStyle;
		}

		private void ViewGrid_RowCellStyle(object sender, RowCellStyleEventArgs e)
		{
			try
			{
				// Only rows whose handle reaches a threshold from the constants table are styled.
				if (e.RowHandle >= Resources.IntConstants.ReadInt(481808))
				{
					if (Resources.StringComparer.AreEqual(e.Column.FieldName, Resources.StringTable.Get(1137)))
					{
						// Rows.Find searches by primary key, using this row's key column value, so
						// the looked-up table must have a primary key.
						DataRow reasonRow = base.DataObject.DataSet.Tables[Resources.StringTable.Get(59753)].Rows.Find(grid.ViewGrid.GetRowCellValue(e.RowHandle, Resources.StringTable.Get(59722)));
						// With no matching row, the cell keeps its default colour.
						if (reasonRow != null)
						{
							e.Appearance.BackColor = Functions.String2Color(Resources.StringCaster.Cast(reasonRow[Resources.StringTable.Get(677623)]));
						}
					}
				}
			}
			catch (Exception ex)
			{
				// Errors here, such as a failed Find or colour conversion, go to the exception
				// manager instead of escaping the paint event.
				base.GARRERIAMain.ExceptionManager.ProcessException(ex);
			}
		}

		/// <summary>
		/// Changes to combo cells trigger no extra processing in this form.
		/// </summary>
		public override void GridComboChanged(int nrow, GridColumn ncol, object row)
		{
		}

		/// <summary>
		/// List forms for lookup tables are resolved through the shared UI helper, while
		/// edit-detail forms come from the HRM helper.
		/// </summary>
		public override Type GetFrmDicList(string tablename)
		{
			return GARRERIA.ShareUI.Common.GetTypeDic.GetTypeList(tablename);
		}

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

		/// <summary>
		/// BeginInit and SuspendLayout bracket the size and scale settings, so layout runs once at
		/// the closing ResumeLayout; all sizes and the form's name and title come from the
		/// constants and string tables.
		/// </summary>
		private void InitializeComponent()
		{
			((ISupportInitialize)groupGrid).BeginInit();
			groupGrid.SuspendLayout();
			((ISupportInitialize)groupBox).BeginInit();
			((ISupportInitialize)groupTop).BeginInit();
			SuspendLayout();
			groupGrid.Location = new Point(Resources.IntConstants.ReadInt(481812), Resources.IntConstants.ReadInt(481816));
			groupGrid.Size = new Size(Resources.IntConstants.ReadInt(481820), Resources.IntConstants.ReadInt(481824));
			groupBox.Size = new Size(Resources.IntConstants.ReadInt(481828), Resources.IntConstants.ReadInt(481832));
			split.Size = new Size(Resources.IntConstants.ReadInt(481836), Resources.IntConstants.ReadInt(481840));
			groupTop.BorderStyle = (DevExpress.XtraEditors.Controls.BorderStyles)Resources.IntConstants.ReadInt(481844);
			groupTop.Size = new Size(Resources.IntConstants.ReadInt(481848), Resources.IntConstants.ReadInt(481852));
			base.AutoScaleDimensions = new SizeF(Resources.IntConstants.ReadFloat(481856), Resources.IntConstants.ReadFloat(481860));
			base.AutoScaleMode = (AutoScaleMode)Resources.IntConstants.ReadInt(481864);
			base.ClientSize = new Size(Resources.IntConstants.ReadInt(481868), Resources.IntConstants.ReadInt(481872));
			base.Name = Resources.StringTable.Get(1466876);
			Text = Resources.StringTable.Get(1466876);
			((ISupportInitialize)groupGrid).EndInit();
			groupGrid.ResumeLayout(Resources.IntConstants.ReadInt(481876) != 0);
			((ISupportInitialize)groupBox).EndInit();
			((ISupportInitialize)groupTop).EndInit();
			ResumeLayout(Resources.IntConstants.ReadInt(481880) != 0);
		}
	}
}
