/*
 * Builds the data for an inspection schedule report. Header rows are read with their point,
 * equipment and shift. Each header then becomes detail rows from its schedule table, followed by
 * either one summary row or, in full mode, one row per work area. Both parameterised constructors
 * run InitializeComponent, LoadData, SetDataSource and SetParameter in that order, so the data set
 * is filled before it is bound. LoadData puts the expanded table, and a two-row approval status
 * table when there are headers, into _dataSource. GetParameter answers report parameter names from
 * the main object's system variables.
 */
using System;
using System.Data;
using System.Linq;
using GARRERIA.Base.Forms;
using GARRERIA.Base.Systems;
using System.Collections;
using GARRERIA.Base.Classes;
using System.Data.Common;
using GARRERIA.HRMBusiness.JobOfferManagement;

namespace GARRERIA.HRMBusiness.Digital
{
    public class Rpt_Dg_Import_Book : TransactionOutput
    {
        /// <summary>
        /// Filled by LoadData and bound by SetDataSource. Only the parameterised constructors
        /// create it, so it stays null after the parameterless constructor.
        /// </summary>
        private DataSet _dataSource;
        private DateTime _startDate;
        private DateTime _endDate;
        private string _purposeType;
        private string _itemClass;
        private object _caption;
        private bool _distinct=false;
        /// <summary>
        /// When true, each header gets one row per work area in place of the single summary row.
        /// </summary>
        private bool _isFull = false;
        private System.ComponentModel.IContainer components;
        /// <summary>
        /// An empty or null value turns off the shift filter in the dated query, through the
        /// COALESCE test.
        /// </summary>
        private string _shiftId = string.Empty;

        public Rpt_Dg_Import_Book() {
            InitializeComponent();
        }

        public Rpt_Dg_Import_Book(GARRERIAMain garreriaMain, string filename, int numberblank, DateTime Start_Date, DateTime End_Date, string Purpose_Type, string Item_Class, bool Is_Full, string ShiftId)
            : base(garreriaMain, null, null, typeof(Sys_Out_Info).Name, filename, numberblank) {
            _startDate = Start_Date;
            _endDate = End_Date;
            _purposeType = Purpose_Type;
            _itemClass = Item_Class;
            _isFull = Is_Full;
            _shiftId = ShiftId;
            
            _dataSource = new DataSet();
            
            InitializeComponent();
            LoadData();
            SetDataSource();
            SetParameter();
        }

        /// <summary>
        /// Leaves both dates at DateTime.MinValue, which is below the 1753 bound tested in
        /// LoadData. It also leaves _itemClass null. This report therefore reads every header row
        /// with no date, shift or purpose filter.
        /// </summary>
        public Rpt_Dg_Import_Book(GARRERIAMain garreriaMain, string filename, int numberblank, bool distinct)
            : base(garreriaMain, null, null, typeof(Sys_Out_Info).Name, filename, numberblank)
        {
            _distinct = distinct;
            _dataSource = new DataSet();
            
            InitializeComponent();
            LoadData();
            SetDataSource();
            SetParameter();

        }

        /// <summary>
        /// Places statuswhere and then condition_extend after "where 1 = 1", so each fragment can
        /// begin with "and". Callers append more conditions and the ORDER BY to the returned text.
        /// The shift column is rebuilt as code, " - ", name.
        /// </summary>
        string CreateQuery(string condition_extend, string statuswhere)
        {
            string[] query = new string[]
            {
                @"
                    Select
                        Dg_Dm_Repeat_Sh.* , 
                        Dg_Dm_Point.point_name, 
                        Dg_Dm_Equiment.equiment_name, 
                        Dg_Dm_Point.global_x as longt, 
                        Dg_Dm_Point.global_y as latt,
                        pv2.ShiftCode + ' - ' + pv2.ShiftName as ShiftCode 
                    From 
                        Dg_Dm_Repeat_Sh
                    Left Join 
                        Dg_Dm_Point ON Dg_Dm_Point.point_id = Dg_Dm_Repeat_Sh.point_id
                    Left Join 
                        Dg_Dm_Equiment ON Dg_Dm_Equiment.equiment_type = Dg_Dm_Repeat_Sh.equiment_type and  Dg_Dm_Equiment.equiment_id =  Dg_Dm_Repeat_Sh.equiment_id
                    Left Join 
                        Pay_Dm_Shift pv2
	                    ON Dg_Dm_Repeat_Sh.ShiftId = pv2.ID
                    where 1 = 1 ",
                statuswhere,
                " ",
                condition_extend,
                " "
            };
            return String.Concat(query);
        }

        public void LoadData()
        {
            try {
                string strSql = string.Empty;
                DbCommand cmd = null;
                string itemClassCondition = "";

                // Filters headers by purpose only when an item class was given. An empty or null
                // class adds no condition.
                if (!string.IsNullOrEmpty(_itemClass))
                {
                    itemClassCondition += "  and Dg_Dm_Repeat_Sh.purpose_id = @itemclassid ";
                }

                // 1753-01-01 is the earliest value SQL Server's datetime type holds. An unset
                // DateTime (year 1) fails this test, so the query goes to the branch with no date
                // filter.
                if ((_startDate >= (new DateTime(1753, 1, 1))) && (_endDate >= (new DateTime(1753, 1, 1))))
                {
                    strSql = CreateQuery(itemClassCondition, "");
                    // BETWEEN includes both end dates. COALESCE makes a null or empty @ShiftId
                    // match every shift. Ordering by ID then Repeat_Sh_ID keeps each header's rows
                    // together.
                    strSql += " and ( Dg_Dm_Repeat_Sh.Dt between @startdate and @enddate ) and ( COALESCE(@ShiftId, '') = '' or Dg_Dm_Repeat_Sh.ShiftId = @ShiftId ) Order by Dg_Dm_Repeat_Sh.ID, Repeat_Sh_ID ";
                    cmd = GARRERIAMain.DbMain.GetSqlStringCommand(strSql);
                    GARRERIAMain.DbMain.AddInParameter(cmd, "@startdate", DbType.DateTime, _startDate);
                    GARRERIAMain.DbMain.AddInParameter(cmd, "@enddate", DbType.DateTime, _endDate);
                    GARRERIAMain.DbMain.AddInParameter(cmd, "@purposetype", DbType.String, _purposeType);
                    GARRERIAMain.DbMain.AddInParameter(cmd, "@itemclassid", DbType.String, _itemClass);
                    GARRERIAMain.DbMain.AddInParameter(cmd, "@ShiftId", DbType.String, _shiftId);
                    DataTable = GARRERIAMain.DbMain.LoadDataTable(cmd, tablename);
                }
                else
                {
                    strSql = CreateQuery(itemClassCondition, " and 1=1 ");
                    strSql += " Order by Dg_Dm_Repeat_Sh.ID, Repeat_Sh_ID ";
                    cmd = GARRERIAMain.DbMain.GetSqlStringCommand(strSql);
                    DataTable = GARRERIAMain.DbMain.LoadDataTable(cmd, tablename);
                }

                // Clone copies the columns and table name but no rows. Every output row is added
                // here, while the loaded header table only has purpose_id and group_name
                // rewritten.
                DataTable newRows = DataTable.Clone();

                foreach (DataRow itemRow in DataTable.Rows)
                {
                    // Reset for each header. The first row added for a header is the only one that
                    // carries the header-level fields.
                    int rowIndex = 0;
                    // SingleOrDefault gives null when no purpose matches the row's purpose_id, and
                    // throws when more than one does.
                    DataRow purpose = Dg_Dm_Purpose.Dg_Purpose(GARRERIAMain, string.Empty).AsEnumerable()
                        .SingleOrDefault(p => p.Field<string>("purpose_id") == itemRow["purpose_id"].ToString());

                    if (purpose != null)
                    {
                        // The header's purpose_id is replaced by the purpose name. group_name is
                        // then picked in order. For example, Repeat_Type "01" gives Equipment even
                        // when Point_Type is "10". Point_Type "10" or "20" gives Inspection point,
                        // and anything else gives Other. When no purpose is found, group_name
                        // keeps the database value.
                        itemRow["purpose_id"] = purpose[Base.Constants.Variables.NAME];
                        if (itemRow["Repeat_Type"].ToString() == "01")
                        {
                            itemRow["group_name"] = "Equipment";
                        }
                        else if (itemRow["Point_Type"].ToString() == "10" || itemRow["Point_Type"].ToString() == "20")
                        {
                            itemRow["group_name"] = "Inspection point";
                        }
                        else
                        {
                            itemRow["group_name"] = "Other";
                        }
                    }

                    // One output row per schedule row of this header, in Repeat_Sh_ID order.
                    string strSqlDetail = "Select * From Dg_Dm_Repeat_Sh_Schedule Where ID = @id Order By Repeat_Sh_ID";
                    var cmddetail = GARRERIAMain.DbMain.GetSqlStringCommand(strSqlDetail);
                    GARRERIAMain.DbMain.AddInParameter(cmddetail, "@id", DbType.Guid, Guid.Parse(itemRow["ID"].ToString()));
                    DataTable dt = GARRERIAMain.DbMain.LoadDataTable(cmddetail, "Dg_Dm_Repeat_Sh_Schedule");

                    foreach (DataRow detailRow in dt.Rows)
                    {
                        DataRow newRow = newRows.NewRow();
                        newRow["equiment_name"] = itemRow["equiment_name"];
                        newRow["point_name"] = detailRow["Point_Name"];

                        // ToString on DBNull yields an empty string, so a null Work_Area also
                        // falls back to the point name.
                        if (detailRow["Work_Area"].ToString() != string.Empty)
                        {
                            newRow["Work_Area"] = detailRow["Work_Area"].ToString();
                        }
                        else
                        {
                            newRow["Work_Area"] = detailRow["point_name"].ToString();
                        }

                        newRow["Check_Date"] = detailRow["created_date"];
                        newRow["modified_date"] = itemRow["modified_date"];
                        newRow["status"] = detailRow["status"];

                        // Shift, coordinates, equipment type, GPS, purpose and date go only on the
                        // header's first detail row. The rows after it leave these columns empty.
                        if (rowIndex == 0)
                        {
                            newRow["ShiftId"] = itemRow["ShiftID"];
                            newRow["latt"] = itemRow["latt"];
                            newRow["longt"] = itemRow["longt"];
                            newRow["equiment_type"] = itemRow["equiment_type"];
                            newRow["GPSLocation"] = itemRow["GPSLocation"];
                            if (purpose != null) { newRow["purpose_id"] = purpose[Base.Constants.Variables.NAME]; }
                            newRow["Dt"] = itemRow["Dt"];
                        }
                        rowIndex++;
                        newRow["group_name"] = itemRow["group_name"];
                        newRows.Rows.Add(newRow);
                    }

                    // Reads the same schedule rows for this header, this time ordered by work
                    // area, for the full listing or the summary.
                    string strSqlWorkArea = "Select * From Dg_Dm_Repeat_Sh_Schedule Where ID = @id Order By Work_Area, Repeat_Sh_ID";
                    var cmdWorkArea = GARRERIAMain.DbMain.GetSqlStringCommand(strSqlWorkArea);
                    GARRERIAMain.DbMain.AddInParameter(cmdWorkArea, "@id", DbType.Guid, Guid.Parse(itemRow["ID"].ToString()));
                    DataTable dt2 = GARRERIAMain.DbMain.LoadDataTable(cmdWorkArea, "Hm_Attendance_GetInfoWorkplace_EmployeeIDs");

                    // Example: a header with 3 schedule rows gives 3 detail rows plus 3 work area
                    // rows in full mode. Otherwise it gives 3 detail rows plus 1 summary row.
                    if (_isFull == true)
                    {
                        foreach (DataRow dt2Row in dt2.Rows)
                        {
                            DataRow newWpRow = newRows.NewRow();
                            newWpRow["equiment_name"] = itemRow["equiment_name"];
                            newWpRow["purpose_name"] = dt2Row["Description"];

                            if (dt2Row["Work_Area"].ToString() != string.Empty)
                            {
                                newWpRow["wg_name"] = dt2Row["Work_Area"].ToString();
                            }
                            else
                            {
                                newWpRow["wg_name"] = dt2Row["point_name"].ToString();
                            }

                            newWpRow["wg_status"] = dt2Row["status"];
                            newWpRow["Check_Date"] = dt2Row["created_date"];
                            newWpRow["modified_date"] = itemRow["modified_date"];

                            // rowIndex is still zero here only when the header had no detail rows.
                            // In that case the first work area row takes the header-level fields.
                            if (rowIndex == 0)
                            {
                                newWpRow["ShiftId"] = itemRow["ShiftID"];
                                newWpRow["latt"] = itemRow["latt"];
                                newWpRow["longt"] = itemRow["longt"];
                                newWpRow["GPSLocation"] = itemRow["GPSLocation"];
                                if (purpose != null) { newWpRow["purpose_id"] = purpose[Base.Constants.Variables.NAME]; }
                                newWpRow["Dt"] = itemRow["Dt"];
                            }
                            rowIndex++;
                            newWpRow["group_name"] = itemRow["group_name"];
                            newRows.Rows.Add(newWpRow);
                        }
                        // Full mode skips the summary row for this header.
                        continue;
                    }

                    // When there are no schedule rows, a fresh row from dt2.NewRow stands in. Its
                    // columns are all DBNull, so the summary's status and Check_Date come out
                    // DBNull.
                    DataRow drWorkGroup = dt2.Rows.Count > 0 ? dt2.Rows[0] : dt2.NewRow();
                    DataRow newWgRow = newRows.NewRow();
                    // With detail rows present, the header fields already sit on the first detail
                    // row, so the summary leaves them out.
                    if (dt.Rows.Count > 0)
                    {
                        newWgRow["equiment_name"] = itemRow["equiment_name"];
                        newWgRow["purpose_name"] = "Summary";
                        newWgRow["Check_Date"] = drWorkGroup["created_date"];
                        newWgRow["modified_date"] = itemRow["modified_date"];
                    }
                    else
                    {
                        newWgRow["wg_status"] = drWorkGroup["status"];
                        newWgRow["equiment_name"] = itemRow["equiment_name"];
                        newWgRow["purpose_name"] = "Summary";

                        // rowIndex is always zero on this branch, because no detail row was added
                        // and full mode has already continued.
                        if (rowIndex == 0)
                        {
                            newWgRow["ShiftId"] = itemRow["ShiftID"];
                            newWgRow["latt"] = itemRow["latt"];
                            newWgRow["longt"] = itemRow["longt"];
                            newWgRow["GPSLocation"] = itemRow["GPSLocation"];
                            if (purpose != null) { newWgRow["purpose_id"] = purpose[Base.Constants.Variables.NAME]; }
                            newWgRow["Dt"] = itemRow["Dt"];
                        }

                        newWgRow["Check_Date"] = drWorkGroup["created_date"];
                        newWgRow["modified_date"] = itemRow["modified_date"];
                    }

                    // Sets the summary status on both branches. It repeats the value already
                    // written on the no-detail branch.
                    newWgRow["wg_status"] = drWorkGroup["status"];
                    newWgRow["group_name"] = itemRow["group_name"];
                    newRows.Rows.Add(newWgRow);
                }

                // The approval table is built only when at least one header row was read. It uses
                // the first header in ID order.
                if (DataTable.Rows.Count > 0)
                {
                    DataRow drHeadRow = DataTable.Rows[0];
                    // "Where 1 = 0" returns no rows. This yields an empty table with the aliased
                    // column schema, which is then filled by hand.
                    string strSqlApprove = @"
                            Select ID
	                            , Sh_Status As Code
	                            , Sh_Status_Log As Name
	                            , Sh_Created_By As CreatedBy
	                            , Sh_Created_Date As CreatedDate
	                            , Sh_Modified_Date As ModifiedDate
                            From Dg_Dm_Repeat_Sh_Tran_Status
                            Where 1 = 0
                            ";

                    var cmdData = GARRERIAMain.DbMain.GetSqlStringCommand(strSqlApprove);
                    DataTable dtTransStatus = GARRERIAMain.DbMain.LoadDataTable(cmdData, "HRM_Dg_Dm_Equiment_Tran_Status");

                    DataRow dtTransStatusRowApproved = dtTransStatus.NewRow();
                    // The approved entry takes the header's modifier and modified date. The
                    // checked entry below takes its creator and created date. Codes 2 and 1 are
                    // stored in both Code and Name, and ModifiedDate is the current time.
                    dtTransStatusRowApproved["ID"] = Job_Tran_Status.APPROVED;
                    dtTransStatusRowApproved["Code"] = 2;
                    dtTransStatusRowApproved["Name"] = 2;
                    dtTransStatusRowApproved["CreatedBy"] = drHeadRow["modified_by"].ToString();
                    dtTransStatusRowApproved["CreatedDate"] = drHeadRow["modified_date"].ToString();
                    dtTransStatusRowApproved["ModifiedDate"] = DateTime.Now;
                    dtTransStatus.Rows.Add(dtTransStatusRowApproved);
                    
                    DataRow dtTransStatusRowChecked = dtTransStatus.NewRow();
                    dtTransStatusRowChecked["ID"] = Job_Tran_Status.CHECKED;
                    dtTransStatusRowChecked["Code"] = 1;
                    dtTransStatusRowChecked["Name"] = 1;
                    dtTransStatusRowChecked["CreatedBy"] = drHeadRow["created_by"].ToString();
                    dtTransStatusRowChecked["CreatedDate"] = drHeadRow["created_date"].ToString();
                    dtTransStatusRowChecked["ModifiedDate"] = DateTime.Now;
                    dtTransStatus.Rows.Add(dtTransStatusRowChecked);

                    // Keeps a second approval table with the same name out of the set.
                    if (!_dataSource.Tables.Contains("HRM_Dg_Dm_Equiment_Tran_Status"))
                    {
                        _dataSource.Tables.Add(dtTransStatus);
                    }
                }

                // The output table keeps the header table's name through Clone, and SetDataSource
                // selects it by that name.
                _dataSource.Tables.Add(newRows);
            }
            catch (Exception ex) {

                var exMessage = ex.Message;
                // A bare throw rethrows the same exception with its stack trace intact.
                throw;
            }
        }

        public override void SetDataSource()
        {
            DataSource = _dataSource;
            // tablename is the name passed when the header table was loaded, which the cloned
            // output table carries.
            DataMember = tablename;
        }

        /// <summary>
        /// Each known name is read from SystemVars and trimmed. A missing key there makes the
        /// indexer or ToString fail rather than return blank.
        /// </summary>
        protected override string GetParameter(string paraname)
        {
            switch (paraname)
            {
                case Base.Constants.Variables.CAPTION:
                    return GARRERIAMain.SystemVars[Base.Constants.Variables.CAPTION].ToString().Trim();
                case Base.Constants.Variables.STARTDATE:
                    return GARRERIAMain.SystemVars[Base.Constants.Variables.STARTDATE].ToString().Trim();
                case Base.Constants.Variables.ENDDATE:
                    return GARRERIAMain.SystemVars[Base.Constants.Variables.ENDDATE].ToString().Trim();
                case Base.Constants.Variables.COMPANYCODE:
                    return GARRERIAMain.SystemVars[Base.Constants.Variables.COMPANYCODE].ToString().Trim();
                case Base.Constants.Variables.COMPANYNAME:
                    return GARRERIAMain.SystemVars["COMPANYNAME"].ToString().Trim();
                case Base.Constants.Variables.GROUP_ITEM_CLASS:
                    return GARRERIAMain.SystemVars["GROUP_ITEM_CLASS"].ToString().Trim();
                // The ShiftId parameter shows the shift name stored in system variables, not the
                // id.
                case "ShiftId":
                    return GARRERIAMain.SystemVars["ShiftName"].ToString().Trim();
                // Joins the localised day, month and year labels with today's numbers, each part
                // separated by one space. The numbers are not zero-padded, so day 5, month 3 print
                // as "5" and "3".
                case "SETNUMBER":
                    string[] Date = new string[11];
                    Date[0] = GARRERIAMain.MsgManager.Localize(msgs.REP_LABEL_DATE);
                    Date[1] = " ";
                    Date[2] = DateTime.Today.Day.ToString();
                    Date[3] = " ";
                    Date[4] = GARRERIAMain.MsgManager.Localize(msgs.REP_LABEL_MONTH);
                    Date[5] = " ";
                    Date[6] = DateTime.Today.Month.ToString();
                    Date[7] = " ";
                    Date[8] = GARRERIAMain.MsgManager.Localize(msgs.REP_LABEL_YEAR);
                    Date[9] = " ";
                    Date[10] = DateTime.Today.Year.ToString();
                    return string.Concat(Date);
            }
            // Any other name, including PURPOSE_TYPE and GRP_PURPOSE from the parameter list,
            // returns an empty string.
            return "";
        }

        /// <summary>
        /// Names the parameters the report can ask for. Each one is answered through GetParameter.
        /// </summary>
        public override System.Collections.ArrayList GetPrarameterList()
        {
            ArrayList pral = new ArrayList();
            pral.Add(Base.Constants.Variables.CAPTION);
            pral.Add(Base.Constants.Variables.STARTDATE);
            pral.Add(Base.Constants.Variables.ENDDATE);
            pral.Add(Base.Constants.Variables.COMPANYCODE);
            pral.Add(Base.Constants.Variables.COMPANYNAME);
            pral.Add(Base.Constants.Variables.GROUP_ITEM_CLASS);
            pral.Add("ShiftId");
            pral.Add("PURPOSE_TYPE");
            pral.Add("SETNUMBER");
            pral.Add("GRP_PURPOSE");
            return pral;
        }

        #region Component Designer generated code
        
        /// <summary>
        /// Frees the designer container on explicit disposal, then lets the base class release its
        /// own resources.
        /// </summary>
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

        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
        }
		
        #endregion
    }
}
