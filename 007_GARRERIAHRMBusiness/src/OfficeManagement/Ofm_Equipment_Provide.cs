/*
 * Wraps the Ofm_Equipment_Provide table in a record object that declares its columns and loads
 * rows into a shared DataSet. Every constructor calls LoadFields first, and some then call
 * LoadData, which builds a SELECT filtered by organization, an optional caller condition and the
 * ID field. LoadEmptyData fills only the table structure, and LoadDataByID fetches rows by a
 * parameterized ID match. Each load method refreshes DataTable from DataSet.Tables[TableName], and
 * LoadData and LoadDataByID then call LoadOtherDm.
 */
using GARRERIA.Base.Classes;
using GARRERIA.Base.Systems;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using System.Security.Cryptography;

namespace GARRERIA.HRMBusiness.OfficeManagement
{ 
	public partial class Ofm_Equipment_Provide:ObjectBase 
	{
        #region Add necessary variables here
        /// <summary>
        /// Set by every constructor but not read anywhere in this class.
        /// </summary>
        private string tranid = string.Empty;     
        private string type = string.Empty;
        #endregion
        #region Public methods
        /// <summary>
        /// Attaches to an existing DataSet and passes MustCheckOrganization to the base
        /// constructor. It only declares fields, so no rows are loaded until a load method is
        /// called.
        /// </summary>
        public Ofm_Equipment_Provide(GARRERIAMain ftsmain, DataSet ds, String tranid):base(ftsmain,ds, TABLE_NAME, MustCheckOrganization)
        {
            this.tranid = tranid;
            LoadFields();        
        }

        /// <summary>
        /// Condittion must be assigned before LoadData runs, because LoadData reads it to choose
        /// which organization clause to build.
        /// </summary>
        public Ofm_Equipment_Provide(GARRERIAMain ftsmain, DataSet ds, String tranid, string type, string condittion)
            : base(ftsmain, ds, TABLE_NAME)
        {           
            this.Condittion = condittion;
            this.tranid = tranid;
            this.type = type;
            LoadFields();
            LoadData();
        }

        /// <summary>
        /// Uses the base constructor without a DataSet. Passing isempty as true skips the initial
        /// LoadData, leaving only the field list.
        /// </summary>
        public Ofm_Equipment_Provide(GARRERIAMain ftsmain, string tranid, string type, bool isempty)
            : base(ftsmain, TABLE_NAME)
        {
            this.tranid = tranid;           
            this.type = type;
            LoadFields();
            if (!isempty)
            {                
                LoadData();
            }
        }

        public override void LoadFields()
        {
            // Rebuilt from scratch on each call, so calling LoadFields again replaces any earlier
            // list instead of adding duplicates.
            this.FieldCollection = new System.Collections.Generic.List<FieldInfo>();
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "TRANDID", DbType.AnsiString, false));//ma phieu
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "DEPARTMENTID", DbType.AnsiString, false));//id phong ban
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "TRANDCODE", DbType.AnsiString, true));// số biên bản
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "DATECREATED", DbType.DateTime, true));// ngay tao
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "USERCREATID", DbType.AnsiString, true));//Nguoi tao 
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "DELIVERERID", DbType.AnsiString, true));//Nguoi giao
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "RECEIVERID", DbType.AnsiString, true));//Nguoi nhan
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "CONTENT", DbType.AnsiString, true));//NOI DUNG
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "DATEPROVIDE", DbType.AnsiString, true));//ngay cap phat
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "CODE", DbType.AnsiString, true));//mã ban giao, bàn giao thiết bị
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "NOTE", DbType.AnsiString, true));//ghi chú
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "STATUS", DbType.AnsiString, true));//trạng thái
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "TYPE", DbType.AnsiString, true));//loại biên bản
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "STARDEEDTABLE", DbType.AnsiString, true));//dữ liệu table cần tìm ( string sql)
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "ORGANIZATIONID", DbType.AnsiString, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "CREATEDUSER", DbType.AnsiString, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "AUTOBIND", DbType.Int16, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "FLAGDELETE", DbType.Int16, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "BINDTRANDID", DbType.AnsiString, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "ORCODE", DbType.AnsiString, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "LOGTIME", DbType.DateTime, true));
            // Names listed here are kept separate from the declared table columns above.
            ExcludedFieldList = "TRANID,FULLNAME,DEPARTMENTNAME";
        }

        public override void LoadEmptyData()
        {
            //Su dung cau lenh select de copy cau truc bang
            string sql = "select * from Ofm_Equipment_Provide where 1 = 0";
            // The "1 = 0" predicate matches no rows, so LoadDataSet brings back the column
            // structure of the table with no data.
            DbCommand cmd = GARRERIAMain.DbMain.GetSqlStringCommand(sql);
            GARRERIAMain.DbMain.LoadDataSet(cmd, DataSet, TableName);
            DataTable = DataSet.Tables[TableName];
        }

        public override void LoadData()
        {
            
            string sql = string.Empty;
            sql = @"SELECT * FROM Ofm_Equipment_Provide WITH(NOLOCK) WHERE 1 = 1";

            // With a non-empty Condittion, its text is placed right after the IN operator and
            // before the organization value. The caller must supply text that forms valid SQL in
            // that position.
            if (Condittion.Length > 0 ) //neu bien condition co gia tri
            {
                if (IsOrganizationFilter)
                {
                    // The pieces are joined with single spaces in this order: base query, AND
                    // operator, column name, IN operator, Condittion, then the filter string.
                    sql = StringUtil.StringFormat("{0} {1} {2} {3} {4} {5}", sql, Libary.AND_OPERATION,"ORGANIZATIONID", Libary.IN_OPERATION, Condittion, this.GetOrganizationFilter());
                }
                else
                {
                    // Without the organization filter, the user's own OrganizationID is passed
                    // through IdManager for this table and used in its place.
                    sql = StringUtil.StringFormat("{0} {1} {2} {3} {4} {5}", sql, Libary.AND_OPERATION, "ORGANIZATIONID", Libary.IN_OPERATION, Condittion, GARRERIAMain.IdManager.GetStringValue(this.TableNameOrig, GARRERIAMain.UserInfo.OrganizationID));
                }
            }
            else
            {
                if (IsOrganizationFilter)
                {
                    sql = Libary.AddCondition(sql,"ORGANIZATIONID", this.GetOrganizationFilter());
                }
                else
                {
                    sql = Libary.AddCondition(sql, "ORGANIZATIONID", GARRERIAMain.IdManager.GetStringValue(this.TableNameOrig, GARRERIAMain.UserInfo.OrganizationID));
                }
            }

            // The ID restriction is added on top of whichever organization clause was built above.
            if (IdField.Length > 0)
            {
                sql = Libary.AddCondition(sql, "|TranID|", this.IdField);
            }
            
            if (DataTable != null)
            {
                // The existing table is emptied first so rows from an earlier load do not remain
                // next to the newly loaded ones.
                DataTable.Clear();
            }

            GARRERIAMain.DbMain.LoadDataSet(GARRERIAMain.DbMain.GetSqlStringCommand(sql), DataSet, TableName);
            DataTable = DataSet.Tables[TableName];
            // Runs only after DataTable points at the freshly loaded table.
            LoadOtherDm();
        }

        public override void LoadDataByID(object idvalue)
        {
            // The match uses the LIKE operator against a named parameter rather than pasting the
            // value into the SQL text. Unlike LoadData, this query adds no organization condition.
            string sql = Libary.LoadDataByIDValue("SELECT * FROM Ofm_Equipment_Provide WITH(NOLOCK) ", IdField, Libary.LIKE_OPERATION, GARRERIAMain.BuildParameterName(IdField));
            if (DataTable != null)
            {
                DataTable.Clear();
            }
            DbCommand cmd = GARRERIAMain.DbMain.GetSqlStringCommand(sql);
            // The ID value is bound with IdFieldType, so its type follows the ID field definition
            // rather than the runtime type of idvalue.
            GARRERIAMain.DbMain.AddInParameter(cmd, IdField, IdFieldType, idvalue);
            GARRERIAMain.DbMain.LoadDataSet(cmd, DataSet, TableName);
            DataTable = DataSet.Tables[TableName];
            LoadOtherDm();
        }
        #endregion
    }
}
