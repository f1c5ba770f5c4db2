using IntConstants = Resources.IntConstants;
using StringTable = Resources.StringTable;
using IntArrayFactory = Resources.IntArrayFactory;

namespace GARRERIA.HRMUI.Building
{
    public partial class FrmHr_Building_Provider : GARRERIA.Base.Forms.FrmBase2
    {

        private void InitializeComponentPart4()
        {
            // 
            // groupWiring_1
            // 
            this.groupWiring_1.NoBorderColor = IntConstants.ReadInt(424680) != 0;
            this.groupWiring_1.Size = new System.Drawing.Size(IntConstants.ReadInt(424684), IntConstants.ReadInt(424688));
            this.groupWiring_1.SkinBackColor = System.Drawing.SystemColors.Control;
            this.groupWiring_1.TabIndex = IntConstants.ReadInt(424692);
            this.groupWiring_1.Visible = IntConstants.ReadInt(424696) != 0;
            // 
            // dateField17
            // 
            this.dateField17.AccessibleDescription = "";
            this.dateField17.BackColor = System.Drawing.Color.Transparent;
            this.dateField17.HelpText = "";
            this.dateField17.IsChanged = IntConstants.ReadInt(424700) != 0;
            this.dateField17.LabelLength = IntConstants.ReadInt(424704);
            this.dateField17.LabelText = StringTable.Get(1170628);
            this.dateField17.Location = new System.Drawing.Point(IntConstants.ReadInt(424708), IntConstants.ReadInt(424712));
            this.dateField17.Name = StringTable.Get(1170655);
            this.dateField17.Size = new System.Drawing.Size(IntConstants.ReadInt(424716), IntConstants.ReadInt(424720));
            this.dateField17.TabIndex = IntConstants.ReadInt(424724);
            this.dateField17.Text = StringTable.Get(1170628);
            // 
            // numericField6
            // 
            this.numericField6.AccessibleDescription = "";
            this.numericField6.BackColor = System.Drawing.Color.Transparent;
            this.numericField6.HelpText = "";
            this.numericField6.IsChanged = IntConstants.ReadInt(424728) != 0;
            this.numericField6.LabelLength = IntConstants.ReadInt(424732);
            this.numericField6.LabelText = StringTable.Get(1156791);
            this.numericField6.Location = new System.Drawing.Point(IntConstants.ReadInt(424736), IntConstants.ReadInt(424740));
            this.numericField6.Max = new decimal(IntArrayFactory.Create(IntConstants.ReadInt(424744)));
            this.numericField6.Min = new decimal(IntArrayFactory.Create(IntConstants.ReadInt(424748)));
            this.numericField6.Name = StringTable.Get(1170696);
            this.numericField6.Size = new System.Drawing.Size(IntConstants.ReadInt(424752), IntConstants.ReadInt(424756));
            this.numericField6.TabIndex = IntConstants.ReadInt(424760);
            this.numericField6.Text = StringTable.Get(1156791);
            // 
            // textField24
            // 
            this.textField24.AccessibleDescription = "";
            this.textField24.BackColor = System.Drawing.Color.Transparent;
            this.textField24.CharacterCasing = (System.Windows.Forms.CharacterCasing)IntConstants.ReadInt(424764);
            this.textField24.HelpText = "";
            this.textField24.LabelLength = IntConstants.ReadInt(424768);
            this.textField24.LabelText = StringTable.Get(46166);
            this.textField24.Location = new System.Drawing.Point(IntConstants.ReadInt(424772), IntConstants.ReadInt(424776));
            this.textField24.Name = StringTable.Get(1170743);
            this.textField24.Size = new System.Drawing.Size(IntConstants.ReadInt(424780), IntConstants.ReadInt(424784));
            this.textField24.TabIndex = IntConstants.ReadInt(424788);
            this.textField24.Text = StringTable.Get(46166);
            // 
            // FileText6
            // 
            this.FileText6.AccessibleDescription = "";
            this.FileText6.BackColor = System.Drawing.Color.Transparent;
            this.FileText6.CharacterCasing = (System.Windows.Forms.CharacterCasing)IntConstants.ReadInt(424792);
            this.FileText6.HelpText = "";
            this.FileText6.LabelLength = IntConstants.ReadInt(424796);
            this.FileText6.LabelText = StringTable.Get(1170776);
            this.FileText6.Location = new System.Drawing.Point(IntConstants.ReadInt(424800), IntConstants.ReadInt(424804));
            this.FileText6.Name = StringTable.Get(1170807);
            this.FileText6.Size = new System.Drawing.Size(IntConstants.ReadInt(424808), IntConstants.ReadInt(424812));
            this.FileText6.TabIndex = IntConstants.ReadInt(424816);
            this.FileText6.Text = StringTable.Get(1170776);
            // 
            // buttonCommand19
            // 
            this.buttonCommand19.HelpText = "";
            this.buttonCommand19.Location = new System.Drawing.Point(IntConstants.ReadInt(424820), IntConstants.ReadInt(424824));
            this.buttonCommand19.Name = StringTable.Get(1170856);
            this.buttonCommand19.Size = new System.Drawing.Size(IntConstants.ReadInt(424828), IntConstants.ReadInt(424832));
            this.buttonCommand19.TabIndex = IntConstants.ReadInt(424836);
            this.buttonCommand19.Text = StringTable.Get(57613);
            this.buttonCommand19.Click += new System.EventHandler(this.BrowseFileSixth);
            // 
            // groupWiring_2
            // 
            this.groupWiring_2.Appearance.BackColor = System.Drawing.SystemColors.Control;
            this.groupWiring_2.Appearance.Options.UseBackColor = IntConstants.ReadInt(424840) != 0;
            this.groupWiring_2.BorderColor = System.Drawing.Color.Empty;
            this.groupWiring_2.BorderStyle = (DevExpress.XtraEditors.Controls.BorderStyles)IntConstants.ReadInt(424844);
            this.groupWiring_2.Controls.Add(this.dateField18);
            this.groupWiring_2.Controls.Add(this.dateField19);
            this.groupWiring_2.Controls.Add(this.dateField20);
            this.groupWiring_2.Controls.Add(this.dateField21);
            this.groupWiring_2.Controls.Add(this.textField26);
            this.groupWiring_2.Controls.Add(this.FileText5);
            this.groupWiring_2.Controls.Add(this.buttonCommand20);
            this.groupWiring_2.Location = new System.Drawing.Point(IntConstants.ReadInt(424848), IntConstants.ReadInt(424852));
            this.groupWiring_2.Name = StringTable.Get(1170905);
            this.groupWiring_2.NoBorderColor = IntConstants.ReadInt(424856) != 0;
            this.groupWiring_2.Size = new System.Drawing.Size(IntConstants.ReadInt(424860), IntConstants.ReadInt(424864));
            this.groupWiring_2.SkinBackColor = System.Drawing.SystemColors.Control;
            this.groupWiring_2.TabIndex = IntConstants.ReadInt(424868);
            this.groupWiring_2.Visible = IntConstants.ReadInt(424872) != 0;
            // 
            // dateField18
            // 
            this.dateField18.AccessibleDescription = "";
            this.dateField18.BackColor = System.Drawing.Color.Transparent;
            this.dateField18.HelpText = "";
            this.dateField18.IsChanged = IntConstants.ReadInt(424876) != 0;
            this.dateField18.LabelLength = IntConstants.ReadInt(424880);
            this.dateField18.LabelText = StringTable.Get(1170932);
            this.dateField18.Location = new System.Drawing.Point(IntConstants.ReadInt(424884), IntConstants.ReadInt(424888));
            this.dateField18.Name = StringTable.Get(1170957);
            this.dateField18.Size = new System.Drawing.Size(IntConstants.ReadInt(424892), IntConstants.ReadInt(424896));
            this.dateField18.TabIndex = IntConstants.ReadInt(424900);
            this.dateField18.Text = StringTable.Get(1170932);
            // 
            // dateField19
            // 
            this.dateField19.AccessibleDescription = "";
            this.dateField19.BackColor = System.Drawing.Color.Transparent;
            this.dateField19.HelpText = "";
            this.dateField19.IsChanged = IntConstants.ReadInt(424904) != 0;
            this.dateField19.LabelLength = IntConstants.ReadInt(424908);
            this.dateField19.LabelText = StringTable.Get(1171002);
            this.dateField19.Location = new System.Drawing.Point(IntConstants.ReadInt(424912), IntConstants.ReadInt(424916));
            this.dateField19.Name = StringTable.Get(1171043);
            this.dateField19.Size = new System.Drawing.Size(IntConstants.ReadInt(424920), IntConstants.ReadInt(424924));
            this.dateField19.TabIndex = IntConstants.ReadInt(424928);
            this.dateField19.Text = StringTable.Get(1171002);
            // 
            // dateField20
            // 
            this.dateField20.AccessibleDescription = "";
            this.dateField20.BackColor = System.Drawing.Color.Transparent;
            this.dateField20.HelpText = "";
            this.dateField20.IsChanged = IntConstants.ReadInt(424932) != 0;
            this.dateField20.LabelLength = IntConstants.ReadInt(424936);
            this.dateField20.LabelText = StringTable.Get(1171090);
            this.dateField20.Location = new System.Drawing.Point(IntConstants.ReadInt(424940), IntConstants.ReadInt(424944));
            this.dateField20.Name = StringTable.Get(1171133);
            this.dateField20.Size = new System.Drawing.Size(IntConstants.ReadInt(424948), IntConstants.ReadInt(424952));
            this.dateField20.TabIndex = IntConstants.ReadInt(424956);
            this.dateField20.Text = StringTable.Get(1171090);
            // 
            // dateField21
            // 
            this.dateField21.AccessibleDescription = "";
            this.dateField21.BackColor = System.Drawing.Color.Transparent;
            this.dateField21.HelpText = "";
            this.dateField21.IsChanged = IntConstants.ReadInt(424960) != 0;
            this.dateField21.LabelLength = IntConstants.ReadInt(424964);
            this.dateField21.LabelText = StringTable.Get(1171188);
            this.dateField21.Location = new System.Drawing.Point(IntConstants.ReadInt(424968), IntConstants.ReadInt(424972));
            this.dateField21.Name = StringTable.Get(1171235);
            this.dateField21.Size = new System.Drawing.Size(IntConstants.ReadInt(424976), IntConstants.ReadInt(424980));
            this.dateField21.TabIndex = IntConstants.ReadInt(424984);
            this.dateField21.Text = StringTable.Get(1171188);
            // 
            // textField26
            // 
            this.textField26.AccessibleDescription = "";
            this.textField26.BackColor = System.Drawing.Color.Transparent;
            this.textField26.CharacterCasing = (System.Windows.Forms.CharacterCasing)IntConstants.ReadInt(424988);
            this.textField26.HelpText = "";
            this.textField26.LabelLength = IntConstants.ReadInt(424992);
            this.textField26.LabelText = StringTable.Get(1171280);
            this.textField26.Location = new System.Drawing.Point(IntConstants.ReadInt(424996), IntConstants.ReadInt(425000));
            this.textField26.Name = StringTable.Get(1171315);
            this.textField26.Size = new System.Drawing.Size(IntConstants.ReadInt(425004), IntConstants.ReadInt(425008));
            this.textField26.TabIndex = IntConstants.ReadInt(425012);
            this.textField26.Text = StringTable.Get(1171280);
            // 
            // FileText5
            // 
            this.FileText5.AccessibleDescription = "";
            this.FileText5.BackColor = System.Drawing.Color.Transparent;
            this.FileText5.CharacterCasing = (System.Windows.Forms.CharacterCasing)IntConstants.ReadInt(425016);
            this.FileText5.HelpText = "";
            this.FileText5.LabelLength = IntConstants.ReadInt(425020);
            this.FileText5.LabelText = StringTable.Get(1171360);
            this.FileText5.Location = new System.Drawing.Point(IntConstants.ReadInt(425024), IntConstants.ReadInt(425028));
            this.FileText5.Name = StringTable.Get(1171427);
            this.FileText5.Size = new System.Drawing.Size(IntConstants.ReadInt(425032), IntConstants.ReadInt(425036));
            this.FileText5.TabIndex = IntConstants.ReadInt(425040);
            this.FileText5.Text = StringTable.Get(1171360);
            // 
            // buttonCommand20
            // 
            this.buttonCommand20.HelpText = "";
            this.buttonCommand20.Location = new System.Drawing.Point(IntConstants.ReadInt(425044), IntConstants.ReadInt(425048));
            this.buttonCommand20.Name = StringTable.Get(1171472);
            this.buttonCommand20.Size = new System.Drawing.Size(IntConstants.ReadInt(425052), IntConstants.ReadInt(425056));
            this.buttonCommand20.TabIndex = IntConstants.ReadInt(425060);
            this.buttonCommand20.Text = StringTable.Get(57613);
            this.buttonCommand20.Click += new System.EventHandler(this.BrowseFileFifth);
            // 
            // groupWiring_3
            // 
            this.groupWiring_3.Appearance.BackColor = System.Drawing.SystemColors.Control;
            this.groupWiring_3.Appearance.Options.UseBackColor = IntConstants.ReadInt(425064) != 0;
            this.groupWiring_3.BorderColor = System.Drawing.Color.Empty;
            this.groupWiring_3.BorderStyle = (DevExpress.XtraEditors.Controls.BorderStyles)IntConstants.ReadInt(425068);
            this.groupWiring_3.Controls.Add(this.dateField22);
            this.groupWiring_3.Controls.Add(this.checkField1);
            this.groupWiring_3.Controls.Add(this.checkField2);
            this.groupWiring_3.Controls.Add(this.textField28);
            this.groupWiring_3.Controls.Add(this.textField29);
            this.groupWiring_3.Location = new System.Drawing.Point(IntConstants.ReadInt(425072), IntConstants.ReadInt(425076));
            this.groupWiring_3.Name = StringTable.Get(1171515);
            this.groupWiring_3.NoBorderColor = IntConstants.ReadInt(425080) != 0;
            this.groupWiring_3.Size = new System.Drawing.Size(IntConstants.ReadInt(425084), IntConstants.ReadInt(425088));
            this.groupWiring_3.SkinBackColor = System.Drawing.SystemColors.Control;
            this.groupWiring_3.TabIndex = IntConstants.ReadInt(425092);
            this.groupWiring_3.Visible = IntConstants.ReadInt(425096) != 0;
            // 
            // dateField22
            // 
            this.dateField22.AccessibleDescription = "";
            this.dateField22.BackColor = System.Drawing.Color.Transparent;
            this.dateField22.HelpText = "";
            this.dateField22.IsChanged = IntConstants.ReadInt(425100) != 0;
            this.dateField22.LabelLength = IntConstants.ReadInt(425104);
            this.dateField22.LabelText = StringTable.Get(1171542);
            this.dateField22.Location = new System.Drawing.Point(IntConstants.ReadInt(425108), IntConstants.ReadInt(425112));
            this.dateField22.Name = StringTable.Get(1171573);
            this.dateField22.Size = new System.Drawing.Size(IntConstants.ReadInt(425116), IntConstants.ReadInt(425120));
            this.dateField22.TabIndex = IntConstants.ReadInt(425124);
            this.dateField22.Text = StringTable.Get(1171542);
            // 
            // checkField1
            // 
            this.checkField1.AccessibleDescription = "";
            this.checkField1.BackColor = System.Drawing.Color.Transparent;
            this.checkField1.HelpText = "";
            this.checkField1.LabelLenght = IntConstants.ReadInt(425128);
            this.checkField1.LabelText = StringTable.Get(1171624);
            this.checkField1.Location = new System.Drawing.Point(IntConstants.ReadInt(425132), IntConstants.ReadInt(425136));
            this.checkField1.Name = StringTable.Get(1171667);
            this.checkField1.Size = new System.Drawing.Size(IntConstants.ReadInt(425140), IntConstants.ReadInt(425144));
            this.checkField1.TabIndex = IntConstants.ReadInt(425148);
            this.checkField1.Text = StringTable.Get(1171624);
            // 
            // checkField2
            // 
            this.checkField2.AccessibleDescription = "";
            this.checkField2.BackColor = System.Drawing.Color.Transparent;
            this.checkField2.HelpText = "";
            this.checkField2.LabelLenght = IntConstants.ReadInt(425152);
            this.checkField2.LabelText = StringTable.Get(1171718);
            this.checkField2.Location = new System.Drawing.Point(IntConstants.ReadInt(425156), IntConstants.ReadInt(425160));
            this.checkField2.Name = StringTable.Get(1171757);
            this.checkField2.Size = new System.Drawing.Size(IntConstants.ReadInt(425164), IntConstants.ReadInt(425168));
            this.checkField2.TabIndex = IntConstants.ReadInt(425172);
            this.checkField2.Text = StringTable.Get(1171718);
            // 
            // textField28
            // 
            this.textField28.AccessibleDescription = "";
            this.textField28.BackColor = System.Drawing.Color.Transparent;
            this.textField28.CharacterCasing = (System.Windows.Forms.CharacterCasing)IntConstants.ReadInt(425176);
            this.textField28.HelpText = "";
            this.textField28.LabelLength = IntConstants.ReadInt(425180);
            this.textField28.LabelText = StringTable.Get(1171808);
            this.textField28.Location = new System.Drawing.Point(IntConstants.ReadInt(425184), IntConstants.ReadInt(425188));
            this.textField28.Name = StringTable.Get(1171855);
            this.textField28.Size = new System.Drawing.Size(IntConstants.ReadInt(425192), IntConstants.ReadInt(425196));
            this.textField28.TabIndex = IntConstants.ReadInt(425200);
            this.textField28.Text = StringTable.Get(1171808);
            // 
            // textField29
            // 
            this.textField29.AccessibleDescription = "";
            this.textField29.BackColor = System.Drawing.Color.Transparent;
            this.textField29.CharacterCasing = (System.Windows.Forms.CharacterCasing)IntConstants.ReadInt(425204);
            this.textField29.HelpText = "";
            this.textField29.LabelLength = IntConstants.ReadInt(425208);
            this.textField29.LabelText = StringTable.Get(1171908);
            this.textField29.Location = new System.Drawing.Point(IntConstants.ReadInt(425212), IntConstants.ReadInt(425216));
            this.textField29.Name = StringTable.Get(1171951);
            this.textField29.Size = new System.Drawing.Size(IntConstants.ReadInt(425220), IntConstants.ReadInt(425224));
            this.textField29.TabIndex = IntConstants.ReadInt(425228);
            this.textField29.Text = StringTable.Get(1171908);
            // 
            // groupWiring_4
            // 
            this.groupWiring_4.Appearance.BackColor = System.Drawing.SystemColors.Control;
            this.groupWiring_4.Appearance.Options.UseBackColor = IntConstants.ReadInt(425232) != 0;
            this.groupWiring_4.BorderColor = System.Drawing.Color.Empty;
            this.groupWiring_4.BorderStyle = (DevExpress.XtraEditors.Controls.BorderStyles)IntConstants.ReadInt(425236);
            this.groupWiring_4.Controls.Add(this.textField30);
            this.groupWiring_4.Controls.Add(this.textField31);
            this.groupWiring_4.Controls.Add(this.numericField7);
            this.groupWiring_4.Controls.Add(this.numericField8);
            this.groupWiring_4.Controls.Add(this.FileText7);
            this.groupWiring_4.Controls.Add(this.buttonCommand21);
            this.groupWiring_4.Controls.Add(this.dateField23);
            this.groupWiring_4.Location = new System.Drawing.Point(IntConstants.ReadInt(425240), IntConstants.ReadInt(425244));
            this.groupWiring_4.Name = StringTable.Get(1172004);
            this.groupWiring_4.NoBorderColor = IntConstants.ReadInt(425248) != 0;
            this.groupWiring_4.Size = new System.Drawing.Size(IntConstants.ReadInt(425252), IntConstants.ReadInt(425256));
            this.groupWiring_4.SkinBackColor = System.Drawing.SystemColors.Control;
            this.groupWiring_4.TabIndex = IntConstants.ReadInt(425260);
            this.groupWiring_4.Visible = IntConstants.ReadInt(425264) != 0;
            // 
            // textField30
            // 
            this.textField30.AccessibleDescription = "";
            this.textField30.BackColor = System.Drawing.Color.Transparent;
            this.textField30.CharacterCasing = (System.Windows.Forms.CharacterCasing)IntConstants.ReadInt(425268);
            this.textField30.HelpText = "";
            this.textField30.LabelLength = IntConstants.ReadInt(425272);
            this.textField30.LabelText = StringTable.Get(1172031);
            this.textField30.Location = new System.Drawing.Point(IntConstants.ReadInt(425276), IntConstants.ReadInt(425280));
            this.textField30.Name = StringTable.Get(1172052);
            this.textField30.Size = new System.Drawing.Size(IntConstants.ReadInt(425284), IntConstants.ReadInt(425288));
            this.textField30.TabIndex = IntConstants.ReadInt(425292);
            this.textField30.Text = StringTable.Get(1172031);
            // 
            // textField31
            // 
            this.textField31.AccessibleDescription = "";
            this.textField31.BackColor = System.Drawing.Color.Transparent;
            this.textField31.CharacterCasing = (System.Windows.Forms.CharacterCasing)IntConstants.ReadInt(425296);
            this.textField31.HelpText = "";
            this.textField31.LabelLength = IntConstants.ReadInt(425300);
            this.textField31.LabelText = StringTable.Get(1172101);
            this.textField31.Location = new System.Drawing.Point(IntConstants.ReadInt(425304), IntConstants.ReadInt(425308));
            this.textField31.Name = StringTable.Get(1172122);
            this.textField31.Size = new System.Drawing.Size(IntConstants.ReadInt(425312), IntConstants.ReadInt(425316));
            this.textField31.TabIndex = IntConstants.ReadInt(425320);
            this.textField31.Text = StringTable.Get(1172101);
            // 
            // numericField7
            // 
            this.numericField7.AccessibleDescription = "";
            this.numericField7.BackColor = System.Drawing.Color.Transparent;
            this.numericField7.HelpText = "";
            this.numericField7.IsChanged = IntConstants.ReadInt(425324) != 0;
            this.numericField7.LabelLength = IntConstants.ReadInt(425328);
            this.numericField7.LabelText = StringTable.Get(1172171);
            this.numericField7.Location = new System.Drawing.Point(IntConstants.ReadInt(425332), IntConstants.ReadInt(425336));
            this.numericField7.Max = new decimal(IntArrayFactory.Create(IntConstants.ReadInt(425340)));
            this.numericField7.Min = new decimal(IntArrayFactory.Create(IntConstants.ReadInt(425344)));
            this.numericField7.Name = StringTable.Get(1172218);
            this.numericField7.Size = new System.Drawing.Size(IntConstants.ReadInt(425348), IntConstants.ReadInt(425352));
            this.numericField7.TabIndex = IntConstants.ReadInt(425356);
            this.numericField7.Text = StringTable.Get(1172171);
            // 
            // numericField8
            // 
            this.numericField8.AccessibleDescription = "";
            this.numericField8.BackColor = System.Drawing.Color.Transparent;
            this.numericField8.HelpText = "";
            this.numericField8.IsChanged = IntConstants.ReadInt(425360) != 0;
            this.numericField8.LabelLength = IntConstants.ReadInt(425364);
            this.numericField8.LabelText = StringTable.Get(1172265);
            this.numericField8.Location = new System.Drawing.Point(IntConstants.ReadInt(425368), IntConstants.ReadInt(425372));
            this.numericField8.Max = new decimal(IntArrayFactory.Create(IntConstants.ReadInt(425376)));
            this.numericField8.Min = new decimal(IntArrayFactory.Create(IntConstants.ReadInt(425380)));
            this.numericField8.Name = StringTable.Get(1172310);
            this.numericField8.Size = new System.Drawing.Size(IntConstants.ReadInt(425384), IntConstants.ReadInt(425388));
            this.numericField8.TabIndex = IntConstants.ReadInt(425392);
            this.numericField8.Text = StringTable.Get(1172265);
            // 
            // FileText7
            // 
            this.FileText7.AccessibleDescription = "";
            this.FileText7.BackColor = System.Drawing.Color.Transparent;
            this.FileText7.CharacterCasing = (System.Windows.Forms.CharacterCasing)IntConstants.ReadInt(425396);
            this.FileText7.HelpText = "";
            this.FileText7.LabelLength = IntConstants.ReadInt(425400);
            this.FileText7.LabelText = StringTable.Get(1172359);
            this.FileText7.Location = new System.Drawing.Point(IntConstants.ReadInt(425404), IntConstants.ReadInt(425408));
            this.FileText7.Name = StringTable.Get(1172412);
            this.FileText7.Size = new System.Drawing.Size(IntConstants.ReadInt(425412), IntConstants.ReadInt(425416));
            this.FileText7.TabIndex = IntConstants.ReadInt(425420);
            this.FileText7.Text = StringTable.Get(1172359);
            // 
            // buttonCommand21
            // 
            this.buttonCommand21.HelpText = "";
            this.buttonCommand21.Location = new System.Drawing.Point(IntConstants.ReadInt(425424), IntConstants.ReadInt(425428));
            this.buttonCommand21.Name = StringTable.Get(1172467);
            this.buttonCommand21.Size = new System.Drawing.Size(IntConstants.ReadInt(425432), IntConstants.ReadInt(425436));
            this.buttonCommand21.TabIndex = IntConstants.ReadInt(425440);
            this.buttonCommand21.Text = StringTable.Get(57613);
            this.buttonCommand21.Click += new System.EventHandler(this.BrowseFileSeventh);
            // 
            // dateField23
            // 
            this.dateField23.AccessibleDescription = "";
        }
    }
}
