/*
 * Runs a step-by-step wizard for setting up a new company, showing one step control at a time in
 * pnlContent and tracking the current step in _stage. Next has the hosted control save its input,
 * then advances _stage and swaps in the next control. Previous only swaps controls back and saves
 * nothing. Steps run database creation, then company info, then culture info; non-SQLite builds
 * add usage info before culture info. Every swap and the form's closing clear the panel, which
 * raises ControlRemoved so the outgoing control saves its layout.
 */
using System;
using System.Windows.Forms;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Utilities;
using System.ComponentModel;
using GARRERIA.Base.Forms;
using CastHelpers;

namespace GARRERIA.Base.NewCompany
{
    /// <summary>
    /// 신규 회사 생성 마법사
    /// </summary>
    public class FrmNewCompany : FrmBaseForm
    {
        /// <summary>
        /// Starts at CreateDatabase to match the control InitializeWindow puts in the panel; only
        /// the button handlers change it.
        /// </summary>
        private NewCompanyStage _stage = NewCompanyStage.CreateDatabase;
        private IContainer components;
        private GARRERIA.Base.Controls.GARRERIAShadowPanel pnlContent;
        private GARRERIA.Base.Controls.GARRERIAButton BtnClose;
        private GARRERIA.Base.Controls.GARRERIAButton btnNext;
        private GARRERIA.Base.Controls.GARRERIAButton btnPrev;

        /// <summary>
        /// NewCompanyForm works
        /// </summary>
        public FrmNewCompany(GARRERIAMain ftsmain) : base(ftsmain, true)
        {
            // Designer setup must run first so the buttons and panel exist before InitializeWindow
            // and the captions use them.
            InitializeComponent();
            InitializeWindow();
            InitializeMultiLanguage();
        }

        private void InitializeMultiLanguage()
        {
            // Captions are replaced from Strings only for Korean; other languages keep the
            // designer texts.
            if (GARRERIAMain.Language.In(Strings.LanguageType.Korean))
            {
                btnNext.Text = Strings.TextNext;
                BtnClose.Text = Strings.TextClose;
                btnPrev.Text = Strings.TextBefore;
                this.Text = Strings.TextNewComapny;
            }

        }

        private void btnNext_Click(object sender, EventArgs e)
        {
            try
            {
                // Each case casts pnlContent.Controls[0], the single control the matching Show
                // method added, and calls its save method before changing _stage. If that call
                // throws, the stage and panel stay as they were and the message is shown.
                switch (_stage)
                {
                    case NewCompanyStage.CreateDatabase:
                        ((CtrlCreateDatabase)pnlContent.Controls[0]).CreateDatabase();
                        _stage = NewCompanyStage.CompanyInfo;
                        ShowCompanyInfo();
                        break;
                    case NewCompanyStage.CompanyInfo:
                        ((CtrlCompanyInfo)pnlContent.Controls[0]).SetCompanyInfo();

                        // SQLite builds skip the usage-info step, going from company info straight
                        // to culture info.
                        if (GARRERIAMain.BuildVersion.In(Strings.BuildVersion.SQLite))
                        {
                            _stage = NewCompanyStage.CultureInfo;
                            ShowCultureInfo();
                        }
                        else
                        {
                            _stage = NewCompanyStage.License;
                            ShowUsageInfo();
                        }
                        break;
                    case NewCompanyStage.License:
                        ((CtrlUsageInfo)pnlContent.Controls[0]).SetInfo();
                        _stage = NewCompanyStage.CultureInfo;
                        ShowCultureInfo();
                        break;
                    case NewCompanyStage.CultureInfo:
                        ((CtrlCultureInfo)pnlContent.Controls[0]).SetInfo();
                        this.Close();
                        break;
                    case NewCompanyStage.FileSharing:
                        CtrlHotelInfoCast.Cast(pnlContent.Controls[0]).SetInfo();
                        this.Close();
                        break;
                    case NewCompanyStage.SecurityPolicy:
                        HrmInfoCast.CastToHrmInfo(pnlContent.Controls[0]).SetInfo();
                        this.Close();
                        break;
                }
            }
            catch (GARRERIAException ex)
            {
                GARRERIAMessageBox.ShowErrorMessage(ex.Message);
            }
            catch (Exception ex)
            {
                GARRERIAMessageBox.ShowErrorMessage(ex.Message);
            }
        }

        private void btnPrev_Click(object sender, EventArgs e)
        {
            try
            {
                // Only the usage-info and culture-info steps have a way back. Previous is disabled
                // on the database and company-info steps, so no cases exist for them.
                switch (_stage)
                {
                    case NewCompanyStage.License:
                        ShowCompanyInfo();
                        _stage = NewCompanyStage.CompanyInfo;
                        break;
                    case NewCompanyStage.CultureInfo:
                        // Mirrors the forward path so Previous returns to the step Next came from.
                        if (GARRERIAMain.BuildVersion.In(Strings.BuildVersion.SQLite))
                        {
                            ShowCompanyInfo();
                            _stage = NewCompanyStage.CompanyInfo;
                        }
                        else
                        {
                            ShowUsageInfo();
                            _stage = NewCompanyStage.License;
                        }
                        break;
                }
            }
            catch (Exception ex)
            {
                // Errors here go to the shared exception manager rather than a message box.
                GARRERIAMain.ExceptionManager.ProcessException(ex);
            }
        }

        private void pnlContent_ControlRemoved(object sender, ControlEventArgs e)
        {
            // Runs for every control removed by Clear, which happens on each step change and on
            // closing; controls that are not GARRERIAUserControl are ignored.
            GARRERIAUserControl ctrl = e.Control as GARRERIAUserControl;
            if (ctrl != null)
            {
                ctrl.SaveLayout(ctrl.GARRERIAMain);
            }
        }

        protected override void OnClosing(CancelEventArgs e)
        {
            // Clearing before the base close raises ControlRemoved for the last step shown, so its
            // layout is saved too.
            this.pnlContent.Controls.Clear();
            base.OnClosing(e);
        }

        /// <summary>
        /// Wired to BtnClose in the designer code; closing passes through OnClosing.
        /// </summary>
        private void Button1_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void InitializeWindow()
        {
            this.pnlContent.Controls.Clear();

            CtrlCreateDatabase ctrC = new CtrlCreateDatabase(GARRERIAMain);
            this.pnlContent.Controls.Add(ctrC);
            ctrC.Dock = DockStyle.Fill;

            // There is no step before database creation.
            btnPrev.Enabled = false;
        }

        private void ShowCompanyInfo()
        {
            this.pnlContent.Controls.Clear();
            CtrlCompanyInfo ctrCompanyInfo = new CtrlCompanyInfo(GARRERIAMain);
            this.pnlContent.Controls.Add(ctrCompanyInfo);
            ctrCompanyInfo.Dock = DockStyle.Fill;

            // Stays disabled so the wizard cannot return to the database step once it has run.
            btnPrev.Enabled = false;
            BtnClose.Enabled = true;
        }

        private void ShowUsageInfo()
        {
            this.pnlContent.Controls.Clear();
            CtrlUsageInfo ctrCompanyUsage = new CtrlUsageInfo(GARRERIAMain);
            this.pnlContent.Controls.Add(ctrCompanyUsage);
            ctrCompanyUsage.Dock = DockStyle.Fill;

            btnPrev.Enabled = true;
            BtnClose.Enabled = true;
        }

        private void ShowCultureInfo()
        {
            this.pnlContent.Controls.Clear();
            CtrlCultureInfo ctrCultureInfo = new CtrlCultureInfo(GARRERIAMain);
            this.pnlContent.Controls.Add(ctrCultureInfo);
            ctrCultureInfo.Dock = DockStyle.Fill;

            btnPrev.Enabled = true;
            BtnClose.Enabled = true;

            // The caption is reset through MsgManager.Localize; on this step Next saves and closes
            // the form.
            btnNext.Text = GARRERIAMain.MsgManager.Localize(Strings.TextNext);
        }

        #region Designer auto generated code
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.pnlContent = new GARRERIA.Base.Controls.GARRERIAShadowPanel();
            this.btnPrev = new GARRERIA.Base.Controls.GARRERIAButton();
            this.btnNext = new GARRERIA.Base.Controls.GARRERIAButton();
            this.BtnClose = new GARRERIA.Base.Controls.GARRERIAButton();
            ((System.ComponentModel.ISupportInitialize)(this.groupBox)).BeginInit();
            this.groupBox.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pnlContent)).BeginInit();
            this.SuspendLayout();
            // 
            // groupBox
            // 
            this.groupBox.Controls.Add(this.BtnClose);
            this.groupBox.Controls.Add(this.btnNext);
            this.groupBox.Controls.Add(this.btnPrev);
            this.groupBox.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.groupBox.Location = new System.Drawing.Point(0, 507);
            this.groupBox.LookAndFeel.SkinName = "Office 2013 Dark Gray";
            this.groupBox.Size = new System.Drawing.Size(1148, 50);
            // 
            // pnlContent
            // 
            this.pnlContent.BorderColor = System.Drawing.Color.Empty;
            this.pnlContent.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlContent.Location = new System.Drawing.Point(0, 0);
            this.pnlContent.Name = "pnlContent";
            this.pnlContent.Size = new System.Drawing.Size(1148, 507);
            this.pnlContent.TabIndex = 2;
            this.pnlContent.ControlRemoved += new System.Windows.Forms.ControlEventHandler(this.pnlContent_ControlRemoved);
            // 
            // btnPrev
            // 
            this.btnPrev.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.btnPrev.HelpText = "";
            this.btnPrev.Location = new System.Drawing.Point(769, 9);
            this.btnPrev.Name = "btnPrev";
            this.btnPrev.Size = new System.Drawing.Size(100, 30);
            this.btnPrev.TabIndex = 3;
            this.btnPrev.Text = "Previous";
            this.btnPrev.Click += new System.EventHandler(this.btnPrev_Click);
            // 
            // btnNext
            // 
            this.btnNext.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.btnNext.HelpText = "";
            this.btnNext.Location = new System.Drawing.Point(875, 9);
            this.btnNext.Name = "btnNext";
            this.btnNext.Size = new System.Drawing.Size(100, 30);
            this.btnNext.TabIndex = 1;
            this.btnNext.Text = "Next";
            this.btnNext.Click += new System.EventHandler(this.btnNext_Click);
            // 
            // BtnClose
            // 
            this.BtnClose.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.BtnClose.HelpText = "";
            this.BtnClose.Location = new System.Drawing.Point(981, 9);
            this.BtnClose.Name = "BtnClose";
            this.BtnClose.Size = new System.Drawing.Size(100, 30);
            this.BtnClose.TabIndex = 2;
            this.BtnClose.Text = "Close";
            this.BtnClose.Click += new System.EventHandler(this.Button1_Click);
            // 
            // FrmNewCompany
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1148, 557);
            this.Controls.Add(this.pnlContent);
            this.Name = "FrmNewCompany";
            this.Text = "New Company";
            this.Controls.SetChildIndex(this.groupBox, 0);
            this.Controls.SetChildIndex(this.pnlContent, 0);
            ((System.ComponentModel.ISupportInitialize)(this.groupBox)).EndInit();
            this.groupBox.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pnlContent)).EndInit();
            this.ResumeLayout(false);
        }
        #endregion

        protected override void Dispose(bool disposing)
        {
            // Releases the components container only on explicit disposal, then lets the base form
            // dispose the rest.
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }
    }
}
