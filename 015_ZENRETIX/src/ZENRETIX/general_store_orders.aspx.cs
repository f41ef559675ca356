/*
 * Code-behind for an order-management page that lists store orders in a Telerik grid and narrows
 * them by text inputs and by status and category checkboxes. Every search path ends in
 * GetRecentActivity. It reads the current control values, builds a MySQL WHERE clause and shows a
 * filter chip for each active filter. It then picks either the order-only loader or the item-aware
 * loader. Buttons, quick-filter chips and the hidden chip-removal trigger first change those
 * controls, then call UpdateFilterButtons and LoadSearch, so the highlighting and the grid follow
 * the same state. Export reuses the same query and streams the rows as CSV, and the grid's row
 * command opens an order's detail page in a new tab.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Web;
using System.Web.Routing;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using GalmeNia;
using IxlaRex.GeneralStore.Detail;
using CalneRex.MessageCenter;
using MySql.Data.MySqlClient;
using Telerik.Web.UI;
using static GalmeNia.GeneralStoreCommon;

namespace ZENRETIX
{
    public partial class general_store_orders : System.Web.UI.Page
    {
        /// <summary>
        /// Runs the setup work only on the first request. On postbacks the filter controls carry
        /// their posted values, and the event handlers decide whether to search again.
        /// </summary>
        protected void Page_Load(object sender, EventArgs e)
        {
            if (!Page.IsPostBack)
            {

                // Both null and empty are ruled out before the first esg value is compared with
                // "1". When it matches, the first OrderID value from the query string goes into
                // the hidden field, so that order id is carried with the rendered page.
                if (Request.QueryString["esg"] != "" && Request.QueryString["esg"] != null && Request.QueryString.GetValues("esg").GetValue(0).ToString() == "1")
                {
                    hdn_page_load_order_id.Value = Request.QueryString.GetValues("OrderID").GetValue(0).ToString();
                }

                // On first load every filter input is empty, so the following LoadSearch call ends
                // up in GeneralOrder.LoadGeneralOrders with an empty WHERE clause.
                SetBreadcrumbs();
                LoadSearch(true);
            }
        }

        protected void LoadDefaultSearchDates()
        {
            DateTime DefaultStart = DateTime.Today.AddMonths(-1);
        }

        /// <summary>
        /// With true, the grid is given the freshly loaded list, bound at once, and its update
        /// panel is refreshed. With false, the grid is left to fetch its own data.
        /// </summary>
        protected void LoadSearch(bool is_bind_to_radgrid)
        {
            List<GeneralOrder> LatestOrders = GetRecentActivity();
            if (is_bind_to_radgrid)
            {
                rg_orders.DataSource = LatestOrders;
                rg_orders.DataBind();
                // Needed because a partial postback only redraws panels that are explicitly
                // updated or triggered; without it the new rows would not reach the browser.
                up_data.Update();
            }
            else
            {
                // Rebind makes the RadGrid raise NeedDataSource, so the rows come from
                // rg_orders_NeedDataSource rather than from the list loaded above.
                rg_orders.Rebind();
            }
        }

        /// <summary>
        /// Turns the current state of the filter controls into a query and returns the matching
        /// orders. Order-level filters become SQL fragments joined with AND. Item-level filters
        /// (name, number, item statuses, categories) are passed separately, and only when at least
        /// one is set is the item-aware loader used.
        /// </summary>
        protected List<GeneralOrder> GetRecentActivity()
        {
            // Hides every chip before the inputs are read, so the only chips left visible are
            // those re-enabled below for filters still in effect.
            ResetAllFilterChips();
            var whereParts = new List<string>();

            //order search
            if (!string.IsNullOrWhiteSpace(txt_order_number.Text))
            {
                // Order number is an exact match on gso.OrderID. The trimmed text is escaped and
                // then placed inside single quotes.
                whereParts.Add($"gso.OrderID = '{MySqlHelper.EscapeString(txt_order_number.Text.Trim())}'");
                chip_order_id.Visible = true;
                lbl_order_id_chip.Text = $"Order #: {txt_order_number.Text.Trim()}";
            }
            if (!string.IsNullOrWhiteSpace(txt_first_name.Text))
            {
                // Contains-match on the customer name. For example, "Ann" becomes c.FirstName LIKE
                // '%Ann%', which matches "Ann" and "Joanne" alike.
                whereParts.Add($"c.FirstName LIKE '%{MySqlHelper.EscapeString(txt_first_name.Text.Trim())}%'");
                chip_first_name.Visible = true;
                lbl_first_name_chip.Text = $"First name: {txt_first_name.Text.Trim()}";
            }
            if (!string.IsNullOrWhiteSpace(txt_last_name.Text))
            {
                whereParts.Add($"c.LastName LIKE '%{MySqlHelper.EscapeString(txt_last_name.Text.Trim())}%'");
                chip_last_name.Visible = true;
                lbl_last_name_chip.Text = $"Last name: {txt_last_name.Text.Trim()}";
            }
            if (!string.IsNullOrWhiteSpace(txt_date_from.Text))
            {
                // The typed date is converted to MySQL form by the shared helper. If the helper
                // returns null, the ?? turns it into an empty string, so the condition still gets
                // added with '' as its bound.
                string date_from = Common_thread_safe.ReformatDateForMySQL(txt_date_from.Text);
                whereParts.Add($"gso.DateBought >= '{MySqlHelper.EscapeString(date_from ?? "")}'");
                chip_start_date.Visible = true;
                lbl_start_date_chip.Text = $"Start date: {txt_date_from.Text}";
            }
            if (!string.IsNullOrWhiteSpace(txt_date_to.Text))
            {
                string date_to = Common_thread_safe.ReformatDateForMySQL(txt_date_to.Text);
                whereParts.Add($"gso.DateBought <= '{MySqlHelper.EscapeString(date_to ?? "")}'");
                chip_end_date.Visible = true;
                lbl_end_date_chip.Text = $"End date: {txt_date_to.Text}";
            }
            if (!string.IsNullOrWhiteSpace(txt_order_min.Text))
            {
                // The minimum and maximum totals are inclusive bounds, and either can be set
                // alone. The chip shows the trimmed text exactly as typed.
                whereParts.Add($"gso.OrderTotal >= '{MySqlHelper.EscapeString(txt_order_min.Text.Trim())}'");
                chip_order_min.Visible = true;
                lbl_order_min_chip.Text = $"Min: {txt_order_min.Text.Trim()}";
            }
            if (!string.IsNullOrWhiteSpace(txt_order_max.Text))
            {
                whereParts.Add($"gso.OrderTotal <= '{MySqlHelper.EscapeString(txt_order_max.Text.Trim())}'");
                chip_order_max.Visible = true;
                lbl_order_max_chip.Text = $"Max: {txt_order_max.Text.Trim()}";
            }

            var selectedStatusesOrder = new List<GeneralStoreStatus>();
            if (cb_order_status_in_progress.Checked) { selectedStatusesOrder.Add(GeneralStoreStatus.InProgress); chip_order_status_in_progress.Visible = true; }
            if (cb_order_status_waiting_on_customer.Checked) { selectedStatusesOrder.Add(GeneralStoreStatus.WaitingOnCustomerPayment); chip_order_status_waiting_on_customer.Visible = true; }
            if (cb_order_status_needs_review.Checked) { selectedStatusesOrder.Add(GeneralStoreStatus.NeedsReview);; chip_order_status_needs_review.Visible = true; }
            if (cb_order_status_completed.Checked) { selectedStatusesOrder.Add(GeneralStoreStatus.Completed); chip_order_status_completed.Visible = true; }
            // Checked order statuses become one IN list of their integer enum values. With none
            // checked, no status condition is added, so orders of any status qualify.
            if (selectedStatusesOrder.Any()) whereParts.Add($"gso.Status IN ({string.Join(",", selectedStatusesOrder.Select(s => (int)s))})");
            // With no order-level filter this is an empty string. For example, a first name plus
            // the Completed box gives "WHERE c.FirstName LIKE '%…%' AND gso.Status IN (…)".
            string whereClause = whereParts.Any() ? "WHERE " + string.Join(" AND ", whereParts) : "";

            //item search
            string itemName = null;
            if (!string.IsNullOrWhiteSpace(txt_item_name.Text))
            {
                itemName = txt_item_name.Text.Trim();
                chip_item_name.Visible = true;
                lbl_item_name_chip.Text = $"Item name: '{itemName}'";
            }

            int? itemId = null;
            if (!string.IsNullOrWhiteSpace(txt_item_number.Text))
            {
                // The item number box must hold a whole number. int.Parse throws on anything else,
                // including text with inner spaces.
                itemId = int.Parse(txt_item_number.Text.Trim());
                chip_item_id.Visible = true;
                lbl_item_id_chip.Text = $"Item #: {txt_item_number.Text.Trim()}";
            }

            var selectedStatusesItem = new List<GeneralStoreStatus>();
            if (cb_item_status_processing.Checked) { selectedStatusesItem.Add(GeneralStoreStatus.Processing); chip_item_status_processing.Visible = true; }
            if (cb_item_status_ready_for_pickup.Checked) { selectedStatusesItem.Add(GeneralStoreStatus.ReadyForPickup); chip_item_status_ready_for_pickup.Visible = true; }
            if (cb_item_status_fulfilled.Checked) { selectedStatusesItem.Add(GeneralStoreStatus.Fulfilled); chip_item_status_fulfilled.Visible = true; }
            if (cb_item_status_return_pending.Checked) { selectedStatusesItem.Add(GeneralStoreStatus.ReturnPending); chip_item_status_return_pending.Visible = true; }
            if (cb_item_status_refunded.Checked) { selectedStatusesItem.Add(GeneralStoreStatus.Refunded); chip_item_status_refunded.Visible = true; }
            if (cb_item_status_return_failed.Checked) { selectedStatusesItem.Add(GeneralStoreStatus.ReturnFailed); chip_item_status_return_failed.Visible = true; }
            if (cb_item_status_canceled.Checked) { selectedStatusesItem.Add(GeneralStoreStatus.Canceled); chip_item_status_canceled.Visible = true; }

            var categories = new List<GeneralStoreCategories>();

            if (cb_item_category_apparel.Checked) { categories.Add(GeneralStoreCategories.Apparel); chip_item_category_apparel.Visible = true; }
            if (cb_item_category_accessories.Checked) { categories.Add(GeneralStoreCategories.Accessories); chip_item_category_accesories.Visible = true; }
            if (cb_item_category_events.Checked) { categories.Add(GeneralStoreCategories.Events); chip_item_category_event.Visible = true; }
            if (cb_item_category_community_ed.Checked) { categories.Add(GeneralStoreCategories.CommunityEducation); chip_item_category_community_ed.Visible = true; }
            if (cb_item_category_fundraisers.Checked) { categories.Add(GeneralStoreCategories.Fundraisers); chip_item_category_fundraiser.Visible = true; }
            // Refreshes the chip area so that the visibility set above reaches the browser on a
            // partial postback.
            up_search.Update();
            // Any one item-level filter switches to the item-aware loader. That loader still
            // receives the order-level WHERE clause, so the two kinds of filter combine.
            if (itemId.HasValue || selectedStatusesItem.Any() || categories.Any() || !string.IsNullOrWhiteSpace(itemName))
            {
                // Item statuses go to the loader as strings of their integer enum values, not as
                // enum names.
                List<string> selectedStatuses = selectedStatusesItem.Select(s => ((int)s).ToString()).ToList();

                return GeneralOrder.LoadGeneralOrdersByItems(whereClause, selectedStatuses, itemId, categories, itemName);
            }
            else
            {
                return GeneralOrder.LoadGeneralOrders(whereClause, false);
            }
        }

        /// <summary>
        /// Walks only the direct children of applied_filters. A chip nested deeper inside another
        /// control is not reached by this loop.
        /// </summary>
        private void ResetAllFilterChips()
        {
            foreach (Control control in applied_filters.Controls)
            {
                // A chip counts only if its class attribute contains "filter_chip". When there is
                // no class attribute, the ?. yields null, the == true test fails and the control
                // is skipped.
                if (control is HtmlGenericControl chipDiv && chipDiv.Attributes["class"]?.Contains("filter_chip") == true)
                {
                    chipDiv.Visible = false;
                }
            }
        }

        /// <summary>
        /// Handles the grid's "ViewDetails" command by opening that order's detail page in a new
        /// browser tab. All other commands fall through untouched.
        /// </summary>
        protected void rg_orders_ItemCommand(object sender, GridCommandEventArgs e)
        {
            if (e.CommandName == "ViewDetails")
            {

                // Reads the OrderID data key of the clicked row, which the grid's DataKeyNames
                // must include.
                string OrderID = e.Item.OwnerTableView.DataKeyValues[e.Item.ItemIndex]["OrderID"].ToString();

                // Construct the URL with the OrderID parameter
                string url = $"Order_Details.aspx?OrderID={OrderID}";

                // JavaScript to open the URL in a new tab
                string script = $"window.open('{url}', '_blank');";

                // Register the script to be executed after the page loads
                ScriptManager.RegisterStartupScript(this, this.GetType(), "OpenOrderDetails", script, true);
            }
        }

        /// <summary>
        /// Fills the status drop-down only when an edit form is being bound. Its items are all
        /// GeneralStoreStatus names, each used as both text and value.
        /// </summary>
        protected void rg_orders_ItemDataBound(object sender, GridItemEventArgs e)
        {
            if (e.Item is GridEditFormItem && e.Item.IsInEditMode)
            {
                GridEditFormItem editItem = (GridEditFormItem)e.Item;

                // Find the DropDownList control
                DropDownList ddlStatus = (DropDownList)editItem.FindControl("ddlStatus");

                // The edit template may lack a control with this id; in that case the row is left
                // as it is.
                if (ddlStatus != null)
                {
                    // Data source for the statuses
                    ddlStatus.DataSource = Enum.GetNames(typeof(GeneralStoreStatus))
                        .Select(status => new ListItem(status, status))
                        .ToList();

                    // Bind the data to the DropDownList
                    ddlStatus.DataTextField = "Text";
                    ddlStatus.DataValueField = "Value"; // This will be used for the value of each item
                    ddlStatus.DataBind();

                    // Set the selected value of the DropDownList
                    GeneralOrder dataItem = (GeneralOrder)editItem.DataItem;
                    // SelectedValue is set only when OrderStatus matches an item's value, because
                    // a value not in the list would throw. Otherwise the first item stays
                    // selected.
                    if (dataItem != null && !string.IsNullOrEmpty(dataItem.OrderStatus) && ddlStatus.Items.FindByValue(dataItem.OrderStatus) != null)
                    {
                        // Set the ddlStatus value based on OrderStatus value (status code or string)
                        ddlStatus.SelectedValue = dataItem.OrderStatus;
                    }
                }
            }
        }

        /// <summary>
        /// Updates the quick-filter highlighting first and then reruns the search, so both reflect
        /// the same checkbox state.
        /// </summary>
        protected void btn_search_Click(object sender, EventArgs e)
        {
            UpdateFilterButtons();
            LoadSearch(true);
        }


        /// <summary>
        /// The grid calls this whenever it needs rows, for example after Rebind, paging or sorting.
        /// The query is therefore rebuilt from the current filters each time. The grid binds the
        /// list itself, so no DataBind call is needed.
        /// </summary>
        protected void rg_orders_NeedDataSource(object sender, GridNeedDataSourceEventArgs e)
        {
            List<GeneralOrder> LatestOrders = GetRecentActivity();
            rg_orders.DataSource = LatestOrders;
        }

        /// <summary>
        /// Builds an email-only message record about an item marked as delivered. The addressee
        /// goes in as CC and the sender address as reply-to. Flag fields are stored as the strings
        /// "True" and "False".
        /// </summary>
        protected static SendMessageClass LoadMessagingData(string item_name, string email, string user, string send_from_email, bool is_delivered)
        {
            SendMessageClass Data = new SendMessageClass();
            Data.sendit = Boolean.TrueString;
            Data.selectedMesgType = "E";
            Data.email_primary_contact = Boolean.FalseString;
            Data.email_Students = Boolean.FalseString;
            Data.ZENRETIXUserName = user;
            // Looks up the current building specs twice, once for the name and once for the
            // number.
            Data.building_name = Lic_Specs.CurrentBuildingSpecs().lic_Name;
            Data.buildingNum = Lic_Specs.CurrentBuildingSpecs().lic_Number;
            // Convert.ToInt16 turns a missing session value into 0, which produces a school-year
            // code of "0001".
            Int16 CurrentYear = System.Convert.ToInt16(HttpContext.Current.Session["schoolSpecsYear"]);
            // Two-digit form of this year followed by next year. For example, 123 gives 23 and 24,
            // so the code is "2324".
            Data.current_school_year = string.Format("{0:00}{1:00}", CurrentYear % 100, (CurrentYear + 1) % 100);
            DateTime now = DateTime.Now;
            // The send time is the moment of the call. The H pattern gives the hour without a
            // leading zero, for example 9:05:00.
            Data.scheduledTime = now.ToString("yyyy-MM-dd H:mm:ss");
            Data.reply_to_address = send_from_email;
            Data.subject = "An Item Has Been Purchased!";
            Data.email_message = "";

            Data.cc_email_address = email;

            Boolean msg_is_HTML = true;

            Data.email_IsHTML = msg_is_HTML.ToString();

            //SendMessageClass expects the message to have already been converted to valid HTML if appropriate.
            if (msg_is_HTML)
            {
                // The body names the item and the acting user but contains no HTML tags, even
                // though the message is flagged as HTML.
                Data.email_message = $"The item {item_name} was recently updated by the office user {user} and marked as delivered. This email is to notify you of that change as your email is attached to the item.";
            }

            return Data;
        }

        /// <summary>
        /// Binds a two-row table to the breadcrumb repeater. Each row holds a label and the inline
        /// script that navigates when it is clicked.
        /// </summary>
        protected void SetBreadcrumbs()
        {
            DataTable dt = new DataTable();
            dt.Columns.Add("Breadcrumb", typeof(string));
            dt.Columns.Add("OnClick", typeof(string));

            DataRow dr = dt.NewRow();
            dr["Breadcrumb"] = "General Store";
            dr["OnClick"] = "window.location.href='../general_store_landing.aspx';";
            dt.Rows.Add(dr);

            dr = dt.NewRow();
            dr["Breadcrumb"] = "Manage orders";
            dr["OnClick"] = "window.location.href='general_store_orders.aspx';";
            dt.Rows.Add(dr);

            rpt_Breadcrumbs.DataSource = dt;
            rpt_Breadcrumbs.DataBind();
        }

        /// <summary>
        /// Runs the same filtered query the grid uses, so the file matches the current filters
        /// rather than only the page of rows on screen.
        /// </summary>
        protected void btn_export_Click(object sender, EventArgs e)
        {
            //Get cureent data before export
            List<GeneralOrder> Orders = GetRecentActivity();
            // Generate CSV
            string csv = BuildOrdersCsv(Orders);

            // Clear response and set headers
            Response.Clear();
            Response.Buffer = true;
            // The attachment disposition makes the browser save the response as RecentOrders.csv
            // instead of showing it.
            Response.AddHeader("content-disposition",
                "attachment;filename=RecentOrders.csv");
            Response.ContentType = "text/csv";
            Response.ContentEncoding = System.Text.Encoding.UTF8;

            // Write CSV to response
            Response.Write(csv);
            // Response.End stops the rest of the page lifecycle, so nothing after the CSV text is
            // written to the response.
            Response.End();
        }


        /// <summary>
        /// One header row, then one line per order. Each value passes through CsvEscape, and the
        /// fields follow the same order as the header columns.
        /// </summary>
        private string BuildOrdersCsv(List<GeneralOrder> orders)
        {
            var sb = new System.Text.StringBuilder();

            // Header
            sb.AppendLine("Order,Date,Customer,Total,Order Status,Items");

            foreach (var order in orders)
            {
                // Turns the stored OrderStatus string into its display name through the shared
                // enum helper, so the file shows readable labels.
                string statusDisplay = IxlaRex.GeneralStore.Detail.EnumDisplayHelper.GetDisplayName<GeneralStoreStatus>(order.OrderStatus);

                // Dates and totals use the server culture's default ToString. A culture that puts
                // commas in them is still handled, because CsvEscape quotes any field containing a
                // comma.
                sb.AppendLine(string.Join(",",
                    CsvEscape(order.OrderID.ToString()),
                    CsvEscape(order.OrderDate.ToString()),
                    CsvEscape(order.FullName),
                    CsvEscape(order.OrderTotal.ToString()),
                    CsvEscape(statusDisplay),
                    CsvEscape(order.OrderItemsCount.ToString())
                ));
            }

            return sb.ToString();
        }

        /// <summary>
        /// Prepares one CSV field. Null or empty becomes an empty field. Quotes are doubled, and
        /// the field is wrapped in quotes if it holds a comma, quote or newline. For example, a,b
        /// gives "a,b" and say "hi" gives "say ""hi""".
        /// </summary>
        private string CsvEscape(string value)
        {
            if (string.IsNullOrEmpty(value))
                return "";

            // Escape quotes by doubling them
            value = value.Replace("\"", "\"\"");

            // Wrap in quotes if contains commas or quotes
            if (value.Contains(",") || value.Contains("\"") || value.Contains("\n"))
                value = $"\"{value}\"";

            return value;
        }

        /// <summary>
        /// Clears every text filter and every checkbox, then refreshes the filter panel only. The
        /// grid, the chips and the quick-filter buttons are not recomputed here and change on the
        /// next search.
        /// </summary>
        protected void btn_reset_filters_Click(object sender, EventArgs e)
        {
            txt_item_name.Text = string.Empty;
            txt_first_name.Text = string.Empty;
            txt_last_name.Text = string.Empty;
            txt_date_from.Text = string.Empty;
            txt_date_to.Text = string.Empty;
            txt_order_number.Text = string.Empty;
            txt_order_min.Text = string.Empty;
            txt_order_max.Text = string.Empty;
            txt_item_number.Text = string.Empty;

            cb_order_status_in_progress.Checked = false;
            cb_order_status_waiting_on_customer.Checked = false;
            cb_order_status_needs_review.Checked = false;
            cb_order_status_completed.Checked = false;

            cb_item_status_processing.Checked = false;
            cb_item_status_ready_for_pickup.Checked = false;
            cb_item_status_fulfilled.Checked = false;
            cb_item_status_return_pending.Checked = false;
            cb_item_status_refunded.Checked = false;
            cb_item_status_return_failed.Checked = false;
            cb_item_status_canceled.Checked = false;

            cb_item_category_apparel.Checked = false;
            cb_item_category_accessories.Checked = false;
            cb_item_category_events.Checked = false;
            cb_item_category_community_ed.Checked = false;
            cb_item_category_fundraisers.Checked = false;

            up_search_filters.Update();
        }

        /// <summary>
        /// Same as the main search, but it also runs the page's Close_Search_Filters script after
        /// the partial postback completes.
        /// </summary>
        protected void btn_search_filters_Click(object sender, EventArgs e)
        {
            UpdateFilterButtons();
            LoadSearch(true);
            ScriptManager.RegisterStartupScript(this, GetType(), "closeSearchFilters", "Close_Search_Filters();", true);
        }

        /// <summary>
        /// The quick filters act like radio buttons over the four order-status boxes. "All" clears
        /// them, so no status condition is added. Item filters and text inputs are left alone.
        /// </summary>
        protected void btn_filter_chip_all_Click(object sender, EventArgs e)
        {
            cb_order_status_in_progress.Checked = false;
            cb_order_status_waiting_on_customer.Checked = false;
            cb_order_status_needs_review.Checked = false;    
            cb_order_status_completed.Checked = false;
            UpdateFilterButtons();
            LoadSearch(true);
            up_search_filters.Update();
        }

        /// <summary>
        /// Checks only In Progress and clears the other three order-status boxes. The three
        /// handlers below follow the same pattern for their own status.
        /// </summary>
        protected void btn_filter_chip_in_progress_Click(object sender, EventArgs e)
        {
            cb_order_status_in_progress.Checked = true;
            cb_order_status_waiting_on_customer.Checked = false;
            cb_order_status_needs_review.Checked = false;
            cb_order_status_completed.Checked = false;

            UpdateFilterButtons();
            LoadSearch(true);
            up_search_filters.Update();
        }

        protected void btn_filter_chip_waiting_for_customer_Click(object sender, EventArgs e)
        {
            cb_order_status_in_progress.Checked = false;
            cb_order_status_waiting_on_customer.Checked = true;
            cb_order_status_needs_review.Checked = false;
            cb_order_status_completed.Checked = false;

            UpdateFilterButtons();
            LoadSearch(true);
            up_search_filters.Update();
        }

        protected void btn_filter_chip_needs_review_Click(object sender, EventArgs e)
        {
            cb_order_status_in_progress.Checked = false;
            cb_order_status_waiting_on_customer.Checked = false;
            cb_order_status_needs_review.Checked = true;
            cb_order_status_completed.Checked = false;

            UpdateFilterButtons();
            LoadSearch(true);
            up_search_filters.Update();
        }


        protected void btn_filter_chip_completed_Click(object sender, EventArgs e)
        {
            cb_order_status_in_progress.Checked = false;
            cb_order_status_waiting_on_customer.Checked = false;
            cb_order_status_needs_review.Checked = false;
            cb_order_status_completed.Checked = true;

            UpdateFilterButtons();
            LoadSearch(true);
            up_search_filters.Update();
        }

        /// <summary>
        /// Removes a single filter whose chip was closed. The page puts the filter's key in
        /// hf_cleared_filter before posting back, and this handler clears the matching input and
        /// searches again.
        /// </summary>
        protected void lb_hdn_fliter_trigger_Click(object sender, EventArgs e)
        {
            string name = hf_cleared_filter.Value;

            // An empty key returns before the search, so the grid and panels stay as they were.
            if (string.IsNullOrEmpty(name))
                return;

            // Keys must match the page's values character for character. An unknown key reaches
            // default, yet the search still reruns with the filters unchanged.
            switch (name)
            {
                case "StartDate":
                    txt_date_from.Text = string.Empty;
                    chip_start_date.Visible = false;
                    break;

                case "EndDate":
                    txt_date_to.Text = string.Empty;
                    chip_end_date.Visible = false;
                    break;

                case "OrderFirstName":
                    txt_first_name.Text = string.Empty;
                    chip_first_name.Visible = false;
                    break;

                case "OrderLastName":
                    txt_last_name.Text = string.Empty;
                    chip_last_name.Visible = false;
                    break;

                case "OrderID":
                    txt_order_number.Text = string.Empty;
                    chip_order_id.Visible = false;
                    break;

                case "OrderMin":
                    txt_order_min.Text = string.Empty;
                    chip_order_min.Visible = false;
                    break;

                case "OrderMax":
                    txt_order_max.Text = string.Empty;
                    chip_order_max.Visible = false;
                    break;


                case "ItemName":
                    txt_item_name.Text = string.Empty;
                    chip_item_name.Visible = false;
                    break;

                // Status cases pass the enum's integer value as a string, and UncheckOrderStatus
                // or UncheckItemStatus parses it back to pick the checkbox.
                case "OrderStatusInProgress":
                    string valueToRemoveOSIP = ((int)GeneralStoreStatus.InProgress).ToString();
                    UncheckOrderStatus(valueToRemoveOSIP);
                    chip_order_status_in_progress.Visible = false;
                    break;
                case "OrderStatusWaitinOnCustomer":
                    string valueToRemoveOSWOC = ((int)GeneralStoreStatus.WaitingOnCustomerPayment).ToString();
                    UncheckOrderStatus(valueToRemoveOSWOC);
                    chip_order_status_waiting_on_customer.Visible = false;
                    break;
                case "OrderStatusNeedReview":
                    string valueToRemoveOSNR = ((int)GeneralStoreStatus.NeedsReview).ToString();
                    UncheckOrderStatus(valueToRemoveOSNR);
                    chip_order_status_needs_review.Visible = false;
                    break;
                case "OrderStatusCompleted":
                    string valueToRemoveOSC = ((int)GeneralStoreStatus.Completed).ToString();
                    UncheckOrderStatus(valueToRemoveOSC);
                    chip_order_status_completed.Visible = false;
                    break;

                case "ItemStatusProcessing":
                    string valueToRemoveISP = ((int)GeneralStoreStatus.Processing).ToString();
                    UncheckItemStatus(valueToRemoveISP);
                    chip_item_status_processing.Visible = false;
                    break;

                case "ItemStatusReadyForPickup":
                    string valueToRemoveISRP = ((int)GeneralStoreStatus.ReadyForPickup).ToString();
                    UncheckItemStatus(valueToRemoveISRP);
                    chip_item_status_ready_for_pickup.Visible = false;
                    break;

                case "ItemStatusFulfilled":
                    string valueToRemoveISF = ((int)GeneralStoreStatus.Fulfilled).ToString();
                    UncheckItemStatus(valueToRemoveISF);
                    chip_item_status_fulfilled.Visible = false;
                    break;

                case "ItemStatusReturnPending":
                    string valueToRemoveISRPen = ((int)GeneralStoreStatus.ReturnPending).ToString();
                    UncheckItemStatus(valueToRemoveISRPen);
                    chip_item_status_return_pending.Visible = false;
                    break;

                case "ItemStatusRefunded":
                    string valueToRemoveISRef = ((int)GeneralStoreStatus.Refunded).ToString();
                    UncheckItemStatus(valueToRemoveISRef);
                    chip_item_status_refunded.Visible = false;
                    break;

                case "ItemStatusReturnFailed":
                    string valueToRemoveISRF = ((int)GeneralStoreStatus.ReturnFailed).ToString();
                    UncheckItemStatus(valueToRemoveISRF);
                    chip_item_status_return_failed.Visible = false;
                    break;

                case "ItemStatusCanceled":
                    string valueToRemoveISC = ((int)GeneralStoreStatus.Canceled).ToString();
                    UncheckItemStatus(valueToRemoveISC);
                    chip_item_status_canceled.Visible = false;
                    break;

                // Category cases pass the enum member's name, which UncheckItemCategory parses
                // back without regard to case.
                case "ItemCategoryApparel":
                    string valueToRemoveICA = "Apparel";
                    UncheckItemCategory(valueToRemoveICA);
                    chip_item_category_apparel.Visible = false;
                    break;

                case "ItemCategoryAccessories":
                    string valueToRemoveICACC = "Accessories";
                    UncheckItemCategory(valueToRemoveICACC);
                    chip_item_category_accesories.Visible = false;
                    break;

                case "ItemCategoryCommuntiyEd":
                    string valueToRemoveICCE = "CommunityEducation";
                    UncheckItemCategory(valueToRemoveICCE);
                    chip_item_category_community_ed.Visible = false;
                    break;

                case "ItemCategoryEvent":
                    string valueToRemoveICE = "Events";
                    UncheckItemCategory(valueToRemoveICE);
                    chip_item_category_event.Visible = false;
                    break;

                case "ItemCategoryFundraiser":
                    string valueToRemoveICF = "Fundraisers";
                    UncheckItemCategory(valueToRemoveICF);
                    chip_item_category_fundraiser.Visible = false;
                    break;

                case "ItemId":
                    txt_item_number.Text = string.Empty;
                    chip_item_id.Visible = false;
                    break;
                default:
                    break;
            }
            // The hidden key is cleared so that a later postback does not remove the same filter
            // again. LoadSearch then rebuilds the chips from the inputs that remain, so the
            // Visible settings above are recomputed.
            up_search_filters.Update();
            hf_cleared_filter.Value = string.Empty;
            UpdateFilterButtons();
            LoadSearch(true);
            up_search_filters.Update();

        }


        /// <summary>
        /// Expects the integer value of an order status as text. A value that is not one of the
        /// four order statuses matches no case and changes nothing.
        /// </summary>
        private void UncheckOrderStatus(string value)
        {
            switch ((GeneralStoreStatus)int.Parse(value))
            {
                case GeneralStoreStatus.InProgress:
                    cb_order_status_in_progress.Checked = false;
                    break;

                case GeneralStoreStatus.WaitingOnCustomerPayment:
                    cb_order_status_waiting_on_customer.Checked = false;
                    break;

                case GeneralStoreStatus.NeedsReview:
                    cb_order_status_needs_review.Checked = false;
                    break;

                case GeneralStoreStatus.Completed:
                    cb_order_status_completed.Checked = false;
                    break;
            }
        }


        /// <summary>
        /// Same contract as UncheckOrderStatus, but for the seven item-status checkboxes.
        /// </summary>
        private void UncheckItemStatus(string value)
        {
            switch ((GeneralStoreStatus)int.Parse(value))
            {
                case GeneralStoreStatus.Processing:
                    cb_item_status_processing.Checked = false;
                    break;

                case GeneralStoreStatus.ReadyForPickup:
                    cb_item_status_ready_for_pickup.Checked = false;
                    break;

                case GeneralStoreStatus.Fulfilled:
                    cb_item_status_fulfilled.Checked = false;
                    break;

                case GeneralStoreStatus.ReturnPending:
                    cb_item_status_return_pending.Checked = false;
                    break;

                case GeneralStoreStatus.Refunded:
                    cb_item_status_refunded.Checked = false;
                    break;

                case GeneralStoreStatus.ReturnFailed:
                    cb_item_status_return_failed.Checked = false;
                    break;

                case GeneralStoreStatus.Canceled:
                    cb_item_status_canceled.Checked = false;
                    break;
            }
        }

        /// <summary>
        /// Expects a GeneralStoreCategories member name in any letter case. Enum.Parse throws
        /// ArgumentException for a name that is not a member.
        /// </summary>
        private void UncheckItemCategory(string value)
        {
            switch ((GeneralStoreCategories) Enum.Parse(typeof(GeneralStoreCategories), value, true))
            {
                case GeneralStoreCategories.Apparel:
                    cb_item_category_apparel.Checked = false;
                    break;

                case GeneralStoreCategories.Accessories:
                    cb_item_category_accessories.Checked = false;
                    break;

                case GeneralStoreCategories.Events:
                    cb_item_category_events.Checked = false;
                    break;

                case GeneralStoreCategories.CommunityEducation:
                    cb_item_category_community_ed.Checked = false;
                    break;

                case GeneralStoreCategories.Fundraisers:
                    cb_item_category_fundraisers.Checked = false;
                    break;
            }
        }

        /// <summary>
        /// Sets each quick-filter button's CSS class from its checkbox. Callers run this after
        /// changing the checkboxes, so the highlighting always matches the current state.
        /// </summary>
        private void UpdateFilterButtons()
        {
            // Individual filter buttons
            btn_filter_chip_in_progress.CssClass = cb_order_status_in_progress.Checked
                ? "selected_filter_button"
                : "filter_button";

            btn_filter_chip_completed.CssClass = cb_order_status_completed.Checked
                ? "selected_filter_button"
                : "filter_button";

            btn_filter_chip_waiting_for_customer.CssClass = cb_order_status_waiting_on_customer.Checked
                ? "selected_filter_button"
                : "filter_button";

            btn_filter_chip_needs_review.CssClass = cb_order_status_needs_review.Checked
                ? "selected_filter_button"
                : "filter_button";

            // ALL button — selected when none of the others are
            bool anyIndividualSelected =
                cb_order_status_in_progress.Checked ||
                cb_order_status_completed.Checked ||
                cb_order_status_waiting_on_customer.Checked ||
                cb_order_status_needs_review.Checked;

            // For example, with only Completed checked, Completed gets "selected_filter_button"
            // while All and the rest keep "filter_button".
            btn_filter_chip_all.CssClass = anyIndividualSelected
                ? "filter_button"
                : "selected_filter_button";
        }
    }
}
