/*
 * Sets up the shift-plan grid on this form: it creates the grid over mHr_Shift_Plan_V2's dataset
 * and table, gives each column an editor in a fixed sequence, then calls BindData and attaches
 * ColorRowCells to the view's RowCellStyle event. Lookup columns take their choices from tables in
 * the shared DataObject.DataSet. The showMonth flag decides which day columns get a lookup editor:
 * only the column for dayWork's day, or every column in a fixed list of 31 string-table ids.
 */
namespace GARRERIA.HRMUI.TimeKeeping
{
    #region userr
    using GARRERIA.Base;
    using GARRERIA.Base.Classes;
    using GARRERIA.Base.Controls;
    using GARRERIA.Base.Forms;
    using GARRERIA.HRMBusiness;
    using GARRERIA.Tools;
    using System.Data;
    using System.Data.OleDb;
    using System.Windows.Forms;
    using DevExpress.XtraEditors;
    using DevExpress.XtraGrid;
    using DevExpress.XtraGrid.Columns;
    using DevExpress.XtraGrid.Views.Grid;
    using DevExpress.XtraTreeList.Nodes;
    using GARRERIA.HRMReport;
    using DevExpress.XtraReports.UI;
    using DevExpress.XtraEditors.Controls;
    using System.Web;
    using Microsoft.Identity.Client;
    using System.Net.Http;
    using GARRERIA.ReportBase;
    using DevExpress.XtraCharts;
    using DevExpress.XtraReports.Parameters;
    using DevExpress.Utils;
    using Parameter = DevExpress.XtraReports.Parameters.Parameter;
    using System.Linq;
    using DataTable = System.Data.DataTable;
    using Excel = Microsoft.Office.Interop.Excel;
    using DevExpress.XtraCharts.Native;
    using DocumentFormat.OpenXml.Bibliography;
    using GARRERIA.HRMBusiness.TimeKeeping;
    using static GARRERIA.HRMBusiness.Att.EzAttData;
    using GARRERIA.HRMReport.Properties;
    using MimeKit.Encodings;
    using DataObject = Base.Classes.DataObject;
    using DevExpress.XtraDiagram.Canvas;
    using StringTable = global::Resources.StringTable;
    #endregion

    public partial class FrmHr_Shift_Plan_With_Day : FrmDataEditList
    {
		/// <summary>
		/// Every column setup call runs after CreateGrid and before BindData, so the editors are in
		/// place before the rows are shown.
		/// </summary>
		public void BindGrid()
		{
			grid.CreateGrid(mHr_Shift_Plan_V2.DataSet, mHr_Shift_Plan_V2.DataTable, mHr_Shift_Plan_V2.TableName);
			grid.SetTextColumn(DataObject.GetFieldInfo(nameof(VHr_Shift_Plan_V2.Code)), false, false);
			grid.SetTextColumn(DataObject.GetFieldInfo(nameof(VHr_Shift_Plan_V2.Name)), false, false);
			grid.SetTextColumn(DataObject.GetFieldInfo(nameof(VHr_Shift_Plan_V2.Annotation)), false, false);
			grid.SetTextColumn(DataObject.GetFieldInfo(nameof(VHr_Shift_Plan_V2.IsUse)), false, false);
			// The segment plan code column is a lookup over the VHr_SegmmentPlan table, set to
			// show only the Name text (ComboComType.NameOnly).
			grid.SetComboMultiColumn(DataObject.GetFieldInfo(nameof(VHr_Shift_Plan_V2.SegmentPlan_Code)),
				DataObject.DataSet.Tables[nameof(HrmDataSetV2.VHr_SegmmentPlan)],
				nameof(VHr_SegmmentPlan.Name),
				nameof(VHr_Shift_Plan_V2.SegmentPlan_Code),
				ComboComType.NameOnly, false);
			// ValidDate uses a date editor rather than the plain text editor used for the
			// surrounding fields.
			grid.SetDateTimeColumn(DataObject.GetFieldInfo(nameof(VHr_Shift_Plan_V2.ValidDate)));
			grid.SetTextColumn(DataObject.GetFieldInfo(nameof(VHr_Shift_Plan_V2.MonForeColor)), false, false);
			grid.SetTextColumn(DataObject.GetFieldInfo(nameof(VHr_Shift_Plan_V2.MonBackColor)), false, false);
			grid.SetTextColumn(DataObject.GetFieldInfo(nameof(VHr_Shift_Plan_V2.TueForeColor)), false, false);
			grid.SetTextColumn(DataObject.GetFieldInfo(nameof(VHr_Shift_Plan_V2.TueBackColor)), false, false);
			// The category and staff minimum and maximum dates of the plan all get date editors.
			grid.SetDateTimeColumn(DataObject.GetFieldInfo(nameof(VHr_Shift_Plan_V2.ShiftPlan_Category_MinDate)));
			grid.SetDateTimeColumn(DataObject.GetFieldInfo(nameof(VHr_Shift_Plan_V2.ShiftPlan_Category_MaxDate)));
			grid.SetDateTimeColumn(DataObject.GetFieldInfo(nameof(VHr_Shift_Plan_V2.ShiftPlan_Staff_MinDate)));
			grid.SetDateTimeColumn(DataObject.GetFieldInfo(nameof(VHr_Shift_Plan_V2.ShiftPlan_Staff_MaxDate)));
			grid.SetTextColumn(DataObject.GetFieldInfo(nameof(VHr_Shift_Plan_V2.ShiftPlan_G1)), false, false);
			// The group code lookup shows CodeName from the VHr_ShiftPlan_Group1 table and names
			// ShiftPlan_G1 as its field, the same field given a text column just above.
			grid.SetComboMultiColumn(DataObject.GetFieldInfo(nameof(VHr_Shift_Plan_V2.Hr_ShiftPlan_Group1_Code)),
					DataObject.DataSet.Tables[nameof(HrmDataSetV2.VHr_ShiftPlan_Group1)],
					nameof(VHr_ShiftPlan_Group1.CodeName),
					nameof(VHr_Shift_Plan_V2.ShiftPlan_G1),
					ComboComType.NameOnly, true);
			grid.SetComboMultiColumn(DataObject.GetFieldInfo(nameof(VHr_Shift_Plan_V2.Hr_ShiftPlan_Group11_Code)),
					DataObject.DataSet.Tables[nameof(HrmDataSetV2.VHr_ShiftPlan_Group1)],
					nameof(VHr_ShiftPlan_Group1.CodeName),
					nameof(VHr_Shift_Plan_V2.ShiftPlan_G1),
					ComboComType.NameOnly, true);
			// DateBefor and DateAfter get numeric editors.
			grid.SetNumberColumn(DataObject.GetFieldInfo(nameof(VHr_Shift_Plan_V2.DateBefor)));
			grid.SetNumberColumn(DataObject.GetFieldInfo(nameof(VHr_Shift_Plan_V2.DateAfter)));
			grid.SetTextColumn(DataObject.GetFieldInfo(nameof(VHr_Shift_Plan_V2.CreatedBy)), false, false);
			grid.SetTextColumn(DataObject.GetFieldInfo(nameof(VHr_Shift_Plan_V2.UpdatedBy)), false, false);
			if (!showMonth)
            {
				// The field name is a string-table prefix followed by the day number of dayWork,
				// so with dayWork on day 7 the name ends in "7". Only that one day column gets the
				// lookup editor, which uses the same lookup table, display field and value field
				// as the monthly case.
				grid.SetComboMultiColumn(DataObject.GetFieldInfo(string.Concat(StringTable.Get(672147), dayWork.Day.ToString())),
					DataObject.DataSet.Tables[StringTable.Get(80977)],
					StringTable.Get(671379),
					StringTable.Get(81609), ComboComType.NameOnly, true);
			}
            else
            {
				// There are 31 ids, one per day column. Each id is resolved through StringTable to
				// get the day column's field name.
				int[] dayColumnIds =
				{
					671425, 671446, 671467, 671488, 671509, 671530, 671551, 671572, 671593, 671614,
					671637, 671660, 671683, 671706, 671729, 671752, 671775, 671798, 671821, 671844,
					671867, 671890, 671913, 671936, 671959, 671982, 672005, 672028, 672051, 672074,
					672097
				};
				// Each listed day column gets the same lookup editor, so in monthly mode all 31
				// day columns offer the same choices.
				foreach (int dayColumnId in dayColumnIds)
				{
					grid.SetComboMultiColumn(DataObject.GetFieldInfo(StringTable.Get(dayColumnId)),
						DataObject.DataSet.Tables[StringTable.Get(80977)],
						StringTable.Get(671379),
						StringTable.Get(81609), ComboComType.NameOnly, true);
				}
			}
			grid.SetTextColumn(DataObject.GetFieldInfo(nameof(VHr_Shift_Plan_V2.Tag)), false, false);
			grid.SetTextColumn(DataObject.GetFieldInfo(nameof(VHr_Shift_Plan_V2.V)), false, false);
			// The Deleted flag is edited as a check box.
			grid.SetCheckColumn(DataObject.GetFieldInfo(nameof(VHr_Shift_Plan_V2.Deleted)));
			grid.SetTextColumn(DataObject.GetFieldInfo(nameof(VHr_Shift_Plan_V2.Num)), false, false);
			grid.BindData();
			// ColorRowCells is attached only after BindData, so it handles styling for the rows
			// that are now bound.
			grid.ViewGrid.RowCellStyle += ColorRowCells;
		}
	}
}
