/*
 * Shows supplier rows for one period chosen in a combo box in an editable grid. The combo and grid
 * lookup columns both draw on the tmp_Pr_Detail table in the form's DataSet. A combo change passes
 * the chosen PrDetailID to the data object and reloads. A flag keeps the handler's own
 * re-selection from being handled a second time.
 */
using DevExpress.XtraGrid.Columns;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Controls;
using GARRERIA.Base.Systems;
using GARRERIA.ShareBusiness.Acc;
using System;
using System.Data;

namespace GARRERIA.ShareUI.Acc
{
    public partial class FrmDm_Pr_Detail_Supplier_Detail : Base.Forms.FrmDataEditList
    {
        /// <summary>
        /// The same object as DataObject, typed so the combo handler can call SetParameter and read
        /// PrDetailID.
        /// </summary>
        private Dm_Pr_Detail_Supplier_Detail masterdata;
        /// <summary>
        /// True means the next ComboChange is handled; false means skip it once.
        /// </summary>
        private bool flag = true;

        public FrmDm_Pr_Detail_Supplier_Detail(GARRERIAMain ftsmain)
            : base(ftsmain)
        {
            InitializeComponent();
            base.ConfigGrid();
            base.LoadLayout();
            // Items show PrName and carry PrDetailID as their Id.
            garreriaSingleComboCom1.Set(this.DataObject.DataSet.Tables["tmp_Pr_Detail"], "PrName", "PrDetailID");
            this.ToolBar.EditVisible = DevExpress.XtraBars.BarItemVisibility.Always;
            this.grid.ShowFilterRow();
            garreriaSingleComboCom1.ComboChange += new ComboChangedEventHandler(this.garreriaSingleComboCom1_ComboChange);
            // With an empty tmp_Pr_Detail, nothing is selected and no period parameter is set
            // here.
            if (this.DataObject.DataSet.Tables["tmp_Pr_Detail"].Rows.Count > 0)
            {
                // The handler is subscribed first, so if this selection raises ComboChange, the
                // first period's rows load.
                garreriaSingleComboCom1.ComboBox.SelectedIndex = 0;
            }
        }

        private void garreriaSingleComboCom1_ComboChange(object sender, ComboChangedEventArgs e)
        {
            try
            {
                if (this.flag)
                {
                    // The result of CheckChanged is cast to SystemControl to pick the branch.
                    switch ((SystemControl)CheckChanged())
                    {
                        // On NO, the combo goes back to the item whose Id matches the loaded
                        // PrDetailID. If no item matches, the flag stays true and the new
                        // selection remains shown.
                        case SystemControl.NO:
                            foreach (GARRERIAComboItem iText in this.garreriaSingleComboCom1.ComboBox.Properties.Items)
                            {
                                if (StringUtil.EquApart(iText.Id, masterdata.PrDetailID))
                                {
                                    // Set before changing SelectedItem, so the change this causes
                                    // is skipped instead of prompting again.
                                    flag = false;
                                    this.garreriaSingleComboCom1.ComboBox.SelectedItem = iText;
                                    break;
                                }
                            }
                            break;
                        // YES and any other value both apply the new period and reload the grid
                        // data.
                        case SystemControl.YES:
                        default:
                            {
                                // Assumes an item is selected and that it is a GARRERIAComboItem.
                                string lanhVucID = ((GARRERIAComboItem)this.garreriaSingleComboCom1.ComboBox.SelectedItem).Id;
                                masterdata.SetParameter(lanhVucID);
                                this.DataObject.LoadData();
                                break;
                            }
                    }
                }
                else
                {
                    // Re-arms the handler after the one skipped event.
                    this.flag = true;
                }
            }
            catch (GARRERIAException ex)
            {
                // After an error, the next combo change is skipped.
                this.flag = false;
                this.GARRERIAMain.ExceptionManager.ProcessException(ex);
            }
        }

        public override void LoadData()
        {
            // Creates the data object that the grid binding and combo handler read from, and keeps
            // a typed reference to it.
            this.DataObject = new Dm_Pr_Detail_Supplier_Detail(this.GARRERIAMain);
            masterdata = (Dm_Pr_Detail_Supplier_Detail)this.DataObject;
        }

        public override void BindGrid()
        {
            grid.CreateGrid(this.DataObject.DataSet, this.DataObject.DataTable, this.DataObject.TableName);
            grid.SetTextColumn(this.DataObject.GetFieldInfo("SupplierName"), false, true);
            // The PrDetailID, Pr_Max and Pr_List_ID columns show names looked up from their tmp_
            // tables by ID.
            grid.SetComboMultiColumn(this.DataObject.GetFieldInfo("PrDetailID"), this.DataObject.DataSet.Tables["tmp_Pr_Detail"], "PrName", "PrDetailID", ComboComType.IDName, false);
            grid.SetComboMultiColumn(this.DataObject.GetFieldInfo("Pr_Max"), this.DataObject.DataSet.Tables["tmp_Pr_Max_List"], "PrMax_Name", "Pr_Max", ComboComType.IDName, false);
            grid.SetComboMultiColumn(this.DataObject.GetFieldInfo("Pr_List_ID"), this.DataObject.DataSet.Tables["tmp_Pr_List"], "PrListName", "Pr_List_ID", ComboComType.IDName, false);
            grid.SetDateColumn(this.DataObject.GetFieldInfo("Pr_Date"), "", "");
            grid.SetTextColumn(this.DataObject.GetFieldInfo("Pr_Content"), false, false);
            grid.SetTextColumn(this.DataObject.GetFieldInfo("Pr_AccMap_No"), false, false);
            grid.SetTextColumn(this.DataObject.GetFieldInfo("Pr_AccMap_Name"), false, false);
            grid.SetTextColumn(this.DataObject.GetFieldInfo("Pr_Acc_Letter_No"), false, false);
            grid.SetTextColumn(this.DataObject.GetFieldInfo("Pr_Acc_Letter_Bank"), false, false);
            grid.SetTextColumn(this.DataObject.GetFieldInfo("Pr_Acc_Bank_Branch"), false, false);
            grid.BindData();
            this.grid.ViewGrid.UpdateSummary();
        }

        public override Type GetFrmDicList(string tablename)
        {
            return Common.GetTypeDic.GetTypeList(tablename);
        }

        public override Type GetFrmDicEditDetail(string tablename)
        {
            return Common.GetTypeDic.GetTypeEditDetail(tablename);
        }

        public override void SetTextFooter()
        {
            // The current column and value are read, but the footer is always set to empty text.
            string cellName = grid.CurrentColumnName.ToUpper();
            string cellValue = grid.CurrentCellValue.ToString();
            grid.SetTextFooter("");
        }
    }
}
