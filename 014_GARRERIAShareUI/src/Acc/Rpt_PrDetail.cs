/*
 * Prints a label for one item, showing its name and barcode. SetData stores the item's values in
 * fields. SetDataSource turns them into a one-row "Printmaster" table, padding the barcode to a
 * width chosen by barcode type, and then sets the report parameters. GetParameter answers each
 * parameter name from system variables, the stored fields, or the item's database row looked up by
 * ID. GetPrarameterList lists the names it answers, and RefreshDataSource rebuilds the table after
 * the base refresh.
 */
using GARRERIA.Base.Systems;
using System;
using System.Collections;
using System.Data;
using DevExpress.XtraReports.UI;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Utilities;
using GARRERIA.Base.Forms;
using GARRERIA.ShareUI;
using GARRERIA.ShareBusiness.Acc;

namespace GARRERIA.ShareUI.Acc
{
	public sealed class Rpt_PrDetail : GARRERIA.Base.Forms.TransactionOutput
	{
		#region variable declaration

		private System.ComponentModel.Container components = null;
		private string v_ItemID;
		private string v_ItemName;
		private string v_Barcode;
        private decimal v_ItemPrice;
        private string v_BarcodeType = string.Empty;
        /// <summary>
        /// Defaults to EAN13, so SetDataSource pads to 13 digits unless SetData passes another
        /// barcode type.
        /// </summary>
        private string v_BarcodeComment = BarcodeType.EAN13;
        /// <summary>
        /// Taken when the instance is created, so PrintDate shows that moment unless SetData
        /// supplies a date.
        /// </summary>
        private DateTime v_PrintDate = DateTime.Now;
        #endregion variable declaration

        #region public method
        public Rpt_PrDetail()
		{
			this.InitializeComponent();
		}
		public Rpt_PrDetail(GARRERIAMain ftsmain, string filename) : base(ftsmain, null, null, "Rpt_PrDetail", filename, 0)
		{
			this.InitializeComponent();
		}

        /// <summary>
        /// Call this before SetDataSource, which trims v_Barcode, and before parameters are
        /// resolved, since both read only these fields. The barcodetype argument goes into
        /// v_BarcodeComment, which picks the padding width.
        /// </summary>
        public void SetData(string itemid, string itemname, string barcode, decimal itemprice, string barcodetype, DateTime printdate)
		{
			v_ItemID = itemid;
			v_ItemName = itemname;
			v_Barcode = barcode;
			v_ItemPrice = itemprice;
            v_BarcodeComment = barcodetype;
            v_PrintDate = printdate;
        }
		#endregion public method

		#region report override method
		/// <summary>
		/// components is never assigned by InitializeComponent, so only the base disposal does any
		/// work here.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if ( disposing )
			{
				if ( components != null )
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Component Designer generated code
		/// <summary> 
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{ 
			((System.ComponentModel.ISupportInitialize)(this)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this)).EndInit();
		}
		#endregion

		public override void SetDataSource()
		{
			// A fresh DataSet on each call means every refresh replaces the previous table and row
			// rather than adding to them.
			this.DataSet = new DataSet();

            DataTable newTable = new DataTable();
			newTable.TableName = "Printmaster";
			DataColumn newColumn = new DataColumn("ItemName", Type.GetType("System.String"));
			newColumn.DefaultValue = string.Empty;
			newTable.Columns.Add(newColumn);
			newColumn = new DataColumn("Barcode", Type.GetType("System.String"));
			newColumn.DefaultValue = string.Empty;
			newTable.Columns.Add(newColumn);
			if ( this.DataSet.Tables["Printmaster"] != null)
			{
				this.DataSet.Tables["Printmaster"].Clear();
			}
			else
			{
				this.DataSet.Tables.Add(newTable);
			}

			DataRow newrow = this.DataSet.Tables["Printmaster"].NewRow();
			newrow["ItemName"] = v_ItemName;
			// Trimmed, "123456789012" is 12 characters and pads to "0123456789012" for EAN13. Any
			// other type pads to 10, so "12345" becomes "0000012345". PadLeft never shortens a
			// longer code.
			if	( v_BarcodeComment == BarcodeType.EAN13)
			{
				newrow["Barcode"] = v_Barcode.Trim().PadLeft(13,'0');
			}
			else
			{
				newrow["Barcode"] = v_Barcode.Trim().PadLeft(10,'0');
			}
			this.DataSet.Tables["Printmaster"].Rows.Add(newrow);

			// The data source is assigned before SetParameter runs, so the parameters are set
			// against the newly built table.
			this.DataSource = this.DataSet;

			this.SetParameter();
			DataTable dtfont = this.GARRERIAMain.TableManager.LoadOrganizationTable(this.DataSet,PrDetailTableName.Font);
		}

		protected override string GetParameter(string paraname)
		{
            int DocLang = (int)GARRERIAMain.SystemVars.GetSystemVar("DOCUMENTLANGUAGE");
            int DocAmtUp = (int)GARRERIAMain.SystemVars.GetSystemVar("DOCAMTUPDATE");

            // The item row is fetched once at the top of every call, whatever name is asked for.
            // If v_ItemID is empty there is no lookup, and every item-column case returns an empty
            // string.
            DataRow ItemRow = null;

            if (v_ItemID != string.Empty)
			{
				ItemRow = ObjectBase.GetRowByID(this.GARRERIAMain, "Item", "ItemID", v_ItemID);
			}

			switch (paraname)
			{
				case "SysYear":
					return GARRERIAMain.SystemVars.GetSystemVar("SysYear").ToString().Trim();
				case "SysPeriod":
					return GARRERIAMain.SystemVars.GetSystemVar("SysPeriod").ToString();
				case "ComName":
					return GARRERIAMain.SystemVars.GetSystemVar("ComNameKey").ToString().Trim();
				// ComAddr1 and ComTaxID come from the system variables Field20 and Field22, not
				// from the item columns of the same names handled further down.
				case "ComAddr1":
					return GARRERIAMain.SystemVars.GetSystemVar("Field20").ToString().Trim();
				case "ComTaxID":
					return GARRERIAMain.SystemVars.GetSystemVar("Field22").ToString().Trim();
				case "Field06":
					return GARRERIAMain.SystemVars.GetSystemVar("Field06").ToString().Trim();
				// Returns the stored ID as it was given. The "ItemID" case below reads the ItemID
				// column of the fetched row instead.
				case "ItemGroupID":
					return v_ItemID;
				case "ItemName":
					return v_ItemName;
                case "Barcode":
                    return v_Barcode;
                case "ItemPrice":
                    // v_ItemPrice stays 0 until SetData runs, so ItemPrice is the converted zero
                    // before then.
                    return ConvertToString(v_ItemPrice);

                // Each of these names is read directly from the item row's column of the same
                // name, so the row must contain all of them. When no row was found, they return an
                // empty string.
                case "ItemID":
                case "Field12":
                case "Field13":
                case "Field14":
                case "Field15":
                case "Field16":
                case "Field17":
                case "Field18":
                case "Field19":
                case "Field20":
                case "Field21":
                case "Field22":
                case "Field23":
                case "Field24":
                case "Field25":
                case "Field26":
                case "Field27":
                case "Field28":
                case "Field29":
                case "Field30":
                case "Field31":
                case "Field32":
                case "Field33":
                case "Field34":
                case "Field35":
                case "Field36":
                case "Field37":
                case "Field38":
                case "Field39":
                case "Field40":
                case "Field41":
                case "Field42":
                case "Field43":
                case "Field44":
                case "Field45":
                case "Field46":
                case "Field47":
                case "Field48":
                case "Field49":
                case "Field50":
                case "Field51":
                case "Field52":
                case "Field53":
                case "Field54":
                case "Field55":
					if (ItemRow != null)
					{
						return ItemRow[paraname].ToString();
					}

					return string.Empty;

                // Two-step lookup: the item's Field32 value is the key into Field32Table, and that
                // table's Field56 is returned. The result is empty if the item, the key or the
                // referenced row is missing.
                case "Field56":
                    if (ItemRow != null)
                    {
                        if (ItemRow["Field32"].ToString() != string.Empty)
                        {
                            DataRow refRow = ObjectBase.GetRowByID(this.GARRERIAMain, "Field32Table", "Field32", ItemRow["Field32"].ToString());
                            if (refRow != null)
                            {
                                return refRow["Field56"].ToString();
                            }

                            return string.Empty;
                        }
                    }

                    return string.Empty;

                // The item's Field50 holds another ItemID. This returns that linked item's
                // Field12, or an empty string if there is no link or the linked item is not found.
                case "Field57":
                    if (ItemRow != null)
                    {
                        if (ItemRow["Field50"].ToString() != string.Empty)
                        {
                            DataRow linkedItemRow = ObjectBase.GetRowByID(this.GARRERIAMain, "Item", "ItemID", ItemRow["Field50"].ToString());
                            if (linkedItemRow != null)
                            {
                                return linkedItemRow["Field12"].ToString();
                            }

                            return string.Empty;
                        }
                    }

                    return string.Empty;

                case "PrintDate":
                    return Functions.ConvertDateToString(v_PrintDate);

                // Any name not handled above, including a misspelled one, silently yields an empty
                // string.
                default:
					return "";
			}
		}

		/// <summary>
		/// The base refresh runs first, then SetDataSource rebuilds the table from the current
		/// field values and sets the parameters again.
		/// </summary>
		protected override void RefreshDataSource()
		{
			base.RefreshDataSource();

			this.SetDataSource();
		}

		/// <summary>
		/// Keep this list in step with the cases in GetParameter, because any name listed here
		/// without a matching case resolves to an empty string.
		/// </summary>
		public override ArrayList GetPrarameterList()
		{
			ArrayList val = new ArrayList();
			
			val.Add("SysYear");
			val.Add("SysPeriod");
			val.Add("ComName");
			val.Add("ComAddr1");
			val.Add("ComTaxID");
			val.Add("Field06");
            val.Add("ItemGroupID");
			val.Add("ItemName");
			val.Add("Barcode");
            val.Add("ItemPrice");
            val.Add("ItemID");
            val.Add("Field12");
            val.Add("Field13");
            val.Add("Field14");
            val.Add("Field15");
            val.Add("Field16");
            val.Add("Field17");
            val.Add("Field18");
            val.Add("Field19");
            val.Add("Field20");
            val.Add("Field21");
            val.Add("Field22");
            val.Add("Field23");
            val.Add("Field24");
            val.Add("Field25");
            val.Add("Field26");
            val.Add("Field27");
            val.Add("Field28");
            val.Add("Field29");
            val.Add("Field30");
            val.Add("Field31");
            val.Add("Field32");
            val.Add("Field33");
            val.Add("Field34");
            val.Add("Field35");
            val.Add("Field36");
            val.Add("Field37");
            val.Add("Field38");
            val.Add("Field39");
            val.Add("Field40");
            val.Add("Field41");
            val.Add("Field42");
            val.Add("Field43");
            val.Add("Field44");
            val.Add("Field45");
            val.Add("Field46");
            val.Add("Field47");
            val.Add("Field48");
            val.Add("Field49");
            val.Add("Field50");
            val.Add("Field51");
            val.Add("Field52");
            val.Add("Field53");
            val.Add("Field54");
            val.Add("Field55");
            val.Add("Field56");
            val.Add("Field57");
            val.Add("PrintDate");

            return val;
		}
		#endregion report override method
	}
}
