/*
 * Holds four relationship status codes and turns them into combobox items.
 */
using System.Collections.Generic;

using GARRERIA.Base.Classes;

namespace GARRERIA.ShareBusiness.HR
{
    public static partial class RelationshipStatus
    {
        /// <summary>
        /// These are mutable public statics, so the list below reads their current values.
        /// </summary>
        public static string Active = "Active" ;
        public static string InActive = "InActive";
        public static string Inactive_Risk = "Inactive_Risk";
        public static string Prospective = "Prospective";


        /// <summary>
        /// Builds a new list on every call, in declaration order, passing the same string as both
        /// constructor arguments.
        /// </summary>
        public static List<ItemCombobox> GetRelationshipStatusList()
        {
            List<ItemCombobox> lRelationships = new List<ItemCombobox>();
            lRelationships.Add(new ItemCombobox(Active, Active));
            lRelationships.Add(new ItemCombobox(InActive, InActive));
            lRelationships.Add(new ItemCombobox(Inactive_Risk, Inactive_Risk));
            lRelationships.Add(new ItemCombobox(Prospective, Prospective));
            return lRelationships;
        }
    }
}
