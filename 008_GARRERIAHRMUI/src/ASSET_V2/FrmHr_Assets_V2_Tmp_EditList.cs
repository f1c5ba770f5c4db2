/*
 * Lists rows of a Hr_Assets_V2_Tmp data object in a grid whose columns cover company and
 * organisation codes, employee details and asset handover fields, and lets the user narrow the
 * rows to one company or run a sync. LoadData creates or reloads the data object, BindGrid builds
 * the columns from it, and LoadLayout then makes two columns read-only. InitializeComponent wires
 * the company combo's ComboChange to the filter handler and the button's Click to the Hr_Assets_V3
 * update. The typed field pHr_Assets_V2_Tmp and base.DataObject point to the same object, so
 * LoadData must run before binding, SetControls or filtering.
 */
namespace GARRERIA.HRMUI.ASSET_V2
{
    using DevExpress.Utils;
    using DevExpress.XtraEditors;
    using DevExpress.XtraEditors.Controls;
    using GARRERIA.Base.Classes;
    using GARRERIA.Base.Controls;
    using GARRERIA.Base.Forms;
    using GARRERIA.Base.Systems;
    using GARRERIA.HRMBusiness.ASSET_V2;
    using GARRERIA.ShareUI.Common;
    using System;
    using System.ComponentModel;
    using System.Data;
    using System.Drawing;
    using System.Windows.Forms;

    /// <summary>
    /// Edit-list form built on FrmDataEditList, which calls back into the overrides below for
    /// loading, binding and layout.
    /// </summary>
    public class FrmHr_Assets_V2_Tmp_EditList : FrmDataEditList
    {
        /// <summary>
        /// Typed reference to the same object stored in base.DataObject; it is null until the first
        /// LoadData call.
        /// </summary>
        public Hr_Assets_V2_Tmp pHr_Assets_V2_Tmp;
        private IContainer components;
        private GARRERIAComboCom combo_Company;
        private GARRERIAButton btscn;
        public FrmHr_Assets_V2_Tmp_EditList()
        {
            this.InitializeComponent();
        }

        /// <summary>
        /// Runs the setup in a fixed order: designer controls first, then grid configuration and
        /// saved layout, and SetControls last, because SetControls reads base.DataObject.DataSet.
        /// </summary>
        public FrmHr_Assets_V2_Tmp_EditList(GARRERIAMain ftsmain) : base(ftsmain)
        {
            this.InitializeComponent();
            base.ShowTextFooter = false;
            base.ConfigGrid();
            base.LoadLayout();
            this.SetControls();
        }

        /// <summary>
        /// Handles the company combo's ComboChange event (wired in InitializeComponent), despite
        /// the name; it filters the data object to the chosen company and reloads it.
        /// </summary>
        private void checkbox_All_CheckedChanged(object sender, EventArgs e)
        {
            // Convert.ToString turns a null EditValue into an empty string, so no selection skips
            // the reload instead of throwing.
            string companyId = Convert.ToString(this.combo_Company.ComboBox.EditValue);
            if (!companyId.Equals(string.Empty))
            {
                // The value is trimmed and each single quote is doubled before it goes inside the
                // SQL literal; for example A'B becomes COMPANY_ID='A''B'.
                this.pHr_Assets_V2_Tmp.Condittion = "COMPANY_ID='" + companyId.Trim().Replace("'", "''") + "'";
                this.pHr_Assets_V2_Tmp.LoadData();
            }
        }

        /// <summary>
        /// Builds a fresh Hr_Assets_V3 with the main form and calls its UpdateData; nothing in this
        /// handler reloads the grid, so results show only after the next LoadData.
        /// </summary>
        private void btscn_Click(object sender, EventArgs e)
        {
            new Hr_Assets_V3(base.GARRERIAMain).UpdateData();
        }

        /// <summary>
        /// Resolves the detail-form type for a table name through GetTypeDic.
        /// </summary>
        public override Type GetFrmDicEditDetail(string tablename)
        {
            return GetTypeDic.GetTypeEditDetail(tablename);
        }

        /// <summary>
        /// Resolves the list-form type for a table name through GetTypeDic.
        /// </summary>
        public override Type GetFrmDicList(string tablename)
        {
            return GetTypeDic.GetTypeList(tablename);
        }

        /// <summary>
        /// On the first call this creates the data object and stores it in base.DataObject and the
        /// typed field, without calling its LoadData. Later calls reload the existing object, so
        /// any Condittion set by the company filter stays in force.
        /// </summary>
        public override void LoadData()
        {
            if (this.pHr_Assets_V2_Tmp == null)
            {
                // The second constructor argument is passed as false; the reference is kept in
                // both places so base-class code and this form see one object.
                base.DataObject = new Hr_Assets_V2_Tmp(base.GARRERIAMain, false);
                this.pHr_Assets_V2_Tmp = base.DataObject as Hr_Assets_V2_Tmp;
            }
            else
            {
                this.pHr_Assets_V2_Tmp.LoadData();
            }
        }

        /// <summary>
        /// Applies the saved layout first so the column lock below is not overwritten by it.
        /// </summary>
        public override void LoadLayout(GARRERIAMain ftsmain)
        {
            base.LoadLayout(ftsmain);
            // Columns are looked up by field name, so AMOUNT and DATE_START must already exist in
            // the grid when this runs.
            base.grid.ViewGrid.Columns["AMOUNT"].OptionsColumn.AllowEdit = false;
            base.grid.ViewGrid.Columns["DATE_START"].OptionsColumn.AllowEdit = false;
            // Moves the focused row forward two pages after the layout is applied.
            base.grid.ViewGrid.MoveNextPage();
            base.grid.ViewGrid.MoveNextPage();
        }

        /// <summary>
        /// CreateGrid must run first, because each later column call refers to a column of the grid
        /// it builds from the data object's DataSet and DataTable.
        /// </summary>
        public override void BindGrid()
        {
            base.grid.CreateGrid(this.pHr_Assets_V2_Tmp.DataSet, this.pHr_Assets_V2_Tmp.DataTable, this.pHr_Assets_V2_Tmp.TableName);
            // The company, factory, working place, division, organisation level and position
            // columns, down to POSITION_JOB_LEVEL_NAME, pass true as the last argument; every
            // column from EMPLOYEE_CODE on passes false.
            base.grid.SetTextColumn(this.pHr_Assets_V2_Tmp.GetFieldInfo("COMPANY_CODE"), false, true);
            base.grid.SetTextColumn(this.pHr_Assets_V2_Tmp.GetFieldInfo("COMPANY_NAME"), false, true);
            base.grid.SetTextColumn(this.pHr_Assets_V2_Tmp.GetFieldInfo("FACTORY_CODE"), false, true);
            base.grid.SetTextColumn(this.pHr_Assets_V2_Tmp.GetFieldInfo("FACTORY_NAME"), false, true);
            base.grid.SetTextColumn(this.pHr_Assets_V2_Tmp.GetFieldInfo("WORKING_PLACE_CODE"), false, true);
            base.grid.SetTextColumn(this.pHr_Assets_V2_Tmp.GetFieldInfo("WORKING_PLACE_NAME"), false, true);
            base.grid.SetTextColumn(this.pHr_Assets_V2_Tmp.GetFieldInfo("DIVISION_CODE"), false, true);
            base.grid.SetTextColumn(this.pHr_Assets_V2_Tmp.GetFieldInfo("DIVISION_NAME"), false, true);
            base.grid.SetTextColumn(this.pHr_Assets_V2_Tmp.GetFieldInfo("ORG_LEVEL_6_CODE"), false, true);
            base.grid.SetTextColumn(this.pHr_Assets_V2_Tmp.GetFieldInfo("ORG_LEVEL_6_NAME"), false, true);
            base.grid.SetTextColumn(this.pHr_Assets_V2_Tmp.GetFieldInfo("ORG_LEVEL_5_CODE"), false, true);
            base.grid.SetTextColumn(this.pHr_Assets_V2_Tmp.GetFieldInfo("ORG_LEVEL_5_NAME"), false, true);
            base.grid.SetTextColumn(this.pHr_Assets_V2_Tmp.GetFieldInfo("ORG_LEVEL_4_CODE"), false, true);
            base.grid.SetTextColumn(this.pHr_Assets_V2_Tmp.GetFieldInfo("ORG_LEVEL_4_NAME"), false, true);
            base.grid.SetTextColumn(this.pHr_Assets_V2_Tmp.GetFieldInfo("ORG_LEVEL_3_CODE"), false, true);
            base.grid.SetTextColumn(this.pHr_Assets_V2_Tmp.GetFieldInfo("ORG_LEVEL_3_NAME"), false, true);
            base.grid.SetTextColumn(this.pHr_Assets_V2_Tmp.GetFieldInfo("ORG_LEVEL_2_CODE"), false, true);
            base.grid.SetTextColumn(this.pHr_Assets_V2_Tmp.GetFieldInfo("ORG_LEVEL_2_NAME"), false, true);
            base.grid.SetTextColumn(this.pHr_Assets_V2_Tmp.GetFieldInfo("ORG_LEVEL_1_CODE"), false, true);
            base.grid.SetTextColumn(this.pHr_Assets_V2_Tmp.GetFieldInfo("ORG_LEVEL_1_NAME"), false, true);
            base.grid.SetTextColumn(this.pHr_Assets_V2_Tmp.GetFieldInfo("POSITION_CODE"), false, true);
            base.grid.SetTextColumn(this.pHr_Assets_V2_Tmp.GetFieldInfo("POSITION_NAME"), false, true);
            base.grid.SetTextColumn(this.pHr_Assets_V2_Tmp.GetFieldInfo("POSITION_JOB_CODE"), false, true);
            base.grid.SetTextColumn(this.pHr_Assets_V2_Tmp.GetFieldInfo("POSITION_JOB_NAME"), false, true);
            base.grid.SetTextColumn(this.pHr_Assets_V2_Tmp.GetFieldInfo("POSITION_JOB_LEVEL_CODE"), false, true);
            base.grid.SetTextColumn(this.pHr_Assets_V2_Tmp.GetFieldInfo("POSITION_JOB_LEVEL_NAME"), false, true);
            base.grid.SetTextColumn(this.pHr_Assets_V2_Tmp.GetFieldInfo("EMPLOYEE_CODE"), false, false);
            // JOB_DATE, WORKING_DAY, RESIGN_DATE and DATE_START get date columns with empty format
            // arguments, while DATE_END, DATE_IN, DATE_OUT and DATE_IN_ASSET are set up as text
            // columns.
            base.grid.SetDateColumn(this.pHr_Assets_V2_Tmp.GetFieldInfo("JOB_DATE"), "", "");
            base.grid.SetDateColumn(this.pHr_Assets_V2_Tmp.GetFieldInfo("WORKING_DAY"), "", "");
            base.grid.SetDateColumn(this.pHr_Assets_V2_Tmp.GetFieldInfo("RESIGN_DATE"), "", "");
            base.grid.SetTextColumn(this.pHr_Assets_V2_Tmp.GetFieldInfo("FULL_NAME"), false, false);
            base.grid.SetTextColumn(this.pHr_Assets_V2_Tmp.GetFieldInfo("WORKING_STATUS_CODE"), false, false);
            base.grid.SetTextColumn(this.pHr_Assets_V2_Tmp.GetFieldInfo("WORKING_STATUS_NAME"), false, false);
            base.grid.SetTextColumn(this.pHr_Assets_V2_Tmp.GetFieldInfo("WORKING_LOCATION_CODE"), false, false);
            base.grid.SetTextColumn(this.pHr_Assets_V2_Tmp.GetFieldInfo("WORKING_LOCATION_NAME"), false, false);
            base.grid.SetTextColumn(this.pHr_Assets_V2_Tmp.GetFieldInfo("WORKING_STATUS_DETAIL"), false, false);
            base.grid.SetTextColumn(this.pHr_Assets_V2_Tmp.GetFieldInfo("ASSET_TYPE_CODE"), false, false);
            base.grid.SetTextColumn(this.pHr_Assets_V2_Tmp.GetFieldInfo("ASSET_TYPE_NAME"), false, false);
            base.grid.SetTextColumn(this.pHr_Assets_V2_Tmp.GetFieldInfo("ASSET_CODE"), false, false);
            base.grid.SetTextColumn(this.pHr_Assets_V2_Tmp.GetFieldInfo("ASSET_NAME"), false, false);
            base.grid.SetTextColumn(this.pHr_Assets_V2_Tmp.GetFieldInfo("ASSET_MODEL_CODE"), false, false);
            base.grid.SetTextColumn(this.pHr_Assets_V2_Tmp.GetFieldInfo("ASSET_MODEL_NAME"), false, false);
            base.grid.SetTextColumn(this.pHr_Assets_V2_Tmp.GetFieldInfo("ASSET_MEASURE_UNIT_CODE"), false, false);
            base.grid.SetTextColumn(this.pHr_Assets_V2_Tmp.GetFieldInfo("ASSET_MEASURE_UNIT_NAME"), false, false);
            base.grid.SetTextColumn(this.pHr_Assets_V2_Tmp.GetFieldInfo("AMOUNT"), false, false);
            base.grid.SetDateColumn(this.pHr_Assets_V2_Tmp.GetFieldInfo("DATE_START"), "", "");
            base.grid.SetTextColumn(this.pHr_Assets_V2_Tmp.GetFieldInfo("DATE_END"), false, false);
            base.grid.SetTextColumn(this.pHr_Assets_V2_Tmp.GetFieldInfo("QUANTITY"), false, false);
            base.grid.SetTextColumn(this.pHr_Assets_V2_Tmp.GetFieldInfo("AMOUNT_DETAIL"), false, false);
            base.grid.SetTextColumn(this.pHr_Assets_V2_Tmp.GetFieldInfo("DATE_IN"), false, false);
            base.grid.SetTextColumn(this.pHr_Assets_V2_Tmp.GetFieldInfo("HANDOVER_TYPE_CODE"), false, false);
            base.grid.SetTextColumn(this.pHr_Assets_V2_Tmp.GetFieldInfo("HANDOVER_TYPE_NAME"), false, false);
            base.grid.SetTextColumn(this.pHr_Assets_V2_Tmp.GetFieldInfo("EVALUATE"), false, false);
            base.grid.SetTextColumn(this.pHr_Assets_V2_Tmp.GetFieldInfo("EVALUATE_DETAIL"), false, false);
            base.grid.SetTextColumn(this.pHr_Assets_V2_Tmp.GetFieldInfo("REASON"), false, false);
            base.grid.SetTextColumn(this.pHr_Assets_V2_Tmp.GetFieldInfo("DATE_OUT"), false, false);
            base.grid.SetTextColumn(this.pHr_Assets_V2_Tmp.GetFieldInfo("HANDOVER_TYPE_OUT_CODE"), false, false);
            base.grid.SetTextColumn(this.pHr_Assets_V2_Tmp.GetFieldInfo("HANDOVER_TYPE_OUT_NAME"), false, false);
            base.grid.SetTextColumn(this.pHr_Assets_V2_Tmp.GetFieldInfo("EVALUATE_OUT"), false, false);
            base.grid.SetTextColumn(this.pHr_Assets_V2_Tmp.GetFieldInfo("EVALUATE_OUT_DETAIL"), false, false);
            base.grid.SetTextColumn(this.pHr_Assets_V2_Tmp.GetFieldInfo("REASON_OUT"), false, false);
            base.grid.SetTextColumn(this.pHr_Assets_V2_Tmp.GetFieldInfo("REASON_OUT_DETAIL"), false, false);
            base.grid.SetTextColumn(this.pHr_Assets_V2_Tmp.GetFieldInfo("DATE_IN_ASSET"), false, false);
            base.grid.SetTextColumn(this.pHr_Assets_V2_Tmp.GetFieldInfo("NOTE"), false, false);
            // Binds data only after every column is configured, so the rows appear with the column
            // setup above.
            base.grid.BindData();
        }

        /// <summary>
        /// Fills the company combo from the data object's DataSet using the COMPANY_NAME,
        /// COMPANY_ID and COMPANY_CODE fields in name-only mode. Its EditValue is what the filter
        /// handler later treats as COMPANY_ID.
        /// </summary>
        public override void SetControls()
        {
            this.combo_Company.Set(base.GARRERIAMain, "COMPANY_NAME", base.DataObject.DataSet, "COMPANY_ID", "COMPANY_CODE", GARRERIA.Base.Controls.ComboComType.NameOnly, false);
        }

        /// <summary>
        /// Disposes the designer container only when called from Dispose and when it exists, then
        /// lets the base form release its own resources.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code
        /// <summary>
        /// Required method for Designer support - do not modify the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.combo_Company = new GARRERIAComboCom();
            this.btscn = new GARRERIAButton();
            ((ISupportInitialize)this.groupGrid).BeginInit();
            this.groupGrid.SuspendLayout();
            ((ISupportInitialize)this.groupBox).BeginInit();
            ((ISupportInitialize)this.groupTop).BeginInit();
            this.groupTop.SuspendLayout();
            base.SuspendLayout();
            this.groupGrid.Appearance.BackColor = SystemColors.Control;
            this.groupGrid.Appearance.Options.UseBackColor = true;
            this.groupGrid.Location = new System.Drawing.Point(0, 53);
            this.groupGrid.Size = new System.Drawing.Size(0x307, 0x1aa);
            this.groupBox.BorderStyle = BorderStyles.NoBorder;
            this.groupBox.Size = new System.Drawing.Size(0x307, 0x1fd);
            this.split.Size = new System.Drawing.Size(0x307, 3);
            this.groupTop.Controls.Add(this.btscn);
            this.groupTop.Controls.Add(this.combo_Company);
            this.groupTop.Size = new System.Drawing.Size(0x307, 0x33);
            this.combo_Company.DisableBackColor = Color.WhiteSmoke;
            this.combo_Company.HelpText = "";
            this.combo_Company.IsChanged = false;
            this.combo_Company.LabelLength = 0x4b;
            this.combo_Company.LabelText = "Công ty";
            this.combo_Company.Location = new System.Drawing.Point(5, 5);
            this.combo_Company.Name = "combo_Company";
            this.combo_Company.Size = new System.Drawing.Size(210, 20);
            this.combo_Company.TabIndex = 0
                ;
            this.combo_Company.Text = "Công ty";
            this.combo_Company.ComboChange += new EventHandler(this.checkbox_All_CheckedChanged);
            this.btscn.Appearance.Options.UseTextOptions = true;
            this.btscn.Appearance.TextOptions.WordWrap = WordWrap.Wrap;
            this.btscn.HelpText = "";
            this.btscn.Location = new System.Drawing.Point(0x20f, 5);
            this.btscn.Name = "btscn";
            this.btscn.Size = new System.Drawing.Size(0x60, 0x17);
            this.btscn.TabIndex = 2;
            this.btscn.Text = "Đồng bộ";
            this.btscn.Click += new EventHandler(this.btscn_Click);
            base.AutoScaleDimensions = new System.Drawing.SizeF(6f, 13f);
            base.AutoScaleMode = AutoScaleMode.Font;
            base.ClientSize = new System.Drawing.Size(0x307, 0x200);
            base.Name = "FrmHr_Assets_V2_Tmp_EditList";
            this.Text = "FrmHr_Assets_V2_Tmp_EditList";
            ((ISupportInitialize)this.groupGrid).EndInit();
            this.groupGrid.ResumeLayout(false);
            ((ISupportInitialize)this.groupBox).EndInit();
            ((ISupportInitialize)this.groupTop).EndInit();
            this.groupTop.ResumeLayout(false);
            base.ResumeLayout(false);
        }
        #endregion
    }
}
