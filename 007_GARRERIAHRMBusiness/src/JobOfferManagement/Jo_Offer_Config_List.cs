/*
 * Reads rows of the Jo_Offer_Config_List table into the base object's data table and describes its
 * columns to the field manager. The constructor stores the given type and runs LoadData unless an
 * empty object is asked for. It then always runs LoadFields, so column metadata exists whether or
 * not rows were fetched. LoadData filters on a fixed type text, hides rows whose status is '4',
 * and then calls LoadOtherDm. CheckBusinessRules walks the loaded rows and looks only at those
 * with pending changes.
 */
using GARRERIA.Base.Systems;
using System;
using System.Data;
using System.Data.Common;
using System.Collections.Generic;
using System.Data.SqlClient;
using Microsoft.Practices.EnterpriseLibrary.Data;
using System.Linq;
using GARRERIA.Base;
using GARRERIA.Tools;

namespace GARRERIA.HRMBusiness.JobOfferManagement
{
    public class Jo_Offer_Config_List : GARRERIA.Base.Classes.ObjectBase
    {
        string _jo_typeid = string.Empty;
        /// <summary>
        /// With isempty true, no query runs and the data table stays as the base class left it;
        /// only the field list is built.
        /// </summary>
        public Jo_Offer_Config_List(GARRERIAMain ftsmain, bool isempty, string type) : base(ftsmain, "Jo_Offer_Config_List")
        {
            _jo_typeid = type;
            if (!isempty)
            {
                this.LoadData();
            }
            this.LoadFields();
        }

        public override void LoadFields()
        {
            this.FieldCollection = new List<FieldInfo>();
            // The last argument is a constant comparison that comes out true for each Int64
            // column, such as 8 == 8 here, and false for each String column, where 600 == 8.
            FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "GARRERIA_ID", DbType.Int64, (8 == 8)));
            FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "JO_OFFER_CONFIG_LISTCODE", DbType.String, (600 == 8)));
            FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "JO_OFFER_CONFIG_LISTNAME", DbType.String, (600 == 8)));
            FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "DESCRIPTION", DbType.String, (600 == 8)));
            FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "TYPEID1", DbType.String, (600 == 8)));
            FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "TYPEID2", DbType.String, (600 == 8)));
            FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "JO_OFFER_CONFIG_LISTID", DbType.Int64, (8 == 8)));
            FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "VALUE1", DbType.String, (600 == 8)));
            FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "VALUE2", DbType.String, (600 == 8)));
            FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "VALUE3", DbType.String, (600 == 8)));
            FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "GARRERIA_FORMID", DbType.Int64, (8 == 8)));
            FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "GARRERIA_OPTLOCK", DbType.Int64, (8 == 8)));
            FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "REMARKS", DbType.String, (600 == 8)));
            FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "CHECKSTATUS", DbType.String, (600 == 8)));
            FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "TYPEID", DbType.String, (600 == 8)));
        }

        public override void LoadEmptyData()
        {
            string sql = string.Empty;
            // The condition 1=2 matches no row, so the command returns only the column layout of
            // the table with zero rows.
            sql = "select * from Jo_Offer_Config_List where(1=2)";
            DbCommand dbcmd = this.GARRERIAMain.DbMain.GetSqlStringCommand(sql);
            this.LoadDataByCommand(dbcmd);
        }

        public override void LoadData()
        {
            string sql = string.Empty;
            // isnull maps a null checkstatus to '0', so rows with no status are kept; only rows
            // whose status is exactly '4' are left out.
            sql = @" select  a.*   from Jo_Offer_Config_List a 
                            where 1=1  and a.typeid ='OFFER__TYPE' 
                             and isnull(a.checkstatus,'0') <> '4' ";
            
            DbCommand dbcmd = this.GARRERIAMain.DbMain.GetSqlStringCommand(sql);
            this.LoadDataByCommand(dbcmd);
            // LoadOtherDm is called only after LoadDataByCommand, once the rows are in place.
            this.LoadOtherDm();
        }

        public override void CheckBusinessRules()
        {
            foreach (DataRow dr in this.DataTable.Rows)
            {
                // Unchanged rows are skipped, so only added, modified or deleted rows reach the
                // switch on their row state.
                if (dr.RowState != DataRowState.Unchanged)
                {
                    switch (dr.RowState)
                    {
                        
                    }
                }
            }
        }
    }
}
