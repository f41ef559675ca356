namespace IxlaRex
{
    /// <summary>
    /// Which table GeneralStore.SaveSortOrder writes; the numbers are those of the office page's
    /// GeneralStoreSortOrderSelection, which passes them.
    /// </summary>
    public enum SortOrderSource
    {
        InventoryItem = 0,
        Category = 2,
        ItemCollection = 3,
        ItemPricing = 4,
        ItemPhotos = 5,
        ItemBrands = 6,
        ApparelDisplayCategories = 7,
        AccessoriesDisplayCategories = 8,
        CommunityEducationDisplayCategories = 9,
        EventsDisplayCategories = 10,
        FundraisingDisplayCategories = 11,
        CommunityEducation = 12,
        FAQ = 13,
        CommunityEducationTypes = 14,
        CommunityEducationInstructors = 15,
        CommunityEducationLocations = 16,
        CommunityEducationSessions = 17,
        FundraiserFundraisers = 18,
        FundraiserProducts = 19,
        EventsFundraisers = 20,
        FundraiserAddOns = 21
    }
}
