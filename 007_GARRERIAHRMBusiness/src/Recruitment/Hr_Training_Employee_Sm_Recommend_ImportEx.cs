/*
 * Loads the rows for importing recommended training employees for a course and keeps them in a
 * DataSet table. The field list is declared first. The rows come from a stored SQL text filtered
 * by course, working year, the user's organizations, effective date and a type of 0. Organization
 * and course lookup tables are added alongside. The constructor loads with the default course id
 * and date, so callers set Training_Course_Id and EffectiveDate and call LoadData again.
 * LoadCourseSm reads the course lookup, so LoadOtherDm must have added it first.
 */
using System;
using System.Collections.Generic;
using System.Data.Common;
using System.Web;
using GARRERIA.Base.Systems;
using System.Data;
using GARRERIA.Base.Classes;

namespace GARRERIA.HRMBusiness.Recruitment
{
    public class Hr_Training_Employee_Sm_Recommend_ImportEx : ObjectBase
    {
        #region Define 

        /// <summary>
        /// Course filter sent to the query. It is still empty when the first constructor runs
        /// LoadData.
        /// </summary>
        public string Training_Course_Id = String.Empty;
        /// <summary>
        /// Taken when the object is built and sent as the effective-date parameter by both load
        /// methods.
        /// </summary>
        public DateTime EffectiveDate = DateTime.Today;
        #endregion
        public Hr_Training_Employee_Sm_Recommend_ImportEx(GARRERIAMain ftsmain)
            : base(ftsmain, cls_HRTables.Hr_Training_Employee_Sm_Recommend_Import)
        {
            LoadFields();
            LoadData();
        }
        /// <summary>
        /// With isempty true no query runs and only the field list is built; otherwise data is
        /// loaded before the fields.
        /// </summary>
        public Hr_Training_Employee_Sm_Recommend_ImportEx(GARRERIAMain ftsmain, bool isempty)
            : base(ftsmain, cls_HRTables.Hr_Training_Employee_Sm_Recommend_Import)
        {
            if (!isempty)
            {
                LoadData();
            }
            LoadFields();
        }

        #region Override Functions

        /// <summary>
        /// Each call replaces the whole list. Every field is declared as a string except the order
        /// status, which is decimal.
        /// </summary>
        public override void LoadFields()
        {
            FieldCollection = new List<FieldInfo>();
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, cls_HRFields.Training_PlanID_S, DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, cls_HRFields.EmployeeCode_S, DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, cls_HRFields.EmployeeName_S, DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, cls_HRFields.Number_s, DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, cls_HRFields.Note_S, DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, cls_HRFields.Status_S, DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, cls_HRFields.OrderStatus_N, DbType.Decimal, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, cls_HRFields.Training_CourseID_S, DbType.String, true));
        }



        /// <summary>
        /// Unlike LoadEmptyData, this neither reassigns DataTable nor adds the lookup tables.
        /// </summary>
        public override void LoadData()
        {
            string strSql = string.Empty;
            strSql = cls_HRSelectCore.Training_Employee_Sm_Recommend_ImportEx;
            //tao command de chuyen du lieu lay duoc  
            var sqlCommand = GARRERIAMain.DbMain.GetSqlStringCommand(strSql);
            //tao xong command thi chuyen kieu commandtype = text
            sqlCommand.CommandType = CommandType.Text;
            //phan nay de truyen bien tham so vs ten de gan bien
            GARRERIAMain.DbMain.AddInParameter(sqlCommand, cls_HRFields.Training_CourseID_S, DbType.String, Training_Course_Id);
            GARRERIAMain.DbMain.AddInParameter(sqlCommand, cls_HRFields.Year_S, DbType.String, GARRERIAMain.WorkingYear);
            GARRERIAMain.DbMain.AddInParameter(sqlCommand, cls_HRFields.Multi_Organization, DbType.String, GARRERIAMain.UserInfo.ListPrOrganizationID);
            GARRERIAMain.DbMain.AddInParameter(sqlCommand, cls_HRFields.EffectiveDate_D, DbType.DateTime, EffectiveDate);
            // The type parameter is fixed at 0 here and in LoadEmptyData.
            GARRERIAMain.DbMain.AddInParameter(sqlCommand, cls_HRFields.Type_I, DbType.Int32, 0);

            // Clearing before the fill keeps rows from an earlier course or date out of the new
            // result.
            if (DataSet.Tables[TableName] != null)
            {
                DataSet.Tables[TableName].Clear();
            }
            GARRERIAMain.DbMain.LoadDataSet(sqlCommand, DataSet, TableName);
        }

        /// <summary>
        /// Runs the same query with an empty course id, then points DataTable at the result and
        /// adds the lookups.
        /// </summary>
        public override void LoadEmptyData()
        {
            string strSql = string.Empty;
            strSql = cls_HRSelectCore.Training_Employee_Sm_Recommend_ImportEx;
            //tao command de chuyen du lieu lay duoc  
            var sqlCommand = GARRERIAMain.DbMain.GetSqlStringCommand(strSql);
            //tao xong command thi chuyen kieu commandtype = text
            sqlCommand.CommandType = CommandType.Text;
            //phan nay de truyen bien tham so vs ten de gan bien
            GARRERIAMain.DbMain.AddInParameter(sqlCommand, cls_HRFields.Training_CourseID_S, DbType.String, "");
            GARRERIAMain.DbMain.AddInParameter(sqlCommand, cls_HRFields.Year_S, DbType.String, GARRERIAMain.WorkingYear);
            GARRERIAMain.DbMain.AddInParameter(sqlCommand, cls_HRFields.Multi_Organization, DbType.String, GARRERIAMain.UserInfo.ListPrOrganizationID);
            GARRERIAMain.DbMain.AddInParameter(sqlCommand, cls_HRFields.EffectiveDate_D, DbType.DateTime, EffectiveDate);
            GARRERIAMain.DbMain.AddInParameter(sqlCommand, cls_HRFields.Type_I, DbType.Int32, 0);

            if (DataSet.Tables[TableName] != null)
            {
                DataSet.Tables[TableName].Clear();
            }
            GARRERIAMain.DbMain.LoadDataSet(sqlCommand, DataSet, TableName);
            // DataTable must be bound after the fill so it refers to the table that LoadDataSet
            // filled.
            DataTable = DataSet.Tables[TableName];
            LoadOtherDm();
        }

        /// <summary>
        /// Each lookup is added only when the DataSet lacks it, so repeated calls do not add
        /// duplicate tables.
        /// </summary>
        public override void LoadOtherDm()
        {
            if (DataSet.Tables.IndexOf(cls_HRTables.Pr_Hr_Organization) < 0)
            {
                // A copy is added, so changes made in this DataSet do not reach the shared
                // organization table.
                DataSet.Tables.Add(GARRERIAMain.TablePr_Hr_Organization.Copy());
            }
            if (DataSet.Tables.IndexOf(cls_HRTables.Training_Employee_Sm_DM_Course) < 0)
            {
                // The table manager adds the course table to this DataSet, keyed by table code
                // with the course name localized.
                DataTable table = GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, cls_HRTables.Training_Employee_Sm_DM_Course, cls_GARRERIAFields.TableCode, cls_HRFields.Course_Name_S);
            }
        }
        #endregion

        /// <summary>
        /// Type is matched against the training type column through a row filter built by the data
        /// manager.
        /// </summary>
        public System.Data.DataTable LoadCourseSm(string Type)
        {
            // The filter is applied to a copy of the course table, so the table stored in the
            // DataSet keeps all its rows.
            DataView dv = new DataView(DataSet.Tables[cls_HRTables.Training_Employee_Sm_DM_Course].Copy()) { RowFilter = GARRERIAMain.DataManager.BuildStringCondition(cls_HRFields.Training_Type_S, Type, string.Empty) };
            // Returns a new table holding only the matching rows; it is not attached to the
            // DataSet.
            return dv.ToTable();
        }
    }
}
