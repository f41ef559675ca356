namespace IxlaRex
{
    /// <summary>
    /// Names of the general store tables (no school-year prefix). The name of a member is the
    /// table name, so "FROM " + BaseTable.generalstore_colors reads "FROM generalstore_colors".
    /// </summary>
    public enum BaseTable
    {
        StuContactRef,
        generalstore_aboutus,
        generalstore_accessories_display,
        generalstore_apparel_display,
        generalstore_categories,
        generalstore_categories_sub,
        generalstore_colors,
        generalstore_colors_parent,
        generalstore_community_education,
        generalstore_community_education_display,
        generalstore_community_education_instructors,
        generalstore_community_education_locations,
        generalstore_event,
        generalstore_event_locations,
        generalstore_events_display,
        generalstore_fundraiser,
        generalstore_fundraiser_causes,
        generalstore_fundraiser_locations,
        generalstore_fundraiser_organizers,
        generalstore_fundraiser_products,
        generalstore_fundraising_display,
        generalstore_gender,
        generalstore_inventory_items,
        generalstore_item_brands,
        generalstore_item_collection_items,
        generalstore_item_collections,
        generalstore_item_pricing,
        generalstore_order_details,
        generalstore_sizes
    }
}
