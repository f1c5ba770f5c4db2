/*
 * Shows and edits the education records of one recruitment candidate in a grid, on top of the
 * FrmDataEditList base form. The constructors store the candidate id, name and tab mode, then run
 * LoadData, ConfigGrid and LoadLayout. LoadData creates the Hr_Candidates_Education business
 * object as DataObject on its first call, and reloads it for the candidate on later calls.
 * BindGrid maps the object's fields to grid columns, filling combo columns from lookup tables in
 * the same DataSet. In tab mode, UpdateRecord saves through the business object directly;
 * otherwise it defers to the base form.
 */
using DevExpress.XtraBars;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Controls;
using GARRERIA.Base.Forms;
using GARRERIA.Base.Systems;
using GARRERIA.HRMBusiness.Recruitment;
using GARRERIA.HRMUI.Systems;
using Resources;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace GARRERIA.HRMUI.Recruitment
{
	public class FrmHr_Candidates_Education_EditList : FrmDataEditList
	{
		/// <summary>
		/// Once LoadData creates the object, this field and DataObject refer to the same instance.
		/// The candidate reload and the tab-mode save go through this typed field.
		/// </summary>
		public GARRERIA.HRMBusiness.Recruitment.Hr_Candidates_Education mHr_Candidates_Education;

		private IContainer components = null;

		private string _Candidates_ID = string.Empty;

		private string _Candidates_Name = string.Empty;

		/// <summary>
		/// Only the four-argument constructor sets this. When it is true, LoadLayout adjusts the
		/// Close and Save-Close toolbar items, and UpdateRecord saves directly instead of calling
		/// the base save.
		/// </summary>
		private bool _IS_Tab;

		public string Candidates_ID
		{
			get
			{
				return this._Candidates_ID;
			}
			set
			{
				this._Candidates_ID = value;
			}
		}

		public string Candidates_Name
		{
			get
			{
				return this._Candidates_Name;
			}
			set
			{
				this._Candidates_Name = value;
			}
		}

		public FrmHr_Candidates_Education_EditList()
		{
			this.InitializeComponent();
		}

		/// <summary>
		/// No candidate is set, and this constructor does not call LoadData itself. It only sets
		/// the footer flag and then configures the grid and layout.
		/// </summary>
		public FrmHr_Candidates_Education_EditList(GARRERIAMain ftsmain) : base(ftsmain)
		{
			this._Candidates_ID = string.Empty;
			this._Candidates_Name = string.Empty;
			this.InitializeComponent();
			this.ShowTextFooter = (IntConstants.ReadInt(385676) != 0);
			this.ConfigGrid();
			this.LoadLayout();
		}

		/// <summary>
		/// The fields are assigned before LoadData and LoadLayout run because both read them.
		/// LoadData runs before ConfigGrid, so DataObject already exists when the grid is
		/// configured.
		/// </summary>
		public FrmHr_Candidates_Education_EditList(GARRERIAMain ftsmain, string candidates_id, string candidatename, bool is_Tab) : base(ftsmain)
		{
			this._Candidates_ID = string.Empty;
			this._Candidates_Name = string.Empty;
			this._Candidates_ID = candidates_id;
			this._Candidates_Name = candidatename;
			this._IS_Tab = is_Tab;
			this.InitializeComponent();
			this.ShowTextFooter = (IntConstants.ReadInt(385680) != 0);
			this.ShowGroupPanel = (IntConstants.ReadInt(385684) != 0);
			this.LoadData();
			this.ConfigGrid();
			this.LoadLayout();
		}

		public override void LoadData()
		{
			try
			{
				// The first call only creates the business object and loads no rows. For example,
				// with id "C01", the first call creates the object, and a second call sets
				// Candidates_id to "C01" and loads.
				bool isEducationMissing = this.mHr_Candidates_Education == null;
				if (isEducationMissing)
				{
					this.DataObject = new GARRERIA.HRMBusiness.Recruitment.Hr_Candidates_Education(this.GARRERIAMain);
					this.mHr_Candidates_Education = (GARRERIA.HRMBusiness.Recruitment.Hr_Candidates_Education)this.DataObject;
				}
				else
				{
					// With an empty id the load is skipped, and the object keeps whatever rows it
					// already holds.
					bool hasCandidateId = this._Candidates_ID != string.Empty;
					if (hasCandidateId)
					{
						this.mHr_Candidates_Education.Candidates_id = this._Candidates_ID;
						this.mHr_Candidates_Education.LoadData();
					}
				}
			}
			catch (Exception ex)
			{
				throw ex;
			}
		}

		public override void BindGrid()
		{
			// CreateGrid must come first, so that the column setters below act on the created
			// grid. BindData comes last, after every column is configured.
			this.grid.CreateGrid(this.DataObject.DataSet, this.DataObject.DataTable, this.DataObject.TableName);
			this.grid.SetNumberColumn(this.DataObject.GetFieldInfo("Candidates_id"), IntConstants.ReadInt(385428));
			this.grid.SetTextColumn(this.DataObject.GetFieldInfo("Lang_Code"), IntConstants.ReadInt(385432) != 0, IntConstants.ReadInt(385436) != 0);
			// Each combo column takes its list from a lookup table in the DataObject's DataSet,
			// followed by the display column and the value column. If the table name is not in the
			// DataSet, the DataTableCollection indexer returns null.
			this.grid.SetComboMultiColumn(this.DataObject.GetFieldInfo("Education_Type"), this.DataObject.DataSet.Tables["dmHr_Education_Type"], "Education_Type_Name", "Education_Type", (ComboComType)IntConstants.ReadInt(385440), IntConstants.ReadInt(385444) != 0);
			this.grid.SetTextColumn(this.DataObject.GetFieldInfo("Education_Name"), IntConstants.ReadInt(385448) != 0, IntConstants.ReadInt(385452) != 0);
			this.grid.SetTextColumn(this.DataObject.GetFieldInfo("School"), IntConstants.ReadInt(385456) != 0, IntConstants.ReadInt(385460) != 0);
			this.grid.SetComboMultiColumn(this.DataObject.GetFieldInfo(StringTable.Get(981893)), this.DataObject.DataSet.Tables["dmHrCountry"], "Country", "Country_Code", (ComboComType)IntConstants.ReadInt(385464), IntConstants.ReadInt(385468) != 0);
			this.grid.SetNumberColumn(this.DataObject.GetFieldInfo("GPA"), IntConstants.ReadInt(385472));
			this.grid.SetNumberColumn(this.DataObject.GetFieldInfo("GPA_Transcript"), IntConstants.ReadInt(385476));
			this.grid.SetNumberColumn(this.DataObject.GetFieldInfo("GPA_Transcript_O"), IntConstants.ReadInt(385480));
			this.grid.SetTextColumn(this.DataObject.GetFieldInfo("Honors_Awards"), IntConstants.ReadInt(385484) != 0, IntConstants.ReadInt(385488) != 0);
			this.grid.SetComboMultiColumn(this.DataObject.GetFieldInfo("Honors_Awards_Type_ID"), this.DataObject.DataSet.Tables["dmHr_Honors_Awards_Type"], "Honors_Awards_Type_Name", "Honors_Awards_Type_ID", (ComboComType)IntConstants.ReadInt(385492), IntConstants.ReadInt(385496) != 0);
			// The date columns pass two empty strings for their extra arguments.
			this.grid.SetDateColumn(this.DataObject.GetFieldInfo("From_Date"), "", "");
			this.grid.SetDateColumn(this.DataObject.GetFieldInfo("End_Date"), "", "");
			this.grid.SetComboMultiColumn(this.DataObject.GetFieldInfo("Education_Major_Type"), this.DataObject.DataSet.Tables["dmHr_Education_Major_Type"], "Education_Major_Type_Name", StringTable.Get(982097), (ComboComType)IntConstants.ReadInt(385500), IntConstants.ReadInt(385504) != 0);
			this.grid.SetComboMultiColumn(this.DataObject.GetFieldInfo("Education_Majors"), this.DataObject.DataSet.Tables["dmHrEducationMajors"], "Education_Majors_Name", StringTable.Get(982208), (ComboComType)IntConstants.ReadInt(385508), IntConstants.ReadInt(385512) != 0);
			this.grid.SetDateColumn(this.DataObject.GetFieldInfo("Graduation_Date"), "", "");
			this.grid.SetTextColumn(this.DataObject.GetFieldInfo("GPA_Type"), IntConstants.ReadInt(385516) != 0, IntConstants.ReadInt(385520) != 0);
			this.grid.SetDateColumn(this.DataObject.GetFieldInfo("GPA_Date"), "", "");
			this.grid.SetTextColumn(this.DataObject.GetFieldInfo(StringTable.Get(982340)), IntConstants.ReadInt(385524) != 0, IntConstants.ReadInt(385528) != 0);
			this.grid.SetTextColumn(this.DataObject.GetFieldInfo(StringTable.Get(10931)), IntConstants.ReadInt(385532) != 0, IntConstants.ReadInt(385536) != 0);
			this.grid.SetComboMultiColumn(this.DataObject.GetFieldInfo(StringTable.Get(982367)), this.DataObject.DataSet.Tables[StringTable.Get(143854)], StringTable.Get(982404), StringTable.Get(982367), (ComboComType)IntConstants.ReadInt(385540), IntConstants.ReadInt(385544) != 0);
			this.grid.SetComboMultiColumn(this.DataObject.GetFieldInfo(StringTable.Get(982445)), this.DataObject.DataSet.Tables[StringTable.Get(143891)], StringTable.Get(982478), StringTable.Get(982445), (ComboComType)IntConstants.ReadInt(385548), IntConstants.ReadInt(385552) != 0);
			this.grid.BindData();
		}

		public override void LoadLayout(GARRERIAMain ftsmain)
		{
			base.LoadLayout(ftsmain);
			// These run after base.LoadLayout, so the configured edit flags for Candidates_id and
			// Lang_Code override whatever the restored layout set.
			this.grid.ViewGrid.Columns["Candidates_id"].OptionsColumn.AllowEdit = (IntConstants.ReadInt(385556) != 0);
			this.grid.ViewGrid.Columns["Lang_Code"].OptionsColumn.AllowEdit = (IntConstants.ReadInt(385560) != 0);
			bool isTab = this._IS_Tab;
			if (isTab)
			{
				this.ToolBar.CloseVisible = (BarItemVisibility)IntConstants.ReadInt(385564);
				this.ToolBar.SaveCloseVisible = (BarItemVisibility)IntConstants.ReadInt(385568);
			}
			// The name is appended only when its length is above the configured threshold. For
			// example, a title of "Education " with the name "An" becomes "Education: An".
			bool isNameLong = this._Candidates_Name.Length > IntConstants.ReadInt(385572);
			if (isNameLong)
			{
				this.Text = this.Text.Trim() + ": " + this._Candidates_Name;
			}
		}

		/// <summary>
		/// Lookup list forms are resolved by table name through the shared dictionary mapping.
		/// Edit-detail forms use the HRM mapping below.
		/// </summary>
		public override Type GetFrmDicList(string tablename)
		{
			return GARRERIA.ShareUI.Common.GetTypeDic.GetTypeList(tablename);
		}

		public override Type GetFrmDicEditDetail(string tablename)
		{
			return GetTypeHRMDic.GetTypeEditDetail(tablename);
		}

		public override void UpdateRecord()
		{
			try
			{
				// EndEdit commits any pending cell edit first, so that the required-cell check and
				// UpdateData see it. Any exception goes to the exception manager and is not passed
				// to the caller.
				bool isTab = this._IS_Tab;
				if (isTab)
				{
					this.EndEdit();
					this.CheckGridRequire(this.grid);
					this.mHr_Candidates_Education.UpdateData();
				}
				else
				{
					base.UpdateRecord();
				}
			}
			catch (Exception ex)
			{
				this.GARRERIAMain.ExceptionManager.ProcessException(ex);
			}
		}

		/// <summary>
		/// Returns one of two configured flags, chosen by whether DataObject has pending changes.
		/// EndEdit runs first so that an edit still open in a cell counts as a change.
		/// </summary>
		public bool Check_Edit_HrMain()
		{
			this.EndEdit();
			bool hasChanged = this.DataObject.HasChanged();
			bool result;
			if (hasChanged)
			{
				result = (IntConstants.ReadInt(385588) != 0);
			}
			else
			{
				result = (IntConstants.ReadInt(385592) != 0);
			}
			return result;
		}

		/// <summary>
		/// The base close runs first, then the grid layout is saved and the customization is
		/// destroyed. A failure in any step goes to the exception manager.
		/// </summary>
		public override void CloseForm()
		{
			try
			{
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
			// The components container is disposed only on an explicit dispose and only if it was
			// created.
			bool disposeComponents = disposing && this.components != null;
			if (disposeComponents)
			{
				this.components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Each BeginInit and SuspendLayout here is matched by an EndInit and ResumeLayout at the
		/// end. The positions, sizes and scale values come from configured constants.
		/// </summary>
		private void InitializeComponent()
		{
			((ISupportInitialize)this.groupGrid).BeginInit();
			this.groupGrid.SuspendLayout();
			((ISupportInitialize)this.groupBox).BeginInit();
			((ISupportInitialize)this.groupTop).BeginInit();
			base.SuspendLayout();
			this.groupGrid.Appearance.BackColor = SystemColors.Control;
			this.groupGrid.Appearance.Options.UseBackColor = (IntConstants.ReadInt(385596) != 0);
			this.groupGrid.Location = new Point(IntConstants.ReadInt(385600), IntConstants.ReadInt(385604));
			this.groupGrid.Size = new Size(IntConstants.ReadInt(385608), IntConstants.ReadInt(385612));
			this.groupBox.Location = new Point(IntConstants.ReadInt(385616), IntConstants.ReadInt(385620));
			this.groupBox.Size = new Size(IntConstants.ReadInt(385624), IntConstants.ReadInt(385628));
			this.split.Size = new Size(IntConstants.ReadInt(385632), IntConstants.ReadInt(385636));
			this.groupTop.Size = new Size(IntConstants.ReadInt(385640), IntConstants.ReadInt(385644));
			base.AutoScaleDimensions = new SizeF(IntConstants.ReadFloat(385648), IntConstants.ReadFloat(385652));
			base.AutoScaleMode = (AutoScaleMode)IntConstants.ReadInt(385656);
			base.ClientSize = new Size(IntConstants.ReadInt(385660), IntConstants.ReadInt(385664));
			base.Name = "FrmHr_Candidates_Education";
			this.Text = "FrmHr_Candidates_Education";
			((ISupportInitialize)this.groupGrid).EndInit();
			this.groupGrid.ResumeLayout(IntConstants.ReadInt(385668) != 0);
			((ISupportInitialize)this.groupBox).EndInit();
			((ISupportInitialize)this.groupTop).EndInit();
			base.ResumeLayout(IntConstants.ReadInt(385672) != 0);
		}
	}
}
