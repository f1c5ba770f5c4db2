/*
 * A Windows form for viewing and editing the details of a recruitment request record, laid out
 * with DevExpress layout items. Its constructors take the main window and either a transaction id,
 * a transaction id with a primary key, or an existing manager object. Each one builds the controls
 * and then runs a fixed setup sequence: bind the header controls, bind the grid, load the context
 * menu, configure the grid, set up the controls and load the layout. It then opens a new record,
 * loads an existing one, or shows the record already held by the supplied manager.
 */
using GARRERIA.Base.Services;
using GARRERIA.Base.Systems;

using GARRERIA.Tools;
using GARRERIA.ReportBase;
using GARRERIA.Base.Controls;
using GARRERIA.Base.Forms;
using GARRERIA.Base.Classes;
using GARRERIA.HRMBusiness.Recruitment;
using GARRERIA.ShareUI;
using DevExpress.XtraLayout;
using Resources;
using GARRERIATextBox = GARRERIA.Base.Controls.GARRERIATextBox;

namespace GARRERIA.HRMUI.Recruitment
{
	public partial class FrmHr_Recruitment_Request_New_EditDetail : FrmBase2_Layout
	{
		#region Members

		/// <summary>
		/// Typed reference to the manager that holds the record data. The manager-based constructor
		/// assigns it by casting the supplied `ObjectManager`.
		/// </summary>
		public Hr_Recruitment_Request_New_Manager mHr_Recruitment_Request_New_Manager;

		/// <summary>
		/// Set from `IntConstants` in every constructor: true when the looked-up value is nonzero.
		/// The primary-key constructor sets it a second time after the record loads, so the later
		/// lookup is the one that stays.
		/// </summary>
		private bool isFeatureEnabled;

		private System.ComponentModel.IContainer components;
		private GARRERIATextBox headerTextBox;
		private LayoutControlItem headerLayoutItem;
		private GARRERIADateEdit dateEdit1;
		private GARRERIADateEdit dateEdit2;
		private GARRERIADateEdit dateEdit3;
		private GARRERIADateEdit dateEdit4;
		private GARRERIADateEdit dateEdit5;
		private GARRERIACheckCom checkCombo1;
		private GARRERIACheckCom checkCombo2;
		private GARRERIACheckCom checkCombo3;
		private GARRERIACheckCom checkCombo4;
		private GARRERIACheckCom checkCombo5;
		private GARRERIANumericTextBox numericTextBox1;
		private GARRERIANumericTextBox numericTextBox2;
		private GARRERIANumericTextBox numericTextBox3;
		private GARRERIANumericTextBox numericTextBox4;
		private GARRERIANumericTextBox numericTextBox5;
		private GARRERIATextBox textBox1;
		private GARRERIATextBox textBox2;
		private GARRERIATextBox textBox3;
		private GARRERIATextBox textBox4;
		private GARRERIATextBox textBox5;
		private GARRERIATextBox textBox6;
		private GARRERIATextBox textBox7;
		private GARRERIATextBox textBox8;
		private GARRERIATextBox textBox9;
		private GARRERIATextBox textBox10;
		private GARRERIATextBox textBox11;
		private GARRERIADateEdit dateEdit6;
		/// <summary>
		/// Set as `FocusControl` by every constructor except the parameterless one, so it takes
		/// focus when the form is shown.
		/// </summary>
		private GARRERIATextBox initialFocusTextBox;
		private GARRERIATextBox textBox12;
		private LayoutControlItem layoutItem1;
		private LayoutControlItem layoutItem2;
		private LayoutControlItem layoutItem3;
		private LayoutControlItem layoutItem4;
		private LayoutControlItem layoutItem5;
		private LayoutControlItem layoutItem6;
		private LayoutControlItem layoutItem7;
		private LayoutControlItem layoutItem8;
		private LayoutControlItem layoutItem9;
		private LayoutControlItem layoutItem10;
		private LayoutControlItem layoutItem11;
		private LayoutControlItem layoutItem12;
		private LayoutControlItem layoutItem13;
		private LayoutControlItem layoutItem14;
		private LayoutControlItem layoutItem15;
		private LayoutControlItem layoutItem16;
		private LayoutControlItem layoutItem17;
		private LayoutControlItem layoutItem18;
		private LayoutControlItem layoutItem19;
		private LayoutControlItem layoutItem20;
		private LayoutControlItem layoutItem21;
		private LayoutControlItem layoutItem22;
		private LayoutControlItem layoutItem23;
		private LayoutControlItem layoutItem24;
		private LayoutControlItem layoutItem25;
		private LayoutControlItem layoutItem26;
		private LayoutControlItem layoutItem27;
		private LayoutControlItem layoutItem28;
		private LayoutControlItem layoutItem29;
		private GARRERIATextBox textBox13;
		private LayoutControlItem layoutItem30;
		private GARRERIAComboCom comboBox1;
		private LayoutControlItem layoutItem31;
		private GARRERIAComboCom comboBox2;
		private LayoutControlItem layoutItem32;
		private GARRERIACheckCom checkCombo6;
		private LayoutControlItem layoutItem33;

		#endregion Members
		#region newctor

		/// <summary>
		/// Only reads the flag and builds the controls. It loads no data and runs none of the setup
		/// steps.
		/// </summary>
		public FrmHr_Recruitment_Request_New_EditDetail()
		{
			isFeatureEnabled = IntConstants.Get(370532) != 0;

			InitializeComponent();
		}
		public FrmHr_Recruitment_Request_New_EditDetail(GARRERIAMain ftsmain, string tranid) : base(ftsmain)
		{
			isFeatureEnabled = IntConstants.Get(370536) != 0;

			InitializeComponent();
			// `TranId` must be set before the next line, because the form `Name` is built from it.
			base.TranId = tranid;
			// Adds a `StringTable` text and the transaction id to the designer name, so the form's
			// name carries the transaction it serves.
			Name = Name + StringTable.Get(6469) + TranId;
			LoadData();
			BindHeaderControls();
			BindGrid();
			LoadContextMenu();
			ConfigGrid();
			SetControls();
			LoadLayout();

			LayoutItems();
			if (GARRERIAMain.IsMultiOrganization)
				FocusControl = initialFocusTextBox;
			else
				FocusControl = initialFocusTextBox;
			
			// Runs last, after the layout and focus are set up, so the blank record opens on a
			// fully prepared form.
			NewRecord();		
		}

		public FrmHr_Recruitment_Request_New_EditDetail(GARRERIAMain ftsmain, string tran_id, object pr_key) : base(ftsmain)
		{
			isFeatureEnabled = IntConstants.Get(370540) != 0;

			TranId = tran_id;
			InitializeComponent();
			Name = Name + StringTable.Get(6469) + TranId;

			LoadData();
			BindHeaderControls();
			BindGrid();
			LoadContextMenu();
			ConfigGrid();
			SetControls();
			LoadLayout();

			// Loads the requested record only after the controls and grid have been bound and
			// configured. This way the loaded values reach controls that already exist.
			mHr_Recruitment_Request_New_Manager.LoadRecordWithPrkey(pr_key);

			isFeatureEnabled = IntConstants.Get(370544) != 0;
			// The existing record opens read-only rather than in edit mode.
			Mode = DataMode.READ;

			LayoutItems();

			if (GARRERIAMain.IsMultiOrganization)
				FocusControl = initialFocusTextBox;
			else
				FocusControl = initialFocusTextBox;
		}

		public FrmHr_Recruitment_Request_New_EditDetail(GARRERIAMain ftsmain, Hr_Recruitment_New_Manager hr_recruitment_new_manager) : base(ftsmain)
		{
			isFeatureEnabled = IntConstants.Get(370552) != 0;

			TranId = hr_recruitment_new_manager.TranId;
			InitializeComponent();
			Name = Name + StringTable.Get(6469) + TranId;

			// Assigned before any binding step, so the header controls and grid bind to the
			// supplied manager's data. `LoadData` is not called here, which means no separate data
			// load replaces that manager.
			ObjectManager = hr_recruitment_new_manager;
			mHr_Recruitment_Request_New_Manager = (Hr_Recruitment_Request_New_Manager)ObjectManager;

			BindHeaderControls();
			BindGrid();
			LoadContextMenu();
			ConfigGrid();
			SetControls();
			LoadLayout();
			// As with the primary-key constructor, the supplied record is shown in read mode.
			Mode = DataMode.READ;
			LayoutItems();

			if (GARRERIAMain.IsMultiOrganization)
				FocusControl = initialFocusTextBox;
			else
				FocusControl = initialFocusTextBox;
		}
		#endregion newctor
	}
}
