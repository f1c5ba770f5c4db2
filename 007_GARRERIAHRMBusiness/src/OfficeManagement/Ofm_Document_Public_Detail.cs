/*
 * Loads rows of the Ofm_Document_Public_Detail table into a shared DataSet through the ObjectBase
 * data layer. A constructor first sets up the field list. LoadData then reads rows filtered by
 * Documnet_Pb_Id or Employee_Id. LoadEmptyData reads only the schema and adds the status, general
 * and document-group lookup tables through LoadOtherDm. A lookup table is added only when the
 * DataSet has no table of that name, so several objects can share one DataSet.
 */
using GARRERIA.Base.Systems;
using System;
using System.Collections.Generic;
using System.Data.Common;
using GARRERIA.Tools;
using GARRERIA.Base.Classes;
using System.Data;

namespace GARRERIA.HRMBusiness.OfficeManagement
{
    public class Ofm_Document_Public_Detail : ObjectBase
    {
       
        /// <summary>
        /// Filter key for LoadData, and when it is non-empty it wins over Employee_Id. It must be
        /// set before LoadData runs. The constructor taking isempty false calls LoadData while both
        /// keys are still null, so it loads every row.
        /// </summary>
        public string Documnet_Pb_Id;
        public string Employee_Id;
        /// <summary>
        /// Uses the caller's DataSet and loads no rows, so LoadData or LoadEmptyData has to be
        /// called afterwards.
        /// </summary>
        public Ofm_Document_Public_Detail(GARRERIAMain ftsmain, DataSet ds) : base(ftsmain, ds, "Ofm_Document_Public_Detail", true)
        {

            this.IsOrganizationFilter = false;
            this.LoadFields();
            
        }
        public Ofm_Document_Public_Detail(GARRERIAMain ftsmain, bool isempty) : base(ftsmain, "Ofm_Document_Public_Detail")
        {

            this.IsOrganizationFilter = false;
            this.LoadFields();

            if (!isempty)
                this.LoadData();


        }
        /// <summary>
        /// Builds a new FieldCollection on every call, so repeated calls never stack entries. Only
        /// Memo and Organization_Id pass true as the last argument, and the two filter columns are
        /// not in the list.
        /// </summary>
        public override void LoadFields()
        {
            this.FieldCollection = new List<FieldInfo>();
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Memo", DbType.String, true));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Organization_Id", DbType.String, true));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Organization_Name", DbType.String, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Organization_Code", DbType.String, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Create_By", DbType.String, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Create_Time", DbType.DateTime, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Modify_By", DbType.String, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Modify_Time", DbType.DateTime, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Company_Id", DbType.String, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Status", DbType.String, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Description", DbType.String, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Organization_Id_Access", DbType.String, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "User_Access_Id", DbType.String, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Flow_Id", DbType.String, false));

            this.ExcludedFieldList = "";

        }
       

        /// <summary>
        /// Adds each lookup table only when a table of that name is missing, because adding a
        /// second DataTable with the same name to a DataSet throws. Setting NoDanhmuc to true skips
        /// all three.
        /// </summary>
        public override void LoadOtherDm()
        {
            if (!this.NoDanhmuc)
            {
                if (this.DataSet.Tables.IndexOf("DmStatus") < 0)
                    this.DataSet.Tables.Add(Ofm_Document_Status.Dm_Status_Ofm(GARRERIAMain));

             
                if (this.DataSet.Tables.IndexOf("Dm_General") < 0)
                {
                    DataTable dtGeneral = this.GARRERIAMain.TableManager.LoadLocalizedTable(this.DataSet, "Dm_General", "Dm_General", "Code,Name,Group_Code");
                }
                if (this.DataSet.Tables.IndexOf("Type") < 0)
                    this.DataSet.Tables.Add(Ofm_Document_Status.Group_Document_Ofm(GARRERIAMain));

            }

           
        }

       
      
        public override void LoadEmptyData()
        {
          
            // The 1<>1 condition matches no row, so only the column schema reaches the DataSet,
            // plus an extra empty-string Static_Id column. DataTable is set before LoadOtherDm
            // adds the lookups.
            string sqlString = "SELECT *, '' AS Static_Id FROM Ofm_Document_Public_Detail WHERE 1<>1";
            DbCommand dbCommand = this.GARRERIAMain.DbMain.GetSqlStringCommand(sqlString);
           
            this.GARRERIAMain.DbMain.LoadDataSet(dbCommand, this.DataSet, this.TableName);

            this.GARRERIAMain.DbMain.LoadDataSet(dbCommand, this.DataSet, this.TableName);
            this.DataTable = this.DataSet.Tables[this.TableName];

            this.LoadOtherDm();
        }

        /// <summary>
        /// Picks at most one WHERE clause. For Documnet_Pb_Id "A" and Employee_Id "B", only the
        /// Documnet_Pb_Id filter applies. With both empty there is no WHERE, so the whole table is
        /// read. Both parameters are added either way, but the text references only the one chosen.
        /// Unlike LoadEmptyData, this method does not call LoadOtherDm.
        /// </summary>
        public override void LoadData()
        {
            string sqlString = @"SELECT  ODPD.*  FROM Ofm_Document_Public_Detail ODPD";

           
            if (!string.IsNullOrEmpty(Documnet_Pb_Id))
            {
                sqlString = sqlString + " WHERE ODPD.Documnet_Pb_Id = @Documnet_Pb_Id";
            }
            else if (!string.IsNullOrEmpty(Employee_Id))
            {
                sqlString = sqlString + " WHERE  ODPD.Employee_Id = @Employee_Id ";
            }

            DbCommand dbCommand = this.GARRERIAMain.DbMain.GetSqlStringCommand(sqlString);
            this.GARRERIAMain.DbMain.AddInParameter(dbCommand, "Documnet_Pb_Id", DbType.String, Documnet_Pb_Id);
            this.GARRERIAMain.DbMain.AddInParameter(dbCommand, "Employee_Id", DbType.String, Employee_Id);
            this.GARRERIAMain.DbMain.LoadDataSet(dbCommand, this.DataSet, this.TableName);
            this.DataTable = this.DataSet.Tables[this.TableName];
           

        }
    }
}
