/*
 * Colors cells in three leave grids by the user in each By column, and writes one chosen value
 * into a column for many selected rows at once. Each color handler reads the user ID from the
 * cell's own column, finds that user in the Sys_User table and paints the cell with the user's
 * stored Color. The main grid also paints Dep_Check_By and Check_Manager_By1 red when Dep_Check_By
 * reads DELETE. The bulk edit gathers the selected rows, asks for a value, skips holidays and
 * weekdays the value's working-day list leaves out, copies LEAVE1 and LEAVE2 into paired date
 * columns, then rebuilds summaries.
 */
using DevExpress.LookAndFeel;
using DevExpress.Utils;
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;
using DevExpress.XtraLayout;
using DevExpress.XtraLayout.Utils;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Controls;
using GARRERIA.Base.Forms;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Utilities;
using GARRERIA.Data;
using GARRERIA.HRMBusiness.Common;
using GARRERIA.HRMBusiness.HR;
using GARRERIA.ShareUI.HRM;
using Microsoft.Practices.EnterpriseLibrary.Global.Utilities;
using System;
using System.Collections;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using Functions = GARRERIA.Base.Utilities.Functions;


namespace GARRERIA.HRMUI.HR
{
	public partial class FrmHr_Employee_Leave_New_By_Employee : FrmDataEditList
	{
		/// <summary>
		/// The detail and summary handlers read row values through these fields, not through the
		/// sender, so each field must hold the grid whose style event calls its handler.
		/// </summary>
		private GARRERIADataGrid detailGrid;
		private GARRERIADataGrid summaryGrid;


		//Hàm phụ trách phần màu sắc trên GRID hr_employee_leave
		private void ColorGridLeaveCells(object sender, RowCellStyleEventArgs e)
		{
			try
			{
				// Group rows and other special rows have negative handles and hold no data row, so
				// only data rows are colored.
				if (e.RowHandle >= 0)
				{
					//Tô màu cột người tạo 
					if (e.Column.FieldName == "Created_By")
					{
						// Rows.Find searches by the primary key of Sys_User. An ID with no
						// matching user returns null, and the cell keeps its default color.
						DataRow drUser = DataObject.DataSet.Tables["Sys_User"].Rows.Find(grid.ViewGrid.GetRowCellValue(e.RowHandle, "Created_By"));
						if (drUser != null)
						{
							// A user with an empty Color keeps the default color rather than
							// passing an empty string to String2Color.
							if (ValueConvert.ToString(drUser["Color"]) != string.Empty)
							{
								e.Appearance.BackColor = Functions.String2Color(drUser["Color"].ToString());
							}
						}
					}

					if (e.Column.FieldName == "Entered_By")
					{
						DataRow drUser = DataObject.DataSet.Tables["Sys_User"].Rows.Find(grid.ViewGrid.GetRowCellValue(e.RowHandle, "Entered_By"));
						if (drUser != null)
						{
							if (ValueConvert.ToString(drUser["Color"]) != string.Empty)
							{
								e.Appearance.BackColor = Functions.String2Color(drUser["Color"].ToString());
							}
						}
					}

					if (e.Column.FieldName == "BOD_By")
					{
						DataRow drUser = DataObject.DataSet.Tables["Sys_User"].Rows.Find(grid.ViewGrid.GetRowCellValue(e.RowHandle, "BOD_By"));
						if (drUser != null)
						{
							if (ValueConvert.ToString(drUser["Color"]) != string.Empty)
							{
								e.Appearance.BackColor = Functions.String2Color(drUser["Color"].ToString());
							}
						}
					}

					if (e.Column.FieldName == "Checked_By")
					{
						DataRow drUser = DataObject.DataSet.Tables["Sys_User"].Rows.Find(grid.ViewGrid.GetRowCellValue(e.RowHandle, "Checked_By"));
						if (drUser != null)
						{
							if (ValueConvert.ToString(drUser["Color"]) != string.Empty)
							{
								e.Appearance.BackColor = Functions.String2Color(drUser["Color"].ToString());
							}
						}
					}

					if (e.Column.FieldName == "Dep_Check_By")
					{
						// The value is upper-cased before the comparison, so "delete" or "Delete"
						// also turns the cell red.
						if (ValueConvert.ToString(grid.ViewGrid.GetRowCellValue(e.RowHandle, "Dep_Check_By")).ToUpper() == "DELETE")
						{
							e.Appearance.BackColor = Functions.String2Color("Red");
						}
					}

					if (e.Column.FieldName == "Check_Manager_By1")
					{
						// This cell is tested on the Dep_Check_By value, so both columns turn red
						// together for the same row.
						if (ValueConvert.ToString(grid.ViewGrid.GetRowCellValue(e.RowHandle, "Dep_Check_By")).ToUpper() == "DELETE")
						{
							e.Appearance.BackColor = Functions.String2Color("Red");
						}
					}
				}
			}
			catch (Exception ex)
			{
				// An error is passed to the exception manager, so one failed cell does not stop
				// the rest of the grid from painting.
				GARRERIAMain.ExceptionManager.ProcessException(ex);
			}
		}

		//Hàm phụ trách phần màu sắc trên GRID hr_employee_leave_detail
		private void ColorLeaveDaysCells(object sender, RowCellStyleEventArgs e)
		{
			try
			{
				if (e.RowHandle >= 0)
				{
					//Tô màu cột người tạo 
					if (e.Column.FieldName == "Created_By")
					{
						// Same user-color lookup as the main grid, read through detailGrid, with
						// no BOD_By or DELETE rule.
						DataRow drUser = DataObject.DataSet.Tables["Sys_User"].Rows.Find(detailGrid.ViewGrid.GetRowCellValue(e.RowHandle, "Created_By"));
						if (drUser != null)
						{
							if (ValueConvert.ToString(drUser["Color"]) != string.Empty)
							{
								e.Appearance.BackColor = Functions.String2Color(drUser["Color"].ToString());
							}
						}
					}

					if (e.Column.FieldName == "Entered_By")
					{
						DataRow drUser = DataObject.DataSet.Tables["Sys_User"].Rows.Find(detailGrid.ViewGrid.GetRowCellValue(e.RowHandle, "Entered_By"));
						if (drUser != null)
						{
							if (ValueConvert.ToString(drUser["Color"]) != string.Empty)
							{
								e.Appearance.BackColor = Functions.String2Color(drUser["Color"].ToString());
							}
						}
					}

					if (e.Column.FieldName == "Checked_By")
					{
						DataRow drUser = DataObject.DataSet.Tables["Sys_User"].Rows.Find(detailGrid.ViewGrid.GetRowCellValue(e.RowHandle, "Checked_By"));
						if (drUser != null)
						{
							if (ValueConvert.ToString(drUser["Color"]) != string.Empty)
							{
								e.Appearance.BackColor = Functions.String2Color(drUser["Color"].ToString());
							}
						}
					}
				}
			}
			catch (Exception ex)
			{
				GARRERIAMain.ExceptionManager.ProcessException(ex);
			}
		}


		private void ColorLeaveSummaryCells(object sender, RowCellStyleEventArgs e)
		{
			try
			{
				if (e.RowHandle >= 0)
				{
					//Tô màu cột người tạo 
					if (e.Column.FieldName == "Created_By")
					{
						// Same lookup again, read through summaryGrid.
						DataRow drUser = DataObject.DataSet.Tables["Sys_User"].Rows.Find(summaryGrid.ViewGrid.GetRowCellValue(e.RowHandle, "Created_By"));
						if (drUser != null)
						{
							if (ValueConvert.ToString(drUser["Color"]) != string.Empty)
							{
								e.Appearance.BackColor = Functions.String2Color(drUser["Color"].ToString());
							}
						}
					}

					if (e.Column.FieldName == "Entered_By")
					{
						DataRow drUser = DataObject.DataSet.Tables["Sys_User"].Rows.Find(summaryGrid.ViewGrid.GetRowCellValue(e.RowHandle, "Entered_By"));
						if (drUser != null)
						{
							if (ValueConvert.ToString(drUser["Color"]) != string.Empty)
							{
								e.Appearance.BackColor = Functions.String2Color(drUser["Color"].ToString());
							}
						}
					}

					if (e.Column.FieldName == "Checked_By")
					{
						DataRow drUser = DataObject.DataSet.Tables["Sys_User"].Rows.Find(summaryGrid.ViewGrid.GetRowCellValue(e.RowHandle, "Checked_By"));
						if (drUser != null)
						{
							if (ValueConvert.ToString(drUser["Color"]) != string.Empty)
							{
								e.Appearance.BackColor = Functions.String2Color(drUser["Color"].ToString());
							}
						}
					}
				}
			}
			catch (Exception ex)
			{
				GARRERIAMain.ExceptionManager.ProcessException(ex);
			}
		}


		private void BulkEditSelectedRows(object sender, EventArgs e)
		{
			try
			{
				// These are row handles, and any selected group rows appear among them as negative
				// values.
				int[] focused = grid.ViewGrid.GetSelectedRows();
				string columnName = grid.CurrentColumnName;

				// Editing is allowed only in a column open to editing. Otherwise the else branch
				// shows an error and nothing changes.
				if (grid.ViewGrid.Columns[columnName].OptionsColumn.AllowEdit == true)
				{
					// Only the menu item named lstValue runs the bulk edit. Any other sender with
					// an editable column does nothing.
					if (((ToolStripMenuItem)sender).Name == "lstValue")
					{
						if (focused.Length > 0)
						{
							// The DataRow objects are stored before the dialog opens, so the later
							// writes do not depend on row handles.
							ArrayList ArraySelectedRows = new ArrayList();
							for (int i = 0; i < grid.ViewGrid.SelectedRowsCount; i++)
							{
								// Negative handles are skipped, so a selected group row adds no
								// DataRow.
								if (focused[i] >= 0)
								{
									ArraySelectedRows.Add(grid.ViewGrid.GetDataRow(focused[i]));
								}
							}
							GridColumn column = grid.ViewGrid.Columns[columnName];
							FrmAdd_Value_Column frm = new FrmAdd_Value_Column(GARRERIAMain, column);
							frm.ShowDialog();
							if (frm.DialogResult == DialogResult.OK)
							{
								// sX lists the working days for the chosen value. An empty sX
								// means no weekday filter is applied.
								string sX = Dm_Hr_Leave_Reason.GetList_Working_Day(employeeLeaveBusiness.DataSet.Tables["Hr_Dm_Leave_Reason"], frm.value.ToString());
								try
								{
									// BeginUpdate holds back repainting during the loop, and the
									// finally block always calls EndUpdate, even if a write
									// throws.
									grid.ViewGrid.BeginUpdate();
									for (int i = 0; i < ArraySelectedRows.Count; i++)
									{
										DataRow dr = (DataRow)ArraySelectedRows[i];
										// A row whose Leave_Date is a holiday is never changed.
										if (!employeeLeaveBusiness.IsHoliday(Convert.ToDateTime(dr["Leave_Date"])))
										{
											if (sX != "")
											{
												DateTime so = Convert.ToDateTime(dr["Leave_Date"]);
												DayOfWeek day = so.DayOfWeek;
												// Example: a Leave_Date on a Saturday gives
												// "Saturday". If that name is not in sX, the row is
												// left unchanged.
												if (!Microsoft.Practices.EnterpriseLibrary.Global.Utilities.Functions.InList(day.ToString().Trim(), sX))
												{
													continue;
												}
											}
											dr[columnName] = frm.value;
											string sColumn = columnName.ToUpper();
											// The name is upper-cased, so Leave1 and LEAVE1 both
											// copy the value into the D1 and D2 date columns, and
											// LEAVE2 does the same for P1 and P2.
											if (sColumn == "LEAVE1")
											{
												dr["Date_Leave_D1"] = frm.value;
												dr["Date_Leave_D2"] = frm.value;
											}
											else if (sColumn == "LEAVE2")
											{
												dr["Date_Leave_P1"] = frm.value;
												dr["Date_Leave_P2"] = frm.value;
											}
											// EndEdit ends any pending edit on the row, so the new
											// values take effect before the summaries are rebuilt.
											dr.EndEdit();
										}
									}
								}
								finally
								{
									grid.ViewGrid.EndUpdate();
								}
							}
							// Summaries are rebuilt whenever rows were selected, even if the
							// dialog was cancelled and nothing changed.
							RebuildLotSummaries();
						}
					}
				}
				else
				{
					GARRERIAMessageBox.ShowErrorMessage(GARRERIAMain.ResourceManager.GetLocalizedText("msgAlreadyExist1", "1"));
				}
			}
			catch (GARRERIAException)
			{
			}
		}
	}
}
