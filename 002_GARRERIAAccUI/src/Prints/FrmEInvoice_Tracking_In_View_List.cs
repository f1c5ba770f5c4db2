/*
 * Lists electronic invoice tracking records that pair an inbound and an outbound message with a
 * third message, all read from one data object, and lets the user inspect, download or act on the
 * focused row. The constructor binds and lays out the grid, then sets both date pickers to today.
 * The Search button copies the date range and the error-only flag into the data object and reloads
 * it. Grid button columns open either a raw three-way viewer or an XSLT-rendered HTML page of the
 * outbound XML. Other buttons save one XML column to disk, refresh statuses for a reference key,
 * or export and send a report.
 */
using System;
using System.IO;
using System.Text;
using System.Data;
using System.Windows.Forms;
using System.Xml.Xsl;
using DevExpress.XtraGrid.Views.Base;
using GARRERIA.Base.Forms;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Utilities;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Controls;
using GARRERIA.Base.Security;
using GARRERIA.AccBusiness.Prints;

namespace GARRERIA.AccUI.Prints
{
    public class FrmEInvoice_Tracking_In_View_List : FrmDataList
    {
        GARRERIADateCom txtDay_Start;
        GARRERIADateCom txtDay_End;
        GARRERIAButton btnFilter;
        private GARRERIACheckCom chkError;
        private GARRERIAButton cmdGetXmlOut;
        private GARRERIAButton cmdGetXmlIn;
        private GARRERIAButton garreriaButton1;
        private GARRERIAButton cmdUpdateStatus;
        private GARRERIAButton cmdSentReport;
        private System.ComponentModel.Container components;

        #region Constructors and Destructors

        /// <summary>
        /// Builds the controls only; no grid binding, layout or date defaults happen on this path.
        /// </summary>
        public FrmEInvoice_Tracking_In_View_List()
        {
            InitializeComponent();
        }
        /// <summary>
        /// The base constructor receives the "EInvoice_Tracking_In_View" key, and the grid steps
        /// run in a fixed order: columns are declared and bound before ConfigGrid, ConfigAction and
        /// LoadLayout act on them.
        /// </summary>
        public FrmEInvoice_Tracking_In_View_List(GARRERIAMain ftsmain)
            : base(ftsmain, "EInvoice_Tracking_In_View")
        {
            InitializeComponent();
            BindGrid();
            ConfigGrid();
            ConfigAction();
            LoadLayout();
            this.txtDay_Start.DateTime.EditValue = DateTime.Today.Date;
            this.txtDay_End.DateTime.EditValue = DateTime.Today.Date;
            // cmdUpdateStatus starts hidden in InitializeComponent and is shown only when
            // Functions.InListAbsolute finds the current user ID in the USER_VISIABLE_SENT_TCT
            // system variable; otherwise it stays hidden.
            if(Functions.InListAbsolute(GARRERIAMain.UserInfo.UserID, GARRERIAMain.SystemVars.GetSystemVar("USER_VISIABLE_SENT_TCT").ToString()))
            {
                cmdUpdateStatus.Visible = true;
            }
            else
            {
                cmdUpdateStatus.Visible = false;
            }
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        #endregion

        #region Windows Form Designer generated code

        /// <summary>
        /// Places every filter and action control on palBottom, with the main panels suspended so
        /// the layout is applied once at the end; cmdUpdateStatus is the only control created
        /// invisible.
        /// </summary>
        private void InitializeComponent()
        {
            this.txtDay_Start = new GARRERIADateCom();
            this.txtDay_End = new GARRERIADateCom();
            this.btnFilter = new GARRERIAButton();
            this.chkError = new GARRERIACheckCom();
            this.cmdGetXmlIn = new GARRERIAButton();
            this.cmdGetXmlOut = new GARRERIAButton();
            this.garreriaButton1 = new GARRERIAButton();
            this.cmdUpdateStatus = new GARRERIAButton();
            this.cmdSentReport = new GARRERIAButton();
            ((System.ComponentModel.ISupportInitialize)(this.palMain)).BeginInit();
            this.palMain.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.palBottom)).BeginInit();
            this.palBottom.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.palRight)).BeginInit();
            this.SuspendLayout();
            // 
            // toolbar
            // 
            this.toolbar.Size = new System.Drawing.Size(1258, 32);
            // 
            // palMain
            // 
            this.palMain.Size = new System.Drawing.Size(1258, 298);
            // 
            // split
            // 
            this.split.Size = new System.Drawing.Size(5, 298);
            // 
            // palBottom
            // 
            this.palBottom.Controls.Add(this.cmdSentReport);
            this.palBottom.Controls.Add(this.garreriaButton1);
            this.palBottom.Controls.Add(this.chkError);
            this.palBottom.Controls.Add(this.txtDay_Start);
            this.palBottom.Controls.Add(this.txtDay_End);
            this.palBottom.Controls.Add(this.btnFilter);
            this.palBottom.Controls.Add(this.cmdGetXmlOut);
            this.palBottom.Controls.Add(this.cmdGetXmlIn);
            this.palBottom.Controls.Add(this.cmdUpdateStatus);
            this.palBottom.Location = new System.Drawing.Point(0, 330);
            this.palBottom.Size = new System.Drawing.Size(1258, 123);
            // 
            // palRight
            // 
            this.palRight.Location = new System.Drawing.Point(1035, 0);
            this.palRight.Size = new System.Drawing.Size(223, 298);
            // 
            // splitRight
            // 
            this.splitRight.Location = new System.Drawing.Point(1030, 0);
            this.splitRight.Size = new System.Drawing.Size(5, 298);
            // 
            // txtDay_Start
            // 
            this.txtDay_Start.BackColor = System.Drawing.Color.Transparent;
            this.txtDay_Start.DisableBackColor = System.Drawing.Color.WhiteSmoke;
            this.txtDay_Start.HelpText = "";
            this.txtDay_Start.IsChanged = false;
            this.txtDay_Start.LabelLength = 93;
            this.txtDay_Start.LabelText = "Từ ngày:";
            this.txtDay_Start.Location = new System.Drawing.Point(25, 18);
            this.txtDay_Start.Margin = new System.Windows.Forms.Padding(4);
            this.txtDay_Start.Name = "txtDay_Start";
            this.txtDay_Start.Size = new System.Drawing.Size(208, 25);
            this.txtDay_Start.TabIndex = 63;
            this.txtDay_Start.Text = "Từ ngày:";
            // 
            // txtDay_End
            // 
            this.txtDay_End.BackColor = System.Drawing.Color.Transparent;
            this.txtDay_End.DisableBackColor = System.Drawing.Color.WhiteSmoke;
            this.txtDay_End.HelpText = "";
            this.txtDay_End.IsChanged = false;
            this.txtDay_End.LabelLength = 93;
            this.txtDay_End.LabelText = "Đến ngày:";
            this.txtDay_End.Location = new System.Drawing.Point(263, 18);
            this.txtDay_End.Margin = new System.Windows.Forms.Padding(4);
            this.txtDay_End.Name = "txtDay_End";
            this.txtDay_End.Size = new System.Drawing.Size(208, 25);
            this.txtDay_End.TabIndex = 64;
            this.txtDay_End.Text = "Đến ngày:";
            // 
            // btnFilter
            // 
            this.btnFilter.HelpText = "";
            this.btnFilter.Location = new System.Drawing.Point(625, 18);
            this.btnFilter.Margin = new System.Windows.Forms.Padding(4);
            this.btnFilter.Name = "btnFilter";
            this.btnFilter.Size = new System.Drawing.Size(109, 27);
            this.btnFilter.TabIndex = 65;
            this.btnFilter.Text = "Tìm kiếm";
            this.btnFilter.Click += new System.EventHandler(this.btnFilter_Click);
            // 
            // chkError
            // 
            this.chkError.BackColor = System.Drawing.Color.Transparent;
            this.chkError.HelpText = "";
            this.chkError.LabelLenght = 90;
            this.chkError.LabelText = "Chỉ hiện lỗi";
            this.chkError.Location = new System.Drawing.Point(492, 18);
            this.chkError.Margin = new System.Windows.Forms.Padding(4);
            this.chkError.Name = "chkError";
            this.chkError.Size = new System.Drawing.Size(110, 25);
            this.chkError.TabIndex = 66;
            this.chkError.Text = "Chỉ hiện lỗi";
            // 
            // cmdGetXmlIn
            // 
            this.cmdGetXmlIn.HelpText = "";
            this.cmdGetXmlIn.Location = new System.Drawing.Point(742, 18);
            this.cmdGetXmlIn.Margin = new System.Windows.Forms.Padding(4);
            this.cmdGetXmlIn.Name = "cmdGetXmlIn";
            this.cmdGetXmlIn.Size = new System.Drawing.Size(109, 27);
            this.cmdGetXmlIn.TabIndex = 67;
            this.cmdGetXmlIn.Text = "Down xml in";
            this.cmdGetXmlIn.Click += new System.EventHandler(this.cmdGetXmlIn_Click);
            // 
            // cmdGetXmlOut
            // 
            this.cmdGetXmlOut.HelpText = "";
            this.cmdGetXmlOut.Location = new System.Drawing.Point(859, 18);
            this.cmdGetXmlOut.Margin = new System.Windows.Forms.Padding(4);
            this.cmdGetXmlOut.Name = "cmdGetXmlOut";
            this.cmdGetXmlOut.Size = new System.Drawing.Size(109, 27);
            this.cmdGetXmlOut.TabIndex = 68;
            this.cmdGetXmlOut.Text = "Down xml out";
            this.cmdGetXmlOut.Click += new System.EventHandler(this.cmdGetXmlOut_Click);
            // 
            // garreriaButton1
            // 
            this.garreriaButton1.HelpText = "";
            this.garreriaButton1.Location = new System.Drawing.Point(976, 18);
            this.garreriaButton1.Margin = new System.Windows.Forms.Padding(4);
            this.garreriaButton1.Name = "garreriaButton1";
            this.garreriaButton1.Size = new System.Drawing.Size(109, 27);
            this.garreriaButton1.TabIndex = 69;
            this.garreriaButton1.Text = "Down xml 999";
            this.garreriaButton1.Click += new System.EventHandler(this.garreriaButton1_Click);
            // 
            // cmdUpdateStatus
            // 
            this.cmdUpdateStatus.HelpText = "";
            this.cmdUpdateStatus.Location = new System.Drawing.Point(25, 65);
            this.cmdUpdateStatus.Margin = new System.Windows.Forms.Padding(4);
            this.cmdUpdateStatus.Name = "cmdUpdateStatus";
            this.cmdUpdateStatus.Size = new System.Drawing.Size(109, 27);
            this.cmdUpdateStatus.TabIndex = 70;
            this.cmdUpdateStatus.Text = "Update T.Thái";
            this.cmdUpdateStatus.Visible = false;
            this.cmdUpdateStatus.Click += new System.EventHandler(this.cmdUpdateStatus_Click);
            // 
            // cmdSentReport
            // 
            this.cmdSentReport.HelpText = "";
            this.cmdSentReport.Location = new System.Drawing.Point(1093, 18);
            this.cmdSentReport.Margin = new System.Windows.Forms.Padding(4);
            this.cmdSentReport.Name = "cmdSentReport";
            this.cmdSentReport.Size = new System.Drawing.Size(109, 27);
            this.cmdSentReport.TabIndex = 71;
            this.cmdSentReport.Text = "Gửi BCĐS";
            this.cmdSentReport.Click += new System.EventHandler(this.cmdSentReport_Click);
            // 
            // FrmEInvoice_Tracking_In_View_List
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 16F);
            this.ClientSize = new System.Drawing.Size(1258, 453);
            this.Name = "FrmEInvoice_Tracking_In_View_List";
            this.Text = "FrmEInvoice_Tracking_In_View_List";
            ((System.ComponentModel.ISupportInitialize)(this.palMain)).EndInit();
            this.palMain.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.palBottom)).EndInit();
            this.palBottom.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.palRight)).EndInit();
            this.ResumeLayout(false);

        }
        #endregion
        /// <summary>
        /// Declares each column on the grid before grid.BindData runs. The PR_KEY columns are
        /// numeric, and every other data column is text. VIEW_RESPONSE and VIEW_XML become button
        /// columns handled by grid_ButtonClick.
        /// </summary>
        public override void BindGrid()
        {
            grid.CreateGrid(this.DataObject.DataSet, this.DataObject.DataTable, this.DataObject.TableName);

            grid.SetNumberColumn(this.DataObject.GetFieldInfo("PR_KEY_IN"), 0);
            grid.SetTextColumn(this.DataObject.GetFieldInfo("PBAN_IN"), true);
            grid.SetTextColumn(this.DataObject.GetFieldInfo("MNGUI_IN"), false);
            grid.SetTextColumn(this.DataObject.GetFieldInfo("CREATED_DATE_IN"), false);
            grid.SetTextColumn(this.DataObject.GetFieldInfo("MODIFIED_DATE_IN"), false);
            grid.SetTextColumn(this.DataObject.GetFieldInfo("MNNHAN_IN"), false);
            grid.SetTextColumn(this.DataObject.GetFieldInfo("MLTDIEP_IN"), false);
            grid.SetTextColumn(this.DataObject.GetFieldInfo("TLTDIEP_IN"), false);
            grid.SetTextColumn(this.DataObject.GetFieldInfo("MTDIEP_IN"), false);
            grid.SetTextColumn(this.DataObject.GetFieldInfo("MTDTCHIEU_IN"), false);
            grid.SetTextColumn(this.DataObject.GetFieldInfo("DATA_IN"), false);
            grid.SetNumberColumn(this.DataObject.GetFieldInfo("PR_KEY_OUT"), 0);
            grid.SetTextColumn(this.DataObject.GetFieldInfo("PBAN_OUT"), true);
            grid.SetTextColumn(this.DataObject.GetFieldInfo("MNGUI_OUT"), false);
            grid.SetTextColumn(this.DataObject.GetFieldInfo("CREATED_DATE_OUT"), false);
            grid.SetTextColumn(this.DataObject.GetFieldInfo("MODIFIED_DATE_OUT"), false);
            grid.SetTextColumn(this.DataObject.GetFieldInfo("MNNHAN_OUT"), false);
            grid.SetTextColumn(this.DataObject.GetFieldInfo("MLTDIEP_OUT"), false);
            grid.SetTextColumn(this.DataObject.GetFieldInfo("TLTDIEP_OUT"), false);
            grid.SetTextColumn(this.DataObject.GetFieldInfo("MTDIEP_OUT"), false);
            grid.SetTextColumn(this.DataObject.GetFieldInfo("MTDTCHIEU_OUT"), false);
            grid.SetTextColumn(this.DataObject.GetFieldInfo("DATA_OUT"), false);
            grid.SetTextColumn(this.DataObject.GetFieldInfo("MST"), false);
            grid.SetTextColumn(this.DataObject.GetFieldInfo("ORGANIZATION_ID"), false);
            grid.SetTextColumn(this.DataObject.GetFieldInfo("MLTDIEP999"), false);
            grid.SetTextColumn(this.DataObject.GetFieldInfo("MTDIEP999"), false);
            grid.SetTextColumn(this.DataObject.GetFieldInfo("MTDTCHIEU999"), false);
            grid.SetTextColumn(this.DataObject.GetFieldInfo("DATA999"), false);
            grid.SetTextColumn(this.DataObject.GetFieldInfo("PR_KEY_REFERENCE"), true);
            grid.SetTextColumn(this.DataObject.GetFieldInfo("PRINTS_ID"), true);
            grid.SetTextColumn(this.DataObject.GetFieldInfo("VAT_TRAN_NO"), true);
            grid.SetTextColumn(this.DataObject.GetFieldInfo("MLOI"), false);

            grid.SetButton(this.DataObject.GetFieldInfo("VIEW_RESPONSE"), "Xem phản hồi");
            grid.SetButton(this.DataObject.GetFieldInfo("VIEW_XML"), "Xem XML");
            
            grid.BindData();
            // The handler is attached after binding; the button columns respond only because
            // LayoutGrid makes them editable.
            grid.ButtonClick += new ButtonClickEventHandler(grid_ButtonClick);
        }
        /// <summary>
        /// Dispatches on the clicked button column and works on the focused row. Failures anywhere
        /// in the handler go to the exception manager instead of escaping to the grid.
        /// </summary>
        private void grid_ButtonClick(object sender, ButtonClickEventArgs e)
        {
            try
            {
                DataRow drow = grid.ViewGrid.GetDataRow(grid.ViewGrid.FocusedRowHandle);
                // VIEW_XML opens the raw viewer with the inbound, outbound and DATA999 text, the
                // same view ShowFormEditor gives.
                if (e.Col.Name == "VIEW_XML") {
                    string data_out = drow["DATA_OUT"].ToString();
                    string data_new_in = drow["DATA_IN"].ToString();
                    string data999= drow["DATA999"].ToString();
                    
					new FrmShow_Log_Value(this.GARRERIAMain, data_new_in, data_out, data999).ShowDialog();
				} else
				if(drow != null && drow["DATA_OUT"] != DBNull.Value && drow["DATA_OUT"].ToString().Trim() != string.Empty) {
                    string data_out = drow["DATA_OUT"].ToString();
                    // All four working files share the temp folder and the row's PR_KEY_OUT as
                    // their base name, so viewing the same row twice reuses the same paths. For
                    // example, key 57 gives 57.XSL, 57.xml, 57.html and 57.Pdf.
                    string file_temp = System.IO.Path.GetTempPath();
                    string source_xml_char = file_temp + drow["PR_KEY_OUT"].ToString() + ".XSL";
                    string new_file_xml = file_temp + drow["PR_KEY_OUT"].ToString() + ".xml";
                    string new_file_html = file_temp + drow["PR_KEY_OUT"].ToString() + ".html";
                    string new_file_path_pdf = file_temp + drow["PR_KEY_OUT"].ToString() + ".Pdf";
                    //xóa file cũ 
                    if (Functions.FileExists(source_xml_char))
                    {

                        // Leftover copies from an earlier view are removed, so a missing template
                        // cannot leave an older stylesheet in place and get rendered.
                        Functions.FileDelete(source_xml_char);

                    }

                    if (Functions.FileExists(new_file_xml))
                    {

                        Functions.FileDelete(new_file_xml);

                    }

                    if (Functions.FileExists(new_file_html))
                    {

                        Functions.FileDelete(new_file_html);

                    }
                    if (Functions.FileExists(new_file_path_pdf))
                    {

                        Functions.FileDelete(new_file_path_pdf);

                    }
                    // Stays true only when the pair of message types has a known template that
                    // exists under the Reports folder.
                    bool isview = true;
                    //Thêm file template XSL 
                    string mltdiep_out = drow["MLTDIEP_OUT"].ToString();
                    string mltdiep_in = drow["MLTDIEP_IN"].ToString();
                    // The template is chosen by the outbound and inbound MLTDIEP values together.
                    // For example, out "204" with in "400" copies Reports\204-400.xsl, while out
                    // "204" with any other inbound value falls through to the final else.
                    if(mltdiep_out == "102" && mltdiep_in == "100")
                    {
                        if (Functions.FileExists(Functions.GetPathName() + "Reports\\102-100.xsl"))
                        {
                            Functions.FileCopy(Functions.GetPathName() + "Reports\\102-100.xsl", source_xml_char);
                        } else
                        {
                            isview = false;
                        }
                    }else if (mltdiep_out == "103" && mltdiep_in == "100")
                    {
                        if (Functions.FileExists(Functions.GetPathName() + "Reports\\103-100.xsl"))
                        {
                            Functions.FileCopy(Functions.GetPathName() + "Reports\\103-100.xsl", source_xml_char);
                        }
                        else
                        {
                            isview = false;
                        }
                    }else if (mltdiep_out == "204" && mltdiep_in == "203")
                    {
                        if (Functions.FileExists(Functions.GetPathName() + "Reports\\204-203.xsl"))
                        {
                            Functions.FileCopy(Functions.GetPathName() + "Reports\\204-203.xsl", source_xml_char);
                        }
                        else
                        {
                            isview = false;
                        }
                    }else if (mltdiep_out == "204" && mltdiep_in == "400")
                    {
                        if (Functions.FileExists(Functions.GetPathName() + "Reports\\204-400.xsl"))
                        {
                            Functions.FileCopy(Functions.GetPathName() + "Reports\\204-400.xsl", source_xml_char);
                        }
                        else
                        {
                            isview = false;
                        }
                    }else if (mltdiep_out == "301" && mltdiep_in == "300")
                    {
                        if (Functions.FileExists(Functions.GetPathName() + "Reports\\301-300.xsl"))
                        {
                            Functions.FileCopy(Functions.GetPathName() + "Reports\\301-300.xsl", source_xml_char);
                        }
                        else
                        {
                            isview = false;
                        }
                    }
                    else
                    {
                        // An unrecognised pair, or a missing template file, ends the click
                        // silently with no message and no page.
                        isview = false;
                    }

                    if (isview == true)
                    {
                        // The outbound XML is written as UTF-16 with a byte order mark.
                        // TransformXMLToHTML reads it back through File.ReadAllText, which detects
                        // that mark.
                        File.WriteAllText(new_file_xml, data_out, Encoding.Unicode);
                        //dẫn file Xsd
                        if (File.Exists(source_xml_char))
                        {	// Xử lý file xml thành text ------------------
                            // The browser dialog is modal, so the cleanup below runs only after
                            // the user closes it.
                            TransformXMLToHTML(new_file_xml, source_xml_char, new_file_html);
                            new FrmShowBrowser(this.GARRERIAMain, new_file_html).ShowDialog();
                            // Cleanup errors are swallowed, so a file still locked by the viewer
                            // does not raise an error after the page has already been shown.
                            try
                            {
                                if ( Functions.FileExists(new_file_xml))
                                {
                                   Functions.FileDelete(new_file_xml);
                                }
                                if ( Functions.FileExists(new_file_html))
                                {
                                   Functions.FileDelete(new_file_html);
                                }
                                if (Functions.FileExists(new_file_path_pdf))
                                {
                                    Functions.FileDelete(new_file_path_pdf);
                                }
                                if ( Functions.FileExists(source_xml_char))
                                {
                                   Functions.FileDelete(source_xml_char);
                                }
                            }
                            catch (Exception){ }
                        }
                    }
				}
            }
            catch (Exception ex)
            {
                GARRERIAMain.ExceptionManager.ProcessException(ex);
            }
        }

        /// <summary>
        /// Compiles the XSLT at xsltFile, applies it to the XML at xmlFile, and writes the result
        /// text to path. The whole transform output is buffered in memory before the file is
        /// written.
        /// </summary>
        public void TransformXMLToHTML(string xmlFile, string xsltFile, string path)
        {
            XslCompiledTransform objXslTransform = new XslCompiledTransform();

            // Load the XSLT file into the Load() method. 
            using (FileStream fs = File.OpenRead(xsltFile))
            using (System.Xml.XmlReader r = System.Xml.XmlReader.Create(fs))
            {
                // The stylesheet stream is only needed while loading, because XslCompiledTransform
                // keeps the compiled form.
                objXslTransform.Load(r);
            }

            // Collects the transform output as a string, so nothing is written to path if
            // Transform throws.
            StringWriter ss = new StringWriter();

            // Perform the XSLT transformation and write the output 
            // to the given file. 
            using (System.Xml.XmlReader r = System.Xml.XmlReader.Create(new MemoryStream(Encoding.UTF8.GetBytes(File.ReadAllText(xmlFile)))))
            {
                // The XML text is re-encoded to UTF-8 bytes before parsing. The parser therefore
                // sees one encoding however the source file was saved. A null argument list means
                // the stylesheet gets no external parameters.
                objXslTransform.Transform(r, null, ss);
            }

            File.WriteAllText(path, ss.ToString());
        }
        /// <summary>
        /// Runs after the base layout so its settings are not overwritten by it. The body is
        /// skipped when either button column is absent from the view.
        /// </summary>
        protected override void LayoutGrid()
        {
            base.LayoutGrid();
            if(this.grid.ViewGrid.Columns["VIEW_RESPONSE"] != null && this.grid.ViewGrid.Columns["VIEW_XML"] != null)
            {
                this.grid.ViewGrid.Columns["VIEW_RESPONSE"].VisibleIndex = 0;
                // VIEW_XML is moved to position 0 after VIEW_RESPONSE, so it ends up leftmost with
                // VIEW_RESPONSE right beside it.
                this.grid.ViewGrid.Columns["VIEW_XML"].VisibleIndex = 0;
                // The view must be editable for the button editors to activate. Every column is
                // then locked, and only the two button columns are reopened, so data cells stay
                // read-only.
                this.grid.ViewGrid.OptionsBehavior.Editable = true;
                foreach (DevExpress.XtraGrid.Columns.GridColumn col in this.grid.ViewGrid.Columns)
                {
                    col.OptionsColumn.AllowEdit = false;
                }
                this.grid.ViewGrid.Columns["VIEW_RESPONSE"].OptionsColumn.AllowEdit = true;
                this.grid.ViewGrid.Columns["VIEW_XML"].OptionsColumn.AllowEdit = true;
            }
        }
        /// <summary>
        /// Opening the editor, whether new or existing, never edits a record. It shows the focused
        /// row's three XML texts in the read-only viewer, and does nothing when no row is focused.
        /// </summary>
        public override void ShowFormEditor(bool flgnew)
        {
            DataRow drow = grid.ViewGrid.GetDataRow(grid.ViewGrid.FocusedRowHandle);
            if (drow != null)
            {
                string data_out = drow["DATA_OUT"].ToString();
                string data_new_in = drow["DATA_IN"].ToString();
                string data999 = drow["DATA999"].ToString();
                new FrmShow_Log_Value(this.GARRERIAMain, data_new_in, data_out, data999).ShowDialog();
            }
        }
        /// <summary>
        /// Replaces DataObject with a tracking view object. btnFilter_Click and
        /// cmdUpdateStatus_Click cast DataObject back to this type, so they depend on this
        /// override.
        /// </summary>
        public override void LoadData()
        {
            DataObject = new EInvoice_Tracking_In_View(this.GARRERIAMain, true);
        }
        public override void SetTextFooter()
        {
            string columnName = grid.CurrentColumnName.ToUpper();
            string columnValue = grid.CurrentCellValue.ToString();
            // The footer is always cleared, whatever column or cell is focused.
            grid.SetTextFooter(string.Empty);
        }
        /// <summary>
        /// Both dates must be set; if either picker is empty, the click returns without touching
        /// the current data. The flag and both dates are assigned before LoadData, so the reload
        /// uses the new range.
        /// </summary>
        private void btnFilter_Click(object sender, EventArgs e)
        {
            if (this.txtDay_Start.DateTime.EditValue == null || this.txtDay_End.DateTime.EditValue == null)
            {
                return;
            }
            ((EInvoice_Tracking_In_View)this.DataObject).DayStart = (DateTime)this.txtDay_Start.DateTime.EditValue;
            ((EInvoice_Tracking_In_View)this.DataObject).DayEnd = (DateTime)this.txtDay_End.DateTime.EditValue;
            ((EInvoice_Tracking_In_View)this.DataObject).IsError = this.chkError.CheckBox.Checked;
            ((EInvoice_Tracking_In_View)this.DataObject).LoadData();
        }

        /// <summary>
        /// Saves the focused row's DATA_IN text to a file the user picks, and does nothing if the
        /// dialog is cancelled. File.WriteAllText without an encoding writes UTF-8 with no byte
        /// order mark, unlike the UTF-16 temp file used for viewing.
        /// </summary>
        private void cmdGetXmlIn_Click(object sender, EventArgs e)
        {
            try
            {
                DataRow drow = grid.ViewGrid.GetDataRow(grid.ViewGrid.FocusedRowHandle);
                System.Windows.Forms.SaveFileDialog oDia = new System.Windows.Forms.SaveFileDialog();
                oDia.Filter = "Pdf files (*.xml)|*.xml|All files (*.*)|*.*";
                if (oDia.ShowDialog() == DialogResult.OK)
                {
                    try
                    {
                        System.IO.File.WriteAllText(oDia.FileName, drow["DATA_IN"].ToString());
                        GARRERIAMessageBox.ShowInfoMessage(GARRERIAMain.MsgManager.Localize("MSG_GET_XML_FILE_SUCESSFUL"));
                    }
                    catch (Exception ex)
                    {
                        // Write failures such as a locked or read-only target are reported here,
                        // and the success message is skipped.
                        GARRERIAMain.ExceptionManager.ProcessException(ex);
                    }
                }
            }
            catch (Exception ex)
            {
                GARRERIAMain.ExceptionManager.ProcessException(ex);
            }
        }

        /// <summary>
        /// Same flow as cmdGetXmlIn_Click, but it saves the DATA_OUT column.
        /// </summary>
        private void cmdGetXmlOut_Click(object sender, EventArgs e)
        {
            try
            {
                DataRow drow = grid.ViewGrid.GetDataRow(grid.ViewGrid.FocusedRowHandle);
                System.Windows.Forms.SaveFileDialog oDia = new System.Windows.Forms.SaveFileDialog();
                oDia.Filter = "Pdf files (*.xml)|*.xml|All files (*.*)|*.*";
                if (oDia.ShowDialog() == DialogResult.OK)
                {
                    try
                    {
                        System.IO.File.WriteAllText(oDia.FileName, drow["DATA_OUT"].ToString());
                        GARRERIAMessageBox.ShowInfoMessage(GARRERIAMain.MsgManager.Localize("MSG_GET_XML_FILE_SUCESSFUL"));
                    }
                    catch (Exception ex)
                    {
                        GARRERIAMain.ExceptionManager.ProcessException(ex);
                    }
                }
            }
            catch (Exception ex)
            {
                GARRERIAMain.ExceptionManager.ProcessException(ex);
            }
        }

        /// <summary>
        /// Same flow as cmdGetXmlIn_Click, but it saves the DATA999 column.
        /// </summary>
        private void garreriaButton1_Click(object sender, EventArgs e)
        {
            try
            {
                DataRow drow = grid.ViewGrid.GetDataRow(grid.ViewGrid.FocusedRowHandle);
                System.Windows.Forms.SaveFileDialog oDia = new System.Windows.Forms.SaveFileDialog();
                oDia.Filter = "Pdf files (*.xml)|*.xml|All files (*.*)|*.*";
                if (oDia.ShowDialog() == DialogResult.OK)
                {
                    try
                    {
                        System.IO.File.WriteAllText(oDia.FileName, drow["DATA999"].ToString());
                        GARRERIAMessageBox.ShowInfoMessage(GARRERIAMain.MsgManager.Localize("MSG_GET_XML_FILE_SUCESSFUL"));
                    }
                    catch (Exception ex)
                    {
                        GARRERIAMain.ExceptionManager.ProcessException(ex);
                    }
                }
            }
            catch (Exception ex)
            {
                GARRERIAMain.ExceptionManager.ProcessException(ex);
            }
        }

        /// <summary>
        /// Fetches every row that GetTableMTDiep returns for the focused row's PR_KEY_REFERENCE and
        /// passes each one to UpdateAutoStatus. An empty table means no updates, and no focused row
        /// means an immediate return.
        /// </summary>
        private void cmdUpdateStatus_Click(object sender, EventArgs e)
        {
			DataRow drow = grid.ViewGrid.GetDataRow(grid.ViewGrid.FocusedRowHandle);
			if (drow == null)
			{
				return;
			}
			DataTable table_mtdiep = ((EInvoice_Tracking_In_View)this.DataObject).GetTableMTDiep(GARRERIAMain, drow["PR_KEY_REFERENCE"].ToString());
			foreach(DataRow drow_mtdiep in table_mtdiep.Rows)
			{
                ((EInvoice_Tracking_In_View)this.DataObject).UpdateAutoStatus(GARRERIAMain, drow_mtdiep);
			}
		}

        /// <summary>
        /// The security check for REPORT_SENTCQT runs first. If it throws, the catch block reports
        /// the error before any folder or file name is created.
        /// </summary>
        private void cmdSentReport_Click(object sender, EventArgs e)
        {
            try
            {
                GARRERIAMain.SecurityManager.CheckSecurity(GARRERIAFunctionCollection.REPORT_SENTCQT, DataAction.ExecuteAction, string.Empty);

                string fileMand401 = string.Empty;
                string fileTotalInv = string.Empty;
                string fileTeamplate = string.Empty;

                // Each click works in a fresh GUID-named subfolder under the export temp folder,
                // so repeated sends never share files.
                string folderReport = PrintsExport.getForderTemp() + Guid.NewGuid().ToString();
                PrintsExport.CreateDirectory(folderReport);

                // Both file names get their own GUID followed by today's date in yyyy-MM-dd form.
                // They therefore differ even though they sit in the same folder and carry the same
                // date.
                fileMand401 = folderReport + "\\" + Guid.NewGuid().ToString() + "_" + System.DateTime.Today.ToString("yyyy-MM-dd") + ".xml";
                fileTotalInv = folderReport + "\\" + Guid.NewGuid().ToString() + "_" + System.DateTime.Today.ToString("yyyy-MM-dd") + ".xml";

                // The export call fills and sends both files from the given folder. The success
                // message appears only if it returns true.
                if (PrintsExport.ExportReportDS(this.GARRERIAMain, fileMand401, fileTotalInv, folderReport))
                {
                    GARRERIAMessageBox.ShowInfoMessage(GARRERIAMain.MsgManager.Localize("MSG_SENT_REPORT_SUCCESSFUL"));
                }
            }
            catch (Exception ex)
            {
                GARRERIAMain.ExceptionManager.ProcessException(ex);
            }
        }
    }
}
