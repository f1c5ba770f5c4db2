/*
 * Sets up the building form: it lays out the group panels, creates the building business manager,
 * opens a listing dialog to pick a record, shows or hides toolbar actions by transaction type,
 * opens a print dialog and drops blank rows newly added to the grid. LoadData assigns
 * buildingManager, and LoadFormFind and PrintRecord both read that field, so LoadData has to run
 * first for them to use this manager. The toolbar rules in LoadLayout depend only on TranId.
 */
using System;
using System.Data;
using System.Windows.Forms;
using GARRERIA.Base.Controls;
using GARRERIA.Base.Forms;
using GARRERIA.Base.Systems;
using GARRERIA.Tools;
using DevExpress.XtraEditors;
using DevExpress.XtraBars;
using GARRERIA.Base.Classes;
using GARRERIA.HRMBusiness.Building;
using GARRERIA.Base.Layout;

namespace GARRERIA.HRMUI.Building
{
    public partial class FrmHr_Building : FrmBase2
    {
        #region "Layout"
        /// <summary>
        /// Gives each group container its own flow layout with near alignment, zero margins and
        /// gaps, and both automatic height and automatic layout turned off. The layout objects are
        /// held only in locals, and nothing else in this file reads them.
        /// </summary>
        public override void LayoutItems() 
        {
            var voucher = new FlowLayout() { Alignment = FlowAlignment.Near };
            voucher.TopMargin = 0;
            voucher.BottomMargin = 0;
            voucher.HorzNearMargin = 0;
            voucher.VGap = 0;
            voucher.HGap = 0;
            voucher.ContainerControl = groupVoucher;
            voucher.AutoHeight = false;
            voucher.AutoLayout = false;

            var contract = new FlowLayout() { Alignment = FlowAlignment.Near };
            contract.TopMargin = 0;
            contract.BottomMargin = 0;
            contract.HorzNearMargin = 0;
            contract.VGap = 0;
            contract.HGap = 0;
            contract.ContainerControl = group_Contract;
            contract.AutoHeight = false;
            contract.AutoLayout = false;

            var ground = new FlowLayout() { Alignment = FlowAlignment.Near };
            ground.TopMargin = 0;
            ground.BottomMargin = 0;
            ground.HorzNearMargin = 0;
            ground.VGap = 0;
            ground.HGap = 0;
            ground.ContainerControl = group_Ground;
            ground.AutoHeight = false;
            ground.AutoLayout = false;

            var bts = new FlowLayout() { Alignment = FlowAlignment.Near };
            bts.TopMargin = 0;
            bts.BottomMargin = 0;
            bts.HorzNearMargin = 0;
            bts.VGap = 0;
            bts.HGap = 0;
            bts.ContainerControl = group_BTS;
            bts.AutoHeight = false;
            bts.AutoLayout = false;

            var electricity = new FlowLayout() { Alignment = FlowAlignment.Near };
            electricity.TopMargin = 0;
            electricity.BottomMargin = 0;
            electricity.HorzNearMargin = 0;
            electricity.VGap = 0;
            electricity.HGap = 0;
            electricity.ContainerControl = Group_Electricity;
            electricity.AutoHeight = false;
            electricity.AutoLayout = false;

            var design1 = new FlowLayout() { Alignment = FlowAlignment.Near };
            design1.TopMargin = 0;
            design1.BottomMargin = 0;
            design1.HorzNearMargin = 0;
            design1.VGap = 0;
            design1.HGap = 0;
            design1.ContainerControl = groupDesign_1;
            design1.AutoHeight = false;
            design1.AutoLayout = false;

            var design2 = new FlowLayout() { Alignment = FlowAlignment.Near };
            design2.TopMargin = 0;
            design2.BottomMargin = 0;
            design2.HorzNearMargin = 0;
            design2.VGap = 0;
            design2.HGap = 0;
            design2.ContainerControl = groupDesign_2;
            design2.AutoHeight = false;
            design2.AutoLayout = false;

            var design3 = new FlowLayout() { Alignment = FlowAlignment.Near };
            design3.TopMargin = 0;
            design3.BottomMargin = 0;
            design3.HorzNearMargin = 0;
            design3.VGap = 0;
            design3.HGap = 0;
            design3.ContainerControl = groupDesign_3;
            design3.AutoHeight = false;
            design3.AutoLayout = false;

            var construct1 = new FlowLayout() { Alignment = FlowAlignment.Near };
            construct1.TopMargin = 0;
            construct1.BottomMargin = 0;
            construct1.HorzNearMargin = 0;
            construct1.VGap = 0;
            construct1.HGap = 0;
            construct1.ContainerControl = groupContruct_1;
            construct1.AutoHeight = false;
            construct1.AutoLayout = false;

            var construct2 = new FlowLayout() { Alignment = FlowAlignment.Near };
            construct2.TopMargin = 0;
            construct2.BottomMargin = 0;
            construct2.HorzNearMargin = 0;
            construct2.VGap = 0;
            construct2.HGap = 0;
            construct2.ContainerControl = groupContruct_2;
            construct2.AutoHeight = false;
            construct2.AutoLayout = false;

            var construct3 = new FlowLayout() { Alignment = FlowAlignment.Near };
            construct3.TopMargin = 0;
            construct3.BottomMargin = 0;
            construct3.HorzNearMargin = 0;
            construct3.VGap = 0;
            construct3.HGap = 0;
            construct3.ContainerControl = groupContruct_3;
            construct3.AutoHeight = false;
            construct3.AutoLayout = false;

            var bottom = new FlowLayout() { Alignment = FlowAlignment.Near };
            bottom.TopMargin = 0;
            bottom.BottomMargin = 0;
            bottom.HorzNearMargin = 0;
            bottom.VGap = 0;
            bottom.HGap = 0;
            bottom.ContainerControl = groupBottom;
            bottom.AutoHeight = false;
            bottom.AutoLayout = false;

            // Unlike the panels above, extTop and layoutHeader never set HorzNearMargin, so those
            // two keep whatever default FlowLayout has.
            var extTop = new FlowLayout() { Alignment = FlowAlignment.Near };
            extTop.TopMargin = 0;
            extTop.BottomMargin = 0;
            extTop.VGap = 0;
            extTop.HGap = 0;
            extTop.ContainerControl = palExtTop;
            extTop.AutoHeight = false;
            extTop.AutoLayout = false;

            var layoutHeader = new FlowLayout() { Alignment = FlowAlignment.Near };
            layoutHeader.TopMargin = 0;
            layoutHeader.BottomMargin = 0;
            layoutHeader.VGap = 0;
            layoutHeader.HGap = 0;
            layoutHeader.ContainerControl = groupHeader;
            layoutHeader.AutoHeight = false;
            layoutHeader.AutoLayout = false;

            // Runs once every container has had its layout configured.
            SetTabIndex(this);
        }


        #endregion

        #region "Method"
        public override void LoadData()
        {
            // The manager is built from the main object and this form's TranId, so a form opened
            // for another transaction type gets a manager for that type.
            ObjectManager = new Hr_Building_Manager(GARRERIAMain, TranId);
            // Keeps a typed reference so later methods can call Hr_Building_Manager members such
            // as LoadRecordWithPrkey, GetTranClass and hr_building without casting.
            buildingManager = (Hr_Building_Manager)ObjectManager;

        }

        public override void LoadFormFind()
        {
            // The listing form is created on first use only, and later calls show the same
            // instance again instead of building a new one.
            if (FormFind == null)
            {
                FormFind = new FrmHr_Building_Listing(GARRERIAMain, buildingManager, buildingManager.GetTranClass()
                                                          , string.Empty, buildingManager.TranId,true);
            }
            
            FormFind.ShowDialog();
            
            // A record is loaded only when the dialog reports Ok. Closing it any other way leaves
            // the current record as it was.
            if (FormFind.Ok)
            {
                // RetValue is passed as the primary key of the record to load.
                buildingManager.LoadRecordWithPrkey(FormFind.RetValue);
            }
        }

        public override void LoadLayout(GARRERIAMain ftsmain)
        {
            
            // The base layout runs first, and the toolbar visibility below then overrides what it
            // set for these three buttons.
            base.LoadLayout(ftsmain);

            // Only the CONTRACT transaction type can create, copy or delete records here. For
            // example, a form opened with CONTRACT shows New, Copy and Delete, while a form opened
            // with any other Hr_Building_Tran_Type hides all three.
            if (TranId == Hr_Building_Tran_Type.CONTRACT)
            {
                toolbar.NewVisible = BarItemVisibility.Always;
                toolbar.CopyVisible = BarItemVisibility.Always;
                toolbar.DeleteVisible = BarItemVisibility.Always;
            }
            else
            {
                toolbar.NewVisible = BarItemVisibility.Never;
                toolbar.CopyVisible = BarItemVisibility.Never;
                toolbar.DeleteVisible = BarItemVisibility.Never;
            }

            // Refreshes the building lookup once the layout and toolbar are in place.
            buildingLookup.UpdateInfo();

        }


        public override void PrintRecord()
        {
            // When printing is disabled this method does nothing, and no print form is created or
            // released.
            if (ToolBar.PrintEnable)
            {
                // The print form is created on every print with the record and primary key current
                // at that moment; the previous one is released first.
                if (mFrmTranPrint != null)
                {
                    mFrmTranPrint.Dispose();
                }
                // The print form gets the manager's current hr_building data together with
                // primaryKey and TranId as they stand at this moment.
                mFrmTranPrint = new FrmHr_Building_Print(GARRERIAMain, buildingManager.hr_building, primaryKey, TranId);

                // Shown modally, so the method returns only after the print dialog closes.
                mFrmTranPrint.ShowDialog();
            }
        }
        #endregion

        /// <summary>
        /// Discards the grid row at the given handle, but only when it is a row added since the
        /// last accept and its item code is blank. Rows loaded from data are never removed here,
        /// even if their code is empty.
        /// </summary>
        protected override void RemoveRow(int prerowhandle)
        {
            var row = Grid.ViewGrid.GetDataRow(prerowhandle);
            if (row != null)
            {
                // For a row in the Added state, RejectChanges takes it out of its table altogether
                // instead of restoring old values.
                if (row.RowState == DataRowState.Added)
                {
                    // DBNull.ToString() gives an empty string, so a missing code counts as blank,
                    // and so does a code of only spaces. For example, an added row with code "  "
                    // is removed, while an added row with code "A01" stays.
                    if (row[Hr_Building_Detail.ITM_CODE].ToString().Trim().Length == 0)
                    {
                        Grid.BeginInit();
                        row.RejectChanges();
                        Grid.EndInit();
                        // Focus is returned to the grid after the row is removed.
                        Grid.Focus();
                    }
                }
            }
        }
    }
}
