/*
 * Prints the employee birthday alarm report from alarm-setting records. The keyed constructor
 * stores a key, loads the matching rows into a private DataSet under the base class's table name,
 * and binds that DataSet as the report source before setting parameters. GetParameterList names
 * the report parameters, and GetParameter resolves each name from the main application's system
 * variables, localized labels, or employee lookups.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;
using System.Data.Common;
using GARRERIA.Tools;
using GARRERIA.Base;
using GARRERIA.Base.Forms;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Classes;
using GARRERIA.HRMBusiness.HR;
using DevExpress.XtraEditors;

namespace GARRERIA.HRMUI.HR
{
	/// <summary>
	/// Summary description for Rpt_Alarm_Employee_Birthday.
	/// </summary>
	public class Rpt_Alarm_Employee_Birthday : GARRERIA.Base.Forms.TransactionOutput
	{
		/// <summary>
		/// Chooses what InitData loads: the empty-string object loads every record, another value
		/// loads the keyed history rows, and null loads nothing.
		/// </summary>
		private object pr_key = null;
		/// <summary>
		/// Created once per report; InitData fills the table named by tablename, and SetDataSource
		/// binds this same instance.
		/// </summary>
		private DataSet ds = null;
		private System.ComponentModel.IContainer components = null;

		public Rpt_Alarm_Employee_Birthday()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
		}
		/// <summary>
		/// The order matters: InitData must fill ds before SetDataSource binds it, and SetParameter
		/// runs last.
		/// </summary>
		public Rpt_Alarm_Employee_Birthday(GARRERIAMain garreriaMain, string tablename, string filename, int numberblank, object pr_key):base(garreriaMain, null, null, tablename, filename, numberblank)
		{
			this.pr_key = pr_key;
			this.ds = new DataSet();
			InitializeComponent();
			this.InitData(null);
            SetDataSource();
            SetParameter();
		}

		private void InitData(DataTable datasource)
		{
			string sqlcmd=string.Empty;
            DbCommand command = DBParameter.CommandSelect;
            if (datasource == null)
            {
                // This is a reference comparison against string.Empty, so it matches only when the
                // caller passed that same empty-string object.
                if (pr_key == (object)string.Empty)
                {                    
                    sqlcmd = Hr_Alarm_Setting_Item_View.SelectRecord();

                    command = ((GARRERIA.Base.Systems.GARRERIAMainBase)GARRERIAMain).DbMain.GetSqlStringCommand(sqlcmd);
                    ((GARRERIA.Base.Systems.GARRERIAMainBase)GARRERIAMain).DbMain.LoadDataSet(command,ds,this.tablename);                    

                    // Returning here skips the keyed query below, so only the unfiltered result is
                    // loaded.
                    datasource = ds.Tables[this.tablename];
                    return;
                }
            }            

            if ((datasource == null)&&(pr_key!=null))
            {
                // Doubling each single quote keeps a key like O'Neil inside the SQL string literal
                // produced by the format template.
                sqlcmd = string.Format(Hr_Alarm_Setting_Item_View.SelectRecord_Key_Where_History(), pr_key.ToString().Replace("'", "''"));
                command = ((GARRERIA.Base.Systems.GARRERIAMainBase)GARRERIAMain).DbMain.GetSqlStringCommand(sqlcmd);

                ((GARRERIA.Base.Systems.GARRERIAMainBase)GARRERIAMain).DbMain.LoadDataSet(command, ds, this.tablename);                

                datasource = ds.Tables[this.tablename];
            }

		}

		public override void SetDataSource()
		{
			// DataMember must match the table name InitData loaded, or the report binds to no
			// rows.
			this.DataSource = this.ds;

			this.DataMember = this.tablename;
		}
		protected override string GetParameter(string paraname)
		{
			// Any name without a case falls through to the empty string; Create_By is listed in
			// GetPrarameterList but has no case here.
			switch(paraname)
			{
				case "Text_Lang":
					return ((GARRERIA.Base.Systems.GARRERIAMainBase)GARRERIAMain).SystemVars[(int)SystemVarsIndex.SYS_0130].ToString().Trim();
				case "Num_User_Print":
					return  GARRERIAMain.SystemVars[(int)SystemVarsIndex.SYS_0213].ToString().Trim(); 
				case "ShareNumberBranch":
					return GARRERIAMain.SystemVars[(int)SystemVarsIndex.SYS_0177].ToString().Trim(); 
				case "ConCompany_Name":
					return ((GARRERIA.Base.Systems.GARRERIAMainBase)GARRERIAMain).SystemVars[(int)SystemVarsIndex.SYS_0115].ToString().Trim();
				case "Company_Name":
					return ((GARRERIA.Base.Systems.GARRERIAMainBase)GARRERIAMain).SystemVars[(int)SystemVarsIndex.SYS_0114].ToString().Trim();
				case "Company_Address":
					return ((GARRERIA.Base.Systems.GARRERIAMainBase)GARRERIAMain).SystemVars[(int)SystemVarsIndex.SYS_0159].ToString().Trim();
				case "Tel_Ext":
					return ((GARRERIA.Base.Systems.GARRERIAMainBase)GARRERIAMain).SystemVars[(int)SystemVarsIndex.SYS_0164].ToString().Trim();
                case "Today":
                    // The date is built as localized label 610, day, label 611, month, label 612,
                    // year, with no zero padding, so day 5 gives "5", not "05".
                    return ((GARRERIA.Base.Systems.GARRERIAMainBase)GARRERIAMain).MsgManager.Localize(610) + " " 
                        + DateTime.Today.Day.ToString() + 
                        " " + ((GARRERIA.Base.Systems.GARRERIAMainBase)GARRERIAMain).MsgManager.Localize(611) + " " + 
                        DateTime.Today.Month.ToString() + 
                        " " + ((GARRERIA.Base.Systems.GARRERIAMainBase)GARRERIAMain).MsgManager.Localize(612) + " " + 
                        DateTime.Today.Year.ToString();
                
                case "Create_By_Name":
                    // Looks up the employee whose id is held in the CreateBy system variable and
                    // returns that employee's name.
                    return GARRERIA.HRMBusiness.HR.Hr_Employee_Info_View.GetEmployee_Name(GARRERIAMain, ((GARRERIA.Base.Systems.GARRERIAMainBase)GARRERIAMain).SystemVars[Hr_Variable_View.CreateBy].ToString().Trim());

                case "Position_By_Name":
                    // Returns the CreateBy employee's position as of today's date, so a reprint on
                    // another day can show a different position.
                    return GARRERIA.HRMBusiness.HR.Hr_Employee_Position.GetEmployee_PositionCurrent(GARRERIAMain, ((GARRERIA.Base.Systems.GARRERIAMainBase)GARRERIAMain).SystemVars[Hr_Variable_View.CreateBy].ToString().Trim(),DateTime.Today);

			}
			return "";
		}
		public override System.Collections.ArrayList GetPrarameterList()
		{
			// The report requests parameters by these names, so each entry needs a matching case
			// in GetParameter to return a value.
			System.Collections.ArrayList  al= new System.Collections.ArrayList();
			al.Add("Num_User_Print");
            al.Add("ShareNumberBranch");
			al.Add("ConCompany_Name");
			al.Add("Company_Name");
			al.Add("Company_Address");
			al.Add("Tel_Ext");
			al.Add("Text_Lang");
			al.Add("Create_By");
            al.Add("Today");
            al.Add("Create_By_Name");
            al.Add("Position_By_Name");
            
            return al;
		}
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				// components is set by InitializeComponent, so this check guards only against a
				// form that was never initialized.
				if(components != null)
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
			this.components = new System.ComponentModel.Container();
		}
		#endregion
	}
}
