/*
 * Builds and drives an edit form for one asset record, backed by an As_Assets business object that
 * DataObject and pAs_Assets share. One constructor opens from a data list and either starts a new
 * record or loads one by id. The other takes an asset number, starts a new row when that number is
 * empty or loads otherwise, and sets toolbar visibility. Both constructors run layout setup,
 * binding and SetControls before any record is loaded, because SetControls reads
 * DataObject.DataSet. pAsset_No and pAs_Assets.Assets_No are kept in step by the second
 * constructor and the asset-number Leave handler.
 */
using System;
using GARRERIA.Base.Controls;
using GARRERIA.Base.Forms;
using GARRERIA.Base.Utilities;
using GARRERIA.HRMBusiness;
using GARRERIA.HRMBusiness.ASM;

namespace GARRERIA.HRMUI.ASM
{
    public partial class FrmAs_Assets_Editdetail_Layout : FrmDataEditDetail_Layout
    {
        /// <summary>
        /// Typed view of DataObject; after LoadData both fields refer to the same As_Assets
        /// instance, so changes through either are seen by the other.
        /// </summary>
        public GARRERIA.HRMBusiness.ASM.As_Assets pAs_Assets;
        private byte[] LayoutData;
        private long ContextStamp;
        private System.ComponentModel.IContainer Components;
        /// <summary>
        /// Asset-number entry; its Leave handler rejects a number whenever Check_Assets_No returns
        /// true for the trimmed text.
        /// </summary>
        private GARRERIATextCom AssetNoText;
        private DevExpress.XtraLayout.LayoutControlItem LayoutItem01;
        private GARRERIATextCom TextField02;
        private DevExpress.XtraLayout.LayoutControlItem LayoutItem03;
        private GARRERIATextCom TextField04;
        private DevExpress.XtraLayout.LayoutControlItem LayoutItem05;
        /// <summary>
        /// Unlike most combos, its items come from As_Rotation_Assets_Status_Manager rather than
        /// from DataObject.DataSet.
        /// </summary>
        private GARRERIAComboCom StatusCombo;
        private DevExpress.XtraLayout.LayoutControlItem LayoutItem07;
        private GARRERIAComboCom ComboField08;
        private DevExpress.XtraLayout.LayoutControlItem LayoutItem09;
        private GARRERIAComboCom ComboField10;
        private DevExpress.XtraLayout.LayoutControlItem LayoutItem11;
        private GARRERIAComboCom ComboField12;
        private DevExpress.XtraLayout.LayoutControlItem LayoutItem13;
        private GARRERIAComboCom ComboField14;
        private DevExpress.XtraLayout.LayoutControlItem LayoutItem15;
        private GARRERIAComboCom ComboField16;
        private GARRERIANumericCom NumericField17;
        private DevExpress.XtraLayout.LayoutControlItem LayoutItem18;
        private DevExpress.XtraLayout.LayoutControlItem LayoutItem19;
        private GARRERIADateCom DateField20;
        private GARRERIANumericCom NumericField21;
        private DevExpress.XtraLayout.LayoutControlItem LayoutItem22;
        private DevExpress.XtraLayout.LayoutControlItem LayoutItem23;
        private GARRERIAComboCom ComboField24;
        private GARRERIATextCom TextField25;
        private GARRERIADateCom DateField26;
        private DevExpress.XtraLayout.LayoutControlItem LayoutItem27;
        private DevExpress.XtraLayout.LayoutControlItem LayoutItem28;
        private DevExpress.XtraLayout.LayoutControlItem LayoutItem29;
        private GARRERIATextCom TextField30;
        private GARRERIATextCom TextField31;
        private GARRERIATextCom TextField32;
        private GARRERIADateCom DateField33;
        private GARRERIAComboCom ComboField34;
        private GARRERIANameIDCom NameIdField35;
        private GARRERIATextCom TextField36;
        private DevExpress.XtraLayout.LayoutControlItem LayoutItem37;
        private DevExpress.XtraLayout.LayoutControlItem LayoutItem38;
        private DevExpress.XtraLayout.LayoutControlItem LayoutItem39;
        private DevExpress.XtraLayout.LayoutControlItem LayoutItem40;
        private DevExpress.XtraLayout.LayoutControlItem LayoutItem41;
        private DevExpress.XtraLayout.LayoutControlItem LayoutItem42;
        private DevExpress.XtraLayout.LayoutControlItem LayoutItem43;
        private GARRERIATextCom TextField44;
        private GARRERIATextCom TextField45;
        private DevExpress.XtraLayout.LayoutControlItem LayoutItem46;
        private DevExpress.XtraLayout.LayoutControlItem LayoutItem47;
        private GARRERIADateCom DateField48;
        private GARRERIADateCom DateField49;
        private GARRERIADateCom DateField50;
        private GARRERIANumericCom NumericField51;
        private GARRERIANumericCom NumericField52;
        private GARRERIANumericCom NumericField53;
        private GARRERIANumericCom NumericField54;
        private GARRERIANumericCom NumericField55;
        private DevExpress.XtraLayout.LayoutControlItem LayoutItem56;
        private DevExpress.XtraLayout.LayoutControlItem LayoutItem57;
        private DevExpress.XtraLayout.LayoutControlItem LayoutItem58;
        private DevExpress.XtraLayout.LayoutControlItem LayoutItem59;
        private DevExpress.XtraLayout.LayoutControlItem LayoutItem60;
        private DevExpress.XtraLayout.LayoutControlItem LayoutItem61;
        private DevExpress.XtraLayout.LayoutControlItem LayoutItem62;
        private DevExpress.XtraLayout.LayoutControlItem LayoutItem63;
        private GARRERIACheckCom CheckField64;
        private GARRERIACheckCom CheckField65;
        private GARRERIAComboCom ComboField66;
        private GARRERIACheckCom CheckField67;
        private GARRERIANameIDCom NameIdField68;
        private GARRERIACheckCom CheckField69;
        private DevExpress.XtraLayout.LayoutControlItem LayoutItem70;
        private DevExpress.XtraLayout.LayoutControlItem LayoutItem71;
        private DevExpress.XtraLayout.LayoutControlItem LayoutItem72;
        private DevExpress.XtraLayout.LayoutControlItem LayoutItem73;
        private DevExpress.XtraLayout.LayoutControlItem LayoutItem74;
        private DevExpress.XtraLayout.LayoutControlItem LayoutItem75;
        private System.Windows.Forms.PictureBox LogoPictureBox;
        private DevExpress.XtraLayout.LayoutControlItem LayoutItem76;
        private GARRERIANumericCom NumericField77;
        private GARRERIAComboCom ComboField78;
        private GARRERIADateCom DateField79;
        private DevExpress.XtraLayout.LayoutControlItem LayoutItem80;
        private DevExpress.XtraLayout.LayoutControlItem LayoutItem81;
        private DevExpress.XtraLayout.LayoutControlItem LayoutItem82;
        private GARRERIADateCom DateField83;
        private DevExpress.XtraLayout.LayoutControlItem LayoutItem84;
        private GARRERIANumericCom NumericField85;
        private GARRERIAComboCom ComboField86;
        private GARRERIADateCom DateField87;
        private GARRERIADateCom DateField88;
        private DevExpress.XtraLayout.LayoutControlItem LayoutItem89;
        private DevExpress.XtraLayout.LayoutControlItem LayoutItem90;
        private DevExpress.XtraLayout.LayoutControlItem LayoutItem91;
        private DevExpress.XtraLayout.LayoutControlItem LayoutItem92;
        private GARRERIACheckCom CheckField93;
        private DevExpress.XtraLayout.LayoutControlItem LayoutItem94;
        private GARRERIAComboCom ComboField95;
        private DevExpress.XtraLayout.LayoutControlItem LayoutItem96;
        /// <summary>
        /// Its items come from AssetTransaction_Type_List rather than from DataObject.DataSet.
        /// </summary>
        private GARRERIAComboCom DepreciationMethodCombo;
        private DevExpress.XtraLayout.LayoutControlItem LayoutItem98;
        private GARRERIANumericCom NumericField99;
        private DevExpress.XtraLayout.LayoutControlItem LayoutItem100;
        private GARRERIANumericCom NumericField101;
        private DevExpress.XtraLayout.LayoutControlItem LayoutItem102;
        /// <summary>
        /// Asset number the form is working on; in the second constructor an empty value selects
        /// the new-row path.
        /// </summary>
        public string pAsset_No = string.Empty;
        #region New - Edit        
        /// <summary>
        /// Sets FlagNew, FrmParent and IdValue before the setup calls, so later steps and the final
        /// branch can read them; a new record goes through NewRecord, an existing one through
        /// LoadDataByID with the given id.
        /// </summary>
        public FrmAs_Assets_Editdetail_Layout(GARRERIA.Base.Systems.GARRERIAMain ftsmain, GARRERIA.Base.Forms.FrmDataList frm, bool isnew, bool SaveandClose, object id, string condition)
            : base(ftsmain, SaveandClose, condition)
        {
            FlagNew = isnew;
            FrmParent = frm;
            IdValue = id;
            // Order matters: controls and layout exist before binding, and SetControls needs
            // DataObject already set because it reads DataObject.DataSet.
            InitializeLayoutControls();
            LoadLayout();
            LayoutItems();
            BinControls();
            SetControls();
            if (FlagNew)
                NewRecord();
            else
                DataObject.LoadDataByID(IdValue);
            FocusControl = AssetNoText;
            // Subscribes to the inner Textbox's Leave here, while the second constructor
            // subscribes to AssetNoText.Leave itself.
            AssetNoText.Textbox.Leave += OnAssetNoTextLeave;
        }
        /// <summary>
        /// The employee_id argument is stored as the asset number. Unlike the first constructor, it
        /// calls LoadData itself before BinControls and SetControls, so DataObject and pAs_Assets
        /// exist when the combos are filled.
        /// </summary>
        public FrmAs_Assets_Editdetail_Layout(GARRERIA.Base.Systems.GARRERIAMain ftsmain, string employee_id, bool iscontrol)
        {
            pAsset_No = string.Empty;
            pAsset_No = employee_id;
            GARRERIAMain = ftsmain;
            InitializeLayoutControls();
            LoadLayout();
            LayoutItems();
            LoadData();
            BinControls();
            SetControls();
            // Copied before the branch, so on the new-row path Assets_No is the empty string when
            // AddNew runs.
            pAs_Assets.Assets_No = pAsset_No;
            if (pAsset_No.Length == 0)
            {
                System.Data.DataRow row = pAs_Assets.AddNew();
                // EditValue must be non-null here, or ToString throws; a true result from
                // Check_Assets_No shows the localized error and keeps focus on the number field,
                // leaving pAsset_No empty.
                if (pAs_Assets.Check_Assets_No(AssetNoText.Textbox.EditValue.ToString().Trim()))
                {
                    GARRERIAMessageBox.ShowErrorMessage(GARRERIAMain.MsgManager.Localize(Resources.StringTable.Get(1649910)));
                    FocusControl = AssetNoText;
                }
                else
                    pAsset_No = AssetNoText.Textbox.EditValue.ToString();
            }
            else
            {
                // Existing number: data is loaded, and the number field's Enabled state comes from
                // a configured constant; when disabled, the Leave handler skips the duplicate
                // check.
                pAs_Assets.LoadData();
                AssetNoText.Enabled = Resources.IntConstants.Get(724520) != 0;
            }
            // When iscontrol is false, each toolbar button's visibility is cast from its own
            // configured integer; when true, only the toolbar as a whole is switched.
            if (!iscontrol)
            {
                toolbar.Visible = Resources.IntConstants.Get(724524) != 0;
                toolbar.NewVisible = (DevExpress.XtraBars.BarItemVisibility)Resources.IntConstants.Get(724528);
                toolbar.NextVisible = (DevExpress.XtraBars.BarItemVisibility)Resources.IntConstants.Get(724532);
                toolbar.PreviousVisible = (DevExpress.XtraBars.BarItemVisibility)Resources.IntConstants.Get(724536);
                toolbar.GoItemVisible = (DevExpress.XtraBars.BarItemVisibility)Resources.IntConstants.Get(724540);
                toolbar.CopyVisible = (DevExpress.XtraBars.BarItemVisibility)Resources.IntConstants.Get(724544);
                toolbar.RefreshVisible = (DevExpress.XtraBars.BarItemVisibility)Resources.IntConstants.Get(724548);
                toolbar.HelpVisible = (DevExpress.XtraBars.BarItemVisibility)Resources.IntConstants.Get(724552);
                toolbar.UndoVisible = (DevExpress.XtraBars.BarItemVisibility)Resources.IntConstants.Get(724556);
                toolbar.SaveVisible = (DevExpress.XtraBars.BarItemVisibility)Resources.IntConstants.Get(724560);
                toolbar.DeleteVisible = (DevExpress.XtraBars.BarItemVisibility)Resources.IntConstants.Get(724564);
                toolbar.SaveNewVisible = (DevExpress.XtraBars.BarItemVisibility)Resources.IntConstants.Get(724568);
                toolbar.SaveCloseVisible = (DevExpress.XtraBars.BarItemVisibility)Resources.IntConstants.Get(724572);
            }
            else
                toolbar.Visible = Resources.IntConstants.Get(724576) != 0;
            AssetNoText.Leave += OnAssetNoTextLeave;
            FocusControl = AssetNoText;
        }
        /// <summary>
        /// Acts only when the number field reports a change. A rejected number returns early and
        /// leaves pAsset_No and Assets_No as they were. For example, typing "  A01 " checks "A01"
        /// but stores "  A01 " if accepted.
        /// </summary>
        void OnAssetNoTextLeave(object sender, EventArgs e)
        {
            if (AssetNoText.IsChanged == true)
            {
                // A disabled field skips Check_Assets_No, so its changed text is copied without
                // validation.
                if (AssetNoText.Enabled == true)
                {
                    if (pAs_Assets.Check_Assets_No(AssetNoText.Textbox.EditValue.ToString().Trim()))
                    {
                        GARRERIAMessageBox.ShowErrorMessage(GARRERIAMain.MsgManager.Localize(Resources.StringTable.Get(1649910)));
                        FocusControl = AssetNoText;
                        // Both FocusControl and an explicit Focus call are used so the caret
                        // returns to the rejected number at once.
                        AssetNoText.Textbox.Focus();
                        return;
                    }
                }
                pAsset_No = AssetNoText.Textbox.EditValue.ToString();
                pAs_Assets.Assets_No = pAsset_No;
            }
        }
        #endregion
        #region Buton
        /// <summary>
        /// Calls DeleteAll and then UpdateData on the same business object, in that order.
        /// </summary>
        public void DeleteAllRecord()
        {
            pAs_Assets.DeleteAll();
            pAs_Assets.UpdateData();
        }
        /// <summary>
        /// The returned flag is not hard-coded: each branch returns whether its own configured
        /// integer is nonzero.
        /// </summary>
        public bool Check_Edit_Main()
        {
            // EndEdit runs first so HasChanged is asked only after the current edit has ended.
            EndEdit();
            if (DataObject.HasChanged() == true)
                return Resources.IntConstants.Get(721256) != 0;
            else
                return Resources.IntConstants.Get(721260) != 0;
        }
        #endregion
        #region LoadData
        /// <summary>
        /// Replaces DataObject with a fresh As_Assets built from a configured flag, then points
        /// pAs_Assets at that same instance; calling it again rebinds both fields to a new object.
        /// </summary>
        public override void LoadData()
        {
            DataObject = new As_Assets(GARRERIAMain, Resources.IntConstants.Get(721264) != 0);
            pAs_Assets = (As_Assets)DataObject;
        }
        #endregion
        #region SetState - Set control readonly or enabled
        /// <summary>
        /// Fills the lookup controls. Most combos take a name, DataObject.DataSet, two field-name
        /// strings, a ComboComType and a flag, all from resource lookups. StatusCombo and
        /// DepreciationMethodCombo take ready-made lists instead. DataObject must be non-null here,
        /// or reading DataSet throws.
        /// </summary>
        public override void SetControls()
        {
            ComboField10.Set(GARRERIAMain, Resources.StringTable.Get(154198), DataObject.DataSet, Resources.StringTable.Get(2290611), Resources.StringTable.Get(2290646), (ComboComType)Resources.IntConstants.Get(721268), Resources.IntConstants.Get(721272) != 0);
            ComboField12.Set(GARRERIAMain, Resources.StringTable.Get(2290685), DataObject.DataSet, Resources.StringTable.Get(2290726), Resources.StringTable.Get(2290767),
                (ComboComType)Resources.IntConstants.Get(721276), Resources.IntConstants.Get(721280) != 0);
            StatusCombo.Set(As_Rotation_Assets_Status_Manager.Get_Status_Assets(GARRERIAMain));
            ComboField08.Set(GARRERIAMain, Resources.StringTable.Get(154034), DataObject.DataSet, Resources.StringTable.Get(1215394), Resources.StringTable.Get(1219511), (ComboComType)Resources.IntConstants.Get(721284), Resources.IntConstants.Get(721288) != 0);
            ComboField14.Set(GARRERIAMain, Resources.StringTable.Get(154069), DataObject.DataSet, Resources.StringTable.Get(1213069), Resources.StringTable.Get(1213100), (ComboComType)Resources.IntConstants.Get(721292), Resources.IntConstants.Get(721296) != 0);
            ComboField16.Set(GARRERIAMain, Resources.StringTable.Get(22244), DataObject.DataSet, Resources.StringTable.Get(22259), Resources.StringTable.Get(22274), (ComboComType)Resources.IntConstants.Get(721300), Resources.IntConstants.Get(721304) != 0);
            ComboField66.Set(GARRERIAMain, Resources.StringTable.Get(23615), DataObject.DataSet, Resources.StringTable.Get(5273), Resources.StringTable.Get(5304), (ComboComType)Resources.IntConstants.Get(721308), Resources.IntConstants.Get(721312) != 0);
            ComboField34.Set(GARRERIAMain, Resources.StringTable.Get(154239), DataObject.DataSet, Resources.StringTable.Get(2290812), Resources.StringTable.Get(2290851), (ComboComType)Resources.IntConstants.Get(721316), Resources.IntConstants.Get(721320) != 0);
            ComboField95.Set(GARRERIAMain, Resources.StringTable.Get(154944), DataObject.DataSet, Resources.StringTable.Get(2290894), Resources.StringTable.Get(2290927), (ComboComType)Resources.IntConstants.Get(721324), Resources.IntConstants.Get(721328) != 0);
            DepreciationMethodCombo.Set(AssetTransaction_Type_List.GetDepreciationMethodList(GARRERIAMain));
            // The two NameID fields bind to the same DataSet with a ListType from configuration;
            // NameIdField68 gets one more string argument than NameIdField35.
            NameIdField68.Set(GARRERIAMain, DataObject.DataSet, Resources.StringTable.Get(8084), (ListType)Resources.IntConstants.Get(721332), Resources.StringTable.Get(8117), Resources.IntConstants.Get(721336) != 0);
            NameIdField35.Set(GARRERIAMain, DataObject.DataSet, Resources.StringTable.Get(3119), (ListType)Resources.IntConstants.Get(721340), Resources.IntConstants.Get(721344) != 0);
            // ComboField78 and ComboField86 get identical string arguments and differ only in
            // their ComboComType and flag constants.
            ComboField78.Set(GARRERIAMain, Resources.StringTable.Get(1722611), DataObject.DataSet, Resources.StringTable.Get(3753), Resources.StringTable.Get(3744), (ComboComType)Resources.IntConstants.Get(721348), Resources.IntConstants.Get(721352) != 0);
            ComboField86.Set(GARRERIAMain, Resources.StringTable.Get(1722611), DataObject.DataSet, Resources.StringTable.Get(3753), Resources.StringTable.Get(3744), (ComboComType)Resources.IntConstants.Get(721356), Resources.IntConstants.Get(721360) != 0);
        }

        #endregion
    }
}
