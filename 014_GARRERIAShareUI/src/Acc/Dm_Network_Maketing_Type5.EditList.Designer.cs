using System;
using GARRERIA.Base.Classes;

namespace GARRERIA.ShareUI.Acc
{
    partial class FrmDm_Network_Maketing_Type5_EditList
    {
        #region Contructor
        #endregion

        #region IDisposable Support
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        #endregion

        #region Windows Designer

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Text = "FrmDm_Network_Maketing_Type5_EditList";
            this.Name = "FrmDm_Network_Maketing_Type5_EditList";
        }
        #endregion

        private System.ComponentModel.IContainer components;
    }
}
