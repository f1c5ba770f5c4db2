using System;
using GARRERIA.Base.Classes;

namespace GARRERIA.ShareUI.Acc
{
    partial class FrmDm_Network_Maketing_Type6_List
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
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Text = "FrmDm_Network_Maketing_Type6_List";
            this.Name = "FrmDm_Network_Maketing_Type6_List";
        }
        #endregion

        private System.ComponentModel.IContainer components;
    }
}
