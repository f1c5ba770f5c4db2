/*
 * Rebuilds the report layout after column sizes change. It resets the per-layout fields and adds
 * up the column widths. When there are enough columns, it moves and resizes the cells of one
 * detail-table row by column name. It then runs a fixed chain of group, summary, header and footer
 * layout steps before generating the document. A watermark is added only when the main object is
 * in DEMO mode.
 */
using DevExpress.XtraEditors;
using DevExpress.XtraPrinting;
using DevExpress.XtraPrinting.Control;
using DevExpress.XtraPrinting.Native;
using DevExpress.XtraReports.UI;
using GARRERIA.Base.Systems;
using GARRERIA.Tools;
using Support;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Drawing.Printing;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Windows.Forms;

namespace GARRERIA.ReportBase {
  public partial class GARRERIAReportViewer : GARRERIAReportViewerBase {
    /// <summary>
    /// Chooses between two base style builders using a boolean system variable. Both get the same
    /// database, header flag, one trimmed string and three trimmed upper-cased strings.
    /// </summary>
    private void ApplyReportStyle() {
      if ((bool)this.garreriaMain.SystemVars[StringPool.ReadPooledString(45444)]) {
        base.CreateStyleBase1(this.garreriaMain.DbMain, EmbeddedData.ReadInt(25500) != 0, this.report.ShowHeader0(), this.garreriaMain.SystemVars[StringPool.ReadPooledString(45489)].ToString().Trim(), this.garreriaMain.SystemVars[StringPool.ReadPooledString(45516)].ToString().Trim().ToUpper(), this.garreriaMain.SystemVars[StringPool.ReadPooledString(45541)].ToString().Trim().ToUpper(), this.garreriaMain.SystemVars[StringPool.ReadPooledString(45572)].ToString().Trim().ToUpper(), StringPool.ReadPooledString(45589));
      } else {
        base.CreateStyleBase(this.garreriaMain.DbMain, EmbeddedData.ReadInt(25504) != 0, this.report.ShowHeader0(), this.garreriaMain.SystemVars[StringPool.ReadPooledString(45489)].ToString().Trim(), this.garreriaMain.SystemVars[StringPool.ReadPooledString(45516)].ToString().Trim().ToUpper(), this.garreriaMain.SystemVars[StringPool.ReadPooledString(45541)].ToString().Trim().ToUpper(), this.garreriaMain.SystemVars[StringPool.ReadPooledString(45572)].ToString().Trim().ToUpper(), StringPool.ReadPooledString(45589));
      }
    }

    public override void RefreshContent(ColumnsSizeChangeEventArgs e) {
      // Every width, format and count field is reset first, so values from an earlier call cannot
      // leak into this layout.
      this.contentWidth = EmbeddedData.ReadInt(25508);
      this.firstSetting = EmbeddedData.ReadInt(25512);
      this.formatIndex1 = EmbeddedData.ReadInt(25516);
      this.formatIndex2 = EmbeddedData.ReadInt(25520);
      this.formatIndex3 = EmbeddedData.ReadInt(25524);
      this.fifthSetting = EmbeddedData.ReadInt(25528);
      this.formatIndex5 = EmbeddedData.ReadInt(25532);
      this.cacheMap.Clear();
      this.recordCount = EmbeddedData.ReadInt(25536);
      this.placeholderValue = ObjectCache.Value;
      this.dataSource = ObjectCache.Value;
      // contentWidth starts from its reset value and grows by each column's width.
      IEnumerator<ColumnsSizeInfo> columnEnumerator = e.Columns.GetEnumerator();
      try {
        while (columnEnumerator.MoveNext()) {
          ColumnsSizeInfo current = columnEnumerator.Current;
          this.contentWidth += current.Width;
        }
      } finally {
        if (columnEnumerator != null)
          columnEnumerator.Dispose();
      }
      // The cells are repositioned only when the column count is above a stored threshold.
      if (e.Columns.Count > EmbeddedData.ReadInt(25540)) {
        XRTable mainTable = XRTableSafeCaster.AsXRTable(this.detailBand.Controls[EmbeddedData.ReadInt(25544)]);
        XRTableRow row = mainTable.Rows[EmbeddedData.ReadInt(25548)];
        // BeginInit and SuspendLayout batch the cell changes until the matching EndInit and
        // ResumeLayout calls below.
        mainTable.BeginInit();
        row.SuspendLayout();
        int cellLeft = EmbeddedData.ReadInt(25552);
        columnEnumerator = e.Columns.GetEnumerator();
        try {
          // Cells are packed left to right by a running offset that is also written back to each
          // column. For example, widths 50 and 80 from a start of 10 give lefts of 10 and 60 and
          // end the offset at 140.
          while (columnEnumerator.MoveNext()) {
            ColumnsSizeInfo current = columnEnumerator.Current;
            // The column whose upper-cased name matches a pooled string also sets the report's
            // Order_Width.
            if (current.Name.ToUpper() == StringPool.ReadPooledString(45602))
              this.report.Order_Width = current.Width;
            current.Left = XRTableCellCaster.Cast(row.Cells[current.Name]).Left = cellLeft;
            XRTableCellCaster.Cast(row.Cells[current.Name]).Width = current.Width;
            cellLeft += current.Width;
          }
        } finally {
          if (columnEnumerator != null)
            columnEnumerator.Dispose();
        }
        // Table and row take the final offset as width, so they span every placed cell.
        mainTable.Width = cellLeft;
        row.Width = cellLeft;
        row.ResumeLayout();
        mainTable.EndInit();
      }
      // These steps run after the cell widths are settled, and the document is generated from
      // their combined result.
      this.ProcessGroupFields();
      this.MergeGroupLevels();
      this.UpdateSummaryLayout();
      this.ApplyTertiaryCustomFields();
      this.FitHeaderWidths();
      this.LayoutPrintDateFooter();
      this.LayoutFooterCells();
      this.AlignPageNumberControls();
      this.LayoutReportHeader();
      this.ApplyPrimaryCustomFields();
      this.CreateDocument(EmbeddedData.ReadInt(25556) != 0);
      if (!this.report.GARRERIAMain.DEMO)
        return;
      this.PrintingSystem.Watermark.Text = StringPool.ReadPooledString(45625);
    }
  }
}
