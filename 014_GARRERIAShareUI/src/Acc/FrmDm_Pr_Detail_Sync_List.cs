/*
 * Shows the rows of the dm_pr_detail_sync table in a grid and adds three bottom-panel buttons that
 * move data into and out of it. The constructors build the buttons, bind and configure the grid
 * and load the layout, and LoadData chooses how the data object is built from the list mode. The
 * JSON button downloads a DataSet from a configured address again and again, inserts rows whose
 * key is not yet stored, saves each pass, and then reloads and rebinds the grid. The XML button
 * copies every stored sync row into a new row of a Dm_Pr_Detail data object and saves them
 * together, while the hidden third button only fetches and parses a reply. setValue turns column
 * values into strings for these copies.
 */
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Repository;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Views.Layout.Handler;
using DevExpress.XtraGrid.Views.Layout.ViewInfo;
using GARRERIA.Base.Controls;
using GARRERIA.Base.Forms;
using GARRERIA.ShareUI.Common;
using Newtonsoft.Json;
using System;
using System.ComponentModel;
using System.Data;
using System.Diagnostics.CodeAnalysis;
using System.Net.Http;
using System.Windows.Forms;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Systems;
using GARRERIA.ShareBusiness.Acc;
using GARRERIA.Base.Utilities;
using Dm_Pr_Detail = GARRERIA.Base.Business.Dm_Pr_Detail;

namespace GARRERIA.ShareUI.Acc
{
	/// <summary>
	/// Danh mục Dm_Pr_Detail_Sync_List
	/// </summary>
	public class FrmDm_Pr_Detail_Sync_List : FrmDataList
	{
        #region Variable

        /// <summary>
        /// Bottom-panel buttons created in InitializeComponent_MyControl; btnResSync starts hidden.
        /// </summary>
        private GARRERIAButton btn_DanhmucJson;
        private GARRERIAButton btn_DanhmucXML;
        private GARRERIAButton btnResSync;
        #endregion

        #region Frm constructor

        /// <summary>
        /// Contructor
        /// </summary>
        /// <param name="ftsmain"></param>
        public FrmDm_Pr_Detail_Sync_List(GARRERIAMain ftsmain)
            : base(ftsmain, "dm_pr_detail_sync")
        {
            InitializeComponent_MyControl();
            this.BindGrid();
            this.ConfigGrid();
            this.ConfigAction();
            this.LoadLayout();
            // Only this constructor hides the New and Delete toolbar items; the DataSet
            // constructor below leaves them as the base form sets them.
            this.toolbar.NewVisible = DevExpress.XtraBars.BarItemVisibility.Never;
            this.toolbar.DeleteVisible = DevExpress.XtraBars.BarItemVisibility.Never;
        }
        /// <summary>
        /// Contructor
        /// </summary>
        /// <param name="ftsmain"></param>

        public FrmDm_Pr_Detail_Sync_List(GARRERIAMain ftsmain, DataSet ds,
           string tablename, string condition, string val, bool allowempty)
            : base(ftsmain, ds, tablename, condition, val, allowempty)
        {
            // Same setup order as the first constructor, but the DataSet, table name, condition,
            // value and allowempty flag go to the base form first.
            InitializeComponent_MyControl();
            this.BindGrid();
            this.ConfigGrid();
            this.ConfigAction();
            this.LoadLayout();
        }
       

        #endregion // end of frm contructors

        #region IDispose Members
        /// <summary>
        /// Disposes the designer container only when disposing is true, then always lets the base
        /// form release its own resources.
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

        #region Windows Form Designer generated code
        /// <summary>
        /// components is only declared here and never assigned in this class, so the null check in
        /// Dispose keeps that call from failing.
        /// </summary>
        private System.ComponentModel.Container components = null;
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent_MyControl()
        {
            // Only the three buttons are new; the toolbar, panels and splitters come from the base
            // form and are only resized or moved here.
            this.btn_DanhmucJson = new GARRERIAButton();
            this.btn_DanhmucXML = new GARRERIAButton();
            this.btnResSync = new GARRERIAButton();
            ((System.ComponentModel.ISupportInitialize)(this.palMain)).BeginInit();
            // Layout of the base panels and the form is suspended while sizes change and resumed
            // at the end of the method, so the panels are not relaid out after each property set.
            this.palMain.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.palBottom)).BeginInit();
            this.palBottom.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.palRight)).BeginInit();
            this.SuspendLayout();
            // 
            // toolbar
            // 
            this.toolbar.Size = new System.Drawing.Size(1000, 31);
            // 
            // palMain
            // 
            this.palMain.Size = new System.Drawing.Size(956, 685);
            // 
            // split
            // 
            this.split.Size = new System.Drawing.Size(956, 685);
            // 
            // palBottom
            // 
            this.palBottom.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            // The buttons sit in palBottom, anchored right, at x 546, 690 and 834 with width 138,
            // so each leaves a 6-pixel gap before the next (546 + 138 = 684, 690 − 684 = 6).
            this.palBottom.Controls.Add(this.btnResSync);
            this.palBottom.Controls.Add(this.btn_DanhmucXML);
            this.palBottom.Controls.Add(this.btn_DanhmucJson);
            this.palBottom.Location = new System.Drawing.Point(0, 631);
            this.palBottom.Size = new System.Drawing.Size(956, 54);
            // 
            // palRight
            // 
            this.palRight.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.palRight.Location = new System.Drawing.Point(956, 31);
            this.palRight.Size = new System.Drawing.Size(200, 654);
            // 
            // splitRight
            // 
            this.splitRight.Location = new System.Drawing.Point(956, 31);
            this.splitRight.Size = new System.Drawing.Size(20, 654);
            // 
            // btn_DanhmucJson
            // 
            this.btn_DanhmucJson.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.btn_DanhmucJson.Appearance.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(209)))), ((int)(((byte)(179)))), ((int)(((byte)(121)))), ((int)(((byte)(187)))));
            this.btn_DanhmucJson.Appearance.Font = new System.Drawing.Font("Time News Roman", 6F);
            this.btn_DanhmucJson.Appearance.ForeColor = System.Drawing.Color.Black;
            this.btn_DanhmucJson.Appearance.Options.UseBackColor = true;
            this.btn_DanhmucJson.Appearance.Options.UseFont = true;
            this.btn_DanhmucJson.Appearance.Options.UseForeColor = true;
            this.btn_DanhmucJson.HelpText = "";
            this.btn_DanhmucJson.Location = new System.Drawing.Point(690, 10);
            this.btn_DanhmucJson.Name = "btn_DanhmucJson";
            this.btn_DanhmucJson.Size = new System.Drawing.Size(138, 34);
            this.btn_DanhmucJson.TabIndex = 27;
            this.btn_DanhmucJson.Text = "DM Tự Động (Json)";
            // Each button's Click handler is wired here; the handlers are in the business-events
            // region at the end of the class.
            this.btn_DanhmucJson.Click += new System.EventHandler(this.btn_DanhmucJson_Click);
            // 
            // btn_DanhmucXML
            // 
            this.btn_DanhmucXML.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.btn_DanhmucXML.Appearance.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(209)))), ((int)(((byte)(179)))), ((int)(((byte)(121)))), ((int)(((byte)(187)))));
            this.btn_DanhmucXML.Appearance.Font = new System.Drawing.Font("Time News Roman", 6F);
            this.btn_DanhmucXML.Appearance.ForeColor = System.Drawing.Color.Black;
            this.btn_DanhmucXML.Appearance.Options.UseBackColor = true;
            this.btn_DanhmucXML.Appearance.Options.UseFont = true;
            this.btn_DanhmucXML.Appearance.Options.UseForeColor = true;
            this.btn_DanhmucXML.HelpText = "";
            this.btn_DanhmucXML.Location = new System.Drawing.Point(834, 10);
            this.btn_DanhmucXML.Name = "btn_DanhmucXML";
            this.btn_DanhmucXML.Size = new System.Drawing.Size(138, 34);
            this.btn_DanhmucXML.TabIndex = 27;
            this.btn_DanhmucXML.Text = "DM Tự Động (XML)";
            this.btn_DanhmucXML.Click += new System.EventHandler(this.btn_DanhmucXML_Click);
            // 
            // btnResSync
            // 
            this.btnResSync.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.btnResSync.Appearance.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(209)))), ((int)(((byte)(179)))), ((int)(((byte)(121)))), ((int)(((byte)(187)))));
            this.btnResSync.Appearance.Font = new System.Drawing.Font("Time News Roman", 6F);
            this.btnResSync.Appearance.ForeColor = System.Drawing.Color.Black;
            this.btnResSync.Appearance.Options.UseBackColor = true;
            this.btnResSync.Appearance.Options.UseFont = true;
            this.btnResSync.Appearance.Options.UseForeColor = true;
            this.btnResSync.HelpText = "";
            this.btnResSync.Location = new System.Drawing.Point(546, 10);
            this.btnResSync.Name = "btnResSync";
            this.btnResSync.Size = new System.Drawing.Size(138, 34);
            this.btnResSync.TabIndex = 28;
            this.btnResSync.Text = "Đồng bộ KDMua";
            // Hidden at start, so btnResSync_Click only runs if something makes this button
            // visible.
            this.btnResSync.Visible = false;
            this.btnResSync.Click += new System.EventHandler(this.btnResSync_Click);
            // 
            // FrmDm_Pr_Detail_Sync_List
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            // The client size of 1000 by 685 matches the toolbar width and the main panel height
            // set above.
            this.ClientSize = new System.Drawing.Size(1000, 685);
            this.Name = "FrmDm_Pr_Detail_Sync_List";
            this.Text = "FrmDm_Pr_Detail_Sync_List";
            ((System.ComponentModel.ISupportInitialize)(this.palMain)).EndInit();
            // ResumeLayout(false) ends the suspensions started above without forcing an immediate
            // layout pass.
            this.palMain.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.palBottom)).EndInit();
            this.palBottom.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.palRight)).EndInit();
            this.ResumeLayout(false);

        }
        #endregion
        
        #region Database manipulation

        /// <summary>
        /// Load data theo từng loại.
        /// </summary>

        public override void LoadData()
        {
            // In SELECT mode the data object is built over the form's DataSet property; in any
            // other mode it is built from GARRERIAMain alone.
            if (
                this.Mode == ListMode.SELECT)
            {
                this.DataObject = new Dm_Pr_Detail_Sync(this.GARRERIAMain, DataSet);
            }
            else
            {
                DataObject = new Dm_Pr_Detail_Sync(GARRERIAMain);
            }
        }

        #endregion end of database access methods

        #region Private methods

        /// <summary>
        /// Creates the grid over the data object's DataSet and table, adds one text column for each
        /// of 17 fields, then BindData attaches the rows; the JSON handler repeats CreateGrid and
        /// BindData after it reloads the data.
        /// </summary>
        public override void BindGrid()
        {
            grid.CreateGrid(DataObject.DataSet, DataObject.DataTable, DataObject.TableName);
            grid.SetTextColumn(DataObject.GetFieldInfo("currency_sync"), false, true);
            grid.SetTextColumn(DataObject.GetFieldInfo("dtables"), false, true);
            grid.SetTextColumn(DataObject.GetFieldInfo("field_key_pk"), false, true);
            grid.SetTextColumn(DataObject.GetFieldInfo("field_key_value"), false, true);
            grid.SetTextColumn(DataObject.GetFieldInfo("name_view"), false, true);
            grid.SetTextColumn(DataObject.GetFieldInfo("isuse_sync"), false, true);
            grid.SetTextColumn(DataObject.GetFieldInfo("param_string"), false, true);
            grid.SetTextColumn(DataObject.GetFieldInfo("isuse"), false, true);
            grid.SetTextColumn(DataObject.GetFieldInfo("northwind"), false, true);
            grid.SetTextColumn(DataObject.GetFieldInfo("totype"), false, true);
            grid.SetTextColumn(DataObject.GetFieldInfo("qtydate"), false, true);
            grid.SetTextColumn(DataObject.GetFieldInfo("isupload"), false, true);
            grid.SetTextColumn(DataObject.GetFieldInfo("namebs"), false, true);
            grid.SetTextColumn(DataObject.GetFieldInfo("namebs_view"), false, true);
            grid.SetTextColumn(DataObject.GetFieldInfo("sellprice"), false, true);
            grid.SetTextColumn(DataObject.GetFieldInfo("dimention_obj"), false, true);
            grid.SetTextColumn(DataObject.GetFieldInfo("objname"), false, true);

            grid.BindData();
        }

        /// <summary>
        /// Load form danh mục chỉ tiết.
        /// </summary>
        /// <param name="isnew"></param>
        /// <param name="id"></param>
        public override void GetfrmDataEditDetail(bool isnew, object id)
        {
            // Opens the detail edit form for the given id, or for a new row when isnew is true,
            // passing this list form and its Condition.
            this.frmDataEditDetail = new FrmDm_Pr_Detail_Sync_EditDetail(this.GARRERIAMain, this,
                isnew, true, id, Condition);
        }

        /// <summary>
        /// Lấy frmGet danh mục động.
        /// </summary>
        /// <param name="tablename"></param>
        public override System.Type GetFrmDicEditList(string tablename)
        {
            // Resolves the edit-list form type for a table name through GetTypeDic.
            return GetTypeDic.GetTypeEditList(tablename);
        }

        
        #endregion

        #region sự kiện nghiệp vụ riêng

        /// <summary>
        /// Turns null into an empty string and any other value into its ToString text; DBNull.Value
        /// is not null, but its ToString text is also empty, so database nulls end up as "" as
        /// well.
        /// </summary>
        public string setValue(object value)
        {
            if (value == null)
                value = string.Empty;
            return value.ToString();
        }

        private void btn_DanhmucJson_Click(object sender, EventArgs e)
        {
            // The using block disposes the progress window, and every path below also closes it
            // after setting it to 100.
            using (var frm = new FrmProgressBar(GARRERIAMain, this, this.Text, GARRERIAMain.MsgManager.Localize("MSG_PROCESS_DATA")))
            {
                try
                {
                    frm.Show();
                    frm.SetValue(20);
                    // The page size comes from the SYNC_PAGE_SIZE system variable; a missing or
                    // non-numeric value throws and lands in the general catch before any download.
                    int pageSize = int.Parse(GARRERIAMain.SystemVars["SYNC_PAGE_SIZE"].ToString());
                    bool hasMore = true;
                    // Example: with pageSize 100, a reply of 100 rows with 30 new keys saves 30
                    // rows and loops; if the next reply holds the same 100 rows, none are new and
                    // the loop stops. With pageSize 0 the row-count test can never end the loop,
                    // so only a pass with no new rows does.
                    while (hasMore)
                    {
                        frm.SetValue(50);
                        // The same configured address is requested on every pass. The row count
                        // of each reply, and whether the pass added any new rows, decide whether
                        // another pass follows.
                        var url = GARRERIAMain.SystemVars[PublicVars.SystemVar_LinkDMDongBoDmlJson].ToString();
                        // The reply body is read synchronously and parsed as a JSON DataSet whose
                        // rows must be in a table named "Table"; a reply that parses to no DataSet
                        // or lacks that table throws inside the loop.
                        DataSet dsReceive = JsonConvert.DeserializeObject<DataSet>(new HttpClient().GetAsync(url).Result.Content.ReadAsStringAsync().Result);
                        // A short page marks the last pass, but the rows of this pass are still
                        // checked, added and saved.
                        if (dsReceive.Tables["Table"].Rows.Count < pageSize)
                        {
                            hasMore = false;
                        }
                        // A fresh data object for each pass collects only that pass's new rows,
                        // which UpdateData saves at the end of the pass.
                        Dm_Pr_Detail_Sync dmSync = new Dm_Pr_Detail_Sync(GARRERIAMain, true);
                        int addedCount = 0;
                        foreach (DataRow dr in dsReceive.Tables["Table"].Rows)
                        {
                            // The parameterised lookup by currency_sync reads the database, so
                            // keys saved by earlier passes count as already stored.
                            var cmd = GARRERIAMain.DbMain.GetSqlStringCommand("SELECT * FROM dm_pr_detail_sync WHERE currency_sync = @key");
                            var keyParam = cmd.CreateParameter();
                            keyParam.ParameterName = "@key";
                            keyParam.Value = setValue(dr["dmSynKey"]);
                            cmd.Parameters.Add(keyParam);
                            if (GARRERIAMain.DbMain.LoadDataTable(cmd, "dm_pr_detail_sync").Rows.Count <= 0)
                            {
                                DataRow newRow = dmSync.AddNew();
                                addedCount++;
                                newRow["currency_sync"] = setValue(dr["dmSynKey"]);
                                newRow["field_key_pk"] = setValue(dr["colNameDataBaseEdit"]);
                                // field_key_value is always the fixed text "DX" for rows inserted
                                // here, not a value taken from the reply.
                                newRow["field_key_value"] = "DX";
                                newRow["name_view"] = setValue(dr["CaptionDM"]);
                                newRow["isuse_sync"] = setValue(dr["IsUseSync"]);
                                newRow["param_string"] = setValue(dr["ParamString"]);
                                newRow["isuse"] = setValue(dr["IsUseThemEdit"]);
                                newRow["northwind"] = setValue(dr["colNameExpress"]);
                                newRow["totype"] = setValue(dr["ToType"]);
                                newRow["qtydate"] = setValue(dr["PeriodTime"]);
                                // isupload joins two reply columns with a comma, e.g. "1" and
                                // "abc" give "1,abc"; a null value in either part adds empty text,
                                // so a null IsUpload with "abc" gives ",abc".
                                newRow["isupload"] = setValue(dr["IsUpload"] + "," + dr["colVarcharEdit"]);
                                newRow["namebs"] = setValue(dr["NameBs"]);
                                newRow["namebs_view"] = setValue(dr["CaptionBs"]);
                                newRow["sellprice"] = setValue(dr["SellPriceEdit"]);
                                newRow["dimention_obj"] = setValue(dr["RelecteColEdit"]);
                                newRow["objname"] = setValue(dr["NameDM"]);
                            }
                        }
                        // Because the same address is requested on every pass, a full page made
                        // only of known keys would otherwise be fetched again without end.
                        if (addedCount == 0)
                        {
                            hasMore = false;
                        }
                        // Saving comes after the addedCount check, so the pass that ends the loop
                        // still calls UpdateData, even when it added nothing.
                        dmSync.UpdateData();
                    }
                    frm.SetValue(100);
                    // LoadData replaces DataObject with a freshly loaded one, so the grid has to
                    // be recreated over the new DataSet and rebound before the new rows show.
                    LoadData();
                    grid.CreateGrid(DataObject.DataSet, DataObject.DataTable, DataObject.TableName);
                    grid.BindData();
                    frm.Close();
                    GARRERIAMessageBox.ShowInfoMessage(GARRERIAMain.MsgManager.Localize("MSG_SAVE_INFORMATION_SUCCESS"));
                }
                catch (GARRERIAException fe)
                {
                    // The GARRERIAException catch must precede the general one in C#; both close
                    // the progress window and hand the exception to ExceptionManager, and rows
                    // saved by earlier passes stay saved.
                    frm.SetValue(100);
                    frm.Close();
                    this.GARRERIAMain.ExceptionManager.ProcessException(fe);
                }
                catch (Exception ex)
                {
                    frm.SetValue(100);
                    frm.Close();
                    this.GARRERIAMain.ExceptionManager.ProcessException(ex);
                }
            }
        }

        private void btn_DanhmucXML_Click(object sender, EventArgs e)
        {
            try
            {
                string sql = "SELECT * FROM dm_pr_detail_sync";
                // Reads every stored sync row; the loaded table is named "dm_pr_detail" although
                // the query reads dm_pr_detail_sync.
                DataTable dtSync = GARRERIAMain.DbMain.LoadDataTable(GARRERIAMain.DbMain.GetSqlStringCommand(sql), "dm_pr_detail");
                // The target data object is constructed with an empty string; no lookup is made
                // against rows already there, so each click appends one new row for every sync
                // row.
                Dm_Pr_Detail dmDetail = new Dm_Pr_Detail(GARRERIAMain, string.Empty);
                foreach (DataRow dr in dtSync.Rows)
                {
                    // currency_sync is not copied; every other column keeps its name except
                    // namebs_view, which goes to name_bs_view.
                    DataRow newRow = dmDetail.AddNew();
                    newRow["dtables"] = setValue(dr["dtables"]);
                    newRow["field_key_pk"] = setValue(dr["field_key_pk"]);
                    // field_key_value, namebs, namebs_view, sellprice, dimention_obj and objname
                    // are copied as raw values, so database nulls stay DBNull instead of becoming
                    // empty strings as in the setValue columns.
                    newRow["field_key_value"] = dr["field_key_value"];
                    newRow["name_view"] = setValue(dr["name_view"]);
                    newRow["isuse_sync"] = setValue(dr["isuse_sync"]);
                    newRow["param_string"] = setValue(dr["param_string"]);
                    newRow["isuse"] = setValue(dr["isuse"]);
                    newRow["northwind"] = setValue(dr["northwind"]);
                    newRow["totype"] = setValue(dr["totype"]);
                    newRow["qtydate"] = setValue(dr["qtydate"]);
                    newRow["isupload"] = setValue(dr["isupload"]);
                    newRow["namebs"] = dr["namebs"];
                    newRow["name_bs_view"] = dr["namebs_view"];
                    newRow["sellprice"] = dr["sellprice"];
                    newRow["dimention_obj"] = dr["dimention_obj"];
                    newRow["objname"] = dr["objname"];
                }
                // All new rows are saved in this one call; any failure while reading, copying or
                // saving goes to ExceptionManager, and this handler shows no progress window.
                dmDetail.UpdateData();
                GARRERIAMessageBox.ShowInfoMessage(GARRERIAMain.MsgManager.Localize("MSG_SAVE_INFORMATION_SUCCESS"));
            }
            catch (GARRERIAException fe)
            {
                this.GARRERIAMain.ExceptionManager.ProcessException(fe);
            }
            catch (Exception ex)
            {
                this.GARRERIAMain.ExceptionManager.ProcessException(ex);
            }
        }

        private void btnResSync_Click(object sender, EventArgs e)
        {
            using (var frm = new FrmProgressBar(GARRERIAMain, this, this.Text, GARRERIAMain.MsgManager.Localize("MSG_PROCESS_DATA")))
            {
                try
                {
                    frm.Show();
                    // The progress window is moved to 10 and then 20 before the request and jumps
                    // to 100 once parsing is done.
                    frm.SetValue(10);
                    frm.SetValue(20);
                    var url = GARRERIAMain.SystemVars[PublicVars.SystemVar_LinkDMDongBoDmlXML].ToString();
                    HttpClient client = new HttpClient();
                    // Downloads from the address in SystemVar_LinkDMDongBoDmlXML and parses the
                    // body as JSON into a DataSet; a failed request or a body that cannot be
                    // parsed goes to the catch blocks, otherwise the success message is shown.
                    DataSet ds = JsonConvert.DeserializeObject<DataSet>(client.GetAsync(url).Result.Content.ReadAsStringAsync().Result);
                    frm.SetValue(100);
                    frm.Close();
                    GARRERIAMessageBox.ShowInfoMessage(GARRERIAMain.MsgManager.Localize("MSG_SAVE_INFORMATION_SUCCESS"));
                }
                catch (GARRERIAException fe)
                {
                    // Same error path as the JSON handler: the progress window is filled and
                    // closed, then the exception goes to ExceptionManager.
                    frm.SetValue(100);
                    frm.Close();
                    this.GARRERIAMain.ExceptionManager.ProcessException(fe);
                }
                catch (Exception ex)
                {
                    frm.SetValue(100);
                    frm.Close();
                    this.GARRERIAMain.ExceptionManager.ProcessException(ex);
                }
            }
        }

        #endregion
    }//end of class
}//end of nameapsace
