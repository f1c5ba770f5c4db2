namespace GARRERIA.AccUI.Warehouse
{
    partial class FrmWarehouse_Balance
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.txtWarehouse_Id = new GARRERIA.Base.Controls.GARRERIASingleComboCom();
            ((System.ComponentModel.ISupportInitialize)(this.groupGrid)).BeginInit();
            this.groupGrid.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.groupBox)).BeginInit();
            this.groupBox.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.groupTop)).BeginInit();
            this.SuspendLayout();
            // 
            // groupGrid
            // 
            this.groupGrid.Appearance.BackColor = System.Drawing.SystemColors.Control;
            this.groupGrid.Appearance.Options.UseBackColor = true;
            this.groupGrid.Location = new System.Drawing.Point(0, 96);
            this.groupGrid.Size = new System.Drawing.Size(772, 269);
            // 
            // groupBox
            // 
            this.groupBox.Appearance.BackColor = System.Drawing.SystemColors.Control;
            this.groupBox.Appearance.Options.UseBackColor = true;
            this.groupBox.Controls.Add(this.txtWarehouse_Id);
            this.groupBox.Location = new System.Drawing.Point(0, 365);
            this.groupBox.Size = new System.Drawing.Size(772, 41);
            // 
            // split
            // 
            this.split.Size = new System.Drawing.Size(5, 269);
            // 
            // groupTop
            // 
            this.groupTop.Appearance.BackColor = System.Drawing.SystemColors.Control;
            this.groupTop.Size = new System.Drawing.Size(772, 70);
            // 
            // txtWarehouse_Id
            // 
            this.txtWarehouse_Id.BackColor = System.Drawing.Color.Transparent;
            this.txtWarehouse_Id.HelpText = "";
            this.txtWarehouse_Id.LabelLength = 60;
            this.txtWarehouse_Id.LabelText = "Kho ";
            this.txtWarehouse_Id.Location = new System.Drawing.Point(12, 8);
            this.txtWarehouse_Id.Name = "txtWarehouse_Id";
            this.txtWarehouse_Id.Size = new System.Drawing.Size(280, 22);
            this.txtWarehouse_Id.TabIndex = 58;
            this.txtWarehouse_Id.Text = "Kho ";
            this.txtWarehouse_Id.ComboChange += new GARRERIA.Base.Controls.ComboChangedEventHandler(this.txtWarehouse_Id_ComboChange);
            // 
            // FrmWarehouse_Balance
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(772, 406);
            this.Name = "FrmWarehouse_Balance";
            this.Text = "FrmWarehouse_Balance";
            ((System.ComponentModel.ISupportInitialize)(this.groupGrid)).EndInit();
            this.groupGrid.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.groupBox)).EndInit();
            this.groupBox.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.groupTop)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private GARRERIA.Base.Controls.GARRERIASingleComboCom txtWarehouse_Id;


    }
}
