/*
 * Holds the employee list form's date parsing, hover hint timing and focused-row handling.
 * TryParseDate turns text into a month, full or year date, and falls back to the dateTo field when
 * it cannot. The hint timer raises hintTicks, and mouse moves show the grid's tooltip only until
 * that count reaches 100. When focus moves to another employee row, the handlers load that
 * employee's photo from the employeeViewQuick data set and write a " - "-joined summary into the
 * status bar.
 */
using System;
using System.Windows.Forms;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Card;
using DevExpress.XtraGrid.Views.Grid;
using GARRERIA.Base.Forms;
using GARRERIA.Base.Utilities;
using GARRERIA.HRMBusiness.HR;
namespace GARRERIA.HRMUI.HR
{
	public partial class FrmHr_ViewEmployee_V2 : FrmDataList
	{
		/// <summary>
		/// Returns true whenever a parse branch is reached, even when parsing fails, with dateTo as
		/// the result; false only for null, empty or short text (trimmed under 8 characters) or an
		/// unhandled number of parts, again with dateTo.
		/// </summary>
		private bool TryParseDate(string cvAdvisingDate, char cvSplitChar, out DateTime cvOut)
		{
			DateTime minDate = new DateTime(1900, 1, 1);
			DateTime maxDate = new DateTime(2100, 12, 31);
			string[] parts = new string[5];
			bool result;
			if (cvAdvisingDate != null && !string.IsNullOrEmpty(cvAdvisingDate) && cvAdvisingDate.Trim().Length >= 8)
			{
				// With no separator given, the number of pieces made by splitting on '[' picks the
				// separator for the real split; 4 or more '[' pieces leave a part count that no
				// branch below accepts, so the method returns false.
				if (cvSplitChar != '\0')
				{
					parts = cvAdvisingDate.Split(new char[]
					{
						cvSplitChar
					});
				}
				else
				{
					parts = cvAdvisingDate.Split(new char[]
					{
						'['
					});
					if (parts.Length == 2)
					{
						parts = cvAdvisingDate.Split(new char[]
						{
							'/'
						});
					}
					else if (parts.Length == 3)
					{
						parts = cvAdvisingDate.Split(new char[]
						{
							']'
						});
					}
					else if (parts.Length == 4)
					{
						parts = cvAdvisingDate.Split(new char[]
						{
							'-'
						});
					}
					else if (parts.Length == 5)
					{
						parts = cvAdvisingDate.Split(new char[]
						{
							':'
						});
					}
					else
					{
						// A single '[' piece is the whole string, so it goes to the year-only
						// branch.
						parts[0] = cvAdvisingDate;
					}
				}
				// Two parts are read as month then year, dated the 1st; for example, "06 / 2020"
				// split on '/' gives June 1, 2020.
				if (parts != null && parts.Length == 2)
				{
					try
					{
						DateTime monthDate = new DateTime(Convert.ToInt16(parts[1].Trim()), Convert.ToInt16(parts[0].Trim()), 1);
						// Both bounds are exclusive, so exactly 1900-01-01 or 2100-12-31 falls
						// back to dateTo.
						if (monthDate.CompareTo(minDate) > 0 && monthDate.CompareTo(maxDate) < 0)
						{
							cvOut = monthDate;
							result = true;
							return result;
						}
						cvOut = this.dateTo;
						result = true;
						return result;
					}
					catch (Exception)
					{
						cvOut = this.dateTo;
						result = true;
						return result;
					}
				}
				// Three parts are read as day, month, year; for example, "15/06/2020" gives June
				// 15, 2020.
				if (parts != null && parts.Length == 3)
				{
					try
					{
						DateTime fullDate = new DateTime(Convert.ToInt16(parts[2].Trim()), Convert.ToInt16(parts[1].Trim()), Convert.ToInt16(parts[0].Trim()));
						if (fullDate.CompareTo(minDate) > 0 && fullDate.CompareTo(maxDate) < 0)
						{
							cvOut = fullDate;
							result = true;
							return result;
						}
						cvOut = this.dateTo;
						result = true;
						return result;
					}
					catch (Exception)
					{
						cvOut = this.dateTo;
						result = true;
						return result;
					}
				}
				// A single part must be the year alone, such as "00002020", which passes the
				// length check and gives January 1, 2020.
				if (parts != null && parts.Length == 1)
				{
					try
					{
						DateTime yearDate = new DateTime(Convert.ToInt16(parts[0].Trim()), 1, 1);
						if (yearDate.CompareTo(minDate) > 0 && yearDate.CompareTo(maxDate) < 0)
						{
							cvOut = yearDate;
							result = true;
							return result;
						}
						cvOut = this.dateTo;
						result = true;
						return result;
					}
					catch (Exception)
					{
						cvOut = this.dateTo;
						result = true;
						return result;
					}
				}
			}
			cvOut = this.dateTo;
			result = false;
			return result;
		}

		/// <summary>
		/// Keeps the tooltip following the cursor, in screen coordinates, until the timer has
		/// pushed hintTicks to 100, then hides it.
		/// </summary>
		private void OnGridMouseMove(object sender, MouseEventArgs e)
		{
			if (this.hintTicks < 100)
			{
				this.toolTip.ShowHint(this.toolTip.GetToolTip(this.grid), ((Control)this.grid).PointToScreen(e.Location));
				return;
			}
			this.toolTip.HideHint();
		}

		private void OnHintTimerTick(object sender, EventArgs ex)
		{
			// Each tick adds 10, so the hint stops appearing on the tenth tick.
			this.hintTicks += 10;
		}

		private void OnGridFocusedRowChanged(object sender, FocusedRowChangedEventArgs e)
		{
			string employeeCode = string.Empty;
			string employeeName = string.Empty;
			bool viewAsCard = false;
			if (((GridControl)this.grid).MainView is CardView)
			{
				viewAsCard = true;
			}
			else
			{
				viewAsCard = false;
			}
			try
			{
				// The photo is cleared first so an early return or an error leaves no previous
				// employee's image showing.
				this.photoEdit.Image = null;
				if (viewAsCard)
				{
					if (this.grid.CardView.FocusedRowHandle >= 0)
					{
						employeeCode = this.grid.CardView.GetFocusedRowCellValue("Emp_Code").ToString();
						employeeName = this.grid.CardView.GetFocusedRowCellValue("Emp_Name").ToString();
					}
					if (employeeCode == string.Empty)
					{
						return;
					}
				}
				else
				{
					if (this.grid.ViewGrid.FocusedRowHandle >= 0)
					{
						employeeCode = this.grid.ViewGrid.GetFocusedRowCellValue("Emp_Code").ToString();
						employeeName = this.grid.ViewGrid.GetFocusedRowCellValue("Emp_Name").ToString();
						// Check-box selection is turned on only while a data row has focus; any
						// negative handle switches back to plain row selection.
						this.grid.ViewGrid.OptionsSelection.MultiSelectMode = GridMultiSelectMode.CheckBoxRowSelect;
					}
					else
					{
						this.grid.ViewGrid.OptionsSelection.MultiSelectMode = GridMultiSelectMode.RowSelect;
					}
					// A negative handle leaves the code empty, so nothing more is loaded.
					if (employeeCode == string.Empty)
					{
						return;
					}
				}
				this.photoEdit.Image = byteArrayToImage(Hr_Employee_Images.GetImgEmployee(base.GARRERIAMain, employeeCode, this.employeeViewQuick.DataSet));
				ColumnView focusedView = viewAsCard ? (ColumnView)this.grid.CardView : (ColumnView)this.grid.ViewGrid;
				string departmentName = focusedView.GetFocusedRowCellValue("Department_Name").ToString();
				string companyName = focusedView.GetFocusedRowCellValue("company_Name").ToString();
				string positionName = focusedView.GetFocusedRowCellValue("Emp_Position_Name").ToString();
				string countryName = focusedView.GetFocusedRowCellValue("Country_ID_Name").ToString();
				string communicationMethod = focusedView.GetFocusedRowCellValue("Preferred_Communication_Method_Name").ToString();
				// The position always comes first, even if empty; each non-empty part is appended
				// after " - ", so position P, company C, an empty department, country X and an
				// empty method give "P - C - X".
				string str = positionName;
				if (companyName != string.Empty)
				{
					str = str + " - " + companyName;
				}
				if (departmentName != string.Empty)
				{
					str = str + " - " + departmentName;
				}
				if (countryName != string.Empty)
				{
					str = str + " - " + countryName;
				}
				if (communicationMethod != string.Empty)
				{
					str = str + " - " + communicationMethod;
				}
				base.SetStatusMessage(str, BorderStyles.HotFlat);
			}
			catch (Exception ex)
			{
				GARRERIAMessageBox.ShowErrorMessage(employeeCode + " - " + employeeName + ex.Message);
			}
		}

		/// <summary>
		/// Does the same photo and status work as the grid handler, but only for the card view and
		/// without clearing the photo or catching errors.
		/// </summary>
		private void OnCardViewFocusedRowChanged(object sender, FocusedRowChangedEventArgs e)
		{
			string employeeCode = string.Empty;
			if (this.grid.CardView.FocusedRowHandle >= 0)
			{
				employeeCode = this.grid.CardView.GetFocusedRowCellValue("Emp_Code").ToString();
				string employeeName = this.grid.CardView.GetFocusedRowCellValue("Emp_Name").ToString();
			}
			if (employeeCode == string.Empty)
			{
				return;
			}
			this.photoEdit.Image = byteArrayToImage(Hr_Employee_Images.GetImgEmployee(base.GARRERIAMain, employeeCode, this.employeeViewQuick.DataSet));
			string departmentName = this.grid.CardView.GetFocusedRowCellValue("Department_Name").ToString();
			string companyName = this.grid.CardView.GetFocusedRowCellValue("company_Name").ToString();
			string positionName = this.grid.CardView.GetFocusedRowCellValue("Emp_Position_Name").ToString();
			string countryName = this.grid.CardView.GetFocusedRowCellValue("Country_ID_Name").ToString();
			string communicationMethod = this.grid.CardView.GetFocusedRowCellValue("Preferred_Communication_Method_Name").ToString();
			string str = positionName;
			if (companyName != string.Empty)
			{
				str = str + " - " + companyName;
			}
			if (departmentName != string.Empty)
			{
				str = str + " - " + departmentName;
			}
			if (countryName != string.Empty)
			{
				str = str + " - " + countryName;
			}
			if (communicationMethod != string.Empty)
			{
				str = str + " - " + communicationMethod;
			}
			base.SetStatusMessage(str, BorderStyles.HotFlat);
		}

		/// <summary>
		/// Has an empty body, so a view wired to it does nothing when its focused row changes.
		/// </summary>
		private void OnFocusedRowChangedIgnored(object sender, FocusedRowChangedEventArgs e)
		{
		}
	}
}
