/*
 * Sets up the sale-detail grid of the sale form. It reads five precision settings from the system
 * variables, creates the grid over the sale_detail table of the shared data set, and declares
 * every detail column as a text, lookup, date or number column before binding the data. Amount,
 * price and quantity columns take one of the five settings, so they follow system configuration;
 * rates, measurements and physical factors pass fixed values. For the HT_XNH and HT_XSD
 * transaction types, the grid view's ShowingEditor event is also routed to ViewGrid_ShowingEditor.
 */
using System.Data;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Forms;
using GARRERIA.AccBusiness.Sale;
using GARRERIA.Base.Systems;
using DevExpress.XtraGrid.Columns;
using GARRERIA.ShareBusiness.Acc;

namespace GARRERIA.AccUI.Sale
{
    public partial class FrmSale : FrmBase2
    {

        /// <summary>
        /// Runs in a fixed order: read settings, CreateGrid, column setup, BindData, then the
        /// optional event hookup. This way, column types are declared on the created grid before
        /// any data is bound to it.
        /// </summary>
        public override void BindGrid()
        {
            
            // The five values are read once per call and shared by every numeric column below that
            // passes them. Changing one setting changes all of its columns; for example,
            // DECIMAL_QTY feeds the seven quantity columns and CURRENT_BALANCE. Each value is cast
            // to int, so a stored setting that cannot convert makes the call throw before the grid
            // exists.
            int decimalQty = (int)GARRERIAMain.SystemVars.GetSystemVar("DECIMAL_QTY");
            int decimalPrice = (int)GARRERIAMain.SystemVars.GetSystemVar("DECIMAL_PRICE");
            int decimalPriceOrig = (int)GARRERIAMain.SystemVars.GetSystemVar("DECIMAL_PRICE_ORIG");
            int decimalAmount = (int)GARRERIAMain.SystemVars.GetSystemVar("DECIMAL_AMOUNT");
            int decimalAmountOrig = (int)GARRERIAMain.SystemVars.GetSystemVar("DECIMAL_AMOUNT_ORIG");

            // Every Set* call below configures this grid, so they must come after this call; the
            // table name passed is the detail table's own.
            Grid.CreateGrid(ObjectManager.DataSet, salemanager.sale_detail.DataTable, salemanager.sale_detail.TableName);
            // The key columns are plain text columns with the flag false, like DESCRIPTION;
            // UNIT_ID_WH, UNIT_ID_EXTRA and the ITEM_SERI_NO columns pass true.
            Grid.SetTextColumn(salemanager.sale_detail.GetFieldInfo("PR_KEY"), false);
            Grid.SetTextColumn(salemanager.sale_detail.GetFieldInfo("FR_KEY"), false);
            // A fixed 0 is passed here and for WARRANTY_PERIOD and EXPIRED_TERM, so these columns
            // ignore all precision settings.
            Grid.SetNumberColumn(salemanager.sale_detail.GetFieldInfo("LIST_ORDER"), 0);
            // These lookup columns pass only the field info; the ITEM_GRADE columns further down
            // use the overload with an extra true argument.
            Grid.SetLookupTextColumn(salemanager.sale_detail.GetFieldInfo("ITEM_SOURCE_ID"));
            Grid.SetLookupTextColumn(salemanager.sale_detail.GetFieldInfo("WAREHOUSE_ID"));
            Grid.SetLookupTextColumn(salemanager.sale_detail.GetFieldInfo("ROOM_ID"));
            Grid.SetLookupTextColumn(salemanager.sale_detail.GetFieldInfo("ITEM_OP_ID"));
            Grid.SetLookupTextColumn(salemanager.sale_detail.GetFieldInfo("ITEM_STATUS_ID"));
            Grid.SetLookupTextColumn(salemanager.sale_detail.GetFieldInfo("TO_ITEM_STATUS_ID"));
            Grid.SetLookupTextColumn(salemanager.sale_detail.GetFieldInfo("PRICE_LEVEL_ID"));

            Grid.SetLookupTextColumn(salemanager.sale_detail.GetFieldInfo("ITEM_ID"));
            Grid.SetTextColumn(salemanager.sale_detail.GetFieldInfo("DESCRIPTION"), false);
            Grid.SetTextColumn(salemanager.sale_detail.GetFieldInfo("DESCRIPTION_ULS"), false);
            Grid.SetLookupTextColumn(salemanager.sale_detail.GetFieldInfo("UNIT_ID"));
            Grid.SetTextColumn(salemanager.sale_detail.GetFieldInfo("UNIT_ID_WH"), true);
            Grid.SetTextColumn(salemanager.sale_detail.GetFieldInfo("UNIT_ID_EXTRA"), true);
            Grid.SetNumberColumn(salemanager.sale_detail.GetFieldInfo("WARRANTY_PERIOD"), 0);
            Grid.SetLookupTextColumn(salemanager.sale_detail.GetFieldInfo("LOT_NO"));
            Grid.SetDateColumn(salemanager.sale_detail.GetFieldInfo("MANU_DATE"));
            Grid.SetDateColumn(salemanager.sale_detail.GetFieldInfo("RECEIVE_DATE"));
            Grid.SetNumberColumn(salemanager.sale_detail.GetFieldInfo("EXPIRED_TERM"), 0);
            Grid.SetDateColumn(salemanager.sale_detail.GetFieldInfo("EXPIRED_DATE"));
            // All seven quantity columns share DECIMAL_QTY. With that setting at 3, every column
            // from OPENNING_QUANTITY to QUANTITY_EXTRA gets 3 as its number argument.
            Grid.SetNumberColumn(salemanager.sale_detail.GetFieldInfo("OPENNING_QUANTITY"), decimalQty);
            Grid.SetNumberColumn(salemanager.sale_detail.GetFieldInfo("CLOSING_QUANTITY"), decimalQty);
            Grid.SetNumberColumn(salemanager.sale_detail.GetFieldInfo("QUANTITY_EXPECTED"), decimalQty);
            Grid.SetNumberColumn(salemanager.sale_detail.GetFieldInfo("QUANTITY"), decimalQty);
            Grid.SetNumberColumn(salemanager.sale_detail.GetFieldInfo("QUANTITY_BILL"), decimalQty);
            Grid.SetNumberColumn(salemanager.sale_detail.GetFieldInfo("QUANTITY_WH"), decimalQty);
            Grid.SetNumberColumn(salemanager.sale_detail.GetFieldInfo("QUANTITY_EXTRA"), decimalQty);

            // Only the _ORIG price takes DECIMAL_PRICE_ORIG. The plain, FIXED and WH unit prices
            // all take DECIMAL_PRICE.
            Grid.SetNumberColumn(salemanager.sale_detail.GetFieldInfo("UNIT_PRICE_ORIG"), decimalPriceOrig);
            Grid.SetNumberColumn(salemanager.sale_detail.GetFieldInfo("UNIT_PRICE"), decimalPrice);
            Grid.SetNumberColumn(salemanager.sale_detail.GetFieldInfo("FIXED_UNIT_PRICE"), decimalPrice);
            Grid.SetNumberColumn(salemanager.sale_detail.GetFieldInfo("UNIT_PRICE_WH"), decimalPrice);
            // Plain and FIXED amounts take DECIMAL_AMOUNT, while _ORIG and _EXTRA amounts take
            // DECIMAL_AMOUNT_ORIG. The same split repeats for the VAT income, discount, tax, sale
            // cost, COG, total and commission groups below.
            Grid.SetNumberColumn(salemanager.sale_detail.GetFieldInfo("AMOUNT_ORIG"), decimalAmountOrig);
            Grid.SetNumberColumn(salemanager.sale_detail.GetFieldInfo("AMOUNT"), decimalAmount);
            Grid.SetNumberColumn(salemanager.sale_detail.GetFieldInfo("FIXED_AMOUNT"), decimalAmount);
            Grid.SetNumberColumn(salemanager.sale_detail.GetFieldInfo("AMOUNT_EXTRA"), decimalAmountOrig);

            Grid.SetNumberColumn(salemanager.sale_detail.GetFieldInfo("VAT_INCOME_AMOUNT_ORIG"), decimalAmountOrig);
            Grid.SetNumberColumn(salemanager.sale_detail.GetFieldInfo("VAT_INCOME_AMOUNT"), decimalAmount);

            // Discount, export-tax and luxury-tax rates pass a fixed 1. VAT_TAX_RATE passes 0 and
            // EMPLOYEE_COMMISSION_RATE passes 2, so each rate has its own fixed value, independent
            // of the settings.
            Grid.SetNumberColumn(salemanager.sale_detail.GetFieldInfo("DISCOUNT_RATE"), 1);
            Grid.SetNumberColumn(salemanager.sale_detail.GetFieldInfo("DISCOUNT_AMOUNT_ORIG"), decimalAmountOrig);
            Grid.SetNumberColumn(salemanager.sale_detail.GetFieldInfo("DISCOUNT_AMOUNT"), decimalAmount);
            Grid.SetNumberColumn(salemanager.sale_detail.GetFieldInfo("DISCOUNT_AMOUNT_EXTRA"), decimalAmountOrig);

            Grid.SetNumberColumn(salemanager.sale_detail.GetFieldInfo("EXPORT_TAX_RATE"), 1);
            Grid.SetNumberColumn(salemanager.sale_detail.GetFieldInfo("EXPORT_TAX_AMOUNT_ORIG"), decimalAmountOrig);
            Grid.SetNumberColumn(salemanager.sale_detail.GetFieldInfo("EXPORT_TAX_AMOUNT"), decimalAmount);
            Grid.SetNumberColumn(salemanager.sale_detail.GetFieldInfo("EXPORT_TAX_AMOUNT_EXTRA"), decimalAmountOrig);

            Grid.SetNumberColumn(salemanager.sale_detail.GetFieldInfo("LUX_TAX_RATE"), 1);
            Grid.SetNumberColumn(salemanager.sale_detail.GetFieldInfo("LUX_TAX_AMOUNT_ORIG"), decimalAmountOrig);
            Grid.SetNumberColumn(salemanager.sale_detail.GetFieldInfo("LUX_TAX_AMOUNT"), decimalAmount);
            Grid.SetNumberColumn(salemanager.sale_detail.GetFieldInfo("LUX_TAX_AMOUNT_EXTRA"), decimalAmountOrig);

            // The VAT tax is chosen through a lookup, while its rate column next to it is a plain
            // number column.
            Grid.SetLookupTextColumn(salemanager.sale_detail.GetFieldInfo("VAT_TAX_ID"));
            Grid.SetNumberColumn(salemanager.sale_detail.GetFieldInfo("VAT_TAX_RATE"), 0);
            Grid.SetNumberColumn(salemanager.sale_detail.GetFieldInfo("VAT_TAX_AMOUNT_ORIG"), decimalAmountOrig);
            Grid.SetNumberColumn(salemanager.sale_detail.GetFieldInfo("VAT_TAX_AMOUNT"), decimalAmount);
            Grid.SetNumberColumn(salemanager.sale_detail.GetFieldInfo("VAT_TAX_AMOUNT_EXTRA"), decimalAmountOrig);

            Grid.SetNumberColumn(salemanager.sale_detail.GetFieldInfo("SALE_COST_ORIG"), decimalAmountOrig);
            Grid.SetNumberColumn(salemanager.sale_detail.GetFieldInfo("SALE_COST"), decimalAmount);
            Grid.SetNumberColumn(salemanager.sale_detail.GetFieldInfo("SALE_COST_EXTRA"), decimalAmountOrig);

            // COG unit prices follow the price settings, while COG amounts follow the amount
            // settings, as with the sale price and amount columns above.
            Grid.SetNumberColumn(salemanager.sale_detail.GetFieldInfo("COG_UNIT_PRICE_ORIG"), decimalPriceOrig);
            Grid.SetNumberColumn(salemanager.sale_detail.GetFieldInfo("COG_UNIT_PRICE"), decimalPrice);
            Grid.SetNumberColumn(salemanager.sale_detail.GetFieldInfo("COG_AMOUNT_ORIG"), decimalAmountOrig);
            Grid.SetNumberColumn(salemanager.sale_detail.GetFieldInfo("COG_AMOUNT"), decimalAmount);
            Grid.SetNumberColumn(salemanager.sale_detail.GetFieldInfo("COG_AMOUNT_EXTRA"), decimalAmountOrig);

            Grid.SetNumberColumn(salemanager.sale_detail.GetFieldInfo("TOTAL_AMOUNT_ORIG"), decimalAmountOrig);
            Grid.SetNumberColumn(salemanager.sale_detail.GetFieldInfo("TOTAL_AMOUNT"), decimalAmount);
            Grid.SetNumberColumn(salemanager.sale_detail.GetFieldInfo("TOTAL_AMOUNT_EXTRA"), decimalAmountOrig);

            // The three account columns are lookups, so the user picks an account from a list
            // rather than typing it.
            Grid.SetLookupTextColumn(salemanager.sale_detail.GetFieldInfo("ACCOUNT_ID"));
            Grid.SetLookupTextColumn(salemanager.sale_detail.GetFieldInfo("ACCOUNT_ID_INCOME"));
            Grid.SetLookupTextColumn(salemanager.sale_detail.GetFieldInfo("ACCOUNT_ID_COST"));

            Grid.SetLookupTextColumn(salemanager.sale_detail.GetFieldInfo("PR_DETAIL_ID_ITEM"));
            Grid.SetLookupTextColumn(salemanager.sale_detail.GetFieldInfo("EXPENSE_ID"));
            Grid.SetLookupTextColumn(salemanager.sale_detail.GetFieldInfo("JOB_ID"));
            Grid.SetLookupTextColumn(salemanager.sale_detail.GetFieldInfo("BILL_NO"));
            // Both bill values take DECIMAL_PRICE_ORIG, so they change with the original-price
            // setting rather than with either amount setting.
            Grid.SetNumberColumn(salemanager.sale_detail.GetFieldInfo("BILL_AMOUNT"), decimalPriceOrig);
            Grid.SetNumberColumn(salemanager.sale_detail.GetFieldInfo("BILL_VAT_TAX_AMOUNT"), decimalPriceOrig);
            Grid.SetNumberColumn(salemanager.sale_detail.GetFieldInfo("EMPLOYEE_COMMISSION_RATE"), 2);
            Grid.SetNumberColumn(salemanager.sale_detail.GetFieldInfo("EMPLOYEE_COMMISSION_ORIG"), decimalAmountOrig);
            Grid.SetNumberColumn(salemanager.sale_detail.GetFieldInfo("EMPLOYEE_COMMISSION"), decimalAmount);
            Grid.SetNumberColumn(salemanager.sale_detail.GetFieldInfo("EMPLOYEE_COMMISSION_EXTRA"), decimalAmountOrig);
            Grid.SetLookupTextColumn(salemanager.sale_detail.GetFieldInfo("EMPLOYEE_ID"));

            // Temperature uses a fixed 2, and DENSITY, VCF and WCF use a fixed 4; none of them
            // depend on system variables.
            Grid.SetNumberColumn(salemanager.sale_detail.GetFieldInfo("TEMPERATURE"), 2);
            Grid.SetNumberColumn(salemanager.sale_detail.GetFieldInfo("DENSITY"), 4);
            Grid.SetNumberColumn(salemanager.sale_detail.GetFieldInfo("VCF"), 4);
            Grid.SetNumberColumn(salemanager.sale_detail.GetFieldInfo("WCF"), 4);

            // The four size columns share a fixed 3.
            Grid.SetNumberColumn(salemanager.sale_detail.GetFieldInfo("ITEM_HEIGHT"), 3);
            Grid.SetNumberColumn(salemanager.sale_detail.GetFieldInfo("ITEM_WIDTH"), 3);
            Grid.SetNumberColumn(salemanager.sale_detail.GetFieldInfo("ITEM_DEPTH"), 3);
            Grid.SetNumberColumn(salemanager.sale_detail.GetFieldInfo("ITEM_SIZE"), 3);
            Grid.SetTextColumn(salemanager.sale_detail.GetFieldInfo("ITEM_LOCATION"), false);
            Grid.SetTextColumn(salemanager.sale_detail.GetFieldInfo("ITEM_SERI_NO"), true);
            Grid.SetTextColumn(salemanager.sale_detail.GetFieldInfo("ITEM_SERI_NO1"), true);
            Grid.SetTextColumn(salemanager.sale_detail.GetFieldInfo("ITEM_SERI_NO2"), true);
            // These two grade lookups use the two-argument overload with true, unlike the other
            // lookup columns in this method.
            Grid.SetLookupTextColumn(salemanager.sale_detail.GetFieldInfo("ITEM_GRADE_ID"), true);
            Grid.SetLookupTextColumn(salemanager.sale_detail.GetFieldInfo("ITEM_GRADE1_ID"), true);

            // CURRENT_BALANCE sits apart from the quantity group but still takes DECIMAL_QTY, so
            // it shows the same precision as QUANTITY.
            Grid.SetNumberColumn(salemanager.sale_detail.GetFieldInfo("CURRENT_BALANCE"), decimalQty);

            // Binding comes after every column is declared, so the data is shown with the column
            // types and precisions set above.
            Grid.BindData();

            // Only these two transaction types get the editor handler; for every other TranId, no
            // handler is attached here.
            if (TranId == TranIDType.HT_XNH || TranId == TranIDType.HT_XSD)
            {
                // The handler is attached after BindData, on the view that shows the bound data.
                // Because ShowingEditor uses a CancelEventHandler, the handler can set Cancel to
                // keep a cell editor from opening.
                this.Grid.ViewGrid.ShowingEditor += new System.ComponentModel.CancelEventHandler(ViewGrid_ShowingEditor);
            }
        }
    }
}
