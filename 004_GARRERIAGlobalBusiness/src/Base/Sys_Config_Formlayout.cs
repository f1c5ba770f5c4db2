namespace GARRERIA.Global.Business.Base {
    #region Using Directives
    using System;
    using GARRERIA.Global;
    #endregion

    /// <summary>
    /// Sys_Config_Formlayout
    /// Class that holds a record of the SYS_CONFIG_FORMLAYOUT table.
    /// </summary>
    [Serializable]
    public class Sys_Config_Formlayout : GARRERIA.Global.Interface.IHead {
        #region "Variabels"	
        /// <summary>
        /// Serializable copies these fields as they are.
        /// </summary>
        private string mForm_Name;
        private string mConfig;
        #endregion
        #region "Property"
        /// <summary>
        /// This data member Form_Name. 
        /// Data type for this property is STRING
        /// </summary>
        public string Form_Name {
            get { return mForm_Name; }
            set { mForm_Name = value; }
        }

        /// <summary>
        /// This data member Config. 
        /// Data type for this property is STRING
        /// </summary>
        public string Config {
            get { return mConfig; }
            // Changing Config does not change DataState; the caller must mark the record as
            // changed itself, or the change is not flagged.
            set { mConfig = value; }
        }
        #endregion
        #region "Data State"
        /// <summary>
        /// This variable is used to evalueate the status of the data being 
        /// handled by the DAL object. 
        /// </summary>
        private GARRERIA.Global.Classes.DataState mDataState = GARRERIA.Global.Classes.DataState.NONE;

        /// <summary>
        /// This property gets and sets the data availability status.
        /// </summary>
        public GARRERIA.Global.Classes.DataState DataState {
            get { return mDataState; }
            set { mDataState = value; }
        }
        #endregion
        #region "Id, Data- Value"
        /// <summary>
        /// To hold the Id Value field.
        /// </summary>
        private object mIdValue = string.Empty;

        /// <summary>
        /// This property gets and sets the Id value field.
        /// </summary>
        public object IdValue {
            get { return mIdValue; }
            // The setter stores any object as given, with no type check, so callers that read
            // IdValue must cast it to the key type they expect.
            set { mIdValue = value; }
        }
        #endregion
        #region "Constructors"
        /// <summary>
        /// Form_Name and Config start as null here, while DataState starts as NONE and IdValue as
        /// an empty string rather than null.
        /// </summary>
        public Sys_Config_Formlayout() {
        }
        #endregion

    }
}
