/*
 * Edit form for one record of the sixth network-marketing type table, bound to its ID, name and
 * ACTIVE columns. The full constructor records whether the record is new, binds the editors to
 * DataObject's DataSet and sets editor limits. It then either starts a new row or loads the row
 * for IdValue into the bound table. FlagNew drives three choices: whether the save-and-new button
 * shows, whether the ID editor is enabled, and whether the ID editor gets the extra Set call.
 */
using System;
using DevExpress.XtraEditors;
using System.Windows.Forms;
using GARRERIA.Base.Forms;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Controls;

namespace GARRERIA.ShareUI.Acc
{
    public partial class FrmDm_Network_Maketing_Type6_EditDetail : FrmDataEditDetail
    {

        #region Contructor
        public FrmDm_Network_Maketing_Type6_EditDetail()
        {
            InitializeComponent();
        }
        #endregion

        #region Customize Functions
        /// <summary>
        /// FlagNew, FrmParent and IdValue are assigned first because SetControls and the branch
        /// below read FlagNew.
        /// </summary>
        public FrmDm_Network_Maketing_Type6_EditDetail(GARRERIAMain ftsmain, FrmDataList frm, bool isnew, bool SaveandClose, object id, string condition): base(ftsmain, SaveandClose, condition)
        {
            FlagNew = isnew;
            FrmParent = frm;
            IdValue = id;

            InitializeComponent();
            LoadLayout();

            // Bindings are added before the row is created or loaded, so that row appears in the
            // editors. BinControls reads DataObject, which only LoadData in this class assigns.
            BinControls();
            SetControls();

            if (FlagNew)
            {
                NewRecord();
            }
            else
            {
                DataObject.LoadDataByID(IdValue);
            }
        }   
    
        #endregion

        #region Override Functions

        /// <summary>
        /// Each editor's EditValue is bound through the path TableName.COLUMN in
        /// DataObject.DataSet. Adding the same binding twice throws in WinForms, so this must run
        /// once per form.
        /// </summary>
        public override void BinControls()
        {
            txtNetwordMaketingTypeID.Textbox.DataBindings.Add("EditValue", DataObject.DataSet, DataObject.TableName + ".NETWORK_MAKETING_TYPE6_ID");
            txtNetwordMaketingTypeName.Textbox.DataBindings.Add("EditValue", DataObject.DataSet, DataObject.TableName + ".NETWORK_MAKETING_TYPE6_NAME"); 
            chkActive.CheckBox.DataBindings.Add("EditValue", DataObject.DataSet, DataObject.TableName + ".ACTIVE"); 
        }

        /// <summary>
        /// The save-and-new toolbar button is offered only while adding a record.
        /// </summary>
        public override void LoadLayout(GARRERIAMain ftsmain)
        {
            base.LoadLayout(ftsmain);

            if (FlagNew)
            {
                toolbar.SaveNewVisible = DevExpress.XtraBars.BarItemVisibility.Always;
            }
            else
            {
                toolbar.SaveNewVisible = DevExpress.XtraBars.BarItemVisibility.Never;
            }
        }

        /// <summary>
        /// The ID is editable only for a new record, so an existing row's key cannot be changed
        /// here.
        /// </summary>
        public override void UpdateInfo()
        {
            base.UpdateInfo();

            if (!FlagNew)
            {
				txtNetwordMaketingTypeID.Enabled = false;
            }
            else 
            {
              
				txtNetwordMaketingTypeID.Enabled = true;
            }
        }

        public override void LoadData()
        {
            DataObject = new GARRERIA.ShareBusiness.Acc.Dm_Network_Maketing_Type6(GARRERIAMain, true);

        }

        /// <summary>
        /// Text lengths come from the field info of the table's columns. The Set call on the ID
        /// editor runs only for new records.
        /// </summary>
        public override void SetControls()
        {
			txtNetwordMaketingTypeID.SetCase(true);
            txtNetwordMaketingTypeID.SetTextLength(DataObject.GetFieldInfo("NETWORK_MAKETING_TYPE6_ID"));
			if (FlagNew)
			{
			   txtNetwordMaketingTypeID.Set(GARRERIAMain, DataObject.DataTable, DataObject.TableName);
			}
			txtNetwordMaketingTypeName.SetTextLength(DataObject.GetFieldInfo("NETWORK_MAKETING_TYPE6_NAME")); 
            FocusControl = txtNetwordMaketingTypeID;
        }

        public override Type GetFrmDicList(string tablename)
        {
           return Common.GetTypeDic.GetTypeList(tablename);
        }

        public override Type GetFrmDicEditDetail(string tablename)
        {
          return Common.GetTypeDic.GetTypeEditDetail(tablename);
        }

        #endregion
    }
}
