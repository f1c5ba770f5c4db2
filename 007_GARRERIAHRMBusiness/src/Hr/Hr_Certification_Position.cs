/*
 * Loads the rows of one table (the name is passed to the ObjectBase base) that pair certifications
 * with positions, and describes its columns to the base class. Each constructor can call LoadData
 * and always calls LoadFields after it. LoadData builds its query from shared state:
 * m_Position_id, StartDate, EndDate and POSITION. These must be set before LoadData is called.
 * With the web flag on it runs a parameterised filtered query; otherwise Position_id chooses
 * between one position, no rows, or every non-deleted row.
 */
using System;
using System.Collections.Generic;
using GARRERIA.Base.Systems;
using System.Data;
using System.Data.Common;
using GARRERIA.Base.Classes;
using System.Windows.Forms;


namespace GARRERIA.HRMBusiness.HR
{
    public class Hr_Certification_Position : ObjectBase
    {
        #region Variables
        /// <summary>
        /// These dates shape only the web query, and only when both are on or after 1 Jan 1900. A
        /// default DateTime (year 1) therefore leaves the range filter out.
        /// </summary>
        public DateTime StartDate;
        public DateTime EndDate;
        public string CERTIFICATION_TYPE; 
        /// <summary>
        /// When not null, the web query keeps rows whose name contains this text, e.g. "Dev"
        /// matches "Senior Developer".
        /// </summary>
        public String POSITION;
        /// <summary>
        /// Empty means the desktop path loads every non-deleted row, and "0" means it loads none;
        /// any other value filters to that position.
        /// </summary>
        private string m_Position_id=string.Empty;


        #endregion

        #region Constructor

        /// <summary>
        /// LoadData runs while Position_id is still empty, so on the desktop path this loads every
        /// non-deleted row.
        /// </summary>
        public Hr_Certification_Position(GARRERIAMain ftsmain)
            : base(ftsmain, "Hr_Certification_Position")
        {
            LoadData();
            LoadFields();

        }

        /// <summary>
        /// Passing true skips loading, so the caller can set Position_id or the filters and call
        /// LoadData afterwards; the field list is built either way.
        /// </summary>
        public Hr_Certification_Position(GARRERIAMain ftsmain, bool isEmpty)
            : base(ftsmain, "Hr_Certification_Position")
        {
            if (!isEmpty)
            {
                LoadData();
            }

            LoadFields();
        }

        /// <summary>
        /// The extra flag goes to the base constructor; LoadOtherDm skips its lookup tables
        /// whenever NoDanhmuc is true.
        /// </summary>
        public Hr_Certification_Position(GARRERIAMain ftsmain, bool isEmpty, bool nodanhmuc)
            : base(ftsmain, "Hr_Certification_Position", nodanhmuc)
        {
            if (!isEmpty)
            {
                LoadData();
            }

            LoadFields();
        }

        #endregion

        #region Properties
        public string Position_id
        {
            get { return m_Position_id; }
            set { m_Position_id = value; }
        }       
        

        #endregion       

        #region Method

        /// <summary>
        /// Replaces any earlier field list rather than appending to it. The seven names in
        /// ExcludedFieldList are the last seven fields added.
        /// </summary>
        public override void LoadFields()
        {
            FieldCollection = new List<FieldInfo>();

            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Key", DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Position_id", DbType.String, true));

            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Code", DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "CERTIFICATION_TYPE", DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "STARTDATE", DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "ENDDATE", DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Note", DbType.String, true));

            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "CreateDate", DbType.DateTime, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "CreateUser", DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "ModifyDate", DbType.DateTime, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "ModifyUser", DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "StatusFlag", DbType.Int32, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "ID", DbType.Int32, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "DeleteFlag", DbType.String, true));
            ExcludedFieldList = "ModifyUser,ModifyDate,CreateUser,CreateDate,StatusFlag,ID,DeleteFlag";


        }


        private String SelectionSql()
        {
            return "SELECT * FROM " + TableName;
        }
        /// <summary>
        /// Each lookup table is loaded only if the DataSet does not already hold a table by that
        /// name, so repeated calls do not reload it.
        /// </summary>
        public override void LoadOtherDm()
        {
            if (NoDanhmuc!= true)
             {
                if (DataSet.Tables.IndexOf("View_HR_Certification_Position") < 0)
                    GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "View_HR_Certification_Position", "BANG_CAP_CHUYEN_MON", "VALUE1");

                if (DataSet.Tables.IndexOf("HR_GroupData") < 0)
                    GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "HR_GroupData", "BANK", "BankCode");

                if (DataSet.Tables.IndexOf("HR_GroupData_cl") < 0)
                    GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "HR_GroupData_cl", "BANK", "BankCode");
            }


        }
        /// <summary>
        /// Uses the same non-deleted filter as LoadData but with no position filter. It clears the
        /// current rows, refills the table, rebinds DataTable and then adds the lookup tables.
        /// </summary>
        public override void LoadEmptyData()
        {

            string strSql = SelectionSql() + " WHERE DeleteFlag = 0";

            DbCommand cmd = GARRERIAMain.DbMain.GetSqlStringCommand(strSql);
            if (this.DataTable != null)
                this.DataTable.Clear();

            GARRERIAMain.DbMain.LoadDataSet(cmd, DataSet, TableName);
            DataTable = DataSet.Tables[TableName];
            LoadOtherDm();

        }
        /// <summary>
        /// The branches are checked in order: web, then a real Position_id, then "0", then the
        /// load-all fallback. Each earlier branch returns, so only one query runs.
        /// </summary>
        public override void LoadData()
        {          
            DbCommand cmd = null; 
            string strSql = SelectionSql() + " WHERE DeleteFlag = 0";
            if (GARRERIAMain.IsWeb == true)
            {
                strSql = strSql + " AND CONVERT(VARCHAR(10),d.Job,120) = @Position_id"; 


                // Both dates must pass. For example, StartDate 2020-01-01 with a default EndDate
                // adds no date condition.
                if (StartDate >= new DateTime ( 1900,1,1) )
                {
                    if(EndDate >= new DateTime ( 1900,1,1) )
                    {
                        var arr = new[] { strSql
                        , " AND (CONVERT(DATE,d.StartDate) BETWEEN CONVERT(DATE,"
                       , GARRERIAMain.BuildParameterName("@StartDate")
                       , ") AND CONVERT(DATE,"
                       , GARRERIAMain.BuildParameterName("@EndDate")
                       , "))" };
                        strSql = string.Concat(arr);
                    }
                }
                
              

                if (POSITION != null)
                {
                    strSql = strSql + " AND t.DM_NAME LIKE '%' + @POSITION + '%'";
                }
                strSql = strSql + " ORDER BY d.CONTRACT_NO";

                cmd = GARRERIAMain.DbMain.GetSqlStringCommand(strSql);
                // All four parameters are added whether or not the text built above refers to
                // them.
                GARRERIAMain.DbMain.AddInParameter(cmd, "@StartDate", DbType.Date, StartDate);
                GARRERIAMain.DbMain.AddInParameter(cmd, "@EndDate", DbType.Date, EndDate);
                GARRERIAMain.DbMain.AddInParameter(cmd, "@POSITION", DbType.String, POSITION);
                GARRERIAMain.DbMain.AddInParameter(cmd, "@Position_id", DbType.String, m_Position_id);
                // Existing rows are cleared before the fill, so the table holds only this query's
                // result.
                if (this.DataTable != null)
                    this.DataTable.Clear();


                GARRERIAMain.DbMain.LoadDataSet(cmd, DataSet, TableName);
                DataTable = DataSet.Tables[TableName];
                return;
            }

            if (m_Position_id.Length != 0)
            {

                // A Position_id of "0" falls through to the next branch instead of being used as a
                // filter value.
                if (m_Position_id != "0")
                {
                    // The parameter name comes from BuildParameterName, so the placeholder fits
                    // the database in use, while AddInParameter receives the bare name.
                    strSql = strSql + " AND Position_id = " + GARRERIAMain.BuildParameterName("Position_id");
                    cmd = GARRERIAMain.DbMain.GetSqlStringCommand(strSql);
                    GARRERIAMain.DbMain.AddInParameter(cmd, "Position_id", DbType.String, m_Position_id);
                    if (this.DataTable != null)
                        this.DataTable.Clear();


                    GARRERIAMain.DbMain.LoadDataSet(cmd, DataSet, TableName);
                    // Of the desktop branches, only this one calls RefreshDm after filling.
                    RefreshDm();
                    return;
                }
            }

            if (m_Position_id == "0")
            {
                // "1=0" matches nothing, so the fill returns the table's columns with no rows.
                // Together with the Clear below, this empties the table.
                strSql = strSql + " AND 1=0";
                cmd = GARRERIAMain.DbMain.GetSqlStringCommand(strSql);
                if (this.DataTable != null)
                    this.DataTable.Clear();


                GARRERIAMain.DbMain.LoadDataSet(cmd, DataSet, TableName);
                return;
            }

            // With no Position_id, every row that is not deleted is loaded in Code order.
            strSql = strSql + " ORDER BY Code";
            cmd = GARRERIAMain.DbMain.GetSqlStringCommand(strSql);
            if (this.DataTable != null)
                this.DataTable.Clear();


            GARRERIAMain.DbMain.LoadDataSet(cmd, DataSet, TableName);
        }
        #endregion
    }


}
