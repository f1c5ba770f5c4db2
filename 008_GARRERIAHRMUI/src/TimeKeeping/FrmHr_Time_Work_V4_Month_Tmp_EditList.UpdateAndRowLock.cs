/*
 * This form part lets users save the month's timekeeping data, set one value across many selected
 * grid rows, and edit column settings. SetControls fills a combo with ten localized items and lets
 * the two date editors be empty. UpdateRecord hands the saving to timeWorkData.UpdateDataMonth and
 * reports its result. SetRowLock collects the selected rows and skips rows that are already
 * locked. It then either sends a lock flag to a stored-procedure call or writes the chosen value
 * into each row and saves it through SaveTmpData. OpenConfigEditor saves layout and config before
 * opening the editor, then reloads and reapplies them afterwards.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Windows.Forms;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Layout;
using DevExpress.Utils;
using System.Data;
using GARRERIA.Base.Forms;
using GARRERIA.Base.Utilities;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Controls;
using GARRERIA.Base.Security;
using GARRERIA.ShareUI.HRM;
using GARRERIA.HRMUI.Properties;
using GARRERIA.HRMBusiness.TimeKeeping;
using DevExpress.XtraEditors.Repository;
using System.Text;
using DevExpress.Utils.Menu;
using DevExpress.XtraGrid.Menu;

namespace GARRERIA.HRMUI.TimeKeeping
{
    /// <summary>
    /// Lớp Form Hr_Time_Work_V4_Month_Tmp_EditList - Dùng hiển thị các cột phục vụ tính công theo tháng
    /// </summary>    
    public partial class FrmHr_Time_Work_V4_Month_Tmp_EditList : FrmDataEditList 
    {
        /// <summary> 
        /// Thiết lập các cột phục vụ tính công theo tháng         
        /// </summary>
        public override void SetControls()
        {
            // Each item pairs a string code from "1" to "10" with localized text; the second
            // argument to GetLocalizedText is the fallback text used with that resource key.
            List<ItemCombobox> listItem = new List<ItemCombobox>();
            listItem.Add(new ItemCombobox("1", GARRERIAMain.ResourceManager.GetLocalizedText("Item_1", "Đủ ngày công")));
            listItem.Add(new ItemCombobox("2", GARRERIAMain.ResourceManager.GetLocalizedText("Item_2", "Nghỉ bù")));
            listItem.Add(new ItemCombobox("3", GARRERIAMain.ResourceManager.GetLocalizedText("Item_3", "Ngày lễ")));
            listItem.Add(new ItemCombobox("4", GARRERIAMain.ResourceManager.GetLocalizedText("Item_4", "Ca đêm")));
            listItem.Add(new ItemCombobox("5", GARRERIAMain.ResourceManager.GetLocalizedText("Item_5", "Nghỉ không lương")));
            listItem.Add(new ItemCombobox("6", GARRERIAMain.ResourceManager.GetLocalizedText("Item_6", "Nghỉ thai sản")));
            listItem.Add(new ItemCombobox("7", GARRERIAMain.ResourceManager.GetLocalizedText("Item_7", "Nghỉ ốm")));
            listItem.Add(new ItemCombobox("8", GARRERIAMain.ResourceManager.GetLocalizedText("Item_8", "Nghỉ phép")));
            listItem.Add(new ItemCombobox("9", GARRERIAMain.ResourceManager.GetLocalizedText("Item_9", "Nghỉ việc")));
            listItem.Add(new ItemCombobox("10", GARRERIAMain.ResourceManager.GetLocalizedText("Item_10", "Có thêm giờ")));            
            // Besides the items, Set receives placeholder text and the default config value and
            // display text from Parameters.
            itemCombo.Set(listItem, "[Chọn Tham số]", Parameters.Config_Default, Parameters.Config_Default_Display);
            ((RepositoryItemTextEdit)endDateEdit.DateTime.Properties).AllowNullInput = DefaultBoolean.True;
            ((RepositoryItemTextEdit)startDateEdit.DateTime.Properties).AllowNullInput = DefaultBoolean.True;
        }
        
        /// <summary>
        /// Thực hiện cập nhật lại file tính công theo tháng
        /// </summary>
        public override void UpdateRecord()
        {
            // A failed validation returns before the cursor is changed, so nothing needs restoring
            // on that path.
            if (!ValidData())
            {
                return;
            }

            try
            {
                this.Cursor = System.Windows.Forms.Cursors.WaitCursor;
                
                // EndEdit commits the cell being edited so that its value is included in what
                // UpdateDataMonth saves; CheckGridRequire then runs on the grid before any saving
                // starts.
                EndEdit();
                this.CheckGridRequire(grid);

                string strMessageResult = string.Empty;
                string strError = string.Empty;
                WaitDialogShow(GARRERIAMain.ResourceManager.GetLocalizedText("Item_11", "Cập nhật"), "", Parameters.General_WaitingSeconds, Parameters.General_WaitIntervalSeconds);

                // UpdateDataMonth fills strMessageResult and strError by reference. On true, a
                // toolbar message is shown, followed by an info box only if strMessageResult is
                // non-empty. On false, the error and message texts are joined into one error box.
                bool bResult = timeWorkData.UpdateDataMonth(ref strMessageResult, ref strError);

                // The wait dialog is closed before any message box is raised, so results appear
                // only after it is gone.
                WaitDialogHide();

                if (bResult)
                {
                    ShowToolBarMSG(GARRERIAMain.MsgManager.Localize("UPDATED_SUCCESFULLY"));                                                            

                    if (strMessageResult != string.Empty)
                    {
                        GARRERIAMessageBox.ShowInfoMessage(strMessageResult);
                    }
                }
                else
                {
                    GARRERIAMessageBox.ShowErrorMessage(strError + "Cập nhật" + strMessageResult);
                }

                // The cursor is reset on both the normal and the exception path; the catch shows
                // the full ex.ToString() rather than just the message.
                this.Cursor = System.Windows.Forms.Cursors.Default;
            }
            catch (Exception ex)
            {
                this.Cursor = System.Windows.Forms.Cursors.Default;
                GARRERIAMessageBox.ShowErrorMessage(ex.ToString());
            }
        }

        /// <summary>
        /// Thiết lập giá trị trên dòng dữ liệu tạm
        /// </summary>
        /// <param name="strColumn"></param>
        /// <param name="bAllRow"></param>
        private void SetRowLock(string strColumn, bool bAllRow)
        {
            try
            {                
                #region "Kiểm tra dữ liệu"                                
                // With bAllRow false, only DAY_WORK, COMPLETE_DAY_WORK, COMPLEN_TIME, NIGHT_SHIFT,
                // REQ_LOCK and CONFIG pass this check; with bAllRow true every column passes. For
                // example, strColumn "EMP_CODE" with bAllRow false shows the error and returns.
                if (strColumn != "DAY_WORK" && strColumn != "COMPLETE_DAY_WORK" && strColumn != "COMPLEN_TIME" && strColumn != "NIGHT_SHIFT" && strColumn != "REQ_LOCK" && strColumn != "CONFIG" && (!bAllRow))
                {
                    GARRERIAMessageBox.ShowErrorMessage(GARRERIAMain.ResourceManager.GetLocalizedText("Item_29", "Không cho phép thiết lập giá trị hàng loạt cho trường này!"));
                    return;
                }
                #endregion

                // GetSelectedRows returns row handles; negative handles, which do not point to
                // data rows, are skipped inside the loop.
                int[] intIndex_Rows = (int[])grid.ViewGrid.GetSelectedRows();
                if (intIndex_Rows.Length == 0)
                {
                    GARRERIAMessageBox.ShowInfoMessage("Chưa chọn dòng nào!");
                    return;
                }

                #region "Xác định số công, lấy các dòng dữ liệu để thiết lập giá trị mới"
                ArrayList listDR = new ArrayList();
                // listDate is keyed by "MM/yyyy", so several selected rows from the same month add
                // only one entry holding the first date seen.
                SortedList listDate = new SortedList();                
                string strEmpCodes = string.Empty;//dùng để hiển thị thông tin nhân viên không cho thiết lập giá trị
                string strList_ID_Data_NO_SET = string.Empty;
                for (int i = 0; i < grid.ViewGrid.SelectedRowsCount; i++)
                {                    
                    if (intIndex_Rows[i] >= 0)
                    {
                        DateTime dtWork_Date = Convert.ToDateTime(grid.ViewGrid.GetRowCellValue(intIndex_Rows[i], "WORK_DATE"));
                        string strWork_Date_Format = dtWork_Date.ToString("MM/yyyy");

                        // A row whose REQ_LOCK is true is left out unless REQ_LOCK itself is the
                        // column being set, which keeps locked rows editable only for locking or
                        // unlocking. Each skipped row appends ",EMP_CODE" to strEmpCodes.
                        if ((Convert.ToBoolean(grid.ViewGrid.GetRowCellValue(intIndex_Rows[i], "REQ_LOCK")))&&(strColumn != "REQ_LOCK"))
                        {
                            strEmpCodes = strEmpCodes + "," + grid.ViewGrid.GetRowCellValue(intIndex_Rows[i], "EMP_CODE").ToString();
                        }
                        else
                        {
                            listDR.Add(grid.ViewGrid.GetDataRow(intIndex_Rows[i]));
                            strList_ID_Data_NO_SET = strList_ID_Data_NO_SET + "," + grid.ViewGrid.GetRowCellValue(intIndex_Rows[i], "EMP_CODE").ToString();

                            if (!listDate.ContainsKey(strWork_Date_Format))
                            {
                                listDate.Add(strWork_Date_Format, dtWork_Date);
                            }
                        }
                    }                                        
                }                
                // If any rows were skipped, their employee codes are shown and the user chooses
                // whether to go on with the remaining rows; No ends the method with nothing
                // changed.
                if (strEmpCodes != string.Empty)
                {
                    if (GARRERIAMessageBox.ShowYesNoMessage("Các nhân viên sau đã khóa bảng công. Bạn có muốn tiếp tục thiết lập giá trị cho các nhân viên khác?" + strEmpCodes + "") == DialogResult.No)
                    {
                        return;
                    }
                }
                
                #endregion

                #region "Bắt đầu thiết lập giá trị"
                // For DAY_WORK, COMPLETE_DAY_WORK, COMPLEN_TIME, NIGHT_SHIFT and CONFIG, this
                // whole block is skipped, so the method ends after collecting rows and confirming.
                if (strColumn != "DAY_WORK" && strColumn != "COMPLETE_DAY_WORK" && strColumn != "COMPLEN_TIME" && strColumn != "NIGHT_SHIFT" && strColumn != "CONFIG")
                {
                    if (strColumn == "REQ_LOCK")
                    {
                        #region "Khóa/mở khóa bảng công cho danh sách đã chọn trên lưới"
                        // The permission check on the lock function runs before any prompt or row
                        // change.
                        GARRERIAMain.SecurityManager.CheckSecurity(GARRERIAFunctionCollection.HR_TIME_WORK_IS_LOCK_ROW, MIRORIAFunctionCollection.EXECU_HR_TIME_WORK_IS_LOCK_ROW, DataAction.ExecuteAction, "");

                        // If there are unsaved changes, Yes saves them through UpdateRecord first,
                        // No continues without saving, and Cancel stops the lock operation.
                        if (timeWorkData.HasChanged())
                        {
                            DialogResult resultChanged = GARRERIAMessageBox.ShowYesNoCancelMessage(GARRERIAMain.ResourceManager.GetLocalizedText("Item_31", "Dữ liệu đã thay đổi. Bạn có muốn cập nhật trước khi thực hiện?"));
                            if (resultChanged == DialogResult.Yes)
                            {
                                UpdateRecord();
                            }
                            else if (resultChanged == DialogResult.Cancel)
                            {
                                return;
                            }
                        }

                        GridColumn col = grid.ViewGrid.Columns[strColumn];
                        // FrmAdd_Value_Column is shown modally for the chosen column and exposes
                        // the entered value as value; Cancel returns with no rows touched.
                        FrmAdd_Value_Column myForm = new FrmAdd_Value_Column(GARRERIAMain, col);
                        DialogResult select = myForm.ShowDialog();
                        if (myForm.DialogResult == DialogResult.Cancel)
                        {
                            return;
                        }

                        try
                        {
                            // BeginUpdate suspends grid redraw while rows change, and the finally
                            // block guarantees EndUpdate even if a row write throws.
                            grid.ViewGrid.BeginUpdate();
                            string strList_ID = string.Empty;
                            // The raw dialog value is written into each row, while its bool
                            // conversion is what the stored-procedure call receives.
                            bool bLock = Convert.ToBoolean(myForm.value);
                            string strError;
                            for (int i = 0; i < listDR.Count; i++)
                            {
                                DataRow dr = (DataRow)listDR[i];
                                dr[strColumn] = myForm.value;
                                // strList_ID is a comma-prefixed list of PR_KEY values; rows with
                                // keys 5 and 9 give ",5,9".
                                strList_ID = strList_ID + "," + dr["PR_KEY"].ToString();
                                dr.EndEdit();
                            }
                            strError = string.Empty;
                            // The rows have already been changed in the grid before this call, and
                            // a false result only shows strError.
                            if (!Hr_Time_Work_V4_Tmp.GetUsp_UpdateHrTimeWorkV4Lock(GARRERIAMain, strList_ID, bLock, ref strError))
                            {
                                GARRERIAMessageBox.ShowErrorMessage(strError);
                            }
                        }
                        finally
                        {
                            grid.ViewGrid.EndUpdate();
                        }
                        #endregion
                    }
                    else if (bAllRow)
                    {                            
                        #region "Thiết lập giá trị đồng thời cho danh sách đã chọn trên lưới"
                        GridColumn col = grid.ViewGrid.Columns[strColumn];
                        FrmAdd_Value_Column myForm = new FrmAdd_Value_Column(GARRERIAMain, col);
                        DialogResult select = myForm.ShowDialog();

                        if (myForm.DialogResult == DialogResult.Cancel)
                        {
                            return;
                        }

                        try
                        {
                            grid.ViewGrid.BeginUpdate();
                            for (int i = 0; i < listDR.Count; i++)
                            {
                                ((DataRow)listDR[i])[strColumn] = myForm.value;
                                ((DataRow)listDR[i]).EndEdit();
                                // Each row is committed with EndEdit and then saved individually
                                // through SaveTmpData, one call per selected row.
                                Boolean b = SaveTmpData((DataRow)listDR[i]);
                            }
                        }
                        finally
                        {
                            grid.ViewGrid.EndUpdate();
                        }
                        #endregion
                    }
                    else
                    {
                        GARRERIAMessageBox.ShowErrorMessage(GARRERIAMain.ResourceManager.GetLocalizedText("Item_29", "Không cho phép thiết lập giá trị hàng loạt cho trường này!"));
                    }
                }
                #endregion
            }
            catch (Exception ex)
            {
                // Only ex.Message is shown here, unlike UpdateRecord, which shows the full
                // exception text.
                GARRERIAMessageBox.ShowErrorMessage(ex.Message);
            }
        }
                
        /// <summary>
        /// Thực hiện mở ra cửa sổ cho phép cập nhật tên Tham số
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void OpenConfigEditor(object sender, EventArgs e)
        {
            if (!ValidData())
            {                                
                return;
            }

            try
            {
                // IsBlocked(true) returning true stops the editor from opening.
                if (IsBlocked(true))
                {
                    return;
                }

                // The grid layout and the current config data are saved first, so the editor works
                // from stored state rather than unsaved in-memory settings.
                SaveGridLayout();
                timeWorkData.mHr_Time_Work_Config.UpdateData();
                                
                List<ItemCombobox> listConfig = new List<ItemCombobox>();
                
                // Every grid column becomes an item keyed by its Name; its Caption is the display
                // text, or the Name again when the caption is empty.
                foreach (GridColumn col in grid.ViewGrid.Columns)
                {
                    listConfig.Add(new ItemCombobox(col.Name, col.Caption == string.Empty ? col.Name : col.Caption));
                }

                // The editor receives the form's Name in upper case and timeWorkTypeId, along with
                // the column list.
                GARRERIA.HRMUI.TimeKeeping.FrmHr_Time_Work_Config_EditList myForm = new FrmHr_Time_Work_Config_EditList(GARRERIAMain, listConfig, Name.ToUpper(), timeWorkTypeId);
                DialogResult result = myForm.ShowDialog(this);

                // Config is reloaded and column settings reapplied after the dialog closes,
                // whatever result it returned.
                timeWorkData.mHr_Time_Work_Config.LoadData();                
                ApplyColumnSettings();
            }
            catch (Exception ex)
            {
                // Errors here go to ExceptionManager instead of a direct message box.
                GARRERIAMain.ExceptionManager.ProcessException(ex);
            }

        }
    }
}
