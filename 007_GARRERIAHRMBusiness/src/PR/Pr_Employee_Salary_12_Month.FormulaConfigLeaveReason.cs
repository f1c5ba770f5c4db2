/*
 * Orders temporary formula columns so that each one is registered after the columns it refers to.
 * It also writes grid column display settings to the database, checks whether yearly salary data
 * is locked, and defines a small holder for leave values. Formula ordering recurses over shared
 * fields. The current key in c5d62ca8eda2187be72673369db5185d5 moves from the pending table
 * ca7d025f98da4c9e7d51ccb0575b990a8 into hashList_All_Column_Tmp and
 * ARR_COLUMN_TMP_EXPRESSION_INDEX once its expression holds no further "iff". The lock check
 * caches its result in a field as well as returning it.
 */
using System;
using GARRERIA.Base.Classes;

namespace GARRERIA.HRMBusiness.PR
{
	public partial class Pr_Employee_Salary_12_Month : ObjectBase
	{
		#region function
		#region  ----------CALC FORMULAR---------
		/// <summary>
		/// When the expression contains "iff", the text from four characters after "iff" up to
		/// "&gt;" is read as a column reference. The text from four characters after "&gt;" onward
		/// is the remainder to process next.
		/// </summary>
		private void CALC_FORMULA(string value_temp)
		{
			try
			{
				string ExpressTemp = string.Empty;
				if (value_temp.IndexOf("iff") >= 0)
				{
					string val_operator = value_temp.Substring(3, value_temp.IndexOf("iff") + 1);
					string strAfterIFF = value_temp.Substring(value_temp.IndexOf("iff") + 4, value_temp.IndexOf(">") - value_temp.IndexOf("iff") - 4);
					// A reference that opens with "{" or "calctempcolumn" but is not closed gets
					// "}" appended to form its lookup key, so "{A" becomes "{A}".
					string checkExpress = strAfterIFF + "}";
					if ((strAfterIFF.StartsWith("{") && !strAfterIFF.EndsWith("}"))
						|| (strAfterIFF.StartsWith("calctempcolumn") && !strAfterIFF.EndsWith("}")))
					{
						// A key that is not yet registered but is still pending becomes the
						// current key, and its own formula is resolved first. This puts
						// dependencies into the order list before the columns that use them.
						// Registered or unknown keys just continue with the remaining text.
						if (!hashList_All_Column_Tmp.ContainsKey(checkExpress))
						{
							if (ca7d025f98da4c9e7d51ccb0575b990a8.ContainsKey(checkExpress))
							{
								c5d62ca8eda2187be72673369db5185d5 = checkExpress;
								CALC_FORMULA(ca7d025f98da4c9e7d51ccb0575b990a8[c5d62ca8eda2187be72673369db5185d5].ToString());
							}
							else
							{
								ExpressTemp = value_temp.Substring(value_temp.IndexOf(">") + 4, value_temp.Length - value_temp.IndexOf(">") - 4);
								if (string.Empty != ExpressTemp)
								{
									CALC_FORMULA(ExpressTemp);
								}
							}
						}
						else
						{
							ExpressTemp = value_temp.Substring(value_temp.IndexOf(">") + 4, value_temp.Length - value_temp.IndexOf(">") - 4);
							if (string.Empty != ExpressTemp)
							{
								CALC_FORMULA(ExpressTemp);
							}
						}
					}
					else
					{
						ExpressTemp = value_temp.Substring(value_temp.IndexOf(">") + 4, value_temp.Length - value_temp.IndexOf(">") - 4);
						if (string.Empty != ExpressTemp)
						{
							CALC_FORMULA(ExpressTemp);
						}
					}
				}
				else
				{
					// With no "iff" left, the current key is registered; the ContainsKey check
					// keeps it from entering the ordered list twice.
					if (!hashList_All_Column_Tmp.ContainsKey(c5d62ca8eda2187be72673369db5185d5))
					{
						ARR_COLUMN_TMP_EXPRESSION_INDEX.Add(c5d62ca8eda2187be72673369db5185d5);
						hashList_All_Column_Tmp.Add(c5d62ca8eda2187be72673369db5185d5, ca7d025f98da4c9e7d51ccb0575b990a8[c5d62ca8eda2187be72673369db5185d5].ToString());
						// Removing the key from the pending table stops later references from
						// recursing into its formula again.
						ca7d025f98da4c9e7d51ccb0575b990a8.Remove(c5d62ca8eda2187be72673369db5185d5);
					}
				}
			}
			catch (Exception ex)
			{
				throw ex;
			}
		}
		#endregion


		/// <summary>
		/// Builds the command text from alternating marker strings and values, with booleans
		/// written as "1" or "0" and free text passed through EscapeSql. Any exception during
		/// execution is discarded, so the caller gets no failure signal.
		/// </summary>
		public void UpdateConfig(string FormName, string grid_name, string column_name, bool enabled, bool visible,
			int width, int visibleindex, int require, bool filtered, bool fixcolumn, bool is_sum, string sumtype, string formatsum)
		{
			string[] arrParam = new string[25];
			arrParam[0] = "@V2";
			arrParam[1] = (enabled ? 1 : 0).ToString();
			arrParam[2] = "@V6";
			arrParam[3] = (visible ? 1 : 0).ToString();
			arrParam[4] = "@V9";
			arrParam[5] = width.ToString();
			arrParam[6] = "@V13";
			arrParam[7] = visibleindex.ToString();
			arrParam[8] = "@V17";
			arrParam[9] = require.ToString();
			arrParam[10] = "@V20";
			arrParam[11] = (filtered ? 1 : 0).ToString();
			arrParam[12] = "@V22";
			arrParam[13] = (fixcolumn ? 1 : 0).ToString();
			arrParam[14] = "@V25";
			arrParam[15] = (is_sum ? 1 : 0).ToString();
			arrParam[16] = "@V27";
			arrParam[17] = EscapeSql(sumtype);
			arrParam[18] = "@V30";
			arrParam[19] = EscapeSql(formatsum);
			arrParam[20] = "@GRID";
			arrParam[21] = EscapeSql(FormName);
			arrParam[22] = "@CMS_COLUMN_NAME";
			arrParam[23] = EscapeSql(column_name);
			arrParam[24] = "@LANGID";
                  string query = string.Concat(arrParam);
			try 
			{
				int i = GARRERIAMain.DbMain.ExecuteNonQuery(GARRERIAMain.DbMain.GetSqlStringCommand(query));
			} 
			catch (Exception)
			{
			}
		}

		private static string EscapeSql(string value)
		{
			// Doubles each single quote, so it's becomes it''s; null input returns null.
			return value == null ? null : value.Replace("'", "''");
		}

		#region Process weird algorithms && check data in month
        public bool Check_LockData(DateTime start_date)
		{
			try
			{
                c7cce5f38e3c7a5dcedaf7de1c7c4083d = Pr_Sa_Lock.Check_LockData(GARRERIAMain, start_date, Pr_Sa_Lock_Type.PR_SALARY_YEAR);

				return c7cce5f38e3c7a5dcedaf7de1c7c4083d;
			}
			catch
			{
				// Any failure in the lock lookup is treated as locked, and that result is cached
				// in the field too.
				c7cce5f38e3c7a5dcedaf7de1c7c4083d = true;
				return true;
			}
		}
		#endregion

		#endregion

		#region class
		/// <summary>
		/// Holds a leave identifier and its column name, both fixed at construction, plus a day
		/// count that can be changed afterward.
		/// </summary>
		public class leave_reason
		{

			#region Field Variable
			string __Leave_ID = string.Empty;
			string __Column_Name = string.Empty;
			decimal __Leave_Num_Day = 0;
			#endregion
			#region Constructor
			public leave_reason(string leave_id, string column_name, decimal leave_num_day)
			{
				__Leave_ID = leave_id;
				__Column_Name = column_name;
				__Leave_Num_Day = leave_num_day;
			}
			#endregion

			#region FIELD NAME
			public string Leave_ID
			{
				get
				{
					return __Leave_ID;
				}
			}
			public string Column_Name
			{
				get
				{
					return __Column_Name;
				}
			}
			public decimal Leave_Num_Day
			{
				get
				{
					return __Leave_Num_Day;
				}
				set
				{
					__Leave_Num_Day = value;
				}
			}
			#endregion FIELD NAME
		}
		#endregion
		}
}
