/*
 * Edits a candidate's certification rows in a grid over an Hr_Candidates_Certification data
 * object, with lookup combos for certification, competency skill and info channel. The
 * four-argument constructor stores the candidate id, name and tab flag before loading, so
 * LoadData, LoadLayout and UpdateRecord can read them. With the tab flag set, the close,
 * save-close and combo toolbar items are hidden, and UpdateRecord saves through the data object
 * rather than the base path. DeleteAllRecord and Check_Edit_HrMain are public, so a hosting form
 * can clear all rows or ask whether there are unsaved edits.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.Data;
using DevExpress.Utils;
using DevExpress.XtraGrid.Columns;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Controls;
using GARRERIA.Base.Forms;
using GARRERIA.Base.Systems;
using GARRERIA.HRMBusiness.Recruitment;
using GARRERIA.HRMUI.Systems;

namespace GARRERIA.HRMUI.Recruitment
{
	public class FrmHr_Candidates_Certification_EditList : FrmDataEditList
	{
		private string mCandidates_ID = string.Empty;
		private string mCandidates_Name = string.Empty;
		/// <summary>
		/// Holds the same object as DataObject once LoadData has created it, typed so that
		/// Candidates_id, DeleteAll and UpdateData can be reached.
		/// </summary>
		public Hr_Candidates_Certification mHr_Candidates_Certification = null;
		/// <summary>
		/// True when the form is hosted as a tab; it is read by LoadLayout and UpdateRecord.
		/// </summary>
		private bool bTab;
		/// <summary> 
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;

		public FrmHr_Candidates_Certification_EditList()
		{
			// 
			// Required for Windows Form Designer support
			//
			InitializeComponent();
		}

		/// <summary>
		/// This constructor leaves the candidate fields empty, hides the footer text and does not
		/// call LoadData itself.
		/// </summary>
		public FrmHr_Candidates_Certification_EditList(GARRERIAMain ftsmain) :
			base(ftsmain)
		{
			mCandidates_ID = string.Empty;
			mCandidates_Name = string.Empty;
			InitializeComponent();
			this.ShowTextFooter = false;
			base.ConfigGrid();
			base.LoadLayout();
		}

		/// <summary>
		/// The fields are set before InitializeComponent and LoadData because loading and the later
		/// layout read them.
		/// </summary>
		public FrmHr_Candidates_Certification_EditList(GARRERIAMain ftsmain, string candidates_Id, string candidatename, bool is_Tab)
			: base(ftsmain)
		{
			mCandidates_ID = string.Empty;
			mCandidates_Name = string.Empty;
			mCandidates_ID = candidates_Id;
			mCandidates_Name = candidatename;
			bTab = is_Tab;
			InitializeComponent();
			this.ShowTextFooter = true;
			this.ShowGroupPanel = true;
			LoadData();
			base.ConfigGrid();
			this.LoadLayout();
		}

		#region ---------- PROPERTY ----------
		public string Candidates_ID
		{
			get { return mCandidates_ID; }
			set { mCandidates_ID = value; }
		}

		public string Candidates_Name
		{
			get { return mCandidates_Name; }
			set { mCandidates_Name = value; }
		}

		#endregion
		//------------------------------------------------
		public override void LoadData()
		{
			try
			{
				// On the first call this only creates the data object, with no candidate filter; a
				// later call with a non-empty candidate id sets that id and reloads. Any exception
				// is dropped, so a failed load shows no error.
				if (mHr_Candidates_Certification == null)
				{
					DataObject = new Hr_Candidates_Certification(this.GARRERIAMain);
					mHr_Candidates_Certification = (Hr_Candidates_Certification)this.DataObject;
				}
				else if (mCandidates_ID != string.Empty)
				{
					mHr_Candidates_Certification.Candidates_id = mCandidates_ID;
					mHr_Candidates_Certification.LoadData();
				}
			}
			catch (Exception)
			{

			}
		}

		public override void BindGrid()
		{
			this.grid.CreateGrid(this.DataObject.DataSet, this.DataObject.DataTable, this.DataObject.TableName);

			this.grid.SetNumberColumn(this.DataObject.GetFieldInfo("mrg_number"), 0);
			this.grid.SetTextColumn(this.DataObject.GetFieldInfo("type_of_certification"), false, false);
			// Each combo displays the name for the stored id, using a lookup table from the same
			// DataSet.
			this.grid.SetComboMultiColumn(this.DataObject.GetFieldInfo("certification_id"), this.DataObject.DataSet.Tables["hr_certification"], "certification_name", "certification_id", ComboComType.NameOnly, false);
			this.grid.SetTextColumn(this.DataObject.GetFieldInfo("certification_name_other"), false, false);
			this.grid.SetComboMultiColumn(this.DataObject.GetFieldInfo("csp_id"), this.DataObject.DataSet.Tables["hr_competency_skill"], "csp_name", "csp_id", ComboComType.NameOnly, false);
			this.grid.SetTextColumn(this.DataObject.GetFieldInfo("csp_name"), false, false);
			this.grid.SetDateColumn(this.DataObject.GetFieldInfo("issued_date"));
			this.grid.SetDateColumn(this.DataObject.GetFieldInfo("valid_date"));
			this.grid.SetDateColumn(this.DataObject.GetFieldInfo("expiry_date"));
			this.grid.SetTextColumn(this.DataObject.GetFieldInfo("rating"), false, false);
			this.grid.SetTextColumn(this.DataObject.GetFieldInfo("notes"), false, false);
			this.grid.SetTextColumn(this.DataObject.GetFieldInfo("aware_from"), false, false);
			this.grid.SetTextColumn(this.DataObject.GetFieldInfo("where_chanel"), false, false);
			this.grid.SetComboMultiColumn(this.DataObject.GetFieldInfo("chanel_id"), this.DataObject.DataSet.Tables["dm_info_chanel"], "chanel_name", "chanel_id", ComboComType.NameOnly, false);
			this.grid.SetNumberColumn(this.DataObject.GetFieldInfo("apply_status"), 0);
			this.grid.BindData();
		}

		public override void LoadLayout(GARRERIAMain ftsmain)
		{
			base.LoadLayout(ftsmain);
			((DevExpress.XtraGrid.Views.Base.ColumnView)this.grid.ViewGrid).Columns["mrg_number"].OptionsColumn.AllowEdit = false;
			((DevExpress.XtraGrid.Views.Base.ColumnView)this.grid.ViewGrid).Columns["type_of_certification"].OptionsColumn.AllowEdit = false;

			if (bTab == true)
			{
				this.ToolBar.CloseVisible = DevExpress.XtraBars.BarItemVisibility.Never;
				this.ToolBar.SaveCloseVisible = DevExpress.XtraBars.BarItemVisibility.Never;
				this.ToolBar.ComboboxVisible = DevExpress.XtraBars.BarItemVisibility.Never;
			}
			if (mCandidates_Name.Length > 0)
			{
				// Appends the name straight after the trimmed title with no separator:
				// "hr_certification" and "ABC" give "hr_certificationABC".
				this.Text = string.Concat(this.Text.Trim(), "", mCandidates_Name);
			}
		}

		#region Get Form Dictionary
		public override Type GetFrmDicList(string tablename)
		{
			return GARRERIA.ShareUI.Common.GetTypeDic.GetTypeList(tablename);
		}
		public override Type GetFrmDicEditDetail(string tablename)
		{
			return GetTypeHRMDic.GetTypeEditDetail(tablename);
		}
		#endregion
		//------------------------------------------------
		public override void UpdateRecord()
		{
			try
			{
				// Outside a tab the base save runs; in a tab, edits are ended, required grid cells
				// are checked, and then the data object saves itself. Only GARRERIAException is
				// handled here, so other exceptions propagate.
				if (!bTab)
				{
					base.UpdateRecord();
					return;
				}
				EndEdit();
				this.CheckGridRequire(this.grid);
				mHr_Candidates_Certification.UpdateData();
			}
			catch (GARRERIAException ex)
			{
				this.GARRERIAMain.ExceptionManager.ProcessException(ex);
			}
		}
		public void DeleteAllRecord()
		{
			// UpdateData follows DeleteAll directly, with no required-field check as in
			// UpdateRecord.
			mHr_Candidates_Certification.DeleteAll();
			mHr_Candidates_Certification.UpdateData();
		}
		public bool Check_Edit_HrMain()
		{
			// Runs first so that an edit still open in the grid can be counted by HasChanged.
			EndEdit();
			if (this.DataObject.HasChanged())
			{
				return true;
			}
			else
			{
				return false;
			}
		}
		//------------------------------------------------
		public override void CloseForm()
		{
			try
			{
				// The layout is saved and the customization destroyed after the base close, and
				// any exception goes to the exception manager rather than being thrown.
				base.CloseForm();
				this.SaveLayout(this.GARRERIAMain);
				this.DestroyCustomization();
			}
			catch (Exception ex)
			{
				this.GARRERIAMain.ExceptionManager.ProcessException(ex);
			}
		}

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

		// ---------- Designer -----------
		private void InitializeComponent()
		{
			((System.ComponentModel.ISupportInitialize)(this.groupGrid)).BeginInit();
			this.groupGrid.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.groupBox)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.groupTop)).BeginInit();
			this.SuspendLayout();
			// 
			// groupGrid
			// 
			this.groupGrid.Appearance.BackColor = System.Drawing.SystemColors.Control;
			this.groupGrid.Appearance.Options.UseBackColor = true;
			this.groupGrid.Location = new System.Drawing.Point(8, 82);
			this.groupGrid.Size = new System.Drawing.Size(691, 320);
			// 
			// groupBox
			// 
			this.groupBox.Location = new System.Drawing.Point(8, 40);
			this.groupBox.Size = new System.Drawing.Size(691, 40);
			// 
			// split
			// 
			this.split.Size = new System.Drawing.Size(693, 4);
			// 
			// groupTop
			// 
			this.groupTop.Size = new System.Drawing.Size(713, 37);
			// 
			// FrmHr_Candidates_Certification_EditList
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(717, 409);
			this.Name = "hr_certification";
			this.Text = "hr_certification";
			((System.ComponentModel.ISupportInitialize)(this.groupGrid)).EndInit();
			this.groupGrid.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.groupBox)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.groupTop)).EndInit();
			this.ResumeLayout(false);
		}
	}
}
