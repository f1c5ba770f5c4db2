/*
 * Sets up the item edit-detail form: flow-layout settings for six panels, lookup of list and
 * edit-detail form types by table name, field enabling and hiding, and embedding of three list
 * forms into tab containers. UpdateInfo and LoadLayout each call their base method first and then
 * adjust controls. UpdateInfo enables the code and status fields only for a new record and then
 * refreshes the three pickers. LoadLayout hides eight controls when the EditionType system
 * variable equals FTSACCT, and enables the primary combo when an item class id is set. The three
 * Show methods clear a tab container, add a list form to it, and strip the form's border and five
 * toolbar items.
 */
using DevExpress.XtraReports.UI;
using GARRERIA.Base.Forms;
using GARRERIA.Base.Layout;
using GARRERIA.Base.Systems;
using GARRERIA.Tools;
using GARRERIA.ShareBusiness;
using System;
using System.Drawing;
using System.Windows.Forms;

namespace GARRERIA.ShareUI.Acc
{
    public sealed partial class FrmDm_Item_EditDetail : FrmDataEditDetail
    {
        /// <summary>
        /// Builds six FlowLayout objects, each bound to one panel through ContainerControl. Five of
        /// them share 8-pixel margins and gaps, ChildList alignment, and AutoLayout and AutoHeight
        /// both off.
        /// </summary>
        public override void LayoutItems()
        {
            GARRERIA.Base.Layout.FlowLayout headerLayout = new GARRERIA.Base.Layout.FlowLayout();
            headerLayout.ContainerControl = this.HeaderPanel;
            headerLayout.HorzNearMargin = 8;
            headerLayout.TopMargin = 8;
            headerLayout.BottomMargin = 8;
            headerLayout.VGap = 8;
            headerLayout.HGap = 8;
            headerLayout.AutoLayout = false;
            headerLayout.AutoHeight = false;
            headerLayout.Alignment = FlowAlignment.ChildList;
            // The main panel is the one layout that differs: zero margins and gaps, RightToLeft
            // alignment, and AutoLayout on.
            GARRERIA.Base.Layout.FlowLayout mainLayout = new GARRERIA.Base.Layout.FlowLayout();
            mainLayout.ContainerControl = this.MainPanel;
            mainLayout.HorzNearMargin = 0;
            mainLayout.TopMargin = 0;
            mainLayout.BottomMargin = 0;
            mainLayout.VGap = 0;
            mainLayout.HGap = 0;
            mainLayout.AutoLayout = true;
            mainLayout.AutoHeight = false;
            mainLayout.Alignment = FlowAlignment.RightToLeft;
            GARRERIA.Base.Layout.FlowLayout itemLayout = new GARRERIA.Base.Layout.FlowLayout();
            itemLayout.ContainerControl = this.panelItem;
            itemLayout.HorzNearMargin = 8;
            itemLayout.TopMargin = 8;
            itemLayout.BottomMargin = 8;
            itemLayout.VGap = 8;
            itemLayout.HGap = 8;
            itemLayout.AutoLayout = false;
            itemLayout.AutoHeight = false;
            itemLayout.Alignment = FlowAlignment.ChildList;
            GARRERIA.Base.Layout.FlowLayout footerLayout = new GARRERIA.Base.Layout.FlowLayout();
            footerLayout.ContainerControl = this.FooterPanel;
            footerLayout.HorzNearMargin = 8;
            footerLayout.TopMargin = 8;
            footerLayout.BottomMargin = 8;
            footerLayout.VGap = 8;
            footerLayout.HGap = 8;
            footerLayout.AutoLayout = false;
            footerLayout.AutoHeight = false;
            footerLayout.Alignment = FlowAlignment.ChildList;
            GARRERIA.Base.Layout.FlowLayout sideLayout = new GARRERIA.Base.Layout.FlowLayout();
            sideLayout.ContainerControl = this.SidePanel;
            sideLayout.HorzNearMargin = 8;
            sideLayout.TopMargin = 8;
            sideLayout.BottomMargin = 8;
            sideLayout.VGap = 8;
            sideLayout.HGap = 8;
            sideLayout.AutoLayout = false;
            sideLayout.AutoHeight = false;
            sideLayout.Alignment = FlowAlignment.ChildList;
            GARRERIA.Base.Layout.FlowLayout bottomLayout = new GARRERIA.Base.Layout.FlowLayout();
            bottomLayout.ContainerControl = this.BottomPanel;
            bottomLayout.HorzNearMargin = 8;
            bottomLayout.TopMargin = 8;
            bottomLayout.BottomMargin = 8;
            bottomLayout.VGap = 8;
            bottomLayout.HGap = 8;
            bottomLayout.AutoLayout = false;
            bottomLayout.AutoHeight = false;
            bottomLayout.Alignment = FlowAlignment.ChildList;
        }

        /// <summary>
        /// Hands the table name to Common.GetTypeDic.GetTypeList and returns its result unchanged,
        /// with no check here for an unknown name or a null result.
        /// </summary>
        public override Type GetFrmDicList(string tablename)
        {
            return Common.GetTypeDic.GetTypeList(tablename);
        }

        /// <summary>
        /// Same pattern as GetFrmDicList, but it resolves the edit-detail form type through
        /// GetTypeEditDetail.
        /// </summary>
        public override Type GetFrmDicEditDetail(string tablename)
        {
            return Common.GetTypeDic.GetTypeEditDetail(tablename);
        }

        public override void UpdateInfo()
        {
            // The base update runs first, so the enable states set below are applied last.
            base.UpdateInfo();
            // When FlagNew is true, the code and both status combos can be edited. When it is
            // false, they are read-only, so an existing record keeps its code and statuses.
            if (base.FlagNew)
            {
                this.CodeEdit.Enabled = true;
                this.ComboStatusA.Enabled = true;
                this.ComboStatusB.Enabled = true;
            }
            else
            {
                this.CodeEdit.Enabled = false;
                this.ComboStatusA.Enabled = false;
                this.ComboStatusB.Enabled = false;
            }
            // The three pickers refresh only after the enable states are set, one UpdateInfo call
            // each.
            this.NameIdPickerTwo.UpdateInfo();
            this.NameIdPickerThree.UpdateInfo();
            this.GroupNameIdCombo.UpdateInfo();
        }

        /// <summary>
        /// The base layout has to load first, because the edition check reads SystemVars through
        /// base.GARRERIAMain, which that call prepares.
        /// </summary>
        public override void LoadLayout(GARRERIAMain ftsmain)
        {
            base.LoadLayout(ftsmain);
            // Convert.ToString returns an empty string for a null value, so a null setting
            // compares unequal and the controls stay visible. The == comparison is ordinal and
            // case-sensitive, so only the exact text FTSACCT matches.
            bool isAccountingEdition = Convert.ToString(base.GARRERIAMain.SystemVars["EditionType"]) == "FTSACCT";
            if (isAccountingEdition)
            {
                // Eight controls are hidden for that edition. Nothing here shows them in the other
                // case, so for any other edition they keep whatever visibility they already had.
                this.ComboStatusB.Visible = false;
                this.ComboGroupTwo.Visible = false;
                this.QuantityNumeric.Visible = false;
                this.PriceNumeric.Visible = false;
                this.StockNumeric.Visible = false;
                this.ReorderNumeric.Visible = false;
                this.ActiveCheck.Visible = false;
                this.CategoryCombo2.Visible = false;
            }
            // The test is inequality with string.Empty, so a null itemClassId also counts as
            // having a class. ComboPrimary is only ever enabled here and is never disabled.
            bool hasItemClass = this.itemClassId != string.Empty;
            if (hasItemClass)
            {
                this.ComboPrimary.Enabled = true;
            }
        }

        public void ShowDmItemBarcode()
        {
            // Clearing the tab first removes anything placed there earlier, so repeated calls
            // leave a single copy of the barcode list in the tab.
            this.barcodeTab.Controls.Clear();
            this.barcodeTab.Controls.Add(this.barcodeListForm);
            this.barcodeListForm.Visible = true;
            // Size and Location are set, but Dock = Fill, set further down, makes the form fill
            // the tab's client area whenever the tab is resized.
            this.barcodeListForm.Size = this.barcodeTab.ClientSize;
            this.barcodeListForm.Location = new Point(0, 0);
            this.barcodeListForm.TopLevel = false;
            this.barcodeListForm.TopMost = false;
            this.barcodeListForm.ControlBox = false;
            this.barcodeListForm.FormBorderStyle = FormBorderStyle.None;
            this.barcodeListForm.StartPosition = FormStartPosition.Manual;
            this.barcodeListForm.Dock = DockStyle.Fill;
            // The embedded toolbar sits at the bottom, and Help, Change ID, Print, Export to Excel
            // and Edit List are hidden with BarItemVisibility.Never.
            this.barcodeListForm.ToolBar.Dock = DockStyle.Bottom;
            this.barcodeListForm.ToolBar.HelpVisible = DevExpress.XtraBars.BarItemVisibility.Never;
            this.barcodeListForm.ToolBar.ChangeIDVisible = DevExpress.XtraBars.BarItemVisibility.Never;
            this.barcodeListForm.ToolBar.PrintVisible = DevExpress.XtraBars.BarItemVisibility.Never;
            this.barcodeListForm.ToolBar.ExportExcelVisible = DevExpress.XtraBars.BarItemVisibility.Never;
            this.barcodeListForm.ToolBar.EditListVisible = DevExpress.XtraBars.BarItemVisibility.Never;
        }

        /// <summary>
        /// Uses the same steps as ShowDmItemBarcode, applied to componentTab and componentListForm.
        /// </summary>
        public void ShowDmItemComponent()
        {
            this.componentTab.Controls.Clear();
            this.componentTab.Controls.Add(this.componentListForm);
            // Unlike the barcode list, this form is left with Visible set to false, so it stays
            // hidden until other code shows it.
            this.componentListForm.Visible = false;
            this.componentListForm.Size = this.componentTab.ClientSize;
            this.componentListForm.Location = new Point(0, -19);
            // The (0, -19) location is assigned before docking. Dock = Fill then sets the form's
            // bounds to the tab's client area.
            this.componentListForm.TopLevel = false;
            this.componentListForm.TopMost = false;
            this.componentListForm.ControlBox = false;
            this.componentListForm.FormBorderStyle = FormBorderStyle.None;
            this.componentListForm.StartPosition = FormStartPosition.Manual;
            this.componentListForm.Dock = DockStyle.Fill;
            this.componentListForm.ToolBar.Dock = DockStyle.Bottom;
            this.componentListForm.ToolBar.HelpVisible = DevExpress.XtraBars.BarItemVisibility.Never;
            this.componentListForm.ToolBar.ChangeIDVisible = DevExpress.XtraBars.BarItemVisibility.Never;
            this.componentListForm.ToolBar.PrintVisible = DevExpress.XtraBars.BarItemVisibility.Never;
            this.componentListForm.ToolBar.ExportExcelVisible = DevExpress.XtraBars.BarItemVisibility.Never;
            this.componentListForm.ToolBar.EditListVisible = DevExpress.XtraBars.BarItemVisibility.Never;
        }

        public void ShowDmItemConversion()
        {
            // The conversion list goes into componentTabPage, a different field from the
            // componentTab used by ShowDmItemComponent, so the two methods do not clear each
            // other's content.
            this.componentTabPage.Controls.Clear();
            this.componentTabPage.Controls.Add(this.conversionListForm);
            // Like the component list, the conversion list is added hidden.
            this.conversionListForm.Visible = false;
            this.conversionListForm.Size = this.componentTabPage.ClientSize;
            this.conversionListForm.Location = new Point(0, 0);
            this.conversionListForm.TopLevel = false;
            this.conversionListForm.TopMost = false;
            this.conversionListForm.ControlBox = false;
            this.conversionListForm.FormBorderStyle = FormBorderStyle.None;
            this.conversionListForm.StartPosition = FormStartPosition.Manual;
            this.conversionListForm.Dock = DockStyle.Fill;
            // The same five toolbar items are hidden here as in the other two lists, leaving the
            // remaining toolbar commands for row editing.
            this.conversionListForm.ToolBar.Dock = DockStyle.Bottom;
            this.conversionListForm.ToolBar.HelpVisible = DevExpress.XtraBars.BarItemVisibility.Never;
            this.conversionListForm.ToolBar.ChangeIDVisible = DevExpress.XtraBars.BarItemVisibility.Never;
            this.conversionListForm.ToolBar.PrintVisible = DevExpress.XtraBars.BarItemVisibility.Never;
            this.conversionListForm.ToolBar.ExportExcelVisible = DevExpress.XtraBars.BarItemVisibility.Never;
            this.conversionListForm.ToolBar.EditListVisible = DevExpress.XtraBars.BarItemVisibility.Never;
        }
    }
}
