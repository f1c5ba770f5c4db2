/*
 * Three table-bound business objects are defined here, one each for Dm_Gauges, Dm_Input_Tech and
 * Dm_Input_Type, and each passes its table name to the ObjectBase constructor. Each describes four
 * columns in order through LoadFields, asking GARRERIAMain.FieldManager for every column's
 * FieldInfo by table name, column name, DbType and a boolean flag. Each can also fill itself from
 * the data source through LoadData. Each has two constructors that differ in whether data is
 * loaded and in whether fields or data are set up first.
 */
#pragma warning disable CS1591, CS0591, CS0169, CS0108, CS0114, CS0472, CS0219, CS0162
namespace GARRERIA.HRMBusiness.Digital {
    using System.Windows.Forms;
    using GARRERIA.Base.Systems;
    using GARRERIA.Base.Classes;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Data;
    using System.Runtime.CompilerServices;
    using System.Reflection;
    using System.Data.SqlClient;
    using Microsoft.Practices.EnterpriseLibrary.Data;
    
    
    /// <summary>
    /// Dm_Gauges
    /// </summary>
    public class Dm_Gauges: GARRERIA.Base.Classes.ObjectBase
    {
        /// <summary>
        /// Builds the field list first and then loads data, so FieldCollection is already populated
        /// when LoadData runs.
        /// </summary>
        public Dm_Gauges(GARRERIA.Base.Systems.GARRERIAMain ftsmain) : 
                base(ftsmain, "Dm_Gauges")
        {
            this.LoadFields();
            this.LoadData();
        }
        
        /// <summary>
        /// Passing isEmpty as true gives an object with its fields defined but no data loaded.
        /// </summary>
        public Dm_Gauges(GARRERIA.Base.Systems.GARRERIAMain ftsmain, bool isEmpty) : 
                base(ftsmain, "Dm_Gauges")
        {
            // When isEmpty is false, LoadData runs before LoadFields, the reverse of the
            // single-argument constructor's order.
            if ((isEmpty != true))
            {
                this.LoadData();
            }
            this.LoadFields();
        }
        
        /// <summary>
        /// Define fields for Dm_Gauges
        /// </summary>
        public override void LoadFields()
        {
            // A new list replaces any earlier one, so calling LoadFields again rebuilds the four
            // entries rather than appending duplicates.
            this.FieldCollection = new System.Collections.Generic.List<GARRERIA.Base.Systems.FieldInfo>();
            // The DbType comes from casting the first call's integer result, and the boolean flag
            // is true whenever the second call returns anything other than zero; each column uses
            // its own pair of arguments.
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Code", ((System.Data.DbType)(A.cba3cd11bf8cd8870019b6e5c99d3b7e4.c1b14c6782629827060c4a0c5ad02a1bc(635984))), (A.cba3cd11bf8cd8870019b6e5c99d3b7e4.c1b14c6782629827060c4a0c5ad02a1bc(635988) != 0)));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Name", ((System.Data.DbType)(A.cba3cd11bf8cd8870019b6e5c99d3b7e4.c1b14c6782629827060c4a0c5ad02a1bc(635992))), (A.cba3cd11bf8cd8870019b6e5c99d3b7e4.c1b14c6782629827060c4a0c5ad02a1bc(635996) != 0)));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Ordind", ((System.Data.DbType)(A.cba3cd11bf8cd8870019b6e5c99d3b7e4.c1b14c6782629827060c4a0c5ad02a1bc(636000))), (A.cba3cd11bf8cd8870019b6e5c99d3b7e4.c1b14c6782629827060c4a0c5ad02a1bc(636004) != 0)));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Description", ((System.Data.DbType)(A.cba3cd11bf8cd8870019b6e5c99d3b7e4.c1b14c6782629827060c4a0c5ad02a1bc(636008))), (A.cba3cd11bf8cd8870019b6e5c99d3b7e4.c1b14c6782629827060c4a0c5ad02a1bc(636012) != 0)));
        }
    }

    
    /// <summary>
    /// Dm_Input_Tech
    /// </summary>
    public class Dm_Input_Tech: GARRERIA.Base.Classes.ObjectBase
    {
        /// <summary>
        /// Same order as the Dm_Gauges constructor: FieldCollection is filled before LoadData is
        /// called.
        /// </summary>
        public Dm_Input_Tech(GARRERIA.Base.Systems.GARRERIAMain ftsmain) : 
                base(ftsmain, "Dm_Input_Tech")
        {
            this.LoadFields();
            this.LoadData();
        }
        
        /// <summary>
        /// With isEmpty true only the field definitions are built; otherwise data loads first and
        /// the fields are defined afterwards.
        /// </summary>
        public Dm_Input_Tech(GARRERIA.Base.Systems.GARRERIAMain ftsmain, bool isEmpty) : 
                base(ftsmain, "Dm_Input_Tech")
        {
            if ((isEmpty != true))
            {
                this.LoadData();
            }
            this.LoadFields();
        }
        
        /// <summary>
        /// Define fields for Dm_Input_Tech
        /// </summary>
        public override void LoadFields()
        {
            // Starting from a fresh list keeps the collection at exactly four entries however
            // often this method runs.
            this.FieldCollection = new System.Collections.Generic.List<GARRERIA.Base.Systems.FieldInfo>();
            // The columns here are DeviceIP, DevicePort, Ordind and Description, and the list
            // keeps them in that order. Each column's type and flag come from the same
            // cast-and-compare pattern used in the other classes.
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "DeviceIP", ((System.Data.DbType)(A.cba3cd11bf8cd8870019b6e5c99d3b7e4.c1b14c6782629827060c4a0c5ad02a1bc(636016))), (A.cba3cd11bf8cd8870019b6e5c99d3b7e4.c1b14c6782629827060c4a0c5ad02a1bc(636020) != 0)));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "DevicePort", ((System.Data.DbType)(A.cba3cd11bf8cd8870019b6e5c99d3b7e4.c1b14c6782629827060c4a0c5ad02a1bc(636024))), (A.cba3cd11bf8cd8870019b6e5c99d3b7e4.c1b14c6782629827060c4a0c5ad02a1bc(636028) != 0)));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Ordind", ((System.Data.DbType)(A.cba3cd11bf8cd8870019b6e5c99d3b7e4.c1b14c6782629827060c4a0c5ad02a1bc(636032))), (A.cba3cd11bf8cd8870019b6e5c99d3b7e4.c1b14c6782629827060c4a0c5ad02a1bc(636036) != 0)));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Description", ((System.Data.DbType)(A.cba3cd11bf8cd8870019b6e5c99d3b7e4.c1b14c6782629827060c4a0c5ad02a1bc(636040))), (A.cba3cd11bf8cd8870019b6e5c99d3b7e4.c1b14c6782629827060c4a0c5ad02a1bc(636044) != 0)));
        }
    }

    
    /// <summary>
    /// Dm_Input_Type
    /// </summary>
    public class Dm_Input_Type: GARRERIA.Base.Classes.ObjectBase
    {
        /// <summary>
        /// Fields are defined before data is loaded, matching the other single-argument
        /// constructors.
        /// </summary>
        public Dm_Input_Type(GARRERIA.Base.Systems.GARRERIAMain ftsmain) : 
                base(ftsmain, "Dm_Input_Type")
        {
            this.LoadFields();
            this.LoadData();
        }
        
        /// <summary>
        /// isEmpty true skips LoadData entirely, leaving only the four field definitions.
        /// </summary>
        public Dm_Input_Type(GARRERIA.Base.Systems.GARRERIAMain ftsmain, bool isEmpty) : 
                base(ftsmain, "Dm_Input_Type")
        {
            if ((isEmpty != true))
            {
                this.LoadData();
            }
            this.LoadFields();
        }
        
        /// <summary>
        /// Define fields for Dm_Input_Type
        /// </summary>
        public override void LoadFields()
        {
            // Replacing the list rather than clearing it means any reference to the earlier
            // collection keeps its old entries.
            this.FieldCollection = new System.Collections.Generic.List<GARRERIA.Base.Systems.FieldInfo>();
            // Columns Code, Name, Ordind and Description are added in that order. Each type is a
            // cast integer result, and each flag is that result compared with zero.
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Code", ((System.Data.DbType)(A.cba3cd11bf8cd8870019b6e5c99d3b7e4.c1b14c6782629827060c4a0c5ad02a1bc(636048))), (A.cba3cd11bf8cd8870019b6e5c99d3b7e4.c1b14c6782629827060c4a0c5ad02a1bc(636052) != 0)));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Name", ((System.Data.DbType)(A.cba3cd11bf8cd8870019b6e5c99d3b7e4.c1b14c6782629827060c4a0c5ad02a1bc(636056))), (A.cba3cd11bf8cd8870019b6e5c99d3b7e4.c1b14c6782629827060c4a0c5ad02a1bc(636060) != 0)));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Ordind", ((System.Data.DbType)(A.cba3cd11bf8cd8870019b6e5c99d3b7e4.c1b14c6782629827060c4a0c5ad02a1bc(636064))), (A.cba3cd11bf8cd8870019b6e5c99d3b7e4.c1b14c6782629827060c4a0c5ad02a1bc(636068) != 0)));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Description", ((System.Data.DbType)(A.cba3cd11bf8cd8870019b6e5c99d3b7e4.c1b14c6782629827060c4a0c5ad02a1bc(636072))), (A.cba3cd11bf8cd8870019b6e5c99d3b7e4.c1b14c6782629827060c4a0c5ad02a1bc(636076) != 0)));
        }
    }
}
