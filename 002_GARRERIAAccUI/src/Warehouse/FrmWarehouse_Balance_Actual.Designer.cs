using GARRERIA.Base.Controls;

namespace GARRERIA.AccUI.Warehouse
{
    partial class FrmWarehouse_Balance_Actual
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private GARRERIASingleComboCom txtWarehouse_Id;
        private GARRERIADateCom txtDate;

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
            this.txtWarehouse_Id=new GARRERIASingleComboCom();
            this.txtDate=new GARRERIADateCom();
            ((System.ComponentModel.ISupportInitialize)(this.groupGrid)).BeginInit();
            this.groupGrid.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.groupBox)).BeginInit();
            this.groupBox.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.groupTop)).BeginInit();
            this.SuspendLayout();
            //
            // groupGrid
            //
            this.groupGrid.Appearance.BackColor=System.Drawing.SystemColors.Control;
            this.groupGrid.Appearance.Options.UseBackColor=true;
            this.groupGrid.Location=new System.Drawing.Point(0, 96);
            this.groupGrid.Size=new System.Drawing.Size(772, 269);
            //
            // groupBox
            //
            this.groupBox.Appearance.BackColor=System.Drawing.SystemColors.Control;
            this.groupBox.Appearance.Options.UseBackColor=true;
            this.groupBox.Controls.Add(this.txtWarehouse_Id);
            this.groupBox.Controls.Add(this.txtDate);
            this.groupBox.Location=new System.Drawing.Point(0, 365);
            this.groupBox.Size=new System.Drawing.Size(772, 41);
            //
            // split
            //
            this.split.Size=new System.Drawing.Size(5, 269);
            //
            // groupTop
            //
            this.groupTop.Size=new System.Drawing.Size(772, 70);
            //
            // txtWarehouse_Id
            //
            this.txtWarehouse_Id.BackColor=System.Drawing.Color.Transparent;
            this.txtWarehouse_Id.HelpText="";
            this.txtWarehouse_Id.LabelLength=60;
            this.txtWarehouse_Id.LabelText="Kho ";
            this.txtWarehouse_Id.Location=new System.Drawing.Point(12, 8);
            this.txtWarehouse_Id.Name="txtWarehouse_Id";
            this.txtWarehouse_Id.Size=new System.Drawing.Size(280, 22);
            this.txtWarehouse_Id.TabIndex=58;
            this.txtWarehouse_Id.Text="Kho ";
            //
            // txtDate
            //
            this.txtDate.BackColor=System.Drawing.Color.Transparent;
            this.txtDate.HelpText="";
            this.txtDate.IsChanged=false;
            this.txtDate.LabelLength=60;
            this.txtDate.LabelText="Ngày:";
            this.txtDate.Location=new System.Drawing.Point(310, 8);
            this.txtDate.Name="txtDate";
            this.txtDate.Size=new System.Drawing.Size(171, 22);
            this.txtDate.TabIndex=59;
            this.txtDate.Text="Ngày:";
            this.txtDate.Leave+=new System.EventHandler(this.txtDate_Leave);
            //
            // FrmWarehouse_Balance_Actual
            //
            this.AutoScaleDimensions=new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode=System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize=new System.Drawing.Size(772, 406);
            this.Name="FrmWarehouse_Balance_Actual";
            this.Text="FrmWarehouse_Balance_Actual";
            ((System.ComponentModel.ISupportInitialize)(this.groupGrid)).EndInit();
            this.groupGrid.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.groupBox)).EndInit();
            this.groupBox.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.groupTop)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion
    }
}
