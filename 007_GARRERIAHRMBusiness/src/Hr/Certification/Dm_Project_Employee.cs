/*
 * Loads an employee's project assignments into the shared DataSet under the DM_PROJECT_EMPLOYEE
 * name, and builds a certificate status report for one employee. The constructors decide whether
 * the field list and rows are loaded. LoadFields declares the columns the base class works with,
 * and LoadData or LoadEmptyData fill DataTable from a query that joins assignments to projects.
 * LoadEmptyData also calls LoadOtherDm, which adds project and employee lookup tables to the same
 * DataSet. LoadTableCerti is independent of the loaded rows: it reads qualification history,
 * certificate direction items and the employee's qualifications, and returns a new DataSet holding
 * a title table and a per-qualification status table.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Data;
using System.Data.Common;

using GARRERIA.Base.Classes;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Utilities;

namespace GARRERIA.HRMBusiness.HR.Certification
{
	public class Dm_Project_Employee : ObjectBase
	{
		/// <summary>
		/// Project filter that LoadData uses only in web mode; an empty value means no filter. The
		/// first constructor loads rows while it is still empty, so set it before calling LoadData
		/// again.
		/// </summary>
		public System.String PROJECT_ID = String.Empty;
		public Dm_Project_Employee(GARRERIA.Base.Systems.GARRERIAMain ftsmain) : base(ftsmain, "DM_PROJECT_EMPLOYEE")
		{
			LoadFields();
			LoadData();
		}

		/// <summary>
		/// When isEmpty is true, LoadData runs before LoadFields; when false, only the field list
		/// is built and no rows are read.
		/// </summary>
		public Dm_Project_Employee(GARRERIA.Base.Systems.GARRERIAMain ftsmain, bool isEmpty) : base(ftsmain, "DM_PROJECT_EMPLOYEE")
		{
			if(isEmpty == true)
			{
				LoadData();
			}
			
			LoadFields();
		}

        public Dm_Project_Employee(GARRERIA.Base.Systems.GARRERIAMain ftsmain, bool isEmpty, bool nodanhmuc) : base(ftsmain, "DM_PROJECT_EMPLOYEE", nodanhmuc)
        {
            if (isEmpty == true)
            {
                LoadData();
            }

            LoadFields();
        }

		public override void LoadFields()
		{
            FieldCollection = new List<FieldInfo>();
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "ID", DbType.String));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "EMPLOYEE_ID", DbType.String));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "STT", DbType.Int32));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "TITLE", DbType.String));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "DESCRIPTION", DbType.String));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "MEMBER_FROM_DATE", DbType.DateTime));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "MEMBER_TO_DATE", DbType.DateTime));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "NOTE", DbType.String));
			// STT is marked as excluded; in the select it is B.STT, taken from the joined
			// HR_PROJECT row rather than from the assignment itself.
			ExcludedFieldList = "STT";
		}

		public override void LoadOtherDm()
		{
            if (!this.NoDanhmuc)
            {
                // The IndexOf checks keep a repeated call from loading either lookup table a
                // second time into the DataSet.
                if (DataSet.Tables.IndexOf("HR_PROJECT") < 0)
                {
                    string sql = "SELECT ID , NAME , ORDERN AS STT FROM DM_PROJECT ";
                    GARRERIAMain.DbMain.LoadDataSet(GARRERIAMain.DbMain.GetSqlStringCommand(sql), DataSet, "HR_PROJECT");
                }
                if (DataSet.Tables.IndexOf("DM_EMPLOYEE") < 0)
                {
                    string strselect = "SELECT ID, NAME, DEPARTMENT_ID, POSITION_ID, POSITION_TYPE_ID FROM DM_EMPLOYEE ";
                    GARRERIAMain.DbMain.LoadDataSet(GARRERIAMain.DbMain.GetSqlStringCommand(strselect), this.DataSet, "DM_EMPLOYEE");
                }
            }
		}

		private string GetSelectAllString()
		{
			// The LEFT JOIN keeps assignments that have no matching HR_PROJECT row; their B
			// columns, including the STT sort column, come back null.
			string sqlString = "SELECT A.ID,A.PROJECT_ID,A.EMPLOYEE_ID,B.NAME, B.STT, B.DEPARTMENT_ID, B.POSITION_ID, B.POSITION_TYPE_ID ,A.TITLE,A.DESCRIPTION,A.MEMBER_FROM_DATE, A.MEMBER_TO_DATE,A.NOTE " +
									   "FROM HR_PROJECT_EMPLOYEE A  LEFT JOIN HR_PROJECT B  ON A.PROJECT_ID  = B.ID " +
                                       "Order By STT ";
			return sqlString;
		}

		public override void LoadEmptyData()
		{
			// The condition 1=0 matches no row, so the load brings back the column structure with
			// no data.
			string sqlString = CompleteScript.CompleteSelectScript(GetSelectAllString(), "1=0");
			DbCommand cmd = this.GARRERIAMain.DbMain.GetSqlStringCommand(sqlString);
			
			// Clearing first means the load does not leave earlier rows next to the new ones.
			if(this.DataTable != null) this.DataTable.Clear();

			this.GARRERIAMain.DbMain.LoadDataSet(cmd, this.DataSet, this.TableName);
			this.DataTable = this.DataSet.Tables[this.TableName];
			LoadOtherDm();
		}

		public override void LoadData()
		{
			DbCommand cmd = null;
			string sqlString = CompleteScript.CompleteSelectScript(GetSelectAllString(), "1 = 1 ");

			if (GARRERIAMain.IsWeb)
            {
				if (!String.IsNullOrEmpty(PROJECT_ID))
				{
					sqlString = CompleteScript.CompleteSelectScript(sqlString, " A.PROJECT_ID = @PROJECT_ID ");
				}

				cmd = GARRERIAMain.DbMain.GetSqlStringCommand(sqlString);
				// The parameter is added even when no project condition was appended, in which
				// case the SQL does not refer to it.
				GARRERIAMain.DbMain.AddInParameter(cmd, "PROJECT_ID", DbType.String, PROJECT_ID);

				if (this.DataTable != null) this.DataTable.Clear();

				this.GARRERIAMain.DbMain.LoadDataSet(cmd, this.DataSet, this.TableName);
				this.DataTable = this.DataSet.Tables[this.TableName];
			}
			else
			{			
			    // Outside web mode PROJECT_ID is ignored; 1 = 1 matches every row, so all
			    // assignments are loaded.
			    sqlString = CompleteScript.CompleteSelectScript(sqlString, "1 = 1 ");
			    cmd = GARRERIAMain.DbMain.GetSqlStringCommand(sqlString);

			    if (this.DataTable != null) this.DataTable.Clear();

			    this.GARRERIAMain.DbMain.LoadDataSet(cmd, this.DataSet, this.TableName);
            }
		}

		public DataSet LoadTableCerti(string Employee, string Certifica, DateTime dateEnd)
        {
			DataSet ds = new DataSet();

			string strHis = "SELECT * FROM dm_qualification_HISTORY WHERE EMPLOYEE_ID = @p0";
			DbCommand cmdHis = GARRERIAMain.DbMain.GetSqlStringCommand(strHis);
			GARRERIAMain.DbMain.AddInParameter(cmdHis, "p0", DbType.String, Employee);
			DataTable tableHis = GARRERIAMain.DbMain.LoadDataTable(cmdHis, "COMPLETE_HIS");

			string sql = "select property_id,type,data_string from dm_certificate_direction where direction_id = @p0";
			DbCommand cmd = GARRERIAMain.DbMain.GetSqlStringCommand(sql);
			GARRERIAMain.DbMain.AddInParameter(cmd, "p0", DbType.String, Certifica);
			DataTable table = GARRERIAMain.DbMain.LoadDataTable(cmd, "ITEM");

			string sqlT = "select * from dm_employee_qualification where employee_id = @p0";
			DbCommand cmdT = GARRERIAMain.DbMain.GetSqlStringCommand(sqlT);
			GARRERIAMain.DbMain.AddInParameter(cmdT, "p0", DbType.String, Employee);
			DataTable tableT = GARRERIAMain.DbMain.LoadDataTable(cmdT, "EMPLOYEE");
            
			// TableTitle is a copy of the direction items with an extra Value column set to empty
			// strings. When there is more than one row, Distinct with DataRowComparer removes rows
			// whose column values are all equal.
			DataTable newTable = table.Copy();
			newTable.Columns.Add("Value");
            foreach (DataRow dr in newTable.Rows)
            {
				dr["Value"] = "";
            }
			if (newTable.Rows.Count > 1 ) newTable = newTable.AsEnumerable().Distinct(DataRowComparer.Default).CopyToDataTable();
			newTable.TableName = "TableTitle";

			ds.Tables.Add(newTable);

			// Clone copies only the qualification schema, with no rows. Each added name must be
			// new, because DataColumnCollection rejects a repeated column name.
			DataTable newTableS = tableT.Clone();
			newTableS.TableName = "TableValueColumn";
			DataColumn newColumn = newTableS.Columns.Add("EMPLOYEE_QUALIFICATION_ID");
			DataColumn newColumn1 = newTableS.Columns.Contains("ID") ? newTableS.Columns["ID"] : newTableS.Columns.Add("ID");
			DataColumn newColumn3 = newTableS.Columns.Add("TYPE");
			DataColumn newColumn14 = newTableS.Columns.Add("STATUS");

			foreach (DataRow dr in table.Rows)
			{
				// Each direction item adds four columns, named from its TITLE (with TYPE and DATE
				// suffixes), TYPE_VALUE and STATUS_COLUMN values.
				DataColumn newCol = newTableS.Columns.Add(dr["TITLE"].ToString() + "TYPE");
				DataColumn newCol1 = newTableS.Columns.Add(dr["TYPE_VALUE"].ToString());
				DataColumn newCol2 = newTableS.Columns.Add(dr["STATUS_COLUMN"].ToString());
				DataColumn newCol11 = newTableS.Columns.Add(dr["TITLE"].ToString() + "DATE", System.Type.GetType("System.DateTime"));
			}

			DataColumn newColumn2 = newTableS.Columns.Add("PASS_STATUS");

			DateTime toDay = GARRERIA.Base.Utilities.Functions.GetDateTimeServer(GARRERIAMain);

			string Title = Certifica;
			char[] separators = new char[] { ';' };
			// Splitting on ';' always yields at least one part, so "A;B;C" gives 3 and "A" gives
			// 1. This count is the PASS_STATUS denominator.
			string[] certAPI = Title.Split(separators);

			foreach (DataRow dr in tableT.Rows)
			{
				int sta = 0;
				
				DataRow newDR = newTableS.NewRow();
				newDR["EMPLOYEE_ID"] = dr["EMPLOYEE_ID"].ToString();
				newDR["EMPLOYEE_QUALIFICATION_ID"] = dr["ID"].ToString();
				newDR["DESCRIPTION"] = dr["DESCRIPTION"].ToString();
				newDR["ID"] = dr["ID"].ToString();
				newDR["TYPE"] = 1;
				newDR["STATUS"] = 0;
				if (dr["DATE_COMPLETED"].ToString() != "")
				{
					DateTime Day = Convert.ToDateTime(dr["DATE_COMPLETED"]);
					// The value is whole years since completion, rounded with Math.Round's default
					// to-even rule. For example, 730 days gives 2, and 182.5 days gives 0.5, which
					// rounds to 0.
					newDR["TYPE"] = Math.Round(toDay.Subtract(Day).TotalDays / 365, 0);
				}
				if (dr["EXPIRES_DATE"].ToString() != "")
				{
					DateTime EDay = Convert.ToDateTime(dr["EXPIRES_DATE"]);
					// The value is years since expiry, so it is positive for a past expiry and
					// negative for a future one; an expiry 365 days ahead gives -1.
					newDR["STATUS"] = Math.Round(toDay.Subtract(EDay).TotalDays / 365, 0);
				}

                foreach (DataRow drT in table.Rows)
                {
					// Both history and qualifications were read for the same employee, so whether
					// an item matches depends mainly on its TITLE.
					List<DataRow> resultRow = tableHis.AsEnumerable().Where(r =>
					r.Field<string>("EMPLOYEE_ID") == dr["EMPLOYEE_ID"].ToString() &&
					r.Field<string>("TITLE") == drT["TITLE"].ToString()).ToList<DataRow>();

					if (resultRow.Count > 0)
					{
						var drHis = resultRow.CopyToDataTable().Rows[0];
						DateTime TDate = toDay.AddMonths(Convert.ToInt16(drT["BASIS"]) + 1);
						// sta counts the direction items that have history for this qualification
						// row.
						sta += 1;
						newDR[drT["TYPE_VALUE"].ToString()] = drT["TYPE_VALUE"].ToString();
						newDR[drT["TITLE"].ToString() + "TYPE"] = drHis["TITLE"].ToString();

                        if (drHis["TYPE"].ToString() != "")
                        {
							// The history TYPE value is read as a date. If dateEnd is on or before
							// it, the status is TYPE_VALUE; if BASIS is 0, the date is then
							// replaced by the year-999 value.
							if (dateEnd <= Convert.ToDateTime(drHis["TYPE"].ToString()))
							{

								newDR[drT["TITLE"].ToString() + "DATE"] = Convert.ToDateTime(drHis["TYPE"].ToString());
								newDR[drT["STATUS_COLUMN"].ToString()] = "TYPE_VALUE";
								if (Convert.ToInt16(drT["BASIS"]) == 0)
								{
									newDR[drT["TITLE"].ToString() + "DATE"] = new DateTime(999, 01, 01, 0, 0, 0, 0);
								}
								continue;
							}

							// A dateEnd after the history date gives TYPE_INDETAIL. Both branches
							// end with continue, so only history rows with an empty TYPE reach the
							// year-9999 date below.
							if (dateEnd > Convert.ToDateTime(drHis["TYPE"].ToString()))
							{
								newDR[drT["STATUS_COLUMN"].ToString()] = "TYPE_INDETAIL";
								newDR[drT["TITLE"].ToString() + "DATE"] = Convert.ToDateTime(drHis["TYPE"].ToString());
								continue;
							}
						}

						newDR[drT["TITLE"].ToString() + "DATE"] = new DateTime(9999, 01, 01, 0, 0, 0, 0);
					}
					else
					{
						// An item with no history is marked TYPE_ASSIGNNED and given the default
						// DateTime, January 1 of year 1.
						newDR[drT["STATUS_COLUMN"].ToString()] = "TYPE_ASSIGNNED";
						newDR[drT["TITLE"].ToString() + "TYPE"] = drT["TITLE"].ToString();
						newDR[drT["TYPE_VALUE"].ToString()] = drT["TYPE_VALUE"].ToString();

						DateTime smallDate = new DateTime();
						newDR[drT["TITLE"].ToString() + "DATE"] = smallDate;
					}

				}
				// PASS_STATUS is matched items divided by the number of ';' parts, times 100,
				// converted with rounding. For example, 1 match out of 3 parts gives 33.33, stored
				// as 33; 3 matches out of 2 parts gives 150.
				newDR["PASS_STATUS"] = certAPI.Count()!= 0 ? Convert.ToInt16((sta / Convert.ToDecimal(certAPI.Count())) * 100) : 0;
				newTableS.Rows.Add(newDR);
			}
			ds.Tables.Add(newTableS);

			return ds;
		}
	}
}
