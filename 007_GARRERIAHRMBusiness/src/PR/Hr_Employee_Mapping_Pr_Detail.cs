/*
 * Loads and edits the rows of the Hr_Employee_Mapping_Pr table for one employee, holding them in
 * the DataSet and DataTable inherited from ObjectBase. The main constructor stores the employee id
 * and timekeeping type, then runs LoadData and LoadFields. LoadData fills the table through the
 * usp_loaddata_Hr_Employee_Mapping_Pr procedure, filtered by that id, and LoadFields describes the
 * table's columns. AddNew stamps new rows with the same employee id, and LoadOtherDm adds an
 * employee lookup table to the same DataSet when it is missing.
 */
using System;
using System.Data;
using System.Collections.Generic;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Classes;
#region HRMBusiness
namespace GARRERIA.HRMBusiness.PR
{
	#region Hr_Employee_Mapping_Pr_Detail
	public class Hr_Employee_Mapping_Pr_Detail : ObjectBase
    {
        #region Variable
        string _employee_id = string.Empty;
        string _pr_timekeepingtype = string.Empty;
        #endregion Variable

        #region Constructor
        /// <summary>
        /// Hr_Employee_Mapping_Pr_Detail
        /// </summary>
        /// <param name="garreriaMain"></param>
        /// <param name="employee_id"></param>
        /// <param name="pr_timekeepingtype"></param>
        public Hr_Employee_Mapping_Pr_Detail(GARRERIAMain garreriaMain, string employee_id, string pr_timekeepingtype)
            : base(garreriaMain, "Hr_Employee_Mapping_Pr")
        {
            // The id must be stored before LoadData runs, because the query reads _employee_id;
            // reversing these steps would send an empty id.
            _employee_id = employee_id;
            _pr_timekeepingtype = pr_timekeepingtype;
            LoadData();
            LoadFields();
        }

        /// <summary>
        /// Hr_Employee_Mapping_Pr_Detail
        /// </summary>
        /// <param name="ftsmain"></param>
        /// <param name="isempty"></param>
        public Hr_Employee_Mapping_Pr_Detail(GARRERIAMain ftsmain, bool isempty)
            : base(ftsmain, "Hr_Employee_Mapping_Pr")
        {
            // With isempty true no query runs, leaving an empty object whose Employee_Id stays an
            // empty string until it is set; AddNew would then stamp that empty value on new rows.
            if (!isempty)
            {
                LoadData();
            }
            LoadFields();
        }

        /// <summary>
        /// Hr_Employee_Mapping_Pr_Detail
        /// </summary>
        /// <param name="ftsmain"></param>
        /// <param name="ds"></param>
        public Hr_Employee_Mapping_Pr_Detail(GARRERIAMain ftsmain, DataSet ds)
            : base(ftsmain, "Hr_Employee_Mapping_Pr")
        {
            LoadFields();
        }
        #endregion Constructor

        #region Public Properties
        /// <summary>
        /// Get or set Pr_TimeKeepingType
        /// </summary>
        public string Pr_TimeKeepingType
        {
            get
            {
                return _pr_timekeepingtype;
            }
            set
            {
                _pr_timekeepingtype = value;
            }
        }

        /// <summary>
        /// Get or set Employee_Id
        /// </summary>
        public string Employee_Id
        {
            get
            {
                return _employee_id;
            }
            set
            {
                _employee_id = value;
            }
        }
        #endregion Public Properties

        #region Public Methods
        /// <summary>
        /// LoadFields
        /// </summary>
        public override void LoadFields()
        {
            #region Fields
            // A new list replaces any earlier one, so calling LoadFields again does not duplicate
            // the five field entries.
            base.FieldCollection = new List<FieldInfo>();
            base.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Employee_Id", System.Data.DbType.String, true));
            base.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Is_Sign", System.Data.DbType.Int32, true));
            base.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Pr_TimeKeepingType", System.Data.DbType.String, true));
            base.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "StAaffUpdate", System.Data.DbType.String, false));
            base.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Active", System.Data.DbType.Int32, true));
            #endregion Fields
        }

        /// <summary>
        /// LoadOtherDm
        /// </summary>
        public override void LoadOtherDm()
        {
            // IndexOf returns -1 when no table has that name, so the employee lookup is loaded
            // only once per DataSet, however often this runs.
            if (DataSet.Tables.IndexOf("SY_DM_Employee") < 0)
            {
                DataTable dt = GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "SY_DM_Employee", "HR_Employee", "Employee_Id");
            }

        }

        #endregion Public Methods

        #region Data Methods
        /// <summary>
        /// LoadData
        /// </summary>
        public override void LoadData()
        {
            string query = string.Empty;

            // Only @Employee_Id is bound below, and the stored _pr_timekeepingtype is never sent,
            // so the timekeeping type plays no part in which rows load.
            query = StringFormat.BindParameters("usp_loaddata_Hr_Employee_Mapping_Pr", GARRERIAMain.GetConnectionStringSmartWeb(), ConvertDataType.Load);

            System.Data.Common.DbCommand dbCommand = GARRERIAMain.DbMain.GetSqlStringCommand(query);
            GARRERIAMain.DbMain.AddInParameter(dbCommand, "@Employee_Id", DbType.String, _employee_id);


            // On a reload the existing rows are cleared first, so the refill does not mix earlier
            // rows with new ones; on the first load DataTable is still null and this step is
            // skipped.
            if (DataTable != null)
            {
                DataTable.Clear();
            }

            GARRERIAMain.DbMain.LoadDataSet(dbCommand, DataSet, TableName);
            // Re-reads the table from the DataSet so that DataTable points at the filled table,
            // which matters on the first load when it was null.
            DataTable = DataSet.Tables[TableName];
        }
        #endregion Data Methods

        #region Other methods
        /// <summary>
        /// AddNew
        /// </summary>
        /// <returns></returns>
        public override DataRow AddNew()
        {
            DataRow row = base.AddNew();
            // Ties each new row to the employee this object was built for, so callers need not set
            // the key themselves.
            row["Employee_Id"] = _employee_id;
            return row;
        }
        #endregion Other methods

    }

	#endregion Hr_Employee_Mapping_Pr_Detail
}
#endregion HRMBusiness
