using System;

namespace IxlaRex
{
    /// <summary>
    /// What every general store item (apparel, event, fundraiser, community education class)
    /// has: its id, name, category, subcategory and gender.
    /// </summary>
    [Serializable]
    public class GeneralStoreItem
    {
        public string ItemID { get; set; }
        public string Name { get; set; }
        public string CategoryID { get; set; }
        public string CategoryName { get; set; }
        public string SubcategoryID { get; set; }
        public string SubcategoryName { get; set; }
        public string GenderID { get; set; }

        public GeneralStoreItem()
        {
        }

        public GeneralStoreItem(string id, string name, string categoryID, string genderID = null, string subcategoryID = null)
        {
            ItemID = id;
            Name = name;
            CategoryID = categoryID;
            GenderID = genderID;
            SubcategoryID = subcategoryID;
        }
    }
}
