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
		/// Applies one formula of the form "&lt;source&gt;,&lt;value&gt;" to a column of row r. It
		/// returns false and fills error with a localized message when the formula, the referenced
		/// column or the data type is rejected. When aggregateOperation matches none of the cases,
		/// nothing is written and it still returns true.
		/// </summary>
		private static bool ApplyColumnFormat(GARRERIAMain f, DataRow r, string aggregateOperation, string formula, string column, ref string error, int currentRow = -1)
		{
			string[] array = formula.Split(new char[]
			{
				','
			});
			// The formula must split into exactly two parts on commas. A literal that contains a
			// comma gives more than two parts and is rejected.
			if (array.Length != 2)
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
			string name = r.Table.Columns[column].DataType.Name;
			string text = string.Empty;
			string text2 = string.Empty;
			object obj = string.Empty;
			// A first part wrapped in braces names a source column. Any other first part,
			// including one with only an opening brace, makes the second part the literal value,
			// uppercased and with every "@" removed.
			bool flag3 = array[0].Trim().StartsWith("{");
			if (flag3)
			{
				bool flag4 = array[0].Trim().EndsWith("}");
				if (flag4)
				{
					// The column name is uppercased before the lookup, so "{qty}" looks up "QTY".
					text2 = array[0].Trim().ToUpper().Replace("}", "").Replace("{", "");
					bool flag5 = !r.Table.Columns.Contains(text2);
					if (flag5)
					{
						error = string.Concat(new string[]
						{
							column,
							":{",
							formula,
							"}",
							f.ResourceManager.GetLocalizedText("STR_INVALID_COLUMN", "Invalid column"),
							":{",
							text2
						});
						return false;
					}
					text = r.Table.Columns[text2].DataType.Name;
				}
				else
				{
					obj = array[1].Trim().ToUpper().Replace("@", "");
				}
			}
			else
			{
				obj = array[1].Trim().ToUpper().Replace("@", "");
			}
			switch (aggregateOperation)
			{
			case "AND":
				// AND copies a column only when its type name matches the target column's type
				// name exactly. A literal value skips this check.
				bool flag7 = !string.IsNullOrEmpty(text) && !string.Equals(name, text);
				if (flag7)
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
						text2,
						"}",
						text
					});
					return false;
				}
				bool flag10 = !string.IsNullOrEmpty(text);
				if (flag10)
				{
					obj = r[text2];
				}
				bool includeErrorRow = true;
				// This compares object references rather than string contents, so only a value
				// that is the very same empty-string instance turns includeErrorRow off.
				bool flag11 = obj == "";
				if (flag11)
				{
					includeErrorRow = false;
				}
				SetValue(r, column, obj, includeErrorRow, currentRow);
				break;
			case "AVG":
				bool flag24 = !string.IsNullOrEmpty(text) && !string.Equals(text, "Decimal") && !string.Equals(text, "DateTime");
				if (flag24)
				{
					error = string.Concat(new string[]
					{
						column,
						":{",
						formula,
						"}",
						f.ResourceManager.GetLocalizedText("STR_INVALID_DATATYPE_FOR_DATE_FORMAT", "Invalid data type for date format"),
						":{",
						text2,
						"}",
						text
					});
					return false;
				}
				bool flag29 = !string.IsNullOrEmpty(text);
				if (flag29)
				{
					obj = r[text2];
				}
				// A null, DBNull or empty value becomes the number 0 instead of a formatted date.
				bool flag30 = string.IsNullOrEmpty(Convert.ToString(obj));
				if (flag30)
				{
					obj = 0;
				}
				else
				{
					DateTime now = DateTime.Now;
					// TryParse uses the current culture, so the same text can parse differently on
					// machines with different regional settings.
					bool flag31 = !DateTime.TryParse(Convert.ToString(obj), out now);
					if (flag31)
					{
						error = string.Concat(new string[]
						{
							column,
							":{",
							formula,
							"}",
							f.ResourceManager.GetLocalizedText("STR_INVALID_DATATYPE_FOR_DATE_FORMAT", "Invalid data type for date format"),
							":{",
							Convert.ToString(obj)
						});
						return false;
					}
					// AVG formats the value as day/month/year, while DATE below formats it as
					// year-month-day, e.g. 5 March 2024 gives "05/03/2024" here and "2024-03-05"
					// there.
					obj = now.ToString("dd/MM/yyyy");
				}
				SetValue(r, column, obj);
				break;
			case "DATE":
				bool flag33 = !string.IsNullOrEmpty(text) && !string.Equals(text, "Decimal") && !string.Equals(text, "DateTime");
				if (flag33)
				{
					error = string.Concat(new string[]
					{
						column,
						":{",
						formula,
						"}",
						f.ResourceManager.GetLocalizedText("STR_INVALID_DATATYPE_FOR_DATE_FORMAT", "Invalid data type for date format"),
						":{",
						text2,
						"}",
						text
					});
					return false;
				}
				bool flag38 = !string.IsNullOrEmpty(text);
				if (flag38)
				{
					obj = r[text2];
				}
				bool flag39 = string.IsNullOrEmpty(Convert.ToString(obj));
				if (flag39)
				{
					obj = 0;
				}
				else
				{
					DateTime now2 = DateTime.Now;
					bool flag40 = !DateTime.TryParse(Convert.ToString(obj), out now2);
					if (flag40)
					{
						error = string.Concat(new string[]
						{
							column,
							":{",
							formula,
							"}",
							f.ResourceManager.GetLocalizedText("STR_INVALID_DATATYPE_FOR_DATE_FORMAT", "Invalid data type for date format"),
							":{",
							Convert.ToString(obj)
						});
						return false;
					}
					obj = now2.ToString("yyyy-MM-dd");
				}
				SetValue(r, column, obj);
				break;
			case "TIME":
				bool flag42 = !string.IsNullOrEmpty(text) && !string.Equals(text, "Decimal") && !string.Equals(text, "DateTime");
				if (flag42)
				{
					error = string.Concat(new string[]
					{
						column,
						":{",
						formula,
						"}",
						f.ResourceManager.GetLocalizedText("STR_INVALID_DATATYPE_FOR_DATE_FORMAT", "Invalid data type for date format"),
						":{",
						text2,
						"}",
						text
					});
					return false;
				}
				bool flag47 = !string.IsNullOrEmpty(text);
				if (flag47)
				{
					obj = r[text2];
				}
				bool flag48 = string.IsNullOrEmpty(Convert.ToString(obj));
				if (flag48)
				{
					obj = 0;
				}
				else
				{
					DateTime now3 = DateTime.Now;
					bool flag49 = !DateTime.TryParse(Convert.ToString(obj), out now3);
					if (flag49)
					{
						error = string.Concat(new string[]
						{
							column,
							":{",
							formula,
							"}",
							f.ResourceManager.GetLocalizedText("STR_INVALID_DATATYPE_FOR_DATE_FORMAT", "Invalid data type for date format"),
							":{",
							Convert.ToString(obj)
						});
						return false;
					}
					// The date part is dropped and only the 24-hour time is kept, e.g. 2:05:09 PM
					// gives "14:05:09".
					obj = now3.ToString("HH:mm:ss");
				}
				SetValue(r, column, obj);
				break;
			}
			return true;
		}
	}
}
