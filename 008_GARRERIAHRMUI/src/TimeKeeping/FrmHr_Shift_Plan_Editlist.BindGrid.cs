/*
 * Builds the columns of the shift plan list grid from the data held by mHr_Shift_Plan_V2, then
 * attaches per-cell styling. BindGrid first creates the grid over that data set's table. It then
 * sets each column's editor by looking up field metadata through DataObject.GetFieldInfo, so every
 * field name used here must be known to DataObject. Text, date, check and lookup columns are
 * declared one by one, and a further numeric column is added for each row of the RecStatus_List
 * table. Only after all columns are set does the grid bind its data and subscribe the row cell
 * style handler.
 */
using System.Data;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Controls;
using GARRERIA.Base.Forms;
using DevExpress.XtraGrid.Views.Grid;

namespace GARRERIA.HRMUI.TimeKeeping
{
    public partial class FrmHr_Shift_Plan_Editlist : FrmDataEditList
    {
        /// <summary>
        /// Overrides the base edit-list form's grid setup. Every column call below needs the grid
        /// that the first step creates, so they must stay after CreateGrid.
        /// </summary>
        public override void BindGrid()
        {
            // Creates the grid over the data set, table and table name held by mHr_Shift_Plan_V2.
            // The column definitions below are matched to fields of this table through the
            // metadata from DataObject.
            grid.CreateGrid(mHr_Shift_Plan_V2.DataSet, mHr_Shift_Plan_V2.DataTable, mHr_Shift_Plan_V2.TableName);
            // The identifier is the only text column here set with the flags false, true. The
            // descriptive text columns that follow all use true, false.
            grid.SetTextColumn(DataObject.GetFieldInfo("Hr_Shift_Plan_Id"), false, true);
            grid.SetTextColumn(DataObject.GetFieldInfo("Code"), true, false);
            grid.SetTextColumn(DataObject.GetFieldInfo("Name"), true, false);
            grid.SetTextColumn(DataObject.GetFieldInfo("Remark"), true, false);
            grid.SetTextColumn(DataObject.GetFieldInfo("Period_Name"), true, false);
            grid.SetTextColumn(DataObject.GetFieldInfo("Factory_Code"), true, false);
            // Factory_Id is shown through the Factory_List table from DataObject.DataSet. The
            // column displays the Factory_Name of the row whose Factory_Id matches, in NameOnly
            // mode, rather than the raw id.
            grid.SetComboMultiColumn(DataObject.GetFieldInfo("Factory_Id"),
                DataObject.DataSet.Tables["Factory_List"],
                "Factory_Name",
                "Factory_Id",
                ComboComType.NameOnly, false);
            // Date_From is formatted as day, month and four-digit year separated by dots, with no
            // time part. The approval and cancel dates below add hours, minutes and seconds.
            grid.SetDateTimeColumn(DataObject.GetFieldInfo("Date_From")
             , "dd.MM.yyyy");
            grid.SetTextColumn(DataObject.GetFieldInfo("Hr_Shift_Type_Code"), true, false);
            grid.SetTextColumn(DataObject.GetFieldInfo("Hr_Shift_Type_Name"), true, false);
            grid.SetTextColumn(DataObject.GetFieldInfo("Hr_Shift_Plan_Type_Code"), true, false);
            // Is_Approved is rendered as a check box column.
            grid.SetCheckColumn(DataObject.GetFieldInfo("Is_Approved"));
            // Both the field name and the display format for this date column are read from the
            // string resource table by number rather than written inline.
            grid.SetDateTimeColumn(DataObject.GetFieldInfo(global::Resources.StringTable.Get(671253))
              , global::Resources.StringTable.Get(184937));
            grid.SetDateTimeColumn(DataObject.GetFieldInfo("Date_Approved")
              , "dd.MM.yyyy HH:mm:ss");
            grid.SetDateTimeColumn(DataObject.GetFieldInfo("Date_Canceled")
              , "dd.MM.yyyy HH:mm:ss");
            // From here to the loop, every lookup column uses the same RecStatus_List table from
            // DataObject.DataSet. Each shows List_Name for the stored List_Id, in NameOnly mode.
            grid.SetComboMultiColumn(DataObject.GetFieldInfo("Is_Canceled_Id")
            , DataObject.DataSet.Tables["RecStatus_List"]
            , "List_Name"
            , "List_Id"
            , ComboComType.NameOnly, false);
            grid.SetComboMultiColumn(DataObject.GetFieldInfo("Register_Status_Id")
            , DataObject.DataSet.Tables["RecStatus_List"]
            , "List_Name"
            , "List_Id"
            , ComboComType.NameOnly, false);
            grid.SetComboMultiColumn(DataObject.GetFieldInfo("Is_Confirm_Id")
            , DataObject.DataSet.Tables["RecStatus_List"]
            , "List_Name"
            , "List_Id"
            , ComboComType.NameOnly, false);
            grid.SetComboMultiColumn(DataObject.GetFieldInfo("Active_Id")
            , DataObject.DataSet.Tables["RecStatus_List"]
            , "List_Name"
            , "List_Id"
            , ComboComType.NameOnly, false);
            grid.SetComboMultiColumn(DataObject.GetFieldInfo("Hr_Department_Id")
            , DataObject.DataSet.Tables["RecStatus_List"]
            , "List_Name"
            , "List_Id"
            , ComboComType.NameOnly, false);
            grid.SetComboMultiColumn(DataObject.GetFieldInfo("Approve_Id")
            , DataObject.DataSet.Tables["RecStatus_List"]
            , "List_Name"
            , "List_Id"
            , ComboComType.NameOnly, false);
            grid.SetComboMultiColumn(DataObject.GetFieldInfo("Approve_Id_1")
            , DataObject.DataSet.Tables["RecStatus_List"]
            , "List_Name"
            , "List_Id"
            , ComboComType.NameOnly, false);
            grid.SetComboMultiColumn(DataObject.GetFieldInfo("Approve_Id_2")
            , DataObject.DataSet.Tables["RecStatus_List"]
            , "List_Name"
            , "List_Id"
            , ComboComType.NameOnly, false);
            grid.SetComboMultiColumn(DataObject.GetFieldInfo("Approve_Id_3")
            , DataObject.DataSet.Tables["RecStatus_List"]
            , "List_Name"
            , "List_Id"
            , ComboComType.NameOnly, false);
            grid.SetComboMultiColumn(DataObject.GetFieldInfo("Approve_Id_4")
            , DataObject.DataSet.Tables["RecStatus_List"]
            , "List_Name"
            , "List_Id"
            , ComboComType.NameOnly, false);
            grid.SetComboMultiColumn(DataObject.GetFieldInfo("Approve_Id_5")
            , DataObject.DataSet.Tables["RecStatus_List"]
            , "List_Name"
            , "List_Id"
            , ComboComType.NameOnly, false);
            grid.SetComboMultiColumn(DataObject.GetFieldInfo("Approve_Id_6")
            , DataObject.DataSet.Tables["RecStatus_List"]
            , "List_Name"
            , "List_Id"
            , ComboComType.NameOnly, false);
            grid.SetComboMultiColumn(DataObject.GetFieldInfo("Approve_Id_7")
            , DataObject.DataSet.Tables["RecStatus_List"]
            , "List_Name"
            , "List_Id"
            , ComboComType.NameOnly, false);
            grid.SetComboMultiColumn(DataObject.GetFieldInfo("Approve_Id_8")
            , DataObject.DataSet.Tables["RecStatus_List"]
            , "List_Name"
            , "List_Id"
            , ComboComType.NameOnly, false);
            grid.SetComboMultiColumn(DataObject.GetFieldInfo("Burden_Id")
            , DataObject.DataSet.Tables["RecStatus_List"]
            , "List_Name"
            , "List_Id"
            , ComboComType.NameOnly, false);
            grid.SetComboMultiColumn(DataObject.GetFieldInfo("Department_Id")
            , DataObject.DataSet.Tables["RecStatus_List"]
            , "List_Name"
            , "List_Id"
            , ComboComType.NameOnly, false);
            // This lookup column's field name is read from the string resource table by number. It
            // uses the same RecStatus_List table and display settings as its neighbours.
            grid.SetComboMultiColumn(DataObject.GetFieldInfo(global::Resources.StringTable.Get(671775))
            , DataObject.DataSet.Tables["RecStatus_List"]
            , "List_Name"
            , "List_Id"
            , ComboComType.NameOnly, false);
            grid.SetComboMultiColumn(DataObject.GetFieldInfo("Hr_Area_Id")
            , DataObject.DataSet.Tables["RecStatus_List"]
            , "List_Name"
            , "List_Id"
            , ComboComType.NameOnly, false);
            grid.SetComboMultiColumn(DataObject.GetFieldInfo("Hr_Area_Management_Id")
            , DataObject.DataSet.Tables["RecStatus_List"]
            , "List_Name"
            , "List_Id"
            , ComboComType.NameOnly, false);
            grid.SetComboMultiColumn(DataObject.GetFieldInfo("Hr_Nation_Id")
            , DataObject.DataSet.Tables["RecStatus_List"]
            , "List_Name"
            , "List_Id"
            , ComboComType.NameOnly, false);
            grid.SetComboMultiColumn(DataObject.GetFieldInfo("Hr_Nationality_Id")
            , DataObject.DataSet.Tables["RecStatus_List"]
            , "List_Name"
            , "List_Id"
            , ComboComType.NameOnly, false);
            grid.SetComboMultiColumn(DataObject.GetFieldInfo("Hr_Org_Type_Id")
            , DataObject.DataSet.Tables["RecStatus_List"]
            , "List_Name"
            , "List_Id"
            , ComboComType.NameOnly, false);
            grid.SetComboMultiColumn(DataObject.GetFieldInfo("Hr_Religion_Id")
            , DataObject.DataSet.Tables["RecStatus_List"]
            , "List_Name"
            , "List_Id"
            , ComboComType.NameOnly, false);
            grid.SetComboMultiColumn(DataObject.GetFieldInfo("Hr_Shift_Plan_Type_Id")
            , DataObject.DataSet.Tables["RecStatus_List"]
            , "List_Name"
            , "List_Id"
            , ComboComType.NameOnly, false);
            grid.SetComboMultiColumn(DataObject.GetFieldInfo("Hr_Shift_Type_Id")
            , DataObject.DataSet.Tables["RecStatus_List"]
            , "List_Name"
            , "List_Id"
            , ComboComType.NameOnly, false);
            grid.SetComboMultiColumn(DataObject.GetFieldInfo("Is_Feast_Id")
            , DataObject.DataSet.Tables["RecStatus_List"]
            , "List_Name"
            , "List_Id"
            , ComboComType.NameOnly, false);
            grid.SetComboMultiColumn(DataObject.GetFieldInfo("Is_Holiday_Id")
            , DataObject.DataSet.Tables["RecStatus_List"]
            , "List_Name"
            , "List_Id"
            , ComboComType.NameOnly, false);
            grid.SetComboMultiColumn(DataObject.GetFieldInfo("Is_St_Work_Id")
            , DataObject.DataSet.Tables["RecStatus_List"]
            , "List_Name"
            , "List_Id"
            , ComboComType.NameOnly, false);
            grid.SetComboMultiColumn(DataObject.GetFieldInfo("Is_Sun_Work_Id")
            , DataObject.DataSet.Tables["RecStatus_List"]
            , "List_Name"
            , "List_Id"
            , ComboComType.NameOnly, false);
            grid.SetComboMultiColumn(DataObject.GetFieldInfo("Is_Tabac_Id")
            , DataObject.DataSet.Tables["RecStatus_List"]
            , "List_Name"
            , "List_Id"
            , ComboComType.NameOnly, false);
            // Like the other resource-named columns, this field name depends on the string table
            // entry resolving to a field that DataObject knows.
            grid.SetComboMultiColumn(DataObject.GetFieldInfo(global::Resources.StringTable.Get(672097))
            , DataObject.DataSet.Tables["RecStatus_List"]
            , "List_Name"
            , "List_Id"
            , ComboComType.NameOnly, false);
            // Adds one numeric column for each RecStatus_List row, using that row's List_Id as the
            // field name. The set of these columns therefore follows the table's contents at bind
            // time, and an empty table adds none. This loop reads the table from
            // mHr_Shift_Plan_V2.DataSet, whereas the lookup columns above read it from
            // DataObject.DataSet. If no table by that name exists, the indexer returns null and
            // reading Rows throws.
            foreach (DataRow item in mHr_Shift_Plan_V2.DataSet.Tables["RecStatus_List"].Rows)
            {
                // List_Id is converted with ToString, so a numeric id such as 3 looks up the field
                // named "3". The second argument, 0, is the same for every one of these columns.
                grid.SetNumberColumn(DataObject.GetFieldInfo(item["List_Id"].ToString()), 0);
            }

            // These trailing text columns pass false for both flags, unlike the descriptive text
            // columns near the top.
            grid.SetTextColumn(DataObject.GetFieldInfo("Note_1"), false, false);
            grid.SetTextColumn(DataObject.GetFieldInfo("RecStatus"), false,false);
            grid.SetTextColumn(DataObject.GetFieldInfo("Remark_Hr_Staff_B"),false,false);

            // Data is bound only after every column has been configured, so all column editors are
            // set before binding.
            grid.BindData();
            // Subscribes ApplyRowCellStyle to the view's RowCellStyle event after binding. As with
            // any C# event, each further call of BindGrid adds another subscription, so the
            // handler then runs once per subscription for each styled cell.
            grid.ViewGrid.RowCellStyle += ApplyRowCellStyle;
        }

    }
}
