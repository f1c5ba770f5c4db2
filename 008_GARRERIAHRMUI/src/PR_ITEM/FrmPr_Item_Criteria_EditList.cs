/*
 * A list-and-edit form for item criteria per organization over a pay period, built on the
 * FrmDataEditList base with an organization tree beside a grid. The constructor stores the period
 * and type, fills the two period combos, then loads, binds and lays out the data before wiring the
 * lookups. LoadData creates the Pr_Item_Criteria object on its first call. Later calls push the
 * dates, type and organization filter into it and reload. The period combo, search button and
 * lookups update the shared Start_Date, End_Date and currentOrganizationNameLookup fields that the
 * next LoadData reads. The copy and print actions pass the same values on to business and report
 * code.
 */
using System;
using System.Collections;
using System.Data;
using System.Windows.Forms;
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Columns;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Controls;
using GARRERIA.Base.Forms;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Utilities;
using GARRERIA.HRMBusiness.PR_ITEM;
using GARRERIA.Tools;
using GARRERIA.ReportBase;

namespace GARRERIA.HRMUI.PR_ITEM
{
	public class FrmPr_Item_Criteria_EditList : FrmDataEditList
	{
		#region Declaration
		private System.ComponentModel.IContainer components=null;
		/// <summary>
		/// Typed view of DataObject. It is assigned only when LoadData creates the object, and all
		/// later parameter pushes and CopyData calls go through it.
		/// </summary>
		public Pr_Item_Criteria mPr_Item_Criteria ;
		private GARRERIASingleComboCom cmbPeriod;
		private GARRERIAButton btnSearch;
		private GARRERIAButton btnCopy;
		private GARRERIANameIDCom txtPr_Time_Type;
		private GARRERIANameIDCom txtPr_Org;
		private GARRERIASingleComboCom cmbPerPeriod;
		/// <summary>
		/// Period and type passed in by the caller. Start_Date and End_Date are replaced whenever
		/// cmbPeriod changes selection, and they are also handed to the print form.
		/// </summary>
		public string Timekeeping_type=string.Empty;
		public DateTime Start_Date=DateTime.Today;
		public DateTime End_Date=DateTime.Today;

		/// <summary>
		/// Organization ID used as the Pr_Org filter on reload. It stays empty until a lookup or
		/// search copies the ID from txtPr_Org.
		/// </summary>
		string currentOrganizationNameLookup=string.Empty;
		#endregion

		#region Constructor
		public FrmPr_Item_Criteria_EditList()
			: base()
		{
			InitializeComponent();
		}

		public FrmPr_Item_Criteria_EditList(GARRERIAMain garreriaMain,DateTime Start_Date,DateTime End_Date, string Timekeeping_type): base(garreriaMain)
		{
			this.Start_Date=Start_Date;
			this.End_Date=End_Date;
			this.Timekeeping_type=Timekeeping_type;
			this.Name = "Cri_calculate " + this.Timekeeping_type.ToUpper();
			// Relation settings: the tree key and the grid field are both pr_org, and torg is the
			// parent relation field. They are set before any data is loaded or bound.
			this.RelTreeListIdField = "pr_org";	
			this.RelGridIdField="pr_org";
			this.ParentRelGridIdField="torg";
			#region Initialization
			InitializeComponent();
			#endregion

	
			
			#region Loading parameter for loading data;
			// The combos are filled before LoadData so that a period can already be selected when
			// the form opens.
			LoadCombo(Start_Date,End_Date);
			#endregion

			this.ShowTextFooter = true;
			this.ShowTreeList = true;
			this.LoadData();
			this.BindTreeList();
			this.ConfigGrid();
			this.ConfigTreeList();
			this.LoadLayout();
			this.SetControls();
			// The first root node is focused only when there are at least two root nodes; with one
			// node or none, focus is left unchanged.
			if(this.treeList.Nodes.Count>1)
			{
				this.treeList.SetFocusedNode(this.treeList.Nodes[0]);
			}
		
		}

		

		
		#endregion
		#region Load Data
		/// <summary>
		/// On the first call only the business object is created, and nothing is pushed into it. On
		/// later calls the SQL parameters are built once, while FormName is still empty. After
		/// that, the current dates, type and organization filter are copied in before the object
		/// reloads itself.
		/// </summary>
		public override void LoadData()
		{
			#region Load Data
			if(this.DataObject==null) 
			{
				this.DataObject = new Pr_Item_Criteria(this.GARRERIAMain,true);
				mPr_Item_Criteria= (Pr_Item_Criteria)(this.DataObject);
			}
			else
			{
				if(this.mPr_Item_Criteria.FormName ==string.Empty)
				{	
					this.mPr_Item_Criteria.FormName = this.Name ;
					this.mPr_Item_Criteria.ParaSQL = new Hashtable();
					// Dates are wrapped in single quotes so that they can be used as literal
					// values in SQL text.
					this.mPr_Item_Criteria.ParaSQL.Add("Start_Date","'"+Start_Date.ToString("dd-MM-yyyy~HH:mm:ss:mmm")+"'");
					this.mPr_Item_Criteria.ParaSQL.Add("End_Date","'"+End_Date.ToString("dd-MM-yyyy~HH:mm:ss:mmm")+"'");	
				}
				this.mPr_Item_Criteria.start_date=Start_Date;
				this.mPr_Item_Criteria.end_date=End_Date;
				this.mPr_Item_Criteria.timekeeping_type=Timekeeping_type;
				// An empty filter is passed through unchanged when no organization has been looked
				// up yet.
				this.mPr_Item_Criteria.Pr_Org=currentOrganizationNameLookup;
				this.mPr_Item_Criteria.LoadData();
			}
			#endregion

		}
		

		#endregion

		#region Setting Controls
		public override void SetControls()
		{
			// Both lookup controls are set against the Pr_Org data in the current data set. The
			// call therefore needs LoadData to have filled DataSet first.
			txtPr_Org.Set(this.GARRERIAMain, this.DataObject.DataSet,"Pr_Org", ListType.GRID,true);
			txtPr_Time_Type.Set(this.GARRERIAMain, this.DataObject.DataSet,"Pr_Org", ListType.GRID,true);
		}

		/// <summary>
		/// The base layout is loaded first, because the settings below would be overwritten by it.
		/// Descriptive columns are locked, torg stays editable, and printing is shown regardless of
		/// the saved layout.
		/// </summary>
		public override void LoadLayout(GARRERIAMain ftsmain)
		{
			base.LoadLayout(ftsmain);
			this.ToolBar.PrintVisible = BarItemVisibility.Always;
			this.grid.ViewGrid.Columns["tpay"].OptionsColumn.AllowEdit=false;
			this.grid.ViewGrid.Columns["tkyhd"].OptionsColumn.AllowEdit=false;
			this.grid.ViewGrid.Columns["tprinapp"].OptionsColumn.AllowEdit=false;
			this.grid.ViewGrid.Columns["tcode"].OptionsColumn.AllowEdit=false;
			this.grid.ViewGrid.Columns["torg_name"].OptionsColumn.AllowEdit=false;
			this.grid.ViewGrid.Columns["torg"].OptionsColumn.AllowEdit=true;
		}
		#endregion

		#region Set Grid And Treelist

		/// <summary>
		/// Each field gets an editor that matches its kind: text, lookup, a combo fed from the
		/// S_COMBO_ALL table keyed on CTYPE, date, number or check box. BindData runs last, after
		/// every column is configured.
		/// </summary>
		public override void BindGrid()
		{
			this.grid.CreateGrid(this.DataObject.DataSet, this.DataObject.DataTable, this.DataObject.DataTable.TableName);
			this.grid.SetTextColumn(this.DataObject.GetFieldInfo("Tnum"),false,true);
			this.grid.SetLookupTextColumn(this.DataObject.GetFieldInfo("Pr_Org"));
			this.grid.SetTextColumn(this.DataObject.GetFieldInfo("tcode"),false,true);
			this.grid.SetComboMultiColumn(this.DataObject.GetFieldInfo("tide"),this.DataObject.DataSet.Tables["S_COMBO_ALL"] ,"CTYPE","tide",ComboComType.NameOnly,false);
			this.grid.SetDateColumn(this.DataObject.GetFieldInfo("tkyhd"),"","");
			this.grid.SetDateColumn(this.DataObject.GetFieldInfo("tprinapp"),"","");
			this.grid.SetTextColumn(this.DataObject.GetFieldInfo("tpay"),false,true);
			this.grid.SetTextColumn(this.DataObject.GetFieldInfo("torg"),false,true);
			this.grid.SetTextColumn(this.DataObject.GetFieldInfo("torg_name"),false,true);
			this.grid.SetNumberColumn(this.DataObject.GetFieldInfo("tMon"),0);
			this.grid.SetNumberColumn(this.DataObject.GetFieldInfo("tTue"),0);
			this.grid.SetNumberColumn(this.DataObject.GetFieldInfo("tWed"),0);
			this.grid.SetNumberColumn(this.DataObject.GetFieldInfo("tThu"),0);
			this.grid.SetNumberColumn(this.DataObject.GetFieldInfo("tFri"),0);
			this.grid.SetNumberColumn(this.DataObject.GetFieldInfo("tSat"),0);
			this.grid.SetNumberColumn(this.DataObject.GetFieldInfo("tSun"),0);
			this.grid.SetNumberColumn(this.DataObject.GetFieldInfo("tMon2"),0);
			this.grid.SetNumberColumn(this.DataObject.GetFieldInfo("tTue2"),0);
			this.grid.SetNumberColumn(this.DataObject.GetFieldInfo("tWed2"),0);
			this.grid.SetNumberColumn(this.DataObject.GetFieldInfo("tThu2"),0);
			this.grid.SetNumberColumn(this.DataObject.GetFieldInfo("tFri2"),0);
			this.grid.SetNumberColumn(this.DataObject.GetFieldInfo("tSat2"),0);
			this.grid.SetNumberColumn(this.DataObject.GetFieldInfo("tSun2"),0);
			this.grid.SetNumberColumn(this.DataObject.GetFieldInfo("tval15"),0);
			this.grid.SetNumberColumn(this.DataObject.GetFieldInfo("tval16"),0);
			this.grid.SetNumberColumn(this.DataObject.GetFieldInfo("tval17"),0);
			this.grid.SetNumberColumn(this.DataObject.GetFieldInfo("tval18"),0);
			this.grid.SetNumberColumn(this.DataObject.GetFieldInfo("tval19"),0);
			this.grid.SetNumberColumn(this.DataObject.GetFieldInfo("tval20"),0);
			this.grid.SetNumberColumn(this.DataObject.GetFieldInfo("tval21"),0);
			this.grid.SetNumberColumn(this.DataObject.GetFieldInfo("tval22"),0);
			this.grid.SetNumberColumn(this.DataObject.GetFieldInfo("tval23"),0);
			this.grid.SetNumberColumn(this.DataObject.GetFieldInfo("tval24"),0);
			this.grid.SetNumberColumn(this.DataObject.GetFieldInfo("tval25"),0);
			this.grid.SetNumberColumn(this.DataObject.GetFieldInfo("tval26"),0);
			this.grid.SetNumberColumn(this.DataObject.GetFieldInfo("tval27"),0);
			this.grid.SetTextColumn(this.DataObject.GetFieldInfo("monS"),false,true);
			this.grid.SetTextColumn(this.DataObject.GetFieldInfo("monE"),false,true);
			this.grid.SetTextColumn(this.DataObject.GetFieldInfo("tueS"),false,true);
			this.grid.SetTextColumn(this.DataObject.GetFieldInfo("tueE"),false,true);
			this.grid.SetTextColumn(this.DataObject.GetFieldInfo("wedS"),false,true);
			this.grid.SetTextColumn(this.DataObject.GetFieldInfo("wedE"),false,true);
			this.grid.SetTextColumn(this.DataObject.GetFieldInfo("thuS"),false,true);
			this.grid.SetTextColumn(this.DataObject.GetFieldInfo("thuE"),false,true);
			this.grid.SetTextColumn(this.DataObject.GetFieldInfo("friS"),false,true);
			this.grid.SetDateColumn(this.DataObject.GetFieldInfo("monSS"),"","");
			this.grid.SetDateColumn(this.DataObject.GetFieldInfo("monES"),"","");
			this.grid.SetDateColumn(this.DataObject.GetFieldInfo("tueSS"),"","");
			this.grid.SetDateColumn(this.DataObject.GetFieldInfo("tueES"),"","");
			this.grid.SetDateColumn(this.DataObject.GetFieldInfo("wedSS"),"","");
			this.grid.SetCheckColumn(this.DataObject.GetFieldInfo("monM"));
			this.grid.SetCheckColumn(this.DataObject.GetFieldInfo("tueM"));
			this.grid.SetCheckColumn(this.DataObject.GetFieldInfo("wedM"));
			this.grid.SetCheckColumn(this.DataObject.GetFieldInfo("thuM"));
			this.grid.SetCheckColumn(this.DataObject.GetFieldInfo("friM"));
			this.grid.SetTextColumn(this.DataObject.GetFieldInfo("MIN_H"),true,true);
			this.grid.SetTextColumn(this.DataObject.GetFieldInfo("MIN_M"),true,true);
			this.grid.SetDateColumn(this.DataObject.GetFieldInfo("MIN_S"),"","");
			this.grid.SetDateColumn(this.DataObject.GetFieldInfo("MIN_E"),"","");
			this.grid.SetTextColumn(this.DataObject.GetFieldInfo("MIN_MAX"),true,true);
			this.grid.SetTextColumn(this.DataObject.GetFieldInfo("MID_H"),true,true);
			this.grid.SetCheckColumn(this.DataObject.GetFieldInfo("MIND"));
			this.grid.SetTextColumn(this.DataObject.GetFieldInfo("MID_M"),true,true);
			this.grid.SetTextColumn(this.DataObject.GetFieldInfo("ttext1"),true,true);
			this.grid.SetTextColumn(this.DataObject.GetFieldInfo("ttext2"),true,true);
			this.grid.SetTextColumn(this.DataObject.GetFieldInfo("ttext3"),true,true);
			this.grid.SetNumberColumn(this.DataObject.GetFieldInfo("tvalue"),0);
			this.grid.SetCheckColumn(this.DataObject.GetFieldInfo("tcheck"));
			this.grid.BindData();
		}

		
		
		/// <summary>
		/// The tree is built from the Pr_Org table with Pr_Org and torg_name passed as its key and
		/// display arguments. Of the three text columns, only torg_name is passed true.
		/// </summary>
		public override void BindTreeList()
		{
			this.treeList.CreateTreeList(this.DataObject.DataSet.Tables["Pr_Org"],"Pr_Org","torg_name");
			this.treeList.SetTextColumn(this.DataObject.GetFieldInfo("Pr_Org"),false);
			this.treeList.SetTextColumn(this.DataObject.GetFieldInfo("torg_name"),true);
			this.treeList.SetTextColumn(this.DataObject.GetFieldInfo("tcode"),false);
			this.treeList.BindData();
		}

		#endregion
		
	
		#region Load and set for Combo

		/// <summary>
		/// Both combos get the same period list. The first period whose end month equals End_Date's
		/// month is selected in both, and the year is not compared. If no period matches, neither
		/// combo gets a selection.
		/// </summary>
		void LoadCombo(DateTime Start_Date,DateTime End_Date)
		{
			ArrayList periods =ReportPeriod.LoadReportPeriodByMonth_PR(this.GARRERIAMain,true);
			this.cmbPeriod.Set(periods);
			this.cmbPerPeriod.Set(periods);
			for(int i = 0; i<this.cmbPeriod.ComboBox.Properties.Items.Count;i++)
			{
				if(((ReportPeriod)cmbPeriod.ComboBox.Properties.Items[i]).DayEnd.Month == End_Date.Month)
				{
					this.cmbPeriod.ComboBox.SelectedIndex= i;
					this.cmbPerPeriod.ComboBox.SelectedIndex= i;
					break;
				}
			}
	
		}

		/// <summary>
		/// Takes the new period's start and end as the form dates. If the SQL parameters already
		/// exist, the quoted dates in them are replaced in place. Otherwise the new dates are
		/// applied on the next LoadData. Errors go to the main exception manager.
		/// </summary>
		private void cmbPeriod_ComboChange(object sender, ComboChangedEventArgs e)
		{
			try
			{
				if(this.cmbPeriod!=null)
				if(cmbPeriod.ComboBox.SelectedIndex>=0)
				{
					ReportPeriod rp = (ReportPeriod)cmbPeriod.ComboBox.SelectedItem;
					this.Start_Date = rp.DayStart;
					this.End_Date =rp.DayEnd;
					if(this.mPr_Item_Criteria.ParaSQL!=null)
					{
						this.mPr_Item_Criteria.ParaSQL["Start_Date"]="'"+this.Start_Date.ToString("dd-MM-yyyy~HH:mm:ss:mmm")+"'";
						this.mPr_Item_Criteria.ParaSQL["End_Date"]="'"+this.End_Date.ToString("dd-MM-yyyy~HH:mm:ss:mmm")+"'";	
					}
			
				}
			}
			catch(GARRERIAException ex)
			{
				this.GARRERIAMain.ExceptionManager.ProcessException(ex);
			}		
			catch(Exception ex)
			{
				this.GARRERIAMain.ExceptionManager.ProcessException(ex);
			}
		}

			

		/// <summary>
		/// Reads the organization ID from the lookup, then reloads with it as the filter.
		/// </summary>
		private void btnSearch_Click(object sender, EventArgs e)
		{
			currentOrganizationNameLookup= this.txtPr_Org.txtID.EditValue.ToString();
			LoadData();
		}
		#endregion

		public override System.Type GetFrmDicList(string tablename)
		{
			return GARRERIA.ShareUI.Common.GetTypeDic.GetTypeList(tablename);
		}

		public override System.Type GetFrmDicEditDetail(string tablename)
		{
			return GARRERIA.HRMUI.Systems.GetTypeHRMDic.GetTypeEditDetail(tablename);
		}

		/// <summary>
		/// Copies for the period chosen in cmbPerPeriod, using the IDs in the organization and
		/// time-type lookups. A false result from CopyData is turned into a GARRERIAException, so
		/// failures reported by the call and failures it throws both end in an error box.
		/// </summary>
		private void btnCopy_Click(object sender, EventArgs e)
		{
			try
			{
				
				ReportPeriod rp = (ReportPeriod)cmbPerPeriod.ComboBox.SelectedItem;
				string pr_org	= this.txtPr_Org.txtID.EditValue.ToString();
				string Pr_Time_Type = this.txtPr_Time_Type.txtID.EditValue.ToString();	
				if(this.mPr_Item_Criteria.CopyData(pr_org,rp.DayStart,rp.DayEnd,Pr_Time_Type))
				{GARRERIAMessageBox.ShowInfoMessage(this.GARRERIAMain.ResourceManager.GetLocalizedText("titleErrorForm","Copy Completed"));}
				else 
				{
					throw new GARRERIAException(GARRERIAMain.ResourceManager.GetLocalizedText("copypaystructure","Copy error"));
				}
			}
			catch(GARRERIAException ex)
			{GARRERIAMessageBox.ShowErrorMessage(ex.Message);}
			catch(Exception ex)
			{
				GARRERIAMessageBox.ShowErrorMessage(ex.Message);
			}
		}

		/// <summary>
		/// Shared by both lookup controls. When a lookup changed its value, EndCurrentEdit commits
		/// the pending edit to the current row of the criteria table. The organization filter is
		/// refreshed from txtPr_Org whichever control raised the event.
		/// </summary>
		private void NameID_Lookup(object sender, EventArgs e)
		{
			try
			{
				((GARRERIANameIDCom)sender).ProcessLookup();
				if(((GARRERIANameIDCom)sender).IsChanged)
				{
					this.BindingContext[this.mPr_Item_Criteria.DataSet,this.mPr_Item_Criteria.TableName].EndCurrentEdit();
				}
				currentOrganizationNameLookup= this.txtPr_Org.txtID.EditValue.ToString();
			}
			catch(GARRERIAException ex){this.GARRERIAMain.ExceptionManager.ProcessException(ex);}
			catch(Exception ex){this.GARRERIAMain.ExceptionManager.ProcessException(ex);}
	
		}
		
		#region GridTextBoxLookup
		/// <summary>
		/// Handles only the Pr_Org column, matched case-insensitively through ToUpper. A tree
		/// lookup is used in multi-organization mode and a flat lookup otherwise. In both cases the
		/// same tcode and TPAY field lists are passed as both array arguments.
		/// </summary>
		public override void GridTextBoxLookup(GARRERIADataGrid sendgrid, TextEdit textbox, int nrow, GridColumn ncol)
		{
			try
			{
				if (ncol.FieldName.ToUpper() == "PR_ORG")
				{
					if(this.GARRERIAMain.IsMultiOrganization)
						this.ProcessLookupColumnTree( sendgrid, textbox,"Pr_Org","Pr_Org", nrow, ncol ,new string[]{"tcode","TPAY"},new string[]{"tcode","TPAY"});
					else
						this.ProcessLookupColumn( sendgrid, textbox,"Pr_Org","Pr_Org", nrow, ncol ,new string[]{"tcode","TPAY"},new string[]{"tcode","TPAY"});
				
				}
			}
			catch (Exception ex)
			{
				this.GARRERIAMain.ExceptionManager.ProcessException(ex);
			}
		
		}
		#endregion
		#region Print Function
		/// <summary>
		/// Uses the focused tree node's key to find its Pr_Org row, then opens the print form
		/// modally with that row's tstop value and the current dates and type. If no row matches,
		/// nothing is shown. Any error is shown in a message box.
		/// </summary>
		public override void PrintRecord()
		{
			try
			{
				string soThanhKhoan=string.Empty;
				string pr_emp = this.treeList.FocusedNode[this.treeList.KeyFieldName].ToString();
				
				// Single quotes are doubled so the key stays a valid DataTable.Select literal; for
				// example, O'Neil becomes 'O''Neil'.
				DataRow[] rows = this.DataObject.DataSet.Tables["Pr_Org"].Select("pr_org = '"+pr_emp.Replace("'","''")+"'");
				if(rows.Length!=0)
				{
					soThanhKhoan = rows[0]["tstop"].ToString();
					FrmPr_Item_Criteria_Print fPrEmpTaxClosingReport = new FrmPr_Item_Criteria_Print(this.GARRERIAMain,soThanhKhoan,Start_Date,End_Date,Timekeeping_type);
					
					DialogResult result = fPrEmpTaxClosingReport.ShowDialog(this);
				}
			}
			catch(GARRERIAException ex)
			{
				GARRERIAMessageBox.ShowErrorMessage( ex.Message);
			}
			catch(Exception ex)
			{
				GARRERIAMessageBox.ShowErrorMessage( ex.Message);
			}
		}
		#endregion
		#region Disponse Function
		/// <summary>
		/// Disposes the designer container only on an explicit dispose, then always lets the base
		/// form release its own resources.
		/// </summary>
		protected override void Dispose(bool disposing )
		{
			if( disposing )
			{
				if (components != null)
				{
					this.components.Dispose();
				}
			}
			base.Dispose( disposing );
		}
		#endregion
		#region Component Designer generated code
		/// <summary>
		/// Creates the top-panel controls and hooks their events. The search and copy buttons are
		/// created hidden. The period change handler is attached only to cmbPeriod, and both lookup
		/// controls share NameID_Lookup.
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmPr_Item_Criteria_EditList));
			this.cmbPeriod = new GARRERIASingleComboCom();
			this.btnSearch = new GARRERIAButton();
			this.btnCopy = new GARRERIAButton();
			this.cmbPerPeriod = new GARRERIASingleComboCom();
			this.txtPr_Org = new GARRERIANameIDCom();
			this.txtPr_Time_Type = new GARRERIANameIDCom();
			((System.ComponentModel.ISupportInitialize)(this.groupGrid)).BeginInit();
			this.groupGrid.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.groupBox)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.groupTop)).BeginInit();
			this.groupTop.SuspendLayout();
			this.SuspendLayout();
			// 
			// groupGrid
			// 
			this.groupGrid.Location = new System.Drawing.Point(8, 159);
			this.groupGrid.Size = new System.Drawing.Size(432, 268);
			// 
			// groupBox
			// 
			this.groupBox.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
			this.groupBox.Location = new System.Drawing.Point(640, 152);
			this.groupBox.Size = new System.Drawing.Size(208, 288);
			// 
			// split
			// 
			this.split.Size = new System.Drawing.Size(802, 433);
			// 
			// groupTop
			// 
			this.groupTop.Controls.Add(this.txtPr_Time_Type);
			this.groupTop.Controls.Add(this.txtPr_Org);
			this.groupTop.Controls.Add(this.cmbPerPeriod);
			this.groupTop.Controls.Add(this.btnCopy);
			this.groupTop.Controls.Add(this.btnSearch);
			this.groupTop.Controls.Add(this.cmbPeriod);
			this.groupTop.Size = new System.Drawing.Size(802, 150);
			// 
			// cmbPeriod
			// 
			this.cmbPeriod.BackColor = System.Drawing.Color.Transparent;
			this.cmbPeriod.HelpText = "";
			this.cmbPeriod.LabelLength = 150;
			this.cmbPeriod.LabelText = "Khong phan biet ky luong";
			this.cmbPeriod.Location = new System.Drawing.Point(8, 8);
			this.cmbPeriod.Name = "cmbPeriod";
			this.cmbPeriod.Size = new System.Drawing.Size(312, 24);
			this.cmbPeriod.TabIndex = 0;
			this.cmbPeriod.Text = "Khong phan biet ky luong";
			this.cmbPeriod.ComboChange += new GARRERIA.Base.Controls.ComboChangedEventHandler(this.cmbPeriod_ComboChange);
			// 
			// btnSearch
			// 
			this.btnSearch.HelpText = "";
			this.btnSearch.Image = ((System.Drawing.Image)(resources.GetObject("btnSearch.Image")));
			this.btnSearch.Location = new System.Drawing.Point(336, 8);
			this.btnSearch.Name = "btnSearch";
			this.btnSearch.Size = new System.Drawing.Size(32, 32);
			this.btnSearch.TabIndex = 15;
			this.btnSearch.ToolTip = "Search";
			this.btnSearch.Visible = false;
			this.btnSearch.Click += new System.EventHandler(this.btnSearch_Click);
			// 
			// btnCopy
			// 
			this.btnCopy.HelpText = "";
			this.btnCopy.Image = ((System.Drawing.Image)(resources.GetObject("btnCopy.Image")));
			this.btnCopy.Location = new System.Drawing.Point(376, 8);
			this.btnCopy.Name = "btnCopy";
			this.btnCopy.Size = new System.Drawing.Size(32, 32);
			this.btnCopy.TabIndex = 16;
			this.btnCopy.ToolTip = "Lay cau truc ngach bac";
			this.btnCopy.Visible = false;
			this.btnCopy.Click += new System.EventHandler(this.btnCopy_Click);
			// 
			// cmbPerPeriod
			// 
			this.cmbPerPeriod.BackColor = System.Drawing.Color.Transparent;
			this.cmbPerPeriod.HelpText = "";
			this.cmbPerPeriod.LabelLength = 150;
			this.cmbPerPeriod.LabelText = "Khong phan biet ky luong";
			this.cmbPerPeriod.Location = new System.Drawing.Point(8, 80);
			this.cmbPerPeriod.Name = "cmbPerPeriod";
			this.cmbPerPeriod.Size = new System.Drawing.Size(312, 24);
			this.cmbPerPeriod.TabIndex = 17;
			this.cmbPerPeriod.Text = "Khong phan biet ky luong";
			// 
			// txtPr_Org
			// 
			this.txtPr_Org.DisplayName = "";
			this.txtPr_Org.HelpText = "";
			this.txtPr_Org.IsChanged = false;
			this.txtPr_Org.LabelLength = 150;
			this.txtPr_Org.LabelText = "Chi nhanh";
			this.txtPr_Org.Location = new System.Drawing.Point(8, 48);
			this.txtPr_Org.Name = "txtPr_Org";
			this.txtPr_Org.Size = new System.Drawing.Size(328, 24);
			this.txtPr_Org.TabIndex = 18;
			this.txtPr_Org.Text = "Chi nhanh";
			this.txtPr_Org.TextIDLength = 1;
			this.txtPr_Org.TextNameLength = 50;
			this.txtPr_Org.Lookup += new GARRERIA.Base.Controls.LookupEventHandler(this.NameID_Lookup);
			// 
			// txtPr_Time_Type
			// 
			this.txtPr_Time_Type.DisplayName = "";
			this.txtPr_Time_Type.HelpText = "";
			this.txtPr_Time_Type.IsChanged = false;
			this.txtPr_Time_Type.LabelLength = 150;
			this.txtPr_Time_Type.LabelText = "Thoi gian thu nhap";
			this.txtPr_Time_Type.Location = new System.Drawing.Point(8, 112);
			this.txtPr_Time_Type.Name = "txtPr_Time_Type";
			this.txtPr_Time_Type.Size = new System.Drawing.Size(328, 24);
			this.txtPr_Time_Type.TabIndex = 19;
			this.txtPr_Time_Type.Text = "Thoi gian thu nhap";
			this.txtPr_Time_Type.TextIDLength = 1;
			this.txtPr_Time_Type.TextNameLength = 50;
			this.txtPr_Time_Type.Lookup += new GARRERIA.Base.Controls.LookupEventHandler(this.NameID_Lookup);
			// 
			// FrmPr_Item_Criteria_EditList
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(818, 452);
			this.Name = "FrmPr_Item_Criteria_EditList";
			this.Text = "FrmPr_Item_Criteria_EditList";
			((System.ComponentModel.ISupportInitialize)(this.groupGrid)).EndInit();
			this.groupGrid.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.groupBox)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.groupTop)).EndInit();
			this.groupTop.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion
	}
}
