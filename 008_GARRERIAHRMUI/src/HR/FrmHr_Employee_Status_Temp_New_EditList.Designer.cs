using GARRERIA.Base.Classes;
using Resources;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace GARRERIA.HRMUI.HR
{
    partial class FrmHr_Employee_Status_Temp_New_EditList
    {

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.AutoScaleMode = (System.Windows.Forms.AutoScaleMode)IntConstants.ReadInt(671596);
            this.ClientSize = new System.Drawing.Size(IntConstants.ReadInt(671600), IntConstants.ReadInt(671604));
            this.Text = StringTable.Get(1727656);
        }
        #endregion
    }
}
