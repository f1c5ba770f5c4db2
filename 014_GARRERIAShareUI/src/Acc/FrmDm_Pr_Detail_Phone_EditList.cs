/*
 * Shows phone rows in an editable grid with PHONE, PR_DETAIL_ID, PR_DETAIL_NAME, NOTES, IS_MOBILE,
 * ACTIVE and USER_ID columns. One constructor starts a new record and prefills its PHONE; the
 * other loads only the rows for a given pr_detail_id. LoadData creates the data object and keeps a
 * typed reference, mDm_Pr_Detail_Phone, which ReLoadData and the three button handlers then use.
 * Editing or looking up PR_DETAIL_ID in the grid resolves it against DM_PR_DETAIL and copies
 * PR_DETAIL_NAME into the row. The buttons call Copy_Phone, DoiDauSo and DoiDauSoDetail, passing
 * the trimmed texts of txtDauSoCu and txtDauSoMoi to the last two.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Forms;
using GARRERIA.Base.Utilities;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Columns;
using GARRERIA.Base.Controls;


namespace GARRERIA.ShareUI.Acc
{
	/// <summary>
	/// FrmDm_Pr_Detail_Phone_EditList.
	/// </summary>
    public class FrmDm_Pr_Detail_Phone_EditList : GARRERIA.Base.Forms.FrmDataEditList
	{
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components;
        /// <summary>
        /// Assigned only in LoadData; the constructors and button handlers dereference it, so
        /// LoadData must have run before any of them.
        /// </summary>
        GARRERIA.ShareBusiness.Acc.Dm_Pr_Detail_Phone mDm_Pr_Detail_Phone;

        
        #region Controls
        private GARRERIAButton btnCopy_Phone;
        private GARRERIATextCom txtDauSoMoi;
        private GARRERIATextCom txtDauSoCu;
        private GARRERIAButton btnDoiDauSo;
        private GARRERIAButton btnDoiDoiTuong;
        #endregion Controls

        #region Class level variables
        /// <summary>
        /// An empty string means no filter: ReLoadData then loads without setting Pr_Detail_Id on
        /// the data object.
        /// </summary>
        private string mPr_Detail_Id = string.Empty;
        /// <summary>
        /// Setting this does not reload; the value takes effect at the next ReLoadData call.
        /// </summary>
        public string Pr_Detail_Id
        {
            get
            {
                return mPr_Detail_Id;
            }
            set
            {
                mPr_Detail_Id = value;
            }
        }
        #endregion Class level variables

        /// <summary>
        /// Holds the phone passed to the new-record constructor, written into the new row there.
        /// </summary>
        private string phone = string.Empty;
		#region Constructors
		public FrmDm_Pr_Detail_Phone_EditList()
		{
			InitializeComponent();            
		}
        public FrmDm_Pr_Detail_Phone_EditList(GARRERIAMain ftsmain, bool isnew, string phone)
            : base(ftsmain,true)
		{
			InitializeComponent();
            this.phone = phone;
            if (isnew) 
            {
                NewRecord();
                // PHONE is prefilled only when exactly one row exists after NewRecord; with zero
                // or several rows nothing is written.
                if (mDm_Pr_Detail_Phone.DataTable.Rows.Count == 1)
                {
                    mDm_Pr_Detail_Phone.DataTable.Rows[0]["PHONE"] = this.phone;
                }
            }
            else
            {
                // This constructor never sets mPr_Detail_Id, so this reload is unfiltered.
                ReLoadData();
            }
            
            ShowTextFooter = false;
            ConfigGrid();
            // LoadLayout indexes the PR_DETAIL_ID grid column, so it runs after the grid has been
            // configured.
            LoadLayout();
		}
        public FrmDm_Pr_Detail_Phone_EditList(GARRERIAMain ftsmain, string pr_detail_id)
            : base(ftsmain)
        {
            InitializeComponent();
            // The filter is stored before ReLoadData, so only rows for this pr_detail_id are
            // loaded.
            mPr_Detail_Id = pr_detail_id;
            ReLoadData();
            ShowTextFooter = false;
            ConfigGrid();
            LoadLayout();
        }
		#endregion
		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null)
					components.Dispose();
			}
			base.Dispose( disposing );
		}	
		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
            this.btnCopy_Phone = new GARRERIA.Base.Controls.GARRERIAButton();
            this.btnDoiDauSo = new GARRERIA.Base.Controls.GARRERIAButton();
            this.txtDauSoCu = new GARRERIA.Base.Controls.GARRERIATextCom();
            this.txtDauSoMoi = new GARRERIA.Base.Controls.GARRERIATextCom();
            this.btnDoiDoiTuong = new GARRERIA.Base.Controls.GARRERIAButton();
            ((System.ComponentModel.ISupportInitialize)(this.groupGrid)).BeginInit();
            this.groupGrid.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.groupBox)).BeginInit();
            this.groupBox.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.groupTop)).BeginInit();
            this.SuspendLayout();
            // 
            // groupGrid
            // 
            this.groupGrid.Appearance.BackColor = System.Drawing.SystemColors.Control;
            this.groupGrid.Appearance.Options.UseBackColor = true;
            this.groupGrid.Location = new System.Drawing.Point(0, 96);
            this.groupGrid.Padding = new System.Windows.Forms.Padding(5, 5, 8, 8);
            this.groupGrid.Size = new System.Drawing.Size(728, 184);
            // 
            // groupBox
            // 
            this.groupBox.Appearance.BackColor = System.Drawing.SystemColors.Control;
            this.groupBox.Appearance.Options.UseBackColor = true;
            this.groupBox.Controls.Add(this.txtDauSoMoi);
            this.groupBox.Controls.Add(this.txtDauSoCu);
            this.groupBox.Controls.Add(this.btnDoiDoiTuong);
            this.groupBox.Controls.Add(this.btnDoiDauSo);
            this.groupBox.Controls.Add(this.btnCopy_Phone);
            this.groupBox.Location = new System.Drawing.Point(0, 280);
            this.groupBox.Size = new System.Drawing.Size(728, 70);
            // 
            // split
            // 
            this.split.Location = new System.Drawing.Point(209, 5);
            this.split.Size = new System.Drawing.Size(5, 171);
            // 
            // groupTop
            // 
            this.groupTop.Size = new System.Drawing.Size(728, 70);
            // 
            // btnCopy_Phone
            // 
            this.btnCopy_Phone.HelpText = "";
            this.btnCopy_Phone.Location = new System.Drawing.Point(5, 7);
            this.btnCopy_Phone.Name = "btnCopy_Phone";
            this.btnCopy_Phone.Size = new System.Drawing.Size(75, 23);
            this.btnCopy_Phone.TabIndex = 0;
            this.btnCopy_Phone.Text = "Copy phone";
            this.btnCopy_Phone.Click += new System.EventHandler(this.btnCopy_Phone_Click);
            // 
            // btnDoiDauSo
            // 
            this.btnDoiDauSo.HelpText = "";
            this.btnDoiDauSo.Location = new System.Drawing.Point(505, 6);
            this.btnDoiDauSo.Name = "btnDoiDauSo";
            this.btnDoiDauSo.Size = new System.Drawing.Size(75, 23);
            this.btnDoiDauSo.TabIndex = 1;
            this.btnDoiDauSo.Text = "Đổi đầu số";
            this.btnDoiDauSo.Click += new System.EventHandler(this.btnDoiDauSo_Click);
            // 
            // txtDauSoCu
            // 
            this.txtDauSoCu.BackColor = System.Drawing.Color.Transparent;
            this.txtDauSoCu.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.txtDauSoCu.DisableBackColor = System.Drawing.Color.WhiteSmoke;
            this.txtDauSoCu.HelpText = "";
            this.txtDauSoCu.LabelText = "Đầu số cũ";
            this.txtDauSoCu.Location = new System.Drawing.Point(173, 9);
            this.txtDauSoCu.Name = "txtDauSoCu";
            this.txtDauSoCu.Size = new System.Drawing.Size(160, 20);
            this.txtDauSoCu.TabIndex = 2;
            this.txtDauSoCu.Text = "Đầu số cũ";
            // 
            // txtDauSoMoi
            // 
            this.txtDauSoMoi.BackColor = System.Drawing.Color.Transparent;
            this.txtDauSoMoi.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.txtDauSoMoi.DisableBackColor = System.Drawing.Color.WhiteSmoke;
            this.txtDauSoMoi.HelpText = "";
            this.txtDauSoMoi.LabelText = "Đầu số mới";
            this.txtDauSoMoi.Location = new System.Drawing.Point(339, 10);
            this.txtDauSoMoi.Name = "txtDauSoMoi";
            this.txtDauSoMoi.Size = new System.Drawing.Size(160, 20);
            this.txtDauSoMoi.TabIndex = 2;
            this.txtDauSoMoi.Text = "Đầu số mới";
            // 
            // btnDoiDoiTuong
            // 
            this.btnDoiDoiTuong.HelpText = "";
            this.btnDoiDoiTuong.Location = new System.Drawing.Point(586, 6);
            this.btnDoiDoiTuong.Name = "btnDoiDoiTuong";
            this.btnDoiDoiTuong.Size = new System.Drawing.Size(130, 23);
            this.btnDoiDoiTuong.TabIndex = 1;
            this.btnDoiDoiTuong.Text = "Đổi đầu số DM đối tượng";
            this.btnDoiDoiTuong.Click += new System.EventHandler(this.btnDoiDoiTuong_Click);
            // 
            // FrmDm_Pr_Detail_Phone_EditList
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.ClientSize = new System.Drawing.Size(728, 350);
            this.Name = "FrmDm_Pr_Detail_Phone_EditList";
            this.Text = "FrmDm_Pr_Detail_Phone_EditList";
            ((System.ComponentModel.ISupportInitialize)(this.groupGrid)).EndInit();
            this.groupGrid.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.groupBox)).EndInit();
            this.groupBox.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.groupTop)).EndInit();
            this.ResumeLayout(false);

		}
		#endregion
        #region Abstract Methods Implementation (Form_EditList)

        public override void BindGrid()
        {
            // Columns are added in this order after CreateGrid attaches the table; PR_DETAIL_ID is
            // the only lookup column, IS_MOBILE and ACTIVE are checkboxes, and BindData runs last.
            grid.CreateGrid(this.DataObject.DataSet, this.DataObject.DataTable, this.DataObject.TableName);
            grid.SetTextColumn(this.DataObject.GetFieldInfo("PHONE"), false);
            grid.SetLookupTextColumn(this.DataObject.GetFieldInfo("PR_DETAIL_ID"));
            grid.SetTextColumn(this.DataObject.GetFieldInfo("PR_DETAIL_NAME"), false);                        
            grid.SetTextColumn(this.DataObject.GetFieldInfo("NOTES"), false);
            grid.SetCheckColumn(this.DataObject.GetFieldInfo("IS_MOBILE"));
            grid.SetCheckColumn(this.DataObject.GetFieldInfo("ACTIVE"));            
            grid.SetTextColumn(this.DataObject.GetFieldInfo("USER_ID"), false);            
            grid.BindData();
        }
        public override void LoadData()
        {
            DataObject = new GARRERIA.ShareBusiness.Acc.Dm_Pr_Detail_Phone(GARRERIAMain, true);
            // Keeps a typed reference to the same object, so the phone-specific calls need no cast
            // later.
            mDm_Pr_Detail_Phone = (GARRERIA.ShareBusiness.Acc.Dm_Pr_Detail_Phone)DataObject;            
        }
        private void ReLoadData()
        {
            // With mPr_Detail_Id empty, all rows load; with a value such as "A1", Pr_Detail_Id is
            // set to "A1" on the data object first, then the load runs.
            if (mPr_Detail_Id == string.Empty)
            {
                mDm_Pr_Detail_Phone.LoadData();
            }
            else { mDm_Pr_Detail_Phone.Pr_Detail_Id = mPr_Detail_Id; mDm_Pr_Detail_Phone.LoadData(); }
        }
        #endregion  //Abstract Methods Implementation (Form_EditList)

       #region Quick Lookup Dictionaries (Grid_Lookup)
        public override System.Type GetFrmDicList(string tablename)
        {
            return ShareUI.Common.GetTypeDic.GetTypeList(tablename);	
        }
        #endregion //Quick Lookup Dictionaries (Grid_Lookup)

        #region Quick Edit Dictionaries (Grid_EditIn_Detail)

        public override void LoadLayout(GARRERIAMain ftsmain)
        {
            base.LoadLayout(ftsmain);
            // Makes the PR_DETAIL_ID column read-only in the grid after the base layout is
            // applied.
            this.grid.ViewGrid.Columns["PR_DETAIL_ID"].OptionsColumn.AllowEdit = false;
        }
        public override System.Type GetFrmDicEditDetail(string tablename)
        {
            return ShareUI.Common.GetTypeDic.GetTypeEditDetail(tablename);	
        }
        
        #endregion //Quick Edit Dictionaries (Grid_EditIn_Detail)

        #region Footer And Caption Process Grid

        public override void SetTextFooter()
        {
            // Whatever cell is current, the footer is set to an empty string.
            string sFieldname = grid.CurrentColumnName.ToUpper();
            string sValue = grid.CurrentCellValue.ToString();
            grid.SetTextFooter(string.Empty);
        }
        #endregion //Footer And Caption Process Grid

        #region Control Events (Grid_lookup)
        public override void GridValidatingCell(GridView gridview, DevExpress.XtraEditors.Controls.BaseContainerValidateEditorEventArgs e)
        {
            try
            {
                DevExpress.XtraEditors.BaseEdit activeEdit = gridview.ActiveEditor;
                bool isCreateByCode = false;
                try
                {
                    // The cast fails when Tag is null or not a bool; the empty catch then leaves
                    // isCreateByCode false, so the block below is skipped.
                    isCreateByCode = (bool)activeEdit.Tag;
                }
                catch (Exception) { }

                // Only plain text editors (not LookUpEdit) whose Tag is true, on a focused column
                // and a row handle of zero or more, are processed; negative handles such as group
                // rows are excluded.
                if ((gridview.ActiveEditor is LookUpEdit) == false 
                    && gridview.ActiveEditor is TextEdit
                    && activeEdit != null && activeEdit.Tag != null
                    && isCreateByCode
                    && gridview.FocusedColumn != null 
                    && gridview.FocusedRowHandle >= 0)
                {

                    GridColumn nColumn = gridview.FocusedColumn;
                    int nRowIndex = gridview.FocusedRowHandle;
                    // The typed value is written to the row and both the binding edit and the data
                    // object edit are ended before the lookup, so it reads the committed value.
                    grid.SetValue(nRowIndex, nColumn.FieldName, e.Value);
                    grid.BindingContext[grid.DataSource, grid.DataMember].EndCurrentEdit();
                    DataObject.EndEdit();
                    string sFieldname = nColumn.FieldName.ToUpper();
                    
                    if (sFieldname == "PR_DETAIL_ID")
                    {
                        
                        // Resolves the entered id against DM_PR_DETAIL with the condition 1=1 and
                        // copies PR_DETAIL_NAME into the row's PR_DETAIL_NAME; e.Value then takes
                        // the editor's value after that processing.
                        base.ProcessGridColumn(grid, activeEdit, "DM_PR_DETAIL", "1=1", nRowIndex, nColumn, new string[] { "PR_DETAIL_NAME" }, new string[] { "PR_DETAIL_NAME" });                        
                        e.Value = activeEdit.EditValue;
                        
                    }
                }
            }
            catch (GARRERIAException ex)
            {
                // Only GARRERIAException is caught here; any other exception leaves this method.
                GARRERIAMain.ExceptionManager.ProcessException(ex);
            }
        }
        public override void GridTextBoxLookup(GARRERIADataGrid gr, TextEdit textbox, int nrow, GridColumn ncol)
        {
            try
            {
                string sFieldname = ncol.FieldName.ToUpper();
                
                if (sFieldname == "PR_DETAIL_ID")
                {
                    // Same lookup as in GridValidatingCell, started from the editor's lookup
                    // action instead of validation; other columns are ignored.
                    base.ProcessLookupColumn(gr, textbox, "DM_PR_DETAIL", "1=1", nrow, ncol, new string[] { "PR_DETAIL_NAME" }, new string[] { "PR_DETAIL_NAME" });            
                }
            }
            catch (GARRERIAException ex)
            {
                GARRERIAMain.ExceptionManager.ProcessException(ex);
            }
        }

        /// <summary>
        /// Grid editor buttons have no action in this form.
        /// </summary>
        public override void GridButtonClick(GARRERIADataGrid buttongrid, DevExpress.XtraEditors.Controls.EditorButton button, int nrow, GridColumn ncol)
        {
            
        }
        #endregion //Control Events (Grid_Lookup)
        #region Control Events (Button)
        private void btnCopy_Phone_Click(object sender, EventArgs e)
        {
            try
            {
                // Any failure is shown to the user as an error message with the exception text.
                mDm_Pr_Detail_Phone.Copy_Phone();
            }
            catch (Exception ex)
            {
                GARRERIAMessageBox.ShowErrorMessage(ex.Message);
            }
        }

        private void btnDoiDauSo_Click(object sender, EventArgs e)
        {
            try
            {
                // The call runs only when both texts are non-empty; otherwise the click does
                // nothing.
                if (txtDauSoCu.Textbox.EditValue.ToString() != string.Empty && txtDauSoMoi.Textbox.EditValue.ToString() != string.Empty)
                {
                    mDm_Pr_Detail_Phone.DoiDauSo(txtDauSoCu.Textbox.EditValue.ToString().Trim(), txtDauSoMoi.Textbox.EditValue.ToString().Trim());
                }
            }
            catch (Exception ex)
            {
                GARRERIAMessageBox.ShowErrorMessage(ex.Message);
            }
        }

        private void btnDoiDoiTuong_Click(object sender, EventArgs e)
        {
            try
            {
                // The confirmation is asked first, and the call runs only on Yes with both texts
                // non-empty.
                if (GARRERIAMessageBox.ShowYesNoMessage("Bạn có chắc chắn muốn đổi đầu số điện thoại?") == DialogResult.Yes && txtDauSoCu.Textbox.EditValue.ToString() != string.Empty && txtDauSoMoi.Textbox.EditValue.ToString() != string.Empty)
                {
                    int m = mDm_Pr_Detail_Phone.DoiDauSoDetail(txtDauSoCu.Textbox.EditValue.ToString().Trim(), txtDauSoMoi.Textbox.EditValue.ToString().Trim());
                    // Reports the count returned by DoiDauSoDetail; for m = 3 the message ends
                    // with "= 3".
                    GARRERIAMessageBox.ShowInfoMessage("Số lượng đối tượng được đổi = " + m);
                }
            }
            catch (Exception ex)
            {
                GARRERIAMessageBox.ShowErrorMessage(ex.Message);
            }
        }
        #endregion //Control Events (Button)


    }
}
