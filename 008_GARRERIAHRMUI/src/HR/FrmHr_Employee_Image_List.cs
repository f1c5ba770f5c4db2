/*
 * Lists employees with their photo and two identity-card image columns in a grid, with an optional
 * department tree list beside it, and switches the grid between a table view and a card view. The
 * constructor first sets the fields that link tree nodes to grid rows, then builds the tree and
 * grid columns, applies configuration and saved layout, sets toolbar and edit options, and only
 * then loads data. Almost every column's visibility and image sizing is read from
 * FrmHr_Employee_Image_ListProperties. LoadData creates the Hr_Employee_Images data object on its
 * first call and reuses it afterwards, resetting its filter before each reload. Two helper methods
 * build localized combo item lists whose keys match the string constants declared here.
 */
namespace GARRERIA.HRMUI.HR
{
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Data;
    using System.Text;
    using System.Windows.Forms;
    using DevExpress.Diagram.Core;
    using DevExpress.Utils.Drawing;
    using DevExpress.XtraBars;
    using DevExpress.XtraCharts;
    using DevExpress.XtraCharts.Wizard;
    using DevExpress.XtraDiagram;
    using DevExpress.XtraEditors;
    using DevExpress.XtraEditors.Controls;
    using DevExpress.XtraEditors.Mask;
    using DevExpress.XtraEditors.Repository;
    using DevExpress.XtraGrid;
    using DevExpress.XtraGrid.Columns;
    using DevExpress.XtraGrid.Views.Base;
    using DevExpress.XtraGrid.Views.Card;
    using DevExpress.XtraGrid.Views.Grid;
    using DevExpress.XtraPdfViewer;
    using DevExpress.XtraTreeList;
    using GARRERIA.Base.Classes;
    using GARRERIA.Base.Controls;
    using GARRERIA.Base.Forms;
    using GARRERIA.Base.Systems;
    using GARRERIA.HRMBusiness.HR;
    using GARRERIA.HRMReport.HRReport;
    using GARRERIA.ReportBase;
    using GARRERIA.ShareBusiness;
    using Microsoft.Practices.EnterpriseLibrary.Global.Utilities;

    /// <summary>
    /// List form of employee photos and identity card images.
    /// </summary>
    public partial class FrmHr_Employee_Image_List : FrmDataList
    {
        /// <summary>
        /// Typed reference to the same object held in DataObject. It stays null until the first
        /// LoadData call, and LoadData uses that null to choose between creating the object and
        /// reloading it.
        /// </summary>
        private Hr_Employee_Images employeeImages = null;

        #region Constant
        /// <summary>
        /// Keys shared with the combo lists below, which use the same literal strings. Some
        /// constant names differ from their values: EMPLOYEE_NOT_NULL holds
        /// "EMPLOYEE_PHOTO_NOT_NULL", so compare against the value, not the name.
        /// </summary>
        public const string ALL = "ALL";
        public const string EMPLOYEE_DLV = "EMPLOYEE_DLV";
        public const string EMPLOYEE_NVIEC = "EMPLOYEE_NVIEC";
        public const string EMPLOYEE_DLV_PHOTO_NULL = "EMPLOYEE_DLV_PHOTO_NULL";
        public const string EMPLOYEE_NVIEC_PHOTO_NULL = "EMPLOYEE_NVIEC_PHOTO_NULL";
        public const string EMPLOYEE_NOT_NULL = "EMPLOYEE_PHOTO_NOT_NULL";
        public const string EMPLOYEE_NULL = "EMPLOYEE_PHOTO_NULL";
        public const string IDENTITY_NOT_NULL = "IDENTITY_PHOTO_NOT_NULL";
        public const string IDENTITY_NULL = "IDENTITY_PHOTO_NULL";
        public const string EMPLOYEE_ID = "EMPLOYEE_ID";
        public const string ID_NAME = "ID_NAME";
        public const string ENROLL_NAME = "ENROLL_NAME";
        public const string ENROLL_NUMBER = "ENROLL_NUMBER";
        public const string ID_ENROLL_NAME = "ID_ENROLL_NAME";
        public const string IDENTITY_NAME_SIDE = "IDENTITY_NAME_SIDE";
        public const string IDENTITY_SIDE = "IDENTITY_SIDE";
        #endregion

        private IContainer components;
        private GARRERIAButton btnFirstAction;
        private GARRERIAButton btnSecondAction;
        private GARRERIAButton btnThirdAction;
        private GARRERIAComboCom cmbEmployee;
        private GARRERIAComboCom cmbIdentity;
        private GARRERIAButton btnBrowse;
        private GARRERIAButton btnClear;

        #region Constructor

        /// <summary>
        /// Only creates the controls. It skips the base setup, the tree and grid binding and the
        /// data load that the other constructor performs.
        /// </summary>
        public FrmHr_Employee_Image_List()
        {
            InitializeComponent();
        }


        /// <summary>
        /// Contructor initizale the form
        /// </summary>
        /// <param name="ftsmain">ftsmain object</param>
        public FrmHr_Employee_Image_List(GARRERIAMain ftsmain)
            : base(ftsmain, FuncHr_Employee_Image.FrmHr_Employee_Image, FrmHr_Employee_Image_ListProperties.TREE_LIST != 0)
        {
            this.InitializeComponent();
            // DEPARTMENT_ID is the field that links a selected tree node to grid rows, on both the
            // tree side and the grid side.
            this.RelTreeListIdField = C_Hr_Employee_Images.DEPARTMENT_ID;
            this.RelGridIdField = C_Hr_Employee_Images.DEPARTMENT_ID;

            this.ParentRelGridIdField = C_Hr_Employee_Images.STAFF_TYPE_NAME;

            // The base constructor gets the tree flag as TREE_LIST != 0, but visibility here
            // compares TREE_LIST with YES. Keep both readings in mind when changing that property.
            this.ShowTreeList = FrmHr_Employee_Image_ListProperties.TREE_LIST == FrmHr_Employee_Image_ListProperties.YES;

            // Tree and grid columns must exist before ConfigGrid, ConfigTreeList and LoadLayout
            // run, because those calls work on the columns created here.
            this.BindTreeList();
            this.BindGrid();
            this.ConfigGrid();
            this.ConfigTreeList();
            this.LoadLayout();
            //Set permission for grid            
            this.grid.ViewGrid.OptionsBehavior.Editable = FrmHr_Employee_Image_ListProperties.EDITABLE != 0;
            // The integer property is cast straight to BarItemVisibility, so it must hold a value
            // of that enum.
            this.toolbar.SwichViewVisible = (DevExpress.XtraBars.BarItemVisibility)FrmHr_Employee_Image_ListProperties.SWICH_VIEW_ALLOW;
            this.SetControls();
            // Runs last, after the views are bound and configured.
            this.LoadData();

        }

        #endregion

        #region Load Filters
        /// <summary>
        /// Builds nine filter items, starting with "ALL". Each caption is looked up in the form's
        /// vocabulary file by its VocHr_Employee_Image_List key, through the ftsmain passed in.
        /// </summary>
        public List<ItemCombobox> Get_Hr_Employee_Image_Filter(GARRERIAMain ftsmain)
        {
            return new List<ItemCombobox>
            {
                new ItemCombobox("ALL", ftsmain.ResourceManager.GetLocalizedText(VocHr_Employee_Image_List.FILE_NAME, VocHr_Employee_Image_List.SHOW_ALL_EMPLOYEE)),
                new ItemCombobox("EMPLOYEE_DLV", ftsmain.ResourceManager.GetLocalizedText(VocHr_Employee_Image_List.FILE_NAME, VocHr_Employee_Image_List.FLTR_EMPLOYEE_DLV)),
                new ItemCombobox("EMPLOYEE_NVIEC", ftsmain.ResourceManager.GetLocalizedText(VocHr_Employee_Image_List.FILE_NAME, VocHr_Employee_Image_List.FLTR_EMPLOYEE_NVIEC)),
                new ItemCombobox("EMPLOYEE_DLV_PHOTO_NULL", ftsmain.ResourceManager.GetLocalizedText(VocHr_Employee_Image_List.FILE_NAME, VocHr_Employee_Image_List.FLTR_EMPLOYEE_DLV_PHOTO_NULL)),
                new ItemCombobox("EMPLOYEE_NVIEC_PHOTO_NULL", ftsmain.ResourceManager.GetLocalizedText(VocHr_Employee_Image_List.FILE_NAME, VocHr_Employee_Image_List.FLTR_EMPLOYEE_NVIEC_PHOTO_NULL)),
                new ItemCombobox("EMPLOYEE_PHOTO_NOT_NULL", ftsmain.ResourceManager.GetLocalizedText(VocHr_Employee_Image_List.FILE_NAME, VocHr_Employee_Image_List.FLTR_EMPLOYEE_PHOTO_NOT_NULL)),
                new ItemCombobox("EMPLOYEE_PHOTO_NULL", ftsmain.ResourceManager.GetLocalizedText(VocHr_Employee_Image_List.FILE_NAME, VocHr_Employee_Image_List.FLTR_EMPLOYEE_PHOTO_NULL)),
                new ItemCombobox("IDENTITY_PHOTO_NOT_NULL", ftsmain.ResourceManager.GetLocalizedText(VocHr_Employee_Image_List.FILE_NAME, VocHr_Employee_Image_List.FLTR_IDENTITY_PHOTO_NOT_NULL)),
                new ItemCombobox("IDENTITY_PHOTO_NULL", ftsmain.ResourceManager.GetLocalizedText(VocHr_Employee_Image_List.FILE_NAME, VocHr_Employee_Image_List.FLTR_IDENTITY_PHOTO_NULL))
            };
        }
        #endregion
        #region Load Set_Name_Image
        /// <summary>
        /// Builds seven naming-option items. Captions come from base.GARRERIAMain, with the item
        /// key passed as the second lookup argument.
        /// </summary>
        public List<ItemCombobox> Set_Name_Image(GARRERIAMain ftsmain)
        {
            return new List<ItemCombobox>
            {
                new ItemCombobox("EMPLOYEE_ID", base.GARRERIAMain.ResourceManager.GetLocalizedText("Mã viên", "EMPLOYEE_ID")),
                new ItemCombobox("ID_NAME", base.GARRERIAMain.ResourceManager.GetLocalizedText("CMTND", "ID_NAME")),
                new ItemCombobox("ENROLL_NAME", base.GARRERIAMain.ResourceManager.GetLocalizedText("Tên may", "ENROLL_NAME")),
                new ItemCombobox("ENROLL_NUMBER", base.GARRERIAMain.ResourceManager.GetLocalizedText("Mã may", "ENROLL_NUMBER")),
                new ItemCombobox("ID_ENROLL_NAME", base.GARRERIAMain.ResourceManager.GetLocalizedText("Mã may + Tên may", "ID_ENROLL_NAME")),
                new ItemCombobox("IDENTITY_NAME_SIDE", base.GARRERIAMain.ResourceManager.GetLocalizedText("Tên cặt + Mặt", "IDENTITY_NAME_SIDE")),
                new ItemCombobox("IDENTITY_SIDE", base.GARRERIAMain.ResourceManager.GetLocalizedText("Tên mặt", "IDENTITY_SIDE"))
            };
        }

        #endregion
        #region virtual methods


        /// <summary>
        /// Load data from db to dataset
        /// </summary>
        public override void LoadData()
        {
            // First call: the photo flag passed to Hr_Employee_Images is true unless SHOW_PHOTO
            // equals NO, so any value other than NO loads photos. The new object goes into
            // DataObject and is then cast back into employeeImages.
            if (employeeImages == null)
            {
                this.DataObject = new Hr_Employee_Images(this.GARRERIAMain, FrmHr_Employee_Image_ListProperties.SHOW_PHOTO != FrmHr_Employee_Image_ListProperties.NO);
                employeeImages = (Hr_Employee_Images)this.DataObject;
            }
            else
            {
                // A later reload sets the employee key back to "ALL" and clears the condition
                // first, so values set on the data object since the last load do not carry over
                // into this reload.
                employeeImages.Employee_ID = "ALL";
                employeeImages.Condittion = null;
                this.employeeImages.LoadData();
            }
        }





        /// <summary>
        /// Bind data to grid. Must in the end of constructor
        /// </summary>
        public override void BindGrid()
        {
            //Create grid
            grid.CreateGrid(this.DataObject.DataSet, this.DataObject.DataTable, this.DataObject.TableName);
            //Set check checbox            
            grid.SetCheckHeaderColumn(this.DataObject.GetFieldInfo("CHECK"));

            //Set text colum        
            grid.SetTextColumn(this.DataObject.GetFieldInfo(C_Hr_Employee_Images.EMPLOYEE_ID), FrmHr_Employee_Image_ListProperties.SHOW_EMPLOYEE_CODE != 0, false);
            // Each text column is shown only when its property is nonzero. The same false flag is
            // passed as the third argument for every column.
            grid.SetTextColumn(this.DataObject.GetFieldInfo(C_Hr_Employee_Images.EMPLOYEE_NAME), FrmHr_Employee_Image_ListProperties.SHOW_EMPLOYEE_NAME != 0, false);
            grid.SetTextColumn(this.DataObject.GetFieldInfo(C_Hr_Employee_Images.DEPARTMENT_ID), FrmHr_Employee_Image_ListProperties.SHOW_DEPARTMENT_CODE != 0, false);
            grid.SetTextColumn(this.DataObject.GetFieldInfo(C_Hr_Employee_Images.DEPARTMENT_NAME), FrmHr_Employee_Image_ListProperties.SHOW_DEPARTMENT_NAME != 0, false);
            grid.SetTextColumn(this.DataObject.GetFieldInfo(C_Hr_Employee_Images.STAFF_TYPE_NAME), FrmHr_Employee_Image_ListProperties.SHOW_STAFF_TYPE_NAME != 0, false);
            grid.SetTextColumn(this.DataObject.GetFieldInfo(C_Hr_Employee_Images.POSITION_NAME), FrmHr_Employee_Image_ListProperties.SHOW_POSITION_NAME != 0, false);
            //Adjust number format
            grid.SetNumberColumn(this.DataObject.GetFieldInfo("ENROLL_NUMBER"), FrmHr_Employee_Image_ListProperties.SHOW_INDEX);
            //Adjust image column
            grid.SetImageColumn(this.DataObject.GetFieldInfo(C_Hr_Employee_Images.EMPLOYEE_PHOTO), ((PictureSizeMode)FrmHr_Employee_Image_ListProperties.EMPLOYEE_PHOTO_SIZE).ToString(), FrmHr_Employee_Image_ListProperties.SHOW_EMPLOYEE_PHOTO);
            // The integer size property is cast to PictureSizeMode, and the member's name is
            // passed as a string. If the integer matches no member, ToString returns the digits
            // instead of a name. Both identity-side columns share ID_PHOTO_SIZE and
            // SHOW_ID_PHOTOS.
            grid.SetImageColumn(this.DataObject.GetFieldInfo(C_Hr_Employee_Images.ID_SIDE_0), ((PictureSizeMode)FrmHr_Employee_Image_ListProperties.ID_PHOTO_SIZE).ToString(), FrmHr_Employee_Image_ListProperties.SHOW_ID_PHOTOS);
            grid.SetImageColumn(this.DataObject.GetFieldInfo(C_Hr_Employee_Images.ID_SIDE_1), ((PictureSizeMode)FrmHr_Employee_Image_ListProperties.ID_PHOTO_SIZE).ToString(), FrmHr_Employee_Image_ListProperties.SHOW_ID_PHOTOS);



            //Set caption card view
            grid.SetTextColumnCardView(this.DataObject.GetFieldInfo(C_Hr_Employee_Images.EMPLOYEE_ID), FrmHr_Employee_Image_ListProperties.SHOW_EMPLOYEE_CODE != 0);
            // The card view gets its own column setup. It uses the same visibility properties as
            // the table view, but separate *_CARD_SIZE properties for image sizing.
            grid.SetTextColumnCardView(this.DataObject.GetFieldInfo(C_Hr_Employee_Images.EMPLOYEE_NAME), FrmHr_Employee_Image_ListProperties.SHOW_EMPLOYEE_NAME != 0);
            grid.SetTextColumnCardView(this.DataObject.GetFieldInfo(C_Hr_Employee_Images.POSITION_NAME), FrmHr_Employee_Image_ListProperties.SHOW_POSITION_NAME != 0);

            //Set image card view
            grid.SetImageColumnCardView(this.DataObject.GetFieldInfo(C_Hr_Employee_Images.EMPLOYEE_PHOTO), ((PictureSizeMode)FrmHr_Employee_Image_ListProperties.EMPLOYEE_PHOTO_CARD_SIZE).ToString(), FrmHr_Employee_Image_ListProperties.SHOW_EMPLOYEE_PHOTO);
            // Both identity sides share one card size and one visibility flag, so they cannot be
            // shown or sized independently.
            grid.SetImageColumnCardView(this.DataObject.GetFieldInfo(C_Hr_Employee_Images.ID_SIDE_0), ((PictureSizeMode)FrmHr_Employee_Image_ListProperties.ID_PHOTO_CARD_SIZE).ToString(), FrmHr_Employee_Image_ListProperties.SHOW_ID_PHOTOS);
            grid.SetImageColumnCardView(this.DataObject.GetFieldInfo(C_Hr_Employee_Images.ID_SIDE_1), ((PictureSizeMode)FrmHr_Employee_Image_ListProperties.ID_PHOTO_CARD_SIZE).ToString(), FrmHr_Employee_Image_ListProperties.SHOW_ID_PHOTOS);

            //new add for cardview
            grid.SetTextColumnCardView(this.DataObject.GetFieldInfo(C_Hr_Employee_Images.DEPARTMENT_ID), FrmHr_Employee_Image_ListProperties.SHOW_DEPARTMENT_CODE != 0);
            // These department and staff-type fields are added to the card view after the image
            // fields. The card-view column order can still change in ChangeView.
            grid.SetTextColumnCardView(this.DataObject.GetFieldInfo(C_Hr_Employee_Images.DEPARTMENT_NAME), FrmHr_Employee_Image_ListProperties.SHOW_DEPARTMENT_NAME != 0);
            grid.SetTextColumnCardView(this.DataObject.GetFieldInfo(C_Hr_Employee_Images.STAFF_TYPE_NAME), FrmHr_Employee_Image_ListProperties.SHOW_STAFF_TYPE_NAME != 0);

            // These two columns are looked up by VocGridColumn names rather than
            // C_Hr_Employee_Images names, and they appear only in the table view.
            grid.SetTextColumn(this.DataObject.GetFieldInfo(VocGridColumn.EMPLOYEE_ENROLL_NUMBER), FrmHr_Employee_Image_ListProperties.SHOW_EMPLOYEE_ENROLL_NUMBER != 0, false);
            grid.SetTextColumn(this.DataObject.GetFieldInfo(VocGridColumn.IDENTITY_AUTHORISED_PLACE), FrmHr_Employee_Image_ListProperties.SHOW_IDENTITY_AUTHORISED_PLACE != 0, false);
            // Adds a button column with a fixed caption that is not passed through the resource
            // manager.
            grid.SetButton(this.DataObject.GetFieldInfo("BUTTON"), "Chụp anh");
            // BindData runs after every column has been declared, so add new columns above this
            // call.
            grid.BindData();

        }



        /// <summary>
        /// Change the main view
        /// </summary>
        public override void ChangeView()
        {
            //Layout
            if (grid.MainView is CardView)
            {
                // Switching from card view back to the table view reapplies the grid layout
                // through LayoutGrid.
                grid.MainView = grid.ViewGrid;
                this.LayoutGrid();
            }
            else
            {
                // Switching to card view reapplies the card row and column limits and the
                // behaviour options from properties every time.
                grid.MainView = grid.CardView;
                //Grid Card
                grid.CardView.MaximumCardColumns = FrmHr_Employee_Image_ListProperties.CARD_COLUMN;
                grid.CardView.MaximumCardRows = FrmHr_Employee_Image_ListProperties.CARD_ROW;

                grid.CardView.OptionsBehavior.AutoHorzWidth = FrmHr_Employee_Image_ListProperties.AUTO_HOR_WIDTH != 0;
                grid.CardView.OptionsSelection.MultiSelect = FrmHr_Employee_Image_ListProperties.MULTISELECT != 0;
                grid.CardView.OptionsView.ShowCardExpandButton = FrmHr_Employee_Image_ListProperties.CARD_EXPAND != 0;
                grid.CardView.OptionsBehavior.FieldAutoHeight = FrmHr_Employee_Image_ListProperties.AUTO_HEIGHT != 0;
                // Card captions are built from two format arguments, {0} and {1}.
                grid.CardView.CardCaptionFormat = "{0}: {1}";

                // A localized string listing field names. Despite the variable's name, a column
                // found in this list is shown with its stored index and caption, and every other
                // column is hidden.
                string colHidden = this.GARRERIAMain.ResourceManager.GetLocalizedText(this.Name + ".GridViewList", "CARDCOLUMN_HIDDEN");

                foreach (GridColumn col in grid.CardView.Columns)
                {
                    if (Microsoft.Practices.EnterpriseLibrary.Global.Utilities.Functions.InList(col.FieldName, colHidden))
                    {
                        // Loads the stored position and display name for this field under the form
                        // name and the "CARD_VIEW" key.
                        GARRERIAGridColumnInfo info = this.GARRERIAMain.GridManager.LoadColumnInfo(this.Name, "CARD_VIEW", col.FieldName);
                        col.VisibleIndex = info.VisibleIndex;
                        col.Caption = info.DisplayName;
                        // For example, the EMPLOYEE_ID field gets a tooltip of "EMPLOYEE_ID - "
                        // followed by its stored display name.
                        col.ToolTip = col.FieldName + " - " + info.DisplayName;
                    }
                    else
                    {
                        // A VisibleIndex of -1 hides the column in the card view.
                        col.VisibleIndex = -1;
                    }
                }
            }
        }

        /// <summary>
        /// Bind data to treelist. Must in the end of constructor
        /// </summary>
        public override void BindTreeList()
        {
            //Create treelist
            treeList.CreateTreeList(this.DataObject.DataSet.Tables["DEPARTMENT"], C_Hr_Employee_Images.DEPARTMENT_ID, C_Hr_Employee_Images.STAFF_TYPE_NAME);
            // The tree was just created from the DataSet's DEPARTMENT table, using DEPARTMENT_ID
            // and STAFF_TYPE_NAME. These are the same fields the constructor sets as the tree and
            // grid relation fields, so changing one side requires changing the other.
            treeList.SetTextColumn(this.DataObject.GetFieldInfo(C_Hr_Employee_Images.DEPARTMENT_ID), FrmHr_Employee_Image_ListProperties.SHOW_DEPARTMENT_CODE != 0);
            treeList.SetTextColumn(this.DataObject.GetFieldInfo(C_Hr_Employee_Images.STAFF_TYPE_NAME), FrmHr_Employee_Image_ListProperties.SHOW_STAFF_TYPE_NAME != 0);
            treeList.SetTextColumn(this.DataObject.GetFieldInfo(C_Hr_Employee_Images.DEPARTMENT_NAME), FrmHr_Employee_Image_ListProperties.SHOW_DEPARTMENT_NAME != 0);
            // Binds only after the three columns are declared, as BindGrid does for the grid.
            treeList.BindData();
        }
        #endregion


    }


}
