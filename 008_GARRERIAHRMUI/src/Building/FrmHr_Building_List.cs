/*
 * A list form that shows building records in a grid, with one column set up for each field of the
 * building business object, and that hands the chosen building on to other forms. The constructors
 * build the grid from DataObject, apply column settings and any saved layout, and then enable or
 * show toolbar buttons from the static levels in CheckSecurityLever. Opening the focused row goes
 * through ShowFormEditor, which checks edit rights and passes the row's id field to
 * GetfrmDataEditDetail. That method picks its action from the menu key given to the constructor,
 * fills the public pr_key, building_id and building_name fields, and sets DialogResult so a caller
 * can tell which branch ran.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

namespace GARRERIA.HRMUI.Building
{
    public class FrmHr_Building_List : GARRERIA.Base.Forms.FrmDataList
    {
        private GARRERIA.Base.Systems.GARRERIAMain ftsmain;
        /// <summary>
        /// Key of the row last passed to GetfrmDataEditDetail; every branch there sets it, so after
        /// any selection it holds that row's Guid.
        /// </summary>
        public Guid pr_key;
        private IContainer components = null;
        /// <summary>
        /// This field and building_name are read from the focused row only in the two menu-key
        /// branches of GetfrmDataEditDetail; in every other case they keep their earlier value,
        /// starting as the empty string.
        /// </summary>
        public string building_id = string.Empty;
        public string building_name = string.Empty;
        /// <summary>
        /// Menu key that decides what GetfrmDataEditDetail does; it stays empty unless the
        /// two-argument constructor sets it, so a form built with the one-argument constructor
        /// always takes the DialogResult.No branch.
        /// </summary>
        private string mitem_menu = string.Empty;
        /// <summary>
        /// Runs only the designer setup: no grid is bound and no toolbar rights are applied.
        /// </summary>
        public FrmHr_Building_List()
        {
            InitializeComponent();
        }

        /// <summary>
        /// InitializeComponent has to run before BindGrid so the inherited panels exist when the
        /// grid is filled, and BindGrid reads DataObject, so that object must already be set when
        /// the constructor gets here; LoadData is the member in this class that assigns it.
        /// LoadLayout runs after the columns are configured. Only the New button is changed here:
        /// it is enabled when iSecur is above zero, so 1 enables it while 0 or -1 disables it.
        /// </summary>
        public FrmHr_Building_List( GARRERIA.Base.Systems.GARRERIAMain ftsmain )
            : base(ftsmain, "GARRERIA.HRMUI.Building.FrmHr_Building_List")
        {
            InitializeComponent();
            this.ftsmain = ftsmain;

            //Tao grid
            BindGrid();
            ConfigGrid();
            //Tao form
            LoadLayout();		//Load lai layout neu co
            //Check bien cup' de an hien' cac buttom'
            toolbar.NewEnable = GARRERIA.Tools.Systems.CheckSecurityLever.iSecur > 0;
        }

        /// <summary>
        /// Same build order as the one-argument constructor, but it stores the menu key first and
        /// then sets button visibility instead of enablement.
        /// </summary>
        public FrmHr_Building_List(GARRERIA.Base.Systems.GARRERIAMain ftsmain, string mitem_menu )
            : base(ftsmain, "GARRERIA.HRMUI.Building.FrmHr_Building_List")
        {
            this.mitem_menu = mitem_menu;
            InitializeComponent();
            this.ftsmain = ftsmain;

            //Tao grid
            BindGrid();
            ConfigGrid();
            //Tao form
            LoadLayout();		//Load lai layout neu co
            // Each of the five buttons (New, EditList, Edit, Delete, Choice) gets the integer
            // iLeverUse cast to the DevExpress BarItemVisibility enum, so they always change
            // together: 0 gives Always and 1 gives Never.
            toolbar.NewVisible = (DevExpress.XtraBars.BarItemVisibility)Tools.Systems.CheckSecurityLever.iLeverUse;
            toolbar.EditListVisible= (DevExpress.XtraBars.BarItemVisibility)Tools.Systems.CheckSecurityLever.iLeverUse;
            toolbar.EditVisible = (DevExpress.XtraBars.BarItemVisibility)Tools.Systems.CheckSecurityLever.iLeverUse;
            toolbar.DeleteVisible = (DevExpress.XtraBars.BarItemVisibility)Tools.Systems.CheckSecurityLever.iLeverUse;
            toolbar.ChoiceVisible = (DevExpress.XtraBars.BarItemVisibility)Tools.Systems.CheckSecurityLever.iLeverUse;
        }

        #region Override

        /// <summary>
        /// Only assigns DataObject and does not touch the grid; the new object appears in the grid
        /// only once BindGrid reads it.
        /// </summary>
        public override void LoadData()
        {
            // In FromReportRow mode the business object wraps the DataSet and TableName already
            // held by the form. Otherwise it is built from GARRERIAMain alone.
            if (Mode == Tools.Systems.DataObjectMode.FromReportRow)
                DataObject = new GARRERIA.HRMBusiness.Building.Hr_Building_List(GARRERIAMain, DataSet, TableName);
            else
                DataObject = new GARRERIA.HRMBusiness.Building.Hr_Building_List(GARRERIAMain);
        }

        /// <summary>
        /// Sets up each field by type as a text, date, number or check column. Every text column
        /// gets both of its flags from the same test, so an iLeverAddEdit of 0 passes false, false
        /// and any other value, such as 2, passes true, true. Number columns receive iorder, which
        /// stays 0 for every call here; the last three number columns use the overload without it.
        /// </summary>
        public override void BindGrid()
        {
            int iorder = 0;
            // CreateGrid comes first because every Set...Column call below works on the grid it
            // creates from DataObject's DataSet, table and table name.
            grid.CreateGrid(DataObject.DataSet, DataObject.DataTable, DataObject.TableName);

            // Field names are passed as plain strings to GetFieldInfo, so renaming a column in the
            // business object means editing the matching string here as well.
            grid.SetTextColumn(DataObject.GetFieldInfo("building_id"), Tools.Systems.CheckSecurityLever.iLeverAddEdit != 0, Tools.Systems.CheckSecurityLever.iLeverAddEdit != 0);
            grid.SetTextColumn(DataObject.GetFieldInfo("building_code"), Tools.Systems.CheckSecurityLever.iLeverAddEdit != 0, Tools.Systems.CheckSecurityLever.iLeverAddEdit != 0);
            grid.SetTextColumn(DataObject.GetFieldInfo("building_name"), Tools.Systems.CheckSecurityLever.iLeverAddEdit != 0, Tools.Systems.CheckSecurityLever.iLeverAddEdit != 0);
            // Date columns are given two empty strings, unlike the text columns, so their settings
            // do not depend on the user's iLeverAddEdit.
            grid.SetDateColumn(DataObject.GetFieldInfo("date_open"), "", "");
            grid.SetTextColumn(DataObject.GetFieldInfo("building_description"), Tools.Systems.CheckSecurityLever.iLeverAddEdit != 0, Tools.Systems.CheckSecurityLever.iLeverAddEdit != 0);
            grid.SetTextColumn(DataObject.GetFieldInfo("building_id"), Tools.Systems.CheckSecurityLever.iLeverAddEdit != 0, Tools.Systems.CheckSecurityLever.iLeverAddEdit != 0);
            grid.SetTextColumn(DataObject.GetFieldInfo("diachi2"), Tools.Systems.CheckSecurityLever.iLeverAddEdit != 0, Tools.Systems.CheckSecurityLever.iLeverAddEdit != 0);
            grid.SetTextColumn(DataObject.GetFieldInfo("tel"), Tools.Systems.CheckSecurityLever.iLeverAddEdit != 0, Tools.Systems.CheckSecurityLever.iLeverAddEdit != 0);
            grid.SetNumberColumn(DataObject.GetFieldInfo("capacity"), iorder);
            grid.SetNumberColumn(DataObject.GetFieldInfo("area"), iorder);
            grid.SetNumberColumn(DataObject.GetFieldInfo("capacity_internal"), iorder);
            grid.SetNumberColumn(DataObject.GetFieldInfo("capacity_external"), iorder);
            grid.SetNumberColumn(DataObject.GetFieldInfo("number_of_toilets"), iorder);
            grid.SetNumberColumn(DataObject.GetFieldInfo("number_of_dormitories"), iorder);
            grid.SetNumberColumn(DataObject.GetFieldInfo("number_of_floors"), iorder);
            grid.SetTextColumn(DataObject.GetFieldInfo("signers"), Tools.Systems.CheckSecurityLever.iLeverAddEdit != 0, Tools.Systems.CheckSecurityLever.iLeverAddEdit != 0);
            grid.SetNumberColumn(DataObject.GetFieldInfo("building_type"), iorder);
            grid.SetDateColumn(DataObject.GetFieldInfo("signing_time"), "", "");
            grid.SetDateColumn(DataObject.GetFieldInfo("finish_time"), "", "");
            grid.SetNumberColumn(DataObject.GetFieldInfo("rank"), iorder);
            grid.SetDateColumn(DataObject.GetFieldInfo("operating_time"), "", "");
            grid.SetTextColumn(DataObject.GetFieldInfo("date_licence"), Tools.Systems.CheckSecurityLever.iLeverAddEdit != 0, Tools.Systems.CheckSecurityLever.iLeverAddEdit != 0);
            grid.SetTextColumn(DataObject.GetFieldInfo("licence"), Tools.Systems.CheckSecurityLever.iLeverAddEdit != 0, Tools.Systems.CheckSecurityLever.iLeverAddEdit != 0);
            grid.SetDateColumn(DataObject.GetFieldInfo("fire_insurance_starttime"), "", "");
            grid.SetTextColumn(DataObject.GetFieldInfo("fire_insurance_contract_name"), Tools.Systems.CheckSecurityLever.iLeverAddEdit != 0, Tools.Systems.CheckSecurityLever.iLeverAddEdit != 0);
            grid.SetTextColumn(DataObject.GetFieldInfo("fire_insurance_endtime"), Tools.Systems.CheckSecurityLever.iLeverAddEdit != 0, Tools.Systems.CheckSecurityLever.iLeverAddEdit != 0);
            grid.SetTextColumn(DataObject.GetFieldInfo("fire_insurance_about_us"), Tools.Systems.CheckSecurityLever.iLeverAddEdit != 0, Tools.Systems.CheckSecurityLever.iLeverAddEdit != 0);
            grid.SetTextColumn(DataObject.GetFieldInfo("fire_insurance_about_them"), Tools.Systems.CheckSecurityLever.iLeverAddEdit != 0, Tools.Systems.CheckSecurityLever.iLeverAddEdit != 0);
            grid.SetDateColumn(DataObject.GetFieldInfo("police_insurance_starttime"), "", "");
            grid.SetDateColumn(DataObject.GetFieldInfo("police_insurance_endtime"), "", "");
            grid.SetDateColumn(DataObject.GetFieldInfo("police_accident_limit_date"), "", "");
            grid.SetDateColumn(DataObject.GetFieldInfo("police_insurance_transfer_date"), "", "");
            // SetCheckColumn takes only the field info and no security flags, so check columns are
            // set up the same way for every user.
            grid.SetCheckColumn(DataObject.GetFieldInfo("black_image"));
            grid.SetTextColumn(DataObject.GetFieldInfo("police_contract_name"), Tools.Systems.CheckSecurityLever.iLeverAddEdit != 0, Tools.Systems.CheckSecurityLever.iLeverAddEdit != 0);
            grid.SetTextColumn(DataObject.GetFieldInfo("police_insurance_about_us"), Tools.Systems.CheckSecurityLever.iLeverAddEdit != 0, Tools.Systems.CheckSecurityLever.iLeverAddEdit != 0);
            grid.SetTextColumn(DataObject.GetFieldInfo("police_insurance_acting"), Tools.Systems.CheckSecurityLever.iLeverAddEdit != 0, Tools.Systems.CheckSecurityLever.iLeverAddEdit != 0);
            grid.SetTextColumn(DataObject.GetFieldInfo("police_insurance_about_them"), Tools.Systems.CheckSecurityLever.iLeverAddEdit != 0, Tools.Systems.CheckSecurityLever.iLeverAddEdit != 0);
            grid.SetTextColumn(DataObject.GetFieldInfo("diachi_hc"), Tools.Systems.CheckSecurityLever.iLeverAddEdit != 0, Tools.Systems.CheckSecurityLever.iLeverAddEdit != 0);
            grid.SetTextColumn(DataObject.GetFieldInfo("use_from_date"), Tools.Systems.CheckSecurityLever.iLeverAddEdit != 0, Tools.Systems.CheckSecurityLever.iLeverAddEdit != 0);
            grid.SetTextColumn(DataObject.GetFieldInfo("use_to_date"), Tools.Systems.CheckSecurityLever.iLeverAddEdit != 0, Tools.Systems.CheckSecurityLever.iLeverAddEdit != 0);
            grid.SetTextColumn(DataObject.GetFieldInfo("default_use_from_date"), Tools.Systems.CheckSecurityLever.iLeverAddEdit != 0, Tools.Systems.CheckSecurityLever.iLeverAddEdit != 0);
            grid.SetTextColumn(DataObject.GetFieldInfo("default_use_to_date"), Tools.Systems.CheckSecurityLever.iLeverAddEdit != 0, Tools.Systems.CheckSecurityLever.iLeverAddEdit != 0);
            grid.SetTextColumn(DataObject.GetFieldInfo("pc_default_use_from_date"), Tools.Systems.CheckSecurityLever.iLeverAddEdit != 0, Tools.Systems.CheckSecurityLever.iLeverAddEdit != 0);
            grid.SetTextColumn(DataObject.GetFieldInfo("pc_default_use_to_date"), Tools.Systems.CheckSecurityLever.iLeverAddEdit != 0, Tools.Systems.CheckSecurityLever.iLeverAddEdit != 0);
            grid.SetDateColumn(DataObject.GetFieldInfo("fire_insurance_jan"), "", "");
            grid.SetTextColumn(DataObject.GetFieldInfo("fire_insurance_jan_signers"), Tools.Systems.CheckSecurityLever.iLeverAddEdit != 0, Tools.Systems.CheckSecurityLever.iLeverAddEdit != 0);
            grid.SetTextColumn(DataObject.GetFieldInfo("fire_insurance_jan_partner"), Tools.Systems.CheckSecurityLever.iLeverAddEdit != 0, Tools.Systems.CheckSecurityLever.iLeverAddEdit != 0);
            grid.SetDateColumn(DataObject.GetFieldInfo("fire_insurance_base"), "", "");
            grid.SetTextColumn(DataObject.GetFieldInfo("fire_insurance_base_signers"), Tools.Systems.CheckSecurityLever.iLeverAddEdit != 0, Tools.Systems.CheckSecurityLever.iLeverAddEdit != 0);
            grid.SetNumberColumn(DataObject.GetFieldInfo("fire_cost_base"), iorder);
            grid.SetDateColumn(DataObject.GetFieldInfo("in_date"), "", "");
            grid.SetTextColumn(DataObject.GetFieldInfo("fire_insurance_base_partner"), Tools.Systems.CheckSecurityLever.iLeverAddEdit != 0, Tools.Systems.CheckSecurityLever.iLeverAddEdit != 0);
            grid.SetTextColumn(DataObject.GetFieldInfo("xml_area"), Tools.Systems.CheckSecurityLever.iLeverAddEdit != 0, Tools.Systems.CheckSecurityLever.iLeverAddEdit != 0);
            grid.SetTextColumn(DataObject.GetFieldInfo("xml_area_name"), Tools.Systems.CheckSecurityLever.iLeverAddEdit != 0, Tools.Systems.CheckSecurityLever.iLeverAddEdit != 0);
            grid.SetDateColumn(DataObject.GetFieldInfo("fire_insurance_date"), "", "");
            grid.SetTextColumn(DataObject.GetFieldInfo("fire_insurance_about_people"), Tools.Systems.CheckSecurityLever.iLeverAddEdit != 0, Tools.Systems.CheckSecurityLever.iLeverAddEdit != 0);
            grid.SetTextColumn(DataObject.GetFieldInfo("fire_insurance_about_address"), Tools.Systems.CheckSecurityLever.iLeverAddEdit != 0, Tools.Systems.CheckSecurityLever.iLeverAddEdit != 0);
            grid.SetTextColumn(DataObject.GetFieldInfo("fire_insurance_about_metting"), Tools.Systems.CheckSecurityLever.iLeverAddEdit != 0, Tools.Systems.CheckSecurityLever.iLeverAddEdit != 0);
            grid.SetTextColumn(DataObject.GetFieldInfo("fire_insurance_about_metting_people"), Tools.Systems.CheckSecurityLever.iLeverAddEdit != 0, Tools.Systems.CheckSecurityLever.iLeverAddEdit != 0);
            grid.SetTextColumn(DataObject.GetFieldInfo("police_insurance_jan_signers"), Tools.Systems.CheckSecurityLever.iLeverAddEdit != 0, Tools.Systems.CheckSecurityLever.iLeverAddEdit != 0);
            grid.SetCheckColumn(DataObject.GetFieldInfo("active"));
            grid.SetTextColumn(DataObject.GetFieldInfo("s_rank"), Tools.Systems.CheckSecurityLever.iLeverAddEdit != 0, Tools.Systems.CheckSecurityLever.iLeverAddEdit != 0);
            grid.SetTextColumn(DataObject.GetFieldInfo("building_name"), Tools.Systems.CheckSecurityLever.iLeverAddEdit != 0, Tools.Systems.CheckSecurityLever.iLeverAddEdit != 0);
            grid.SetTextColumn(DataObject.GetFieldInfo("police_insurance_in_us"), Tools.Systems.CheckSecurityLever.iLeverAddEdit != 0, Tools.Systems.CheckSecurityLever.iLeverAddEdit != 0);
            // These three number columns use the overload without iorder.
            grid.SetNumberColumn(DataObject.GetFieldInfo("totalarea"));
            grid.SetNumberColumn(DataObject.GetFieldInfo("repairarea"));
            grid.SetNumberColumn(DataObject.GetFieldInfo("totalamount"));
            grid.SetTextColumn(DataObject.GetFieldInfo("police_insurance_about_metting"), Tools.Systems.CheckSecurityLever.iLeverAddEdit != 0, Tools.Systems.CheckSecurityLever.iLeverAddEdit != 0);
            grid.SetTextColumn(DataObject.GetFieldInfo("police_insurance_about_metting_people"), Tools.Systems.CheckSecurityLever.iLeverAddEdit != 0, Tools.Systems.CheckSecurityLever.iLeverAddEdit != 0);
            grid.SetTextColumn(DataObject.GetFieldInfo("police_insurance_about_address"), Tools.Systems.CheckSecurityLever.iLeverAddEdit != 0, Tools.Systems.CheckSecurityLever.iLeverAddEdit != 0);
            grid.SetTextColumn(DataObject.GetFieldInfo("building_code1"), Tools.Systems.CheckSecurityLever.iLeverAddEdit != 0, Tools.Systems.CheckSecurityLever.iLeverAddEdit != 0);
            grid.SetTextColumn(DataObject.GetFieldInfo("location"), Tools.Systems.CheckSecurityLever.iLeverAddEdit != 0, Tools.Systems.CheckSecurityLever.iLeverAddEdit != 0);
            grid.SetTextColumn(DataObject.GetFieldInfo("exam_place"), Tools.Systems.CheckSecurityLever.iLeverAddEdit != 0, Tools.Systems.CheckSecurityLever.iLeverAddEdit != 0);
            grid.SetCheckColumn(DataObject.GetFieldInfo("active"));
            grid.SetTextColumn(DataObject.GetFieldInfo("s_rank"), Tools.Systems.CheckSecurityLever.iLeverAddEdit != 0, Tools.Systems.CheckSecurityLever.iLeverAddEdit != 0);
            // BindData runs only after every column is configured, and the summary update that
            // follows recalculates the view's summaries against the rows just bound.
            grid.BindData();
            //Update Summary
            grid.ViewGrid.UpdateSummary();
        }
        /// <summary>
        /// Adds nothing to the base form's closing behaviour.
        /// </summary>
        public override void CloseForm()
        {
            base.CloseForm();
        }
        /// <summary>
        /// The branch is chosen by an exact match on the menu key. With the SettingForBuilding key
        /// it sets DialogResult.OK and opens the conditioner edit list, with the Operation key it
        /// sets DialogResult.Yes and opens the operation edit list, and with any other key,
        /// including the empty default, it only records pr_key and sets DialogResult.No. The id
        /// must be a boxed Guid, because the cast throws for any other value, DBNull included.
        /// </summary>
        public override void GetfrmDataEditDetail(bool isnew, object id)
        {
            if (mitem_menu == "Hr_Building_List.GetfrmDataEditDetail.SettingForBuilding")
            {
                pr_key = (Guid)id;
                DialogResult = System.Windows.Forms.DialogResult.OK;

                // Reads the focused row rather than the row the id came from; when the call comes
                // from ShowFormEditor these are the same row. A DBNull cell becomes an empty
                // string through ToString.
                building_id = grid.ViewGrid.GetDataRow(grid.ViewGrid.FocusedRowHandle)["building_id"].ToString();
                building_name = grid.ViewGrid.GetDataRow(grid.ViewGrid.FocusedRowHandle)["building_name"].ToString();
                // Show opens the new form modeless, so this method returns at once without waiting
                // for that form to close.
                new FrmHr_Building_Maintenance_Conditioner_EditList(GARRERIAMain, pr_key, building_id, building_name).Show();
            }
            else if (mitem_menu == "Hr_Building_List.GetfrmDataEditDetail.Operation")
            {
                pr_key = (Guid)id;
                DialogResult = System.Windows.Forms.DialogResult.Yes;
                // Same lookup as the branch above, so building_id and building_name again come
                // from the focused row.
                building_id = grid.ViewGrid.GetDataRow(grid.ViewGrid.FocusedRowHandle)["building_id"].ToString();
                building_name = grid.ViewGrid.GetDataRow(grid.ViewGrid.FocusedRowHandle)["building_name"].ToString();
                new FrmHr_Building_Operation_EditList(GARRERIAMain, pr_key, building_id, building_name).Show();
            }
            else
            {
                // Only the key is recorded here; building_id and building_name keep whatever
                // values they had before.
                pr_key = (Guid)id;
                DialogResult = System.Windows.Forms.DialogResult.No;
            }
        }
        /// <summary>
        /// Does nothing when the focused handle is negative, as it is for a group row or when no
        /// row is focused, so GetfrmDataEditDetail is only reached with a data row. The flgnew
        /// argument is not passed on: false is always sent.
        /// </summary>
        public override void ShowFormEditor(bool flgnew)
        {
            if (grid.ViewGrid.FocusedRowHandle >= 0)
            {
                //Kiem tra quyen BUSINESS CODE O DUOI NAY
                this.CheckSecurityBussiess(GARRERIA.Base.Classes.DataAction.EditAction);
                // The edit-rights check runs before the row is read, and the value passed on is
                // the focused row's cell in DataObject's IdField column.
                GetfrmDataEditDetail(false, grid.ViewGrid.GetDataRow(grid.ViewGrid.FocusedRowHandle)[DataObject.IdField]);
            }
        }

        /// <summary>
        /// Maps a table name to the type of its edit-list form through GetTypeHRMDic.
        /// </summary>
        public override Type GetFrmDicEditList(string tablename)
        {
            //Tra ve form Edit
            return GARRERIA.HRMUI.Systems.GetTypeHRMDic.GetTypeEditList(tablename);
        }

        /// <summary>
        /// This method, LayoutGrid and OnClosing only forward to the base form.
        /// </summary>
        protected override void SelectRow()
        {
            base.SelectRow();
        }

        protected override void LayoutGrid()
        {
            base.LayoutGrid();
        }

        protected override void OnClosing(CancelEventArgs e)
        {
            base.OnClosing(e);
        }
        #endregion

        /// <summary>
        /// Each BeginInit and SuspendLayout call is matched by an EndInit or ResumeLayout at the
        /// end, so the panel and split sizes are applied together. The sizes nest: a 1160 x 461
        /// client area holds the 1152 x 438 split, which in turn holds the 1136 x 395 main panel.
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
            this.palMain.Size = new System.Drawing.Size(1136, 395);
            // 
            // split
            // 
            this.split.Size = new System.Drawing.Size(1152, 438);
            // 
            // FrmHr_Building_List
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1160, 461);
            this.Name = "FrmHr_Building_List";
            this.Text = "Danh sách công trình";
            ((System.ComponentModel.ISupportInitialize)(this.palMain)).EndInit();
            this.palMain.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.palBottom)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.palRight)).EndInit();
            this.ResumeLayout(false);

        }

        #region Dispose
        /// <summary>
        /// The container is disposed only when disposing is true and it is not null, while
        /// base.Dispose runs in both cases so that inherited resources are released.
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
        #endregion


    }
}
