/*
 * Runs a small dialog whose check boxes mirror six boolean sending options kept in the main form's
 * SystemVars dictionary. Each constructor reads those settings, copies them into the public fields
 * and the check boxes, and then loads the saved layout. The OK and Close handlers copy the check
 * boxes back into the fields and into SystemVars before setting DialogResult, so the caller reads
 * the public fields after ShowDialog returns. The time-work object given to the constructor
 * decides which print dialog the find button opens.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using GARRERIA.Base.Forms;
using GARRERIA.Base.Controls;
using GARRERIA.Base.Systems;
using GARRERIA.HRMBusiness.TimeKeeping;

namespace GARRERIA.HRMUI.TimeKeeping
{
    public partial class FrmOption_Send_TimeSheet : GARRERIAForm
    {
        /// <summary>
        /// Main form whose SystemVars holds the stored option values; each constructor reads them
        /// and both closing handlers write them back.
        /// </summary>
        GARRERIAMain ftsmain;
        /// <summary>
        /// Set only by the two V3 constructors and left null by the V4 one; cmdFind_Click relies on
        /// that null to choose the print dialog.
        /// </summary>
        Hr_Time_Work_V3 hr_Time_Work;
       
        /// <summary>
        /// Holds the Hr_Time_Work_V4 object, not a V3 one, and only the V4 constructor sets it.
        /// </summary>
        Hr_Time_Work_V4 hr_Time_Work_v3;
        public bool IsInLate;
        public bool IsOutEarly;
        public bool IsForGet;
        public bool IsNoCheck;
        public bool IsAutoSend;
        public bool IsCC_LineManager;
        /// <summary>
        /// Never loaded from or saved to SystemVars; it only takes the state of checkBox_NoCheck
        /// when the dialog closes, so it stays false until then on each new instance.
        /// </summary>
        public bool SendMailAgain;
        public string list_notifi_type_timekeeping = string.Empty;
        public string list_shift = string.Empty;
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

      

        protected GARRERIA.Base.Controls.GARRERIAButton btnCancel;
        protected GARRERIA.Base.Controls.GARRERIAButton btnOK;
        private GARRERIAGroupBox garreriaGroupBox1;
        private GARRERIAGroupBox garreriaGroupBox2;
        private GARRERIACheckCom checkCom_After60;
        private GARRERIACheckCom checkCom_AutoSend;
        private GARRERIACheckCom checkCom_HasHolidays;
        private GARRERIACheckCom checkCom_ForGetHoliday;
        private GARRERIAButton btnFilter;
        private GARRERIAButton btFind;
        private GARRERIACheckCom checkCom_CC_CO;
        private GARRERIACheckCom garreriaCheckCom1;
        private GARRERIACheckCom checkBox_NoCheck;
        /// <summary>
        /// The arguments are stored before InitializeComponent, but the check boxes are only
        /// assigned after it, because that call creates the controls.
        /// </summary>
        public FrmOption_Send_TimeSheet(GARRERIAMain ftsmain,Hr_Time_Work_V3 hr_Time_Work)
        {
            this.ftsmain = ftsmain;
            this.hr_Time_Work = hr_Time_Work;
            InitializeComponent();           
            // Each setting is turned to text and parsed, so a stored bool true becomes "True" and
            // parses back to true; a value that is not a boolean string makes Convert.ToBoolean
            // throw FormatException and the form is not built.
            IsInLate = (Convert.ToBoolean(ftsmain.SystemVars["CheckBox_isInLate"].ToString()));
            IsOutEarly = (Convert.ToBoolean(ftsmain.SystemVars["CheckBox_isOutEarly"].ToString()));
            IsForGet = (Convert.ToBoolean(ftsmain.SystemVars["CheckBox_isForGet"].ToString()));
            IsNoCheck = (Convert.ToBoolean(ftsmain.SystemVars["CheckBox_isNoCheck"].ToString()));
            IsAutoSend = (Convert.ToBoolean(ftsmain.SystemVars["CheckBox_isAuto"].ToString()));
            IsCC_LineManager = (Convert.ToBoolean(ftsmain.SystemVars["CheckBox_isCC_LM"].ToString()));

            // Only this constructor clears the resend box explicitly; the other two leave it at
            // its designer state.
            checkBox_NoCheck.CheckBox.Checked = false;

            // checkCom_After60 carries the late-arrival flag and garreriaCheckCom1 the early-leave
            // flag, matching the pairing in the click handlers.
            checkCom_After60.CheckBox.Checked = IsInLate;
            garreriaCheckCom1.CheckBox.Checked = IsOutEarly;
            checkCom_ForGetHoliday.CheckBox.Checked = IsForGet;
            // The holiday-labelled box carries the IsNoCheck setting, and both closing handlers
            // read it back into the same field.
            checkCom_HasHolidays.CheckBox.Checked = IsNoCheck;
            checkCom_AutoSend.CheckBox.Checked = IsAutoSend;
            checkCom_CC_CO.CheckBox.Checked = IsCC_LineManager;

            base.LoadLayout(ftsmain);
        }
        /// <summary>
        /// Same setup as the V3 constructor, but the object goes into hr_Time_Work_v3 and
        /// hr_Time_Work stays null.
        /// </summary>
        public FrmOption_Send_TimeSheet(GARRERIAMain ftsmain, Hr_Time_Work_V4 hr_Time_Work)
        {
            this.ftsmain = ftsmain;
            hr_Time_Work_v3 = hr_Time_Work;
            InitializeComponent();

            IsInLate = (Convert.ToBoolean(ftsmain.SystemVars["CheckBox_isInLate"].ToString()));
            IsOutEarly = (Convert.ToBoolean(ftsmain.SystemVars["CheckBox_isOutEarly"].ToString()));
            IsForGet = (Convert.ToBoolean(ftsmain.SystemVars["CheckBox_isForGet"].ToString()));
            IsNoCheck = (Convert.ToBoolean(ftsmain.SystemVars["CheckBox_isNoCheck"].ToString()));
            IsAutoSend = (Convert.ToBoolean(ftsmain.SystemVars["CheckBox_isAuto"].ToString()));
            IsCC_LineManager = (Convert.ToBoolean(ftsmain.SystemVars["CheckBox_isCC_LM"].ToString()));

            checkCom_After60.CheckBox.Checked = IsInLate;
            garreriaCheckCom1.CheckBox.Checked = IsOutEarly;
            checkCom_ForGetHoliday.CheckBox.Checked = IsForGet;
            checkCom_HasHolidays.CheckBox.Checked = IsNoCheck;
            checkCom_AutoSend.CheckBox.Checked = IsAutoSend;
            checkCom_CC_CO.CheckBox.Checked = IsCC_LineManager;

            base.LoadLayout(ftsmain);
        }
        /// <summary>
        /// Same steps as the first constructor, except that checkBox_NoCheck is not cleared.
        /// </summary>
        public FrmOption_Send_TimeSheet(GARRERIAMain ftsmain, Hr_Time_Work_V3 hr_Time_Work,string employee_id)
        {
            this.ftsmain = ftsmain;
            this.hr_Time_Work = hr_Time_Work;
            InitializeComponent();
            IsInLate = (Convert.ToBoolean(ftsmain.SystemVars["CheckBox_isInLate"].ToString()));
            IsOutEarly = (Convert.ToBoolean(ftsmain.SystemVars["CheckBox_isOutEarly"].ToString()));
            IsForGet = (Convert.ToBoolean(ftsmain.SystemVars["CheckBox_isForGet"].ToString()));
            IsNoCheck = (Convert.ToBoolean(ftsmain.SystemVars["CheckBox_isNoCheck"].ToString()));
            IsAutoSend = (Convert.ToBoolean(ftsmain.SystemVars["CheckBox_isAuto"].ToString()));
            IsCC_LineManager = (Convert.ToBoolean(ftsmain.SystemVars["CheckBox_isCC_LM"].ToString()));

            checkCom_After60.CheckBox.Checked = IsInLate;
            garreriaCheckCom1.CheckBox.Checked = IsOutEarly;
            checkCom_ForGetHoliday.CheckBox.Checked = IsForGet;
            checkCom_HasHolidays.CheckBox.Checked = IsNoCheck;
            checkCom_AutoSend.CheckBox.Checked = IsAutoSend;
            checkCom_CC_CO.CheckBox.Checked = IsCC_LineManager;

            base.LoadLayout(ftsmain);
        }
        /// <summary>
        /// Copies all seven boxes into the public fields, then writes six of them to SystemVars so
        /// the next instance of this form starts from these choices. Setting DialogResult closes
        /// the modal dialog with OK.
        /// </summary>
        private void btnOK_Click(object sender, EventArgs e)
        {
            SendMailAgain = this.checkBox_NoCheck.CheckBox.Checked;
            IsInLate = checkCom_After60.CheckBox.Checked;
            IsOutEarly = garreriaCheckCom1.CheckBox.Checked;
            IsForGet = checkCom_ForGetHoliday.CheckBox.Checked;
            IsNoCheck = checkCom_HasHolidays.CheckBox.Checked; //isNoCheck
            IsAutoSend = checkCom_AutoSend.CheckBox.Checked;
            IsCC_LineManager = checkCom_CC_CO.CheckBox.Checked;

            ftsmain.SystemVars["CheckBox_isInLate"] = IsInLate;
            ftsmain.SystemVars["CheckBox_isOutEarly"] = IsOutEarly;
            ftsmain.SystemVars["CheckBox_isForGet"] = IsForGet;
            ftsmain.SystemVars["CheckBox_isNoCheck"] = IsNoCheck;
            ftsmain.SystemVars["CheckBox_isAuto"] = IsAutoSend;
            ftsmain.SystemVars["CheckBox_isCC_LM"] = IsCC_LineManager;
            base.DialogResult = DialogResult.OK;
        }

        /// <summary>
        /// Stores the same values as btnOK_Click, so choices made before pressing Close are still
        /// kept in SystemVars; only the DialogResult differs.
        /// </summary>
        private void btnCancel_Click(object sender, EventArgs e)
        {
            SendMailAgain = this.checkBox_NoCheck.CheckBox.Checked;
            IsInLate = checkCom_After60.CheckBox.Checked;
            IsOutEarly = garreriaCheckCom1.CheckBox.Checked;
            IsForGet = checkCom_ForGetHoliday.CheckBox.Checked;
            IsNoCheck = checkCom_HasHolidays.CheckBox.Checked; //isNoCheck
            IsAutoSend = checkCom_AutoSend.CheckBox.Checked;
            IsCC_LineManager = checkCom_CC_CO.CheckBox.Checked;

            ftsmain.SystemVars["CheckBox_isInLate"] = IsInLate;
            ftsmain.SystemVars["CheckBox_isOutEarly"] = IsOutEarly;
            ftsmain.SystemVars["CheckBox_isForGet"] = IsForGet;
            ftsmain.SystemVars["CheckBox_isNoCheck"] = IsNoCheck;
            ftsmain.SystemVars["CheckBox_isAuto"] = IsAutoSend;
            ftsmain.SystemVars["CheckBox_isCC_LM"] = IsCC_LineManager;
            base.DialogResult = DialogResult.Cancel;
        }

        /// <summary>
        /// Opens the print dialog that matches the object given to the constructor: the V3 variant
        /// when hr_Time_Work is set, otherwise the V4 variant with hr_Time_Work_v3. The button that
        /// raises this is placed at x = -1000 in the layout.
        /// </summary>
        private void cmdFind_Click(object sender, EventArgs e)
        {
            if (hr_Time_Work != null)
            {
                FrmOption_Send_TimeSheet_Print f = new FrmOption_Send_TimeSheet_Print(this.ftsmain, this.hr_Time_Work);
                f.ShowDialog();
            }
            else
            {
                FrmOption_Send_TimeSheet_V4_Print f = new FrmOption_Send_TimeSheet_V4_Print(this.ftsmain, this.hr_Time_Work_v3);
                f.ShowDialog();
            }
        }
        private void btnFilter_Click(object sender, EventArgs e)
        {
            // Passes the origin point and the main form to the base form's customization routine.
            base.FormCustomization(new Point(0, 0), this.ftsmain);
        }
    }
}
