using Support;

namespace GARRERIA.ReportBase
{
    public partial class GARRERIAReportViewer : GARRERIA.Tools.GARRERIAReportViewerBase
    {
        private void BuildReportLayout()
        {
            this.detailBand = new DevExpress.XtraReports.UI.DetailBand();
            this.summaryTable = new DevExpress.XtraReports.UI.XRTable();
            this.headerRow = new DevExpress.XtraReports.UI.XRTableRow();
            this.pageHeaderBand = new DevExpress.XtraReports.UI.PageHeaderBand();
            this.tableOne = new DevExpress.XtraReports.UI.XRTable();
            this.detailRow = new DevExpress.XtraReports.UI.XRTableRow();
            this.footerRow = new DevExpress.XtraReports.UI.XRTableRow();
            this.pageFooterBand = new DevExpress.XtraReports.UI.PageFooterBand();
            this.reportHeaderBand = new DevExpress.XtraReports.UI.ReportHeaderBand();
            this.GroupHeader4 = new DevExpress.XtraReports.UI.GroupHeaderBand();
            this.Level4Table = new DevExpress.XtraReports.UI.XRTable();
            this.GroupRow4 = new DevExpress.XtraReports.UI.XRTableRow();
            this.GroupHeader3 = new DevExpress.XtraReports.UI.GroupHeaderBand();
            this.Level3Table = new DevExpress.XtraReports.UI.XRTable();
            this.GroupRow3 = new DevExpress.XtraReports.UI.XRTableRow();
            this.GroupHeader2 = new DevExpress.XtraReports.UI.GroupHeaderBand();
            this.Level2Table = new DevExpress.XtraReports.UI.XRTable();
            this.GroupRow2 = new DevExpress.XtraReports.UI.XRTableRow();
            this.GroupHeader1 = new DevExpress.XtraReports.UI.GroupHeaderBand();
            this.Level1Table = new DevExpress.XtraReports.UI.XRTable();
            this.GroupRow1 = new DevExpress.XtraReports.UI.XRTableRow();
            this.GroupHeader0 = new DevExpress.XtraReports.UI.GroupHeaderBand();
            this.Level0Table = new DevExpress.XtraReports.UI.XRTable();
            this.GroupRow0 = new DevExpress.XtraReports.UI.XRTableRow();
            this.reportFooterBand = new DevExpress.XtraReports.UI.ReportFooterBand();
            this.secondDataTable = new DevExpress.XtraReports.UI.XRTable();
            this.SummaryRow = new DevExpress.XtraReports.UI.XRTableRow();
            this.groupHeaderBand = new DevExpress.XtraReports.UI.GroupHeaderBand();
            ((System.ComponentModel.ISupportInitialize)(this.summaryTable)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tableOne)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.Level4Table)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.Level3Table)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.Level2Table)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.Level1Table)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.Level0Table)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.secondDataTable)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this)).BeginInit();
            // 
            // detailBand
            // 
            DevExpress.XtraReports.UI.XRControl[] detailBandControls = XRControlArrayFactory.CreateArray(EmbeddedData.ReadInt(24848));
            detailBandControls[EmbeddedData.ReadInt(24852)] = this.summaryTable;
            this.detailBand.Controls.AddRange(detailBandControls);
            this.detailBand.HeightF = EmbeddedData.ReadInt(24856);
            this.detailBand.Name = StringPool.ReadPooledString(28855);
            // 
            // summaryTable
            // 
            this.summaryTable.LocationF = new System.Drawing.PointF(EmbeddedData.ReadInt(24860), EmbeddedData.ReadInt(24864));
            this.summaryTable.Name = StringPool.ReadPooledString(44562);
            DevExpress.XtraReports.UI.XRTableRow[] summaryTableRows = XRTableRowArrayFactory.CreateArray(EmbeddedData.ReadInt(24868));
            summaryTableRows[EmbeddedData.ReadInt(24872)] = this.headerRow;
            this.summaryTable.Rows.AddRange(summaryTableRows);
            this.summaryTable.SizeF = new System.Drawing.SizeF(EmbeddedData.ReadInt(24876), EmbeddedData.ReadInt(24880));
            this.summaryTable.BeforePrint += new System.Drawing.Printing.PrintEventHandler(this.ApplyRowStyle);
            // 
            // headerRow
            // 
            this.headerRow.Name = StringPool.ReadPooledString(44581);
            this.headerRow.SizeF = new System.Drawing.SizeF(EmbeddedData.ReadInt(24884), EmbeddedData.ReadInt(24888));
            // 
            // pageHeaderBand
            // 
            DevExpress.XtraReports.UI.XRControl[] pageHeaderControls = XRControlArrayFactory.CreateArray(EmbeddedData.ReadInt(24892));
            pageHeaderControls[EmbeddedData.ReadInt(24896)] = this.tableOne;
            this.pageHeaderBand.Controls.AddRange(pageHeaderControls);
            this.pageHeaderBand.HeightF = EmbeddedData.ReadInt(24900);
            this.pageHeaderBand.Name = StringPool.ReadPooledString(44600);
            // 
            // tableOne
            // 
            this.tableOne.LocationF = new System.Drawing.PointF(EmbeddedData.ReadInt(24904), EmbeddedData.ReadInt(24908));
            this.tableOne.Name = StringPool.ReadPooledString(44621);
            if (this.report.Show_Lke_Extra)
            {
                DevExpress.XtraReports.UI.XRTableRow[] tableOneRows = XRTableRowArrayFactory.CreateArray(EmbeddedData.ReadInt(24912));
                tableOneRows[EmbeddedData.ReadInt(24916)] = this.detailRow;
                tableOneRows[EmbeddedData.ReadInt(24920)] = this.footerRow;
                this.tableOne.Rows.AddRange(tableOneRows);
            }
            else
            {
                DevExpress.XtraReports.UI.XRTableRow[] tableOneRows = XRTableRowArrayFactory.CreateArray(EmbeddedData.ReadInt(24924));
                tableOneRows[EmbeddedData.ReadInt(24928)] = this.detailRow;
                this.tableOne.Rows.AddRange(tableOneRows);
            }
            this.tableOne.SizeF = new System.Drawing.SizeF(EmbeddedData.ReadInt(24932), EmbeddedData.ReadInt(24936));
            // 
            // detailRow
            // 
            this.detailRow.Name = StringPool.ReadPooledString(44640);
            this.detailRow.SizeF = new System.Drawing.SizeF(EmbeddedData.ReadInt(24940), EmbeddedData.ReadInt(24944));
            // 
            // footerRow
            // 
            this.footerRow.Name = StringPool.ReadPooledString(44659);
            this.footerRow.SizeF = new System.Drawing.SizeF(EmbeddedData.ReadInt(24948), EmbeddedData.ReadInt(24952));
            // 
            // pageFooterBand
            // 
            this.pageFooterBand.HeightF = EmbeddedData.ReadInt(24956);
            this.pageFooterBand.Name = StringPool.ReadPooledString(44680);
            // 
            // reportHeaderBand
            // 
            this.reportHeaderBand.HeightF = EmbeddedData.ReadInt(24960);
            this.reportHeaderBand.Name = StringPool.ReadPooledString(1500);
            // 
            // GroupHeader4
            // 
            DevExpress.XtraReports.UI.XRControl[] groupHeader4Controls = XRControlArrayFactory.CreateArray(EmbeddedData.ReadInt(24964));
            groupHeader4Controls[EmbeddedData.ReadInt(24968)] = this.Level4Table;
            this.GroupHeader4.Controls.AddRange(groupHeader4Controls);
            this.GroupHeader4.HeightF = EmbeddedData.ReadInt(24972);
            this.GroupHeader4.Level = EmbeddedData.ReadInt(24976);
            this.GroupHeader4.Name = StringPool.ReadPooledString(44701);
            // 
            // Level4Table
            // 
            this.Level4Table.LocationF = new System.Drawing.PointF(EmbeddedData.ReadInt(24980), EmbeddedData.ReadInt(24984));
            this.Level4Table.Name = StringPool.ReadPooledString(44726);
            DevExpress.XtraReports.UI.XRTableRow[] level4TableRows = XRTableRowArrayFactory.CreateArray(EmbeddedData.ReadInt(24988));
            level4TableRows[EmbeddedData.ReadInt(24992)] = this.GroupRow4;
            this.Level4Table.Rows.AddRange(level4TableRows);
            this.Level4Table.SizeF = new System.Drawing.SizeF(EmbeddedData.ReadInt(24996), EmbeddedData.ReadInt(25000));
            // 
            // GroupRow4
            // 
            this.GroupRow4.Name = StringPool.ReadPooledString(44745);
            this.GroupRow4.SizeF = new System.Drawing.SizeF(EmbeddedData.ReadInt(25004), EmbeddedData.ReadInt(25008));
            // 
            // GroupHeader3
            // 
            DevExpress.XtraReports.UI.XRControl[] groupHeader3Controls = XRControlArrayFactory.CreateArray(EmbeddedData.ReadInt(25012));
            groupHeader3Controls[EmbeddedData.ReadInt(25016)] = this.Level3Table;
            this.GroupHeader3.Controls.AddRange(groupHeader3Controls);
            this.GroupHeader3.HeightF = EmbeddedData.ReadInt(25020);
            this.GroupHeader3.Level = EmbeddedData.ReadInt(25024);
            this.GroupHeader3.Name = StringPool.ReadPooledString(44764);
            // 
            // Level3Table
            // 
            this.Level3Table.LocationF = new System.Drawing.PointF(EmbeddedData.ReadInt(25028), EmbeddedData.ReadInt(25032));
            this.Level3Table.Name = StringPool.ReadPooledString(44789);
            DevExpress.XtraReports.UI.XRTableRow[] level3TableRows = XRTableRowArrayFactory.CreateArray(EmbeddedData.ReadInt(25036));
            level3TableRows[EmbeddedData.ReadInt(25040)] = this.GroupRow3;
            this.Level3Table.Rows.AddRange(level3TableRows);
            this.Level3Table.SizeF = new System.Drawing.SizeF(EmbeddedData.ReadInt(25044), EmbeddedData.ReadInt(25048));
            // 
            // GroupRow3
            // 
            this.GroupRow3.Name = StringPool.ReadPooledString(44808);
            this.GroupRow3.SizeF = new System.Drawing.SizeF(EmbeddedData.ReadInt(25052), EmbeddedData.ReadInt(25056));
            // 
            // GroupHeader2
            // 
            DevExpress.XtraReports.UI.XRControl[] groupHeader2Controls = XRControlArrayFactory.CreateArray(EmbeddedData.ReadInt(25060));
            groupHeader2Controls[EmbeddedData.ReadInt(25064)] = this.Level2Table;
            this.GroupHeader2.Controls.AddRange(groupHeader2Controls);
            this.GroupHeader2.HeightF = EmbeddedData.ReadInt(25068);
            this.GroupHeader2.Level = EmbeddedData.ReadInt(25072);
            this.GroupHeader2.Name = StringPool.ReadPooledString(44827);
            // 
            // Level2Table
            // 
            this.Level2Table.LocationF = new System.Drawing.PointF(EmbeddedData.ReadInt(25076), EmbeddedData.ReadInt(25080));
            this.Level2Table.Name = StringPool.ReadPooledString(44852);
            DevExpress.XtraReports.UI.XRTableRow[] level2TableRows = XRTableRowArrayFactory.CreateArray(EmbeddedData.ReadInt(25084));
            level2TableRows[EmbeddedData.ReadInt(25088)] = this.GroupRow2;
            this.Level2Table.Rows.AddRange(level2TableRows);
            this.Level2Table.SizeF = new System.Drawing.SizeF(EmbeddedData.ReadInt(25092), EmbeddedData.ReadInt(25096));
            // 
            // GroupRow2
            // 
            this.GroupRow2.Name = StringPool.ReadPooledString(44871);
            this.GroupRow2.SizeF = new System.Drawing.SizeF(EmbeddedData.ReadInt(25100), EmbeddedData.ReadInt(25104));
            // 
            // GroupHeader1
            // 
            DevExpress.XtraReports.UI.XRControl[] groupHeader1Controls = XRControlArrayFactory.CreateArray(EmbeddedData.ReadInt(25108));
            groupHeader1Controls[EmbeddedData.ReadInt(25112)] = this.Level1Table;
            this.GroupHeader1.Controls.AddRange(groupHeader1Controls);
            this.GroupHeader1.HeightF = EmbeddedData.ReadInt(25116);
            this.GroupHeader1.Level = EmbeddedData.ReadInt(25120);
            this.GroupHeader1.Name = StringPool.ReadPooledString(44890);
            // 
            // Level1Table
            // 
            this.Level1Table.LocationF = new System.Drawing.PointF(EmbeddedData.ReadInt(25124), EmbeddedData.ReadInt(25128));
            this.Level1Table.Name = StringPool.ReadPooledString(44915);
            DevExpress.XtraReports.UI.XRTableRow[] level1TableRows = XRTableRowArrayFactory.CreateArray(EmbeddedData.ReadInt(25132));
            level1TableRows[EmbeddedData.ReadInt(25136)] = this.GroupRow1;
            this.Level1Table.Rows.AddRange(level1TableRows);
            this.Level1Table.SizeF = new System.Drawing.SizeF(EmbeddedData.ReadInt(25140), EmbeddedData.ReadInt(25144));
            // 
            // GroupRow1
            // 
            this.GroupRow1.Name = StringPool.ReadPooledString(44934);
            this.GroupRow1.SizeF = new System.Drawing.SizeF(EmbeddedData.ReadInt(25148), EmbeddedData.ReadInt(25152));
            // 
            // GroupHeader0
            // 
            DevExpress.XtraReports.UI.XRControl[] groupHeader0Controls = XRControlArrayFactory.CreateArray(EmbeddedData.ReadInt(25156));
            groupHeader0Controls[EmbeddedData.ReadInt(25160)] = this.Level0Table;
            this.GroupHeader0.Controls.AddRange(groupHeader0Controls);
            this.GroupHeader0.HeightF = EmbeddedData.ReadInt(25164);
            this.GroupHeader0.Level = EmbeddedData.ReadInt(25168);
            this.GroupHeader0.Name = StringPool.ReadPooledString(44953);
            // 
            // Level0Table
            // 
            this.Level0Table.LocationF = new System.Drawing.PointF(EmbeddedData.ReadInt(25172), EmbeddedData.ReadInt(25176));
            this.Level0Table.Name = StringPool.ReadPooledString(44978);
            DevExpress.XtraReports.UI.XRTableRow[] level0TableRows = XRTableRowArrayFactory.CreateArray(EmbeddedData.ReadInt(25180));
            level0TableRows[EmbeddedData.ReadInt(25184)] = this.GroupRow0;
            this.Level0Table.Rows.AddRange(level0TableRows);
            this.Level0Table.SizeF = new System.Drawing.SizeF(EmbeddedData.ReadInt(25188), EmbeddedData.ReadInt(25192));
            // 
            // GroupRow0
            // 
            this.GroupRow0.Name = StringPool.ReadPooledString(44997);
            this.GroupRow0.SizeF = new System.Drawing.SizeF(EmbeddedData.ReadInt(25196), EmbeddedData.ReadInt(25200));
            // 
            // reportFooterBand
            // 
            DevExpress.XtraReports.UI.XRControl[] reportFooterControls = XRControlArrayFactory.CreateArray(EmbeddedData.ReadInt(25204));
            reportFooterControls[EmbeddedData.ReadInt(25208)] = this.secondDataTable;
            this.reportFooterBand.Controls.AddRange(reportFooterControls);
            this.reportFooterBand.Name = StringPool.ReadPooledString(45016);
            this.reportFooterBand.HeightF = EmbeddedData.ReadInt(25212);
            // 
            // secondDataTable
            // 
            this.secondDataTable.LocationF = new System.Drawing.PointF(EmbeddedData.ReadInt(25216), EmbeddedData.ReadInt(25220));
            this.secondDataTable.Name = StringPool.ReadPooledString(45041);
            DevExpress.XtraReports.UI.XRTableRow[] secondDataTableRows = XRTableRowArrayFactory.CreateArray(EmbeddedData.ReadInt(25224));
            secondDataTableRows[EmbeddedData.ReadInt(25228)] = this.SummaryRow;
            this.secondDataTable.Rows.AddRange(secondDataTableRows);
            this.secondDataTable.SizeF = new System.Drawing.SizeF(EmbeddedData.ReadInt(25232), EmbeddedData.ReadInt(25236));
            // 
            // SummaryRow
            // 
            this.SummaryRow.Name = StringPool.ReadPooledString(45060);
            this.SummaryRow.SizeF = new System.Drawing.SizeF(EmbeddedData.ReadInt(25240), EmbeddedData.ReadInt(25244));
            // 
            // groupHeaderBand
            // 
            this.groupHeaderBand.Name = StringPool.ReadPooledString(45079);
            // 
            // GARRERIAReportViewer
            // 
            DevExpress.XtraReports.UI.Band[] reportBands = BandArrayFactory.CreateArray(EmbeddedData.ReadInt(25248));
            reportBands[EmbeddedData.ReadInt(25252)] = this.detailBand;
            reportBands[EmbeddedData.ReadInt(25256)] = this.pageHeaderBand;
            reportBands[EmbeddedData.ReadInt(25260)] = this.pageFooterBand;
            reportBands[EmbeddedData.ReadInt(25264)] = this.reportHeaderBand;
            reportBands[EmbeddedData.ReadInt(25268)] = this.groupHeaderBand;
            reportBands[EmbeddedData.ReadInt(25272)] = this.GroupHeader4;
            reportBands[EmbeddedData.ReadInt(25276)] = this.GroupHeader3;
            reportBands[EmbeddedData.ReadInt(25280)] = this.GroupHeader2;
            reportBands[EmbeddedData.ReadInt(25284)] = this.GroupHeader1;
            reportBands[EmbeddedData.ReadInt(25288)] = this.GroupHeader0;
            reportBands[EmbeddedData.ReadInt(25292)] = this.reportFooterBand;
            this.Bands.AddRange(reportBands);
            ((System.ComponentModel.ISupportInitialize)(this.summaryTable)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tableOne)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Level4Table)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Level3Table)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Level2Table)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Level1Table)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Level0Table)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.secondDataTable)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this)).EndInit();
        }
    }
}
