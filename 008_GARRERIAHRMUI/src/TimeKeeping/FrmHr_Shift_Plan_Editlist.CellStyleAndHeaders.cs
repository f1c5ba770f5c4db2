/*
 * Styles the shift-plan grid's cells and column headers and provides a few form helpers. Cells in
 * a fixed set of fields, and headers whose column name is not excluded, are looked up by key in
 * one table of mHr_Shift_Plan_V2's data set, and a stored color string from the matching row
 * becomes the color. Headers with no matching row are read as day numbers of dayStart's month, so
 * holidays and Sundays stand out. FormatDayHeader builds day captions, and SelectReportPeriod
 * fills PeriodCombo with monthly periods and selects the one matching given bounds.
 */
namespace GARRERIA.HRMUI.TimeKeeping;

using FTSA = Resources;
using GARRERIA.HRMBusiness.TimeKeeping;
using System;
using System.Windows.Forms;
using DevExpress.XtraGrid.Views.Grid;
using GARRERIA.Base.Utilities;
using System.Collections;
using Microsoft.Practices.EnterpriseLibrary.Global.Utilities;
using System.Drawing;

public partial class FrmHr_Shift_Plan_Editlist : GARRERIA.Base.Forms.FrmDataEditList
{
	/// <summary>
	/// Handles per-cell styling; rows whose handle is below the threshold constant keep the default
	/// appearance.
	/// </summary>
	private void ApplyRowCellStyle(object sender, RowCellStyleEventArgs args)
	{
		try
		{
			if (args.RowHandle >= FTSA.IntConstants.Get(243336))
			{
				string fieldName = args.Column.FieldName;
				// For any of these 31 fields, the cell's own value is the key into the lookup
				// table.
				if (FTSA.StringComparer.AreEqual(fieldName, FTSA.StringTable.Get(671425))
					|| FTSA.StringComparer.AreEqual(fieldName, FTSA.StringTable.Get(671446))
					|| FTSA.StringComparer.AreEqual(fieldName, FTSA.StringTable.Get(671467))
					|| FTSA.StringComparer.AreEqual(fieldName, FTSA.StringTable.Get(671488))
					|| FTSA.StringComparer.AreEqual(fieldName, FTSA.StringTable.Get(671509))
					|| FTSA.StringComparer.AreEqual(fieldName, FTSA.StringTable.Get(671530))
					|| FTSA.StringComparer.AreEqual(fieldName, FTSA.StringTable.Get(671551))
					|| FTSA.StringComparer.AreEqual(fieldName, FTSA.StringTable.Get(671572))
					|| FTSA.StringComparer.AreEqual(fieldName, FTSA.StringTable.Get(671593))
					|| FTSA.StringComparer.AreEqual(fieldName, FTSA.StringTable.Get(671614))
					|| FTSA.StringComparer.AreEqual(fieldName, FTSA.StringTable.Get(671637))
					|| FTSA.StringComparer.AreEqual(fieldName, FTSA.StringTable.Get(671660))
					|| FTSA.StringComparer.AreEqual(fieldName, FTSA.StringTable.Get(671683))
					|| FTSA.StringComparer.AreEqual(fieldName, FTSA.StringTable.Get(671706))
					|| FTSA.StringComparer.AreEqual(fieldName, FTSA.StringTable.Get(671729))
					|| FTSA.StringComparer.AreEqual(fieldName, FTSA.StringTable.Get(671752))
					|| FTSA.StringComparer.AreEqual(fieldName, FTSA.StringTable.Get(671775))
					|| FTSA.StringComparer.AreEqual(fieldName, FTSA.StringTable.Get(671798))
					|| FTSA.StringComparer.AreEqual(fieldName, FTSA.StringTable.Get(671821))
					|| FTSA.StringComparer.AreEqual(fieldName, FTSA.StringTable.Get(671844))
					|| FTSA.StringComparer.AreEqual(fieldName, FTSA.StringTable.Get(671867))
					|| FTSA.StringComparer.AreEqual(fieldName, FTSA.StringTable.Get(671890))
					|| FTSA.StringComparer.AreEqual(fieldName, FTSA.StringTable.Get(671913))
					|| FTSA.StringComparer.AreEqual(fieldName, FTSA.StringTable.Get(671936))
					|| FTSA.StringComparer.AreEqual(fieldName, FTSA.StringTable.Get(671959))
					|| FTSA.StringComparer.AreEqual(fieldName, FTSA.StringTable.Get(671982))
					|| FTSA.StringComparer.AreEqual(fieldName, FTSA.StringTable.Get(672005))
					|| FTSA.StringComparer.AreEqual(fieldName, FTSA.StringTable.Get(672028))
					|| FTSA.StringComparer.AreEqual(fieldName, FTSA.StringTable.Get(672051))
					|| FTSA.StringComparer.AreEqual(fieldName, FTSA.StringTable.Get(672074))
					|| FTSA.StringComparer.AreEqual(fieldName, FTSA.StringTable.Get(672097)))
				{
					// Rows.Find searches by primary key, so the table needs one defined; if no row
					// has this key, Find returns null and the cell is left as is.
					System.Data.DataRow row = mHr_Shift_Plan_V2.DataSet.Tables[FTSA.StringTable.Get(80977)].Rows.Find(grid.ViewGrid.GetRowCellValue(args.RowHandle, args.Column.FieldName));
					// A color column equal to the fixed comparison string means no color is
					// applied.
					if (row != null && FTSA.StringComparer2.NotEqual(row[FTSA.StringTable.Get(656794)].ToString(), FTSA.StringTable.Get(601969)))
					{
						args.Appearance.BackColor = GARRERIA.Base.Utilities.Functions.String2Color(FTSA.StringCaster.Cast(row[FTSA.StringTable.Get(656794)]));
					}
				}
				else if (FTSA.StringComparer.AreEqual(args.Column.FieldName, FTSA.StringTable.Get(25636)) && FTSA.StringComparer2.NotEqual(grid.ViewGrid.GetRowCellValue(args.RowHandle, args.Column.FieldName).ToString(), FTSA.StringTable.Get(126287)))
				{
					// Only for the single other field, when its value as text differs from the
					// fixed string.
					args.Appearance.BackColor = Color.Red;
				}
			}
		}
		catch (Exception e)
		{
			// Any failure, such as a missing table or column, is reported to the exception manager
			// instead of leaving the handler.
			GARRERIAMain.ExceptionManager.ProcessException(e);
		}
	}

	/// <summary>
	/// Columns listed in excludedColumns keep their default header; others get the lookup row's
	/// color or, failing that, a day-based highlight.
	/// </summary>
	public override void GridColumnHeaderCustomDraw(DevExpress.XtraGrid.Views.Grid.ColumnHeaderCustomDrawEventArgs e)
	{
		try
		{
			// Draw calls with no column attached are skipped.
			if (!(e.Column is null))
			{
				if (!Microsoft.Practices.EnterpriseLibrary.Global.Utilities.Functions.InList(e.Column.Name, excludedColumns))
				{
					// Unlike the cell handler, this lookup is keyed by the column's Name, not by a
					// cell value.
					System.Data.DataRow row = mHr_Shift_Plan_V2.DataSet.Tables[FTSA.StringTable.Get(80977)].Rows.Find(e.Column.Name);
					if (row != null)
					{
						e.Appearance.ForeColor = GARRERIA.Base.Utilities.Functions.String2Color(FTSA.StringCaster.Cast(row[FTSA.StringTable.Get(656794)]));
						// The font is rebuilt from the current one with only the style changed,
						// because Font objects are immutable.
						e.Appearance.Font = new Font(e.Appearance.Font, (System.Drawing.FontStyle)FTSA.IntConstants.Get(243340));
					}
					else
					{
						// The caption is expected to start with the day number. Substring takes
						// separatorIndex as a length, not an end position. A missing separator
						// gives -1, and non-numeric text or a day past the month's end also throw.
						// The empty catch swallows all of these, leaving the header unstyled.
						int separatorIndex = e.Column.Caption.IndexOf((char)FTSA.IntConstants.Get(243344));
						int day = Convert.ToInt16(e.Column.Caption.Substring(FTSA.IntConstants.Get(243348), separatorIndex));
						// Year and month come from dayStart, so every header is read as a day of
						// that one month.
						System.DateTime date = new System.DateTime(dayStart.Year, dayStart.Month, day);
						// The holiday check runs first, so a Sunday that is also a holiday is
						// drawn red, not orange.
						if (mHr_Shift_Plan_V2.IsHoliday(date))
						{
							e.Appearance.ForeColor = System.Drawing.Color.Red;
							e.Appearance.Font = new Font(e.Appearance.Font, (System.Drawing.FontStyle)FTSA.IntConstants.Get(243352));
						}
						else if (date.DayOfWeek == DayOfWeek.Sunday)
						{
							e.Appearance.ForeColor = Color.Orange;
							e.Appearance.Font = new Font(e.Appearance.Font, (System.Drawing.FontStyle)FTSA.IntConstants.Get(243356));
						}
					}
				}
			}
		}
		catch
		{
		}
	}

	/// <summary>
	/// Builds a caption of day-of-month, a separator string and a weekday name. DayOfWeek.ToString
	/// yields the English enum name, which stays unless the language test below passes.
	/// </summary>
	private string FormatDayHeader(string resourcePrefix, System.DateTime date)
	{
		string dayName = date.DayOfWeek.ToString();
		// Localization happens only when the language equals the second string and differs from
		// the first.
		if (FTSA.StringComparer2.NotEqual(GARRERIAMain.Language, FTSA.StringTable.Get(323650)) && FTSA.StringComparer.AreEqual(GARRERIAMain.Language, FTSA.StringTable.Get(323655)))
		{
			// The upper-cased name selects the branch. The resource key keeps the original casing,
			// as prefix + separator + name.
			string upperName = dayName.ToUpper();
			string resourceKey = FTSA.StringConcatenator2.Concatenate(resourcePrefix, FTSA.StringTable.Get(6469), dayName);
			if (FTSA.StringComparer.AreEqual(upperName, FTSA.StringTable.Get(670485)))
			{
				// Each branch uses the same key but passes its own second argument. If no branch
				// matches, the English name is kept.
				dayName = GARRERIAMain.ResourceManager.GetLocalizedText(resourceKey, FTSA.StringTable.Get(670579));
			}
			else if (FTSA.StringComparer.AreEqual(upperName, FTSA.StringTable.Get(670498)))
			{
				dayName = GARRERIAMain.ResourceManager.GetLocalizedText(resourceKey, FTSA.StringTable.Get(670619));
			}
			else if (FTSA.StringComparer.AreEqual(upperName, FTSA.StringTable.Get(670249)))
			{
				dayName = GARRERIAMain.ResourceManager.GetLocalizedText(resourceKey, FTSA.StringTable.Get(670641));
			}
			else if (FTSA.StringComparer.AreEqual(upperName, FTSA.StringTable.Get(670511)))
			{
				dayName = GARRERIAMain.ResourceManager.GetLocalizedText(resourceKey, FTSA.StringTable.Get(670590));
			}
			else if (FTSA.StringComparer.AreEqual(upperName, FTSA.StringTable.Get(670526)))
			{
				dayName = GARRERIAMain.ResourceManager.GetLocalizedText(resourceKey, FTSA.StringTable.Get(670599));
			}
			else if (FTSA.StringComparer.AreEqual(upperName, FTSA.StringTable.Get(670545)))
			{
				dayName = GARRERIAMain.ResourceManager.GetLocalizedText(resourceKey, FTSA.StringTable.Get(670608));
			}
			else if (FTSA.StringComparer.AreEqual(upperName, FTSA.StringTable.Get(670562)))
			{
				dayName = GARRERIAMain.ResourceManager.GetLocalizedText(resourceKey, FTSA.StringTable.Get(670630));
			}
		}
		// The day is not zero-padded: the 7th gives "7", the 25th "25".
		int day = date.Day;
		return FTSA.StringConcatenator2.Concatenate(day.ToString(), FTSA.StringTable.Get(26727), dayName);
	}

	public override System.Type GetFrmDicList(string tablename)
	{
		// Resolves the type through the shared ShareUI lookup; the edit-detail counterpart below
		// uses the HRM lookup instead.
		return GARRERIA.ShareUI.Common.GetTypeDic.GetTypeList(tablename);
	}

	public override System.Type GetFrmDicEditDetail(string tablename)
	{
		return GARRERIA.HRMUI.Systems.GetTypeHRMDic.GetTypeEditDetail(tablename);
	}

	/// <summary>
	/// Reloads the monthly periods on every call, then scans for the first one whose start and end
	/// both equal the arguments.
	/// </summary>
	private void SelectReportPeriod(System.DateTime periodStart, System.DateTime periodEnd)
	{
		ArrayList periods = GARRERIA.Base.Systems.ReportPeriod.LoadReportPeriodByMonth(GARRERIAMain);
		PeriodCombo.Set(periods);
		// The default index is set before scanning, so it stays selected when no period matches.
		PeriodCombo.ComboBox.SelectedIndex = FTSA.IntConstants.Get(243392);
		int i = FTSA.IntConstants.Get(243396);
		while (i < PeriodCombo.ComboBox.Properties.Items.Count)
		{
			GARRERIA.Base.Systems.ReportPeriod period = FTSA.ReportPeriodCaster.CastToReportPeriod(PeriodCombo.ComboBox.Properties.Items[i]);
			if (FTSA.DateTimeEquality.AreEqual(period.DayStart, periodStart) && FTSA.DateTimeEquality.AreEqual(period.DayEnd, periodEnd))
			{
				PeriodCombo.ComboBox.SelectedIndex = i;
				break;
			}
			// Advances by a constant step until the last item has been checked or a match breaks
			// the loop.
			i += FTSA.IntConstants.Get(243400);
		}
	}
}
