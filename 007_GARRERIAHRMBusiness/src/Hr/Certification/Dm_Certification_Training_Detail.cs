/*
 * Wraps the Dm_Certification_Training_Detail table, whose rows carry a Fr_Key guid used to select
 * them. LoadData reads every row, or only the matching ones when the string field fr_Key is set;
 * LoadDataByFrkey always filters by the key it is passed. Both methods write into the shared
 * DataSet under the table name and re-point DataTable at the result. LoadOtherDm adds two lookup
 * tables read from Dm_Certification_Training, and AddNew appends a row with starting values.
 */
namespace GARRERIA.HRMBusiness.HR.Certification
{
    using System;
    using System.Collections.Generic;
    using System.Data;
    using System.Data.Odbc;
    using System.Data.Common;

    using GARRERIA.Tools;
    using GARRERIA.Base.Classes;
    using GARRERIA.Base.Systems;

    public class Dm_Certification_Training_Detail : ObjectBase
    {

        /// <summary>
        /// Holds the key as text; LoadData parses it as a Guid, so any non-empty value must be
        /// valid Guid text, or Guid.Parse throws FormatException.
        /// </summary>
        public string fr_Key = string.Empty;

        public DateTime Start ;
        public DateTime End ;

        /// <summary>
        /// Builds the field list and then loads the data; fr_Key is still empty here, so every row
        /// is read.
        /// </summary>
        public Dm_Certification_Training_Detail(GARRERIAMain ftsmain) : base(ftsmain, "Dm_Certification_Training_Detail")
        {
            this.LoadFields();
            this.LoadData();
        }

        public Dm_Certification_Training_Detail(GARRERIAMain ftsmain, bool isEmpty)
            : base(ftsmain, "Dm_Certification_Training_Detail")
        {
            // When isEmpty is true, nothing is read; when it is false, data loads before the field
            // list is built.
            if (!isEmpty)
            {
                this.LoadData();
            }

            this.LoadFields();
        }

        /// <summary>
        /// Works like the two-argument form, and also passes nodanhmuc on to the base constructor.
        /// </summary>
        public Dm_Certification_Training_Detail(GARRERIA.Base.Systems.GARRERIAMain ftsmain, bool isempty, bool nodanhmuc)
            : base(ftsmain, "Dm_Certification_Training_Detail", nodanhmuc)
        {
            if (!isempty)
            {
                LoadData();
            }

            LoadFields();
        }

        public override void LoadFields()
        {
            // A new list replaces any earlier one, so repeated calls do not duplicate columns.
            this.FieldCollection = new System.Collections.Generic.List<GARRERIA.Base.Systems.FieldInfo>();
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Id", System.Data.DbType.Guid, true));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Fr_Key", System.Data.DbType.Guid, true));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Training_Id", System.Data.DbType.Guid, true));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Training_Code", System.Data.DbType.String, true));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Training_Name_Vi", System.Data.DbType.String, true));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Training_Name_EN", System.Data.DbType.String, true));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Created_Date", System.Data.DbType.DateTime, true));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Modified_Date", System.Data.DbType.DateTime, true));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Modified_Id", System.Data.DbType.Guid, true));
        }

        public override void LoadData()
        {
            string strSQLCommand = this.TableSelectCommand; 
            // The WHERE clause and its parameter are added only together, under the same check, so
            // the command never refers to @fr_Key without a value for it.
            if ((this.fr_Key != string.Empty))
            {
                strSQLCommand = (strSQLCommand + (" WHERE Dm_Certification_Training_Detail" +
                                                  ".Fr_Key ="  
                                                  + " @fr_Key"));
            }

            System.Data.Common.DbCommand dbCommand = this.GARRERIAMain.DbMain.GetSqlStringCommand(strSQLCommand);
            if ((this.fr_Key != string.Empty))
            {
                this.GARRERIAMain.DbMain.AddInParameter(dbCommand, "@fr_Key", System.Data.DbType.Guid, System.Guid.Parse(this.fr_Key));
            }

            // DataTable may be null before the first load, so it is cleared only when it exists.
            if (this.DataTable != null)
            {
                this.DataTable.Clear();
            }

            this.GARRERIAMain.DbMain.LoadDataSet(dbCommand, this.DataSet, this.TableName);
            this.DataTable = this.DataSet.Tables[this.TableName];
            // AcceptChanges marks every loaded row unchanged, so no freshly read row counts as a
            // pending change.
            this.DataTable.AcceptChanges();
        }

        public override void LoadOtherDm()
        {
            if (!this.NoDanhmuc)
            {
                // Each lookup table is loaded only if it is not already in the DataSet. The first
                // gets its own name, Dm_Certification_Training_Top, and asks for TOP 1 ahead of
                // four columns.
                if (this.DataSet.Tables.IndexOf("Dm_Certification_Training_Top") < 0)
                {
                    DataTable tableTop = this.GARRERIAMain.TableManager.LoadLocalizedTable(this.DataSet, "Dm_Certification_Training_Top", "Dm_Certification_Training", "TOP 1 Training_Id, Training_Name_Vi, Training_Code, Training_Name_EN");
                }
                if (this.DataSet.Tables.IndexOf("Dm_Certification_Training") < 0)
                {
                    // The full training table is loaded under its own name, with every column.
                    System.Data.DataTable Dm_Certification_Training = this.GARRERIAMain.TableManager.LoadLocalizedTable(this.DataSet, "Dm_Certification_Training", "Dm_Certification_Training", "*");
                }
              
            }
        }

        /// <summary>
        /// Unlike LoadData, this always filters and ends without AcceptChanges. A null fr_key
        /// throws NullReferenceException, and text that is not a Guid throws FormatException.
        /// </summary>
        public override void LoadDataByFrkey(object fr_key)
        {
            if (this.DataTable != null)
            {
                this.DataTable.Clear();
            }

            string strSQLCommand = this.TableSelectCommand + " WHERE Dm_Certification_Training_Detail.Fr_Key = @fr_Key";
            System.Data.Common.DbCommand dbCommand = this.GARRERIAMain.DbMain.GetSqlStringCommand(strSQLCommand);
            this.GARRERIAMain.DbMain.AddInParameter(dbCommand, "@fr_Key", System.Data.DbType.Guid, System.Guid.Parse(fr_key.ToString()));
            this.GARRERIAMain.DbMain.LoadDataSet(dbCommand, this.DataSet, this.TableName);
            this.DataTable = this.DataSet.Tables[this.TableName];
        }

        public override System.Data.DataRow AddNew()
        {
            System.Data.DataRow dataRow1 = this.DataTable.NewRow();
            dataRow1["Id"] = System.Guid.NewGuid();
            // Fr_Key starts as Guid.Empty, so the caller must set the real key; Training_Id and
            // Modified_Id are left at their column defaults.
            dataRow1["Fr_Key"] = System.Guid.Empty;
            dataRow1["Training_Code"] = string.Empty;
            dataRow1["Training_Name_Vi"] = string.Empty;
            // Training_Name_EN is given an empty string as in the parent class.
            dataRow1["Training_Name_EN"] = string.Empty;
            dataRow1["Created_Date"] = System.DateTime.Now;
            dataRow1["Modified_Date"] = System.DateTime.Now;
            this.DataTable.Rows.Add(dataRow1);
            return dataRow1;
        }

    }
}
