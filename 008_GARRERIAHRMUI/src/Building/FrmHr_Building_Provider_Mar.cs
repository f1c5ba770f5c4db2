/*
 * Sets up part of this form's designer layout: three group panels with their date, text, check and
 * button fields, taking numbers from IntConstants and strings from StringTable.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.DXErrorProvider;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;
using Resources;

namespace GARRERIA.HRMUI.Building
{
    public partial class FrmHr_Building_Provider : GARRERIA.Base.Forms.FrmBase2
    {       

        /// <summary>
        /// Each group's children are added to its Controls collection before their own properties
        /// are set, and four buttons get their click handlers here.
        /// </summary>
        private void InitializeComponentPart5()
        {
            this.dateField23.BackColor = System.Drawing.Color.Transparent;
            this.dateField23.HelpText = "";
            this.dateField23.IsChanged = IntConstants.ReadInt(425444) != 0;
            this.dateField23.LabelLength = IntConstants.ReadInt(425448);
            this.dateField23.LabelText = StringTable.Get(1172520);
            this.dateField23.Location = new System.Drawing.Point(IntConstants.ReadInt(425452), IntConstants.ReadInt(425456));
            this.dateField23.Name = StringTable.Get(1172579);
            this.dateField23.Size = new System.Drawing.Size(IntConstants.ReadInt(425460), IntConstants.ReadInt(425464));
            this.dateField23.TabIndex = IntConstants.ReadInt(425468);
            this.dateField23.Text = StringTable.Get(1172520);
            // 
            // group_Accept2
            // 
            this.group_Accept2.Appearance.BackColor = System.Drawing.SystemColors.Control;
            this.group_Accept2.Appearance.Options.UseBackColor = IntConstants.ReadInt(425472) != 0;
            this.group_Accept2.BorderColor = System.Drawing.Color.Empty;
            this.group_Accept2.BorderStyle = (DevExpress.XtraEditors.Controls.BorderStyles)IntConstants.ReadInt(425476);
            this.group_Accept2.Controls.Add(this.dateField14);
            this.group_Accept2.Controls.Add(this.autoFillCheck);
            this.group_Accept2.Controls.Add(this.buttonCommand26);
            this.group_Accept2.Controls.Add(this.QuaternaryFileText);
            this.group_Accept2.Controls.Add(this.buttonCommand22);
            this.group_Accept2.Controls.Add(this.TertiaryFileText);
            this.group_Accept2.Controls.Add(this.buttonCommand23);
            this.group_Accept2.Controls.Add(this.FolderText6);
            this.group_Accept2.Controls.Add(this.buttonCommand24);
            this.group_Accept2.Location = new System.Drawing.Point(IntConstants.ReadInt(425480), IntConstants.ReadInt(425484));
            this.group_Accept2.Name = StringTable.Get(1172636);
            this.group_Accept2.NoBorderColor = IntConstants.ReadInt(425488) != 0;
            this.group_Accept2.Size = new System.Drawing.Size(IntConstants.ReadInt(425492), IntConstants.ReadInt(425496));
            this.group_Accept2.SkinBackColor = System.Drawing.SystemColors.Control;
            this.group_Accept2.TabIndex = IntConstants.ReadInt(425500);
            this.group_Accept2.Visible = IntConstants.ReadInt(425504) != 0;
            // 
            // dateField14
            // 
            this.dateField14.AccessibleDescription = "";
            this.dateField14.BackColor = System.Drawing.Color.Transparent;
            this.dateField14.HelpText = "";
            this.dateField14.IsChanged = IntConstants.ReadInt(425508) != 0;
            this.dateField14.LabelLength = IntConstants.ReadInt(425512);
            this.dateField14.LabelText = StringTable.Get(1172663);
            this.dateField14.Location = new System.Drawing.Point(IntConstants.ReadInt(425516), IntConstants.ReadInt(425520));
            this.dateField14.Name = StringTable.Get(1172700);
            this.dateField14.Size = new System.Drawing.Size(IntConstants.ReadInt(425524), IntConstants.ReadInt(425528));
            this.dateField14.TabIndex = IntConstants.ReadInt(425532);
            this.dateField14.Text = StringTable.Get(1172663);
            // 
            // autoFillCheck
            // 
            this.autoFillCheck.BackColor = System.Drawing.Color.Transparent;
            this.autoFillCheck.HelpText = "";
            this.autoFillCheck.LabelLenght = IntConstants.ReadInt(425536);
            this.autoFillCheck.LabelText = StringTable.Get(1172739);
            this.autoFillCheck.Location = new System.Drawing.Point(IntConstants.ReadInt(425540), IntConstants.ReadInt(425544));
            this.autoFillCheck.Name = StringTable.Get(1172766);
            this.autoFillCheck.Size = new System.Drawing.Size(IntConstants.ReadInt(425548), IntConstants.ReadInt(425552));
            this.autoFillCheck.TabIndex = IntConstants.ReadInt(425556);
            this.autoFillCheck.Text = StringTable.Get(1172739);
            // 
            // buttonCommand26
            // 
            this.buttonCommand26.HelpText = "";
            this.buttonCommand26.Location = new System.Drawing.Point(IntConstants.ReadInt(425560), IntConstants.ReadInt(425564));
            this.buttonCommand26.Name = StringTable.Get(1172789);
            this.buttonCommand26.Size = new System.Drawing.Size(IntConstants.ReadInt(425568), IntConstants.ReadInt(425572));
            this.buttonCommand26.TabIndex = IntConstants.ReadInt(425576);
            this.buttonCommand26.Text = StringTable.Get(1172838);
            this.buttonCommand26.Click += new System.EventHandler(this.GenerateProviderDetails);
            // 
            // QuaternaryFileText
            // 
            this.QuaternaryFileText.AccessibleDescription = "";
            this.QuaternaryFileText.AccessibleName = "";
            this.QuaternaryFileText.BackColor = System.Drawing.Color.Transparent;
            this.QuaternaryFileText.CharacterCasing = (System.Windows.Forms.CharacterCasing)IntConstants.ReadInt(425580);
            this.QuaternaryFileText.HelpText = "";
            this.QuaternaryFileText.LabelLength = IntConstants.ReadInt(425584);
            this.QuaternaryFileText.LabelText = StringTable.Get(1172867);
            this.QuaternaryFileText.Location = new System.Drawing.Point(IntConstants.ReadInt(425588), IntConstants.ReadInt(425592));
            this.QuaternaryFileText.Name = StringTable.Get(1172916);
            this.QuaternaryFileText.Size = new System.Drawing.Size(IntConstants.ReadInt(425596), IntConstants.ReadInt(425600));
            this.QuaternaryFileText.TabIndex = IntConstants.ReadInt(425604);
            this.QuaternaryFileText.Text = StringTable.Get(1172867);
            // 
            // buttonCommand22
            // 
            this.buttonCommand22.HelpText = "";
            this.buttonCommand22.Location = new System.Drawing.Point(IntConstants.ReadInt(425608), IntConstants.ReadInt(425612));
            this.buttonCommand22.Name = StringTable.Get(1172945);
            this.buttonCommand22.Size = new System.Drawing.Size(IntConstants.ReadInt(425616), IntConstants.ReadInt(425620));
            this.buttonCommand22.TabIndex = IntConstants.ReadInt(425624);
            this.buttonCommand22.Text = StringTable.Get(57613);
            this.buttonCommand22.Click += new System.EventHandler(this.BrowseFileQuaternary);
            // 
            // TertiaryFileText
            // 
            this.TertiaryFileText.AccessibleDescription = "";
            this.TertiaryFileText.AccessibleName = "";
            this.TertiaryFileText.BackColor = System.Drawing.Color.Transparent;
            this.TertiaryFileText.CharacterCasing = (System.Windows.Forms.CharacterCasing)IntConstants.ReadInt(425628);
            this.TertiaryFileText.HelpText = "";
            this.TertiaryFileText.LabelLength = IntConstants.ReadInt(425632);
            this.TertiaryFileText.LabelText = StringTable.Get(1172974);
            this.TertiaryFileText.Location = new System.Drawing.Point(IntConstants.ReadInt(425636), IntConstants.ReadInt(425640));
            this.TertiaryFileText.Name = StringTable.Get(1173033);
            this.TertiaryFileText.Size = new System.Drawing.Size(IntConstants.ReadInt(425644), IntConstants.ReadInt(425648));
            this.TertiaryFileText.TabIndex = IntConstants.ReadInt(425652);
            this.TertiaryFileText.Text = StringTable.Get(1172974);
            // 
            // buttonCommand23
            // 
            this.buttonCommand23.HelpText = "";
            this.buttonCommand23.Location = new System.Drawing.Point(IntConstants.ReadInt(425656), IntConstants.ReadInt(425660));
            this.buttonCommand23.Name = StringTable.Get(1173078);
            this.buttonCommand23.Size = new System.Drawing.Size(IntConstants.ReadInt(425664), IntConstants.ReadInt(425668));
            this.buttonCommand23.TabIndex = IntConstants.ReadInt(425672);
            this.buttonCommand23.Text = StringTable.Get(57613);
            this.buttonCommand23.Click += new System.EventHandler(this.BrowseFileTertiary);
            // 
            // FolderText6
            // 
            this.FolderText6.AccessibleDescription = "";
            this.FolderText6.AccessibleName = "";
            this.FolderText6.BackColor = System.Drawing.Color.Transparent;
            this.FolderText6.CharacterCasing = (System.Windows.Forms.CharacterCasing)IntConstants.ReadInt(425676);
            this.FolderText6.HelpText = "";
            this.FolderText6.LabelLength = IntConstants.ReadInt(425680);
            this.FolderText6.LabelText = StringTable.Get(1153437);
            this.FolderText6.Location = new System.Drawing.Point(IntConstants.ReadInt(425684), IntConstants.ReadInt(425688));
            this.FolderText6.Name = StringTable.Get(1173123);
            this.FolderText6.Size = new System.Drawing.Size(IntConstants.ReadInt(425692), IntConstants.ReadInt(425696));
            this.FolderText6.TabIndex = IntConstants.ReadInt(425700);
            this.FolderText6.Text = StringTable.Get(1153437);
            // 
            // buttonCommand24
            // 
            this.buttonCommand24.HelpText = "";
            this.buttonCommand24.Location = new System.Drawing.Point(IntConstants.ReadInt(425704), IntConstants.ReadInt(425708));
            this.buttonCommand24.Name = StringTable.Get(1173170);
            this.buttonCommand24.Size = new System.Drawing.Size(IntConstants.ReadInt(425712), IntConstants.ReadInt(425716));
            this.buttonCommand24.TabIndex = IntConstants.ReadInt(425720);
            this.buttonCommand24.Text = StringTable.Get(57613);
            this.buttonCommand24.Click += new System.EventHandler(this.BrowseFolderSixth);
            // 
            // group_Accept1
            // 
            this.group_Accept1.Appearance.BackColor = System.Drawing.SystemColors.Control;
            this.group_Accept1.Appearance.Options.UseBackColor = IntConstants.ReadInt(425724) != 0;
            this.group_Accept1.BorderColor = System.Drawing.Color.Empty;
            this.group_Accept1.BorderStyle = (DevExpress.XtraEditors.Controls.BorderStyles)IntConstants.ReadInt(425728);
            this.group_Accept1.Controls.Add(this.dateField13);
            this.group_Accept1.Controls.Add(this.textField14);
            this.group_Accept1.Controls.Add(this.textField20);
            this.group_Accept1.Controls.Add(this.dateField12);
            this.group_Accept1.Controls.Add(this.textField16);
            this.group_Accept1.Controls.Add(this.textField17);
            this.group_Accept1.Location = new System.Drawing.Point(IntConstants.ReadInt(425732), IntConstants.ReadInt(425736));
            this.group_Accept1.Name = StringTable.Get(1173217);
            this.group_Accept1.NoBorderColor = IntConstants.ReadInt(425740) != 0;
            this.group_Accept1.Size = new System.Drawing.Size(IntConstants.ReadInt(425744), IntConstants.ReadInt(425748));
            this.group_Accept1.SkinBackColor = System.Drawing.SystemColors.Control;
            this.group_Accept1.TabIndex = IntConstants.ReadInt(425752);
            this.group_Accept1.Visible = IntConstants.ReadInt(425756) != 0;
            // 
            // dateField13
            // 
            this.dateField13.AccessibleDescription = "";
            this.dateField13.BackColor = System.Drawing.Color.Transparent;
            this.dateField13.HelpText = "";
            this.dateField13.IsChanged = IntConstants.ReadInt(425760) != 0;
            this.dateField13.LabelLength = IntConstants.ReadInt(425764);
            this.dateField13.LabelText = StringTable.Get(1173244);
            this.dateField13.Location = new System.Drawing.Point(IntConstants.ReadInt(425768), IntConstants.ReadInt(425772));
            this.dateField13.Name = StringTable.Get(1173291);
            this.dateField13.Size = new System.Drawing.Size(IntConstants.ReadInt(425776), IntConstants.ReadInt(425780));
            this.dateField13.TabIndex = IntConstants.ReadInt(425784);
            this.dateField13.Text = StringTable.Get(1173244);
            // 
            // textField14
            // 
            this.textField14.AccessibleDescription = "";
            this.textField14.AccessibleName = "";
            this.textField14.BackColor = System.Drawing.Color.Transparent;
            this.textField14.CharacterCasing = (System.Windows.Forms.CharacterCasing)IntConstants.ReadInt(425788);
            this.textField14.HelpText = "";
            this.textField14.LabelLength = IntConstants.ReadInt(425792);
            this.textField14.LabelText = StringTable.Get(1173354);
            this.textField14.Location = new System.Drawing.Point(IntConstants.ReadInt(425796), IntConstants.ReadInt(425800));
            this.textField14.Name = StringTable.Get(1173403);
            this.textField14.Size = new System.Drawing.Size(IntConstants.ReadInt(425804), IntConstants.ReadInt(425808));
            this.textField14.TabIndex = IntConstants.ReadInt(425812);
            this.textField14.Text = StringTable.Get(1173354);
            // 
            // textField20
            // 
            this.textField20.AccessibleDescription = "";
            this.textField20.AccessibleName = "";
            this.textField20.BackColor = System.Drawing.Color.Transparent;
            this.textField20.CharacterCasing = (System.Windows.Forms.CharacterCasing)IntConstants.ReadInt(425816);
            this.textField20.HelpText = "";
            this.textField20.LabelLength = IntConstants.ReadInt(425820);
            this.textField20.LabelText = StringTable.Get(1173470);
            this.textField20.Location = new System.Drawing.Point(IntConstants.ReadInt(425824), IntConstants.ReadInt(425828));
            this.textField20.Name = StringTable.Get(1173515);
            this.textField20.Size = new System.Drawing.Size(IntConstants.ReadInt(425832), IntConstants.ReadInt(425836));
            this.textField20.TabIndex = IntConstants.ReadInt(425840);
            this.textField20.Text = StringTable.Get(1173470);
            // 
            // dateField12
            // 
            this.dateField12.AccessibleDescription = "";
            this.dateField12.BackColor = System.Drawing.Color.Transparent;
            this.dateField12.HelpText = "";
            this.dateField12.IsChanged = IntConstants.ReadInt(425844) != 0;
            this.dateField12.LabelLength = IntConstants.ReadInt(425848);
            this.dateField12.LabelText = StringTable.Get(1173580);
            this.dateField12.Location = new System.Drawing.Point(IntConstants.ReadInt(425852), IntConstants.ReadInt(425856));
            this.dateField12.Name = StringTable.Get(1173619);
            this.dateField12.Size = new System.Drawing.Size(IntConstants.ReadInt(425860), IntConstants.ReadInt(425864));
            this.dateField12.TabIndex = IntConstants.ReadInt(425868);
            this.dateField12.Text = StringTable.Get(1173580);
            // 
            // textField16
            // 
            this.textField16.AccessibleDescription = "";
            this.textField16.AccessibleName = "";
            this.textField16.BackColor = System.Drawing.Color.Transparent;
            this.textField16.CharacterCasing = (System.Windows.Forms.CharacterCasing)IntConstants.ReadInt(425872);
            this.textField16.HelpText = "";
            this.textField16.LabelLength = IntConstants.ReadInt(425876);
            this.textField16.LabelText = StringTable.Get(1173662);
            this.textField16.Location = new System.Drawing.Point(IntConstants.ReadInt(425880), IntConstants.ReadInt(425884));
            this.textField16.Name = StringTable.Get(1173699);
            this.textField16.Size = new System.Drawing.Size(IntConstants.ReadInt(425888), IntConstants.ReadInt(425892));
            this.textField16.TabIndex = IntConstants.ReadInt(425896);
            this.textField16.Text = StringTable.Get(1173662);
            // 
            // textField17
            // 
            this.textField17.AccessibleDescription = "";
            this.textField17.AccessibleName = "";
            this.textField17.BackColor = System.Drawing.Color.Transparent;
            this.textField17.CharacterCasing = (System.Windows.Forms.CharacterCasing)IntConstants.ReadInt(425900);
            this.textField17.HelpText = "";
            this.textField17.LabelLength = IntConstants.ReadInt(425904);
            this.textField17.LabelText = StringTable.Get(1173744);
            this.textField17.Location = new System.Drawing.Point(IntConstants.ReadInt(425908), IntConstants.ReadInt(425912));
            this.textField17.Name = StringTable.Get(1173785);
            this.textField17.Size = new System.Drawing.Size(IntConstants.ReadInt(425916), IntConstants.ReadInt(425920));
            this.textField17.TabIndex = IntConstants.ReadInt(425924);
            this.textField17.Text = StringTable.Get(1173744);
            // 
            // group_Accept
            // 
            this.group_Accept.Appearance.BackColor = System.Drawing.SystemColors.Control;
            this.group_Accept.Appearance.Options.UseBackColor = IntConstants.ReadInt(425928) != 0;
            this.group_Accept.BorderColor = System.Drawing.Color.Empty;
            this.group_Accept.BorderStyle = (DevExpress.XtraEditors.Controls.BorderStyles)IntConstants.ReadInt(425932);
            this.group_Accept.Controls.Add(this.dateField16);
            this.group_Accept.Controls.Add(this.textField22);
            this.group_Accept.Controls.Add(this.textField21);
            this.group_Accept.Controls.Add(this.dateField15);
            this.group_Accept.Controls.Add(this.textField18);
            this.group_Accept.Controls.Add(this.textField19);
            this.group_Accept.Location = new System.Drawing.Point(IntConstants.ReadInt(425936), IntConstants.ReadInt(425940));
            this.group_Accept.Name = StringTable.Get(1173832);
            this.group_Accept.NoBorderColor = IntConstants.ReadInt(425944) != 0;
            this.group_Accept.Size = new System.Drawing.Size(IntConstants.ReadInt(425948), IntConstants.ReadInt(425952));
            this.group_Accept.SkinBackColor = System.Drawing.SystemColors.Control;
            this.group_Accept.TabIndex = IntConstants.ReadInt(425956);
            this.group_Accept.Visible = IntConstants.ReadInt(425960) != 0;
            // 
            // dateField16
            // 
            this.dateField16.AccessibleDescription = "";
            this.dateField16.BackColor = System.Drawing.Color.Transparent;
            this.dateField16.HelpText = "";
            this.dateField16.IsChanged = IntConstants.ReadInt(425964) != 0;
            this.dateField16.LabelLength = IntConstants.ReadInt(425968);
            this.dateField16.LabelText = StringTable.Get(1173857);
            this.dateField16.Location = new System.Drawing.Point(IntConstants.ReadInt(425972), IntConstants.ReadInt(425976));
            this.dateField16.Name = StringTable.Get(1173900);
            this.dateField16.Size = new System.Drawing.Size(IntConstants.ReadInt(425980), IntConstants.ReadInt(425984));
            this.dateField16.TabIndex = IntConstants.ReadInt(425988);
            this.dateField16.Text = StringTable.Get(1173857);
            // 
            // textField22
            // 
            this.textField22.AccessibleDescription = "";
            this.textField22.AccessibleName = "";
            this.textField22.BackColor = System.Drawing.Color.Transparent;
            this.textField22.CharacterCasing = (System.Windows.Forms.CharacterCasing)IntConstants.ReadInt(425992);
            this.textField22.HelpText = "";
            this.textField22.LabelLength = IntConstants.ReadInt(425996);
            this.textField22.LabelText = StringTable.Get(1173945);
            this.textField22.Location = new System.Drawing.Point(IntConstants.ReadInt(426000), IntConstants.ReadInt(426004));
            this.textField22.Name = StringTable.Get(1173960);
            this.textField22.Size = new System.Drawing.Size(IntConstants.ReadInt(426008), IntConstants.ReadInt(426012));
            this.textField22.TabIndex = IntConstants.ReadInt(426016);
            this.textField22.Text = StringTable.Get(1173945);
            // 
            // textField21
            // 
            this.textField21.AccessibleDescription = "";
            this.textField21.AccessibleName = "";
            this.textField21.BackColor = System.Drawing.Color.Transparent;
            this.textField21.CharacterCasing = (System.Windows.Forms.CharacterCasing)IntConstants.ReadInt(426020);
            this.textField21.HelpText = "";
            this.textField21.LabelLength = IntConstants.ReadInt(426024);
            this.textField21.LabelText = StringTable.Get(1169057);
            this.textField21.Location = new System.Drawing.Point(IntConstants.ReadInt(426028), IntConstants.ReadInt(426032));
            this.textField21.Name = StringTable.Get(1174005);
            this.textField21.Size = new System.Drawing.Size(IntConstants.ReadInt(426036), IntConstants.ReadInt(426040));
            this.textField21.TabIndex = IntConstants.ReadInt(426044);
            this.textField21.Text = StringTable.Get(1169057);
            // 
            // dateField15
            // 
            this.dateField15.AccessibleDescription = "";
            this.dateField15.BackColor = System.Drawing.Color.Transparent;
            this.dateField15.HelpText = "";
            this.dateField15.IsChanged = IntConstants.ReadInt(426048) != 0;
            this.dateField15.LabelLength = IntConstants.ReadInt(426052);
            this.dateField15.LabelText = StringTable.Get(1174040);
            this.dateField15.Location = new System.Drawing.Point(IntConstants.ReadInt(426056), IntConstants.ReadInt(426060));
            this.dateField15.Name = StringTable.Get(1174071);
            this.dateField15.Size = new System.Drawing.Size(IntConstants.ReadInt(426064), IntConstants.ReadInt(426068));
            this.dateField15.TabIndex = IntConstants.ReadInt(426072);
            this.dateField15.Text = StringTable.Get(1174040);
            // 
            // textField18
            // 
            this.textField18.AccessibleDescription = "";
            this.textField18.AccessibleName = "";
            this.textField18.BackColor = System.Drawing.Color.Transparent;
            this.textField18.CharacterCasing = (System.Windows.Forms.CharacterCasing)IntConstants.ReadInt(426076);
            this.textField18.HelpText = "";
            this.textField18.LabelLength = IntConstants.ReadInt(426080);
            this.textField18.LabelText = StringTable.Get(1174128);
            this.textField18.Location = new System.Drawing.Point(IntConstants.ReadInt(426084), IntConstants.ReadInt(426088));
            this.textField18.Name = StringTable.Get(1174159);
            this.textField18.Size = new System.Drawing.Size(IntConstants.ReadInt(426092), IntConstants.ReadInt(426096));
            this.textField18.TabIndex = IntConstants.ReadInt(426100);
            this.textField18.Text = StringTable.Get(1174128);
            // 
            // textField19
            // 
            this.textField19.AccessibleDescription = "";
            this.textField19.AccessibleName = "";
            this.textField19.BackColor = System.Drawing.Color.Transparent;
            this.textField19.CharacterCasing = (System.Windows.Forms.CharacterCasing)IntConstants.ReadInt(426104);
            this.textField19.HelpText = "";
            this.textField19.LabelLength = IntConstants.ReadInt(426108);
            this.textField19.LabelText = StringTable.Get(8800);
            this.textField19.Location = new System.Drawing.Point(IntConstants.ReadInt(426112), IntConstants.ReadInt(426116));
            this.textField19.Name = StringTable.Get(1174220);
            this.textField19.Size = new System.Drawing.Size(IntConstants.ReadInt(426120), IntConstants.ReadInt(426124));
            this.textField19.TabIndex = IntConstants.ReadInt(426128);
            this.textField19.Text = StringTable.Get(8800);
            // 
            // group_Accept3
            // 
            this.group_Accept3.Appearance.BackColor = System.Drawing.SystemColors.Control;
            this.group_Accept3.Appearance.Options.UseBackColor = IntConstants.ReadInt(426132) != 0;
            this.group_Accept3.BorderColor = System.Drawing.Color.Empty;
            this.group_Accept3.BorderStyle = (DevExpress.XtraEditors.Controls.BorderStyles)IntConstants.ReadInt(426136);
            this.group_Accept3.Controls.Add(this.FolderText7);
            this.group_Accept3.Controls.Add(this.buttonCommand25);
            this.group_Accept3.Controls.Add(this.dateField25);
            this.group_Accept3.Controls.Add(this.RentNumeric);
            this.group_Accept3.Controls.Add(this.dateField24);
            this.group_Accept3.Controls.Add(this.textField36);
            this.group_Accept3.Controls.Add(this.textField35);
            this.group_Accept3.Location = new System.Drawing.Point(IntConstants.ReadInt(426140), IntConstants.ReadInt(426144));
            this.group_Accept3.Name = StringTable.Get(1174279);
            this.group_Accept3.NoBorderColor = IntConstants.ReadInt(426148) != 0;
            this.group_Accept3.Size = new System.Drawing.Size(IntConstants.ReadInt(426152), IntConstants.ReadInt(426156));
            this.group_Accept3.SkinBackColor = System.Drawing.SystemColors.Control;
            this.group_Accept3.TabIndex = IntConstants.ReadInt(426160);
            this.group_Accept3.Visible = IntConstants.ReadInt(426164) != 0;
            // 
            // FolderText7
            // 
            this.FolderText7.AccessibleDescription = "";
            this.FolderText7.AccessibleName = "";
            this.FolderText7.BackColor = System.Drawing.Color.Transparent;
        }
    }
}
