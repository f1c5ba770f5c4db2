/*
 * Builds a report data set of rotations and their employees. LoadData fills the base's tablename
 * table with every AS_Sys_Rotation row, then fills EmpTable through usp_GetBarcode calls, and
 * links the two with the Employee relation from Pr_Key to Rotation_Header_Id. The data-loading
 * constructors run LoadData, SetDataSource and SetParameter in that order, so the data set is
 * complete before it is bound as the report source. When a key list is passed, rotations without
 * linked employee rows are dropped after the relation is built. GetParameter answers the names
 * that GetPrarameterList publishes, reading them from the main form's system variables.
 */
using GARRERIA.Base.Forms;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Utilities;
using DevExpress.XtraPrinting;
using System;
using System.Data;
using System.Collections;

namespace GARRERIA.HRMBusiness.ASSETS_MANAGER
{
	/// <summary>
	/// Report output whose data source is the rotation data set built at construction.
	/// </summary>
	public class Rpt_Asm_Rotation : TransactionOutput
	{
		bool _distinct;
		private DataSet __DataSet;
		private System.ComponentModel.IContainer components;
		string _List_Pr_Key = string.Empty;
		string _EmpTableSQL = string.Empty;
		#region Constructor

		/// <summary>
		/// Runs only component setup; no data is loaded or bound.
		/// </summary>
		public Rpt_Asm_Rotation()
		{
			InitializeComponent();
		}

		public Rpt_Asm_Rotation(GARRERIAMain garreriaMain, string filename, int numberblank,string List_Pr_Key)
			: base(garreriaMain, null, null, "Table", filename, numberblank)
		{
			// The key list has to be stored before LoadData runs, because it chooses the query
			// branch and the pruning step.
			_List_Pr_Key = List_Pr_Key;
			__DataSet = new DataSet();
			InitializeComponent();
			LoadData();
            SetDataSource();
			SetParameter();
		}

		public Rpt_Asm_Rotation(GARRERIAMain garreriaMain, string filename, int numberblank, bool distinct)
			: base(garreriaMain, null, null, "Table", filename, numberblank)
		{
			
			__DataSet = new DataSet();
			_distinct = distinct;
			InitializeComponent();
			LoadData();
            SetDataSource();
			SetParameter();
		}
		#endregion

        public void LoadData()
        {
            string _sql = string.Empty;
            // Taken before the unkeyed branch can overwrite _List_Pr_Key with the first rotation's
            // key, so pruning runs only for a caller-supplied key list.
            bool keyed = !string.IsNullOrEmpty(_List_Pr_Key);

            if (!string.IsNullOrEmpty(_List_Pr_Key))
            {
                // The first query fills "tablename" with the rotation table; rotations without
                // rows for the given keys are removed once the employee rows are loaded.
                _sql = "SELECT * FROM AS_Sys_Rotation";
            }
            else
            {
                _sql = "SELECT * FROM AS_Sys_Rotation";
            }
           
            var dbCom = GARRERIAMain.DbMain.GetSqlStringCommand(_sql);

            GARRERIAMain.DbMain.LoadDataSet(dbCom, __DataSet, tablename);

            // When no key list was passed, all rotations were loaded and each row's Pr_Key is
            // used for the employee query. An empty table leaves the key empty.
            if (_List_Pr_Key == string.Empty)
            {
                DataTable dt = __DataSet.Tables[tablename];
                if (dt != null)
                {
                    if (dt.Rows.Count > 0)
                    {
                        // The first row's key is kept for the query after the loop, while rows 1
                        // onward are queried inside it, each call appending to EmpTable. With
                        // three rotations, rows 1 and 2 load in the loop and row 0 loads last.
                        _List_Pr_Key = dt.Rows[0]["Pr_Key"].ToString();
                        for (int i = 1; i < dt.Rows.Count; i++)
                        {
                            var rowCom = GARRERIAMain.DbMain.GetSqlStringCommand(string.Format("EXEC {0} {1},'{2}'", "usp_GetBarcode", GARRERIA.Base.Utilities.Functions.PopulateString(dt.Rows[i]["Pr_Key"].ToString()), "1"));
                            GARRERIAMain.DbMain.LoadDataSet(rowCom, __DataSet, "EmpTable");
                        }
                    }
                }
                _sql = string.Format("EXEC {0} {1},'{2}'", "usp_GetBarcode", GARRERIA.Base.Utilities.Functions.PopulateString(this._List_Pr_Key), "1");
            }
            else
            {
                _sql = string.Format("EXEC {0} {1},'{2}'", "usp_GetBarcode", GARRERIA.Base.Utilities.Functions.PopulateString(this._List_Pr_Key), "en-US");
            }

            dbCom = GARRERIAMain.DbMain.GetSqlStringCommand(_sql);

            GARRERIAMain.DbMain.LoadDataSet(dbCom, __DataSet, "EmpTable");

            // The relation looks up "Table" by name while the loads use tablename, so both must
            // name the same table. Under the DataRelation defaults, adding it requires unique
            // parent Pr_Key values and a matching parent for every non-null Rotation_Header_Id;
            // otherwise Add throws.
            var relation = new DataRelation("Employee", __DataSet.Tables["Table"].Columns["Pr_Key"], __DataSet.Tables["EmpTable"].Columns["Rotation_Header_Id"]);

            __DataSet.Relations.Add(relation);

            if (keyed)
            {
                DataTable parent = __DataSet.Tables[tablename];
                // Walks backward so that RemoveAt does not shift the rows still to be checked.
                for (int i = parent.Rows.Count - 1; i >= 0; i--)
                {
                    if (parent.Rows[i].GetChildRows(relation).Length == 0)
                        parent.Rows.RemoveAt(i);
                }
            }
        }

		#region Functions

		public override void SetDataSource()
		{
            this.DataSource = __DataSet;
            this.DataMember = tablename;
		
		}
              
		/// <summary>
		/// Any name outside the listed cases returns an empty string.
		/// </summary>
		protected override string GetParameter(string paraname)
		{
			switch (paraname)
			{

				case "Pr_Key":
					return GARRERIAMain.SystemVars["Pr_Key"].ToString().Trim();
				case "Rotation_Id_Key":
				    return GARRERIAMain.SystemVars["Rotation_Id_Key"].ToString().Trim();
				case "Employee_Id_Key":
                    return GARRERIAMain.SystemVars["Employee_Id_Key"].ToString().Trim();
                case "Employee_Id_Value":
                    return GARRERIAMain.SystemVars["Employee_Id_Value"].ToString().Trim();
                case "Employee_Name_Key":
                    return GARRERIAMain.SystemVars["Employee_Name_Key"].ToString().Trim();
                case "From":
					return GARRERIAMain.SystemVars["From"].ToString().Trim();
				case "To":
					return GARRERIAMain.SystemVars["To"].ToString().Trim();

			}
			return "";

		}



		#endregion

		#region PrarameterList

		/// <summary>
		/// Lists the seven names that GetParameter answers, in this order; the indexes returned by
		/// Add are not used.
		/// </summary>
		public override ArrayList GetPrarameterList()
		{
			ArrayList alresult = new ArrayList();

			int Pr_Key = alresult.Add("Pr_Key");
			int Rotation_Id_Key = alresult.Add("Rotation_Id_Key");
            int Employee_Id_Key = alresult.Add("Employee_Id_Key");
            int Employee_Id_Value = alresult.Add("Employee_Id_Value");
            int Employee_Name_Key = alresult.Add("Employee_Name_Key");
            int From = alresult.Add("From");
			int To = alresult.Add("To");
			return alresult;
		}


		#endregion

		#region Method: Dispose

		/// <summary>
		/// Disposes the container created in InitializeComponent before the base class releases its
		/// own resources.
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

		#endregion

		private void InitializeComponent()
		{
			components = new System.ComponentModel.Container();
		}
	}
}
