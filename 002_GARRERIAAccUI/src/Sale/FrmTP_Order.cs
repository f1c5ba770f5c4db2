using System;
using System.Data;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Forms;
using GARRERIA.Base.Controls;
using GARRERIA.TransportBusiness.TP;

namespace GARRERIA.TransportUI.TP
{
    /// <summary>
    /// Transport order entry: one TP_ORDER header (order number and date, vehicle, driver) and its
    /// TP_ORDER_DETAIL lines (trips, routes, quantities, costs, revenue), kept by TP_OrderManager.
    /// Written from its callers (FrmSale and FrmSO create an order from a sale or a sale order)
    /// after FrmVoucher beside them.
    /// </summary>
    public class FrmTP_Order : FrmBase2
    {
        protected TP_OrderManager ordermanager;

        public FrmTP_Order()
        {
            this.InitializeComponent();
        }

        /// <summary>
        /// A new order of the transaction tranid (transubclass is not used when tranid is given).
        /// </summary>
        public FrmTP_Order(GARRERIAMain ftsmain, string transubclass, string tranid)
            : base(ftsmain)
        {
            this.InitializeComponent();
            this.TranId = tranid;
            this.Name = this.Name + "_" + this.TranId;

            this.LoadData();
            this.BindHeaderControls();
            this.BindGrid();
            this.ConfigGrid();
            this.SetControls();
            this.LoadLayout();

            this.FocusControl = txtOrder_No;
        }

        public override void LoadData()
        {
            base.ObjectManager = new TP_OrderManager(this.GARRERIAMain, this.TranId);
            ordermanager = (TP_OrderManager)base.ObjectManager;
        }

        public override void BindHeaderControls()
        {
            string table = ordermanager.tp_order.TableName;
            this.txtOrder_No.Textbox.DataBindings.Add("EditValue", base.ObjectManager.DataSet, table + ".ORDER_NO");
            this.txtOrder_Date.DateTime.DataBindings.Add("EditValue", base.ObjectManager.DataSet, table + ".ORDER_DATE");
            this.txtVehicle_Id.Textbox.DataBindings.Add("EditValue", base.ObjectManager.DataSet, table + ".VEHICLE_ID");
            this.txtDriver_Name.Textbox.DataBindings.Add("EditValue", base.ObjectManager.DataSet, table + ".DRIVER_NAME");
            this.txtComments.Textbox.DataBindings.Add("EditValue", base.ObjectManager.DataSet, table + ".COMMENTS");
        }

        public override void BindGrid()
        {
            int iDecimalQty = (int)GARRERIAMain.SystemVars.GetSystemVar("DECIMAL_QTY");
            int iDecimalAmount = (int)GARRERIAMain.SystemVars.GetSystemVar("DECIMAL_AMOUNT");
            TP_Order_Detail detail = ordermanager.tp_order_detail;

            Grid.CreateGrid(this.ObjectManager.DataSet, detail.DataTable, detail.TableName);
            Grid.SetTextColumn(detail.GetFieldInfo("PR_KEY"), false);
            Grid.SetTextColumn(detail.GetFieldInfo("FR_KEY"), false);
            Grid.SetNumberColumn(detail.GetFieldInfo("LIST_ORDER"), 0);
            Grid.SetNumberColumn(detail.GetFieldInfo("TRIP_NO"), 0);
            Grid.SetNumberColumn(detail.GetFieldInfo("DES_NO"), 0);
            Grid.SetTextColumn(detail.GetFieldInfo("ROUTE_ID"), false);
            Grid.SetTextColumn(detail.GetFieldInfo("DESCRIPTION"), false);
            Grid.SetTextColumn(detail.GetFieldInfo("ITEM_ID"), false);
            Grid.SetTextColumn(detail.GetFieldInfo("UNIT_ID"), false);
            Grid.SetNumberColumn(detail.GetFieldInfo("QUANTITY"), iDecimalQty);
            Grid.SetNumberColumn(detail.GetFieldInfo("QUANTITY_CONFIRM"), iDecimalQty);
            Grid.SetNumberColumn(detail.GetFieldInfo("DISTANCE_OUTBOUND"), iDecimalQty);
            Grid.SetNumberColumn(detail.GetFieldInfo("DISTANCE_INBOUND"), iDecimalQty);
            Grid.SetTextColumn(detail.GetFieldInfo("SHIPPING_PR_DETAIL_ID"), false);
            Grid.SetTextColumn(detail.GetFieldInfo("SHIPPING_PR_DETAIL_NAME"), false);
            Grid.SetNumberColumn(detail.GetFieldInfo("UPLOADING_COST"), iDecimalAmount);
            Grid.SetNumberColumn(detail.GetFieldInfo("DOWNLOADING_COST"), iDecimalAmount);
            Grid.SetNumberColumn(detail.GetFieldInfo("BRIDGE_COST"), iDecimalAmount);
            Grid.SetNumberColumn(detail.GetFieldInfo("TP_COST"), iDecimalAmount);
            Grid.SetNumberColumn(detail.GetFieldInfo("REVENUE"), iDecimalAmount);
            Grid.BindData();
        }

        public override void SetControls()
        {
            this.txtOrder_No.SetCase(true);
            this.txtOrder_No.SetTextLength(ordermanager.tp_order.GetFieldInfo("ORDER_NO"));
            this.txtVehicle_Id.SetCase(true);
            this.txtDriver_Name.SetTextLength(ordermanager.tp_order.GetFieldInfo("DRIVER_NAME"));
            this.txtComments.SetTextLength(ordermanager.tp_order.GetFieldInfo("COMMENTS"));
            this.txtTotal_Revenue.SetDecimalPlace((int)GARRERIAMain.SystemVars.GetSystemVar("DECIMAL_AMOUNT"));
        }

        public override void UpdateInfo()
        {
            base.UpdateInfo();
            UpdateBottom();
        }

        /// <summary>
        /// The order's revenue, summed over its lines.
        /// </summary>
        public override void UpdateBottom()
        {
            txtTotal_Revenue.NumericTextBox.EditValue = ordermanager.tp_order_detail.SumColumn("REVENUE");
        }

        private void InitializeComponent()
        {
            this.txtOrder_No = new GARRERIA.Base.Controls.GARRERIATextCom();
            this.txtOrder_Date = new GARRERIA.Base.Controls.GARRERIADateCom();
            this.txtVehicle_Id = new GARRERIA.Base.Controls.GARRERIATextCom();
            this.txtDriver_Name = new GARRERIA.Base.Controls.GARRERIATextCom();
            this.txtComments = new GARRERIA.Base.Controls.GARRERIATextCom();
            this.txtTotal_Revenue = new GARRERIA.Base.Controls.GARRERIAReadOnlyNumericCom();
            this.groupHeader.SuspendLayout();
            this.SuspendLayout();
            this.groupHeader.Controls.Add(this.txtOrder_No);
            this.groupHeader.Controls.Add(this.txtOrder_Date);
            this.groupHeader.Controls.Add(this.txtVehicle_Id);
            this.groupHeader.Controls.Add(this.txtDriver_Name);
            this.groupHeader.Controls.Add(this.txtComments);
            this.groupBottom.Controls.Add(this.txtTotal_Revenue);
            this.txtOrder_No.LabelText = "Số lệnh:";
            this.txtOrder_No.Location = new System.Drawing.Point(9, 5);
            this.txtOrder_No.Name = "txtOrder_No";
            this.txtOrder_No.Size = new System.Drawing.Size(180, 20);
            this.txtOrder_No.TabIndex = 0;
            this.txtOrder_Date.LabelText = "Ngày:";
            this.txtOrder_Date.Location = new System.Drawing.Point(9, 27);
            this.txtOrder_Date.Name = "txtOrder_Date";
            this.txtOrder_Date.Size = new System.Drawing.Size(180, 20);
            this.txtOrder_Date.TabIndex = 1;
            this.txtVehicle_Id.LabelText = "Xe:";
            this.txtVehicle_Id.Location = new System.Drawing.Point(200, 5);
            this.txtVehicle_Id.Name = "txtVehicle_Id";
            this.txtVehicle_Id.Size = new System.Drawing.Size(250, 20);
            this.txtVehicle_Id.TabIndex = 2;
            this.txtDriver_Name.LabelText = "Lái xe:";
            this.txtDriver_Name.Location = new System.Drawing.Point(200, 27);
            this.txtDriver_Name.Name = "txtDriver_Name";
            this.txtDriver_Name.Size = new System.Drawing.Size(250, 20);
            this.txtDriver_Name.TabIndex = 3;
            this.txtComments.LabelText = "Ghi chú:";
            this.txtComments.Location = new System.Drawing.Point(9, 49);
            this.txtComments.Name = "txtComments";
            this.txtComments.Size = new System.Drawing.Size(441, 20);
            this.txtComments.TabIndex = 4;
            this.txtTotal_Revenue.LabelText = "Doanh thu:";
            this.txtTotal_Revenue.Location = new System.Drawing.Point(5, 3);
            this.txtTotal_Revenue.Name = "txtTotal_Revenue";
            this.txtTotal_Revenue.Size = new System.Drawing.Size(200, 20);
            this.txtTotal_Revenue.TabIndex = 5;
            this.ClientSize = new System.Drawing.Size(1000, 560);
            this.Name = "FrmTP_Order";
            this.groupHeader.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        protected GARRERIA.Base.Controls.GARRERIATextCom txtOrder_No;
        protected GARRERIA.Base.Controls.GARRERIADateCom txtOrder_Date;
        protected GARRERIA.Base.Controls.GARRERIATextCom txtVehicle_Id;
        protected GARRERIA.Base.Controls.GARRERIATextCom txtDriver_Name;
        protected GARRERIA.Base.Controls.GARRERIATextCom txtComments;
        protected GARRERIA.Base.Controls.GARRERIAReadOnlyNumericCom txtTotal_Revenue;
    }
}
