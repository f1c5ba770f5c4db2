/*
 * Shows a print dialog that builds Rpt_Hr_Time_Checkinout_Map_Print reports from one of several
 * sources: the Hr_Time_Checkinout_Map object, a key list string or a single key. Each constructor
 * fills a different set of the source fields. PreviewTransaction and PrintTransaction read the
 * template chosen in listReport and first push any pending map changes through UpdateData. They
 * then get a file from GetFile, build the report, pass it to FrmTranPrintOutput with the copy
 * count, and delete the file. Preview alone writes the file back through StoreReportFile, and only
 * when its write time changed while the dialog was open.
 */
using Resources;
using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraReports.UI;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Forms;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Utilities;
using GARRERIA.HRMBusiness.CheckInOut;
using System;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

namespace GARRERIA.HRMUI.TimeKeeping
{
  public class FrmHr_Time_Checkinout_Map_Print : FrmTranPrint
  {
    /// <summary>
    /// Null when the key-only constructor is used, which sends preview to the key-based branches.
    /// </summary>
    private Hr_Time_Checkinout_Map hrTimeCheckinoutMap;
    /// <summary>
    /// Holds list_pr_key in the map-plus-employee constructor and pr_key in the key-only one.
    /// </summary>
    private object prKey;
    private IContainer components;
    /// <summary>
    /// Passed with prKey in map-based preview; stays empty when employee_id is null.
    /// </summary>
    private string recipientFilter = string.Empty;
    /// <summary>
    /// Set only by the key-only constructor, and checked before prKey in preview.
    /// </summary>
    private string listPrKey = string.Empty;

    public FrmHr_Time_Checkinout_Map_Print()
    {
      InitializeComponent();
    }

    public FrmHr_Time_Checkinout_Map_Print(
      GARRERIAMain ftsmain,
      Hr_Time_Checkinout_Map pHr_Time_Checkinout_Map)
      : base(ftsmain, null, StringTable.Get(140691), IntConstants.Get(259772) != 0)
    {
      this.InitializeComponent();
      this.LoadLayout();
      this.hrTimeCheckinoutMap = pHr_Time_Checkinout_Map;
    }

    public FrmHr_Time_Checkinout_Map_Print(
      GARRERIAMain ftsmain,
      Hr_Time_Checkinout_Map pHr_Time_Checkinout_Map,
      object list_pr_key,
      object employee_id)
      : base(ftsmain, null, StringTable.Get(140691), IntConstants.Get(259776) != 0)
    {
      this.prKey = list_pr_key;
      if (employee_id != null)
        this.recipientFilter = employee_id.ToString();
      this.InitializeComponent();
      this.LoadLayout();
      this.groupBox.Visible = IntConstants.Get(259780) != 0;
      this.hrTimeCheckinoutMap = pHr_Time_Checkinout_Map;
    }

    public FrmHr_Time_Checkinout_Map_Print(
      GARRERIAMain ftsmain,
      object pr_key,
      object list_pr_key)
      : base(ftsmain, null, StringTable.Get(140691), IntConstants.Get(259784) != 0)
    {
      this.InitializeComponent();
      this.prKey = pr_key;
      if (list_pr_key != null)
        this.listPrKey = list_pr_key.ToString();
      this.LoadLayout();
      this.groupBox.Visible = IntConstants.Get(259788) != 0;
    }

    public override void PreviewTransaction()
    {
      FrmTranPrint.TransactionOutputObject selectedItem = this.listReport.SelectedItem as FrmTranPrint.TransactionOutputObject;
      if (selectedItem == null)
        return;
      // Pending edits are applied before the report is constructed from the map's table.
      if (this.hrTimeCheckinoutMap != null && this.hrTimeCheckinoutMap.HasChanged())
        this.hrTimeCheckinoutMap.UpdateData();
      string file = this.GetFile(selectedItem.Pr_Key);
      // Captured before the dialog opens, so that a later write to the file can be detected.
      DateTime lastWriteTime = System.IO.File.GetLastWriteTimeUtc(file);
      // Kept as the report when no branch below matches, for example with no map, an empty
      // listPrKey and a null prKey.
      XtraReport xtraReport = ReportHolder2.Report;
      if (this.hrTimeCheckinoutMap != null)
      {
        // With a map, a non-null prKey yields a key plus employee-filter report; otherwise the
        // map's whole DataTable is used.
        xtraReport = this.prKey != null ? (XtraReport) new Rpt_Hr_Time_Checkinout_Map_Print(this.GARRERIAMain, this.hrTimeCheckinoutMap.TableName, file, IntConstants.Get(259528), this.prKey, this.recipientFilter) : (XtraReport) new Rpt_Hr_Time_Checkinout_Map_Print(this.GARRERIAMain, this.hrTimeCheckinoutMap.TableName, file, IntConstants.Get(259524), (object) this.hrTimeCheckinoutMap.DataTable);
      }
      else if (this.listPrKey != null && this.listPrKey.Length > IntConstants.Get(259532) && StringComparer2.NotEqual(this.listPrKey, string.Empty))
        xtraReport = (XtraReport) new Rpt_Hr_Time_Checkinout_Map_Print(this.GARRERIAMain, StringTable.Get(140691), file, IntConstants.Get(259536), (object) this.listPrKey);
      else if (this.prKey != null)
        xtraReport = (XtraReport) new Rpt_Hr_Time_Checkinout_Map_Print(this.GARRERIAMain, StringTable.Get(140691), file, IntConstants.Get(259548), this.prKey);
      if (xtraReport != null)
      {
        FrmTranPrintOutput frmTranPrintOutput = new FrmTranPrintOutput(this.GARRERIAMain, xtraReport, IntConstants.Get(259540) != 0, Convert.ToInt32(this.txtNoCopy.UpDown.EditValue));
        int dialogResult = (int) frmTranPrintOutput.ShowDialog();
        // A different write time means the file changed during the dialog, so it is stored under
        // the selected item's key.
        if (DateTime.Compare(lastWriteTime, System.IO.File.GetLastWriteTimeUtc(file)) != 0)
          this.StoreReportFile(selectedItem.Pr_Key, file);
        // Deleted whether or not it was stored.
        Functions.FileDelete(file);
      }
    }

    public override void PrintTransaction()
    {
      FrmTranPrint.TransactionOutputObject selectedItem = this.listReport.SelectedItem as FrmTranPrint.TransactionOutputObject;
      if (selectedItem == null)
        return;
      if (this.hrTimeCheckinoutMap != null && this.hrTimeCheckinoutMap.HasChanged())
        this.hrTimeCheckinoutMap.UpdateData();
      string file = this.GetFile(selectedItem.Pr_Key);
      // Unlike preview, listPrKey and recipientFilter are ignored; when prKey is null the map must
      // be set, because its DataTable is read.
      XtraReport report = this.prKey != null ? (XtraReport) new Rpt_Hr_Time_Checkinout_Map_Print(this.GARRERIAMain, StringTable.Get(140691), file, IntConstants.Get(259548), this.prKey) : (XtraReport) new Rpt_Hr_Time_Checkinout_Map_Print(this.GARRERIAMain, StringTable.Get(140691), file, IntConstants.Get(259544), (object) this.hrTimeCheckinoutMap.DataTable);
      // The output form receives the report and copy count and is closed without being shown.
      new FrmTranPrintOutput(this.GARRERIAMain, report, IntConstants.Get(259552) != 0, Convert.ToInt32(this.txtNoCopy.UpDown.EditValue)).Close();
      // No write-time check here, so changes to the file are not stored.
      Functions.FileDelete(file);
    }

    protected override void Dispose(bool disposing)
    {
      if (disposing && this.components != null)
        this.components.Dispose();
      base.Dispose(disposing);
    }

    /// <summary>
    /// BeginInit and SuspendLayout calls are paired with the EndInit and ResumeLayout calls at the
    /// end; sizes, positions and flags come from IntConstants and names from StringTable.
    /// </summary>
    private void InitializeComponent()
    {
      this.groupCommand.BeginInit();
      this.groupCommand.SuspendLayout();
      this.groupBox.BeginInit();
      this.SuspendLayout();
      this.listReport.Size = new Size(IntConstants.Get(259556), IntConstants.Get(259560));
      this.groupCommand.Appearance.BackColor = SystemColors.Control;
      this.groupCommand.Appearance.Options.UseBackColor = IntConstants.Get(259564) != 0;
      this.groupCommand.Location = new Point(IntConstants.Get(259568), IntConstants.Get(259572));
      this.groupCommand.Size = new Size(IntConstants.Get(259576), IntConstants.Get(259580));
      this.cmdPrint.Appearance.BackColor = Color.FloralWhite;
      this.cmdPrint.Appearance.BackColor2 = Color.OldLace;
      this.cmdPrint.Appearance.Font = new Font(StringTable.Get(11426), IntConstants.FloatResources(259584));
      this.cmdPrint.Appearance.ForeColor = Color.Black;
      this.cmdPrint.Appearance.Options.UseBackColor = IntConstants.Get(259588) != 0;
      this.cmdPrint.Appearance.Options.UseFont = IntConstants.Get(259592) != 0;
      this.cmdPrint.Appearance.Options.UseForeColor = IntConstants.Get(259596) != 0;
      this.cmdPrint.Appearance.Options.UseTextOptions = IntConstants.Get(259600) != 0;
      this.cmdPrint.Appearance.TextOptions.WordWrap = (WordWrap) IntConstants.Get(259604);
      this.cmdPreview.Appearance.BackColor = Color.FloralWhite;
      this.cmdPreview.Appearance.BackColor2 = Color.OldLace;
      this.cmdPreview.Appearance.Font = new Font(StringTable.Get(11426), IntConstants.FloatResources(259608));
      this.cmdPreview.Appearance.ForeColor = Color.Black;
      this.cmdPreview.Appearance.Options.UseBackColor = IntConstants.Get(259612) != 0;
      this.cmdPreview.Appearance.Options.UseFont = IntConstants.Get(259616) != 0;
      this.cmdPreview.Appearance.Options.UseForeColor = IntConstants.Get(259620) != 0;
      this.cmdPreview.Appearance.Options.UseTextOptions = IntConstants.Get(259624) != 0;
      this.cmdPreview.Appearance.TextOptions.WordWrap = (WordWrap) IntConstants.Get(259628);
      this.cmdCopy.Appearance.BackColor = Color.FloralWhite;
      this.cmdCopy.Appearance.BackColor2 = Color.OldLace;
      this.cmdCopy.Appearance.Font = new Font(StringTable.Get(11426), IntConstants.FloatResources(259632));
      this.cmdCopy.Appearance.ForeColor = Color.Black;
      this.cmdCopy.Appearance.Options.UseBackColor = IntConstants.Get(259636) != 0;
      this.cmdCopy.Appearance.Options.UseFont = IntConstants.Get(259640) != 0;
      this.cmdCopy.Appearance.Options.UseForeColor = IntConstants.Get(259644) != 0;
      this.cmdCopy.Appearance.Options.UseTextOptions = IntConstants.Get(259648) != 0;
      this.cmdCopy.Appearance.TextOptions.WordWrap = (WordWrap) IntConstants.Get(259652);
      this.cmdDelete.Appearance.BackColor = Color.FloralWhite;
      this.cmdDelete.Appearance.BackColor2 = Color.OldLace;
      this.cmdDelete.Appearance.Font = new Font(StringTable.Get(11426), IntConstants.FloatResources(259656));
      this.cmdDelete.Appearance.ForeColor = Color.Black;
      this.cmdDelete.Appearance.Options.UseBackColor = IntConstants.Get(259660) != 0;
      this.cmdDelete.Appearance.Options.UseFont = IntConstants.Get(259664) != 0;
      this.cmdDelete.Appearance.Options.UseForeColor = IntConstants.Get(259668) != 0;
      this.cmdDelete.Appearance.Options.UseTextOptions = IntConstants.Get(259672) != 0;
      this.cmdDelete.Appearance.TextOptions.WordWrap = (WordWrap) IntConstants.Get(259676);
      this.cmdImport.Appearance.BackColor = Color.FloralWhite;
      this.cmdImport.Appearance.BackColor2 = Color.OldLace;
      this.cmdImport.Appearance.Font = new Font(StringTable.Get(11426), IntConstants.FloatResources(259680));
      this.cmdImport.Appearance.ForeColor = Color.Black;
      this.cmdImport.Appearance.Options.UseBackColor = IntConstants.Get(259684) != 0;
      this.cmdImport.Appearance.Options.UseFont = IntConstants.Get(259688) != 0;
      this.cmdImport.Appearance.Options.UseForeColor = IntConstants.Get(259692) != 0;
      this.cmdImport.Appearance.Options.UseTextOptions = IntConstants.Get(259696) != 0;
      this.cmdImport.Appearance.TextOptions.WordWrap = (WordWrap) IntConstants.Get(259700);
      this.cmdExport.Appearance.BackColor = Color.FloralWhite;
      this.cmdExport.Appearance.BackColor2 = Color.OldLace;
      this.cmdExport.Appearance.Font = new Font(StringTable.Get(11426), IntConstants.FloatResources(259704));
      this.cmdExport.Appearance.ForeColor = Color.Black;
      this.cmdExport.Appearance.Options.UseBackColor = IntConstants.Get(259708) != 0;
      this.cmdExport.Appearance.Options.UseFont = IntConstants.Get(259712) != 0;
      this.cmdExport.Appearance.Options.UseForeColor = IntConstants.Get(259716) != 0;
      this.cmdExport.Appearance.Options.UseTextOptions = IntConstants.Get(259720) != 0;
      this.cmdExport.Appearance.TextOptions.WordWrap = (WordWrap) IntConstants.Get(259724);
      this.groupBox.Location = new Point(IntConstants.Get(259728), IntConstants.Get(259732));
      this.groupBox.LookAndFeel.SkinName = StringTable.Get(11467);
      this.groupBox.Size = new Size(IntConstants.Get(259736), IntConstants.Get(259740));
      this.AutoScaleDimensions = new SizeF(IntConstants.FloatResources(259744), IntConstants.FloatResources(259748));
      this.AutoScaleMode = (AutoScaleMode) IntConstants.Get(259752);
      this.ClientSize = new Size(IntConstants.Get(259756), IntConstants.Get(259760));
      this.Name = StringTable.Get(686419);
      this.Text = StringTable.Get(686419);
      this.groupCommand.EndInit();
      this.groupCommand.ResumeLayout(IntConstants.Get(259764) != 0);
      this.groupBox.EndInit();
      this.ResumeLayout(IntConstants.Get(259768) != 0);
    }
  }
}
