/*
 * Builds a SQL-style condition string from the rows of fieldTable and records the per-table pieces
 * of that condition on the current report, or on the form itself when no report is loaded. Rows
 * are read sorted by DataFieldShow, and each row's parsed table name picks how its value is
 * rendered: through Functions.GetSubAccount for names starting with vfg_dm_, through
 * GetOrganizationCode for Dm_HR_Organization, and as the raw or parent-resolved value otherwise.
 * Consecutive rows of the same table are joined with AND into one result. Tables in the excluded
 * list still get their FilterStringTables entry but stay out of the returned string.
 */
#region using

using System;
using System.Data;
using System.Windows.Forms;

using GARRERIA.Base.Systems;
using GARRERIA.Base.Business;
using GARRERIA.Base.Utilities;
using GARRERIA.Base.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;
using System.Data.OleDb;
using DevExpress.XtraBars;
#endregion

namespace GARRERIA.ReportBase
{
    public partial class FrmReportInputNew:FrmBaseForm
    {
		/// <summary>
		/// Lấy chuỗi điều kiện cần thiết cho các tham số truyền vào Sp.
		/// </summary>
		/// <param name="isIncludingOrgID">
		/// true: Thêm điều kiện Organization
		/// </param>
		private string BuildFilterString(bool isIncludingOrgID)
		{
			string filterStringResult = string.Empty;
			string dmTable = string.Empty;
			// Holds the DataFieldShow of the previous row, so a row whose table differs from it is
			// treated as the first of its group.
			string previousTable = string.Empty;
			string tableNameTemp;
			string dmValue;
			string dmValueTmp;
			string sp;

			// With a report loaded, the output goes into that report's collections and the
			// organization clause may be added; otherwise the form's own collections are filled
			// and isIncludingOrgID is ignored.
			if (null != currentReport)
			{
				// All three outputs are reset first, so each call rebuilds them only from the rows
				// present now.
				currentReport.ReportNameByDmValue = string.Empty;
				currentReport.FilterStringTables.Clear();
				currentReport.FilterStringAutoSP.Clear();

				// The 1 = 1 filter keeps every current row, and sorting by DataFieldShow puts rows
				// of the same table next to each other, which the previousTable grouping depends
				// on.
				DataView dv = new DataView(fieldTable, "1 = 1", "DataFieldShow", DataViewRowState.CurrentRows);

				foreach (DataRowView drv in dv)
				{
					DataRow dr = drv.Row;
					dmTable = dr["DataFieldShow"].ToString().Trim();
					tableNameTemp = GARRERIAMain.TableManager.ParseTableName(dmTable);

					//Add Report Name By Dm Value
                    if (!string.Empty.Equals(tableNameTemp))
					{
                        // Rows whose table matches ReportNameByDm case-insensitively add their
                        // upper-cased value to ReportNameByDmValue, joined with CODE_SPLITER; for
                        // values a and b the result is A, then the splitter, then B.
                        if (string.Equals(tableNameTemp.ToUpper(), currentReport.ReportNameByDm.ToUpper()))
						{
                            if(currentReport.ReportNameByDmValue.Length == 0)
                                currentReport.ReportNameByDmValue = dr["dmValue"].ToString().Trim().ToUpper();
                            else
                                currentReport.ReportNameByDmValue = currentReport.ReportNameByDmValue + SecurityManagement.CODE_SPLITER + dr["dmValue"].ToString().Trim().ToUpper();
						}
					}

					// The length check guards the Substring call, so names shorter than 7
					// characters fall through to the next tests instead of throwing.
					if ((tableNameTemp.Length >= 7) && (string.Equals(tableNameTemp.Substring(0, 7).ToUpper(), "vfg_dm_".ToUpper())))
					{
						// First row of a group: the FilterStringTables entry is created, and the
						// condition joins the result without a leading And if it is the first one.
						if (dmTable != previousTable)
						{
							if (!currentReport.FilterStringTables.Contains(dmTable))
							{
								currentReport.FilterStringTables.Add(dmTable, string.Empty);
								currentReport.FilterStringTables[dmTable] = currentReport.FilterStringTables[dmTable] + tableNameTemp + " = " + Functions.GetSubAccount(GARRERIAMain, dr["dmValue"].ToString().Trim()) + "";
							}
							// An excluded table keeps its FilterStringTables entry but adds
							// nothing to the result.
							if (Functions.InListAbsolute(dmTable.Trim().ToUpper(), currentReport.ExcludedFilterStringTables))
							{
								previousTable = dmTable;
								continue;
							}

							// For two rows of one table T with sub-account values s1 and s2, this
							// row gives T = s1, and the later row turns it into T = s1 And T = s2.
							if (filterStringResult.Equals(string.Empty))
								filterStringResult = filterStringResult + tableNameTemp + " = " + Functions.GetSubAccount(GARRERIAMain, dr["dmValue"].ToString().Trim()) + "";
							else
								filterStringResult = filterStringResult + " And " + tableNameTemp + " = " + Functions.GetSubAccount(GARRERIAMain, dr["dmValue"].ToString().Trim()) + "";

							previousTable = dmTable;
							continue;
						}

						// A later row in the same group extends both the result, unless excluded,
						// and the table's entry with its own And.
						if (!Functions.InListAbsolute(dmTable.Trim().ToUpper(), currentReport.ExcludedFilterStringTables))
						{
							filterStringResult = filterStringResult + " And " + tableNameTemp + " = " + Functions.GetSubAccount(GARRERIAMain, dr["dmValue"].ToString().Trim()) + "";
						}

						currentReport.FilterStringTables[dmTable] = currentReport.FilterStringTables[dmTable] + " And " + tableNameTemp + " = " + Functions.GetSubAccount(GARRERIAMain, dr["dmValue"].ToString().Trim()) + "";

						previousTable = dmTable;
						continue;
					}

					// This comparison is case-sensitive here, while the no-report path below
					// compares upper-cased names.
					if (string.Equals(tableNameTemp, "Dm_HR_Organization"))
					{
						if (dmTable != previousTable)
						{
							if (!currentReport.FilterStringTables.Contains(dmTable))
							{
								currentReport.FilterStringTables.Add(dmTable, string.Empty);
								currentReport.FilterStringTables[dmTable] = currentReport.FilterStringTables[dmTable] + tableNameTemp + " = " + GetOrganizationCode(dr["dmValue"].ToString().Trim()) + "";
							}

                            // The organization branch does not check ExcludedFilterStringTables,
                            // so its conditions always reach the result.
                            if (filterStringResult.Equals(string.Empty))
                                filterStringResult = filterStringResult + tableNameTemp + " = " + GetOrganizationCode(dr["dmValue"].ToString().Trim()) + "";
                            else
                                filterStringResult = filterStringResult + " And " + tableNameTemp + " = " + GetOrganizationCode(dr["dmValue"].ToString().Trim()) + "";

							previousTable = dmTable;
							continue;
						}

                        // A later organization row appends with AND, since the group's first row
                        // has already made the result non-empty.
                        filterStringResult = filterStringResult + " AND " + tableNameTemp + " = " + GetOrganizationCode(dr["dmValue"].ToString().Trim()) + "";
						currentReport.FilterStringTables[dmTable] = currentReport.FilterStringTables[dmTable] + " AND " + tableNameTemp + " = " + GetOrganizationCode(dr["dmValue"].ToString().Trim()) + "";

						previousTable = dmTable;
						continue;
					}

					dmValue = dr["dmValue"].ToString().Trim();
					// Other tables may have their value replaced by Functions.ParseParentValue;
					// when the two are equal the original value is used, otherwise the returned
					// one.
					dmValueTmp = Functions.ParseParentValue(GARRERIAMain, dmTable, dmValue);

					// In this path the generic conditions are written as name=value without spaces
					// around the equals sign.
					if (string.Equals(dmValue, dmValueTmp))
					{
						if (dmTable != previousTable)
						{
							if (!currentReport.FilterStringTables.Contains(dmTable))
							{
								currentReport.FilterStringTables.Add(dmTable, string.Empty);
								currentReport.FilterStringTables[dmTable] = currentReport.FilterStringTables[dmTable] + tableNameTemp + "=" + dmValue;
							}

							if (!Functions.InListAbsolute(dmTable.Trim().ToUpper(), currentReport.ExcludedFilterStringTables))
							{
								if (filterStringResult.Equals(string.Empty))
									filterStringResult = filterStringResult + tableNameTemp + "=" + dmValue;
								else
									filterStringResult = filterStringResult + " And " + tableNameTemp + "=" + dmValue;
							}
						}
						else
						{
							if (!Functions.InListAbsolute(dmTable.Trim().ToUpper(), currentReport.ExcludedFilterStringTables))
							{
								filterStringResult = filterStringResult + " AND " + tableNameTemp + "=" + dmValue;
							}

							currentReport.FilterStringTables[dmTable] = currentReport.FilterStringTables[dmTable] + " AND " + tableNameTemp + "=" + dmValue;
						}
					}
					else if (dmTable != previousTable)
					{
						// The value differs from the parsed one, so the group's first row records
						// and appends the parsed value instead.
						if (!currentReport.FilterStringTables.Contains(dmTable))
						{
							currentReport.FilterStringTables.Add(dmTable, string.Empty);
							currentReport.FilterStringTables[dmTable] = currentReport.FilterStringTables[dmTable] + tableNameTemp + "=" + dmValueTmp;
						}

						if (!Functions.InListAbsolute(dmTable.Trim().ToUpper(), currentReport.ExcludedFilterStringTables))
						{
							if (filterStringResult.Equals(string.Empty))
								filterStringResult = filterStringResult + tableNameTemp + "=" + dmValueTmp;
							else
								filterStringResult = filterStringResult + " And " + tableNameTemp + "=" + dmValueTmp;
						}
					}
					else
					{
						// Later rows of the same table append the parsed value with AND.
						if (!Functions.InListAbsolute(dmTable.Trim().ToUpper(), currentReport.ExcludedFilterStringTables))
						{
							filterStringResult = filterStringResult + " AND " + tableNameTemp + "=" + dmValueTmp;
						}

						currentReport.FilterStringTables[dmTable] = currentReport.FilterStringTables[dmTable] + " AND " + tableNameTemp + "=" + dmValueTmp;
					}

					//Thêm SP tự tìm theo tên bảng
					if (string.Equals(tableNameTemp, "Dm_Object_Organizations"))
					{
						// For Dm_Object_Organizations the stored value is the child-organization
						// result for the parsed value, with every CODE_SPLITER removed from it.
						sp = Dm_HR_Organization.GetChildOrganization_HR(GARRERIAMain, dmValueTmp).Replace(SecurityManagement.CODE_SPLITER, "");

						if (!currentReport.FilterStringAutoSP.Contains(tableNameTemp))
						{
							currentReport.FilterStringAutoSP.Add(tableNameTemp, string.Empty);
							currentReport.FilterStringAutoSP[tableNameTemp] = sp;
						}
						else
						{
							// New values are placed in front of the stored text, so after rows A
							// then B the entry reads B, the splitter, then A.
							currentReport.FilterStringAutoSP[tableNameTemp] = sp + SecurityManagement.CODE_SPLITER +
								currentReport.FilterStringAutoSP[tableNameTemp].ToString();
						}
					}
					else
					{
						// FilterStringAutoSP is keyed by the parsed table name rather than
						// DataFieldShow; rows handled by the vfg_dm_ and organization branches
						// never reach this step because those branches continue first.
						if (!currentReport.FilterStringAutoSP.Contains(tableNameTemp))
						{
							currentReport.FilterStringAutoSP.Add(tableNameTemp, string.Empty);
							currentReport.FilterStringAutoSP[tableNameTemp] = dmValueTmp;
						}
						else
						{
							currentReport.FilterStringAutoSP[tableNameTemp] = dmValueTmp + SecurityManagement.CODE_SPLITER +
								currentReport.FilterStringAutoSP[tableNameTemp].ToString();
						}
					}

					// Set after the AutoSP step so the next row can tell whether it continues this
					// table's group.
					previousTable = dmTable;
				}

				// The trailing 1 = 1 keeps the result a non-empty condition; with no rows at all
				// it is exactly 1 = 1.
				if (!string.Empty.Equals(filterStringResult))
					filterStringResult = filterStringResult + " AND 1 = 1";
				else
					filterStringResult = "1 = 1";

				// The organization list is appended only when both the argument and the
				// multi-organization setting are true.
				if (isIncludingOrgID)
				{
					if (GARRERIAMain.IsMultiOrganization)
						filterStringResult = filterStringResult + " AND Organization_HRID IN " + GetOrganizationFilterList();
				}

				return filterStringResult;
			}

			// The no-report path follows the same grouping, but it writes into the form's
			// collections and skips ReportNameByDmValue and ParseParentValue.
			FilterStringTables.Clear();
			FilterStringAutoSP.Clear();

			DataView dv2 = new DataView(fieldTable, "1 = 1", "DataFieldShow", DataViewRowState.CurrentRows);
			foreach (DataRowView drv in dv2)
			{
				DataRow dr = drv.Row;

				dmTable = dr["DataFieldShow"].ToString().Trim();
				tableNameTemp = GARRERIAMain.TableManager.ParseTableName(dmTable);

				// Same handling of vfg_dm_ tables as above, using the form's
				// ExcludedFilterStringTables.
				if ((tableNameTemp.Length >= 7) && (string.Equals(tableNameTemp.Substring(0, 7).ToUpper(), "vfg_dm_".ToUpper())))
				{
					if (dmTable != previousTable)
					{
						if (!FilterStringTables.Contains(dmTable))
						{
							FilterStringTables.Add(dmTable, string.Empty);
							FilterStringTables[dmTable] = FilterStringTables[dmTable] + tableNameTemp + " = " + Functions.GetSubAccount(GARRERIAMain, dr["dmValue"].ToString().Trim()) + "";
						}
						if (Functions.InListAbsolute(dmTable.Trim().ToUpper(), ExcludedFilterStringTables))
						{
							previousTable = dmTable;
							continue;
						}

						if (filterStringResult.Equals(string.Empty))
							filterStringResult = filterStringResult + tableNameTemp + " = " + Functions.GetSubAccount(GARRERIAMain, dr["dmValue"].ToString().Trim()) + "";
						else
							filterStringResult = filterStringResult + " And " + tableNameTemp + " = " + Functions.GetSubAccount(GARRERIAMain, dr["dmValue"].ToString().Trim()) + "";

						previousTable = dmTable;
						continue;
					}

					if (!Functions.InListAbsolute(dmTable.Trim().ToUpper(), ExcludedFilterStringTables))
					{
						filterStringResult = filterStringResult + " And " + tableNameTemp + " = " + Functions.GetSubAccount(GARRERIAMain, dr["dmValue"].ToString().Trim()) + "";
					}
					FilterStringTables[dmTable] = FilterStringTables[dmTable] + " And " + tableNameTemp + " = " + Functions.GetSubAccount(GARRERIAMain, dr["dmValue"].ToString().Trim()) + "";

					previousTable = dmTable;
					continue;
				}

				// Organization rows are matched case-insensitively here and, as above, bypass the
				// excluded list.
				if (string.Equals(tableNameTemp.ToUpper(), "Dm_HR_Organization".ToUpper()))
				{
					if (dmTable != previousTable)
					{
						if (!FilterStringTables.Contains(dmTable))
						{
							FilterStringTables.Add(dmTable, string.Empty);
							FilterStringTables[dmTable] = FilterStringTables[dmTable] + tableNameTemp + " = " + GetOrganizationCode(dr["dmValue"].ToString().Trim()) + "";
						}

						if (filterStringResult.Equals(string.Empty))
							filterStringResult = filterStringResult + tableNameTemp + " = " + GetOrganizationCode(dr["dmValue"].ToString().Trim()) + "";
						else
							filterStringResult = filterStringResult + " And " + tableNameTemp + " = " + GetOrganizationCode(dr["dmValue"].ToString().Trim()) + "";

						previousTable = dmTable;
						continue;
					}

					filterStringResult = filterStringResult + " AND " + tableNameTemp + " = " + GetOrganizationCode(dr["dmValue"].ToString().Trim()) + "";
					FilterStringTables[dmTable] = FilterStringTables[dmTable] + " AND " + tableNameTemp + " = " + GetOrganizationCode(dr["dmValue"].ToString().Trim()) + "";

					previousTable = dmTable;
					continue;
				}

				// Generic tables use the raw trimmed value, written as name = value with spaces.
				dmValue = dr["dmValue"].ToString().Trim();

				if (dmTable != previousTable)
				{
					if (!FilterStringTables.Contains(dmTable))
					{
						FilterStringTables.Add(dmTable, string.Empty);
						FilterStringTables[dmTable] = FilterStringTables[dmTable] + tableNameTemp + " = " + dmValue;
					}

					if (!Functions.InListAbsolute(dmTable.Trim().ToUpper(), ExcludedFilterStringTables))
					{
						if (filterStringResult.Equals(string.Empty))
							filterStringResult = filterStringResult + tableNameTemp + " = " + dmValue;
						else
							filterStringResult = filterStringResult + " And " + tableNameTemp + " = " + dmValue;
					}
				}
				else
				{
					if (!Functions.InListAbsolute(dmTable.Trim().ToUpper(), ExcludedFilterStringTables))
					{
						filterStringResult = filterStringResult + " AND " + tableNameTemp + " = " + dmValue;
					}
					FilterStringTables[dmTable] = FilterStringTables[dmTable] + " AND " + tableNameTemp + " = " + dmValue;
				}

				//Thêm SP tự tìm theo tên bảng
				if (string.Equals(tableNameTemp, "Dm_Object_Organizations"))
				{
					// Unlike the report path, the child-organization result is stored unchanged,
					// with any CODE_SPLITER left in.
					sp = Dm_HR_Organization.GetChildOrganization_HR(GARRERIAMain, dmValue);

					if (!FilterStringAutoSP.Contains(tableNameTemp))
					{
						FilterStringAutoSP.Add(tableNameTemp, string.Empty);
						FilterStringAutoSP[tableNameTemp] = sp;
					}
					else
					{
						FilterStringAutoSP[tableNameTemp] = sp + SecurityManagement.CODE_SPLITER + FilterStringAutoSP[tableNameTemp].ToString();
					}
				}
				else if (!FilterStringAutoSP.Contains(tableNameTemp))
				{
					FilterStringAutoSP.Add(tableNameTemp, string.Empty);
					FilterStringAutoSP[tableNameTemp] = dmValue;
				}
				else
				{
					// Repeated values are prepended with CODE_SPLITER, so the latest row comes
					// first.
					FilterStringAutoSP[tableNameTemp] = dmValue + SecurityManagement.CODE_SPLITER + FilterStringAutoSP[tableNameTemp].ToString();
				}

				previousTable = dmTable;
			}

			// Same closing rule as the report path, but no organization clause is added here.
			if (!filterStringResult.Equals(string.Empty))
				filterStringResult = filterStringResult + " AND 1 = 1";
			else
				filterStringResult = "1 = 1";

			return filterStringResult;
		}
    }
}
