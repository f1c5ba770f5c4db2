/*
 * Wraps one configuration table, picked by a looked-up name, as an ObjectBase: it declares its six
 * fields, loads its rows from built SQL into the shared DataSet and stamps new rows with the user
 * and server time. The two-argument constructor can skip the data load and still set up fields.
 * LoadEmptyData also pulls two lookup tables into the DataSet; LoadData does not.
 */
using System;
using System.Collections.Generic;
using System.Data;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Utilities;

namespace GARRERIA.HRMBusiness.Recruitment
{
    public class Hr_Setup_Question_Recruitment : ObjectBase
    {
        public Hr_Setup_Question_Recruitment(GARRERIA.Base.Systems.GARRERIAMain ftsmain)
            : base(ftsmain, A.c3d586b2f2a690f87fde30de9e7735f43.cf60debdbad1bdeea0b0f6f50ebc79051(1440068))
        {
		
		    this.LoadData();
            this.LoadFields();
	    }
	    
	    /// <summary>
	    /// Passing isempty = true skips LoadData, so the object starts without querying rows, but
	    /// the fields are still declared.
	    /// </summary>
	    public Hr_Setup_Question_Recruitment(GARRERIA.Base.Systems.GARRERIAMain ftsmain, bool isempty)
            : base(ftsmain, A.c3d586b2f2a690f87fde30de9e7735f43.cf60debdbad1bdeea0b0f6f50ebc79051(1440068))
        {
            if (!isempty)
            {
                this.LoadData();
            }
            this.LoadFields();
        }
		 
		public override void LoadFields()
        {
            // Rebuilds the field list from scratch. Each field gets a DbType and a boolean flag
            // from looked-up integers, where non-zero means true.
            base.FieldCollection = new List<FieldInfo>();
            base.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(base.TableName, A.c3d586b2f2a690f87fde30de9e7735f43.cf60debdbad1bdeea0b0f6f50ebc79051(7285), (DbType)A.cba3cd11bf8cd8870019b6e5c99d3b7e4.c1b14c6782629827060c4a0c5ad02a1bc(98000), A.cba3cd11bf8cd8870019b6e5c99d3b7e4.c1b14c6782629827060c4a0c5ad02a1bc(98004) != 0));
            base.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(base.TableName, A.c3d586b2f2a690f87fde30de9e7735f43.cf60debdbad1bdeea0b0f6f50ebc79051(400542), (DbType)A.cba3cd11bf8cd8870019b6e5c99d3b7e4.c1b14c6782629827060c4a0c5ad02a1bc(98008), A.cba3cd11bf8cd8870019b6e5c99d3b7e4.c1b14c6782629827060c4a0c5ad02a1bc(98012) != 0));
            base.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(base.TableName, A.c3d586b2f2a690f87fde30de9e7735f43.cf60debdbad1bdeea0b0f6f50ebc79051(12238), (DbType)A.cba3cd11bf8cd8870019b6e5c99d3b7e4.c1b14c6782629827060c4a0c5ad02a1bc(98016), A.cba3cd11bf8cd8870019b6e5c99d3b7e4.c1b14c6782629827060c4a0c5ad02a1bc(98020) != 0));
            base.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(base.TableName, A.c3d586b2f2a690f87fde30de9e7735f43.cf60debdbad1bdeea0b0f6f50ebc79051(12406), (DbType)A.cba3cd11bf8cd8870019b6e5c99d3b7e4.c1b14c6782629827060c4a0c5ad02a1bc(98024), A.cba3cd11bf8cd8870019b6e5c99d3b7e4.c1b14c6782629827060c4a0c5ad02a1bc(98028) != 0));
            base.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(base.TableName, A.c3d586b2f2a690f87fde30de9e7735f43.cf60debdbad1bdeea0b0f6f50ebc79051(204285), (DbType)A.cba3cd11bf8cd8870019b6e5c99d3b7e4.c1b14c6782629827060c4a0c5ad02a1bc(98032), A.cba3cd11bf8cd8870019b6e5c99d3b7e4.c1b14c6782629827060c4a0c5ad02a1bc(98036) != 0));
            base.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(base.TableName, A.c3d586b2f2a690f87fde30de9e7735f43.cf60debdbad1bdeea0b0f6f50ebc79051(11982), (DbType)A.cba3cd11bf8cd8870019b6e5c99d3b7e4.c1b14c6782629827060c4a0c5ad02a1bc(98040), A.cba3cd11bf8cd8870019b6e5c99d3b7e4.c1b14c6782629827060c4a0c5ad02a1bc(98044) != 0));
            // Fields named in this list are excluded by the base class.
            base.ExcludedFieldList = A.c3d586b2f2a690f87fde30de9e7735f43.cf60debdbad1bdeea0b0f6f50ebc79051(1634238);
        }

        
        public override void LoadOtherDm()
        {           
            // Each lookup table loads only when IndexOf returns a position below the looked-up
            // bound, so tables already in the shared DataSet are reused.
            if (this.DataSet.Tables.IndexOf(A.c3d586b2f2a690f87fde30de9e7735f43.cf60debdbad1bdeea0b0f6f50ebc79051(13813)) < A.cba3cd11bf8cd8870019b6e5c99d3b7e4.c1b14c6782629827060c4a0c5ad02a1bc(98048))
            {
                DataTable tblHR_Organization = this.GARRERIAMain.TableManager.LoadLocalizedTable(this.DataSet, A.c3d586b2f2a690f87fde30de9e7735f43.cf60debdbad1bdeea0b0f6f50ebc79051(13813), A.c3d586b2f2a690f87fde30de9e7735f43.cf60debdbad1bdeea0b0f6f50ebc79051(1568744), A.c3d586b2f2a690f87fde30de9e7735f43.cf60debdbad1bdeea0b0f6f50ebc79051(273831));
            }
            if (this.DataSet.Tables.IndexOf(A.c3d586b2f2a690f87fde30de9e7735f43.cf60debdbad1bdeea0b0f6f50ebc79051(1205015)) < A.cba3cd11bf8cd8870019b6e5c99d3b7e4.c1b14c6782629827060c4a0c5ad02a1bc(98052))
            {
                DataTable tblHR_QUESTION_TYPE = this.GARRERIAMain.TableManager.LoadLocalizedTable(this.DataSet, A.c3d586b2f2a690f87fde30de9e7735f43.cf60debdbad1bdeea0b0f6f50ebc79051(1205015), A.c3d586b2f2a690f87fde30de9e7735f43.cf60debdbad1bdeea0b0f6f50ebc79051(1634388), A.c3d586b2f2a690f87fde30de9e7735f43.cf60debdbad1bdeea0b0f6f50ebc79051(31517));
            }
        }

		
        
        /// <summary>
        /// Runs a fixed query and rebinds DataTable to the DataSet table of the same name, then
        /// loads the lookup tables.
        /// </summary>
        public override void LoadEmptyData()
		{
			string query = A.c3d586b2f2a690f87fde30de9e7735f43.cf60debdbad1bdeea0b0f6f50ebc79051(1634471);
            
            
            System.Data.Common.DbCommand dbCommand = this.GARRERIAMain.DbMain.GetSqlStringCommand(query);
            // Clears the rows of the existing DataTable before the load; the table is then fetched
            // again from the DataSet by name.
            if (this.DataTable != null)
            {
                this.DataTable.Clear();
            }

            
            this.GARRERIAMain.DbMain.LoadDataSet(dbCommand, this.DataSet, this.TableName);
            this.DataTable = this.DataSet.Tables[this.TableName];
            this.LoadOtherDm();                                                            
		}
        
        
        public override void LoadData()
        {
            string query;
        
            query = A.c3d586b2f2a690f87fde30de9e7735f43.cf60debdbad1bdeea0b0f6f50ebc79051(1635329);
            
            // A non-empty Condittion is joined to the base query with a fixed fragment. An empty
            // or null one leaves the base query unchanged before the final fragment is added.
            if (!string.IsNullOrEmpty(this.Condittion))
            {
                query = A.c4a1f921514c1d803f1956fd34aa4f501.c324b81e19024e7536cd92dffc5038cd9(query, A.c3d586b2f2a690f87fde30de9e7735f43.cf60debdbad1bdeea0b0f6f50ebc79051(37289) , this.Condittion);
            }
            
            // The final fragment is always added, whether or not a condition was joined.
            query = A.c7ae5afb85991c330910345eeb68b8c92.c324b81e19024e7536cd92dffc5038cd9( query  , A.c3d586b2f2a690f87fde30de9e7735f43.cf60debdbad1bdeea0b0f6f50ebc79051(1636187));
            
            System.Data.Common.DbCommand dbCommand = this.GARRERIAMain.DbMain.GetSqlStringCommand(query);
            if (this.DataTable != null)
            {
                this.DataTable.Clear();
            }
            this.GARRERIAMain.DbMain.LoadDataSet(dbCommand, this.DataSet, this.TableName);            
            this.DataTable = this.DataSet.Tables[this.TableName];
        }
        
        

        /// <summary>
        /// The base class creates the row, then the creator and creation-time fields are filled.
        /// The time comes from GetDateTimeServer rather than the local clock, so all clients stamp
        /// rows from one source.
        /// </summary>
        public override DataRow AddNew()
        {
            DataRow dr = base.AddNew();

            string username = this.GARRERIAMain.UserInfo.UserID;
            DateTime createDate = GARRERIA.Base.Utilities.Functions.GetDateTimeServer(this.GARRERIAMain);
            string local_net = this.GARRERIAMain.UserInfo.Local_network;

            dr[A.c3d586b2f2a690f87fde30de9e7735f43.cf60debdbad1bdeea0b0f6f50ebc79051(11982)] = username;
            dr[A.c3d586b2f2a690f87fde30de9e7735f43.cf60debdbad1bdeea0b0f6f50ebc79051(12406)] = createDate;

            return dr;
        }
        
    }
}
