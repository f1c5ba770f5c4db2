/*
 * Checks raw row values against a column type catalog, and pushes values from helper columns into
 * their base columns. Each helper column is named as its base column plus a three-character
 * suffix, and the methods strip that suffix to reach the base column. UpdateEmployeeColumn finds
 * an employee's block of rows in Employee_Attendance_M and passes the inclusive index range to
 * UpdateColumnIndex, which copies or recomputes values row by row through view_DataTable. Every
 * public method here returns at once while Is_lock is set.
 */
using System;
using System.Data;
using GARRERIA.Base.Classes;

namespace GARRERIA.HRMBusiness.PR {
	/// <summary>
	/// Calculate Salary
	/// </summary>
	public partial class Pr_Employee_Salary_Eva_N : ObjectBase {
		/// <summary>
		/// Returns false at the first non-blank value that fails to convert to its catalog type;
		/// blanks are overwritten with a default, so the row can change even when the result is
		/// false.
		/// </summary>
		bool Check_Type_Column(DataRow row, DataTable dataTable) {
			foreach (DataColumn pTable in row.Table.Columns) {
				string ColumnName = pTable.ColumnName;
				// Rows.Find needs dataTable to have a primary key on the column name; columns with
				// no catalog row, or with a type not listed below, are left unchecked.
				DataRow rs = dataTable.Rows.Find(ColumnName);
				if (rs != null) {
					String DataType = rs["DATA_TYPE"].ToString().ToUpper();
					if (DataType == "NUMBER") {
						// decimal
						if (row[pTable.ColumnName] == null || row[pTable.ColumnName] == DBNull.Value || row[pTable.ColumnName].ToString().Trim() == "") {
							// NUMBER blanks become an empty string, while INTEGER and SHORT blanks
							// become "0".
							row[pTable.ColumnName] = string.Empty;
						} else {
							try {
								// The conversion only tests the value; the result is discarded and
								// the cell keeps its original content.
								decimal val = Convert.ToDecimal(row[pTable.ColumnName]);
							} catch (Exception ex) {
								return false;
							}
						}
					} else if (DataType == "INTEGER") {
						// Long
						if (row[pTable.ColumnName] == null || row[pTable.ColumnName] == DBNull.Value || row[pTable.ColumnName].ToString().Trim() == "") {
							row[pTable.ColumnName] = "0";
						} else {
							try {
								int val = Convert.ToInt32(row[pTable.ColumnName]);
							} catch (Exception ex) {
								return false;
							}
						}
					} else if (DataType == "SHORT") {
						// Short
						if (row[pTable.ColumnName] == null || row[pTable.ColumnName] == DBNull.Value || row[pTable.ColumnName].ToString().Trim() == "") {
							row[pTable.ColumnName] = "0";
						} else {
							try {
								short val = Convert.ToInt16(row[pTable.ColumnName]);
							} catch (Exception ex) {
								return false;
							}
						}
					} else if (DataType == "DATETIME") {
						// Date Time
						if (row[pTable.ColumnName] == null || row[pTable.ColumnName] == DBNull.Value || row[pTable.ColumnName].ToString().Trim() == "") {
							// DATETIME blanks take GARRERIAMain.DayStartOfFirstYear as their
							// default.
							row[pTable.ColumnName] = GARRERIAMain.DayStartOfFirstYear;
						} else {
							try {
								DateTime val = Convert.ToDateTime(row[pTable.ColumnName]);
							} catch (Exception ex) {
								return false;
							}
						}
					} else if (DataType == "BOOLEAN") {
						// bool
						if (row[pTable.ColumnName] == null || row[pTable.ColumnName] == DBNull.Value || row[pTable.ColumnName].ToString().Trim() == "") {
							// BOOLEAN columns are handled exactly like DATETIME: blanks get
							// GARRERIAMain.DayStartOfFirstYear and non-blank values must convert to
							// DateTime.
							row[pTable.ColumnName] = GARRERIAMain.DayStartOfFirstYear;
						} else {
							try {
								DateTime val = Convert.ToDateTime(row[pTable.ColumnName]);
							} catch (Exception ex) {
								return false;
							}
						}
					}
				}
			}
			// Reached only when every catalog-typed column converted or was blank.
			return true;
		}

		public void SetExpression(string expression , string column_name) {
			try {
				if (Is_lock) {
					return;
				}
				if (expression == string.Empty) {
					// The target is column_name minus its last three characters; an empty
					// expression makes that column a constant 0.
					DataTable.Columns[column_name.Substring(0, column_name.Length - 3)].Expression = "0";
				} else {
					string Name_tmp = string.Empty;
					Name_tmp = column_name.Substring(0, column_name.Length - 3);
					// Clearing and then testing modified_expression means it always ends up equal
					// to expression, which the field also keeps.
					modified_expression = string.Empty;
					if (modified_expression == string.Empty) {
						modified_expression = expression;
					}
					DataTable.Columns[Name_tmp].Expression = modified_expression;
				}
			} catch (Exception ex) {
				throw ex;
			}
		}

        public void UpdateEmployeeColumn(string employee_id, string column_name, string type_colum) {
			try {
				if (Is_lock) {
					return;
				}
				int index_from = 0;
				int index_end = 0;

				DataRowCollection dr_collection = DataSet.Tables["Employee_Attendance_M"].Rows;
				// Find needs Employee_Attendance_M to be keyed on the employee id; with no match
				// nothing is updated.
				DataRow dr_find = dr_collection.Find(new object[] { employee_id });

				if (dr_find != null) {
					index_from = Convert.ToInt32(dr_find["INDEX_NO"]);
					// The range is inclusive: INDEX_NO 10 with DATE_NUMBER 3 gives rows 10 to 12.
					index_end = Convert.ToInt32(dr_find["INDEX_NO"]) + Convert.ToInt32(dr_find["DATE_NUMBER"]) - 1;
					UpdateColumnIndex(column_name,index_from, index_end);
				}
			} catch (Exception ex) {
				throw ex;
			}			
		}

		public void UpdateColumnIndex(string column_name, int index_start, int index_end) {
			try {
				if (Is_lock) {
					return;
				}
				string pos_type = string.Empty;
				short decimal_place = 0;
				decimal old_value = 0;

				// The column_name argument is not read; each loop below sets it from the helper
				// column lists.
				for (int i = index_start; i <= index_end; i++) {

					for (int j = 0; j < ARR_COLUMN_TMP_NOT_EXPRESSION.Count; j++) {
                        column_name = ARR_COLUMN_TMP_NOT_EXPRESSION[j].ToString().Substring(0, ARR_COLUMN_TMP_NOT_EXPRESSION[j].ToString().Length - 3);
						decimal_place = this.GetDecimalPlaces(column_name);
						old_value = 0;
						// The helper column's value, rounded to the base column's decimal places,
						// is the default value to write.
						old_value = MathRoundDecimal(Convert.ToDecimal(view_DataTable[i][ARR_COLUMN_TMP_NOT_EXPRESSION[j].ToString()]), decimal_place);
						// Rows with locked attendance items and a coefficient of exactly 1 are
						// recalculated by position type instead of copied.
						if (Convert.ToBoolean(view_DataTable[i]["IS_LOCK_ATTENDANCE_ITEM"]) == true && Convert.ToDecimal(view_DataTable[i]["CAL_POS_COEFFICIENT"]) == 1) {
							pos_type = this.Get_Cal_Pos_Type(column_name);
							if (pos_type == string.Empty || pos_type == Pr_Calculate_Position_Type.NONE) {
								continue;
							}
							// The position calculation spans index_start to index_end - 1, one row
							// short of the loop range.
							old_value = MathRoundDecimal(Convert.ToDecimal(CalculateColumn_ByPosType(pos_type, column_name, index_start, index_end - 1)), decimal_place);
							if (MathRoundDecimal(Convert.ToDecimal(view_DataTable[i][column_name]), decimal_place) == old_value) {
								continue;
							}
							view_DataTable[i][column_name] = old_value;
						} else {
							// The base cell is written only when its rounded value differs, so
							// equal values leave the cell untouched.
							if (MathRoundDecimal(Convert.ToDecimal(view_DataTable[i][column_name]), decimal_place) != old_value) {
								view_DataTable[i][column_name] = old_value;
							}
						}						
					}

					for (int j = 0; j < ARR_COLUMN_TMP_EXPRESSION_INDEX.Count; j++) {
                        column_name = ARR_COLUMN_TMP_EXPRESSION_INDEX[j].ToString().Substring(0, ARR_COLUMN_TMP_EXPRESSION_INDEX[j].ToString().Length - 3);
						decimal_place = this.GetDecimalPlaces(column_name);
						old_value = 0;
						old_value = MathRoundDecimal(Convert.ToDecimal(view_DataTable[i][ARR_COLUMN_TMP_EXPRESSION_INDEX[j].ToString()]), decimal_place);
						if (Convert.ToBoolean(view_DataTable[i]["IS_LOCK_ATTENDANCE_ITEM"]) == true && Convert.ToDecimal(view_DataTable[i]["CAL_POS_COEFFICIENT"]) == 1) {
							// For locked rows, a helper expression that differs from the one
							// stored in hashList_All_Column_Tmp is swapped in for a moment so the
							// value can be re-read under the stored expression.
							string exp_old = DataTable.Columns[ARR_COLUMN_TMP_EXPRESSION_INDEX[j].ToString()].Expression;
							string exp_new = hashList_All_Column_Tmp[ARR_COLUMN_TMP_EXPRESSION_INDEX[j].ToString()].ToString();
							if (exp_old != string.Empty && exp_old != exp_new) {
								DataTable.Columns[ARR_COLUMN_TMP_EXPRESSION_INDEX[j].ToString()].Expression = exp_new;
								old_value = MathRoundDecimal(Convert.ToDecimal(view_DataTable[i][ARR_COLUMN_TMP_EXPRESSION_INDEX[j].ToString()]), decimal_place);
								if (MathRoundDecimal(Convert.ToDecimal(view_DataTable[i][column_name]), decimal_place) != old_value) {
									view_DataTable[i][column_name] = old_value;
								}
								// Restoring the previous expression keeps the column's live
								// formula as it was, once the value has been taken.
								DataTable.Columns[ARR_COLUMN_TMP_EXPRESSION_INDEX[j].ToString()].Expression = exp_old;
								continue;
							}
							if (MathRoundDecimal(Convert.ToDecimal(view_DataTable[i][column_name]), decimal_place) == old_value) {
								continue;
							}
							view_DataTable[i][column_name] = old_value;
						} else {
							if (MathRoundDecimal(Convert.ToDecimal(view_DataTable[i][column_name]), decimal_place) != old_value) {
								view_DataTable[i][column_name] = old_value;
							}
						}
					}
					// Each row's edits are ended once both column lists have been applied to it.
					view_DataTable[i].EndEdit();
				}
			} catch (Exception ex) {
				throw ex;
			}
		}
	}
}
