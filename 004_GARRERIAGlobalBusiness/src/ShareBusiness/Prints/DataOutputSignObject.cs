/*
 * Groups a Code, a Message, a list of dataObject entries, and the strings tenDonVi and mst into
 * one mutable result holder. All fields start as null, data included, so callers must check data
 * before enumerating it.
 */
using System.Collections.Generic;
using System.Data.SqlClient;
using GARRERIA.Global.Classes;

namespace GARRERIA.Global.Business.ShareBusiness.Prints
{
    public class DataOutputSignObject
    {
		private string mCode;
		private string mMessage;
	    private List<dataObject> mdata;
		private string mtenDonVi;
		private string mmst;
		
		public string Code
        {
            get { return mCode; }
            set { mCode = value; }
        }
		 
		public string Message
        {
            get { return mMessage; }
            set { mMessage = value; }
        }
		 
		public List<dataObject> data
        {
            get { return mdata; }
            set { mdata = value; }
        }
		 
		public string tenDonVi
        {
            get { return mtenDonVi; }
            set { mtenDonVi = value; }
        }
		 
		public string mst
        {
            get { return mmst; }
            set { mmst = value; }
        }
		
		/// <summary>
		/// The copy is shallow: both objects point to the same List, so adding to the copy's data
		/// also changes the original's data.
		/// </summary>
		public DataOutputSignObject Copy() {
			return (DataOutputSignObject)this.MemberwiseClone();
		}
	}
}
