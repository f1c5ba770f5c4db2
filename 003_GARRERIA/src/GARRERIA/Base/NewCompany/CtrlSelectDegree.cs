/*
 * A settings panel where the user picks one of two accounting regimes and one of three bookkeeping
 * forms, then applies the choice through SetDegree. SetDegree reads the radio buttons and stores
 * the bookkeeping form in a system variable. It then enables or disables report groups and reloads
 * the DM_ACCOUNT table from the copy that matches the chosen regime. The form sets defaults of
 * rdoQD48 and rdoNKC, so calling SetDegree without any user input applies that pair.
 */
using System.Data.Common;
using System.ComponentModel;
using System.Management;
using System.Security.Cryptography;
using Microsoft.Win32;
using System.Windows.Forms;
using DevExpress.XtraReports.UI;
using Microsoft.Practices.EnterpriseLibrary.Data;
using System.Data.SqlClient;
using DevExpress.Utils.Menu;
using DevExpress.XtraBars;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;
using GARRERIA.Base.Controls;
using GARRERIA.Base.Forms;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Layout;
using DevExpress.Data;
using DevExpress.Utils;
using DevExpress.Utils.Drawing;
using DevExpress.Skins;
using DevExpress.XtraGrid.Drawing;
using DevExpress.XtraGrid.Columns;
using DevExpress.LookAndFeel;
using DevExpress.XtraPrinting;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Views.Grid;


namespace GARRERIA.Base.NewCompany
{
    public class CtrlSelectDegree : GARRERIAUserControl
    {
        private System.ComponentModel.IContainer components;

        private GARRERIAGroupBox groupMain;
        private GARRERIARadioButton rdoQD48;
        private GARRERIARadioButton rdoQD15;
        private GARRERIAGroupBox groupBookType;
        private GARRERIARadioButton rdoNKC;
        private GARRERIARadioButton rdoCTGS;
        private GARRERIARadioButton rdoNCKT;

        /// <summary>
        /// The caller passes the main application object, which the base class keeps as
        /// GARRERIAMain; SetDegree uses it for both the database and the system variables.
        /// </summary>
        public CtrlSelectDegree(GARRERIAMain ftsmain)
            : base(ftsmain)
        {
            // Runs first so the radio buttons exist before the layout is loaded.
            InitializeComponent();
            LoadLayout(GARRERIAMain);
        }

        private void LayoutItems()
        {
            // Flows the controls in groupMain from the near edge, 40 pixels below the top and 20
            // pixels apart in both directions.
            FlowLayout layoutSum = new FlowLayout();

            layoutSum.ContainerControl = groupMain;
            layoutSum.TopMargin = 40;
            layoutSum.BottomMargin = 3;
            layoutSum.VGap = 20;
            layoutSum.HGap = 20;
            layoutSum.AutoLayout = true;
            layoutSum.Alignment = FlowAlignment.Near;
        }

        /// <summary>
        /// Writes the current selection into system variables and rewrites database tables; it acts
        /// on every call, even when the stored settings already match.
        /// </summary>
        public void SetDegree()
        {
            // Both NKC and CTGS map to a fixed code; any other state falls to NCKT, including the
            // case where no book-type button is checked.
            if (rdoNKC.Checked)
            {
                GARRERIAMain.SystemVars.SetSystemVarString("REPORT_METHOD", "NCK");
            }
            else if (rdoCTGS.Checked)
            {
                GARRERIAMain.SystemVars.SetSystemVarString("REPORT_METHOD", "CTGS");
            }
            else
            {
                GARRERIAMain.SystemVars.SetSystemVarString("REPORT_METHOD", "NCKT");
            }
            // The two branches overlap only on group 10, which ends up active either way: QD48
            // turns on groups 10 and 11 and turns off 09, while QD15 turns on 09 and 10 and turns
            // off 11.
            if (rdoQD48.Checked)
            {
                string query = "update SYS_REPORT_GROUP SET ACTIVE=1 WHERE REPORT_GROUP_ID IN ('10','11')";
                GARRERIAMain.DbMain.ExecuteNonQuery(GARRERIAMain.DbMain.GetSqlStringCommand(query));

                query = "update SYS_REPORT_GROUP SET ACTIVE=0 WHERE REPORT_GROUP_ID IN ('09')";
                GARRERIAMain.DbMain.ExecuteNonQuery(GARRERIAMain.DbMain.GetSqlStringCommand(query));

                // DM_ACCOUNT is emptied before the copy so the insert replaces the rows rather
                // than adding to them; SELECT * requires DM_ACCOUNT_48 to have the same column
                // order.
                query = "DELETE FROM DM_ACCOUNT";
                GARRERIAMain.DbMain.ExecuteNonQuery(GARRERIAMain.DbMain.GetSqlStringCommand(query));

                query = "INSERT INTO DM_ACCOUNT SELECT * FROM DM_ACCOUNT_48";
                GARRERIAMain.DbMain.ExecuteNonQuery(GARRERIAMain.DbMain.GetSqlStringCommand(query));

                // Rewrites stored default values one by one; for example, any row whose default is
                // '1311' becomes '131'.
                query = "update SYS_TRAN_DEFAULT SET DEFAULT_VALUE='131' WHERE DEFAULT_VALUE = '1311'";
                GARRERIAMain.DbMain.ExecuteNonQuery(GARRERIAMain.DbMain.GetSqlStringCommand(query));

                query = "update SYS_TRAN_DEFAULT SET DEFAULT_VALUE='331' WHERE DEFAULT_VALUE = '3311'";
                GARRERIAMain.DbMain.ExecuteNonQuery(GARRERIAMain.DbMain.GetSqlStringCommand(query));

                query = "update SYS_TRAN_DEFAULT SET DEFAULT_VALUE='5212' WHERE DEFAULT_VALUE = '531'";
                GARRERIAMain.DbMain.ExecuteNonQuery(GARRERIAMain.DbMain.GetSqlStringCommand(query));

                query = "update SYS_TRAN_DEFAULT SET DEFAULT_VALUE='1121' WHERE DEFAULT_VALUE = '11211'";
                GARRERIAMain.DbMain.ExecuteNonQuery(GARRERIAMain.DbMain.GetSqlStringCommand(query));

                query = "delete from CA_Account_Config where ACCOUNT_ID IN ('641','642')";
                GARRERIAMain.DbMain.ExecuteNonQuery(GARRERIAMain.DbMain.GetSqlStringCommand(query));

                // Only this branch sets these two variables, so choosing QD15 afterwards leaves
                // them unchanged.
                GARRERIAMain.SystemVars.SetSystemVarString("ACCOUNT_ID_DEFERRED_EXPENSE", "142,242");
                GARRERIAMain.SystemVars.SetSystemVarString("COST_ACCOUNT_LIST", "154");
                GARRERIAMain.SystemVars.SetSystemVarString("ACCOUNTING_DECREE", "QD48");
            }
            else
            {
                // Unlike the QD48 path, this branch leaves SYS_TRAN_DEFAULT and CA_Account_Config
                // untouched.
                string query = "update SYS_REPORT_GROUP SET ACTIVE=0 WHERE REPORT_GROUP_ID IN ('11')";
                GARRERIAMain.DbMain.ExecuteNonQuery(GARRERIAMain.DbMain.GetSqlStringCommand(query));

                query = "update SYS_REPORT_GROUP SET ACTIVE=1 WHERE REPORT_GROUP_ID IN ('09','10')";
                GARRERIAMain.DbMain.ExecuteNonQuery(GARRERIAMain.DbMain.GetSqlStringCommand(query));

                // The table is cleared first so that only the DM_ACCOUNT_15 rows remain after the
                // insert.
                query = "DELETE FROM DM_ACCOUNT";
                GARRERIAMain.DbMain.ExecuteNonQuery(GARRERIAMain.DbMain.GetSqlStringCommand(query));

                query = "INSERT INTO DM_ACCOUNT SELECT * FROM DM_ACCOUNT_15";
                GARRERIAMain.DbMain.ExecuteNonQuery(GARRERIAMain.DbMain.GetSqlStringCommand(query));

                GARRERIAMain.SystemVars.SetSystemVarString("ACCOUNTING_DECREE", "QD15");
            }
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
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
        private void InitializeComponent()
        {
            this.groupMain = new GARRERIAGroupBox();
            this.rdoQD48 = new GARRERIARadioButton();
            this.rdoQD15 = new GARRERIARadioButton();
            this.groupBookType = new GARRERIAGroupBox();
            this.rdoNKC = new GARRERIARadioButton();
            this.rdoCTGS = new GARRERIARadioButton();
            this.rdoNCKT = new GARRERIARadioButton();
            ((System.ComponentModel.ISupportInitialize)(this.groupMain)).BeginInit();
            this.groupMain.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.groupBookType)).BeginInit();
            this.groupBookType.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupMain
            // 
            this.groupMain.Controls.Add(this.groupBookType);
            this.groupMain.Controls.Add(this.rdoQD48);
            this.groupMain.Controls.Add(this.rdoQD15);
            this.groupMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupMain.Location = new System.Drawing.Point(0, 0);
            this.groupMain.Name = "groupMain";
            this.groupMain.Size = new System.Drawing.Size(464, 297);
            this.groupMain.TabIndex = 4;
            this.groupMain.Text = "Chọn chế độ kế toán";
            // 
            // rdoQD48
            // 
            this.rdoQD48.AutoSize = true;
            this.rdoQD48.Checked = true;
            this.rdoQD48.HelpText = "";
            this.rdoQD48.Location = new System.Drawing.Point(104, 52);
            this.rdoQD48.Name = "rdoQD48";
            this.rdoQD48.Size = new System.Drawing.Size(236, 17);
            this.rdoQD48.TabIndex = 2;
            this.rdoQD48.TabStop = true;
            this.rdoQD48.Text = "Chế độ kế toán cho DN vừa và nhỏ (QĐ 48)";
            this.rdoQD48.UseVisualStyleBackColor = true;
            // 
            // rdoQD15
            // 
            this.rdoQD15.AutoSize = true;
            this.rdoQD15.HelpText = "";
            this.rdoQD15.Location = new System.Drawing.Point(104, 86);
            this.rdoQD15.Name = "rdoQD15";
            this.rdoQD15.Size = new System.Drawing.Size(207, 17);
            this.rdoQD15.TabIndex = 3;
            this.rdoQD15.Text = "Chế độ kế toán doanh nghiệp (QĐ 15)";
            this.rdoQD15.UseVisualStyleBackColor = true;
            // 
            // groupBookType
            // 
            this.groupBookType.Controls.Add(this.rdoNKC);
            this.groupBookType.Controls.Add(this.rdoCTGS);
            this.groupBookType.Controls.Add(this.rdoNCKT);
            this.groupBookType.Location = new System.Drawing.Point(15, 127);
            this.groupBookType.Name = "groupBookType";
            this.groupBookType.Size = new System.Drawing.Size(428, 108);
            this.groupBookType.TabIndex = 38;
            this.groupBookType.Text = "Hình thức ghi sổ";
            // 
            // rdoNKC
            // 
            this.rdoNKC.AutoSize = true;
            this.rdoNKC.Checked = true;
            this.rdoNKC.HelpText = "";
            this.rdoNKC.Location = new System.Drawing.Point(97, 29);
            this.rdoNKC.Name = "rdoNKC";
            this.rdoNKC.Size = new System.Drawing.Size(95, 17);
            this.rdoNKC.TabIndex = 3;
            this.rdoNKC.TabStop = true;
            this.rdoNKC.Text = "Nhật ký chung";
            this.rdoNKC.UseVisualStyleBackColor = true;
            // 
            // rdoCTGS
            // 
            this.rdoCTGS.AutoSize = true;
            this.rdoCTGS.HelpText = "";
            this.rdoCTGS.Location = new System.Drawing.Point(97, 54);
            this.rdoCTGS.Name = "rdoCTGS";
            this.rdoCTGS.Size = new System.Drawing.Size(99, 17);
            this.rdoCTGS.TabIndex = 4;
            this.rdoCTGS.Text = "Chứng từ ghi sổ";
            this.rdoCTGS.UseVisualStyleBackColor = true;
            // 
            // rdoNCKT
            // 
            this.rdoNCKT.AutoSize = true;
            this.rdoNCKT.HelpText = "";
            this.rdoNCKT.Location = new System.Drawing.Point(97, 79);
            this.rdoNCKT.Name = "rdoNCKT";
            this.rdoNCKT.Size = new System.Drawing.Size(107, 17);
            this.rdoNCKT.TabIndex = 5;
            this.rdoNCKT.Text = "Nhật ký chứng từ";
            this.rdoNCKT.UseVisualStyleBackColor = true;
            // 
            // CtrlSelectDegree
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.groupMain);
            this.Name = "CtrlSelectDegree";
            this.Size = new System.Drawing.Size(464, 297);
            ((System.ComponentModel.ISupportInitialize)(this.groupMain)).EndInit();
            this.groupMain.ResumeLayout(false);
            this.groupMain.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.groupBookType)).EndInit();
            this.groupBookType.ResumeLayout(false);
            this.groupBookType.PerformLayout();
            this.ResumeLayout(false);

        }
        #endregion Component Designer generated code       

    }
}
