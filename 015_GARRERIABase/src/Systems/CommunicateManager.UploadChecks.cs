using System;

namespace GARRERIA.Base.Systems
{
    /// <summary>
    /// The three upload checks Communicate (003) makes on a table before it archives a received
    /// row. They read the slots the transfer service's own CommunicateManager (016) reads for the
    /// same three checks in the same order (IsDelete, IsEdit, IsNew): 2, 1 and 0. Like the other
    /// accessors, they return true for a code not present in the table.
    /// </summary>
    public partial class CommunicateManager
    {
        internal bool IsUpTEMP(String sModName)
        {
            object[] objValue = (object[])hCaches[sModName.ToUpper()];
            if (objValue != null)
            {
                return Convert.ToBoolean(objValue[2]);
            }
            return true;
        }

        internal bool IsUpSYSOPR(String sModName)
        {
            object[] objValue = (object[])hCaches[sModName.ToUpper()];
            if (objValue != null)
            {
                return Convert.ToBoolean(objValue[1]);
            }
            return true;
        }

        internal bool IsUpFiles(String sModName)
        {
            object[] objValue = (object[])hCaches[sModName.ToUpper()];
            if (objValue != null)
            {
                return Convert.ToBoolean(objValue[0]);
            }
            return true;
        }
    }
}
