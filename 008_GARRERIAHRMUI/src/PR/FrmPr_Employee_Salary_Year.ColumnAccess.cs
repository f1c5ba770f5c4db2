/*
 * Checks that the current user has a salary-security record, then styles the salary grid's columns
 * from a per-form configuration table, and saves column layout changes back through the grid
 * manager. HasSecUserAccess fills the shared dataRow field, which ConfigureColumns reads, so it
 * has to run first. ConfigureColumns sets tooltips, cell colours, edit rights, the import column
 * list, the column position-type map and number formats, and hides listed columns.
 * IsColumnEditable and IsColumnFlagSet read the same configuration rows that ConfigureColumns may
 * have changed. FocusedNodeChanged records the focused tree node's ids in employeeList and
 * selectedParentId.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Data;
using System.Windows.Forms;
using GARRERIA.Base.Forms;
using GARRERIA.Base.Utilities;
using GARRERIA.Base.Systems;
using GARRERIA.HRMBusiness.PR;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraEditors;
using DevExpress.XtraLayout;
using DevExpress.XtraBars;
using DevExpress.Utils;
using DevExpress.XtraEditors.Mask;
using DevExpress.XtraEditors.Controls;
using Microsoft.Practices.EnterpriseLibrary.Global.Utilities;
using GARRERIA.Base.Controls;
using DevExpress.XtraGrid.Views.Layout;
using GARRERIA.ShareBusiness;
using DevExpress.XtraTreeList.Nodes;
using DevExpress.XtraTreeList;
using DevExpress.XtraGrid.Views.Layout.ViewInfo;
using DevExpress.XtraLayout.Customization;
using GARRERIA.ShareUI;
using GARRERIA.Base.Classes;
using Resources;

namespace GARRERIA.HRMUI.PR
{
	/// <summary>
	/// Quản lý bảng Pr_Employee_Salary
	/// </summary>
	public partial class FrmPr_Employee_Salary_Year : FrmDataEditList
    {
        /// <summary>
        /// check quyen bảng lương
        /// </summary>
        private bool HasSecUserAccess()
        {

            // The result goes into the shared dataRow field, and ConfigureColumns later reads its
            // FixedByCaption and Admin_No_Sec values, so ConfigureColumns must not run before this
            // call succeeds.
            dataRow = Pr_Employee_Salary_Sec_User.Check_Sec_User(GARRERIAMain,
                            currentUserCode
                            );

            // A null row means the user has no security record, so the method throws a
            // GARRERIAException and never returns false: the caller gets either true or an
            // exception.
            if (dataRow == null)
            {
                /*Lỗi không đủ quyền Thao tác chức năng này*/
                throw new GARRERIAException("Pr_Employee_Salary_NotSecUser",
                  new object[] { "Medical_Checkup_Management_ex", "Pr_Employee_Salary_Sec_User" });
            }
            return true;
        }
        /// <summary>
        /// Thiết lập trạng thái các cột trên lưới bảng lương
        /// </summary>
        private void ConfigureColumns()
        {
            DataRow configRow;
            
            // The text is used further down as a list for InList, and every grid column whose Name
            // is in it gets its visibility and customization-form flag set from constants.
            string _ColumnNormal = dataRow["FixedByCaption"].ToString();
			//Kiem tra người sử dụng có được phân quyền không?

			if (!Convert.ToBoolean(dataRow["Admin_No_Sec"]))
			{
                // These toolbar and grid settings are only applied when the row's Admin_No_Sec is
                // false; when it is true, the buttons, grid editability and toolbar visibility
                // keep their current state.
                saveButton.Enabled = IntConstants.Get(179064) != 0;
                exportButton.Enabled = IntConstants.Get(179060) != 0;
                printButton.Enabled = IntConstants.Get(179044) != 0;
                fourthActionButton.Enabled = IntConstants.Get(179052) != 0;
				fifthActionButton.Enabled = IntConstants.Get(179056) != 0;
				thirdActionButton.Enabled = IntConstants.Get(179048) != 0;
				firstActionButton.Enabled = IntConstants.Get(179040) != 0;
				grid.ViewGrid.OptionsBehavior.Editable = IntConstants.Get(179068) != 0;
				ToolBar.ConfigVisible = (BarItemVisibility)IntConstants.Get(179072);

			}
			// Each column is looked up by the key (upper-case form name, tableName, FieldName),
			// and DataRowCollection.Find needs a primary key on the configuration table in that
			// order.
			foreach (GridColumn _gridColumn in grid.ViewGrid.Columns)
            {
                //Xac nhan hiển thị tooltip cho header column
                configRow = salaryYear.mPr_Employee_Salary_Config.DataTable.Rows.Find(new object[] {
                    Name.ToUpper(),
                    tableName,
                    _gridColumn.FieldName
                });
                // A column with no configuration row gets no tooltip, colour, edit or format
                // change, but it still goes through the hide check at the end of the loop.
                if (configRow != null)
                {
                    // The tooltip starts as field name, " - ", caption, the literal resource-key
                    // text and SALARY_TITLE, so a column with field AMT and caption Amount begins
                    // "AMT - Amount" followed by those two pieces.
                    string _tooltip = string.Concat(new string[] { _gridColumn.FieldName, " - ",
                        _gridColumn.Caption, "Pr_Employee_Salary_SetStateColumn_Collumn", configRow["SALARY_TITLE"].ToString()});

                    // For a bound column, meaning one with an empty UnboundExpression, the title
                    // is appended a second time, but only when it is not blank. For a calculated
                    // column, the expression text is appended instead.
                    if (String.IsNullOrEmpty(_gridColumn.UnboundExpression.ToString()))
                    {
                        if (configRow["SALARY_TITLE"].ToString().Trim().Length > 0)
                            _tooltip = string.Concat(_tooltip, "Pr_Employee_Salary_SetStateColumn_Collumn", configRow["SALARY_TITLE"].ToString());
                    }
                    else
                    {
                        _tooltip = string.Concat(_tooltip, "Pr_Employee_Salary_SetStateColumn_Collumn", _gridColumn.UnboundExpression.ToString());
                    }

                    _gridColumn.ToolTip = _tooltip;
                    // Integer text is treated as a packed ARGB value, so "-65536" gives
                    // 0xFFFF0000, which is opaque red. Any other non-empty text is passed to
                    // String2Color.
                    if (!String.IsNullOrEmpty(configRow["COLUMN_COLOR"].ToString()))
                    {
                        int _temp = 0;
                        if (int.TryParse(configRow["COLUMN_COLOR"].ToString(), out _temp))
                        {
                            Color _backcolor = Color.FromArgb(Convert.ToInt32(_temp));
                            _gridColumn.AppearanceCell.BackColor = _backcolor;
                        }
                        else
                        {
                            _gridColumn.AppearanceCell.BackColor = GARRERIA.Base.Utilities.Functions.String2Color((string)configRow["COLUMN_COLOR"]);
                        }
                    }
                    //kiểm tra cho phép chỉnh sửa cột này không
                    if (Convert.ToBoolean(configRow["COLUMN_ENABLED"]))
                    {

                        // Bỏ quyền nhập liệu trên các cột sau: Số ngày phép năm, số ngày phép còn lại
                        if (!_gridColumn.FieldName.ToUpper().StartsWith("VACATION_FREE_REMAIN")
                            && !_gridColumn.FieldName.ToUpper().StartsWith("VACATION_FREE_YEAR"))
                        {
                            // An enabled column outside the two vacation prefixes gets AllowEdit
                            // from a constant, and its Name is added to columnImportList with a
                            // trailing ";". For example, colA then colB gives "colA;colB;". This
                            // method never clears the list, so repeated calls append the names
                            // again.
                            _gridColumn.OptionsColumn.AllowEdit = IntConstants.Get(179124) != 0;
                            if (String.IsNullOrEmpty(columnImportList))
                            {
                                columnImportList = _gridColumn.Name + ";";
                            }
                            else
                            {
                                columnImportList = columnImportList + _gridColumn.Name + ";" ;
                            }
                        }
                        else
                        {
                            // For vacation columns, the constant is written back into
                            // COLUMN_ENABLED and committed with EndEdit, so later IsColumnEditable
                            // calls read this new value instead of the stored one.
                            configRow["COLUMN_ENABLED"] = IntConstants.Get(179128);
                            configRow.EndEdit();
                            _gridColumn.OptionsColumn.AllowEdit = IntConstants.Get(179132) != 0;

                        }
                          
                    }
                    else
                    {
                        _gridColumn.OptionsColumn.AllowEdit = IntConstants.Get(179136) != 0;
                    }
                    //Xac dinh cot tinh cho vi tri
                    if (!String.IsNullOrEmpty(configRow["COLUMN_POSTYPE"].ToString()))
                    {
                        // A position type that is set and not NONE is registered under the row's
                        // COLUMN_WEB name through UpdateColumnPosType. NONE or an empty value
                        // removes that name from mColumn_Pos_Type, so the map only holds columns
                        // that still have a position type.
                        if (!(configRow["COLUMN_POSTYPE"].ToString()
                            == Pr_Calculate_Position_Type.NONE))
                        {
                            salaryYear.UpdateColumnPosType(configRow["COLUMN_WEB"].ToString(), configRow["COLUMN_POSTYPE"].ToString());
                        }
                        else
                        {
                            if (salaryYear.mColumn_Pos_Type.ContainsKey(configRow["COLUMN_WEB"].ToString()))
                            {
                                salaryYear.mColumn_Pos_Type.Remove(configRow["COLUMN_WEB"].ToString());
                            }
                        }

                    }
                    else 
                    {
                        if (salaryYear.mColumn_Pos_Type.ContainsKey(configRow["COLUMN_WEB"].ToString()))
                        {
                            salaryYear.mColumn_Pos_Type.Remove(configRow["COLUMN_WEB"].ToString());
                        }
                    }
                    if (_gridColumn.ColumnEdit.DisplayFormat.FormatType == FormatType.Custom)
                    {
                        decimal iDigitDisplay = 0;
                        // The digit count is COLUMN_MAX_DIGIT when it is above the constant
                        // threshold and 0 otherwise, and it is appended to the fixed format text.
                        if (Convert.ToInt16(configRow["COLUMN_MAX_DIGIT"]) > IntConstants.Get(179144))
                        {
                            iDigitDisplay = Convert.ToInt16(configRow["COLUMN_MAX_DIGIT"]);
                        }

                        RepositoryItemTextEdit textEdit = _gridColumn.ColumnEdit as RepositoryItemTextEdit;
                        textEdit.BeginInit();
                        // The same string is used as the display format, the edit format and the
                        // edit mask, and BeginInit/EndInit apply the three changes as one batch.
                        textEdit.DisplayFormat.FormatString = string.Concat("000000000000000000000000", iDigitDisplay.ToString());
                        textEdit.EditFormat.FormatString = string.Concat("000000000000000000000000", iDigitDisplay.ToString());
                        textEdit.Mask.EditMask = string.Concat("000000000000000000000000", iDigitDisplay.ToString());
                        textEdit.EndInit();
                    }
                }
                if (Microsoft.Practices.EnterpriseLibrary.Global.Utilities.Functions.InList(_gridColumn.Name, _ColumnNormal))
                {
                    _gridColumn.Visible = IntConstants.Get(179148) != 0;
                    _gridColumn.OptionsColumn.ShowInCustomizationForm = IntConstants.Get(179152) != 0;
                }
            }
        }
        /// <summary>
        /// Update lại độ rộng cột khi đóng Form
        /// </summary>
        protected override void SaveGridLayout()
        {
            try
            {
                // Each column's current state is compared with the stored GARRERIAGridColumnInfo,
                // and a column is only written back when something differs.
                foreach (GridColumn _gridColumn in grid.ViewGrid.Columns)
                {
                    #region Kiểm tra có bắt buộc hay không?
                    // Only columns that implement IRequire report a real Require flag, which gives
                    // _colIndex 1 or 0. Other columns keep the constant defaults set just above.
                    IRequire _Require = _gridColumn as IRequire;
                    bool _nRequire = IntConstants.Get(179156) != 0;
                    int _colIndex = IntConstants.Get(179160);
                    if (_Require != null)
                    {
                        _colIndex = (_Require.Require == true) ? 1 : 0;
                        _nRequire = _Require.Require == true;
                    }
                    #endregion 
                    string _strSumType = String.Empty;
                    // _isSum compares the column's summary type with a constant type and then
                    // checks that result against a constant flag. SumType text is only fetched
                    // when _isSum is true and is empty otherwise.
                    bool _isSum = (_gridColumn.SummaryItem.SummaryType == (DevExpress.Data.SummaryItemType)IntConstants.Get(179172))
                        == (IntConstants.Get(179176) != 0);

                    bool _fixColumn = (_gridColumn.Fixed == (DevExpress.XtraGrid.Columns.FixedStyle)IntConstants.Get(179180));
                    String _strTag = String.Empty;
                    if (_isSum)
                    {
                        _strSumType = GARRERIAMain.GridManager.SumType(_gridColumn.SummaryItem.SummaryType);
                    }
                    //get info grid column
                    GARRERIAGridColumnInfo infoGridColumn = GARRERIAMain.GridManager.LoadColumnInfo(Name, tableName, _gridColumn.FieldName);
                    //Cap nhat thong tinGridColumn
                    if ((infoGridColumn.Enabled != _gridColumn.OptionsColumn.AllowEdit)
                        || (infoGridColumn.Visible != _gridColumn.Visible)
                        || (infoGridColumn.Filtered != _gridColumn.OptionsFilter.AllowFilter)
                        || (infoGridColumn.Require != _nRequire)
                        || (infoGridColumn.FixColumn != _fixColumn)
                        || (infoGridColumn.IsSum != _isSum)
                        || (infoGridColumn.SumType != _strSumType))
                    {
                        // When any style property differs from the stored one, the whole current
                        // state of the column is saved, including width and visible index.
                        GARRERIAMain.GridManager.UpdateColumnStyle(Name, tableName, _gridColumn.FieldName,
                            _gridColumn.OptionsColumn.AllowEdit,
                            _gridColumn.Visible,
                            _gridColumn.Width,
                            _gridColumn.VisibleIndex,
                            _colIndex,
                            _gridColumn.OptionsFilter.AllowFilter,
                            _fixColumn,
                            _isSum,
                            _strSumType,
                            _strTag
                            );
                    }
                    //change column index
                    else if ((infoGridColumn.VisibleIndex != _gridColumn.VisibleIndex) || (infoGridColumn.Width != _gridColumn.Width))
                    {
                        // When only position or width has changed, the stored enabled, visible,
                        // filter, fixed and sum values are written back unchanged, and only the
                        // width and visible index come from the grid.
                        GARRERIAMain.GridManager.UpdateColumnStyle(Name, tableName, _gridColumn.FieldName,
                          infoGridColumn.Enabled,
                          infoGridColumn.Visible,
                          _gridColumn.Width,
                          _gridColumn.VisibleIndex,
                          _colIndex,
                          infoGridColumn.Filtered,
                          infoGridColumn.FixColumn,
                          infoGridColumn.IsSum,
                          _strSumType,
                          _strTag

                          );
                    }   
                }
            }
            catch(Exception be)
            {
                // The loop runs inside the try, so after the first failing column the remaining
                // columns are not saved, and the error is only shown in a message box.
                GARRERIAMessageBox.ShowErrorMessage(be.Message);
            }
        }
        /// <summary>
        /// Đóng form
        /// </summary>
        public override void CloseForm()
        {
            // Adds nothing and only calls the base form's close.
            base.CloseForm();
        }
        /// <summary>
        /// check cột có cho chỉnh sửa hay không
        /// </summary>
        /// <param name="ColWeb">Web name column</param>
        private bool IsColumnEditable(string ColWeb)
        {
            // Uses the same three-part key as ConfigureColumns, so it sees any COLUMN_ENABLED
            // value that ConfigureColumns rewrote for vacation columns.
            try
            {
                DataRowCollection _rows = salaryYear.mPr_Employee_Salary_Config.DataTable.Rows;
                DataRow _row;
                object[] _values;
                _values = new object[] {
                    Name.ToUpper(),
                    tableName,
                    ColWeb
                };
                // When no row is found or the lookup throws, the result comes from a constant
                // rather than from the table, and a throw also shows the error message.
                _row = _rows.Find(_values);
                if (_row != null)
                    return Convert.ToBoolean(_row["COLUMN_ENABLED"]);
                else
                    return IntConstants.Get(179200) != 0;
            }
            catch (Exception ae)
            {
                GARRERIAMessageBox.ShowErrorMessage(ae.Message);
                return IntConstants.Get(179204) != 0;
            }
        }
        /// <summary>
        /// check hien thi
        /// </summary>
        private bool IsColumnFlagSet(string ColWeb)
        {
            // Works the same way as IsColumnEditable, but returns the row's COLUMN_VISIBLE value,
            // with its own constants as the fallback for a missing row or an error.
            try
            {
                DataRowCollection _rows = salaryYear.mPr_Employee_Salary_Config.DataTable.Rows;
                DataRow _row;
                object[] _values;
                _values = new object[] {
                    Name.ToUpper(),
                    tableName,
                    ColWeb
                };
                _row = _rows.Find(_values);
                if (_row != null)
                    return Convert.ToBoolean(_row["COLUMN_VISIBLE"]);
                else
                    return IntConstants.Get(179224) != 0;
            }
            catch (Exception ae)
            {
                GARRERIAMessageBox.ShowErrorMessage(ae.Message);
                return IntConstants.Get(179228) != 0;
            }
        }
        public override void FocusedNodeChanged(DevExpress.XtraTreeList.Nodes.TreeListNode node)
        {
            try
            {
                // Both ids are cleared before the base call, so if reading the node's record fails
                // they stay empty instead of keeping the previous node's values.
                employeeList = string.Empty;
                selectedParentId = string.Empty;
                base.FocusedNodeChanged(node);
                // The focused node's bound DataRowView supplies employeeList from
                // RelTreeListIdField and selectedParentId from ParentRelGridIdField.
                employeeList = ((DataRowView)((TreeList)TreeList).GetDataRecordByNode(node))[RelTreeListIdField].ToString();
                selectedParentId = ((DataRowView)((TreeList)TreeList).GetDataRecordByNode(node))[ParentRelGridIdField].ToString();
                // The row indicator width is sized to the grid's new row count after the base
                // handler has changed the grid contents.
                grid.SetIndicatorWidth(grid.ViewGrid.RowCount);
            }
            catch (Exception ex)
            {
                // Any failure, including a node without a bound record, goes to the exception
                // manager and is not rethrown.
                GARRERIAMain.ExceptionManager.ProcessException(ex);
            }
        }
        /// <inheritdoc/>
        public override Type GetFrmDicList(string tablename)
        {
            // Maps a table name to a list form type through GetTypeDic.
            return GARRERIA.ShareUI.Common.GetTypeDic.GetTypeList(tablename);
        }
        /// <inheritdoc/>
        public override Type GetFrmDicEditDetail(string tablename)
        {
            // Maps a table name to an edit-detail form type through GetTypeDic.
            return GARRERIA.ShareUI.Common.GetTypeDic.GetTypeEditDetail(tablename);
        }
    }
}
