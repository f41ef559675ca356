/*
 * Holds the store's shared lookup data and the data access it needs, inside the partial
 * GeneralStore class. Detail defines the status, category and other enums, reads their Display
 * names back through EnumDisplayHelper, and builds MySQL text for products, events and tickets
 * that DataAccess runs and returns as DataTables. Its nav methods fill a DropDownList with
 * Products.aspx query URLs, and CreateSku composes item codes. Cart writes cart rows in two steps:
 * a header row in generalstore_users_cart whose identity then keys a row in a per-category table.
 * String values go through EscapeSqlValue before being quoted, while integer values are
 * concatenated directly.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.Data;
using System.Linq;
using System.Reflection;
using System.Web;
using System.Web.UI.WebControls;
using GalmeNia;
using TelmeLio;
using static Lic_Specs_thread_safe;
using MySql.Data.MySqlClient;

namespace IxlaRex
{
	public partial class GeneralStore
	{
		/// <summary>
		/// Turns null into an empty string so callers that wrap the result in quotes still produce
		/// valid SQL. The result carries no quotes of its own, so each caller must place it inside
		/// single quotes.
		/// </summary>
		private static string EscapeSqlValue(string value)
		{
			return value == null ? "" : MySqlHelper.EscapeString(value);
		}

		#region Details
		public partial class Detail
		{
			/// <summary>
			/// Four statuses, kept in this listed order.
			/// </summary>
			public static readonly List<GeneralStoreStatus> SelectableItemStatus = new List<GeneralStoreStatus>
			{
				GeneralStoreStatus.Processing,
				GeneralStoreStatus.ReadyForPickup,
				GeneralStoreStatus.Fulfilled,
				GeneralStoreStatus.Cancelled
			};

			/// <summary>
			/// Six statuses. NonReturnableStatusDisplayNames below is built from this list.
			/// </summary>
			public static readonly List<GeneralStore.Detail.GeneralStoreStatus> NonReturnableStatuses =
				new List<GeneralStore.Detail.GeneralStoreStatus>
				{
					GeneralStore.Detail.GeneralStoreStatus.RefundedPending,
					GeneralStore.Detail.GeneralStoreStatus.Refunded,
					GeneralStore.Detail.GeneralStoreStatus.Returned,
					GeneralStore.Detail.GeneralStoreStatus.PaymentFailed,
					GeneralStore.Detail.GeneralStoreStatus.ReturnFailed,
					GeneralStore.Detail.GeneralStoreStatus.RefundFailed,
				};
			/// <summary>
			/// Built once when the type initializes, from the text GetStatus gives for each status.
			/// Matching ignores case, so "refunded" matches "Refunded". Static initializers run in
			/// textual order, so this field must stay below NonReturnableStatuses.
			/// </summary>
			public static readonly HashSet<string> NonReturnableStatusDisplayNames =
				new HashSet<string>(
					NonReturnableStatuses.Select(s => GeneralStore.Detail.GetStatus(s)),
					StringComparer.OrdinalIgnoreCase
				);

			#region Enums
			/// <summary>
			/// LoadFundraiserProductAddOns writes its own TypeDescription text in SQL for Type 1
			/// and 2, so changing these Display names does not change that column.
			/// </summary>
			public enum GeneralStoreAddOnSelectionType
			{
				[Display(Name = "Single choice")]
				SingleChoice = 1,
				[Display(Name = "Multiple choice")]
				MulitpleChoice = 2
			}

			/// <summary>
			/// These numbers go into Category= in nav URLs and drive the CreateSku switch.
			/// Renumbering them changes stored and linked meanings.
			/// </summary>
			public enum GeneralStoreCategories
			{
				Apparel = 1,
				Accessories = 2,
				Events = 3,
				CommunityEducation = 4,
				Fundraisers = 5
			}

			/// <summary>
			/// EnumDisplayHelper.GetDisplayName maps the stored 1 or 2 to these Display names.
			/// </summary>
			public enum GeneralStoreFundraiserType
			{
				[Display(Name = "Donation-based")]
				DonationBased = 1,
				[Display(Name = "Product-based")]
				ProductBased = 2
			}

			/// <summary>
			/// Values are matched against generalstore_gender.GenderID. Apparel navs use Mens,
			/// Womens and Kids (1, 2, 3), and community education navs use Youth and Adult (5, 6).
			/// </summary>
			public enum GeneralStoreGenders
			{
				Mens = 1,
				Womens = 2,
				Kids = 3,
				Unisex = 4,
				Youth = 5,
				Adult = 6
			}

			/// <summary>
			/// Its Display name is an empty string, not missing, so GetDisplayName returns "" for 0
			/// rather than "NoReasonSelected".
			/// </summary>
			public enum GeneralStoreReasonForReturn
			{
				[Display(Name = "")]
				NoReasonSelected = 0,
				[Display(Name = "Too small")]
				TooSmall = 1,
				[Display(Name = "Too large")]
				TooLarge = 2,
				[Display(Name = "Defective")]
				Defective = 3,
				[Display(Name = "Received the wrong item")]
				ReceivedWrongItem = 4,
				[Display(Name = "Other")]
				Other = 5
			}

			//if you add to this, look in all aspx and cs files for "if (RbCancelOrDecline.Checked)" to make sure its allowed that status according to how the UI works
			public enum GeneralStoreStatus
			{
				/// <summary>
				/// The integer values are what is stored; for example, GetUserTickets compares
				/// t2.Status with 8 for Refunded. Keep existing numbers unchanged. GetDisplayName
				/// of 17 returns "Refund rejected".
				/// </summary>
				[Display(Name = "In progress")]
				InProgress = 0,
				[Display(Name = "Processing")]
				Processing = 1,
				[Display(Name = "Ready for pickup")]
				ReadyForPickup = 2,
				[Display(Name = "Completed")]
				Completed = 3,
				[Display(Name = "Cancelled")]
				Cancelled = 4, // if you add this here, also add to the "ResetStatus_ProcessOrderDetails" code
				[Display(Name = "Cancellation pending")]
				CancelledPending = 5, // if you add this here, also add to the "ResetStatus_ProcessOrderDetails" code
				[Display(Name = "Return pending")]
				ReturnPending = 6,
				[Display(Name = "Refund pending")]
				RefundedPending = 7,
				[Display(Name = "Refunded")]
				Refunded = 8,
				[Display(Name = "Returned")]
				Returned = 9,
				[Display(Name = "Payment failed")]
				PaymentFailed = 10,
				[Display(Name = "Return failed")]
				ReturnFailed = 11,
				[Display(Name = "Refund Failed")]
				RefundFailed = 12,
				[Display(Name = "Fulfilled")]
				Fulfilled = 13,
				[Display(Name = "Waiting on customer")]
				WaitingOnCustomer = 14,
				[Display(Name = "Needs review")]
				NeedsReview = 15,
				[Display(Name = "Created")]
				Created = 16,
				[Display(Name = "Refund rejected")]
				ReturnRejected = 17
			}
			#endregion

			#region Helper classes
			/// <summary>
			/// Reads the Display attribute of an enum member so that raw values from DataRows can
			/// be shown as labels.
			/// </summary>
			public static class EnumDisplayHelper
			{
				/// <summary>
				/// Returns the display name of the enum member with the given int value, or the value itself when it is not a defined member.
				/// </summary>
				public static string GetDisplayName<TEnum>(object value) where TEnum : Enum
				{
					// Null and DBNull both give an empty string, so a DataRow cell can be passed
					// in without checking it first.
					if (value == null || value == DBNull.Value) return string.Empty;

					// The value must read as an integer. A non-numeric value is returned
					// unchanged, and so is a boxed enum member, whose ToString is its name:
					// passing GeneralStoreStatus.Cancelled gives "Cancelled" from here, while
					// passing 4 or "4" gives the Display name.
					if (!int.TryParse(value.ToString(), out int position))
						return value.ToString();

					// A number with no defined member comes back as its digits, so 99 gives "99".
					if (!Enum.IsDefined(typeof(TEnum), position))
						return position.ToString();

					TEnum enumValue = (TEnum)Enum.ToObject(typeof(TEnum), position);

					// Reflection looks up the field by member name so its attributes can be read.
					// If no field is found, the member name is returned.
					MemberInfo[] memberInfo = typeof(TEnum).GetMember(enumValue.ToString());
					if (memberInfo.Length == 0)
						return enumValue.ToString();

					// A member without a Display attribute falls back to its name, so
					// GeneralStoreCategories 1 gives "Apparel". GeneralStoreStatus 2 gives "Ready
					// for pickup".
					var displayAttribute = memberInfo[0].GetCustomAttribute<DisplayAttribute>();
					return displayAttribute?.Name ?? enumValue.ToString();
				}
			}

			/// <summary>
			/// A plain property bag with no logic. Every property is a string and starts as null.
			/// </summary>
			public class PickupLocationData
			{
				public string Building { get; set; }
				public string Room { get; set; }
				public string Hours { get; set; }
				public string AddressLine1 { get; set; }
				public string AddressLine2 { get; set; }
				public string CSZ { get; set; }
				public string Phone { get; set; }
			}
			#endregion

			//Fundraisers
			#region Load fundraisers
			public static DataTable LoadFundraiserProducts(int FundraiserID, bool showIsDisplayedOnly)
			{
				// FundraiserID is an int, so it is concatenated without quotes. IFNULL turns a
				// missing image into '', and Status is text computed in SQL from IsDisplayed.
				string sql = "SELECT ProductID , FundraiserID , ProductName , Price , Quantity , IFNULL(ProductImage,'') AS ProductImage , CustomMessage , AllowCustomMessage , MessageInstructions , CreationDate , IsDisplayed , (CASE WHEN IsDisplayed = 1 THEN 'Available' ELSE 'Hidden' END) AS Status , SortOrder , UpdateUsername , UpdateDate FROM generalstore_fundraiser_products WHERE FundraiserID = " + FundraiserID + " ";

				// The filter must be appended before ORDER BY, so the order of these appends
				// matters.
				if (showIsDisplayedOnly)
				{
					sql += "AND IsDisplayed = 1 ";
				}
				// IsDisplayed DESC lists displayed rows (1) before hidden ones (0), then sorts by
				// name.
				sql += " ORDER BY IsDisplayed DESC, ProductName;";

				DataTable dt;
				dt = DataAccess.RunSqlQuerywithDataTable(sql);

				return dt;
			}

			public static DataTable LoadFundraiserProductAddOns(int ProductID, bool showIsDisplayedOnly)
			{
				// Type values other than 1 or 2 get TypeDescription 'N/A'.
				string sql = "SELECT AddOnID , ProductID , Name , Price , Type , (CASE WHEN Type = 1 THEN 'Single-choice' WHEN Type = 2 THEN 'Multiple choice' ELSE 'N/A' END) AS TypeDescription , CreationDate , IsDisplayed , (CASE WHEN IsDisplayed = 1 THEN 'Available' ELSE 'Hidden' END) AS Status , SortOrder , UpdateUsername , UpdateDate FROM generalstore_fundraiser_product_add_ons WHERE ProductID = " + ProductID + " ";

				if (showIsDisplayedOnly)
				{
					sql += "AND IsDisplayed = 1 ";
				}
				// No leading space is needed because the previous fragment ends with one.
				sql += "ORDER BY IsDisplayed DESC, Name;";

				DataTable dt;
				dt = DataAccess.RunSqlQuerywithDataTable(sql);

				return dt;
			}
			#endregion

			//Events
			#region Load events
			public static DataTable LoadEvents(bool showIsDisplayedOnly,
				string SystemTimeZone = "", string DistrictTimeZoneValue = "",
				bool includeImages = true)
			{
				string from = "generalstore_event";
				string locationFrom = "generalstore_event_locations";
				string Subfrom = "generalstore_categories_sub";

 				// Columns are appended piece by piece; each fragment starts with a comma and ends
 				// with a space so the pieces join cleanly.
 				string EventsAndDates = "SELECT e.EventID , e.CategoryID , e.CategorySubID , e.TypeID , e.EventName , e.EventDescription ";
				// With includeImages false, EventImage is still returned as '', so callers can
				// read the column either way.
				EventsAndDates += includeImages ? ", IFNULL(e.EventImage,'') AS EventImage " : ", '' AS EventImage ";
				EventsAndDates += ", e.LocationID , e.RoomNumber , DATE_FORMAT(e.StartDate, '%b %e %Y') AS EventDate " + ", DATE_FORMAT(e.StartDateOld, '%b %e %Y') AS EventDateOld ";

				// Both time zones must be non-empty. Otherwise the StartDateTime, EndDateTime and
				// *Old columns are not selected at all, and reading them from the DataTable would
				// fail. CONVERT_TZ shifts from the system zone to the district zone, shown as
				// mm/dd/yyyy with a 24-hour time.
				if (SystemTimeZone != "" && DistrictTimeZoneValue != "")
				{
					EventsAndDates += ", DATE_FORMAT(CONVERT_TZ(e.StartDate, '" + EscapeSqlValue(SystemTimeZone) + "', '" + EscapeSqlValue(DistrictTimeZoneValue) + "'), '%m/%d/%Y %H:%i') AS StartDateTime , DATE_FORMAT(CONVERT_TZ(e.EndDate, '" + EscapeSqlValue(SystemTimeZone) + "', '" + EscapeSqlValue(DistrictTimeZoneValue) + "'), '%m/%d/%Y %H:%i') AS EndDateTime ";
					EventsAndDates += ", DATE_FORMAT(CONVERT_TZ(e.StartDateOld, '" + EscapeSqlValue(SystemTimeZone) + "', '" + EscapeSqlValue(DistrictTimeZoneValue) + "'), '%m/%d/%Y %H:%i') AS StartDateTimeOld , DATE_FORMAT(CONVERT_TZ(e.EndDateOld, '" + EscapeSqlValue(SystemTimeZone) + "', '" + EscapeSqlValue(DistrictTimeZoneValue) + "'), '%m/%d/%Y %H:%i') AS EndDateTimeOld ";
				}

				// Status: not displayed with no CancelReason is Hidden; displayed and starting now
				// or later is Live; displayed and already started is Closed; not displayed with a
				// CancelReason is Cancelled. The LEFT JOINs keep events that have no subcategory
				// or location, leaving CategorySubName and LocationTitle null. The subcategory
				// join matches on both CategorySubID and CategoryID.
				EventsAndDates += ", e.CreationDate , e.IsDisplayed , e.UpdateUsername , e.UpdateDate , e.Capacity , c.CategorySubName , l.Title AS LocationTitle , (CASE WHEN e.IsDisplayed = 0 AND e.CancelReason IS NULL THEN 'Hidden' WHEN e.IsDisplayed = 1 AND e.StartDate >= NOW() THEN 'Live' WHEN e.IsDisplayed = 1 AND e.StartDate < NOW() THEN 'Closed' WHEN e.IsDisplayed = 0 AND e.CancelReason IS NOT NULL THEN 'Cancelled' END) AS Status , RescheduleReason , CancelReason FROM " + from + " e LEFT JOIN " + Subfrom + " c ON e.CategorySubID = c.CategorySubID AND e.CategoryID = c.CategoryID LEFT JOIN " + locationFrom + " l ON e.LocationID = l.LocationID ";

				// WHERE is added only here because the base query has none.
				if (showIsDisplayedOnly)
				{
					EventsAndDates += "WHERE e.IsDisplayed = 1 ";
				}
				// Displayed events come first, and within each group the newest start date comes
				// first.
				EventsAndDates += "ORDER BY IsDisplayed DESC, e.StartDate DESC, e.EventName;";

				DataTable dt;
				dt = DataAccess.RunSqlQuerywithDataTable(EventsAndDates);

				return dt;
			}

			public static DataTable LoadEventTypes(bool ShowDisplayedOnly)
			{
				string from = "generalstore_event_types";

				// Status is text computed in SQL, 'Available' or 'Hidden'.
				string sql = "SELECT TypeID , TypeName , IsDisplayed , SortOrder , (CASE WHEN IsDisplayed = 1 THEN 'Available' ELSE 'Hidden' END) AS Status FROM " + from + " ";

				if (ShowDisplayedOnly)
				{
					sql += "WHERE IsDisplayed = 1 ";
				}
				sql += "ORDER BY TypeName;";

				DataTable dt;
				dt = DataAccess.RunSqlQuerywithDataTable(sql);

				return dt;

			}

			public static DataTable LoadEventTicketTiers(int eventID)
			{
				string from = "generalstore_event_ticket_tiers";
				// Tiers are sorted by Name, not SortOrder. eventID is an int and is concatenated
				// unquoted.
				return DataAccess.RunSqlQuerywithDataTable("SELECT TierID , EventID , Name , Price , SortOrder FROM " + from + " WHERE EventID = " + eventID + " ORDER BY Name;");
			}

			public static bool IsEventOver(string eventID)
			{
				// EndDate < CURDATE() compares against the start of today, so an event that ended
				// earlier today is not yet over. A null EndDate never compares true, so such
				// events never count as over.
				DataTable dtEvents = DataAccess.RunSqlQuerywithDataTable("SELECT EventID FROM generalstore_event WHERE EndDate < CURDATE() AND EventID = '" + EscapeSqlValue(eventID) + "' ; ");

				return dtEvents.Rows.Count > 0;
			}

			public static int EventTicketsRemaining(string eventID)
			{
				// Passes an empty userID to the two-argument overload.
				return EventTicketsRemaining(eventID, "");
			}
			public static int EventTicketsRemaining(string eventID, string userID)
			{
				int qtyRemaining = 0;

				string sql;
				// Capacity minus booked quantity, with COALESCE treating a missing capacity or no
				// orders as 0. For example, capacity 50 with orders of 3 and 5 gives 42.
				sql = "SELECT COALESCE(e.Capacity, 0)  - COALESCE(SUM(DISTINCT ode.Quantity), 0) ";
				sql += "AS QuantityRemaning FROM generalstore_event e LEFT JOIN generalstore_order_details_events ode ON e.EventID = ode.EventID ";
				sql += "WHERE e.EventID = '" + EscapeSqlValue(eventID) + "' ";
				sql += " ; ";
				DataTable dtEvents = DataAccess.RunSqlQuerywithDataTable(sql);
				// With an aggregate and no GROUP BY, the query returns one row even for an unknown
				// EventID, giving 0. The result can also be negative.
				if (dtEvents.Rows.Count > 0)
				{
					qtyRemaining = Convert.ToInt32(dtEvents.Rows[0]["QuantityRemaning"]);
				}

				return qtyRemaining;
			}

			public static bool IsEventSoldOut(string eventID)
			{
				// The comparison is <= 0, so a negative count or an unknown event counts as sold
				// out.
				return EventTicketsRemaining(eventID) <= 0;
			}
			#endregion
			public static DataTable GetUserTickets(string userID, string where, string innerWhere = "")
			{
				//innerWhere should be used for directories and require it to UserID is already sent in the function
				innerWhere = innerWhere.Replace(" WHERE ", " AND ");
				// The inner query counts tickets per event and tier for this holder. It skips
				// refunded tickets unless the event was cancelled. Because the join to ticket_data
				// is inner, only events the user holds tickets for appear. GROUP_CONCAT joins the
				// lines with <br/>, so 2 Adult and 1 Child tickets give "2 Adult<br/>1 Child". The
				// Cancelled suffix takes precedence over Rescheduled.
				return DataAccess.RunSqlQuerywithDataTable("SELECT e.EventID, " +
									" CASE WHEN e.CancelReason IS NOT NULL THEN CONCAT(e.EventName, ' - Cancelled') WHEN e.RescheduleReason IS NOT NULL THEN CONCAT(e.EventName, ' - Rescheduled') ELSE e.EventName END AS EventName," +
									" CONCAT('GetSpecificLogo.asmx/GetGeneralStoreEventImage?id=', e.EventID) AS EventPhoto," +
									" DATE_FORMAT(e.StartDate, '%b %e') AS EventDate," +
									" DATE_FORMAT(e.StartDate, '%a, %b %e') AS EventDateFormatted," +
									" DATE_FORMAT(e.StartDateOld, '%a, %b %e') AS EventDateFormattedOld," +
									" CASE WHEN e.EndDate IS NULL THEN LOWER(DATE_FORMAT(e.StartDate, '%l:%i %p')) ELSE CONCAT(LOWER(DATE_FORMAT(e.StartDate, '%l:%i %p')),' - ',LOWER(DATE_FORMAT(e.EndDate, '%l:%i %p'))) END AS EventTimeFormatted," +
									" CASE WHEN e.RescheduleReason IS NOT NULL THEN CASE WHEN e.EndDateOld IS NULL THEN LOWER(DATE_FORMAT(e.StartDateOld, '%l:%i %p')) ELSE CONCAT(LOWER(DATE_FORMAT(e.StartDateOld, '%l:%i %p')), ' - ', LOWER(DATE_FORMAT(e.EndDateOld, '%l:%i %p'))) END ELSE '' END AS EventTimeFormattedOld," +
									" e.CancelReason, e.RescheduleReason, l.Title AS LocationName, l.Address1, l.Address2, l.City, l.State, l.Zip, GROUP_CONCAT( CONCAT(ticket_data.TicketCount, ' ', ticket_data.TierName) SEPARATOR '<br/>' ) AS TicketSummary" +
									" FROM generalstore_event e LEFT JOIN generalstore_event_locations l ON l.LocationID = e.LocationID JOIN ( SELECT  t2.EventID, t2.TierID, COUNT(*) AS TicketCount, ett.Name AS TierName" +
									" FROM generalstore_event e2 INNER JOIN generalstore_order_details_events t2 ON e2.EventID = t2.EventID INNER JOIN generalstore_event_ticket_tiers ett ON ett.TierID = t2.TierID" +
									" WHERE t2.TicketHolderID = '" + EscapeSqlValue(userID) + "' AND (t2.Status != " + Convert.ToInt32(GeneralStoreStatus.Refunded) + " OR e2.CancelReason IS NOT NULL)" + innerWhere + "GROUP BY t2.EventID, t2.TierID ) ticket_data ON ticket_data.EventID = e.EventID " +
									where +
									"GROUP BY  e.EventID, e.EventName, e.StartDate, e.EndDate, l.Address1, l.Address2, l.City, l.State, l.Zip ORDER BY e.StartDate ASC, e.EventName ASC ; ");
			}

			#region Load stores variables
			public static string GetCommunityName()
			{
				// Returns "" when there is no school-year data or no specs entry.
				string communityName = "";
				MySqlConnection oConn = new MySqlConnection(DataAccess.ConnectionString());
				// Supplies the current year as both text and a number. The number gates the
				// lookup, and the text is passed to GetNuggetSpecs.
				Common_thread_safe.GetCurrentYearVars(out string sYear, out Int16 iYear, oConn);
				if (SqlGenericFunctions.DoesSchoolYearDataExist(iYear))
				{
					SchoolSpecsData[] iNameOSchools = new SchoolSpecsData[Lic_Specs.MAX_BUILDINGS_IN_DISTRICT];
					Int16 buildingCount;
					iNameOSchools = Lic_Specs.GetNuggetSpecs(sYear, out buildingCount);
					// Only the first entry's lic_Name is used.
					if (iNameOSchools.Length > 0)
					{
						communityName = iNameOSchools[0].lic_Name;
					}
				}
				return communityName;
			}
			#endregion

			#region Nav stuff
			public static void AddNavsToDDL(DropDownList the_ddl)
			{
				// Adds a placeholder with an empty value first, so AddStandardNavsToDDL sees it
				// and does not add a second one. Categories are added in this order, which is not
				// enum order.
				the_ddl.Items.Add(new ListItem("-", ""));
				AddApparelNavsToDDL(the_ddl);
				AddAccessoriesNavsToDDL(the_ddl);
				AddCommunityEducationNavsToDDL(the_ddl);
				AddEventNavsToDDL(the_ddl);
				AddFundraiserNavsToDDL(the_ddl);
			}

			public static void AddStandardNavsToDDL(DropDownList the_ddl, int categoryID, string categoryName)
			{
				// Adds the "-" placeholder only when no item already has an empty value, so there
				// is exactly one whether this is called alone or through AddNavsToDDL.
				if (the_ddl.Items.FindByValue("") == null)
				{
					the_ddl.Items.Add(new ListItem("-", ""));
				}

                the_ddl.Items.Add(new ListItem(categoryName, "Products.aspx?Category=" + categoryID));
				// The B, N and S tags share the ItemTag parameter with collection IDs. For Apparel
				// the value reads "Products.aspx?Category=1&ItemTag=B".
				the_ddl.Items.Add(new ListItem(categoryName + " - " + "Best sellers", "Products.aspx?Category=" + categoryID + "&ItemTag=B"));
				the_ddl.Items.Add(new ListItem(categoryName + " - " + "New arrivals", "Products.aspx?Category=" + categoryID + "&ItemTag=N"));
				the_ddl.Items.Add(new ListItem(categoryName + " - " + "Sale items", "Products.aspx?Category=" + categoryID + "&ItemTag=S"));
			}

			public static void AddApparelNavsToDDL(DropDownList the_ddl)
			{
				int categoryID = Convert.ToInt32(GeneralStoreCategories.Apparel);
				string categoryName = "Apparel";

				// Gender IDs 1, 2 and 3 are written into the IN list from the enum.
				DataTable dtGenders = DataAccess.RunSqlQuerywithDataTable("SELECT GenderID, GenderName FROM generalstore_gender WHERE GenderID IN " +
																			"( " + Convert.ToInt32(GeneralStoreGenders.Mens) + ", " +
																			Convert.ToInt32(GeneralStoreGenders.Womens) + ", " +
																			Convert.ToInt32(GeneralStoreGenders.Kids) + " ) ; ");

				DataTable dtCategorySub = LoadCategoriesSub(categoryID, false);
				AddStandardNavsToDDL(the_ddl, categoryID, categoryName);
				// Each gender gives one item plus one per subcategory, so 3 genders and 4
				// subcategories add 3 + 12 = 15 items after the four standard ones.
				for (int i = 0; i < dtGenders.Rows.Count; i++)
				{
					the_ddl.Items.Add(new ListItem(categoryName + " - " + dtGenders.Rows[i]["GenderName"].ToString(), "Products.aspx?Category=" + categoryID + "&Gender=" + dtGenders.Rows[i]["GenderID"].ToString()));

					for (int j = 0; j < dtCategorySub.Rows.Count; j++)
					{
						the_ddl.Items.Add(new ListItem(categoryName + " - " + dtGenders.Rows[i]["GenderName"].ToString() + " " + dtCategorySub.Rows[j]["CategorySubName"].ToString(), "Products.aspx?Category=" + categoryID + "&Gender=" + dtGenders.Rows[i]["GenderID"].ToString() + "&SubCategory=" + dtCategorySub.Rows[j]["CategorySubID"].ToString()));
					}
				}
				AddCollectionsToDDL(the_ddl, categoryID, categoryName);
			}

			public static void AddAccessoriesNavsToDDL(DropDownList the_ddl)
			{
				int categoryID = Convert.ToInt32(GeneralStoreCategories.Accessories);
				string categoryName = "Accessories";

				// Accessories have no gender level, only the standard items, subcategories and
				// collections.
				DataTable dtCategorySub = LoadCategoriesSub(categoryID, false);

				AddStandardNavsToDDL(the_ddl, categoryID, categoryName);
				for (int j = 0; j < dtCategorySub.Rows.Count; j++)
				{
					the_ddl.Items.Add(new ListItem(categoryName + " - " + dtCategorySub.Rows[j]["CategorySubName"].ToString(), "Products.aspx?Category=" + categoryID + "&SubCategory=" + dtCategorySub.Rows[j]["CategorySubID"].ToString()));
				}
				AddCollectionsToDDL(the_ddl, categoryID, categoryName);
			}


			public static void AddCommunityEducationNavsToDDL(DropDownList the_ddl)
			{
				int categoryID = Convert.ToInt32(GeneralStoreCategories.CommunityEducation);
				string categoryName = "Community Education";

				// Uses Youth and Adult (5, 6).
				DataTable dtGenders = DataAccess.RunSqlQuerywithDataTable("SELECT GenderID, GenderName FROM generalstore_gender WHERE GenderID IN (" + Convert.ToInt32(GeneralStoreGenders.Youth) + ", " + Convert.ToInt32(GeneralStoreGenders.Adult) + ");");

				DataTable dtCategorySub = LoadCategoriesSub(Convert.ToInt32(GeneralStoreCategories.CommunityEducation), false);
				// No standard items are added for this category, so when called alone the list
				// gets no "-" placeholder.
				for (int i = 0; i < dtGenders.Rows.Count; i++)
				{
					the_ddl.Items.Add(new ListItem(categoryName + " - " + dtGenders.Rows[i]["GenderName"].ToString(), "Products.aspx?Category=" + categoryID + "&Gender=" + dtGenders.Rows[i]["GenderID"].ToString()));

					for (int j = 0; j < dtCategorySub.Rows.Count; j++)
					{
						the_ddl.Items.Add(new ListItem(categoryName + " - " + dtGenders.Rows[i]["GenderName"].ToString() + " " + dtCategorySub.Rows[j]["CategorySubName"].ToString(), "Products.aspx?Category=" + categoryID + "&Gender=" + dtGenders.Rows[i]["GenderID"].ToString() + "&SubCategory=" + dtCategorySub.Rows[j]["CategorySubID"].ToString()));
					}
				}
				AddCollectionsToDDL(the_ddl, categoryID, categoryName);
			}

			public static void AddEventNavsToDDL(DropDownList the_ddl)
			{
				int categoryID = Convert.ToInt32(GeneralStoreCategories.Events);
				string categoryName = "Events";

				// Events get only subcategory and collection items, with no placeholder or
				// standard items.
				DataTable dtCategorySub = LoadCategoriesSub(categoryID, false);
				for (int j = 0; j < dtCategorySub.Rows.Count; j++)
				{
					the_ddl.Items.Add(new ListItem(categoryName + " - " + dtCategorySub.Rows[j]["CategorySubName"].ToString(), "Products.aspx?Category=" + categoryID + "&SubCategory=" + dtCategorySub.Rows[j]["CategorySubID"].ToString()));
				}
				AddCollectionsToDDL(the_ddl, categoryID, categoryName);
			}

			public static void AddFundraiserNavsToDDL(DropDownList the_ddl)
			{
				int categoryID = Convert.ToInt32(GeneralStoreCategories.Fundraisers);
				// The label is singular, so items read "Fundraiser - ...".
				string categoryName = "Fundraiser";

				DataTable dtCategorySub = LoadCategoriesSub(categoryID, false);
				for (int j = 0; j < dtCategorySub.Rows.Count; j++)
				{
					the_ddl.Items.Add(new ListItem(categoryName + " - " + dtCategorySub.Rows[j]["CategorySubName"].ToString(), "Products.aspx?Category=" + categoryID + "&SubCategory=" + dtCategorySub.Rows[j]["CategorySubID"].ToString()));
				}
				AddCollectionsToDDL(the_ddl, categoryID, categoryName);
			}

			public static void AddCollectionsToDDL(DropDownList the_ddl, int categoryID, string categoryName)
			{
				// Runs its own query on every call, so AddNavsToDDL loads collections once per
				// category. Each collection's ID goes into ItemTag.
				DataTable dtCollections = LoadItemCollections(true, -1);
				for (int j = 0; j < dtCollections.Rows.Count; j++)
				{
					the_ddl.Items.Add(new ListItem(categoryName + " - " + dtCollections.Rows[j]["CollectionName"].ToString(), "Products.aspx?Category=" + categoryID + "&ItemTag=" + dtCollections.Rows[j]["CollectionID"].ToString()));
				}
			}
			#endregion

			public static string CreateSku(string categoryID, string ItemID, string ItemUniqueId)
			{
				string categoryPartOfSku = "";
				// A null categoryID converts to 0 and falls to "APP". Non-numeric text throws
				// FormatException.
				switch (Convert.ToInt32(categoryID))
				{
					case (int)Detail.GeneralStoreCategories.CommunityEducation:
						categoryPartOfSku = "CED";
						break;
					case (int)Detail.GeneralStoreCategories.Fundraisers:
						categoryPartOfSku = "FUN";
						break;
					case (int)Detail.GeneralStoreCategories.Events:
						categoryPartOfSku = "EVT";
						break;
					case (int)Detail.GeneralStoreCategories.Accessories:
						categoryPartOfSku = "ACC";
						break;
					// Apparel and any unlisted ID both use "APP".
					default:
						categoryPartOfSku = "APP";
						break;
				}
				// for simplicity, the ItemID is injected in there, even if it's not needed for all categories (for now)
				return categoryPartOfSku + ItemID.PadLeft(4, '0') + ItemUniqueId.PadLeft(4, '0');
			}
		}
		#endregion

		#region Cart
		public partial class Cart
		
		{
			/// <summary>
			/// Each caller appends its VALUES list, setting one of ItemID, CommunityEducationID,
			/// FundraiserID or EventID and NULL for the rest.
			/// </summary>
			private const string SQL_CART_INSERT_INTO = "INSERT INTO generalstore_users_cart (UserID, ItemID, CommunityEducationID, FundraiserID, EventID, ImageUrl) ";
			/// <summary>
			/// Looks for an existing cart row with the same user, item, size and color. Because the
			/// WHERE clause tests ucaa columns, only headers that have an apparel or accessories
			/// row can match.
			/// </summary>
			public static void AddItemToCart(string userID, string itemID, string imageURL, string sizeID, string colorID)
			{
				int cartItemID = 0;
				int quantity = 0;
				bool shouldCreate = true;
				bool isSavedForLater = false;
				// if it already was added to your cart, get it and its quantity
				DataTable dtCart = DataAccess.RunSqlQuerywithDataTable("SELECT uc.CartItemID, ucaa.Quantity, uc.IsSavedForLater " +
																		"FROM generalstore_users_cart uc LEFT JOIN  generalstore_users_cart_apparel_accessories ucaa ON uc.CartItemID = ucaa.CartItemID " +
																		"WHERE uc.UserID = '" + EscapeSqlValue(userID) + "' AND uc.ItemID = '" + EscapeSqlValue(itemID) + "' AND ucaa.SizeID = '" + EscapeSqlValue(sizeID) + "' AND ucaa.ColorID = '" + EscapeSqlValue(colorID) + "' ; ");
				if (dtCart.Rows.Count > 0)
				{
					shouldCreate = false;
					cartItemID = Convert.ToInt32(dtCart.Rows[0]["CartItemID"]);
					isSavedForLater = Convert.ToBoolean(dtCart.Rows[0]["IsSavedForLater"]);
					quantity = Convert.ToInt32(dtCart.Rows[0]["Quantity"]) + quantity;
				}

				// A saved-for-later row is handed to MoveItemToCart, and the method returns
				// without touching quantity.
				if (isSavedForLater)
				{
					MoveItemToCart(userID, cartItemID.ToString());
					return;
				}
				if (shouldCreate)
				{
					// The header must be inserted first because its returned identity becomes the
					// CartItemID of the detail row, which starts at quantity 1.
					cartItemID = DataAccess.RunInsertTranReturnIdentity(SQL_CART_INSERT_INTO +
																		"VALUES ('" + EscapeSqlValue(userID) + "', '" + EscapeSqlValue(itemID) + "', NULL, NULL, NULL, '" + EscapeSqlValue(imageURL) + "' );");


					DataAccess.RunNonQueryTransaction("INSERT INTO generalstore_users_cart_apparel_accessories (CartItemID, ItemID, SizeID, ColorID, Quantity) " +
														"VALUES ('" + cartItemID + "', '" + EscapeSqlValue(itemID) + "', '" + EscapeSqlValue(sizeID) + "', '" + EscapeSqlValue(colorID) + "', 1); ");
				}
				else
				{
					// Uses the Apparel category ID even for accessories items.
					UpdateQuanity(cartItemID, Convert.ToInt32(GeneralStore.Detail.GeneralStoreCategories.Apparel), quantity);
				}
			}

			public static void AddCommunityEducationToCart(string userID, string communityEducationID, string imageURL, string sessionID, string famRefNum, string storeFamilyMemberID)
			{
				int cartItemID = -1;
				// The same lookup as AddItemToCart, but keyed by community education ID and
				// session.
				DataTable dtCart = DataAccess.RunSqlQuerywithDataTable("SELECT uc.CartItemID, uc.IsSavedForLater " +
																		"FROM generalstore_users_cart uc " +
																		"LEFT JOIN  generalstore_users_cart_community_education ucce ON uc.CartItemID = ucce.CartItemID " +
																		"WHERE uc.UserID = '" + EscapeSqlValue(userID) + "' AND uc.CommunityEducationID = '" + EscapeSqlValue(communityEducationID) + "' AND ucce.SessionID = '" + EscapeSqlValue(sessionID) + "' AND uc.UserID = '" + EscapeSqlValue(famRefNum) + "' ; ");
				if (dtCart.Rows.Count > 0)
				{
					// A saved-for-later match is deleted from both tables. cartItemID stays -1, so
					// a fresh header is inserted below.
					if (Convert.ToBoolean(dtCart.Rows[0]["IsSavedForLater"]))
					{
						int intTheCartItemID = Convert.ToInt32(dtCart.Rows[0]["CartItemID"]);
						DataAccess.RunNonQueryTransaction("DELETE FROM generalstore_users_cart WHERE CartItemID =" + intTheCartItemID + " AND CommunityEducationID = '" + EscapeSqlValue(communityEducationID) + "' ; " +
															"DELETE FROM generalstore_users_cart_community_education WHERE CartItemID =" + intTheCartItemID + " ; ");
					}
					else
					{
						// An active match keeps its header, and a further detail row is still
						// inserted below.
						cartItemID = Convert.ToInt32(dtCart.Rows[0]["CartItemID"]);
					}
				}
				// -1 marks that no header was reused.
				if (cartItemID == -1)
				{
					cartItemID = DataAccess.RunInsertTranReturnIdentity(SQL_CART_INSERT_INTO +
																		"VALUES('" + EscapeSqlValue(userID) + "', NULL, '" + EscapeSqlValue(communityEducationID) + "', NULL, NULL, '" + EscapeSqlValue(imageURL) + "' );");
				}
				DataAccess.RunNonQueryTransaction("INSERT INTO generalstore_users_cart_community_education (CartItemID, CommunityEducationID, SessionID, FamRefNum, StoreFamilyMemberID) " +
												 "Values ('" + cartItemID + "', '" + EscapeSqlValue(communityEducationID) + "', '" + EscapeSqlValue(sessionID) + "', '" + EscapeSqlValue(famRefNum) + "', '" + EscapeSqlValue(storeFamilyMemberID) + "');");
			}
		}

		#endregion
	}
}
