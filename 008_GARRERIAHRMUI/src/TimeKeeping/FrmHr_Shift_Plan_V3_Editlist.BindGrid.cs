/*
 * Builds the shift-plan edit-list grid. BindGrid creates the grid from the plan's data set and
 * table, sets up an editor for each known column, adds number columns taken from category data,
 * then binds the data and hooks cell styling. Flags and combo types come from IntConstants by
 * numeric key rather than from literals in this code. Lookup combos read their rows from tables in
 * DataObject.DataSet, while the generated number columns loop over a table in
 * mHr_Shift_Plan_V3.DataSet. The calls run in the order grid creation, column setup, BindData,
 * then the style hook.
 */
using DevExpress.XtraGrid.Columns;
using System.Data;
using System.Windows.Forms;
using GARRERIA.Base.Classes;
using GARRERIA.Tools;
using GARRERIA.Base.Controls;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraEditors;
using DevExpress.XtraReports.UI;
using GARRERIA.HRMBusiness.TimeKeeping;
using GARRERIA.ShareBusiness;
using GARRERIA.ReportBase;
using Microsoft.Identity.Client;
using DevExpress.Utils;
using GARRERIA.Base.Forms;
using Resources;

namespace GARRERIA.HRMUI.TimeKeeping
{
    public partial class FrmHr_Shift_Plan_V3_Editlist : FrmDataEditList
    {
        #region "Function"
        /// <summary>
        /// Overrides the base edit-list form's BindGrid. It returns nothing and works only through
        /// side effects on the grid field and its view. It builds and configures the grid in place
        /// rather than producing a value.
        /// </summary>
        public override void  BindGrid()
        {            
             // Runs first so that every Set*Column call below works on a grid built from the
             // plan's data set, data table and table name.
             grid.CreateGrid(mHr_Shift_Plan_V3.DataSet, mHr_Shift_Plan_V3.DataTable, mHr_Shift_Plan_V3.TableName);

            // Each text column takes two booleans, and each comes from an IntConstants lookup
            // tested against zero. A stored 0 gives false, and any other value, such as 1 or -1,
            // gives true. Every column has its own pair of keys, so each flag can be changed per
            // column without touching the code.
            grid.SetTextColumn(DataObject.GetFieldInfo(Hr_Shift_Plan_V3.Text_IsPublic), IntConstants.Get(245580) != 0, IntConstants.Get(245584) != 0);
            grid.SetTextColumn(DataObject.GetFieldInfo(Hr_Shift_Plan_V3.Text_IsPublicHR), IntConstants.Get(245588) != 0, IntConstants.Get(245592) != 0);
            grid.SetTextColumn(DataObject.GetFieldInfo(Hr_Shift_Plan_V3.Text_Description), IntConstants.Get(245596) != 0, IntConstants.Get(245600) != 0);
            grid.SetTextColumn(DataObject.GetFieldInfo(Hr_Shift_Plan_V3.Text_ReferenceID), IntConstants.Get(245604) != 0, IntConstants.Get(245608) != 0);
            grid.SetTextColumn(DataObject.GetFieldInfo(Hr_Shift_Plan_V3.Text_ReferenceName), IntConstants.Get(245612) != 0, IntConstants.Get(245616) != 0);
            grid.SetTextColumn(DataObject.GetFieldInfo(Hr_Shift_Plan_V3.Text_ProductName), IntConstants.Get(245620) != 0, IntConstants.Get(245624) != 0);
            // Resource code is edited through a multi-column combo backed by the Hr_Resource_Info
            // table in DataObject.DataSet. The resource table's code field and the plan's code
            // field are passed as the two field names. The combo type is an IntConstants value
            // cast to ComboComType, so the stored number must be a valid member of that enum.
            grid.SetComboMultiColumn(DataObject.GetFieldInfo(Hr_Shift_Plan_V3.Text_ResourceCode), DataObject.DataSet.Tables[Hr_Resource_Info.TableName], Hr_Resource_Info.Text_ResourceCode, Hr_Shift_Plan_V3.Text_ResourceCode, (ComboComType)IntConstants.Get(245628), IntConstants.Get(245632) != 0);
            // Registration date uses the plan's shared DefaultDateTimeFormat, the same format the
            // other date columns below use.
            grid.SetDateTimeColumn(DataObject.GetFieldInfo(Hr_Shift_Plan_V3.Text_RegDate), Hr_Shift_Plan_V3.DefaultDateTimeFormat);
            grid.SetTextColumn(DataObject.GetFieldInfo(Hr_Shift_Plan_V3.Text_RegUserPin), IntConstants.Get(245636) != 0, IntConstants.Get(245640) != 0);
            grid.SetTextColumn(DataObject.GetFieldInfo(Hr_Shift_Plan_V3.Text_RegUserName), IntConstants.Get(245644) != 0, IntConstants.Get(245648) != 0);
            grid.SetTextColumn(DataObject.GetFieldInfo(Hr_Shift_Plan_V3.Text_RecordStatus), IntConstants.Get(245652) != 0, IntConstants.Get(245656) != 0);
            // IsUsed gets a check editor and takes no IntConstants flags, unlike the text columns.
            grid.SetCheckColumn(DataObject.GetFieldInfo(Hr_Shift_Plan_V3.Text_IsUsed));
            // Like the other date columns, this one is formatted with DefaultDateTimeFormat,
            // so it shows the full date.
            grid.SetDateTimeColumn(DataObject.GetFieldInfo(Hr_Shift_Plan_V3.Text_IsUsed__15Date), Hr_Shift_Plan_V3.DefaultDateTimeFormat);
            grid.SetDateTimeColumn(DataObject.GetFieldInfo(Hr_Shift_Plan_V3.Text_IsUsed__1Date), Hr_Shift_Plan_V3.DefaultDateTimeFormat);
            grid.SetDateTimeColumn(DataObject.GetFieldInfo(Hr_Shift_Plan_V3.Text_IsUsed__3Date), Hr_Shift_Plan_V3.DefaultDateTimeFormat);
            // From here to the loop, every PIN column is the same kind of combo over
            // Hr_Category_App. Each passes Text_Pin and Text_FullName as its two field names, and
            // each has its own type key and flag key. The keys step by 4: this call uses 245660
            // and 245664, and the next uses 245668 and 245672. A column added to this run needs
            // its own pair of keys.
            grid.SetComboMultiColumn(DataObject.GetFieldInfo(Hr_Shift_Plan_V3.Text_IsUsed__1PIN), DataObject.DataSet.Tables[Hr_Category_App.TableName], Hr_Category_App.Text_Pin, Hr_Category_App.Text_FullName, (ComboComType)IntConstants.Get(245660), IntConstants.Get(245664) != 0);
            grid.SetComboMultiColumn(DataObject.GetFieldInfo(Hr_Shift_Plan_V3.Text_IsUsed__2PIN), DataObject.DataSet.Tables[Hr_Category_App.TableName], Hr_Category_App.Text_Pin, Hr_Category_App.Text_FullName, (ComboComType)IntConstants.Get(245668), IntConstants.Get(245672) != 0);
            grid.SetComboMultiColumn(DataObject.GetFieldInfo(Hr_Shift_Plan_V3.Text_IsUsed__3PIN), DataObject.DataSet.Tables[Hr_Category_App.TableName], Hr_Category_App.Text_Pin, Hr_Category_App.Text_FullName, (ComboComType)IntConstants.Get(245676), IntConstants.Get(245680) != 0);
            grid.SetComboMultiColumn(DataObject.GetFieldInfo(Hr_Shift_Plan_V3.Text_IsUsed__5PIN), DataObject.DataSet.Tables[Hr_Category_App.TableName], Hr_Category_App.Text_Pin, Hr_Category_App.Text_FullName, (ComboComType)IntConstants.Get(245684), IntConstants.Get(245688) != 0);
            grid.SetComboMultiColumn(DataObject.GetFieldInfo(Hr_Shift_Plan_V3.Text_IsUsed__7PIN), DataObject.DataSet.Tables[Hr_Category_App.TableName], Hr_Category_App.Text_Pin, Hr_Category_App.Text_FullName, (ComboComType)IntConstants.Get(245692), IntConstants.Get(245696) != 0);
            grid.SetComboMultiColumn(DataObject.GetFieldInfo(Hr_Shift_Plan_V3.Text_IsUsed__9PIN), DataObject.DataSet.Tables[Hr_Category_App.TableName], Hr_Category_App.Text_Pin, Hr_Category_App.Text_FullName, (ComboComType)IntConstants.Get(245700), IntConstants.Get(245704) != 0);
            grid.SetComboMultiColumn(DataObject.GetFieldInfo(Hr_Shift_Plan_V3.Text_IsUsed__11PIN), DataObject.DataSet.Tables[Hr_Category_App.TableName], Hr_Category_App.Text_Pin, Hr_Category_App.Text_FullName, (ComboComType)IntConstants.Get(245708), IntConstants.Get(245712) != 0);
            grid.SetComboMultiColumn(DataObject.GetFieldInfo(Hr_Shift_Plan_V3.Text_IsUsed__13PIN), DataObject.DataSet.Tables[Hr_Category_App.TableName], Hr_Category_App.Text_Pin, Hr_Category_App.Text_FullName, (ComboComType)IntConstants.Get(245716), IntConstants.Get(245720) != 0);
            // The odd-numbered PIN fields (1 to 13) come first, then __2PIN1, then the
            // even-numbered fields from 4 to 46. __2PIN1 is a separate field from __2PIN, and it
            // has its own keys.
            grid.SetComboMultiColumn(DataObject.GetFieldInfo(Hr_Shift_Plan_V3.Text_IsUsed__2PIN1), DataObject.DataSet.Tables[Hr_Category_App.TableName], Hr_Category_App.Text_Pin, Hr_Category_App.Text_FullName, (ComboComType)IntConstants.Get(245724), IntConstants.Get(245728) != 0);
            grid.SetComboMultiColumn(DataObject.GetFieldInfo(Hr_Shift_Plan_V3.Text_IsUsed__4PIN), DataObject.DataSet.Tables[Hr_Category_App.TableName], Hr_Category_App.Text_Pin, Hr_Category_App.Text_FullName, (ComboComType)IntConstants.Get(245732), IntConstants.Get(245736) != 0);
            grid.SetComboMultiColumn(DataObject.GetFieldInfo(Hr_Shift_Plan_V3.Text_IsUsed__6PIN), DataObject.DataSet.Tables[Hr_Category_App.TableName], Hr_Category_App.Text_Pin, Hr_Category_App.Text_FullName, (ComboComType)IntConstants.Get(245740), IntConstants.Get(245744) != 0);
            grid.SetComboMultiColumn(DataObject.GetFieldInfo(Hr_Shift_Plan_V3.Text_IsUsed__8PIN), DataObject.DataSet.Tables[Hr_Category_App.TableName], Hr_Category_App.Text_Pin, Hr_Category_App.Text_FullName, (ComboComType)IntConstants.Get(245748), IntConstants.Get(245752) != 0);
            grid.SetComboMultiColumn(DataObject.GetFieldInfo(Hr_Shift_Plan_V3.Text_IsUsed__10PIN), DataObject.DataSet.Tables[Hr_Category_App.TableName], Hr_Category_App.Text_Pin, Hr_Category_App.Text_FullName, (ComboComType)IntConstants.Get(245756), IntConstants.Get(245760) != 0);
            grid.SetComboMultiColumn(DataObject.GetFieldInfo(Hr_Shift_Plan_V3.Text_IsUsed__12PIN), DataObject.DataSet.Tables[Hr_Category_App.TableName], Hr_Category_App.Text_Pin, Hr_Category_App.Text_FullName, (ComboComType)IntConstants.Get(245764), IntConstants.Get(245768) != 0);
            grid.SetComboMultiColumn(DataObject.GetFieldInfo(Hr_Shift_Plan_V3.Text_IsUsed__14PIN), DataObject.DataSet.Tables[Hr_Category_App.TableName], Hr_Category_App.Text_Pin, Hr_Category_App.Text_FullName, (ComboComType)IntConstants.Get(245772), IntConstants.Get(245776) != 0);
            grid.SetComboMultiColumn(DataObject.GetFieldInfo(Hr_Shift_Plan_V3.Text_IsUsed__16PIN), DataObject.DataSet.Tables[Hr_Category_App.TableName], Hr_Category_App.Text_Pin, Hr_Category_App.Text_FullName, (ComboComType)IntConstants.Get(245780), IntConstants.Get(245784) != 0);
            grid.SetComboMultiColumn(DataObject.GetFieldInfo(Hr_Shift_Plan_V3.Text_IsUsed__18PIN), DataObject.DataSet.Tables[Hr_Category_App.TableName], Hr_Category_App.Text_Pin, Hr_Category_App.Text_FullName, (ComboComType)IntConstants.Get(245788), IntConstants.Get(245792) != 0);
            grid.SetComboMultiColumn(DataObject.GetFieldInfo(Hr_Shift_Plan_V3.Text_IsUsed__20PIN), DataObject.DataSet.Tables[Hr_Category_App.TableName], Hr_Category_App.Text_Pin, Hr_Category_App.Text_FullName, (ComboComType)IntConstants.Get(245796), IntConstants.Get(245800) != 0);
            grid.SetComboMultiColumn(DataObject.GetFieldInfo(Hr_Shift_Plan_V3.Text_IsUsed__22PIN), DataObject.DataSet.Tables[Hr_Category_App.TableName], Hr_Category_App.Text_Pin, Hr_Category_App.Text_FullName, (ComboComType)IntConstants.Get(245804), IntConstants.Get(245808) != 0);
            grid.SetComboMultiColumn(DataObject.GetFieldInfo(Hr_Shift_Plan_V3.Text_IsUsed__24PIN), DataObject.DataSet.Tables[Hr_Category_App.TableName], Hr_Category_App.Text_Pin, Hr_Category_App.Text_FullName, (ComboComType)IntConstants.Get(245812), IntConstants.Get(245816) != 0);
            grid.SetComboMultiColumn(DataObject.GetFieldInfo(Hr_Shift_Plan_V3.Text_IsUsed__26PIN), DataObject.DataSet.Tables[Hr_Category_App.TableName], Hr_Category_App.Text_Pin, Hr_Category_App.Text_FullName, (ComboComType)IntConstants.Get(245820), IntConstants.Get(245824) != 0);
            grid.SetComboMultiColumn(DataObject.GetFieldInfo(Hr_Shift_Plan_V3.Text_IsUsed__28PIN), DataObject.DataSet.Tables[Hr_Category_App.TableName], Hr_Category_App.Text_Pin, Hr_Category_App.Text_FullName, (ComboComType)IntConstants.Get(245828), IntConstants.Get(245832) != 0);
            grid.SetComboMultiColumn(DataObject.GetFieldInfo(Hr_Shift_Plan_V3.Text_IsUsed__30PIN), DataObject.DataSet.Tables[Hr_Category_App.TableName], Hr_Category_App.Text_Pin, Hr_Category_App.Text_FullName, (ComboComType)IntConstants.Get(245836), IntConstants.Get(245840) != 0);
            grid.SetComboMultiColumn(DataObject.GetFieldInfo(Hr_Shift_Plan_V3.Text_IsUsed__32PIN), DataObject.DataSet.Tables[Hr_Category_App.TableName], Hr_Category_App.Text_Pin, Hr_Category_App.Text_FullName, (ComboComType)IntConstants.Get(245844), IntConstants.Get(245848) != 0);
            grid.SetComboMultiColumn(DataObject.GetFieldInfo(Hr_Shift_Plan_V3.Text_IsUsed__34PIN), DataObject.DataSet.Tables[Hr_Category_App.TableName], Hr_Category_App.Text_Pin, Hr_Category_App.Text_FullName, (ComboComType)IntConstants.Get(245852), IntConstants.Get(245856) != 0);
            grid.SetComboMultiColumn(DataObject.GetFieldInfo(Hr_Shift_Plan_V3.Text_IsUsed__36PIN), DataObject.DataSet.Tables[Hr_Category_App.TableName], Hr_Category_App.Text_Pin, Hr_Category_App.Text_FullName, (ComboComType)IntConstants.Get(245860), IntConstants.Get(245864) != 0);
            grid.SetComboMultiColumn(DataObject.GetFieldInfo(Hr_Shift_Plan_V3.Text_IsUsed__38PIN), DataObject.DataSet.Tables[Hr_Category_App.TableName], Hr_Category_App.Text_Pin, Hr_Category_App.Text_FullName, (ComboComType)IntConstants.Get(245868), IntConstants.Get(245872) != 0);
            grid.SetComboMultiColumn(DataObject.GetFieldInfo(Hr_Shift_Plan_V3.Text_IsUsed__40PIN), DataObject.DataSet.Tables[Hr_Category_App.TableName], Hr_Category_App.Text_Pin, Hr_Category_App.Text_FullName, (ComboComType)IntConstants.Get(245876), IntConstants.Get(245880) != 0);
            grid.SetComboMultiColumn(DataObject.GetFieldInfo(Hr_Shift_Plan_V3.Text_IsUsed__42PIN), DataObject.DataSet.Tables[Hr_Category_App.TableName], Hr_Category_App.Text_Pin, Hr_Category_App.Text_FullName, (ComboComType)IntConstants.Get(245884), IntConstants.Get(245888) != 0);
            grid.SetComboMultiColumn(DataObject.GetFieldInfo(Hr_Shift_Plan_V3.Text_IsUsed__44PIN), DataObject.DataSet.Tables[Hr_Category_App.TableName], Hr_Category_App.Text_Pin, Hr_Category_App.Text_FullName, (ComboComType)IntConstants.Get(245892), IntConstants.Get(245896) != 0);
            grid.SetComboMultiColumn(DataObject.GetFieldInfo(Hr_Shift_Plan_V3.Text_IsUsed__46PIN), DataObject.DataSet.Tables[Hr_Category_App.TableName], Hr_Category_App.Text_Pin, Hr_Category_App.Text_FullName, (ComboComType)IntConstants.Get(245900), IntConstants.Get(245904) != 0);
            // The foreach has no braces, so only the single SetNumberColumn call below is its
            // body. Column names come from data: each category row's FullName value is looked up
            // as a field of DataObject. With three category rows, three number columns are
            // configured. With an empty table, none are. The loop needs the Hr_Category_App table
            // to be present in mHr_Shift_Plan_V3.DataSet, or reading .Rows fails.
            foreach (DataRow dRow1 in mHr_Shift_Plan_V3.DataSet.Tables[Hr_Category_App.TableName].Rows)
            grid.SetNumberColumn(DataObject.GetFieldInfo(dRow1[Hr_Category_App.Text_FullName].ToString()), IntConstants.Get(245908));

            // These three text columns are configured after the generated number columns. Their
            // field names are used as they stand.
            grid.SetTextColumn(DataObject.GetFieldInfo(Hr_Shift_Plan_V3.Text_Siftcode), IntConstants.Get(245912) != 0, IntConstants.Get(245916) != 0);
            grid.SetTextColumn(DataObject.GetFieldInfo(Hr_Shift_Plan_V3.Text_Siftname), IntConstants.Get(245920) != 0, IntConstants.Get(245924) != 0);
            grid.SetTextColumn(DataObject.GetFieldInfo(Hr_Shift_Plan_V3.Text_Multiplier), IntConstants.Get(245928) != 0, IntConstants.Get(245932) != 0);
            
            // Binding happens only after every column editor and format above has been set, so the
            // data is shown through the configured columns.
            grid.BindData();
            // RowCellStyle is the DevExpress GridView event raised for each cell as it is drawn.
            // ApplyRowCellStyle is attached after BindData, so it handles cells of the bound view.
            grid.ViewGrid.RowCellStyle += ApplyRowCellStyle;
            
        }

        #endregion "Function"
    }
}
