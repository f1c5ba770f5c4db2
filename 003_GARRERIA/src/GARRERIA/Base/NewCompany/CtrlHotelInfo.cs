/*
 * A settings panel that loads the hotel-level system variables from GARRERIAMain.SystemVars into
 * editors, lets the user change them, and writes them back. The variables are the hotel name, the
 * hotel address, an update-month flag, salary calculation from and to, overtime calculation to, an
 * existing-order creation hour and minute, and an order-registry-editing flag. The constructor
 * builds the child controls first, then loads the layout, then reads the stored values into the
 * editors. An outside caller saves by calling SetInfo, which first rejects a blank name or address
 * and then pushes each editor value back through a typed setter.
 */
using System;
using System.Windows.Forms;
using GARRERIA.Base.Controls;
using GARRERIA.Base.Layout;
using GARRERIA.Base.Forms;
using GARRERIA.Base.Systems;

namespace GARRERIA.Base.NewCompany {
  public class CtrlHotelInfo : GARRERIAUserControl {

    /// <summary>
    /// Disposed in Dispose only when it is not null.
    /// </summary>
    private System.ComponentModel.IContainer components;
    private GARRERIAGroupBox GrpHotel;
    private GARRERIAHourMinuteCom CHB_EXISTING_ORDER_CREATE_TIME;
    private GARRERIANumericCom NUM_SALARY_CALC_TO;
    private GARRERIANumericCom NUM_SALARY_CALC_FROM;
    private GARRERIATextCom TB_HOTELINFOADDRESS;
    private GARRERIACheckCom CHB_HOTELINFOUPDATEMONTH;
    private GARRERIACheckCom CHB_ALLOW_ORDER_REGISTRY_EDITING;
    private GARRERIANumericCom NUM_OVERTIME_CALC_TO;
    private GARRERIATextCom TB_HOTELINFONAME;

    /// <summary>
    /// The order of these calls matters. The fields are null until
    /// CtrlHotelInfo_Load_EventControlLink creates them, so ExecInitialData must run after it or
    /// its first property access throws NullReferenceException. GARRERIAMain here and below is the
    /// member provided by the base class.
    /// </summary>
    public CtrlHotelInfo(GARRERIAMain ftsmain) : base(ftsmain) {
      this.CtrlHotelInfo_Load_EventControlLink();
      base.LoadLayout(GARRERIAMain);
      this.ExecInitialData();
    }

    /// <summary>
    /// Configures a left-aligned flow layout over GrpHotel with 9-pixel top and bottom margins and
    /// 5-pixel gaps in both directions; the expression 1 &gt; 0 simply evaluates to true.
    /// </summary>
    private void ExecLayout() {
      FlowLayout layout = new FlowLayout();
      layout.ContainerControl = this.GrpHotel;
      layout.TopMargin = 9;
      layout.BottomMargin = 9;
      layout.VGap = 5;
      layout.HGap = 5;
      layout.AutoLayout = 1 > 0;
      layout.Alignment = FlowAlignment.Left;
    }

    /// <summary>
    /// Copies each stored system variable into its editor. The text and hour/minute editors receive
    /// the raw object from GetSystemVar. The flag and number editors go through explicit casts.
    /// </summary>
    private void ExecInitialData() {
      this.TB_HOTELINFONAME.Textbox.EditValue = GARRERIAMain.SystemVars.GetSystemVar("HOTELINFONAME");
      this.TB_HOTELINFOADDRESS.Textbox.EditValue = GARRERIAMain.SystemVars.GetSystemVar("HOTELINFOADDRESS");
      // The (bool) cast needs the stored value to be a bool; if GetSystemVar hands back a value of
      // another type, the cast throws and the rest of the load is skipped.
      this.CHB_HOTELINFOUPDATEMONTH.CheckBox.Checked = (bool)GARRERIAMain.SystemVars.GetSystemVar("HOTELINFOUPDATEMONTH");
      // The (int) cast likewise needs an int value. A stored long or decimal would fail here even
      // if it is numerically 5.
      this.NUM_SALARY_CALC_FROM.NumericTextBox.EditValue = (int)GARRERIAMain.SystemVars.GetSystemVar("SALARY_CALC_FROM");
      this.NUM_SALARY_CALC_TO.NumericTextBox.EditValue = (int)GARRERIAMain.SystemVars.GetSystemVar("SALARY_CALC_TO");
      this.NUM_OVERTIME_CALC_TO.NumericTextBox.EditValue = (int)GARRERIAMain.SystemVars.GetSystemVar("OVERTIME_CALC_TO");
      this.CHB_EXISTING_ORDER_CREATE_TIME.Hour.EditValue = GARRERIAMain.SystemVars.GetSystemVar("EXISTING_ORDER_CREATE_TIME_HOUR");
      this.CHB_EXISTING_ORDER_CREATE_TIME.Minute.EditValue = GARRERIAMain.SystemVars.GetSystemVar("EXISTING_ORDER_CREATE_TIME_MINUTE");
      this.CHB_ALLOW_ORDER_REGISTRY_EDITING.CheckBox.Checked = (bool)GARRERIAMain.SystemVars.GetSystemVar("ALLOW_ORDER_REGISTRY_EDITING");
    }

    /// <summary>
    /// Validation runs before any setter, so a blank name or address throws GARRERIAException with
    /// nothing written. Once validation passes, the variables are written one by one in the order
    /// below.
    /// </summary>
    public void SetInfo() {
      this.ExecBeforeSave();
      // EditValue is cast to object so that ToString is called on its runtime value.
      // ExecBeforeSave has already evaluated the same expression for the name and address.
      GARRERIAMain.SystemVars.SetSystemVarString("HOTELINFONAME", ((object)this.TB_HOTELINFONAME.Textbox.EditValue).ToString());
      GARRERIAMain.SystemVars.SetSystemVarString("HOTELINFOADDRESS", ((object)this.TB_HOTELINFOADDRESS.Textbox.EditValue).ToString());
      GARRERIAMain.SystemVars.SetSystemVarBool("HOTELINFOUPDATEMONTH", this.CHB_HOTELINFOUPDATEMONTH.CheckBox.Checked);
      // Convert.ToInt32 turns the editor value into an int. For a decimal it rounds half to even,
      // so 14.5 gives 14 and 15.5 gives 16; a null value gives 0.
      GARRERIAMain.SystemVars.SetSystemVarInt("SALARY_CALC_FROM", Convert.ToInt32(this.NUM_SALARY_CALC_FROM.NumericTextBox.EditValue));
      GARRERIAMain.SystemVars.SetSystemVarInt("SALARY_CALC_TO", Convert.ToInt32(this.NUM_SALARY_CALC_TO.NumericTextBox.EditValue));
      GARRERIAMain.SystemVars.SetSystemVarInt("OVERTIME_CALC_TO", Convert.ToInt32(this.NUM_OVERTIME_CALC_TO.NumericTextBox.EditValue));
      // Hour and minute go through the string setter, while ExecInitialData assigns whatever
      // object the store returns. After a save, the stored values are therefore text such as "7"
      // rather than the original type.
      GARRERIAMain.SystemVars.SetSystemVarString("EXISTING_ORDER_CREATE_TIME_HOUR", ((object)this.CHB_EXISTING_ORDER_CREATE_TIME.Hour.EditValue).ToString());
      GARRERIAMain.SystemVars.SetSystemVarString("EXISTING_ORDER_CREATE_TIME_MINUTE", ((object)this.CHB_EXISTING_ORDER_CREATE_TIME.Minute.EditValue).ToString());
      GARRERIAMain.SystemVars.SetSystemVarBool("ALLOW_ORDER_REGISTRY_EDITING", this.CHB_ALLOW_ORDER_REGISTRY_EDITING.CheckBox.Checked);
    }

    /// <summary>
    /// Checks the name before the address, so when both are blank only the name error is raised and
    /// focus lands on the name box. Trim makes whitespace-only input such as "   " count as blank.
    /// Focus is moved before the throw so the user is already on the field to correct.
    /// </summary>
    private void ExecBeforeSave() {
      if (((object)this.TB_HOTELINFONAME.Textbox.EditValue)
       .ToString().Trim()
       .Equals(string.Empty)) {
        this.TB_HOTELINFONAME.Textbox.Focus();
        throw new GARRERIAException($"HOTELINFONAME is null!!!");
      }

      if (((object)this.TB_HOTELINFOADDRESS.Textbox.EditValue)
       .ToString().Trim()
       .Equals(string.Empty)) {
        this.TB_HOTELINFOADDRESS.Textbox.Focus();
        throw new GARRERIAException($"HOTELINFOADDRESS is null!!!");
      }
    }

    /// <summary>
    /// Releases components only on an explicit dispose (disposing true). The base class is called
    /// on both paths so the control itself is still torn down.
    /// </summary>
    protected override void Dispose(bool disposing) {
      if (disposing) {
        if (this.components != null) {
          this.components.Dispose();
        }
      }
      base.Dispose(disposing);
    }

    /// <summary>
    /// Builds the control tree in designer style. It creates all editors, then suspends
    /// initialization and layout while properties are set, and adds the editors to GrpHotel and
    /// GrpHotel to this control.
    /// </summary>
    private void CtrlHotelInfo_Load_EventControlLink() {
      this.GrpHotel = new GARRERIAGroupBox();
      this.CHB_EXISTING_ORDER_CREATE_TIME = new GARRERIAHourMinuteCom();
      this.NUM_SALARY_CALC_TO = new GARRERIANumericCom();
      this.NUM_SALARY_CALC_FROM = new GARRERIANumericCom();
      this.TB_HOTELINFOADDRESS = new GARRERIATextCom();
      this.CHB_HOTELINFOUPDATEMONTH = new GARRERIACheckCom();
      this.CHB_ALLOW_ORDER_REGISTRY_EDITING = new GARRERIACheckCom();
      this.NUM_OVERTIME_CALC_TO = new GARRERIANumericCom();
      this.TB_HOTELINFONAME = new GARRERIATextCom();
      ((System.ComponentModel.ISupportInitialize)this.GrpHotel).BeginInit();
      // Paired with the ResumeLayout calls at the end. Without the pair, each property set below
      // could trigger its own layout pass.
      this.GrpHotel.SuspendLayout();
      this.SuspendLayout();
      //
      // GrpHotel
      //
      this.GrpHotel.Controls.Add(this.CHB_EXISTING_ORDER_CREATE_TIME);
      this.GrpHotel.Controls.Add(this.NUM_SALARY_CALC_TO);
      this.GrpHotel.Controls.Add(this.NUM_SALARY_CALC_FROM);
      this.GrpHotel.Controls.Add(this.TB_HOTELINFOADDRESS);
      this.GrpHotel.Controls.Add(this.CHB_HOTELINFOUPDATEMONTH);
      this.GrpHotel.Controls.Add(this.CHB_ALLOW_ORDER_REGISTRY_EDITING);
      this.GrpHotel.Controls.Add(this.NUM_OVERTIME_CALC_TO);
      this.GrpHotel.Controls.Add(this.TB_HOTELINFONAME);
      // Docking to Fill makes the group box track this control's size at runtime. The Location and
      // Size set after it matter mainly before docking is applied.
      this.GrpHotel.Dock = DockStyle.Fill;
      this.GrpHotel.Location = new System.Drawing.Point(0, 0);
      this.GrpHotel.Name = "GrpHotel";
      this.GrpHotel.Size = new System.Drawing.Size(500, 260);
      this.GrpHotel.TabIndex = 0;
      this.GrpHotel.Text = "Hotel information";
      //
      // CHB_EXISTING_ORDER_CREATE_TIME
      //
      this.CHB_EXISTING_ORDER_CREATE_TIME.BackColor = System.Drawing.Color.Transparent;
      this.CHB_EXISTING_ORDER_CREATE_TIME.HelpText = "";
      this.CHB_EXISTING_ORDER_CREATE_TIME.LabelLength = 200;
      this.CHB_EXISTING_ORDER_CREATE_TIME.LabelText = "Existing order creation time";
      // Rows sit at y = 30, 55, 80, 105, 130, 155, 180 and 205, a 25-pixel pitch made of each
      // 21-pixel-high editor plus a 4-pixel gap. TabIndex 0 to 7 follows the same top-to-bottom
      // order.
      this.CHB_EXISTING_ORDER_CREATE_TIME.Location = new System.Drawing.Point(10, 180);
      this.CHB_EXISTING_ORDER_CREATE_TIME.Name = "CHB_EXISTING_ORDER_CREATE_TIME";
      this.CHB_EXISTING_ORDER_CREATE_TIME.Size = new System.Drawing.Size(320, 21);
      this.CHB_EXISTING_ORDER_CREATE_TIME.TabIndex = 6;
      this.CHB_EXISTING_ORDER_CREATE_TIME.Text = "Existing order creation time";
      //
      // NUM_SALARY_CALC_TO
      //
      this.NUM_SALARY_CALC_TO.BackColor = System.Drawing.Color.Transparent;
      this.NUM_SALARY_CALC_TO.HelpText = "";
      this.NUM_SALARY_CALC_TO.IsChanged = false;
      this.NUM_SALARY_CALC_TO.LabelLength = 200;
      this.NUM_SALARY_CALC_TO.LabelText = "Salary calculation to";
      this.NUM_SALARY_CALC_TO.Location = new System.Drawing.Point(10, 130);
      // new decimal(new int[] { 31, 0, 0, 0 }) builds 31 from low, middle and high bits plus a
      // flags word of 0 (positive, scale 0). The same form gives Min 1, so this editor's range is
      // 1 to 31.
      this.NUM_SALARY_CALC_TO.Max = new decimal(new int[] { 31, 0, 0, 0 });
      this.NUM_SALARY_CALC_TO.Min = new decimal(new int[] { 1, 0, 0, 0 });
      this.NUM_SALARY_CALC_TO.Name = "NUM_SALARY_CALC_TO";
      this.NUM_SALARY_CALC_TO.Size = new System.Drawing.Size(300, 21);
      this.NUM_SALARY_CALC_TO.TabIndex = 4;
      this.NUM_SALARY_CALC_TO.Text = "Salary calculation to";
      //
      // NUM_SALARY_CALC_FROM
      //
      this.NUM_SALARY_CALC_FROM.BackColor = System.Drawing.Color.Transparent;
      this.NUM_SALARY_CALC_FROM.HelpText = "";
      this.NUM_SALARY_CALC_FROM.IsChanged = false;
      this.NUM_SALARY_CALC_FROM.LabelLength = 200;
      this.NUM_SALARY_CALC_FROM.LabelText = "Salary calculation from";
      this.NUM_SALARY_CALC_FROM.Location = new System.Drawing.Point(10, 105);
      // Same 1 to 31 range as the other two numeric editors.
      this.NUM_SALARY_CALC_FROM.Max = new decimal(new int[] { 31, 0, 0, 0 });
      this.NUM_SALARY_CALC_FROM.Min = new decimal(new int[] { 1, 0, 0, 0 });
      this.NUM_SALARY_CALC_FROM.Name = "NUM_SALARY_CALC_FROM";
      this.NUM_SALARY_CALC_FROM.Size = new System.Drawing.Size(300, 21);
      this.NUM_SALARY_CALC_FROM.TabIndex = 3;
      this.NUM_SALARY_CALC_FROM.Text = "Salary calculation from";
      //
      // TB_HOTELINFOADDRESS
      //
      this.TB_HOTELINFOADDRESS.BackColor = System.Drawing.Color.Transparent;
      this.TB_HOTELINFOADDRESS.CharacterCasing = CharacterCasing.Normal;
      this.TB_HOTELINFOADDRESS.HelpText = "";
      this.TB_HOTELINFOADDRESS.LabelLength = 200;
      this.TB_HOTELINFOADDRESS.LabelText = "Hotel address";
      this.TB_HOTELINFOADDRESS.Location = new System.Drawing.Point(10, 55);
      this.TB_HOTELINFOADDRESS.Name = "TB_HOTELINFOADDRESS";
      this.TB_HOTELINFOADDRESS.Size = new System.Drawing.Size(480, 21);
      this.TB_HOTELINFOADDRESS.TabIndex = 1;
      this.TB_HOTELINFOADDRESS.Text = "Hotel address";
      //
      // CHB_HOTELINFOUPDATEMONTH
      //
      this.CHB_HOTELINFOUPDATEMONTH.BackColor = System.Drawing.Color.Transparent;
      this.CHB_HOTELINFOUPDATEMONTH.HelpText = "";
      // The check controls take their label width through LabelLenght, as that property is named
      // on GARRERIACheckCom. The other editors use LabelLength.
      this.CHB_HOTELINFOUPDATEMONTH.LabelLenght = 200;
      this.CHB_HOTELINFOUPDATEMONTH.LabelText = "Update month";
      this.CHB_HOTELINFOUPDATEMONTH.Location = new System.Drawing.Point(10, 80);
      this.CHB_HOTELINFOUPDATEMONTH.Name = "CHB_HOTELINFOUPDATEMONTH";
      this.CHB_HOTELINFOUPDATEMONTH.Size = new System.Drawing.Size(300, 21);
      this.CHB_HOTELINFOUPDATEMONTH.TabIndex = 2;
      this.CHB_HOTELINFOUPDATEMONTH.Text = "Update month";
      //
      // CHB_ALLOW_ORDER_REGISTRY_EDITING
      //
      this.CHB_ALLOW_ORDER_REGISTRY_EDITING.BackColor = System.Drawing.Color.Transparent;
      this.CHB_ALLOW_ORDER_REGISTRY_EDITING.HelpText = "";
      this.CHB_ALLOW_ORDER_REGISTRY_EDITING.LabelLenght = 200;
      this.CHB_ALLOW_ORDER_REGISTRY_EDITING.LabelText = "Allow order registry editing";
      this.CHB_ALLOW_ORDER_REGISTRY_EDITING.Location = new System.Drawing.Point(10, 205);
      this.CHB_ALLOW_ORDER_REGISTRY_EDITING.Name = "CHB_ALLOW_ORDER_REGISTRY_EDITING";
      this.CHB_ALLOW_ORDER_REGISTRY_EDITING.Size = new System.Drawing.Size(300, 21);
      this.CHB_ALLOW_ORDER_REGISTRY_EDITING.TabIndex = 7;
      this.CHB_ALLOW_ORDER_REGISTRY_EDITING.Text = "Allow order registry editing";
      //
      // NUM_OVERTIME_CALC_TO
      //
      this.NUM_OVERTIME_CALC_TO.BackColor = System.Drawing.Color.Transparent;
      this.NUM_OVERTIME_CALC_TO.HelpText = "";
      this.NUM_OVERTIME_CALC_TO.IsChanged = false;
      this.NUM_OVERTIME_CALC_TO.LabelLength = 200;
      this.NUM_OVERTIME_CALC_TO.LabelText = "Overtime calculation to";
      this.NUM_OVERTIME_CALC_TO.Location = new System.Drawing.Point(10, 155);
      // The overtime editor shares the 1 to 31 range of the two salary editors.
      this.NUM_OVERTIME_CALC_TO.Max = new decimal(new int[] { 31, 0, 0, 0 });
      this.NUM_OVERTIME_CALC_TO.Min = new decimal(new int[] { 1, 0, 0, 0 });
      this.NUM_OVERTIME_CALC_TO.Name = "NUM_OVERTIME_CALC_TO";
      this.NUM_OVERTIME_CALC_TO.Size = new System.Drawing.Size(300, 21);
      this.NUM_OVERTIME_CALC_TO.TabIndex = 5;
      this.NUM_OVERTIME_CALC_TO.Text = "Overtime calculation to";
      //
      // TB_HOTELINFONAME
      //
      this.TB_HOTELINFONAME.BackColor = System.Drawing.Color.Transparent;
      this.TB_HOTELINFONAME.CharacterCasing = CharacterCasing.Normal;
      this.TB_HOTELINFONAME.HelpText = "";
      this.TB_HOTELINFONAME.LabelLength = 200;
      this.TB_HOTELINFONAME.LabelText = "Hotel name";
      // The name box is the top row and first tab stop. At 480 pixels, it and the address box are
      // wider than the 300-pixel numeric and check rows.
      this.TB_HOTELINFONAME.Location = new System.Drawing.Point(10, 30);
      this.TB_HOTELINFONAME.Name = "TB_HOTELINFONAME";
      this.TB_HOTELINFONAME.Size = new System.Drawing.Size(480, 21);
      this.TB_HOTELINFONAME.TabIndex = 0;
      this.TB_HOTELINFONAME.Text = "Hotel name";
      //
      // CtrlHotelInfo
      //
      this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
      this.AutoScaleMode = AutoScaleMode.Font;
      this.Controls.Add(this.GrpHotel);
      this.Name = "CtrlHotelInfo";
      // Matches the group box size, so the filled group box starts out the same size as the
      // control.
      this.Size = new System.Drawing.Size(500, 260);
      ((System.ComponentModel.ISupportInitialize)this.GrpHotel).EndInit();
      this.GrpHotel.ResumeLayout(false);
      // Passing false resumes layout without forcing an immediate layout pass; the next natural
      // layout picks up the suspended changes.
      this.ResumeLayout(false);
    }
  }
}
