/*
 * Builds the edit form for one recruitment candidate record on top of the shared data-edit base
 * form. Each of the three constructors stores the new-or-existing flag and the id, then runs the
 * same sequence: lay out the form, bind and set the controls, and either start a new record or
 * load the existing one by id. LoadData lazily creates the candidate business object, which serves
 * both as the base form's DataObject and as mHr_Candidates_Info. Toolbar buttons are shown, hidden
 * or enabled from values looked up in IntConstants, chosen by whether the form is hosted as a tab
 * and, when opened from a list, by the candidate's recruitment status.
 */
using System;
using System.Data;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraTreeList.Columns;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Views.BandedGrid;
using DevExpress.XtraGrid;
using DevExpress.XtraPrinting;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid.Views.Card;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Controls;
using GARRERIA.Base.Forms;
using GARRERIA.Base.Utilities;
using GARRERIA.Base.Classes;
using GARRERIA.HRMBusiness.Recruitment;
using DevExpress.XtraBars;
using DevExpress.Diagram.Core.Layout.Native;
using Resources;

namespace GARRERIA.HRMUI.Recruitment
{
	public partial class FrmHr_Candidates_Info_EditDetail : GARRERIA.Base.Forms.FrmDataEditDetail
	{
		private bool isInitialized = false;
		/// <summary>
		/// Set only by the tab constructor; the other two constructors leave it false, so the
		/// LoadLayout(ftsmain) override takes its else branch for them.
		/// </summary>
		private bool isTab = false;
		/// <summary>
		/// Candidate id as text, exposed through Candidates_Id; LoadData and the image object read
		/// it, so if they run before it is set they get the empty string.
		/// </summary>
		private string candidatesId = string.Empty;
		/// <summary>Hr_Candidates_Info business object.</summary>
		public GARRERIA.HRMBusiness.Recruitment.Hr_Candidates_Info mHr_Candidates_Info = null;
		/// <summary>Hr_Candidates_Images business object.</summary>
		public GARRERIA.HRMBusiness.Recruitment.Hr_Candidates_Images mHr_Candidates_Images = null;

		private System.ComponentModel.IContainer components;
		private GARRERIA.Base.Controls.GARRERIAShadowPanel shadowPanel;
		private GARRERIA.Base.Controls.GARRERIAGroupBox basicInfoGroup;
		private GARRERIA.Base.Controls.GARRERIATextCom candidateLookup3;
		private GARRERIA.Base.Controls.GARRERIATextCom nameTextBox;
		private GARRERIA.Base.Controls.GARRERIADateCom dateField1;
		private GARRERIA.Base.Controls.GARRERIAComboCom comboField1;
		private GARRERIA.Base.Controls.GARRERIATextCom textField3;
		private GARRERIA.Base.Controls.GARRERIADateCom dateField2;
		private GARRERIA.Base.Controls.GARRERIATextCom textField4;
		private GARRERIA.Base.Controls.GARRERIAComboCom comboField2;
		private GARRERIA.Base.Controls.GARRERIAComboCom comboField3;
		private GARRERIA.Base.Controls.GARRERIAComboCom comboField4;
		private GARRERIA.Base.Controls.GARRERIAComboCom comboField5;
		private GARRERIA.Base.Controls.GARRERIAComboCom comboField6;
		private GARRERIA.Base.Controls.GARRERIAComboCom comboField7;
		private GARRERIA.Base.Controls.GARRERIATextCom textField5;
		private GARRERIA.Base.Controls.GARRERIAComboCom comboField8;
		private GARRERIA.Base.Controls.GARRERIADateCom dateField3;
		private GARRERIA.Base.Controls.GARRERIATextCom textField6;
		private GARRERIA.Base.Controls.GARRERIANumericCom numericField1;
		private GARRERIA.Base.Controls.GARRERIATextCom textField7;
		private GARRERIA.Base.Controls.GARRERIAGroupBox contactGroup;
		private GARRERIA.Base.Controls.GARRERIATextCom textField8;
		private GARRERIA.Base.Controls.GARRERIATextCom textField9;
		private GARRERIA.Base.Controls.GARRERIATextCom textField10;
		private GARRERIA.Base.Controls.GARRERIAButton buttonField1;
		private GARRERIA.Base.Controls.GARRERIAGroupBox otherInfoGroup;
		private GARRERIA.Base.Controls.GARRERIAGroupBox imageGroup;
		private GARRERIA.Base.Controls.GARRERIATextCom textField11;
		private GARRERIA.Base.Controls.GARRERIADateCom dateField4;
		private GARRERIA.Base.Controls.GARRERIACheckCom checkField1;
		private GARRERIA.Base.Controls.GARRERIALabel labelField1;
		private GARRERIA.Base.Controls.GARRERIALabel labelField2;
		private GARRERIA.Base.Controls.GARRERIAMemoCom memoField1;
		private GARRERIA.Base.Controls.GARRERIAMemoCom memoField2;
		private GARRERIA.Base.Controls.GARRERIAMemoCom memoField3;
		private GARRERIA.Base.Controls.GARRERIANumericCom numericField2;
		private GARRERIA.Base.Controls.GARRERIANumericCom numericField3;
		private GARRERIA.Base.Controls.GARRERIANumericCom numericField4;
		private GARRERIA.Base.Controls.GARRERIATextCom textField12;
		private GARRERIA.Base.Controls.GARRERIAComboCom comboField9;
		private GARRERIA.Base.Controls.GARRERIATextCom textField13;
		private GARRERIA.Base.Controls.GARRERIATextCom textField14;
		private GARRERIA.Base.Controls.GARRERIADateCom dateField5;
		private GARRERIA.Base.Controls.GARRERIATextCom textField15;
		private GARRERIA.Base.Controls.GARRERIATextCom textField16;
		private GARRERIA.Base.Controls.GARRERIAComboCom comboField10;
		private GARRERIA.Base.Controls.GARRERIAComboCom comboField11;
		/// <summary>
		/// Photo control, bound to the candidate image data only by the tab constructor and only
		/// for an existing candidate.
		/// </summary>
		private GARRERIA.Base.Controls.GARRERIAPictureEdit photoEdit;
		private GARRERIA.Base.Controls.GARRERIANumericCom numericField5;
		private GARRERIA.Base.Controls.GARRERIAButton buttonField2;
		private GARRERIA.Base.Controls.GARRERIAButton buttonField3;
		private GARRERIA.Base.Controls.GARRERIAButton buttonField4;
		private GARRERIA.Base.Controls.GARRERIAButton buttonField5;
		private GARRERIA.Base.Controls.GARRERIAComboCom comboField12;
		private GARRERIA.Base.Controls.GARRERIAComboCom comboField13;
		private GARRERIA.Base.Controls.GARRERIAComboCom comboField14;
		private GARRERIA.Base.Controls.GARRERIALookUpEdit candidateLookup;
		private GARRERIA.Base.Controls.GARRERIALabel labelField3;
		private GARRERIA.Base.Controls.GARRERIALabel labelField4;
		private GARRERIA.Base.Controls.GARRERIAComboCom comboField15;
		private GARRERIA.Base.Controls.GARRERIAComboCom comboField16;
		private GARRERIA.Base.Controls.GARRERIAComboCom comboField17;
		private GARRERIA.Base.Controls.GARRERIALookUpEdit candidateLookup2;
		private GARRERIA.Base.Controls.GARRERIATextCom textField17;
		private GARRERIA.Base.Controls.GARRERIATextCom textField18;

		/// <summary>Candidate id.</summary>
		public string Candidates_Id
		{
			get { return candidatesId; }
			set { candidatesId = value; }
		}

		/// <summary>
		/// Builds the controls only; no id, flags, parent or data are set.
		/// </summary>
		public FrmHr_Candidates_Info_EditDetail()
			: base()
		{
			InitializeComponent();
		}

		/// <summary>
		/// Opened from a list form, which becomes FrmParent; the id is kept both as IdValue and,
		/// converted to text through StringCaster, as candidatesId.
		/// </summary>
		public FrmHr_Candidates_Info_EditDetail(GARRERIA.Base.Systems.GARRERIAMain ftsmain, GARRERIA.Base.Forms.FrmDataList frm, bool isnew, bool SaveandClose, object id, string condition)
			: base(ftsmain, SaveandClose, condition)
		{
			candidatesId = string.Empty;
			FlagNew = isnew;
			FrmParent = (GARRERIA.Base.Forms.GARRERIAForm)frm;
			IdValue = id;
			candidatesId = StringCaster.Cast(id);

			// The id and flags are stored before InitializeComponent, and layout, binding and
			// control setup all run before any record is created or loaded, so the loaded values
			// reach already bound controls.
			InitializeComponent();

			LoadLayout();
			LayoutItems();

			BinControls();
			SetControls();

			if (FlagNew)
				NewRecord();
			else
			{
				DataObject.LoadDataByID(IdValue);
				// The candidate's recruitment status sets the toolbar. A candidate not in
				// recruitment has Delete enabled only if a looked-up value is non-zero. For an
				// employee, Delete, Save New, Save Close, Copy and New take their visibility from
				// looked-up values. Any other status leaves the toolbar as the layout set it.
				if (Hr_Candidates_Info.CheckCandidatesStatus(GARRERIAMain, IdValue.ToString().Trim()) == Hr_Candidates_Rec_Status.Not_Join_Recruitment)
					toolbar.DeleteEnable = IntConstants.Get(391700) != 0;
				else if (Hr_Candidates_Info.CheckCandidatesStatus(GARRERIAMain, IdValue.ToString().Trim()) == Hr_Candidates_Rec_Status.Is_Employee)
				{
					toolbar.DeleteVisible = (BarItemVisibility)IntConstants.Get(391704);
					toolbar.SaveNewVisible = (BarItemVisibility)IntConstants.Get(391708);
					toolbar.SaveCloseVisible = (BarItemVisibility)IntConstants.Get(391712);
					toolbar.CopyVisible = (BarItemVisibility)IntConstants.Get(391716);
					toolbar.NewVisible = (BarItemVisibility)IntConstants.Get(391720);
				}
			}

		}

        /// <summary>
        /// Opened without a parent list, so FrmParent is not set here.
        /// </summary>
        public FrmHr_Candidates_Info_EditDetail(GARRERIA.Base.Systems.GARRERIAMain ftsmain, bool isnew, bool SaveandClose, object id, string condition)
            : base(ftsmain, SaveandClose, condition)
        {
            FlagNew = isnew;
            IdValue = id;
			candidatesId = StringCaster.Cast(id);

            InitializeComponent();

			LoadLayout();
			// Save Close visibility is set from a looked-up value right after LoadLayout, before
			// the layout of the items.
			toolbar.SaveCloseVisible = (BarItemVisibility)IntConstants.Get(391724);

            LayoutItems();

            BinControls();
            SetControls();

			// Unlike the list constructor, no status check is made here, so the toolbar keeps the
			// layout's settings for every candidate.
			if (FlagNew)
				NewRecord();
			else
				DataObject.LoadDataByID(IdValue);
        }

		/// <summary>
		/// Hosts the form as a tab; the base receives a flag that is true when a looked-up integer
		/// is non-zero, and the id is taken directly as a string.
		/// </summary>
		public FrmHr_Candidates_Info_EditDetail(GARRERIA.Base.Systems.GARRERIAMain ftsmain, string id, bool isnew, bool is_Tab)
			: base(ftsmain, IntConstants.Get(391728) != 0)
		{
			InitializeComponent();
			// isTab is assigned before LoadLayout runs, so any layout step that reads it, such as
			// the LoadLayout(ftsmain) override, sees the tab flag.
			isTab = is_Tab;
			IdValue = id;
			FlagNew = isnew;
			this.candidatesId = id;

			LoadLayout();
			LayoutItems();

			BinControls();
			SetControls();

			if (FlagNew)
				NewRecord();
			else
			{
				// Any GARRERIAException from loading the candidate or the photo is shown to the
				// user and the form stays open, with the photo left unbound if the failure came
				// before the binding.
				try
				{
					DataObject.LoadDataByID(IdValue);
					// The image object is created for the candidate id if none exists; if one is
					// already held, its id is switched and its data reloaded instead of creating a
					// second one.
					if (mHr_Candidates_Images == null)
						mHr_Candidates_Images = new Hr_Candidates_Images(GARRERIAMain, Candidates_Id);
					else
					{
						mHr_Candidates_Images.Candidates_ID = Candidates_Id;
						mHr_Candidates_Images.LoadData();
					}
					// Binds a photo control property, named by a StringTable entry, to a member
					// path made of the image table name plus another StringTable entry, so the
					// picture follows the loaded image row.
					this.photoEdit.DataBindings.Add(StringTable.Get(535), mHr_Candidates_Images.DataSet, mHr_Candidates_Images.TableName + StringTable.Get(989277));
				}
				catch (GARRERIA.Base.Systems.GARRERIAException fex)
				{
					string s = GARRERIAMain.ExceptionManager.ShowException(fex);
				}
			}
		}
		/// <summary>Load layout.</summary>
		public override void LoadLayout(GARRERIA.Base.Systems.GARRERIAMain ftsmain)
		{
			// The base layout runs first, then the values below overwrite its toolbar settings.
			base.LoadLayout(ftsmain);

			// In a tab, nine toolbar items, including Edit, New, Go, Delete and Copy, take
			// tab-specific values. Otherwise only Save New, Print, Save and Close are set, and the
			// rest keep the base layout's state.
			if (isTab)
			{
				toolbar.SaveNewVisible = (BarItemVisibility)IntConstants.Get(388752);
				toolbar.PrintVisible = (BarItemVisibility)IntConstants.Get(388756);
				toolbar.SaveVisible = (BarItemVisibility)IntConstants.Get(388760);
				toolbar.CloseVisible = (BarItemVisibility)IntConstants.Get(388764);
				toolbar.EditVisible = (BarItemVisibility)IntConstants.Get(388768);
				toolbar.NewVisible = (BarItemVisibility)IntConstants.Get(388772);
				toolbar.GoItemVisible = (BarItemVisibility)IntConstants.Get(388776);
				toolbar.DeleteVisible = (BarItemVisibility)IntConstants.Get(388780);
				toolbar.CopyVisible = (BarItemVisibility)IntConstants.Get(388784);
			}
			else
			{
				toolbar.SaveNewVisible = (BarItemVisibility)IntConstants.Get(388788);
				toolbar.PrintVisible = (BarItemVisibility)IntConstants.Get(388792);
				toolbar.SaveVisible = (BarItemVisibility)IntConstants.Get(388796);
				toolbar.CloseVisible = (BarItemVisibility)IntConstants.Get(388800);
			}
		}
		/// <summary>Load data.</summary>
		public override void LoadData()
		{
			// Creates the candidate object only on the first call, using Candidates_Id. Later
			// calls leave it alone, so a changed id does not rebuild it here. DataObject and
			// mHr_Candidates_Info then refer to the same object, and a change made through either
			// is seen through the other.
			if (mHr_Candidates_Info == null)
			{
				DataObject = new GARRERIA.HRMBusiness.Recruitment.Hr_Candidates_Info(GARRERIAMain, Candidates_Id);
				mHr_Candidates_Info = (GARRERIA.HRMBusiness.Recruitment.Hr_Candidates_Info)DataObject;
			}
		}
	}
}
