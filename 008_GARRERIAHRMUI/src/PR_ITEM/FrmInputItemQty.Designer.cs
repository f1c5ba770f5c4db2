namespace GARRERIA.HRMUI.PR_ITEM
{
    partial class FrmInputItemQty
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmInputItemQty));
            this.garreriaButton1 = new GARRERIA.Base.Controls.GARRERIAButton();
            this.garreriaButton2 = new GARRERIA.Base.Controls.GARRERIAButton();
            this.txt_ITEM_QTY = new GARRERIA.Base.Controls.GARRERIANumericCom();
            this.garreriaTextCom1 = new GARRERIA.Base.Controls.GARRERIATextCom();
            this.SuspendLayout();
            // 
            // garreriaButton1
            // 
            this.garreriaButton1.HelpText = "";
            this.garreriaButton1.Image = global::GARRERIA.HRMUI.Properties.Resources.close16;
            this.garreriaButton1.Location = new System.Drawing.Point(133, 80);
            this.garreriaButton1.Name = "garreriaButton1";
            this.garreriaButton1.Size = new System.Drawing.Size(63, 28);
            this.garreriaButton1.TabIndex = 6;
            this.garreriaButton1.Text = "cancel_button";
            this.garreriaButton1.Click += new System.EventHandler(this.garreriaButton1_Click);
            // 
            // garreriaButton2
            // 
            this.garreriaButton2.HelpText = "";
            this.garreriaButton2.Image = global::GARRERIA.HRMUI.Properties.Resources.saveitem16;
            this.garreriaButton2.Location = new System.Drawing.Point(57, 80);
            this.garreriaButton2.Name = "garreriaButton2";
            this.garreriaButton2.Size = new System.Drawing.Size(70, 28);
            this.garreriaButton2.TabIndex = 5;
            this.garreriaButton2.Text = "save_only";
            this.garreriaButton2.Click += new System.EventHandler(this.garreriaButton2_Click);
            // 
            // txt_ITEM_QTY
            // 
            this.txt_ITEM_QTY.HelpText = "";
            this.txt_ITEM_QTY.IsChanged = false;
            this.txt_ITEM_QTY.LabelText = "item_qty";
            this.txt_ITEM_QTY.Location = new System.Drawing.Point(12, 37);
            this.txt_ITEM_QTY.Max = new decimal(new int[] {
            1000000000,
            0,
            0,
            0});
            this.txt_ITEM_QTY.Min = new decimal(new int[] {
            80000000,
            0,
            0,
            -2147483648});
            this.txt_ITEM_QTY.Name = "txt_ITEM_QTY";
            this.txt_ITEM_QTY.Size = new System.Drawing.Size(184, 37);
            this.txt_ITEM_QTY.TabIndex = 4;
            this.txt_ITEM_QTY.Text = "item_qty";
            // 
            // garreriaTextCom1
            // 
            this.garreriaTextCom1.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.garreriaTextCom1.DisableBackColor = System.Drawing.Color.WhiteSmoke;
            this.garreriaTextCom1.HelpText = "";
            this.garreriaTextCom1.LabelText = "cdcdoan";
            this.garreriaTextCom1.Location = new System.Drawing.Point(12, 8);
            this.garreriaTextCom1.Name = "garreriaTextCom1";
            this.garreriaTextCom1.Size = new System.Drawing.Size(184, 22);
            this.garreriaTextCom1.TabIndex = 7;
            this.garreriaTextCom1.Text = "cdcdoan";
            // 
            // FrmInputItemQty
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(208, 112);
            this.ControlBox = false;
            this.Controls.Add(this.garreriaTextCom1);
            this.Controls.Add(this.txt_ITEM_QTY);
            this.Controls.Add(this.garreriaButton1);
            this.Controls.Add(this.garreriaButton2);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Name = "FrmInputItemQty";
            this.Text = "field_editing";
            this.ResumeLayout(false);

        }

        #endregion

        private Base.Controls.GARRERIAButton garreriaButton1;
        private Base.Controls.GARRERIAButton garreriaButton2;
        public decimal ITEM_QTY;
        private Base.Controls.GARRERIANumericCom txt_ITEM_QTY;
        private Base.Controls.GARRERIATextCom garreriaTextCom1;
    }
}
