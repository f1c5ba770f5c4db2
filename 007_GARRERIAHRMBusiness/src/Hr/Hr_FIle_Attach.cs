/*
 * Declares file attachment records with a GUID key, a description and a document file name. Every
 * constructor builds these three fields through LoadFields. The constructor without a DataSet, and
 * the one given isempty false, also call the inherited LoadData. The DataSet-based constructors
 * load nothing and work on data the caller supplies.
 */
using System; 
using System.Collections.Generic; 
using System.Data; 
using System.Data.Common; 
using System.Windows.Forms; 
using GARRERIA.Base.Classes; 
using GARRERIA.Base.Systems; 
using GARRERIA.ShareBusiness;

namespace GARRERIA.HRMBusiness.HR 
{ 
    public class Hr_FIle_Attach : ObjectBase
    {
		public Hr_FIle_Attach(GARRERIAMain ftsmain)
            : base(ftsmain, "Hr_FIle_Attach")
        {
            LoadData();
            LoadFields();
        }
         
        public Hr_FIle_Attach(GARRERIAMain ftsmain, bool isempty)
            : base(ftsmain, "Hr_FIle_Attach")
        {
        	if (!isempty)
            {
                LoadData();
            }
            LoadFields();
        }
      
        public Hr_FIle_Attach(GARRERIAMain ftsmain, DataSet ds)
            : base(ftsmain, ds, "Hr_FIle_Attach")
        {
            LoadFields();
        }

        /// <summary>
        /// The caller's table name goes to the base constructor together with the fixed name
        /// Hr_FIle_Attach.
        /// </summary>
        public Hr_FIle_Attach(GARRERIAMain ftsmain, DataSet ds, String tablename)
            : base(ftsmain, ds, tablename, "Hr_FIle_Attach")
        {
            
            LoadFields();
        }
       

        public override void LoadFields()
        {
            FieldCollection = new List<FieldInfo>();

			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Hr_FIle_Attach_PrKey", DbType.Guid, true));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Description", DbType.String, true));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Doc_FileName", DbType.String, true));
			   
        }
 
       

      
    }

}
