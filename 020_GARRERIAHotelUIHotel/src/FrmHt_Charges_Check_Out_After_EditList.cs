/*
 * Lists the Ht_Charges_Check_Out_After records in an editable grid on top of FrmDataEditList.
 * LoadData assigns the business object to DataObject. BindGrid lays out columns from that object's
 * DataSet, table name and field info, so DataObject has to exist before BindGrid is called.
 * Related dictionary forms are resolved by table name through GetTypeDic, and the footer is
 * switched off and kept empty.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Forms;
using GARRERIA.Base.Systems;
using GARRERIA.HotelBusiness.Hotel;
using GARRERIA.ShareUI.Common;

namespace GARRERIA.HotelUI.Hotel
{
    /// <summary>
    /// Summary description for FrmHt_Charges_Check_Out_After.
    /// </summary>
    public class FrmHt_Charges_Check_Out_After_EditList : FrmDataEditList
    {
        private System.ComponentModel.IContainer components;

        public FrmHt_Charges_Check_Out_After_EditList()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Grid configuration and layout loading happen only in this overload. The parameterless
        /// constructor stops after InitializeComponent.
        /// </summary>
        public FrmHt_Charges_Check_Out_After_EditList(GARRERIAMain ftsmain)
            : base(ftsmain)
        {
            InitializeComponent();
            // Hides the footer text. SetTextFooter below also clears it to an empty string.
            ShowTextFooter = false;

            //Cau hinh grid
            this.ConfigGrid();

            //Load trang thai form
            this.LoadLayout();
        }


        /// <summary>
        /// The grid must be created from DataObject before any column is typed, and BindData comes
        /// last, after all column settings.
        /// </summary>
        public override void BindGrid()
        {
            //Tao grid
            grid.CreateGrid(DataObject.DataSet, DataObject.DataTable, DataObject.TableName);
            //Thiet lap Text Column
            grid.SetTextColumn(DataObject.GetFieldInfo("PR_KEY"), false);
            //Thiet lap Number Column
            grid.SetNumberColumn(DataObject.GetFieldInfo("FROM_HOUR"),1);
            //Thiet lap Number Column
            grid.SetNumberColumn(DataObject.GetFieldInfo("TO_HOUR"),1);
            //Thiet lap Percent Column
            grid.SetPercentColumn(DataObject.GetFieldInfo("CHARGES_PERCENT"),1);
            //Thiet lap so Column
            grid.SetNumberColumn(DataObject.GetFieldInfo("CHARGES_AMOUNT"), GARRERIAMain.TPSTVND);
            //Thiet lap Text Column
            grid.SetTextColumn(DataObject.GetFieldInfo("USER_ID"), false);
            //Thiet lap Check Column
            grid.SetCheckColumn(DataObject.GetFieldInfo("ACTIVE"));

            grid.BindData();
        }


        #region "Method"

        public override void LoadData()
        {
            // A new Ht_Charges_Check_Out_After tied to GARRERIAMain becomes DataObject, the source
            // BindGrid reads from.
            DataObject = new Ht_Charges_Check_Out_After(GARRERIAMain);
        }

        public override Type GetFrmDicEditDetail(string tablename)
        {
            return GARRERIA.ShareUI.Common.GetTypeDic.GetTypeEditDetail(tablename);
        }

        public override Type GetFrmDicList(string tablename)
        {
            // List form types are resolved by GetTypeDic from the table name alone.
            return GARRERIA.ShareUI.Common.GetTypeDic.GetTypeList(tablename);
        }

        #endregion // Method

        #region "Events"

        #endregion

        #region "Footer"

        public override void SetTextFooter()
        {
            string colName = grid.CurrentColumnName.ToUpper();
            string colVal = grid.CurrentCellValue.ToString();

            // The footer is always set to an empty string, regardless of the current column or
            // cell.
            grid.SetTextFooter(string.Empty);
        }


        #endregion

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Container components are disposed only when disposing is true. base.Dispose runs in
            // either case.
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }


        #region "Component Designer generated code "
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Text = "FrmHt_Charges_Check_Out_After";
            this.Name = "FrmHt_Charges_Check_Out_After";
        }


        #endregion
    }
}
