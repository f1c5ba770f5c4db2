/*
 * Provides the edit form for one personal document type record. It binds text fields to TYPE_NAME,
 * TYPE_CODE, ORDERBY and NOTE, and a check box to ISUSE. The constructor stores the new-record
 * flag, the parent list form and the record id, builds and lays out the controls, binds them to
 * the business object's data set, then either starts a new record or loads the one matching the
 * id. The new-record flag also decides whether the save-and-new button shows and whether the name
 * field is editable.
 */
using System;
using System.Data;
using System.Windows.Forms;
using GARRERIA.Base.Forms;
using GARRERIA.HRMUI.Systems;
using GARRERIA.Base.Systems;

namespace GARRERIA.HRMUI.PIT
{
    public partial class FrmDm_Pit_Personal_Doc_Type_EditDetail : FrmDataEditDetail
    {
        public FrmDm_Pit_Personal_Doc_Type_EditDetail()
        {
            InitializeComponent();
        }

        public FrmDm_Pit_Personal_Doc_Type_EditDetail(GARRERIAMain ftsmain, FrmDataList frm, bool isnew, bool SaveandClose, object id, string condition)
            : base(ftsmain, SaveandClose, condition)
        {
            // These fields are set before any control work because SetControls and the branch
            // below read FlagNew.
            FlagNew = isnew;
            FrmParent = frm;
            IdValue = id;

            InitializeComponent();
            LoadLayout();

            // Binding has to follow InitializeComponent, which creates the controls, and needs
            // DataObject to exist already, since it reads its DataSet and TableName.
            BinControls();
            SetControls();

            if(FlagNew)
            {
                NewRecord();
            }
            else
            {
                DataObject.LoadDataByID(IdValue);
            }
            
        }

        public override void BinControls()
        {
            // Each binding addresses its column as TableName plus column name, so control edits go
            // into the current row of the data set.
            Binding binding = garreriaTextCom1.Textbox.DataBindings.Add("Text", DataObject.DataSet, DataObject.TableName + ".TYPE_NAME");

            Binding binding1 = garreriaTextCom2.Textbox.DataBindings.Add("Text", DataObject.DataSet, DataObject.TableName + ".TYPE_CODE");

            Binding binding2 = garreriaTextCom3.Textbox.DataBindings.Add("Text", DataObject.DataSet, DataObject.TableName + ".ORDERBY");

            Binding binding3 = garreriaTextCom4.Textbox.DataBindings.Add("Text", DataObject.DataSet, DataObject.TableName + ".NOTE");

            Binding binding5= garreriaCheckCom1.CheckBox.DataBindings.Add("EditValue", DataObject.DataSet, DataObject.TableName + ".ISUSE");
        }

        public override void LoadLayout(GARRERIAMain ftsmain)
        {
            base.LoadLayout(ftsmain);
            // The save-and-new button is offered only while a record is being created and is
            // hidden when an existing one is edited.
            if(FlagNew)
            {
                toolbar.SaveNewVisible = DevExpress.XtraBars.BarItemVisibility.Always;
            }
            else
            {
                toolbar.SaveNewVisible = DevExpress.XtraBars.BarItemVisibility.Never;
            }
        }

        public override void LoadData()
        {
            // Each call replaces DataObject with a new business object for the document type
            // table.
            DataObject = new GARRERIA.HRMBusiness.PIT.Dm_Pit_Personal_Doc_Type(GARRERIAMain, false);
        }

        public override void UpdateInfo()
        {
            base.UpdateInfo();
            // The name field is locked for existing records, so TYPE_NAME can only be entered on a
            // new record.
            if(! FlagNew)
            {
                garreriaTextCom1.Enabled = false;
            }
            else
            {
                garreriaTextCom1.Enabled = true;
            }
        }

        public override void SetControls()
        {
            garreriaTextCom1.SetCase(true);
            // The maximum text length comes from the field info of the matching column.
            garreriaTextCom1.SetTextLength(DataObject.GetFieldInfo("TYPE_NAME"));

            if (FlagNew)
            {
                // This extra setup with the table runs only for new records, the same case in
                // which the name field is editable.
                garreriaTextCom1.Set(GARRERIAMain, DataObject.DataTable, DataObject.TableName);
            }
            garreriaTextCom2.SetTextLength(DataObject.GetFieldInfo("TYPE_CODE"));

            FocusControl = garreriaTextCom1;
        }

        /// <summary>
        /// Lookup list forms come from the shared UI dictionary and edit-detail forms from the HRM
        /// dictionary, each chosen by table name.
        /// </summary>
        public override Type GetFrmDicList(string tablename)
        {
            return GARRERIA.ShareUI.Common.GetTypeDic.GetTypeList(tablename);
        }

        public override Type GetFrmDicEditDetail(string tablename)
        {
            return GetTypeHRMDic.GetTypeEditDetail(tablename);
        }
    }
}
