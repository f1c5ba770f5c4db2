/*
 * Shows asset records in a list grid and lets the user narrow them by report period, date range,
 * asset number or asset name. The constructors build the screen in a fixed order: designer
 * controls, grid columns bound to DataObject's tables, grid configuration and saved layout. The
 * dialog and lookup variants also configure actions. Every filter path writes a condition string
 * into the Hr_Assets_V2 business object's Condittion property and then calls its LoadData, so the
 * grid shows whatever that object reloads. Adding or editing a row opens
 * FrmHr_Assets_V2_EditDetail as a modal dialog that receives this form.
 */
using DevExpress.Data;
using DevExpress.Utils.Menu;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Controls;
using GARRERIA.Base.Forms;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Utilities;
using GARRERIA.ShareBusiness.HR;
using System;
using System.Collections;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

namespace GARRERIA.HRMUI.ASSET_V2
{
    /// <summary>
    /// Summary description for FrmHr_Assets_V2_List.
    /// </summary>
    public class FrmHr_Assets_V2_List : FrmDataList
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        /// <summary>
        /// Asset number search box; its CharacterCasing is Upper, and the search handler reads its
        /// Textbox.EditValue as a string.
        /// </summary>
        private GARRERIATextCom Garreria_codeAsset;
        /// <summary>
        /// The two date boxes supply the input_date bounds used by the period handler and by the
        /// search handler's fallback filter.
        /// </summary>
        private GARRERIADateCom Garreria_dateFrom;
        private GARRERIADateCom Garreria_dateTo;
        /// <summary>
        /// Report period picker; choosing an item fills both date boxes and reloads the list by
        /// date range.
        /// </summary>
        private GARRERIASingleComboCom Garreria_PerLook;
        /// <summary>
        /// Runs Garreria_btn_search_Click, which decides between number, name and date filtering.
        /// </summary>
        private GARRERIAButton Garreria_btn_search;
        private GARRERIATextCom Garreria_name;

        #region| "  Constructor  " |

        /// <summary>
        /// Designer-only constructor: it builds the controls but never binds the grid or loads a
        /// layout.
        /// </summary>
        public FrmHr_Assets_V2_List()
        {
            //
            // Required for Windows Form Designer support
            //
            InitializeComponent();

        }

        /// <summary>
        /// Main list mode: after the grid is bound and its layout restored, the period picker is
        /// preselected with the first period covering today.
        /// </summary>
        public FrmHr_Assets_V2_List(GARRERIAMain ftsmain)
            : base(ftsmain, "ASSET.V2.MS.ASSETS.N")
        {
            //
            // Required for Windows Form Designer support
            //
            InitializeComponent();
            // BindGrid reads DataObject's DataSet and tables, so DataObject must already exist
            // when the constructor reaches this call.
            BindGrid();
            ConfigGrid();
            LoadLayout();
            // Today is passed as both start and end, so the chosen period is simply the first one
            // whose range contains today.
            GenLookUpReportPeroid(DateTime.Today, DateTime.Today);
        }
        /// <summary>
        /// Dialog mode: the caller's condition replaces the business object's filter and the data
        /// is reloaded at once, so the grid opens already filtered.
        /// </summary>
        public FrmHr_Assets_V2_List(GARRERIAMain ftsmain, string mCondition, bool showDialog)
            : base(ftsmain, "ASSET.V2.MS.ASSETS.N", showDialog)
        {
            //
            // Required for Windows Form Designer support
            //
            InitializeComponent();
            BindGrid();
            ConfigGrid();
            ConfigAction();
            LoadLayout();
            ((GARRERIA.HRMBusiness.ASSET_V2.Hr_Assets_V2)(DataObject)).Condittion = mCondition;
            ((GARRERIA.HRMBusiness.ASSET_V2.Hr_Assets_V2)(DataObject)).LoadData();
        }
        /// <summary>
        /// Lookup mode driven by a caller's DataSet, table name, condition and value, which are
        /// passed to the base list form.
        /// </summary>
        public FrmHr_Assets_V2_List(GARRERIAMain ftsmain, DataSet ds, string tablename,
            string condition, string val, bool allowempty)
            : base(ftsmain, ds, tablename, condition, val, allowempty)
        {
            //
            // Required for Windows Form Designer support
            //
            InitializeComponent();
            BindGrid();
            ConfigGrid();
            ConfigAction();
            LoadLayout();
            // The AutoSelect system variable is unboxed directly as a bool; when it is true, the
            // first grid row gets focus so it is ready to be picked.
            if ((bool)GARRERIAMain.SystemVars["AutoSelect"])
            {
                grid.ViewGrid.FocusedRowHandle = 0;
            }
        }
        #endregion

        #region | "  Load data  "  |
        /// <summary>
        /// Creates the business object that every other method casts to Hr_Assets_V2.
        /// </summary>
        public override void LoadData()
        {
            // Single-select mode builds the object over the caller's DataSet and Condition. Any
            // other mode builds it from the main application object alone.
            if (Mode == SelectMode.Single)
            {
                DataObject = new GARRERIA.HRMBusiness.ASSET_V2.Hr_Assets_V2(this.GARRERIAMain, DataSet, Condition, true);
            }
            else
            {
                DataObject = new GARRERIA.HRMBusiness.ASSET_V2.Hr_Assets_V2(this.GARRERIAMain);
            }
        }

		#endregion
		#region | "  Bind grid  "  |

		/// <summary>
		/// Defines every grid column from DataObject's field info, then binds. CreateGrid must come
		/// first and BindData last, because the column setters act on the grid that CreateGrid
		/// builds.
		/// </summary>
		public override void BindGrid()
        {
            grid.CreateGrid(DataObject.DataSet, DataObject.DataTable,
                DataObject.TableName);
            // asset_id is the only column set up with both flags true. LayoutGrid later pins it to
            // the first visible position.
            grid.SetTextColumn(DataObject.GetFieldInfo("asset_id"), true, true);
            grid.SetTextColumn(DataObject.GetFieldInfo("asset_no"), false, false);
            grid.SetTextColumn(DataObject.GetFieldInfo("asset_name"), false, false);
            grid.SetTextColumn(DataObject.GetFieldInfo("user_id"), false, false);
            grid.SetTextColumn(DataObject.GetFieldInfo("asset_barcode"), false, false);
            grid.SetTextColumn(DataObject.GetFieldInfo("equipment_status"), false, false);

            // Lookup columns show a name from a related table in DataObject.DataSet. Each named
            // table, such as Hr_Assets_Category, must be present in that DataSet when the grid is
            // bound.
            grid.SetComboMultiColumn(DataObject.GetFieldInfo("category_id"),
                DataObject.DataSet.Tables["Hr_Assets_Category"], "category_name", "category_id", ComboComType.NameOnly, false);
            grid.SetComboMultiColumn(DataObject.GetFieldInfo("asset_group_id"),
                DataObject.DataSet.Tables["Hr_Assets_Group"], "asset_group_name", "asset_group_id", ComboComType.NameOnly, false);
            // company_id and asset_card_status take their choices from helper lists built from the
            // main application object rather than from DataSet tables.
            grid.SetComboMultiColumn(DataObject.GetFieldInfo("company_id"), Asset_Convert_Id.Get_Asset_Convert_Id(this.GARRERIAMain));
            grid.SetTextColumn(DataObject.GetFieldInfo("brand"), false, false);
            grid.SetTextColumn(DataObject.GetFieldInfo("model"), false, false);
            grid.SetTextColumn(DataObject.GetFieldInfo("specifications"), false, false);
            grid.SetDateColumn(DataObject.GetFieldInfo("input_date"), "", "");
            grid.SetComboMultiColumn(DataObject.GetFieldInfo("employee_id"),
                DataObject.DataSet.Tables["Hr_Employees"], "Full_Name", "employee_id", ComboComType.NameOnly, false);
            grid.SetNumberColumn(DataObject.GetFieldInfo("note"), 0);
            grid.SetTextColumn(DataObject.GetFieldInfo("purchases_id"), false, false);
            grid.SetTextColumn(DataObject.GetFieldInfo("delivery_no"), false, false);
            grid.SetComboMultiColumn(DataObject.GetFieldInfo("asset_card_status"),
                Asset_Card_Status.Get_Asset_Card_Status(this.GARRERIAMain));
            grid.SetComboMultiColumn(DataObject.GetFieldInfo("ID_provider"),
                DataObject.DataSet.Tables["Hr_Providers"], "ID_provider", "name_provider", ComboComType.NameOnly, false);
            grid.SetComboMultiColumn(DataObject.GetFieldInfo("asset_hand_over_id_ref"),
                DataObject.DataSet.Tables["Hr_Assets_Hand_Over"], "asset_hand_over_id", "barcode", ComboComType.NameOnly, false);
            grid.SetTextColumn(DataObject.GetFieldInfo("equipment_status_name"), false, false);
            grid.SetTextColumn(DataObject.GetFieldInfo("avaiable_status"), false, false);
            grid.SetTextColumn(DataObject.GetFieldInfo("available_status_air_pump"), false, false);
            grid.SetTextColumn(DataObject.GetFieldInfo("qrcode"), false, false);
            grid.SetTextColumn(DataObject.GetFieldInfo("year_of_manufacture"), false, false);
            grid.SetTextColumn(DataObject.GetFieldInfo("quantity"), false, false);
            grid.SetDateColumn(DataObject.GetFieldInfo("warranty_from_date"), "", "");
            grid.SetDateColumn(DataObject.GetFieldInfo("warranty_to_date"), "", "");
            grid.SetDateColumn(DataObject.GetFieldInfo("date"), "", "");
            grid.SetNumberColumn(DataObject.GetFieldInfo("amount"), 0);
            grid.SetNumberColumn(DataObject.GetFieldInfo("deduct_time_period"), 0);
            grid.SetNumberColumn(DataObject.GetFieldInfo("depreciated"), 0);
            grid.SetTextColumn(DataObject.GetFieldInfo("percentage_threshold"), false, true);
            grid.SetNumberColumn(DataObject.GetFieldInfo("day"), 0);
            grid.SetNumberColumn(DataObject.GetFieldInfo("capacity"), 0);
            grid.SetNumberColumn(DataObject.GetFieldInfo("alert_at"), 0);
            grid.SetNumberColumn(DataObject.GetFieldInfo("alert_max"), 0);
            grid.SetNumberColumn(DataObject.GetFieldInfo("distance_from"), 0);
            grid.SetNumberColumn(DataObject.GetFieldInfo("distance_to"), 0);
            grid.SetNumberColumn(DataObject.GetFieldInfo("total_distance"), 0);
            grid.SetNumberColumn(DataObject.GetFieldInfo("manage"), 0);
            grid.SetNumberColumn(DataObject.GetFieldInfo("cross_code"), 0);
            grid.SetNumberColumn(DataObject.GetFieldInfo("tax_amount"), 0);
            grid.SetCheckColumn(DataObject.GetFieldInfo("is_asset_not_single"));
            grid.SetTextColumn(DataObject.GetFieldInfo("description"), false, false);
            grid.SetDateColumn(DataObject.GetFieldInfo("created_date"), "", "");
            // Binds the grid once every column has been declared above.
            grid.BindData();
        }

        #endregion

        #region | "  Get form dictionary edit list  " |

        public override void GetfrmDataEditDetail(bool isnew, Object id)
        {
        }

        /// <summary>
        /// The edit list type comes from the HRM dictionary lookup for the given table name.
        /// </summary>
        public override Type GetFrmDicEditList(string tablename)
        {
            return GARRERIA.HRMUI.Systems.GetTypeHRMDic.GetTypeEditList(tablename);
        }
        #endregion

        #region | "  Layout grid  " |

        /// <summary>
        /// The base layout is applied first, and then asset_id and user_id are forced into the
        /// first two visible positions. This overrides any saved order for those two columns.
        /// </summary>
        protected override void LayoutGrid()
        {
            base.LayoutGrid();
            grid.ViewGrid.Columns["asset_id"].VisibleIndex = 0;
            grid.ViewGrid.Columns["user_id"].VisibleIndex = 1;
        }

        #endregion

        #region | "   On closing   " | 
        protected override void OnClosing(CancelEventArgs e)
        {
           
            base.OnClosing(e);
        }
        #endregion

        #region | "  Toolbar  " |

        private void toolbarInsert_Click(object sender, EventArgs e)
        {
            FrmHr_Assets_V2_EditDetail frm = new FrmHr_Assets_V2_EditDetail(GARRERIAMain, this,
                false, true, null, Condition);
            DialogResult dlr = frm.ShowDialog();
        }

        private void toolbar_AuditClick(object sender, EventArgs e)
        {
            FrmHr_Assets_V2_EditDetail frm = new FrmHr_Assets_V2_EditDetail(GARRERIAMain, this,
                false, false, null, Condition);
            DialogResult dlr = frm.ShowDialog();
        }

        /// <summary>
        /// Opens the detail editor as a modal dialog. New records pass a null id, while edits pass
        /// the focused row's value in DataObject.IdField. Each path checks the business security
        /// action before the dialog opens.
        /// </summary>
        public override void ShowFormEditor(bool flgnew)
        {
            if (flgnew)
            {
                CheckSecurityBussiess(DataAction.AddAction);
                FrmHr_Assets_V2_EditDetail frm = new FrmHr_Assets_V2_EditDetail(this.GARRERIAMain, this, true,
                    true, null, Condition);
                DialogResult dlr = frm.ShowDialog();
                frm.Close();
            }
            else
            {
                // A negative FocusedRowHandle means no data row is focused. In that case an edit
                // request does nothing and shows no message.
                if (grid.ViewGrid.FocusedRowHandle >= 0)
                {
                    CheckSecurityBussiess(DataAction.EditAction);
                    FrmHr_Assets_V2_EditDetail frm = new FrmHr_Assets_V2_EditDetail(this.GARRERIAMain, this, false,
                        true, grid.ViewGrid.GetDataRow(grid.ViewGrid.FocusedRowHandle)[DataObject.IdField], Condition);
                    DialogResult dlr = frm.ShowDialog();
                    frm.Close();
                }
            }
        }
        #endregion

        #region | "  Peroid  " |
        /// <summary>
        /// Loads the report periods into the picker and selects the first one whose DayStart is on
        /// or before the start and whose DayEnd is on or after the end. Because the loop breaks at
        /// the first match, the list order decides which period wins when periods overlap. If none
        /// covers the range, the selection is left unchanged.
        /// </summary>
        private void GenLookUpReportPeroid(DateTime duyet_ngay_bd, DateTime duyet_ngay_kt)
        {
            ArrayList aritem = GARRERIA.Base.Systems.ReportPeriod.LoadReportPeriod(GARRERIAMain);
            Garreria_PerLook.Set(aritem);
            for (int i = 0; i < Garreria_PerLook.ComboBox.Properties.Items.Count; i++)
            {
                GARRERIA.Base.Systems.ReportPeriod rp = (GARRERIA.Base.Systems.ReportPeriod)Garreria_PerLook.ComboBox.Properties.Items[i];
                if (rp.DayStart <= duyet_ngay_bd)
                {
                    if (rp.DayEnd >= duyet_ngay_kt)
                    {
                        Garreria_PerLook.ComboBox.SelectedIndex = i;
                        break;
                    }
                }
            }
        }

        /// <summary>
        /// Turns the chosen period into an input_date range filter and reloads the data. The filter
        /// takes the form input_date &gt;= 'yyyy-MM-dd' and input_date &lt;= 'yyyy-MM-dd', with the
        /// bounds read back from the two date boxes.
        /// </summary>
        private void Garreria_PerLook_ComboChange(object sender, ComboChangedEventArgs e)
        {
            try
            {
                GARRERIA.Base.Systems.ReportPeriod rp = (GARRERIA.Base.Systems.ReportPeriod)Garreria_PerLook.ComboBox.SelectedItem;
                Garreria_dateTo.DateTime.EditValue = rp.DayStart;
                Garreria_dateFrom.DateTime.EditValue = rp.DayEnd;
                string[] dk = new string[5];
                dk[0] = "input_date >= '";
                // ToString("yyyy-MM-dd") keeps only the date part. For example, a period ending 31
                // Mar gives the bound '…-03-31', with no time portion.
                dk[1] = ((DateTime)Garreria_dateTo.DateTime.EditValue).ToString("yyyy-MM-dd");
                dk[2] = "' and input_date <= '";
                dk[3] = ((DateTime)Garreria_dateFrom.DateTime.EditValue).ToString("yyyy-MM-dd");
                dk[4] = "'";

                string dk_str = String.Concat(dk);
                ((HRMBusiness.ASSET_V2.Hr_Assets_V2)(DataObject)).Condittion = dk_str;
                ((HRMBusiness.ASSET_V2.Hr_Assets_V2)(DataObject)).LoadData();
            }
            catch (GARRERIAException ex)
            {
                // Only GARRERIAException is caught here. Other exception types, including a failed
                // cast of the selected item, are not handled in this method.
                GARRERIAMain.ExceptionManager.ProcessException(ex);
                return;
            }
        }
        #endregion

        /// <summary>
        /// Picks one filter in priority order. When both the number and the name have at least 4
        /// characters, an OR match on either is used. Otherwise a non-empty number is used alone,
        /// then a non-empty name is used alone, and finally the date range.
        /// </summary>
        private void Garreria_btn_search_Click(object sender, EventArgs e)
        {
            try
            {
                // Example: if the number is "AB1" (3 characters) and the name is "LAPTOP", this
                // block is skipped. The next block then sees a non-empty number shorter than 4
                // characters, shows the message and returns, so the name is never searched.
                if (Garreria_codeAsset != null && Garreria_codeAsset.Textbox.EditValue != null)
                {
                    if (Garreria_codeAsset.Textbox.EditValue.ToString().Length >= 4)
                    {
                        if (Garreria_name.Textbox.EditValue != null && Garreria_name.Textbox.EditValue.ToString().Length >= 4)
                        {
                            // The name is passed through Functions.ConvertStringVNtoEN before
                            // matching. Single quotes are removed from both values before they are
                            // placed inside the quoted N'…' literals.
                            string TenBaoCao = Functions.ConvertStringVNtoEN(Garreria_name.Textbox.EditValue.ToString());
                            string SoBaoCao = Garreria_codeAsset.Textbox.EditValue.ToString().Replace("'", "");
                            string[] dk_search = new string[5];
                            // The pieces join into: asset_no like '%' + N'<number>' + '%' or
                            // asset_name like '%' + N'<name>' + '%'.
                            dk_search[0] = "asset_no like '%' + N'";
                            dk_search[1] = SoBaoCao;
                            dk_search[2] = "' + '%' or asset_name like '%' + N'";
                            dk_search[3] = TenBaoCao.Replace("'", "");
                            dk_search[4] = "' + '%'";
                            ((HRMBusiness.ASSET_V2.Hr_Assets_V2)(DataObject)).Condittion = String.Concat(dk_search);
                            ((GARRERIA.HRMBusiness.ASSET_V2.Hr_Assets_V2)(DataObject)).LoadData();
                            return;
                        }
                    }
                }
                // Reached when there is no combined search. Any non-empty number ends the search
                // here, either with a number-only filter or with the 4-character message.
                if (Garreria_codeAsset != null && Garreria_codeAsset.Textbox.EditValue!= null)
                {
                    if (Garreria_codeAsset.Textbox.EditValue.ToString().Length > 0)
                    {
                        if (Garreria_codeAsset.Textbox.EditValue.ToString().Length >= 4)
                        {
                            ((GARRERIA.HRMBusiness.ASSET_V2.Hr_Assets_V2)(DataObject)).Condittion = String.Concat("asset_no like '%' + N'", Garreria_codeAsset.Textbox.EditValue.ToString().Replace("'", ""), "' + '%'");
                            ((GARRERIA.HRMBusiness.ASSET_V2.Hr_Assets_V2)(DataObject)).LoadData();
                        }
                        else
                        {
                            GARRERIAMessageBox.ShowInfoMessage(GARRERIAMain.ResourceManager.GetLocalizedText("ASSET.V2.Garreria.codeAsset.V2", "ASSET.V2.MS.YEUCAUNHAPTU4KYTU."));
                        }
                        return;
                    }
                }
                // Reached only when the number box is empty or null. A non-empty name either
                // filters by asset_name or shows the same 4-character message.
                if (Garreria_name != null && Garreria_name.Textbox.EditValue != null)
                {
                    if (Garreria_name.Textbox.EditValue.ToString().Length > 0)
                    {
                        if (Garreria_name.Textbox.EditValue.ToString().Length >= 4)
                        {
                            string SoBaoCao = Functions.ConvertStringVNtoEN(Garreria_name.Textbox.EditValue.ToString());
                            ((GARRERIA.HRMBusiness.ASSET_V2.Hr_Assets_V2)(DataObject)).Condittion = String.Concat("asset_name like '%' + N'", SoBaoCao.Replace("'", ""), "' + '%'");
                            ((GARRERIA.HRMBusiness.ASSET_V2.Hr_Assets_V2)(DataObject)).LoadData();
                        }
                        else
                        {
                            GARRERIAMessageBox.ShowInfoMessage(GARRERIAMain.ResourceManager.GetLocalizedText("ASSET.V2.Garreria.codeAsset.V2", "ASSET.V2.MS.YEUCAUNHAPTU4KYTU."));
                        }
                        return;
                    }
                }
                // With both text boxes empty, the search falls back to the input_date range from
                // the two date boxes. The casts require both boxes to hold DateTime values.
                string[] dk = new string[5];
                dk[0] = "input_date >= '";
                dk[1] = ((DateTime)Garreria_dateTo.DateTime.EditValue).ToString("yyyy-MM-dd");
                dk[2] = "' and input_date <= '";
                dk[3] = ((DateTime)Garreria_dateFrom.DateTime.EditValue).ToString("yyyy-MM-dd");
                dk[4] = "'";

                string dk_str = String.Concat(dk);
                ((GARRERIA.HRMBusiness.ASSET_V2.Hr_Assets_V2)(DataObject)).Condittion = dk_str;
                ((GARRERIA.HRMBusiness.ASSET_V2.Hr_Assets_V2)(DataObject)).LoadData();
            }
            catch (Exception ex)
            {
                // Every exception from the search, including failed date casts, goes to the
                // application's exception manager instead of propagating.
                GARRERIAMain.ExceptionManager.ProcessException(ex);
            }

        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Only managed designer components are released here, and only when disposing is true.
            // The base form then releases its own resources.
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(FrmHr_Assets_V2_List));
            Garreria_codeAsset = new GARRERIATextCom();
            Garreria_name = new GARRERIATextCom();
            Garreria_dateFrom = new GARRERIADateCom();
            Garreria_dateTo = new GARRERIADateCom();
            Garreria_PerLook = new GARRERIASingleComboCom();
            Garreria_btn_search = new GARRERIAButton();
            ((System.ComponentModel.ISupportInitialize)palMain).BeginInit();
            palMain.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)palBottom).BeginInit();
            palBottom.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)palRight).BeginInit();
            SuspendLayout();
            // 
            // toolbar
            // 
            toolbar.Size = new System.Drawing.Size(60, 215);
            // 
            // palMain
            // 
            palMain.Appearance.BackColor = SystemColors.Control;
            palMain.Appearance.Options.UseBackColor = true;
            palMain.Location = new System.Drawing.Point(0, 60);
            palMain.Size = new System.Drawing.Size(730, 416);
            // 
            // split
            // 
            split.Size = new System.Drawing.Size(730, 2);
            // 
            // palBottom
            // 
            palBottom.Appearance.BackColor = SystemColors.Control;
            palBottom.Appearance.Options.UseBackColor = true;
            palBottom.Controls.Add(Garreria_name);
            palBottom.Controls.Add(Garreria_codeAsset);
            palBottom.Controls.Add(Garreria_dateFrom);
            palBottom.Controls.Add(Garreria_dateTo);
            palBottom.Controls.Add(Garreria_PerLook);
            palBottom.Controls.Add(Garreria_btn_search);
            palBottom.Dock = DockStyle.Top;
            palBottom.Location = new System.Drawing.Point(0, 0);
            palBottom.Size = new System.Drawing.Size(730, 60);
            // 
            // palRight
            // 
            palRight.Location = new System.Drawing.Point(731, 0);
            palRight.Size = new System.Drawing.Size(0, 476);
            // 
            // splitRight
            // 
            splitRight.Location = new System.Drawing.Point(731, 0);
            splitRight.Size = new System.Drawing.Size(2, 476);
            // 
            // Garreria_codeAsset
            // 
            Garreria_codeAsset.CharacterCasing = CharacterCasing.Upper;
            Garreria_codeAsset.DisableBackColor = Color.WhiteSmoke;
            Garreria_codeAsset.HelpText = "";
            Garreria_codeAsset.LabelText = "ASSET.V2.GARRERIA.TENVANBANTHAOLUAN";
            Garreria_codeAsset.Location = new System.Drawing.Point(15, 28);
            Garreria_codeAsset.Name = "Garreria_codeAsset";
            Garreria_codeAsset.Size = new System.Drawing.Size(125, 16);
            Garreria_codeAsset.TabIndex = 10;
            Garreria_codeAsset.Text = "ASSET.V2.GARRERIA.TENVANBANTHAOLUAN";
            // 
            // Garreria_name
            // 
            Garreria_name.CharacterCasing = CharacterCasing.Upper;
            Garreria_name.DisableBackColor = Color.WhiteSmoke;
            Garreria_name.HelpText = "";
            Garreria_name.LabelText = "GEN_GARRERIA_NAME";
            Garreria_name.Location = new System.Drawing.Point(206, 28);
            Garreria_name.Name = "Garreria_name";
            Garreria_name.Size = new System.Drawing.Size(124, 16);
            Garreria_name.TabIndex = 9;
            Garreria_name.Text = "GEN_GARRERIA_NAME";
            // 
            // Garreria_dateFrom
            // 
            Garreria_dateFrom.BackColor = Color.Transparent;
            Garreria_dateFrom.DisableBackColor = Color.WhiteSmoke;
            Garreria_dateFrom.HelpText = "";
            Garreria_dateFrom.IsChanged = false;
            Garreria_dateFrom.LabelLength = 70;
            Garreria_dateFrom.LabelText = "GEN_GARRERIA_FROM_DATE_N";
            Garreria_dateFrom.Location = new System.Drawing.Point(391, 28);
            Garreria_dateFrom.Name = "Garreria_dateFrom";
            Garreria_dateFrom.Size = new System.Drawing.Size(165, 16);
            Garreria_dateFrom.TabIndex = 5;
            Garreria_dateFrom.Text = "GEN_GARRERIA_FROM_DATE_N";
            // 
            // Garreria_dateTo
            // 
            Garreria_dateTo.BackColor = Color.Transparent;
            Garreria_dateTo.DisableBackColor = Color.WhiteSmoke;
            Garreria_dateTo.HelpText = "";
            Garreria_dateTo.IsChanged = false;
            Garreria_dateTo.LabelLength = 70;
            Garreria_dateTo.LabelText = "GEN_GARRERIA_TO_DATE_N";
            Garreria_dateTo.Location = new System.Drawing.Point(559, 28);
            Garreria_dateTo.Name = "Garreria_dateTo";
            Garreria_dateTo.Size = new System.Drawing.Size(165, 16);
            Garreria_dateTo.TabIndex = 4;
            Garreria_dateTo.Text = "GEN_GARRERIA_TO_DATE_N";
            // 
            // Garreria_PerLook
            // 
            Garreria_PerLook.BackColor = Color.Transparent;
            Garreria_PerLook.HelpText = "";
            Garreria_PerLook.LabelLength = 70;
            Garreria_PerLook.LabelText = "GEN_GARRERIA_PERIOD";
            Garreria_PerLook.Location = new System.Drawing.Point(226, 3);
            Garreria_PerLook.Name = "Garreria_PerLook";
            Garreria_PerLook.Size = new System.Drawing.Size(135, 16);
            Garreria_PerLook.TabIndex = 2;
            Garreria_PerLook.Text = "GEN_GARRERIA_PERIOD";
            Garreria_PerLook.ComboChange += Garreria_PerLook_ComboChange;
            // 
            // Garreria_btn_search
            // 
            Garreria_btn_search.HelpText = "";
            Garreria_btn_search.Image = (Image)resources.GetObject("Garreria_btn_search.Image");
            Garreria_btn_search.Location = new System.Drawing.Point(2000, 41);
            Garreria_btn_search.Name = "Garreria_btn_search";
            Garreria_btn_search.Size = new System.Drawing.Size(62, 22);
            Garreria_btn_search.TabIndex = 3;
            Garreria_btn_search.Text = "GEN_GARRERIA_SEARCH";
            Garreria_btn_search.ToolTip = "GEN_GARRERIA_SEARCH_CUSTOMER_TO_ALERT";
            Garreria_btn_search.Click += Garreria_btn_search_Click;
            // 
            // FrmHr_Assets_V2_List
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            ClientSize = new System.Drawing.Size(782, 476);
            Name = "HR_ASSETS_QUANLYTAISAN";
            Text = "HR_ASSETS_QUANLYTAISAN";
            ((System.ComponentModel.ISupportInitialize)palMain).EndInit();
            palMain.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)palBottom).EndInit();
            palBottom.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)palRight).EndInit();
            ResumeLayout(false);
        }
        #endregion
    }
}
