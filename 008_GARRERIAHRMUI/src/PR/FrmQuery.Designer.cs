using Resources;

namespace GARRERIA.HRMUI.PR
{
    partial class FrmQuery
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmQuery));
            this.grpTable = new GARRERIA.Base.Controls.GARRERIAGroupBox();
            this.lsv_TableList = new GARRERIA.Base.Controls.GARRERIAListView();
            this.pnlButtons = new GARRERIA.Base.Controls.GARRERIAShadowPanel();
            this.btnCancel = new GARRERIA.Base.Controls.GARRERIAButton();
            this.btnOK = new GARRERIA.Base.Controls.GARRERIAButton();
            this.pnlMain = new GARRERIA.Base.Controls.GARRERIAShadowPanel();
            this.btnCheck = new GARRERIA.Base.Controls.GARRERIAButton();
            this.btnClear = new GARRERIA.Base.Controls.GARRERIAButton();
            this.memo_CONDITION = new GARRERIA.Base.Controls.GARRERIAMemoCom();
            this.grpColumn = new GARRERIA.Base.Controls.GARRERIAGroupBox();
            this.lsv_ColumnList = new GARRERIA.Base.Controls.GARRERIAListView();
            this.grpOperator = new GARRERIA.Base.Controls.GARRERIAGroupBox();
            this.btnOperator1 = new GARRERIA.Base.Controls.GARRERIAButton();
            this.btnOperator2 = new GARRERIA.Base.Controls.GARRERIAButton();
            this.btnOperator3 = new GARRERIA.Base.Controls.GARRERIAButton();
            this.btnOperator4 = new GARRERIA.Base.Controls.GARRERIAButton();
            this.btnOperator5 = new GARRERIA.Base.Controls.GARRERIAButton();
            this.btnOperator6 = new GARRERIA.Base.Controls.GARRERIAButton();
            this.btnOperator7 = new GARRERIA.Base.Controls.GARRERIAButton();
            this.btnOperator8 = new GARRERIA.Base.Controls.GARRERIAButton();
            this.btnOperator9 = new GARRERIA.Base.Controls.GARRERIAButton();
            this.btnOperator10 = new GARRERIA.Base.Controls.GARRERIAButton();
            this.btnOperator11 = new GARRERIA.Base.Controls.GARRERIAButton();
            this.btnOperator12 = new GARRERIA.Base.Controls.GARRERIAButton();
            this.btnOperator13 = new GARRERIA.Base.Controls.GARRERIAButton();
            this.btnOperator14 = new GARRERIA.Base.Controls.GARRERIAButton();
            this.pnlTable = new GARRERIA.Base.Controls.GARRERIAShadowPanel();
            this.cbo_gettable = new GARRERIA.Base.Controls.GARRERIAComboCom();
            ((System.ComponentModel.ISupportInitialize)(this.grpTable)).BeginInit();
            this.grpTable.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pnlButtons)).BeginInit();
            this.pnlButtons.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pnlMain)).BeginInit();
            this.pnlMain.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grpColumn)).BeginInit();
            this.grpColumn.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grpOperator)).BeginInit();
            this.grpOperator.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pnlTable)).BeginInit();
            this.pnlTable.SuspendLayout();
            this.SuspendLayout();
            // 
            // grpTable
            // 
            this.grpTable.Controls.Add(this.lsv_TableList);
            this.grpTable.Location = new System.Drawing.Point(IntConstants.Get(189612), IntConstants.Get(189616));
            this.grpTable.Name = StringTable.Get(454999);
            this.grpTable.Size = new System.Drawing.Size(IntConstants.Get(189620), IntConstants.Get(189624));
            this.grpTable.TabIndex = IntConstants.Get(189628);
            this.grpTable.Text = StringTable.Get(455020);
            // 
            // lsv_TableList
            // 
            this.lsv_TableList.Dock = (System.Windows.Forms.DockStyle)IntConstants.Get(189632);
            this.lsv_TableList.GridLines = IntConstants.Get(189636) != 0;
            this.lsv_TableList.HeaderStyle = (System.Windows.Forms.ColumnHeaderStyle)IntConstants.Get(189640);
            this.lsv_TableList.Location = new System.Drawing.Point(IntConstants.Get(189644), IntConstants.Get(189648));
            this.lsv_TableList.Name = StringTable.Get(455031);
            this.lsv_TableList.ShadeColor = System.Drawing.Color.WhiteSmoke;
            this.lsv_TableList.Size = new System.Drawing.Size(IntConstants.Get(189652), IntConstants.Get(189656));
            this.lsv_TableList.SortOrder = IntConstants.Get(189660) != 0;
            this.lsv_TableList.TabIndex = IntConstants.Get(189664);
            this.lsv_TableList.UseCompatibleStateImageBehavior = IntConstants.Get(189668) != 0;
            this.lsv_TableList.View = (System.Windows.Forms.View)IntConstants.Get(189672);
            this.lsv_TableList.SelectedIndexChanged += new System.EventHandler(this.UpdateColumn_SelectedIndexChanged);
            this.lsv_TableList.DoubleClick += new System.EventHandler(this.UpdateColumn_DoubleClick);
            // 
            // pnlButtons
            // 
            this.pnlButtons.BorderColor = System.Drawing.Color.Empty;
            ((DevExpress.XtraEditors.PanelControl)(this.pnlButtons)).BorderStyle = (DevExpress.XtraEditors.Controls.BorderStyles)IntConstants.Get(189676);
            this.pnlButtons.Controls.Add(this.btnCancel);
            this.pnlButtons.Controls.Add(this.btnOK);
            this.pnlButtons.Dock = (System.Windows.Forms.DockStyle)IntConstants.Get(189680);
            this.pnlButtons.Location = new System.Drawing.Point(IntConstants.Get(189684), IntConstants.Get(189688));
            this.pnlButtons.Name = StringTable.Get(94817);
            this.pnlButtons.NoBorderColor = IntConstants.Get(189692) != 0;
            this.pnlButtons.Size = new System.Drawing.Size(IntConstants.Get(189696), IntConstants.Get(189700));
            this.pnlButtons.SkinBackColor = System.Drawing.SystemColors.Control;
            this.pnlButtons.TabIndex = IntConstants.Get(189704);
            // 
            // btnCancel
            // 
            this.btnCancel.HelpText = "";
            ((DevExpress.XtraEditors.SimpleButton)(this.btnCancel)).Image = (System.Drawing.Image)resources.GetObject(StringTable.Get(283537));
            this.btnCancel.Location = new System.Drawing.Point(IntConstants.Get(189708), IntConstants.Get(189712));
            this.btnCancel.Name = StringTable.Get(95195);
            this.btnCancel.Size = new System.Drawing.Size(IntConstants.Get(189716), IntConstants.Get(189720));
            this.btnCancel.TabIndex = IntConstants.Get(189724);
            this.btnCancel.Text = StringTable.Get(79723);
            this.btnCancel.Click += new System.EventHandler(this.Button2_Click);
            // 
            // btnOK
            // 
            this.btnOK.HelpText = "";
            ((DevExpress.XtraEditors.SimpleButton)(this.btnOK)).Image = (System.Drawing.Image)resources.GetObject(StringTable.Get(284074));
            this.btnOK.Location = new System.Drawing.Point(IntConstants.Get(189728), IntConstants.Get(189732));
            this.btnOK.Name = StringTable.Get(95127);
            this.btnOK.Size = new System.Drawing.Size(IntConstants.Get(189736), IntConstants.Get(189740));
            this.btnOK.TabIndex = IntConstants.Get(189744);
            this.btnOK.Text = StringTable.Get(23447);
            this.btnOK.Click += new System.EventHandler(this.button1_Click);
            // 
            // pnlMain
            // 
            this.pnlMain.BorderColor = System.Drawing.Color.Empty;
            ((DevExpress.XtraEditors.PanelControl)(this.pnlMain)).BorderStyle = (DevExpress.XtraEditors.Controls.BorderStyles)IntConstants.Get(189748);
            this.pnlMain.Controls.Add(this.btnCheck);
            this.pnlMain.Controls.Add(this.btnClear);
            this.pnlMain.Controls.Add(this.memo_CONDITION);
            this.pnlMain.Controls.Add(this.grpColumn);
            this.pnlMain.Controls.Add(this.grpOperator);
            this.pnlMain.Controls.Add(this.grpTable);
            this.pnlMain.Dock = (System.Windows.Forms.DockStyle)IntConstants.Get(189752);
            this.pnlMain.Location = new System.Drawing.Point(IntConstants.Get(189756), IntConstants.Get(189760));
            this.pnlMain.Name = StringTable.Get(194531);
            this.pnlMain.NoBorderColor = IntConstants.Get(189764) != 0;
            this.pnlMain.Size = new System.Drawing.Size(IntConstants.Get(189768), IntConstants.Get(189772));
            this.pnlMain.SkinBackColor = System.Drawing.SystemColors.Control;
            this.pnlMain.TabIndex = IntConstants.Get(189776);
            // 
            // btnCheck
            // 
            this.btnCheck.HelpText = "";
            ((DevExpress.XtraEditors.SimpleButton)(this.btnCheck)).Image = (System.Drawing.Image)resources.GetObject(StringTable.Get(455056));
            this.btnCheck.Location = new System.Drawing.Point(IntConstants.Get(189780), IntConstants.Get(189784));
            this.btnCheck.Name = StringTable.Get(455087);
            this.btnCheck.Size = new System.Drawing.Size(IntConstants.Get(189788), IntConstants.Get(189792));
            this.btnCheck.TabIndex = IntConstants.Get(189796);
            this.btnCheck.Text = StringTable.Get(455106);
            this.btnCheck.Click += new System.EventHandler(this.UpdateSave_Click);
            // 
            // btnClear
            // 
            this.btnClear.HelpText = "";
            ((DevExpress.XtraEditors.SimpleButton)(this.btnClear)).Image = (System.Drawing.Image)resources.GetObject(StringTable.Get(455119));
            this.btnClear.Location = new System.Drawing.Point(IntConstants.Get(189800), IntConstants.Get(189804));
            this.btnClear.Name = StringTable.Get(455148);
            this.btnClear.Size = new System.Drawing.Size(IntConstants.Get(189808), IntConstants.Get(189812));
            this.btnClear.TabIndex = IntConstants.Get(189816);
            this.btnClear.Text = StringTable.Get(455165);
            this.btnClear.Click += new System.EventHandler(this.Clear_Click);
            // 
            // memo_CONDITION
            // 
            this.memo_CONDITION.CharacterCasing = (System.Windows.Forms.CharacterCasing)IntConstants.Get(189820);
            this.memo_CONDITION.HelpText = "";
            this.memo_CONDITION.LabelLength = IntConstants.Get(189824);
            this.memo_CONDITION.LabelText = "";
            this.memo_CONDITION.Location = new System.Drawing.Point(IntConstants.Get(189828), IntConstants.Get(189832));
            this.memo_CONDITION.Name = StringTable.Get(455176);
            this.memo_CONDITION.Size = new System.Drawing.Size(IntConstants.Get(189836), IntConstants.Get(189840));
            this.memo_CONDITION.TabIndex = IntConstants.Get(189844);
            // 
            // grpColumn
            // 
            this.grpColumn.Controls.Add(this.lsv_ColumnList);
            this.grpColumn.Location = new System.Drawing.Point(IntConstants.Get(189848), IntConstants.Get(189852));
            this.grpColumn.Name = StringTable.Get(455195);
            this.grpColumn.Size = new System.Drawing.Size(IntConstants.Get(189856), IntConstants.Get(189860));
            this.grpColumn.TabIndex = IntConstants.Get(189864);
            this.grpColumn.Text = StringTable.Get(79599);
            // 
            // lsv_ColumnList
            // 
            this.lsv_ColumnList.Dock = (System.Windows.Forms.DockStyle)IntConstants.Get(189868);
            this.lsv_ColumnList.Location = new System.Drawing.Point(IntConstants.Get(189872), IntConstants.Get(189876));
            this.lsv_ColumnList.Name = StringTable.Get(455216);
            this.lsv_ColumnList.ShadeColor = System.Drawing.Color.WhiteSmoke;
            this.lsv_ColumnList.Size = new System.Drawing.Size(IntConstants.Get(189880), IntConstants.Get(189884));
            this.lsv_ColumnList.SortOrder = IntConstants.Get(189888) != 0;
            this.lsv_ColumnList.TabIndex = IntConstants.Get(189892);
            this.lsv_ColumnList.UseCompatibleStateImageBehavior = IntConstants.Get(189896) != 0;
            this.lsv_ColumnList.View = (System.Windows.Forms.View)IntConstants.Get(189900);
            this.lsv_ColumnList.DoubleClick += new System.EventHandler(this.UpdateWhereComp_DoubleClick);
            // 
            // grpOperator
            // 
            this.grpOperator.Controls.Add(this.btnOperator1);
            this.grpOperator.Controls.Add(this.btnOperator2);
            this.grpOperator.Controls.Add(this.btnOperator3);
            this.grpOperator.Controls.Add(this.btnOperator4);
            this.grpOperator.Controls.Add(this.btnOperator5);
            this.grpOperator.Controls.Add(this.btnOperator6);
            this.grpOperator.Controls.Add(this.btnOperator7);
            this.grpOperator.Controls.Add(this.btnOperator8);
            this.grpOperator.Controls.Add(this.btnOperator9);
            this.grpOperator.Controls.Add(this.btnOperator10);
            this.grpOperator.Controls.Add(this.btnOperator11);
            this.grpOperator.Controls.Add(this.btnOperator12);
            this.grpOperator.Controls.Add(this.btnOperator13);
            this.grpOperator.Controls.Add(this.btnOperator14);
            this.grpOperator.Location = new System.Drawing.Point(IntConstants.Get(189904), IntConstants.Get(189908));
            this.grpOperator.Name = StringTable.Get(455241);
            this.grpOperator.Size = new System.Drawing.Size(IntConstants.Get(189912), IntConstants.Get(189916));
            this.grpOperator.TabIndex = IntConstants.Get(189920);
            this.grpOperator.Text = StringTable.Get(455264);
            // 
            // btnOperator1
            // 
            this.btnOperator1.HelpText = "";
            this.btnOperator1.Location = new System.Drawing.Point(IntConstants.Get(189924), IntConstants.Get(189928));
            this.btnOperator1.Name = StringTable.Get(455281);
            this.btnOperator1.Size = new System.Drawing.Size(IntConstants.Get(189932), IntConstants.Get(189936));
            this.btnOperator1.TabIndex = IntConstants.Get(189940);
            this.btnOperator1.Text = StringTable.Get(118168);
            this.btnOperator1.Click += new System.EventHandler(this.UpdateWhereRelational_Click);
            // 
            // btnOperator2
            // 
            this.btnOperator2.HelpText = "";
            this.btnOperator2.Location = new System.Drawing.Point(IntConstants.Get(189944), IntConstants.Get(189948));
            this.btnOperator2.Name = StringTable.Get(455302);
            this.btnOperator2.Size = new System.Drawing.Size(IntConstants.Get(189952), IntConstants.Get(189956));
            this.btnOperator2.TabIndex = IntConstants.Get(189960);
            this.btnOperator2.Text = StringTable.Get(32813);
            this.btnOperator2.Click += new System.EventHandler(this.UpdateWhereRelational_Click);
            // 
            // btnOperator3
            // 
            this.btnOperator3.HelpText = "";
            this.btnOperator3.Location = new System.Drawing.Point(IntConstants.Get(189964), IntConstants.Get(189968));
            this.btnOperator3.Name = StringTable.Get(455333);
            this.btnOperator3.Size = new System.Drawing.Size(IntConstants.Get(189972), IntConstants.Get(189976));
            this.btnOperator3.TabIndex = IntConstants.Get(189980);
            this.btnOperator3.Text = StringTable.Get(283912);
            this.btnOperator3.Click += new System.EventHandler(this.UpdateWhereRelational_Click);
            // 
            // btnOperator4
            // 
            this.btnOperator4.HelpText = "";
            this.btnOperator4.Location = new System.Drawing.Point(IntConstants.Get(189984), IntConstants.Get(189988));
            this.btnOperator4.Name = StringTable.Get(455362);
            this.btnOperator4.Size = new System.Drawing.Size(IntConstants.Get(189992), IntConstants.Get(189996));
            this.btnOperator4.TabIndex = IntConstants.Get(190000);
            this.btnOperator4.Text = StringTable.Get(455375);
            this.btnOperator4.Click += new System.EventHandler(this.UpdateWhereRelational_Click);
            // 
            // btnOperator5
            // 
            this.btnOperator5.HelpText = "";
            this.btnOperator5.Location = new System.Drawing.Point(IntConstants.Get(190004), IntConstants.Get(190008));
            this.btnOperator5.Name = StringTable.Get(455384);
            this.btnOperator5.Size = new System.Drawing.Size(IntConstants.Get(190012), IntConstants.Get(190016));
            this.btnOperator5.TabIndex = IntConstants.Get(190020);
            this.btnOperator5.Text = StringTable.Get(455395);
            this.btnOperator5.Click += new System.EventHandler(this.UpdateWhereRelational_Click);
            // 
            // btnOperator6
            // 
            this.btnOperator6.HelpText = "";
            this.btnOperator6.Location = new System.Drawing.Point(IntConstants.Get(190024), IntConstants.Get(190028));
            this.btnOperator6.Name = StringTable.Get(455400);
            this.btnOperator6.Size = new System.Drawing.Size(IntConstants.Get(190032), IntConstants.Get(190036));
            this.btnOperator6.TabIndex = IntConstants.Get(190040);
            this.btnOperator6.Text = StringTable.Get(455413);
            this.btnOperator6.Click += new System.EventHandler(this.UpdateWhereRelational_Click);
            // 
            // btnOperator7
            // 
            this.btnOperator7.HelpText = "";
            this.btnOperator7.Location = new System.Drawing.Point(IntConstants.Get(190044), IntConstants.Get(190048));
            this.btnOperator7.Name = StringTable.Get(455420);
            this.btnOperator7.Size = new System.Drawing.Size(IntConstants.Get(190052), IntConstants.Get(190056));
            this.btnOperator7.TabIndex = IntConstants.Get(190060);
            this.btnOperator7.Text = StringTable.Get(455431);
            this.btnOperator7.Click += new System.EventHandler(this.UpdateWhereRelational_Click);
            // 
            // btnOperator8
            // 
            this.btnOperator8.HelpText = "";
            this.btnOperator8.Location = new System.Drawing.Point(IntConstants.Get(190064), IntConstants.Get(190068));
            this.btnOperator8.Name = StringTable.Get(455436);
            this.btnOperator8.Size = new System.Drawing.Size(IntConstants.Get(190072), IntConstants.Get(190076));
            this.btnOperator8.TabIndex = IntConstants.Get(190080);
            this.btnOperator8.Text = StringTable.Get(455461);
            this.btnOperator8.Click += new System.EventHandler(this.UpdateWhereRelational_Click);
            // 
            // btnOperator9
            // 
            this.btnOperator9.HelpText = "";
            this.btnOperator9.Location = new System.Drawing.Point(IntConstants.Get(190084), IntConstants.Get(190088));
            this.btnOperator9.Name = StringTable.Get(455466);
            this.btnOperator9.Size = new System.Drawing.Size(IntConstants.Get(190092), IntConstants.Get(190096));
            this.btnOperator9.TabIndex = IntConstants.Get(190100);
            this.btnOperator9.Text = StringTable.Get(455491);
            this.btnOperator9.Click += new System.EventHandler(this.UpdateWhereRelational_Click);
            // 
            // btnOperator10
            // 
            this.btnOperator10.HelpText = "";
            this.btnOperator10.Location = new System.Drawing.Point(IntConstants.Get(190104), IntConstants.Get(190108));
            this.btnOperator10.Name = StringTable.Get(455496);
            this.btnOperator10.Size = new System.Drawing.Size(IntConstants.Get(190112), IntConstants.Get(190116));
            this.btnOperator10.TabIndex = IntConstants.Get(190120);
            this.btnOperator10.Text = StringTable.Get(455511);
            this.btnOperator10.Click += new System.EventHandler(this.UpdateWhereRelational_Click);
            // 
            // btnOperator11
            // 
            this.btnOperator11.HelpText = "";
            this.btnOperator11.Location = new System.Drawing.Point(IntConstants.Get(190124), IntConstants.Get(190128));
            this.btnOperator11.Name = StringTable.Get(455514);
            this.btnOperator11.Size = new System.Drawing.Size(IntConstants.Get(190132), IntConstants.Get(190136));
            this.btnOperator11.TabIndex = IntConstants.Get(190140);
            this.btnOperator11.Text = StringTable.Get(455529);
            this.btnOperator11.Click += new System.EventHandler(this.UpdateWhereRelational_Click);
            // 
            // btnOperator12
            // 
            this.btnOperator12.HelpText = "";
            this.btnOperator12.Location = new System.Drawing.Point(IntConstants.Get(190144), IntConstants.Get(190148));
            this.btnOperator12.Name = StringTable.Get(455532);
            this.btnOperator12.Size = new System.Drawing.Size(IntConstants.Get(190152), IntConstants.Get(190156));
            this.btnOperator12.TabIndex = IntConstants.Get(190160);
            this.btnOperator12.Text = StringTable.Get(455547);
            this.btnOperator12.Click += new System.EventHandler(this.UpdateWhereRelational_Click);
            // 
            // btnOperator13
            // 
            this.btnOperator13.HelpText = "";
            this.btnOperator13.Location = new System.Drawing.Point(IntConstants.Get(190164), IntConstants.Get(190168));
            this.btnOperator13.Name = StringTable.Get(455556);
            this.btnOperator13.Size = new System.Drawing.Size(IntConstants.Get(190172), IntConstants.Get(190176));
            this.btnOperator13.TabIndex = IntConstants.Get(190180);
            this.btnOperator13.Text = StringTable.Get(455575);
            this.btnOperator13.Click += new System.EventHandler(this.UpdateWhereRelational_Click);
            // 
            // btnOperator14
            // 
            this.btnOperator14.HelpText = "";
            this.btnOperator14.Location = new System.Drawing.Point(IntConstants.Get(190184), IntConstants.Get(190188));
            this.btnOperator14.Name = StringTable.Get(455580);
            this.btnOperator14.Size = new System.Drawing.Size(IntConstants.Get(190192), IntConstants.Get(190196));
            this.btnOperator14.TabIndex = IntConstants.Get(190200);
            this.btnOperator14.Text = StringTable.Get(329974);
            this.btnOperator14.Click += new System.EventHandler(this.UpdateWhereRelational_Click);
            // 
            // pnlTable
            // 
            this.pnlTable.BorderColor = System.Drawing.Color.Empty;
            ((DevExpress.XtraEditors.PanelControl)(this.pnlTable)).BorderStyle = (DevExpress.XtraEditors.Controls.BorderStyles)IntConstants.Get(190204);
            this.pnlTable.Controls.Add(this.cbo_gettable);
            this.pnlTable.Dock = (System.Windows.Forms.DockStyle)IntConstants.Get(190208);
            this.pnlTable.Location = new System.Drawing.Point(IntConstants.Get(190212), IntConstants.Get(190216));
            this.pnlTable.Name = StringTable.Get(193674);
            this.pnlTable.NoBorderColor = IntConstants.Get(190220) != 0;
            this.pnlTable.Size = new System.Drawing.Size(IntConstants.Get(190224), IntConstants.Get(190228));
            this.pnlTable.SkinBackColor = System.Drawing.SystemColors.Control;
            this.pnlTable.TabIndex = IntConstants.Get(190232);
            // 
            // cbo_gettable
            // 
            this.cbo_gettable.BackColor = System.Drawing.Color.Transparent;
            this.cbo_gettable.DisableBackColor = System.Drawing.Color.WhiteSmoke;
            this.cbo_gettable.HelpText = "";
            this.cbo_gettable.IsChanged = IntConstants.Get(190236) != 0;
            this.cbo_gettable.LabelText = StringTable.Get(455597);
            this.cbo_gettable.Location = new System.Drawing.Point(IntConstants.Get(190240), IntConstants.Get(190244));
            this.cbo_gettable.Name = StringTable.Get(455612);
            this.cbo_gettable.Size = new System.Drawing.Size(IntConstants.Get(190248), IntConstants.Get(190252));
            this.cbo_gettable.TabIndex = IntConstants.Get(190256);
            this.cbo_gettable.Text = StringTable.Get(455597);
            this.cbo_gettable.ComboChange += new System.EventHandler(this.UpdateTable_SelectedIndexChanged);
            // 
            // FrmQuery
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(IntConstants.FloatResources(190260), IntConstants.FloatResources(190264));
            this.AutoScaleMode = (System.Windows.Forms.AutoScaleMode)IntConstants.Get(190268);
            this.ClientSize = new System.Drawing.Size(IntConstants.Get(190272), IntConstants.Get(190276));
            this.Controls.Add(this.pnlMain);
            this.Controls.Add(this.pnlTable);
            this.Controls.Add(this.pnlButtons);
            this.FormBorderStyle = (System.Windows.Forms.FormBorderStyle)IntConstants.Get(190280);
            this.Name = StringTable.Get(455637);
            this.Text = StringTable.Get(455637);
            ((System.ComponentModel.ISupportInitialize)(this.grpTable)).EndInit();
            this.grpTable.ResumeLayout(IntConstants.Get(190284) != 0);
            ((System.ComponentModel.ISupportInitialize)(this.pnlButtons)).EndInit();
            this.pnlButtons.ResumeLayout(IntConstants.Get(190288) != 0);
            ((System.ComponentModel.ISupportInitialize)(this.pnlMain)).EndInit();
            this.pnlMain.ResumeLayout(IntConstants.Get(190292) != 0);
            ((System.ComponentModel.ISupportInitialize)(this.grpColumn)).EndInit();
            this.grpColumn.ResumeLayout(IntConstants.Get(190296) != 0);
            ((System.ComponentModel.ISupportInitialize)(this.grpOperator)).EndInit();
            this.grpOperator.ResumeLayout(IntConstants.Get(190300) != 0);
            ((System.ComponentModel.ISupportInitialize)(this.pnlTable)).EndInit();
            this.pnlTable.ResumeLayout(IntConstants.Get(190304) != 0);
            this.ResumeLayout(IntConstants.Get(190308) != 0);

        }

        #endregion

        private GARRERIA.Base.Controls.GARRERIAGroupBox grpTable;
        private GARRERIA.Base.Controls.GARRERIAListView lsv_TableList;
        private GARRERIA.Base.Controls.GARRERIAShadowPanel pnlButtons;
        private GARRERIA.Base.Controls.GARRERIAButton btnCancel;
        private GARRERIA.Base.Controls.GARRERIAButton btnOK;
        private GARRERIA.Base.Controls.GARRERIAShadowPanel pnlMain;
        private GARRERIA.Base.Controls.GARRERIAButton btnCheck;
        private GARRERIA.Base.Controls.GARRERIAButton btnClear;
        private GARRERIA.Base.Controls.GARRERIAMemoCom memo_CONDITION;
        private GARRERIA.Base.Controls.GARRERIAGroupBox grpColumn;
        private GARRERIA.Base.Controls.GARRERIAListView lsv_ColumnList;
        private GARRERIA.Base.Controls.GARRERIAGroupBox grpOperator;
        private GARRERIA.Base.Controls.GARRERIAButton btnOperator1;
        private GARRERIA.Base.Controls.GARRERIAButton btnOperator2;
        private GARRERIA.Base.Controls.GARRERIAButton btnOperator3;
        private GARRERIA.Base.Controls.GARRERIAButton btnOperator4;
        private GARRERIA.Base.Controls.GARRERIAButton btnOperator5;
        private GARRERIA.Base.Controls.GARRERIAButton btnOperator6;
        private GARRERIA.Base.Controls.GARRERIAButton btnOperator7;
        private GARRERIA.Base.Controls.GARRERIAButton btnOperator8;
        private GARRERIA.Base.Controls.GARRERIAButton btnOperator9;
        private GARRERIA.Base.Controls.GARRERIAButton btnOperator10;
        private GARRERIA.Base.Controls.GARRERIAButton btnOperator11;
        private GARRERIA.Base.Controls.GARRERIAButton btnOperator12;
        private GARRERIA.Base.Controls.GARRERIAButton btnOperator13;
        private GARRERIA.Base.Controls.GARRERIAButton btnOperator14;
        private GARRERIA.Base.Controls.GARRERIAShadowPanel pnlTable;
        private GARRERIA.Base.Controls.GARRERIAComboCom cbo_gettable;
    }
}
