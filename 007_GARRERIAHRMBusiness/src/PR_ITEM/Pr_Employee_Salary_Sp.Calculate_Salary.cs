/*
 * Reads payroll lookups and, for each loaded employee salary row, fills a companion "_TEXT" column
 * for every salary item before handing the row to ColumnValueChange. GetContract_Is_Official
 * queries the database directly, while IsNightShift and Calculate_Salary work on tables already
 * held in DataSet. Calculate_Salary needs the Pr_Salary_Item table loaded and a master column
 * named after each item code.
 */
using System;

using System.Data;
using System.Data.Common;
using System.Data.OleDb;
using System.Data.SqlClient;
using System.Windows.Forms;

using GARRERIA.Base.Systems;
using GARRERIA.Base.Utilities;
using GARRERIA.Base.Classes;
using GARRERIA.Tools;



namespace GARRERIA.HRMBusiness.PR_ITEM
{
    public partial class Pr_Employee_Salary_Sp : ObjectBase
    {
        /// <summary>
        /// Returns false when no contract type row matches, because ExecuteScalar then gives null,
        /// or when Is_Official is DBNull; otherwise it returns the stored value converted to bool.
        /// </summary>
        public bool GetContract_Is_Official(string contract_type_id)
        {
            string strSQLCommand = Functions.BuildString("SELECT ", "Is_Official", " FROM ", GARRERIAMain.TablePrefix, "Pr_Contract_Type WHERE ", "Contract_Type_ID", " = @", "Contract_Type_ID");
            DbCommand cmd = GARRERIAMain.DbMain.GetSqlStringCommand(strSQLCommand);
            GARRERIAMain.DbMain.AddInParameter(cmd, "Contract_Type_ID", DbType.String, contract_type_id);
            object objValue = GARRERIAMain.DbMain.ExecuteScalar(cmd);
            if (objValue != null)
            {
                if (objValue != DBNull.Value)
                {
                    return Convert.ToBoolean(objValue);
                }
            }
            return false;
        }

        public bool IsNightShift(string shiftId)
        {
            // Rows.Find needs a primary key on Pr_Work_Shift; an unknown shift ID yields null, and
            // the method returns false.
            DataRow shiftRow = DataSet.Tables["Pr_Work_Shift"].Rows.Find(shiftId);
            if (shiftRow != null)
            {
                if (Convert.ToBoolean(shiftRow["Is_Night_Shift"]))
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// An empty employee_id processes every non-deleted master row; otherwise only rows whose
        /// Employee_ID matches are processed. The first exception returns false with a message, and
        /// rows already processed keep their changes.
        /// </summary>
        public bool Calculate_Salary(string employee_id, ref string error)
        {
            error = string.Empty;
            try
            {
                foreach (DataRow drMaster in DataTable.Rows)
                {
                    if (drMaster.RowState != DataRowState.Deleted)
                    {

                        // Holds the current employee ID so that, if an exception follows, the
                        // catch reports which employee failed.
                        error = drMaster["Employee_ID"].ToString();
                        if (string.Empty == employee_id || employee_id == drMaster["Employee_ID"].ToString())
                        {
                            foreach (DataRow drItem in DataSet.Tables["Pr_Salary_Item"].Rows)
                            {
                                string item_code = drItem["Item_Code"].ToString();
                                // Each salary item code names a master column; a DBNull there
                                // makes Convert.ToDecimal throw, which ends the run through the
                                // catch.
                                decimal df = Convert.ToDecimal(drMaster[item_code]);
                                if (decimal.Zero != df)
                                {
                                    //Find Order No
                                    decimal ordNo = GetPriceStepItem(item_code, drMaster["Employee_ID"].ToString());
                                    drMaster[Functions.BuildString(item_code, "_TEXT")] = ordNo;
                                }
                                else
                                {
                                    // Zero-valued items skip the GetPriceStepItem lookup and store
                                    // 0.
                                    drMaster[Functions.BuildString(item_code, "_TEXT")] = 0;
                                }
                            }
                            //Call column change column salary grade
                            ColumnValueChange(drMaster);
                        }
                    }
                }
                // Clears the employee ID left over from the loop, so a successful run returns an
                // empty error.
                error = string.Empty;
                return true;
            }
            catch (Exception ex)
            {
                error = error + "<br/>" + ex.Message;
                return false;
            }
        }
    }
}
