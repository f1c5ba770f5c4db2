/*
 * Holds two read-only records, a transaction class and a transaction entry, whose values are fixed
 * at construction. Each record's ToString returns its display name, so a WinForms list or combo
 * box that holds these objects directly shows that name.
 */
using System.Windows.Forms;
namespace GARRERIA.Base.Forms
{
    /// <summary>
    /// Pairs a class code with its display name and exposes both through getter-only properties.
    /// </summary>
    public class ItemTranClass
    {
        private string tranClass = string.Empty;
        private string tranClassName = string.Empty;
        /// <summary>
        /// Stores both arguments as given, with no checks, so a null argument makes the matching
        /// property return null.
        /// </summary>
        public ItemTranClass(string tranclass, string tranclassname)
        {
            this.tranClass = tranclass;
            this.tranClassName = tranclassname;
        }
        public string TranClass
        {
            get
            {
                return this.tranClass;
            }
        }
        public string TranClassName
        {
            get
            {
                return this.tranClassName;
            }
        }
        /// <summary>
        /// Returns the name rather than the code, so a list control that holds this object shows
        /// the name.
        /// </summary>
        public override string ToString()
        {
            return this.tranClassName;
        }
    }
    /// <summary>
    /// Describes one transaction entry with its id, name, class, output form, subclass, module and
    /// list order.
    /// </summary>
    public class ItemTranId
    {
        private string tranId = string.Empty;
        private string tranName = string.Empty;
        private string tranClass = string.Empty;
        private string outputForm = string.Empty;
        private string tranSubClass = string.Empty;
        private string moduleId = string.Empty;
        private int listOrder = global::CastHelpers.EmbeddedDataReader.ReadInt32(112732);
        /// <summary>
        /// Copies every argument straight into its field, with no checks and no changes, so null
        /// strings and any int value pass through to the properties.
        /// </summary>
        public ItemTranId(string tranid, string tranname, string tranclass, string outputform, string transubclass, string moduleid, int listorder)
        {
            this.tranId = tranid;
            this.tranName = tranname;
            this.tranClass = tranclass;
            this.outputForm = outputform;
            this.tranSubClass = transubclass;
            this.moduleId = moduleid;
            this.listOrder = listorder;
        }
        public string TranId
        {
            get
            {
                return this.tranId;
            }
        }
        public string TranName
        {
            get
            {
                return this.tranName;
            }
        }
        public string TranClass
        {
            get
            {
                return this.tranClass;
            }
        }
        public string OutputForm
        {
            get
            {
                return this.outputForm;
            }
        }
        public string TranSubClass
        {
            get
            {
                return this.tranSubClass;
            }
        }
        public string ModuleID
        {
            get
            {
                return this.moduleId;
            }
        }
        /// <summary>
        /// Returns the listorder value passed to the constructor; nothing in this class sorts by it
        /// or checks its range.
        /// </summary>
        public int ListOrder
        {
            get
            {
                return this.listOrder;
            }
        }
        /// <summary>
        /// Returns only the name, so two entries with the same name but different ids look the same
        /// in a list.
        /// </summary>
        public override string ToString()
        {
            return this.tranName;
        }
    }
}
