/*
 * Edits one item record through a form built on FrmDataEditDetail; this part of the partial class
 * declares its controls, constructors and disposal. The full constructor stores the mode, parent
 * list form, record id and group id. It then builds and binds the UI in a fixed sequence before
 * starting a new record or loading an existing one by id. The group id is copied onto the data
 * object as ItemClassID before that branch. Dispose releases the components container, then hands
 * off to the base class.
 */
using System.ComponentModel;
using DevExpress.XtraTab;
using DevExpress.XtraEditors;
using GARRERIA.Base.Forms;
using GARRERIA.Base.Controls;
using TypeHandles;

namespace GARRERIA.ShareUI.Acc
{
    /// <summary>
    /// FrmDm_Item_EditDetail - Form nhập hàng hóa
    /// </summary>
    /// <description>
    /// FrmDm_Item_EditDetail
    /// </description>
    public sealed partial class FrmDm_Item_EditDetail : FrmDataEditDetail
    {
        #region Controls

        /// <summary>
        /// Control fields for the form's panels, combos, numeric, text, check, date, memo, picture
        /// and tab controls; the last three fields hold sub-list form instances of the barcode,
        /// component and conversion list types.
        /// </summary>
        private GARRERIAShadowPanel BottomPanel;
        private GARRERIAShadowPanel MainPanel;
        private GARRERIAComboCom CategoryCombo2;
        private GARRERIAComboCom ComboGroupTwo;
        private GARRERIAComboCom ComboGroupThree;
        private GARRERIAComboCom ComboGroupFour;
        private GARRERIAShadowPanel HeaderPanel;
        private GARRERIAComboCom ComboKindOne;
        private GARRERIANumericCom QuantityNumeric;
        private GARRERIANumericCom PriceNumeric;
        private GARRERIANumericCom StockNumeric;
        protected GARRERIAShadowPanel panelItem;
        private GARRERIATextCom CodeEdit;
        private GARRERIATextCom NameEdit;
        private GARRERIACheckCom checkActive;
        private GARRERIATextCom textDescription;
        private GARRERIAShadowPanel FooterPanel;
        private GARRERIANumericCom NumericDecimalOne;
        private GARRERIACheckCom checkTaxable;
        private GARRERIANumericCom NumericDecimalTwo;
        private GARRERIANumericCom NumericDecimalThree;
        private GARRERIANumericCom NumericDecimalFour;
        private XtraTabControl tabControlMain;
        private XtraTabPage barcodeTab;
        private XtraTabPage componentTabPage;
        private XtraTabPage conversionTabPage;
        private GARRERIAShadowPanel shadowPanelNotes;
        private GARRERIATextCom textRemarks;
        private XtraTabPage componentTab;
        private GARRERIAComboCom ComboGroupFive;
        private GARRERIAShadowPanel SidePanel;
        private GARRERIANumericCom NumericDecimalFive;
        private GARRERIANameIDCom GroupNameIdCombo;
        /// <summary>
        /// Designer container released in Dispose; it may be null, which Dispose checks before
        /// disposing it.
        /// </summary>
        private IContainer components;
        private GARRERIACheckCom checkDiscontinued;
        private GARRERIANameIDCom NameIdPickerTwo;
        private PictureEdit itemPicture;
        private GARRERIAComboCom ComboPrimary;
        private GARRERIAComboCom ComboStatusA;
        private GARRERIAComboCom CategoryCombo;
        private GARRERIAComboCom ComboStatusB;
        private GARRERIATextCom textAlias;
        private GARRERIAComboCom ComboStatusC;
        private GARRERIANumericCom ReorderNumeric;
        private GARRERIAComboCom ComboStatusD;
        private GARRERIACheckCom ActiveCheck;
        private GARRERIACheckCom checkSerialized;
        private GARRERIACheckCom checkBatchTracked;
        private GARRERIACheckCom checkExpiryTracked;
        private GARRERIAComboCom ComboSubjectOne;
        private GARRERIAComboCom ComboSubjectTwo;
        private GARRERIANumericCom NumericScaleOne;
        private GARRERIANumericCom NumericScaleTwo;
        private GARRERIANumericCom NumericScaleThree;
        private GARRERIANumericCom NumericScaleFour;
        private GARRERIANumericCom NumericScaleVnd;
        private GARRERIATextCom barcodeText;
        private GARRERIANameIDCom NameIdPickerThree;
        private GARRERIATextCom textShortName;
        private GARRERIATextCom KeyEdit;
        private GARRERIAComboCom ComboRegionOne;
        private GARRERIAComboCom ComboRegionTwo;
        private GARRERIATextCom DescriptionEdit;
        private GARRERIAComboCom ComboRegionThree;
        private GARRERIATextCom skuText;
        private GARRERIANumericCom numericMinOrder;
        private GARRERIANumericCom numericMaxOrder;
        private GARRERIADateCom dateCreated;
        private GARRERIADateCom dateExpiry;
        private GARRERIANumericCom numericLeadTime;
        private GARRERIATextCom textSupplierCode;
        private GARRERIANumericCom NumberEdit;
        private GARRERIACheckCom CopyCheck;
        private GARRERIANumericCom SequenceEdit;
        private GARRERIACheckCom ReplicateCheck;
        private GARRERIANumericCom numericReserved;
        private GARRERIANumericCom numericOpeningStock;
        private GARRERIATextCom textUnitSymbol;
        private GARRERIANumericCom numericRounding;
        private GARRERIATextCom textImageName;
        private GARRERIAButton buttonRefresh;
        private GARRERIAComboCom ComboRegionFour;
        private GARRERIATextCom DisplayNameEdit;
        private GARRERIATextCom AltCodeEdit;
        private GARRERIAMemoCom memoDescription;
        private GARRERIAComboCom ComboRegionFive;
        private GARRERIAComboCom ComboRegionSix;
        private GARRERIAComboCom ComboRegionSeven;
        private FrmDm_Item_Barcode_List barcodeListForm;
        private FrmDm_Item_Component_List componentListForm;
        private FrmDm_Item_Conversion_List conversionListForm;

        #endregion

        #region "Contructor"

        /// <summary>
        /// Constructor default class
        /// </summary>
        public FrmDm_Item_EditDetail()
        {
            // Only the designer setup runs here; none of the data loading, binding or record setup
            // done by the parameterized constructor happens.
            InitializeComponent();
        }

        /// <summary>
        /// isnew picks between a new record and editing the record identified by id; SaveandClose
        /// and condition go straight to the base constructor.
        /// </summary>
        public FrmDm_Item_EditDetail(GARRERIA.Base.Systems.GARRERIAMain ftsmain, FrmDataList frm, bool isnew, bool SaveandClose, object groupid, object id, string condition)
            : base(ftsmain, SaveandClose, condition)
        {
            // Chức năng thêm mới hay sửa
            FlagNew = isnew;
            FrmParent = frm;
            IdValue = id;
            // Only the string form of groupid is kept; when groupid is null, itemClassId keeps its
            // field initializer value.
            if (groupid != null) itemClassId = groupid.ToString();
            // Mode, parent form, id and item class are in place before InitializeComponent and the
            // load, layout, bind and set-controls steps that follow.
            InitializeComponent();
            LoadOtherDmData();
            LoadLayout();
            LayoutItems();
            BinControls();
            SetControls();

            // The form's focus target and the explicit Focus calls in both branches below name the
            // same combo.
            FocusControl = ComboPrimary;
            // Written before the new/edit branch, so the data object carries this ItemClassID by
            // the time NewRecord or LoadDataByID runs.
            ItemCaster.UnboxItem(DataObject).ItemClassID = itemClassId;
            
            if (FlagNew) // Thêm mới
            {
                // New mode starts a record through NewRecord; IdValue is not used to load data on
                // this path.
                NewRecord();
                ComboPrimary.Focus();
            }
            else // Hiệu chỉnh
            {
                // Edit mode loads the record by IdValue first, then calls ConfigAction on the
                // loaded state.
                DataObject.LoadDataByID(IdValue);
                ConfigAction();
                ComboPrimary.Focus();
            }

            // Runs after either branch, so it follows the new-record setup or the loaded record
            // rather than an empty form.
            _3PLByControl();
        }

        #endregion

        #region -- Dispose --


        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                // The container may never have been created, so disposal is skipped when it is
                // null.
                if (components != null)
                {
                    components.Dispose();
                }
            }
            // Base disposal runs last, whether disposing is true or false.
            base.Dispose(disposing);
        }

        #endregion

        #region Variable in this class

        private bool isLoadingRow;
        /// <summary>
        /// Starts out as string.Empty and is replaced only when the constructor receives a non-null
        /// groupid.
        /// </summary>
        private string itemClassId = string.Empty;

        #endregion
    }
}
