/*
 * Maps the DM_RELIGION table into an ObjectBase entity with four columns and adds a static lookup
 * of a religion's name by id. The constructors differ only in where rows come from: loaded
 * directly, skipped when isempty is true, or taken from a supplied DataSet. Each constructor ends
 * by building the field list.
 */
using System;
using System.Data;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Security;
using System.Data.Common;
using GARRERIA.Tools;

namespace GARRERIA.ShareBusiness.Hotel
{
    public class Dm_Religion : GARRERIA.Base.Classes.ObjectBase
    {
        public Dm_Religion(GARRERIA.Base.Systems.GARRERIAMain ftsmain): base(ftsmain, "DM_RELIGION")
        {
            this.LoadData();
            LoadFields();
        }
        public Dm_Religion(GARRERIA.Base.Systems.GARRERIAMain ftsmain, bool isempty): base(ftsmain, "DM_RELIGION")
        {
            if(!isempty)
            {
                this.LoadData();
            }
            LoadFields();
        }
        public Dm_Religion(GARRERIA.Base.Systems.GARRERIAMain ftsmain, System.Data.DataSet ds) : base(ftsmain, ds, "DM_RELIGION")
        {
            LoadFields();
        }

        /// <summary>
        /// Works like the DataSet constructor but also hands tablename to the base constructor
        /// along with DM_RELIGION.
        /// </summary>
        public Dm_Religion(GARRERIA.Base.Systems.GARRERIAMain ftsmain, System.Data.DataSet ds, string tablename) : base(ftsmain, ds, tablename, "DM_RELIGION")
        {
            LoadFields();
        }

        /// <summary>
        /// Only RELIGION_ID passes true as the last argument; the other three columns pass false.
        /// </summary>
        public override void LoadFields()
        {
            this.FieldCollection = new System.Collections.Generic.List<GARRERIA.Base.Systems.FieldInfo>(); 
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "RELIGION_ID",System.Data.DbType.String,true));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "RELIGION_NAME",System.Data.DbType.String,false));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "USER_ID",System.Data.DbType.String,false));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "ACTIVE",System.Data.DbType.Boolean,false));
        } 
        public override void SetRole()
        {
            this.GARRERIAFunction = GARRERIAFunctionCollection.DM_RELIGION;
        }

        public static string GetReligionName(GARRERIAMain garreriaMain, string religion_id)
        {
            // The id is bound as a parameter. RELIGION_ID is selected, but only RELIGION_NAME is
            // read from the result.
            string sql = "SELECT RELIGION_ID, RELIGION_NAME FROM DM_RELIGION WHERE RELIGION_ID = " + garreriaMain.BuildParameterName("RELIGION_ID");
            DbCommand dbCommand = garreriaMain.DbMain.GetSqlStringCommand(sql);
            garreriaMain.DbMain.AddInParameter(dbCommand, "RELIGION_ID", DbType.String, religion_id);

            DataTable dt = garreriaMain.DbMain.LoadDataTable(dbCommand, "DM_RELIGION");
            // An unknown id returns an empty string. There is no try/catch here, so database
            // errors reach the caller.
            if (dt.Rows.Count > 0)
            {
                return dt.Rows[0]["RELIGION_NAME"].ToString();
            }
            return "";
        }
    }
}
