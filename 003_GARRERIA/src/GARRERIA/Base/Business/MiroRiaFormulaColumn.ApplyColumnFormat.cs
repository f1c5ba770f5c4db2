/*
 * Applies a two-part, comma-separated formula to one cell of a DataRow. If the first part is
 * written as {NAME}, it names a source column in the same table; otherwise the second part,
 * upper-cased and stripped of '@', is used as a literal value. The operation string then picks a
 * branch: AND copies the value unchanged, while AVG, DATE and TIME parse it as a date and reformat
 * it. Each branch hands its result to SetValue. A rejected formula, column or type fills error
 * with a localized message and returns false.
 */
using DevExpress.XtraReports.UI;
using GARRERIA.Base.Systems;
using System;
using System.Data;
using System.Linq;
using System.Windows.Forms;


using System.Text;

namespace GARRERIA.Base.Business
{
	public partial class MiroRiaFormulaColumn
	{
		/// <summary>
		/// Returns true after writing the column, or without writing anything when
		/// aggregateOperation is none of the four handled cases; currentRow is forwarded to
		/// SetValue only by the AND branch.
		/// </summary>
		private static bool ApplyColumnFormat(GARRERIAMain f, DataRow r, string aggregateOperation, string formula, string column, ref string error, int currentRow = -1)
		{
			string[] formulaParts = formula.Split(new char[]
			{
				','
			});
			// Splitting on every comma means a literal that itself contains a comma produces more
			// than two parts and is rejected here; "{PRICE},x" gives exactly two.
			if (formulaParts.Length != 2)
			{
				error = string.Concat(new string[]
				{
					column,
					":{",
					formula,
					"}",
					f.ResourceManager.GetLocalizedText("STR_INVALID_FORMULA", "Invalid formula")
				});
				return false;
			}
			// CLR type name of the target column, such as "Decimal", compared against the source
			// column's type name in the AND branch.
			string name = r.Table.Columns[column].DataType.Name;
			// sourceTypeName stays empty unless a valid {NAME} reference is found; every branch
			// uses that emptiness to choose between reading r[sourceColumn] and keeping the
			// literal cellValue.
			string sourceTypeName = string.Empty;
			string sourceColumn = string.Empty;
			object cellValue = string.Empty;
			bool isColumnReference = formulaParts[0].Trim().StartsWith("{");
			if (isColumnReference)
			{
				bool endsWithBrace = formulaParts[0].Trim().EndsWith("}");
				if (endsWithBrace)
				{
					// For " {qty} ,x" this yields sourceColumn "QTY".
					sourceColumn = formulaParts[0].Trim().ToUpper().Replace("}", "").Replace("{", "");
					bool isUnknownColumn = !r.Table.Columns.Contains(sourceColumn);
					if (isUnknownColumn)
					{
						error = string.Concat(new string[]
						{
							column,
							":{",
							formula,
							"}",
							f.ResourceManager.GetLocalizedText("STR_INVALID_COLUMN", "Invalid column"),
							":{",
							sourceColumn
						});
						return false;
					}
					sourceTypeName = r.Table.Columns[sourceColumn].DataType.Name;
				}
				else
				{
					// A first part that opens with { but lacks a closing } is not treated as a
					// reference, so the second part becomes the literal, as in the non-brace case.
					cellValue = formulaParts[1].Trim().ToUpper().Replace("@", "");
				}
			}
			else
			{
				// For "A, @2024-01-05" the literal becomes "2024-01-05"; ToUpper also changes any
				// letters in the literal.
				cellValue = formulaParts[1].Trim().ToUpper().Replace("@", "");
			}
			switch (aggregateOperation)
			{
			case "AND":
				// AND requires a referenced source column to have exactly the target column's type
				// name; literal values skip this check.
				bool andTypeRejected = !string.IsNullOrEmpty(sourceTypeName) && !string.Equals(name, sourceTypeName);
				if (andTypeRejected)
				{
					error = string.Concat(new string[]
					{
						column,
						":{",
						formula,
						"}",
						f.ResourceManager.GetLocalizedText("STR_INVALID_DATATYPE_FOR_AND_FUNCTION", "Invalid data type for AND function"),
						":{",
						column,
						"}",
						name,
						" <> {",
						sourceColumn,
						"}",
						sourceTypeName
					});
					return false;
				}
				bool andHasSourceColumn = !string.IsNullOrEmpty(sourceTypeName);
				if (andHasSourceColumn)
				{
					cellValue = r[sourceColumn];
				}
				// An empty literal passes false as SetValue's fourth argument; every other value
				// passes true.
				bool includeErrorRow = true;
				bool andValueIsEmpty = cellValue == "";
				if (andValueIsEmpty)
				{
					includeErrorRow = false;
				}
				SetValue(r, column, cellValue, includeErrorRow, currentRow);
				break;
			case "AVG":
				// AVG accepts only Decimal or DateTime source columns and then, like DATE and
				// TIME, parses the value as a date.
				bool avgTypeRejected = !string.IsNullOrEmpty(sourceTypeName) && !string.Equals(sourceTypeName, "Decimal") && !string.Equals(sourceTypeName, "DateTime");
				if (avgTypeRejected)
				{
					error = string.Concat(new string[]
					{
						column,
						":{",
						formula,
						"}",
						f.ResourceManager.GetLocalizedText("STR_INVALID_DATATYPE_FOR_DATE_FORMAT", "Invalid data type for date format"),
						":{",
						sourceColumn,
						"}",
						sourceTypeName
					});
					return false;
				}
				bool avgHasSourceColumn = !string.IsNullOrEmpty(sourceTypeName);
				if (avgHasSourceColumn)
				{
					cellValue = r[sourceColumn];
				}
				// An empty value, including a DBNull source cell (which Convert.ToString turns
				// into an empty string), stores the number 0 instead of a formatted string.
				bool avgValueIsEmpty = string.IsNullOrEmpty(Convert.ToString(cellValue));
				if (avgValueIsEmpty)
				{
					cellValue = 0;
				}
				else
				{
					DateTime parsedDate = DateTime.Now;
					bool avgNotParsed = !DateTime.TryParse(Convert.ToString(cellValue), out parsedDate);
					if (avgNotParsed)
					{
						error = string.Concat(new string[]
						{
							column,
							":{",
							formula,
							"}",
							f.ResourceManager.GetLocalizedText("STR_INVALID_DATATYPE_FOR_DATE_FORMAT", "Invalid data type for date format"),
							":{",
							Convert.ToString(cellValue)
						});
						return false;
					}
					// Day/month/year output: a value of 2024-01-05 becomes "05/01/2024".
					cellValue = parsedDate.ToString("dd/MM/yyyy");
				}
				SetValue(r, column, cellValue);
				break;
			case "DATE":
				bool dateTypeRejected = !string.IsNullOrEmpty(sourceTypeName) && !string.Equals(sourceTypeName, "Decimal") && !string.Equals(sourceTypeName, "DateTime");
				if (dateTypeRejected)
				{
					error = string.Concat(new string[]
					{
						column,
						":{",
						formula,
						"}",
						f.ResourceManager.GetLocalizedText("STR_INVALID_DATATYPE_FOR_DATE_FORMAT", "Invalid data type for date format"),
						":{",
						sourceColumn,
						"}",
						sourceTypeName
					});
					return false;
				}
				bool dateHasSourceColumn = !string.IsNullOrEmpty(sourceTypeName);
				if (dateHasSourceColumn)
				{
					cellValue = r[sourceColumn];
				}
				bool dateValueIsEmpty = string.IsNullOrEmpty(Convert.ToString(cellValue));
				if (dateValueIsEmpty)
				{
					cellValue = 0;
				}
				else
				{
					DateTime parsedDate = DateTime.Now;
					bool dateNotParsed = !DateTime.TryParse(Convert.ToString(cellValue), out parsedDate);
					if (dateNotParsed)
					{
						error = string.Concat(new string[]
						{
							column,
							":{",
							formula,
							"}",
							f.ResourceManager.GetLocalizedText("STR_INVALID_DATATYPE_FOR_DATE_FORMAT", "Invalid data type for date format"),
							":{",
							Convert.ToString(cellValue)
						});
						return false;
					}
					// Year-month-day output: a value of 05 Jan 2024 becomes "2024-01-05".
					cellValue = parsedDate.ToString("yyyy-MM-dd");
				}
				SetValue(r, column, cellValue);
				break;
			case "TIME":
				bool timeTypeRejected = !string.IsNullOrEmpty(sourceTypeName) && !string.Equals(sourceTypeName, "Decimal") && !string.Equals(sourceTypeName, "DateTime");
				if (timeTypeRejected)
				{
					error = string.Concat(new string[]
					{
						column,
						":{",
						formula,
						"}",
						f.ResourceManager.GetLocalizedText("STR_INVALID_DATATYPE_FOR_DATE_FORMAT", "Invalid data type for date format"),
						":{",
						sourceColumn,
						"}",
						sourceTypeName
					});
					return false;
				}
				bool timeHasSourceColumn = !string.IsNullOrEmpty(sourceTypeName);
				if (timeHasSourceColumn)
				{
					cellValue = r[sourceColumn];
				}
				bool timeValueIsEmpty = string.IsNullOrEmpty(Convert.ToString(cellValue));
				if (timeValueIsEmpty)
				{
					cellValue = 0;
				}
				else
				{
					DateTime parsedDate = DateTime.Now;
					bool timeNotParsed = !DateTime.TryParse(Convert.ToString(cellValue), out parsedDate);
					if (timeNotParsed)
					{
						error = string.Concat(new string[]
						{
							column,
							":{",
							formula,
							"}",
							f.ResourceManager.GetLocalizedText("STR_INVALID_DATATYPE_FOR_DATE_FORMAT", "Invalid data type for date format"),
							":{",
							Convert.ToString(cellValue)
						});
						return false;
					}
					// 24-hour time only; a date-only input such as "2024-01-05" parses to midnight
					// and gives "00:00:00".
					cellValue = parsedDate.ToString("HH:mm:ss");
				}
				SetValue(r, column, cellValue);
				break;
			}
			// Reached after a successful write, or when the operation matched none of the four
			// cases.
			return true;
		}
	}
}
