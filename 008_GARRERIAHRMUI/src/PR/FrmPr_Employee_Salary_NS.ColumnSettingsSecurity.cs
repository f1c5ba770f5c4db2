/*
 * Applies per-user and per-column security and display settings to the salary grid of this form,
 * and also handles tree focus changes and dictionary form type lookups. CheckSecUser loads the
 * current user's security row into currentRow. ApplyColumnSettings then reads that row to lock
 * toolbar buttons and the grid and to hide excluded columns, so currentRow must be set first. For
 * each grid column it looks up a config row in salaryBusiness.mPr_Employee_Salary_Config, keyed by
 * the upper-cased form name, "NAME" and the field name, and uses it for the tooltip, back color,
 * edit permission and numeric format. CanEditField and CanViewField read flags from the same
 * table, including isMaHoa values that ApplyColumnSettings may overwrite.
 */
#region Using!
using System;
using System.Windows.Forms;
using GARRERIA.Base.Forms;
using GARRERIA.Base.Utilities;
using GARRERIA.Base.Systems;
using GARRERIA.HRMBusiness.PR;
using System.Data;
using GARRERIA.Base.Controls;
#endregion
namespace GARRERIA.HRMUI.PR
{
    #region Close!
    public partial class FrmPr_Employee_Salary_NS : GARRERIA.Base.Forms.FrmDataEditList
    {
        #region Constraction MaHoa
        #region Load column dữ liệu
        /// <summary>
        /// Must run after currentRow holds the user's security row, because a null currentRow fails
        /// on the first indexer. Columns with no config row skip all formatting but can still be
        /// hidden by Excep_Col.
        /// </summary>
        private void ApplyColumnSettings()
        {
            // Declared once outside the loop, so each numeric column resets it before use and one
            // column's decimal count cannot carry into the next.
            decimal Value = 0;

            string Excep_Col = currentRow["Excep_Col"].ToString(); // danh sách column không được phép truy cập
            // When the user lacks salary edit rights, the listed buttons, grid editing and the
            // toolbar config item are set from configured integer constants, where any nonzero
            // value means enabled. When the user has the right, their current states are left as
            // they are.
            if (!Convert.ToBoolean(currentRow["IsEdit_EmpSalary"]))
            {
                permissionButton1.Enabled = Resources.IntConstants.Get(166184) != 0 ? true : false;
                permissionButton4.Enabled = Resources.IntConstants.Get(166188) != 0 ? true : false;
                permissionButton8.Enabled = Resources.IntConstants.Get(166192) != 0 ? true : false;
                copyButton.Enabled = Resources.IntConstants.Get(166196) != 0 ? true : false;
                calcButton.Enabled = Resources.IntConstants.Get(166200) != 0 ? true : false;
                permissionButton7.Enabled = Resources.IntConstants.Get(166204) != 0 ? true : false;
                closeButton.Enabled = Resources.IntConstants.Get(166208) != 0 ? true : false;
                permissionButton2.Enabled = Resources.IntConstants.Get(166212) != 0 ? true : false;

                this.grid.ViewGrid.OptionsBehavior.Editable = Resources.IntConstants.Get(166216) != 0 ? true : false;
                // The configured integer is cast straight to the DevExpress BarItemVisibility
                // enum, so it must be one of that enum's values.
                base.ToolBar.ConfigVisible = (DevExpress.XtraBars.BarItemVisibility)Resources.IntConstants.Get(166220);
            }
            foreach (DevExpress.XtraGrid.Columns.GridColumn _GridColumn in this.grid.ViewGrid.Columns)
            {
              
                // Rows.Find needs the config table to have a three-part primary key in this order,
                // and it returns null when no row matches.
                System.Data.DataRow drFind = salaryBusiness.mPr_Employee_Salary_Config.DataTable.Rows.Find(new object[] { this.Name.ToUpper(), "NAME", _GridColumn.FieldName });
                if (drFind != null)
                {
                    // The tooltip is the field name, a string-table separator, the caption, the
                    // literal "--DESC--" and the config description, joined with no added spaces.
                    string[] a = new string[] { _GridColumn.FieldName, Resources.StringTable.Get(8584), _GridColumn.Caption, "--DESC--", drFind["Description"].ToString() };
                    string tgCaption = string.Concat(a);
                    _GridColumn.ToolTip = tgCaption;
                    // Màu Nền
                    if (!string.Equals(drFind["Color"].ToString(), string.Empty))
                    {
                        int Color = 0;
                        // A numeric Color is a packed ARGB value, so -65536 (0xFFFF0000) gives
                        // opaque red. Any non-numeric text is handed to Functions.String2Color
                        // instead.
                        if (int.TryParse(drFind["Color"].ToString(), out Color))
                        {
                            System.Drawing.Color tgColor = System.Drawing.Color.FromArgb(Convert.ToInt32(Color));
                            _GridColumn.AppearanceCell.BackColor = tgColor;
                        }
                        else {

                            _GridColumn.AppearanceCell.BackColor = Functions.String2Color((string)drFind["Color"]);
                        }

                    }

                    if (Convert.ToBoolean(drFind["isMaHoa"]))
                    {
                        // không cho thay đổi field - field key hoac field view
                        if (_GridColumn.FieldName.ToUpper().StartsWith("EMP_") || _GridColumn.FieldName.ToUpper().StartsWith("GRID"))
                        {
                            drFind["isMaHoa"] = Resources.IntConstants.Get(166272);
                            drFind.EndEdit();
                            _GridColumn.OptionsColumn.AllowEdit = Resources.IntConstants.Get(166276) != 0 ? true : false;
                        }
                        else
                        {
                            _GridColumn.OptionsColumn.AllowEdit = Resources.IntConstants.Get(166268) != 0 ? true : false;

                            // Builds a list where each name is followed by a comma, so columns
                            // colA then colB give "colA,colB,". columnImportList is kept across
                            // calls and is only appended to here.
                            if (string.Equals(columnImportList, string.Empty))
                            {
                                columnImportList = _GridColumn.Name + ",";

                            }
                            else
                            {
                                columnImportList = columnImportList + _GridColumn.Name + ",";
                            }
                        }

                    }
                    else
                    {
                        _GridColumn.OptionsColumn.AllowEdit = Resources.IntConstants.Get(166280) != 0 ? true : false;
                    }

                    // FORMAT LAI CELL RENBEVAN
                    if (_GridColumn.ColumnEdit.DisplayFormat.FormatType == DevExpress.Utils.FormatType.Numeric)
                    {
                        Resources.DecimalResetter.ResetDecimal(ref Value);
                        // Only a Data_Decimal above the configured threshold replaces the reset
                        // value. Otherwise the reset value is used.
                        if (Convert.ToInt16(drFind["Data_Decimal"]) > Resources.IntConstants.Get(166288))
                        {
                            Value = Resources.ShortToDecimalConverter.ToDecimal(Convert.ToInt16(drFind["Data_Decimal"]));
                        }
                        var tg = _GridColumn.ColumnEdit as DevExpress.XtraEditors.Repository.RepositoryItemTextEdit;
                        // BeginInit and EndInit group the three format changes so the editor
                        // applies them together.
                        tg.BeginInit();
                        // The display format, edit format and edit mask all get the same text:
                        // "{0}" followed by Value's string form.
                        tg.DisplayFormat.FormatString = string.Concat("{0}", Value.ToString());
                        tg.EditFormat.FormatString = string.Concat("{0}", Value.ToString());
                        tg.Mask.EditMask = string.Concat("{0}", Value.ToString());

                        tg.EndInit();
                    }
                }


                // Runs for every column, configured or not. Columns named in Excep_Col have their
                // visibility and their Customization Form entry set from configured constants.
                if (Microsoft.Practices.EnterpriseLibrary.Global.Utilities.Functions.InList(_GridColumn.Name, Excep_Col))
                {
                    _GridColumn.Visible = Resources.IntConstants.Get(166292) != 0 ? true : false;
                    _GridColumn.OptionsColumn.ShowInCustomizationForm = Resources.IntConstants.Get(166296) != 0 ? true : false;

                }

            }
        }

        #endregion

        #region check quyền
        /// <summary>
        /// Returns the isMaHoa flag of the field's config row, or false when no row exists. Any
        /// exception, such as a missing primary key or a flag that cannot convert to bool, is shown
        /// in a message box and also yields false.
        /// </summary>
        private bool CanEditField(string EditValue)
        {
            try
            {
                System.Data.DataRow aa = salaryBusiness.mPr_Employee_Salary_Config.DataTable.Rows.Find(new object[] { this.Name.ToUpper(), "NAME", EditValue });
                if (aa != null)
                {
                    return Convert.ToBoolean(aa["isMaHoa"]);


                }
                return false;
            }
            catch (Exception ex)
            {
                GARRERIA.Base.Utilities.GARRERIAMessageBox.ShowErrorMessage(ex.Message);
                return false;
            }
        }

        /// <summary>
        /// Uses the same lookup as CanEditField but returns the isEncrypt flag. A missing row or
        /// any error gives false, after the error is shown.
        /// </summary>
        private bool CanViewField(string EditValue)
        {
            try
            {
                System.Data.DataRow aa = salaryBusiness.mPr_Employee_Salary_Config.DataTable.Rows.Find(new object[] { this.Name.ToUpper(), "NAME", EditValue });
                if (aa != null)
                {
                    return Convert.ToBoolean(aa["isEncrypt"]);


                }
                return false;
            }
            catch (Exception ex)
            {
                GARRERIA.Base.Utilities.GARRERIAMessageBox.ShowErrorMessage(ex.Message);
                return false;
            }
        }
        #endregion

        #region Check và bind Sec_user!

        /// <summary>
        /// <Date>12/13/2019</Date>
        /// Bind Thông tin Phân quyền Sec_User
        /// </summary>
        private bool CheckSecUser()
        {
            //======= Lấy thông tin Sec_USER!==============
            currentRow = GARRERIA.HRMBusiness.PR.Pr_Employee_Salary_Sec_User.Check_Sec_User(base.GARRERIAMain, currentUserId);
            // Never returns false. A missing security row raises GARRERIAException code
            // "GARRERIA.0002", with the security table name as its first parameter, so callers
            // must catch it rather than test the result.
            if (currentRow == null)
            {
                string[] Prameter = new string[2];
                Prameter[0] = "<db.GARRERIA_PR_Employee_Salary_Sec_User>";
                Prameter[1] = "";
                throw new GARRERIAException("GARRERIA.0002", Prameter);
            }
            return true;
        }
        #endregion
        #endregion
        #region Close Form!
        /// <summary>
        /// Close Form
        /// </summary>
        public override void CloseForm()
        {
            base.CloseForm();
        }
        #endregion

        #region FocusedRowChanged and Setting Node!

        /// <summary>
        /// <Date>19/05/2020</Date>
        /// FocusedNodeChanged
        /// </summary>
        public override void FocusedNodeChanged(DevExpress.XtraTreeList.Nodes.TreeListNode node)
        {
            try
            {
                // Both values are cleared first, so if reading the node's record fails they stay
                // empty rather than keeping the previous node's values.
                focusedNodeId = string.Empty;
                exportFileName = string.Empty;
                base.FocusedNodeChanged(node);
                // The node's record is read as a DataRowView. The ID comes from the column named
                // by RelTreeListIdField, and exportFileName comes from the one named by
                // ParentRelGridIdField.
                focusedNodeId = ((System.Data.DataRowView)this.TreeList.GetDataRecordByNode(node))[base.RelTreeListIdField].ToString();
                exportFileName = ((System.Data.DataRowView)this.TreeList.GetDataRecordByNode(node))[base.ParentRelGridIdField].ToString();

                // Resizes the row indicator to fit the grid's current row count.
                this.grid.SetIndicatorWidth(this.grid.ViewGrid.RowCount);


            }
            catch (Exception exc)
            {
                // Errors go to the main form's exception manager instead of propagating out of the
                // focus event.
                base.GARRERIAMain.ExceptionManager.ProcessException(exc);
            }
        }

        #endregion

        #region Overrider sẽ được setting type theo loại form!

        /// <summary>
        /// Override sẽ được gọi theo loại form
        /// </summary>
        /// <param name="tablename"></param>
        /// <returns>Kiểu Type</returns>
        public override Type GetFrmDicList(string tablename)
        {
            // Maps the table name to a list form type through GetTypeDic. GetFrmDicEditDetail does
            // the same for the edit detail form.
            return GARRERIA.ShareUI.Common.GetTypeDic.GetTypeList(tablename);
        }
        /// <summary>
        /// Override sẽ được gọi theo loại form
        /// </summary>
        /// <param name="tablename"></param>
        /// <returns>Kiểu Type</returns>
        public override Type GetFrmDicEditDetail(string tablename)
        {
            return GARRERIA.ShareUI.Common.GetTypeDic.GetTypeEditDetail(tablename);
        }

        #endregion
    }
    #endregion
}
