namespace GARRERIA.ReportBase
{
	public partial class FrmReportInputNew : GARRERIA.Base.Forms.FrmBaseForm
	{
		private void InitializeComponent()
		{
			btnPrint = new GARRERIA.Base.Controls.GARRERIAButton();
			btnExport = new GARRERIA.Base.Controls.GARRERIAButton();
			btnClose = new GARRERIA.Base.Controls.GARRERIAButton();
			btnSearch = new GARRERIA.Base.Controls.GARRERIAButton();
			gridPrimary = new GARRERIA.Base.Controls.GARRERIADataGrid();
			grid = new GARRERIA.Base.Controls.GARRERIADataGrid();
			filterCombo = new GARRERIA.Base.Controls.GARRERIASingleComboCom();
			btnSelectAll = new GARRERIA.Base.Controls.GARRERIAButton();
			btnClear = new GARRERIA.Base.Controls.GARRERIAButton();
			groupPeriod = new GARRERIA.Base.Controls.GARRERIAShadowPanel();
			periodCombo = new GARRERIA.Base.Controls.GARRERIASingleComboCom();
			dateFrom = new GARRERIA.Base.Controls.GARRERIADateCom();
			datePeriodFrom = new GARRERIA.Base.Controls.GARRERIADateCom();
			startTime = new GARRERIA.Base.Controls.GARRERIAHourMinuteCom();
			endTime = new GARRERIA.Base.Controls.GARRERIAHourMinuteCom();
			btnFormula = new GARRERIA.Base.Controls.GARRERIAButton();
			checkFilter = new GARRERIA.Base.Controls.GARRERIACheckCom();
			groupFilter = new GARRERIA.Base.Controls.GARRERIAShadowPanel();
			tableLayout = new System.Windows.Forms.TableLayoutPanel();
			panelContent = new System.Windows.Forms.Panel();
			groupCommand = new GARRERIA.Base.Controls.GARRERIAShadowPanel();
			btnOpen = new GARRERIA.Base.Controls.GARRERIAButton();
			btnRefresh = new GARRERIA.Base.Controls.GARRERIAButton();
			btnCancel = new GARRERIA.Base.Controls.GARRERIAButton();

			((System.ComponentModel.ISupportInitialize)this.groupBox).BeginInit();
			this.groupBox.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)this.gridPrimary).BeginInit();
			((System.ComponentModel.ISupportInitialize)this.grid).BeginInit();
			((System.ComponentModel.ISupportInitialize)this.groupPeriod).BeginInit();
			this.groupPeriod.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)this.groupFilter).BeginInit();
			this.groupFilter.SuspendLayout();
			this.tableLayout.SuspendLayout();
			this.panelContent.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)this.groupCommand).BeginInit();
			this.groupCommand.SuspendLayout();
			this.SuspendLayout();

			this.groupBox.BlankWidth = Support.EmbeddedData.ReadInt(19972);
			this.groupBox.Controls.Add(this.groupFilter);
			this.groupBox.Controls.Add(this.groupPeriod);
			this.groupBox.Controls.Add(this.groupCommand);
			this.groupBox.Dock = System.Windows.Forms.DockStyle.Fill;
			this.groupBox.Location = new System.Drawing.Point(Support.EmbeddedData.ReadInt(19980), Support.EmbeddedData.ReadInt(19984));
			this.groupBox.Margin = new System.Windows.Forms.Padding(Support.EmbeddedData.ReadInt(19988));
			this.groupBox.Size = new System.Drawing.Size(Support.EmbeddedData.ReadInt(19992), Support.EmbeddedData.ReadInt(19996));

			btnPrint.HelpText = "";
			btnPrint.Location = new System.Drawing.Point(Support.EmbeddedData.ReadInt(20000), Support.EmbeddedData.ReadInt(20004));
			btnPrint.Margin = new System.Windows.Forms.Padding(Support.EmbeddedData.ReadInt(20008));
			btnPrint.Name = Support.StringPool.ReadPooledString(38732);
			btnPrint.Size = new System.Drawing.Size(Support.EmbeddedData.ReadInt(20012), Support.EmbeddedData.ReadInt(20016));
			btnPrint.TabIndex = Support.EmbeddedData.ReadInt(20020);
			btnPrint.Text = Support.StringPool.ReadPooledString(38757);
			btnPrint.Click += new System.EventHandler(this.OnClearAllSecondaryClick);

			btnExport.HelpText = "";
			btnExport.Location = new System.Drawing.Point(Support.EmbeddedData.ReadInt(20024), Support.EmbeddedData.ReadInt(20028));
			btnExport.Margin = new System.Windows.Forms.Padding(Support.EmbeddedData.ReadInt(20032));
			btnExport.Name = Support.StringPool.ReadPooledString(38762);
			btnExport.Size = new System.Drawing.Size(Support.EmbeddedData.ReadInt(20036), Support.EmbeddedData.ReadInt(20040));
			btnExport.TabIndex = Support.EmbeddedData.ReadInt(20044);
			btnExport.Text = Support.StringPool.ReadPooledString(38781);
			btnExport.Click += new System.EventHandler(this.OnSelectAllSecondaryClick);

			btnClose.HelpText = "";
			btnClose.Location = new System.Drawing.Point(Support.EmbeddedData.ReadInt(20048), Support.EmbeddedData.ReadInt(20052));
			btnClose.Margin = new System.Windows.Forms.Padding(Support.EmbeddedData.ReadInt(20056));
			btnClose.Name = Support.StringPool.ReadPooledString(38784);
			btnClose.Size = new System.Drawing.Size(Support.EmbeddedData.ReadInt(20060), Support.EmbeddedData.ReadInt(20064));
			btnClose.TabIndex = Support.EmbeddedData.ReadInt(20068);
			btnClose.Text = Support.StringPool.ReadPooledString(38803);
			btnClose.Click += new System.EventHandler(this.OnClearAllClick);

			btnSearch.HelpText = "";
			btnSearch.Location = new System.Drawing.Point(Support.EmbeddedData.ReadInt(20072), Support.EmbeddedData.ReadInt(20076));
			btnSearch.Margin = new System.Windows.Forms.Padding(Support.EmbeddedData.ReadInt(20080));
			btnSearch.Name = Support.StringPool.ReadPooledString(38808);
			btnSearch.Size = new System.Drawing.Size(Support.EmbeddedData.ReadInt(20084), Support.EmbeddedData.ReadInt(20088));
			btnSearch.TabIndex = Support.EmbeddedData.ReadInt(20092);
			btnSearch.Text = Support.StringPool.ReadPooledString(38821);
			btnSearch.Click += new System.EventHandler(this.OnSelectAllClick);

			gridPrimary.Dock = System.Windows.Forms.DockStyle.Fill;
			gridPrimary.EmbeddedNavigator.Margin = new System.Windows.Forms.Padding(Support.EmbeddedData.ReadInt(20100));
			gridPrimary.Location = new System.Drawing.Point(Support.EmbeddedData.ReadInt(20104), Support.EmbeddedData.ReadInt(20108));
			gridPrimary.Margin = new System.Windows.Forms.Padding(Support.EmbeddedData.ReadInt(20112));
			gridPrimary.Name = Support.StringPool.ReadPooledString(38824);
			gridPrimary.Size = new System.Drawing.Size(Support.EmbeddedData.ReadInt(20116), Support.EmbeddedData.ReadInt(20120));
			gridPrimary.TabIndex = Support.EmbeddedData.ReadInt(20124);
			gridPrimary.ChooseRow += new GARRERIA.Base.Controls.SelectRowEventHandler(this.HandleSelectRowSecondary);

			grid.Dock = System.Windows.Forms.DockStyle.Fill;
			grid.EmbeddedNavigator.Margin = new System.Windows.Forms.Padding(Support.EmbeddedData.ReadInt(20132));
			grid.Location = new System.Drawing.Point(Support.EmbeddedData.ReadInt(20136), Support.EmbeddedData.ReadInt(20140));
			grid.Margin = new System.Windows.Forms.Padding(Support.EmbeddedData.ReadInt(20144));
			grid.Name = Support.StringPool.ReadPooledString(38855);
			grid.Size = new System.Drawing.Size(Support.EmbeddedData.ReadInt(20148), Support.EmbeddedData.ReadInt(20152));
			grid.TabIndex = Support.EmbeddedData.ReadInt(20156);
			grid.ChooseRow += new GARRERIA.Base.Controls.SelectRowEventHandler(this.HandleSelectRowPrimary);

			filterCombo.HelpText = "";
			filterCombo.LabelLength = Support.EmbeddedData.ReadInt(20160);
			filterCombo.LabelText = Support.StringPool.ReadPooledString(38876);
			filterCombo.Location = new System.Drawing.Point(Support.EmbeddedData.ReadInt(20164), Support.EmbeddedData.ReadInt(20168));
			filterCombo.Margin = new System.Windows.Forms.Padding(Support.EmbeddedData.ReadInt(20172));
			filterCombo.Name = Support.StringPool.ReadPooledString(38895);
			filterCombo.Size = new System.Drawing.Size(Support.EmbeddedData.ReadInt(20176), Support.EmbeddedData.ReadInt(20180));
			filterCombo.TabIndex = Support.EmbeddedData.ReadInt(20184);
			filterCombo.Text = Support.StringPool.ReadPooledString(38876);
			filterCombo.ComboChange += new GARRERIA.Base.Controls.ComboChangedEventHandler(this.OnFilterChanged);

			btnSelectAll.HelpText = "";
			btnSelectAll.Location = new System.Drawing.Point(Support.EmbeddedData.ReadInt(20188), Support.EmbeddedData.ReadInt(20192));
			btnSelectAll.Margin = new System.Windows.Forms.Padding(Support.EmbeddedData.ReadInt(20196));
			btnSelectAll.Name = Support.StringPool.ReadPooledString(2992);
			btnSelectAll.Size = new System.Drawing.Size(Support.EmbeddedData.ReadInt(20200), Support.EmbeddedData.ReadInt(20204));
			btnSelectAll.TabIndex = Support.EmbeddedData.ReadInt(20208);
			btnSelectAll.Text = Support.StringPool.ReadPooledString(3009);
			btnSelectAll.Click += new System.EventHandler(this.OnSelectAllButtonClick);

			btnClear.HelpText = "";
			btnClear.Location = new System.Drawing.Point(Support.EmbeddedData.ReadInt(20212), Support.EmbeddedData.ReadInt(20216));
			btnClear.Margin = new System.Windows.Forms.Padding(Support.EmbeddedData.ReadInt(20220));
			btnClear.Name = Support.StringPool.ReadPooledString(2968);
			btnClear.Size = new System.Drawing.Size(Support.EmbeddedData.ReadInt(20224), Support.EmbeddedData.ReadInt(20228));
			btnClear.TabIndex = Support.EmbeddedData.ReadInt(20232);
			btnClear.Text = Support.StringPool.ReadPooledString(38916);
			btnClear.Click += new System.EventHandler(this.OnClearButtonClick);

			groupPeriod.BlankWidth = Support.EmbeddedData.ReadInt(20236);
			groupPeriod.BorderColor = System.Drawing.Color.Empty;

			groupPeriod.Controls.Add(periodCombo);
			groupPeriod.Controls.Add(dateFrom);
			groupPeriod.Controls.Add(datePeriodFrom);
			groupPeriod.Controls.Add(startTime);
			groupPeriod.Controls.Add(endTime);
			groupPeriod.Controls.Add(btnCancel);
			groupPeriod.Dock = System.Windows.Forms.DockStyle.Top;
			groupPeriod.Location = new System.Drawing.Point(Support.EmbeddedData.ReadInt(20244), Support.EmbeddedData.ReadInt(20248));
			groupPeriod.Margin = new System.Windows.Forms.Padding(Support.EmbeddedData.ReadInt(20252));
			groupPeriod.Name = Support.StringPool.ReadPooledString(38923);
			groupPeriod.ShowCaption = Support.EmbeddedData.ReadInt(20256) != default(int);
			groupPeriod.Size = new System.Drawing.Size(Support.EmbeddedData.ReadInt(20260), Support.EmbeddedData.ReadInt(20264));
			groupPeriod.SkinBackColor = System.Drawing.SystemColors.Control;
			groupPeriod.TabIndex = Support.EmbeddedData.ReadInt(20268);

			periodCombo.HelpText = "";
			periodCombo.LabelLength = Support.EmbeddedData.ReadInt(20272);
			periodCombo.LabelText = Support.StringPool.ReadPooledString(38946);
			periodCombo.Location = new System.Drawing.Point(Support.EmbeddedData.ReadInt(20276), Support.EmbeddedData.ReadInt(20280));
			periodCombo.Margin = new System.Windows.Forms.Padding(Support.EmbeddedData.ReadInt(20284));
			periodCombo.Name = Support.StringPool.ReadPooledString(38969);
			periodCombo.Size = new System.Drawing.Size(Support.EmbeddedData.ReadInt(20288), Support.EmbeddedData.ReadInt(20292));
			periodCombo.TabIndex = Support.EmbeddedData.ReadInt(20296);
			periodCombo.Text = Support.StringPool.ReadPooledString(38946);
			periodCombo.ComboChange += new GARRERIA.Base.Controls.ComboChangedEventHandler(this.OnPeriodChanged);

			dateFrom.DisableBackColor = System.Drawing.Color.WhiteSmoke;
			dateFrom.HelpText = "";
			dateFrom.IsChanged = Support.EmbeddedData.ReadInt(20300) != default(int);
			dateFrom.LabelLength = Support.EmbeddedData.ReadInt(20304);
			dateFrom.LabelText = Support.StringPool.ReadPooledString(38988);
			dateFrom.Location = new System.Drawing.Point(Support.EmbeddedData.ReadInt(20308), Support.EmbeddedData.ReadInt(20312));
			dateFrom.Margin = new System.Windows.Forms.Padding(Support.EmbeddedData.ReadInt(20316));
			dateFrom.Name = Support.StringPool.ReadPooledString(39005);
			dateFrom.Size = new System.Drawing.Size(Support.EmbeddedData.ReadInt(20320), Support.EmbeddedData.ReadInt(20324));
			dateFrom.TabIndex = Support.EmbeddedData.ReadInt(20328);
			dateFrom.Text = Support.StringPool.ReadPooledString(38988);
			dateFrom.Leave += new System.EventHandler(this.OnDateLeave);

			datePeriodFrom.DisableBackColor = System.Drawing.Color.WhiteSmoke;
			datePeriodFrom.HelpText = "";
			datePeriodFrom.IsChanged = Support.EmbeddedData.ReadInt(20332) != default(int);
			datePeriodFrom.LabelLength = Support.EmbeddedData.ReadInt(20336);
			datePeriodFrom.LabelText = Support.StringPool.ReadPooledString(39030);
			datePeriodFrom.Location = new System.Drawing.Point(Support.EmbeddedData.ReadInt(20340), Support.EmbeddedData.ReadInt(20344));
			datePeriodFrom.Margin = new System.Windows.Forms.Padding(Support.EmbeddedData.ReadInt(20348));
			datePeriodFrom.Name = Support.StringPool.ReadPooledString(39049);
			datePeriodFrom.Size = new System.Drawing.Size(Support.EmbeddedData.ReadInt(20352), Support.EmbeddedData.ReadInt(20356));
			datePeriodFrom.TabIndex = Support.EmbeddedData.ReadInt(20360);
			datePeriodFrom.Text = Support.StringPool.ReadPooledString(39030);
			datePeriodFrom.Leave += new System.EventHandler(this.OnDateLeave);

			startTime.DisableBackColor = System.Drawing.Color.WhiteSmoke;
			startTime.HelpText = "";
			startTime.LabelLength = Support.EmbeddedData.ReadInt(20364);
			startTime.LabelText = Support.StringPool.ReadPooledString(39070);
			startTime.Location = new System.Drawing.Point(Support.EmbeddedData.ReadInt(20368), Support.EmbeddedData.ReadInt(20372));
			startTime.Margin = new System.Windows.Forms.Padding(Support.EmbeddedData.ReadInt(20376));
			startTime.Name = Support.StringPool.ReadPooledString(39093);
			startTime.Size = new System.Drawing.Size(Support.EmbeddedData.ReadInt(20380), Support.EmbeddedData.ReadInt(20384));
			startTime.TabIndex = Support.EmbeddedData.ReadInt(20388);
			startTime.Text = Support.StringPool.ReadPooledString(39070);
			startTime.Visible = Support.EmbeddedData.ReadInt(20392) != default(int);

			endTime.DisableBackColor = System.Drawing.Color.WhiteSmoke;
			endTime.HelpText = "";
			endTime.LabelLength = Support.EmbeddedData.ReadInt(20396);
			endTime.LabelText = Support.StringPool.ReadPooledString(39120);
			endTime.Location = new System.Drawing.Point(Support.EmbeddedData.ReadInt(20400), Support.EmbeddedData.ReadInt(20404));
			endTime.Margin = new System.Windows.Forms.Padding(Support.EmbeddedData.ReadInt(20408));
			endTime.Name = Support.StringPool.ReadPooledString(39147);
			endTime.Size = new System.Drawing.Size(Support.EmbeddedData.ReadInt(20412), Support.EmbeddedData.ReadInt(20416));
			endTime.TabIndex = Support.EmbeddedData.ReadInt(20420);
			endTime.Text = Support.StringPool.ReadPooledString(39120);
			endTime.Visible = Support.EmbeddedData.ReadInt(20424) != default(int);

			btnFormula.HelpText = "";
			btnFormula.Location = new System.Drawing.Point(Support.EmbeddedData.ReadInt(20428), Support.EmbeddedData.ReadInt(20432));
			btnFormula.Margin = new System.Windows.Forms.Padding(Support.EmbeddedData.ReadInt(20436));
			btnFormula.Name = Support.StringPool.ReadPooledString(39170);
			btnFormula.Size = new System.Drawing.Size(Support.EmbeddedData.ReadInt(20440), Support.EmbeddedData.ReadInt(20444));
			btnFormula.TabIndex = Support.EmbeddedData.ReadInt(20448);
			btnFormula.Text = Support.StringPool.ReadPooledString(39191);
			btnFormula.Click += new System.EventHandler(this.OnFormulaClick);

			checkFilter.HelpText = "";
			checkFilter.LabelLenght = Support.EmbeddedData.ReadInt(20452);
			checkFilter.LabelText = Support.StringPool.ReadPooledString(39220);
			checkFilter.Location = new System.Drawing.Point(Support.EmbeddedData.ReadInt(20456), Support.EmbeddedData.ReadInt(20460));
			checkFilter.Margin = new System.Windows.Forms.Padding(Support.EmbeddedData.ReadInt(20464));
			checkFilter.Name = Support.StringPool.ReadPooledString(39253);
			checkFilter.Size = new System.Drawing.Size(Support.EmbeddedData.ReadInt(20468), Support.EmbeddedData.ReadInt(20472));
			checkFilter.TabIndex = Support.EmbeddedData.ReadInt(20476);
			checkFilter.Text = Support.StringPool.ReadPooledString(39220);

			groupFilter.BlankWidth = Support.EmbeddedData.ReadInt(20480);
			groupFilter.BorderColor = System.Drawing.Color.Empty;
			groupFilter.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;

			groupFilter.Controls.Add(tableLayout);
			groupFilter.Dock = System.Windows.Forms.DockStyle.Fill;
			groupFilter.Location = new System.Drawing.Point(Support.EmbeddedData.ReadInt(20492), Support.EmbeddedData.ReadInt(20496));
			groupFilter.Margin = new System.Windows.Forms.Padding(Support.EmbeddedData.ReadInt(20500));
			groupFilter.Name = Support.StringPool.ReadPooledString(39290);
			groupFilter.NoBorderColor = Support.EmbeddedData.ReadInt(20504) != default(int);
			groupFilter.ShowCaption = Support.EmbeddedData.ReadInt(20508) != default(int);
			groupFilter.Size = new System.Drawing.Size(Support.EmbeddedData.ReadInt(20512), Support.EmbeddedData.ReadInt(20516));
			groupFilter.SkinBackColor = System.Drawing.SystemColors.Control;
			groupFilter.TabIndex = Support.EmbeddedData.ReadInt(20520);

			tableLayout.ColumnCount = Support.EmbeddedData.ReadInt(20524);
			tableLayout.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, Support.EmbeddedData.ReadFloat(20532)));
			tableLayout.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, Support.EmbeddedData.ReadFloat(20540)));
			tableLayout.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, Support.EmbeddedData.ReadFloat(20548)));

			tableLayout.Controls.Add(panelContent, Support.EmbeddedData.ReadInt(20552), Support.EmbeddedData.ReadInt(20556));
			tableLayout.Controls.Add(gridPrimary, Support.EmbeddedData.ReadInt(20560), Support.EmbeddedData.ReadInt(20564));
			tableLayout.Controls.Add(grid, Support.EmbeddedData.ReadInt(20568), Support.EmbeddedData.ReadInt(20572));
			tableLayout.Dock = System.Windows.Forms.DockStyle.Fill;
			tableLayout.Location = new System.Drawing.Point(Support.EmbeddedData.ReadInt(20580), Support.EmbeddedData.ReadInt(20584));
			tableLayout.Margin = new System.Windows.Forms.Padding(Support.EmbeddedData.ReadInt(20588));
			tableLayout.Name = Support.StringPool.ReadPooledString(39313);
			tableLayout.RowCount = Support.EmbeddedData.ReadInt(20592);
			tableLayout.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, Support.EmbeddedData.ReadFloat(20600)));
			tableLayout.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, Support.EmbeddedData.ReadFloat(20608)));
			tableLayout.Size = new System.Drawing.Size(Support.EmbeddedData.ReadInt(20612), Support.EmbeddedData.ReadInt(20616));
			tableLayout.TabIndex = Support.EmbeddedData.ReadInt(20620);

			panelContent.Controls.Add(btnSearch);
			panelContent.Controls.Add(btnPrint);
			panelContent.Controls.Add(btnExport);
			panelContent.Controls.Add(btnClose);
			panelContent.Dock = System.Windows.Forms.DockStyle.Fill;
			panelContent.Location = new System.Drawing.Point(Support.EmbeddedData.ReadInt(20628), Support.EmbeddedData.ReadInt(20632));
			panelContent.Margin = new System.Windows.Forms.Padding(Support.EmbeddedData.ReadInt(20636));
			panelContent.Name = Support.StringPool.ReadPooledString(39348);
			panelContent.Size = new System.Drawing.Size(Support.EmbeddedData.ReadInt(20640), Support.EmbeddedData.ReadInt(20644));
			panelContent.TabIndex = Support.EmbeddedData.ReadInt(20648);

			groupCommand.BlankWidth = Support.EmbeddedData.ReadInt(20652);
			groupCommand.BorderColor = System.Drawing.Color.Empty;
			groupCommand.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;

			groupCommand.Controls.Add(btnOpen);
			groupCommand.Controls.Add(btnRefresh);
			groupCommand.Controls.Add(filterCombo);
			groupCommand.Controls.Add(checkFilter);
			groupCommand.Controls.Add(btnFormula);
			groupCommand.Controls.Add(btnSelectAll);
			groupCommand.Controls.Add(btnClear);
			groupCommand.Dock = System.Windows.Forms.DockStyle.Bottom;
			groupCommand.Location = new System.Drawing.Point(Support.EmbeddedData.ReadInt(20664), Support.EmbeddedData.ReadInt(20668));
			groupCommand.Margin = new System.Windows.Forms.Padding(Support.EmbeddedData.ReadInt(20672));
			groupCommand.Name = Support.StringPool.ReadPooledString(39361);
			groupCommand.ShowCaption = Support.EmbeddedData.ReadInt(20676) != default(int);
			groupCommand.Size = new System.Drawing.Size(Support.EmbeddedData.ReadInt(20680), Support.EmbeddedData.ReadInt(20684));
			groupCommand.SkinBackColor = System.Drawing.SystemColors.Control;
			groupCommand.TabIndex = Support.EmbeddedData.ReadInt(20688);

			btnOpen.HelpText = "";
			btnOpen.Location = new System.Drawing.Point(Support.EmbeddedData.ReadInt(20692), Support.EmbeddedData.ReadInt(20696));
			btnOpen.Margin = new System.Windows.Forms.Padding(Support.EmbeddedData.ReadInt(20700));
			btnOpen.Name = Support.StringPool.ReadPooledString(39386);
			btnOpen.Size = new System.Drawing.Size(Support.EmbeddedData.ReadInt(20704), Support.EmbeddedData.ReadInt(20708));
			btnOpen.TabIndex = Support.EmbeddedData.ReadInt(20712);
			btnOpen.Text = Support.StringPool.ReadPooledString(39417);
			btnOpen.Click += new System.EventHandler(this.OnOpenClick);

			btnRefresh.HelpText = "";
			btnRefresh.Location = new System.Drawing.Point(Support.EmbeddedData.ReadInt(20716), Support.EmbeddedData.ReadInt(20720));
			btnRefresh.Margin = new System.Windows.Forms.Padding(Support.EmbeddedData.ReadInt(20724));
			btnRefresh.Name = Support.StringPool.ReadPooledString(39442);
			btnRefresh.Size = new System.Drawing.Size(Support.EmbeddedData.ReadInt(20728), Support.EmbeddedData.ReadInt(20732));
			btnRefresh.TabIndex = Support.EmbeddedData.ReadInt(20736);
			btnRefresh.Text = Support.StringPool.ReadPooledString(39457);
			btnRefresh.Click += new System.EventHandler(this.OnRefreshClick);

			btnCancel.HelpText = "";
			btnCancel.Location = new System.Drawing.Point(Support.EmbeddedData.ReadInt(20740), Support.EmbeddedData.ReadInt(20744));
			btnCancel.Margin = new System.Windows.Forms.Padding(Support.EmbeddedData.ReadInt(20748));
			btnCancel.Name = Support.StringPool.ReadPooledString(39480);
			btnCancel.Size = new System.Drawing.Size(Support.EmbeddedData.ReadInt(20752), Support.EmbeddedData.ReadInt(20756));
			btnCancel.TabIndex = Support.EmbeddedData.ReadInt(20760);
			btnCancel.Text = Support.StringPool.ReadPooledString(39501);
			btnCancel.ToolTip = Support.StringPool.ReadPooledString(39520);
			btnCancel.Click += new System.EventHandler(this.OnCancelClick);

			this.AutoScaleDimensions = new System.Drawing.SizeF(Support.EmbeddedData.ReadFloat(20764), Support.EmbeddedData.ReadFloat(20768));
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(Support.EmbeddedData.ReadInt(20776), Support.EmbeddedData.ReadInt(20780));
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
			this.Margin = new System.Windows.Forms.Padding(Support.EmbeddedData.ReadInt(20788), Support.EmbeddedData.ReadInt(20792), Support.EmbeddedData.ReadInt(20796), Support.EmbeddedData.ReadInt(20800));
			this.MinimizeBox = Support.EmbeddedData.ReadInt(20804) != default(int);
			this.Name = Support.StringPool.ReadPooledString(39561);
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = Support.StringPool.ReadPooledString(39596);

			((System.ComponentModel.ISupportInitialize)this.groupBox).EndInit();
			this.groupBox.ResumeLayout(Support.EmbeddedData.ReadInt(20812) != default(int));
			((System.ComponentModel.ISupportInitialize)this.gridPrimary).EndInit();
			((System.ComponentModel.ISupportInitialize)this.grid).EndInit();
			((System.ComponentModel.ISupportInitialize)this.groupPeriod).EndInit();
			this.groupPeriod.ResumeLayout(Support.EmbeddedData.ReadInt(20816) != default(int));
			((System.ComponentModel.ISupportInitialize)this.groupFilter).EndInit();
			this.groupFilter.ResumeLayout(Support.EmbeddedData.ReadInt(20820) != default(int));
			this.tableLayout.ResumeLayout(Support.EmbeddedData.ReadInt(20824) != default(int));
			this.panelContent.ResumeLayout(Support.EmbeddedData.ReadInt(20828) != default(int));
			((System.ComponentModel.ISupportInitialize)this.groupCommand).EndInit();
			this.groupCommand.ResumeLayout(Support.EmbeddedData.ReadInt(20832) != default(int));
			this.ResumeLayout(Support.EmbeddedData.ReadInt(20836) != default(int));
		}
	}
}
