/*
 * Edits one Hr_Shift_V2 shift record in a WinForms detail form built from DevExpress and the
 * in-house labelled editors. Each constructor runs a fixed chain: create the controls, lay them
 * out, bind each editor to a column of the data object's DataSet, set up the combo and decimal
 * places, apply a time mask, and then either start a new record or load an existing one, by id or
 * by shift id plus effective date. Because the editors are data-bound, values move between
 * controls and the DataSet without any copy code here. Four checkbox handlers clear conflicting
 * flags when one flag is checked, and UpdateInfo locks the shift type once the record already
 * exists.
 */
namespace GARRERIA.HRMUI.TimeKeeping
{
  using System;
  using System.Drawing;
  using System.Windows.Forms;
  using DevExpress.XtraEditors;
  using DevExpress.XtraEditors.Repository;
  using GARRERIA.Base.Classes;
  using GARRERIA.Base.Controls;
  using GARRERIA.Base.Forms;
  using GARRERIA.Base.Systems;
  using GARRERIA.HRMBusiness.TimeKeeping;
  using GARRERIA.HRMUI.Systems;

  /// <summary>
  /// Detail editor opened from a FrmDataList parent; the base FrmDataEditDetail supplies the
  /// toolbar, palMain, DataObject, FlagNew and the save flow that this class configures.
  /// </summary>
  public class FrmHr_Shift_V2_EditDetail : FrmDataEditDetail
  {
    /// <summary>
    /// Typed view of the same object held in DataObject, assigned in LoadData; the second
    /// constructor needs it to call LoadDataByID_2, which the untyped DataObject does not expose
    /// here.
    /// </summary>
    private Hr_Shift_V2 hR_Shift;

    /// <summary>
    /// Container that Dispose releases when it is not null.
    /// </summary>
    private System.ComponentModel.IContainer components;
    /// <summary>
    /// The editors below are created and placed in InitializeComponent, bound to DataSet columns in
    /// BinControls and, for the checkboxes, wired to the CheckedChanged handlers.
    /// </summary>
    private GARRERIANumericCom numericcomAbratime;
    private GARRERIANumericCom numericcomMaxOTafter;
    private GARRERIADateCom datecomTimeCodeDate;
    private GARRERIAGroupBox ftsgrpbSleep;
    private GARRERIANumericCom numericcomNightmealtime;
    private GARRERIALabel ftslblGrp9;
    private GARRERIANumericCom numericcomNightmaxot;
    private GARRERIALabel ftslblGrp8;
    private GARRERIADateCom datecomAfternoonOutfrom;
    private GARRERIADateCom datecomMorningOutTo;
    private GARRERIACheckCom checkcomIsNightmeal;
    private GARRERIAComboCom combocomShiftType;
    private GARRERIACheckCom checkcomCalIsMeal;
    private GARRERIAGroupBox ftsgrpbAfternoon;
    private GARRERIANumericCom numericcomAfternoonmealtime;
    private GARRERIACheckCom checkcomIsAfternoonmeal;
    private GARRERIADateCom datecomNightOutFrom;
    private GARRERIADateCom datecomMorningOutFrom;
    private GARRERIACheckCom checkcomIsLlChange_ShiftEveryday;
    private GARRERIAGroupBox ftsgrpbMorning;
    private GARRERIAGroupBox ftsgrpbDay;
    private GARRERIACheckCom checkcomIs_LL_Nevergohome;
    private GARRERIADateCom datecomNightoutTo;
    private GARRERIACheckCom checkcomIs_EL_Nevergohome;
    private GARRERIADateCom datecomAfternoonOutto;
    private GARRERIACheckCom checkcomIs_OncallLL_Nevergohome;
    private GARRERIACheckCom checkcomCalIsLunch;
    private GARRERIACheckCom checkcomCalNightmeal;
    private GARRERIANumericCom numericcomMorningAbratime;
    private GARRERIANumericCom numericcomMaxOTbefore;
    private GARRERIANumericCom numerCom_Logtime_earlier_than_schedule;
    private GARRERIANumericCom numericcomNightshift;
    private GARRERIANumericCom numericcomAfternoonshift;
    private GARRERIANumericCom numericcomNightothour;
    private GARRERIANumericCom numericcomMorningshift;
    private GARRERIATextCom textcomLabel;
    private GARRERIANumericCom numericcomErlyArriveTime;
    private GARRERIACheckCom checkcomIsmorningot;
    private GARRERIACheckCom checkcomiscaloneday;
    private GARRERIACheckCom checkcomIs_NL_Nevergohome;
    private GARRERIACheckCom ftschkErlyArriveIsApply;
    private GARRERIACheckCom ftschkIsErlyArriveException;

    #region cách thiết lập new form

    /// <summary>
    /// KO NHẬN PARENT FORM
    /// </summary>
    public FrmHr_Shift_V2_EditDetail()
    {
      // Parameterless form: only builds the controls, with no data binding or loading.
      this.InitializeComponent();
    }

    /// <summary>
    /// NHẬN PARENT FORM
    /// </summary>
    /// <param name="ftsmain"></param>
    /// <param name="frm"></param>
    /// <param name="isnew"></param>
    public FrmHr_Shift_V2_EditDetail(GARRERIAMain ftsmain, FrmDataList frm, bool isnew, bool SaveandClose, object id, string condition) : base(ftsmain, SaveandClose, condition)
    {
      // FlagNew, FrmParent and IdValue are set before InitializeComponent and the layout calls, so
      // anything in that chain that reads them sees this form's values.
      this.FlagNew = isnew;
      this.FrmParent = frm;
      this.IdValue = id;
      this.InitializeComponent();
      // Order matters: BinControls reads DataObject.DataSet and TableName, so DataObject must
      // already exist, and the bindings must be in place before NewRecord or LoadDataByID fills
      // the data so that the editors show it.
      this.LoadLayout();
      this.LayoutItems();
      this.BinControls();
      this.SetControls();
      this.ShortTime();

      // Set after LoadLayout, so Save-and-New stays hidden whichever branch LoadLayout took.
      this.toolbar.SaveNewVisible = DevExpress.XtraBars.BarItemVisibility.Never;

      // A new record skips loading entirely; an existing one is fetched by the id that the parent
      // passed in.
      if (FlagNew == true)
      {
        this.NewRecord();
        return;
      }

      this.DataObject.LoadDataByID(this.IdValue);
    }

    /// <summary>
    /// Kín Hr_ShiftV2: bam chỗ nào cũng ăn theo row, nên để nhận dc shift và effec
    /// </summary>
    /// <param name="ftsmain"></param>
    /// <param name="frm"></param>
    /// <param name="isnew"></param>
    /// <param name="SaveandClose"></param>
    /// <param name="condition"></param>
    /// <param name="shift_id"></param>
    public FrmHr_Shift_V2_EditDetail(GARRERIAMain ftsmain, FrmDataList frm, bool isnew, bool SaveandClose, string shift_id, DateTime effective_date, string condition) : base(ftsmain, SaveandClose, condition)
    {
      // Same setup chain as the id-based constructor, but the record is identified by shift id and
      // effective date instead of a single id.
      this.FlagNew = isnew;
      this.FrmParent = frm;
      this.InitializeComponent();
      this.LoadLayout();
      this.LayoutItems();
      this.BinControls();
      this.SetControls();
      this.ShortTime();

      this.toolbar.SaveNewVisible = DevExpress.XtraBars.BarItemVisibility.Never;

      if (FlagNew == true)
      {
        this.NewRecord();
        return;
      }

      // Loads the row for this shift at this effective date through the typed reference, so
      // hR_Shift must already have been set by LoadData.
      hR_Shift.LoadDataByID_2(shift_id, effective_date);

      // Only for existing records the time-code date editor is disabled, so the effective date
      // that keys the loaded row cannot be edited; new records leave it editable.
      this.datecomTimeCodeDate.DateTime.Enabled = false;
    }

    /// <summary>
    /// Hàm gọi tạo mới dataObject
    /// </summary>
    public override void LoadData()
    {
      // Creates the business object with the main context and false, and keeps a typed alias to it
      // in hR_Shift; every binding and load in this form goes through this one instance.
      this.DataObject = new Hr_Shift_V2(this.GARRERIAMain, false);
      this.hR_Shift = (Hr_Shift_V2)this.DataObject;
    }
    #endregion

    /// <summary>
    /// Gives the six out-from and out-to date editors the same edit mask, and with
    /// UseMaskAsDisplayFormat the value is shown in that mask format even when the editor does not
    /// have focus, not only while typing.
    /// </summary>
    public void ShortTime()
    {
      this.datecomMorningOutTo.DateTime.Properties.Mask.EditMask = Helpers2.TextLookup.Get(300616);
      this.datecomMorningOutTo.DateTime.Properties.Mask.UseMaskAsDisplayFormat = true;

      this.datecomAfternoonOutto.DateTime.Properties.Mask.EditMask = Helpers2.TextLookup.Get(300616);
      this.datecomAfternoonOutto.DateTime.Properties.Mask.UseMaskAsDisplayFormat = true;

      this.datecomNightoutTo.DateTime.Properties.Mask.EditMask = Helpers2.TextLookup.Get(300616);
      this.datecomNightoutTo.DateTime.Properties.Mask.UseMaskAsDisplayFormat = true;

      this.datecomAfternoonOutfrom.DateTime.Properties.Mask.EditMask = Helpers2.TextLookup.Get(300616);
      this.datecomAfternoonOutfrom.DateTime.Properties.Mask.UseMaskAsDisplayFormat = true;

      this.datecomNightOutFrom.DateTime.Properties.Mask.EditMask = Helpers2.TextLookup.Get(300616);
      this.datecomNightOutFrom.DateTime.Properties.Mask.UseMaskAsDisplayFormat = true;

      this.datecomMorningOutFrom.DateTime.Properties.Mask.EditMask = Helpers2.TextLookup.Get(300616);
      this.datecomMorningOutFrom.DateTime.Properties.Mask.UseMaskAsDisplayFormat = true;
    }

    #region OVERRIDE HÀM
    /// <summary>
    /// Bind comboCom và dateCom
    /// </summary>
    public override void BinControls()
    {
      // Each binding's data member is TableName followed by a column name, so a wrong column
      // constant fails when this binding is added rather than on save. Most column names come from
      // ColumnNameBindings and a few come from TextLookup.
      Binding BindShiftType = this.combocomShiftType.ComboBox.DataBindings.Add(ConstantIUD.BindControls, this.DataObject.DataSet, this.DataObject.TableName + ColumnNameBindings.ShiftType);
      Binding BindTimeCodeDate = this.datecomTimeCodeDate.DateTime.DataBindings.Add(ConstantIUD.BindControls, this.DataObject.DataSet, this.DataObject.TableName + ColumnNameBindings.TimeCodeDate);
      Binding BindIsCalIsmeal = this.checkcomCalIsMeal.CheckBox.DataBindings.Add(ConstantIUD.BindControls, this.DataObject.DataSet, this.DataObject.TableName + ColumnNameBindings.IsCalMeal);
      Binding BindIs_NL_Nevergohome = this.checkcomIs_NL_Nevergohome.CheckBox.DataBindings.Add(ConstantIUD.BindControls, this.DataObject.DataSet, this.DataObject.TableName + ColumnNameBindings.Is_NL_Nevergohome);
      Binding BindMorningOutTo = this.datecomMorningOutTo.DateTime.DataBindings.Add(ConstantIUD.BindControls, this.DataObject.DataSet, this.DataObject.TableName + ColumnNameBindings.MorningOutTo);
      Binding BindAfternoonOutTo = this.datecomAfternoonOutto.DateTime.DataBindings.Add(ConstantIUD.BindControls, this.DataObject.DataSet, this.DataObject.TableName + ColumnNameBindings.AfternoonOutTo);
      Binding BindNightOutTo = this.datecomNightoutTo.DateTime.DataBindings.Add(ConstantIUD.BindControls, this.DataObject.DataSet, this.DataObject.TableName + ColumnNameBindings.NightOutTo);
      Binding BindAfternoonOutFrom = this.datecomAfternoonOutfrom.DateTime.DataBindings.Add(ConstantIUD.BindControls, this.DataObject.DataSet, this.DataObject.TableName + ColumnNameBindings.AfternoonOutFrom);
      Binding BindIs_EL_Nevergohome = this.checkcomIs_EL_Nevergohome.CheckBox.DataBindings.Add(ConstantIUD.BindControls, this.DataObject.DataSet, this.DataObject.TableName + ColumnNameBindings.Is_EL_Nevergohome);
      Binding BindIs_LL_Nevergohome = this.checkcomIs_LL_Nevergohome.CheckBox.DataBindings.Add(ConstantIUD.BindControls, this.DataObject.DataSet, this.DataObject.TableName + ColumnNameBindings.Is_LL_Nevergohome);
      Binding BindIsLlChange_ShiftEveryday = this.checkcomIsLlChange_ShiftEveryday.CheckBox.DataBindings.Add(ConstantIUD.BindControls, this.DataObject.DataSet, this.DataObject.TableName + ColumnNameBindings.IsLlChange_ShiftEveryday);
      Binding BindNightOutFrom = this.datecomNightOutFrom.DateTime.DataBindings.Add(ConstantIUD.BindControls, this.DataObject.DataSet, this.DataObject.TableName + ColumnNameBindings.NightOutFrom);
      // This column name and the others taken from TextLookup are only known when that lookup
      // runs, so a missing entry breaks only that one binding path.
      Binding BindMorningOutFrom = this.datecomMorningOutFrom.DateTime.DataBindings.Add(ConstantIUD.BindControls, this.DataObject.DataSet, this.DataObject.TableName + Helpers2.TextLookup.Get(678379));
      Binding BindIsCalisNight = this.checkcomIsNightmeal.CheckBox.DataBindings.Add(ConstantIUD.BindControls, this.DataObject.DataSet, this.DataObject.TableName + ColumnNameBindings.IsNightmeal);
      Binding BnumericcomMaxOTafter = this.numericcomMaxOTafter.NumericTextBox.DataBindings.Add(ConstantIUD.BindControls, this.DataObject.DataSet, this.DataObject.TableName + ColumnNameBindings.MaxOTafter);
      Binding BindAbratime = this.numericcomAbratime.NumericTextBox.DataBindings.Add(ConstantIUD.BindControls, this.DataObject.DataSet, this.DataObject.TableName + Helpers2.TextLookup.Get(678458));
      Binding BindIs_OncallLL_Nevergohome = this.checkcomIs_OncallLL_Nevergohome.CheckBox.DataBindings.Add(ConstantIUD.BindControls, this.DataObject.DataSet, this.DataObject.TableName + ColumnNameBindings.Is_OnCall_LL_Nevergohome);
      Binding BindIsCalIsNightmeal = this.checkcomCalNightmeal.CheckBox.DataBindings.Add(ConstantIUD.BindControls, this.DataObject.DataSet, this.DataObject.TableName + ColumnNameBindings.IsCalNightmeal);
      Binding BindIsCalIsDay = this.checkcomiscaloneday.CheckBox.DataBindings.Add(ConstantIUD.BindControls, this.DataObject.DataSet, this.DataObject.TableName + ColumnNameBindings.IsCalOnedayShift);
      Binding BindIsCallLunch = this.checkcomCalIsLunch.CheckBox.DataBindings.Add(ConstantIUD.BindControls, this.DataObject.DataSet, this.DataObject.TableName + ColumnNameBindings.IsCalLunch);
      Binding BindIsmorningot = this.checkcomIsmorningot.CheckBox.DataBindings.Add(ConstantIUD.BindControls, this.DataObject.DataSet, this.DataObject.TableName + ColumnNameBindings.IsMorningot);
      Binding BindIsApply = this.ftschkErlyArriveIsApply.CheckBox.DataBindings.Add(ConstantIUD.BindControls, this.DataObject.DataSet, this.DataObject.TableName + ColumnNameBindings.IsApply);
      Binding BindIsApplyException = this.ftschkIsErlyArriveException.CheckBox.DataBindings.Add(ConstantIUD.BindControls, this.DataObject.DataSet, this.DataObject.TableName + ColumnNameBindings.IsApplyExeption);
      Binding BindMorningAbratime = this.numericcomMorningAbratime.NumericTextBox.DataBindings.Add(ConstantIUD.BindControls, this.DataObject.DataSet, this.DataObject.TableName + Helpers2.TextLookup.Get(678830));
      Binding BindMaxOTbefore = this.numericcomMaxOTbefore.NumericTextBox.DataBindings.Add(ConstantIUD.BindControls, this.DataObject.DataSet, this.DataObject.TableName + ColumnNameBindings.MaxOTbefore);
      Binding BindErlyArriveTime = this.numericcomErlyArriveTime.NumericTextBox.DataBindings.Add(ConstantIUD.BindControls, this.DataObject.DataSet, this.DataObject.TableName + Helpers2.TextLookup.Get(678906));
      Binding BindLogtime = this.numerCom_Logtime_earlier_than_schedule.NumericTextBox.DataBindings.Add(ConstantIUD.BindControls, this.DataObject.DataSet, this.DataObject.TableName + Helpers2.TextLookup.Get(678935));
      Binding BMorningshift_hours = this.numericcomMorningshift.NumericTextBox.DataBindings.Add(ConstantIUD.BindControls, this.DataObject.DataSet, this.DataObject.TableName + ColumnNameBindings.MorningShiftHour);
      Binding BindNightmealtime = this.numericcomNightmealtime.NumericTextBox.DataBindings.Add(ConstantIUD.BindControls, this.DataObject.DataSet, this.DataObject.TableName + Helpers2.TextLookup.Get(678967));
      Binding BindNightothour = this.numericcomNightothour.NumericTextBox.DataBindings.Add(ConstantIUD.BindControls, this.DataObject.DataSet, this.DataObject.TableName + Helpers2.TextLookup.Get(678990));
      Binding BindNightmaxot = this.numericcomNightmaxot.NumericTextBox.DataBindings.Add(ConstantIUD.BindControls, this.DataObject.DataSet, this.DataObject.TableName + ColumnNameBindings.NightmaxOT);
      Binding BAfternoonshift_hours = this.numericcomAfternoonshift.NumericTextBox.DataBindings.Add(ConstantIUD.BindControls, this.DataObject.DataSet, this.DataObject.TableName + ColumnNameBindings.AfternoonShiftHour);
      Binding BNightshift_hours = this.numericcomNightshift.NumericTextBox.DataBindings.Add(ConstantIUD.BindControls, this.DataObject.DataSet, this.DataObject.TableName + ColumnNameBindings.NightShiftHour);
      Binding BindAfternoonmealtime = this.numericcomAfternoonmealtime.NumericTextBox.DataBindings.Add(ConstantIUD.BindControls, this.DataObject.DataSet, this.DataObject.TableName + Helpers2.TextLookup.Get(679072));
      Binding BindIsCalIsnoon = this.checkcomIsAfternoonmeal.CheckBox.DataBindings.Add(ConstantIUD.BindControls, this.DataObject.DataSet, this.DataObject.TableName + ColumnNameBindings.IsAfternoonMeal);
      // The Binding locals are not used after they are added; the binding lives on in the
      // control's DataBindings collection.
      Binding BindLabel = this.textcomLabel.Textbox.DataBindings.Add(ConstantIUD.BindControls, this.DataObject.DataSet, this.DataObject.TableName + ColumnNameBindings.Label);
    }
    /// <summary>
    /// Thiết lập các control
    /// </summary>
    public override void SetControls()
    {
      // Fills the shift type combo from the shift type table using the shared value and display
      // column names, showing names only, and makes it the control that gets focus first.
      this.combocomShiftType.Set(this.GARRERIAMain, HRMConstant.TABLE_COM_SHIFTTYPE, this.DataObject.DataSet,
         HRMCommon.SQLNAME_COMBOCOM, HRMCommon.DISPLAYNAME_COMBOCOM, ComboComType.NameOnly, false);
      this.FocusControl = this.combocomShiftType;
      // Decimal places: two for the meal, OT, morning-shift and night-OT fields and one for the
      // early-log time, so for example 1.25 stays 1.25 in the meal-time editor but is shown with
      // one place in the log-time editor.
      this.numericcomAfternoonmealtime.SetDecimalPlace(2);
      this.numericcomNightmaxot.SetDecimalPlace(2);
      this.numericcomNightmealtime.SetDecimalPlace(2);
      this.numerCom_Logtime_earlier_than_schedule.SetDecimalPlace(1);
      this.numericcomMorningshift.SetDecimalPlace(2);
      this.numericcomNightothour.SetDecimalPlace(2);
    }

    /// <summary>
    /// Câu lệnh này chạy trước load
    /// crud trên form
    /// </summary>
    /// <param name="ftsmain"></param>
    public override void LoadLayout(GARRERIAMain ftsmain)
    {
      // Runs the base layout first and then hides Save-and-New for both new and existing records.
      base.LoadLayout(ftsmain);

      if (this.FlagNew)
      {
        this.toolbar.SaveNewVisible = DevExpress.XtraBars.BarItemVisibility.Never;
      }
      else
      {
        this.toolbar.SaveNewVisible = DevExpress.XtraBars.BarItemVisibility.Never;
      }
    }

    public override void UpdateInfo()
    {
      // After the base refresh, the shift type is editable only while the record is new, so a
      // saved shift keeps its type.
      base.UpdateInfo();

      if (!this.FlagNew)
      {
        this.combocomShiftType.Enabled = false;
      }
      else
      {
        this.combocomShiftType.Enabled = true;
      }
    }
    #endregion

    #region LISTENNING EVENT
    public override Type GetFrmDicEditDetail(string tablename)
    {
      // Maps a table name to its edit-detail form type through the HRM dictionary lookup.
      return GetTypeHRMDic.GetTypeEditDetail(tablename);
    }

    public override Type GetFrmDicList(string tablename)
    {
      // Maps a table name to its list form type through the shared UI dictionary lookup.
      return GARRERIA.ShareUI.Common.GetTypeDic.GetTypeList(tablename);
    }

    /// <summary>
    /// Checking EL clears LL and the night-meal flag. Unchecking does nothing, and clearing LL here
    /// fires the LL handler, which acts only on a checked box, so the clearing does not cascade
    /// further.
    /// </summary>
    private void garreriaCheckcom_Is_EL_CheckedChanged(object sender, EventArgs e)
    {
      if (this.checkcomIs_EL_Nevergohome.CheckBox.Checked)
      {
        this.checkcomIs_LL_Nevergohome.CheckBox.Checked = false;
        this.checkcomIsNightmeal.CheckBox.Checked = false;
      }
    }

    /// <summary>
    /// Checking LL clears the change-shift-every-day flag and the night-meal flag. For example,
    /// with all three checked, ticking LL again leaves only LL set.
    /// </summary>
    private void garreriaCheckcom_Is_LL_CheckedChanged(object sender, EventArgs e)
    {
      if (this.checkcomIs_LL_Nevergohome.CheckBox.Checked)
      {
        this.checkcomIsLlChange_ShiftEveryday.CheckBox.Checked = false;
        this.checkcomIsNightmeal.CheckBox.Checked = false;
      }
    }

    /// <summary>
    /// Checking change-shift-every-day clears only the night-meal flag; nothing in these handlers
    /// clears this flag in the opposite direction except the LL handler.
    /// </summary>
    private void garreriaCheckcom_IsLlChange_ShiftEveryday__CheckedChanged(object sender, EventArgs e)
    {
      if (this.checkcomIsLlChange_ShiftEveryday.CheckBox.Checked)
      {
        this.checkcomIsNightmeal.CheckBox.Checked = false;
      }
    }

    /// <summary>
    /// Checking the on-call flag clears the morning-OT flag; the reverse is not enforced, so
    /// morning OT can be checked again later without affecting on-call.
    /// </summary>
    private void garreriaCheckcom_Is_OncallLL__CheckedChanged(object sender, EventArgs e)
    {
      if (this.checkcomIs_OncallLL_Nevergohome.CheckBox.Checked)
      {
        this.checkcomIsmorningot.CheckBox.Checked = false;
      }
    }

    #endregion




    #region CODE UPDATE
    /// <summary>
    /// Dispose
    /// </summary>
    /// <param name="disposing"></param>
    protected override void Dispose(bool disposing)
    {
      // Managed components are released only on an explicit dispose, not when the object is
      // finalized; the base dispose always runs last.
      if (disposing)
      {
        if (this.components != null)
        {
          this.components.Dispose();
        }
      }

      base.Dispose(disposing);
    }

    /// <summary>
    /// Component
    /// </summary>
    private void InitializeComponent()
    {
      this.numericcomMaxOTafter = new GARRERIA.Base.Controls.GARRERIANumericCom();
      this.numericcomAbratime = new GARRERIA.Base.Controls.GARRERIANumericCom();
      this.datecomTimeCodeDate = new GARRERIA.Base.Controls.GARRERIADateCom();
      this.datecomNightOutFrom = new GARRERIA.Base.Controls.GARRERIADateCom();
      this.datecomMorningOutFrom = new GARRERIA.Base.Controls.GARRERIADateCom();
      this.checkcomCalIsMeal = new GARRERIA.Base.Controls.GARRERIACheckCom();
      this.combocomShiftType = new GARRERIA.Base.Controls.GARRERIAComboCom();
      this.checkcomIsNightmeal = new GARRERIA.Base.Controls.GARRERIACheckCom();
      this.datecomMorningOutTo = new GARRERIA.Base.Controls.GARRERIADateCom();
      this.datecomAfternoonOutfrom = new GARRERIA.Base.Controls.GARRERIADateCom();
      this.ftsgrpbSleep = new GARRERIA.Base.Controls.GARRERIAGroupBox();
      this.numericcomNightothour = new GARRERIA.Base.Controls.GARRERIANumericCom();
      this.numericcomMorningshift = new GARRERIA.Base.Controls.GARRERIANumericCom();
      this.numerCom_Logtime_earlier_than_schedule = new GARRERIA.Base.Controls.GARRERIANumericCom();
      this.numericcomNightmealtime = new GARRERIA.Base.Controls.GARRERIANumericCom();
      this.ftslblGrp8 = new GARRERIA.Base.Controls.GARRERIALabel();
      this.numericcomNightmaxot = new GARRERIA.Base.Controls.GARRERIANumericCom();
      this.ftslblGrp9 = new GARRERIA.Base.Controls.GARRERIALabel();
      this.numericcomAfternoonmealtime = new GARRERIA.Base.Controls.GARRERIANumericCom();
      this.ftsgrpbAfternoon = new GARRERIA.Base.Controls.GARRERIAGroupBox();
      this.checkcomiscaloneday = new GARRERIA.Base.Controls.GARRERIACheckCom();
      this.numericcomNightshift = new GARRERIA.Base.Controls.GARRERIANumericCom();
      this.numericcomAfternoonshift = new GARRERIA.Base.Controls.GARRERIANumericCom();
      this.checkcomCalNightmeal = new GARRERIA.Base.Controls.GARRERIACheckCom();
      this.checkcomIsAfternoonmeal = new GARRERIA.Base.Controls.GARRERIACheckCom();
      this.checkcomCalIsLunch = new GARRERIA.Base.Controls.GARRERIACheckCom();
      this.checkcomIsLlChange_ShiftEveryday = new GARRERIA.Base.Controls.GARRERIACheckCom();
      this.ftsgrpbMorning = new GARRERIA.Base.Controls.GARRERIAGroupBox();
      this.numericcomMorningAbratime = new GARRERIA.Base.Controls.GARRERIANumericCom();
      this.numericcomMaxOTbefore = new GARRERIA.Base.Controls.GARRERIANumericCom();
      this.checkcomIs_LL_Nevergohome = new GARRERIA.Base.Controls.GARRERIACheckCom();
      this.datecomNightoutTo = new GARRERIA.Base.Controls.GARRERIADateCom();
      this.checkcomIs_EL_Nevergohome = new GARRERIA.Base.Controls.GARRERIACheckCom();
      this.datecomAfternoonOutto = new GARRERIA.Base.Controls.GARRERIADateCom();
      this.ftsgrpbDay = new GARRERIA.Base.Controls.GARRERIAGroupBox();
      this.ftschkErlyArriveIsApply = new GARRERIA.Base.Controls.GARRERIACheckCom();
      this.checkcomIs_NL_Nevergohome = new GARRERIA.Base.Controls.GARRERIACheckCom();
      this.checkcomIsmorningot = new GARRERIA.Base.Controls.GARRERIACheckCom();
      this.numericcomErlyArriveTime = new GARRERIA.Base.Controls.GARRERIANumericCom();
      this.checkcomIs_OncallLL_Nevergohome = new GARRERIA.Base.Controls.GARRERIACheckCom();
      this.textcomLabel = new GARRERIA.Base.Controls.GARRERIATextCom();
      this.ftschkIsErlyArriveException = new GARRERIA.Base.Controls.GARRERIACheckCom();
      ((System.ComponentModel.ISupportInitialize)(this.palMain)).BeginInit();
      this.palMain.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(this.ftsgrpbSleep)).BeginInit();
      this.ftsgrpbSleep.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(this.ftsgrpbAfternoon)).BeginInit();
      this.ftsgrpbAfternoon.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(this.ftsgrpbMorning)).BeginInit();
      this.ftsgrpbMorning.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(this.ftsgrpbDay)).BeginInit();
      this.ftsgrpbDay.SuspendLayout();
      this.SuspendLayout();

      // toolbar
      this.toolbar.Size = new System.Drawing.Size(932, 51);

      // palMain
      this.palMain.Appearance.BackColor = System.Drawing.SystemColors.Control;
      this.palMain.Appearance.Options.UseBackColor = true;
      this.palMain.Controls.Add(this.textcomLabel);
      this.palMain.Controls.Add(this.combocomShiftType);
      this.palMain.Controls.Add(this.datecomTimeCodeDate);
      this.palMain.Controls.Add(this.ftsgrpbSleep);
      this.palMain.Controls.Add(this.ftsgrpbAfternoon);
      this.palMain.Controls.Add(this.ftsgrpbDay);
      this.palMain.Controls.Add(this.ftsgrpbMorning);
      this.palMain.NoBorderColor = false;
      this.palMain.Size = new System.Drawing.Size(932, 485);

      this.numericcomMaxOTafter.BackColor = System.Drawing.Color.Transparent;
      this.numericcomMaxOTafter.HelpText = "";
      this.numericcomMaxOTafter.IsChanged = false;
      this.numericcomMaxOTafter.LabelLength = 98;
      this.numericcomMaxOTafter.LabelText = "Tăng ca tối đa";
      this.numericcomMaxOTafter.Location = new System.Drawing.Point(10, 37);
      this.numericcomMaxOTafter.Max = new decimal(new int[] { 8, 0, 0, 0 });
      this.numericcomMaxOTafter.Min = new decimal(new int[] { 0, 0, 0, 0 });
      this.numericcomMaxOTafter.Name = "numericcomMaxOTafter";
      this.numericcomMaxOTafter.Size = new System.Drawing.Size(123, 25);
      this.numericcomMaxOTafter.TabIndex = 8439;
      this.numericcomMaxOTafter.Text = "Tăng ca tối đa";
      this.numericcomAbratime.BackColor = System.Drawing.Color.Transparent;
      this.numericcomAbratime.HelpText = "";
      this.numericcomAbratime.IsChanged = false;
      this.numericcomAbratime.LabelLength = 98;
      this.numericcomAbratime.LabelText = "AbraTime(phút)";
      this.numericcomAbratime.Location = new System.Drawing.Point(10, 37);
      this.numericcomAbratime.Max = new decimal(new int[] { 1000, 0, 0, 0 });
      this.numericcomAbratime.Min = new decimal(new int[] { 0, 0, 0, 0 });
      this.numericcomAbratime.Name = "numericcomAbratime";
      this.numericcomAbratime.Size = new System.Drawing.Size(123, 25);
      this.numericcomAbratime.TabIndex = 8432;
      this.numericcomAbratime.Text = "AbraTime(phút)";
      this.toolTipController.SetToolTip(this.numericcomAbratime, Helpers2.TextLookup.Get(679231));
      this.datecomTimeCodeDate.BackColor = System.Drawing.Color.Transparent;
      this.datecomTimeCodeDate.DisableBackColor = System.Drawing.Color.WhiteSmoke;
      this.datecomTimeCodeDate.HelpText = "";
      this.datecomTimeCodeDate.IsChanged = false;
      this.datecomTimeCodeDate.LabelText = "Giờ chấm công:";
      this.datecomTimeCodeDate.Location = new System.Drawing.Point(18, 37);
      this.datecomTimeCodeDate.Name = "datecomTimeCodeDate";
      this.datecomTimeCodeDate.Size = new System.Drawing.Size(300, 25);
      this.datecomTimeCodeDate.TabIndex = 8448;
      this.datecomTimeCodeDate.Text = "Giờ chấm công:";
      this.datecomNightOutFrom.BackColor = System.Drawing.Color.Transparent;
      this.datecomNightOutFrom.DisableBackColor = System.Drawing.Color.WhiteSmoke;
      this.datecomNightOutFrom.HelpText = "";
      this.datecomNightOutFrom.IsChanged = false;
      this.datecomNightOutFrom.LabelLength = 98;
      this.datecomNightOutFrom.LabelText = "Time out from";
      this.datecomNightOutFrom.Location = new System.Drawing.Point(365, 37);
      this.datecomNightOutFrom.Name = "datecomNightOutFrom";
      this.datecomNightOutFrom.Size = new System.Drawing.Size(145, 25);
      this.datecomNightOutFrom.TabIndex = 8763;
      this.datecomNightOutFrom.Text = "Time out from";
      this.datecomMorningOutFrom.BackColor = System.Drawing.Color.Transparent;
      this.datecomMorningOutFrom.DisableBackColor = System.Drawing.Color.WhiteSmoke;
      this.datecomMorningOutFrom.HelpText = "";
      this.datecomMorningOutFrom.IsChanged = false;
      this.datecomMorningOutFrom.LabelLength = 98;
      this.datecomMorningOutFrom.LabelText = "Time out from";
      this.datecomMorningOutFrom.Location = new System.Drawing.Point(8693, 38);
      this.datecomMorningOutFrom.Name = "datecomMorningOutFrom";
      this.datecomMorningOutFrom.Size = new System.Drawing.Size(148, 25);
      this.datecomMorningOutFrom.TabIndex = 8673;
      this.datecomMorningOutFrom.Text = "Time out from";
      this.checkcomCalIsMeal.BackColor = System.Drawing.Color.Transparent;
      this.checkcomCalIsMeal.HelpText = "";
      this.checkcomCalIsMeal.LabelLenght = 98;
      this.checkcomCalIsMeal.LabelText = "Tính bữa ăn";
      this.checkcomCalIsMeal.Location = new System.Drawing.Point(511, 38);
      this.checkcomCalIsMeal.Name = "checkcomCalIsMeal";
      this.checkcomCalIsMeal.Size = new System.Drawing.Size(206, 25);
      this.checkcomCalIsMeal.TabIndex = 8451;
      this.checkcomCalIsMeal.Text = "Tính bữa ăn";
      this.combocomShiftType.BackColor = System.Drawing.Color.Transparent;
      this.combocomShiftType.DisableBackColor = System.Drawing.Color.WhiteSmoke;
      this.combocomShiftType.HelpText = "";
      this.combocomShiftType.IsChanged = false;
      this.combocomShiftType.LabelLength = 98;
      this.combocomShiftType.LabelText = "Loại ca";
      this.combocomShiftType.Location = new System.Drawing.Point(18, 71);
      this.combocomShiftType.Name = "combocomShiftType";
      this.combocomShiftType.Size = new System.Drawing.Size(300, 25);
      this.combocomShiftType.TabIndex = 8453;
      this.combocomShiftType.Text = "Loại ca";
      this.checkcomIsNightmeal.BackColor = System.Drawing.Color.Transparent;
      this.checkcomIsNightmeal.HelpText = "";
      this.checkcomIsNightmeal.LabelLenght = 98;
      this.checkcomIsNightmeal.LabelText = "Luôn ở lại công ty";
      this.checkcomIsNightmeal.Location = new System.Drawing.Point(722, 37);
      this.checkcomIsNightmeal.Name = "checkcomIsNightmeal";
      this.checkcomIsNightmeal.Size = new System.Drawing.Size(269, 25);
      this.checkcomIsNightmeal.TabIndex = 8760;
      this.checkcomIsNightmeal.Text = "Luôn ở lại công ty";
      this.datecomMorningOutTo.BackColor = System.Drawing.Color.Transparent;
      this.datecomMorningOutTo.DisableBackColor = System.Drawing.Color.WhiteSmoke;
      this.datecomMorningOutTo.HelpText = "";
      this.datecomMorningOutTo.IsChanged = false;
      this.datecomMorningOutTo.LabelLength = 98;
      this.datecomMorningOutTo.LabelText = "Time out to";
      this.datecomMorningOutTo.Location = new System.Drawing.Point(363, 38);
      this.datecomMorningOutTo.Name = "datecomMorningOutTo";
      this.datecomMorningOutTo.Size = new System.Drawing.Size(148, 25);
      this.datecomMorningOutTo.TabIndex = 8673;
      this.datecomMorningOutTo.Text = "Time out to";
      this.datecomAfternoonOutfrom.BackColor = System.Drawing.Color.Transparent;
      this.datecomAfternoonOutfrom.DisableBackColor = System.Drawing.Color.WhiteSmoke;
      this.datecomAfternoonOutfrom.HelpText = "";
      this.datecomAfternoonOutfrom.IsChanged = false;
      this.datecomAfternoonOutfrom.LabelLength = 98;
      this.datecomAfternoonOutfrom.LabelText = "Time out from";
      this.datecomAfternoonOutfrom.Location = new System.Drawing.Point(363, 37);
      this.datecomAfternoonOutfrom.Name = "datecomAfternoonOutfrom";
      this.datecomAfternoonOutfrom.Size = new System.Drawing.Size(146, 25);
      this.datecomAfternoonOutfrom.TabIndex = 8672;
      this.datecomAfternoonOutfrom.Text = "Time out from";

      //ftsgrpbSleep
      this.ftsgrpbSleep.Controls.Add(this.numericcomNightothour);
      this.ftsgrpbSleep.Controls.Add(this.numericcomMorningshift);
      this.ftsgrpbSleep.Controls.Add(this.numerCom_Logtime_earlier_than_schedule);
      this.ftsgrpbSleep.Controls.Add(this.numericcomNightmealtime);
      this.ftsgrpbSleep.Controls.Add(this.ftslblGrp8);
      this.ftsgrpbSleep.Controls.Add(this.numericcomNightmaxot);
      this.ftsgrpbSleep.Controls.Add(this.ftslblGrp9);
      this.ftsgrpbSleep.Location = new System.Drawing.Point(867, 653);
      this.ftsgrpbSleep.Name = "ftsgrpbSleep";
      this.ftsgrpbSleep.Size = new System.Drawing.Size(1493, 70);
      this.ftsgrpbSleep.TabIndex = 8682;
      this.ftsgrpbSleep.Text = "Trực đêm";
      this.numericcomNightothour.BackColor = System.Drawing.Color.Transparent;
      this.numericcomNightothour.HelpText = "";
      this.numericcomNightothour.IsChanged = false;
      this.numericcomNightothour.LabelLength = 98;
      this.numericcomNightothour.LabelText = Helpers2.TextLookup.Get(301122);
      this.numericcomNightothour.Location = new System.Drawing.Point(1106, 26);
      this.numericcomNightothour.Max = new decimal(new int[] { 24, 0, 0, 0 });
      this.numericcomNightothour.Min = new decimal(new int[] { 0, 0, 0, 0 });
      this.numericcomNightothour.Name = "numericcomNightothour";
      this.numericcomNightothour.Size = new System.Drawing.Size(212, 25);
      this.numericcomNightothour.TabIndex = 8672;
      this.numericcomNightothour.Text = Helpers2.TextLookup.Get(301122);
      this.numericcomMorningshift.BackColor = System.Drawing.Color.Transparent;
      this.numericcomMorningshift.HelpText = "";
      this.numericcomMorningshift.IsChanged = false;
      this.numericcomMorningshift.LabelLength = 98;
      this.numericcomMorningshift.LabelText = Helpers2.TextLookup.Get(301122);
      this.numericcomMorningshift.Location = new System.Drawing.Point(8867, 37);
      this.numericcomMorningshift.Max = new decimal(new int[] { 0, 0, 0, 0 });
      this.numericcomMorningshift.Min = new decimal(new int[] { 0, 0, 0, 0 });
      this.numericcomMorningshift.Name = "numericcomMorningshift";
      this.numericcomMorningshift.Size = new System.Drawing.Size(145, 25);
      this.numericcomMorningshift.TabIndex = 8676;
      this.numericcomMorningshift.Text = Helpers2.TextLookup.Get(301122);
      this.numerCom_Logtime_earlier_than_schedule.BackColor = System.Drawing.Color.Transparent;
      this.numerCom_Logtime_earlier_than_schedule.HelpText = "";
      this.numerCom_Logtime_earlier_than_schedule.IsChanged = false;
      this.numerCom_Logtime_earlier_than_schedule.LabelLength = 98;
      this.numerCom_Logtime_earlier_than_schedule.LabelText = "Trễ chấm công";
      this.numerCom_Logtime_earlier_than_schedule.Location = new System.Drawing.Point(10, 37);
      this.numerCom_Logtime_earlier_than_schedule.Max = new decimal(new int[] { 0, 0, 0, 0 });
      this.numerCom_Logtime_earlier_than_schedule.Min = new decimal(new int[] { 0, 0, 0, 0 });
      this.numerCom_Logtime_earlier_than_schedule.Name = "numerCom_Logtime_earlier_than_schedule";
      this.numerCom_Logtime_earlier_than_schedule.Size = new System.Drawing.Size(121, 25);
      this.numerCom_Logtime_earlier_than_schedule.TabIndex = 8433;
      this.numerCom_Logtime_earlier_than_schedule.Text = "Trễ chấm công";
      this.numericcomNightmealtime.BackColor = System.Drawing.Color.Transparent;
      this.numericcomNightmealtime.HelpText = "";
      this.numericcomNightmealtime.IsChanged = false;
      this.numericcomNightmealtime.LabelLength = 98;
      this.numericcomNightmealtime.LabelText = "Tăng ca tối đa";
      this.numericcomNightmealtime.Location = new System.Drawing.Point(349, 26);
      this.numericcomNightmealtime.Max = new decimal(new int[] { 0, 0, 0, 0 });
      this.numericcomNightmealtime.Min = new decimal(new int[] { 0, 0, 0, 0 });
      this.numericcomNightmealtime.Name = "numericcomNightmealtime";
      this.numericcomNightmealtime.Size = new System.Drawing.Size(110, 25);
      this.numericcomNightmealtime.TabIndex = 8444;
      this.numericcomNightmealtime.Text = "Tăng ca tối đa";
      this.ftslblGrp8.AutoSize = true;
      this.ftslblGrp8.HelpText = "";
      this.ftslblGrp8.Location = new System.Drawing.Point(646, 33);
      this.ftslblGrp8.Name = "ftslblGrp8";
      this.ftslblGrp8.Size = new System.Drawing.Size(107, 14);
      this.ftslblGrp8.TabIndex = 8439;
      this.ftslblGrp8.Text = "Tăng ca sau giờ out";
      this.ftslblGrp8.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
      this.numericcomNightmaxot.BackColor = System.Drawing.Color.Transparent;
      this.numericcomNightmaxot.HelpText = "";
      this.numericcomNightmaxot.IsChanged = false;
      this.numericcomNightmaxot.LabelLength = 98;
      this.numericcomNightmaxot.LabelText = "Tăng ca tối đa";
      this.numericcomNightmaxot.Location = new System.Drawing.Point(754, 26);
      this.numericcomNightmaxot.Max = new decimal(new int[] { 0, 0, 0, 0 });
      this.numericcomNightmaxot.Min = new decimal(new int[] { 0, 0, 0, 0 });
      this.numericcomNightmaxot.Name = "numericcomNightmaxot";
      this.numericcomNightmaxot.Size = new System.Drawing.Size(292, 25);
      this.numericcomNightmaxot.TabIndex = 8661;
      this.numericcomNightmaxot.Text = "Tăng ca tối đa";
      this.ftslblGrp9.AutoSize = true;
      this.ftslblGrp9.HelpText = "";
      this.ftslblGrp9.Location = new System.Drawing.Point(288, 33);
      this.ftslblGrp9.Name = "ftslblGrp9";
      this.ftslblGrp9.Size = new System.Drawing.Size(57, 14);
      this.ftslblGrp9.TabIndex = 8445;
      this.ftslblGrp9.Text = "Tăng ca sau giờ out";
      this.ftslblGrp9.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
      this.numericcomAfternoonmealtime.BackColor = System.Drawing.Color.Transparent;
      this.numericcomAfternoonmealtime.HelpText = "";
      this.numericcomAfternoonmealtime.IsChanged = false;
      this.numericcomAfternoonmealtime.LabelLength = 98;
      this.numericcomAfternoonmealtime.LabelText = Helpers2.TextLookup.Get(6730);
      this.numericcomAfternoonmealtime.Location = new System.Drawing.Point(610, 37);
      this.numericcomAfternoonmealtime.Max = new decimal(new int[] { 5, 0, 0, 0 });
      this.numericcomAfternoonmealtime.Min = new decimal(new int[] { 0, 0, 0, 0 });
      this.numericcomAfternoonmealtime.Name = "numericcomAfternoonmealtime";
      this.numericcomAfternoonmealtime.Size = new System.Drawing.Size(116, 25);
      this.numericcomAfternoonmealtime.TabIndex = 8675;
      this.numericcomAfternoonmealtime.Text = Helpers2.TextLookup.Get(6730);

      //ftsgrpbAfternoon
      this.ftsgrpbAfternoon.Controls.Add(this.checkcomiscaloneday);
      this.ftsgrpbAfternoon.Controls.Add(this.numericcomNightshift);
      this.ftsgrpbAfternoon.Controls.Add(this.numericcomAfternoonshift);
      this.ftsgrpbAfternoon.Controls.Add(this.checkcomCalNightmeal);
      this.ftsgrpbAfternoon.Controls.Add(this.checkcomIsAfternoonmeal);
      this.ftsgrpbAfternoon.Controls.Add(this.numericcomAfternoonmealtime);
      this.ftsgrpbAfternoon.Controls.Add(this.checkcomCalIsLunch);
      this.ftsgrpbAfternoon.Location = new System.Drawing.Point(7497, 688);
      this.ftsgrpbAfternoon.Name = "ftsgrpbAfternoon";
      this.ftsgrpbAfternoon.Size = new System.Drawing.Size(945, 70);
      this.ftsgrpbAfternoon.TabIndex = 8675;
      this.ftsgrpbAfternoon.Text = "Ca chiều";
      this.checkcomiscaloneday.BackColor = System.Drawing.Color.Transparent;
      this.checkcomiscaloneday.HelpText = "";
      this.checkcomiscaloneday.LabelLenght = 98;
      this.checkcomiscaloneday.LabelText = "Ca liên tục";
      this.checkcomiscaloneday.Location = new System.Drawing.Point(648, 34);
      this.checkcomiscaloneday.Name = "checkcomiscaloneday";
      this.checkcomiscaloneday.Size = new System.Drawing.Size(128, 25);
      this.checkcomiscaloneday.TabIndex = 8679;
      this.checkcomiscaloneday.Text = "Ca liên tục";
      this.numericcomNightshift.BackColor = System.Drawing.Color.Transparent;
      this.numericcomNightshift.HelpText = "";
      this.numericcomNightshift.IsChanged = false;
      this.numericcomNightshift.LabelText = Helpers2.TextLookup.Get(680223);
      this.numericcomNightshift.Location = new System.Drawing.Point(120, 26);
      this.numericcomNightshift.Max = new decimal(new int[] { 24, 0, 0, 0 });
      this.numericcomNightshift.Min = new decimal(new int[] { 0, 0, 0, 0 });
      this.numericcomNightshift.Name = "numericcomNightshift";
      this.numericcomNightshift.Size = new System.Drawing.Size(114, 25);
      this.numericcomNightshift.TabIndex = 8447;
      this.numericcomNightshift.Text = Helpers2.TextLookup.Get(680223);
      this.numericcomAfternoonshift.BackColor = System.Drawing.Color.Transparent;
      this.numericcomAfternoonshift.HelpText = "";
      this.numericcomAfternoonshift.IsChanged = false;
      this.numericcomAfternoonshift.LabelLength = 98;
      this.numericcomAfternoonshift.LabelText = Helpers2.TextLookup.Get(680275);
      this.numericcomAfternoonshift.Location = new System.Drawing.Point(260, 37);
      this.numericcomAfternoonshift.Max = new decimal(new int[] { 0, 0, 0, 0 });
      this.numericcomAfternoonshift.Min = new decimal(new int[] { 0, 0, 0, 0 });
      this.numericcomAfternoonshift.Name = "numericcomAfternoonshift";
      this.numericcomAfternoonshift.Size = new System.Drawing.Size(106, 25);
      this.numericcomAfternoonshift.TabIndex = 8678;
      this.numericcomAfternoonshift.Text = Helpers2.TextLookup.Get(680275);
      this.checkcomCalNightmeal.BackColor = System.Drawing.Color.Transparent;
      this.checkcomCalNightmeal.HelpText = "";
      this.checkcomCalNightmeal.LabelLenght = 98;
      this.checkcomCalNightmeal.LabelText = "Máy ký";
      this.checkcomCalNightmeal.Location = new System.Drawing.Point(511, 37);
      this.checkcomCalNightmeal.Name = "checkcomCalNightmeal";
      this.checkcomCalNightmeal.Size = new System.Drawing.Size(166, 25);
      this.checkcomCalNightmeal.TabIndex = 8678;
      this.checkcomCalNightmeal.Text = "Máy ký";
      this.toolTipController.SetToolTip(this.checkcomCalNightmeal, Helpers2.TextLookup.Get(680435));
      this.checkcomIsAfternoonmeal.BackColor = System.Drawing.Color.Transparent;
      this.checkcomIsAfternoonmeal.HelpText = "";
      this.checkcomIsAfternoonmeal.LabelLenght = 98;
      this.checkcomIsAfternoonmeal.LabelText = "Khi tăng ca tính bữa ăn";
      this.checkcomIsAfternoonmeal.Location = new System.Drawing.Point(729, 37);
      this.checkcomIsAfternoonmeal.Name = "checkcomIsAfternoonmeal";
      this.checkcomIsAfternoonmeal.Size = new System.Drawing.Size(204, 25);
      this.checkcomIsAfternoonmeal.TabIndex = 8674;
      this.checkcomIsAfternoonmeal.Text = "Khi tăng ca tính bữa ăn";
      this.checkcomCalIsLunch.BackColor = System.Drawing.Color.Transparent;
      this.checkcomCalIsLunch.HelpText = "";
      this.checkcomCalIsLunch.LabelLenght = 98;
      this.checkcomCalIsLunch.LabelText = "Tính bữa trưa";
      this.checkcomCalIsLunch.Location = new System.Drawing.Point(511, 37);
      this.checkcomCalIsLunch.Name = "checkcomCalIsLunch";
      this.checkcomCalIsLunch.Size = new System.Drawing.Size(98, 25);
      this.checkcomCalIsLunch.TabIndex = 8677;
      this.checkcomCalIsLunch.Text = "Tính bữa trưa";
      this.checkcomIsLlChange_ShiftEveryday.BackColor = System.Drawing.Color.Transparent;
      this.checkcomIsLlChange_ShiftEveryday.HelpText = "";
      this.checkcomIsLlChange_ShiftEveryday.LabelLenght = 98;
      this.checkcomIsLlChange_ShiftEveryday.LabelText = "Luôn ở lại công ty";
      this.checkcomIsLlChange_ShiftEveryday.Location = new System.Drawing.Point(7967, 7);
      this.checkcomIsLlChange_ShiftEveryday.Name = "checkcomIsLlChange_ShiftEveryday";
      this.checkcomIsLlChange_ShiftEveryday.Size = new System.Drawing.Size(177, 25);
      this.checkcomIsLlChange_ShiftEveryday.TabIndex = 7967;
      this.checkcomIsLlChange_ShiftEveryday.Text = "Luôn ở lại công ty";
      this.checkcomIsLlChange_ShiftEveryday.CheckedChanged += new System.EventHandler(this.garreriaCheckcom_IsLlChange_ShiftEveryday__CheckedChanged);

      //ftsgrpbMorning
      this.ftsgrpbMorning.Controls.Add(this.numericcomMorningAbratime);
      this.ftsgrpbMorning.Controls.Add(this.numericcomMaxOTbefore);
      this.ftsgrpbMorning.Controls.Add(this.checkcomIs_LL_Nevergohome);
      this.ftsgrpbMorning.Controls.Add(this.datecomMorningOutTo);
      this.ftsgrpbMorning.Controls.Add(this.numericcomAbratime);
      this.ftsgrpbMorning.Controls.Add(this.checkcomCalIsMeal);
      this.ftsgrpbMorning.Controls.Add(this.datecomNightoutTo);
      this.ftsgrpbMorning.Controls.Add(this.numericcomMaxOTafter);
      this.ftsgrpbMorning.Controls.Add(this.datecomAfternoonOutfrom);
      this.ftsgrpbMorning.Controls.Add(this.checkcomIs_EL_Nevergohome);
      this.ftsgrpbMorning.Controls.Add(this.datecomAfternoonOutto);
      this.ftsgrpbMorning.Controls.Add(this.checkcomIsLlChange_ShiftEveryday);
      this.ftsgrpbMorning.Location = new System.Drawing.Point(6233, 309);
      this.ftsgrpbMorning.Name = "ftsgrpbMorning";
      this.ftsgrpbMorning.Size = new System.Drawing.Size(2207, 70);
      this.ftsgrpbMorning.TabIndex = 8681;
      this.ftsgrpbMorning.Text = "Ca sáng";
      this.numericcomMorningAbratime.BackColor = System.Drawing.Color.Transparent;
      this.numericcomMorningAbratime.HelpText = "";
      this.numericcomMorningAbratime.IsChanged = false;
      this.numericcomMorningAbratime.LabelLength = 98;
      this.numericcomMorningAbratime.LabelText = "AbraTime(phút)";
      this.numericcomMorningAbratime.Location = new System.Drawing.Point(8293, 33);
      this.numericcomMorningAbratime.Max = new decimal(new int[] { 1000, 0, 0, 0 });
      this.numericcomMorningAbratime.Min = new decimal(new int[] { 1000, 0, 0, -2147483648 });
      this.numericcomMorningAbratime.Name = "numericcomMorningAbratime";
      this.numericcomMorningAbratime.Size = new System.Drawing.Size(194, 25);
      this.numericcomMorningAbratime.TabIndex = 8689;
      this.numericcomMorningAbratime.Text = "AbraTime(phút)";
      this.toolTipController.SetToolTip(this.numericcomMorningAbratime, Helpers2.TextLookup.Get(681045));
      this.numericcomMaxOTbefore.BackColor = System.Drawing.Color.Transparent;
      this.numericcomMaxOTbefore.HelpText = "";
      this.numericcomMaxOTbefore.IsChanged = false;
      this.numericcomMaxOTbefore.LabelLength = 98;
      this.numericcomMaxOTbefore.LabelText = "Tăng ca tối đa";
      this.numericcomMaxOTbefore.Location = new System.Drawing.Point(1132, 35);
      this.numericcomMaxOTbefore.Max = new decimal(new int[] { 24, 0, 0, 0 });
      this.numericcomMaxOTbefore.Min = new decimal(new int[] { 24, 0, 0, -2147483648 });
      this.numericcomMaxOTbefore.Name = "numericcomMaxOTbefore";
      this.numericcomMaxOTbefore.Size = new System.Drawing.Size(147, 25);
      this.numericcomMaxOTbefore.TabIndex = 8669;
      this.numericcomMaxOTbefore.Text = "Tăng ca tối đa";
      this.toolTipController.SetToolTip(this.numericcomMaxOTbefore, Helpers2.TextLookup.Get(681232));
      this.checkcomIs_LL_Nevergohome.BackColor = System.Drawing.Color.Transparent;
      this.checkcomIs_LL_Nevergohome.HelpText = "";
      this.checkcomIs_LL_Nevergohome.LabelLenght = 98;
      this.checkcomIs_LL_Nevergohome.LabelText = "Luôn ở lại công ty";
      this.checkcomIs_LL_Nevergohome.Location = new System.Drawing.Point(8037, 33);
      this.checkcomIs_LL_Nevergohome.Name = "checkcomIs_LL_Nevergohome";
      this.checkcomIs_LL_Nevergohome.Size = new System.Drawing.Size(126, 25);
      this.checkcomIs_LL_Nevergohome.TabIndex = 8037;
      this.checkcomIs_LL_Nevergohome.Text = "Luôn ở lại công ty";
      this.checkcomIs_LL_Nevergohome.CheckedChanged += new System.EventHandler(this.garreriaCheckcom_Is_LL_CheckedChanged);
      this.datecomNightoutTo.BackColor = System.Drawing.Color.Transparent;
      this.datecomNightoutTo.DisableBackColor = System.Drawing.Color.WhiteSmoke;
      this.datecomNightoutTo.HelpText = "";
      this.datecomNightoutTo.IsChanged = false;
      this.datecomNightoutTo.LabelLength = 98;
      this.datecomNightoutTo.LabelText = "Time in to";
      this.datecomNightoutTo.Location = new System.Drawing.Point(365, 71);
      this.datecomNightoutTo.Name = "datecomNightoutTo";
      this.datecomNightoutTo.Size = new System.Drawing.Size(145, 25);
      this.datecomNightoutTo.TabIndex = 8764;
      this.datecomNightoutTo.Text = "Time in to";
      this.checkcomIs_EL_Nevergohome.BackColor = System.Drawing.Color.Transparent;
      this.checkcomIs_EL_Nevergohome.HelpText = "";
      this.checkcomIs_EL_Nevergohome.LabelLenght = 98;
      this.checkcomIs_EL_Nevergohome.LabelText = "Luôn ở lại công ty";
      this.checkcomIs_EL_Nevergohome.Location = new System.Drawing.Point(7825, 37);
      this.checkcomIs_EL_Nevergohome.Name = "checkcomIs_EL_Nevergohome";
      this.checkcomIs_EL_Nevergohome.Size = new System.Drawing.Size(123, 25);
      this.checkcomIs_EL_Nevergohome.TabIndex = 7968;
      this.checkcomIs_EL_Nevergohome.Text = "Luôn ở lại công ty";
      this.checkcomIs_EL_Nevergohome.CheckedChanged += new System.EventHandler(this.garreriaCheckcom_Is_EL_CheckedChanged);
      this.datecomAfternoonOutto.BackColor = System.Drawing.Color.Transparent;
      this.datecomAfternoonOutto.DisableBackColor = System.Drawing.Color.WhiteSmoke;
      this.datecomAfternoonOutto.HelpText = "";
      this.datecomAfternoonOutto.IsChanged = false;
      this.datecomAfternoonOutto.LabelLength = 98;
      this.datecomAfternoonOutto.LabelText = "Time out to";
      this.datecomAfternoonOutto.Location = new System.Drawing.Point(363, 71);
      this.datecomAfternoonOutto.Name = "datecomAfternoonOutto";
      this.datecomAfternoonOutto.Size = new System.Drawing.Size(148, 25);
      this.datecomAfternoonOutto.TabIndex = 8673;
      this.datecomAfternoonOutto.Text = "Time out to";

      //ftsgrpbDay
      this.ftsgrpbDay.Controls.Add(this.ftschkIsErlyArriveException);
      this.ftsgrpbDay.Controls.Add(this.ftschkErlyArriveIsApply);
      this.ftsgrpbDay.Controls.Add(this.checkcomIs_NL_Nevergohome);
      this.ftsgrpbDay.Controls.Add(this.checkcomIsmorningot);
      this.ftsgrpbDay.Controls.Add(this.numericcomErlyArriveTime);
      this.ftsgrpbDay.Controls.Add(this.datecomNightOutFrom);
      this.ftsgrpbDay.Controls.Add(this.datecomMorningOutFrom);
      this.ftsgrpbDay.Controls.Add(this.checkcomIs_OncallLL_Nevergohome);
      this.ftsgrpbDay.Controls.Add(this.checkcomIsNightmeal);
      this.ftsgrpbDay.Location = new System.Drawing.Point(4827, 343);
      this.ftsgrpbDay.Name = "ftsgrpbDay";
      this.ftsgrpbDay.Size = new System.Drawing.Size(1403, 70);
      this.ftsgrpbDay.TabIndex = 8666;
      this.ftsgrpbDay.Text = "Ca ngày";
      this.ftschkErlyArriveIsApply.BackColor = System.Drawing.Color.Transparent;
      this.ftschkErlyArriveIsApply.HelpText = "";
      this.ftschkErlyArriveIsApply.LabelLenght = 98;
      this.ftschkErlyArriveIsApply.LabelText = "Tính trễ";
      this.ftschkErlyArriveIsApply.Location = new System.Drawing.Point(8293, 6);
      this.ftschkErlyArriveIsApply.Name = "ftschkErlyArriveIsApply";
      this.ftschkErlyArriveIsApply.Size = new System.Drawing.Size(236, 25);
      this.ftschkErlyArriveIsApply.TabIndex = 8687;
      this.ftschkErlyArriveIsApply.Text = "Tính trễ";
      this.toolTipController.SetToolTip(this.ftschkErlyArriveIsApply, Helpers2.TextLookup.Get(681776));
      this.checkcomIs_NL_Nevergohome.BackColor = System.Drawing.Color.Transparent;
      this.checkcomIs_NL_Nevergohome.HelpText = "";
      this.checkcomIs_NL_Nevergohome.LabelLenght = 98;
      this.checkcomIs_NL_Nevergohome.LabelText = "Luôn ở lại công ty";
      this.checkcomIs_NL_Nevergohome.Location = new System.Drawing.Point(7908, 37);
      this.checkcomIs_NL_Nevergohome.Name = "checkcomIs_NL_Nevergohome";
      this.checkcomIs_NL_Nevergohome.Size = new System.Drawing.Size(123, 25);
      this.checkcomIs_NL_Nevergohome.TabIndex = 7969;
      this.checkcomIs_NL_Nevergohome.Text = "Luôn ở lại công ty";
      this.toolTipController.SetToolTip(this.checkcomIs_NL_Nevergohome, Helpers2.TextLookup.Get(682076));
      this.checkcomIsmorningot.BackColor = System.Drawing.Color.Transparent;
      this.checkcomIsmorningot.HelpText = "";
      this.checkcomIsmorningot.LabelLenght = 98;
      this.checkcomIsmorningot.LabelText = "Tăng ca sau giờ out";
      this.checkcomIsmorningot.Location = new System.Drawing.Point(10, 6);
      this.checkcomIsmorningot.Name = "checkcomIsmorningot";
      this.checkcomIsmorningot.Size = new System.Drawing.Size(149, 25);
      this.checkcomIsmorningot.TabIndex = 8666;
      this.checkcomIsmorningot.Text = "Tăng ca sau giờ out";
      this.toolTipController.SetToolTip(this.checkcomIsmorningot, Helpers2.TextLookup.Get(682410));
      this.numericcomErlyArriveTime.BackColor = System.Drawing.Color.Transparent;
      this.numericcomErlyArriveTime.HelpText = "";
      this.numericcomErlyArriveTime.IsChanged = false;
      this.numericcomErlyArriveTime.LabelLength = 98;
      this.numericcomErlyArriveTime.LabelText = Helpers2.TextLookup.Get(682592);
      this.numericcomErlyArriveTime.Location = new System.Drawing.Point(780, 37);
      this.numericcomErlyArriveTime.Max = new decimal(new int[] { 1000, 0, 0, 0 });
      this.numericcomErlyArriveTime.Min = new decimal(new int[] { 0, 0, 0, 0 });
      this.numericcomErlyArriveTime.Name = "numericcomErlyArriveTime";
      this.numericcomErlyArriveTime.Size = new System.Drawing.Size(150, 25);
      this.numericcomErlyArriveTime.TabIndex = 8690;
      this.numericcomErlyArriveTime.Text = Helpers2.TextLookup.Get(682592);
      this.toolTipController.SetToolTip(this.numericcomErlyArriveTime, Helpers2.TextLookup.Get(682668));
      this.checkcomIs_OncallLL_Nevergohome.BackColor = System.Drawing.Color.Transparent;
      this.checkcomIs_OncallLL_Nevergohome.HelpText = "";
      this.checkcomIs_OncallLL_Nevergohome.LabelLenght = 98;
      this.checkcomIs_OncallLL_Nevergohome.LabelText = "Luôn ở lại công ty";
      this.checkcomIs_OncallLL_Nevergohome.Location = new System.Drawing.Point(8326, 37);
      this.checkcomIs_OncallLL_Nevergohome.Name = "checkcomIs_OncallLL_Nevergohome";
      this.checkcomIs_OncallLL_Nevergohome.Size = new System.Drawing.Size(145, 25);
      this.checkcomIs_OncallLL_Nevergohome.TabIndex = 8686;
      this.checkcomIs_OncallLL_Nevergohome.Text = "Luôn ở lại công ty";
      this.toolTipController.SetToolTip(this.checkcomIs_OncallLL_Nevergohome, Helpers2.TextLookup.Get(682076));
      this.checkcomIs_OncallLL_Nevergohome.CheckedChanged += new System.EventHandler(this.garreriaCheckcom_Is_OncallLL__CheckedChanged);
      this.textcomLabel.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
      this.textcomLabel.DisableBackColor = System.Drawing.Color.WhiteSmoke;
      this.textcomLabel.HelpText = "";
      this.textcomLabel.LabelLength = 98;
      this.textcomLabel.LabelText = Helpers2.TextLookup.Get(8800);
      this.textcomLabel.Location = new System.Drawing.Point(18, 3);
      this.textcomLabel.Name = "textcomLabel";
      this.textcomLabel.Size = new System.Drawing.Size(300, 25);
      this.textcomLabel.TabIndex = 8446;
      this.textcomLabel.Text = Helpers2.TextLookup.Get(8800);
      this.ftschkIsErlyArriveException.BackColor = System.Drawing.Color.Transparent;
      this.ftschkIsErlyArriveException.HelpText = "";
      this.ftschkIsErlyArriveException.LabelLenght = 98;
      this.ftschkIsErlyArriveException.LabelText = "Áp ngoại lệ";
      this.ftschkIsErlyArriveException.Location = new System.Drawing.Point(8500, 6);
      this.ftschkIsErlyArriveException.Name = "ftschkIsErlyArriveException";
      this.ftschkIsErlyArriveException.Size = new System.Drawing.Size(151, 25);
      this.ftschkIsErlyArriveException.TabIndex = 8688;
      this.ftschkIsErlyArriveException.Text = "Áp ngoại lệ";
      this.toolTipController.SetToolTip(this.ftschkIsErlyArriveException, Helpers2.TextLookup.Get(682076));

      //FrmHr_Shift_V2_EditDetail
      this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.ClientSize = new System.Drawing.Size(932, 576);
      this.Name = "FrmHr_Shift_V2_EditDetail";
      this.Text = "FrmHr_Shift_V2_EditDetail";

      ((System.ComponentModel.ISupportInitialize)(this.palMain)).EndInit();
      this.palMain.ResumeLayout(false);

      ((System.ComponentModel.ISupportInitialize)(this.ftsgrpbSleep)).EndInit();
      this.ftsgrpbSleep.ResumeLayout(false);
      this.ftsgrpbSleep.PerformLayout();
      ((System.ComponentModel.ISupportInitialize)(this.ftsgrpbAfternoon)).EndInit();
      this.ftsgrpbAfternoon.ResumeLayout(false);
      ((System.ComponentModel.ISupportInitialize)(this.ftsgrpbMorning)).EndInit();
      this.ftsgrpbMorning.ResumeLayout(false);
      ((System.ComponentModel.ISupportInitialize)(this.ftsgrpbDay)).EndInit();
      this.ftsgrpbDay.ResumeLayout(false);
      this.ResumeLayout(false);
    }
    #endregion
  }
}
