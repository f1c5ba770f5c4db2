/*
 * Loads three related sets of timekeeping rows for a date range into the object's shared DataSet.
 * Each set is loaded the same way: SQL is assembled from stored constant fragments, the chosen
 * table name is put into it, date and reason parameters are bound, any existing table of that name
 * is cleared, the rows are reloaded, and a primary key is set. The three loads run in a fixed
 * order inside one method. A non-empty filter switches every query to an alternate template that
 * has the filter text spliced in.
 */
using GARRERIA.Base.Classes;
using GARRERIA.Base.Forms;
using GARRERIA.Base.Systems;
using GARRERIA.HRMBusiness.Common;
using GARRERIA.HRMBusiness.HR;
using GARRERIA.ShareBusiness.Common;
using GARRERIA.ShareBusiness.HR;
using GARRERIA.Tools;
using System;
using System.Data;
using System.Data.Common;
using System.Windows.Forms;
using Dm_Hr_Leave_Reason = GARRERIA.HRMBusiness.HR.Dm_Hr_Leave_Reason;
namespace GARRERIA.HRMBusiness.PR
{
    /// <summary>
    /// Summary description for Pr_Employee_Salary_Eva_NS
    /// </summary>
    public partial class Pr_Employee_Salary_Eva_NS : ObjectBase
    {
        #region 用户方法：查看，检查，预处理，计算 USER METHOD
        /// <summary>
        /// Returns early without touching any table while Is_lock is set. Otherwise it loads the
        /// three tables in sequence and returns a result computed from ct. The fromDate and toDate
        /// values are bound to every query.
        /// </summary>
        private bool LoadTimeKeepingData(string tableName,DateTime fromDate,DateTime toDate,string filter)
        {
            try
            {
				if (Is_lock) 
				{
					// The locked result is whether ct(270400) is nonzero; tables keep whatever
					// rows they already hold.
					return ct(270400) != 0;
				}

				// A null or empty table name falls back to a constant default, so each later
				// Replace call has a name to work with.
				if (Utils.IsNothing(tableName,string.Empty))
				{
					tableName=Utils.GetConst(181665);
				}
				// This rewrite happens before any SQL is built, so all three queries use the
				// altered table name when the filter is longer than ct(270404).
				if (filter.Length>ct(270404))
				{
					tableName=tableName.Replace(Utils.GetConst(2448224),Utils.GetConst(2513524));
				}// 表名
                string sqlStr = string.Empty;
                // One command variable is reused; it is reassigned for each of the three queries.
                DbCommand cmd = null; //命令
				// 命令参数
				int systemVar=Tools.Conversion.ToInt(GARRERIAMain.SystemVars[Utils.GetConst(3032120)]);

				// With no filter, the fixed template is used; otherwise the filter text is
				// inserted between two fragments of a second template, followed by the same
				// date-range tail.
				if (Utils.IsNothing(filter, string.Empty))
				{			// 生成SQL语句			// 生成SQL语句
					sqlStr = 					Tools.NString.BuildString(new string[]
					{
					Utils.GetConst(3032165), 
					GARRERIAMain.GetPrefix(Utils.GetConst(2444653)), 
					Utils.GetConst(3253254), 
					GARRERIAMain.GetPrefix(Utils.GetConst(2541704)), 
					Utils.GetConst(2541717), 
					GARRERIAMain.GetPrefix(Utils.GetConst(2541704)), 
					Utils.GetConst(3253402), 
					GARRERIAMain.GetPrefix(Utils.GetConst(2541918)), 
					Utils.GetConst(2541717), 
					GARRERIAMain.GetPrefix(Utils.GetConst(2541918)), 
					Utils.GetConst(3253548), 
					GARRERIAMain.DbMain.BuildParameterName(Utils.GetConst(36188)), 
					Utils.GetConst(92954), 
					GARRERIAMain.DbMain.BuildParameterName(Utils.GetConst(101298)), 
					Utils.GetConst(2039642)}
					);
					// The table name and a constant are passed to NString.Replace so the assembled
					// SQL names the chosen table; the filtered branch passes a different constant.
					sqlStr = Tools.NString.Replace(sqlStr,tableName,Utils.GetConst(3035374));
									}
				else
				{
					// 生成SQL语句
					sqlStr = 					Tools.NString.BuildString(new string[]
					{
					Utils.GetConst(3035453), 
					GARRERIAMain.GetPrefix(Utils.GetConst(2444653)), 
					Utils.GetConst(3253254), 
					GARRERIAMain.GetPrefix(Utils.GetConst(2541704)), 
					Utils.GetConst(2541717), 
					GARRERIAMain.GetPrefix(Utils.GetConst(2541704)), 
					Utils.GetConst(3253402), 
					GARRERIAMain.GetPrefix(Utils.GetConst(2541918)), 
					Utils.GetConst(2541717), 
					GARRERIAMain.GetPrefix(Utils.GetConst(2541918)), 
					Utils.GetConst(3254904), 
					filter, 
					Utils.GetConst(3037771), 
					GARRERIAMain.DbMain.BuildParameterName(Utils.GetConst(36188)), 
					Utils.GetConst(92954), 
					GARRERIAMain.DbMain.BuildParameterName(Utils.GetConst(101298)), 
					Utils.GetConst(2039642)}
					);
					sqlStr = Tools.NString.Replace(sqlStr,tableName,Utils.GetConst(3037822));
									}

				// 生成COMMAND
                cmd = GARRERIAMain.DbMain.GetSqlStringCommand(sqlStr);
                // Dates are bound as DbType.Date, the system variable as Int32, and two reason IDs
                // as strings.
                GARRERIAMain.DbMain.AddInParameter(cmd,Utils.GetConst(36188),DbType.Date,fromDate);
                GARRERIAMain.DbMain.AddInParameter(cmd,Utils.GetConst(101298),DbType.Date,toDate);
                GARRERIAMain.DbMain.AddInParameter(cmd,Utils.GetConst(2444653),DbType.Int32, systemVar);
                // Both reason IDs are looked up in a reason table already held in base.DataSet, so
                // that table has to be loaded before this method runs.
                GARRERIAMain.DbMain.AddInParameter(cmd,Utils.GetConst(2541918),DbType.String, Dm_Hr_Leave_Reason.GetReason_ID(base.DataSet.Tables[Utils.GetConst(175031)],Hr_Reason_Type.Is_Unknow));
                GARRERIAMain.DbMain.AddInParameter(cmd,Utils.GetConst(2541704),DbType.String, Dm_Hr_Leave_Reason.GetReason_ID(base.DataSet.Tables[Utils.GetConst(175031)],Hr_Reason_Type.Is_Forget));
                // The null check covers the first call, when LoadDataSet still has to create the
                // table; clearing first makes a reload replace old rows rather than add to them.
                if (base.DataSet.Tables[Utils.GetConst(3030187)] != null)
                {
                    base.DataSet.Tables[Utils.GetConst(3030187)].Clear();
                }
                GARRERIAMain.DbMain.LoadDataSet(cmd,  base.DataSet,Utils.GetConst(3030187));
                // The key covers a single column, so loaded rows must be unique in it; if they are
                // not, setting the key throws and the exception reaches the caller.
                base.DataSet.Tables[Utils.GetConst(3030187)].PrimaryKey = new DataColumn[] { base.DataSet.Tables[Utils.GetConst(3030187)].Columns[Utils.GetConst(36984)]};
				// 生成SQL语句
				if (Utils.IsNothing(filter, string.Empty))
				{				// 生成SQL语句				// 生成SQL语句
					// The second query binds the same two dates plus one reason-type parameter,
					// which appears twice in the SQL but is bound only once.
					sqlStr = 					Tools.NString.BuildString(new string[]
					{
					Utils.GetConst(3037903), 
					GARRERIAMain.DbMain.BuildParameterName(Utils.GetConst(36188)), 
					Utils.GetConst(92954), 
					GARRERIAMain.DbMain.BuildParameterName(Utils.GetConst(101298)), 
					Utils.GetConst(3038149), 
					GARRERIAMain.DbMain.BuildParameterName(Utils.GetConst(1100282)), 
					Utils.GetConst(3038345), 
					GARRERIAMain.DbMain.BuildParameterName(Utils.GetConst(1100282)), 
					Utils.GetConst(3038543)}
					);
					sqlStr = Tools.NString.Replace(sqlStr,tableName,Utils.GetConst(3035374));
									}
				else
				{
					// 生成SQL语句
					sqlStr = 					Tools.NString.BuildString(new string[]
					{
					Utils.GetConst(3038560), 
					GARRERIAMain.DbMain.BuildParameterName(Utils.GetConst(36188)), 
					Utils.GetConst(92954), 
					GARRERIAMain.DbMain.BuildParameterName(Utils.GetConst(101298)), 
					Utils.GetConst(3038149), 
					GARRERIAMain.DbMain.BuildParameterName(Utils.GetConst(1100282)), 
					Utils.GetConst(3038345), 
					GARRERIAMain.DbMain.BuildParameterName(Utils.GetConst(1100282)), 
					Utils.GetConst(3038543)}
					);
					sqlStr = Tools.NString.Replace(sqlStr,tableName,Utils.GetConst(3037822));
									}

				// 生成COMMAND
                cmd = GARRERIAMain.DbMain.GetSqlStringCommand(sqlStr);
                GARRERIAMain.DbMain.AddInParameter(cmd,Utils.GetConst(36188),DbType.Date,fromDate);
                GARRERIAMain.DbMain.AddInParameter(cmd,Utils.GetConst(101298),DbType.Date,toDate);
                // The holiday reason type is bound as a string value.
                GARRERIAMain.DbMain.AddInParameter(cmd,Utils.GetConst(1100282),DbType.String, Hr_Reason_Type.Is_Holiday);
                if (base.DataSet.Tables[Utils.GetConst(3030437)] != null)
                {
                    base.DataSet.Tables[Utils.GetConst(3030437)].Clear();
                }
                GARRERIAMain.DbMain.LoadDataSet(cmd,  base.DataSet,Utils.GetConst(3030437));
                base.DataSet.Tables[Utils.GetConst(3030437)].PrimaryKey = new DataColumn[] { base.DataSet.Tables[Utils.GetConst(3030437)].Columns[Utils.GetConst(36984)]};
				// 生成SQL语句
				if (Utils.IsNothing(filter, string.Empty))
				{				// 生成SQL语句				// 生成SQL语句
					// The third query needs only the two date parameters; here their names are
					// wrapped with GetPrefix.
					sqlStr = 					Tools.NString.BuildString(new string[]
					{
					Utils.GetConst(3038810), 
					GARRERIAMain.GetPrefix(Utils.GetConst(36188)), 
					Utils.GetConst(92954), 
					GARRERIAMain.GetPrefix(Utils.GetConst(101298)), 
					Utils.GetConst(2039642)}
					);
					// The no-filter and filtered forms pass different constants to Replace, as in
					// the two earlier queries.
					sqlStr = Tools.NString.Replace(sqlStr,tableName,Utils.GetConst(3256140));
									}
				else
				{
					// 生成SQL语句
					sqlStr = 					Tools.NString.BuildString(new string[]
					{
					Utils.GetConst(3039708), 
					filter, 
					Utils.GetConst(3040266), 
					GARRERIAMain.GetPrefix(Utils.GetConst(36188)), 
					Utils.GetConst(92954), 
					GARRERIAMain.GetPrefix(Utils.GetConst(101298)), 
					Utils.GetConst(2039642)}
					);
					sqlStr = Tools.NString.Replace(sqlStr,tableName,Utils.GetConst(3256452));
									}

				// 生成COMMAND
                cmd = GARRERIAMain.DbMain.GetSqlStringCommand(sqlStr);
                GARRERIAMain.DbMain.AddInParameter(cmd,Utils.GetConst(36188),DbType.Date,fromDate);
                GARRERIAMain.DbMain.AddInParameter(cmd,Utils.GetConst(101298),DbType.Date,toDate);
                if (base.DataSet.Tables[Utils.GetConst(1186913)] != null)
                {
                    base.DataSet.Tables[Utils.GetConst(1186913)].Clear();
                }
                GARRERIAMain.DbMain.LoadDataSet(cmd,  base.DataSet,Utils.GetConst(1186913));
                // The third table's key combines three columns, so only the combination has to be
                // unique across loaded rows.
                base.DataSet.Tables[Utils.GetConst(1186913)].PrimaryKey = new DataColumn[] { base.DataSet.Tables[Utils.GetConst(1186913)].Columns[Utils.GetConst(36984)],base.DataSet.Tables[Utils.GetConst(1186913)].Columns[Utils.GetConst(1904016)],base.DataSet.Tables[Utils.GetConst(1186913)].Columns[Utils.GetConst(2352804)]};
				// On a full load, the result is whether ct(270752) is nonzero.
				return ct(270752) != 0;
		    }
            catch (Exception ex)

            {
                // Any failure in a query or key assignment is passed to the caller; tables loaded
                // earlier in this call keep their new rows.
                throw ex;
            }
        }

		#endregion
    }
}
