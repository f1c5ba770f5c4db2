// The print form FrmPr_Bonus_Type.cs opens from its print button: the templates of the bonus-type
// table, previewed or printed as Rpt_Bonus_Type for the selected organization node and the period
// of the form's Pr_Bonus_Type.
using System;
using DevExpress.XtraReports.UI;
using GARRERIA.Base.Forms;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Utilities;
using GARRERIA.HRMBusiness.PR;
using GARRERIA.HRMUI.PR_ITEM;

namespace GARRERIA.HRMUI.PR
{
    public class FrmPr_BonusType_Print : FrmTranPrint
    {
        private Pr_Bonus_Type bonusType;
        private string organizationId = string.Empty;

        public FrmPr_BonusType_Print()
        {
        }

        public FrmPr_BonusType_Print(GARRERIAMain ftsmain, Pr_Bonus_Type obj, string pr_organization_id)
            : base(ftsmain, obj, obj.TableName, true)
        {
            bonusType = obj;
            organizationId = pr_organization_id;
        }

        public override void PreviewTransaction()
        {
            Output(true);
        }

        public override void PrintTransaction()
        {
            Output(false);
        }

        private void Output(bool preview)
        {
            TransactionOutputObject selectedItem = this.listReport.SelectedItem as TransactionOutputObject;
            if (selectedItem == null)
            {
                return;
            }
            string currentFile = this.GetFile(selectedItem.Pr_Key);
            XtraReport report = new Rpt_Bonus_Type(this.GARRERIAMain, null, bonusType.TableName, currentFile, 0, organizationId, bonusType.Day_Start, bonusType.Day_End);
            PrintOutput(this.GARRERIAMain, report, preview, Convert.ToInt32(this.txtNoCopy.UpDown.EditValue));
            Functions.FileDelete(currentFile);
        }
    }
}
