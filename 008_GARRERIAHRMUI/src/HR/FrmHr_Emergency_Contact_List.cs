/*
 * Shows an employee's emergency contacts in an editable grid on top of the shared FrmDataList
 * base. LoadData creates the business object in DataObject, BindGrid maps its fields to typed grid
 * columns, and GetfrmDataEditDetail opens the detail editor for the focused or new record. The
 * employee id in _employee_id is shared state: it is set by the filtered constructor, the
 * Employee_id property or the parsed Condition, and then passed to both the business object and
 * the editor.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using GARRERIA.Base.Systems;

namespace GARRERIA.HRMUI.HR
{
    public class FrmHr_Emergency_Contact_List:GARRERIA.Base.Forms.FrmDataList
    {
        private System.ComponentModel.IContainer components = null;
        private string _paysheet_id = string.Empty;
        /// <summary>
        /// Stays empty unless the filtered constructor, the Employee_id setter or
        /// GetfrmDataEditDetail assigns it. In List mode it is the employee id given to the
        /// business object.
        /// </summary>
        private string _employee_id =string.Empty;
        #region "Khởi tạo"
        public FrmHr_Emergency_Contact_List()
        {
            InitializeComponent();

        }
        /// <summary>
        /// Unlike the filtered constructor, this one does not call ConfigAction.
        /// </summary>
        public FrmHr_Emergency_Contact_List(GARRERIAMain ftsmain):base(ftsmain,"Hr_Employee_Emergency_Contact")
        {
            InitializeComponent();

            this.BindGrid();
            this.ConfigGrid();
            this.LoadLayout();
        }
        /// <summary>
        /// The tablename parameter is not used, and the base always gets
        /// "Hr_Employee_Emergency_Contact". If condition is the literal "employee_id", no employee
        /// is fixed and _employee_id stays empty; any other value is stored as the employee id, so
        /// condition "E001" gives _employee_id "E001".
        /// </summary>
        public FrmHr_Emergency_Contact_List(GARRERIAMain ftsmain, System.Data.DataSet ds, string tablename,string condition,string val, bool allowempty):base(ftsmain,ds,"Hr_Employee_Emergency_Contact",condition,val,allowempty)
        {
            if (condition == "employee_id")
            {
                _employee_id = string.Empty;
            }
            else
            {
                _employee_id=condition;
            }
            InitializeComponent();
            this.BindGrid();
            this.ConfigGrid();
            this.ConfigAction();
            this.LoadLayout();
        }
        #endregion
        public string Employee_id
        {
            get { return _employee_id; }
            set { _employee_id = value; }
        }
        /// <summary>
        /// Adds nothing to the base behaviour. The constructors call the parameterless LoadLayout
        /// overload, not this one.
        /// </summary>
        public override void LoadLayout(GARRERIA.Base.Systems.GARRERIAMain ftsmain)
        {
            base.LoadLayout(ftsmain);
        }
        /// <summary>
        /// Replaces DataObject each time it runs; BindGrid and the editor read whichever object was
        /// built last.
        /// </summary>
        public override void LoadData()
        {
            // Only List mode passes the data set, employee id and condition to the business
            // object. Other modes build it from GARRERIAMain alone.
            if (this.Mode == GARRERIA.Base.Classes.ListMode.LIST)
            {
                this.DataObject = new GARRERIA.HRMBusiness.HR.Hr_Employee_Emergency_Contact(this.GARRERIAMain, this.DataSet, this._employee_id, this.Condition);
            }
            else
            {
                this.DataObject = new GARRERIA.HRMBusiness.HR.Hr_Employee_Emergency_Contact(this.GARRERIAMain);
            }
        }
        /// <summary>
        /// Builds the grid from the current DataObject, then configures one column per field name
        /// through GetFieldInfo. Each name must be a field the business object describes.
        /// </summary>
        public override void BindGrid()
        {
            this.grid.CreateGrid(this.DataObject.DataSet, this.DataObject.DataTable, this.DataObject.TableName);

            this.grid.SetTextColumn(this.DataObject.GetFieldInfo("serial"), true, true);

            this.grid.SetTextColumn(this.DataObject.GetFieldInfo("employee_id"), true, true);

            this.grid.SetTextColumn(this.DataObject.GetFieldInfo("emerg_contact_name"), true, true);

            // The sex combo reads its choices from the shared Hr_Employee_Sex list, fetched again
            // each time the grid is bound.
            this.grid.SetComboMultiColumn(this.DataObject.GetFieldInfo("emerg_contact_sex"), GARRERIA.ShareBusiness.HR.Hr_Employee_Sex.GetEmployeeSexList(this.GARRERIAMain));

            this.grid.SetTextColumn(this.DataObject.GetFieldInfo("emerg_contact_address"), true, true);

            this.grid.SetTextColumn(this.DataObject.GetFieldInfo("emerg_contact_phone"), true, true);

            this.grid.SetTextColumn(this.DataObject.GetFieldInfo("emerg_contact_fax"), true, true);

            this.grid.SetTextColumn(this.DataObject.GetFieldInfo("emerg_contact_email"), true, true);

            this.grid.SetTextColumn(this.DataObject.GetFieldInfo("emerg_contact_mobilephone"), true, true);

            this.grid.SetTextColumn(this.DataObject.GetFieldInfo("extra_text_1"), true, true);

            this.grid.SetDateColumn(this.DataObject.GetFieldInfo("emerg_contact_dob"));
            this.grid.SetNumberColumn(this.DataObject.GetFieldInfo("emerg_contact_age"), 0);
            this.grid.SetNumberColumn(this.DataObject.GetFieldInfo("extra_number_1"));
            this.grid.SetCheckColumn(this.DataObject.GetFieldInfo("main_emergency_contact"));
            this.grid.SetTextColumn(this.DataObject.GetFieldInfo("addr_telephone"), true, true);
            this.grid.SetTextColumn(this.DataObject.GetFieldInfo("addr_mobile_photo"), true, true);
            this.grid.SetTextColumn(this.DataObject.GetFieldInfo("addr_email"), true, true);
            this.grid.SetTextColumn(this.DataObject.GetFieldInfo("relationship_type"), true, true);
            this.grid.SetCheckColumn(this.DataObject.GetFieldInfo("have_insurance_relative"));
            this.grid.SetCheckColumn(this.DataObject.GetFieldInfo("have_working_history"));
            // The occupation combo looks up names in the GARRERIA_HR_PUB_OCCUPATION_TITLE table, so
            // the data object's data set must contain that table.
            this.grid.SetComboMultiColumn(this.DataObject.GetFieldInfo("emerg_contact_occupation"), this.DataObject.DataSet.Tables["GARRERIA_HR_PUB_OCCUPATION_TITLE"], "occupation_title_name", "emerg_contact_occupation", Base.Controls.ComboComType.NameOnly, true);
            this.grid.SetCheckColumn(this.DataObject.GetFieldInfo("have_legal_guardian"));
            this.grid.SetDateColumn(this.DataObject.GetFieldInfo("guardian_start_date"));
            this.grid.SetTextColumn(this.DataObject.GetFieldInfo("guardian_post"), true, true);
            this.grid.SetNumberColumn(this.DataObject.GetFieldInfo("guardian_payment_amount"));
            this.grid.SetCheckColumn(this.DataObject.GetFieldInfo("is_approved"));
            this.grid.SetTextColumn(this.DataObject.GetFieldInfo("approved_by"), true, true);
            this.grid.SetTextColumn(this.DataObject.GetFieldInfo("person_propose_id"), true, true);
            this.grid.SetTextColumn(this.DataObject.GetFieldInfo("approved_post_id"), true, true);
            this.grid.SetTextColumn(this.DataObject.GetFieldInfo("approved_org_id"), true, true);
            this.grid.SetTextColumn(this.DataObject.GetFieldInfo("company_id"), true, true);
            this.grid.SetTextColumn(this.DataObject.GetFieldInfo("extra_text_2"), true, true);
            this.grid.SetTextColumn(this.DataObject.GetFieldInfo("extra_text_3"), true, true);
            this.grid.SetTextColumn(this.DataObject.GetFieldInfo("extra_text_4"), true, true);

            // Runs only after every column has been configured, so the data is loaded into a fully
            // set-up grid.
            this.grid.BindData();
        }
        #region "Xử lý sự kiện"
        
        /// <summary>
        /// Asks the shared lookup which dictionary list form type belongs to the given table name.
        /// </summary>
        public override Type GetFrmDicEditList(string tablename)
        {
            return GARRERIA.ShareUI.Common.GetTypeDic.GetTypeList(tablename);
        }
        /// <summary>
        /// Picks the employee id for the editor. If a row is focused (handle zero or greater), it
        /// comes from that row's employee_id cell and _employee_id is left unchanged. With no
        /// focused row, Condition is split on ';', and exactly three parts make the third the id:
        /// "a;b;E001" gives "E001". Any other count keeps the earlier _employee_id.
        /// </summary>
        public override void GetfrmDataEditDetail(bool isnew, object id)
        {
            if (this.grid.ViewGrid.FocusedRowHandle >= 0)
            {
                string val = this.grid.ViewGrid.GetFocusedRowCellValue("employee_id").ToString();
                this.frmDataEditDetail = new FrmHr_Emergency_Contact_EditDetail(this.GARRERIAMain, this, isnew, true, id, val, this.Condition);
            }
            else
            {
                if (this.Condition != "")
                {

                    string tmp = this.Condition;
                    char[] delimiter = { ';' };
                    string[] words = tmp.Split(delimiter);
                    if (words.Length == 3)
                    {
                        this._employee_id = words[2];
                    }
                }
                this.frmDataEditDetail = new FrmHr_Emergency_Contact_EditDetail(this.GARRERIAMain, this, isnew, true, id, this._employee_id, this.Condition);
            }
           
        }
        #endregion
        #region "Generated by MyGeneration Version # (1.3.1.0)"
        /// <summary>
        /// Disposes the designer's component container before handing the rest of the cleanup to
        /// the base form.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout that sizes the inherited panels and sets the form's Name and Text to the
        /// table name. BeginInit/EndInit and SuspendLayout/ResumeLayout bracket the changes so
        /// layout is worked out once at the end.
        /// </summary>
        private void InitializeComponent()
        {
            ((System.ComponentModel.ISupportInitialize)(this.palMain)).BeginInit();
            this.palMain.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.palBottom)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.palRight)).BeginInit();
            this.SuspendLayout();
            // 
            // palMain
            // 
            this.palMain.Appearance.BackColor = System.Drawing.SystemColors.Control;
            this.palMain.Appearance.Options.UseBackColor = true;
            this.palMain.Size = new System.Drawing.Size(573, 603);
            // 
            // split
            // 
            this.split.Size = new System.Drawing.Size(0, 603);
            // 
            // palRight
            // 
            this.palRight.Location = new System.Drawing.Point(8, 8);
            this.palRight.Size = new System.Drawing.Size(165, 603);
            // 
            // splitRight
            // 
            this.splitRight.Location = new System.Drawing.Point(173, 8);
            // 
            // FrmHr_Emergency_Contact_List
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(749, 619);
            this.Name = "Hr_Employee_Emergency_Contact";
            this.Text = "Hr_Employee_Emergency_Contact";
            ((System.ComponentModel.ISupportInitialize)(this.palMain)).EndInit();
            this.palMain.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.palBottom)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.palRight)).EndInit();
            this.ResumeLayout(false);

        }
        #endregion
    }
}
