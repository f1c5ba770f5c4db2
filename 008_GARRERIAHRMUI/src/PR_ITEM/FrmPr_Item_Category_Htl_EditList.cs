/*
 * Shows item category records in an editable grid hosted by the shared edit-list base form. The
 * constructor that takes the main object runs setup in order: LoadData creates the data object,
 * then the inherited ConfigGrid, SetControls and LoadLayout run. BindGrid maps fields of the data
 * object's table onto grid columns. The nested Category_Type supplies the code and label pairs for
 * the TYPE column. The data object is shared with the base form through DataObject and is also
 * kept under its concrete type in a private field.
 */
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Scrolling;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;
using DevExpress.XtraLayout;
using DevExpress.XtraTab;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Controls;
using GARRERIA.Base.Forms;
using GARRERIA.Base.Systems;
using GARRERIA.HRMBusiness.PR_ITEM;
using GARRERIA.HRMReport;
using GARRERIA.ShareUI;
using GARRERIA.Tools;
using DevExpress.XtraGrid.Views.BandedGrid;
using System.Data;
using DevExpress.XtraGrid.Views.Card;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Views.Layout;
using DevExpress.XtraReports.UI;
using GARRERIA.HRMReport.Prints;
using GARRERIA.HRMReport.Prints.Previews;

namespace GARRERIA.HRMUI.PR_ITEM
{
    public class FrmPr_Item_Category_Htl_EditList : FrmDataEditList
    {     
        /// <summary>
        /// Same instance as the base DataObject, held with its concrete type. It stays null until
        /// the first LoadData call.
        /// </summary>
        private Pr_Item_Category_Htl clsPr_Item_Category_Htl;
        private GARRERIA.Base.Controls.GARRERIADateCom GARRERIADateFrom;
        private GARRERIA.Base.Controls.GARRERIADateCom GARRERIADateToo;
        private GARRERIA.Base.Controls.GARRERIASingleComboCom GARRERIAComboType;
        private GARRERIA.Base.Controls.GARRERIAButton GARRERIAButOk;
        private IContainer components = null;
        /// <summary>
        /// This constructor only builds the controls. It creates no data object and configures no
        /// grid.
        /// </summary>
        public FrmPr_Item_Category_Htl_EditList()
        {
            InitializeComponent();
        }

        public FrmPr_Item_Category_Htl_EditList(GARRERIAMain ftsmain)
            : base(ftsmain)
        {
            InitializeComponent();
            // LoadData runs first so DataObject is set before the grid, controls and layout are
            // configured.
            LoadData();
            ConfigGrid();
            SetControls();
            LoadLayout();
        }      

        public override void LoadData()
        {
            // The first call only creates the data object and assigns it to DataObject; it fetches
            // no rows. Only later calls reach the load below.
            if (clsPr_Item_Category_Htl == null)
            {
                DataObject = new Pr_Item_Category_Htl(GARRERIAMain);
                clsPr_Item_Category_Htl = (Pr_Item_Category_Htl)DataObject;
            }              
            else
            {
                // FormName is filled with this form's name only while it is empty. ParaSQL is
                // replaced with an empty table at that same moment only, so parameters set after
                // that are kept on later reloads.
                if (string.IsNullOrEmpty(clsPr_Item_Category_Htl.FormName))
                {
                    clsPr_Item_Category_Htl.FormName = Name;
                    clsPr_Item_Category_Htl.ParaSQL = new Hashtable();
                }
                clsPr_Item_Category_Htl.LoadData();
            }

        }
      
      
        public override void BindGrid()
        {
            // Each column is looked up by field name through GetFieldInfo, so every name below
            // must match a field of the data object's table.
            grid.CreateGrid(DataObject.DataSet, DataObject.DataTable, DataObject.TableName);           
            grid.SetTextColumn(DataObject.GetFieldInfo("CATEGORY_CODE"), false, false);
            grid.SetTextColumn(DataObject.GetFieldInfo("CATEGORY_NAME"), false, false);
            grid.SetTextColumn(DataObject.GetFieldInfo("REMARK"), false, false);
            grid.SetTextColumn(DataObject.GetFieldInfo("EXTEND1"), false, false);
            grid.SetTextColumn(DataObject.GetFieldInfo("EXTEND2"), false, false);
            grid.SetTextColumn(DataObject.GetFieldInfo("EXTEND3"), false, false);
            grid.SetDateColumn(DataObject.GetFieldInfo("CANCEL_DATE"), "", "");
            grid.SetTextColumn(DataObject.GetFieldInfo("CANCEL_REASON"), false, false);
            // TYPE gets a combo whose stored values are the Category_Type codes H, C and ML, each
            // shown with its resource label.
            grid.SetComboMultiColumn(DataObject.GetFieldInfo("TYPE"), Category_Type.GetCategory_Type(GARRERIAMain));
            grid.SetNumberColumn(DataObject.GetFieldInfo("VISIBLE_ORDER"), false);
            grid.SetNumberColumn(DataObject.GetFieldInfo("EXTEND_N1"), false);
            grid.SetNumberColumn(DataObject.GetFieldInfo("EXTEND_N2"), false);
            grid.SetNumberColumn(DataObject.GetFieldInfo("EXTEND_N3"), false);
            grid.SetNumberColumn(DataObject.GetFieldInfo("EXTEND_N4"), false);
            grid.SetNumberColumn(DataObject.GetFieldInfo("EXTEND_N5"), false);
            grid.SetTextColumn(DataObject.GetFieldInfo("EXTEND_C1"), false, false);
            grid.SetTextColumn(DataObject.GetFieldInfo("EXTEND_C2"), false, false);
            grid.SetTextColumn(DataObject.GetFieldInfo("EXTEND_C3"), false, false);
            grid.SetCheckColumn(DataObject.GetFieldInfo("IS_ACTIVE"));
            grid.SetTextColumn(DataObject.GetFieldInfo("CREATED_BY"), false, false);     

            grid.BindData();
        }


        /// <summary>
        /// The designer container is released only when disposing from code. The base form then
        /// releases its own resources.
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

        /// <summary>
        /// Only sizes and names controls inherited from the base form. The grid group is placed at
        /// y 72 with a size of 976 by 240, inside a 976 by 384 client area.
        /// </summary>
        private void InitializeComponent()
        {
            ((System.ComponentModel.ISupportInitialize)(this.groupGrid)).BeginInit();
            this.groupGrid.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.groupBox)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupTop)).BeginInit();
            this.SuspendLayout();
            // 
            // groupGrid
            // 
            this.groupGrid.Location = new System.Drawing.Point(0, 72);
            this.groupGrid.Size = new System.Drawing.Size(976, 240);
            // 
            // split
            // 
            this.split.Size = new System.Drawing.Size(976, 12);
            // 
            // FrmPr_Item_Category_Htl_EditList
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.ClientSize = new System.Drawing.Size(976, 384);
            this.Name = "FrmPr_Item_Category_Htl_EditList";
            ((System.ComponentModel.ISupportInitialize)(this.groupGrid)).EndInit();
            this.groupGrid.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.groupBox)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupTop)).EndInit();
            this.ResumeLayout(false);

        }

        /// <summary>
        /// Category codes that the TYPE column stores, paired with display labels.
        /// </summary>
        public class Category_Type
        {
            public static string HotelCategory = "H";
            public static string CompanyCategory = "C";
            public static string MealCategory = "ML";
       
            /// <summary>
            /// Builds a new list on each call, in the order H, C, ML. Each label comes from the
            /// resource manager, with the code as the key and the same three fixed lookup
            /// arguments.
            /// </summary>
            public static List<ItemCombobox> GetCategory_Type(GARRERIAMain ftsmain)
            {
                return new List<ItemCombobox>()
                {
                    new ItemCombobox(HotelCategory, ftsmain.ResourceManager.GetNameItemCombo(HotelCategory,"Control","HFORM","BUTOK")),
                    new ItemCombobox(CompanyCategory, ftsmain.ResourceManager.GetNameItemCombo(CompanyCategory,"Control","HFORM","BUTOK")),
                    new ItemCombobox(MealCategory, ftsmain.ResourceManager.GetNameItemCombo(MealCategory,"Control","HFORM","BUTOK"))
                };
            }
        }

    }



}
