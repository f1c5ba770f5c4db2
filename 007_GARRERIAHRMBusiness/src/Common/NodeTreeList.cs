/*
 * Holds one node of a display tree: an id, a label, an image URL and optional background colours,
 * plus child nodes of the same type.
 */
using System.Collections.Generic;

namespace GARRERIA.HRMBusiness.Common
{
    public class NodeTreeList
    {
        public string id
        {
            get;
            set;
        }
        public string name
        {
            get;
            set;
        }
        public string imageURL
        {
            get;
            set;
        }
        public NodeOptions options
        {
            get;
            set;
        }
        /// <summary>
        /// This is recursive, since each child can hold its own children, and it stays null unless
        /// assigned.
        /// </summary>
        public List<NodeTreeList> children { get; set; }
    }
    public class NodeOptions {
        public string nodeBGColor
        {
            get;
            set;
        }
        public string nodeBGColorHover
        {
            get;
            set;
        }
    }
}
