/*
 * Loads an inspection asset record by primary key into the object's shared DataSet and table, and
 * defines a plain holder pairing a status code, a result table and a message. The load method
 * clears any earlier rows, refills the named table, then marks it unchanged.
 */
using System;
using System.Data;
using System.Data.Common;

using GARRERIA.HRMBusiness;

using GARRERIA.Base.Classes;

using GARRERIA.Global;
using GARRERIA.Tools;

namespace GARRERIA.HRMBusiness.ASSETS_MANAGER
{
    public partial class Hr_Tech_Inspect_Assets : ObjectBase
    {
        public void LoadDataByPrKey(String Pr_key)
        {
            string sqlCommand = "{?=call " + ProcedureNames.Hr_Tech_Inspect_Assets_SelectByPrkey + "}";
            
            // The parameter clause is appended only for a non-blank key, while the parameter
            // itself is added below in every case.
            if (!string.IsNullOrWhiteSpace(Pr_key))
            {
                sqlCommand = sqlCommand + " { @Pr_key = :Pr_key }";
            }

            DbCommand cmd = GARRERIAMain.DbMain.GetSqlStringCommand(sqlCommand);
            
            GARRERIAMain.DbMain.AddInParameter(cmd, ColNames.Pr_key, DbType.String, Pr_key);
            // Clearing first keeps rows from an earlier load from mixing with the new result.
            if (this.DataTable != null)
            {
                this.DataTable.Clear();
            }
            GARRERIAMain.DbMain.LoadDataSet(cmd, this.DataSet, this.TableName);
            this.DataTable = this.DataSet.Tables[this.TableName];
            // Marks the loaded rows as unchanged, so later change tracking reports only edits made
            // after this load.
            this.DataTable.AcceptChanges();
        }
    }

    public class Tech_Inspect_Model
    {
        private int _status;
        private DataTable _tbl;
        private String _message;

        public Tech_Inspect_Model()
        {
        }

        public int Status
        {
            get { return _status; }
            set { _status = value; }
        }

        public DataTable tbl
        {
            get { return _tbl; }
            set { _tbl = value; }
        }

        public String Message
        {
            get { return _message; }
            set { _message = value; }
        }
    }
}
