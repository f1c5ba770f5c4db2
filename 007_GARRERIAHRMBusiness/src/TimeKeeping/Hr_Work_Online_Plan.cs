/*
 * Maps the Hr_Work_Online_Plan table onto the ObjectBase data model by declaring its columns. It
 * loads all rows, no rows, or the rows matching one key into the shared DataSet under TableName.
 * Unless lookups are switched off, it also adds an employee-name lookup table. The constructor
 * builds the field list before any load, and both LoadData and LoadEmptyData finish by calling
 * LoadOtherDm.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Utilities;
using System.Data.Common;
using System.Data;
using GARRERIA.Global;
namespace GARRERIA.HRMBusiness.TimeKeeping
{
    /// <summary>
    /// Quản lý Table Hr_Work_Online_Plan - xin work online
    /// </summary>
    public class Hr_Work_Online_Plan : ObjectBase
    {
        #region Constructor
        /// <summary>
        /// isempty and nodanhmuc are independent: nodanhmuc goes to the base constructor, and
        /// isempty only decides whether rows are read now.
        /// </summary>
        public Hr_Work_Online_Plan(GARRERIAMain ftsmain, bool isempty, bool nodanhmuc) : base(ftsmain, nameof(Hr_Work_Online_Plan), nodanhmuc)
        {
            // Fields are loaded first so FieldCollection is filled before any data query runs.
            LoadFields();
            if (isempty == false)
            {
                LoadData();
            }
        }
        #endregion

        #region Abstract from object-base
        /// <summary>
        /// Replaces FieldCollection on every call, fetching each entry from FieldManager by table
        /// and field name. Only Prkey is flagged with Constant.IsKey, and CreatedDate and
        /// ModifiedDate are requested without an explicit DbType.
        /// </summary>
        public override void LoadFields()
        {
            base.FieldCollection = new List<FieldInfo>();
            FieldCollection.Add(base.GARRERIAMain.FieldManager.GetFieldInfo(base.TableName, FieldName.Prkey, DbType.Guid, Constant.IsKey));
            FieldCollection.Add(base.GARRERIAMain.FieldManager.GetFieldInfo(base.TableName, FieldName.Major, DbType.Guid));
            FieldCollection.Add(base.GARRERIAMain.FieldManager.GetFieldInfo(base.TableName, FieldName.Employee, DbType.Guid));
            FieldCollection.Add(base.GARRERIAMain.FieldManager.GetFieldInfo(base.TableName, FieldName.HandOverPerson, DbType.Guid));
            FieldCollection.Add(base.GARRERIAMain.FieldManager.GetFieldInfo(base.TableName, FieldName.Reason, DbType.String));
            FieldCollection.Add(base.GARRERIAMain.FieldManager.GetFieldInfo(base.TableName, FieldName.Tran_Date, DbType.DateTime));
            FieldCollection.Add(base.GARRERIAMain.FieldManager.GetFieldInfo(base.TableName, FieldName.CreatedDate));                        
            FieldCollection.Add(base.GARRERIAMain.FieldManager.GetFieldInfo(base.TableName, FieldName.ModifiedDate));
            FieldCollection.Add(base.GARRERIAMain.FieldManager.GetFieldInfo(base.TableName, FieldName.CreatedBy, DbType.Guid));
            FieldCollection.Add(base.GARRERIAMain.FieldManager.GetFieldInfo(base.TableName, FieldName.ModifiedBy, DbType.Guid));
            ExcludedFieldList = "";
        }
        public override void LoadEmptyData()
        {
            // The condition 1=2 is never true, so the query returns the table's columns with zero
            // rows, giving an empty but correctly shaped DataTable.
            string sql = "SELECT * FROM Hr_Work_Online_Plan WHERE 1=2";
            DbCommand cmd = GARRERIAMain.DbMain.GetSqlStringCommand(sql);
            GARRERIAMain.DbMain.LoadDataSet(cmd, DataSet, TableName);
            DataTable = DataSet.Tables[TableName];
            LoadOtherDm();
        }
        public override void LoadData()
        {
            string sql = "SELECT * FROM Hr_Work_Online_Plan"; 
            // Clearing first stops rows from an earlier load from staying in the table next to the
            // freshly read ones.
            if (DataTable != null)
            {
                DataTable.Clear();
            }
            GARRERIAMain.DbMain.LoadDataSet(GARRERIAMain.DbMain.GetSqlStringCommand(sql), DataSet, TableName);
            DataTable = DataSet.Tables[TableName];
            LoadOtherDm();
        }
        public override void LoadDataByFrkey(object fr_key)
        {
            if (DataTable != null)
            {
                DataTable.Clear();
            }
            // The key column name comes from SystemVars[Prkey] at call time, while the parameter
            // is always named FieldName.Prkey. A fr_key whose text is not a Guid makes new Guid
            // throw FormatException.
            string sql = Functions.BuildSelectCommand(nameof(Hr_Work_Online_Plan), GARRERIAMain.SystemVars[FieldName.Prkey].ToString());
            DbCommand cmd = GARRERIAMain.DbMain.GetSqlStringCommand(sql);
            GARRERIAMain.DbMain.AddInParameter(cmd, FieldName.Prkey, DbType.Guid, new Guid(fr_key.ToString()));
            GARRERIAMain.DbMain.LoadDataSet(cmd, DataSet, TableName);
            DataTable = DataSet.Tables[TableName];
        }
        public override void LoadOtherDm()
        {
            // Lookups load only when NoDanhmuc is false.
            if (!NoDanhmuc)
            {
                string sql = "SELECT Prkey, Code, Name_VN, Name_EN" +
                    " FROM Hr_Employee_Name_View" +
                    " ORDER BY Name_EN";
                // DV_EMPLOYEE_NAME is read only if the DataSet lacks it, so repeated LoadData
                // calls reuse the first copy, with names ordered by Name_EN.
                if (DataSet.Tables.IndexOf("DV_EMPLOYEE_NAME") < 0)
                {
                    GARRERIAMain.TableManager.LoadTableByCommand(DataSet, "DV_EMPLOYEE_NAME", "SELECT 1", "MAJOR,EMPLOYEE,HANDOVERPERSON", sql);

                }
             
            }
        }
        #endregion
    }
}
