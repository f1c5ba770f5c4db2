/*
 * Shows an employee pick-list dialog, with an organization tree beside a grid whose Select_Mail
 * check column marks the chosen rows. The parameterized constructor sets up the dialog in a fixed
 * order: it sets the tree-to-grid relation fields, builds the controls, creates the data object
 * through LoadData, binds the tree and grid to tables in that object's DataSet, and then applies
 * layout and hides the toolbar actions. The list_employee field holds the same object as the base
 * DataObject and is shared by the loader, the select-all handlers and the confirm button.
 * Confirming sets the dialog result to OK and exposes the bound table through tblEmployee.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraLayout.Utils;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraLayout;
using GARRERIA.Base.Controls;
using GARRERIA.Base.Forms;
using GARRERIA.Base.Utilities;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Systems;
using GARRERIA.HRMBusiness.HR;

namespace GARRERIA.HRMUI.HR
{
    public class FrmList_Employee_Group_Mail : FrmDataList
    {
        #region Variable
        private List<FieldInfo> lstvfield;

        private DataSet tblList_Shelf_Main;

        private DataTable tblHr_List_Container_Import;
        
        public DataTable tblList_Employee;
        public DataTable tblEmployee;
        
        public string[] list_content;
        /// <summary>
        /// Typed reference to DataObject, assigned on the first LoadData call; it stays null until
        /// then, and the event handlers below use it directly.
        /// </summary>
        List_Employee_Group_Mail list_employee = null;
        
        private IContainer components;
        private GARRERIAButton btnChoice;
        private GARRERIACheckCom cboQ_Employee;
        private GARRERIACheckCom cboOutside_Employee;
        /// <summary>
        /// Passed to the data object as Day_Start on a reload; set to today's date when the form is
        /// created.
        /// </summary>
        DateTime reportOptionTwo = DateTime.Today;
        #endregion
        public string mOrganization_ID = string.Empty;
        /// <summary>
        /// Passed to the data object as Tran_No_Training_Course on a reload; nothing in this class
        /// assigns it after its empty initial value.
        /// </summary>
        string so_phieu = string.Empty;
        /// <summary>
        /// Employee list text received from the caller and handed to the data object as
        /// List_employee on a reload.
        /// </summary>
        string mList_employee = string.Empty;

        #region Contructor
        /// <summary>
        /// Only builds the controls; it loads no data, so list_employee and the grid stay unset.
        /// </summary>
        public FrmList_Employee_Group_Mail()
        {
            InitializeComponent();
        }
        public FrmList_Employee_Group_Mail(GARRERIA.Base.Systems.GARRERIAMain ftsmain, string mlist_employee)
            : base(ftsmain, ResourceFilter.HR_List_Employee_Group_Mail, true)
        {
            // Tree nodes and grid rows are matched on Organization_ID, and Parent_ID supplies the
            // tree's hierarchy.
            RelTreeListIdField = "Organization_ID";
            RelGridIdField = "Organization_ID";  //ID_FieldName
            ParentRelGridIdField = "Parent_ID";//ParentField_FieldName
            // Stored before LoadData runs, so every later reload sends this value.
            mList_employee = mlist_employee;
            InitializeComponent();
            ShowTreeList = true;
            BindTreeList();
            // list_employee is still null here, so this call only creates the
            // List_Employee_Group_Mail object whose DataSet supplies the grid's data and lookup
            // tables.
            LoadData();
            BindGrid();
            ConfigGrid();
            base.LoadLayout();
            ConfigTreeList();
            // Focuses the first root node, which requires the organization table to yield at least
            // one tree node.
            int focusedNode = treeList.SetFocusedNode(treeList.Nodes[0]);
            // The view is read-only, so Select_Mail changes in this form are made in code by the
            // two check boxes below.
            grid.ViewGrid.OptionsBehavior.Editable = false;

            // Hides the toolbar's new, edit, delete and choice actions; the bottom Chọn button
            // confirms the choice instead.
            toolbar.NewVisible = DevExpress.XtraBars.BarItemVisibility.Never;
            toolbar.EditListVisible = DevExpress.XtraBars.BarItemVisibility.Never;
            toolbar.EditVisible = DevExpress.XtraBars.BarItemVisibility.Never;
            toolbar.DeleteVisible = DevExpress.XtraBars.BarItemVisibility.Never;
            toolbar.ChoiceVisible = DevExpress.XtraBars.BarItemVisibility.Never;
            toolbar.NewVisible = DevExpress.XtraBars.BarItemVisibility.Never;
            toolbar.NewVisible = DevExpress.XtraBars.BarItemVisibility.Never;
            // Uses the same localized text that the CheckedChanged handler shows when the box is
            // unchecked.
            cboQ_Employee.LabelText = GARRERIAMain.ResourceManager.GetLocalizedText(cboQ_Employee.Name + ".LabelText.UnCheck", ResourceType.UserMessage);
        }
        #endregion

        #region LoadSheet
        ///<summary>
        ///Phương thức LoadData để load các dữ liệu từ sever lên.
        /// - Nếu mà list_employee = null thì khởi tạo DataObject mới.
        /// - Nếu khác null thì gán các tham số và tải lại dữ liệu.
        ///</summary>
        public override void LoadData()
        {
            try
            {
                // The first call only creates the data object and stores it in both DataObject and
                // list_employee. Later calls copy the current parameters into that object and
                // reload it in place.
                if (list_employee == null)
                {
                    DataObject = new List_Employee_Group_Mail(GARRERIAMain, true);
                    list_employee = (List_Employee_Group_Mail)DataObject;
                }
                else
                {
                    list_employee.Tran_No_Training_Course = so_phieu;
                    list_employee.Day_Start = reportOptionTwo;
                    list_employee.List_employee = mList_employee;                    
                    list_employee.LoadData();
                }
            }
            catch (Exception ex)
            {
                // The message joins the data object's error text with the exception details.
                GARRERIAMessageBox.ShowErrorMessage(list_employee.error + "Lấy dữ liệu" + ex.ToString());
            }
        }
        /// <summary>
        /// Phương thức Bind DataSource cho tree list.
        /// </summary>
        public override void BindTreeList()
        {
            try
            {
                // The tree is built from the Core_Organization table of the same DataSet the grid
                // uses, with each node linked to its parent through Parent_ID.
                treeList.CreateTreeList(DataObject.DataSet.Tables["Core_Organization"], "Organization_ID", "Parent_ID");
                treeList.SetTextColumn(DataObject.GetFieldInfo("Organization_ID"), true);
                treeList.SetTextColumn(DataObject.GetFieldInfo("Parent_ID"), true);
                treeList.SetTextColumn(DataObject.GetFieldInfo("Organization_Name"), false);
                treeList.BindData();
            }
            catch (Exception ex)
            {
                GARRERIAMessageBox.ShowErrorMessage(ex.ToString());
            }
        }
        /// <summary>
        /// Phương thức bind dữ liệu vào các control của grid.
        /// </summary>
        public override void BindGrid()
        {
            try
            {
                // Every column's settings come from the data object's field info. Each combo
                // column maps stored IDs to display text using a lookup table taken by name from
                // the same DataSet.
                grid.CreateGrid(DataObject.DataSet, DataObject.DataTable, DataObject.TableName);
                // Select_Mail is the column that the select-all boxes write and that LayoutGrid
                // moves to the first position.
                grid.SetCheckColumn(DataObject.GetFieldInfo("Select_Mail"));
                grid.SetTextColumn(DataObject.GetFieldInfo("Employee_No"), true, true);
                grid.SetTextColumn(DataObject.GetFieldInfo("Employee_Name"), true, true);

                grid.SetComboMultiColumn(DataObject.GetFieldInfo("Sex"), GARRERIA.ShareBusiness.HR.Hr_Employee_Sex.GetEmployeeSexList(GARRERIAMain));

                grid.SetDateColumn(DataObject.GetFieldInfo("Date_Start"));
                grid.SetDateColumn(DataObject.GetFieldInfo("Date_Leave"));

                grid.SetTextColumn(DataObject.GetFieldInfo("Hr_Hrm_Code"), true, true);
                grid.SetTextColumn(DataObject.GetFieldInfo("Email_Personal"), true, true);
                grid.SetTextColumn(DataObject.GetFieldInfo("Email_Company"), true, true);
                grid.SetTextColumn(DataObject.GetFieldInfo("Address_Current"), true, true);
                grid.SetNumberColumn(DataObject.GetFieldInfo("Employee_Salary"), 0);
                grid.SetNumberColumn(DataObject.GetFieldInfo("Insurance_Salary"), 0);
                grid.SetDateColumn(DataObject.GetFieldInfo("Effective_Start_Date"));
                grid.SetCheckColumn(DataObject.GetFieldInfo("Employee_Salary_Payment_Method"));
                grid.SetTextColumn(DataObject.GetFieldInfo("Description"), true, true);

                // Organization uses Core_Organization, the same table as the tree, so the grid
                // shows the names of the tree's nodes.
                grid.SetComboMultiColumn(DataObject.GetFieldInfo("Organization_ID"), DataObject.DataSet.Tables["Core_Organization"], "Organization_Name", "Organization_ID");
                grid.SetTextColumn(DataObject.GetFieldInfo("Parent_ID"), false);

                grid.SetComboMultiColumn(DataObject.GetFieldInfo("Hr_Employee_Contract_type_ID"), DataObject.DataSet.Tables["HR_Employee_Contract_Type"], "TEXT", "Hr_Employee_Contract_type_ID", ComboComType.NameOnly, false);
                grid.SetComboMultiColumn(DataObject.GetFieldInfo("Hr_Employee_Marital_Status_ID"), DataObject.DataSet.Tables["HR_Employee_Marital_Status"], "TEXT", "Hr_Employee_Marital_Status_ID", ComboComType.NameOnly, false);
                grid.SetComboMultiColumn(DataObject.GetFieldInfo("Contact_Organ_ID"), DataObject.DataSet.Tables["Contact_Organ"], "Contact_Organ_Name", "Contact_Organ_ID", ComboComType.NameOnly, false);
                grid.SetComboMultiColumn(DataObject.GetFieldInfo("Hr_Employee_Unit_ID"), DataObject.DataSet.Tables["HR_Employee_Unit"], "TEXT", "Hr_Employee_Unit_ID", ComboComType.NameOnly, false);
                grid.SetComboMultiColumn(DataObject.GetFieldInfo("Hr_Employee_Manage_ID"), DataObject.DataSet.Tables["HR_Employee_Manage"], "TEXT", "Hr_Employee_Manage_ID", ComboComType.NameOnly, false);

                grid.SetDateColumn(DataObject.GetFieldInfo("Check_Date"), "Mdy", "");
                grid.SetDateColumn(DataObject.GetFieldInfo("Leave_Date"), "Mdy", "");

                grid.SetComboMultiColumn(DataObject.GetFieldInfo("Hr_Employee_Group_ID"), DataObject.DataSet.Tables["HR_Employee_Group"], "TEXT", "Hr_Employee_Group_ID", ComboComType.NameOnly, false);
                grid.BindData();
            }
            catch (Exception ex)
            {
                GARRERIAMessageBox.ShowErrorMessage(ex.ToString());
            }
        }
        #endregion
        #region GridEvent
        ///<summary>
        ///Phương thức GetfrmDataEditDetail.
        ///</summary>
        ///<param name ="isnew">Nếu là true - thực hiện là tạo mới. Nếu false - thực hiện chỉnh sửa</param>
        ///<param name ="id"> Khóa chính của table</param>
        public override void GetfrmDataEditDetail(bool isnew, object id)
        {

        }
        ///<summary>
        ///Phương thức GetfrmDataEditDetail.
        ///</summary>
        ///<param name ="isnew">Nếu là true - thực hiện là tạo mới. Nếu false - thực hiện chỉnh sửa</param>
        ///<param name ="id"> Khóa chính của table</param>
        public override void GetfrmDataEditDetail(bool isnew, object groupid, object id)
        {

        }
        /// <summary>
        /// Phương thức GetFrmDicEditList.
        /// </summary>
        /// <returns>Trả về null</returns>
        public override System.Type GetFrmDicEditList(string tablename)
        {
            // Returning null means no edit-list form type is supplied for any table name.
            return null;
        }
        #endregion
        #region layoutChanged
        /// <summary>
        /// Runs the base layout first and then puts Select_Mail at visible index 0. The lookup by
        /// name needs the column that BindGrid creates.
        /// </summary>
        protected override void LayoutGrid()
        {
            base.LayoutGrid();
            //Set phần chọn row Checkbox ở đầu tiên.
            ((DevExpress.XtraGrid.Views.Base.ColumnView)grid.ViewGrid).Columns["Select_Mail"].VisibleIndex = 0;
        }
        protected override void OnClosing(CancelEventArgs e)
        {
            base.OnClosing(e);
        }
        #endregion
        #region Event
        /// <summary>
        /// Phương thức thực hiện khi kích vào button Chọn.
        /// <P>- Nếu bảng dữ liệu nhân viên có dòng thì gán bảng đó vào tblEmployee.</P>
        /// <p>- Thiết lập giá trị Dialogresult vào form này là OK.</p>
        /// </summary>
        private void btnChoice_Click(object sender, EventArgs e)
        {

            // The whole table is handed over, ticked and unticked rows alike, with their
            // Select_Mail values. With zero rows tblEmployee keeps its earlier value, which is
            // null if it was never set.
            if (list_employee.DataTable.Rows.Count > 0)
            {
                // This assigns a reference to the bound table, so the caller sees later edits made
                // to it through this form.
                tblEmployee = list_employee.DataTable;
            }

            // For a modally shown form, setting DialogResult also closes it.
            this.DialogResult = DialogResult.OK;
        }

        /// <summary>
        /// Phương thức chọn hoặc bỏ chọn tất cả dữ liệu. Bằng cách set value cho field Select_Mail
        /// </summary>
        private void cboQ_Employee_CheckedChanged(object sender, EventArgs e)
        {
            // Writes 1 or 0 to Select_Mail through the data object's SetValue rather than through
            // the grid view, and switches the label text to match.
            if (cboQ_Employee.CheckBox.Checked)
            {
                cboQ_Employee.LabelText = GARRERIAMain.ResourceManager.GetLocalizedText(cboQ_Employee.Name + ".LabelText.Check", ResourceType.UserMessage);
                list_employee.SetValue("Select_Mail", 1);
            }
            else
            {
                cboQ_Employee.LabelText = GARRERIAMain.ResourceManager.GetLocalizedText(cboQ_Employee.Name + ".LabelText.UnCheck", ResourceType.UserMessage);
                list_employee.SetValue("Select_Mail", 0);
            }
        }

        /// <summary>
        /// Phương thức chọn hoặc bỏ chọn tất cả các dòng trên lưới bằng cách set giá trị cho field Select_Mail.
        /// </summary>
        private void cboOutside_Employee_CheckedChanged(object sender, EventArgs e)
        {
            // Writes through the grid view, row handle by row handle, so only the rows the view
            // currently lists are changed. For example, if the view shows 3 rows, handles 0, 1 and
            // 2 are set to 1.
            if (cboOutside_Employee.CheckBox.Checked)
            {
                cboOutside_Employee.LabelText = GARRERIAMain.ResourceManager.GetLocalizedText(cboOutside_Employee.Name + ".LabelText.Check", ResourceType.UserMessage);
                // RowCount is read once when the loop starts; rows that appear in the view later
                // are not visited.
                for (int i = 0, loopTo = grid.ViewGrid.RowCount; i < loopTo; i++)
                {
                    grid.ViewGrid.SetRowCellValue(i, "Select_Mail", 1);
                }
            }
            else
            {
                cboOutside_Employee.LabelText = GARRERIAMain.ResourceManager.GetLocalizedText(cboOutside_Employee.Name + ".LabelText.UnCheck", ResourceType.UserMessage);
                // Clears Select_Mail with the same row-by-row pass over the view.
                for (int i = 0, loopTo1 = grid.ViewGrid.RowCount; i < loopTo1; i++)
                {
                    grid.ViewGrid.SetRowCellValue(i, "Select_Mail", 0);
                }
            }

        }
        #endregion

        #region RunGC
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                // components is disposed only when it has been assigned; InitializeComponent does
                // not assign it.
                if (components is object)
                {
                    components.Dispose();
                }
            }

            base.Dispose(disposing);
        }
        #endregion

       
        #region WinFormDisigner
        /// <summary>
        /// Adds the Chọn button and the two select check boxes to the bottom panel and wires their
        /// Click and CheckedChanged handlers. The inherited toolbar and panels are only resized and
        /// repositioned.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmList_Employee_Group_Mail));
            this.btnChoice = new GARRERIA.Base.Controls.GARRERIAButton();
            this.cboQ_Employee = new GARRERIA.Base.Controls.GARRERIACheckCom();
            this.cboOutside_Employee = new GARRERIA.Base.Controls.GARRERIACheckCom();
            ((System.ComponentModel.ISupportInitialize)(this.palMain)).BeginInit();
            this.palMain.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.palBottom)).BeginInit();
            this.palBottom.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.palRight)).BeginInit();
            this.SuspendLayout();
            // 
            // toolbar
            // 
            this.toolbar.Size = new System.Drawing.Size(964, 28);
            // 
            // palMain
            // 
            this.palMain.Appearance.BackColor = System.Drawing.SystemColors.Control;
            this.palMain.Appearance.Options.UseBackColor = true;
            this.palMain.Location = new System.Drawing.Point(5, 6);
            this.palMain.Size = new System.Drawing.Size(954, 346);
            // 
            // split
            // 
            this.split.Size = new System.Drawing.Size(965, 355);
            // 
            // palBottom
            // 
            this.palBottom.Appearance.BackColor = System.Drawing.SystemColors.Control;
            this.palBottom.Appearance.Options.UseBackColor = true;
            this.palBottom.Controls.Add(this.cboOutside_Employee);
            this.palBottom.Controls.Add(this.cboQ_Employee);
            this.palBottom.Controls.Add(this.btnChoice);
            this.palBottom.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.palBottom.Location = new System.Drawing.Point(5, 361);
            this.palBottom.Size = new System.Drawing.Size(965, 25);
            // 
            // palRight
            // 
            this.palRight.Location = new System.Drawing.Point(956, 6);
            this.palRight.Size = new System.Drawing.Size(4, 355);
            // 
            // splitRight
            // 
            this.splitRight.Location = new System.Drawing.Point(966, 6);
            this.splitRight.Size = new System.Drawing.Size(4, 355);
            // 
            // btnChoice
            // 
            this.btnChoice.HelpText = "";
            ((DevExpress.XtraEditors.SimpleButton)(this.btnChoice)).Image = ((System.Drawing.Image)(resources.GetObject("btnChoice.Image")));
            this.btnChoice.Location = new System.Drawing.Point(12, 1);
            this.btnChoice.Name = "btnChoice";
            this.btnChoice.Size = new System.Drawing.Size(75, 23);
            this.btnChoice.TabIndex = 0;
            this.btnChoice.Text = "Chọn";
            this.btnChoice.Click += new System.EventHandler(this.btnChoice_Click);
            // 
            // cboQ_Employee
            // 
            this.cboQ_Employee.BackColor = System.Drawing.Color.Transparent;
            this.cboQ_Employee.HelpText = "";
            this.cboQ_Employee.LabelLenght = 0;
            this.cboQ_Employee.LabelText = "Chọn nhân viên";
            this.cboQ_Employee.Location = new System.Drawing.Point(209, 1);
            this.cboQ_Employee.Name = "cboQ_Employee";
            this.cboQ_Employee.Size = new System.Drawing.Size(56, 22);
            this.cboQ_Employee.TabIndex = 1;
            this.cboQ_Employee.Text = "Chọn nhân viên";
            this.cboQ_Employee.CheckedChanged += new System.EventHandler(this.cboQ_Employee_CheckedChanged);
            // 
            // cboOutside_Employee
            // 
            this.cboOutside_Employee.BackColor = System.Drawing.Color.Transparent;
            this.cboOutside_Employee.HelpText = "";
            this.cboOutside_Employee.LabelLenght = 0;
            this.cboOutside_Employee.LabelText = "Chọn tất cả";
            this.cboOutside_Employee.Location = new System.Drawing.Point(303, 1);
            this.cboOutside_Employee.Name = "cboOutside_Employee";
            this.cboOutside_Employee.Size = new System.Drawing.Size(61, 22);
            this.cboOutside_Employee.TabIndex = 2;
            this.cboOutside_Employee.Text = "Chọn tất cả";
            this.cboOutside_Employee.CheckedChanged += new System.EventHandler(this.cboOutside_Employee_CheckedChanged);
            // 
            // FrmList_Employee_Group_Mail
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(974, 391);
            this.Name = "FrmList_Employee_Group_Mail";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Nhân viên";
            ((System.ComponentModel.ISupportInitialize)(this.palMain)).EndInit();
            this.palMain.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.palBottom)).EndInit();
            this.palBottom.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.palRight)).EndInit();
            this.ResumeLayout(false);

        }
        #endregion
    }
}
