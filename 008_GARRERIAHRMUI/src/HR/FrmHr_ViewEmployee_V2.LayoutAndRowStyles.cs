/*
 * Adds the grid behaviour of the employee list form: it saves context-menu item settings with the
 * layout, colours grid rows by salary level, turns stored bytes into images and fills a filter
 * combo, tooltips and menu captions. ApplyRowStyles and LoadStatusItems both read the "GridList"
 * table of employeeViewQuick's DataSet, so that table must be loaded before either runs.
 * ApplyRowStyles leaves the last row's Color1 in the shared currentRowCode field.
 */
using DevExpress.XtraGrid;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Controls;
using GARRERIA.Base.Forms;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Utilities;
using GARRERIA.HRMBusiness.HR;
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
namespace GARRERIA.HRMUI.HR
{
    public partial class FrmHr_ViewEmployee_V2 : FrmDataList
    {
        /// <summary>
        /// Saves the base layout first, then records each context-menu item's visibility, width and
        /// image index under this form's name.
        /// </summary>
        public override void SaveLayout(GARRERIAMain ftsmain)
        {
            base.SaveLayout(ftsmain);
            // Without a context menu there is nothing extra to store, so only the base layout is
            // saved.
            if (gridContextMenu != null)
            {
                // Attaching the menu here makes grid.ContextMenuStrip and gridContextMenu the same
                // object, so index i reads the same item in both collections below.
                grid.ContextMenuStrip = gridContextMenu;
                ToolStripItem item = null;
                for (int i = 0; i < gridContextMenu.Items.Count; i++)
                {
                    // Separators are skipped; only named items get a stored setting.
                    if (grid.ContextMenuStrip.Items[i] is ToolStripSeparator == false)
                    {
                        item = gridContextMenu.Items[i];
                        // The item name is uppercased so the key does not depend on name casing.
                        GARRERIAMain.GridManager.SaveColumnSettings(this.Name, "", item.Name.ToUpper(), true, item.Available, item.Width, item.ImageIndex, 0, true, true, true, string.Empty, "");
                    }
                }
            }
        }

        /// <summary>
        /// Adds one row-level format condition per data row with a colour: the condition matches
        /// rows whose SalaryLevelID equals that row's value and paints the whole row with the row's
        /// Color1.
        /// </summary>
        private void ApplyRowStyles()
        {
            try
            {
                foreach (DataRow dt in employeeViewQuick.DataSet.Tables["GridList"].Rows)
                {
                    // Convert.ToString turns DBNull into an empty string, so rows with no colour
                    // are skipped by the next test.
                    currentRowCode = Convert.ToString(dt["Color1"]);
                    if (currentRowCode != string.Empty)
                    {
                        // Two rows with the same SalaryLevelID add two conditions on the same
                        // value.
                        StyleFormatCondition condition = new StyleFormatCondition(FormatConditionEnum.Equal, grid.ViewGrid.Columns["SalaryLevelID"], null, (dt["SalaryLevelID"]).ToString())
                        {
                            ApplyToRow = true
                        };
                        // Color1 is stored as text, and Functions.String2Color turns it into the
                        // back colour.
                        condition.Appearance.BackColor = Functions.String2Color(Convert.ToString(dt["Color1"]));
                        grid.ViewGrid.FormatConditions.Add(condition);
                    }
                }
            }
            catch (Exception ex)
            {
                // Any failure, such as a missing column, is shown to the user and stops the loop;
                // conditions added before it stay on the grid.
                GARRERIAMessageBox.ShowErrorMessage(ex.Message);
            }
        }

        /// <summary>
        /// Returns an image decoded from the bytes, or null when there is too little data or
        /// decoding fails.
        /// </summary>
        public Image byteArrayToImage(byte[] byteArrayIn)
        {
            try
            {
                // A null array, or one shorter than 53 bytes, gives null without any attempt to
                // decode it.
                if (byteArrayIn == null || byteArrayIn.Length < 53)
                {
                    return null;
                }

                return System.Drawing.Image.FromStream(new MemoryStream(byteArrayIn));
            }
            catch (Exception ex)
            {
                // Decode errors are logged under "Images" rather than thrown, so callers only need
                // to check for null.
                ExceptionManager.SaveLogError("Images", ex);
                return null;
            }
        }

        /// <summary>
        /// Fills comboTwo with a blank entry, then the public salary levels, then fixed keyed
        /// entries, and sets localized tooltips and menu captions.
        /// </summary>
        private void LoadStatusItems()
        {
            List<ItemCombobox> lacs3 = new List<ItemCombobox>();
            // The entry with an empty key comes first, so it sits at index 0.
            lacs3.Add(new ItemCombobox("", GARRERIAMain.ResourceManager.GetLocalizedText("Hr_Employee_Gender__", "")));
            // Only rows whose IsPublic value is true become entries, with SalaryLevelID as the
            // key.
            foreach (DataRow dt in employeeViewQuick.DataSet.Tables["GridList"].Rows)
            {
                if (Convert.ToBoolean(dt["IsPublic"]))
                {
                    // The display text column follows the UI language: vi-VN uses SalaryCoeff,
                    // en-US uses SalaryCoeff1 and any other language uses SalaryCoeff2.
                    if (GARRERIAMain.Language == "vi-VN")
                    {
                        lacs3.Add(new ItemCombobox((dt["SalaryLevelID"]).ToString(), (dt["SalaryCoeff"]).ToString()));
                    }
                    else if (GARRERIAMain.Language == "en-US")
                    {
                        lacs3.Add(new ItemCombobox((dt["SalaryLevelID"]).ToString(), (dt["SalaryCoeff1"]).ToString()));
                    }
                    else
                    {
                        lacs3.Add(new ItemCombobox((dt["SalaryLevelID"]).ToString(), (dt["SalaryCoeff2"]).ToString()));
                    }

                }
            }
            // The fixed entries come after the salary levels, so their position in the list shifts
            // with the number of public rows.
            lacs3.Add(new ItemCombobox("1", GARRERIAMain.ResourceManager.GetLocalizedText("Hr_Employee_Gender_1", "Nam")));
            lacs3.Add(new ItemCombobox("0", GARRERIAMain.ResourceManager.GetLocalizedText("Hr_Employee_Gender_0", "Nữ")));
            lacs3.Add(new ItemCombobox("FormatCermonyBirthday", GARRERIAMain.ResourceManager.GetLocalizedText("DBNULL_FormatCermonyBirthday", "Ngày SN (dd/MM)")));
            lacs3.Add(new ItemCombobox("FormatCermonyBirthday_VN_Q", GARRERIAMain.ResourceManager.GetLocalizedText("DBNULL_FormatCermonyBirthday_VN_Q", "Ngày SN AL (dd/MM)")));
            lacs3.Add(new ItemCombobox("FormatCermonyBirthday_VN_M", GARRERIAMain.ResourceManager.GetLocalizedText("DBNULL_FormatCermonyBirthday_VN_M", "Tháng SN (MM)")));
            lacs3.Add(new ItemCombobox("FormatCermonyOnboard_VN_M", GARRERIAMain.ResourceManager.GetLocalizedText("DBNULL_FormatCermonyOnboard_VN_M", "Tháng vào làm (MM)")));
            lacs3.Add(new ItemCombobox("AccountNumber", GARRERIAMain.ResourceManager.GetLocalizedText("DBNULL_AccountNumber", "Số TK (AC)")));
            lacs3.Add(new ItemCombobox("Onboard_Day_Month_Year", GARRERIAMain.ResourceManager.GetLocalizedText("DBNULL_Onboard_Day_Month_Year", "Ngày MM YYYY - vào công ty")));
            lacs3.Add(new ItemCombobox("TotalInsurance", GARRERIAMain.ResourceManager.GetLocalizedText("DBNULL_TotalInsurance", "Tổng lương bảo hiểm")));
            lacs3.Add(new ItemCombobox("HRM_Payroll_InitOther", GARRERIAMain.ResourceManager.GetLocalizedText("DBNULL_HRM_Payroll_InitOther", "Constance Công Khác")));
            lacs3.Add(new ItemCombobox("HRM_Payroll_Init", GARRERIAMain.ResourceManager.GetLocalizedText("DBNULL_HRM_Payroll_Init", "Constance Bảng Lương")));
            lacs3.Add(new ItemCombobox("vi-VN", GARRERIAMain.ResourceManager.GetLocalizedText("DBNULL_vi-VN", "Việt Nam")));
            lacs3.Add(new ItemCombobox("Sal_CapacityEmployee", GARRERIAMain.ResourceManager.GetLocalizedText("DBNULL_Sal_CapacityEmployee", "Năng lực nhân viên")));
            lacs3.Add(new ItemCombobox("Hr_Daily_EmployeeImage", GARRERIAMain.ResourceManager.GetLocalizedText("DBNULL_Hr_Daily_EmployeeImage", "Hình ảnh (Y/N)")));
            lacs3.Add(new ItemCombobox("Hr_Daily_EmployeeImage1", GARRERIAMain.ResourceManager.GetLocalizedText("DBNULL_Hr_Daily_EmployeeImage1", "Hình ảnh (Y/N)")));
            // The full list is built before Set is called, and the ordering above is kept.
            comboTwo.Set(lacs3, "strty", 0, 0);
            // The stored comboValue is assigned after the list is set, so it is matched against
            // the new items.
            comboTwo.ComboBox.EditValue = comboValue;
            // Each caption is looked up by key, and the second argument passes a default text with
            // it.
            buttonOne.ToolTip = GARRERIAMain.ResourceManager.GetLocalizedText("DBNULL_garreriaButtonClearGroup", "Bỏ hêt nhóm đang chọn");
            buttonTwo.ToolTip = GARRERIAMain.ResourceManager.GetLocalizedText("DBNULL_garreriaButtonDelete", "Xóa nhân viên đang chọn");
            buttonFour.ToolTip = GARRERIAMain.ResourceManager.GetLocalizedText("DBNULL_garreriaButtonCalculatorSalaryLevel", "Tính hệ số lương theo mức lương");
            buttonTen.ToolTip = GARRERIAMain.ResourceManager.GetLocalizedText("DBNULL_garreriaButton11", "HR_Employee_RanDomImages");
            buttonEleven.ToolTip = GARRERIAMain.ResourceManager.GetLocalizedText("DBNULL_garreriaButton9", "IMPORT_HINH");
            buttonTwelve.ToolTip = GARRERIAMain.ResourceManager.GetLocalizedText("DBNULL_garreriaButton4", "Tra Cứu TMS");
            buttonThirteen.ToolTip = GARRERIAMain.ResourceManager.GetLocalizedText("DBNULL_garreriaButton26", "Cấu hình hệ số lương");
            buttonFifteen.ToolTip = GARRERIAMain.ResourceManager.GetLocalizedText("DBNULL_garreriaButton31", "CÔNG CHUẨN");
            buttonSixteen.ToolTip = GARRERIAMain.ResourceManager.GetLocalizedText("DBNULL_garreriaButton23", "Thiết kế cho in ấn");
            buttonTwenty.ToolTip = GARRERIAMain.ResourceManager.GetLocalizedText("DBNULL_btnReloadData", "Tải lại dữ liệu");
            firstMenuItem.Text = GARRERIAMain.ResourceManager.GetLocalizedText("DBNULL_mnuChonMenu", "Chọn cột");
            menuItem19.Text = GARRERIAMain.ResourceManager.GetLocalizedText("DBNULL_mnuLuuMauCot", "Lưu mẫu cột");
            menuItem20.Text = GARRERIAMain.ResourceManager.GetLocalizedText("DBNULL_mnuCapNhatMauCot", "Cập nhật mẫu cột");
            fourthMenuItem.Text = GARRERIAMain.ResourceManager.GetLocalizedText("DBNULL_mnuXoaMauCot", "Xóa mẫu cột đang chọn");
        }
    }
}
