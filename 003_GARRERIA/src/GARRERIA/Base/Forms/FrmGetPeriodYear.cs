/*
 * Shows a dialog where the user picks a reporting period within a year and confirms it. The full
 * constructors load the year's periods into the period combo, select a starting entry and copy its
 * start and end into the two date fields. When the selection changes, the dates are refreshed, and
 * whether the date fields are enabled depends on whether the period's start equals its end. OK
 * stores the chosen period in Period and clears three of the string properties, so callers read
 * Period after the dialog closes with OK.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using CastHelpers;
using GARRERIA.Base.Controls;
using GARRERIA.Base.Systems;

namespace GARRERIA.Base.Forms
{
	public class FrmGetPeriodYear : FrmBaseForm
	{
		#region my variable
		/// <summary>
		/// Stays null until OK is clicked while the period combo is visible.
		/// </summary>
		private ReportPeriod myPeriod = null;
		private DataTable myLoaitatToan;
		private System.ComponentModel.IContainer components;
		private GARRERIA.Base.Controls.GARRERIAButton cmdCancel;
		private GARRERIA.Base.Controls.GARRERIAButton cmdOk;
		private GARRERIA.Base.Controls.GARRERIASingleComboCom txtPeriod;
		public GARRERIA.Base.Controls.GARRERIADateCom txtDay_End;
		public GARRERIA.Base.Controls.GARRERIADateCom txtDay_Start;
		private GARRERIA.Base.Controls.GARRERIAButton LookUp;
		private GARRERIA.Base.Controls.GARRERIAComboCom cbo_TypeTK;

		string myCondittion = string.Empty;
		string myTypeData_Base = string.Empty;
		string myTime_TMP = string.Empty;
		string myTypeTk = string.Empty;
		#endregion

		#region Contructors
		/// <summary>
		/// Only builds the controls; it loads no periods and leaves the date fields unset.
		/// </summary>
		public FrmGetPeriodYear()
		{
			InitializeComponent();
		}

		public FrmGetPeriodYear(GARRERIAMain ftsmain) : base(ftsmain, EmbeddedDataReader.ReadInt32(93528) != 0)
		{            
			InitializeComponent();
			LoadLayout(GARRERIAMain);
			// Periods are loaded between the main form's current-year start and end dates.
			System.Collections.ArrayList aList = ReportPeriod.LoadReportPeriodByYear(GARRERIAMain, EmbeddedDataReader.ReadInt32(93532), GARRERIAMain.DayStartOfCurrentYear, GARRERIAMain.DayEndOfCurrentYear);
			this.txtPeriod.Set(aList);
			this.txtPeriod.ComboBox.SelectedIndex = EmbeddedDataReader.ReadInt32(93536);
			ReportPeriod period = (ReportPeriod)txtPeriod.ComboBox.SelectedItem;
			this.txtDay_Start.DateTime.EditValue = period.DayStart;
			this.txtDay_End.DateTime.EditValue = period.DayEnd;
		}

		public FrmGetPeriodYear(GARRERIAMain ftsmain, DateTime daystart, DateTime dayend) : base(ftsmain, EmbeddedDataReader.ReadInt32(93540) != 0)
		{			
			InitializeComponent();
			LoadLayout(GARRERIAMain);
			// Same steps as the other full constructor, but periods are bounded by the caller's
			// dates instead of the current year.
			System.Collections.ArrayList aList = ReportPeriod.LoadReportPeriodByYear(GARRERIAMain, EmbeddedDataReader.ReadInt32(93544), daystart,dayend);
			this.txtPeriod.Set(aList);
			this.txtPeriod.ComboBox.SelectedIndex = EmbeddedDataReader.ReadInt32(93548);
			ReportPeriod period = (ReportPeriod)txtPeriod.ComboBox.SelectedItem;
			this.txtDay_Start.DateTime.EditValue = period.DayStart;
			this.txtDay_End.DateTime.EditValue = period.DayEnd;
		}
		#endregion

		#region public interface

		public ReportPeriod Period
		{
			get{ return myPeriod;}
			set{ myPeriod = value;}
		}
		public string Condittion
		{
			get{ return myCondittion;}
			set{ myCondittion = value;}
		}
		public string TypeData_Base
		{
			get{ return myTypeData_Base;}
			set{ myTypeData_Base = value;}
		}
		public string Time_TMP
		{
			get{  return myTime_TMP;}
			set{  myTime_TMP = value;}
		}
		public string TypeTk
		{
			get{ return myTypeTk;}
			set{ myTypeTk = value;}
		}
		#endregion

		#region LoadLayout
		public override void LoadLayout(GARRERIAMain ftsmain)
		{
			base.LoadLayout (ftsmain);

			// Runs after the base layout, so this visibility setting is the one applied last.
			this.cbo_TypeTK.Visible = EmbeddedDataReader.ReadInt32(93204) != 0;
		}
		#endregion

		#region Events
		private void cmdCancel_Click(object sender, EventArgs e)
		{
			this.DialogResult = DialogResult.Cancel;
			this.Close();
		}

		private void cmdOk_Click(object sender, EventArgs e)
		{
			if(txtPeriod.Visible)
			{
				Period = (ReportPeriod)txtPeriod.ComboBox.SelectedItem;

				// An entry whose start equals its end takes its range from the date fields. A new
				// ReportPeriod is built from the typed dates plus the main form's first-year and
				// current-year starts.
				if(Period.DayStart == Period.DayEnd)
				{
					Period = new ReportPeriod(string.Empty,GARRERIAMain.DayStartOfFirstYear,(DateTime)txtDay_Start.DateTime.EditValue,(DateTime)txtDay_End.DateTime.EditValue, GARRERIAMain.DayStartOfCurrentYear);
				}
			}
			
			// These are reset on every OK, so values set before showing the dialog do not survive
			// it; TypeTk is kept.
			myCondittion = string.Empty;
			myTypeData_Base = string.Empty;
			myTime_TMP = string.Empty;

			this.DialogResult = DialogResult.OK;
			this.Close();
		}

		private void txtPeriod_ComboChange(object aSender, ComboChangedEventArgs aE)
		{
			try
			{
				if(txtPeriod != null)
				{
					// A selection below the stored threshold index leaves the dates and their
					// enabled state unchanged.
					if(txtPeriod.ComboBox.SelectedIndex >= EmbeddedDataReader.ReadInt32(93216))
					{
						ReportPeriod time = (ReportPeriod)txtPeriod.ComboBox.SelectedItem;
						txtDay_Start.DateTime.EditValue = time.DayStart;
						txtDay_End.DateTime.EditValue = time.DayEnd;
						// Equal start and end selects one pair of enabled flags for the date
						// fields, and any other period selects the second pair.
						if(time.DayStart == time.DayEnd)
						{
							txtDay_Start.Enabled  = EmbeddedDataReader.ReadInt32(93220) != 0;
							txtDay_End.Enabled = EmbeddedDataReader.ReadInt32(93224) != 0;
						}
						else
						{
							txtDay_Start.Enabled  = EmbeddedDataReader.ReadInt32(93228) != 0;
							txtDay_End.Enabled = EmbeddedDataReader.ReadInt32(93232) != 0;
						}
					}
				}
				
			}
			catch (Exception ex)
			{
				// Errors go to the main form's exception manager instead of leaving the event
				// handler.
				GARRERIAMain.ExceptionManager.ProcessException(ex);
			}
		}
		
		private void txtPeriod_Paint(object aSender, PaintEventArgs aE)
		{
		}

		private void LookUp_Click(object sender, EventArgs e)
		{
			// Opens the form customization at a stored screen point.
			this.FormCustomization(new Point(EmbeddedDataReader.ReadInt32(93236),EmbeddedDataReader.ReadInt32(93240)),GARRERIAMain);
		}
		#endregion
		
		#region Free Resource
		protected override void Dispose(bool disposing)
		{
			if(disposing)
			{
				if(components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose(disposing);
		}
		#endregion

		#region Generated code
		/// <summary>
		/// Creates each control, adds all of them to the inherited groupBox, and wires the Click,
		/// ComboChange and Paint handlers. Every size, position and flag is read from embedded
		/// data.
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmGetPeriodYear));
			this.cmdCancel = new GARRERIA.Base.Controls.GARRERIAButton();
			this.cmdOk = new GARRERIA.Base.Controls.GARRERIAButton();
			this.txtPeriod = new GARRERIA.Base.Controls.GARRERIASingleComboCom();
			this.txtDay_Start = new GARRERIA.Base.Controls.GARRERIADateCom();
			this.txtDay_End = new GARRERIA.Base.Controls.GARRERIADateCom();
			this.LookUp = new GARRERIA.Base.Controls.GARRERIAButton();
			this.cbo_TypeTK = new GARRERIA.Base.Controls.GARRERIAComboCom();
			((System.ComponentModel.ISupportInitialize)(this.groupBox)).BeginInit();
			this.groupBox.SuspendLayout();
			this.SuspendLayout();
			// 
			// groupBox
			// 
			this.groupBox.BlankWidth = EmbeddedDataReader.ReadInt32(93244);
			this.groupBox.Controls.Add(this.LookUp);
			this.groupBox.Controls.Add(this.cbo_TypeTK);
			this.groupBox.Controls.Add(this.txtPeriod);
			this.groupBox.Controls.Add(this.txtDay_Start);
			this.groupBox.Controls.Add(this.txtDay_End);
			this.groupBox.Controls.Add(this.cmdOk);
			this.groupBox.Controls.Add(this.cmdCancel);
			this.groupBox.Dock = ((System.Windows.Forms.DockStyle)(EmbeddedDataReader.ReadInt32(93248)));
			this.groupBox.Location = new System.Drawing.Point(EmbeddedDataReader.ReadInt32(93252), EmbeddedDataReader.ReadInt32(93256));
			this.groupBox.Margin = new System.Windows.Forms.Padding(EmbeddedDataReader.ReadInt32(93260));
			this.groupBox.Size = new System.Drawing.Size(EmbeddedDataReader.ReadInt32(93264), EmbeddedDataReader.ReadInt32(93268));
			// 
			// cmdCancel
			// 
			this.cmdCancel.HelpText = "";
			this.cmdCancel.Location = new System.Drawing.Point(EmbeddedDataReader.ReadInt32(93272), EmbeddedDataReader.ReadInt32(93276));
			this.cmdCancel.Margin = new System.Windows.Forms.Padding(EmbeddedDataReader.ReadInt32(93280));
			this.cmdCancel.Name = StringTable.ReadInternedString(86091);
			this.cmdCancel.Size = new System.Drawing.Size(EmbeddedDataReader.ReadInt32(93284), EmbeddedDataReader.ReadInt32(93288));
			this.cmdCancel.TabIndex = EmbeddedDataReader.ReadInt32(93292);
			this.cmdCancel.Text = StringTable.ReadInternedString(39073);
			this.cmdCancel.Click += new System.EventHandler(this.cmdCancel_Click);
			// 
			// cmdOk
			// 
			this.cmdOk.HelpText = "";
			this.cmdOk.Location = new System.Drawing.Point(EmbeddedDataReader.ReadInt32(93296), EmbeddedDataReader.ReadInt32(93300));
			this.cmdOk.Margin = new System.Windows.Forms.Padding(EmbeddedDataReader.ReadInt32(93304));
			this.cmdOk.Name = StringTable.ReadInternedString(106845);
			this.cmdOk.Size = new System.Drawing.Size(EmbeddedDataReader.ReadInt32(93308), EmbeddedDataReader.ReadInt32(93312));
			this.cmdOk.TabIndex = EmbeddedDataReader.ReadInt32(93316);
			this.cmdOk.Text = StringTable.ReadInternedString(86144);
			this.cmdOk.Click += new System.EventHandler(this.cmdOk_Click);
			// 
			// txtPeriod
			// 
			this.txtPeriod.HelpText = "";
			this.txtPeriod.LabelLength = EmbeddedDataReader.ReadInt32(93320);
			this.txtPeriod.LabelText = StringTable.ReadInternedString(108117);
			this.txtPeriod.Location = new System.Drawing.Point(EmbeddedDataReader.ReadInt32(93324), EmbeddedDataReader.ReadInt32(93328));
			this.txtPeriod.Margin = new System.Windows.Forms.Padding(EmbeddedDataReader.ReadInt32(93332));
			this.txtPeriod.Name = StringTable.ReadInternedString(108140);
			this.txtPeriod.Size = new System.Drawing.Size(EmbeddedDataReader.ReadInt32(93336), EmbeddedDataReader.ReadInt32(93340));
			this.txtPeriod.TabIndex = EmbeddedDataReader.ReadInt32(93344);
			this.txtPeriod.Text = StringTable.ReadInternedString(108117);
			this.txtPeriod.ComboChange += new GARRERIA.Base.Controls.ComboChangedEventHandler(this.txtPeriod_ComboChange);
			this.txtPeriod.Paint += new System.Windows.Forms.PaintEventHandler(this.txtPeriod_Paint);
			// 
			// txtDay_Start
			// 
			this.txtDay_Start.DisableBackColor = System.Drawing.Color.WhiteSmoke;
			this.txtDay_Start.HelpText = "";
			this.txtDay_Start.IsChanged = EmbeddedDataReader.ReadInt32(93348) != 0;
			this.txtDay_Start.LabelLength = EmbeddedDataReader.ReadInt32(93352);
			this.txtDay_Start.LabelText = StringTable.ReadInternedString(281972);
			this.txtDay_Start.Location = new System.Drawing.Point(EmbeddedDataReader.ReadInt32(93356), EmbeddedDataReader.ReadInt32(93360));
			this.txtDay_Start.Margin = new System.Windows.Forms.Padding(EmbeddedDataReader.ReadInt32(93364));
			this.txtDay_Start.Name = StringTable.ReadInternedString(108079);
			this.txtDay_Start.Size = new System.Drawing.Size(EmbeddedDataReader.ReadInt32(93368), EmbeddedDataReader.ReadInt32(93372));
			this.txtDay_Start.TabIndex = EmbeddedDataReader.ReadInt32(93376);
			this.txtDay_Start.Text = StringTable.ReadInternedString(281972);
			// 
			// txtDay_End
			// 
			this.txtDay_End.DisableBackColor = System.Drawing.Color.WhiteSmoke;
			this.txtDay_End.HelpText = "";
			this.txtDay_End.IsChanged = EmbeddedDataReader.ReadInt32(93380) != 0;
			this.txtDay_End.LabelLength = EmbeddedDataReader.ReadInt32(93384);
			this.txtDay_End.LabelText = StringTable.ReadInternedString(281955);
			this.txtDay_End.Location = new System.Drawing.Point(EmbeddedDataReader.ReadInt32(93388), EmbeddedDataReader.ReadInt32(93392));
			this.txtDay_End.Margin = new System.Windows.Forms.Padding(EmbeddedDataReader.ReadInt32(93396));
			this.txtDay_End.Name = StringTable.ReadInternedString(108039);
			this.txtDay_End.Size = new System.Drawing.Size(EmbeddedDataReader.ReadInt32(93400), EmbeddedDataReader.ReadInt32(93404));
			this.txtDay_End.TabIndex = EmbeddedDataReader.ReadInt32(93408);
			this.txtDay_End.Text = StringTable.ReadInternedString(281955);
			// 
			// LookUp
			// 
			this.LookUp.Appearance.Options.UseTextOptions = EmbeddedDataReader.ReadInt32(93412) != 0;
			this.LookUp.Appearance.TextOptions.WordWrap = ((DevExpress.Utils.WordWrap)(EmbeddedDataReader.ReadInt32(93416)));
			this.LookUp.HelpText = "";
			this.LookUp.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject(StringTable.ReadInternedString(330818)))); 
			this.LookUp.Location = new System.Drawing.Point(EmbeddedDataReader.ReadInt32(93420), EmbeddedDataReader.ReadInt32(93424));
			this.LookUp.Margin = new System.Windows.Forms.Padding(EmbeddedDataReader.ReadInt32(93428));
			this.LookUp.Name = StringTable.ReadInternedString(308285);
			this.LookUp.Size = new System.Drawing.Size(EmbeddedDataReader.ReadInt32(93432), EmbeddedDataReader.ReadInt32(93436));
			this.LookUp.TabIndex = EmbeddedDataReader.ReadInt32(93440);
			this.LookUp.Text = StringTable.ReadInternedString(326662);
			this.LookUp.ToolTip = StringTable.ReadInternedString(308304);
			this.LookUp.Click += new System.EventHandler(this.LookUp_Click);
			// 
			// cbo_TypeTK
			// 
			this.cbo_TypeTK.DisableBackColor = System.Drawing.Color.WhiteSmoke;
			this.cbo_TypeTK.HelpText = "";
			this.cbo_TypeTK.IsChanged = EmbeddedDataReader.ReadInt32(93444) != 0;
			this.cbo_TypeTK.LabelLength = EmbeddedDataReader.ReadInt32(93448);
			this.cbo_TypeTK.LabelText = StringTable.ReadInternedString(330875);
			this.cbo_TypeTK.Location = new System.Drawing.Point(EmbeddedDataReader.ReadInt32(93452), EmbeddedDataReader.ReadInt32(93456));
			this.cbo_TypeTK.Margin = new System.Windows.Forms.Padding(EmbeddedDataReader.ReadInt32(93460));
			this.cbo_TypeTK.Name = StringTable.ReadInternedString(330894);
			this.cbo_TypeTK.Size = new System.Drawing.Size(EmbeddedDataReader.ReadInt32(93464), EmbeddedDataReader.ReadInt32(93468));
			this.cbo_TypeTK.TabIndex = EmbeddedDataReader.ReadInt32(93472);
			this.cbo_TypeTK.Text = StringTable.ReadInternedString(330875);
			// 
			// FrmGetPeriodYear
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(EmbeddedDataReader.ReadSingle(93476), EmbeddedDataReader.ReadSingle(93480));
			this.AutoScaleMode = ((System.Windows.Forms.AutoScaleMode)(EmbeddedDataReader.ReadInt32(93484)));
			this.ClientSize = new System.Drawing.Size(EmbeddedDataReader.ReadInt32(93488), EmbeddedDataReader.ReadInt32(93492)); 
			this.ControlBox = EmbeddedDataReader.ReadInt32(93496) != 0; 
			this.FormBorderStyle = ((System.Windows.Forms.FormBorderStyle)(EmbeddedDataReader.ReadInt32(93500)));
			this.Margin = new System.Windows.Forms.Padding(EmbeddedDataReader.ReadInt32(93504), EmbeddedDataReader.ReadInt32(93508), EmbeddedDataReader.ReadInt32(93512), EmbeddedDataReader.ReadInt32(93516));
			this.Name = StringTable.ReadInternedString(330913);
			this.Text = StringTable.ReadInternedString(330787);
			((System.ComponentModel.ISupportInitialize)(this.groupBox)).EndInit();
			this.groupBox.ResumeLayout(EmbeddedDataReader.ReadInt32(93520) != 0);
			this.ResumeLayout(EmbeddedDataReader.ReadInt32(93524) != 0);

		}
		#endregion
	}
}
