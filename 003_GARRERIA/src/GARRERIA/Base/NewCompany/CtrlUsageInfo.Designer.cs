namespace GARRERIA.Base.NewCompany
{
  partial class CtrlUsageInfo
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
      if (disposing)
      {
        if (components != null)
        {
          components.Dispose();
        }
      }
      base.Dispose(disposing);
    }

    #region Component Designer generated code

    /// <summary>
    /// Required method for Designer support - do not modify
    /// the contents of this method with the code editor.
    /// </summary>
    private void Init()
    {
      this.garreriaGroupControl5 = new GARRERIA.Base.Controls.GARRERIAGroupBox();
      this.garreriaCheckCom3 = new GARRERIA.Base.Controls.GARRERIACheckCom();
      this.garreriaGroupBox1 = new GARRERIA.Base.Controls.GARRERIAGroupBox();
      this.garreriaRadioButton4 = new GARRERIA.Base.Controls.GARRERIARadioButton();
      this.garreriaRadioButton3 = new GARRERIA.Base.Controls.GARRERIARadioButton();
      this.garreriaRadioButton2 = new GARRERIA.Base.Controls.GARRERIARadioButton();
      this.garreriaRadioButton1 = new GARRERIA.Base.Controls.GARRERIARadioButton();
      this.garreriaGroupControl3 = new GARRERIA.Base.Controls.GARRERIAGroupBox();
      this.garreriaCheckCom5 = new GARRERIA.Base.Controls.GARRERIACheckCom();
      this.garreriaComboCom1 = new GARRERIA.Base.Controls.GARRERIAComboCom();
      this.garreriaCheckCom1 = new GARRERIA.Base.Controls.GARRERIACheckCom();
      this.garreriaComboCom2 = new GARRERIA.Base.Controls.GARRERIAComboCom();
      this.garreriaCheckCom4 = new GARRERIA.Base.Controls.GARRERIACheckCom();
      ((System.ComponentModel.ISupportInitialize)(this.garreriaGroupControl5)).BeginInit();
      this.garreriaGroupControl5.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(this.garreriaGroupBox1)).BeginInit();
      this.garreriaGroupBox1.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(this.garreriaGroupControl3)).BeginInit();
      this.garreriaGroupControl3.SuspendLayout();
      this.SuspendLayout();
      // 
      // garreriaGroupControl5
      // 
      this.garreriaGroupControl5.Controls.Add(this.garreriaCheckCom4);
      this.garreriaGroupControl5.Controls.Add(this.garreriaCheckCom3);
      this.garreriaGroupControl5.Controls.Add(this.garreriaGroupBox1);
      this.garreriaGroupControl5.Controls.Add(this.garreriaGroupControl3);
      this.garreriaGroupControl5.Dock = System.Windows.Forms.DockStyle.Top;
      this.garreriaGroupControl5.Location = new System.Drawing.Point(0, 0);
      this.garreriaGroupControl5.Name = "garreriaGroupControl5";
      this.garreriaGroupControl5.Size = new System.Drawing.Size(678, 162);
      this.garreriaGroupControl5.TabIndex = 9;
      this.garreriaGroupControl5.Text = "Informacion de uso";
      // 
      // garreriaCheckCom3
      // 
      this.garreriaCheckCom3.BackColor = System.Drawing.Color.Transparent;
      this.garreriaCheckCom3.HelpText = "";
      this.garreriaCheckCom3.LabelLenght = 120;
      this.garreriaCheckCom3.LabelText = "Habilitar historicos";
      this.garreriaCheckCom3.Location = new System.Drawing.Point(14, 114);
      this.garreriaCheckCom3.Name = "garreriaCheckCom3";
      this.garreriaCheckCom3.Size = new System.Drawing.Size(650, 20);
      this.garreriaCheckCom3.TabIndex = 10;
      this.garreriaCheckCom3.Text = "Habilitar historicos";
      // 
      // garreriaGroupBox1
      // 
      this.garreriaGroupBox1.Controls.Add(this.garreriaRadioButton4);
      this.garreriaGroupBox1.Controls.Add(this.garreriaRadioButton3);
      this.garreriaGroupBox1.Controls.Add(this.garreriaRadioButton2);
      this.garreriaGroupBox1.Controls.Add(this.garreriaRadioButton1);
      this.garreriaGroupBox1.Location = new System.Drawing.Point(353, 30);
      this.garreriaGroupBox1.Name = "garreriaGroupBox1";
      this.garreriaGroupBox1.Size = new System.Drawing.Size(311, 70);
      this.garreriaGroupBox1.TabIndex = 12;
      this.garreriaGroupBox1.Text = "Manejo de consecutivos";
      // 
      // garreriaRadioButton4
      // 
      this.garreriaRadioButton4.AutoSize = true;
      this.garreriaRadioButton4.Checked = true;
      this.garreriaRadioButton4.HelpText = "";
      this.garreriaRadioButton4.Location = new System.Drawing.Point(153, 45);
      this.garreriaRadioButton4.Name = "garreriaRadioButton4";
      this.garreriaRadioButton4.Size = new System.Drawing.Size(151, 21);
      this.garreriaRadioButton4.TabIndex = 11;
      this.garreriaRadioButton4.TabStop = true;
      this.garreriaRadioButton4.Text = "Individual por empresa";
      this.garreriaRadioButton4.UseVisualStyleBackColor = true;
      // 
      // garreriaRadioButton3
      // 
      this.garreriaRadioButton3.AutoSize = true;
      this.garreriaRadioButton3.HelpText = "";
      this.garreriaRadioButton3.Location = new System.Drawing.Point(12, 45);
      this.garreriaRadioButton3.Name = "garreriaRadioButton3";
      this.garreriaRadioButton3.Size = new System.Drawing.Size(121, 21);
      this.garreriaRadioButton3.TabIndex = 11;
      this.garreriaRadioButton3.Text = "General del sitio";
      this.garreriaRadioButton3.UseVisualStyleBackColor = true;
      // 
      // garreriaRadioButton2
      // 
      this.garreriaRadioButton2.AutoSize = true;
      this.garreriaRadioButton2.Checked = false;
      this.garreriaRadioButton2.HelpText = "";
      this.garreriaRadioButton2.Location = new System.Drawing.Point(153, 26);
      this.garreriaRadioButton2.Name = "garreriaRadioButton2";
      this.garreriaRadioButton2.Size = new System.Drawing.Size(157, 20);
      this.garreriaRadioButton2.TabIndex = 7;
      this.garreriaRadioButton2.Text = "Fechado por empresa";
      this.garreriaRadioButton2.UseVisualStyleBackColor = true;
      // 
      // garreriaRadioButton1
      // 
      this.garreriaRadioButton1.AutoSize = true;
      this.garreriaRadioButton1.HelpText = "";
      this.garreriaRadioButton1.Location = new System.Drawing.Point(12, 26);
      this.garreriaRadioButton1.Name = "garreriaRadioButton1";
      this.garreriaRadioButton1.Size = new System.Drawing.Size(133, 20);
      this.garreriaRadioButton1.TabIndex = 10;
      this.garreriaRadioButton1.Text = "Fechado General";
      this.garreriaRadioButton1.UseVisualStyleBackColor = true;
      // 
      // garreriaGroupControl3
      // 
      this.garreriaGroupControl3.Controls.Add(this.garreriaCheckCom5);
      this.garreriaGroupControl3.Controls.Add(this.garreriaComboCom1);
      this.garreriaGroupControl3.Controls.Add(this.garreriaCheckCom1);
      this.garreriaGroupControl3.Controls.Add(this.garreriaComboCom2);
      this.garreriaGroupControl3.Location = new System.Drawing.Point(14, 30);
      this.garreriaGroupControl3.Name = "garreriaGroupControl3";
      this.garreriaGroupControl3.Size = new System.Drawing.Size(333, 70);
      this.garreriaGroupControl3.TabIndex = 7;
      this.garreriaGroupControl3.Text = "Informacion CRM";
      // 
      // garreriaCheckCom5
      // 
      this.garreriaCheckCom5.BackColor = System.Drawing.Color.Transparent;
      this.garreriaCheckCom5.HelpText = "";
      this.garreriaCheckCom5.LabelLenght = 120;
      this.garreriaCheckCom5.LabelText = "Habilitar maestro CRM";
      this.garreriaCheckCom5.Location = new System.Drawing.Point(12, 14);
      this.garreriaCheckCom5.Name = "garreriaCheckCom5";
      this.garreriaCheckCom5.Size = new System.Drawing.Size(270, 20);
      this.garreriaCheckCom5.TabIndex = 11;
      this.garreriaCheckCom5.Text = "Habilitar maestro CRM";
      this.garreriaCheckCom5.CheckedChanged += new System.EventHandler(this.garreriaCheckCom5_CheckedChanged);
      // 
      // garreriaComboCom1
      // 
      this.garreriaComboCom1.BackColor = System.Drawing.Color.Transparent;
      this.garreriaComboCom1.HelpText = "";
      this.garreriaComboCom1.LabelLength = 120;
      this.garreriaComboCom1.LabelText = "";
      this.garreriaComboCom1.Location = new System.Drawing.Point(23, 38);
      this.garreriaComboCom1.Name = "garreriaComboCom1";
      this.garreriaComboCom1.Size = new System.Drawing.Size(300, 22);
      this.garreriaComboCom1.TabIndex = 7;
      this.garreriaComboCom1.Text = "";
      this.garreriaComboCom1.ComboChange += new System.EventHandler(this.garreriaComboCom1_ComboChange);
      // 
      // garreriaCheckCom1
      // 
      this.garreriaCheckCom1.BackColor = System.Drawing.Color.Transparent;
      this.garreriaCheckCom1.HelpText = "";
      this.garreriaCheckCom1.LabelLenght = 120;
      this.garreriaCheckCom1.LabelText = "Usar maestro global";
      this.garreriaCheckCom1.Location = new System.Drawing.Point(12, 63);
      this.garreriaCheckCom1.Name = "garreriaCheckCom1";
      this.garreriaCheckCom1.Size = new System.Drawing.Size(311, 22);
      this.garreriaCheckCom1.TabIndex = 5;
      this.garreriaCheckCom1.Text = "Usar maestro global";
      this.garreriaCheckCom1.CheckedChanged += new System.EventHandler(this.garreriaCheckCom1_CheckedChanged);
      // 
      // garreriaComboCom2
      // 
      this.garreriaComboCom2.BackColor = System.Drawing.Color.Transparent;
      this.garreriaComboCom2.HelpText = "";
      this.garreriaComboCom2.LabelLength = 120;
      this.garreriaComboCom2.LabelText = "";
      this.garreriaComboCom2.Location = new System.Drawing.Point(23, 87);
      this.garreriaComboCom2.Name = "garreriaComboCom2";
      this.garreriaComboCom2.Size = new System.Drawing.Size(300, 22);
      this.garreriaComboCom2.TabIndex = 6;
      // 
      // garreriaCheckCom4
      // 
      this.garreriaCheckCom4.BackColor = System.Drawing.Color.Transparent;
      this.garreriaCheckCom4.HelpText = "";
      this.garreriaCheckCom4.LabelLenght = 120;
      this.garreriaCheckCom4.LabelText = "Encriptar maestros por tenant";
      this.garreriaCheckCom4.Location = new System.Drawing.Point(14, 136);
      this.garreriaCheckCom4.Name = "garreriaCheckCom4";
      this.garreriaCheckCom4.Size = new System.Drawing.Size(650, 20);
      this.garreriaCheckCom4.TabIndex = 11;
      this.garreriaCheckCom4.Text = "Encriptar maestros por tenant";
      // 
      // CtrlUsageInfo
      // 
      this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.Controls.Add(this.garreriaGroupControl5);
      this.Name = "CtrlUsageInfo";
      this.Size = new System.Drawing.Size(678, 157);
      ((System.ComponentModel.ISupportInitialize)(this.garreriaGroupControl5)).EndInit();
      this.garreriaGroupControl5.ResumeLayout(false);
      ((System.ComponentModel.ISupportInitialize)(this.garreriaGroupBox1)).EndInit();
      this.garreriaGroupBox1.ResumeLayout(false);
      this.garreriaGroupBox1.PerformLayout();
      ((System.ComponentModel.ISupportInitialize)(this.garreriaGroupControl3)).EndInit();
      this.garreriaGroupControl3.ResumeLayout(false);
      this.ResumeLayout(false);

    }
    #endregion

    private GARRERIA.Base.Controls.GARRERIAGroupBox garreriaGroupControl5;
    private GARRERIA.Base.Controls.GARRERIAGroupBox garreriaGroupControl3;
    private GARRERIA.Base.Controls.GARRERIAComboCom garreriaComboCom1;
    private GARRERIA.Base.Controls.GARRERIACheckCom garreriaCheckCom1;
    private GARRERIA.Base.Controls.GARRERIAComboCom garreriaComboCom2;
    private GARRERIA.Base.Controls.GARRERIAGroupBox garreriaGroupBox1;
    private GARRERIA.Base.Controls.GARRERIARadioButton garreriaRadioButton4;
    private GARRERIA.Base.Controls.GARRERIARadioButton garreriaRadioButton3;
    private GARRERIA.Base.Controls.GARRERIARadioButton garreriaRadioButton2;
    private GARRERIA.Base.Controls.GARRERIARadioButton garreriaRadioButton1;
    private Controls.GARRERIACheckCom garreriaCheckCom5;
    private Controls.GARRERIACheckCom garreriaCheckCom3;
    private Controls.GARRERIACheckCom garreriaCheckCom4;
  }
}
