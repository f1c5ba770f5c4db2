/*
 * Computes aggregates over the rows of View_DataTable and walks formula text to collect the
 * calculated columns it depends on. FST and FST_Single read one column over an inclusive row
 * range; on any exception they show the message and return 0. Add_All_Column reads one
 * "Func(operand)" segment at a time and recurses on the rest of the text or on the expression
 * looked up for the operand. It keeps its state in shared fields:
 * c5d62ca8eda2187be72673369db5185d5 holds the current column name,
 * c318e2605cf4450f6575fc6c4c9f4918e and ARR_COLUMN_CHECK_EXPRESSION hold the operands visited so
 * far, and HashList_All_Column_Tmp receives finished columns.
 */
using System;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Utilities;

namespace GARRERIA.HRMBusiness.PR
{
	public partial class Pr_Employee_Salary_V1 : ObjectBase
	{
		#region Calculate Sum
		/// <summary>
		/// The range is inclusive at both ends, so rows 2 to 4 with values 10, 20 and 30 give SUM
		/// 60, COUNT 3, MAX 30, MIN 10 and AVG 20.
		/// </summary>
		private decimal FST(string Function, string ColumnName, int FromPos, int ToPos)
		{
			decimal Result = 0;
			try
			{
				Result = 0;
				// The function name is upper-cased, so "sum" and "Sum" match the same case; an
				// unknown name returns 0.
				switch (Function.ToUpper())
				{
					case "SUM":
						// If FromPos is greater than ToPos the loops never run, so SUM, COUNT,
						// MAX, MIN and AVG all return 0.
						for (int i = FromPos; i <= ToPos; i++)
						{
							Result = Result + Convert.ToDecimal(View_DataTable[i][ColumnName]);
						}
						break;
					case "COUNT":
						for (int i = FromPos; i <= ToPos; i++)
						{
							Result = Result + 1;
						}
						break;
					case "MAX":
						for (int i = FromPos; i <= ToPos; i++)
						{
							// The first row in the range seeds the result, so a column that holds
							// only negative values still gives the right MAX or MIN.
							if (i == FromPos)
							{
								Result = Convert.ToDecimal(View_DataTable[i][ColumnName]);
							}
							else
							{
								if (Result < Convert.ToDecimal(View_DataTable[i][ColumnName]))
								{
									Result = Convert.ToDecimal(View_DataTable[i][ColumnName]);
								}
							}
						}
						break;
					case "MIN":
						for (int i = FromPos; i <= ToPos; i++)
						{
							if (i == FromPos)
							{
								Result = Convert.ToDecimal(View_DataTable[i][ColumnName]);
							}
							else
							{
								if (Result > Convert.ToDecimal(View_DataTable[i][ColumnName]))
								{
									Result = Convert.ToDecimal(View_DataTable[i][ColumnName]);
								}
							}
						}
						break;
					case "AVG":
						int Row_Count = 0;
						for (int i = FromPos; i <= ToPos; i++)
						{
							Row_Count = Row_Count + 1;
							Result = Result + Convert.ToDecimal(View_DataTable[i][ColumnName]);
						}
						// This guard stops a division by zero when the range is empty.
						if (Row_Count > 0)
						{
							Result = Result / Convert.ToDecimal(Row_Count);
						}
						break;
					case "FIRST":
						Result = Convert.ToDecimal(View_DataTable[FromPos][ColumnName]);
						break;
					case "LAST":
						Result = Convert.ToDecimal(View_DataTable[ToPos][ColumnName]);
						break;
					case "COUNTIF":
						Result = 0;
						break;
					default:
						break;
				}
				return Result;
			}
			catch (System.Exception ex)
			{
				GARRERIAMessageBox.ShowErrorMessage(ex.Message);
				return 0;
			}
		}

		/// <summary>
		/// FIRST and LAST read one row the same way FST does; MAX, MIN and COUNTIF return fixed
		/// values, and any other name returns -1.
		/// </summary>
		private decimal FST_Single(string Function, string ColumnName, int FromPos, int ToPos)
		{
			decimal Result = 0;
			try
			{
				Result = 0;
				switch (Function.ToUpper())
				{
					case "MAX":
						Result = 0;
						break;
					case "MIN":
						Result = 1;
						break;
					case "FIRST":
						Result = Convert.ToDecimal(View_DataTable[FromPos][ColumnName]);
						break;
					case "LAST":
						Result = Convert.ToDecimal(View_DataTable[ToPos][ColumnName]);
						break;
					case "COUNTIF":
						Result = 0;
						break;
					default:
						Result = -1; break;
				}
				return Result;
			}
			catch (System.Exception ex)
			{
				GARRERIAMessageBox.ShowErrorMessage(ex.Message);
				return 0;
			}
		}
		#endregion

		#region 
		private void Add_All_Column(string Expression)
		{
			try
			{
				string Column = "";
				if (Expression.IndexOf("(") >= 0)
				{
					// For "SUM(A)B", Expression_sub is "A" and the tail after ")" is "B".
					string Function = Expression.Substring(0, Expression.IndexOf("(") + 1);
					string Expression_sub = Expression.Substring(Expression.IndexOf("(") + 1, Expression.IndexOf(")") - Expression.IndexOf("(") - 1);
					string Column_Name = Expression_sub + Column_Next.ToString();
					// Only operands that start with the data or calculator marker are followed,
					// and only when they do not already end with Column_Next; calculator columns
					// must also fail Check_Column_IsImport.
					if ((Expression_sub.StartsWith(Column_Data.ToString()) && !Expression_sub.EndsWith(Column_Next.ToString())) || (Expression_sub.StartsWith(Column_Calculator.ToString()) && !Check_Column_IsImport(Expression_sub) && !Expression_sub.EndsWith(Column_Next.ToString())))
					{
						if (!HashList_All_Column_Tmp.ContainsKey(Column_Name))
						{
							if (ca7d025f98da4c9e7d51ccb0575b990a8.ContainsKey(Column_Name))
							{
								// When an operand comes up a second time along the chain, the
								// formulas refer to each other in a loop, so the error message
								// lists every operand in the chain together with its expression.
								if (c318e2605cf4450f6575fc6c4c9f4918e.ContainsKey(Expression_sub))
								{
									string Message = "Phát hiện lỗi vòng lặp :";
									for (int i = 0; i < ARR_COLUMN_CHECK_EXPRESSION.Count; i++)
									{
										Message = Message + Environment.NewLine + "-> " + ARR_COLUMN_CHECK_EXPRESSION[i]?.ToString() + " : " + c318e2605cf4450f6575fc6c4c9f4918e[ARR_COLUMN_CHECK_EXPRESSION[i]].ToString();
									}
									throw new Exception(Message);
								}
								else
								{
									c318e2605cf4450f6575fc6c4c9f4918e.Add(Expression_sub, ca7d025f98da4c9e7d51ccb0575b990a8[Column_Name].ToString());
									int Index_Name = ARR_COLUMN_CHECK_EXPRESSION.Add(Expression_sub);
									// The base case reads this field, so it must be set before the
									// recursive call.
									c5d62ca8eda2187be72673369db5185d5 = Column_Name;
									Add_All_Column(ca7d025f98da4c9e7d51ccb0575b990a8[c5d62ca8eda2187be72673369db5185d5].ToString());
								}
							}
							else
							{
								// The text after the first ")" is scanned next; when the tail is
								// empty, recursion stops here.
								Column = Expression.Substring(Expression.IndexOf(")") + 1, Expression.Length - Expression.IndexOf(")") - 1);
								if (string.IsNullOrEmpty(Column) == false)
								{
									Add_All_Column(Column);
								}
							}
						}
						else
						{
							Column = Expression.Substring(Expression.IndexOf(")") + 1, Expression.Length - Expression.IndexOf(")") - 1);
							if (string.IsNullOrEmpty(Column) == false)
							{
								Add_All_Column(Column);
							}
						}
					}
					else
					{
						Column = Expression.Substring(Expression.IndexOf(")") + 1, Expression.Length - Expression.IndexOf(")") - 1);
						if (string.IsNullOrEmpty(Column) == false)
						{
							Add_All_Column(Column);
						}
					}
				}
				else
				{
					// This branch is reached when the text holds no "(", and the column named by
					// c5d62ca8eda2187be72673369db5185d5 is then stored once.
					if (HashList_All_Column_Tmp.ContainsKey(c5d62ca8eda2187be72673369db5185d5) == false)// xử lí trường hợp biểu thức (tạm) bên trong biểu thức (gốc)
					{
						int Index_Name = ARR_COLUMN_TMP_EXPRESSION_INDEX.Add(c5d62ca8eda2187be72673369db5185d5);
						HashList_All_Column_Tmp.Add(c5d62ca8eda2187be72673369db5185d5, ca7d025f98da4c9e7d51ccb0575b990a8[c5d62ca8eda2187be72673369db5185d5].ToString());
						// Removing the entry means later calls no longer find this column in the
						// dictionary at the earlier check, so they go on to scan the rest of the
						// text instead of recursing into it again.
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
	}
}
