/*
 * Prints an XtraReport directly to a named printer, with no form shown. Each constructor stores
 * the main application object, the report and the printer name, then calls init before running
 * printing-system commands whose values are read from embedded data. The StartPrint handler
 * attached in init writes the stored printer name onto each outgoing print document. The
 * copy-count constructors run one command per loop pass. When the EnableWaterMarkCopy system
 * variable is true, each pass first labels the watermark with that pass's copy number.
 */
using CastHelpers;
using DevExpress.XtraPrinting;
using DevExpress.XtraPrinting.Drawing;
using DevExpress.XtraReports.UI;
using GARRERIA.Base.Systems;

namespace GARRERIA.Base.Forms {
    /// <summary>
    /// Form Tran Print Direct
    /// </summary>
    public class FrmTranPrintDirect {
        XtraReport mrptParent;
        GARRERIAMain mmain;
        string mprintname = string.Empty;

        /// <summary>
        /// Runs a single command after the document is built, with no copy loop or watermark.
        /// </summary>
        public FrmTranPrintDirect(GARRERIAMain ftsmain, XtraReport rpt, string printname) {
            mmain = ftsmain;
            mrptParent = rpt;
            mprintname = printname;
            init();
            mrptParent.PrintingSystem.ExecCommand((PrintingSystemCommand)EmbeddedDataReader.ReadInt32(97188));
        }

        public FrmTranPrintDirect(GARRERIAMain ftsmain, XtraReport rpt, string printname, int copies) {
            mmain = ftsmain;
            mrptParent = rpt;
            mprintname = printname;
            init();
            // Loop start, step and the copy threshold come from embedded data, so the number of
            // passes depends on those values as well as on copies.
            for(int i = EmbeddedDataReader.ReadInt32(97192); i <= copies; i += EmbeddedDataReader.ReadInt32(97208)) {
                if(copies > EmbeddedDataReader.ReadInt32(97196)) {
                    if(System.Convert.ToBoolean(mmain.SystemVars.GetSystemVar("EnableWaterMarkCopy"))) {
                        // The watermark is rewritten on every pass, so each printed copy carries
                        // its own number on page 1 only.
                        mrptParent.PrintingSystem.Watermark.Text = string.Format("Copy {0}", i);
                        mrptParent.PrintingSystem.Watermark.PageRange = "1";
                        ((PageWatermark)mrptParent.PrintingSystem.Watermark).TextTransparency = EmbeddedDataReader.ReadInt32(97200);
                    }
                }
                mrptParent.PrintingSystem.ExecCommand((PrintingSystemCommand)EmbeddedDataReader.ReadInt32(97204));
            }
        }

        /// <summary>
        /// Repeats the copy-count constructor's flow step for step.
        /// </summary>
        public FrmTranPrintDirect(GARRERIAMain ftsmain, XtraReport rpt, string printname, int copies, string direct) {
            mmain = ftsmain;
            mrptParent = rpt;
            mprintname = printname;
            init();
            for(int i = EmbeddedDataReader.ReadInt32(97212); i <= copies; i += EmbeddedDataReader.ReadInt32(97228)) {
                if(copies > EmbeddedDataReader.ReadInt32(97216)) {
                    if(System.Convert.ToBoolean(mmain.SystemVars.GetSystemVar("EnableWaterMarkCopy"))) {
                        mrptParent.PrintingSystem.Watermark.Text = string.Format("Copy {0}", i);
                        mrptParent.PrintingSystem.Watermark.PageRange = "1";
                        ((PageWatermark)mrptParent.PrintingSystem.Watermark).TextTransparency = EmbeddedDataReader.ReadInt32(97220);
                    }
                }
                mrptParent.PrintingSystem.ExecCommand((PrintingSystemCommand)EmbeddedDataReader.ReadInt32(97224));
            }
        }

        /// <summary>
        /// Must run before any command, because the handler has to be attached and the document
        /// created before anything is printed.
        /// </summary>
        void init() {
            mrptParent.PrintingSystem.ShowMarginsWarning = EmbeddedDataReader.ReadInt32(97184) != 0;
            mrptParent.PrintingSystem.StartPrint += new PrintDocumentEventHandler(PrintControl_StartPrint);
            mrptParent.CreateDocument();
        }

        /// <summary>
        /// Failures while assigning the printer name go to the application's exception manager
        /// instead of leaving the event handler.
        /// </summary>
        void PrintControl_StartPrint(object sender, PrintDocumentEventArgs e) {
            try {
                e.PrintDocument.PrinterSettings.PrinterName = mprintname;
            } catch(System.Exception ex) {
                mmain.ExceptionManager.ProcessException(ex);
            }
        }
    }
}
