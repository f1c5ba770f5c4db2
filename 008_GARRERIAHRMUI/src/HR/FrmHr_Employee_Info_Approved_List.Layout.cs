/*
 * Builds the filter strip docked above the list: a period combo and start/end date boxes inside
 * panel1, plus a hidden refresh button. Combo changes and button clicks route to handlers in the
 * form's main code.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;

using GARRERIA.Base.Systems;
using GARRERIA.Base.Forms;
using GARRERIA.Base.Tools;
using GARRERIA.Base.Controls;

namespace GARRERIA.HRMUI.HR
{
    public partial class FrmHr_Employee_Info_Approved_List
    {
        private GARRERIAShadowPanel panel1;
        
        private GARRERIADateCom txtDayEnd;
        
        private GARRERIADateCom txtDayStart;
        
        private GARRERIAButton btn_refresher;
        
        private GARRERIASingleComboCom cboPeriod;

        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(FrmHr_Employee_Info_Approved_List));
            this.panel1 = new GARRERIAShadowPanel();
            this.txtDayEnd = new GARRERIADateCom();
            this.txtDayStart = new GARRERIADateCom();
            this.btn_refresher = new GARRERIAButton();
            this.cboPeriod = new GARRERIASingleComboCom();
            ((System.ComponentModel.ISupportInitialize)(this.palMain)).BeginInit();
            this.palMain.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.palBottom)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.palRight)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.panel1)).BeginInit();
            this.panel1.SuspendLayout();
            base.SuspendLayout();
            ((Control)this.toolbar).Size = new Size(740, 28);
            ((Control)this.palMain).Anchor = AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right | AnchorStyles.Top;
            ((Control)this.palMain).Dock = DockStyle.None;
            ((Control)this.palMain).Location = new Point(0, 46);
            ((Control)this.palMain).Size = new Size(740, 367);
            ((Control)this.split).Size = new Size(765, 367);
            ((Control)this.palBottom).Location = new Point(0, 413);
            ((Control)this.palBottom).Size = new Size(762, 20);
            ((Control)this.palRight).Location = new Point(765, 231);
            ((Control)this.palRight).Size = new Size(0, 49);
            ((Control)this.splitRight).Location = new Point(763, 231);
            ((Control)this.splitRight).Size = new Size(0, 49);
            this.panel1.BorderColor = Color.Empty;
            ((PanelControl)this.panel1).BorderStyle = BorderStyles.NoBorder;
            ((Control)this.panel1).Controls.Add(this.txtDayEnd);
            ((Control)this.panel1).Controls.Add(this.txtDayStart);
            ((Control)this.panel1).Controls.Add(this.btn_refresher);
            ((Control)this.panel1).Controls.Add(this.cboPeriod);
            ((Control)this.panel1).Dock = DockStyle.Top;
            ((Control)this.panel1).Location = new Point(0, 28);
            ((Control)this.panel1).Name = "panel1";
            this.panel1.NoBorderColor = false;
            ((GroupControl)this.panel1).ShowCaption = false;
            ((Control)this.panel1).Size = new Size(740, 18);
            this.panel1.SkinBackColor = SystemColors.Control;
            ((Control)this.panel1).TabIndex = 7;
            ((Control)this.panel1).Text = "panel1";
            this.txtDayEnd.DisableBackColor = Color.WhiteSmoke;
            this.txtDayEnd.HelpText = "";
            this.txtDayEnd.IsChanged = false;
            this.txtDayEnd.LabelLength = 20;
            this.txtDayEnd.LabelText = "Đến ngày";
            ((Control)this.txtDayEnd).Location = new Point(338, 1);
            ((Control)this.txtDayEnd).Name = "txtDayEnd";
            ((Control)this.txtDayEnd).Size = new Size(230, 18);
            ((Control)this.txtDayEnd).TabIndex = 3;
            ((Control)this.txtDayEnd).Text = "Đến ngày";
            this.txtDayStart.DisableBackColor = Color.WhiteSmoke;
            this.txtDayStart.HelpText = "";
            this.txtDayStart.IsChanged = false;
            this.txtDayStart.LabelLength = 20;
            this.txtDayStart.LabelText = "Từ ngày";
            ((Control)this.txtDayStart).Location = new Point(107, 1);
            ((Control)this.txtDayStart).Name = "txtDayStart";
            ((Control)this.txtDayStart).Size = new Size(225, 18);
            ((Control)this.txtDayStart).TabIndex = 2;
            ((Control)this.txtDayStart).Text = "Từ ngày";
            this.btn_refresher.HelpText = "";
            this.btn_refresher.Image = (Image)resources.GetObject("btn_refresher.Image");
            ((Control)this.btn_refresher).Location = new Point(731, 2);
            ((Control)this.btn_refresher).Name = "btn_refresher";
            ((Control)this.btn_refresher).Size = new Size(18, 16);
            ((Control)this.btn_refresher).TabIndex = 4;
            ((DevExpress.XtraEditors.BaseControl)this.btn_refresher).ToolTip = "tải lại dữ liệu món từ nguồn";
            ((Control)this.btn_refresher).Visible = false;
            ((Control)this.btn_refresher).Click += new EventHandler(this.btnApply_Click);
            ((Control)this.cboPeriod).BackColor = Color.Transparent;
            ((Control)this.cboPeriod).Font = new Font("Tahoma", 8f, FontStyle.Bold, GraphicsUnit.Point, 0);
            this.cboPeriod.HelpText = "";
            this.cboPeriod.LabelLength = 100;
            this.cboPeriod.LabelText = "Kỳ báo cáo";
            ((Control)this.cboPeriod).Location = new Point(0, 0);
            ((Control)this.cboPeriod).Name = "cboPeriod";
            ((Control)this.cboPeriod).Size = new Size(569, 18);
            ((Control)this.cboPeriod).TabIndex = 1;
            ((Control)this.cboPeriod).Text = "Kỳ báo cáo";
            this.cboPeriod.ComboChange +=new ComboChangedEventHandler(this.cboPeriod_SelectChanged);
            base.AutoScaleDimensions = new SizeF(6f, 13f);
            base.AutoScaleMode = AutoScaleMode.Font;
            base.ClientSize = new Size(740, 433);
            base.Controls.Add(this.panel1);
            base.Name = "FrmSA_InOutCode_List";
            this.Text = "FrmSA_InOutCode_List";
            base.Controls.SetChildIndex(this.toolbar, 0);
            base.Controls.SetChildIndex(this.palBottom, 0);
            base.Controls.SetChildIndex(this.palMain, 0);
            base.Controls.SetChildIndex(this.panel1, 0);
            ((System.ComponentModel.ISupportInitialize)(this.palMain)).EndInit();
            this.palMain.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.palBottom)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.palRight)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.panel1)).EndInit();
            this.panel1.ResumeLayout(false);
            base.ResumeLayout(false);
        }
    }
}
