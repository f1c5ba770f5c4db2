/*
 * Combines a Code, a Message, a list of dataObj items, and the strings tenDonVi and mst as one
 * mutable result. Every field is null until assigned, including the list.
 */
using System.Collections.Generic;
using System.Data.SqlClient;
using GARRERIA.Global.Classes;

namespace GARRERIA.Global.Business.ShareBusiness.Prints
{
    public class OutputSignObject
    {
		private string mCode;
		private string mMessage;
	    private List<dataObj> mdata;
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
		 
		public List<dataObj> data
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
		/// Only the list reference is copied, so the original and the copy share one List of
		/// dataObj.
		/// </summary>
		public OutputSignObject Copy() {
			return (OutputSignObject)this.MemberwiseClone();
		}
	}
}
