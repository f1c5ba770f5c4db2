/*
 * List form over the trace table (HT_TRACE in the short constructor): the grid shows each trace
 * with department, resolved person and status as lookup columns, and a top panel holds a
 * department combo and three status radios. Filter rebuilds a SQL query from the department
 * filter, the chosen department and the chosen status, reloads the table and rebinds the grid.
 * Checking radioUnresolved at the end of each constructor raises its CheckedChanged and so sets
 * the starting filter. The focused row's PR_KEY is kept in Pr_key and handed to
 * FrmHotel_Trace_EditDetail when an edit form is requested.
 */
using System;
using System.Data;
using System.Data.Common;
using DevExpress.XtraGrid.Views.Base;
using GARRERIA.Base.Business;
using GARRERIA.Base.Systems;
using GARRERIA.HotelBusiness.Hotel;
using System.Windows.Forms;
using static GARRERIA.ShareBusiness.Hotel.HotelEnum;
using HotelEnum = GARRERIA.ShareBusiness.Hotel.HotelEnum;
using GARRERIA.Base.Controls;


namespace GARRERIA.HotelUI.Hotel
{
    public class FrmHotel_Trace_List : GARRERIA.Base.Forms.FrmDataList
    {
        /// <summary>
        /// Key of the last focused data row, set by ViewGrid_FocusedRowChanged and passed as the
        /// record id to the edit form; null until that handler first stores one.
        /// </summary>
        private object Pr_key;
        private System.ComponentModel.IContainer components;
        private GARRERIAComboCom cboOrganization;
        private GARRERIARadioButton radioUnresolved;
        private GARRERIARadioButton radioResolved;
        private GARRERIARadioButton RadioAll;

        public FrmHotel_Trace_List()
        {
            InitializeComponent();
        }

        /// <summary>
        /// The grid columns and combo are set up before the radio is checked last, so the first
        /// Filter run finds a ready grid and department combo.
        /// </summary>
        public FrmHotel_Trace_List(GARRERIAMain ftsmain)
            : base(ftsmain, "HT_TRACE")
        {
            InitializeComponent();
            this.BindGrid();
            SetControls();
            base.ConfigGrid();
            base.ConfigAction();
            base.LoadLayout();
            this.radioUnresolved.Checked = true;
        }

        /// <summary>
        /// Same setup as above, for a list opened on a supplied DataSet, table, condition and
        /// value.
        /// </summary>
        public FrmHotel_Trace_List(GARRERIAMain ftsmain, DataSet ds, string tablename, string condition, string val, bool allowempty)
            : base(ftsmain, ds, tablename, condition, val, allowempty)
        {
            InitializeComponent();
            this.BindGrid();
            SetControls();
            base.ConfigGrid();
            base.ConfigAction();
            base.LoadLayout();
            this.radioUnresolved.Checked = true;
        }

        public override void LoadData()
        {
            // Creates the Ht_Trace business object whose DataSet is read below for the
            // DM_ORGANIZATION and DM_PR_DETAIL lookup tables.
            this.DataObject = new Ht_Trace(this.GARRERIAMain);
        }

        public override void BindGrid()
        {
            // Columns are defined on the created grid first, then BindData attaches the rows;
            // lookup columns show names while the rows keep the IDs.
            this.grid.CreateGrid(this.DataObject.DataSet, this.DataObject.DataTable, this.DataObject.TableName);

            this.grid.SetTextColumn(this.DataObject.GetFieldInfo("PR_KEY"), false);

            this.grid.SetComboMultiColumn(this.DataObject.GetFieldInfo("ORGANIZATION_ID"), this.DataObject.DataSet.Tables["DM_ORGANIZATION"],
                "ORGANIZATION_NAME", "ORGANIZATION_ID", ComboComType.NameOnly, true);

            this.grid.SetComboMultiColumn(this.DataObject.GetFieldInfo("RESOLVED_PERSON"), this.DataObject.DataSet.Tables["DM_PR_DETAIL"],
                "PR_DETAIL_NAME", "PR_DETAIL_ID", ComboComType.NameOnly, true);

            this.grid.SetDateColumn(this.DataObject.GetFieldInfo("TRACE_DATE"));
            this.grid.SetNumberColumn(this.DataObject.GetFieldInfo("TRACE_HOUR"), 0);
            this.grid.SetNumberColumn(this.DataObject.GetFieldInfo("TRACE_MINUTE"), 0);
            this.grid.SetTextColumn(this.DataObject.GetFieldInfo("TRACE_DESCRIPTION"), false);
            
            this.grid.SetDateColumn(this.DataObject.GetFieldInfo("RESOLVED_DATE"));
            this.grid.SetNumberColumn(this.DataObject.GetFieldInfo("RESOLVED_HOUR"), 0);
            this.grid.SetNumberColumn(this.DataObject.GetFieldInfo("RESOLVED_MINUTE"), 0);
            
            // Status uses the same list as the edit form's status combo.
            this.grid.SetComboMultiColumn(this.DataObject.GetFieldInfo("TRACE_STATUS"), HotelEnum.TraceStatusToBind.GetTraceStatusList(this.GARRERIAMain));
            
            this.grid.BindData();

            // Each call to BindGrid adds another subscription; the constructors call it once.
            this.grid.ViewGrid.FocusedRowChanged += new DevExpress.XtraGrid.Views.Base.FocusedRowChangedEventHandler(ViewGrid_FocusedRowChanged);
        }

        private void ViewGrid_FocusedRowChanged(object sender, FocusedRowChangedEventArgs e)
        {
            try
            {
                // Negative handles are not data rows (group rows, for example), so Pr_key keeps
                // the previous key in that case.
                int i = this.grid.ViewGrid.FocusedRowHandle;

                if (i >= 0)
                {
                    this.Pr_key = this.grid.ViewGrid.GetRowCellValue(i, "PR_KEY");
                }
            }
            catch (Exception ex)
            {
                this.GARRERIAMain.ExceptionManager.ProcessException(ex);
            }
        }

        /// <summary>
        /// Resolves the edit-list form type for a table name through the shared type dictionary.
        /// </summary>
        public override Type GetFrmDicEditList(string tablename)
        {
            return ShareUI.Common.GetTypeDic.GetTypeEditList(tablename);
        }


        /// <summary>
        /// Fills the department combo from DM_ORGANIZATION in the same DataSet; no ComboChange
        /// handler is hooked to it here, so a new choice takes effect on the next Filter run.
        /// </summary>
        public void SetControls()
        {
            this.cboOrganization.Set(this.GARRERIAMain, "DM_ORGANIZATION", this.DataObject.DataSet,
                "ORGANIZATION_ID", "ORGANIZATION_NAME", ComboComType.NameOnly, false);
        }

        public void Filter()
        {
            // The table is emptied first so LoadDataSet leaves only the rows matching the new
            // query.
            this.DataObject.DataTable.Clear();

            // Base query limited by the department filter from Dm_Organization; a blank or
            // whitespace combo value adds no department condition. Example: department P01 with
            // Resolved checked gives WHERE <department filter> and ORGANIZATION_ID =
            // @ORGANIZATION_ID and TRACE_STATUS ='<text of TraceStatus.Resolved>'.
            string sqlFilter = "SELECT * FROM " + this.TableName + " WHERE " + Dm_Organization.GetOrganizationFilter(this.GARRERIAMain, this.DataObject.DataSet.Tables["DM_ORGANIZATION"]);
            string organizationId = null;
            if (this.cboOrganization.ComboBox.EditValue != null && this.cboOrganization.ComboBox.EditValue.ToString().Trim() != string.Empty)
            {
                organizationId = this.cboOrganization.ComboBox.EditValue.ToString().Trim();
                sqlFilter = sqlFilter + " and ORGANIZATION_ID = @ORGANIZATION_ID";
            }

            // Status values go into the SQL as quoted text from TraceStatus, while the department
            // goes in as a parameter.
            if (this.radioUnresolved.Checked)
            {
                sqlFilter = sqlFilter + " and TRACE_STATUS = '"+TraceStatus.UnResolved.ToString()+"'";
            }

            if (this.radioResolved.Checked)
            {
                sqlFilter = sqlFilter + " and TRACE_STATUS ='" + TraceStatus.Resolved.ToString() + "'";
            }

            if (this.RadioAll.Checked)
            {
                // All rebuilds the base query, dropping the status condition. The department
                // condition is put back when one is chosen, so its parameter still has a placeholder.
                sqlFilter = "SELECT * FROM " + this.TableName + " WHERE " + Dm_Organization.GetOrganizationFilter(this.GARRERIAMain, this.DataObject.DataSet.Tables["DM_ORGANIZATION"]);
                if (organizationId != null) sqlFilter = sqlFilter + " and ORGANIZATION_ID = @ORGANIZATION_ID";
            }
            // The parameter is added only when organizationId is set, and in that case both
            // branches above have put its placeholder in the query.
            DbCommand command = this.GARRERIAMain.DbMain.GetSqlStringCommand(sqlFilter);
            if (organizationId != null)
            {
                this.GARRERIAMain.DbMain.AddInParameter(command, "@ORGANIZATION_ID", DbType.String, organizationId);
            }
            this.GARRERIAMain.DbMain.LoadDataSet(command, this.DataObject.DataSet, this.DataObject.TableName);

            // DataTable is fetched again from the DataSet by name so the grid rebinds to the table
            // just filled.
            DataObject.DataTable = DataObject.DataSet.Tables[this.DataObject.TableName];
            this.grid.BindData();
        }

        public override void GetfrmDataEditDetail(bool isnew, object id)
        {
            // Always opens in save-and-close mode and passes Pr_key, the last focused row's key,
            // as the record id, along with this form's Condition.
            frmDataEditDetail = new FrmHotel_Trace_EditDetail(this.GARRERIAMain, this, isnew, true, this.Pr_key, Condition);
        }


        #region Control events
        /// <summary>
        /// Reruns Filter and sends any error to the exception manager; the designer code here
        /// attaches this handler and the next two to no control.
        /// </summary>
        private void txtGuestName_Leave(object sender, EventArgs e)
        {
            try
            {
                this.Filter();
            }
            catch (Exception ex)
            {
                this.GARRERIAMain.ExceptionManager.ProcessException(ex);
            }
        }

        private void cboRoomId_ComboChange(object sender, EventArgs e)
        {
            try
            {
                this.Filter();
            }
            catch (Exception ex)
            {
                this.GARRERIAMain.ExceptionManager.ProcessException(ex);
            }
        }

        private void chkStatus_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                this.Filter();
            }
            catch (Exception ex)
            {
                this.GARRERIAMain.ExceptionManager.ProcessException(ex);
            }
        }

        /// <summary>
        /// Attached to radioUnresolved and radioResolved; RadioAll has no CheckedChanged handler in
        /// this designer code.
        /// </summary>
        private void radio_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                this.Filter();
            }
            catch (Exception ex)
            {
                this.GARRERIAMain.ExceptionManager.ProcessException(ex);
            }
        }

        #endregion

        #region Component Designer generated code

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code
        /// <summary>
        /// Designer layout: the department combo and the three radios sit in palBottom docked at
        /// the top, above the grid panel palMain.
        /// </summary>
        private void InitializeComponent()
        {
            this.radioUnresolved = new GARRERIA.Base.Controls.GARRERIARadioButton();
            this.radioResolved = new GARRERIA.Base.Controls.GARRERIARadioButton();
            this.cboOrganization = new GARRERIA.Base.Controls.GARRERIAComboCom();
            this.RadioAll = new GARRERIA.Base.Controls.GARRERIARadioButton();
            ((System.ComponentModel.ISupportInitialize)(this.palMain)).BeginInit();
            this.palMain.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.palBottom)).BeginInit();
            this.palBottom.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.palRight)).BeginInit();
            this.SuspendLayout();
            // 
            // toolbar
            // 
            this.toolbar.Size = new System.Drawing.Size(754, 26);
            // 
            // palMain
            // 
            this.palMain.Appearance.BackColor = System.Drawing.SystemColors.Control;
            this.palMain.Appearance.Options.UseBackColor = true;
            this.palMain.Location = new System.Drawing.Point(0, 58);
            this.palMain.Size = new System.Drawing.Size(754, 337);
            // 
            // split
            // 
            this.split.Size = new System.Drawing.Size(5, 337);
            // 
            // palBottom
            // 
            this.palBottom.Appearance.BackColor = System.Drawing.SystemColors.Control;
            this.palBottom.Appearance.Options.UseBackColor = true;
            this.palBottom.Controls.Add(this.RadioAll);
            this.palBottom.Controls.Add(this.cboOrganization);
            this.palBottom.Controls.Add(this.radioUnresolved);
            this.palBottom.Controls.Add(this.radioResolved);
            this.palBottom.Dock = System.Windows.Forms.DockStyle.Top;
            this.palBottom.Location = new System.Drawing.Point(0, 26);
            this.palBottom.Size = new System.Drawing.Size(754, 32);
            // 
            // palRight
            // 
            this.palRight.Location = new System.Drawing.Point(587, 0);
            this.palRight.Size = new System.Drawing.Size(167, 337);
            // 
            // splitRight
            // 
            this.splitRight.Location = new System.Drawing.Point(582, 0);
            this.splitRight.Size = new System.Drawing.Size(5, 337);
            // 
            // radioUnresolved
            // 
            this.radioUnresolved.AutoSize = true;
            this.radioUnresolved.HelpText = "";
            this.radioUnresolved.Location = new System.Drawing.Point(280, 9);
            this.radioUnresolved.Name = "radioUnresolved";
            this.radioUnresolved.Size = new System.Drawing.Size(79, 17);
            this.radioUnresolved.TabIndex = 14;
            this.radioUnresolved.TabStop = true;
            this.radioUnresolved.Text = "Unresolved";
            this.radioUnresolved.UseVisualStyleBackColor = true;
            this.radioUnresolved.CheckedChanged += new System.EventHandler(this.radio_CheckedChanged);
            // 
            // radioResolved
            // 
            this.radioResolved.AutoSize = true;
            this.radioResolved.HelpText = "";
            this.radioResolved.Location = new System.Drawing.Point(400, 9);
            this.radioResolved.Name = "radioResolved";
            this.radioResolved.Size = new System.Drawing.Size(70, 17);
            this.radioResolved.TabIndex = 15;
            this.radioResolved.TabStop = true;
            this.radioResolved.Text = "Resolved";
            this.radioResolved.UseVisualStyleBackColor = true;
            this.radioResolved.CheckedChanged += new System.EventHandler(this.radio_CheckedChanged);
            // 
            // cboOrganization
            // 
            this.cboOrganization.BackColor = System.Drawing.Color.Transparent;
            this.cboOrganization.HelpText = "";
            this.cboOrganization.IsChanged = false;
            this.cboOrganization.LabelText = "Organization :";
            this.cboOrganization.Location = new System.Drawing.Point(12, 6);
            this.cboOrganization.Name = "cboOrganization";
            this.cboOrganization.Size = new System.Drawing.Size(174, 20);
            this.cboOrganization.TabIndex = 13;
            this.cboOrganization.Text = "Organization :";
            // 
            // RadioAll
            // 
            this.RadioAll.AutoSize = true;
            this.RadioAll.HelpText = "";
            this.RadioAll.Location = new System.Drawing.Point(204, 9);
            this.RadioAll.Name = "RadioAll";
            this.RadioAll.Size = new System.Drawing.Size(36, 17);
            this.RadioAll.TabIndex = 16;
            this.RadioAll.TabStop = true;
            this.RadioAll.Text = "All";
            this.RadioAll.UseVisualStyleBackColor = true;
            // 
            // FrmHotel_Trace_List
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(754, 395);
            this.Name = "FrmHotel_Trace_List";
            this.Text = "FrmHotel_Trace_List";
            ((System.ComponentModel.ISupportInitialize)(this.palMain)).EndInit();
            this.palMain.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.palBottom)).EndInit();
            this.palBottom.ResumeLayout(false);
            this.palBottom.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.palRight)).EndInit();
            this.ResumeLayout(false);

        }
        #endregion
        #endregion

    }
}
