/*
 * Sets up a temporary-employee form in one of three ways: for a new record from a candidate ID and
 * key position, for a new record from a supplied DataSet, or for an existing employee ID opened
 * read-only. Each constructor first resets the string fields and then stores its own arguments,
 * because LoadData reads them when it picks how to build the Hr_Employee_Manager_Temp. After the
 * manager exists, binding, grid, context menu, layout and control setup follow in that order. The
 * first two constructors end by calling NewRecord; the third sets READ mode instead.
 */
using System.Data;
using System.Windows.Forms;
using GARRERIA.Base.Systems;

namespace GARRERIA.HRMUI.HR
{
	public partial class FrmHr_Employee_New_Temp : Base.Forms.FrmBase2
	{
		#region	Constructor
		public FrmHr_Employee_New_Temp(Base.Systems.GARRERIAMain ftsmain, string tranid, string candidate_id, string key_position)
			: base(ftsmain)
		{
			// The string fields start empty rather than null because LoadData checks
			// candidateId.Length and keyPosition.Length before its candidate lookup.
			candidateId = string.Empty;
			keyPosition = string.Empty;
			employeeId = string.Empty;
			selectedOrgKey = string.Empty;
			employeeName = string.Empty;
			prOrgName = string.Empty;
			currentUserRole = string.Empty;
			//
			// Candidate_ID
			//
			candidateId = candidate_id;
			//
			// Key_position
			//
			keyPosition = key_position;
			// The arguments are stored before this call chain because LoadData builds the manager
			// from candidateId, keyPosition and TranId.
			SetLanguageFormVariable();
			this.TopLevel = GARRERIAMainBase.IsVS ? false : true;
			this.TranId = tranid;
			LoadData();
			BindHeaderControls();
			BindGrid();
			LoadContextMenu();
			base.ConfigGrid();
			base.LoadLayout();
			SetControls();
			LayoutItems();
			grid.Visible = GARRERIAMainBase.IsVS ? false : true;
			this.MdiParent = GlobalVariable.MainParent;
			this.FocusControl = mainTextBox;
			NewRecord();
		}
		/// <summary>
		/// This constructor stores the supplied DataSet so that LoadData passes it to the manager
		/// instead of running the candidate lookup.
		/// </summary>
		public FrmHr_Employee_New_Temp(Base.Systems.GARRERIAMain ftsmain, string tranid, DataSet ds)
			: base(ftsmain)
		{
			//
			// Candidate_ID
			//
			candidateId = string.Empty;
			//
			// Key_position
			//
			keyPosition = string.Empty;
			employeeId = string.Empty;
			selectedOrgKey = string.Empty;
			employeeName = string.Empty;
			prOrgName = string.Empty;
			currentUserRole = string.Empty;
			dataSet = ds;
			SetLanguageFormVariable();
			this.TopLevel = GARRERIAMainBase.IsVS ? false : true;
			this.TranId = tranid;
			LoadData();
			BindHeaderControls();
			BindGrid();
			LoadContextMenu();
			base.ConfigGrid();
			base.LoadLayout();
			SetControls();
			LayoutItems();
			grid.Visible = GARRERIAMainBase.IsVS ? false : true;
			this.MdiParent = GlobalVariable.MainParent;
			this.FocusControl = mainTextBox;
			NewRecord();
		}
		/// <summary>
		/// This constructor stores the employee ID and the condition flag, so LoadData builds the
		/// manager for that employee when the flag is true.
		/// </summary>
		public FrmHr_Employee_New_Temp(Base.Systems.GARRERIAMain ftsmain, string tran_id, string employee_id, bool condition)
			: base(ftsmain)
		{
			employeeId = string.Empty;
			selectedOrgKey = string.Empty;
			employeeName = string.Empty;
			prOrgName = string.Empty;
			currentUserRole = string.Empty;
			//
			// Candidate_ID
			//
			candidateId = string.Empty;
			//
			// Key_position
			//
			keyPosition = string.Empty;
			this.TranId = tran_id;
			SetLanguageFormVariable();
			employeeId = employee_id;
			// Appending the form marker and TranId to Name makes the name differ for each
			// transaction ID.
			this.Name = string.Concat(this.Name, GlobalVariable._Form, this.TranId);
			loadByEmployeeId = condition;
			// The same RDD_PR_ORG system variable is read again in LoadData to fill
			// selectedOrgKey.
			currentUserRole = GARRERIAMain.SystemVars.GetSystemVar("RDD_PR_ORG").ToString();
			LoadData();
			BindHeaderControls();
			BindGrid();
			LoadContextMenu();
			base.ConfigGrid();
			base.LoadLayout();
			SetControls();
			// Mode is set to READ after SetControls, and NewRecord is not called, so the loaded
			// employee opens for viewing, not as a fresh entry.
			base.Mode = Base.Classes.DataMode.READ;
			LayoutItems();
			grid.Visible = GARRERIAMainBase.IsVS ? false : true;
			this.MdiParent = GlobalVariable.MainParent;
			this.FocusControl = mainTextBox;
		}
		#endregion	Constructor region

		#region	Interface properties
		public string Employee_id
		{
			get
			{
				return employeeId;
			}
		}
		public string Employee_name
		{
			get
			{
				return employeeName;
			}
		}
		public string Pr_org_name
		{
			get
			{
				return prOrgName;
			}
		}
		/// <summary>
		/// Callers can read this flag and can also reset it through the public setter.
		/// </summary>
		public bool IsUpdateSuccess
		{
			get { return isUpdateSuccess; }
			set { isUpdateSuccess = value; }
		}
		public bool Is_open_detail { get { return isDetailOpen; } }
		#endregion	Interface properties region

		#region	Layout and Control
		/// <summary>
		///	Load layouts
		/// </summary>
		public override void LoadLayout(Base.Systems.GARRERIAMain ftsmain)
		{
			base.LoadLayout(ftsmain);
			LoadLayoutFromDatabase();
			// The customization property grid and the seven toolbar buttons below are shown only
			// when IsVS is false.
			layoutControl.OptionsCustomizationForm.ShowPropertyGrid = (GARRERIAMainBase.IsVS == false);
			toolbar.NextVisible = GARRERIAMainBase.IsVS ? DevExpress.XtraBars.BarItemVisibility.Never : DevExpress.XtraBars.BarItemVisibility.Always;
			toolbar.OpenVisible = GARRERIAMainBase.IsVS ? DevExpress.XtraBars.BarItemVisibility.Never : DevExpress.XtraBars.BarItemVisibility.Always;
			toolbar.PreviousVisible = GARRERIAMainBase.IsVS ? DevExpress.XtraBars.BarItemVisibility.Never : DevExpress.XtraBars.BarItemVisibility.Always;
			toolbar.CopyVisible = GARRERIAMainBase.IsVS ? DevExpress.XtraBars.BarItemVisibility.Never : DevExpress.XtraBars.BarItemVisibility.Always;
			toolbar.RefreshVisible = GARRERIAMainBase.IsVS ? DevExpress.XtraBars.BarItemVisibility.Never : DevExpress.XtraBars.BarItemVisibility.Always;
			toolbar.EditVisible = GARRERIAMainBase.IsVS ? DevExpress.XtraBars.BarItemVisibility.Never : DevExpress.XtraBars.BarItemVisibility.Always;
			toolbar.PrintVisible = GARRERIAMainBase.IsVS ? DevExpress.XtraBars.BarItemVisibility.Never : DevExpress.XtraBars.BarItemVisibility.Always;
			mainTextBox.Textbox.Font = new System.Drawing.Font("Arial", mainTextBox.Font.Size, System.Drawing.FontStyle.Bold);
			lookupNameId.Enabled = GARRERIAMainBase.IsVS == true;
		}
		public override void SaveLayout(Base.Systems.GARRERIAMain ftsmain)
		{
			base.SaveLayout(ftsmain);
			// The flag passed to SaveLayout3 is true when the lookup value is anything other than
			// zero.
			SaveLayout3(Lookups.IntLookup.Get(622312) != 0);
		}
		#endregion	Layout and Control region

		#region	Master data

		/// <summary>
		///	Edit/load data
		/// </summary>

		public override void LoadData()
		{
			// The employee-ID path takes priority, then a supplied DataSet; only when neither
			// applies are the candidate values used.
			if (loadByEmployeeId)
			{
				ObjectManager = new HRMBusiness.HR.Hr_Employee_Manager_Temp(GARRERIAMain, TranId, Employee_id, GlobalVariable._IsUpdateLiteMode == true);
				employeeManager = (HRMBusiness.HR.Hr_Employee_Manager_Temp)ObjectManager;
				employeeManager.Employee_Id = Employee_id;
			}
			else
			{
				if (dataSet != null)
				{
					ObjectManager = new HRMBusiness.HR.Hr_Employee_Manager_Temp(GARRERIAMain, TranId, dataSet);
					employeeManager = (HRMBusiness.HR.Hr_Employee_Manager_Temp)ObjectManager;
				}
				else
				{
					ObjectManager = new HRMBusiness.HR.Hr_Employee_Manager_Temp(GARRERIAMain, TranId);
					employeeManager = (HRMBusiness.HR.Hr_Employee_Manager_Temp)ObjectManager;
					employeeManager.Candidate_ID = candidateId;
					employeeManager.Key_position = keyPosition;
					// GetCandidateInfo runs only when both values are non-empty; for example,
					// candidate "C1" with an empty key position skips it.
					if (candidateId.Length > 0)
					{
						if (keyPosition.Length > 0)
						{
							employeeManager.GetCandidateInfo();
						}
					}
				}
			}
			// selectedOrgKey is refreshed on every LoadData call, whichever branch ran.
			selectedOrgKey = GARRERIAMain.SystemVars.GetSystemVar("RDD_PR_ORG").ToString();
		}

		/// <summary>
		///	Close edit mode
		/// </summary>
		public override void EndEdit()
		{
			// Moving focus away from the control being edited lets it push its pending value into
			// its binding before the edits below are ended.
			if (FocusControl != null)
				FocusControl.Focus();
			// Each object's current binding edit is ended before the manager's own EndEdit, so the
			// manager sees the bound values.
			foreach (Base.Classes.ObjectBase OBase in employeeManager.ObjectList)
				this.BindingContext[OBase.DataSet, OBase.TableName].EndCurrentEdit();
			employeeManager.EndEdit();
		}

		#endregion	Master data region

		public override void NewRecord()
		{
			// Nothing happens unless the New button is enabled, so toolbar state controls whether
			// a blank record can be started.
			if (toolbar.NewEnable == true)
			{
				CheckSecurityBussiess(Base.Classes.DataAction.AddAction);
				// A Cancel answer from the pending-changes check leaves the current record and
				// mode unchanged.
				if (CheckChanged() != Base.Classes.DataModifyStatus.Cancel)
				{
					// The blank row is added before Mode switches to NEW, so UpdateInfo and the
					// focus call act on the new record.
					employeeManager.AddNewData();
					base.Mode = Base.Classes.DataMode.NEW;
					UpdateInfo();
					FocusControl.Focus();
				}
			}
		}
	}
}
