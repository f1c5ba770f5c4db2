/*
 * Business object over the Dm_Cert table: it reads every row with no filter, adds a blank CERT
 * column to each, and lists its fields for the shared field manager, with CERT excluded. The three
 * constructors differ only in whether rows are read: always, unless isempty is true, or not at all
 * because a DataSet is passed in.
 */
using System.Data;
using System.Data.Common;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Security;
using GARRERIA.Base.Systems;

namespace GARRERIA.ShareBusiness.Prints
{
    public class Dm_Cert : ObjectBase
    {
        /// <summary>
        /// Rows are read before the field list is built.
        /// </summary>
        public Dm_Cert(GARRERIAMain ftsmain)
            : base(ftsmain, "Dm_Cert")
        {
            this.LoadData();
            this.LoadFields();
        }

        public Dm_Cert(GARRERIAMain ftsmain, bool isempty)
            : base(ftsmain, "Dm_Cert")
        {
            if (!isempty)
            {
                this.LoadData();
            }

            this.LoadFields();
        }
        
        public Dm_Cert(GARRERIAMain ftsmain, DataSet ds)
            : base(ftsmain, ds, "Dm_Cert")
        {
            this.LoadFields();
        }

        /// <summary>
        /// SERIES is the only field passed true. CERT is not a table column; the queries add it as
        /// an empty string, which is why it is excluded.
        /// </summary>
        public override void LoadFields()
        {            
            this.FieldCollection = new System.Collections.Generic.List<FieldInfo>();
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "SERIES", DbType.String, true));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "DESCRIPTION", DbType.String, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "PR_DETAIL_NAME", DbType.String, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "TAX_FILE_NUMBER", DbType.String, false));                       
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "DAY_START", DbType.Date, false));                       
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "DAY_END", DbType.Date, false));    
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "ACTIVE", DbType.Boolean, false));  
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "USER_ID", DbType.String, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "CERT", DbType.String, false));
            this.ExcludedFieldList = "CERT";
        }

        /// <summary>
        /// Reads the whole table with no organization or date filter; TableNameOrig is the name
        /// used in the SQL.
        /// </summary>
        public override void LoadData()        
        {
            string sqlstr = "select " + this.TableNameOrig + ".*,'' AS CERT  from " + this.TableNameOrig;
            DbCommand cmd = this.GARRERIAMain.DbMain.GetSqlStringCommand(sqlstr);
            this.LoadDataByCommand(cmd);
        }

        /// <summary>
        /// WHERE 1=0 yields the columns, CERT included, and no rows.
        /// </summary>
        public override void LoadEmptyData()
        {
            string sqlstr = "select " + this.TableNameOrig + ".*,'' AS CERT  from " +this.TableNameOrig +  " where 1=0";
            DbCommand cmd = this.GARRERIAMain.DbMain.GetSqlStringCommand(sqlstr);
            this.LoadDataByCommand(cmd);
        }
        
        public override void SetRole()
        {
            this.GARRERIAFunction = GARRERIAFunctionCollection.DM_CERT;
        }
    }
}
