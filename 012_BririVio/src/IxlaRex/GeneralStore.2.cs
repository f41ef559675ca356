/*
 * Declares types nested in the partial GeneralStore class. SortOrderList holds only public integer
 * ID fields plus a SortOrder value. GeneralStoreSortOrderSelection is an enum whose members name
 * kinds of store entity, and MessageTypes is an enum with two message kinds.
 */
using System;
using System.Net.Http;
using System.Web;

namespace IxlaRex
{
    public partial class GeneralStore
    {
        /// <summary>
        /// All members are plain int fields, so any ID that is never assigned reads as 0. An absent
        /// ID cannot be told apart from a real ID of 0.
        /// </summary>
        public class SortOrderList
        {
            public int InventoryItemID;
            public int categoryID;
            public int SortOrder;
            public int AttributeID;
            public int GenderID;
            public int CategorySubID;
            public int CollectionID;
            public int PricingID;
            public int PhotoID;
            public int BrandID;
            public int CommunityEducationDisplayCategoryID;
            public int EventsDisplayCategoryID;
            public int FundraisingDisplayCategoryID;
            public int CommunityEducationID;
            public int ApparelDisplayCategoryID;
            public int AccessoriesDisplayCategoryID;
            public int QuestionID;
            public int TypeID;
            public int InstructorID;
            public int LocationID;
            public int SessionID;
            public int FundraiserID;
            public int ProductID;
            public int EventID;
            public int AddOnID;
        }
        /// <summary>
        /// The members have no explicit values, so they take 0 to 21 in declaration order.
        /// Inserting a member anywhere but the end shifts the number of every member after it,
        /// which matters wherever these values are stored or compared as integers.
        /// </summary>
        public enum GeneralStoreSortOrderSelection
        {
            InventoryItem,
            Attribute,
            Category,
            Collections,
            Pricing,
            Photos,
            Brands,
            ApparelDisplay,
            AccessoriesDisplay,
            CommunityEducationDisplay,
            EventDisplay,
            FundraiserDisplay,
            CommunityEducation,
            FAQ,
            CommunityEducationTypes,
            CommunityEducationInstructors,
            CommunityEducationLocations,
            CommunityEducationSessions,
            Fundraiser,
            Products,
            Events,
            AddOns
        }
        /// <summary>
        /// QuantityChanged is 0 and OutofStock is 1, from declaration order.
        /// </summary>
        public enum MessageTypes
        {
            QuantityChanged,
            OutofStock
        }
    }
}
