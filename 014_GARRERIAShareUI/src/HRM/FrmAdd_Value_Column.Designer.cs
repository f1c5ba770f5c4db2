using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid.Columns;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Utilities;
using GARRERIA.ShareUI.HRM;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
namespace GARRERIA.ShareUI.HRM
{
    partial class FrmAdd_Value_Column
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

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmAdd_Value_Column));
            grb_combobox = new GARRERIA.Base.Controls.GARRERIAComboCom();
            grb_txt_decimal = new GARRERIA.Base.Controls.GARRERIANumericCom();
            grb_txt_string = new GARRERIA.Base.Controls.GARRERIATextCom();
            btnOK = new GARRERIA.Base.Controls.GARRERIAButton();
            btnCancel = new GARRERIA.Base.Controls.GARRERIAButton();
            dateEdit1 = new GARRERIA.Base.Controls.GARRERIADateCom();
            grb_txt_nameidcombo = new GARRERIA.Base.Controls.GARRERIANameIDCom();
            grb_ckb_checkbox = new GARRERIA.Base.Controls.GARRERIACheckCom();
            btnFormCustomization = new GARRERIA.Base.Controls.GARRERIAButton();
            ((System.ComponentModel.ISupportInitialize)(groupBox)).BeginInit();
            groupBox.SuspendLayout();
            SuspendLayout();
            // 
            // groupBox
            // 
            groupBox.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            groupBox.Controls.Add(btnFormCustomization);
            groupBox.Controls.Add(grb_ckb_checkbox);
            groupBox.Controls.Add(grb_txt_nameidcombo);
            groupBox.Controls.Add(dateEdit1);
            groupBox.Controls.Add(grb_combobox);
            groupBox.Controls.Add(btnCancel);
            groupBox.Controls.Add(btnOK);
            groupBox.Controls.Add(grb_txt_string);
            groupBox.Controls.Add(grb_txt_decimal);
            groupBox.Dock = DockStyle.Top;
            groupBox.Location = new Point(0, 0);
            groupBox.LookAndFeel.SkinName = "Office 2010 Silver";
            groupBox.Margin = new Padding(4, 3, 4, 3);
            groupBox.NoBorderColor = true;
            groupBox.Size = new Size(317, 83);
            // 
            // grb_combobox
            // 
            grb_combobox.DisableBackColor = Color.WhiteSmoke;
            grb_combobox.HelpText = "";
            grb_combobox.IsChanged = false;
            grb_combobox.LabelLength = 100;
            grb_combobox.LabelText = "";
            grb_combobox.Location = new Point(10, 10);
            grb_combobox.Margin = new Padding(4, 5, 4, 5);
            grb_combobox.Name = "grb_combobox";
            grb_combobox.Size = new Size(207, 29);
            grb_combobox.TabIndex = 6;
            grb_combobox.Text = "";
            // 
            // grb_txt_decimal
            // 
            grb_txt_decimal.HelpText = "";
            grb_txt_decimal.IsChanged = false;
            grb_txt_decimal.LabelLength = 100;
            grb_txt_decimal.LabelText = "";
            grb_txt_decimal.Location = new Point(10, 10);
            grb_txt_decimal.Margin = new Padding(5, 3, 5, 3);
            grb_txt_decimal.Max = new decimal(new int[] { 999999999, 0, 0, 0 });
            grb_txt_decimal.Min = new decimal(new int[] { 0, 0, 0, 0 });
            grb_txt_decimal.Name = "grb_txt_decimal";
            grb_txt_decimal.Size = new Size(187, 29);
            grb_txt_decimal.TabIndex = 12;
            grb_txt_decimal.Text = "";
            // 
            // grb_txt_string
            // 
            grb_txt_string.CharacterCasing = CharacterCasing.Normal;
            grb_txt_string.DisableBackColor = Color.WhiteSmoke;
            grb_txt_string.HelpText = "";
            grb_txt_string.LabelLength = 100;
            grb_txt_string.LabelText = "";
            grb_txt_string.Location = new Point(10, 10);
            grb_txt_string.Margin = new Padding(4, 3, 4, 3);
            grb_txt_string.Name = "grb_txt_string";
            grb_txt_string.Size = new Size(247, 29);
            grb_txt_string.TabIndex = 2;
            grb_txt_string.Text = "";
            // 
            // btnOK
            // 
            btnOK.HelpText = "";
            btnOK.Image = ((System.Drawing.Image)(resources.GetObject("btnOK.Image")));
            btnOK.Location = new Point(56, 45);
            btnOK.Margin = new Padding(5, 3, 5, 3);
            btnOK.Name = "btnOK";
            btnOK.Size = new Size(105, 29);
            btnOK.TabIndex = 14;
            btnOK.Text = "OK";
            btnOK.Click += On_btnOK_Click;
            // 
            // btnCancel
            // 
            btnCancel.HelpText = "";
            btnCancel.Image = ((System.Drawing.Image)(resources.GetObject("btnCancel.Image")));
            btnCancel.Location = new Point(172, 45);
            btnCancel.Margin = new Padding(5, 3, 5, 3);
            btnCancel.Name = "btnCancel";
            btnCancel.Size = new Size(105, 29);
            btnCancel.TabIndex = 8;
            btnCancel.Text = "Cancel";
            btnCancel.Click += On_btnCancel_Click;
            // 
            // dateEdit1
            // 
            dateEdit1.DisableBackColor = Color.WhiteSmoke;
            dateEdit1.HelpText = "";
            dateEdit1.IsChanged = false;
            dateEdit1.LabelLength = 100;
            dateEdit1.LabelText = "";
            dateEdit1.Location = new Point(10, 10);
            dateEdit1.Margin = new Padding(4, 5, 4, 5);
            dateEdit1.Name = "dateEdit1";
            dateEdit1.Size = new Size(207, 21);
            dateEdit1.TabIndex = 17;
            dateEdit1.Text = "";
            // 
            // grb_txt_nameidcombo
            // 
            grb_txt_nameidcombo.DisplayName = "";
            grb_txt_nameidcombo.HelpText = "";
            grb_txt_nameidcombo.IsChanged = false;
            grb_txt_nameidcombo.LabelLength = 100;
            grb_txt_nameidcombo.LabelText = "";
            grb_txt_nameidcombo.Location = new Point(10, 10);
            grb_txt_nameidcombo.Margin = new Padding(4, 3, 4, 3);
            grb_txt_nameidcombo.Name = "grb_txt_nameidcombo";
            grb_txt_nameidcombo.Size = new Size(247, 29);
            grb_txt_nameidcombo.TabIndex = 13;
            grb_txt_nameidcombo.Text = "";
            grb_txt_nameidcombo.TextIDLength = 80;
            grb_txt_nameidcombo.TextNameLength = 85;
            grb_txt_nameidcombo.Lookup += nameidcomlookupedit_Lookup;
            grb_txt_nameidcombo.Leave += txt_name_LostFocus;
            // 
            // grb_ckb_checkbox
            // 
            grb_ckb_checkbox.HelpText = "";
            grb_ckb_checkbox.LabelLenght = 100;
            grb_ckb_checkbox.LabelText = "";
            grb_ckb_checkbox.Location = new Point(5, 10);
            grb_ckb_checkbox.Margin = new Padding(4, 3, 4, 3);
            grb_ckb_checkbox.Name = "grb_ckb_checkbox";
            grb_ckb_checkbox.Size = new Size(257, 29);
            grb_ckb_checkbox.TabIndex = 18;
            grb_ckb_checkbox.Text = "";
            // 
            // btnFormCustomization
            // 
            btnFormCustomization.Appearance.Options.UseTextOptions = true;
            btnFormCustomization.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.NoWrap;
            btnFormCustomization.HelpText = "";
            btnFormCustomization.Image = ((System.Drawing.Image)(resources.GetObject("btnFormCustomization.Image")));
            btnFormCustomization.Location = new Point(4, 10);
            btnFormCustomization.Margin = new Padding(4, 3, 4, 3);
            btnFormCustomization.Name = "btnFormCustomization";
            btnFormCustomization.Size = new Size(48, 29);
            btnFormCustomization.TabIndex = 19;
            btnFormCustomization.Text = "...";
            btnFormCustomization.ToolTip = "";
            btnFormCustomization.Click += FrmAction_MouseDown;
            // 
            // FrmAdd_Value_Column
            // 
            AutoScaleDimensions = new SizeF(7F, 14F);
            AutoScaleMode = AutoScaleMode.Font;
            ClientSize = new Size(317, 83);
            Margin = new Padding(5, 3, 5, 3);
            MaximizeBox = false;
            Name = "FrmAdd_Value_Column";
            Text = "Thêm/ chỉnh sửa giá trị";
            ((System.ComponentModel.ISupportInitialize)(groupBox)).EndInit();
            groupBox.ResumeLayout(false);
            ResumeLayout(false);
        }

        #endregion
        
        #region FrmAction_column

        #region Var

        private GARRERIA.Base.Controls.GARRERIAButton btnOK;
        private GARRERIA.Base.Controls.GARRERIAButton btnCancel;
        private GARRERIA.Base.Controls.GARRERIATextCom grb_txt_string;
        private GARRERIA.Base.Controls.GARRERIANumericCom grb_txt_decimal;
        private GARRERIA.Base.Controls.GARRERIAComboCom grb_combobox;
        private GARRERIA.Base.Controls.GARRERIADateCom dateEdit1;
        private GARRERIA.Base.Controls.GARRERIANameIDCom grb_txt_nameidcombo;
        private GARRERIA.Base.Controls.GARRERIACheckCom grb_ckb_checkbox;
        private GARRERIA.Base.Controls.GARRERIAButton btnFormCustomization;
        #endregion

        #endregion FrmAction_column
    }
}
