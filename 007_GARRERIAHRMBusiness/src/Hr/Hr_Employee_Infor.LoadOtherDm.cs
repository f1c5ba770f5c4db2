/*
 * Loads the lookup tables an employee record needs into the object's shared DataSet, and checks
 * whether an employee ID already exists. LoadOtherDm adds each table only when the DataSet lacks
 * one of that name, so repeated calls keep what is already there. RefreshDm calls the same loaders
 * again without any check. Every load goes through GARRERIAMain's TableManager or DbMain and
 * receives this.DataSet plus a table name. The overload taking a table name serves one extra table
 * on request, and Check_Employee_ID runs a parameterized scalar query against the object's own
 * table.
 */
using System;
using System.Data;
using System.Data.Common;
using GARRERIA.ShareBusiness.HR;

namespace GARRERIA.HRMBusiness.HR
{
    public partial class Hr_Employee_Infor : GARRERIA.Base.Classes.ObjectBase
    {
        /// <summary>
        /// The whole body is skipped when NoDanhmuc is true, leaving the DataSet unchanged.
        /// Otherwise each table below is loaded only when IndexOf returns -1 for its name, so a
        /// table already present, whether loaded here earlier or by other code, is not loaded again
        /// by this method.
        /// </summary>
        public override void LoadOtherDm()
        {
            if (!this.NoDanhmuc)
            {
                if (this.DataSet.Tables.IndexOf("Dm_Quocgia")<0)
                {
                    // The presence check looks for Dm_Quocgia, the first name argument, not the
                    // second Hrlc_Dm_Quocgia name. The loader must register the table under the
                    // first name for the check to prevent a repeat load; the same holds for the
                    // other two-name calls below.
                    DataTable dm_quocgia = this.GARRERIAMain.TableManager.LoadLocalizedTable(this.DataSet, "Dm_Quocgia", "Hrlc_Dm_Quocgia", "All_View");
                }
                if (this.DataSet.Tables.IndexOf("Dmkv") < 0)
                {
                    DataTable dmkv = this.GARRERIAMain.TableManager.LoadTableByFilter(this.DataSet, "Dmkv", "All_View");
                }
                if (this.DataSet.Tables.IndexOf("Hr_Chungchi") < 0)
                {
                    DataTable hr_chungchi = this.GARRERIAMain.TableManager.LoadTableByFilter(this.DataSet, "Hr_Chungchi", "All_View");
                }
                if (this.DataSet.Tables.IndexOf("Hr_Bank") < 0)
                {
                    DataTable hr_bank = this.GARRERIAMain.TableManager.LoadTableByFilter(this.DataSet, "Hr_Bank", "All_View");
                }
                if (this.DataSet.Tables.IndexOf("Hr_Chucdanh") < 0)
                {
                    DataTable hr_chucdanh = this.GARRERIAMain.TableManager.LoadLocalizedTable(this.DataSet, "Hr_Chucdanh", "Dm_Position", "All_View");
                }
                if (this.DataSet.Tables.IndexOf("Hr_Chucvu") < 0)
                {
                    DataTable hr_chucVu = this.GARRERIAMain.TableManager.LoadLocalizedTable(this.DataSet, "Hr_Chucvu", "Dm_Positionlevel", "All_View");
                }
                if (this.DataSet.Tables.IndexOf("Hr_Congtytrinhdo") < 0)
                {
                    DataTable hr_congtytrinhdo = this.GARRERIAMain.TableManager.LoadLocalizedTable(this.DataSet, "Hr_Congtytrinhdo", "Dm_Trinhdo_Congty", "All_View");
                }
                if (this.DataSet.Tables.IndexOf("Hr_Dissolve_Type") < 0)
                {
                    DataTable hr_dissolve_Type = this.GARRERIAMain.TableManager.LoadTableByFilter(this.DataSet, "Hr_Dissolve_Type", "All_View");
                }
                if (this.DataSet.Tables.IndexOf("Hr_Education") < 0)
                {
                    DataTable hr_Education = this.GARRERIAMain.TableManager.LoadTableByFilter(this.DataSet, "Hr_Education", "All_View");
                }
                if (this.DataSet.Tables.IndexOf("Hr_Employee_Type") < 0)
                {
                    DataTable hr_Employee_Type = this.GARRERIAMain.TableManager.LoadTableByFilter(this.DataSet, "Hr_Employee_Type", "All_View");
                }
                if (this.DataSet.Tables.IndexOf("Hr_Languagelevel") < 0)
                {
                    DataTable hr_LanguageLevel = this.GARRERIAMain.TableManager.LoadTableByFilter(this.DataSet, "Hr_Languagelevel", "All_View");
                }
                if (this.DataSet.Tables.IndexOf("Hr_Insurance_Work_History") < 0)
                {
                    // A fixed reason text goes in as the last argument of LoadTableByCommand, with
                    // an empty second argument. The pregnancy-history block below uses the same
                    // call with a different reason text.
                    string reason = "Nghỉ ốm";
                    DataTable Hr_Insurance_Work_History = this.GARRERIAMain.TableManager.LoadTableByCommand(this.DataSet, "Hr_Insurance_Work_History", "", "All_View", reason);
                }
                if (this.DataSet.Tables.IndexOf("Hr_Insurance_Pregnancy_History") < 0)
                {
                    string reason = "Chế độ thai sản";
                    DataTable Hr_Insurance_Pregnancy_History = this.GARRERIAMain.TableManager.LoadTableByCommand(this.DataSet, "Hr_Insurance_Pregnancy_History", "", "All_View", reason);
                }
                if (this.DataSet.Tables.IndexOf("Hr_Nghenghiep") < 0)
                {
                    // Here the second name argument is empty, unlike the Dm_Quocgia or Hr_Chucdanh
                    // calls above.
                    DataTable Hr_Nghenghiep = this.GARRERIAMain.TableManager.LoadLocalizedTable(this.DataSet, "Hr_Nghenghiep", "", "All_View");
                }
                if (this.DataSet.Tables.IndexOf("Hr_Nghesatthach") < 0)
                {
                    DataTable Hr_Nghesatthach = this.GARRERIAMain.TableManager.LoadLocalizedTable(this.DataSet, "Hr_Nghesatthach", "", "All_View");
                }
                if (this.DataSet.Tables.IndexOf("Hr_Employee_Sex") < 0)
                {
                    // Unlike the other entries, this table is built by Hr_Employee_Sex.Dm_Sex and
                    // added directly. Tables.Add throws if the DataSet already holds a table with
                    // that name, which the IndexOf check rules out.
                    this.DataSet.Tables.Add(Hr_Employee_Sex.Dm_Sex(this.GARRERIAMain));
                }
                if (this.DataSet.Tables.IndexOf("Hr_Incur_History") < 0)
                {
                    DataTable Hr_Incur_History = this.GARRERIAMain.TableManager.LoadLocalizedTable(this.DataSet, "Hr_Incur_History", "", "All_View");
                }
                if (this.DataSet.Tables.IndexOf("Hr_Insurance_History") < 0)
                {
                    DataTable Hr_Insurance_History = this.GARRERIAMain.TableManager.LoadLocalizedTable(this.DataSet, "Hr_Insurance_History", "", "All_View");
                }
                if (this.DataSet.Tables.IndexOf("Hr_Thuhuong") < 0)
                {
                    DataTable Hr_Thuhuong = this.GARRERIAMain.TableManager.LoadLocalizedTable(this.DataSet, "Hr_Thuhuong", "", "All_View");
                }
                if (this.DataSet.Tables.IndexOf("Hr_Position_Grade") < 0)
                {
                    DataTable Hr_Position_Grade = this.GARRERIAMain.TableManager.LoadLocalizedTable(this.DataSet, "Hr_Position_Grade", "", "All_View");
                }
            }
        }

		/// <summary>
		/// Only Hrlc_Data_Source is handled, and the name comparison ignores case, so
		/// hrlc_data_source also matches. Any other name returns without loading anything.
		/// </summary>
		public override void LoadOtherDm(string table_name)
		{
			if (string.Compare(table_name, "Hrlc_Data_Source", true) == 0)
			{
				if (this.DataSet.Tables.IndexOf("Hrlc_Data_Source") < 0)
				{
					// The NOLOCK table hint lets SQL Server read without taking shared locks, so
					// rows from uncommitted transactions may appear in the result.
					string cmdData = @"SELECT * FROM Hrlc_Data_Source (NOLOCK)";
					DbCommand cmd = this.GARRERIAMain.DbMain.GetSqlStringCommand(cmdData);
					// LoadDataSet fills this.DataSet under the name Hrlc_Data_Source, which is the
					// name the check above looks for.
					this.GARRERIAMain.DbMain.LoadDataSet(cmd, this.DataSet, "Hrlc_Data_Source");
				}
			}
		}

        /// <summary>
        /// Calls the loaders for eleven tables with no presence checks and regardless of NoDanhmuc.
        /// Dmkv and Hr_Languagelevel go through LoadLocalizedTable here, while LoadOtherDm loads
        /// them with LoadTableByFilter. The insurance histories and the tables after them in
        /// LoadOtherDm are not called here.
        /// </summary>
        public override void RefreshDm()
        {
            DataTable dm_quocgia = this.GARRERIAMain.TableManager.LoadLocalizedTable(this.DataSet, "Dm_Quocgia", "Hrlc_Dm_Quocgia", "All_View");
            DataTable dmkv = this.GARRERIAMain.TableManager.LoadLocalizedTable(this.DataSet, "Dmkv", "Htc_Dmkv", "All_View");
            DataTable hrChungchi = this.GARRERIAMain.TableManager.LoadTableByFilter(this.DataSet, "Hr_Chungchi", "All_View");
            DataTable hrBank = this.GARRERIAMain.TableManager.LoadTableByFilter(this.DataSet, "Hr_Bank", "All_View");
            DataTable hr_chucdanh = this.GARRERIAMain.TableManager.LoadLocalizedTable(this.DataSet, "Hr_Chucdanh", "Dm_Position", "All_View");
            DataTable hr_chucVu = this.GARRERIAMain.TableManager.LoadLocalizedTable(this.DataSet, "Hr_Chucvu", "Dm_Positionlevel", "All_View");
            DataTable hr_congtytrinhdo = this.GARRERIAMain.TableManager.LoadLocalizedTable(this.DataSet, "Hr_Congtytrinhdo", "Dm_Trinhdo_Congty", "All_View");
            DataTable hr_dissolve_Type = this.GARRERIAMain.TableManager.LoadTableByFilter(this.DataSet, "Hr_Dissolve_Type", "All_View");
            DataTable hr_Education = this.GARRERIAMain.TableManager.LoadTableByFilter(this.DataSet, "Hr_Education", "All_View");
            DataTable hr_Employee_Type = this.GARRERIAMain.TableManager.LoadTableByFilter(this.DataSet, "Hr_Employee_Type", "All_View");
            DataTable hr_LanguageLevel = this.GARRERIAMain.TableManager.LoadLocalizedTable(this.DataSet, "Hr_Languagelevel", "", "All_View");
        }

        /// <summary>
        /// Returns true when the query yields a first column of the first row that is neither null
        /// nor DBNull. ExecuteScalar returns null when no row matches, which gives false. A
        /// matching row whose first column is DBNull also gives false.
        /// </summary>
        public bool Check_Employee_ID(string pEmployee_ID)
        {
            // TableName is formatted in as the FROM source while the column is qualified as
            // Hr_Employee, so that name must resolve in the FROM clause. TimHR_ID is appended as
            // raw SQL after the condition, so it has to be empty or text that continues the WHERE
            // clause, such as an AND term.
            string cmdData = string.Format(@"SELECT * FROM {0} WHERE 
                                              Hr_Employee.Employee_ID = @Employee_ID
                                              {1}", this.TableName, this.GARRERIAMain.TimHR_ID);
            DbCommand cmd = this.GARRERIAMain.DbMain.GetSqlStringCommand(cmdData);
            // The ID travels as a parameter rather than being formatted into the SQL text.
            this.GARRERIAMain.DbMain.AddInParameter(cmd, "Employee_ID", DbType.String, pEmployee_ID);
            object o = this.GARRERIAMain.DbMain.ExecuteScalar(cmd);
            if ((o != null) && (o != System.DBNull.Value))
            {
                return true;
            }
            return false;
        }

    }
}
