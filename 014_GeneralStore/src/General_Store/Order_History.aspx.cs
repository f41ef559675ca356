/*
 * Lists the signed-in user's store orders, shows one order in detail, handles apparel returns or
 * cancellations and community education cancellations with refunds, and builds a downloadable PDF
 * receipt. On the first request, Page_Load checks the login, fills the date menu and calls
 * LoadOrderHistory, which builds the SQL filter from GetDateRangeFilter and the paging clause from
 * GetLimitAndOffset. The paging and filter events store the page number in session and then call
 * LoadOrderHistory again. Several session values link separate postbacks: the selected order, the
 * order whose popup is open, the cancel-or-return mode set while details are bound, and the
 * community education items chosen in step two of that popup. The receipt is drawn in two passes:
 * positioned content goes to a temporary PDF, which is then copied page by page with "Page i of n"
 * footers.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Net;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;
using iTextSharp.text;
using iTextSharp.text.pdf;
using GalmeNia;
using TelmeLio;
using IxlaRex;
using IxlaRex.GeneralStore;
using static IxlaRex.GeneralStore.Email;
using static IxlaRex.GeneralStore.Detail;
using ZENRETIX.Material_UI_Controls;
using MySql.Data.MySqlClient;
using OnlinePayments;

namespace General_Store
{
	/// <summary>
	/// The page for order history.
	/// </summary>
    public partial class Order_History : System.Web.UI.Page
    {
        /// <summary>
        /// Page size of the order list. It is the SQL LIMIT, the multiplier for the OFFSET and the
        /// divisor for the page count, so changing it changes all three together.
        /// </summary>
        private const int RESULTS_LIMIT = 20;
        /// <summary>
        /// Item status codes, stored as strings, that make an item ineligible for return or
        /// cancellation. Comparisons are ordinal and ignore case against each item's ItemStatus
        /// text. The detail binding, the community education popup and the apparel return popup all
        /// filter with this same list.
        /// </summary>
        public string[] excludedStatuses = new[]
    {
            Convert.ToString((int)GeneralStoreStatus.cancelled),
            Convert.ToString((int)GeneralStoreStatus.payFailed),
            Convert.ToString((int)GeneralStoreStatus.cancelPending),
            Convert.ToString((int)GeneralStoreStatus.returnPending),
            Convert.ToString((int)GeneralStoreStatus.refundedPending),
            Convert.ToString((int)GeneralStoreStatus.refundedApproved),
            Convert.ToString((int)GeneralStoreStatus.refundedDenied),
            Convert.ToString((int)GeneralStoreStatus.cancelApproved),
            Convert.ToString((int)GeneralStoreStatus.cancelDenied),
            Convert.ToString((int)GeneralStoreStatus.returnDenied)
        };
		#region UI Variables
		/// <summary>
		/// Display texts for the date menu. The range label shows them lower-cased, except the two
		/// year entries, which are numbers.
		/// </summary>
		private String thirtyDays = "Past 30 days";
		private String threeMonths = "Past 3 months";
		private String sixMonths = "Past 6 months";
		/// <summary>
		/// Set when the page object is created, so the year labels come from the server's local
		/// date on each request, while GetDateRangeFilter uses UTC.
		/// </summary>
		private String currentYear = DateTime.Today.Year.ToString();
		private String previousYear = (DateTime.Today.Year - 1).ToString();
		private String allTime = "All time";
        #endregion UI Variables
        /// <summary>
        /// Not stored in session or view state. It is set only in Page_Load's first-load branch, so
        /// on postbacks it keeps its default value of false.
        /// </summary>
        bool useTaxes { get; set; }
        #region Session Variables

        /// <summary>
        /// Backed by session. The getter returns an empty string when the key is unset, which is
        /// why callers test it with IsNullOrEmpty rather than against null.
        /// </summary>
        public string logged_in_UserID
        {
			get
			{
				if (Session["GeneralStoreUserID"] != null)
					return Session["GeneralStoreUserID"].ToString();
				return String.Empty;
			}
			set { Session["GeneralStoreUserID"] = value; }
		}

		/// <summary>
		/// The order whose return or cancellation popup is open. The two popup-opening handlers set
		/// it, and the row binders copy it into hidden fields that are posted back with the popup.
		/// </summary>
		public string OrderID
		{
			get
			{
				if (Session["GeneralStoreOrderID"] != null)
					return Session["GeneralStoreOrderID"].ToString();
				return String.Empty;
			}
			set { Session["GeneralStoreOrderID"] = value; }
		}

		/// <summary>
		/// Filled from the loaded order in ViewOrderDetails and later used for the {{FirstName}}
		/// placeholder in the cancellation and return emails.
		/// </summary>
		public string UserFirstName
		{
			get
			{
				if (Session["GeneralStoreUserFirstName"] != null)
					return Session["GeneralStoreUserFirstName"].ToString();
				return "";
			}
			set { Session["GeneralStoreUserFirstName"] = value; }
		}

		public string UserLastName
		{
			get
			{
				if (Session["GeneralStoreUserLastName"] != null)
					return Session["GeneralStoreUserLastName"].ToString();
				return "";
			}
			set { Session["GeneralStoreUserLastName"] = value; }
		}

		/// <summary>
		/// Filled in ViewOrderDetails from the order. Every Email.SendEmail call in this page
		/// receives it as the third argument.
		/// </summary>
		public string UserEmail
		{
			get
			{
				if (Session["GeneralStoreUserEmail"] != null)
					return Session["GeneralStoreUserEmail"].ToString();
				return "";
			}
			set { Session["GeneralStoreUserEmail"] = value; }
		}
        /// <summary>
        /// Returns false when unset. The order detail binding writes it, and it then decides
        /// whether the apparel popup works in cancel mode (approved or denied items) or return mode
        /// (all other eligible items).
        /// </summary>
        public bool isCancelApparel
        {
            get
            {
				if (Session["isCancelApparel"] == null)
					return false;
				return (bool)Session["isCancelApparel"];
			}
            set { Session["isCancelApparel"] = value; }
        }
        /// <summary>
        /// Set when a user opens an order, so the community education popup's close button can
        /// reload the same order afterwards.
        /// </summary>
        public string SelectedOrderID
        {
            get
            {
                if (Session["GeneralStoreSelectedOrderID"] != null)
                    return Session["GeneralStoreSelectedOrderID"].ToString();
                return "";
            }
            set { Session["GeneralStoreSelectedOrderID"] = value; }
        }
        /// <summary>
        /// Empty string when unset. GetLimitAndOffset prefers this value over the hidden page
        /// field, which keeps the page number across partial postbacks.
        /// </summary>
        public string PageNumber
        {
            get
            {
				if (Session["OrderHistoryPagePageNumber"] == null)
                    return "";
                return Session["OrderHistoryPagePageNumber"].ToString();
            }
            set { Session["OrderHistoryPagePageNumber"] = value; }
        }
        /// <summary>
        /// Plain cast from session, so it is null until btn_com_ed_main_next_Click stores a model.
        /// btn_community_ed_Cancel_Click reads its OrderNumber and Items, so step two must run
        /// before the final cancel in the same session.
        /// </summary>
        public Email.CancelCommunityEdEmailModel communityEdCancelItems
        {
	        get
	        {
		        var items = (Email.CancelCommunityEdEmailModel)Session["CommunityEdCancelItems"];
		        return items;
	        }
	        set { Session["CommunityEdCancelItems"] = value; }
        }

        /// <summary>
        /// Collects the apparel items submitted for return or cancellation so one email can list
        /// them. Items starts as an empty list, and RefundTotal is summed from item prices after
        /// the submit loop.
        /// </summary>
        public class ReturnEmailModel
        {
            public string OrderNumber { get; set; }
            public double RefundTotal { get; set; }
            public List<ReturnEmailItem> Items { get; set; } = new List<ReturnEmailItem>();
        }

    /// <summary>
    /// One submitted apparel row as it appears in the email. Price holds the row's TotalCost as
    /// read from the database before any quantity split.
    /// </summary>
    public class ReturnEmailItem
    {
        public string Name { get; set; }
        public string Size { get; set; }
        public string Color { get; set; }
        public int Quantity { get; set; }
        public double Price { get; set; }
        public string ThumbnailUrl { get; set; }

        #endregion Session Variables
    }

		#region UI Events

		/// <summary>
		/// Only a first, non-postback request from a logged-in user loads data. IsLoggedIn
		/// redirects and ends the response when there is no user, so nothing after it runs in that
		/// case.
		/// </summary>
		protected void Page_Load(object sender, EventArgs e)
		{
			// LoadFilter runs before LoadOrderHistory so the menu holds its items before
			// GetDateRangeFilter reads its selected value.
			if (!Page.IsPostBack && IsLoggedIn())
			{
				LoadFilter();
				LoadOrderHistory();
				// Read later by the detail binding and by the receipt builder to decide whether
				// tax rows are shown.
				useTaxes = Configuration.StoreChargesTax();
				// Check If the User Has Orders
				CheckIfUserHasOrders();
				// The textbox's client change handler calls the page's ChangePage script with the
				// textbox client ID. That script is expected to fill the hidden page field and
				// trigger btn_change_page.
				txt_page_number.Attributes.Add("onchange", "javascript:ChangePage('" + txt_page_number.ClientID + "')");
			}
			// Runs on every request, postbacks included. It removes the page number kept under a
			// different session key, not this page's own key.
			Session.Remove("ProductsPagePageNumber");
		}

		/// <summary>
		/// Fills the date menu. The second argument of each AddItem is the key that
		/// ddl_dots_MenuChange and GetDateRangeFilter match on, so the three places must use the
		/// same strings.
		/// </summary>
		private void LoadFilter()
		{
			ddl_dots.AddItem(thirtyDays, "thirtyDays");
			ddl_dots.AddItem(threeMonths, "threeMonths");
			ddl_dots.AddItem(sixMonths, "sixMonths");
			ddl_dots.AddItem(currentYear, "currentYear");
			ddl_dots.AddItem(previousYear, "previousYear");
			ddl_dots.AddItem(allTime, "allTime");
			// Points the menu at the sort panel's client element, the element the menu is attached
			// to on the client.
			ddl_dots.TargetControl = pnl_sort.ClientID;
			// The label starts on the thirty-day text to match the first menu entry.
			lbl_order_filter_range.Text = thirtyDays.ToLower();
		}

		/// <summary>
		/// Updates the range label to match the chosen key; an unknown key leaves the label as it
		/// was. The list is then reloaded from the first page.
		/// </summary>
		protected void ddl_dots_MenuChange(object sender, EventArgs e)
		{
			var SelectedValue = ((Material_UI_Controls.Material_Menu)sender).SelectedValue;
			if (SelectedValue == "thirtyDays")
				lbl_order_filter_range.Text = thirtyDays.ToLower();
			else if (SelectedValue == "threeMonths")
				lbl_order_filter_range.Text = threeMonths.ToLower();
			else if (SelectedValue == "sixMonths")
				lbl_order_filter_range.Text = sixMonths.ToLower();
			else if (SelectedValue == "currentYear")
				lbl_order_filter_range.Text = currentYear;
			else if (SelectedValue == "previousYear")
				lbl_order_filter_range.Text = previousYear;
			else if (SelectedValue == "allTime")
				lbl_order_filter_range.Text = allTime.ToLower();
			// Writes "1" to both the session page number and the hidden field, so
			// GetLimitAndOffset yields OFFSET 0 whichever source it reads.
			PageNumber = hdn_current_page_number.Value = "1";
			LoadOrderHistory();
		}
		/// <summary>
		/// Builds the paging clause appended to the order query, or an empty string when
		/// limitResults is false. For example, a session page of "3" gives offset 2 and returns "
		/// LIMIT 20 OFFSET 40 ".
		/// </summary>
		public string GetLimitAndOffset(bool limitResults)
		{
			var result = "";
			if (limitResults)
			{
				var limit = RESULTS_LIMIT;
				int offset;
				// The session value wins. The hidden field is used only when the session key is
				// empty, and Convert.ToInt32 throws if the value there is not numeric.
				if (PageNumber != null && PageNumber != "")
				{
					offset = Convert.ToInt32(PageNumber) - 1;
					// Copies the session page into the textbox and the hidden field so the pager
					// shows the page actually queried.
					txt_page_number.Text = hdn_current_page_number.Value = PageNumber;
				}
				else
					offset = Convert.ToInt32(hdn_current_page_number.Value) - 1;
				result = " LIMIT " + limit + " OFFSET " + (offset * RESULTS_LIMIT) + " ";
			}
			return result;
		}

		/// <summary>
		/// Returns an SQL fragment starting with " AND " that limits gso.DateBought to the chosen
		/// range, so it is appended after the user condition. "allTime" and any unrecognised key
		/// return an empty string, which means no date limit.
		/// </summary>
		public string GetDateRangeFilter()
		{
			var selectedValue = ddl_dots.SelectedValue;
			// endDate starts as the current UTC time. Only the previous-year case replaces it with
			// a fixed date.
			DateTime startDate, endDate = DateTime.UtcNow;
			switch (selectedValue)
			{
				case "thirtyDays":
					// For example, a run at noon UTC on the 31st gives a window from noon UTC
					// thirty days earlier up to that moment.
					startDate = endDate.AddDays(-30);
					break;
				case "threeMonths":
					startDate = endDate.AddMonths(-3);
					break;
				case "sixMonths":
					startDate = endDate.AddMonths(-6);
					break;
				// The current year runs from midnight on 1 January of the UTC year up to now.
				case "currentYear":
					startDate = new DateTime(endDate.Year, 1, 1);
					break;
				// The previous year is a closed range from 1 January to 31 December of the year
				// before. Both ends are midnight values.
				case "previousYear":
					startDate = new DateTime(endDate.Year - 1, 1, 1);
					endDate = new DateTime(endDate.Year - 1, 12, 31);
					break;
				default:
					return "";
			}

			// Both dates go through the shared formatter so the literals match the format the
			// MySQL column comparison expects.
			var startDateSring = Common_thread_safe.ReformatDateForMySQL(startDate);
			var endDateString = Common_thread_safe.ReformatDateForMySQL(endDate);

			return " AND gso.DateBought BETWEEN '" + startDateSring + "' AND '" + endDateString + "'";
		}

		/// <summary>
		/// Shows the filter area only when the user has at least one order of any date. It uses the
		/// overload that takes just the user ID, so the selected date range has no effect here.
		/// </summary>
		protected void CheckIfUserHasOrders()
		{
			// Reads the session key directly instead of through logged_in_UserID. A missing key
			// gives null, which the IsNullOrEmpty test handles.
			var userID = (String)Session["GeneralStoreUserID"];
			if (!String.IsNullOrEmpty(userID))
			{
				var dataTable = GeneralOrder.LoadUserOrderHistory(userID);
				if (dataTable.Rows.Count > 0)
				{
					ph_filters.Visible = true;
				}
				else
				{
					ph_filters.Visible = false;
				}
			}
		}

		/// <summary>
		/// The client ChangePage script has already put the requested page into the hidden field.
		/// Copying it into session makes GetLimitAndOffset use it.
		/// </summary>
		protected void btn_change_page_Click(object sender, EventArgs e)
		{
			PageNumber = hdn_current_page_number.Value;
			LoadOrderHistory();
		}

		/// <summary>
		/// Rebuilds the order list for the session user. One filter string feeds both the count
		/// query and the page query, so the pager and the list agree. Afterwards it fills the pager
		/// labels, schedules the image script and refreshes the update panel. It does nothing when
		/// no user ID is in session.
		/// </summary>
		protected void LoadOrderHistory()
		{
			var userID = (String)Session["GeneralStoreUserID"];
			if (!String.IsNullOrEmpty(userID))
			{
				// The user condition comes first and the optional date fragment follows it,
				// because that fragment begins with AND.
				var Filter = " gso.UserID = " + userID + " " + GetDateRangeFilter() + " ";
				// limitResults is true here, so the page query always carries a LIMIT and OFFSET.
				var Paging = " " + GetLimitAndOffset(true) + " ";
				var TotalOrderCount = GeneralOrder.LoadUserOrderHistoryCount(Filter);
				var dataTable = GeneralOrder.LoadUserOrderHistory(Filter, Paging);

				// With no rows on this page, the no-orders placeholder is shown and the repeater
				// is bound to null, which clears any rows bound earlier.
				if (dataTable.Rows.Count > 0)
				{
					ph_no_orders.Visible = false;
					rpt_orders.DataSource = dataTable;
					rpt_orders.DataBind();
				}
				else
				{
					ph_no_orders.Visible = true;
					rpt_orders.DataSource = null;
					rpt_orders.DataBind();
				}
				// The count query is expected to return one row with a TotalOrderCount column.
				// When it returns nothing, the pager is reset to page 1 of 1 with a count of 0.
				if (TotalOrderCount.Rows.Count > 0)
				{
					txt_page_number.Text = hdn_current_page_number.Value;
					// Page count = ceiling(total / 20), with a minimum of 1. For 45 orders: 45 /
					// 20 = 2.25, rounding to two places leaves 2.25, and the ceiling gives 3. For
					// 0 orders, Max(1, 0) gives 1.
					lbl_page_number_max.Text = Math.Max(1, Math.Ceiling(Math.Round(Convert.ToInt64(TotalOrderCount.Rows[0]["TotalOrderCount"].ToString()) / (double)RESULTS_LIMIT, 2))).ToString();
					lbl_order_count.Text = TotalOrderCount.Rows[0]["TotalOrderCount"].ToString();
					// The pager is hidden only when the total is below 20. Exactly 20 orders show
					// the pager with a maximum of 1.
					if (Convert.ToInt64(TotalOrderCount.Rows[0]["TotalOrderCount"].ToString()) < RESULTS_LIMIT)
						ph_pagination.Visible = false;
					else
						ph_pagination.Visible = true;
				}
				else
				{
					// Fallback values for a count query that returned no row.
					txt_page_number.Text = "1";
					lbl_page_number_max.Text = "1";
					lbl_order_count.Text = "0";
					ph_pagination.Visible = false;
				}

				//Event subscriber that only fires once
				string imagesLoad = @"function f(){calculateHiddenImages(); Sys.Application.remove_load(f);}Sys.Application.add_load(f);";
				// The script adds a load handler that calls calculateHiddenImages and then removes
				// itself, so it runs once after this partial postback. The fixed key "imagesLoad"
				// means only one such script is registered per response.
				ScriptManager.RegisterStartupScript(this.Page, this.Page.GetType(), "imagesLoad", imagesLoad, true);

				// Forces the order history update panel to send its new content in this partial
				// response.
				up_order_history.Update();

			}
		}

		/// <summary>
		/// Fills each order row: the order date, the total with a dollar sign, and a nested
		/// repeater of that order's product images taken from the comma-separated PhotoURLs column.
		/// </summary>
		protected void rpt_orders_ItemDataBound(object sender, RepeaterItemEventArgs e)
		{
			// Header, footer and separator items carry no data row, so only item and alternating
			// item rows are handled.
			if (e.Item.ItemType == ListItemType.Item || e.Item.ItemType == ListItemType.AlternatingItem)
			{
				var item = e.Item.DataItem as DataRowView;
				if (item != null)
				{
					// Get controls from ItemTemplate
					var lblDate = e.Item.FindControl("lbl_order_placed_data") as Label;
					var lblTotalData = e.Item.FindControl("lbl_total_data") as Label;

					if (lblDate != null)
						lblDate.Text = item["DateBought"] as string;
					// The OrderTotal value is shown with a "$" prefix exactly as the database
					// returns it, without number formatting.
					if (lblTotalData != null)
						lblTotalData.Text = "$" + item["OrderTotal"]?.ToString();

					// Build Images Collection
					var photoUrls = item["PhotoURLs"] as string;
					if (!string.IsNullOrEmpty(photoUrls))
					{
						var combinedItems = new List<object>();

						// Each comma-separated entry becomes one anonymous object. Its PhotoURL
						// property name is what the nested repeater's template binds to, so
						// renaming it breaks the images.
						foreach (var url in photoUrls.Split(','))
						{
							combinedItems.Add(new
							{
								PhotoURL = url,
							});
						}

						// The nested repeater is looked up inside this row's template, so each
						// order row gets its own image list.
						var rptOrderImages = e.Item.FindControl("rpt_order_images") as Repeater;
						if (rptOrderImages != null)
						{
							rptOrderImages.DataSource = combinedItems;
							rptOrderImages.DataBind();
						}
					}
				}

			}
		}
		protected void rpt_orders_ItemCreated(object sender, RepeaterItemEventArgs e)
		{
			if (e.Item.ItemType == ListItemType.Item || e.Item.ItemType == ListItemType.AlternatingItem)
			{
				var item = e.Item.DataItem as DataRowView;

				if (item != null)
				{
					var photoUrls = item["PhotoURLs"] as string;
					if (!string.IsNullOrEmpty(photoUrls) && e.Item.FindControl("rpt_order_images") is Repeater)
					{
						foreach (var url in photoUrls.Split(','))
						{
							int.TryParse(url.Trim(), out int itemId);
						}
					}
				}
			}
		}

        /// <summary>
        /// Runs for every nested image item with no item-type check, so every item template must
        /// contain div_product_image_container.
        /// </summary>
        protected void rpt_order_images_ItemDataBound(object sender, RepeaterItemEventArgs e)
        {
			HtmlGenericControl imgContainer = (HtmlGenericControl)e.Item.FindControl("div_product_image_container");
			// The container's imageURL attribute is read back from the rendered control, and the
			// URL is copied into an inline background-image style only when the attribute is
			// non-empty.
			var imageURL = imgContainer.Attributes["imageURL"];
			if (!String.IsNullOrEmpty(imageURL))
			{
				// Set data
				imgContainer.Style.Add("background-image", "url(" + imageURL + ")");
			}
		}

		/// <summary>
		/// Switches the client-side view back from order details to the list by setting display
		/// styles; no data is reloaded. The five style changes are the reverse of those made in
		/// ViewOrderDetails.
		/// </summary>
		protected void btn_hdn_back_to_order_history_Click(object sender, EventArgs e)
		{
			div_breadcrumb_order_details.Style.Add("display", "none");
			div_order_details_title.Style.Add("display", "none");
			div_order_history_title.Style.Add("display", "flex");
			pnl_order_details.Style.Add("display", "none");

			pnl_order_history.Style.Add("display", "block");

			//Event subscriber that only fires once
			string imagesLoad = "function f(){calculateHiddenImages(); Sys.Application.remove_load(f);}Sys.Application.add_load(f);";
			// The same one-time image script as in LoadOrderHistory is registered again, so the
			// image calculation reruns once the list is visible.
			ScriptManager.RegisterStartupScript(this.Page, this.Page.GetType(), "imagesLoad", imagesLoad, true);
		}

		/// <summary>
		/// The clicked button carries its order number in an OrderID attribute. Saving it as
		/// SelectedOrderID lets the community education popup reopen the same order later.
		/// </summary>
		protected void btn_order_details_Click(object sender, EventArgs e)
		{
			var orderID = ((Button)sender).Attributes["OrderID"].ToString();
			SelectedOrderID = orderID;
			ViewOrderDetails(orderID);
		}

		/// <summary>
		/// Loads one order, fills the session name and email used by later emails, binds the
		/// single-row detail repeater and switches the view from list to details.
		/// </summary>
		protected void ViewOrderDetails(string orderID)
		{
			MySqlConnection conn = new MySqlConnection(DataAccess.ConnectionString());
			// The connection is created here and handed to the loader as it is. This method does
			// not open or close it.
			GeneralOrder conclusionOrder = GeneralOrder.LoadSingleGeneralOrder(orderID, conn);
			lbl_order_details_title.Text = "Order #" + orderID;
			UserEmail = conclusionOrder.UserEmail;
			UserFirstName = conclusionOrder.FirstName;
			// Prefixes the card image path on the loaded object just before binding. Each load
			// reads a fresh object, so the prefix is added once per view.
			conclusionOrder.PaymentCardImage = "refresh_images/" + conclusionOrder.PaymentCardImage;

			// Wrapping the order in a one-element list lets the detail repeater render its
			// template exactly once. rpt_order_detail_ItemDataBound then receives the GeneralOrder
			// as its DataItem.
			rpt_order_detail.DataSource = new List<GeneralOrder>() { conclusionOrder };
			rpt_order_detail.DataBind();


			// These style values are the reverse of btn_hdn_back_to_order_history_Click and of the
			// defaults set in IsLoggedIn.
			div_breadcrumb_order_details.Style.Add("display", "flex");
			div_order_details_title.Style.Add("display", "flex");
			div_order_history_title.Style.Add("display", "none");
			pnl_order_details.Style.Add("display", "flex");
			pnl_order_history.Style.Add("display", "none");

		}

		/// <summary>
		/// Decorates the single order-detail item: tax and refund rows, the order status text, the
		/// four category sections, the apparel return or cancel link and its popup texts, and the
		/// community education cancel link. It also registers the receipt button for a full
		/// postback.
		/// </summary>
		protected void rpt_order_detail_ItemDataBound(object sender, RepeaterItemEventArgs e)
		{
			if (e.Item.ItemType == ListItemType.Item || e.Item.ItemType == ListItemType.AlternatingItem)
			{
				// The tax placeholder is hidden only when useTaxes is false. Because useTaxes is
				// reset on postbacks, rebinding during a postback hides the tax row.
				if (!useTaxes)
				{
					((PlaceHolder)e.Item.FindControl("ph_taxes")).Visible = useTaxes;
				}
				var conclusionOrder = (GeneralOrder)e.Item.DataItem;

				if (conclusionOrder != null)
				{
					// Status mapping used throughout this page: delivered shows "Delivered",
					// inProgress shows "In progress", and any other code goes through
					// Detail.GetDisplay. Convert.ToInt32 expects OrderStatus to hold a numeric
					// code.
					if (((Label)e.Item.FindControl("lbl_order_status_data")) != null)
					{
						((Label)e.Item.FindControl("lbl_order_status_data")).Text = (GeneralStoreStatus)Convert.ToInt32(conclusionOrder.OrderStatus) == GeneralStoreStatus.delivered ? "Delivered" : (GeneralStoreStatus)Convert.ToInt32(conclusionOrder.OrderStatus) == GeneralStoreStatus.inProgress ? "In progress" : Detail.GetDisplay((GeneralStoreStatus)Convert.ToInt32(conclusionOrder.OrderStatus));
					}

					var ph_apparel_and_accesorries = ((PlaceHolder)e.Item.FindControl("ph_apparel_and_accesorries"));
					var ph_communtiy_ed_items = ((PlaceHolder)e.Item.FindControl("ph_communtiy_ed_items"));
					var ph_fundraiser_items = ((PlaceHolder)e.Item.FindControl("ph_fundraiser_items"));
					var ph_events_items = ((PlaceHolder)e.Item.FindControl("ph_events_items"));

					#region Refund Area

					// The refunded-amount row is shown only when RefundAmount parses to a non-zero
					// decimal. Text that does not parse leaves refundValue at 0, which hides the
					// row.
					var ph_refunded_amount = ((PlaceHolder)e.Item.FindControl("ph_refunded_amount"));
					var lbl_detail_refunded_amount_data= ((Label)e.Item.FindControl("lbl_detail_refunded_amount_data"));

					decimal refundValue;
					decimal.TryParse(conclusionOrder.RefundAmount, out refundValue);

					if (refundValue == 0)
					{
						ph_refunded_amount.Visible = false;
					}
					else
					{
						ph_refunded_amount.Visible = true;
					}
					lbl_detail_refunded_amount_data.Text = "- " + String.Format("${0:N2}", conclusionOrder.RefundAmount.ToString());
					#endregion Refund Area

					// Section visibility is set only when all four placeholders exist in the
					// template. Each section is shown when its item list has at least one entry.
					if (ph_apparel_and_accesorries != null && ph_communtiy_ed_items != null && ph_fundraiser_items != null && ph_events_items != null)
					{
						ph_apparel_and_accesorries.Visible = conclusionOrder.ApparelAndAccessoryItems.Count > 0;
						ph_communtiy_ed_items.Visible = conclusionOrder.CommunityEdItems.Count > 0;
						ph_fundraiser_items.Visible = conclusionOrder.FundraiserItems.Count > 0;
						ph_events_items.Visible = conclusionOrder.EventItems.Count > 0;
					}

					// Return Item Area .............................................................
					if (ph_apparel_and_accesorries.Visible == true)
					{
						((LinkButton)e.Item.FindControl("lbl_items_returns")).Attributes.Add("OrderID", conclusionOrder.OrderID);

						// Apparel items that are still eligible: their status is not in
						// excludedStatuses. When none remain, the return link is hidden and
						// isCancelApparel is not written, so it keeps its earlier session value.
						var cancelList = conclusionOrder.ApparelAndAccessoryItems.Where(x => !excludedStatuses.Contains(x.ItemStatus, StringComparer.OrdinalIgnoreCase)).ToList();

						if (cancelList.Count <= 0)
						{
							((LinkButton)e.Item.FindControl("lbl_items_returns")).Visible = false;
						}
						else
						{
							// Cancel mode applies when any eligible apparel item is approved or
							// denied. For example, eligible statuses {approved, delivered} set it
							// to true, while {delivered} alone sets it to false.
							isCancelApparel = cancelList.Any(x => x.ItemStatus == Convert.ToString((int)GeneralStoreStatus.approved) || x.ItemStatus == Convert.ToString((int)GeneralStoreStatus.denied));

							// Hide the link while any item of the order has a pending return, cancellation or refund.
							if (isCancelApparel && (
								conclusionOrder.ApparelAndAccessoryItems.Any(x => x.ItemStatus == Convert.ToString((int)GeneralStoreStatus.returnPending) || x.ItemStatus == Convert.ToString((int)GeneralStoreStatus.cancelPending) || x.ItemStatus == Convert.ToString((int)GeneralStoreStatus.refundedPending)) ||
								conclusionOrder.CommunityEdItems.Any(x => x.ItemStatus == Convert.ToString((int)GeneralStoreStatus.returnPending) || x.ItemStatus == Convert.ToString((int)GeneralStoreStatus.cancelPending) || x.ItemStatus == Convert.ToString((int)GeneralStoreStatus.refundedPending)) ||
								conclusionOrder.FundraiserItems.Any(x => x.ItemStatus == Convert.ToString((int)GeneralStoreStatus.returnPending) || x.ItemStatus == Convert.ToString((int)GeneralStoreStatus.cancelPending) || x.ItemStatus == Convert.ToString((int)GeneralStoreStatus.refundedPending)) ||
								conclusionOrder.EventItems.Any(x => x.ItemStatus == Convert.ToString((int)GeneralStoreStatus.returnPending) || x.ItemStatus == Convert.ToString((int)GeneralStoreStatus.cancelPending) || x.ItemStatus == Convert.ToString((int)GeneralStoreStatus.refundedPending))))
							{
								((LinkButton)e.Item.FindControl("lbl_items_returns")).Visible = false;
							}
							else
							{
								// The link text and the page-level popup header, help text and
								// submit label are all switched together. lbl_items_returns_Click
								// and the submit handler later read the same isCancelApparel
								// value.
								if (isCancelApparel)
								{
									((LinkButton)e.Item.FindControl("lbl_items_returns")).Text = "Need to cancel this order?";
									lbl_edit_header.Text = "Select the items you want to cancel";
									lbl_edit_text.Text = "";
									btn_submit_Apparel_Return.Text = "Next";
								}
								else
								{
									((LinkButton)e.Item.FindControl("lbl_items_returns")).Text = "Need to make a return?";
									lbl_edit_header.Text = "Select the items you want to return";
									lbl_edit_text.Text = "This is a list of the items in your order that can be returned or refunded.";
									btn_submit_Apparel_Return.Text = "Submit return";
								}
							}
						}
					}
					// END Return Item Area .............................................................

					// Community Ed Cancellation Area .............................................................
					if (ph_communtiy_ed_items.Visible == true)
					{
						((LinkButton)e.Item.FindControl("lbl_community_refund")).Attributes.Add("OrderID", conclusionOrder.OrderID);
						// The cancel link stays visible only if at least one eligible class allows
						// cancellation and starts after today. The loop stops at the first such
						// class.
						var anyCancellable = false;
						var cancelableItems = conclusionOrder.CommunityEdItems
							.Where(x => !excludedStatuses.Contains(x.ItemStatus, StringComparer.OrdinalIgnoreCase))
							.ToList();
						foreach (var item in cancelableItems)
						{
							// One query per eligible class. Only the first returned row is looked
							// at.
							var info = LoadCommunityCancellationInfo(item.ItemID, item.SessionID);
							if (info.Rows.Count > 0)
							{
								var row = info.Rows[0];
								bool isAllowed = Convert.ToBoolean(row["IsAllowCancellation"]);

								// A StartDate that cannot be parsed counts as not cancellable for
								// this link.
								if (isAllowed && DateTime.TryParse(row["StartDate"].ToString(), out DateTime classDate))
								{
									// Only the date parts are compared. A class starting today
									// does not qualify.
									if (DateTime.Today < classDate.Date)
									{
										anyCancellable = true;
										break;
									}
								}
							}
						}

						// Even with a cancellable class, the link is hidden when the order's
						// PaymentStatus already equals refundedPending, the value the community
						// education cancel handler writes.
						if (!anyCancellable || Convert.ToInt64(conclusionOrder.PaymentStatus) == (int)GeneralStoreStatus.refundedPending)
						{
							((LinkButton)e.Item.FindControl("lbl_community_refund")).Visible = false;
						}
					}
					// END Community Ed Cancellation Area .............................................................
				}
				// The receipt handler writes a PDF directly to the Response, which a partial
				// postback cannot deliver. Registering the button as a postback control makes its
				// click a full postback.
				var returnButton = (Button)e.Item.FindControl("btn_view_recipt");
				if (returnButton != null)
				{
					ScriptManager.GetCurrent(this.Page)?
						.RegisterPostBackControl(returnButton);
				}
			}
		}

		/// <summary>
		/// Shows one column-2 placeholder per order item by kind. Community education is checked
		/// first, then fundraiser, and every other item counts as apparel or accessory.
		/// </summary>
		protected void rpt_order_items_ItemDataBound(object sender, RepeaterItemEventArgs e)
		{
			if (e.Item.ItemType == ListItemType.Item || e.Item.ItemType == ListItemType.AlternatingItem)
			{
				var generalOrderItem = (GeneralOrderItem)e.Item.DataItem;
				if (generalOrderItem != null)
				{
					var ph_item_grid_col_2_community_ed = ((PlaceHolder)e.Item.FindControl("ph_item_grid_col_2_community_ed"));
					var ph_item_grid_col_2_apparel_accessories = ((PlaceHolder)e.Item.FindControl("ph_item_grid_col_2_apparel_accessories"));
					var ph_item_grid_col_2_fundraisers = ((PlaceHolder)e.Item.FindControl("ph_item_grid_col_2_fundraisers"));

					// Normal path: all three placeholders exist, so each is hidden first and
					// exactly one is then shown.
					if (ph_item_grid_col_2_community_ed != null && ph_item_grid_col_2_apparel_accessories != null && ph_item_grid_col_2_fundraisers != null)
					{
						ph_item_grid_col_2_community_ed.Visible = false;
						ph_item_grid_col_2_apparel_accessories.Visible = false;
						ph_item_grid_col_2_fundraisers.Visible = false;

						if (generalOrderItem.IsCommunityEducation)
						{
							ph_item_grid_col_2_community_ed.Visible = true;
						}
						else if (generalOrderItem.IsFundraiser)
						{
							// Fundraiser add-ons and custom message rows appear only when the
							// item's value has some non-whitespace text.
							var ph_fundraiser_addons = ((PlaceHolder)e.Item.FindControl("ph_fundraiser_addons"));
							var ph_fundraiser_custom_comment = ((PlaceHolder)e.Item.FindControl("ph_fundraiser_custom_comment"));

							ph_item_grid_col_2_fundraisers.Visible = true;

							if (ph_fundraiser_addons != null)
								ph_fundraiser_addons.Visible = !String.IsNullOrWhiteSpace(generalOrderItem.AddOns);

							if (ph_fundraiser_custom_comment != null)
								ph_fundraiser_custom_comment.Visible = !String.IsNullOrWhiteSpace(generalOrderItem.CustomMessage);
						}
						else
						{
							ph_item_grid_col_2_apparel_accessories.Visible = true;
						}
					}
					else
					{
						// If any placeholders are missing, at least show the generic ones if applicable
						if (ph_item_grid_col_2_community_ed != null) ph_item_grid_col_2_community_ed.Visible = generalOrderItem.IsCommunityEducation;
						// Fallback when some placeholders are missing: each one that does exist is
						// set from the same kind rules. An item that is neither community
						// education nor fundraiser counts as apparel.
						if (ph_item_grid_col_2_apparel_accessories != null) ph_item_grid_col_2_apparel_accessories.Visible = !generalOrderItem.IsCommunityEducation && !generalOrderItem.IsFundraiser;
						if (ph_item_grid_col_2_fundraisers != null) ph_item_grid_col_2_fundraisers.Visible = generalOrderItem.IsFundraiser;
					}
				}
			}
		}

		/// <summary>
		/// Sets the apparel row's status text with the same delivered / in progress / GetDisplay
		/// mapping used for the order status.
		/// </summary>
		protected void rpt_apparel_accessory_items_ItemDataBound(object sender, RepeaterItemEventArgs e)
		{
			if (e.Item.ItemType == ListItemType.Item || e.Item.ItemType == ListItemType.AlternatingItem)
			{
				var generalOrderItem = (GeneralOrderItem)e.Item.DataItem;
				var lbl_item_status = ((Label)e.Item.FindControl("lbl_item_status"));
				if (lbl_item_status != null && generalOrderItem != null)
				{
					lbl_item_status.Text = (GeneralStoreStatus)Convert.ToInt32(generalOrderItem.ItemStatus) == GeneralStoreStatus.delivered ? "Delivered" : (GeneralStoreStatus)Convert.ToInt32(generalOrderItem.ItemStatus) == GeneralStoreStatus.inProgress ? "In progress" : Detail.GetDisplay((GeneralStoreStatus)Convert.ToInt32(generalOrderItem.ItemStatus));
				}
			}
		}
		/// <summary>
		/// Fundraiser rows: add-on and message visibility, an extra grid class when add-ons are
		/// hidden, and the mapped status text.
		/// </summary>
		protected void rpt_fundraisers_items_ItemDataBound(object sender, RepeaterItemEventArgs e)
		{
			if (e.Item.ItemType == ListItemType.Item || e.Item.ItemType == ListItemType.AlternatingItem)
			{
				var generalOrderItem = (GeneralOrderItem)e.Item.DataItem;
				if (generalOrderItem != null)
				{
					// The add-ons div is cast without a null check and is used whenever
					// ph_fundraiser_addons exists, so the template must contain both.
					var ph_fundraiser_addons = ((PlaceHolder)e.Item.FindControl("ph_fundraiser_addons"));
					var ph_fundraiser_custom_comment = ((PlaceHolder)e.Item.FindControl("ph_fundraiser_custom_comment"));
					var div_fundraiser_addons = ((HtmlGenericControl)e.Item.FindControl("div_fundraiser_addons"));

					if (ph_fundraiser_addons != null)
					{
						ph_fundraiser_addons.Visible = !String.IsNullOrWhiteSpace(generalOrderItem.AddOns);

						// Re-apply the grid layout if only one item is shown per row
						if (!ph_fundraiser_addons.Visible)
						{
							// The class is appended with a leading space so it adds to the div's
							// existing classes. It is added only when the add-ons placeholder is
							// hidden.
							div_fundraiser_addons.Attributes["class"] += " order_details_items_grid_column_fundraisers";
						}
					}
					if (ph_fundraiser_custom_comment != null)
						ph_fundraiser_custom_comment.Visible = !String.IsNullOrWhiteSpace(generalOrderItem.CustomMessage);

					var lbl_item_status = ((Label)e.Item.FindControl("lbl_item_status"));
					if (lbl_item_status != null)
					{
						lbl_item_status.Text = (GeneralStoreStatus)Convert.ToInt32(generalOrderItem.ItemStatus) == GeneralStoreStatus.delivered ? "Delivered" : (GeneralStoreStatus)Convert.ToInt32(generalOrderItem.ItemStatus) == GeneralStoreStatus.inProgress ? "In progress" : Detail.GetDisplay((GeneralStoreStatus)Convert.ToInt32(generalOrderItem.ItemStatus));
					}
				}
			}
		}
		/// <summary>
		/// Community education rows use the same status mapping as the apparel rows.
		/// </summary>
		protected void rpt_community_ed_items_ItemDataBound(object sender, RepeaterItemEventArgs e)
		{
			if (e.Item.ItemType == ListItemType.Item || e.Item.ItemType == ListItemType.AlternatingItem)
			{
				var generalOrderItem = (GeneralOrderItem)e.Item.DataItem;
				var lbl_item_status = ((Label)e.Item.FindControl("lbl_item_status"));
				if (lbl_item_status != null && generalOrderItem != null)
				{
					lbl_item_status.Text = (GeneralStoreStatus)Convert.ToInt32(generalOrderItem.ItemStatus) == GeneralStoreStatus.delivered ? "Delivered" : (GeneralStoreStatus)Convert.ToInt32(generalOrderItem.ItemStatus) == GeneralStoreStatus.inProgress ? "In progress" : Detail.GetDisplay((GeneralStoreStatus)Convert.ToInt32(generalOrderItem.ItemStatus));
				}
			}
		}
		/// <summary>
		/// Event rows use the same status mapping as the apparel rows.
		/// </summary>
		protected void rpt_events_items_ItemDataBound(object sender, RepeaterItemEventArgs e)
		{
			if (e.Item.ItemType == ListItemType.Item || e.Item.ItemType == ListItemType.AlternatingItem)
			{
				var generalOrderItem = (GeneralOrderItem)e.Item.DataItem;
				var lbl_item_status = ((Label)e.Item.FindControl("lbl_item_status"));
				if (lbl_item_status != null && generalOrderItem != null)
				{
					lbl_item_status.Text = (GeneralStoreStatus)Convert.ToInt32(generalOrderItem.ItemStatus) == GeneralStoreStatus.delivered ? "Delivered" : (GeneralStoreStatus)Convert.ToInt32(generalOrderItem.ItemStatus) == GeneralStoreStatus.inProgress ? "In progress" : Detail.GetDisplay((GeneralStoreStatus)Convert.ToInt32(generalOrderItem.ItemStatus));
				}
			}
		}

		#endregion UI Events"

		#region Receipt PDF
		/// <summary>
		/// Builds a Letter-size receipt for the order named by the button's OrderID attribute and
		/// sends it as an attachment named Receipt.pdf. Layout uses currdrop, the distance in
		/// points from the top of the page, plus a text band (fTop, fBtm) recomputed from it. Pass
		/// one draws all content into a temporary file. Pass two copies each page into a second
		/// file and adds the page footer.
		/// </summary>
		protected void btn_view_recipt_Click(object sender, EventArgs e)
		{
			// Letter is 612 by 792 points. The margins below are worked out against those sizes.
			Document document = new Document(PageSize.LETTER);
			// The first pass writes to a fresh temporary file, and pass two reads it back from
			// this path.
			string strPDFPath = Path.GetTempFileName();

			FileStream ostream = new FileStream(strPDFPath, FileMode.Create);
			// The writer must be created before document.Open, and DirectContent is valid only
			// after Open.
			PdfWriter pdfWriter = PdfWriter.GetInstance(document, ostream);
			document.Open();
			Rectangle pageSize = document.PageSize;
			// Text is drawn straight onto the content layer at absolute positions, not through
			// document flow, which is why page breaks are handled by NextPDFLine and NewPDFPage.
			PdfContentByte canvas = pdfWriter.DirectContent;
			#region setup variables
			// Leading is leadingMult times the font size: 1.2 × 8 = 9.6 points for the small font
			// used in the body.
			float leadingMult = 1.2f;
			// set positioning controls
			float currdrop;
			// fTop and fBtm are the y coordinates passed to AddToCanvas for the current line.
			// Every helper below updates them together with currdrop.
			float fTop;
			float fBtm;
			float footerTop;
			float footerBtm;
			float descent;
			// The TTF files are loaded from the fonts folder under the application base directory.
			var robotoRegularTTF = System.IO.Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "fonts\\Roboto-Regular.ttf");
			var robotoBoldTTF = System.IO.Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "fonts\\Roboto-Bold.ttf");
			var robotoSlabTTF = System.IO.Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "fonts\\RobotoSlab-Bold.ttf");
			// Identity-H with embedding set to true embeds the fonts in the PDF, so the receipt
			// does not depend on fonts installed on the reader's machine.
			BaseFont robotoFontRegular = BaseFont.CreateFont(robotoRegularTTF, BaseFont.IDENTITY_H, true);
			BaseFont robotoFontBold = BaseFont.CreateFont(robotoBoldTTF, BaseFont.IDENTITY_H, true);
			BaseFont robotoFontSlabBold = BaseFont.CreateFont(robotoSlabTTF, BaseFont.IDENTITY_H, true);
			// Body text is 8 points, section headings 10 and titles 12.
			int smallFontPts = 8;
			int normalFontPts = 10;
			int titleFontPts = 12;
			iTextSharp.text.Font normalFontRegular = new iTextSharp.text.Font(robotoFontRegular, smallFontPts, iTextSharp.text.Font.NORMAL); // regular font
			iTextSharp.text.Font normalFontBold = new iTextSharp.text.Font(robotoFontBold, smallFontPts, iTextSharp.text.Font.NORMAL); // bold font
			iTextSharp.text.Font bigFontBold = new iTextSharp.text.Font(robotoFontBold, normalFontPts, iTextSharp.text.Font.NORMAL);
			iTextSharp.text.Font bigTitleFontBold = new iTextSharp.text.Font(robotoFontSlabBold, titleFontPts, iTextSharp.text.Font.NORMAL);
			// Descender depth of the regular 8-point font, measured over the lowercase alphabet.
			// Every band below is offset by this value.
			descent = normalFontRegular.GetCalculatedBaseFont(false).GetDescentPoint("abcdefghijklmnopqrstuvwxyz", smallFontPts);
			//margins
			float leftmargin = 50;
			// Named topmargin but passed to the helpers as the bottom limit for currdrop: 792 − 75
			// = 717 on Letter. A drop that reaches 717 starts a new page.
			float topmargin = pageSize.Height - 75;
			float rightmargin = 50;
			// rightPage = 612 − 50 = 562, the right edge of full-width text.
			float rightPage = pageSize.Width - rightmargin;
			// Two column guides around the page centre: (0 + 612) / 2 − 10 = 296 and 306 + 10 =
			// 316.
			float middle_hor_axis = (pageSize.Left + pageSize.Right) / 2 - 10;
			float middle_hor_axis_2 = (pageSize.Left + pageSize.Right) / 2 + 10;
			// Fixed right edge of the item description column in the item tables.
			float middle_hor_axis_offset = 388;

			// Value column of the left detail block: 50 + 0.45 × (296 − 50) − 10 ≈ 150.7.
			float detailStart = leftmargin + ((0.45f) * (middle_hor_axis - leftmargin)) - 10;
			// Right edge of the right-hand detail labels: 316 + 0.45 × (562 − 316) ≈ 426.7.
			float detailEnd = middle_hor_axis_2 + ((0.45f) * (rightPage - middle_hor_axis_2));
			// Left edge of the right-hand detail values: 426.7 − 10 ≈ 416.7.
			float detailCellWidth = detailEnd - 10;

			// Fixed x positions of the item table columns: item number at 50, description at 107,
			// quantity at 400, unit price right-aligned in 450–500, price right-aligned from 525
			// to 562, and the totals labels in 430–480.
			float apparelStart = leftmargin;
			float itemStart = 107;
			float unitsStart = 400;
			float unitStart = 450;
			float unitEnd = unitStart + 50;
			float priceStart = 525;
			float subStart = 430;
			float subEnd = subStart + 50;
			//positioning
			currdrop = leftmargin;
			// Half-line step linespc2 = 8 × 1.3 = 10.4 points; full-line step linespc = 10.4 + 4 =
			// 14.4 points.
			float linespc2 = smallFontPts * (1.3f);
			float linespc = linespc2 + 4;
			// Wrap widths in characters, not points. 38 is used for the detail values and table
			// cells, 70 for item descriptions.
			int textWidth = 38; // the nth letter to split the line after
			int textWidth2 = 70; // the nth letter to split the line after
			#endregion

            #region Load Header Logo
            // The first line sits at currdrop = 50 + 14.4 = 64.4.
            currdrop += linespc;

            // GetTop(x) is the page top minus x, so the band spans from 792 − (64.4 + 11) to 792 −
            // 64.4, each shifted by descent. The 11 is the font size plus 3.
            fTop = pageSize.GetTop(currdrop + (smallFontPts + 3)) - descent;
			fBtm = pageSize.GetTop(currdrop) - descent;
			// The footer band is worked out once here from the header drop and reused for every
			// page in pass two. GetBottom(x) is the bottom edge plus x, giving 75.4 − 30 = 45.4
			// and 64.4 − 30 = 34.4.
			footerTop = pageSize.GetBottom(currdrop + (smallFontPts + 3)) - 30;
			footerBtm = pageSize.GetBottom(currdrop) - 30;
			// This connection is used to look up year settings and later to load the order for the
			// receipt.
			MySqlConnection OBJCONN = new MySqlConnection(DataAccess.ConnectionString());
			short sch_year = 0;
			string cur_year_building_ID;
			short current_year;
			// Supplies the building key that selects which year-specific info table the logo query
			// reads.
			Common_thread_safe.GetCurrentYearVars(out cur_year_building_ID, out current_year, OBJCONN);
			string infoTableName = SqlTableDefinitions_Thread_Safe.GetYearAndBuildingNumTablename("SysInfo_AdminInfo", cur_year_building_ID, (int)sch_year);
			string generalStoreSettings = "generalstore_settings";

			// Combines the store logo and the building logo with a UNION and then uses whichever
			// row comes first. The logo is drawn only when that first value is not NULL.
			string logoQuery = @"SELECT Logo AS LogoToUse FROM " + generalStoreSettings + " UNION SELECT BuildingLogo AS LogoToUse FROM " + infoTableName + ";";

			// When there are no rows, the first value is NULL, or the query or image load throws,
			// the community name is drawn centred in the title font instead.
			try
			{
				DataTable logoDT = DataAccess.RunSqlQuerywithDataTable(logoQuery);

				if (logoDT.Rows.Count > 0)
				{
					if (Convert.IsDBNull(logoDT.Rows[0]["LogoToUse"]))
					{
						// Draw community name if no logo found
						canvas.SetColorFill(new iTextSharp.text.Color(Convert.ToInt32("0x1E4488", 16)));
						var communityName = GetCommunityName();
						AddToCanvas(canvas, communityName, bigTitleFontBold, leftmargin, fTop, rightPage, fBtm, leadingMult * (float)System.Convert.ToDouble(smallFontPts), "Center");
					}
					else
					{
						// Display larger image
						iTextSharp.text.Image logo = iTextSharp.text.Image.GetInstance((byte[])logoDT.Rows[0]["LogoToUse"]);
						// ScaleToFit keeps the aspect ratio, so the logo ends up at most 168 wide
						// and 84 tall.
						logo.ScaleToFit(168f, 84f); // Fit into 168x84
						// Centred horizontally, with the logo's top edge 25 points below the top
						// of the page.
						logo.SetAbsolutePosition((pageSize.Width - logo.ScaledWidth) / 2, pageSize.Height - logo.ScaledHeight - 25); // Top center above header
						document.Add(logo);
					}
				}
				else
				{
					// Draw community name if no logo found
					canvas.SetColorFill(new iTextSharp.text.Color(Convert.ToInt32("0x1E4488", 16)));
					var communityName = GetCommunityName();
					AddToCanvas(canvas, communityName, bigTitleFontBold, leftmargin, fTop, rightPage, fBtm, leadingMult * (float)System.Convert.ToDouble(smallFontPts), "Center");
				}

			}
			catch
			{
				// Draw community name if no logo found
				canvas.SetColorFill(new iTextSharp.text.Color(Convert.ToInt32("0x1E4488", 16)));
				var communityName = GetCommunityName();
				AddToCanvas(canvas, communityName, bigTitleFontBold, leftmargin, fTop, rightPage, fBtm, leadingMult * (float)System.Convert.ToDouble(smallFontPts), "Center");
			}
			#endregion Load Header Logo

			// Sets the fill colour for all following body text after the name fallback may have
			// changed it.
			canvas.SetColorFill(new iTextSharp.text.Color(Convert.ToInt32("0xFF000000", 16)));

			// The order number comes from the button's OrderID attribute, the same one the detail
			// binding gives the receipt button.
			GeneralOrder conclusionOrder = GeneralOrder.LoadSingleGeneralOrder(((Button)sender).Attributes["OrderID"].ToString(), OBJCONN);
			// Five full lines (i = 0..4) leave space under the logo: 64.4 + 5 × 14.4 = 136.4
			// before the order title.
			for (int i = 0; i <= 4; i++)
			{
				NextPDFLine(ref currdrop, linespc, ref fTop, ref fBtm, descent, smallFontPts, topmargin, leftmargin, pageSize, document);
			}
			// The title is centred across the full text width from 50 to 562.
			string text = "Order #" + conclusionOrder.OrderID;
			AddToCanvas(canvas, text, bigTitleFontBold, leftmargin, fTop, rightPage, fBtm, leadingMult * (float)System.Convert.ToDouble(smallFontPts), "Center");

			for (int i = 0; i < 3; i++)
			{
				NextPDFLine(ref currdrop, linespc, ref fTop, ref fBtm, descent, smallFontPts, topmargin, leftmargin, pageSize, document);
			}
			text = "Details";
			AddToCanvas(canvas, text, bigFontBold, leftmargin, fTop, rightPage, fBtm, leadingMult * (float)System.Convert.ToDouble(smallFontPts), "Default");
			for (int i = 0; i < 2; i++)
			{
				NextPDFLine(ref currdrop, linespc, ref fTop, ref fBtm, descent, smallFontPts, topmargin, leftmargin, pageSize, document);
			}
			#region Order Details and Payment

			// The drop and band are saved before the left detail block so the right block can
			// start level with it.
			float detailheightTemp = currdrop;
			float detailLeft = fTop;
			float detailRight = fBtm;
			text = "Order placed";
			AddToCanvas(canvas, text, normalFontBold, leftmargin, fTop, rightPage, fBtm, leadingMult * (float)System.Convert.ToDouble(smallFontPts), "Default");

			// With newline false the drop is not advanced and every wrapped piece is drawn into
			// the same band. The NextPDFLine that follows moves to the next row.
			PrintDataToPDF(conclusionOrder.OrderDate, document, pageSize, canvas, normalFontRegular, smallFontPts, textWidth, detailStart, middle_hor_axis, ref currdrop, ref fTop, ref fBtm, leadingMult, linespc, descent, topmargin, leftmargin, newline: false);
			NextPDFLine(ref currdrop, linespc, ref fTop, ref fBtm, descent, smallFontPts, topmargin, leftmargin, pageSize, document);
			text = "Order total";
			AddToCanvas(canvas, text, normalFontBold, leftmargin, fTop, rightPage, fBtm, leadingMult * (float)System.Convert.ToDouble(smallFontPts), "Default");
			PrintDataToPDF("$" + conclusionOrder.TotalCost, document, pageSize, canvas, normalFontRegular, smallFontPts, textWidth, detailStart, middle_hor_axis, ref currdrop, ref fTop, ref fBtm, leadingMult, linespc, descent, topmargin, leftmargin, newline: false);
			NextPDFLine(ref currdrop, linespc, ref fTop, ref fBtm, descent, smallFontPts, topmargin, leftmargin, pageSize, document);

			text = "Payment";
			AddToCanvas(canvas, text, normalFontBold, leftmargin, fTop, rightPage, fBtm, leadingMult * (float)System.Convert.ToDouble(smallFontPts), "Default");
			// The payment line joins the card type and the last four digits stored on the order.
			text = conclusionOrder.PaymentCardType + " ending in " + conclusionOrder.PaymentLastFour;
			PrintDataToPDF(text, document, pageSize, canvas, normalFontRegular, smallFontPts, textWidth, detailStart, middle_hor_axis, ref currdrop, ref fTop, ref fBtm,
				leadingMult, linespc, descent, topmargin, leftmargin, newline: false);
			NextPDFLine(ref currdrop, linespc, ref fTop, ref fBtm, descent, smallFontPts, topmargin, leftmargin, pageSize, document);

			// Restoring the saved drop and band puts "Purchased by" and "Picked up by" on the same
			// rows as the left block.
			currdrop = detailheightTemp;
			fTop = detailLeft;
			fBtm = detailRight;
			text = "Purchased by";
			// The right labels span 316–426.7, and their values are drawn from 416.7 to the right
			// edge.
			AddToCanvas(canvas, text, normalFontBold, middle_hor_axis_2, fTop, detailEnd, fBtm, leadingMult * (float)System.Convert.ToDouble(smallFontPts), "Default");
			PrintDataToPDF(conclusionOrder.FullName, document, pageSize, canvas, normalFontRegular, smallFontPts, textWidth, detailCellWidth, rightPage, ref currdrop, ref fTop, ref fBtm, leadingMult, linespc, descent, topmargin, leftmargin, newline: false);
			NextPDFLine(ref currdrop, linespc, ref fTop, ref fBtm, descent, smallFontPts, topmargin, leftmargin, pageSize, document);
			text = "Picked up by";

			AddToCanvas(canvas, text, normalFontBold, middle_hor_axis_2, fTop, detailEnd, fBtm, leadingMult * (float)System.Convert.ToDouble(smallFontPts), "Default");
			PrintDataToPDF(conclusionOrder.PickupPersonName, document, pageSize, canvas, normalFontRegular, smallFontPts, textWidth, detailCellWidth, rightPage, ref currdrop, ref fTop, ref fBtm, leadingMult, linespc, descent, topmargin, leftmargin, newline: false);
			NextPDFLine(ref currdrop, linespc, ref fTop, ref fBtm, descent, smallFontPts, topmargin, leftmargin, pageSize, document);

			#endregion

			#region header lines

			// Three full lines of space come before the grey separator rule.
			for (int i = 0; i < 3; i++)
			{
				NextPDFLine(ref currdrop, linespc, ref fTop, ref fBtm, descent, smallFontPts, topmargin, leftmargin, pageSize, document);
			}
			// DrawLine strokes at the band's bottom y, from the left margin to the right edge.
			DrawLine(canvas, leftmargin, fTop, rightPage, fBtm, true);

			NextPDFLine(ref currdrop, linespc, ref fTop, ref fBtm, descent, smallFontPts, topmargin, leftmargin, pageSize, document);
			// The heading is singular only when the order has exactly one item across all
			// categories.
			if (conclusionOrder.OrderItems.Count > 1)
				text = "Items";
			else
				text = "Item";
			AddToCanvas(canvas, text, bigFontBold, leftmargin, fTop, rightPage, fBtm, leadingMult * (float)System.Convert.ToDouble(smallFontPts), "Default");
			for (int i = 0; i < 2; i++)
			{
				NextPDFLine(ref currdrop, linespc, ref fTop, ref fBtm, descent, smallFontPts, topmargin, leftmargin, pageSize, document);
			}


			#endregion

			#region Orders

			// The four category sections follow the same pattern: a heading, column headers, a
			// half-line gap, then one block per item. Each section is drawn only when its list has
			// items.
			if (conclusionOrder.ApparelAndAccessoryItems.Count > 0)
			{
				text = "Apparel/Accesorries";
				AddToCanvas(canvas, text, bigFontBold, leftmargin, fTop, rightPage, fBtm, leadingMult * (float)System.Convert.ToDouble(smallFontPts), "Default");
				NextPDFLine(ref currdrop, linespc, ref fTop, ref fBtm, descent, smallFontPts, topmargin, leftmargin, pageSize, document);

				// "Item #" goes through AddToCanvas while the other headers go through
				// PrintDataToPDF with newline false, so all headers share one band.
				AddToCanvas(canvas, "Item #", normalFontBold, apparelStart, fTop, detailEnd, fBtm, leadingMult * (float)System.Convert.ToDouble(smallFontPts), "Default");

				PrintDataToPDF("Item", document, pageSize, canvas, normalFontBold, smallFontPts, textWidth2, itemStart, middle_hor_axis, ref currdrop, ref fTop, ref fBtm, leadingMult, linespc, descent, topmargin, leftmargin, newline: false);
				PrintDataToPDF("Quantity", document, pageSize, canvas, normalFontBold, smallFontPts, textWidth, unitsStart, rightPage, ref currdrop, ref fTop, ref fBtm, leadingMult, linespc, descent, topmargin, leftmargin, newline: false);
				PrintDataToPDF("Unit price", document, pageSize, canvas, normalFontBold, smallFontPts, textWidth, unitStart, unitEnd, ref currdrop, ref fTop, ref fBtm, leadingMult, linespc, descent, topmargin, leftmargin, newline: false, position: "Right");
				PrintDataToPDF("Price", document, pageSize, canvas, normalFontBold, smallFontPts, textWidth, priceStart, rightPage, ref currdrop, ref fTop, ref fBtm, leadingMult, linespc, descent, topmargin, leftmargin, newline: false, position: "Right");

				// Two half-line steps (20.8 points) separate the header row from the first item.
				NextPDFLine(ref currdrop, linespc2, ref fTop, ref fBtm, descent, smallFontPts, topmargin, leftmargin, pageSize, document);
				NextPDFLine(ref currdrop, linespc2, ref fTop, ref fBtm, descent, smallFontPts, topmargin, leftmargin, pageSize, document);

				// Each apparel description joins name, size and colour with " | ", leaving out
				// blank parts.
				foreach (GeneralOrderItem generalOrderItem in conclusionOrder.ApparelAndAccessoryItems)
				{
					// Build the item description string
					string itemDescription = string.Join(" | ", new[]
					{
						generalOrderItem.ItemName,
						generalOrderItem.Size,
						generalOrderItem.Color
					}.Where(s => !string.IsNullOrWhiteSpace(s)));

					// Estimate how many lines this item will take when wrapped
					int estimatedWidth = textWidth2;
					// One more line than the wrap estimate is reserved. For a 100-character
					// description at width 70, GetLinesNeeded returns 2, so 3 lines are reserved.
					int descriptionLines = GetLinesNeeded(itemDescription, estimatedWidth) + 1;

					// Calculate the height of this print block
					float itemBlockHeight = 2 * linespc2 * descriptionLines + 2;

					// Check if we have room, otherwise create a new page
					if (currdrop + itemBlockHeight >= topmargin)
					{
						// If the block would reach the bottom limit it moves to a new page first.
						// With 3 lines the block height is 2 × 10.4 × 3 + 2 = 64.4, so at a drop
						// of 660 the total 724.4 ≥ 717 triggers the break.
						NewPDFPage(ref currdrop, linespc, ref fTop, ref fBtm, descent, smallFontPts, leftmargin, pageSize, document);
					}

					// --- Begin rendering ---
					float detailheightTempcontrl = currdrop;
					// Saved so the quantity and price columns can go back to the first line of the
					// item after the description has wrapped downward.
					float detailLeftControl = fTop;
					float detailRightControl = fBtm;

					AddToCanvas(canvas, generalOrderItem.ItemID, normalFontRegular, apparelStart, fTop, detailEnd, fBtm, leadingMult * (float)System.Convert.ToDouble(smallFontPts), "Default");
					// newline true advances one full line after each wrapped piece, and a wrap
					// past the bottom limit can start a new page in the middle of the description.
					PrintDataToPDF(itemDescription, document, pageSize, canvas, normalFontRegular, smallFontPts, estimatedWidth, itemStart, middle_hor_axis_offset, ref currdrop, ref fTop, ref fBtm, leadingMult, linespc, descent, topmargin, leftmargin, newline: true);
					// Reset position for right-side columns
					currdrop = detailheightTempcontrl;
					fTop = detailLeftControl;
					fBtm = detailRightControl;
					// Column: Quantity
					PrintDataToPDF(generalOrderItem.Quantity, document, pageSize, canvas, normalFontRegular, smallFontPts, textWidth, unitsStart, rightPage, ref currdrop, ref fTop, ref fBtm, leadingMult, linespc, descent, topmargin, leftmargin, newline: false);
					// Unit price and total are right-aligned within their columns and carry a "$"
					// prefix on the stored text.
					PrintDataToPDF("$" + generalOrderItem.PeritemCost, document, pageSize, canvas, normalFontRegular, smallFontPts, textWidth, unitStart, unitEnd, ref currdrop, ref fTop, ref fBtm, leadingMult, linespc, descent, topmargin, leftmargin, newline: false, position: "Right");
					PrintDataToPDF("$" + generalOrderItem.TotalCost, document, pageSize, canvas, normalFontRegular, smallFontPts, textWidth, priceStart, rightPage, ref currdrop, ref fTop, ref fBtm, leadingMult, linespc, descent, topmargin, leftmargin, newline: false, position: "Right");
					// After the right-hand columns the drop moves one half-line per reserved
					// description line, then one full line of gap before the next item.
					NextPDFLine(ref currdrop, linespc2, ref fTop, ref fBtm, descent, smallFontPts, topmargin, leftmargin, pageSize, document);
					for (int i = 1; i < descriptionLines; i++)
					{
						NextPDFLine(ref currdrop, linespc2, ref fTop, ref fBtm, descent, smallFontPts, topmargin, leftmargin, pageSize, document);
					}
					NextPDFLine(ref currdrop, linespc, ref fTop, ref fBtm, descent, smallFontPts, topmargin, leftmargin, pageSize, document);
				}
			}

			// Community education rows add the session date, weekdays, time and attendee to the
			// description.
			if (conclusionOrder.CommunityEdItems.Count > 0)
			{
				text = "Community Education";
				AddToCanvas(canvas, text, bigFontBold, leftmargin, fTop, rightPage, fBtm, leadingMult * (float)System.Convert.ToDouble(smallFontPts), "Default");
				NextPDFLine(ref currdrop, linespc, ref fTop, ref fBtm, descent, smallFontPts, topmargin, leftmargin, pageSize, document);

				AddToCanvas(canvas, "Item #", normalFontBold, apparelStart, fTop, detailEnd, fBtm, leadingMult * (float)System.Convert.ToDouble(smallFontPts), "Default");

				PrintDataToPDF("Item", document, pageSize, canvas, normalFontBold, smallFontPts, textWidth2, itemStart, middle_hor_axis, ref currdrop, ref fTop, ref fBtm, leadingMult, linespc, descent, topmargin, leftmargin, newline: false);
				PrintDataToPDF("Quantity", document, pageSize, canvas, normalFontBold, smallFontPts, textWidth, unitsStart, rightPage, ref currdrop, ref fTop, ref fBtm, leadingMult, linespc, descent, topmargin, leftmargin, newline: false);
				PrintDataToPDF("Unit price", document, pageSize, canvas, normalFontBold, smallFontPts, textWidth, unitStart, unitEnd, ref currdrop, ref fTop, ref fBtm, leadingMult, linespc, descent, topmargin, leftmargin, newline: false, position: "Right");
				PrintDataToPDF("Price", document, pageSize, canvas, normalFontBold, smallFontPts, textWidth, priceStart, rightPage, ref currdrop, ref fTop, ref fBtm, leadingMult, linespc, descent, topmargin, leftmargin, newline: false, position: "Right");

				NextPDFLine(ref currdrop, linespc2, ref fTop, ref fBtm, descent, smallFontPts, topmargin, leftmargin, pageSize, document);
				NextPDFLine(ref currdrop, linespc2, ref fTop, ref fBtm, descent, smallFontPts, topmargin, leftmargin, pageSize, document);

				foreach (GeneralOrderItem generalOrderItem in conclusionOrder.CommunityEdItems)
				{
					// The "Attendee: " part is never blank, so it is always included even when
					// Attendee is empty.
					string itemName = string.Join(" | ", new[]
					{
						generalOrderItem.ItemName,
						generalOrderItem.SessionDate,
						generalOrderItem.DaysOfWeek,
						generalOrderItem.SessionTime,
						"Attendee: " + generalOrderItem.Attendee
					}.Where(s => !string.IsNullOrWhiteSpace(s)));

					int estimatedWidth = textWidth2;
					int descriptionLines = GetLinesNeeded(itemName, estimatedWidth) + 1;

					float itemBlockHeight = 2 * linespc2 * descriptionLines + 2;
					// Same fit test and page break as the apparel section.
					if (currdrop + itemBlockHeight >= topmargin)
					{
						NewPDFPage(ref currdrop, linespc, ref fTop, ref fBtm, descent, smallFontPts, leftmargin, pageSize, document);
					}

					float detailheightTempcontrl = currdrop;
					float detailLeftControl = fTop;
					float detailRightControl = fBtm;

					AddToCanvas(canvas, generalOrderItem.ItemID, normalFontRegular, apparelStart, fTop, detailEnd, fBtm, leadingMult * (float)System.Convert.ToDouble(smallFontPts), "Default");

					// The description column again runs from x = 107 to the fixed right edge at
					// 388.
					PrintDataToPDF(itemName, document, pageSize, canvas, normalFontRegular, smallFontPts, textWidth2, itemStart, middle_hor_axis_offset, ref currdrop, ref fTop, ref fBtm, leadingMult, linespc, descent, topmargin, leftmargin, newline: true);
					currdrop = detailheightTempcontrl;
					fTop = detailLeftControl;
					fBtm = detailRightControl;
					PrintDataToPDF(generalOrderItem.Quantity, document, pageSize, canvas, normalFontRegular, smallFontPts, textWidth, unitsStart, rightPage, ref currdrop, ref fTop, ref fBtm, leadingMult, linespc, descent, topmargin, leftmargin, newline: false);
					PrintDataToPDF("$" + generalOrderItem.PeritemCost, document, pageSize, canvas, normalFontRegular, smallFontPts, textWidth, unitStart, unitEnd, ref currdrop, ref fTop, ref fBtm, leadingMult, linespc, descent, topmargin, leftmargin, newline: false, position: "Right");
					PrintDataToPDF("$" + generalOrderItem.TotalCost, document, pageSize, canvas, normalFontRegular, smallFontPts, textWidth, priceStart, rightPage, ref currdrop, ref fTop, ref fBtm, leadingMult, linespc, descent, topmargin, leftmargin, newline: false, position: "Right");
					NextPDFLine(ref currdrop, linespc2, ref fTop, ref fBtm, descent, smallFontPts, topmargin, leftmargin, pageSize, document);
					for (int i = 1; i < descriptionLines; i++)
					{
						NextPDFLine(ref currdrop, linespc2, ref fTop, ref fBtm, descent, smallFontPts, topmargin, leftmargin, pageSize, document);
					}
					NextPDFLine(ref currdrop, linespc, ref fTop, ref fBtm, descent, smallFontPts, topmargin, leftmargin, pageSize, document);
				}
			}

			// Fundraiser descriptions are built from a list so optional parts can be added in
			// order.
			if (conclusionOrder.FundraiserItems.Count > 0)
			{
				text = "Fundraiser";
				AddToCanvas(canvas, text, bigFontBold, leftmargin, fTop, rightPage, fBtm, leadingMult * (float)System.Convert.ToDouble(smallFontPts), "Default");
				NextPDFLine(ref currdrop, linespc, ref fTop, ref fBtm, descent, smallFontPts, topmargin, leftmargin, pageSize, document);

				AddToCanvas(canvas, "Item #", normalFontBold, apparelStart, fTop, detailEnd, fBtm, leadingMult * (float)System.Convert.ToDouble(smallFontPts), "Default");

				PrintDataToPDF("Item", document, pageSize, canvas, normalFontBold, smallFontPts, textWidth2, itemStart, middle_hor_axis, ref currdrop, ref fTop, ref fBtm, leadingMult, linespc, descent, topmargin, leftmargin, newline: false);
				PrintDataToPDF("Quantity", document, pageSize, canvas, normalFontBold, smallFontPts, textWidth, unitsStart, rightPage, ref currdrop, ref fTop, ref fBtm, leadingMult, linespc, descent, topmargin, leftmargin, newline: false);
				PrintDataToPDF("Unit price", document, pageSize, canvas, normalFontBold, smallFontPts, textWidth, unitStart, unitEnd, ref currdrop, ref fTop, ref fBtm, leadingMult, linespc, descent, topmargin, leftmargin, newline: false, position: "Right");
				PrintDataToPDF("Price", document, pageSize, canvas, normalFontBold, smallFontPts, textWidth, priceStart, rightPage, ref currdrop, ref fTop, ref fBtm, leadingMult, linespc, descent, topmargin, leftmargin, newline: false, position: "Right");

				NextPDFLine(ref currdrop, linespc2, ref fTop, ref fBtm, descent, smallFontPts, topmargin, leftmargin, pageSize, document);
				NextPDFLine(ref currdrop, linespc2, ref fTop, ref fBtm, descent, smallFontPts, topmargin, leftmargin, pageSize, document);

				foreach (GeneralOrderItem generalOrderItem in conclusionOrder.FundraiserItems)
				{
					// Display Fundraiser Name | Sub Item Name | Additional Options / Add On Info

					string itemName;
					var itemNameComponents = new List<string>()
					{
						generalOrderItem.ItemName
					};

					// ProductID "0" is shown as "Donation". Any other value shows the product
					// name.
					if (generalOrderItem.ProductID == "0")
						itemNameComponents.Add("Donation");
					else
						itemNameComponents.Add(generalOrderItem.ProductName);

					// Add-ons and message are added only when they have non-whitespace text, each
					// with its own label prefix.
					if (!String.IsNullOrWhiteSpace(generalOrderItem.AddOns))
						itemNameComponents.Add("Add-ons: " + generalOrderItem.AddOns);

					if (!String.IsNullOrWhiteSpace(generalOrderItem.CustomMessage))
						itemNameComponents.Add("Message: " + generalOrderItem.CustomMessage);

					// Unlike the other sections, ItemName and ProductName are joined even when
					// blank, which can leave empty parts between separators.
					itemName = string.Join(" | ", itemNameComponents);

					int estimatedWidth = textWidth2;
					// Same line reservation and fit test as the other sections.
					int descriptionLines = GetLinesNeeded(itemName, estimatedWidth) + 1;

					float itemBlockHeight = 2 * linespc2 * descriptionLines + 2;
					if (currdrop + itemBlockHeight >= topmargin)
					{
						NewPDFPage(ref currdrop, linespc, ref fTop, ref fBtm, descent, smallFontPts, leftmargin, pageSize, document);
					}

					float detailheightTempcontrl = currdrop;
					float detailLeftControl = fTop;
					float detailRightControl = fBtm;

					AddToCanvas(canvas, generalOrderItem.ItemID, normalFontRegular, apparelStart, fTop, detailEnd, fBtm, leadingMult * (float)System.Convert.ToDouble(smallFontPts), "Default");

					PrintDataToPDF(itemName, document, pageSize, canvas, normalFontRegular, smallFontPts, textWidth2, itemStart, middle_hor_axis_offset, ref currdrop, ref fTop, ref fBtm, leadingMult, linespc, descent, topmargin, leftmargin, newline: true);
					currdrop = detailheightTempcontrl;
					fTop = detailLeftControl;
					fBtm = detailRightControl;
					PrintDataToPDF(generalOrderItem.Quantity, document, pageSize, canvas, normalFontRegular, smallFontPts, textWidth, unitsStart, rightPage, ref currdrop, ref fTop, ref fBtm, leadingMult, linespc, descent, topmargin, leftmargin, newline: false);
					PrintDataToPDF("$" + generalOrderItem.PeritemCost, document, pageSize, canvas, normalFontRegular, smallFontPts, textWidth, unitStart, unitEnd, ref currdrop, ref fTop, ref fBtm, leadingMult, linespc, descent, topmargin, leftmargin, newline: false, position: "Right");
					PrintDataToPDF("$" + generalOrderItem.TotalCost, document, pageSize, canvas, normalFontRegular, smallFontPts, textWidth, priceStart, rightPage, ref currdrop, ref fTop, ref fBtm, leadingMult, linespc, descent, topmargin, leftmargin, newline: false, position: "Right");
					NextPDFLine(ref currdrop, linespc2, ref fTop, ref fBtm, descent, smallFontPts, topmargin, leftmargin, pageSize, document);
					for (int i = 1; i < descriptionLines; i++)
					{
						NextPDFLine(ref currdrop, linespc2, ref fTop, ref fBtm, descent, smallFontPts, topmargin, leftmargin, pageSize, document);
					}
					NextPDFLine(ref currdrop, linespc, ref fTop, ref fBtm, descent, smallFontPts, topmargin, leftmargin, pageSize, document);
				}
			}

			// Event descriptions join name, tier, session date and time, leaving out blank parts.
			if (conclusionOrder.EventItems.Count > 0)
			{
				text = "Events";
				AddToCanvas(canvas, text, bigFontBold, leftmargin, fTop, rightPage, fBtm, leadingMult * (float)System.Convert.ToDouble(smallFontPts), "Default");
				NextPDFLine(ref currdrop, linespc, ref fTop, ref fBtm, descent, smallFontPts, topmargin, leftmargin, pageSize, document);

				AddToCanvas(canvas, "Item #", normalFontBold, apparelStart, fTop, detailEnd, fBtm, leadingMult * (float)System.Convert.ToDouble(smallFontPts), "Default");

				PrintDataToPDF("Item", document, pageSize, canvas, normalFontBold, smallFontPts, textWidth2, itemStart, middle_hor_axis, ref currdrop, ref fTop, ref fBtm, leadingMult, linespc, descent, topmargin, leftmargin, newline: false);
				PrintDataToPDF("Quantity", document, pageSize, canvas, normalFontBold, smallFontPts, textWidth, unitsStart, rightPage, ref currdrop, ref fTop, ref fBtm, leadingMult, linespc, descent, topmargin, leftmargin, newline: false);
				PrintDataToPDF("Unit price", document, pageSize, canvas, normalFontBold, smallFontPts, textWidth, unitStart, unitEnd, ref currdrop, ref fTop, ref fBtm, leadingMult, linespc, descent, topmargin, leftmargin, newline: false, position: "Right");
				PrintDataToPDF("Price", document, pageSize, canvas, normalFontBold, smallFontPts, textWidth, priceStart, rightPage, ref currdrop, ref fTop, ref fBtm, leadingMult, linespc, descent, topmargin, leftmargin, newline: false, position: "Right");

				NextPDFLine(ref currdrop, linespc2, ref fTop, ref fBtm, descent, smallFontPts, topmargin, leftmargin, pageSize, document);
				NextPDFLine(ref currdrop, linespc2, ref fTop, ref fBtm, descent, smallFontPts, topmargin, leftmargin, pageSize, document);

				foreach (GeneralOrderItem generalOrderItem in conclusionOrder.EventItems)
				{
					// Blank parts are filtered out before joining, so no empty separators appear.
					string itemName = string.Join(" | ", new[]
					{
						generalOrderItem.ItemName,
						generalOrderItem.TierName,
						generalOrderItem.SessionDate,
						generalOrderItem.SessionTime
					}.Where(s => !string.IsNullOrWhiteSpace(s)));

					int estimatedWidth = textWidth2;
					int descriptionLines = GetLinesNeeded(itemName, estimatedWidth) + 1;

					float itemBlockHeight = 2 * linespc2 * descriptionLines + 2;
					if (currdrop + itemBlockHeight >= topmargin)
					{
						NewPDFPage(ref currdrop, linespc, ref fTop, ref fBtm, descent, smallFontPts, leftmargin, pageSize, document);
					}

					float detailheightTempcontrl = currdrop;
					float detailLeftControl = fTop;
					float detailRightControl = fBtm;

					AddToCanvas(canvas, generalOrderItem.ItemID, normalFontRegular, apparelStart, fTop, detailEnd, fBtm, leadingMult * (float)System.Convert.ToDouble(smallFontPts), "Default");

					PrintDataToPDF(itemName, document, pageSize, canvas, normalFontRegular, smallFontPts, textWidth2, itemStart, middle_hor_axis_offset, ref currdrop, ref fTop, ref fBtm, leadingMult, linespc, descent, topmargin, leftmargin, newline: true);
					currdrop = detailheightTempcontrl;
					fTop = detailLeftControl;
					fBtm = detailRightControl;
					PrintDataToPDF(generalOrderItem.Quantity, document, pageSize, canvas, normalFontRegular, smallFontPts, textWidth, unitsStart, rightPage, ref currdrop, ref fTop, ref fBtm, leadingMult, linespc, descent, topmargin, leftmargin, newline: false);
					PrintDataToPDF("$" + generalOrderItem.PeritemCost, document, pageSize, canvas, normalFontRegular, smallFontPts, textWidth, unitStart, unitEnd, ref currdrop, ref fTop, ref fBtm, leadingMult, linespc, descent, topmargin, leftmargin, newline: false, position: "Right");
					PrintDataToPDF("$" + generalOrderItem.TotalCost, document, pageSize, canvas, normalFontRegular, smallFontPts, textWidth, priceStart, rightPage, ref currdrop, ref fTop, ref fBtm, leadingMult, linespc, descent, topmargin, leftmargin, newline: false, position: "Right");
					NextPDFLine(ref currdrop, linespc2, ref fTop, ref fBtm, descent, smallFontPts, topmargin, leftmargin, pageSize, document);
					for (int i = 1; i < descriptionLines; i++)
					{
						NextPDFLine(ref currdrop, linespc2, ref fTop, ref fBtm, descent, smallFontPts, topmargin, leftmargin, pageSize, document);
					}
					NextPDFLine(ref currdrop, linespc, ref fTop, ref fBtm, descent, smallFontPts, topmargin, leftmargin, pageSize, document);
				}
			}

			// The loop runs once: a single full line before the closing rule of the items area.
			for (int i = 0; i < 1; i++)
			{
				NextPDFLine(ref currdrop, linespc, ref fTop, ref fBtm, descent, smallFontPts, topmargin, leftmargin, pageSize, document);
			}
			// Closing grey rule under the last item section.
			DrawLine(canvas, leftmargin, fTop, rightPage, fBtm, true);

			#endregion

			#region total costs
			// The totals block starts one full line below the rule.
			NextPDFLine(ref currdrop, linespc, ref fTop, ref fBtm, descent, smallFontPts, topmargin, leftmargin, pageSize, document);

			// Count the rows
			int estimatedSpace = 3;
			// Subtotal, convenience fee and order total make three rows, plus one for taxes when
			// they are shown.
			if (useTaxes)
			{
				estimatedSpace++;
			}

			// Moves the whole totals block to a new page if its rows would reach the bottom limit,
			// so the block is not split across pages.
			EnsureSpaceOrNewPage(estimatedSpace, linespc, ref currdrop, ref fTop, ref fBtm, descent, smallFontPts, topmargin, leftmargin, pageSize, document);

			text = "Subtotal";

			// Labels sit in the narrow 430–480 column and amounts are right-aligned in the price
			// column.
			AddToCanvas(canvas, text, normalFontBold, subStart, fTop, subEnd, fBtm, leadingMult * (float)System.Convert.ToDouble(smallFontPts), "Default");

			// Amounts are printed as the stored text with a "$" in front. The same pattern is used
			// for taxes, fee and total.
			PrintDataToPDF("$" + conclusionOrder.Subtotal, document, pageSize, canvas, normalFontRegular, smallFontPts, textWidth, priceStart, rightPage, ref currdrop, ref fTop, ref fBtm, leadingMult, linespc, descent, topmargin, leftmargin, newline: false, position: "Right");
			NextPDFLine(ref currdrop, linespc, ref fTop, ref fBtm, descent, smallFontPts, topmargin, leftmargin, pageSize, document);
			// Because useTaxes is not restored on postbacks, this row and the extra reserved row
			// depend on the value it has when the receipt button posts back.
			if (useTaxes)
			{
				text = "Taxes";

				AddToCanvas(canvas, text, normalFontBold, subStart, fTop, subEnd, fBtm, leadingMult * (float)System.Convert.ToDouble(smallFontPts), "Default");

				PrintDataToPDF("$" + conclusionOrder.Taxes, document, pageSize, canvas, normalFontRegular, smallFontPts, textWidth, priceStart, rightPage, ref currdrop, ref fTop, ref fBtm, leadingMult, linespc, descent, topmargin, leftmargin, newline: false, position: "Right");
				NextPDFLine(ref currdrop, linespc, ref fTop, ref fBtm, descent, smallFontPts, topmargin, leftmargin, pageSize, document);
			}
			text = "Convenience fee";

			AddToCanvas(canvas, text, normalFontBold, subStart, fTop, subEnd, fBtm, leadingMult * (float)System.Convert.ToDouble(smallFontPts), "Default");

			PrintDataToPDF("$" + conclusionOrder.ServiceFee, document, pageSize, canvas, normalFontRegular, smallFontPts, textWidth, priceStart, rightPage, ref currdrop, ref fTop, ref fBtm, leadingMult, linespc, descent, topmargin, leftmargin, newline: false, position: "Right");
			NextPDFLine(ref currdrop, linespc, ref fTop, ref fBtm, descent, smallFontPts, topmargin, leftmargin, pageSize, document);
			// A half-line step before and after the short rule above the order total.
			NextPDFLine(ref currdrop, linespc2, ref fTop, ref fBtm, descent, smallFontPts, topmargin, leftmargin, pageSize, document);
			// This rule runs only from the totals label column to the right edge.
			DrawLine(canvas, subStart, fTop, rightPage, fBtm, true);
			NextPDFLine(ref currdrop, linespc2, ref fTop, ref fBtm, descent, smallFontPts, topmargin, leftmargin, pageSize, document);
			text = "Order total";

			AddToCanvas(canvas, text, normalFontBold, subStart, fTop, subEnd, fBtm, leadingMult * (float)System.Convert.ToDouble(smallFontPts), "Default");

			// The order total repeats the value printed in the details block.
			PrintDataToPDF("$" + conclusionOrder.TotalCost, document, pageSize, canvas, normalFontRegular, smallFontPts, textWidth, priceStart, rightPage, ref currdrop, ref fTop, ref fBtm, leadingMult, linespc, descent, topmargin, leftmargin, newline: false, position: "Right");
			NextPDFLine(ref currdrop, linespc, ref fTop, ref fBtm, descent, smallFontPts, topmargin, leftmargin, pageSize, document);
			#endregion

			// Both must be closed before pass two reads the file, so the PDF is complete and its
			// total page count is known.
			document.Close();
			ostream.Close();


			// second pass for pagination

			// Final PDF path
			string finalPDFPath = Path.GetTempFileName();

			// Create new document and writer to the final path
			FileStream finalOstream = new FileStream(finalPDFPath, FileMode.Create);
			// Pass two needs its own document and writer because the footer text needs the final
			// page count, which exists only after pass one is complete.
			Document finalDocument = new Document(PageSize.LETTER);
			PdfWriter finalWriter = PdfWriter.GetInstance(finalDocument, finalOstream);
			// The new document is opened before any page is imported.
			finalDocument.Open();

			// Open the first PDF (temp one) to count and copy pages
			PdfReader reader = new PdfReader(strPDFPath);
			// Pages are counted after pass one has finished, so "of n" is correct on every page.
			int totalPages = reader.NumberOfPages;

			// PdfReader pages are numbered from 1, so the loop runs from 1 to totalPages
			// inclusive.
			for (int i = 1; i <= totalPages; i++)
			{
				// Starts a new page; the content written below is placed on that page.
				finalDocument.NewPage();

				// Load page from original
				PdfImportedPage page = finalWriter.GetImportedPage(reader, i);
				// Both the footer and the imported page go onto the under-content layer. The
				// footer is drawn first, so the imported page content lies on top of it in that
				// layer.
				PdfContentByte canvasControl = finalWriter.DirectContentUnder;

				// Add footer text
				AddToCanvas(
					canvasControl,
					"Page " + i.ToString() + " of " + totalPages.ToString(),
					normalFontRegular,
					leftmargin,
					footerTop,
					rightPage,
					footerBtm,
					leadingMult * (float)Convert.ToDouble(smallFontPts),
					"Center"
				);

				// Add original content
				canvasControl.AddTemplate(page, 0, 0);
			}

			// The final file is closed before it is read back, so the bytes form a complete PDF.
			finalDocument.Close();
			finalOstream.Close();

			// Read and output final PDF
			byte[] bytes = File.ReadAllBytes(finalPDFPath);
			// The download name is fixed, so every receipt downloads as Receipt.pdf.
			string strName = "Receipt";

			// Clearing the buffered response removes any page output already queued, so only the
			// PDF bytes are sent.
			Response.Clear();
			Response.Buffer = true;
			// The "attachment" disposition makes the browser download the file instead of showing
			// it inline.
			Response.AppendHeader("content-disposition", "attachment;filename=" + strName + ".pdf");
			Response.ContentType = "application/pdf";
			Response.BinaryWrite(bytes);
			Response.Flush();
			// Response.End stops the page, so no normal page rendering follows the PDF.
			Response.End();
		}

		/// <summary>
		/// Starts a new page if linesNeeded full lines from the current drop would reach the bottom
		/// limit. For example, a drop of 700 with 4 lines of 14.4 gives 757.6 ≥ 717, which triggers
		/// the break.
		/// </summary>
		protected static void EnsureSpaceOrNewPage(int linesNeeded, float linespc, ref float currdrop, ref float fTop, ref float fBtm, float descent, int fontsize, float bottomPage, float topPage, Rectangle pageSize, Document document)
		{
			if (currdrop + (linesNeeded * linespc) >= bottomPage)
			{
				// The caller's topmargin arrives as bottomPage and leftmargin as topPage, and
				// topPage is the drop that NewPDFPage restarts from.
				NewPDFPage(ref currdrop, linespc, ref fTop, ref fBtm, descent, fontsize, topPage, pageSize, document);
			}
		}

		/// <summary>
		/// Strokes a horizontal line at the band's bottom y between lft and rgt. The top argument
		/// is not used.
		/// </summary>
		protected void DrawLine(PdfContentByte canvas, float lft, float top, float rgt, float btm, bool isGrey)
		{
			// The grey stroke colour is set only when isGrey is true.
			if(isGrey)
				canvas.SetColorStroke(new iTextSharp.text.Color(Convert.ToInt32("0xFFC1C5C8", 16)));
			canvas.MoveTo(lft, btm);
			canvas.LineTo(rgt, btm);
			canvas.Stroke();
			// The stroke colour is reset after every line, so a grey line does not change later
			// strokes.
			canvas.SetColorStroke(new iTextSharp.text.Color(Convert.ToInt32("0xFF1B1B1F", 16)));
		}

		/// <summary>
		/// Counts how many lines PrintDataToPDF would need for the text at the given width, using
		/// the same wrapping rules but drawing nothing. The result is at least 1.
		/// </summary>
		protected static int GetLinesNeeded(string theText, int width)
		{
			int lines = 0;
			string curWord = "";
			string curLine = "";
			// Line breaks become spaces before measuring, so only the width decides where lines
			// wrap.
			theText = theText.Replace("\r\n", " ").Replace("\r", " ").Replace("\n", " "); // Change all new lines to spaces
			// Text no longer than the width skips the loop and counts as one line.
			if (theText.Length > width)
			{
				string[] arrWords = theText.Split(' ');
				for (int i = 0; i < arrWords.Length; i++)
				{
					curLine += arrWords[i] + " "; // Build up current line with all words until we find a word that makes it too wide
					// Worked example with width 10 and "aaaa bbbb cccc": "aaaa bbbb " is 10
					// characters and fits, then adding "cccc " makes 15, so one line is counted.
					// The final increment adds the last line, giving 2.
					if (curLine.Length > width) // Too wide, need to write to canvas
					{
						// A word that overflows when nothing has been gathered yet does not count
						// an empty line.
						if (curWord.Length > 0)
						{
							lines++;
						}
						curWord = curLine = arrWords[i] + " "; // Start again with current word and line
						// Long-word case: at width 10, a 25-letter word (26 characters with its
						// space) drops 9 characters per step, 26 → 17 → 8, adding 2 lines before
						// the final count.
						while (curWord.Length > width) // Edge case: very, very, very long word (longer than width) that needs to be split up
						{
							curWord = curWord.Substring(width - 1);
							lines++;
						}
					}
					else
					{
						curWord += arrWords[i] + " "; // Add current word to word
					}
				}
			}
			// The closing increment counts the last partial line, and it is the only line counted
			// for short text.
			lines++;
			return lines;
		}
		/// <summary>
		/// Draws text into the column from start to end, wrapping after about width characters.
		/// Each full line and each hyphenated piece of an over-long word is drawn at the current
		/// band. With newline true the band moves down one linespc after each piece, including the
		/// last; with newline false every piece goes into the same band.
		/// </summary>
		protected static void PrintDataToPDF(string theText, Document document, Rectangle pageSize, PdfContentByte canvas, iTextSharp.text.Font font, int fontsize, int width, float start, float end, ref float currdrop, ref float fTop, ref float fBtm, float leadingMult, float linespc, float descent, float bottomPage, float topPage, bool newline = false, string position = "Default")
		{
			string curWord = "";
			string curLine = "";
			theText = theText.Replace("\r\n", " ").Replace("\r", " ").Replace("\n", " "); // Change all new lines to spaces
			// Text within the width is drawn whole in one call, after line breaks have been turned
			// into spaces.
			if (theText.Length > width)
			{
				string[] arrWords = theText.Split(' ');
				for (int i = 0; i < arrWords.Length; i++)
				{
					curLine += arrWords[i] + " "; // Build up current line with all words until we find a word that makes it too wide
					if (curLine.Length > width) // Too wide, need to write to canvas
					{
						// When the next word overflows, the words gathered so far are drawn as one
						// line, trimmed of the trailing space.
						if (curWord.Length > 0)
						{
							AddToCanvas(canvas, curWord.Trim(), font, start, fTop, end, fBtm, leadingMult * (float)System.Convert.ToDouble(fontsize), position);
							if (newline)
								NextPDFLine(ref currdrop, linespc, ref fTop, ref fBtm, descent, fontsize, bottomPage, topPage, pageSize, document);
						}
						// The overflowing word starts both the new line and the new word buffer.
						curWord = curLine = arrWords[i] + " "; // Start again with current word and line
						while (curWord.Length > width) // Edge case: very, very, very long word (longer than width) that needs to be split up
						{
							// Over-long words are cut into pieces of width − 1 characters plus a
							// hyphen, so each drawn piece is exactly width characters long.
							string tempWord = curWord.Substring(0, width - 1) + "-";
							curWord = curWord.Substring(width - 1);
							AddToCanvas(canvas, tempWord.Trim(), font, start, fTop, end, fBtm, leadingMult * (float)System.Convert.ToDouble(fontsize), position);
							if (newline)
								NextPDFLine(ref currdrop, linespc, ref fTop, ref fBtm, descent, fontsize, bottomPage, topPage, pageSize, document);
						}
					}
					else
					{
						curWord += arrWords[i] + " "; // Add current word to word
					}
				}
			}
			else
			{
				// Short text goes straight to the final draw below.
				curWord = theText;
			}
			// Draws the rest of the wrapped text, or the whole short text.
			AddToCanvas(canvas, curWord.Trim(), font, start, fTop, end, fBtm, leadingMult * (float)System.Convert.ToDouble(fontsize), position);
			if (newline)
				NextPDFLine(ref currdrop, linespc, ref fTop, ref fBtm, descent, fontsize, bottomPage, topPage, pageSize, document);
		}
		/// <summary>
		/// Moves down one step, recomputes the band and starts a new page when the drop reaches the
		/// bottom limit. For example, 710 + 14.4 = 724.4 ≥ 717 breaks to a new page, and the next
		/// line begins at 50 + 14.4 = 64.4.
		/// </summary>
		protected static void NextPDFLine(ref float currdrop, float linespc, ref float fTop, ref float fBtm, float descent, int fontsize, float bottom, float top, Rectangle pageSize, Document document)
		{
			currdrop += linespc;
			// The band is the font size plus 3 points tall, ending at the new drop, with both
			// edges shifted by descent.
			fTop = pageSize.GetTop(currdrop + (fontsize + 3)) - descent;
			fBtm = pageSize.GetTop(currdrop) - descent;
			if (currdrop >= bottom)
			{
				NewPDFPage(ref currdrop, linespc, ref fTop, ref fBtm, descent, fontsize, top, pageSize, document);
			}
		}
		/// <summary>
		/// Restarts the drop at top (the callers pass the left-margin value 50), begins a new PDF
		/// page and then moves one step down, so the first line of the new page sits at top +
		/// linespc.
		/// </summary>
		protected static void NewPDFPage(ref float currdrop, float linespc, ref float fTop, ref float fBtm, float descent, int fontsize, float top, Rectangle pageSize, Document document)
		{
			currdrop = top;
			// NewPage must come before any drawing meant for the new page, because drawing goes to
			// the page that is current.
			document.NewPage();
			currdrop += linespc;
			fTop = pageSize.GetTop(currdrop + (fontsize + 3)) - descent;
			fBtm = pageSize.GetTop(currdrop) - descent;
		}
		/// <summary>
		/// Draws one phrase in a single-column rectangle between the given x and y values, using
		/// the given leading and alignment.
		/// </summary>
		protected static void AddToCanvas(PdfContentByte canvas, string theText, iTextSharp.text.Font font, float lft, float top, float rgt, float btm, float leading, string strAlign)
		{
			ColumnText columnText = new ColumnText(canvas);
			columnText.SetSimpleColumn(new Phrase(theText, font), lft, top, rgt, btm, leading, GetElementAlignment(strAlign));
			// Go lays out as much of the phrase as fits in the rectangle.
			columnText.Go();
		}
		/// <summary>
		/// Maps "Right" and "Center" to the matching alignment. Any other string, including
		/// "Default" and differently cased spellings, gives left alignment.
		/// </summary>
		protected static int GetElementAlignment(string fontAlignment)
		{
			int alignment;
			switch (fontAlignment)
			{
				case "Right":
					alignment = Element.ALIGN_RIGHT;
					break;
				case "Center":
					alignment = Element.ALIGN_CENTER;
					break;
				default:
					alignment = Element.ALIGN_LEFT;
					break;
			}
			return alignment;
		}

		/// <summary>
		/// Returns the name of the community.
		/// </summary>
		/// <returns>CommunityName</returns>
		protected string GetCommunityName()
		{
			var commName = "";

			var localConnection = new MySqlConnection(DataAccess.ConnectionString());
			string message;

			short sch_year;
			// message receives the building key from the year lookup and is passed on to
			// GetNuggetSpecs.
			Common_thread_safe.GetCurrentYearVars(out message, out sch_year, localConnection);

			#region Load specific SchoolYearData if it exists
			if (SqlGenericFunctions.DoesSchoolYearDataExist(sch_year))
			{
				short corrected_year;
				var schoolSpecsList = new Lic_Specs_thread_safe.SchoolSpecsData[Lic_Specs_thread_safe.MAX_BUILDINGS_IN_DISTRICT];

				schoolSpecsList = Lic_Specs.GetNuggetSpecs(message, out corrected_year);


				if (schoolSpecsList.Length != 0)
				{
					// Only the first entry of the returned array is used.
					commName = schoolSpecsList[0].lic_Name;
				}
			}
			#endregion
			return commName;
		}

		/// <summary>
		/// Escapes a value for use inside a quoted MySQL string literal in the hand-built queries
		/// below. A null value becomes an empty string.
		/// </summary>
		private static string SqlEscape(string value)
		{
			return MySqlHelper.EscapeString(value ?? String.Empty);
		}

		/// <summary>
		/// Returns the cancellation settings and start date for one class session, joined through
		/// the order detail rows. It returns an empty table when nothing matches, and callers read
		/// only the first row.
		/// </summary>
		public DataTable LoadCommunityCancellationInfo(string communityEducationID, string sessionID)
		{
			// CancellationFee is coalesced to 0 in SQL, and DISTINCT collapses identical rows
			// coming from several order detail records for the same session.
			string query = @"
					SELECT DISTINCT
						comed.CommunityEducationID,
						comed.Fee,
						comed.IsAllowCancellation,
						comed.CancellationDeadline,
						comed.HasCancellationFee,
						COALESCE(comed.CancellationFee, 0) AS CancellationFee,
						s.StartDate,
            comedDetail.Status
					FROM generalstore_community_education comed
					JOIN generalstore_order_details_community_education comedDetail
						ON comedDetail.CommunityEducationID = comed.CommunityEducationID
					JOIN generalstore_community_education_sessions s
						ON s.SessionID = comedDetail.SessionID
					 AND s.CommunityEducationID = comedDetail.CommunityEducationID
					WHERE comedDetail.CommunityEducationID = @communityEducationID
					  AND comedDetail.SessionID = @sessionID;";

			var dataTable = new DataTable();
			// The adapter opens the closed connection for Fill and closes it afterwards, and the
			// using blocks dispose both objects.
			using (var conn = new MySqlConnection(DataAccess.ConnectionString()))
			using (var cmd = new MySqlCommand(query, conn))
			{
				// The IDs are passed as parameters rather than built into the SQL text.
				cmd.Parameters.AddWithValue("@communityEducationID", communityEducationID);
				cmd.Parameters.AddWithValue("@sessionID", sessionID);
				using (var adapter = new MySqlDataAdapter(cmd))
				{
					adapter.Fill(dataTable);
				}
			}
			return dataTable;
		}

		/// <summary>
		/// Opens the community education cancel popup for one order. It lists the eligible classes
		/// that are not blocked by the deadline rule. The popup opens only if at least one row is
		/// bound, because the open script is registered in the row binder.
		/// </summary>
		protected void lbl_community_refund_Click(object sender, EventArgs e)
		{
			// The order number comes from the link's OrderID attribute, which the detail binding
			// set, and is saved to session for the row binder.
			var orderID = ((LinkButton)sender).Attributes["OrderID"];
			OrderID = orderID;
			MySqlConnection conn = new MySqlConnection(DataAccess.ConnectionString());
			var order = GeneralOrder.LoadSingleGeneralOrder(orderID, conn);
			var cancelList = new List<GeneralOrderItem>();
            
			// Items whose status is in excludedStatuses are skipped before any query runs.
			foreach (var item in order.CommunityEdItems)
			{
                if (excludedStatuses.Contains(item.ItemStatus, StringComparer.OrdinalIgnoreCase))
                    continue;

				var info = LoadCommunityCancellationInfo(item.ItemID, item.SessionID);
				bool canCancel = false;

				// canCancel being true means the class is left out of the list. A class with no
				// info row or an unparsable start date keeps canCancel false and is listed.
				if (info.Rows.Count > 0 && DateTime.TryParse(info.Rows[0]["StartDate"].ToString(), out DateTime classDate))
				{
					int deadlineDays = Convert.ToInt16(info.Rows[0]["CancellationDeadline"]);
					// For example, a class 3 days away with a 7-day deadline gives 3 < 7, so it is
					// left out, while one 10 days away is listed.
					if ((classDate - DateTime.Today).TotalDays < deadlineDays)
						canCancel = true;

					// Classes that do not allow cancellation are always left out.
					if (Convert.ToBoolean(info.Rows[0]["IsAllowCancellation"]) == false)
						canCancel = true;
				}

				if (!canCancel)
					cancelList.Add(item);
			}

			// Binding creates one popup row per listed class. That row's binder fills the hidden
			// fields read in step two.
			rpt_community_edCancelItems.DataSource = cancelList;
			rpt_community_edCancelItems.DataBind();
		}

		//Add Items to CancelCommunityItems List
		protected void rpt_community_edCancelItems_ItemDataBound(object sender, RepeaterItemEventArgs e)
		{
			// Runs for every repeater item with no item-type check, so the template must not have
			// header or footer items; they would have a null DataItem.
			var item = e.Item.DataItem as GeneralOrderItem;

			HtmlGenericControl div_item_image = (HtmlGenericControl)e.Item.FindControl("div_item_image");
			HiddenField hdn_item_image_url = (HiddenField)e.Item.FindControl("hdn_item_image_url");

			HiddenField orderId = (HiddenField)e.Item.FindControl("hdn_OrderID");
			HiddenField orderStatus = (HiddenField)e.Item.FindControl("hdn_OrderStatus");
			HiddenField communityEdId = (HiddenField)e.Item.FindControl("hdn_CommunityEducationID");
			HiddenField sessionId = (HiddenField)e.Item.FindControl("hdn_sessionID");
			HiddenField autoSequenceId = (HiddenField)e.Item.FindControl("hdn_AutoSequenceID");

			var classTitle = (Label)e.Item.FindControl("lbl_class_title");
			var classDates = (Label)e.Item.FindControl("lbl_class_dates");
			var classDays = (Label)e.Item.FindControl("lbl_class_days");
			var classTimes = (Label)e.Item.FindControl("lbl_class_times");
			var classParticipants = (Label)e.Item.FindControl("lbl_class_participants");


			// The hidden fields carry the order, status, class, session and detail row IDs across
			// the postback to btn_com_ed_main_next_Click.
			orderId.Value = OrderID;
			orderStatus.Value = item.OrderStatus.ToString();
			communityEdId.Value = item.ItemID.ToString();
			sessionId.Value = item.SessionID.ToString();
			autoSequenceId.Value = item.AutoSequenceID.ToString();

			classTitle.Text = item.ItemName.ToString();
			classDays.Text = item.DaysOfWeek.ToString();
			classTimes.Text = item.SessionTime;
			classDates.Text = item.SessionDate;
			classParticipants.Text = item.Attendee;

			// "~" is replaced with ".", turning an app-root path into one relative to the current
			// page. The same URL goes into the style and the hidden field that feeds the email
			// thumbnail.
			var imageURL = item.ItemPhoto.ToString().Replace("~", ".");

			div_item_image.Style.Add("background-image", "url(" + imageURL + ")");

			hdn_item_image_url.Value = imageURL;
			// Each bound row resets the popup to step one and hides the back button and steps two
			// and final.
			div_comunityEd_cancel_step1.Attributes.CssStyle.Remove("display");
			div_comunityEd_cancel_step1.Attributes.CssStyle.Add("display", "flex");

			ib_back_to_community_ed_return_classes.Style.Add("display", "none");

			div_comunityEd_cancel_step2.Attributes.Add("style", "display:none");
			div_comunityEd_cancel_final.Attributes.Add("style", "display:none");

			// Refreshes the panel named for the apparel popup.
			up_Apparel_refund_popup.Update();
			string openCommunityedrefund = "OpenCommunityedrefund();";
			// The script key is fixed, so registering it once per row still opens the popup only
			// once.
			ScriptManager.RegisterStartupScript(this.Page, this.Page.GetType(), "OpenCommunityedrefund", openCommunityedrefund, true);
		}

		/// <summary>
		/// Step two of the community education cancel flow. It collects the checked classes with
		/// their fee rules, stores them in session and shows the confirmation step.
		/// </summary>
		protected void btn_com_ed_main_next_Click(object sender, EventArgs e)
		{
			var cancelCommunityEdEmailModel = new CancelCommunityEdEmailModel();

			// Rows are read from posted control state, so the repeater must have been bound
			// earlier in the same popup.
			foreach (RepeaterItem item in rpt_community_edCancelItems.Items)
			{
				var item_image_url= (HiddenField)item.FindControl("hdn_item_image_url");
				var orderId = (HiddenField)item.FindControl("hdn_OrderID");
				var communityEdId = (HiddenField)item.FindControl("hdn_CommunityEducationID");
				var sessionId = (HiddenField)item.FindControl("hdn_sessionID");
				var autoSequenceId = (HiddenField)item.FindControl("hdn_AutoSequenceID");
				var classTitle = (Label)item.FindControl("lbl_class_title");
				var classDates = (Label)item.FindControl("lbl_class_dates");
				var classDays = (Label)item.FindControl("lbl_class_days");
				var classTimes = (Label)item.FindControl("lbl_class_times");
				var classParticipants = (Label)item.FindControl("lbl_class_participants");
				var cb_cancel_community_ed_item = (CheckBox)item.FindControl("cb_cancel_community_ed_item");

				// Order, class and session IDs are written from every row, checked or not, so the
				// model keeps the values of the last row.
				cancelCommunityEdEmailModel.OrderNumber = orderId.Value;
				cancelCommunityEdEmailModel.CommunityEducationID = communityEdId.Value;
				cancelCommunityEdEmailModel.SessionID = sessionId.Value;
				// Only checked rows that still return an info row are added to the model.
				if ( cb_cancel_community_ed_item != null && cb_cancel_community_ed_item.Checked )
				{
					var info = LoadCommunityCancellationInfo(cancelCommunityEdEmailModel.CommunityEducationID, cancelCommunityEdEmailModel.SessionID);
					if (info.Rows.Count > 0)
					{
						CancelCommunityEdEmailItem cancelCommunityEdEmailItem = new CancelCommunityEdEmailItem();

						cancelCommunityEdEmailItem.ThumbnailUrl = item_image_url.Value; 
						cancelCommunityEdEmailItem.AutoSequenceID = autoSequenceId.Value; 
						cancelCommunityEdEmailItem.CommunityEducationID = communityEdId.Value;
						cancelCommunityEdEmailItem.Name= classTitle.Text;
						cancelCommunityEdEmailItem.Dates = classDates.Text;
						cancelCommunityEdEmailItem.Days = classDays.Text;
						cancelCommunityEdEmailItem.Time = classTimes.Text;
						cancelCommunityEdEmailItem.Participants = classParticipants.Text;
						// Cost is the class Fee from the database, not a price posted by the page.
						cancelCommunityEdEmailItem.Cost= Convert.ToDouble(info.Rows[0]["Fee"]);
						cancelCommunityEdEmailItem.HasCancellationFee = Convert.ToBoolean(info.Rows[0]["HasCancellationFee"]);
						// The query already coalesces CancellationFee to 0, so this DBNull check
						// is a second safeguard.
						cancelCommunityEdEmailItem.CancellationFee = info.Rows[0]["CancellationFee"] == DBNull.Value ? 0.0 : Convert.ToDouble(info.Rows[0]["CancellationFee"]);
						// Convert.ToInt16 throws when CancellationDeadline is NULL in the
						// database.
						cancelCommunityEdEmailItem.CancellationDeadline = Convert.ToInt16(info.Rows[0]["CancellationDeadline"]);
						cancelCommunityEdEmailItem.StartDate = info.Rows[0]["StartDate"].ToString();

						cancelCommunityEdEmailModel.Items.Add(cancelCommunityEdEmailItem);
					}
				}

				// This block sits inside the loop, so once one item is added it runs again after
				// every later row. The state after the last row is what remains.
				if (cancelCommunityEdEmailModel.Items.Count > 0)
				{
					// Stored in session because the final cancel button posts back separately and
					// reads these items from there.
					communityEdCancelItems = cancelCommunityEdEmailModel;
					rpt_community_edCancelDetail.DataSource = cancelCommunityEdEmailModel.Items;
					rpt_community_edCancelDetail.DataBind();

					// Hides step one and shows step two with the back button; the final step stays
					// hidden.
					div_comunityEd_cancel_step1.Attributes.CssStyle.Remove("display");
					div_comunityEd_cancel_step1.Attributes.CssStyle.Add("display", "none");

					ib_back_to_community_ed_return_classes.Style.Add("display", "flex");

					div_comunityEd_cancel_step2.Attributes.Add("style", "display:block");
					div_comunityEd_cancel_final.Attributes.Add("style", "display:none");

					up_community_ed_refund_popup.Update();
				}				
			}
		}

		/// <summary>
		/// Sets each confirmation row's text: a full refund by default, or the refund plus a fee
		/// notice when a fee applies.
		/// </summary>
		protected void rpt_community_edCancelDetail_ItemDataBound(object sender, RepeaterItemEventArgs e)
		{
			var item = e.Item.DataItem as CancelCommunityEdEmailItem;
			var classTitle = (Label)e.Item.FindControl("lbl_class_title");
			var classCancelText = (Label)e.Item.FindControl("lbl_class_cancelDetails");
			var cancellationPolicyText = (Label)e.Item.FindControl("lbl_cancellation_policy");
			var ph_cancellation_policy = (HtmlGenericControl)e.Item.FindControl("div_cancellation_policy");

			classTitle.Text= item.Name;
			
			// The default text covers items with no cancellation fee and items whose start date
			// does not parse.
			classCancelText.Text = "You’ll receive a full refund of " + item.Cost.ToString("C", System.Globalization.CultureInfo.GetCultureInfo("en-US")) + ", and no cancellation fee will be charged.";
			
			if ( item.HasCancellationFee == true && DateTime.TryParse(item.StartDate, out DateTime startDate) )
			{
				// A fee applies when the deadline is 0 or fewer than deadline days remain. For
				// example, cost 80, fee 15, deadline 7 and a start 5 days away give the fee
				// wording with $80.00 and $15.00.
				int deadlineDays = Convert.ToInt16(item.CancellationDeadline);
				if (deadlineDays == 0 || (startDate - DateTime.Now).TotalDays < deadlineDays)
				{
					// Amounts are formatted as en-US currency regardless of the server culture.
					classCancelText.Text = "You’ll receive a refund of the " + item.Cost.ToString("C", System.Globalization.CultureInfo.GetCultureInfo("en-US")) + " enrollment fee, but you’ll be charged a " + item.CancellationFee.ToString("C", System.Globalization.CultureInfo.GetCultureInfo("en-US")) + " cancellation fee for this session.";
					cancellationPolicyText.Text = "In the event you need to cancel your class, we charge a " + item.CancellationFee.ToString("C", System.Globalization.CultureInfo.GetCultureInfo("en-US")) + " cancellation fee if cancelled less than " + item.CancellationDeadline + " days before the class is scheduled to start.";
				}
			}
		}

		/// <summary>
		/// Final step: works out the refund, requests it, and only after an OK status queues the
		/// database updates, emails each class and shows the final summary.
		/// </summary>
		protected void btn_community_ed_Cancel_Click(object sender, EventArgs e)
		{
			// Reads the model saved in session by step two. OrderNumber is the value written from
			// the last row there.
			var orderID = communityEdCancelItems.OrderNumber;
			string communityClassName = "";
			double refundTotal = 0.0;

			MySqlConnection conn = new MySqlConnection(DataAccess.ConnectionString());
			foreach (CancelCommunityEdEmailItem communityEducationItems in communityEdCancelItems.Items)
			{
				// Each class name is followed by " and ", and the trailing one is removed after
				// the loop.
				communityClassName += communityEducationItems.Name + " and ";
				refundTotal += communityEducationItems.Cost;

				// Refund total = sum of class fees minus each fee that applies. For example,
				// classes at 80 and 50 with a 15 fee applying only to the first give 115.
				if (communityEducationItems.HasCancellationFee == true && DateTime.TryParse(communityEducationItems.StartDate, out DateTime startDate))
				{
					int deadlineDays = Convert.ToInt16(communityEducationItems.CancellationDeadline);
					if ( deadlineDays == 0 || (startDate - DateTime.Today).TotalDays < deadlineDays)
						refundTotal -= communityEducationItems.CancellationFee;
				}
			}

			// Reads the transaction, user and contact name needed for the refund call and the log
			// rows. Nothing else happens if the order is not found.
			var order = DataAccess.RunSqlQuerywithDataTable("SELECT OrderID,TransactionID, UserID, CONCAT(c.FirstName, ' ', c.LastName) as Name FROM generalstore_orders gso JOIN Contacts c ON gso.UserID = c.FamRefNum WHERE OrderID='" + SqlEscape(orderID) + "';");

			if (order.Rows.Count > 0)
			{
				// Cuts at the last "and". For example, "Art and Chess and " becomes "Art and
				// Chess".
				communityClassName = communityClassName.Substring( 0, communityClassName.LastIndexOf("and")).TrimEnd();

				// The refund request carries the transaction ID, the computed total as text and
				// the joined class names.
				var refund_object = ZENRETIXPayments.RefundTransaction(order.Rows[0]["TransactionID"].ToString(), refundTotal.ToString(), 3, order.Rows[0]["UserID"].ToString(), "0", communityClassName, new MySqlConnection(DataAccess.ConnectionString()));
				// Database updates and emails happen only when the refund result's statusCode is
				// "OK".
				if (refund_object.statusCode == "OK")
				{
					// Update Order Status Depending on Item Type
					string updateOrderStatus = "UPDATE generalstore_orders SET PaymentStatus = " + ((int)GeneralStoreStatus.refundedPending).ToString() + " WHERE OrderID = '" + SqlEscape(orderID) + "';";

					// The same fee rule is applied again per class to get each row's own refund
					// amount.
					foreach (CancelCommunityEdEmailItem communityEducationItems in communityEdCancelItems.Items)
					{
						var refundAmount = Convert.ToDecimal(communityEducationItems.Cost);
						if (communityEducationItems.HasCancellationFee == true && DateTime.TryParse(communityEducationItems.StartDate, out DateTime startDate))
						{
							int deadlineDays = Convert.ToInt16(communityEducationItems.CancellationDeadline);
							if (deadlineDays == 0 || (startDate - DateTime.Today).TotalDays < deadlineDays)
								refundAmount -= Convert.ToDecimal(communityEducationItems.CancellationFee);
						}
						// The refund amount is written with two decimals in invariant culture, for
						// example 65.00, so the decimal separator is always a dot in the SQL.
						updateOrderStatus += "UPDATE generalstore_order_details_community_education SET Status = " + ((int)GeneralStoreStatus.refundedPending).ToString() + ", isCanceled = 1, RefundAmount = "+ refundAmount.ToString("F2", CultureInfo.InvariantCulture) +" WHERE AutoSequenceID = '" + SqlEscape(communityEducationItems.AutoSequenceID) + "'; ";

						// Each class also gets a status log row. The values go from delivered to
						// refundedPending, and the detail row ID links the log row to the order
						// detail.
						updateOrderStatus += String.Format(@"INSERT INTO {0}
																					({1},
																					 {2},
																					 {3},
																					 {4},
																					 {5},
																					 {6},
																					 {7},
																					 {8},
																					 {9})
																				VALUES
																					('{10}',
																					 '{11}',
																					 4,
																					 '{12}',
																					 {13},
																					 {14},
																					 {15},
																					 {16},
																					 '{17}'); ",
																											   "generalstore_order_status_log",
																											   "OrderID",
																											   "ItemID",
																											   "ItemType",
																											   "UpdateUserName",
																											   "ItemStatus",
																											   "OldItemStatus",
																											   "OldOrderStatus",
																											   "OrderStatus",
																											   "DetailAutoSequenceID",
																											   SqlEscape(orderID),
																											   SqlEscape(communityEducationItems.CommunityEducationID),
																											   SqlEscape(order.Rows[0]["Name"].ToString()),
																											   (int)GeneralStoreStatus.refundedPending,
																											   (int)GeneralStoreStatus.delivered,
																											   0,
																											   (int)GeneralStoreStatus.refundedPending,
																											   SqlEscape(communityEducationItems.AutoSequenceID));


						//Send Email
						var communityEdEmail = Email.GetProductTemplateHtml();
						// en-US currency text shared by the description and the {{ClassFee}}
						// placeholder.
						var classFee = communityEducationItems.Cost.ToString("C", System.Globalization.CultureInfo.GetCultureInfo("en-US"));
						var productDescription = communityEducationItems.Dates + "\n" +
												 communityEducationItems.Days + "\n" +
												 communityEducationItems.Time + "\n" +
												 classFee + "\nAttendee: " + communityEducationItems.Participants;
						// The thumbnail URL gets width, height and the current tick count
						// appended, so each email uses a distinct image URL. The other values are
						// HTML-encoded before they replace the placeholders.
						communityEdEmail = communityEdEmail
													.Replace("{{ProductImageURL}}", WebUtility.HtmlEncode(Email.GetAbsoluteUrl(communityEducationItems.ThumbnailUrl + "&width=" + ProductImageSizes.Thumb.Width.ToString() + "&height=" + ProductImageSizes.Thumb.Height.ToString() + "&t=" + DateTime.Now.Ticks.ToString())))
													.Replace("{{ProductName}}", WebUtility.HtmlEncode(communityEducationItems.Name))
													.Replace("{{ProductDescription}}", WebUtility.HtmlEncode(productDescription));

						string toAddress = null;
						string emailbody = null;
						// Fills the recipient argument and the body template by ref from the
						// stored email settings.
						Email.GetCommuntiyEdReturnEmail(ref toAddress, ref emailbody, conn);
						// {{ProductList}} receives the built HTML unencoded; every other
						// placeholder is HTML-encoded.
						emailbody = emailbody.Replace("{{FirstName}}", WebUtility.HtmlEncode(UserFirstName))
												.Replace("{{ClassName}}", WebUtility.HtmlEncode(communityEducationItems.Name))
												.Replace("{{ProductList}}", communityEdEmail)
												.Replace("{{OrderNumber}}", WebUtility.HtmlEncode(orderID))
												.Replace("{{ClassFee}}", WebUtility.HtmlEncode(classFee))
												.Replace("{{CancellationFee}}", WebUtility.HtmlEncode(communityEducationItems.CancellationFee.ToString("C", System.Globalization.CultureInfo.GetCultureInfo("en-US"))))
												.Replace("{{TotalPrice}}", WebUtility.HtmlEncode(refundAmount.ToString("C", System.Globalization.CultureInfo.GetCultureInfo("en-US"))));

						// Emails go out inside the loop, one per class, before the batched SQL
						// runs.
						Email.SendEmail(toAddress, emailbody, UserEmail);
					}
					// All queued statements (order status, detail rows and log rows) run in one
					// call after the loop.
					DataAccess.RunNonQueryTransaction(updateOrderStatus);

					lbl_communityED_final_body.Text = "Your enrollment in " + communityClassName + " has been cancelled.";

					// The summary total is the fee-adjusted sum from the first loop, shown with
					// "$" and N2, for example $115.00.
					communityEdCancelItems.RefundTotal = refundTotal;
					lbl_cancel_Total_amount.Text = "$" + communityEdCancelItems.RefundTotal.ToString("N2");
					rpt_community_edCancelFinal.DataSource = communityEdCancelItems.Items;
					rpt_community_edCancelFinal.DataBind();

					div_comunityEd_cancel_step1.Attributes.CssStyle.Remove("display");
					div_comunityEd_cancel_step1.Attributes.CssStyle.Add("display", "none");

					div_comunityEd_cancel_step2.Attributes.Add("style", "display:none");
					ib_back_to_community_ed_return_classes.Style.Add("display", "none");

					div_comunityEd_cancel_final.Attributes.Add("style", "display:block");
				}
			}
			// Refreshes the popup panel whether or not the refund succeeded.
			up_community_ed_refund_popup.Update();
		}

		/// <summary>
		/// Reloads the order that was open when the popup started so the changed statuses show
		/// after the popup closes.
		/// </summary>
		protected void btn_close_commED_cancel_Click(object sender, EventArgs e)
		{
			ViewOrderDetails(SelectedOrderID);
			up_order_history.Update();
		}

		/// <summary>
		/// Shows each class's refund line in the final summary. The fee row appears and the amount
		/// shown is reduced whenever the same fee rule applies.
		/// </summary>
		protected void rpt_community_edCancelFinal_ItemDataBound(object sender, RepeaterItemEventArgs e)
		{
			var item = e.Item.DataItem as CancelCommunityEdEmailItem;
			var classRefundText = (Label)e.Item.FindControl("lbl_class_refund_text");
			var classRefundAmount = (Label)e.Item.FindControl("lbl_class_refund_amount");
			var cancellationFeePH = (HtmlGenericControl)e.Item.FindControl("div_cancel_fee");
			var cancellationFeeText = (Label)e.Item.FindControl("lbl_cancel_fee_text");
			var cancellationFeeAmount = (Label)e.Item.FindControl("lbl_cancel_fee_amount");

			classRefundText.Text = item.Name + " fee refund";
			// The refund starts at the full cost. For example, cost 80 with a 15 fee due shows
			// −$15.00 and a refund of $65.00.
			double refundAmount = item.Cost;

			if (item.HasCancellationFee == true && DateTime.TryParse(item.StartDate, out DateTime startDate))
			{
				if (item.CancellationDeadline == 0  || (startDate - DateTime.Today).TotalDays < item.CancellationDeadline)
				{
					// The fee row is shown only here. Its display style stays as the markup sets
					// it when no fee applies.
					cancellationFeePH.Style["display"] = "flex";
					cancellationFeeText.Text = item.Name + " cancellation fee";
					cancellationFeeAmount.Text = "-" + item.CancellationFee.ToString("C", System.Globalization.CultureInfo.GetCultureInfo("en-US"));
					refundAmount -= item.CancellationFee;
				}
			}
			classRefundAmount.Text = refundAmount.ToString("C", System.Globalization.CultureInfo.GetCultureInfo("en-US"));
		}

		/// <summary>
		/// Opens the apparel popup in cancel or return mode, as set by isCancelApparel. Multi-unit
		/// lines are split into one selectable row per unit.
		/// </summary>
		protected void lbl_items_returns_Click(object sender, EventArgs e)
		{
			var orderID = ((LinkButton)sender).Attributes["OrderID"];
			OrderID = orderID;
			MySqlConnection conn = new MySqlConnection(DataAccess.ConnectionString());
			var order = GeneralOrder.LoadSingleGeneralOrder(orderID, conn);

			// Starts from the eligible apparel items, those whose status is not in
			// excludedStatuses.
			List<GeneralOrderItem> items = order.ApparelAndAccessoryItems
			.Where(x => !excludedStatuses.Contains(x.ItemStatus, StringComparer.OrdinalIgnoreCase))
			.ToList();

			
			// Cancel mode keeps only approved or denied items; return mode keeps all other
			// eligible items.
			if (isCancelApparel)
			{
				items = items.Where(x => x.ItemStatus == Convert.ToString((int)GeneralStoreStatus.approved) || x.ItemStatus == Convert.ToString((int)GeneralStoreStatus.denied)).ToList();
			}
			else
			{
				items = items.Where(x => x.ItemStatus != Convert.ToString((int)GeneralStoreStatus.approved) && x.ItemStatus != Convert.ToString((int)GeneralStoreStatus.denied)).ToList();
			}
			

			var itemList = new List<GeneralOrderItem>();

			foreach ( var item in items)
			{
				// A line with quantity greater than 1 becomes that many rows of quantity "1". All
				// copies share the original AutoSequenceID, so each checked copy later acts on the
				// same detail row.
				int quantity = Convert.ToInt32(item.Quantity);
				if (Convert.ToInt16(item.Quantity) > 1)
				{
					for (int i = 1; i <= quantity; i++)
					{
						GeneralOrderItem newItem = new GeneralOrderItem();
						newItem.AutoSequenceID = item.AutoSequenceID;
						newItem.ItemID = item.ItemID;
						newItem.Quantity = "1";
						// Copies keep the line's TotalCost and PeritemCost unchanged; only
						// Quantity is set to "1".
						newItem.TotalCost = item.TotalCost;
						newItem.PeritemCost = item.PeritemCost;
						newItem.ItemStatus = item.ItemStatus;
						newItem.ItemName = item.ItemName;
						newItem.Color = item.Color;
						newItem.Size = item.Size;
						newItem.Status = item.Status;
						newItem.ItemPhoto = item.ItemPhoto;

						newItem.OrderID = item.OrderID;

						newItem.OrderStatus = item.OrderStatus;

						newItem.IsCommunityEducation = item.IsCommunityEducation;
						newItem.InstructorName = item.InstructorName;
						newItem.DaysOfWeek = item.DaysOfWeek;

						newItem.SessionID = item.SessionID;
						newItem.SessionDate = item.SessionDate;

						newItem.Location = item.Location;

						newItem.IsFundraiser = item.IsFundraiser;
						newItem.FundraiserName = item.FundraiserName;

						newItem.ProductID = item.ProductID;
						newItem.ProductName = item.ProductName;
						newItem.CustomMessage = item.CustomMessage;
						newItem.AddOns = item.AddOns;

						itemList.Add(newItem);
					}
				}
				else
				{
					// Single-unit lines are bound as they are, without copying.
					itemList.Add(item);
				}
			}

			rpt_orderReturnItems.DataSource = itemList;
			rpt_orderReturnItems.DataBind();

			// Hides the completion view and shows the selection view, so reopening the popup after
			// a submit starts fresh.
			div_Apparel_refund_complete.Attributes.Add("style", "display:none");
			div_Apparel_refund_main.Attributes.CssStyle.Remove("display");
			div_Apparel_refund_main.Attributes.CssStyle.Add("display", "flex");

			up_Apparel_refund_popup.Update();
			string openAPparelrefund = "OpenApparelrefund();";
			// The startup script opens the popup on the client once the partial postback
			// completes.
			ScriptManager.RegisterStartupScript(this.Page, this.Page.GetType(), "OpenApparelrefund", openAPparelrefund, true);
		}

		//Add Items to ReturnList
		protected void rpt_orderReturnItems_ItemDataBound(object sender, RepeaterItemEventArgs e)
		{
			// Fills each return row's hidden IDs, labels and thumbnail, loads the return reasons
			// and registers a script that shows the reason dropdown only while the row's checkbox
			// is checked.
			if (e.Item.ItemType == ListItemType.Item || e.Item.ItemType == ListItemType.AlternatingItem)
			{
				var item = e.Item.DataItem as GeneralOrderItem;
				var thumbnail = (System.Web.UI.WebControls.Image)e.Item.FindControl("img_cart_product");
				var autosequenceid = (HiddenField)e.Item.FindControl("hdn_Apparel_AutoSequenceID");
				var orderId = (HiddenField)e.Item.FindControl("hdn_OrderID");
				var prodId = (HiddenField)e.Item.FindControl("hdn_productID");

				var productTitle = (Label)e.Item.FindControl("lbl_product_title");

				var unitPrice = (Label)e.Item.FindControl("lbl_unit_price");
				var unitSize = (Label)e.Item.FindControl("lbl_unit_size");
				var unitColor = (Label)e.Item.FindControl("lbl_unit_color");

				var cb_returnApparelItem = (CheckBox)e.Item.FindControl("cb_return_apparel_item");

				var div_DropDownContainer = (HtmlGenericControl)e.Item.FindControl("div_DropDownContainer");
				var div_Apparel_Return_Reason = (HtmlGenericControl)e.Item.FindControl("div_Apparel_Return_Reason");
				var hr_divider = (HtmlGenericControl)e.Item.FindControl("hr_divider");
				var up_Apparel_refund_dropdown = (UpdatePanel)e.Item.FindControl("up_Apparel_refund_dropdown");
				var ddl_Apparel_Return_Reason = (Material_DropDownMenu)e.Item.FindControl("ddl_Apparel_Return_Reason");

				// The detail row ID, order number and item ID are posted back with the row and
				// read by btn_submit_Apparel_Return_Click.
				autosequenceid.Value = item.AutoSequenceID;
				orderId.Value = OrderID;
				prodId.Value = item.ItemID.ToString();

				var productName = item.ItemName.ToString();
				productTitle.Text = productName;

				var price = "$" + item.PeritemCost.ToString();
				unitPrice.Text = price;

				var size = item.Size.ToString();
				unitSize.Text = size;

				var color = item.Color.ToString();
				unitColor.Text = color;

				// ItemPhoto is used as the image URL as it is.
				thumbnail.ImageUrl = item.ItemPhoto.ToString();

				// The dropdown is refilled on every binding because LoadApparelReturnReasons
				// clears it first.
				LoadApparelReturnReasons(ddl_Apparel_Return_Reason);
				ddl_Apparel_Return_Reason.TriggerAddMenuHandlers();

				string divId = div_DropDownContainer.ClientID;
				string ddlRoot = div_Apparel_Return_Reason.ClientID;
				string checkboxId = cb_returnApparelItem.ClientID;

				string script = "";

				// The DataSource is the list bound in lbl_items_returns_Click. The last row is
				// found by comparing references.
				var dataSource = (System.Collections.IList)((Repeater)sender).DataSource;
				if (e.Item.DataItem == dataSource[dataSource.Count - 1])
				{
					// The last row has no divider to toggle, so its script leaves out the divider
					// lines. Every other row also shows or hides its divider with the checkbox.
					script = $@"
						document.getElementById('{checkboxId}').addEventListener('change', function() {{
						var container = document.getElementById('{divId}');
						var ddlRoot = document.getElementById('{ddlRoot}');
						if (!ddlRoot) return;
							if (this.checked) {{
								container.style.display = 'block';
								ddlRoot.style.display = 'contents';
							}} else {{
								container.style.display = 'none';
								ddlRoot.style.display = 'none';
							}}
						}});";
				}
				else
				{
					script = $@"
						document.getElementById('{checkboxId}').addEventListener('change', function() {{
						var container = document.getElementById('{divId}');
						var ddlRoot = document.getElementById('{ddlRoot}');
						var divider = document.getElementById('{hr_divider.ClientID}');
						if (!ddlRoot) return;
							if (this.checked) {{
								container.style.display = 'block';
								ddlRoot.style.display = 'contents';
								divider.style.display = 'block';
							}} else {{
								container.style.display = 'none';
								ddlRoot.style.display = 'none';
								divider.style.display = 'none';
							}}
						}});";
				}


				// The key includes the checkbox client ID, so every row's script is registered
				// instead of replacing the previous one.
				ScriptManager.RegisterStartupScript(this, GetType(), "toggle_" + checkboxId, script, true);
			}
		}

		/// <summary>
		/// Refills a reason dropdown: each entry's Value becomes the text and its Key, as a string,
		/// becomes the selected value that is saved as ReturnReason.
		/// </summary>
		private void LoadApparelReturnReasons(Material_DropDownMenu theDropDown)
		{
			// Clear is set before adding, so rebinding does not repeat the entries.
			theDropDown.Clear = true;
			var apparelReasons = GetReturnReasonsList();

			foreach (var currentRow in apparelReasons)
			{
				theDropDown.AddItem(currentRow.Value, currentRow.Key.ToString());
			}
		}

		/// <summary>
		/// Submits the checked apparel rows as return or cancel requests. Each row updates the
		/// database and the status log, then the email and completion view are built if any row
		/// succeeded.
		/// </summary>
		protected void btn_submit_Apparel_Return_Click(object sender, EventArgs e)
		{
			bool succeeded = false;
			// Collects one email entry per checked row whose detail record was found.
			var model = new ReturnEmailModel();

			MySqlConnection conn = new MySqlConnection(DataAccess.ConnectionString());

			// Table name used in the hand-built update and insert statements below.
			const string general_store_order_details = "generalstore_order_details";

			foreach (RepeaterItem item in rpt_orderReturnItems.Items)
			{
				//Find Checkbox
				CheckBox cb_returnApparelItem = (CheckBox)item.FindControl("cb_return_apparel_item");

				//Find Dropdown Value
				Material_DropDownMenu theDropDown = (Material_DropDownMenu)item.FindControl("ddl_Apparel_Return_Reason");

				// Looked up but not used in the statements below.
				HiddenField hidden = (HiddenField)item.FindControl("hdn_selectedValue");

				// Grab the AutoSequenceID of the current item
				HiddenField autoSequenceId = (HiddenField)item.FindControl("hdn_Apparel_AutoSequenceID");

				// Grab the OrderID of the current item
				HiddenField orderId = (HiddenField)item.FindControl("hdn_OrderID");

				// Grab the OrderStatus of the current item for the log entry
				HiddenField orderStatus = (HiddenField)item.FindControl("hdn_OrderStatus");

				// Grab the ProductId of the current item
				HiddenField productId = (HiddenField)item.FindControl("hdn_productID");

				// Written from every row, so the email's order number is the value from the last
				// row.
				model.OrderNumber = orderId.Value;

				// Reason text stays empty when the dropdown is missing. Unchecked rows are skipped
				// entirely.
				var isItemChecked = cb_returnApparelItem != null && cb_returnApparelItem.Checked;
				string theText = String.Empty;

				if (theDropDown != null)
				{
					theText = theDropDown.SelectedValue;
				}

				if (isItemChecked)
				{
					// Reloads the detail row by its ID, which gives the current quantity, costs,
					// size, colour and a thumbnail URL. The photo subquery sorts photos with the
					// item's own ColorID first, then ColorID 9999, and falls back to 0 when none
					// match.
					string loadOrderQuery = $@"
						SELECT 
							gsod.AutoSequenceID,
							gsod.ItemID,
							gsod.OrderID,
							gsod.Quantity,
							gsod.TotalCost,
							gsod.PerItemCost,
							CAST(gsod.Status AS CHAR) AS Status,
							gsii.ItemName,
							gsii.CategoryID,
							gsod.ColorID, 
							color.ColorName AS Color,
							gsod.SizeID,
							size.SizeName AS Size,
							gsod.Email, 
							CONCAT(
								'GetSpecificLogo.asmx/GetProductImage?photoID=',
								COALESCE(
									(SELECT ip.PhotoID
									 FROM generalstore_item_photos ip
									 WHERE ip.ItemID = gsod.ItemID
									   AND (ip.ColorID = gsod.ColorID OR ip.ColorID = 9999)
									 ORDER BY CASE 
											   WHEN ip.ColorID = gsod.ColorID THEN 1
											   WHEN ip.ColorID = 9999 THEN 2
											   ELSE 3
											  END, ip.SortOrder
									 LIMIT 1), 0
								),
								'&width={ProductImageSizes.Thumb.Width}&height={ProductImageSizes.Thumb.Height}&t=', UNIX_TIMESTAMP(NOW())*1000
							) AS ItemPhoto,
							0 AS IsCommunityEducation,
							NULL AS InstructorName,
							NULL AS DaysOfWeek,
							NULL AS SessionDate,
							NULL AS Location,
							0 AS IsFundraiser,
							NULL AS FundraiserID,
							NULL AS FundraiserName,
							NULL AS ProductID,
							NULL AS ProductName,
							NULL AS CustomMessage,
							NULL AS AddOns,
							CONCAT(c.FirstName, ' ', c.LastName) AS Name
						FROM generalstore_order_details gsod
						LEFT JOIN generalstore_inventory_items gsii ON gsod.ItemID = gsii.ItemID
						LEFT JOIN generalstore_sizes size ON gsod.SizeID = size.SizeID
						LEFT JOIN generalstore_colors color ON gsod.ColorID = color.ColorID
						LEFT JOIN Contacts c ON c.FamRefNum = '{SqlEscape(logged_in_UserID)}'
						WHERE gsod.AutoSequenceID = '{SqlEscape(autoSequenceId.Value)}'";

					// One query per checked row. When no row is found the row is skipped and
					// succeeded is not set.
					var dataTable = DataAccess.RunSqlQuerywithDataTable(loadOrderQuery);


					if (dataTable.Rows.Count > 0)
					{
						var emailItem = new ReturnEmailItem();
						emailItem.Name = dataTable.Rows[0]["ItemName"].ToString();
						emailItem.Size = dataTable.Rows[0]["Size"].ToString();
						emailItem.Color = dataTable.Rows[0]["Color"].ToString();
						emailItem.Quantity = Convert.ToInt16(dataTable.Rows[0]["Quantity"]);
						// Price is the row's TotalCost as read before any quantity split.
						emailItem.Price = Convert.ToDouble(dataTable.Rows[0]["TotalCost"]);
						emailItem.ThumbnailUrl = dataTable.Rows[0]["ItemPhoto"].ToString();
						model.Items.Add(emailItem);

						// The new item status and the order status written to the log are both
						// cancelPending in cancel mode and returnPending otherwise.
						int updateStatus = (int)GeneralStoreStatus.returnPending;
						if (isCancelApparel)
							updateStatus = (int)GeneralStoreStatus.cancelPending;

						int newOrderStatus = (int)GeneralStoreStatus.returnPending;
						if (isCancelApparel)
							newOrderStatus = (int)GeneralStoreStatus.cancelPending;

						// Quantity above 1 splits off one unit; otherwise only the status changes.
						// For a line of 3 with two copies checked, the first copy reduces it to 2
						// and inserts a one-unit row. The second copy rereads the same line,
						// reduces it to 1 and inserts another.
						if (Convert.ToInt16(dataTable.Rows[0]["Quantity"].ToString()) > 1)
						{
							//If the quantity is greater than 1, reduce the quantity by 1 and add a new item with a quantity of 1.
							var quantity = emailItem.Quantity - 1;
							emailItem.Quantity = 1;
							// The remaining line's total drops by one unit's cost. For example,
							// total 75 and unit cost 25 leave 50.
							var totalCost = Convert.ToDouble(dataTable.Rows[0]["TotalCost"]) - Convert.ToDouble(dataTable.Rows[0]["PerItemCost"]);
							string duplicate = "UPDATE " + general_store_order_details + " SET Quantity = " + quantity + ", TotalCost = '" + totalCost + "' WHERE AutoSequenceID = '" + SqlEscape(autoSequenceId.Value) + "'; ";
							// The new row gets one unit's cost as both total and unit cost, the
							// new status and the chosen reason. It has the same order, item, size,
							// colour and email as the original.
							duplicate += "INSERT INTO " + general_store_order_details + " (OrderID, ItemID, SizeID, ColorID, Email, TotalCost, PerItemCost, UpdateDate, Status, ReturnReason) VALUES('" + SqlEscape(orderId.Value) + "', '" + SqlEscape(productId.Value) + "', '" + dataTable.Rows[0]["SizeID"].ToString() + "', '" + dataTable.Rows[0]["ColorID"].ToString() + "', '" + SqlEscape(dataTable.Rows[0]["Email"].ToString()) + "', '" + dataTable.Rows[0]["PerItemCost"].ToString() + "', '" + dataTable.Rows[0]["PerItemCost"].ToString() + "', NOW(), '" + updateStatus.ToString() + "', '" + SqlEscape(theText) + "')";

							// The update and the insert run together as one batch.
							DataAccess.RunNonQueryTransaction(duplicate);

							// The log row records the old item status from the reloaded row and
							// the posted old order status together with the new statuses.
							DataAccess.RunNonQueryTransaction(String.Format(@" INSERT INTO {0}
																						(OrderID, ItemID, ItemType, UpdateUserName, ItemStatus, OldItemStatus, OldOrderStatus, OrderStatus)
																						VALUES
																						('{1}',
																						 '{2}',
																						 '{3}',
																						 '{4}',
																						 '{5}',
																						 '{6}',
																						 '{7}',
																						 '{8}');",
										   "generalstore_order_status_log",
										   dataTable.Rows[0]["OrderID"].ToString(),
										   dataTable.Rows[0]["ItemID"].ToString(),
										   dataTable.Rows[0]["CategoryID"].ToString(),
										   SqlEscape(dataTable.Rows[0]["Name"].ToString()),
										   updateStatus,
										   dataTable.Rows[0]["Status"].ToString(),
										   SqlEscape(orderStatus.Value),
										   newOrderStatus));

						}
						else
						{
							// If the quantity is 1, just update the status.
							DataAccess.RunNonQueryTransaction("UPDATE " + general_store_order_details + " SET Status = " + updateStatus.ToString() + " , ReturnReason = '" + SqlEscape(theText) + "' WHERE AutoSequenceID = '" + SqlEscape(autoSequenceId.Value) + "';");

							DataAccess.RunNonQueryTransaction(String.Format(@" INSERT INTO {0}
																						(OrderID, ItemID, ItemType, UpdateUserName, ItemStatus, OldItemStatus, OldOrderStatus, OrderStatus)
																						VALUES
																						('{1}',
																						 '{2}',
																						 '{3}',
																						 '{4}',
																						 '{5}',
																						 '{6}',
																						 '{7}',
																						 '{8}');",
										   "generalstore_order_status_log",
										   dataTable.Rows[0]["OrderID"].ToString(),
										   dataTable.Rows[0]["ItemID"].ToString(),
										   dataTable.Rows[0]["CategoryID"].ToString(),
										   SqlEscape(dataTable.Rows[0]["Name"].ToString()),
										   updateStatus,
										   dataTable.Rows[0]["Status"].ToString(),
										   SqlEscape(orderStatus.Value),
										   newOrderStatus));
						}

						// Rebinding the details after each processed row runs
						// rpt_order_detail_ItemDataBound, which can rewrite isCancelApparel in
						// session; later rows and the email branch read that value.
						ViewOrderDetails(orderId.Value);
						succeeded = true;
					}
				}
			}

			// The email and completion view are built only when at least one row was processed.
			if (succeeded)
			{
				var storeSettings = LoadGeneralStoreSettings(conn);
				var pickupData = GetPickupLocationData(storeSettings);

				// The building and room form the first address line, and blank parts are dropped.
				var locationLine1 = String.Join(" ", new[] { pickupData.Building, pickupData.Room }.Where(s => !String.IsNullOrWhiteSpace(s)));
				// Address lines are joined with "\n"; the on-page label later turns them into "<br
				// />".
				var locationLine2 = String.Join("\n", new[] { locationLine1, pickupData.AddressLine1, pickupData.AddressLine2, pickupData.CSZ }.Where(s => !String.IsNullOrWhiteSpace(s)));

				var productList = "";

				// The refund total sums each item's Price, and each email line shows Price ×
				// Quantity in en-US currency. For example, 25 × 1 gives $25.00.
				foreach (var item in model.Items ?? Enumerable.Empty<ReturnEmailItem>())
				{
					model.RefundTotal = model.RefundTotal + item.Price;
					var combinedDescription = item.Size + "\n" + item.Color + "\nQuantity: " + item.Quantity;

					var returnEmail = Email.GetProductWithPriceTemplateHtml();
					returnEmail = returnEmail.Replace("{{ProductImageURL}}", WebUtility.HtmlEncode(Email.GetAbsoluteUrl(item.ThumbnailUrl)));
					returnEmail = returnEmail.Replace("{{ProductName}}", WebUtility.HtmlEncode(item.Name));
					returnEmail = returnEmail.Replace("{{ProductDescription}}", WebUtility.HtmlEncode(combinedDescription));
					returnEmail = returnEmail.Replace("{{ProductPrice}}", WebUtility.HtmlEncode((item.Price * item.Quantity).ToString("C", System.Globalization.CultureInfo.GetCultureInfo("en-US"))));
					productList += returnEmail;
				}

				// Both values are filled by ref from the email template that matches the mode.
				var toAddress = "";
				var emailbody = "";

				if (isCancelApparel)
				{
					// Cancel mode uses the cancellation template and leaves the address label
					// empty.
					Email.GetCancelRequestedEmail(ref toAddress, ref emailbody, conn);

					lbl_Apparel_refund_complete_title.Text = "Your cancellation request has been sent";
					lbl_Apparel_refund_complete_body.Text = "We've started processing your cancellation. You'll receive a confirmation email shortly. If there's a problem with your request, we'll follow up directly.";
					lbl_Apparel_refund_complete_address.Text = "";
					lbl_Apparel_refund_complete_final.Text = "Most issues happen when items have been customized (for example, with names or engravings).";
				}
				else 
				{
					// Return mode uses the return template and shows the pickup hours and address
					// for dropping items off.
					Email.GetReturnRequestedEmail(ref toAddress, ref emailbody, conn);

					lbl_Apparel_refund_complete_title.Text = "Bring in your items to complete the return";
					lbl_Apparel_refund_complete_body.Text = "Your return request has been submitted. Please bring your items to the following location during open hours " + pickupData.Hours + ".";
					// Converts the address line breaks to "<br />" for display in the label.
					lbl_Apparel_refund_complete_address.Text = locationLine2.Replace("\n", "<br />");
					lbl_Apparel_refund_complete_final.Text = "We've also sent you this info by email so you can refer to it later.";
				}

				

				// {{OrderNumber}} is also replaced in the value returned as toAddress, not only in
				// the body.
				toAddress = toAddress.Replace("{{OrderNumber}}", WebUtility.HtmlEncode(model.OrderNumber));

				// Apart from {{ProductList}}, which is already HTML, every value is HTML-encoded
				// before it replaces its placeholder.
				emailbody = emailbody.Replace("{{OrderNumber}}", WebUtility.HtmlEncode(model.OrderNumber))
											.Replace("{{FirstName}}", WebUtility.HtmlEncode(UserFirstName))
											.Replace("{{ProductList}}", productList)
											.Replace("{{TotalPrice}}", WebUtility.HtmlEncode(model.RefundTotal.ToString("C")));

				// The three values are passed in the same order as in the community education
				// email call.
				Email.SendEmail(toAddress, emailbody, UserEmail);

				//Refresh update panels
				up_Apparel_refund_popup.Update();
				// Both panels refresh, so the rebuilt order details appear behind the popup.
				up_order_history.Update();
				string openAPparelrefund = "OpenApparelrefund();";
				ScriptManager.RegisterStartupScript(this.Page, this.Page.GetType(), "OpenApparelrefund", openAPparelrefund, true);
				// Shows the completion view and hides the selection view.
				div_Apparel_refund_complete.Attributes.Add("style", "display:block");
				div_Apparel_refund_main.Attributes.CssStyle.Remove("display");
				div_Apparel_refund_main.Attributes.CssStyle.Add("display", "none");
			}
		}

		// Ensures a URL (like "~/File.asmx/GetProductImage?photoID=123") becomes a full absolute URL
		// that email clients can actually fetch. Keeps the querystring intact.
		public static string GetAbsoluteUrl(string relativeUrl)
		{
			// Blank input is returned unchanged, and so is input Uri.TryCreate already accepts as
			// absolute, in the form Uri gives back.
			if (string.IsNullOrWhiteSpace(relativeUrl))
				return relativeUrl;

			// Already absolute? Leave it alone.
			if (Uri.TryCreate(relativeUrl, UriKind.Absolute, out var absUri))
				return absUri.ToString();

			// Without an HTTP context there is no request to take a host from, so the relative URL
			// is returned unchanged.
			var ctx = HttpContext.Current;
			if (ctx == null)
				return relativeUrl; // no context available (e.g., some background SMTP tasks)

			var req = ctx.Request;

			// Separate any querystring so we don't re-encode it weirdly later.
			var virtualPath = relativeUrl;
			string query = "";
			// The query string is split off before path resolution and added back unchanged. For
			// example, "GetProductImage?photoID=5" resolves "~/GetProductImage" and then appends
			// "?photoID=5" after the scheme, host and application path.
			var qIndex = virtualPath.IndexOf('?');
			if (qIndex >= 0)
			{
				query = virtualPath.Substring(qIndex);
				virtualPath = virtualPath.Substring(0, qIndex);
			}

			// Paths that are not rooted are treated as app-root-relative.
			if (!virtualPath.StartsWith("~/") && !virtualPath.StartsWith("/"))
				virtualPath = "~/" + virtualPath;

			// Resolve to a path with the application's virtual directory applied
			var appRelative = VirtualPathUtility.ToAbsolute(virtualPath);

			// Prepend scheme + host
			return req.Url.GetLeftPart(UriPartial.Authority) + appRelative + query;
		}

		/// <summary>
		/// Shows the fundraiser contact address from the store settings in a popup and makes the
		/// label open a mail link. It reads the first settings row, so that table must have at
		/// least one row.
		/// </summary>
		protected void lb_fundraisers_help_Click(object sender, EventArgs e)
		{
			MySqlConnection conn = new MySqlConnection(DataAccess.ConnectionString());
			var settings = LoadGeneralStoreSettings(conn);

			var fundraisersEmail = settings.Rows[0]["EmailFundraisers"].ToString();
			lbl_fundraisers_reachout_email.Text = fundraisersEmail;
			// The address is placed into the onclick text without encoding.
			lbl_fundraisers_reachout_email.Attributes["onclick"] = "location.href='mailto:" + fundraisersEmail + "'";

			up_fundraisers_help.Update();
			string openFundraisersHelp = "OpenFundraisersHelp();";
			ScriptManager.RegisterStartupScript(this.Page, this.Page.GetType(), "OpenFundraisersHelp", openFundraisersHelp, true);
		}

		/// <summary>
		/// Returns true and sets the list view styles when the session holds a user ID. Otherwise
		/// it saves the current path and query for the login page and redirects.
		/// </summary>
		protected bool IsLoggedIn()
		{
			bool isLoggedIn = false;
			if (!String.IsNullOrEmpty(logged_in_UserID))
			{
				isLoggedIn = true;

				// These display settings make the order list, not the details, the view shown
				// after load.
				div_breadcrumb_order_details.Style.Add("display", "none");
				div_order_details_title.Style.Add("display", "none");
				div_order_history_title.Style.Add("display", "flex");
				pnl_order_details.Style.Add("display", "none");
				pnl_order_history.Style.Add("display", "block");
			}
			else
			{
				// Stored so the login flow can come back to this page with its query string.
				Session["LoginRedirect"] = Request.Url.PathAndQuery; // Ex: products.aspx?tab=apparel
				// endResponse is true, so the request stops here and the return below runs only
				// for logged-in users.
				Response.Redirect("~/Not_Authenticated.aspx", true);
			}
			return isLoggedIn;
		}

		/// <summary>
		/// Same popup pattern as the fundraiser help, using the EmailEvents column from the first
		/// settings row.
		/// </summary>
		protected void lb_events_help_Click(object sender, EventArgs e)
		{
			MySqlConnection conn = new MySqlConnection(DataAccess.ConnectionString());
			var settings = LoadGeneralStoreSettings(conn);

			var eventsEmail = settings.Rows[0]["EmailEvents"].ToString();
			lbl_events_reachout_email.Text = eventsEmail;
			lbl_events_reachout_email.Attributes["onclick"] = "location.href='mailto:" + eventsEmail + "'";

			up_events_help.Update();
			string openEventsHelp = "OpenEventsHelp();";
			ScriptManager.RegisterStartupScript(this.Page, this.Page.GetType(), "OpenEventsHelp", openEventsHelp, true);
		}

		/// <summary>
		/// Turns each backslash-escaped quote into a plain quote and returns an empty string for
		/// null. For example, the text He said \"hi\" becomes He said "hi".
		/// </summary>
		protected string CleanMessage(object value)
		{
			if (value == null)
				return string.Empty;
			return value.ToString().Replace("\\\"", "\"");
		}
		#endregion
	}
}
