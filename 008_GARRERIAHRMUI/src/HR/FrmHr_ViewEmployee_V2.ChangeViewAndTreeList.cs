/*
 * Cycles the employee list through three views: card view goes to the grid view, the grid view
 * goes to a layout view, and any other view goes to card view. Before leaving a view, its layout
 * is saved, and the new view's saved layout is then loaded. Avatar images are pulled in only the
 * first time the layout view opens. It also builds a read-only tree from DataObject's band table
 * and opens editors on copies of employeeViewQuick's data set, reloading that data when they
 * close.
 */
using System;
using System.Windows.Forms;
using GARRERIA.Base.Classes;
using GARRERIA.HRMBusiness.HR;
using DataTable = System.Data.DataTable;
using Settings = GARRERIA.Base.Classes.Settings;
using DataRow = System.Data.DataRow;
using System.Data;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Views.Layout;
using DevExpress.XtraTreeList.Nodes;
using GARRERIA.Base.Systems;
using GARRERIA.HRMBusiness.Common;
using GARRERIA.HRMUI.Systems;
using System.Linq;
using DevExpress.Utils;

namespace GARRERIA.HRMUI.HR
{
    public partial class FrmHr_ViewEmployee_V2 : GARRERIA.Base.Forms.FrmDataList
    {
        public override void ChangeView()
        {
            try
            {
                // The wait dialog opened here is closed in the finally block, so it is hidden on
                // every path, including when an exception is thrown.
                GARRERIAMain.WaitDialogShow("", "", 1, true); // câu lệnh chờ 
                if (grid.MainView is DevExpress.XtraGrid.Views.Card.CardView)
                {
                    // Column filters are cleared before the layout is saved. The card view saves
                    // and loads under the grid view's key ("{form}.{ViewGrid.Name}"), so the two
                    // views share one stored layout.
                    grid.CardView.ClearColumnsFilter();
                    GARRERIAMain.WaitDialogSetCaption("Đang lấy định dạng...");
                    GARRERIA.Base.Utilities.Functions.SaveConfigLayoutControl(GARRERIAMain, grid.MainView, string.Format("{0}.{1}", Name, grid.ViewGrid.Name), true);

                    grid.MainView = grid.ViewGrid;
                    LayoutGrid();

                    // The context menu is attached only while the plain grid view is shown; the
                    // other two views run with it set to null.
                    grid.ContextMenuStrip = gridContextMenu;
                }
                else
                {
                    grid.ContextMenuStrip = null;
                    if (grid.MainView is GridView)
                    {
                        GARRERIAMain.WaitDialogSetCaption("Đang khởi tạo chế độ xem...");
                        grid.MainView = grid.LayoutView;



                        // Multi-select and editing are switched on for the layout view each time
                        // it is entered, before its saved layout is applied.
                        grid.LayoutView.OptionsSelection.MultiSelect = true;
                        grid.LayoutView.OptionsView.ShowCardExpandButton = false;
                        ((LayoutViewOptionsBehavior) grid.LayoutView.OptionsBehavior).ReadOnly = false;
                        GARRERIA.Base.Utilities.Functions.LoadConfigLayoutControl(GARRERIAMain, grid.MainView, string.Format("{0}.{1}", Name, grid.LayoutView.Name));
                        #region Anh dai dien
                        // The images table is fetched only when the data set does not yet hold it.
                        // Later switches to this view reuse the images already copied into the
                        // rows.
                        if (employeeViewQuick.DataSet.Tables["Hr_Employee_Images"] == null)
                        {
                            GARRERIAMain.WaitDialogSetCaption("Đang lấy ảnh đại diện...");
                            bool rs =
                                Hr_Employee_Images.GetFullImgEmployee(GARRERIAMain, employeeViewQuick.DataSet, false);
                            GARRERIAMain.WaitDialogSetCaption("Đang xử lý ảnh đại diện...");
                            DataRow dtr = null;
                            // Each row of the main table is matched to its image row by
                            // EMPLOYEE_ID as a string. Rows.Find needs a primary key on the images
                            // table, and rows with no match are left as they are.
                            foreach (DataRow dtrRow in DataObject.DataTable.Rows)
                            {
                                dtr = employeeViewQuick.DataSet.Tables["Hr_Employee_Images"]
                                    .Rows.Find(dtrRow["EMPLOYEE_ID"].ToString());
                                // chuyển dữ liệu mảng byte[] thành đối tượng lưu ảnh
                                if (dtr != null)
                                {
                                    // An IMAGE value is converted only when it is present, not
                                    // DBNull, and longer than 100 bytes. Any row failing these
                                    // checks keeps its current IMAGE value.
                                    byte[] arrByte;
                                    // Nếu cột ảnh có phần tử khác null
                                    if ((dtr["IMAGE"] != null))
                                        //Nếu không phải ảnh trống (vẫn ảnh rỗng)
                                        if (dtr["IMAGE"] != DBNull.Value)
                                        {
                                            //convert object in image about binary
                                            arrByte = (byte[]) dtr["IMAGE"];
                                            //Kiểm tra số lượng phần tử trong mảng byte
                                            if (arrByte.Length > 100)
                                            {
                                                // The converted image is written into the list's own
                                                // row, and EndEdit commits the change so the card
                                                // can show it.
                                                dtrRow["IMAGE"] =
                                                    byteArrayToImage(arrByte);
                                                ((DataRow) dtrRow).EndEdit();
                                            }
                                        }
                                }
                            }

                        }
                        #endregion

                        ((LayoutView) grid.LayoutView).CardCaptionFormat = "{0}. {1}";
                        // thay đổi tiêu đề theo chuẩn
                        foreach (GridColumn col in ((LayoutView) grid.LayoutView).Columns)
                        {
                            // Captions come from the grid manager for this form and table. The
                            // tooltip pairs the raw field name with that caption, for example
                            // "FULLNAME - " followed by the display name.
                            GARRERIAGridColumnInfo objColumnInfo =
                                GARRERIAMain.GridManager.LoadColumnInfo(Name, GridTable.Name, col.FieldName);
                            col.Caption = objColumnInfo.DisplayName;
                            col.ToolTip = string.Format("{0} - {1}", col.FieldName, objColumnInfo.DisplayName);
                        }
                    }
                    else
                    {
                        // This branch is reached when the current view is neither a CardView nor a
                        // GridView, which in this cycle means the layout view.
                        GARRERIAMain.WaitDialogSetCaption("Đang khởi tạo chế độ xem...");
                        ((LayoutView) grid.LayoutView).ClearColumnsFilter();
                        GARRERIA.Base.Utilities.Functions.SaveConfigLayoutControl(GARRERIAMain, grid.MainView,
                            string.Format("{0}.{1}", Name, grid.LayoutView.Name), true);
                        grid.MainView = grid.CardView;
                        // Cards are arranged at most two across and four down.
                        grid.CardView.MaximumCardColumns = 2;
                        grid.CardView.MaximumCardRows = 4;
                        // tự động thu nhận năng lực hiển thị
                        grid.CardView.OptionsBehavior.AutoHorzWidth = true;
                        grid.CardView.OptionsSelection.MultiSelect = true;
                        grid.CardView.OptionsView.ShowCardExpandButton = false;
                        grid.CardView.OptionsBehavior.FieldAutoHeight = false;
                        GARRERIA.Base.Utilities.Functions.LoadConfigLayoutControl(GARRERIAMain, grid.MainView,
                            string.Format("{0}.{1}", Name, grid.ViewGrid.Name));
                        grid.CardView.CardCaptionFormat = "{0}. {1}";
                        // thay đổi tiêu đề theo chuẩn
                        foreach (GridColumn col in grid.CardView.Columns)
                        {
                            // Captions and tooltips are applied after the layout is loaded, so the
                            // stored layout cannot overwrite them.
                            GARRERIAGridColumnInfo objColumnInfo =
                                GARRERIAMain.GridManager.LoadColumnInfo(Name, GridTable.Name, col.FieldName);
                            col.Caption = objColumnInfo.DisplayName;
                            col.ToolTip = string.Format("{0} - {1}", col.FieldName, objColumnInfo.DisplayName);
                        }
                    }
                }
            }
            catch (GARRERIAException fe)
            {
                throw fe;
            }
            catch (Exception exx)
            {
                throw exx;
            }
            finally
            {
                // This runs after both normal completion and a rethrow, so the wait dialog never
                // stays open.
                GARRERIAMain.WaitDialogHide();
            }
        }

        /// <summary>
        /// The tree is built from the band table using the primary key as node id and ParentField
        /// as parent link. The key, parent and DISPLAY_NAME columns are set as text columns before
        /// BindData loads the nodes.
        /// </summary>
        public override void BindTreeList()
        {
            treeList.CreateTreeList(DataObject.DataSet.Tables[DataObject.BandName],
                DataObject.PrimaryKey, DataObject.ParentField);
            treeList.SetTextColumn(DataObject.GetFieldInfo(DataObject.PrimaryKey), true);
            treeList.SetTextColumn(DataObject.GetFieldInfo(DataObject.ParentField), true);
            treeList.SetTextColumn(DataObject.GetFieldInfo("DISPLAY_NAME"), true);
            
            treeList.BindData();
        }

        public override void ConfigTreeList()
        {
            base.ConfigTreeList();
            // This is set after the base configuration so the tree stays non-editable whatever the
            // base enables.
            treeList.OptionsBehavior.Editable = false;
        }

        public override void FocusedNodeChanged(TreeListNode node)
        {
            base.FocusedNodeChanged(node);

            // Only a root node, one with no parent, reapplies the employee filter. After any focus
            // change, the indicator column is resized to the new row count and the label is
            // cleared.
            if (node.ParentNode == null)
            {
                ApplyEmployeeFilter();
            }
            grid.SetIndicatorWidth(grid.ViewGrid.RowCount);
            label.Text =  ("");
        }

        public override void GridColumnHeaderCustomDraw(ColumnHeaderCustomDrawEventArgs e)
        {
            try
            {
                if (e.Column != null)
                {
                    // Header text is kept on one line. Any error here is only logged, so header
                    // painting never throws.
                    e.Appearance.TextOptions.WordWrap = WordWrap.NoWrap;
                }
            }
            catch (Exception exception)
            {
                ExceptionManager.SaveLogError("", exception);
            }
        }

        #region xử lý detail

        public override System.Type GetFrmDicList(string tablename)
        {
            // The dictionary list form type is looked up from the table name.
            return GARRERIA.ShareUI.Common.GetTypeDic.GetTypeList(tablename);
        }

        public override void ShowFormEditor(bool flgnew)
        {
            // A negative handle means no data row is focused, so nothing opens. The security check
            // runs before the row's id, code and name are read.
            if (grid.ViewGrid.FocusedRowHandle >= 0)
            {
                CheckSecurityBussiess(DataAction.EditAction);
                DataRow currentRow = grid.ViewGrid.GetDataRow(grid.ViewGrid.FocusedRowHandle);
                string emp_id = currentRow["EMPLOYEE_ID"].ToString();
                string emp_code = currentRow["EMPLOYEE_CODE"].ToString();
                string emp_name = currentRow["FULLNAME"].ToString();
                int focusRowHandle = grid.ViewGrid.FocusedRowHandle;

                // The editor gets a copy of the data set, so edits reach the list only through the
                // LoadData call below.
                DataSet dsClone = employeeViewQuick.DataSet.Copy();
                bool isdeloy = false;
                try
                {
                    // If the system variable is missing or not convertible, the exception is
                    // swallowed and the older editor is used.
                    isdeloy = Convert.ToBoolean((GARRERIAMain).SystemVars.GetSystemVar("HRMFTS"));
                }
                catch { }
                // Thay form detail
                if (isdeloy)
                {
                    FrmHrMain_EditDetail_v1 frm = new FrmHrMain_EditDetail_v1(GARRERIAMain, this, dsClone, emp_id, false,
                      true);
                    string oldText = frm.Text;
                    FrmHrMain_EditDetail_v1 frm2 = frm;
                    // The title becomes "caption: id: code - name" while the dialog is open and is
                    // restored afterwards.
                    frm2.Text = string.Concat(oldText, ": ", emp_id, ": ", emp_code, " - ", emp_name);
                    DialogResult result = frm.ShowDialog(this);
                    frm2.Text = oldText;
                }
                else
                {
                    FrmHrMain_EditDetail frm = new FrmHrMain_EditDetail(GARRERIAMain, this, dsClone, emp_id, false,
                    false);

                    string oldText = frm.Text;
                    FrmHrMain_EditDetail frm2 = frm;
                    frm2.Text = string.Concat(oldText, ": ", emp_id, ": ", emp_code, " - ", emp_name);
                    DialogResult result = frm.ShowDialog(this);
                    frm2.Text = oldText;
                }
                // The data is reloaded whatever the dialog returns. Focus is then restored by row
                // position rather than by employee id, so it lands on whichever row now sits at
                // that handle.
                employeeViewQuick.LoadData();

                grid.ViewGrid.FocusedRowHandle = focusRowHandle;
            }
        }

        #endregion

        public override void NewRecord()
        {
            FrmHrMain frmMain = new FrmHrMain(GARRERIAMain);
            // The new-employee form starts from the default organization.
            frmMain.ORGANIZATION_ID = Hr_Default_Values.GetOrganization_Default(GARRERIAMain);
            if (frmMain.ShowDialog(this) == DialogResult.OK)
            {
                // The list is reloaded as soon as the new employee is saved, so the copy handed to
                // the detail editor already contains that employee.
                employeeViewQuick.LoadData();
                try
                {
                    if (frmMain.Is_open_detail)
                    {
                        string emp_id = frmMain.EmployeeID;
                        string emp_name = frmMain.EmployeeName;
                        DataSet dsClone = employeeViewQuick.DataSet.Copy();
                        // If the user asked to continue into details, the editor opens on a copy
                        // with a "caption: id - name" title. The list is reloaded again only when
                        // that dialog returns OK.
                        FrmHrMain_EditDetail frm = new FrmHrMain_EditDetail(GARRERIAMain, this, dsClone, emp_id, false, true, "", "", false);
                        
                        string oldText = frm.Text;
                        FrmHrMain_EditDetail frm2 = frm;
                        frm2.Text = string.Concat(oldText, ": ", emp_id, " - ", emp_name);
                        DialogResult result = frm.ShowDialog(this);
                        frm2.Text = oldText;
                        if (result == DialogResult.OK)
                        {
                            employeeViewQuick.LoadData();
                        }
                    }
                }
                catch (GARRERIAException e)
                {
                    // Errors from the detail step are passed to the exception manager instead of
                    // being rethrown, so the new record stays saved and the list stays loaded.
                    GARRERIAMain.ExceptionManager.ProcessException(e);
                }
                catch (Exception ex)
                {
                    GARRERIAMain.ExceptionManager.ProcessException(ex);
                }
            }
        }

        public override void CloseForm()
        {
            // Closing goes straight to the base form's Close.
            base.Close();
        }
    }
}
