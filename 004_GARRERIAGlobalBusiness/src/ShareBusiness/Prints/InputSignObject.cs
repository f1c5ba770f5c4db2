/*
 * Holds a userName and a filesObj together as an input holder, with a shallow Copy method.
 */
using System.Data.SqlClient;
using GARRERIA.Global.Classes;

namespace GARRERIA.Global.Business.ShareBusiness.Prints
{
    public class InputSignObject
    {
		private string muserName;
		private filesObj mfiles;
		
		public string userName
        {
            get { return muserName; }
            set { muserName = value; }
        }
		 
		public filesObj files
        {
            get { return mfiles; }
            set { mfiles = value; }
        }
		
		/// <summary>
		/// The copy shares the original's filesObj instance, because MemberwiseClone copies only
		/// the reference.
		/// </summary>
		public InputSignObject Copy() {
			return (InputSignObject)this.MemberwiseClone();
		}
	}
}
