/*
 * Loads cost rows from the As_Assets_Maintenace_Cost table, with the asset code, asset name and
 * asset group name joined in, and describes the table's columns and lookup tables to the
 * ObjectBase framework. The constructor runs LoadData unless isEmpty is set, then LoadOtherDm and
 * LoadFields, so lookups and field mappings exist even for an object built empty. The date range
 * and the three filter strings are read only inside LoadData, so callers set them before calling
 * it again. SetRole links the object to its CRUD permission entry.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using System.Linq;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Utilities;
using GARRERIA.Base.Security;
using GARRERIA.Base.Classes;

namespace GARRERIA.HRMBusiness.ASM
{
    public class As_Assets_Maintenace_Cost : ObjectBase
    {
        /// <summary>
        /// Bounds of the CreatDate range; both are inclusive and are used only when Condittion is
        /// non-empty.
        /// </summary>
        public DateTime start_date;
        public DateTime end_date;
        /// <summary>
        /// An empty string means no filter on this column; any other value adds an equality test
        /// through a query parameter.
        /// </summary>
        public string Group_Asset = string.Empty;
        public string Type_Asset = string.Empty;
        public string Class_Asset = string.Empty;

        /// <summary>
        /// When isEmpty is true no query runs, but lookup tables and field mappings are still
        /// prepared.
        /// </summary>
        public As_Assets_Maintenace_Cost(GARRERIAMain ftsmain, bool isEmpty, bool nodanhmuc) : base(ftsmain,"As_Assets_Maintenace_Cost", nodanhmuc)
        {
            if (!isEmpty)
            {
                LoadData();
            }
            LoadOtherDm();
            LoadFields();
        }

        /// <summary>
        /// Loading fields
        /// </summary>
        public override void LoadFields()
        {
            // A new list is built on each call, replacing any earlier field mappings rather than
            // adding to them.
            this.FieldCollection = new List<FieldInfo>();
            // Each entry passes the column name and database type to FieldManager; CreatDate is
            // registered as a string and CrtUserID as a decimal.
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Id_Asset", DbType.Int32, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Marketing_Plan_ID", DbType.Int32, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "CreatDate", DbType.String, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Bpart_ID", DbType.Int32, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "PLTrx_ID", DbType.Int32, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "PLType_ID", DbType.Int32, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "PLTypeRow_ID", DbType.Int32, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Kind_Asset", DbType.Int32, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Value_Processed", DbType.Int32, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Project_ID", DbType.Int32, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "CrtUserID", DbType.Decimal, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "CrtUserName", DbType.String, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "TrxDate", DbType.DateTime, false));
        }

        /// <summary>
        /// Loading dropdown list
        /// </summary>
        public override void LoadOtherDm()
        {
            // When NoDanhmuc is true no lookup tables are loaded at all.
            if (!this.NoDanhmuc)
            {
                // Each lookup table is loaded only if the DataSet does not hold it yet, so a
                // DataSet that already has it keeps its existing copy.
                if (this.DataSet.Tables.IndexOf("As_Assets") < 0)
                    GARRERIAMain.TableManager.LoadLocalizedTable(this.DataSet, "As_Assets", "id", "name");

                if (this.DataSet.Tables.IndexOf("FD_Bpartner") < 0)
                    GARRERIAMain.TableManager.LoadLocalizedTable(this.DataSet, "FD_Bpartner", "id", "name");
                if (this.DataSet.Tables.IndexOf("FD_PLType") < 0)
                    GARRERIAMain.TableManager.LoadLocalizedTable(this.DataSet, "FD_PLType", "id", "name");
                if (this.DataSet.Tables.IndexOf("FD_Bpartner") < 0)
                    GARRERIAMain.TableManager.LoadLocalizedTable(this.DataSet, "FD_Bpartner", "id", "name");
                if (this.DataSet.Tables.IndexOf("As_Assets_Group") < 0)
                    GARRERIAMain.TableManager.LoadLocalizedTable(this.DataSet, "As_Assets_Group", "id", "name");
                if (this.DataSet.Tables.IndexOf("As_Assets_Type") < 0)
                    GARRERIAMain.TableManager.LoadLocalizedTable(this.DataSet, "As_Assets_Type", "id", "name");

            }
        }

        /// <summary>
        /// Loading data
        /// </summary>
        public override void LoadData()
        {
            // The outer joins keep cost rows whose asset or group is missing, with null names in
            // the joined columns; WHERE 1 = 1 lets every filter below be appended starting with
            // AND.
            string cmd = @"
SELECT As_Assets.Code AS As_Assets_Code, As_Assets.Name AS As_Assets_name,As_Assets_Group.Name AS Kind_Asset_name,  a.*
FROM     dbo.As_Assets_Maintenace_Cost AS a LEFT OUTER JOIN
                  dbo.ClassType AS ClassType ON ClassType.ID = a.Kind_Asset LEFT OUTER JOIN
                  dbo.As_Assets ON a.Id_Asset = dbo.As_Assets.ID LEFT OUTER JOIN
				  dbo.As_Assets_Group On As_Assets.As_Assets_Group_Id = As_Assets_Group.ID
WHERE 1 = 1";

            // Only whether Condittion is empty matters here; its text is not added to the query,
            // and the range comes from start_date and end_date.
            if (this.Condittion != string.Empty)
            {
                string[] input = new string[5];
                input[0] = cmd;
                input[1] = " AND a.CreatDate >= ";
                input[2] = Functions.ParseDate(this.start_date);
                input[3] = " AND a.CreatDate <= ";
                input[4] = Functions.ParseDate(this.end_date);
                cmd = string.Concat(input);
            }

            // For example, with Group_Asset set to a value and Type_Asset and Class_Asset empty,
            // only " AND Group_Asset = " followed by the parameter name from BuildParameterName is
            // appended.
            if (this.Group_Asset != string.Empty)
            {
                cmd = cmd + " AND Group_Asset = " + this.GARRERIAMain.BuildParameterName("Group_Asset");
            }
            if (this.Type_Asset != string.Empty)
            {
                cmd = cmd + " AND Type_Asset = " + this.GARRERIAMain.BuildParameterName("Type_Asset");
            }
            if (this.Class_Asset != string.Empty)
            {
                cmd = cmd + " AND Class_Asset = " + this.GARRERIAMain.BuildParameterName("Class_Asset");
            }
            DbCommand dbCommand = this.GARRERIAMain.DbMain.GetSqlStringCommand(cmd);
            // All three parameters are added with their current values on every call, whether or
            // not the query text refers to them.
            this.GARRERIAMain.DbMain.AddInParameter(dbCommand, "Group_Asset", DbType.String, this.Group_Asset);
            this.GARRERIAMain.DbMain.AddInParameter(dbCommand, "Type_Asset", DbType.String, this.Type_Asset);
            this.GARRERIAMain.DbMain.AddInParameter(dbCommand, "Class_Asset", DbType.String, this.Class_Asset);
            // Results are loaded into this object's DataSet under its TableName, the same table
            // the field mappings in LoadFields describe; clearing first keeps the rows of an
            // earlier load out of them.
            if (this.DataTable != null) this.DataTable.Clear();
            this.GARRERIAMain.DbMain.LoadDataSet(dbCommand, base.DataSet, base.TableName);
        }

        /// <summary>
        /// Set role
        /// </summary>
        public override void SetRole()
        {
            // Assigns the permission function that governs create, read, update and delete on this
            // object.
            this.mMIRORIAFunction = MIRORIAFunctionCollection.CRUD_AS_ASSETS_MAINTENANCE_COST;
        }
    }
}
