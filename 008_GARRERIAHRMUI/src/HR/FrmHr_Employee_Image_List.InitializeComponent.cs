/*
 * Builds the form's bottom panel of buttons and combo boxes and wires their events to the form's
 * handlers.
 */
using DevExpress.XtraEditors;
using GARRERIA.Base.Controls;
using GARRERIA.Base.Forms;
using Resources;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace GARRERIA.HRMUI.HR
{
    public partial class FrmHr_Employee_Image_List : FrmDataList
    {
        /// <summary>
        /// Inherited panels are suspended and begun-initialized before children are added, then
        /// resumed once every property is set.
        /// </summary>
        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(FrmHr_Employee_Image_List));
            this.btnFirstAction = new GARRERIAButton();
            this.btnSecondAction = new GARRERIAButton();
            this.btnThirdAction = new GARRERIAButton();
            this.cmbEmployee = new GARRERIAComboCom();
            this.cmbIdentity = new GARRERIAComboCom();
            this.btnBrowse = new GARRERIAButton();
            this.btnClear = new GARRERIAButton();
            ((ISupportInitialize)this.palMain).BeginInit();
            this.palMain.SuspendLayout();
            ((ISupportInitialize)this.palBottom).BeginInit();
            this.palBottom.SuspendLayout();
            ((ISupportInitialize)this.palRight).BeginInit();
            this.SuspendLayout();
            // 
            // toolbar
            // 
            this.toolbar.Margin = new Padding(IntConstants.ReadInt(560120), IntConstants.ReadInt(560124), IntConstants.ReadInt(560128), IntConstants.ReadInt(560132));
            this.toolbar.Size = new Size(IntConstants.ReadInt(560136), IntConstants.ReadInt(560140));
            // 
            // palMain
            // 
            this.palMain.Location = new Point(IntConstants.ReadInt(560144), IntConstants.ReadInt(560148));
            this.palMain.Margin = new Padding(IntConstants.ReadInt(560152), IntConstants.ReadInt(560156), IntConstants.ReadInt(560160), IntConstants.ReadInt(560164));
            this.palMain.Size = new Size(IntConstants.ReadInt(560168), IntConstants.ReadInt(560172));
            // 
            // split
            // 
            this.split.Margin = new Padding(IntConstants.ReadInt(560176), IntConstants.ReadInt(560180), IntConstants.ReadInt(560184), IntConstants.ReadInt(560188));
            this.split.Size = new Size(IntConstants.ReadInt(560192), IntConstants.ReadInt(560196));
            // 
            // palBottom
            // 
            this.palBottom.Controls.Add(this.cmbIdentity);
            this.palBottom.Controls.Add(this.cmbEmployee);
            this.palBottom.Controls.Add(this.btnBrowse);
            this.palBottom.Controls.Add(this.btnClear);
            this.palBottom.Controls.Add(this.btnThirdAction);
            this.palBottom.Controls.Add(this.btnSecondAction);
            this.palBottom.Controls.Add(this.btnFirstAction);
            this.palBottom.Dock = (DockStyle)IntConstants.ReadInt(560200);
            this.palBottom.Location = new Point(IntConstants.ReadInt(560204), IntConstants.ReadInt(560208));
            this.palBottom.Margin = new Padding(IntConstants.ReadInt(560212), IntConstants.ReadInt(560216), IntConstants.ReadInt(560220), IntConstants.ReadInt(560224));
            this.palBottom.Size = new Size(IntConstants.ReadInt(560228), IntConstants.ReadInt(560232));
            // 
            // palRight
            // 
            this.palRight.Location = new Point(IntConstants.ReadInt(560236), IntConstants.ReadInt(560240));
            this.palRight.Margin = new Padding(IntConstants.ReadInt(560244), IntConstants.ReadInt(560248), IntConstants.ReadInt(560252), IntConstants.ReadInt(560256));
            this.palRight.Size = new Size(IntConstants.ReadInt(560260), IntConstants.ReadInt(560264));
            // 
            // splitRight
            // 
            this.splitRight.Location = new Point(IntConstants.ReadInt(560268), IntConstants.ReadInt(560272));
            this.splitRight.Margin = new Padding(IntConstants.ReadInt(560276), IntConstants.ReadInt(560280), IntConstants.ReadInt(560284), IntConstants.ReadInt(560288));
            this.splitRight.Size = new Size(IntConstants.ReadInt(560292), IntConstants.ReadInt(560296));
            // 
            // btnFirstAction
            // 
            this.btnFirstAction.Dock = (DockStyle)IntConstants.ReadInt(560300);
            this.btnFirstAction.HelpText = "";
            this.btnFirstAction.ImageOptions.Image = (Image)resources.GetObject(StringTable.Get(1648387));
            this.btnFirstAction.Location = new Point(IntConstants.ReadInt(560304), IntConstants.ReadInt(560308));
            this.btnFirstAction.Margin = new Padding(IntConstants.ReadInt(560312), IntConstants.ReadInt(560316), IntConstants.ReadInt(560320), IntConstants.ReadInt(560324));
            this.btnFirstAction.Name = StringTable.Get(1648450);
            this.btnFirstAction.Size = new Size(IntConstants.ReadInt(560328), IntConstants.ReadInt(560332));
            this.btnFirstAction.TabIndex = IntConstants.ReadInt(560336);
            this.btnFirstAction.Text = StringTable.Get(1648475);
            this.btnFirstAction.ToolTip = StringTable.Get(1648512);
            this.btnFirstAction.Click += new EventHandler(this.ImportEmployeeImages);
            // 
            // btnSecondAction
            // 
            this.btnSecondAction.Dock = (DockStyle)IntConstants.ReadInt(560340);
            this.btnSecondAction.HelpText = "";
            this.btnSecondAction.ImageOptions.Image = (Image)resources.GetObject(StringTable.Get(1648684));
            this.btnSecondAction.Location = new Point(IntConstants.ReadInt(560344), IntConstants.ReadInt(560348));
            this.btnSecondAction.Margin = new Padding(IntConstants.ReadInt(560352), IntConstants.ReadInt(560356), IntConstants.ReadInt(560360), IntConstants.ReadInt(560364));
            this.btnSecondAction.Name = StringTable.Get(1648741);
            this.btnSecondAction.Size = new Size(IntConstants.ReadInt(560368), IntConstants.ReadInt(560372));
            this.btnSecondAction.TabIndex = IntConstants.ReadInt(560376);
            this.btnSecondAction.Text = StringTable.Get(1648760);
            this.btnSecondAction.ToolTip = StringTable.Get(1648815);
            this.btnSecondAction.Click += new EventHandler(this.HandleResizeAllClick);
            // 
            // btnThirdAction
            // 
            this.btnThirdAction.Dock = (DockStyle)IntConstants.ReadInt(560380);
            this.btnThirdAction.HelpText = "";
            this.btnThirdAction.ImageOptions.Image = (Image)resources.GetObject(StringTable.Get(1488204));
            this.btnThirdAction.Location = new Point(IntConstants.ReadInt(560384), IntConstants.ReadInt(560388));
            this.btnThirdAction.Margin = new Padding(IntConstants.ReadInt(560392), IntConstants.ReadInt(560396), IntConstants.ReadInt(560400), IntConstants.ReadInt(560404));
            this.btnThirdAction.Name = StringTable.Get(988197);
            this.btnThirdAction.Size = new Size(IntConstants.ReadInt(560408), IntConstants.ReadInt(560412));
            this.btnThirdAction.TabIndex = IntConstants.ReadInt(560416);
            this.btnThirdAction.Text = StringTable.Get(1488277);
            this.btnThirdAction.ToolTip = StringTable.Get(1649015);
            this.btnThirdAction.Click += new EventHandler(this.ExportImagesClick);
            // 
            // cmbEmployee
            // 
            this.cmbEmployee.DisableBackColor = Color.WhiteSmoke;
            this.cmbEmployee.Dock = (DockStyle)IntConstants.ReadInt(560420);
            this.cmbEmployee.HelpText = "";
            this.cmbEmployee.IsChanged = IntConstants.ReadInt(560424) != 0;
            this.cmbEmployee.LabelLength = IntConstants.ReadInt(560428);
            this.cmbEmployee.LabelText = StringTable.Get(1649138);
            this.cmbEmployee.Location = new Point(IntConstants.ReadInt(560432), IntConstants.ReadInt(560436));
            this.cmbEmployee.Margin = new Padding(IntConstants.ReadInt(560440), IntConstants.ReadInt(560444), IntConstants.ReadInt(560448), IntConstants.ReadInt(560452));
            this.cmbEmployee.Name = StringTable.Get(1649165);
            this.cmbEmployee.Size = new Size(IntConstants.ReadInt(560456), IntConstants.ReadInt(560460));
            this.cmbEmployee.TabIndex = IntConstants.ReadInt(560464);
            this.cmbEmployee.Text = StringTable.Get(1649138);
            this.cmbEmployee.ComboChange += new EventHandler(this.ApplyImageFilter);
            // 
            // cmbIdentity
            // 
            this.cmbIdentity.DisableBackColor = Color.WhiteSmoke;
            this.cmbIdentity.Dock = (DockStyle)IntConstants.ReadInt(560468);
            this.cmbIdentity.HelpText = "";
            this.cmbIdentity.IsChanged = IntConstants.ReadInt(560472) != 0;
            this.cmbIdentity.LabelLength = IntConstants.ReadInt(560476);
            this.cmbIdentity.LabelText = StringTable.Get(1649188);
            this.cmbIdentity.Location = new Point(IntConstants.ReadInt(560480), IntConstants.ReadInt(560484));
            this.cmbIdentity.Margin = new Padding(IntConstants.ReadInt(560488), IntConstants.ReadInt(560492), IntConstants.ReadInt(560496), IntConstants.ReadInt(560500));
            this.cmbIdentity.Name = StringTable.Get(1649221);
            this.cmbIdentity.Size = new Size(IntConstants.ReadInt(560504), IntConstants.ReadInt(560508));
            this.cmbIdentity.TabIndex = IntConstants.ReadInt(560512);
            this.cmbIdentity.Text = StringTable.Get(1649188);
            // 
            // btnBrowse
            // 
            this.btnBrowse.Dock = (DockStyle)IntConstants.ReadInt(560516);
            this.btnBrowse.HelpText = "";
            this.btnBrowse.ImageOptions.Image = (Image)resources.GetObject(StringTable.Get(31153));
            this.btnBrowse.Location = new Point(IntConstants.ReadInt(560520), IntConstants.ReadInt(560524));
            this.btnBrowse.Margin = new Padding(IntConstants.ReadInt(560528), IntConstants.ReadInt(560532), IntConstants.ReadInt(560536), IntConstants.ReadInt(560540));
            this.btnBrowse.Name = StringTable.Get(31214);
            this.btnBrowse.Size = new Size(IntConstants.ReadInt(560544), IntConstants.ReadInt(560548));
            this.btnBrowse.TabIndex = IntConstants.ReadInt(560552);
            this.btnBrowse.Text = StringTable.Get(315467);
            this.btnBrowse.ToolTip = StringTable.Get(1649254);
            this.btnBrowse.Click += new EventHandler(this.UpdateImageData);
            // 
            // btnClear
            // 
            this.btnClear.Appearance.Options.UseTextOptions = IntConstants.ReadInt(560556) != 0;
            this.btnClear.Appearance.TextOptions.WordWrap = (DevExpress.Utils.WordWrap)IntConstants.ReadInt(560560);
            this.btnClear.Dock = (DockStyle)IntConstants.ReadInt(560564);
            this.btnClear.HelpText = "";
            this.btnClear.ImageOptions.Image = (Image)resources.GetObject(StringTable.Get(1649377));
            this.btnClear.Location = new Point(IntConstants.ReadInt(560568), IntConstants.ReadInt(560572));
            this.btnClear.Margin = new Padding(IntConstants.ReadInt(560576), IntConstants.ReadInt(560580), IntConstants.ReadInt(560584), IntConstants.ReadInt(560588));
            this.btnClear.Name = StringTable.Get(1649442);
            this.btnClear.Size = new Size(IntConstants.ReadInt(560592), IntConstants.ReadInt(560596));
            this.btnClear.TabIndex = IntConstants.ReadInt(560600);
            this.btnClear.Text = StringTable.Get(1649469);
            this.btnClear.Click += new EventHandler(this.ShowImageCheckResult);
            // 
            // FrmHr_Employee_Image_List
            // 
            this.AutoScaleDimensions = new SizeF(IntConstants.ReadFloat(560604), IntConstants.ReadFloat(560608));
            this.AutoScaleMode = (AutoScaleMode)IntConstants.ReadInt(560612);
            this.ClientSize = new Size(IntConstants.ReadInt(560616), IntConstants.ReadInt(560620));
            this.Margin = new Padding(IntConstants.ReadInt(560624), IntConstants.ReadInt(560628), IntConstants.ReadInt(560632), IntConstants.ReadInt(560636));
            this.Name = StringTable.Get(1649516);
            this.Text = StringTable.Get(1649516);
            ((ISupportInitialize)this.palMain).EndInit();
            this.palMain.ResumeLayout(IntConstants.ReadInt(560640) != 0);
            ((ISupportInitialize)this.palBottom).EndInit();
            this.palBottom.ResumeLayout(IntConstants.ReadInt(560644) != 0);
            ((ISupportInitialize)this.palRight).EndInit();
            this.ResumeLayout(IntConstants.ReadInt(560648) != 0);
        }
    }
}
