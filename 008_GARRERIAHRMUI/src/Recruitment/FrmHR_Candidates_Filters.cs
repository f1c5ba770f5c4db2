/*
 * Provides a candidate filter form for recruitment, built on FrmDataList. The full constructor
 * builds the controls and sets the table name from a StringTable entry. It then fills the check
 * lists and default ranges in SetControl, binds and configures the grid, and restores the saved
 * layout. LoadData creates the Hr_Candidates_Filters business object and keeps a typed reference
 * to it in candidateFilters. SetControl reads DataObject.DataSet, so DataObject must already be
 * set when the constructor calls it.
 */
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraGrid.Columns;
using System.ComponentModel;
using System.Windows.Forms;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Controls;
using GARRERIA.Base.Forms;
using GARRERIA.Base.Systems;
using GARRERIA.HRMBusiness.Recruitment;
using Resources;
using GARRERIA.ShareBusiness.HR;

namespace GARRERIA.HRMUI.Recruitment
{
	/// <summary>
	/// FrmHR_Candidates_Filters interface
	/// </summary>
	public partial class FrmHr_Candidates_Filters : FrmDataList // Inherited from class FrmDataList
	{
		/// <summary>
		/// Same instance as DataObject, cast to Hr_Candidates_Filters; LoadData assigns both
		/// together so they stay in step.
		/// </summary>
		private Hr_Candidates_Filters candidateFilters;
		private IContainer components;
        private GARRERIARadioButton radioSexAll;
        private GARRERIACheckListCom checkListResultStatus;
        private GARRERIACheckListCom checkListSex;
        private GARRERIAShadowPanel panelSex;
        private GARRERIARadioButton radioSexMale;
        private GARRERIARadioButton radioSexFemale;
        private GARRERIAShadowPanel panelAgeRange;
        private GARRERIARadioButton radioAgeAll;
        private GARRERIARadioButton radioAgeOne;
        private GARRERIAShadowPanel panelEducation;
        private GARRERIARadioButton radioEducationAll;
        private GARRERIARadioButton radioEducationOne;
        private GARRERIACheckListCom checkListSource;
        private GARRERIAShadowPanel panelSource;
        private GARRERIARadioButton radioSourceAll;
        private GARRERIARadioButton radioSourceOne;
        private GARRERIACheckListCom checkListCity;
        private GARRERIARadioButton radioCityAll;
        private GARRERIARadioButton radioCityOne;
        private GARRERIACheckListCom checkListStatus;
        private GARRERIAShadowPanel panelStatus;
        private GARRERIARadioButton radioStatusMatch;
        private GARRERIARadioButton radioStatusOther;
        private GARRERIACheckListCom checkListJobs;
        private GARRERIAShadowPanel panelJobs;
        private GARRERIARadioButton radioJobsAll;
        private GARRERIARadioButton radioJobsOne;
        private GARRERIACheckListCom checkListDepartments;
        private GARRERIAShadowPanel panelDepartments;
        private GARRERIARadioButton radioDepartmentsAll;
        private GARRERIAButton buttonSearch;
        private GARRERIAGroupBox groupBoxAge;
        private GARRERIAGroupBox groupBoxExperience;
        private GARRERIANumericCom numericAgeMax;
        private GARRERIANumericCom numericAgeMin;
        private GARRERIARadioButton radioExperienceAll;
        private GARRERIARadioButton radioExperienceOne;
        private GARRERIAGroupBox groupBoxSalary;
        private GARRERIANumericCom numericSalaryMin;
        private GARRERIANumericCom numericSalaryMax;
        private GARRERIARadioButton radioSalaryAll;
        private GARRERIARadioButton radioSalaryOne;
        private GARRERIANumericCom numericExperienceMax;
        private GARRERIANumericCom numericExperienceMin;
        /// <summary>
        /// Only builds the controls; no check lists, defaults, grid binding or layout are set up
        /// through this path.
        /// </summary>
        public FrmHr_Candidates_Filters()
        {
            InitializeComponent();
        }

        /// <summary>
        /// The base receives the same StringTable entry that is assigned to TableName below, and
        /// LoadLayout runs last, after the grid has been bound and configured.
        /// </summary>
        public FrmHr_Candidates_Filters(GARRERIAMain ftsmain) : base(ftsmain, StringTable.Get(986008))
        {
          InitializeComponent();
        
            base.TableName = StringTable.Get(986008);
            SetControl();
        
        BindGrid();
            ConfigGrid();
            base.LoadLayout();
        }

        /// <summary>
        /// Mode is cast to int and compared with a configured constant. On a match the business
        /// object is built over the form's existing DataSet and the method returns early; otherwise
        /// it is built from GARRERIAMain alone.
        /// </summary>
        public override void LoadData()
        {
            if ((int)Mode == IntConstants.Get(386196))
            {
                DataObject = new Hr_Candidates_Filters(GARRERIAMain, DataSet);
                candidateFilters = (Hr_Candidates_Filters)DataObject;
                return;
            }
            DataObject = new Hr_Candidates_Filters(GARRERIAMain);
            candidateFilters = (Hr_Candidates_Filters)DataObject;

        }

        /// <summary>
        /// Fills each check list from a data source plus StringTable keys, then seeds the numeric
        /// ranges and radio states from IntConstants values.
        /// </summary>
        public void SetControl()
        {
			// The department, status, jobs, source and city lists all read DataObject.DataSet, so
			// DataObject must not be null here.
			checkListDepartments.Set(GARRERIAMain, DataObject.DataSet,StringTable.Get(136706));
			checkListStatus.Set(GARRERIAMain, DataObject.DataSet,StringTable.Get(3670));
			checkListJobs.Set(GARRERIAMain, DataObject.DataSet,StringTable.Get(143891),StringTable.Get(982445),StringTable.Get(982478));
			checkListSource.Set(GARRERIAMain, DataObject.DataSet,StringTable.Get(136349));
			// The sex and result status lists take their items from their own lookup calls
			// instead, each with the same pair of StringTable entries.
			checkListSex.Set(GARRERIAMain, Hr_Employee_Sex.GetEmployeeSexListbyObject(GARRERIAMain),StringTable.Get(3753),StringTable.Get(81514));
			checkListResultStatus.Set(GARRERIAMain, Hr_Candidates_Rec_Status.GetResultStatusbyObjectInfo(GARRERIAMain),StringTable.Get(3753),StringTable.Get(81514));
			checkListCity.Set(GARRERIAMain, DataObject.DataSet,StringTable.Get(138498),StringTable.Get(981943),StringTable.Get(981984));
			// Starting lower and upper bounds for salary, experience and age are written straight
			// into the numeric editors.
			numericSalaryMin.NumericTextBox.EditValue = IntConstants.Get(386200);
			numericSalaryMax.NumericTextBox.EditValue = IntConstants.Get(386204);
			numericExperienceMin.NumericTextBox.EditValue = IntConstants.Get(386208);
			numericAgeMin.NumericTextBox.EditValue = IntConstants.Get(386212);
			numericExperienceMax.NumericTextBox.EditValue = IntConstants.Get(386216);
			numericAgeMax.NumericTextBox.EditValue = IntConstants.Get(386220);

            // Each IntConstants value becomes a flag by testing for nonzero: a value of 2 gives
            // true and 0 gives false.
            radioSexAll.Enabled = IntConstants.Get(386224) != 0;
            radioDepartmentsAll.Enabled = IntConstants.Get(386228) != 0;
            radioSexAll.Checked = IntConstants.Get(386232) != 0;
            radioSalaryOne.Checked = IntConstants.Get(386236) != 0;
            radioEducationOne.Checked = IntConstants.Get(386240) != 0;
            radioSourceOne.Checked = IntConstants.Get(386244) != 0;
            radioCityOne.Checked = IntConstants.Get(386248) != 0;
            radioAgeOne.Checked = IntConstants.Get(386252) != 0;
            radioExperienceOne.Checked = IntConstants.Get(386256) != 0;
            radioSexFemale.Checked = IntConstants.Get(386260) != 0;
            radioJobsOne.Checked = IntConstants.Get(386264) != 0;
            // radioStatusMatch receives no value here, and radioDepartmentsAll is only enabled,
            // never checked.
            radioStatusOther.Checked = IntConstants.Get(386268) != 0;
        }
	}
}
