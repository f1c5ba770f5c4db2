/*
 * Lists the rows of the ADT_ASSET_INVENT_RQ_LINE table in a grid and, when a data row is chosen,
 * hands that row's USER_ID back through RetValue and hides itself. The data constructor drives a
 * fixed order: set TableName, build the extra controls, describe the fields, load the data, bind
 * the grid, then configure it and apply the layout. The steps share state through the base listing
 * form: TableName names both the query source and the DataSet table, FieldCollection feeds the
 * grid column lookups, and DataSet/DataTable feed the grid. Above the grid sits a panel with a
 * status combo, two date pickers and a button.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Data;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Controls;
using GARRERIA.Base.Forms;
using GARRERIA.Base.Systems;

namespace GARRERIA.HRMUI.ASSET_V2
{
    /// <summary>
    /// Listing form over ADT_ASSET_INVENT_RQ_LINE whose selection result is the USER_ID of the
    /// chosen row.
    /// </summary>
    public class FrmCheckAssetRQ : FrmBase2Listing
    {
        private System.ComponentModel.IContainer components = null;
        private GARRERIA.Base.Controls.GARRERIASingleComboCom garreRiaSingleComboCom1;
        private GARRERIA.Base.Controls.GARRERIADateCom garreRiaDateCom1;
        private GARRERIA.Base.Controls.GARRERIADateCom garreRiaDateCom2;
        private GARRERIA.Base.Controls.GARRERIAButton btnCheck;

        /// <summary>
        /// Builds only the controls; TableName, fields and data stay unset, so none of the grid
        /// steps run on this path.
        /// </summary>
        public FrmCheckAssetRQ()
        {
            InitializeComponent2();
        }

        /// <summary>
        /// The last base argument, false != false, evaluates to false.
        /// </summary>
        public FrmCheckAssetRQ(GARRERIAMain ftsmain) : 
            base(ftsmain, null, string.Empty, string.Empty, false != false)
        {
            // Set first because LoadFields, LoadData and BindGrid all key their work on
            // base.TableName.
            this.TableName = "ADT_ASSET_INVENT_RQ_LINE";
            InitializeComponent2();
            // Fields must exist before BindGrid, which looks each column up by name through
            // GetFieldInfo.
            LoadFields();
            // Data must be loaded before BindGrid, which hands base.DataSet and base.DataTable to
            // the grid.
            LoadData();
            this.BindGrid();
            this.ConfigGrid();
            this.LoadLayout();
        }

        /// <summary>
        /// Replaces FieldCollection with a new list on every call, so calling it again discards
        /// earlier entries rather than appending duplicates. Twenty fields are registered, each
        /// with its DbType, and the last GetFieldInfo argument, false == false, is true for every
        /// one. HIS_ID and STATUS_MANITENANCE are registered here but get no grid column in
        /// BindGrid.
        /// </summary>
        public override void LoadFields()
        {
            base.FieldCollection = new List<FieldInfo>();
            base.FieldCollection.Add(base.GARRERIAMain.FieldManager.GetFieldInfo(base.TableName, "TRAN_ID", DbType.String, false == false));
            base.FieldCollection.Add(base.GARRERIAMain.FieldManager.GetFieldInfo(base.TableName, "EMPLOYEE_NAME", DbType.String, false == false));
            base.FieldCollection.Add(base.GARRERIAMain.FieldManager.GetFieldInfo(base.TableName, "USER_ID", DbType.String, false == false));
            base.FieldCollection.Add(base.GARRERIAMain.FieldManager.GetFieldInfo(base.TableName, "HIS_ID", DbType.String, false == false));
            // The only Int32 field in the list; every other field is String, apart from
            // FIXED_ASSET_DATE.
            base.FieldCollection.Add(base.GARRERIAMain.FieldManager.GetFieldInfo(base.TableName, "STATUS_MANITENANCE", DbType.Int32, false == false));
            // Registered as DateTime so BindGrid can give it a date column instead of a text
            // column.
            base.FieldCollection.Add(base.GARRERIAMain.FieldManager.GetFieldInfo(base.TableName, "FIXED_ASSET_DATE", DbType.DateTime, false == false));
            base.FieldCollection.Add(base.GARRERIAMain.FieldManager.GetFieldInfo(base.TableName, "LOCATION", DbType.String, false == false));
            base.FieldCollection.Add(base.GARRERIAMain.FieldManager.GetFieldInfo(base.TableName, "SRC_CATEGORY", DbType.String, false == false));
            base.FieldCollection.Add(base.GARRERIAMain.FieldManager.GetFieldInfo(base.TableName, "DEPARTMENT_NO", DbType.String, false == false));
            base.FieldCollection.Add(base.GARRERIAMain.FieldManager.GetFieldInfo(base.TableName, "DEPARTMENT_NAME", DbType.String, false == false));
            base.FieldCollection.Add(base.GARRERIAMain.FieldManager.GetFieldInfo(base.TableName, "OLD_CODE", DbType.String, false == false));
            base.FieldCollection.Add(base.GARRERIAMain.FieldManager.GetFieldInfo(base.TableName, "USED_BY_CODE", DbType.String, false == false));
            base.FieldCollection.Add(base.GARRERIAMain.FieldManager.GetFieldInfo(base.TableName, "USED_BY_NO", DbType.String, false == false));
            base.FieldCollection.Add(base.GARRERIAMain.FieldManager.GetFieldInfo(base.TableName, "USED_BY_NAME", DbType.String, false == false));
            base.FieldCollection.Add(base.GARRERIAMain.FieldManager.GetFieldInfo(base.TableName, "EMPLOYEE_ID", DbType.String, false == false));
            base.FieldCollection.Add(base.GARRERIAMain.FieldManager.GetFieldInfo(base.TableName, "EMPLOYEE_CODE", DbType.String, false == false));
            base.FieldCollection.Add(base.GARRERIAMain.FieldManager.GetFieldInfo(base.TableName, "EMPLOYEE_NO", DbType.String, false == false));
            base.FieldCollection.Add(base.GARRERIAMain.FieldManager.GetFieldInfo(base.TableName, "EMPLOYEE_POSITION", DbType.String, false == false));
            base.FieldCollection.Add(base.GARRERIAMain.FieldManager.GetFieldInfo(base.TableName, "STATUS", DbType.String, false == false));
            base.FieldCollection.Add(base.GARRERIAMain.FieldManager.GetFieldInfo(base.TableName, "COST_CENTER_CODE", DbType.String, false == false));
        }

        /// <summary>
        /// Runs the base layout first, then decides on the toolbar's New item and the window state
        /// from the base Tran_Id and Mode.
        /// </summary>
        public override void LoadLayout(GARRERIAMain ftsmain)
        {
            base.LoadLayout(ftsmain);
            // A null Tran_Id is not equal to string.Empty, so with Mode not FIND a null value
            // takes the else branch. Example: Tran_Id "" shows New; Tran_Id "X" in a mode other
            // than FIND hides New and maximizes the form.
            if ((base.Tran_Id == string.Empty) || (base.Mode == FindMode.FIND))
            {
                this.toolbar.NewVisible = DevExpress.XtraBars.BarItemVisibility.Always;
            }
            else
            {
                this.toolbar.NewVisible = DevExpress.XtraBars.BarItemVisibility.Never;
                this.WindowState = FormWindowState.Maximized;
            }
        }

        /// <summary>
        /// Builds a fresh DataSet on every call, so a reload replaces the earlier rows rather than
        /// merging into them.
        /// </summary>
        public override void LoadData()
        {
            base.DataSet = new DataSet();
            // Selects every row and column without a filter; the USER_ID column it returns is the
            // one ChooseRow reads.
            base.SqlQuery = "SELECT * " +
                "from ADT_ASSET_INVENT_RQ_LINE " ;
            // The table is loaded under the name in TableName, which lets the next line find it in
            // Tables by the same name.
            base.GARRERIAMain.DbMain.LoadDataSet(base.GARRERIAMain.DbMain.GetSqlStringCommand(base.SqlQuery), base.DataSet, base.TableName);
            base.DataTable = base.DataSet.Tables[base.TableName];
        }

        /// <summary>
        /// Handles a row choice: only a non-negative focused row handle counts, because DevExpress
        /// grids use negative handles for rows that are not data rows, such as group rows.
        /// </summary>
        protected override void ChooseRow(object sender, SelectRowEventArgs e)
            {
               if(this.grid.ViewGrid.FocusedRowHandle >= 0)
            {
                // The result is taken from the event's row value, not read from the grid by the
                // handle checked above.
                base.RetValue = e.rowvalue["USER_ID"];
                // Hide, not Close, keeps the form object alive, so a caller can still read
                // RetValue after the form is gone from view.
                this.Hide();
            }
        }

        /// <summary>
        /// CreateGrid must run before any column is set and BindData after the last one, since the
        /// columns are defined on the grid built from DataSet and DataTable. Columns are added in
        /// the order listed, and each name must already be in FieldCollection from LoadFields. For
        /// every text column, both flag arguments are false, the second being false != false.
        /// </summary>
        public override void BindGrid()

        {
            int w1 = (int)base.GARRERIAMain.SystemVars["BridgeCaption"];
            int add = (int)base.GARRERIAMain.SystemVars["BridgeStatus"];
            int edit = (int)base.GARRERIAMain.SystemVars["BridgeEdit"];
            int delete = (int)base.GARRERIAMain.SystemVars["BridgeDelete"];
            int recal = (int)base.GARRERIAMain.SystemVars["BridgeRecal"];
            this.grid.CreateGrid(base.DataSet, base.DataTable, base.TableName);
            this.grid.SetTextColumn(base.GetFieldInfo("TRAN_ID"), false, false != false);
            this.grid.SetTextColumn(base.GetFieldInfo("STATUS"), false, false != false);
            this.grid.SetTextColumn(base.GetFieldInfo("EMPLOYEE_NAME"), false, false != false);
            this.grid.SetTextColumn(base.GetFieldInfo("USER_ID"), false, false != false);
            // The date column takes two empty strings where the text columns take flags.
            this.grid.SetDateColumn(base.GetFieldInfo("FIXED_ASSET_DATE"), string.Empty, string.Empty);
            this.grid.SetTextColumn(base.GetFieldInfo("LOCATION"), false, false != false);
            this.grid.SetTextColumn(base.GetFieldInfo("SRC_CATEGORY"), false, false != false);
            this.grid.SetTextColumn(base.GetFieldInfo("DEPARTMENT_NO"), false, false != false);
            this.grid.SetTextColumn(base.GetFieldInfo("DEPARTMENT_NAME"), false, false != false);
            this.grid.SetTextColumn(base.GetFieldInfo("OLD_CODE"), false, false != false);
            this.grid.SetTextColumn(base.GetFieldInfo("USED_BY_CODE"), false, false != false);
            this.grid.SetTextColumn(base.GetFieldInfo("USED_BY_NO"), false, false != false);
            this.grid.SetTextColumn(base.GetFieldInfo("USED_BY_NAME"), false, false != false);
            this.grid.SetTextColumn(base.GetFieldInfo("EMPLOYEE_ID"), false, false != false);
            this.grid.SetTextColumn(base.GetFieldInfo("EMPLOYEE_CODE"), false, false != false);
            this.grid.SetTextColumn(base.GetFieldInfo("EMPLOYEE_NO"), false, false != false);
            this.grid.SetTextColumn(base.GetFieldInfo("EMPLOYEE_POSITION"), false, false != false);
            this.grid.SetTextColumn(base.GetFieldInfo("COST_CENTER_CODE"), false, false != false);
            this.grid.BindData();
            // Refreshes the summary values once the data is bound.
            this.grid.ViewGrid.UpdateSummary();
        }

        private void btnCheck_Click(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// The components container is disposed only on an explicit Dispose (disposing true) and
        /// only when non-null; the base form then releases its own resources.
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
        /// Creates the four filter-panel controls and places them on the inherited groupControl,
        /// resizing the inherited panels around them. Each inherited container gets BeginInit, and
        /// most get SuspendLayout, before any property change; the matching EndInit and
        /// ResumeLayout calls come at the end, so layout runs once after all sizes are set.
        /// </summary>
        private void InitializeComponent2()
        {
            this.garreRiaSingleComboCom1 = new GARRERIA.Base.Controls.GARRERIASingleComboCom();
            this.garreRiaDateCom1 = new GARRERIA.Base.Controls.GARRERIADateCom();
            this.garreRiaDateCom2 = new GARRERIA.Base.Controls.GARRERIADateCom();
            this.btnCheck = new GARRERIA.Base.Controls.GARRERIAButton();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl)).BeginInit();
            this.groupControl.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.groupGrid)).BeginInit();
            this.groupGrid.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.palMain)).BeginInit();
            this.palMain.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.palFill)).BeginInit();
            this.palFill.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.groupBottom)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupBox)).BeginInit();
            this.groupBox.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.palLeft)).BeginInit();
            this.SuspendLayout();
            // groupControl
            this.groupControl.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            // The four controls stack vertically at y 3, 29, 55 and 81, which is 26 px apart, with
            // each editor 20 px high.
            this.groupControl.Controls.Add(this.btnCheck);
            this.groupControl.Controls.Add(this.garreRiaDateCom1);
            this.groupControl.Controls.Add(this.garreRiaDateCom2);
            this.groupControl.Controls.Add(this.garreRiaSingleComboCom1);
            // Docked to the top at 115 px high: the button starts at y 81 and is 31 px tall, so it
            // ends at 112, inside the panel.
            this.groupControl.Dock = System.Windows.Forms.DockStyle.Top;
            this.groupControl.Location = new System.Drawing.Point(0, 0);
            this.groupControl.Size = new System.Drawing.Size(790, 115);
            // toolbar
            this.toolbar.Size = new System.Drawing.Size(1244, 27);
            // groupGrid
            this.groupGrid.Size = new System.Drawing.Size(1221, 361);
            // palMain
            this.palMain.Location = new System.Drawing.Point(12, 188);
            this.palMain.Size = new System.Drawing.Size(1300, 392);
            // palFill
            this.palFill.Location = new System.Drawing.Point(2, 2);
            this.palFill.Size = new System.Drawing.Size(1296, 388);
            // groupBottom
            this.groupBottom.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            // At y 360 with height 28 the bottom group ends at 388, the height of palFill.
            this.groupBottom.Location = new System.Drawing.Point(0, 360);
            this.groupBottom.Size = new System.Drawing.Size(1296, 28);
            // groupBox
            this.groupBox.Size = new System.Drawing.Size(1300, 80);
            // palLeft
            this.palLeft.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.palLeft.Location = new System.Drawing.Point(3, 26);
            // palLeft gets BeginInit and EndInit but no SuspendLayout, and it is not resumed below
            // either, so the calls stay paired.
            this.palLeft.Size = new System.Drawing.Size(301, 106);
            // garreRiaSingleComboCom1
            this.garreRiaSingleComboCom1.BackColor = System.Drawing.Color.Transparent;
            this.garreRiaSingleComboCom1.HelpText = "";
            // LabelLength 120 inside a 280 px control leaves 160 px for the editor.
            this.garreRiaSingleComboCom1.LabelLength = 120;
            this.garreRiaSingleComboCom1.LabelText = "TRẠNG THÁI";
            this.garreRiaSingleComboCom1.Location = new System.Drawing.Point(3, 3);
            this.garreRiaSingleComboCom1.Margin = new System.Windows.Forms.Padding(0);
            this.garreRiaSingleComboCom1.Name = "garreRiaSingleComboCom1";
            this.garreRiaSingleComboCom1.Size = new System.Drawing.Size(280, 20);
            this.garreRiaSingleComboCom1.TabIndex = 0;
            this.garreRiaSingleComboCom1.Text = "TRẠNG THÁI";
            // garreRiaDateCom1
            this.garreRiaDateCom1.BackColor = System.Drawing.Color.Transparent;
            this.garreRiaDateCom1.DisableBackColor = System.Drawing.Color.WhiteSmoke;
            this.garreRiaDateCom1.HelpText = "";
            this.garreRiaDateCom1.IsChanged = false;
            this.garreRiaDateCom1.LabelLength = 120;
            this.garreRiaDateCom1.LabelText = "NGÀY BẮT ĐẦU";
            this.garreRiaDateCom1.Location = new System.Drawing.Point(3, 29);
            this.garreRiaDateCom1.Margin = new System.Windows.Forms.Padding(0);
            this.garreRiaDateCom1.Name = "garreRiaDateCom1";
            this.garreRiaDateCom1.Size = new System.Drawing.Size(280, 20);
            this.garreRiaDateCom1.TabIndex = 1;
            this.garreRiaDateCom1.Text = "NGÀY BẮT ĐẦU";
            // garreRiaDateCom2
            this.garreRiaDateCom2.BackColor = System.Drawing.Color.Transparent;
            this.garreRiaDateCom2.DisableBackColor = System.Drawing.Color.WhiteSmoke;
            this.garreRiaDateCom2.HelpText = "";
            this.garreRiaDateCom2.IsChanged = false;
            this.garreRiaDateCom2.LabelLength = 120;
            this.garreRiaDateCom2.LabelText = "NGÀY KẾT THÚC";
            this.garreRiaDateCom2.Location = new System.Drawing.Point(3, 55);
            this.garreRiaDateCom2.Margin = new System.Windows.Forms.Padding(0);
            this.garreRiaDateCom2.Name = "garreRiaDateCom2";
            this.garreRiaDateCom2.Size = new System.Drawing.Size(280, 20);
            this.garreRiaDateCom2.TabIndex = 2;
            this.garreRiaDateCom2.Text = "NGÀY KẾT THÚC";
            // btnCheck
            this.btnCheck.HelpText = "";
            this.btnCheck.Location = new System.Drawing.Point(3, 81);
            this.btnCheck.Margin = new System.Windows.Forms.Padding(0);
            this.btnCheck.Name = "btnCheck";
            // At 350 px wide the button is wider than the 280 px editors above it.
            this.btnCheck.Size = new System.Drawing.Size(350, 31);
            this.btnCheck.TabIndex = 3;
            this.btnCheck.Text = "KIỂM TRA TÀI SÀN";
            this.btnCheck.Click += new System.EventHandler(this.btnCheck_Click);
            // FrmCheckAssetRQ
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            // With a 96 DPI baseline, Dpi scaling resizes the form only when the screen DPI
            // differs from 96.
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.ClientSize = new System.Drawing.Size(1050, 600);
            this.Name = "FrmCheckAssetRQ";
            this.Text = "FrmCheckAssetRQ";
            ((System.ComponentModel.ISupportInitialize)(this.groupControl)).EndInit();
            this.groupControl.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.groupGrid)).EndInit();
            this.groupGrid.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.palMain)).EndInit();
            this.palMain.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.palFill)).EndInit();
            this.palFill.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.groupBottom)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupBox)).EndInit();
            this.groupBox.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.palLeft)).EndInit();
            // ResumeLayout(false) resumes layout without forcing an immediate pass; the later
            // layout applies the sizes set above.
            this.ResumeLayout(false);
        }
    }
}
