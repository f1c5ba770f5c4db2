/*
 * Detail form for adding or editing one Dm_Shift record. The constructor stores the new flag,
 * parent list and record id before building controls. It then lays out, binds and configures them,
 * and finally either starts a new record or loads the existing one by id. BinControls ties each
 * control's EditValue to a column of the data object's table, so it depends on LoadData having
 * created DataObject. UpdateInfo lets the shift id be edited only while the record is new.
 */
using System;
using System.Data;
using GARRERIA.Base.Forms;
using GARRERIA.Base.Classes;
using System.Windows.Forms;
using GARRERIA.Base.Systems;
using GARRERIA.ShareBusiness.POS;
using GARRERIA.ShareUI.Common;

namespace GARRERIA.ShareUI.POS
{
    public partial class FrmDm_Shift_EditDetail : FrmDataEditDetail
    {
        #region Construction/Intialization/Dispose        
        public FrmDm_Shift_EditDetail()
        {
            InitializeComponent();
        }
        /// <summary>
        /// FlagNew, FrmParent and IdValue are set before InitializeComponent, so every later step
        /// sees their values, including the final choice between NewRecord and LoadDataByID.
        /// </summary>
        public FrmDm_Shift_EditDetail(GARRERIAMain ftsmain, FrmDataList frm, bool isnew, bool SaveandClose,object id, String condition)
            : base(ftsmain,SaveandClose, condition)
        {
            FlagNew = isnew;
            this.FrmParent = frm;
            this.IdValue = id;
            InitializeComponent();
            LoadLayout();
            LayoutItems();
            BinControls();
            SetControls();
            this.toolbar.SaveNewVisible = DevExpress.XtraBars.BarItemVisibility.Always;

            // When isnew is true this calls NewRecord. Otherwise it loads the row for IdValue into
            // the DataSet the controls are already bound to, so the controls show that row.
            if (FlagNew == true) this.NewRecord();
            else DataObject.LoadDataByID(IdValue);      
              
        }
	 #endregion
        #region Overriden Methods
        public override void LayoutItems()
        {
             // Margins and gaps are set on a local FlowLayout whose container is panelmain; no
             // field of this form keeps a reference to it.
             GARRERIA.Base.Layout.FlowLayout layout = new GARRERIA.Base.Layout.FlowLayout();
             layout.ContainerControl = this.panelmain;
             layout.TopMargin = 25;
             layout.BottomMargin = 3;
             layout.HorzNearMargin = 20;
             layout.VGap = 15; 
             layout.HGap = 15;
             layout.AutoLayout = true;
             layout.Alignment = GARRERIA.Base.Layout.FlowAlignment.Near;
        }
        public override void LoadData()
        {            
            DataObject = new GARRERIA.ShareBusiness.POS.Dm_Shift(GARRERIAMain);         
        }
        public override void BinControls()
        {
            // Each binding member is the table name plus a column. For example, a TableName of T
            // gives "T.ACTIVE", which WinForms resolves to the ACTIVE column of table T in the
            // DataSet.
            chkActive.CheckBox.DataBindings.Add("EditValue", DataObject.DataSet, DataObject.TableName + ".ACTIVE");
            txtEnd_Hour.UpDown.DataBindings.Add("EditValue", DataObject.DataSet, DataObject.TableName + ".END_HOUR");
            txtEnd_Minute.UpDown.DataBindings.Add("EditValue", DataObject.DataSet, DataObject.TableName + ".END_MINUTE");
            txtShift_Id.Textbox.DataBindings.Add("EditValue", DataObject.DataSet, DataObject.TableName + ".SHIFT_ID");
            txtShift_Name.Textbox.DataBindings.Add("EditValue", DataObject.DataSet, DataObject.TableName + ".SHIFT_NAME");
            txtStart_Hour.UpDown.DataBindings.Add("EditValue", DataObject.DataSet, DataObject.TableName + ".START_HOUR");
            txtStart_Minute.UpDown.DataBindings.Add("EditValue", DataObject.DataSet, DataObject.TableName + ".START_MINUTE");
            txtList_Order.UpDown.DataBindings.Add("EditValue", DataObject.DataSet, DataObject.TableName + ".LIST_ORDER");
            clrShift_Color.ColorEdit.DataBindings.Add("EditValue", DataObject.DataSet, DataObject.TableName + ".SHIFT_COLOR");
        }
        public override void SetControls()
        {
            txtShift_Id.SetCase(true);
            txtShift_Name.SetTextLength(DataObject.GetFieldInfo("SHIFT_NAME"));
        }

        public override void UpdateInfo()
        {
            base.UpdateInfo();
            // The shift id box is enabled only for a new record; for a loaded record it is
            // disabled each time UpdateInfo runs.
            if (FlagNew == true) this.txtShift_Id.Enabled = true;
            else
            {
                this.txtShift_Id.Enabled = false;
            }
        }
        public override Type GetFrmDicEditDetail(string tablename)
        {
            return GetTypeDic.GetTypeEditDetail(tablename);
        }

        public override Type GetFrmDicList(string tablename)
        {
            return GetTypeDic.GetTypeList(tablename);
        }
        #endregion
        #region Protected Methods
        /// <summary>
        /// components is declared in the designer part but never assigned by InitializeComponent,
        /// so this guard skips it unless something else sets it.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        #endregion
    }   
}
