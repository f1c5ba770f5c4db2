/*
 * Edit form for one Hr_Employee_Other_Temp_New record, showing its fields in memo, combo, text,
 * check, spin and numeric editors placed in a DevExpress layout. The full constructors run a fixed
 * sequence: build the designer components, load the layout, arrange the items, load data, bind the
 * controls and adjust them. Only then do they stamp the employee id and either add a new record or
 * load an existing one. Toolbar buttons depend on whether the form is hosted as a control. In
 * compare mode each editor is tagged with a column key, a comparison table is loaded into the same
 * DataSet if needed, and the controls are checked against a row from it.
 */
using DevExpress.XtraBars;
using DevExpress.XtraLayout;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Controls;
using GARRERIA.Base.Forms;
using GARRERIA.Base.Systems;
using GARRERIA.HRMBusiness.HR;
using System;
using System.Data;
using System.Windows.Forms;

namespace GARRERIA.HRMUI.HR
{
  public partial class FrmHr_Employee_Other_Temp_New_EditDetail : FrmDataEditDetail_Layout {
  	private global::System.ComponentModel.IContainer components;
  	private GARRERIAMemoCom MemoNotes;
  	private LayoutControlItem layoutItem01;
  	private GARRERIAComboCom ComboType;
  	private LayoutControlItem layoutItem02;
  	private GARRERIATextCom TextCode;
  	private LayoutControlItem layoutItem03;
  	private GARRERIAMemoCom MemoComment;
  	private LayoutControlItem layoutItem04;
  	private GARRERIAMemoCom MemoReason;
  	private LayoutControlItem layoutItem05;
  	private GARRERIAMemoCom MemoDetail;
  	private LayoutControlItem layoutItem06;
  	private GARRERIAMemoCom MemoSummary;
  	private GARRERIAMemoCom MemoRemarks;
  	private LayoutControlItem layoutItem07;
  	private LayoutControlItem layoutItem08;
  	private GARRERIATextCom TextTitle;
  	private LayoutControlItem layoutItem09;
  	private GARRERIACheckCom CheckGroupToggle;
  	private LayoutControlItem layoutItem10;
  	private GARRERIACheckCom CheckFlagA;
  	private LayoutControlItem layoutItem11;
  	private GARRERIACheckCom CheckEnableGroupOne;
  	private LayoutControlItem layoutItem12;
  	private GARRERIACheckCom CheckEnableGroupTwo;
  	private LayoutControlItem layoutItem13;
  	private GARRERIACheckCom CheckFlagB;
  	private LayoutControlItem layoutItem14;
  	private GARRERIACheckCom CheckFlagC;
  	private LayoutControlItem layoutItem15;
  	private GARRERIACheckCom CheckGroupThreeA;
  	private LayoutControlItem layoutItem16;
  	private GARRERIACheckCom CheckGroupThreeB;
  	private LayoutControlItem layoutItem17;
  	private GARRERIACheckCom CheckGroupThreeC;
  	private LayoutControlItem layoutItem18;
  	private GARRERIACheckCom CheckFlagD;
  	private LayoutControlItem layoutItem19;
  	private GARRERIASpinEdit SpinAmount;
  	private LayoutControlItem layoutItem20;
  	private GARRERIANumericCom NumericQuantity;
  	private LayoutControlItem layoutItem21;
  	private GARRERIAComboCom ComboCategory;
  	private LayoutControlItem layoutItem22;
  	private GARRERIAMemoCom MemoExtra;
  	private LayoutControlItem layoutItem23;
  	private GARRERIAMemoCom MemoNote2;
  	private LayoutControlItem layoutItem24;
  	private GARRERIAMemoCom MemoNote3;
  	private LayoutControlItem layoutItem25;
  	private GARRERIAMemoCom MemoNote4;
  	private GARRERIAComboCom ComboStatus;
  	private GARRERIAComboCom ComboOwner;
  	private GARRERIATextCom TextReference;
  	private LayoutControlItem layoutItem26;
  	private LayoutControlItem layoutItem27;
  	private LayoutControlItem layoutItem28;
  	private LayoutControlItem layoutItem29;
  	private GARRERIANumericCom NumericAmount;
  	private LayoutControlItem layoutItem30;
  	private GARRERIATextCom TextName;
  	private LayoutControlItem layoutItem31;
  	private GARRERIATextCom TextCity;
  	private LayoutControlItem layoutItem32;
  	private GARRERIATextCom TextPostal;
  	private GARRERIATextCom TextPhone;
  	private LayoutControlItem layoutItem33;
  	private LayoutControlItem layoutItem34;

  	public string mEmployee_ID;

  	/// <summary>
  	/// Set from a constant lookup in every constructor, and set again from another lookup at the
  	/// end of compare setup.
  	/// </summary>
  	public bool is_edit;

  	/// <summary>
  	/// Key passed to LoadDataByFrkey when the full constructor opens an existing record.
  	/// </summary>
  	public Guid Fr_Key_Info;

  	/// <summary>
  	/// Row from the comparison table, taken in compare mode before HighlightChangedControls is
  	/// called.
  	/// </summary>
  	private DataRow compareRow;

  	/// <summary>
  	/// Business object behind the form. It is dereferenced right after the setup calls with no null
  	/// check, so one of those calls must assign it.
  	/// </summary>
  	public Hr_Employee_Other_Temp_New mOther_Temp;

  	/// <summary>
  	/// Only builds the designer components. There is no layout, data load or binding, and
  	/// mOther_Temp is left untouched.
  	/// </summary>
  	public FrmHr_Employee_Other_Temp_New_EditDetail() {
  		this.mEmployee_ID = string.Empty;
  		this.is_edit = Resources.IntConstants.Get(645872) != 0;
  		this.InitializeComponent();
  	}

  	/// <summary>
  	/// The setup order matters: controls are bound before the record is added or loaded, and
  	/// Employee_Id is assigned before AddNew or LoadDataByFrkey runs.
  	/// </summary>
  	public FrmHr_Employee_Other_Temp_New_EditDetail(GARRERIAMain ftsmain, Guid fr_key_info, string employee_id, bool iscontrol, bool isnew, bool iscompare = false) {
  		this.mEmployee_ID = string.Empty;
  		this.is_edit = Resources.IntConstants.Get(645876) != 0;
  		this.Fr_Key_Info = fr_key_info;
  		this.mEmployee_ID = employee_id;
  		base.GARRERIAMain = ftsmain;
  		this.InitializeComponent();
  		base.LoadLayout();
  		this.LayoutItems();
  		this.LoadData();
  		this.BinControls();
  		this.SetControls();
  		this.mOther_Temp.Employee_Id = this.mEmployee_ID;
  		// isnew picks between creating a blank record and loading by fr_key_info. Each branch
  		// reads its own constant to decide whether the code editor is enabled.
  		if (isnew) {
  			((ObjectBase)this.mOther_Temp).AddNew();
  			this.TextCode.Enabled = Resources.IntConstants.Get(645880) != 0;
  		} else {
  			((ObjectBase)this.mOther_Temp).LoadDataByFrkey(fr_key_info);
  			this.TextCode.Enabled = Resources.IntConstants.Get(645884) != 0;
  		}
  		// As a standalone form, the toolbar's visibility and each button's BarItemVisibility come
  		// from constants. As a hosted control, only the toolbar's overall visibility is set.
  		if (!iscontrol) {
  			this.toolbar.Visible = Resources.IntConstants.Get(645888) != 0;
  			this.toolbar.NewVisible = (BarItemVisibility)Resources.IntConstants.Get(645892);
  			this.toolbar.NextVisible = (BarItemVisibility)Resources.IntConstants.Get(645896);
  			this.toolbar.PreviousVisible = (BarItemVisibility)Resources.IntConstants.Get(645900);
  			this.toolbar.GoItemVisible = (BarItemVisibility)Resources.IntConstants.Get(645904);
  			this.toolbar.CopyVisible = (BarItemVisibility)Resources.IntConstants.Get(645908);
  			this.toolbar.RefreshVisible = (BarItemVisibility)Resources.IntConstants.Get(645912);
  			this.toolbar.HelpVisible = (BarItemVisibility)Resources.IntConstants.Get(645916);
  			this.toolbar.UndoVisible = (BarItemVisibility)Resources.IntConstants.Get(645920);
  			this.toolbar.SaveVisible = (BarItemVisibility)Resources.IntConstants.Get(645924);
  			this.toolbar.DeleteVisible = (BarItemVisibility)Resources.IntConstants.Get(645928);
  			this.toolbar.SaveNewVisible = (BarItemVisibility)Resources.IntConstants.Get(645932);
  			this.toolbar.SaveCloseVisible = (BarItemVisibility)Resources.IntConstants.Get(645936);
  		} else {
  			this.toolbar.Visible = Resources.IntConstants.Get(645940) != 0;
  		}
  		// Tags must exist before the highlight pass starts from the form, so AssignControlTags
  		// runs first.
  		if (iscompare) {
  			this.AssignControlTags();
  			// DataTableCollection.IndexOf returns -1 when no table has the given name, so this
  			// comparison decides whether the comparison table still has to be fetched. The filter
  			// is built from a prefix, a suffix and the current row's value in the column whose key
  			// also tags TextCode.
  			if (base.DataObject.DataSet.Tables.IndexOf(Resources.StringTable.Get(632569)) < Resources.IntConstants.Get(645944)) {
  				base.GARRERIAMain.TableManager.LoadTableByFilter(base.DataObject.DataSet, Resources.StringTable.Get(632569), Resources.StringConcatenator2.Concatenate(Resources.StringTable.Get(594060), base.DataObject.DataTable.Rows[Resources.IntConstants.Get(645948)][Resources.StringTable.Get(4996)].ToString(), Resources.StringTable.Get(6511)));
  			}
  			this.compareRow = base.DataObject.DataSet.Tables[Resources.StringTable.Get(632569)].Rows[Resources.IntConstants.Get(645952)];
  			this.HighlightChangedControls(this);
  			// Commits the data object's pending changes once the comparison highlighting is done.
  			base.DataObject.AcceptChanges();
  			this.is_edit = Resources.IntConstants.Get(645956) != 0;
  		}
  	}

  	/// <summary>
  	/// Creates a new record from an existing DataRow instead of loading by key. mEmployee_ID is not
  	/// assigned here, so Employee_Id receives an empty string.
  	/// </summary>
  	public FrmHr_Employee_Other_Temp_New_EditDetail(GARRERIAMain ftsmain, DataRow row) {
  		this.mEmployee_ID = string.Empty;
  		this.is_edit = Resources.IntConstants.Get(645960) != 0;
  		base.GARRERIAMain = ftsmain;
  		this.InitializeComponent();
  		base.LoadLayout();
  		this.LayoutItems();
  		this.LoadData();
  		((ObjectBase)this.mOther_Temp).AddNew(row)[Resources.StringTable.Get(1624874)] = Guid.NewGuid();
  		this.BinControls();
  		this.SetControls();
  		this.mOther_Temp.Employee_Id = this.mEmployee_ID;
  		this.TextCode.Enabled = Resources.IntConstants.Get(645964) != 0;
  	}

  	/// <summary>
  	/// Gives editors string keys from the string table as their Tag. MemoNote4, ComboStatus,
  	/// ComboOwner, TextReference, TextCity, TextPostal and TextPhone get no tag.
  	/// </summary>
  	private void AssignControlTags() {
  		// This is the same key whose column value builds the comparison-table filter in the
  		// constructor.
  		this.TextCode.Tag = Resources.StringTable.Get(4996);
  		this.MemoSummary.Tag = Resources.StringTable.Get(1697103);
  		this.MemoReason.Tag = Resources.StringTable.Get(1697134);
  		this.MemoComment.Tag = Resources.StringTable.Get(1697161);
  		this.MemoDetail.Tag = Resources.StringTable.Get(1697180);
  		this.MemoRemarks.Tag = Resources.StringTable.Get(1697199);
  		this.MemoNotes.Tag = Resources.StringTable.Get(10931);
  		this.CheckGroupToggle.Tag = Resources.StringTable.Get(1696963);
  		this.CheckEnableGroupOne.Tag = Resources.StringTable.Get(1697253);
  		this.CheckEnableGroupTwo.Tag = Resources.StringTable.Get(1697278);
  		this.CheckGroupThreeA.Tag = Resources.StringTable.Get(181451);
  		this.CheckGroupThreeB.Tag = Resources.StringTable.Get(181474);
  		this.CheckGroupThreeC.Tag = Resources.StringTable.Get(181497);
  		this.SpinAmount.Tag = Resources.StringTable.Get(379172);
  		this.TextTitle.Tag = Resources.StringTable.Get(647064);
  		this.MemoNote3.Tag = Resources.StringTable.Get(943248);
  		this.MemoExtra.Tag = Resources.StringTable.Get(1697039);
  		this.MemoNote2.Tag = Resources.StringTable.Get(1697072);
  		this.CheckFlagB.Tag = Resources.StringTable.Get(1697220);
  		this.CheckFlagC.Tag = Resources.StringTable.Get(1466840);
  		this.NumericQuantity.Tag = Resources.StringTable.Get(318221);
  		this.ComboCategory.Tag = Resources.StringTable.Get(81609);
  		this.CheckFlagD.Tag = Resources.StringTable.Get(1697311);
  		this.CheckFlagA.Tag = Resources.StringTable.Get(671218);
  		this.ComboType.Tag = Resources.StringTable.Get(306217);
  		this.NumericAmount.Tag = Resources.StringTable.Get(647087);
  		this.TextName.Tag = Resources.StringTable.Get(1592929);
  	}
  }
}
