/*
 * Hosts a generated report in a print-preview window and routes the shared toolbar's commands
 * (paging, zoom, export, part selection, and the sort, title, group, font, page, column and filter
 * dialogs) to it. The report object supplies settings and data, and each rebuild makes a fresh
 * GARRERIAReportViewer whose PrintingSystem is handed to printControl. Any column resizing in the
 * preview is written back into the report's field table, and closing the form saves those edits.
 * The form also puts back the original part count, then disposes the viewer and clears the
 * report's DataSet. Every rebuild detaches the column-size handler from the old viewer before
 * disposing it and attaches it to the new one.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.IO;
using System.Resources;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraPrinting;
using DevExpress.DocumentView;
using DevExpress.XtraPrinting.Control;
using DevExpress.XtraPrinting.Preview;
using DevExpress.XtraPrinting.Drawing;
using DevExpress.XtraReports.UI;
using Microsoft.Practices.EnterpriseLibrary.Data;
using GARRERIA.Base.Forms;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Security;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Utilities;
using GARRERIA.Base.Controls;

namespace GARRERIA.ReportBase
{
public class FrmReportOutput : ReportForm
{
	/// <summary>
	/// Report definition and data shared with every dialog opened from the toolbar; its Part,
	/// Print_Style and Num_File_Report values decide what each rebuild renders.
	/// </summary>
	private GARRERIAReport m_GARRERIAReport;
	/// <summary>
	/// Flipped on each call to OnCustomCreatePageForEachBrick and passed to the Xlsx export command
	/// as its argument.
	/// </summary>
	private bool m_IsExportExcel;
	/// <summary>
	/// Suppresses the next toolbar_ViewChanged: when true, that handler only clears it instead of
	/// rewriting Print_Style and rebuilding.
	/// </summary>
	private bool m_IsChangeViewStyle;
	/// <summary>
	/// Part count to restore into Num_File_Report before page setup and on closing.
	/// </summary>
	private int m_OriginalParts;

    public FrmReportOutput() 
	{
		m_IsChangeViewStyle = true;
		InitializeComponent();
	}
	/// <summary>
	/// LoadReportObject later sets ControlBox to false and replaces Text with the report name, so
	/// the title and ControlBox values set here are overwritten.
	/// </summary>
	public FrmReportOutput(GARRERIAReport rpt, GARRERIAMain ftsmain, int originalparts):base(ftsmain)
	{
		m_IsChangeViewStyle = true;

		m_GARRERIAReport = rpt;
		m_OriginalParts = originalparts;
		InitializeComponent();
		LoadCbo();

		this.Text =  GARRERIAMain.ResourceManager.GetQualifiedString("TITLE_FORM", "REPORT");
		this.ControlBox = "1" == "1" ;

		LoadReportObject();
		this.MdiParent = GARRERIAMainForm.ApplicationMainWindow;
		SetToolBar();
		this.LoadPartItem();
		if (GARRERIAMain.IsFullScreen_WindowRpt)
		{
			this.WindowState = FormWindowState.Maximized;
		}
	}
	/// <summary>
	/// Same as the three-argument constructor, except that isdlg true leaves MdiParent unset so the
	/// form can be shown as a dialog.
	/// </summary>
	public FrmReportOutput(GARRERIAReport rpt, GARRERIAMain ftsmain, int originalparts, bool isdlg):base(ftsmain)
	{
		m_IsChangeViewStyle = true;

		m_GARRERIAReport = rpt;
		m_OriginalParts = originalparts;
		InitializeComponent();
		LoadCbo();

		this.Text =  GARRERIAMain.ResourceManager.GetQualifiedString("TITLE_FORM", "REPORT");
		if (!isdlg)
		{
			this.MdiParent = GARRERIAMainForm.ApplicationMainWindow;
		}
		this.ControlBox = "1" == "1" ;

		LoadReportObject();
		SetToolBar();
		this.LoadPartItem();
		if (GARRERIAMain.IsFullScreen_WindowRpt)
		{
			this.WindowState = FormWindowState.Maximized;
		}
	}
	/// <summary>
	/// Takes the original part count from the report itself; printdirect sends the document to the
	/// printer once the first document has been built.
	/// </summary>
	public FrmReportOutput (GARRERIAReport rpt, GARRERIAMain ftsmain, bool printdirect)
		: base(ftsmain)
	{
		m_IsChangeViewStyle = true;

		m_GARRERIAReport = rpt;
		m_OriginalParts = m_GARRERIAReport.Num_File_Report;
		InitializeComponent();
		LoadCbo();
		LoadReportObject();
		this.MdiParent = GARRERIAMainForm.ApplicationMainWindow;
		SetToolBar();
		this.LoadPartItem();
		if(printdirect)
		{
			printControl.PrintingSystem.ExecCommand(PrintingSystemCommand.Print);		
		}

		if (GARRERIAMain.IsFullScreen_WindowRpt)
		{
			this.WindowState = FormWindowState.Maximized;
		}
	}

	/// <summary>
	/// Fills the toolbar's view-style combo with the Text and Draw choices that toolbar_ViewChanged
	/// maps back to Print_Style.
	/// </summary>
	private void LoadCbo()
	{
		List<ItemCombobox> data = new List<ItemCombobox>();
		data.Add(new ItemCombobox("Text",GARRERIAMain.ResourceManager.GetQualifiedString("LABEL", "TEXT")));
		data.Add(new ItemCombobox("Draw",GARRERIAMain.ResourceManager.GetQualifiedString("LABEL", "BOX_DRAW")));
		toolbar.SetDataForCombobox(data);
	}
	#region Report Manager

	/// <summary>
	/// Builds the first document for part 0 and selects the toolbar view from Print_Style: an empty
	/// or blank style, or "t" in any case and spacing, gives Text, and any other value gives Draw.
	/// </summary>
	private void LoadReportObject()
	{
		m_IsChangeViewStyle = "0" == "1";
		m_GARRERIAReport.Part = 0;
		// This template is replaced on the next line by a new viewer built with exportExcel false.
		reportTemplate = GARRERIAMain.ReportTemplate;
		// create a new instance of the report
		reportTemplate = new GARRERIAReportViewer(this.GARRERIAMain, m_GARRERIAReport, "0" == "1");
		if((m_GARRERIAReport.Print_Style.Trim().ToUpper() == string.Empty) || (m_GARRERIAReport.Print_Style.Trim().ToUpper() == "T"))
		{
			toolbar.View = ReportView.Text;				
		}
		else
		{
			toolbar.View = ReportView.Draw;		
		}
		printControl.PrintingSystem = reportTemplate.PrintingSystem;

		// create a document
		((System.ComponentModel.ISupportInitialize)(this.reportTemplate)).BeginInit();
		reportTemplate.CreateDocument();
		((System.ComponentModel.ISupportInitialize)(this.reportTemplate)).EndInit();
		// Attached after the document is built, so resize events from the preview update the field
		// widths held in sys_reportfield.
		reportTemplate.PrintingSystem.ColumnsSizeChanged += new ColumnsSizeChangeEventHandler(columnSizeChanged);
		this.Text = m_GARRERIAReport.Report_Name;		
		this.ControlBox = "0"=="1";
	}
	/// <summary>
	/// Copies each resized preview column's width into the sys_reportfield row with the same name;
	/// columns with no matching row are skipped, and OnClosing saves the changes.
	/// </summary>
	private void columnSizeChanged(object sender, ColumnsSizeChangeEventArgs e)
	{
		try
		{
			if(reportTemplate != null)
			{
				foreach(ColumnsSizeInfo item in e.Columns)
				{
					DataRow row = m_GARRERIAReport.sys_reportfield.GetRow(item.Name);
					if(row != null)
					{
						row["Width"] = item.Width;
						row.EndEdit();
					}
				}
			}
		}
		catch(GARRERIAException fex)
		{
			GARRERIAMain.ExceptionManager.ProcessException(fex);			
		}
		catch(Exception ex)
		{
			GARRERIAMain.ExceptionManager.ProcessException(ex);
		}
	}
	/// <summary>
	/// Adds one part item per report part, named "1" to Num_File_Report; a count of zero or less
	/// adds none. These names reach the default branch of toolbar_ItemClick and select that part.
	/// </summary>
	private void LoadPartItem()
	{
		for (int i = 1; i <= m_GARRERIAReport.Num_File_Report ; i++)
		{
			toolbar.CreateDropItemPart(i.ToString());
		}
	}

	public override void GoFirst()
	{
		printControl.SelectFirstPage();
	}

	public override void GoPrevious()
	{
		printControl.SelectPrevPage();
	}

	public override void GoNext()
	{
		printControl.SelectNextPage();
	}

	public override void GoLast()
	{
		printControl.SelectLastPage();
	}

	public override void GoToPage()
	{
	}

	public override void CloseView()
	{
	}
	public override void PrintReport()
	{
		try
		{
			printControl.PrintingSystem.ExecCommand(PrintingSystemCommand.Print);
		}
		catch (Exception ex)
		{
			GARRERIAMain.ExceptionManager.ProcessException(ex);
		}
	}
	/// <summary>
	/// Maps toolbar export codes to commands: PY gives Xls, PX and PN give Xlsx, CSV gives the text
	/// export, PO gives the Excel template choice, and any other code does nothing.
	/// </summary>
	public override void ExportReport(string type)
	{
		// Sets the suggested file name for the save dialog; spaces become underscores, e.g. "Sales
		// Report" gives "Sales_Report".
		printControl.PrintingSystem.ExportOptions.PrintPreview.DefaultFileName = GARRERIA.Base.Utilities.Functions.ConvertStringVNtoEN(m_GARRERIAReport.Report_Name).Replace(" ","_"); ;
		printControl.PrintingSystem.ExportOptions.Pdf.NeverEmbeddedFonts = "Arial;Times New Roman;Courier New";
		try
		{
			if(type != "PO")
			{
				switch (type)
				{
					case "PY":									
						printControl.ExecCommand(PrintingSystemCommand.ExportXls);
						break;
					case "PX":									
						printControl.ExecCommand(PrintingSystemCommand.ExportXlsx);
						break;
					case "PN":
						printControl.ExecCommand(PrintingSystemCommand.ExportXlsx);
						break;
					case "CSV":
						ExportTextTemplate();
						break;					
				}
			}
			else
			{
				FrmSelectExportExcelType frm = new FrmSelectExportExcelType(GARRERIAMain);
				DialogResult result = frm.ShowDialog(this);
				if(frm.DialogResult == DialogResult.OK)
				{
					// Default Excel export: the Excel flag stays true only if the user answers No
					// to the prompt, row ordering is turned off, and the document is rebuilt for
					// export. After the export, both settings are put back.
					if (frm.IsUsingDefault)
					{
						m_GARRERIAReport.Excel = true;
						if (GARRERIAMessageBox.ShowYesNoMessage(GARRERIAMain.ResourceManager.GetQualifiedString("MSG", "CAN_YOU_EXPORT_EXCEL")) == DialogResult.Yes)
						{
							m_GARRERIAReport.Excel = false;
						}
						bool tempShow = m_GARRERIAReport.Show_Order;
						m_GARRERIAReport.Show_Order = false;
						this.RefreshReport(false);
						// Set again because RefreshReport replaces printControl's PrintingSystem,
						// along with the export options set at the top of this method.
						printControl.PrintingSystem.ExportOptions.PrintPreview.DefaultFileName = GARRERIA.Base.Utilities.Functions.ConvertStringVNtoEN(m_GARRERIAReport.Report_Name).Replace(" ","_"); ;
						printControl.ExecCommand(PrintingSystemCommand.ExportXlsx);
						m_GARRERIAReport.Show_Order = tempShow;
						m_GARRERIAReport.Excel = false;
						return;
					}
					else
					{
						// Non-default choice: opens the Excel template list for this report,
						// passing the table named by Template_Table_Tmp.
						DialogResult r = new GARRERIA.Base.Business.FrmSys_Excel_Template_List(GARRERIAMain, m_GARRERIAReport.Report_ID, m_GARRERIAReport.DataSet.Tables[m_GARRERIAReport.Template_Table_Tmp], "0" == "1") { MdiParent = null }.ShowDialog();						
					}					
				}
				
			}
		}

		catch (Exception ex)
		{
			throw ex;
		}
	}
	/// <summary>
	/// Writes the template table to a text file with one line per non-deleted row and fields
	/// ordered by fld_Seq. Formats, the zero text and the separator come from localized keys
	/// suffixed with Report_ID, and the separator defaults to a single space.
	/// </summary>
	public void ExportTextTemplate()
	{
		string timeFormat = GARRERIAMain.ResourceManager.GetLocalizedText("TIMEFORMAT" + m_GARRERIAReport.Report_ID,"");
		string decimalZero = GARRERIAMain.ResourceManager.GetLocalizedText("NUMBERZERO" + m_GARRERIAReport.Report_ID,"");
		string columnspace = GARRERIAMain.ResourceManager.GetLocalizedText("COLUMNSPACE" + m_GARRERIAReport.Report_ID," "); 
		string filename = this.ShowSaveFileDialog("txt","Text files (*.txt)|*.txt", m_GARRERIAReport.Report_ID, string.Empty); 
		if(filename.Length != 0)
		{
			try
			{			
				FileStream fs = new FileStream(filename, System.IO.FileMode.Create,System.IO.FileAccess.Write);
				StreamWriter tw = new StreamWriter(fs);
				string field = string.Empty;
				string fieldValue = string.Empty;
				string  type = string.Empty;
				var decimalValue = (decimal)0;
				// Only this report's field definitions are used, sorted by fld_Seq, so the column
				// order in the file follows the field sequence and not the table's own columns.
				DataView dv = new DataView(m_GARRERIAReport.sys_reportfield.DataTable, "Report_ID = '" + this.m_GARRERIAReport.Report_ID + "'", "fld_Seq", DataViewRowState.CurrentRows);
				foreach(DataRow rowTmp in this.m_GARRERIAReport.DataSet.Tables[m_GARRERIAReport.Template_Table_Tmp].Rows)
				{
					if(rowTmp.RowState != DataRowState.Deleted)
					{
						string strBuf = string.Empty;
						for(int i = 0 ; i < dv.Count ; i++)
						{
							field = dv[i]["fld_Name"].ToString();
							fieldValue = rowTmp[field].ToString().Trim();
							type = dv[i]["Fld_Data_Type"].ToString().ToUpper();
							if(fieldValue.Length > 0)								
							{							
								// Numeric fields print with two decimals, e.g. 1234.5 gives
								// "1234.50"; a value that cannot be converted counts as 0, and
								// zero is written as the localized zero text.
								if(type == "N") 
								{
									try
									{
										decimalValue = Convert.ToDecimal(rowTmp[field]);
									}
									catch
									{
										decimalValue = 0;
									}
									if(decimalValue == 0)
									{
										fieldValue = decimalZero;
									}
									else
									{
										fieldValue = decimalValue.ToString("0.00");
									}								
								}
								else
								{
									if(type == "D")
									{
										// Date fields are formatted with the localized time
										// format.
										fieldValue = Convert.ToDateTime(rowTmp[field]).ToString(timeFormat);
									}
								}
							}
							// Values are joined with columnspace, e.g. "A", "B" and "5.00" with a
							// space separator give "A B 5.00"; empty values stay empty but still
							// take their place.
							if(strBuf.Length == 0)
							{
								strBuf = fieldValue;
							}
							else
							{
								strBuf = strBuf + columnspace + fieldValue;								
							}						
						}
						tw.WriteLine(strBuf); 
					}
				}
				tw.Flush();
				fs.Close(); 
				GARRERIAMessageBox.ShowInfoMessage(GARRERIAMain.ResourceManager.GetLocalizedText("EXPORT_TEXT_SUCCESS","Export file text thành công !"));
			}
			catch(Exception ex)
			{
				GARRERIAMain.ExceptionManager.BackgroundProcessException(ex);
				GARRERIAMessageBox.ShowErrorMessage(GARRERIAMain.ResourceManager.GetLocalizedText("EXPORT_TEXT_ERROR","Export file text bị lỗi !"));
			}			
		}
		else
		{
			// An empty name from the save dialog is reported as an export error.
			GARRERIAMessageBox.ShowErrorMessage(GARRERIAMain.ResourceManager.GetLocalizedText("EXPORT_TEXT_ERROR","Export file text bị lỗi !"));
		}
	}		

	public override void ShowTreeView(bool enabled)
	{
		printControl.ExecCommand(PrintingSystemCommand.DocumentMap, new object[] { enabled });
	}
	/// <summary>
	/// Values 0 and 1000 are markers for one zoom-in or zoom-out step; any other value is a
	/// percentage, e.g. 200 gives a zoom factor of 2.0.
	/// </summary>
	public override void ZoomReport(int zoomLevel)
	{	
		if(zoomLevel == 0)
		{
			printControl.ExecCommand(PrintingSystemCommand.ZoomIn);
			return;
		}
		if (zoomLevel == 1000)
		{
			printControl.ExecCommand(PrintingSystemCommand.ZoomOut);
			return;
		}
		printControl.Zoom = zoomLevel/100f;
	}
	public override void FindReport()
	{
		printControl.ExecCommand(PrintingSystemCommand.Find, new object[] { true });
	}
	public override void CloseReport()
	{		
		this.Close();
	}	
	public override void DesignReport()
	{
	}
	/// <summary>
	/// Only GARRERIAException is handled here; any other exception propagates to the caller.
	/// </summary>
	public override void SaveReport() 
	{
		try
		{
			m_GARRERIAReport.SaveReportData();
		}
		catch(GARRERIAException fex)
		{
			GARRERIAMain.ExceptionManager.ProcessException(fex);	
		}
	}
	/// <summary>
	/// Rebuilds the document from the current report settings; exportExcel is passed to the new
	/// viewer.
	/// </summary>
	public override void RefreshReport(bool exportExcel)
	{
		if (reportTemplate != null)
		{
			// Detached before disposing so the old PrintingSystem no longer writes widths into the
			// field table.
			reportTemplate.PrintingSystem.ColumnsSizeChanged -= new ColumnsSizeChangeEventHandler(columnSizeChanged);
			reportTemplate.Dispose();
		}

		reportTemplate = new GARRERIAReportViewer(this.GARRERIAMain, m_GARRERIAReport, exportExcel);
		printControl.PrintingSystem = reportTemplate.PrintingSystem;

		// create a document
		reportTemplate.CreateDocument();
		// The page-column view is pointed at the new PrintingSystem so it follows the rebuilt
		// document.
		this.printControl.PageColum.PrintingSystem = reportTemplate.PrintingSystem;
		reportTemplate.PrintingSystem.ColumnsSizeChanged += new ColumnsSizeChangeEventHandler(columnSizeChanged);
		// In demo mode, the preview gets a "DEMO VERSION" watermark and the Excel, Word and HTML
		// toolbar buttons are disabled.
		if (GARRERIAMain.DEMO)
		{
			DevExpress.XtraPrinting.Drawing.PageWatermark w = (DevExpress.XtraPrinting.Drawing.PageWatermark) printControl.PrintingSystem.Watermark;
			w.Text = "DEMO VERSION";
			toolbar.ExcelEnable = false;
			toolbar.WordEnable = false;
			toolbar.HtmlEnable = false;
		}
	}
	/// <summary>
	/// Rebuilds the document for one part; the Part set on the report is what the new viewer reads.
	/// </summary>
	public override void PartReport(int partNumber)
	{
		if (reportTemplate != null)
		{
			reportTemplate.PrintingSystem.ColumnsSizeChanged -= new ColumnsSizeChangeEventHandler(columnSizeChanged);
			reportTemplate.Dispose();
		}
		m_GARRERIAReport.Part = partNumber;
		this.reportTemplate = GARRERIAMain.ReportTemplate;
		// create a new instance of the report
		reportTemplate = new GARRERIAReportViewer(this.GARRERIAMain, m_GARRERIAReport, "0" == "1");
		printControl.PrintingSystem = reportTemplate.PrintingSystem;
		// create a document
		reportTemplate.CreateDocument();
		this.printControl.PageColum.PrintingSystem = reportTemplate.PrintingSystem;
		reportTemplate.PrintingSystem.ColumnsSizeChanged += new ColumnsSizeChangeEventHandler(columnSizeChanged);
	}

	/// <summary>
	/// Tells the main window how many part buttons to show; if the main window cannot be obtained,
	/// the step is skipped.
	/// </summary>
	public void SetToolBar()
	{
		GARRERIAMainForm frm = null;
		try
		{
			frm = GARRERIAMainForm.ApplicationMainWindow;
		}
		catch
		{
		}
			
		if(frm != null)
		{
			frm.SetPartReportButton(m_GARRERIAReport.Num_File_Report);
		}
	}
	#endregion

	#region Event Methods	
	/// <summary>
	/// Each call flips m_IsExportExcel, so the first call passes true to the Xlsx export, the
	/// second false, and so on.
	/// </summary>
	private void OnCustomCreatePageForEachBrick(object sender, DevExpress.XtraPrinting.Control.BrickEventArgs e)
	{
		if(m_IsExportExcel)
		{
			m_IsExportExcel = "0"=="1";
		}
		else
		{
			m_IsExportExcel = "1"=="1";
		}
		printControl.ExecCommand(PrintingSystemCommand.ExportXlsx, new object[] { m_IsExportExcel }); 
	}

	/// <summary>
	/// Saves edited column widths, restores the original part count, updates the report and
	/// releases the viewer's data. Any exception is swallowed so the form can still close.
	/// </summary>
	protected override void OnClosing(System.ComponentModel.CancelEventArgs e)
	{
		try
		{
			if (reportTemplate != null)
			{
				if (m_GARRERIAReport.sys_reportfield.HasChanged())
				{
					m_GARRERIAReport.sys_reportfield.UpdateData();
				}
				m_GARRERIAReport.Num_File_Report = m_OriginalParts;
				m_GARRERIAReport.UpdateReport();
				((GARRERIAReportViewer)reportTemplate).ClearData();
				reportTemplate.Dispose();
			}
		}
		catch (Exception)
		{
		}
	}

	/// <summary>
	/// Dispatches toolbar items by name; any dialog that returns OK sets refreshReport, so the
	/// document is rebuilt once after the switch.
	/// </summary>
	private void toolbar_ItemClick(object sender, ItemClickEventArgs e)
	{
		try
		{
			bool refreshReport = false;
			switch (e.Name)
			{
				case "fist":
					GoFirst();
					break;
				case "Last":
					GoLast();
					break;
				case "Previous":
					GoPrevious();
					break;
				case "Next":
					GoNext();
					break;
				case "print":
					PrintReport();
					break;
				case "ExportText":
					ExportReport("CSV");
					break;
				case "ExportExcel 2010":
					ExportReport("PX");
					break;
				case "ExportExcel 2003":
					ExportReport("PY");
					break;
				case "ExportExcelNew":
					ExportReport("PN");
					break;
				case "ExportExcel2003":
					ExportReport("PO");
					break;
				case "zoomin":
					ZoomReport(0);
					break;
				case "zoomout":
					ZoomReport(1000);
					break;
				case "zoom":
					ZoomReport(100);
					break;
				case "zoom200":
					ZoomReport(200);
					break;
				case "zoom300":
					ZoomReport(300);
					break;
				case "find":
					FindReport();
					break;
				case "refresh":
					RefreshReport(false);
					break;
				case "Save":
					SaveReport();
					break;
				case "exit":
					this.Close();
					break;
				case "Sort":
					if (new FrmSort(m_GARRERIAReport, this.GARRERIAMain).ShowDialog() == DialogResult.OK)
					{
						refreshReport = true;
					}
					break;
				case "Title":
					if (new FrmTitle(m_GARRERIAReport, this.GARRERIAMain).ShowDialog() == DialogResult.OK)
					{
						refreshReport = true;
					}
					break;
				case "Group":
					if (new DORNEFEN.ReportBase.FrmGroupNew(m_GARRERIAReport, this.GARRERIAMain).ShowDialog() == DialogResult.OK)
					{
						refreshReport = true;
					}
					break;
				case "Font":
					if ((new FrmFont(m_GARRERIAReport, this.GARRERIAMain)).ShowDialog() == DialogResult.OK)
					{
						refreshReport = true;
					}
					break;
				case "Page":
					// The dialog starts from the original part count, and whatever count it leaves
					// becomes the new original for later closes and page setups.
					m_GARRERIAReport.Num_File_Report = m_OriginalParts;
					if ((new FrmPageSetup(m_GARRERIAReport, this.GARRERIAMain)).ShowDialog() == DialogResult.OK)
					{
						refreshReport = true;
					}
					m_OriginalParts = m_GARRERIAReport.Num_File_Report;
					break;
				case "Column":
					if ((new FrmColumnsWizard(m_GARRERIAReport, this.GARRERIAMain)).ShowDialog() == DialogResult.OK)
					{
						refreshReport = true;
					}
					break;
				case "Filter":
					if ((new FrmFilter(m_GARRERIAReport, this.GARRERIAMain)).ShowDialog() == DialogResult.OK)
					{
						refreshReport = true;
					}
					break;
				// The security check uses the edit action when HIDDEN_CONFIG_REPORT is set and the
				// update action otherwise; the config dialog's result does not trigger a rebuild.
				case "Config":
					if ((bool)this.GARRERIAMain.SystemVars.GetSystemVar("HIDDEN_CONFIG_REPORT"))
					{
						GARRERIAMain.SecurityManager.CheckSecurity(GARRERIAFunctionCollection.REPORT_MANAGEMENT,
							MIRORIAFunctionCollection.VIEW_REPORT_MANAGEMENT, DataAction.EditAction, DataAction.ExecuteAction);
					}
					else
					{
						GARRERIAMain.SecurityManager.CheckSecurity(GARRERIAFunctionCollection.REPORT_MANAGEMENT,
							MIRORIAFunctionCollection.VIEW_REPORT_MANAGEMENT, DataAction.UpdateAction, DataAction.ExecuteAction);
					}
					DialogResult dialogResult = new FrmSys_Report_Config_EditList(this.GARRERIAMain ,m_GARRERIAReport.Report_ID).ShowDialog();
					break;					
				// Part items are named by their number, e.g. "3" selects part 3; a name that is
				// not a number raises an exception, which goes to the general handler.
				default:
					PartReport(Convert.ToInt16(e.Name));
					break;
			}
			if (refreshReport)
			{
				RefreshReport(false);
			}
		}
		catch (GARRERIAException fex)
		{
			GARRERIAMain.ExceptionManager.ProcessException(fex);
		}
		catch (Exception ex)
		{
			GARRERIAMain.ExceptionManager.ProcessException(ex);
		}
	}
	/// <summary>
	/// Stores the chosen view as Print_Style ("T" or "DRAW") and rebuilds, unless the one-shot
	/// suppression flag is set, in which case only the flag is cleared.
	/// </summary>
	private void toolbar_ViewChanged(object sender, ComboChangedEventArgs e)
	{
		if(!m_IsChangeViewStyle)
		{
			if(toolbar.View == ReportView.Text)
			{
				m_GARRERIAReport.Print_Style = "T";
			}
			else
			{
				m_GARRERIAReport.Print_Style = "DRAW";
			}
			RefreshReport(false);
		}
		else
		{
			m_IsChangeViewStyle = "0"=="1";
		}
	}
	#endregion

	#region Dispose
	/// <summary>
	/// Clears the report's DataSet and replaces it with an empty one named "GARRERIAReport", so the
	/// report object holds no rows after the window closes.
	/// </summary>
	protected override void OnClosed(System.EventArgs e)
	{
		reportTemplate.Dispose();
		Functions.ClearDataSet(m_GARRERIAReport.DataSet);
		m_GARRERIAReport.DataSet = new DataSet("GARRERIAReport");
		base.OnClosed( e );
	}
	protected override void Dispose( bool disposing )
	{
		if( disposing )
		{
			if(components != null)
			{
				components.Dispose();
			}
		}
		base.Dispose( disposing );
	}
	#endregion

	#region Window Generated Code
	private System.ComponentModel.IContainer components = null;
	private PrintControl printControl;
	/// <summary>
	/// The toolbar is created by the base form; the child indexes set at the end order it before
	/// printControl for docking.
	/// </summary>
	private void InitializeComponent()
	{
		this.printControl = new PrintControl();
		this.SuspendLayout();
		// 
		// toolbar
		// 
		this.toolbar.Size = new Size(800, 28);
		this.toolbar.ViewChanged += new ComboChangedEventHandler(this.toolbar_ViewChanged);
		this.toolbar.ItemClick += new ItemClickEventHandler(toolbar_ItemClick);
		// 
		// printControl
		// 
		this.printControl.Dock = DockStyle.Fill;
		this.printControl.IsMetric = "1"=="1";
		this.printControl.Location = new Point(0, 28); 
		this.printControl.Name = "reportViewer";
		this.printControl.Size = new Size(800, 472); 
		this.printControl.TabIndex = 0; 
		this.printControl.TabStop = false; 
		// 
		// FrmReportOutput
		// 
		this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F); 
		this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
		this.ClientSize = new System.Drawing.Size(800, 500); 
		this.Controls.Add(this.printControl);
		this.Name = "FrmReportOutput";
		this.Text = "FrmReportOutput";

		this.Controls.SetChildIndex(this.toolbar, 1);
		this.Controls.SetChildIndex(this.printControl, 2);
		this.ResumeLayout(false);
	}

	#endregion
    /// <summary>
    /// The viewer currently shown; it is replaced on every rebuild, and the previous one is
    /// disposed first.
    /// </summary>
    private DevExpress.XtraReports.UI.XtraReport reportTemplate;

}
}
