/*
 * Shows an editable grid of room out-of-order entries: room, start and end dates, description and
 * active flag. The data comes from an Ht_Room_Out_Of_Order object. Editor and list form types are
 * looked up by table name through GetTypeDic, and footer text is turned off.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using GARRERIA.Base.Controls;
using GARRERIA.Base.Forms;
using GARRERIA.Base.Systems;
using GARRERIA.HotelBusiness.Hotel;
using GARRERIA.ShareUI.Common;

namespace GARRERIA.HotelUI.Hotel
{
    public class FrmHt_Room_Out_Of_Order : FrmDataEditList
    {
        private System.ComponentModel.IContainer components;

        #region Constructor
        public FrmHt_Room_Out_Of_Order()
        {
            //
            // Required for Windows Form Designer support
            //
            InitializeComponent();
        }

        /// <summary>
        /// Turns off the footer text, configures the grid and restores the saved layout.
        /// </summary>
        public FrmHt_Room_Out_Of_Order(GARRERIAMain ftsmain) : base(ftsmain)
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();

            ShowTextFooter = false;
            ConfigGrid();
            LoadLayout();
        }
        #endregion

        #region Method

        /// <summary>
        /// The room column stores ROOM_ID and shows ROOM_NAME from the DM_ROOM table in the same
        /// DataSet.
        /// </summary>
        public override void BindGrid()
        {
            grid.CreateGrid(DataObject.DataSet, DataObject.DataTable, DataObject.TableName);
            grid.SetComboMultiColumn(DataObject.GetFieldInfo("ROOM_ID"), DataObject.DataSet.Tables["DM_ROOM"],
                                      "ROOM_NAME", "ROOM_ID", ComboComType.NameOnly, false);
            grid.SetDateColumn(DataObject.GetFieldInfo("DAY_START"));
            grid.SetDateColumn(DataObject.GetFieldInfo("DAY_END"));
            grid.SetTextColumn(DataObject.GetFieldInfo("DESCRIPTION"), false);
            grid.SetCheckColumn(DataObject.GetFieldInfo("ACTIVE"));

            grid.BindData();
        }

        public override void LoadData()
        {
            DataObject = new Ht_Room_Out_Of_Order(GARRERIAMain);
        }

        /// <summary>
        /// Resolves the detail editor's form type for a table name through GetTypeDic.
        /// </summary>
        public override Type GetFrmDicEditDetail(string tablename)
        {
            return GetTypeDic.GetTypeEditDetail(tablename);
        }

        public override Type GetFrmDicList(string tablename)
        {
            return GetTypeDic.GetTypeList(tablename);
        }

        /// <summary>
        /// Always sets an empty footer text, whatever column or cell is current.
        /// </summary>
        public override void SetTextFooter()
        {
            string colname = grid.CurrentColumnName.ToUpper();
            string cellValue = grid.CurrentCellValue.ToString();
            grid.SetTextFooter(string.Empty);
        }
        #endregion

        #region Component Designer generated code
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

        #region Windows Form Designer generated code
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            ((System.ComponentModel.ISupportInitialize)(this.groupGrid)).BeginInit();
            this.groupGrid.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.groupBox)).BeginInit();
            this.SuspendLayout();
            // 
            // groupGrid
            // 
            this.groupGrid.Size = new System.Drawing.Size(737, 325);
            // 
            // groupBox
            // 
            this.groupBox.Location = new System.Drawing.Point(0, 351);
            this.groupBox.Size = new System.Drawing.Size(737, 143);
            // 
            // split
            // 
            this.split.Size = new System.Drawing.Size(5, 325);
            // 
            // FrmHt_Room_Out_Of_Order
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(737, 494);
            this.Name = "FrmHt_Room_Out_Of_Order";
            this.Text = "FrmHt_Room_Out_Of_Order";
            ((System.ComponentModel.ISupportInitialize)(this.groupGrid)).EndInit();
            this.groupGrid.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.groupBox)).EndInit();
            this.ResumeLayout(false);

        }
        #endregion
        #endregion
    }
}
