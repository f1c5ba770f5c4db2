/*
 * A dialog that collects one time-check adjustment: a time of day, minutes to add and to subtract,
 * a description, a reason chosen from a system lookup table, and two flags. The constructor that
 * takes the main object loads the reason list and seeds every editor, while the parameterless one
 * only builds the controls. Saving copies the editor values into the public fields and sets
 * DialogResult to OK, so callers read those fields after ShowDialog returns OK. Cancel leaves the
 * fields untouched. Ticking the delete-time box locks the time and minute editors.
 */
using GARRERIA.Tools;
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

namespace GARRERIA.ShareUI.HRM
{
    public partial class FrmAdd_Value_TimeCheck : GARRERIA.Base.Forms.FrmBaseForm
    {
        /// <summary>
        /// Boxed DateTime set on save. It stays null until the user saves.
        /// </summary>
        public object value_time = null;
        public string value_text = string.Empty;
        public string ValueReasonErr = string.Empty;
        /// <summary>
        /// Whole minutes from editors bounded 0 to 10000 in the designer.
        /// </summary>
        public int num_add = 0;
        public int num_sub = 0;
        public bool isTomorrow = false;
        public bool isDeleteTime = false;

        public FrmAdd_Value_TimeCheck()
        {
            InitializeComponent();
        }

        /// <summary>
        /// GARRERIAMain is assigned before InitializeComponent and LoadLayout, which takes it. An
        /// exception here is only shown in a message box, so the form can still open with editors
        /// left unseeded.
        /// </summary>
        public FrmAdd_Value_TimeCheck(Base.Systems.GARRERIAMain mFTSmain)
        {
            value_text = string.Empty;
            ValueReasonErr = string.Empty;
            try
            {
                GARRERIAMain = mFTSmain;
                InitializeComponent();
                LoadLayout(GARRERIAMain);
                DataSet ds_Value_Reason = new DataSet();
                // Fills ds_Value_Reason, the data set the reason combo is bound to on the next
                // line.
                DataTable tb_Value_Reason = GARRERIAMain.TableManager.LoadTableByFilter(ds_Value_Reason, ShareBusiness.CM.Config.SystemValue_Reason_For_Value, ShareBusiness.CM.Config.Code);

                garreriaComboCom_Value_Reason.Set(GARRERIAMain, ShareBusiness.CM.Config.SystemValue_Reason_For_Value, ds_Value_Reason, ShareBusiness.CM.Config.Name, ShareBusiness.CM.Config.Code, Base.Controls.ComboComType.NameOnly, false);
                // Only the time of day is meant to be edited; the mask "HH:mm" hides the date
                // part, which stays today.
                garreriaDateCom_Date_Value_Time.DateTime.EditValue = DateTime.Today;
                garreriaDateCom_Date_Value_Time.DateTime.Properties.Mask.EditMask = "HH:mm";
                garreriaDateCom_Date_Value_Time.DateTime.Properties.Mask.UseMaskAsDisplayFormat = false;
                // The editors are seeded with zero and empty strings so the ToString and Convert
                // calls in btn_Add_Click start from non-null values.
                garreriaNumericCom_Value_Add_Time.NumericTextBox.EditValue = 0;
                garreriaNumericCom_Value_Sub_Time.NumericTextBox.EditValue = 0;
                garreriaMemoCom_Value_Text.Memo.EditValue = "";
                garreriaComboCom_Value_Reason.ComboBox.EditValue = "";
            }
            catch (Exception ex)
            {
                Base.Utilities.GARRERIAMessageBox.ShowErrorMessage(ex.Message);
            }
        }

        private void btn_Add_Click(object sender, EventArgs e)
        {
            value_time = Convert.ToDateTime(garreriaDateCom_Date_Value_Time.DateTime.EditValue);
            value_text = garreriaMemoCom_Value_Text.Memo.EditValue.ToString();
            ValueReasonErr = garreriaComboCom_Value_Reason.ComboBox.EditValue.ToString();
            num_add = Convert.ToInt32(garreriaNumericCom_Value_Add_Time.NumericTextBox.EditValue);
            num_sub = Convert.ToInt32(garreriaNumericCom_Value_Sub_Time.NumericTextBox.EditValue);
            // Both flags and all values are read even when delete-time is ticked, so the locked
            // fields still report their last values.
            isTomorrow = garreriaCheckCom_Value_Check_IsTomorrow.CheckBox.Checked;
            isDeleteTime = garreriaCheckCom_Value_Check_Is_Del_Time.CheckBox.Checked;

            // Assigning DialogResult on a modal form closes it, and ShowDialog returns this value.
            DialogResult = DialogResult.OK;
        }

        private void btn_Cancel_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
        }

        /// <summary>
        /// hàm lấy bảng điều khiển danh sách
        /// </summary>
        /// <param name="tablename"></param>
        /// <returns></returns>
        public override Type GetFrmDicList(string tablename)
        {
            return ShareUI.Common.GetTypeDic.GetTypeList(tablename);
        }

        /// <summary>
        /// lấy bảng điều khiển chi tiết
        /// </summary>
        /// <param name="tablename"></param>
        /// <returns></returns>
        public override Type GetFrmDicEditDetail(string tablename)
        {
            return ShareUI.Common.GetTypeDic.GetTypeEditDetail(tablename);
        }


        private void btn_Lock_Click(object sender, EventArgs e)
        {
            // Opens the base form's layout customization anchored at the origin.
            FormCustomization(new Point(0, 0), GARRERIAMain);
        }

        /// <summary>
        /// Only toggles ReadOnly to follow the box. Values already typed are kept, not cleared.
        /// </summary>
        private void garreriaCheckCom_Value_Check_Is_Del_Time_CheckedChanged(object sender, EventArgs e)
        {
            if (garreriaCheckCom_Value_Check_Is_Del_Time.CheckBox.Checked == true)
            {
                garreriaDateCom_Date_Value_Time.DateTime.ReadOnly = true;
                garreriaNumericCom_Value_Add_Time.NumericTextBox.ReadOnly = true;
                garreriaNumericCom_Value_Sub_Time.NumericTextBox.ReadOnly = true;
            }
            else
            {
                garreriaDateCom_Date_Value_Time.DateTime.ReadOnly = false;
                garreriaNumericCom_Value_Add_Time.NumericTextBox.ReadOnly = false;
                garreriaNumericCom_Value_Sub_Time.NumericTextBox.ReadOnly = false;
            }
        }
    }
}
