/*
 * Shows Dm_Pr_Detail_Phone rows in an editable grid, optionally for one PR_DETAIL_ID, with buttons
 * below it. LoadData creates the data object and keeps a typed reference in mDm_Pr_Detail_Phone,
 * which the constructors, ReLoadData and the buttons use. One constructor starts a new record
 * prefilled with a phone or reloads data; the other reloads data for a given PR_DETAIL_ID. When
 * PR_DETAIL_ID is entered, the grid lookup and validation overrides fill PR_DETAIL_NAME from
 * DM_PR_DETAIL. The buttons pass the txtDauSoCu and txtDauSoMoi values to DoiDauSo or
 * DoiDauSoDetail, or call Copy_Phone.
 */
using System;
using System.ComponentModel;

namespace GARRERIA.Base.Business
{
	public class FrmDm_Pr_Detail_Phone_EditList : GARRERIA.Base.Forms.FrmDataEditList
	{
        private System.ComponentModel.Container components;
        #region Private properties
        private GARRERIA.Base.Business.Dm_Pr_Detail_Phone mDm_Pr_Detail_Phone;
        private GARRERIA.Base.Controls.GARRERIAButton btnCopy_Phone;
        private GARRERIA.Base.Controls.GARRERIATextCom txtDauSoMoi;
        private GARRERIA.Base.Controls.GARRERIATextCom txtDauSoCu;
        private GARRERIA.Base.Controls.GARRERIAButton btnDoiDauSo;
        private GARRERIA.Base.Controls.GARRERIAButton btnDoiDoiTuong;
        /// <summary>
        /// Empty means no id was given, and ReLoadData then leaves the data object's Pr_Detail_Id
        /// untouched.
        /// </summary>
        private string mPr_Detail_Id = string.Empty;
        /// <summary>
        /// Phone given to the new-record constructor and written into the new row.
        /// </summary>
        private string phone = string.Empty;
        #endregion
        #region Properties

        /// <summary>
        /// Setting this only stores the id. It takes effect at the next ReLoadData, which in this
        /// class runs only from the constructors.
        /// </summary>
        public string Pr_Detail_Id
		{
			get { return mPr_Detail_Id; }
			set { mPr_Detail_Id = value; }

		}
		#endregion
		
		#region Windows Form Designer generated code

		#region Contructors
		public FrmDm_Pr_Detail_Phone_EditList()
		{
			InitializeComponent();
		}
        public FrmDm_Pr_Detail_Phone_EditList(GARRERIA.Base.Systems.GARRERIAMain ftsmain, bool isnew, string phone)
            : base(ftsmain, true)
        {
            InitializeComponent();
            this.phone = phone;
                if (isnew)
                {

                    NewRecord();
                    // mDm_Pr_Detail_Phone is assigned only in LoadData, so LoadData must have run
                    // before this line. The phone is written only when the table holds exactly one
                    // row; with zero or several rows nothing is prefilled.
                    if (mDm_Pr_Detail_Phone.DataTable.Rows.Count == 1)
                    {

                        mDm_Pr_Detail_Phone.DataTable.Rows[0]["PHONE"] = this.phone;
                    }
                }
                else
                {
                    ReLoadData();
                }


            // The LoadLayout override looks up the PR_DETAIL_ID grid column by name, so that
            // column must exist by the time it runs.
            ShowTextFooter = false;
            ConfigGrid();

            LoadLayout();
        }
		/// <summary>
		/// Opens the list for one PR_DETAIL_ID. An empty string takes ReLoadData's unfiltered
		/// branch.
		/// </summary>
		public FrmDm_Pr_Detail_Phone_EditList(GARRERIA.Base.Systems.GARRERIAMain ftsmain, string pr_detail_id) : base(ftsmain)
		{	
			InitializeComponent();
            mPr_Detail_Id = pr_detail_id;
				ReLoadData();
			ShowTextFooter = false;
			ConfigGrid();

			LoadLayout();
		}
		#endregion

		#region Clean up any resources being used.
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}
		#endregion
		#region Component Designer generated code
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
		#endregion
		#region Functions & Events

		public override void BindGrid()
		{
			grid.CreateGrid(DataObject.DataSet, DataObject.DataTable, DataObject.TableName);			
			grid.SetTextColumn(DataObject.GetFieldInfo("PHONE"), false);
			// PR_DETAIL_ID is the only lookup column, and GridTextBoxLookup and GridValidatingCell
			// below handle its input.
			grid.SetLookupTextColumn(DataObject.GetFieldInfo("PR_DETAIL_ID"));
			grid.SetTextColumn(DataObject.GetFieldInfo("PR_DETAIL_NAME"), false);
			grid.SetTextColumn(DataObject.GetFieldInfo("NOTES"), false);
			grid.SetCheckColumn(DataObject.GetFieldInfo("IS_MOBILE"));
			grid.SetCheckColumn(DataObject.GetFieldInfo("ACTIVE"));
			grid.SetTextColumn(DataObject.GetFieldInfo("USER_ID"), false);
		
			grid.BindData();					
		}



		public override void LoadData()
		{
			DataObject = new GARRERIA.Base.Business.Dm_Pr_Detail_Phone(GARRERIAMain, true);
			mDm_Pr_Detail_Phone = (GARRERIA.Base.Business.Dm_Pr_Detail_Phone)DataObject;
		}

		private void ReLoadData()
		{
            // Both branches call LoadData, but the filter is set only for a non-empty id. A value
            // set on the data object earlier therefore stays in place for an empty one.
            if (mPr_Detail_Id == string.Empty)
            {
                mDm_Pr_Detail_Phone.LoadData();
            }
            else
            {
                mDm_Pr_Detail_Phone.Pr_Detail_Id = mPr_Detail_Id;
                mDm_Pr_Detail_Phone.LoadData();
            }
		}

		#region Abstract
		public override System.Type GetFrmDicList(string tablename)
		{
			return GetTypeDicBase.GetTypeList(tablename);
		}

        public override void LoadLayout(GARRERIA.Base.Systems.GARRERIAMain ftsmain)
        {
            base.LoadLayout(ftsmain);
            // The string indexer needs the PR_DETAIL_ID column that BindGrid creates, and this
            // line makes the column read-only in the grid.
            this.grid.ViewGrid.Columns["PR_DETAIL_ID"].OptionsColumn.AllowEdit = false;
        }

		public override System.Type GetFrmDicEditDetail(string tablename)
		{
			return GetTypeDicBase.GetTypeEditDetail(tablename);
		}

		public override void SetTextFooter()
		{
            string fieldname = grid.CurrentColumnName.ToUpper();
			string fieldvalue = grid.CurrentCellValue.ToString();
		
			// Whatever cell is current, the footer is always set to an empty string.
			grid.SetTextFooter(string.Empty);
		}

		public override void GridValidatingCell(DevExpress.XtraGrid.Views.Grid.GridView gridview, DevExpress.XtraEditors.Controls.BaseContainerValidateEditorEventArgs e)
		{
			try
			{
				DevExpress.XtraEditors.BaseEdit active = gridview.ActiveEditor;
				bool flagSetLookup = false;

				// If the editor is null or its Tag isn't a bool, the cast throws and the exception
				// is swallowed. flagSetLookup then stays false and nothing below runs.
				try
				{
					flagSetLookup = (bool)active.Tag;
				}
				catch (System.Exception)
				{
				}
                // Handled only for a TextEdit that isn't a LookUpEdit and is tagged true, on a
                // focused column and a data row whose handle is 0 or above.
                if (((gridview.ActiveEditor as DevExpress.XtraEditors.LookUpEdit) == null && gridview.ActiveEditor is DevExpress.XtraEditors.TextEdit && active != null && active.Tag != null) && flagSetLookup && gridview.FocusedColumn != null && gridview.FocusedRowHandle >= 0)
				{												
					DevExpress.XtraGrid.Columns.GridColumn col = gridview.FocusedColumn;
					int nrow = gridview.FocusedRowHandle;

					// The value is written and the edit is ended in both the binding and
					// DataObject first. This way the row already holds the new id when
					// ProcessGridColumn runs.
					grid.SetValue(nrow, col.FieldName, e.Value);
                    grid.BindingContext[grid.DataSource, grid.DataMember].EndCurrentEdit();
                
					DataObject.EndEdit();

                    if (col.FieldName.ToUpper() == "PR_DETAIL_ID")
					{
                        // For PR_DETAIL_ID the value is resolved against DM_PR_DETAIL with
                        // condition 1=1, copying PR_DETAIL_NAME into the row. The editor's
                        // resulting value becomes the validated value.
                        ProcessGridColumn(Grid, active, "DM_PR_DETAIL", "PR_DETAIL_ID,PR_DETAIL_NAME", "1=1", nrow, col, new string[] { "PR_DETAIL_NAME" }, new string[] { "PR_DETAIL_NAME" });
						e.Value = active.EditValue;
					}			
				}										
			}
			catch (GARRERIA.Base.Systems.GARRERIAException ex)
			{
				GARRERIAMain.ExceptionManager.ProcessException(ex);
			}
		}

		public override void GridTextBoxLookup(GARRERIA.Base.Controls.GARRERIADataGrid gr, DevExpress.XtraEditors.TextEdit textbox, int nrow, DevExpress.XtraGrid.Columns.GridColumn ncol)
		{
			try
			{							
                // Only PR_DETAIL_ID gets a lookup, with the same table, columns and name mapping
                // as in GridValidatingCell.
                if (ncol.FieldName.ToUpper() == "PR_DETAIL_ID")
				{
                    ProcessLookupColumn(Grid, textbox, "DM_PR_DETAIL", "PR_DETAIL_ID,PR_DETAIL_NAME", "1=1", nrow, ncol, new string[] { "PR_DETAIL_NAME" }, new string[] { "PR_DETAIL_NAME" });					
				}				
			}
			catch (GARRERIA.Base.Systems.GARRERIAException ex)
			{
				GARRERIAMain.ExceptionManager.ProcessException(ex);
			}
		}

		public override void GridButtonClick(GARRERIA.Base.Controls.GARRERIADataGrid buttongrid, DevExpress.XtraEditors.Controls.EditorButton button, int nrow, DevExpress.XtraGrid.Columns.GridColumn ncol)
		{
		}
		#endregion

        private void btnCopy_Phone_Click(object sender, System.EventArgs e)
        {
            try
            {
                // Any failure is shown as an error message instead of propagating.
                mDm_Pr_Detail_Phone.Copy_Phone(); 
            }
            catch (System.Exception ex)
            {
                GARRERIA.Base.Utilities.GARRERIAMessageBox.ShowErrorMessage(ex.Message);
            }
            
        }

        private void btnDoiDauSo_Click(object sender, System.EventArgs e)
        {
            try
            {
                // Both boxes must be non-empty, and no confirmation is asked. The check uses the
                // untrimmed text while the trimmed text is passed, so " 098 " is sent as "098". A
                // null EditValue makes ToString throw, and that is shown as an error.
                if (txtDauSoCu.Textbox.EditValue.ToString() != string.Empty && txtDauSoMoi.Textbox.EditValue.ToString() != string.Empty)
                    mDm_Pr_Detail_Phone.DoiDauSo(txtDauSoCu.Textbox.EditValue.ToString().Trim(), txtDauSoMoi.Textbox.EditValue.ToString().Trim());
            }
            catch (System.Exception ex)
            {
                GARRERIA.Base.Utilities.GARRERIAMessageBox.ShowErrorMessage(ex.Message);
            }
        }

        private void btnDoiDoiTuong_Click(object sender, System.EventArgs e)
        {
            try
            {
                // Nothing happens unless the user answers Yes and both boxes are non-empty. The
                // count returned by DoiDauSoDetail is then shown.
                if (GARRERIA.Base.Utilities.GARRERIAMessageBox.ShowYesNoMessage("Bạn có chắc chắn muốn đổi đầu số điện thoại?") == System.Windows.Forms.DialogResult.Yes)
                {
                    if (txtDauSoCu.Textbox.EditValue.ToString() != string.Empty && txtDauSoMoi.Textbox.EditValue.ToString() != string.Empty)
                    {
                        int imax = mDm_Pr_Detail_Phone.DoiDauSoDetail(txtDauSoCu.Textbox.EditValue.ToString().Trim(), txtDauSoMoi.Textbox.EditValue.ToString().Trim());
                        GARRERIA.Base.Utilities.GARRERIAMessageBox.ShowInfoMessage("Số lượng đối tượng được đổi = " + imax.ToString());
                    }
                }
            }
            catch (System.Exception ex)
            {
                GARRERIA.Base.Utilities.GARRERIAMessageBox.ShowErrorMessage(ex.Message);
            }
        }
        #endregion
	}
}
