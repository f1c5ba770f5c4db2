/*
 * Shows two forms side by side inside one window so they can be compared. The constructor builds
 * the layout first, then sizes the left tab control, and then embeds the left and right forms as
 * borderless children of their group boxes. The main-window reference is stored last.
 */
using System.Collections.Generic;
using System.Windows.Forms;
using GARRERIA.Base;
using GARRERIA.Base.Forms;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Controls;
using System.Drawing;
using DevExpress.XtraEditors;
using DevExpress.Utils.Menu;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraReports.UI;
using DevExpress.XtraTab;
using Resources;

namespace GARRERIA.HRMUI.HR
{
    public class FrmHr_Compare_Data : GARRERIAForm
    {
        GARRERIAForm hr_Personalrecords, hr_Personalcv;
        GARRERIAMain ftsmain;
        private System.ComponentModel.IContainer components;
        private GARRERIAGroupBox garreRiaGroupBox3;
        private GARRERIAComboCom garreRiaComboCom1;
        private GARRERIATabControl garreRiaTabControl1;
        private XtraTabPage xtraTabPage1;
        private System.Windows.Forms.Splitter splitter1;
        private GARRERIATabControl garreRiaTabControl2;
        private XtraTabPage xtraTabPage2;
        private GARRERIAGroupBox garreRiaGroupBox1;
        private GARRERIAGroupBox garreRiaGroupBox2;

        public FrmHr_Compare_Data(GARRERIAMain ftsmain,GARRERIAForm left,GARRERIAForm right, Dictionary<string, string> ListTable = null)
        {
            InitializeComponent();
            // Runs after InitializeComponent so it overrides the designer size. For example, a
            // form width of 800 gives a left panel 399 wide.
            this.garreRiaTabControl1.Width = this.Width / 2 - 1;
            Layout_Form(left, garreRiaGroupBox1);
            Layout_Form(right, garreRiaGroupBox2);
            this.ftsmain = ftsmain;
        }
        /// <summary>
        /// A null form is skipped, which leaves that group box empty.
        /// </summary>
        void Layout_Form(Form frm, GARRERIAGroupBox con)
        {
            if (frm != null)
            {
                frm.Location = new System.Drawing.Point(0, 0);
                // A form must stop being top-level before it can take a control as Parent. This is
                // why this line comes before the Parent assignment.
                frm.TopLevel = false;
                frm.TopMost = false;
                frm.ControlBox = false;
                frm.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
                frm.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
                frm.Size = con.ClientSize;
                frm.Dock = DockStyle.Fill;
                frm.Parent = con;
                frm.AutoScroll = false;
                frm.Visible = true;
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Layout values come from IntConstants and StringTable lookups. Layout stays suspended
        /// until all children are configured.
        /// </summary>
        private void InitializeComponent()
        {
            this.garreRiaGroupBox3 = new GARRERIAGroupBox();
            this.garreRiaComboCom1 = new GARRERIAComboCom();
            this.garreRiaTabControl1 = new GARRERIATabControl();
            this.xtraTabPage1 = new XtraTabPage();
            this.splitter1 = new System.Windows.Forms.Splitter();
            this.garreRiaTabControl2 = new GARRERIATabControl();
            this.xtraTabPage2 = new XtraTabPage();
            this.garreRiaGroupBox1 = new GARRERIAGroupBox();
            this.garreRiaGroupBox2 = new GARRERIAGroupBox();
            ((System.ComponentModel.ISupportInitialize)(this.garreRiaGroupBox3)).BeginInit();
            this.garreRiaGroupBox3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.garreRiaTabControl1)).BeginInit();
            this.garreRiaTabControl1.SuspendLayout();
            this.xtraTabPage1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.garreRiaTabControl2)).BeginInit();
            this.garreRiaTabControl2.SuspendLayout();
            this.xtraTabPage2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.garreRiaGroupBox1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.garreRiaGroupBox2)).BeginInit();
            this.SuspendLayout();
            // 
            // garreRiaGroupBox3
            // 
            this.garreRiaGroupBox3.Controls.Add(this.garreRiaComboCom1);
            this.garreRiaGroupBox3.Dock = (DockStyle)IntConstants.Get(518124);
            this.garreRiaGroupBox3.Location = new System.Drawing.Point(IntConstants.Get(518128), IntConstants.Get(518132));
            this.garreRiaGroupBox3.Name = StringTable.Get(1520425);
            this.garreRiaGroupBox3.Size = new System.Drawing.Size(IntConstants.Get(518136), IntConstants.Get(518140));
            this.garreRiaGroupBox3.TabIndex = IntConstants.Get(518144);
            this.garreRiaGroupBox3.Text = StringTable.Get(1520456);
            // 
            // garreRiaComboCom1
            // 
            this.garreRiaComboCom1.DisableBackColor = System.Drawing.Color.WhiteSmoke;
            this.garreRiaComboCom1.HelpText = "";
            this.garreRiaComboCom1.IsChanged = IntConstants.Get(518148) != 0;
            this.garreRiaComboCom1.LabelLength = IntConstants.Get(518152);
            this.garreRiaComboCom1.LabelText = StringTable.Get(1520497);
            this.garreRiaComboCom1.Location = new System.Drawing.Point(IntConstants.Get(518156), IntConstants.Get(518160));
            this.garreRiaComboCom1.Name = StringTable.Get(1520532);
            this.garreRiaComboCom1.Size = new System.Drawing.Size(IntConstants.Get(518164), IntConstants.Get(518168));
            this.garreRiaComboCom1.TabIndex = IntConstants.Get(518172);
            this.garreRiaComboCom1.Text = StringTable.Get(1520497);
            // 
            // garreRiaTabControl1
            // 
            this.garreRiaTabControl1.Dock = (DockStyle)IntConstants.Get(518176);
            this.garreRiaTabControl1.Location = new System.Drawing.Point(IntConstants.Get(518180), IntConstants.Get(518184));
            this.garreRiaTabControl1.Name = StringTable.Get(1520557);
            this.garreRiaTabControl1.SelectedTabPage = this.xtraTabPage1;
            this.garreRiaTabControl1.Size = new System.Drawing.Size(IntConstants.Get(518188), IntConstants.Get(518192));
            this.garreRiaTabControl1.TabIndex = IntConstants.Get(518196);
            this.garreRiaTabControl1.TabPages.AddRange(new XtraTabPage[] {
            this.xtraTabPage1});
            // 
            // xtraTabPage1
            // 
            this.xtraTabPage1.Controls.Add(this.garreRiaGroupBox1);
            this.xtraTabPage1.Name = StringTable.Get(1520572);
            this.xtraTabPage1.Size = new System.Drawing.Size(IntConstants.Get(518208), IntConstants.Get(518212));
            this.xtraTabPage1.Text = StringTable.Get(1520603);
            // 
            // splitter1
            // 
            this.splitter1.Location = new System.Drawing.Point(IntConstants.Get(518216), IntConstants.Get(518220));
            this.splitter1.Name = StringTable.Get(126067);
            this.splitter1.Size = new System.Drawing.Size(IntConstants.Get(518224), IntConstants.Get(518228));
            this.splitter1.TabIndex = IntConstants.Get(518232);
            this.splitter1.TabStop = IntConstants.Get(518236) != 0;
            // 
            // garreRiaTabControl2
            // 
            this.garreRiaTabControl2.Dock = (DockStyle)IntConstants.Get(518240);
            this.garreRiaTabControl2.Location = new System.Drawing.Point(IntConstants.Get(518244), IntConstants.Get(518248));
            this.garreRiaTabControl2.Name = StringTable.Get(1520626);
            this.garreRiaTabControl2.SelectedTabPage = this.xtraTabPage2;
            this.garreRiaTabControl2.Size = new System.Drawing.Size(IntConstants.Get(518252), IntConstants.Get(518256));
            this.garreRiaTabControl2.TabIndex = IntConstants.Get(518260);
            this.garreRiaTabControl2.TabPages.AddRange(new XtraTabPage[] {
            this.xtraTabPage2});
            // 
            // xtraTabPage2
            // 
            this.xtraTabPage2.Controls.Add(this.garreRiaGroupBox2);
            this.xtraTabPage2.Name = StringTable.Get(1520643);
            this.xtraTabPage2.Size = new System.Drawing.Size(IntConstants.Get(518272), IntConstants.Get(518276));
            this.xtraTabPage2.Text = StringTable.Get(1520676);
            // 
            // garreRiaGroupBox1
            // 
            this.garreRiaGroupBox1.Dock = (DockStyle)IntConstants.Get(518280);
            this.garreRiaGroupBox1.Location = new System.Drawing.Point(IntConstants.Get(518284), IntConstants.Get(518288));
            this.garreRiaGroupBox1.Name = StringTable.Get(1520711);
            this.garreRiaGroupBox1.ShowCaption = IntConstants.Get(518292) != 0;
            this.garreRiaGroupBox1.Size = new System.Drawing.Size(IntConstants.Get(518296), IntConstants.Get(518300));
            this.garreRiaGroupBox1.TabIndex = IntConstants.Get(518304);
            this.garreRiaGroupBox1.Text = StringTable.Get(2543);
            // 
            // garreRiaGroupBox2
            // 
            this.garreRiaGroupBox2.Dock = (DockStyle)IntConstants.Get(518308);
            this.garreRiaGroupBox2.Location = new System.Drawing.Point(IntConstants.Get(518312), IntConstants.Get(518316));
            this.garreRiaGroupBox2.Name = StringTable.Get(1520730);
            this.garreRiaGroupBox2.ShowCaption = IntConstants.Get(518320) != 0;
            this.garreRiaGroupBox2.Size = new System.Drawing.Size(IntConstants.Get(518324), IntConstants.Get(518328));
            this.garreRiaGroupBox2.TabIndex = IntConstants.Get(518332);
            this.garreRiaGroupBox2.Text = StringTable.Get(2543);
            // 
            // FrmHr_Compare_Data
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(IntConstants.FloatResources(518336), IntConstants.FloatResources(518340));
            this.AutoScaleMode = (AutoScaleMode)IntConstants.Get(518344);
            this.ClientSize = new System.Drawing.Size(IntConstants.Get(518348), IntConstants.Get(518352));
            this.Controls.Add(this.garreRiaTabControl2);
            this.Controls.Add(this.splitter1);
            this.Controls.Add(this.garreRiaTabControl1);
            this.Controls.Add(this.garreRiaGroupBox3);
            this.Name = StringTable.Get(1520751);
            this.Text = StringTable.Get(1520751);
            ((System.ComponentModel.ISupportInitialize)(this.garreRiaGroupBox3)).EndInit();
            this.garreRiaGroupBox3.ResumeLayout(IntConstants.Get(518356) != 0);
            ((System.ComponentModel.ISupportInitialize)(this.garreRiaTabControl1)).EndInit();
            this.garreRiaTabControl1.ResumeLayout(IntConstants.Get(518360) != 0);
            this.xtraTabPage1.ResumeLayout(IntConstants.Get(518364) != 0);
            ((System.ComponentModel.ISupportInitialize)(this.garreRiaTabControl2)).EndInit();
            this.garreRiaTabControl2.ResumeLayout(IntConstants.Get(518368) != 0);
            this.xtraTabPage2.ResumeLayout(IntConstants.Get(518372) != 0);
            ((System.ComponentModel.ISupportInitialize)(this.garreRiaGroupBox1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.garreRiaGroupBox2)).EndInit();
            this.ResumeLayout(IntConstants.Get(518376) != 0);
        }
    }
}
