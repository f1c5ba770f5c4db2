/*
 * Edit form for one trace record: it binds date, hour/minute, description, department, resolved
 * person, resolved date/time and status editors to columns of the table held by DataObject, and
 * fills the lookup combos from tables in the same DataSet. The parameterized constructor records
 * the new/edit flag, the parent list and the key, builds the controls, runs layout, binding and
 * combo setup, then either starts a new record or loads the row by key. Changing the status fills
 * or clears the resolved date and time at once, and UpdateInfo clears them again after the base
 * update.
 */
using System;
using System.Data;
using System.Windows.Forms;
using GARRERIA.Base.Controls;
using GARRERIA.Base.Systems;
using System.Drawing;
using GARRERIA.HotelBusiness.Hotel;
using static GARRERIA.ShareBusiness.Hotel.HotelEnum;
using HotelEnum = GARRERIA.ShareBusiness.Hotel.HotelEnum;

namespace GARRERIA.HotelUI.Hotel
{
    public class FrmHotel_Trace_EditDetail : GARRERIA.Base.Forms.FrmDataEditDetail
    {
        private System.ComponentModel.IContainer components;
        private GARRERIAGroupBox groupFrom;
        private GARRERIAComboCom cboResolvedPerson;
        private GARRERIAComboCom cboStatus;
        private GARRERIADateCom DateResolvedDate;
        private GARRERIAMemoCom MemoTraceDesciption;
        /// <summary>
        /// Resolved time, bound to RESOLVED_HOUR and RESOLVED_MINUTE; zero for both is what this
        /// form writes when a trace is unresolved.
        /// </summary>
        private GARRERIAHourMinuteCom txtHourMinuteResolved;
        private GARRERIAComboCom cboOrganization;
        /// <summary>
        /// Trace date; the time of day is held apart in txtHourMinute as TRACE_HOUR and
        /// TRACE_MINUTE.
        /// </summary>
        private GARRERIADateCom DateTraceDate;
        private GARRERIAHourMinuteCom txtHourMinute;

        public FrmHotel_Trace_EditDetail()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Opens the editor for a new record when isnew is true, otherwise for the record whose key
        /// is id; SaveandClose and condition go to the base form.
        /// </summary>
        public FrmHotel_Trace_EditDetail(GARRERIAMain ftsmain, Base.Forms.FrmDataList frm, bool isnew, bool SaveandClose, object id, string condition)
            : base(ftsmain,SaveandClose, condition)
        {
            // The flag and key are set before the setup calls below, since the
            // LoadLayout(GARRERIAMain) override reads FlagNew to choose toolbar buttons.
            this.FlagNew = isnew;
            this.FrmParent = frm;
            this.IdValue = id;

            InitializeComponent();
            this.LoadLayout();
            // Binding dereferences DataObject and its DataSet, so both must exist by now;
            // SetControls then fills the lists of the combos bound here.
            this.BinControls();
            this.SetControls();

            // The row is created or loaded only after the bindings exist, so the editors already
            // bound to the table can show it.
            if (FlagNew == true)
            {
                NewRecord();
            }
            else
            {
                DataObject.LoadDataByID(this.IdValue);
            }            
        }

        public override void BinControls()
        {
            // Each editor's EditValue is bound to a path of the form TableName.COLUMN; a date and
            // time is split over three columns, e.g. TRACE_DATE, TRACE_HOUR and TRACE_MINUTE.
            this.DateTraceDate.DateTime.DataBindings.Add("EditValue", DataObject.DataSet, DataObject.TableName + ".TRACE_DATE");
            this.txtHourMinute.Hour.DataBindings.Add("EditValue", this.DataObject.DataSet, this.DataObject.TableName + ".TRACE_HOUR");
            this.txtHourMinute.Minute.DataBindings.Add("EditValue", this.DataObject.DataSet, this.DataObject.TableName + ".TRACE_MINUTE");
            this.MemoTraceDesciption.Memo.DataBindings.Add("EditValue", this.DataObject.DataSet, this.DataObject.TableName + ".TRACE_DESCRIPTION");
            this.cboResolvedPerson.ComboBox.DataBindings.Add("EditValue", this.DataObject.DataSet, DataObject.TableName + ".RESOLVED_PERSON");
            this.cboOrganization.ComboBox.DataBindings.Add("EditValue", this.DataObject.DataSet, this.DataObject.TableName + ".ORGANIZATION_ID");
            this.DateResolvedDate.DateTime.DataBindings.Add("EditValue", this.DataObject.DataSet, this.DataObject.TableName + ".RESOLVED_DATE");
            this.txtHourMinuteResolved.Hour.DataBindings.Add("EditValue", this.DataObject.DataSet, this.DataObject.TableName + ".RESOLVED_HOUR");
            this.txtHourMinuteResolved.Minute.DataBindings.Add("EditValue", this.DataObject.DataSet, this.DataObject.TableName + ".RESOLVED_MINUTE");
            this.cboStatus.ComboBox.DataBindings.Add("EditValue", this.DataObject.DataSet, this.DataObject.TableName + ".TRACE_STATUS");
        }

        public override void LoadData()
        {
            // Creates the Ht_Trace business object that every binding and lookup in this form
            // reads from; the list form builds the same type with only the main argument.
            this.DataObject = new Ht_Trace(this.GARRERIAMain,true);
        }

        public override void SetControls()
        {
            // Both lookups read their tables (DM_ORGANIZATION, DM_PR_DETAIL) from
            // DataObject.DataSet, showing the name and storing the ID; the status combo takes its
            // list from the shared trace status helper.
            this.cboOrganization.Set(this.GARRERIAMain, "DM_ORGANIZATION", this.DataObject.DataSet, "ORGANIZATION_ID", "ORGANIZATION_NAME", ComboComType.NameOnly, false);
            this.cboResolvedPerson.Set(this.GARRERIAMain, "DM_PR_DETAIL", this.DataObject.DataSet, "PR_DETAIL_ID", "PR_DETAIL_NAME", ComboComType.NameOnly, false);
            this.cboStatus.Set(HotelEnum.TraceStatusToBind.GetTraceStatusList(GARRERIAMain));
            this.FocusControl = this.MemoTraceDesciption;
        }

        public override void LoadLayout(GARRERIAMain ftsmain)
        {
            base.LoadLayout(ftsmain);
            // A new record always shows Save and Close; an existing one hides Save and New,
            // leaving the other buttons as the base layout set them.
            if (FlagNew == true)
            {
                this.toolbar.SaveCloseVisible = DevExpress.XtraBars.BarItemVisibility.Always;
            }
            else
            {
                this.toolbar.SaveNewVisible = DevExpress.XtraBars.BarItemVisibility.Never;
            }
        }


        public override void UpdateInfo()
        {
            // The base update runs first, then the resolved fields are reset through their
            // editors.
            base.UpdateInfo();
            // An existing record drops its resolved date and time only when set back to
            // unresolved. A new record keeps them only when RESOLVED was picked.
            if (FlagNew == false)
            {
                if(cboStatus.ComboBox.EditValue.ToString()==TraceStatus.UnResolved.ToString())
                {
                    DateResolvedDate.DateTime.EditValue =null;
                    txtHourMinuteResolved.Minute.EditValue = 0;
                    txtHourMinuteResolved.Hour.EditValue = 0;
                }
            }
            else if (cboStatus.ComboBox.EditValue == null || cboStatus.ComboBox.EditValue.ToString() != TraceStatus.RESOLVED.ToString())
            {
                // Reached for a new record with no status or any status other than RESOLVED, e.g.
                // UnResolved: the date becomes null, hour and minute 0.
                DateResolvedDate.DateTime.EditValue = null;
                txtHourMinuteResolved.Minute.EditValue = 0;
                txtHourMinuteResolved.Hour.EditValue = 0; 
            }
        }

        /// <summary>
        /// Resolves the form type for a lookup table name through the shared type dictionary;
        /// GetFrmDicEditDetail does the same for edit forms.
        /// </summary>
        public override Type GetFrmDicList(string tablename)
        {
            return ShareUI.Common.GetTypeDic.GetTypeList(tablename);
        }

        public override void UpdateAndClose()
        {
            base.UpdateAndClose();
        }

        public override Type GetFrmDicEditDetail(string tablename)
        {
            return ShareUI.Common.GetTypeDic.GetTypeEditDetail(tablename);
        }

        /// <summary>
        /// Runs on each status combo change (hooked up in InitializeComponent): UnResolved empties
        /// the resolved date and zeroes hour and minute, any other status stamps the current date
        /// and time.
        /// </summary>
        private void cboStatus_ComboChange(object sender, EventArgs e)
        {
            try
            {
                if (cboStatus.ComboBox.EditValue.ToString() == TraceStatus.UnResolved.ToString())
                {
                    txtHourMinuteResolved.Minute.EditValue = 0;
                    txtHourMinuteResolved.Hour.EditValue = 0;
                    DateResolvedDate.DateTime.EditValue = null;
                }
                else
                {
                    // Current time as two-digit text, e.g. 9:05 gives Hour "09" and Minute "05";
                    // the date part is today with no time.
                    txtHourMinuteResolved.Minute.EditValue = DateTime.Now.Minute.ToString().PadLeft(2, '0');
                    txtHourMinuteResolved.Hour.EditValue = DateTime.Now.Hour.ToString().PadLeft(2, '0');
                    DateResolvedDate.DateTime.EditValue = DateTime.Today;
                }
            }
            catch (Exception ex)
            {
                // Errors from the handler go to the shared exception manager rather than out of
                // the event.
                this.GARRERIAMain.ExceptionManager.ProcessException(ex);
            }
        }

        #region Component Designer generated code

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code
        /// <summary>
        /// Designer layout: all eight editors sit in groupFrom inside palMain, and
        /// cboStatus.ComboChange is hooked to cboStatus_ComboChange here.
        /// </summary>
        private void InitializeComponent()
        {
            this.groupFrom = new GARRERIA.Base.Controls.GARRERIAGroupBox();
            this.DateTraceDate = new GARRERIA.Base.Controls.GARRERIADateCom();
            this.txtHourMinute = new GARRERIA.Base.Controls.GARRERIAHourMinuteCom();
            this.cboOrganization = new GARRERIA.Base.Controls.GARRERIAComboCom();
            this.MemoTraceDesciption = new GARRERIA.Base.Controls.GARRERIAMemoCom();
            this.cboStatus = new GARRERIA.Base.Controls.GARRERIAComboCom();
            this.cboResolvedPerson = new GARRERIA.Base.Controls.GARRERIAComboCom();
            this.DateResolvedDate = new GARRERIA.Base.Controls.GARRERIADateCom();
            this.txtHourMinuteResolved = new GARRERIA.Base.Controls.GARRERIAHourMinuteCom();
            ((System.ComponentModel.ISupportInitialize)(this.palMain)).BeginInit();
            this.palMain.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.groupFrom)).BeginInit();
            this.groupFrom.SuspendLayout();
            this.SuspendLayout();
            // 
            // toolbar
            // 
            this.toolbar.Size = new System.Drawing.Size(543, 26);
            // 
            // palMain
            // 
            this.palMain.Controls.Add(this.groupFrom);
            this.palMain.NoBorderColor = true;
            this.palMain.Size = new System.Drawing.Size(543, 214);
            // 
            // groupFrom
            // 
            this.groupFrom.Controls.Add(this.DateTraceDate);
            this.groupFrom.Controls.Add(this.txtHourMinute);
            this.groupFrom.Controls.Add(this.cboOrganization);
            this.groupFrom.Controls.Add(this.MemoTraceDesciption);
            this.groupFrom.Controls.Add(this.cboStatus);
            this.groupFrom.Controls.Add(this.cboResolvedPerson);
            this.groupFrom.Controls.Add(this.DateResolvedDate);
            this.groupFrom.Controls.Add(this.txtHourMinuteResolved);
            this.groupFrom.Location = new System.Drawing.Point(3, 3);
            this.groupFrom.Name = "groupFrom";
            this.groupFrom.Size = new System.Drawing.Size(535, 209);
            this.groupFrom.TabIndex = 24;
            this.groupFrom.Text = "Thông tin chi tiết";
            // 
            // DateTraceDate
            // 
            this.DateTraceDate.HelpText = "";
            this.DateTraceDate.IsChanged = false;
            this.DateTraceDate.LabelText = "Trace Date :";
            this.DateTraceDate.Location = new System.Drawing.Point(8, 29);
            this.DateTraceDate.Name = "DateTraceDate";
            this.DateTraceDate.Size = new System.Drawing.Size(163, 20);
            this.DateTraceDate.TabIndex = 13;
            this.DateTraceDate.Text = "Trace Date :";
            // 
            // txtHourMinute
            // 
            this.txtHourMinute.BackColor = System.Drawing.Color.Transparent;
            this.txtHourMinute.HelpText = "";
            this.txtHourMinute.LabelLength = 80;
            this.txtHourMinute.LabelText = "Hour/Minute :";
            this.txtHourMinute.Location = new System.Drawing.Point(177, 29);
            this.txtHourMinute.Name = "txtHourMinute";
            this.txtHourMinute.Size = new System.Drawing.Size(163, 20);
            this.txtHourMinute.TabIndex = 26;
            this.txtHourMinute.Text = "Hour/Minute :";
            // 
            // cboOrganization
            // 
            this.cboOrganization.HelpText = "";
            this.cboOrganization.LabelText = "Department :";
            this.cboOrganization.Location = new System.Drawing.Point(346, 29);
            this.cboOrganization.Name = "cboOrganization";
            this.cboOrganization.Size = new System.Drawing.Size(181, 20);
            this.cboOrganization.TabIndex = 11;
            this.cboOrganization.Text = "Department :";
            // 
            // MemoTraceDesciption
            // 
            this.MemoTraceDesciption.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.MemoTraceDesciption.HelpText = "";
            this.MemoTraceDesciption.LabelLength = 519;
            this.MemoTraceDesciption.LabelPosition = GARRERIA.Base.Controls.Position.Top;
            this.MemoTraceDesciption.LabelText = "Description :";
            this.MemoTraceDesciption.Location = new System.Drawing.Point(8, 55);
            this.MemoTraceDesciption.Name = "MemoTraceDesciption";
            this.MemoTraceDesciption.Size = new System.Drawing.Size(519, 96);
            this.MemoTraceDesciption.TabIndex = 21;
            // 
            // cboStatus
            // 
            this.cboStatus.BackColor = System.Drawing.Color.Transparent;
            this.cboStatus.HelpText = "";
            this.cboStatus.LabelText = "Status :";
            this.cboStatus.Location = new System.Drawing.Point(9, 157);
            this.cboStatus.Name = "cboStatus";
            this.cboStatus.Size = new System.Drawing.Size(197, 20);
            this.cboStatus.TabIndex = 22;
            this.cboStatus.Text = "Status :";
            this.cboStatus.ComboChange += new System.EventHandler(this.cboStatus_ComboChange);
            // 
            // cboResolvedPerson
            // 
            this.cboResolvedPerson.HelpText = "";
            this.cboResolvedPerson.LabelText = "Resolved Person :";
            this.cboResolvedPerson.Location = new System.Drawing.Point(9, 183);
            this.cboResolvedPerson.Name = "cboResolvedPerson";
            this.cboResolvedPerson.Size = new System.Drawing.Size(197, 20);
            this.cboResolvedPerson.TabIndex = 28;
            this.cboResolvedPerson.Text = "Resolved Person :";
            // 
            // DateResolvedDate
            // 
            this.DateResolvedDate.HelpText = "";
            this.DateResolvedDate.IsChanged = false;
            this.DateResolvedDate.LabelText = "Resolved Date :";
            this.DateResolvedDate.Location = new System.Drawing.Point(212, 157);
            this.DateResolvedDate.Name = "DateResolvedDate";
            this.DateResolvedDate.Size = new System.Drawing.Size(154, 20);
            this.DateResolvedDate.TabIndex = 18;
            this.DateResolvedDate.Text = "Resolved Date :";
            // 
            // txtHourMinuteResolved
            // 
            this.txtHourMinuteResolved.BackColor = System.Drawing.Color.Transparent;
            this.txtHourMinuteResolved.HelpText = "";
            this.txtHourMinuteResolved.LabelLength = 80;
            this.txtHourMinuteResolved.LabelText = "Hour/Minute :";
            this.txtHourMinuteResolved.Location = new System.Drawing.Point(212, 183);
            this.txtHourMinuteResolved.Name = "txtHourMinuteResolved";
            this.txtHourMinuteResolved.Size = new System.Drawing.Size(154, 20);
            this.txtHourMinuteResolved.TabIndex = 27;
            this.txtHourMinuteResolved.Text = "Hour/Minute :";
            // 
            // FrmHotel_Trace_EditDetail
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(543, 240);
            this.Name = "FrmHotel_Trace_EditDetail";
            this.Text = "FrmHotel_Trace_EditDetail";
            ((System.ComponentModel.ISupportInitialize)(this.palMain)).EndInit();
            this.palMain.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.groupFrom)).EndInit();
            this.groupFrom.ResumeLayout(false);
            this.ResumeLayout(false);

		}
        #endregion
		#endregion

    }
}
