/*
 * Lets the user pick a data scope for recruitment requests: OK maps the checked radio button to a
 * DataGetType stored in TypeData and closes with DialogResult.OK, while Cancel closes with
 * DialogResult.Cancel and leaves TypeData untouched.
 */
using GARRERIA.Base.Forms;
using GARRERIA.Base.Utilities;
using System;
using System.Windows.Forms;

namespace GARRERIA.HRMUI.Recruitment
{
    public partial class FrmSelect_DataType_Recruitment_Request : GARRERIAForm
    {
        public DataGetType TypeData;
        public FrmSelect_DataType_Recruitment_Request()
        {
            InitializeComponent();
            rdo_Cua_Toi.Checked = (int)DataGetType.MainDataOnly == 1;           

        }

        private void cmd_Dong_Click(object sender, EventArgs e) 
        {
            // If no radio button is checked, TypeData keeps its previous value, yet the dialog
            // still returns OK.
            if (rdo_Cua_Toi.Checked)
            {
                TypeData = DataGetType.MainDataOnly;
            }
            else if (rdo_Phong_Ban.Checked)
            {
                TypeData = DataGetType.DetailDataOnly;
            }
            else if (rdo_Tat_Ca.Checked)
            {
                TypeData = DataGetType.All;
            }
            DialogResult = DialogResult.OK;
            this.Close();
        }

        private void cmd_Huy_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
            this.Close();
        }
    }
}
