using System;
using System.Data;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Views.Grid;
using GARRERIA.AccBusiness.Asset;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Controls;
using GARRERIA.Base.Forms;
using GARRERIA.Base.Systems;

namespace GARRERIA.AccUI.Asset
{
    /// <summary>
    /// The fixed asset and tool card (ASSET with its ASSET_DETAIL lines, AssetManager), opened from
    /// a purchase (FrmPurchase: create fixed asset / tool). The header shows a box for each field
    /// of the asset, labelled with the field's display name.
    /// </summary>
    public class FrmAsset : FrmBase2
    {
        protected AssetManager assetmanager;
        private System.ComponentModel.IContainer components;

        public FrmAsset()
        {
            InitializeComponent();
        }

        /// <summary>
        /// A new card of the transaction tranid.
        /// </summary>
        public FrmAsset(GARRERIAMain ftsmain, string tranid)
            : base(ftsmain)
        {
            InitializeComponent();
            OpenForm(tranid);
        }

        /// <summary>
        /// Opens the card pr_key of the transaction tran_id read-only; with no tran_id, pr_key is
        /// the transaction of a new card (as FrmPurchase opens a tool card).
        /// </summary>
        public FrmAsset(GARRERIAMain ftsmain, string tran_id, object pr_key)
            : base(ftsmain)
        {
            InitializeComponent();
            if (string.IsNullOrEmpty(tran_id))
            {
                OpenForm(Convert.ToString(pr_key));
                return;
            }
            OpenForm(tran_id);
            assetmanager.LoadRecordWithPrkey(pr_key);
            Mode = DataMode.READ;
        }

        private void OpenForm(string tranid)
        {
            TranId = tranid;
            Name = Name + "_" + TranId;
            LoadData();
            BindHeaderControls();
            BindGrid();
            LoadContextMenu();
            ConfigGrid();
            LoadLayout();
            LayoutItems();
        }

        public override void LoadData()
        {
            ObjectManager = new AssetManager(GARRERIAMain, TranId);
            assetmanager = (AssetManager)ObjectManager;
        }

        public override void BindHeaderControls()
        {
            int top = 5;
            int left = 5;
            int decimalAmount = (int)GARRERIAMain.SystemVars.GetSystemVar("DECIMAL_AMOUNT");
            string table = assetmanager.asset.TableName;
            foreach (FieldInfo field in assetmanager.asset.FieldCollection)
            {
                if (field.IsPrkey || field.FieldName == "TRAN_ID" || field.FieldType == DbType.Guid)
                {
                    continue;
                }
                Control control;
                switch (field.FieldType)
                {
                    case DbType.Date:
                    case DbType.DateTime:
                        GARRERIADateCom date = new GARRERIADateCom();
                        date.LabelText = field.DisplayName;
                        date.DateTime.DataBindings.Add("EditValue", ObjectManager.DataSet, table + "." + field.FieldName);
                        control = date;
                        break;
                    case DbType.Currency:
                    case DbType.Decimal:
                    case DbType.Int16:
                    case DbType.Int32:
                        GARRERIANumericCom number = new GARRERIANumericCom();
                        number.LabelText = field.DisplayName;
                        number.SetDecimalPlace(field.FieldType == DbType.Int16 || field.FieldType == DbType.Int32 ? 0 : decimalAmount);
                        number.NumericTextBox.DataBindings.Add("EditValue", ObjectManager.DataSet, table + "." + field.FieldName);
                        control = number;
                        break;
                    default:
                        GARRERIATextCom text = new GARRERIATextCom();
                        text.LabelText = field.DisplayName;
                        text.Textbox.DataBindings.Add("EditValue", ObjectManager.DataSet, table + "." + field.FieldName);
                        text.SetTextLength(field);
                        control = text;
                        break;
                }
                control.Name = "txt" + field.FieldName;
                control.Location = new System.Drawing.Point(left, top);
                control.Size = new System.Drawing.Size(300, 20);
                groupHeader.Controls.Add(control);
                top += 22;
                if (top > 5 + 22 * 8)
                {
                    top = 5;
                    left += 310;
                }
            }
            if (FocusControl == null && groupHeader.Controls.ContainsKey("txtTRAN_NO"))
            {
                FocusControl = groupHeader.Controls["txtTRAN_NO"];
            }
        }

        public override void BindGrid()
        {
            Grid.CreateGrid(ObjectManager.DataSet, assetmanager.asset_detail.DataTable, assetmanager.asset_detail.TableName);
            AccGrid.AddColumns(GARRERIAMain, Grid, assetmanager.asset_detail.FieldCollection, assetmanager.asset_detail.DataTable);
            Grid.BindData();
        }

        public override void LoadFormFind()
        {
            if (FormFind == null)
            {
                FormFind = new FrmBase2Listing(GARRERIAMain, assetmanager, string.Empty, assetmanager.TranId, true);
            }
            FormFind.ShowDialog();
            if (FormFind.Ok)
            {
                assetmanager.LoadRecordWithPrkey(FormFind.RetValue);
            }
        }

        public override void PrintRecord()
        {
            if (ToolBar.PrintEnable)
            {
                if (mFrmTranPrint == null)
                {
                    mFrmTranPrint = new FrmAsset_Print(GARRERIAMain, assetmanager);
                }
                mFrmTranPrint.ShowDialog();
            }
        }

        public override void GridValidatingCell(GridView gridview, DevExpress.XtraEditors.Controls.BaseContainerValidateEditorEventArgs e)
        {
            try
            {
                if (gridview.ActiveEditor is TextEdit && gridview.FocusedColumn != null && gridview.FocusedRowHandle >= 0)
                {
                    Grid.SetValue(gridview.FocusedRowHandle, gridview.FocusedColumn.FieldName, e.Value);
                    assetmanager.EndEdit();
                    assetmanager.ColumnValueChanged(Grid.ViewGrid.GetDataRow(gridview.FocusedRowHandle), gridview.FocusedColumn.FieldName.ToUpper());
                }
            }
            catch (Exception ex)
            {
                GARRERIAMain.ExceptionManager.ProcessException(ex);
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.SuspendLayout();
            this.groupHeader.Size = new System.Drawing.Size(1000, 200);
            this.ClientSize = new System.Drawing.Size(1000, 560);
            this.Name = "FrmAsset";
            this.ResumeLayout(false);
        }
    }

    /// <summary>
    /// Print form of the asset card: the outputs of its transaction filled by rpt_asset.
    /// </summary>
    public class FrmAsset_Print : AccTranPrint
    {
        private AssetManager manager;

        public FrmAsset_Print()
        {
        }

        public FrmAsset_Print(GARRERIAMain ftsmain, AssetManager manager)
            : base(ftsmain, manager)
        {
            this.manager = manager;
        }

        protected override DevExpress.XtraReports.UI.XtraReport CreateReport(string fullpath)
        {
            return new rpt_asset(GARRERIAMain, manager, fullpath, 0);
        }
    }
}
