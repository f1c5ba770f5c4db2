/*
 * Loads shift locker assignment rows into the shared DataSet that the ObjectBase base class holds,
 * along with the lookup tables and a summary table that go with them. The constructors decide
 * whether to query straight away, and each one ends by describing the columns through LoadFields.
 * LoadData builds its SQL from the non-empty public filter fields and binds a matching parameter
 * for each one. It then reads the rows into the table named by TableName, rebuilds an HTML summary
 * in the Sum_HR_Offset table, and adds any lookup tables that are missing. Set the filter fields
 * before calling LoadData, because LoadData reads them only while it builds the query.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using System.Linq;
using System.Runtime.ConstrainedExecution;
using System.Text;

using GARRERIA.Base.Classes;
using GARRERIA.ShareBusiness;
using GARRERIA.Base.Systems;


namespace GARRERIA.HRMBusiness.VM
{
    public partial class Dm_Shift_Locker : ObjectBase
    {
         public bool is_select;
        public Guid fr_key = Guid.Empty;
        /// <summary>
        /// These filter fields (employeeId, shiftWorkShopId, shiftFloopId, lockerStatus and
        /// lockerId) shape the query that LoadData builds; an empty string means that filter is not
        /// applied.
        /// </summary>
        public string employeeId = string.Empty;
        public string shiftWorkShopId = string.Empty;
        public string shiftFloopId = string.Empty;
        public string lockerStatus=string.Empty;
        public string lockerId = string.Empty;


        #region Init
        /// <summary>
        /// Queries at once with every filter still empty, so the SQL is just the base SELECT
        /// followed by the ORDERBY text.
        /// </summary>
        public Dm_Shift_Locker(GARRERIAMain ftsmain) : base(ftsmain, Dm_Shift_Locker.TableStruct.TableInfo.TableDescription)
        {
            LoadData();
            LoadFields();
        }
        /// <summary>
        /// Passing isempty = true skips the query, so a caller can set the filter fields first and
        /// then call LoadData.
        /// </summary>
        public Dm_Shift_Locker(GARRERIAMain ftsmain,bool isempty) : base(ftsmain, Dm_Shift_Locker.TableStruct.TableInfo.TableDescription)
        {
            if (!isempty)
            {
                LoadData();
            }
            LoadFields();
        }
        /// <summary>
        /// Works on a DataSet the caller already has and runs no query; only the field metadata is
        /// built.
        /// </summary>
        public Dm_Shift_Locker(GARRERIAMain ftsmain,DataSet ds) : base(ftsmain, ds, Dm_Shift_Locker.TableStruct.TableInfo.TableDescription)
        {
            LoadFields();
        }
        /// <summary>
        /// Same as the DataSet overload, but also passes an explicit table name to the base class.
        /// </summary>
        public Dm_Shift_Locker(GARRERIAMain ftsmain, DataSet ds, string tablename) : base(ftsmain, ds, tablename, Dm_Shift_Locker.TableStruct.TableInfo.TableDescription)
        {
            LoadFields();
        }
        /// <summary>
        /// Same as the isempty overload, except that nodanhmuc is handed to the base constructor
        /// unchanged.
        /// </summary>
        public Dm_Shift_Locker(GARRERIAMain ftsmain, bool isempty, bool nodanhmuc) : base(ftsmain, Dm_Shift_Locker.TableStruct.TableInfo.TableDescription, nodanhmuc)
        {
            if (!isempty)
            {
                LoadData();
            }
            LoadFields();
        }
        public override void LoadFields()
        {
            this.FieldCollection = new List<FieldInfo>();

            // Each column is registered with its DbType, and it is flagged as a key only when the
            // matching TableStruct IsPK constant equals 1.
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, Dm_Shift_Locker_Fields.fr_key, DbType.Guid, TableStruct.Fr_key_IsPK==1));

           
                this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, Dm_Shift_Locker_Fields.employeeId, DbType.String, TableStruct.EmployeeId_IsPK==1));
           
           
                this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, Dm_Shift_Locker_Fields.lockerStatus, DbType.String, TableStruct.LockerStatus_IsPK==1));
           
           
                this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, Dm_Shift_Locker_Fields.shiftWorkShopId, DbType.String, TableStruct.ShiftWorkShopId_IsPK==1));
           
           
                this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, Dm_Shift_Locker_Fields.shiftFloopId, DbType.String, TableStruct.ShiftFloopId_IsPK==1));
           
           
                this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, Dm_Shift_Locker_Fields.lockerId, DbType.String, TableStruct.LockerId_IsPK==1));
           
           
                this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, Dm_Shift_Locker_Fields.note, DbType.String, TableStruct.Note_IsPK==1));
           
           
                this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, Dm_Shift_Locker_Fields.slevel5, DbType.String, TableStruct.Slevel5_IsPK==1));
           
           
                this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, Dm_Shift_Locker_Fields.slevel6, DbType.String, TableStruct.Slevel6_IsPK==1));
           
           
                this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, Dm_Shift_Locker_Fields.slevel7, DbType.String, TableStruct.Slevel7_IsPK==1));
           
           
                this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, Dm_Shift_Locker_Fields.flag, DbType.String, TableStruct.Flag_IsPK==1));
           
           
                this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, Dm_Shift_Locker_Fields.updateby, DbType.String, TableStruct.Updateby_IsPK==1));
           
           
                this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, Dm_Shift_Locker_Fields.updatedt, DbType.DateTime, TableStruct.Updatedt_IsPK==1));
           
           
                this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, Dm_Shift_Locker_Fields.slevel1, DbType.String, TableStruct.Slevel1_IsPK==1));
           
           
                this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, Dm_Shift_Locker_Fields.slevel2, DbType.String, TableStruct.Slevel2_IsPK==1));
           
           
                this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, Dm_Shift_Locker_Fields.slevel3, DbType.String, TableStruct.Slevel3_IsPK==1));
           
           
                this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, Dm_Shift_Locker_Fields.slevel4, DbType.String, TableStruct.Slevel4_IsPK==1));
           
           
                this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, Dm_Shift_Locker_Fields.CreatedDT, DbType.String, TableStruct.CreatedDT_IsPK == 1));

            // Puts AUTOID in the base class's ExcludedFieldList; AUTOID is not among the fields
            // registered above.
            ExcludedFieldList = Dm_Shift_Locker_Fields.AUTOID + "";

        }
        /// <summary>
        /// Rebuilds the main table from the current filters, then refreshes the summary table and
        /// the lookup tables, so every call replaces what an earlier call loaded.
        /// </summary>
        public override void LoadData()
        {
            string strsql = Dm_Shift_Locker.SELECT;


            // Each filter adds its WHERE fragment only when it is set; the binding block further
            // down checks the same conditions so that every fragment gets its parameter.
            if (!String.IsNullOrEmpty(this.employeeId))
            {
                strsql += Dm_Shift_Locker.EMPLOYEEIDWHERE;
                
            }
            if (!String.IsNullOrEmpty(this.lockerId))
            {
                strsql += Dm_Shift_Locker.LOCKERIDWHERE;

            }
            // A floor filter wins over a workshop filter: when both are set, only the floor
            // fragment is added, and the binding below makes the same choice.
            if (!String.IsNullOrEmpty(this.shiftFloopId))
            {
                strsql += Dm_Shift_Locker.SHIFTFLOORIDWHERE;

            }
            else if (!String.IsNullOrEmpty(this.shiftWorkShopId))
            {
                strsql += Dm_Shift_Locker.SHIFTWORKSHOPIDWHERE;

            }
            // A known status adds two fragments, a condition and a filter, and binds no parameter;
            // any other status value adds nothing to the query.
            if (!string.IsNullOrEmpty(this.lockerStatus))
            {
                switch (this.lockerStatus)
                {
                    case DM_HR_LOCKER_STATUS.APPLY:
                        
                        strsql += Dm_Shift_Locker.APPLYWHERE;
                        strsql += Dm_Shift_Locker.APPLYFILTERWHERE;

                        break;
                    case DM_HR_LOCKER_STATUS.RELEASE:
                        
                        strsql += Dm_Shift_Locker.RELEASEWHERE;
                        strsql += Dm_Shift_Locker.RELEASEFILTERWHERE;

                        break;
                    case DM_HR_LOCKER_STATUS.RECALL:
                       
                        strsql += Dm_Shift_Locker.RECALLWHERE;
                        strsql += Dm_Shift_Locker.REALLWFILTERWHERE;

                        break;
                    case DM_HR_LOCKER_STATUS.BACK:

                        strsql += Dm_Shift_Locker.BACKWHERE;
                        strsql += Dm_Shift_Locker.BACKFILTERWHERE;

                        break;
                }

            }
            
            // ORDERBY goes on last, after every optional condition has been added.
            strsql += Dm_Shift_Locker.ORDERBY;

            // Parameters are bound in the same order and under the same conditions as the
            // fragments added above.
            DbCommand objCommand = this.GARRERIAMain.DbMain.GetSqlStringCommand(strsql);
            if (!String.IsNullOrEmpty(this.employeeId))
            {
                this.GARRERIAMain.DbMain.AddInParameter(objCommand, Dm_Shift_Locker.EMPLOYEEIDWHERE_EMPLOYEEID, DbType.String, this.employeeId);
            }
            if (!String.IsNullOrEmpty(this.lockerId))
            {
                this.GARRERIAMain.DbMain.AddInParameter(objCommand, Dm_Shift_Locker.LOCKERIDWHERE_LOCKERID, DbType.String, this.lockerId);
            }

            if (!String.IsNullOrEmpty(this.shiftFloopId))
            {
                this.GARRERIAMain.DbMain.AddInParameter(objCommand, Dm_Shift_Locker.SHIFTFLOORIDWHERE_SHIFTFLOORID, DbType.String, this.shiftFloopId);
            }
            else if (!String.IsNullOrEmpty(this.shiftWorkShopId))
            {
                this.GARRERIAMain.DbMain.AddInParameter(objCommand, Dm_Shift_Locker.SHIFTWORKSHOPIDWHERE_SHIFTWORKSHOPID, DbType.String, this.shiftWorkShopId);
            }
          
            // Clears the old rows first, so that loading into the existing table replaces its
            // contents instead of adding to them.
            if (this.DataTable != null)
            {
                this.DataTable.Clear();
            }
            this.GARRERIAMain.DbMain.LoadDataSet(objCommand, this.DataSet, this.TableName);

            this.DataTable = this.DataSet.Tables[this.TableName];
            // The summary table and the lookup tables are built only after the main rows are
            // loaded.
            LoadSumoffset();
            LoadOtherDm();
        }
        /// <summary>
        /// Loads rows for the locker id list in lockeridlists, passed as one string parameter.
        /// Unlike LoadData, it does not clear the table first and refreshes neither the summary nor
        /// the lookup tables.
        /// </summary>
        public void LoadDataByQR(string lockeridlists)
        {
            string strsql = Dm_Shift_Locker.SELECTLOCKERBYQR;
            DbCommand objCommand = this.GARRERIAMain.DbMain.GetSqlStringCommand(strsql);
            
            this.GARRERIAMain.DbMain.AddInParameter(objCommand, Dm_Shift_Locker.SELECTLOCKERBYQR_LOCKERIDLISTS, DbType.String, lockeridlists);


            this.GARRERIAMain.DbMain.LoadDataSet(objCommand, this.DataSet, this.TableName);

            this.DataTable = this.DataSet.Tables[this.TableName];
        }
        /// <summary>
        /// Runs the empty-data query, which gives the table its columns without going through the
        /// filter logic.
        /// </summary>
        public override void LoadEmptyData()
        {
            string strsql = Dm_Shift_Locker.SELECTEMPTYDATA;

            DbCommand objCommand = this.GARRERIAMain.DbMain.GetSqlStringCommand(strsql);

            this.GARRERIAMain.DbMain.LoadDataSet(objCommand, this.DataSet, this.TableName);

            this.DataTable = this.DataSet.Tables[this.TableName];
        }

        /// <summary>
        /// Runs the offset summary query into a temporary DataSet, renders the result as one HTML
        /// table string, and stores it as the only cell of the Sum_HR_Offset table.
        /// </summary>
        private void LoadSumoffset()
        {
            string strsql = Dm_Shift_Locker.SELECTSUMOFFSETHALF;
            DbCommand objCommand = this.GARRERIAMain.DbMain.GetSqlStringCommand(strsql);

            DataSet dt = new DataSet();
            this.GARRERIAMain.DbMain.LoadDataSet(objCommand, dt, Dm_HR_Offset.TableStruct.TableInfo.TableDescription);

            DataTable dttmp = dt.Tables[Dm_HR_Offset.TableStruct.TableInfo.TableDescription];

            StringBuilder sb = new StringBuilder();

            sb.Append(@"<table style=""width:100%; border-collapse: collapse; border-spacing: 0;table-layout:fixed"">");
            // Holds the offsetType of the previous row, so the loop can tell when a new group
            // starts.
            string employeeid2 = "";

            // hasopentr records that a tr tag is open; hasopenright records that a group's header
            // td is still open.
            bool hasopentr = false;
            bool hasopenright = false;
            // Rows are grouped by runs of the same offsetType. For example, rows (A,d,h1),
            // (A,d,h2), (B,e,"") render as a tr with A's header cell, a cell for h1 and a cell for
            // h2, followed by a tr holding only B's header cell.
            for (int i = 0; i < dttmp.Rows.Count; i++)
            {
                DataRow dr2 = dttmp.Rows[i];
                string offsettype = dr2[Dm_HR_Offset_Fields.offsetType].ToString();
                string offsetdt = dr2[Dm_HR_Offset_Fields.offsetDay].ToString();
                // The hour text shown in each detail cell comes from the SOURCEID column.
                string offsethour = dr2[Dm_HR_Offset_Fields.SOURCEID].ToString();
                string is_approved = dr2["is_approved"].ToString();

                // When offsetType changes, the open header cell and the open row are closed, and a
                // new row starts with a header showing the type and its day, with a space put
                // before any parenthesis.
                if (!EPDataConverter.StrCompare(offsettype, employeeid2))
                {
                    if (hasopenright)
                        sb.Append("</td>");

                    if (hasopentr)
                        sb.Append("</tr>");

                    sb.Append("<tr><td>");

                    sb.AppendFormat(@"
<strong style=""font-weight: bold;display:block"">{0}</strong>
<span>{1}</span>", offsettype, offsetdt.Replace("(", " ("));

                    employeeid2 = offsettype;
                    hasopentr = true;
                    hasopenright = true;
                }
                // A non-empty hour adds a half-width inline cell. The header td is closed first if
                // it is still open, and it is marked closed so that later cells in the same group
                // do not close it again.
                if (!String.IsNullOrEmpty(offsethour))
                {
                    if (hasopenright)
                        sb.Append("</td>");

                    sb.AppendFormat(@"<td style=""display: inline-block; width: 50%;vertical-align:top; max-width: 50%; overflow: hidden;"">
<strong style=""font-weight: bold;display:block"">{0}</strong>
<span>{1} {2}</span>
</td>", offsethour, offsettype, is_approved.Replace("(", " ("));
                    hasopenright = false;
                }
            }
            // Closes whatever is still open after the last row. With no rows at all, the result is
            // just an empty table element.
            if (hasopenright)
                sb.Append("</td>");
            if (hasopentr)
                sb.Append("</tr>");
            sb.Append($"</table>");
            // Removes the summary table left by an earlier load, because adding a second DataTable
            // with the same name to the collection would throw.
            if (this.DataSet.Tables.IndexOf("Sum_HR_Offset") >= 0)
            {
                this.DataSet.Tables.Remove("Sum_HR_Offset");
            }


            // A single string column and a single row hold the whole HTML fragment.
            DataTable dttmpsum = new DataTable("Sum_HR_Offset");
            DataColumn colsum = dttmpsum.Columns.Add("Sum_HR_Offset", typeof(string));

           DataRow dr = dttmpsum.NewRow();
            dr["Sum_HR_Offset"] = sb.ToString();

            dttmpsum.Rows.Add(dr);
            this.DataSet.Tables.Add(dttmpsum);
        }
        /// <summary>
        /// Adds each lookup table only when the DataSet does not already have it, so repeated
        /// LoadData calls do not load the same tables again.
        /// </summary>
        public override void LoadOtherDm()
        {
            if (this.DataSet.Tables.IndexOf("Hr_Employee") < 0)
            {
               this.GARRERIAMain.TableManager.LoadOrganizationTable(this.DataSet, "Hr_Employee");
            }

            if (this.DataSet.Tables.IndexOf("Hr_Shift_Workshop") < 0)
            {
                this.GARRERIAMain.TableManager.LoadOrganizationTable(this.DataSet, "Hr_Shift_Workshop");
            }

            if (this.DataSet.Tables.IndexOf("Hr_Locker_Details") < 0)
            {
                this.GARRERIAMain.TableManager.LoadOrganizationTable(this.DataSet, "Hr_Locker_Details");
            }
            if (this.DataSet.Tables.IndexOf("Dm_Shift_Locker") < 0)
            {
                this.GARRERIAMain.TableManager.LoadOrganizationTable(this.DataSet, "Dm_Shift_Locker");
            }
            if (this.DataSet.Tables.IndexOf("Dm_Hr_LockerCard_ALL") < 0)
            {
                this.GARRERIAMain.TableManager.LoadOrganizationTable(this.DataSet, "Dm_Hr_LockerCard_ALL");
            }
            //Hr_Locker_Status
            //Hr_Recall_Reason

            //Hr_Service_Type
            if (this.DataSet.Tables.IndexOf("Hr_Locker_Status") < 0)
            {
                // Status, recall reason and service type lookups are built in memory as two-column
                // Id/Name tables from their list providers, rather than loaded through
                // TableManager.
                DataTable dttmp = new DataTable("Hr_Locker_Status");
                DataColumn colid1 = dttmp.Columns.Add("Id", typeof(string));
                DataColumn colid2 = dttmp.Columns.Add("Name", typeof(string));
                foreach (var item in Hr_LockerStatus.GetLockerStatusList(this.GARRERIAMain))
                {
                    DataRow dr = dttmp.NewRow();
                    dr["Id"] = item.Id;
                    dr["Name"] = item.Name;
                    dttmp.Rows.Add(dr);
                }
                this.DataSet.Tables.Add(dttmp);
            }
            if (this.DataSet.Tables.IndexOf("Hr_Recall_Reason") < 0)
            {
                DataTable dttmp = new DataTable("Hr_Recall_Reason");
                DataColumn colid1 = dttmp.Columns.Add("Id", typeof(string));
                DataColumn colid2 = dttmp.Columns.Add("Name", typeof(string));
                foreach (var item in Hr_RecallReason.GetRecallReasonList(this.GARRERIAMain))
                {
                    DataRow dr = dttmp.NewRow();
                    dr["Id"] = item.Id;
                    dr["Name"] = item.Name;
                    dttmp.Rows.Add(dr);
                }
                this.DataSet.Tables.Add(dttmp);
            }



            if (this.DataSet.Tables.IndexOf("Hr_Service_Type") < 0)
            {
                DataTable dttmp = new DataTable("Hr_Service_Type");
                DataColumn colid1 = dttmp.Columns.Add("Id", typeof(string));
                DataColumn colid2 = dttmp.Columns.Add("Name", typeof(string));
                foreach (var item in Hr_ServiceType.GetServiceTypeList(this.GARRERIAMain))
                {
                    DataRow dr = dttmp.NewRow();
                    dr["Id"] = item.Id;
                    dr["Name"] = item.Name;
                    dttmp.Rows.Add(dr);
                }
                this.DataSet.Tables.Add(dttmp);
            }

            // This lookup is loaded through the string overload of LoadOtherDm.
            if (this.DataSet.Tables.IndexOf("Dm_NGHIBUSSINESS") < 0)
            {
                this.LoadOtherDm("Dm_NGHIBUSSINESS");
            }
        }



        #endregion  


    }
}
