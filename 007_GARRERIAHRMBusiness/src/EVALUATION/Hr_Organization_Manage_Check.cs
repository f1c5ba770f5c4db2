/*
 * Loads an organization tree into a DataTable keyed by Org_Id, in one of two shapes chosen by
 * pOrg_Id. If pOrg_Id is set, the table holds the child units of that unit, each joined with its
 * assigned employee, position and branch, and '#' fills any missing value. Otherwise it holds
 * every unit whose Org_Path is under seven characters, with '#' in all those columns. Both paths
 * then append five-character-path units that the first query did not return. Saves log deletions
 * and edits before the base update, and a static helper builds a quoted list of employee IDs.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using System.Runtime.Serialization.Formatters.Binary;
using GARRERIA.Base.Systems;
using DevExpress.Xpo;
using GARRERIA.Base.Classes;
using GARRERIA.Tools;
using GARRERIA.Base.Business;
using GARRERIA.Base.Security;
using System.Windows.Forms;
using GARRERIA.HRMBusiness.HR;
using System.Linq;

namespace GARRERIA.HRMBusiness.EVALUATION
{
    public partial class Hr_Organization_Manage_Check: ObjectBase
    {

		#region [ Fields & Data ]
        /// <summary>
        /// An empty value selects the all-units query in LoadData and a non-empty one selects the
        /// child-unit query; it must not be null, because LoadData reads its Length.
        /// </summary>
        public string pOrg_Id = System.String.Empty;
		#endregion

		#region [ Constructors, Destructors ]
        /// <summary>
        /// When isempty is true no rows are loaded, but fields are still registered; here data is
        /// loaded before fields, unlike the DataSet overload.
        /// </summary>
        public Hr_Organization_Manage_Check(GARRERIAMain ftsmain, Boolean isempty) : base(ftsmain, FRTSRTableCollection.Hr_Organization_Manage_Check)
        {
            if (isempty == false)
            {
                LoadData();
            }
            LoadFields();
        }

        public Hr_Organization_Manage_Check(GARRERIAMain ftsmain, String org_id) : base(ftsmain, FRTSRTableCollection.Hr_Organization_Manage_Check)
        {
            pOrg_Id = org_id;
            LoadData();
            LoadFields();
        }

        /// <summary>
        /// With a caller-supplied DataSet, fields are registered first and LoadData then fills that
        /// DataSet's table named TableName.
        /// </summary>
        public Hr_Organization_Manage_Check(GARRERIAMain ftsmain, DataSet ds, String org_id) : base(ftsmain, ds, FRTSRTableCollection.Hr_Organization_Manage_Check)
        {
            pOrg_Id = org_id;
            LoadFields();
            LoadData();
        }
		#endregion

		#region [ Properties, Indexers ]
        public String Org_Id
        {
            set { pOrg_Id = value; }
            get { return pOrg_Id; }
        }

        #endregion

        #region [ Methods ]
        /// <summary>
        /// Registers eleven string fields, matching the eleven columns that both LoadData queries
        /// return.
        /// </summary>
        public override void LoadFields()
        {
            this.FieldCollection = new List<FieldInfo>();
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, FRTFRTable.Org_Id, DbType.String, true));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, FRTFRTable.Org_Path, DbType.String, true));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, FRTFRTable.Org_Lv, DbType.String, true));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, FRTFRTable.Org_Parent, DbType.String, true));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, FRTFRTable.M_Organizational_Unit_Code, DbType.String, true));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, FRTFRTable.Employee_ID, DbType.String, true));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, FRTFRTable.Employee_Name, DbType.String, true));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, FRTFRTable.Position_ID, DbType.String, true));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, FRTFRTable.Position_Name, DbType.String, true));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, FRTFRTable.Branch_ID, DbType.String, true));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, FRTFRTable.Branch_Name, DbType.String, true));
            // ExcludedFieldList is one comma-joined string holding the table name and the system
            // key field.
            ExcludedFieldList = FRTSRTable.Hr_Organization_Manage_Check + "," +
                                FieldManager.SysKey;
        }
        /// <summary>
        /// Only one of the two security members is set, depending on which security scheme
        /// GARRERIAMain has enabled.
        /// </summary>
        public override void SetRole()
        {
            if (GARRERIAMain.IsCheckSecurityNew)
            {
                mMIRORIAFunction = MIRORIAFunctionCollection.CRUD_HR_ORGANIZATION_MANAGE_CHECK;
            }
            else
            {
                GARRERIAFunction = GARRERIAFunctionCollection.HR_ORGANIZATION_MANAGE_CHECK;
            }
        }

        public override void LoadData()
        {
            string sqlStr = string.Empty;
            DbCommand cmd = DbCommand_Empty;

            if (pOrg_Id.Length > 0)
            {
                // c and d read the same position table, joined on unit and on the same employee
                // (nulls compared as '#'), so d supplies the position for c's employee. The filter
                // on h keeps units with no assignment, where h is null, isnull gives '' and the
                // length 0 is below 7, and it keeps assigned units whose Org_Path is under seven
                // characters. A unit with several assigned employees produces one row per
                // employee.
                sqlStr = @"
select 
	a.Org_Id, 
	a.Org_Path, 
	a.Org_Lv, 
	a.Org_Parent,
	isnull(c.Compose_CV_ID, '#') as M_Organizational_Unit_Code,
	isnull(c.employee_id, '#') as Employee_ID,
	isnull(e.Employee_Name, '#') as Employee_Name,
	isnull(d.position_ID, '#') as Position_ID,
	isnull(f.position_Name, '#') as Position_Name,
	isnull(e.Branch_ID, '#') as Branch_ID,
	isnull(g.BranchName, '#') as Branch_Name
from 
	viewListChildOrganization(@Org_Id) as a 
	left join Hr_Organization_Manage_Check as b on a.Org_Id = b.Org_Id
	left join Hr_Compose_CV_Position as c on a.Org_Id = c.Org_Id
	left join Hr_Compose_CV_Position as d on a.Org_Id = d.Org_Id AND isnull(c.Employee_ID, '#') = isnull(d.Employee_ID, '#')
	left join viewGetEmployee as e on e.employee_id = isnull(c.Employee_ID, '#')
	left join viewget_Hr_Organization as h on h.Org_Id = c.Org_Id
	left join Dm_HR_Position as f on d.Position_ID = f.Position_ID
	left join Dm_Branch as g on e.Branch_ID = g.Branch_ID
where
    (len(isnull(h.Org_Path, '')) < 7)
";
                cmd = GARRERIAMain.DbMain.GetSqlStringCommand(sqlStr);
                GARRERIAMain.DbMain.AddInParameter(cmd, FRTFRTable.Org_Id, DbType.String, pOrg_Id);    
            }
            else
            {
                sqlStr = @"
select
			Org_Id,
			Org_Path ,
			Org_Lv,
			Org_Parent ,
			'#' as M_Organizational_Unit_Code,
			'#' as Employee_ID,
			'#' as Employee_Name,
			'#' as Position_ID,
			'#' as Position_Name,
			'#' as Branch_ID,
			'#' as Branch_Name
		from 
			viewget_Hr_Organization as a 
		where
			(
				len(isnull(a.Org_Path, '')) < 7
			)
";
                cmd = GARRERIAMain.DbMain.GetSqlStringCommand(sqlStr);
            }
            
            // Clearing first keeps a reload from mixing new results with rows from an earlier load
            // into the same DataSet table.
            if (DataTable != null)
            {
                DataTable.Clear();
            }
            GARRERIAMain.DbMain.LoadDataSet(cmd, DataSet, TableName);
            DataTable = DataSet.Tables[this.TableName];
            // The key on Org_Id is what lets Rows.Find below test whether a unit is already
            // present.
            DataTable.PrimaryKey = new DataColumn[] { DataTable.Columns[FRTFRTable.Org_Id] };

            int rowCount = DataTable.Rows.Count;
            // Selects units whose Org_Path is exactly five characters, with a non-empty Org_Id and
            // a parent.
            sqlStr = @"SELECT Org_Id, Org_Path, Org_Parent, Org_Lv from viewget_Hr_Organization WHERE LEN(Org_Path) = 5 and Org_Id != '' and Org_Parent is not null";
            cmd = GARRERIAMain.DbMain.GetSqlStringCommand(sqlStr);
            DataTable tbl = GARRERIAMain.DbMain.LoadDataTable(cmd, FRTSRTable.Hr_Organization);
            foreach (DataRow dr in tbl.Rows)
            {
                // For example, a five-character unit that lies outside the requested subtree is
                // missing from the first result and gets added here. Only id, path and parent are
                // copied, so its other columns stay DBNull instead of '#', and Org_Lv is left
                // unset even though it is selected.
                if (DataTable.Rows.Find(new object[] { dr[FRTFRTable.Org_Id] }) == null)
                {
                    DataRow new_Row = AddNew();
                    new_Row[FRTFRTable.Org_Id] = dr[FRTFRTable.Org_Id];
                    new_Row[FRTFRTable.Org_Path] = dr[FRTFRTable.Org_Path];
                    new_Row[FRTFRTable.Org_Parent] = dr[FRTFRTable.Org_Parent];
                    new_Row.EndEdit();
                }                
            }
        }

        public override void LoadEmptyData()
        {
            // The always-false condition returns no rows but still gives the table its column
            // schema.
            string sqlStr = @"SELECT * FROM " + this.TableName + " WHERE (1 != 1)";
            DbCommand cmd = GARRERIAMain.DbMain.GetSqlStringCommand(sqlStr);
            GARRERIAMain.DbMain.LoadDataSet(cmd, DataSet, TableName);
            DataTable = DataSet.Tables[this.TableName];
            DataTable.PrimaryKey = new DataColumn[] { DataTable.Columns[FRTFRTable.Org_Id] };
            LoadOtherDm();
        }

        public override void LoadOtherDm()
        {
            // Each lookup table is loaded only when the DataSet has none of that name, so repeated
            // calls add no duplicates. Employees whose status equals the configured default status
            // are left out.
            if (DataSet.Tables.IndexOf(FRTSRTable.Hr_Employee) < 0)
            {
                string sqlEmployeeStr = @"SELECT * FROM " + FRTSRTable.Hr_Employee + " WHERE " + FRTFRTable.Employee_Status + "<>'" + Hr_Default_Values.GetEmployee_Status_Default(GARRERIAMain) + "'";
                DataTable tblEmployee = GARRERIAMain.TableManager.LoadTableByFilter(DataSet, FRTSRTable.Hr_Employee, sqlEmployeeStr);
            }
            if (DataSet.Tables.IndexOf(FRTSRTable.Hr_Organization) < 0)
            {
                // A copy is added so that edits in this DataSet do not change the shared
                // organization table on GARRERIAMain.
                DataSet.Tables.Add(GARRERIAMain.TablePr_Hr_Organization.Copy());                
            }
        }

        public override void RefreshDm()
        {
        }

        public override DataRow AddNew()
        {
            return base.AddNew();
        }

        public override void UpdateData()
        {
            // Logging runs before the base save, while row states and Original values still
            // describe the pending changes.
            LogChanges();
            base.UpdateData();
        }

        private void LogChanges()
        {
            if (this.DataTable.Rows.Count > 0)
            {
                foreach (DataRow r in this.DataTable.Rows)
                {
                    // Rows that IsValidRow rejects are logged as deletions from their Original
                    // values, and continue keeps them out of the edit check. Only Modified rows
                    // are logged as edits; added rows get no entry.
                    if (!this.IsValidRow(r))
                    {
                        Logging.Log(this.GARRERIAMain, ActionType.DELETE, new string[] { this.TableName, FRTFRTable.Org_Id, r[FRTFRTable.Org_Id, DataRowVersion.Original].ToString(), FRTFRTable.Employee_ID, r[FRTFRTable.Employee_ID, DataRowVersion.Original].ToString(), FRTFRTable.Position_ID, r[FRTFRTable.Position_ID, DataRowVersion.Original].ToString() }, false);
                        continue;
                    }
                    if (r.RowState == DataRowState.Modified)
                    {
                        Logging.Log(this.GARRERIAMain, ActionType.EDIT, new string[] { this.TableName, FRTFRTable.Org_Id, r[FRTFRTable.Org_Id, DataRowVersion.Current].ToString(), FRTFRTable.Employee_ID, r[FRTFRTable.Employee_ID, DataRowVersion.Current].ToString(), FRTFRTable.Position_ID, r[FRTFRTable.Position_ID, DataRowVersion.Current].ToString() }, false);
                    }
                }
            }
        }

        /// <summary>
        /// Returns employee IDs as a single-quoted, comma-separated string such as 'E1','E2'. It
        /// returns just the caller's own quoted ID when no child units match and the employee has a
        /// position record, and an empty string otherwise.
        /// </summary>
        public static String GetList_Employee_ID_Evaluation(GARRERIAMain ftsmain, String employee_id)
        {
            String retvalue = string.Empty;

            string sqlStr = string.Empty;

            // Every child of the employee's unit is matched against Org_Path. If the unit has no
            // child, the LIKE matches nothing, and the fallback branch runs.
            sqlStr = @"
select o.Org_Id from Hr_Organization as o
where exists (
 select 1
 from viewget_Hr_Organization as ch
 where ch.org_Parent = (select Org_Id from viewgetPositionbyEmployeeID where Employee_ID = @Employee_ID)
 and o.Org_Path like ch.Org_Id + '%'
)";
            DbCommand cmd = ftsmain.DbMain.GetSqlStringCommand(sqlStr);
            ftsmain.DbMain.AddInParameter(cmd, FRTFRTable.Employee_ID, DbType.String, employee_id);

            DataTable tblEmployee = ftsmain.DbMain.LoadDataTable(cmd, FRTSRTableCollection.Hr_Organization_Manage_Check);
            // tblEmployee holds Org_Ids here, not employees; any row means the employee's unit has
            // children to search under.
            if (tblEmployee != null && tblEmployee.Rows.Count >= 1)
            {
                foreach (DataRow r in tblEmployee.Rows)
                {
                    // The returned value is used as a LIKE prefix, so every unit whose Org_Path
                    // starts with it is included.
                    String org_path = Dm_HR_Organization.GetChildOrganization_HR(ftsmain, r[FRTFRTable.Org_Id].ToString());
                    sqlStr = @"with cte as 
(
select Org_Id
from Hr_Organization 
where Org_Path like @Org_Path + '%'
union
select Org_Id
from Hr_Organization
where Org_Id = @Employee_ID
)
Select Employee_ID from Hr_Compose_CV_Position where org_ID in (Select Org_ID from cte)";

                    cmd = ftsmain.DbMain.GetSqlStringCommand(sqlStr);
                    ftsmain.DbMain.AddInParameter(cmd, FRTFRTable.Employee_ID, DbType.String, employee_id);
                    ftsmain.DbMain.AddInParameter(cmd, FRTFRTable.Org_Path, DbType.String, org_path);
                    DataTable tbl = ftsmain.DbMain.LoadDataTable(cmd, FRTSRTableCollection.Hr_Employee_Manage_Check);
                    // IDs are appended without removing duplicates, so an employee reached through
                    // more than one matched unit appears more than once.
                    foreach (DataRow r1 in tbl.Rows)
                    {
                        retvalue += "'" + r1[FRTFRTable.Employee_ID].ToString() + "',";
                    }
                }

                // Drops the trailing comma: "'E1','E2'," becomes "'E1','E2'". If no employees were
                // found, the string stays empty.
                if (retvalue.Length > 0)
                {
                    retvalue = retvalue.Substring(0, retvalue.Length - 1);
                }
            }
            else
            {
                // Employee_ID <> '' stops an empty argument from matching blank position records.
                sqlStr = "SELECT * FROM " + FRTSRTableCollection.Hr_Compose_CV_Position + " WHERE (Employee_ID <> '') AND (Employee_ID = @Employee_ID)";
                cmd = ftsmain.DbMain.GetSqlStringCommand(sqlStr);
                ftsmain.DbMain.AddInParameter(cmd, FRTFRTable.Employee_ID, DbType.String, employee_id);
                DataTable tblCheck = ftsmain.DbMain.LoadDataTable(cmd, FRTSRTableCollection.Hr_Employee_Manage_Check);
                if (tblCheck != null && tblCheck.Rows.Count > 0)
                {
                    retvalue = "'" + employee_id + "'";
                }
                else
                {
                    retvalue = string.Empty;
                }
            }

            return retvalue;
        }
        #endregion
    }
}
