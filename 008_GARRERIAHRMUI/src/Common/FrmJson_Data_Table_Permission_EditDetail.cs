/*
 * Edit-detail form for one permission record: the constructor sets the form's state, builds the
 * controls, binds each text box and the check box to a column of DataObject's table, and then
 * either starts a new record or loads the one with the given id. Each "..." button opens a picker
 * dialog seeded with the field's current text and, only when the dialog returns OK, writes the
 * choice back into that field. Any exception in a button handler is handed to the main exception
 * manager instead of escaping the click event.
 */
using DevExpress.XtraEditors;
using DevExpress.XtraReports.UI;
using GARRERIA.Base.Business;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Forms;
using GARRERIA.Base.Systems;
using GARRERIA.HRMUI.Systems;
using GARRERIA.ShareBusiness.Common;
using GARRERIA.ShareUI.Common;
using System;
using System.Data;
using System.Linq;
using System.Windows.Forms;

namespace GARRERIA.HRMUI.Common
{
    public partial class FrmJson_Data_Table_Permission_EditDetail : GARRERIA.Base.Forms.FrmDataEditDetail
    {
        public FrmJson_Data_Table_Permission_EditDetail(GARRERIA.Base.Systems.GARRERIAMain ftsmain, GARRERIA.Base.Forms.FrmDataList frm, bool isnew, bool SaveandClose, Object id, string condition)
            : base(ftsmain, SaveandClose, condition)
        {
            // FlagNew, FrmParent and IdValue are set first because the branch at the end of the
            // constructor reads FlagNew and IdValue.
            this.FlagNew = isnew;
            this.FrmParent = frm;
            this.IdValue = id;

            // The controls exist only after InitializeComponent, so it must run before BinControls
            // adds data bindings to them.
            InitializeComponent();

            this.LoadLayout();
            this.LayoutItems();
            this.BinControls();
            this.SetControls();
            // A new form calls NewRecord; otherwise the record is loaded by IdValue, which the
            // bound controls then show.
            if (this.FlagNew)
                this.NewRecord();
            else
                this.DataObject.LoadDataByID(this.IdValue);
        }

        public override void BinControls()
        {
            // Each binding ties a control's EditValue to the column named "TableName.Column" in
            // DataObject.DataSet, so DataObject must already exist here and edits flow through the
            // data set rather than being copied by hand.
            System.Windows.Forms.Binding BindText2 = Txt_Ls_Description.Textbox.DataBindings.Add("EditValue", this.DataObject.DataSet, this.DataObject.TableName + ".Ls_Description");
            System.Windows.Forms.Binding BindText6 = Txt_Organization_Divisions.Textbox.DataBindings.Add("EditValue", this.DataObject.DataSet, this.DataObject.TableName + ".Organization_Divisions");
            System.Windows.Forms.Binding BindText4 = Txt_Compensiaton.Textbox.DataBindings.Add("EditValue", this.DataObject.DataSet, this.DataObject.TableName + ".Compensiaton");
            System.Windows.Forms.Binding BindText7 = Txt_Organization_CenterCoST.Textbox.DataBindings.Add("EditValue", this.DataObject.DataSet, this.DataObject.TableName + ".Organization_CenterCoST");
            System.Windows.Forms.Binding BindText5 = Txt_Organization_Sub_Groups.Textbox.DataBindings.Add("EditValue", this.DataObject.DataSet, this.DataObject.TableName + ".Organization_Sub_Groups");
            System.Windows.Forms.Binding BindText3 = Txt_Employee_Code.Textbox.DataBindings.Add("EditValue", this.DataObject.DataSet, this.DataObject.TableName + ".Employee_Code");
            System.Windows.Forms.Binding BindText9 = Txt_Organization_Store.Textbox.DataBindings.Add("EditValue", this.DataObject.DataSet, this.DataObject.TableName + ".Organization_Store");
            System.Windows.Forms.Binding BindText14 = Chk_Ls_Default.CheckBox.DataBindings.Add("EditValue", this.DataObject.DataSet, this.DataObject.TableName + ".Ls_Default");

        }
        public override void LoadData()
        {
            // FlagView equal to 1 becomes true for the business object's bool argument; any other
            // value gives false.
            DataObject = new GARRERIA.HRMBusiness.Common.Json_Data_Table_Permission(this.GARRERIAMain, (FlagView == 1 ? true : false));
        }

        public override void SetControls()
        {

        }

        public override void LoadLayout(GARRERIAMain ftsmain)
        {
            base.LoadLayout(ftsmain);
        }

        public override void UpdateInfo()
        {
            base.UpdateInfo();
        }

        #region Form Dictrionary

        /// <summary>
        /// Table names are mapped to list form types by the shared UI lookup, and to edit-detail
        /// form types by the HRM lookup below.
        /// </summary>
        public override System.Type GetFrmDicList(string tablename)
        {
            return GARRERIA.ShareUI.Common.GetTypeDic.GetTypeList(tablename);
        }

        public override System.Type GetFrmDicEditDetail(string tablename)
        {
            return GetTypeHRMDic.GetTypeEditDetail(tablename);
        }

        #endregion

        private void btn_Ls_Export_Config_Click(object sender, EventArgs e)
        {
            try
            {
                // The config list gets this form's DataSet, and FlagView is turned into a bool in
                // the same way as in LoadData.
                FrmJson_Data_Table_Config_List fr = new FrmJson_Data_Table_Config_List(this.GARRERIAMain, DataObject.DataSet, "", "", "", (FlagView == 1 ? true : false));
                System.Windows.Forms.DialogResult ret = fr.ShowDialog(this);
                if (fr.DialogResult == DialogResult.OK)
                {

                    // The chosen row's Id goes into both the Ls_Compensiaton column of row 0 and
                    // Txt_Compensiaton; if the table has no rows, Rows[0] throws and the catch
                    // below handles it.
                    this.DataObject.DataTable.Rows[0]["Ls_Compensiaton"] = fr.RetRow["Id"].ToString();

                    this.Txt_Compensiaton.EditValue = fr.RetRow["Id"].ToString();

                }
            }
            catch (Exception Ex)
            {
                GARRERIAMain.ExceptionManager.ProcessException(Ex);
            }
        }

        private void btn_Organization_CenterCost_Click(object sender, EventArgs e)
        {
            try
            {
                // A null EditValue makes ToString throw before any dialog opens, and the catch
                // reports it.
                string val = this.Txt_Organization_CenterCoST.EditValue.ToString();

                GARRERIA.Base.Business.FrmDm_Hr_Organization_List frm = new FrmDm_Hr_Organization_List(this.GARRERIAMain, true, val, "");
                System.Windows.Forms.DialogResult ret = frm.ShowDialog(this);

                // Only OK replaces the field with the dialog's organization list; a cancel leaves
                // the text unchanged.
                if (frm.DialogResult == DialogResult.OK)
                {
                    this.Txt_Organization_CenterCoST.EditValue = frm.Pr_Organizaiton_List;

                }
            }
            catch (Exception Ex)
            {
                GARRERIAMain.ExceptionManager.ProcessException(Ex);
            }
        }

        private void btn_Compensiaton_Click(object sender, EventArgs e)
        {
            try
            {
                // This mirrors the cost-center handler but reads and writes
                // Txt_Organization_Sub_Groups.
                string val = this.Txt_Organization_Sub_Groups.EditValue.ToString();

                GARRERIA.Base.Business.FrmDm_Hr_Organization_List frm = new FrmDm_Hr_Organization_List(this.GARRERIAMain, true, val, "");
                System.Windows.Forms.DialogResult ret = frm.ShowDialog(this);

                if (frm.DialogResult == DialogResult.OK)
                {
                    this.Txt_Organization_Sub_Groups.EditValue = frm.Pr_Organizaiton_List;

                }
            }
            catch (Exception Ex)
            {
                GARRERIAMain.ExceptionManager.ProcessException(Ex);
            }
        }

        private void btn_ok2_Click(object sender, EventArgs e)
        {
            try
            {
                string val = this.Txt_Employee_Code.EditValue.ToString();
                // The employee selector gets DateTime.Now as both dates and the current code text
                // as its starting selection.
                FrmSelectEmployeeTax frm = new FrmSelectEmployeeTax(this.GARRERIAMain, DateTime.Now, DateTime.Now, val, (FlagView == 1 ? true : false), "", "", "");
                System.Windows.Forms.DialogResult ret = frm.ShowDialog(this);

                if (frm.DialogResult == DialogResult.OK)
                {
                    // Every selected row's Employee_Code is joined with commas, so rows E01 and
                    // E02 give "E01,E02", and an empty result gives an empty string.
                    this.Txt_Employee_Code.EditValue = string.Join(",", frm.TblResult.AsEnumerable().Select(r => r["Employee_Code"].ToString()));


                }
            }
            catch (Exception Ex)
            {
                GARRERIAMain.ExceptionManager.ProcessException(Ex);
            }
        }

        private void btn_Organization_Store_Click(object sender, EventArgs e)
        {
            try
            {
                string val = this.Txt_Organization_Store.EditValue.ToString();

                // The same employee selector is used here, seeded with the store field's text, and
                // its employee codes are written back into Txt_Organization_Store.
                FrmSelectEmployeeTax frm = new FrmSelectEmployeeTax(this.GARRERIAMain, DateTime.Now, DateTime.Now, val, (FlagView == 1 ? true : false), "", "", "");
                System.Windows.Forms.DialogResult ret = frm.ShowDialog(this);

                if (frm.DialogResult == DialogResult.OK)
                {
                    this.Txt_Organization_Store.EditValue = string.Join(",", frm.TblResult.AsEnumerable().Select(r => r["Employee_Code"].ToString()));


                }
            }
            catch (Exception Ex)
            {
                GARRERIAMain.ExceptionManager.ProcessException(Ex);
            }
        }
    }
}
