/*
 * Loads an employee payroll cost list into the shared DataSet under this object's table name,
 * along with ten field descriptors that are registered before any data is read. Construction runs
 * LoadFields first and then LoadData, unless an empty object is requested. LoadData sends a fixed
 * command text and adds a where clause built from Day_Start when a condition is set. LoadOtherDm
 * adds an employee detail lookup table, at most once per DataSet.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using GARRERIA.ShareBusiness;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Systems;
using System.Data;
using System.Data.Common;
using Functions = GARRERIA.Base.Utilities.Functions;

namespace GARRERIA.HRMBusiness.MES
{
    public class Dm_Emp_Cost : ObjectBase
    {
        /// <summary>
        /// Start of the period, read by LoadData only when Condittion is non-empty, so it must be
        /// set before a conditional load.
        /// </summary>
        public DateTime Day_Start;
        public DateTime Day_End;
        public Dm_Emp_Cost(GARRERIAMain ftsmain) : base(ftsmain, "Dm_Emp_Cost")
        {
            LoadFields();
            LoadData();
        }

        /// <summary>
        /// Passing true for isempty leaves the table unloaded, so the caller can set Condittion and
        /// Day_Start first and then call LoadData itself.
        /// </summary>
        public Dm_Emp_Cost(GARRERIAMain ftsmain, bool isempty,bool NoDanhmuc)
                : base(ftsmain, "Dm_Emp_Cost")
        {
            LoadFields();
            if (!isempty)
                LoadData();
        }

        #region ILoadData members

        /// <summary>
        /// Load FieldInfo
        /// </summary>
        public override void LoadFields()
        {
            FieldCollection = new List<FieldInfo>();
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "STT", DbType.Double, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "FullName", DbType.Double, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "EmpCode", DbType.Double, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "EmpID", DbType.Double, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "WorkType", DbType.Double, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Lv1GrpID", DbType.Double, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Lv2GrpID", DbType.Double, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Lv3GrpID", DbType.Double, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Lv4GrpID", DbType.Double, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Lv5GrpID", DbType.Double, true));
        }

        /// <summary>
        /// Load other table
        /// </summary>
        public override void LoadOtherDm()
        {
            if (!NoDanhmuc)
            {
                // The load is skipped when the DataSet already holds this lookup, so repeated
                // calls neither reload nor duplicate it. Only the EmpID, EmpCode and FullName
                // columns are requested.
                if (DataSet.Tables.IndexOf("HRM_CO_PER_DETAIL") < 0)
                {
                    DataTable tb = GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "HRM_CO_PER_DETAIL", "HRM_CO_PER_DETAIL",
                       Functions.CreateArrayFromString("EmpID", "EmpCode", "FullName"));
                }
                
            }
        }


        public override void LoadData()
        {
            string strSql = "GetDmSlItemCostEmpPayroll";
            if (this.Condittion != string.Empty)
            {
                strSql = Functions.StringFormatSQL(strSql, "where", this.GARRERIAMain.BuildParameterName(Day_Start));
            }

            DbCommand cm = GARRERIAMain.DbMain.GetSqlStringCommand(strSql);
            GARRERIAMain.DbMain.LoadDataSet(cm, DataSet, TableName);
            // Rebinds DataTable to the table just filled, so later code works on the loaded rows.
            DataTable = DataSet.Tables[TableName];
           
        }		
        #endregion
    }
}
