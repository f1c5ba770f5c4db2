using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraReports.UI;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Controls;
using GARRERIA.Base.Forms;

namespace GARRERIA.Base.Systems
{
    /// <summary>
    /// How a report output is laid out: plain text rows or drawn boxes.
    /// </summary>
    public enum ReportView
    {
        Text,
        Draw
    }

    /// <summary>
    /// The toolbar of a report output window. Each command raises ItemClick with its name (fist,
    /// Previous, Next, Last, print, export, zoom, find, refresh, Save, exit, the layout dialogs
    /// and Config); a part chosen from the part menu raises it with the part number. The view
    /// combo raises ViewChanged.
    /// </summary>
    public class ReportToolbar : UserControl
    {
        private ToolStrip strip;
        private ToolStripDropDownButton btnExport;
        private ToolStripDropDownButton btnZoom;
        private ToolStripDropDownButton btnPart;
        private ToolStripComboBox comboView;
        private List<ItemCombobox> viewItems = new List<ItemCombobox>();

        public event GARRERIA.Base.Controls.ItemClickEventHandler ItemClick;
        public event ComboChangedEventHandler ViewChanged;

        public ReportToolbar()
        {
            strip = new ToolStrip();
            strip.Dock = DockStyle.Fill;
            strip.GripStyle = ToolStripGripStyle.Hidden;
            AddButton(strip.Items, "fist", "|<");
            AddButton(strip.Items, "Previous", "<");
            AddButton(strip.Items, "Next", ">");
            AddButton(strip.Items, "Last", ">|");
            AddButton(strip.Items, "print", "Print");
            btnExport = new ToolStripDropDownButton("Export");
            AddButton(btnExport.DropDownItems, "ExportText", "Text");
            AddButton(btnExport.DropDownItems, "ExportExcel 2010", "Excel 2010");
            AddButton(btnExport.DropDownItems, "ExportExcel 2003", "Excel 2003");
            AddButton(btnExport.DropDownItems, "ExportExcelNew", "Excel");
            AddButton(btnExport.DropDownItems, "ExportExcel2003", "Excel template");
            strip.Items.Add(btnExport);
            btnZoom = new ToolStripDropDownButton("Zoom");
            AddButton(btnZoom.DropDownItems, "zoomin", "Whole page");
            AddButton(btnZoom.DropDownItems, "zoomout", "Page width");
            AddButton(btnZoom.DropDownItems, "zoom", "100%");
            AddButton(btnZoom.DropDownItems, "zoom200", "200%");
            AddButton(btnZoom.DropDownItems, "zoom300", "300%");
            strip.Items.Add(btnZoom);
            AddButton(strip.Items, "find", "Find");
            AddButton(strip.Items, "refresh", "Refresh");
            AddButton(strip.Items, "Save", "Save");
            AddButton(strip.Items, "Sort", "Sort");
            AddButton(strip.Items, "Title", "Title");
            AddButton(strip.Items, "Group", "Group");
            AddButton(strip.Items, "Font", "Font");
            AddButton(strip.Items, "Page", "Page");
            AddButton(strip.Items, "Column", "Columns");
            AddButton(strip.Items, "Filter", "Filter");
            AddButton(strip.Items, "Config", "Config");
            btnPart = new ToolStripDropDownButton("Part");
            strip.Items.Add(btnPart);
            comboView = new ToolStripComboBox();
            comboView.DropDownStyle = ComboBoxStyle.DropDownList;
            comboView.SelectedIndexChanged += new EventHandler(comboView_SelectedIndexChanged);
            strip.Items.Add(comboView);
            AddButton(strip.Items, "exit", "Close");
            Controls.Add(strip);
            Dock = DockStyle.Top;
            Size = new Size(800, 28);
        }

        private ToolStripItem AddButton(ToolStripItemCollection items, string name, string text)
        {
            ToolStripItem item = items.Add(text);
            item.Name = name;
            item.Click += new EventHandler(Item_Click);
            return item;
        }

        private void Item_Click(object sender, EventArgs e)
        {
            if (ItemClick != null)
                ItemClick(this, new GARRERIA.Base.Controls.ItemClickEventArgs(((ToolStripItem)sender).Name));
        }

        private void comboView_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (ViewChanged != null)
                ViewChanged(this, new ComboChangedEventArgs(comboView.SelectedItem));
        }

        /// <summary>
        /// The views offered in the view combo; their ids are the ReportView names.
        /// </summary>
        public void SetDataForCombobox(List<ItemCombobox> data)
        {
            viewItems = data;
            comboView.Items.Clear();
            foreach (ItemCombobox item in data)
                comboView.Items.Add(item);
        }

        public ReportView View
        {
            get
            {
                ItemCombobox item = comboView.SelectedItem as ItemCombobox;
                return item != null && item.Id == ReportView.Draw.ToString() ? ReportView.Draw : ReportView.Text;
            }
            set
            {
                for (int i = 0; i < viewItems.Count; i++)
                    if (viewItems[i].Id == value.ToString())
                        comboView.SelectedIndex = i;
            }
        }

        /// <summary>
        /// Adds a part to the part menu; choosing it raises ItemClick with partname.
        /// </summary>
        public void CreateDropItemPart(string partname)
        {
            AddButton(btnPart.DropDownItems, partname, partname);
        }

        public bool ExcelEnable
        {
            get { return btnExport.DropDownItems["ExportExcel 2010"].Enabled; }
            set
            {
                foreach (ToolStripItem item in btnExport.DropDownItems)
                    if (item.Name.StartsWith("ExportExcel"))
                        item.Enabled = value;
            }
        }

        public bool WordEnable
        {
            get { return btnExport.DropDownItems["ExportText"].Enabled; }
            set { btnExport.DropDownItems["ExportText"].Enabled = value; }
        }

        public bool HtmlEnable { get; set; }
    }

    /// <summary>
    /// The base of a report output window: a toolbar on top, the report document below, and the
    /// commands a report window answers. The derived window does the work of each command.
    /// </summary>
    public class ReportForm : GARRERIAForm
    {
        protected ReportToolbar toolbar;
        protected XtraReport reportTemplate;

        public ReportForm()
        {
            toolbar = new ReportToolbar();
            Controls.Add(toolbar);
        }

        public ReportForm(GARRERIAMain ftsmain)
            : base(ftsmain)
        {
            toolbar = new ReportToolbar();
            Controls.Add(toolbar);
        }

        public virtual void GoFirst() { }
        public virtual void GoPrevious() { }
        public virtual void GoNext() { }
        public virtual void GoLast() { }
        public virtual void GoToPage() { }
        public virtual void CloseView() { }
        public virtual void PrintReport() { }
        public virtual void ExportReport(string type) { }
        public virtual void ShowTreeView(bool enabled) { }
        public virtual void ZoomReport(int zoomLevel) { }
        public virtual void FindReport() { }
        public virtual void CloseReport() { }
        public virtual void DesignReport() { }
        public virtual void SaveReport() { }
        public virtual void RefreshReport(bool exportExcel) { }
        public virtual void PartReport(int partNumber) { }

        /// <summary>
        /// Asks where to save a file of type extension; an empty string when the user cancels.
        /// </summary>
        protected string ShowSaveFileDialog(string extension, string filter, string filename, string initialdirectory)
        {
            using (SaveFileDialog dialog = new SaveFileDialog())
            {
                dialog.DefaultExt = extension;
                dialog.Filter = filter;
                dialog.FileName = filename;
                if (initialdirectory.Length > 0)
                    dialog.InitialDirectory = initialdirectory;
                return dialog.ShowDialog(this) == DialogResult.OK ? dialog.FileName : string.Empty;
            }
        }
    }
}
