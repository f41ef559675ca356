/*
 * Shows one store order whose items fall into four groups: apparel and accessories, community
 * education classes, fundraisers and events. The first request reads OrderID from the query
 * string, loads the order, stores it in session as Current_Order and binds one repeater per group.
 * The save and return handlers later work from that session copy. In edit mode the status labels
 * are replaced by dropdowns, and saving writes the changed statuses, sends pickup emails and
 * recomputes the order status. Returns pass through three panels (pick units, review details,
 * submit); submit refunds the payment, runs one SQL batch, logs history and emails the buyer.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Net;
using System.Text;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using static IxlaRex.GeneralStore.Detail;

namespace ZENRETIX.General_Store.Manage_orders
{
    public partial class Order_details : System.Web.UI.Page
    {
        // Flags whether to calculate taxes and apply tax configuration to the order
        // Value is set during Page_Load based on the store configuration
        private bool useTaxes { get; set; }

        /// <summary>
        /// Status codes, each held as the decimal text of its enum value, that
        /// rpt_order_detail_ItemDataBound filters out before it decides whether an order still has
        /// apparel or community education lines to act on. The comparison is ordinal and ignores
        /// case, so a line whose ItemStatus equals any entry is treated as no longer cancellable.
        /// </summary>
        public string[] excludedStatuses = new string[]
        {
            Convert.ToString((int)GeneralStoreStatus.OutOfStock),
            Convert.ToString((int)GeneralStoreStatus.Picked),
            Convert.ToString((int)GeneralStoreStatus.WaitingReceipt),
            Convert.ToString((int)GeneralStoreStatus.ReceiptApprove),
            Convert.ToString((int)GeneralStoreStatus.Refunded),
            Convert.ToString((int)GeneralStoreStatus.ReturnProcessed),
            Convert.ToString((int)GeneralStoreStatus.AcceptToReturn),
            Convert.ToString((int)GeneralStoreStatus.ReceiptReject),
            Convert.ToString((int)GeneralStoreStatus.Refunding),
            Convert.ToString((int)GeneralStoreStatus.ApparelRefunded),
            Convert.ToString((int)GeneralStoreStatus.InventoryCount)
        };

        /// <summary>
        /// Session-backed flag indicating whether the order still has apparel items that can be cancelled.
        /// </summary>
        public bool isCancelApparel
        {
            // Reads the flag from session. A missing entry reads as false, so a new session starts
            // with no cancellable apparel.
            get
            {
                object obj = Session["isCancelApparel"];
                if (obj == null)
                    return false;

                // Unboxing cast: the session entry must hold a bool, and any other type throws
                // InvalidCastException.
                return (bool)obj;
            }
            set
            {
                // Stored under a fixed session key, so the value outlives this page instance and
                // is shared by every request in the same session.
                Session["isCancelApparel"] = value;
            }
        }

        /// <summary>
        /// Session-backed helper to access the order currently shown on the page.
        /// </summary>
        private GeneralOrder Current_Order
        {
            // Returns null when no order has been loaded in this session. btn_save_order_Click,
            // lbl_view_order_history_Click and GetSelectedReturnUnits check for that and stop.
            get
            {
                object obj = Session["currentOrder"];
                if (obj == null)
                {
                    return null;
                }
                // The session entry must hold a GeneralOrder; the cast throws for any other type.
                return (GeneralOrder)obj;
            }
            set
            {
                // The key belongs to the session, not to the page, so loading another order
                // anywhere in the same session replaces the order that this page's later postbacks
                // use.
                Session["currentOrder"] = value;
            }
        }

        /// <summary>
        /// Result of one Calculate*Refund call: the refund for one group of returned units, plus
        /// their distinct names joined with ", ".
        /// </summary>
        public class RefundSummary
        {
            public decimal TotalAmount { get; set; }
            /// <summary>
            /// Starts empty rather than null, so btn_submit_return_Click can join all four
            /// summaries and drop empty groups with IsNullOrWhiteSpace.
            /// </summary>
            public string ItemNames { get; set; } = "";
        }

        /// <summary>
        /// Builds the page only on the first request. Postbacks keep their controls through view
        /// state and read the order from session. Handlers that change data call LoadOrderDetails
        /// again themselves.
        /// </summary>
        protected void Page_Load(object sender, EventArgs e)
        {
            if (!IsPostBack)
            {
                SetBreadcrumbs();

                // OrderID comes straight from the query string and is passed unchanged to
                // GeneralOrder.LoadSingleGeneralOrder.
                string orderID = HttpContext.Current.Request.QueryString["OrderID"];

                // Set tax configuration setting
                useTaxes = IxlaRex.GeneralStore.Configuration.StoreChargesTax();

                // Redirect to orders page if no Order ID is provided and do not continue executing any other code.
                if (String.IsNullOrEmpty(orderID))
                {
                    // Without an order there is nothing to show. The return keeps this method from
                    // doing anything further after the redirect.
                    Response.Redirect("Manage_orders.aspx");
                    return;
                }

                // Loads the order, stores it in session and binds every section.
                LoadOrderDetails(orderID);
            }
        }

        /// <summary>
        /// Fills the breadcrumb repeater from an in-memory two-column table. Breadcrumb is the
        /// visible text, and OnClick is a JavaScript snippet that sets window.location to a page
        /// path relative to this folder.
        /// </summary>
        protected void SetBreadcrumbs()
        {
            // Ad-hoc breadcrumbs
            DataTable dt = new DataTable();
            dt.Columns.Add("Breadcrumb", typeof(string));
            dt.Columns.Add("OnClick", typeof(string));

            DataRow newRow;

            // Rows are added in display order: the store landing page first, then the orders list.
            newRow = dt.NewRow();
            newRow["Breadcrumb"] = "General Store";
            newRow["OnClick"] = "window.location.href='../general_store_landing.aspx';";
            dt.Rows.Add(newRow);

            newRow = dt.NewRow();
            newRow["Breadcrumb"] = "Manage orders";
            newRow["OnClick"] = "window.location.href='general_store_orders.aspx';";
            dt.Rows.Add(newRow);

            rpt_Breadcrumbs.DataSource = dt;
            rpt_Breadcrumbs.DataBind();
        }

        /// <summary>
        /// Copies the order's header fields into labels. The first-name, buyer and pickup name and
        /// email labels are read again by the save and return email code on later postbacks. Their
        /// text therefore acts as the source of the email recipients and greetings, and it persists
        /// through view state.
        /// </summary>
        private void LoadOrderHeader(GeneralOrder order)
        {
            lbl_order_number.Text = "Order #" + order.OrderID;
            // OrderStatus is held as text and turned into a display name by EnumDisplayHelper for
            // GeneralStoreStatus.
            lbl_order_status_data.Text = EnumDisplayHelper.GetDisplayName<GeneralStoreStatus>(order.OrderStatus);

            lbl_purchased_by_first_name.Text = order.FirstName;
            lbl_purchased_by_data.Text = order.FullName;
            lbl_purchased_by_email_data.Text = order.UserEmail;
            lbl_purchased_by_phone_data.Text = order.UserPhone;

            lbl_picked_up_by_data.Text = order.PickupPersonName;
            lbl_picked_up_by_email_data.Text = order.PickUpEmail;

            decimal orderTotal;
            decimal.TryParse(order.TotalCost, out orderTotal);

            lbl_last_updated_date.Text = order.LastUpdatedDate;
            // Lower-cases the stored time text, e.g. "2:15 PM" becomes "2:15 pm".
            lbl_last_updated_time.Text = order.LastUpdatedTime.ToLower();

            decimal serviceFee = 0;
            // TryParse leaves 0 when ServiceFee is empty or not a number, so the fee row is hidden
            // both for a zero fee and for unparsable text.
            decimal.TryParse(order.ServiceFee, out serviceFee);
            ph_service_fee.Visible = serviceFee == 0 ? false : true;
            
            decimal refundedAmount = 0;
            // Same rule for the refunded row: it shows only when RefundAmount parses to a non-zero
            // value. For example, "0.00" or "" hides it and "12.50" shows it.
            decimal.TryParse(order.RefundAmount, out refundedAmount);
            ph_refunded_amount.Visible = refundedAmount == 0 ? false : true;

            // Prefixed with "- " so the refunded amount reads as a deduction in the totals block.
            lbl_detail_refunded_amount_data.Text = "- " + String.Format("${0:N2}", order.RefundAmount.ToString());

            lbl_detail_subtotal_data.Text = String.Format("${0:N2}", order.Subtotal.ToString());
            lbl_detail_taxes_data.Text = String.Format("${0:N2}", order.Taxes.ToString());
            lbl_service_fee_data.Text = String.Format("${0:N2}", order.ServiceFee.ToString());
            lbl_detail_total_data.Text = String.Format("${0:N2}", order.OrderTotal.ToString());
        }

        /// <summary>
        /// Loads one order and binds the header and the four item sections. It is the single
        /// refresh point: Page_Load calls it first, and btn_save_order_Click and
        /// btn_submit_return_Click call it again after they write to the database. Each call
        /// replaces the session copy of the order.
        /// </summary>
        private void LoadOrderDetails(string orderID)
        {
            // The connection object is created here and handed to the loader; this method neither
            // opens nor disposes it.
            MySql.Data.MySqlClient.MySqlConnection conn = new MySql.Data.MySqlClient.MySqlConnection(TelmeLio.DataAccess.ConnectionString());
            GeneralOrder order = GeneralOrder.LoadSingleGeneralOrder(orderID, conn);
            // Stored before binding so the later postback handlers work from this snapshot of the
            // order instead of querying again.
            Current_Order = order;

            LoadOrderHeader(order);

            // Each section binds its item list and then hides its placeholder when the list is
            // empty.
            rpt_apparel_accessory_items.DataSource = order.ApparelAndAccessoryItems;
            rpt_apparel_accessory_items.DataBind();
            // A count of 0 hides the whole apparel block, its heading included.
            ph_apparel_and_accesorries.Visible = order.ApparelAndAccessoryItems.Count == 0 ? false : true;

            rpt_community_ed_items.DataSource = order.CommunityEdItems;
            rpt_community_ed_items.DataBind();
            ph_community_ed_items.Visible = order.CommunityEdItems.Count == 0 ? false : true;

            rpt_events_items.DataSource = order.EventItems;
            rpt_events_items.DataBind();
            ph_events_items.Visible = order.EventItems.Count == 0 ? false : true;

            rpt_fundriasers_items.DataSource = order.FundraiserItems;
            rpt_fundriasers_items.DataBind();
            ph_fundraiser_items.Visible = order.FundraiserItems.Count == 0 ? false : true;

            // Hide return button if payment is refunded.
            if (order.PaymentStatus == "7")
            {
                // PaymentStatus "7" is written by btn_submit_return_Click after a refund succeeds,
                // so once a refund has gone through, Start return is hidden on the next load.
                btn_start_return.Visible = false;
            }
        }

        /// <summary>
        /// Binds one row per whole order, so the data item is a GeneralOrder rather than a line
        /// item. For that order it shows or hides the group placeholders, wires the return link and
        /// sets its cancel text from the apparel lines. It also walks the community education lines
        /// against their cancellation deadlines, running one database query per line.
        /// </summary>
        protected void rpt_order_detail_ItemDataBound(object sender, RepeaterItemEventArgs e)
        {
            // Header, footer and separator rows carry no data item and are skipped.
            if (e.Item.ItemType == ListItemType.Item || e.Item.ItemType == ListItemType.AlternatingItem)
            {
                // Hard cast: binding this handler to a repeater whose items are not GeneralOrder
                // objects throws InvalidCastException.
                GeneralOrder dataItem = (GeneralOrder)e.Item.DataItem;

                if (dataItem != null)
                {
                    // FindControl returns null when the row template lacks the ID; the visibility
                    // block below sets anything only when all three placeholders are found.
                    PlaceHolder ph_apparel = (PlaceHolder)e.Item.FindControl("ph_apparel_and_accesorries");
                    LinkButton lbl_items_return = (LinkButton)e.Item.FindControl("lbl_items_returns");

                    PlaceHolder ph_community = (PlaceHolder)e.Item.FindControl("ph_communtiy_ed_items");

                    PlaceHolder ph_fundraiser_items = (PlaceHolder)e.Item.FindControl("ph_fundraiser_items");

                    // Set visibility of sections
                    if (ph_apparel != null && ph_community != null && ph_fundraiser_items != null)
                    {
                        // A group is shown only when the order has at least one line in it.
                        ph_apparel.Visible = dataItem.ApparelAndAccessoryItems.Count > 0;
                        ph_community.Visible = dataItem.CommunityEdItems.Count > 0;
                        ph_fundraiser_items.Visible = dataItem.FundraiserItems.Count > 0;
                    }

                    // Apparel logic
                    if (ph_apparel.Visible)
                    {
                        // Wire link to the specific order ID
                        lbl_items_return.Attributes.Add("OrderID", dataItem.OrderID);

                        // Keeps the apparel lines whose ItemStatus is not in excludedStatuses,
                        // compared ordinally and ignoring case. For example, a line whose status
                        // text equals the code of GeneralStoreStatus.Refunded is dropped.
                        List<GeneralOrderItem> itemsToCancel = dataItem.ApparelAndAccessoryItems
                            .Where(x => !excludedStatuses.Contains(x.ItemStatus, StringComparer.OrdinalIgnoreCase))
                            .ToList();

                        // No line is left to act on, so the return link is hidden.
                        if (itemsToCancel.Count <= 0)
                        {
                            lbl_items_return.Visible = false;
                        }
                        else
                        {
                            // Cancellable means at least one remaining line has the raw status
                            // code "1" or "2".
                            bool isCancelable = itemsToCancel.Any(x => x.ItemStatus == "1" || x.ItemStatus == "2");
                            // Written to session for each qualifying order row. After binding, the
                            // session flag holds the value from the last order row that still had
                            // apparel lines after filtering.
                            isCancelApparel = isCancelable;

                            if (isCancelable)
                            {
                                // Only the cancellable case changes the text; otherwise the link
                                // keeps the text it already has.
                                lbl_items_return.Text = "Need to cancel this order?";
                            }
                        }
                    }

                    // Community Ed logic
                    if (ph_community.Visible)
                    {
                        // Start with the total count
                        int communityEdItems = dataItem.CommunityEdItems.Count;

                        // Perform filtering first
                        var filteredCommunityEds = dataItem.CommunityEdItems
                            .Where(x => !excludedStatuses.Contains(x.ItemStatus, StringComparer.OrdinalIgnoreCase))
                            .ToList();

                        // Starts from the filtered count; the loop then subtracts lines that can
                        // no longer be cancelled.
                        communityEdItems = filteredCommunityEds.Count;

                        // Now apply deadline + override logic
                        foreach (GeneralOrderItem item in filteredCommunityEds)
                        {
                            // Load the Community Education row for this item.
                            DataTable dt = LoadCommunityCancellationInfo(
                                    item.ItemID,
                                    item.SessionID);

                            // Only the first returned row is used. With no row, or with an
                            // unparsable StartDate, the line keeps its place in the count.
                            DateTime sessionStart;

                            if (dt.Rows.Count > 0 &&
                                DateTime.TryParse(dt.Rows[0]["StartDate"].ToString(), out sessionStart))
                            {
                                // Fractional days from midnight today to the session start. For
                                // example, a start two days ahead at 09:00 gives 2.375.
                                double daysUntilSession = (sessionStart - DateTime.Today).TotalDays;
                                // CancellationDeadline is a whole number of days. A DBNull value
                                // makes Convert.ToInt16 throw.
                                int deadline = Convert.ToInt16(dt.Rows[0]["CancellationDeadline"]);

                                // Past the cancellation deadline?
                                if (daysUntilSession < deadline)
                                {
                                    // Too late to cancel: for example, 2.375 days left with a
                                    // 3-day deadline removes the line from the count.
                                    communityEdItems--;
                                }
                                // Cancellations not allowed?
                                else if (!Convert.ToBoolean(dt.Rows[0]["IsAllowCancellation"]))
                                {
                                    // Still inside the deadline, but the class does not allow
                                    // cancellation, so the line is removed as well.
                                    communityEdItems--;
                                }
                                // Otherwise refund allowed, keep the item.
                            }
                        }
                    }
                }

                // Register view recipt button as post back control so it doesn't cause issues with the modal not showing up
                Button btn_view_recipt = (Button)e.Item.FindControl("btn_view_recipt");
                // Applies only to rows whose template has the receipt button, and only when the
                // page has a ScriptManager. RegisterPostBackControl makes that button submit a
                // full postback instead of an asynchronous one.
                if (btn_view_recipt != null)
                {
                    ScriptManager scriptManager = ScriptManager.GetCurrent(this.Page);
                    if (scriptManager != null)
                    {
                        scriptManager.RegisterPostBackControl(btn_view_recipt);
                    }
                }
            }
        }

        /// <summary>
        /// Returns the catalog settings, fee fields, session start date and detail status for one
        /// community education line. The query joins the catalog, order detail and session tables
        /// on both CommunityEducationID and SessionID.
        /// </summary>
        public DataTable LoadCommunityCancellationInfo(
            string communityEducationID,
            string sessionID)
        {
            // Both IDs are placed into the SQL unquoted, so each must be numeric text.
            return TelmeLio.DataAccess.RunSqlQuerywithDataTable(@"SELECT DISTINCT comed.CommunityEducationID, comed.Fee, comed.IsAllowCancellation, comed.CancellationDeadline, comed.HasCancellationFee, COALESCE(comed.CancellationFee, 0) AS CancellationFee, s.StartDate, comedDetail.Status From generalstore_community_education comed JOIN generalstore_order_details_community_education comedDetail ON comedDetail.CommunityEducationID = comed.CommunityEducationID JOIN generalstore_community_education_sessions s ON s.SessionID = comedDetail.SessionID AND s.CommunityEducationID = comedDetail.CommunityEducationID WHERE comedDetail.CommunityEducationID = " + communityEducationID + " AND comedDetail.SessionID = " + sessionID + ";");
        }

        /// <summary>
        /// For each apparel row, fills the status dropdown, pre-selects the current status and
        /// hides the dropdown until btn_edit_order_Click reveals it. It then shows the return
        /// reason only for lines whose status is ReturnProcessed.
        /// </summary>
        protected void rpt_apparel_accessory_items_ItemDataBound(object sender, RepeaterItemEventArgs e)
        {
            // Skips header, footer and separator rows, which have no data item.
            if (e.Item.ItemType != ListItemType.Item &&
                e.Item.ItemType != ListItemType.AlternatingItem)
                return;

            DropDownList ddl = (DropDownList)e.Item.FindControl("ddlStatus");
            Label lbl = (Label)e.Item.FindControl("lbl_item_status");
            PlaceHolder ph_return_reason = (PlaceHolder)e.Item.FindControl("ph_return_reason");

            if (ddl != null && lbl != null)
            {
                // Bind the enum values to the dropdown
                ddl.DataSource = IxlaRex.GeneralStore.Detail.GetItemStatusList();
                // Each entry shows its Value and posts its Key, so the dropdown's values are
                // status keys and its texts are the entries' Value text.
                ddl.DataTextField = "Value";
                ddl.DataValueField = "Key";
                ddl.DataBind();

                // Use the Label's text to determine which item should be selected
                string currentStatus = lbl.Text;
                // Here the label text is matched against the dropdown values (keys).
                // btn_edit_order_Click later matches the same label against the dropdown texts
                // instead.
                ListItem match = ddl.Items.FindByValue(currentStatus);
                if (match != null)
                {
                    ddl.ClearSelection();      // deselect all
                    match.Selected = true;     // select the one matching Label text
                }

                // Store whether it should be editable in a hidden attribute
                ddl.Attributes["data-editable"] = (match != null).ToString().ToLower();

                // Initially hide; JS will toggle when Edit is clicked
                ddl.Style["display"] = "none";
            }

            // The as cast yields null for a missing or foreign data item instead of throwing.
            var dataItem = e.Item.DataItem as GeneralOrderItem;

            if (ph_return_reason != null && dataItem != null)
            {
                // ReturnProcessed is compared as the decimal text of its enum value, the same form
                // that ItemStatus holds.
                if (dataItem.ItemStatus == Convert.ToString((int)GeneralStoreStatus.ReturnProcessed))
                {
                    ph_return_reason.Visible = true;
                    var lbl_return_reason = (Label)e.Item.FindControl("lbl_return_reason");
                    if (lbl_return_reason != null)
                        lbl_return_reason.Text = IxlaRex.GeneralStore.Detail.GetReasonForReturnName(dataItem.ReturnReason);
                    // Returning here keeps the placeholder visible; every other path falls through
                    // to the hide below.
                    return;
                }
            }

            // Hidden for all other statuses and for rows without a data item.
            ph_return_reason.Visible = false;
        }

        /// <summary>
        /// Same dropdown and return-reason handling as the apparel handler, with three differences.
        /// It does not filter row types, it binds the dropdown even when the status label is
        /// missing, and it leaves the dropdown's inline display and data-editable attribute unset.
        /// </summary>
        protected void rpt_community_ed_items_ItemDataBound(object sender, RepeaterItemEventArgs e)
        {
            DropDownList ddl = (DropDownList)e.Item.FindControl("ddlStatus");
            Label lbl = (Label)e.Item.FindControl("lbl_item_status");
            PlaceHolder ph_return_reason = (PlaceHolder)e.Item.FindControl("ph_return_reason");

            // The dropdown is bound whenever it exists; the selection step waits until the label
            // is also found.
            if (ddl != null)
            {
                // Bind the enum values to the dropdown
                ddl.DataSource = IxlaRex.GeneralStore.Detail.GetItemStatusList();
                ddl.DataTextField = "Value";
                ddl.DataValueField = "Key";
                ddl.DataBind();

                if (lbl != null)
                {
                    // Use the Label's text to determine which item should be selected
                    string currentStatus = lbl.Text;
                    ListItem match = ddl.Items.FindByValue(currentStatus);
                    if (match != null)
                    {
                        ddl.ClearSelection();      // deselect all
                        match.Selected = true;     // select the one matching Label text
                    }
                }
                
            }

            // For rows without a GeneralOrderItem the reason block below is skipped and only the
            // final hide runs.
            var dataItem = e.Item.DataItem as GeneralOrderItem;

            if (ph_return_reason != null && dataItem != null)
            {
                if (dataItem.ItemStatus == Convert.ToString((int)GeneralStoreStatus.ReturnProcessed))
                {
                    ph_return_reason.Visible = true;
                    var lbl_return_reason = (Label)e.Item.FindControl("lbl_return_reason");
                    if (lbl_return_reason != null)
                        lbl_return_reason.Text = IxlaRex.GeneralStore.Detail.GetReasonForReturnName(dataItem.ReturnReason);
                    return;
                }
            }

            ph_return_reason.Visible = false;
        }

        /// <summary>
        /// Fundraiser rows: shows add-ons and the custom message only when they have visible text.
        /// It then binds and pre-selects the status dropdown and shows the return reason for
        /// ReturnProcessed lines, as the other item handlers do.
        /// </summary>
        protected void rpt_fundriasers_items_ItemDataBound(object sender, RepeaterItemEventArgs e)
        {
            // Show/hide add-ons and custom message placeholders
            if (e.Item.ItemType == ListItemType.Item || e.Item.ItemType == ListItemType.AlternatingItem)
            {
                // Hard cast, unlike the as cast in the sibling handlers, so a foreign data item
                // throws here.
                GeneralOrderItem dataItem = (GeneralOrderItem)e.Item.DataItem;

                if (dataItem != null)
                {
                    // Find the add-on placeholder
                    PlaceHolder ph_addons = (PlaceHolder)e.Item.FindControl("ph_fundraiser_addons");

                    // Find the custom message placeholder
                    PlaceHolder ph_custom_comment = (PlaceHolder)e.Item.FindControl("ph_fundraiser_custom_comment");

                    // Whitespace-only add-ons count as none, e.g. "  " hides the block.
                    if (ph_addons != null)
                    {
                        // "AddOns" column from your query
                        ph_addons.Visible = !string.IsNullOrWhiteSpace(dataItem.AddOns);
                    }

                    if (ph_custom_comment != null)
                    {
                        // "CustomMessage" column from your query
                        ph_custom_comment.Visible = !string.IsNullOrWhiteSpace(dataItem.CustomMessage);
                    }
                }

                // The status dropdown handling runs for every data row, even one whose data item
                // is null.
                DropDownList ddl = (DropDownList)e.Item.FindControl("ddlStatus");
                Label lbl = (Label)e.Item.FindControl("lbl_item_status");
                PlaceHolder ph_return_reason = (PlaceHolder)e.Item.FindControl("ph_return_reason");

                if (ddl != null)
                {
                    // Bind the enum values to the dropdown
                    ddl.DataSource = IxlaRex.GeneralStore.Detail.GetItemStatusList();
                    ddl.DataTextField = "Value";
                    ddl.DataValueField = "Key";
                    ddl.DataBind();

                    if (lbl != null)
                    {
                        // Use the Label's text to determine which item should be selected
                        string currentStatus = lbl.Text;
                        ListItem match = ddl.Items.FindByValue(currentStatus);
                        if (match != null)
                        {
                            ddl.ClearSelection();      // deselect all
                            match.Selected = true;     // select the one matching Label text
                        }
                    }
                }

                if (ph_return_reason != null && dataItem != null)
                {
                    if (dataItem.ItemStatus == Convert.ToString((int)GeneralStoreStatus.ReturnProcessed))
                    {
                        ph_return_reason.Visible = true;
                        var lbl_return_reason = (Label)e.Item.FindControl("lbl_return_reason");
                        if (lbl_return_reason != null)
                            lbl_return_reason.Text = IxlaRex.GeneralStore.Detail.GetReasonForReturnName(dataItem.ReturnReason);
                        return;
                    }
                }

                // Reached for data rows that are not ReturnProcessed or that lack a data item.
                ph_return_reason.Visible = false;
            }
        }

        /// <summary>
        /// Event rows: same status dropdown and return-reason handling as the community education
        /// handler, but non-data rows are filtered out first.
        /// </summary>
        protected void rpt_events_items_ItemDataBound(object sender, RepeaterItemEventArgs e)
        {
            if (e.Item.ItemType != ListItemType.Item &&
                e.Item.ItemType != ListItemType.AlternatingItem)
                return;

            DropDownList ddl = (DropDownList)e.Item.FindControl("ddlStatus");
            Label lbl = (Label)e.Item.FindControl("lbl_item_status");
            PlaceHolder ph_return_reason = (PlaceHolder)e.Item.FindControl("ph_return_reason");

            if (ddl != null)
            {
                // Bind the enum values to the dropdown
                ddl.DataSource = IxlaRex.GeneralStore.Detail.GetItemStatusList();
                ddl.DataTextField = "Value";
                ddl.DataValueField = "Key";
                ddl.DataBind();

                if (lbl != null)
                {
                    // Use the Label's text to determine which item should be selected
                    string currentStatus = lbl.Text;
                    ListItem match = ddl.Items.FindByValue(currentStatus);
                    if (match != null)
                    {
                        ddl.ClearSelection();      // deselect all
                        match.Selected = true;     // select the one matching Label text
                    }
                }
            }

            var dataItem = e.Item.DataItem as GeneralOrderItem;

            if (ph_return_reason != null && dataItem != null)
            {
                if (dataItem.ItemStatus == Convert.ToString((int)GeneralStoreStatus.ReturnProcessed))
                {
                    ph_return_reason.Visible = true;
                    var lbl_return_reason = (Label)e.Item.FindControl("lbl_return_reason");
                    if (lbl_return_reason != null)
                        lbl_return_reason.Text = IxlaRex.GeneralStore.Detail.GetReasonForReturnName(dataItem.ReturnReason);
                    return;
                }
            }

            // Guarded, so a row template without the reason placeholder is left alone.
            if (ph_return_reason != null)
                ph_return_reason.Visible = false;
        }
    
        /// <summary>
        /// Opens the return picker. It expands every line into one row per purchased unit and
        /// splits community education units into those returnable directly and those needing an
        /// override. It then binds the picker repeaters, whose checkboxes GetSelectedReturnUnits
        /// reads later.
        /// </summary>
        protected void btn_start_return_Click(object sender, EventArgs e)
        {
            // Connection object used only by the fallback load below.
            MySql.Data.MySqlClient.MySqlConnection conn = new MySql.Data.MySqlClient.MySqlConnection(TelmeLio.DataAccess.ConnectionString());
            GeneralOrder order = Current_Order;

            // The session order is used first; if the session has lost it, the order is reloaded
            // by the OrderID in the query string.
            if (Current_Order == null)
            {
                // The reloaded order is used only for this binding and is not written back to
                // Current_Order.
                order = GeneralOrder.LoadSingleGeneralOrder(HttpContext.Current.Request.QueryString["OrderID"], conn);
            }

            if (order != null)
            {
                pnl_returns.Visible = true;
                pnl_order_info.Visible = false;

                // For example, a shirt line with Quantity "2" becomes two rows with
                // ReturnUnitIndex 1 and 2, each priced at the per-item cost.
                List<GeneralOrderItem> apparelReturnUnits = ExpandItemsForReturn(order.ApparelAndAccessoryItems);

                rpt_apparel_and_accessories_to_return.DataSource = apparelReturnUnits;
                rpt_apparel_and_accessories_to_return.DataBind();

                // The apparel block is hidden when no line expands to any unit, which includes
                // lines whose Quantity is zero or unparsable.
                ph_apparel_and_accesories_to_return.Visible = apparelReturnUnits.Count != 0;

                List<GeneralOrderItem> communityEdReturnUnits = ExpandItemsForReturn(order.CommunityEdItems);

                // The two target lists for community education units; the loop below puts every
                // unit in exactly one of them.
                List<GeneralOrderItem> communityEdReturnable = new List<GeneralOrderItem>();
                List<GeneralOrderItem> communityEdOverrideRequired = new List<GeneralOrderItem>();

                // Community Ed items go straight to the return list when cancellations are allowed,
                // the session has already started, or the cancellation deadline has passed.
                // All other Community Ed items require an instructor override.

                // Step 1: Populate IsAllowCancellation, CancellationDeadline, and SessionStartDate
                // from the Community Ed catalog for ALL community ed items in one database call.
                if (communityEdReturnUnits.Count > 0)
                {
                    // Comma-joined AutoSequenceIDs of all units, with blanks dropped. Units from
                    // the same line repeat their ID, which an IN list tolerates; for example, IDs
                    // 41, 41 and 57 give "41,41,57".
                    string allCommunityEdItemIDs = string.Join(",",
                        communityEdReturnUnits
                            .Select(x => x.AutoSequenceID)
                            .Where(x => !string.IsNullOrWhiteSpace(x))
                    );

                    // One query covers all units. The session join is a LEFT join matched on
                    // SessionID alone, so a line without a session row still comes back, with a
                    // null SessionStartDate.
                    DataRowCollection ceStatus = TelmeLio.DataAccess.RunSqlQuerywithDataTable($@"SELECT
                                                        odce.AutoSequenceID,
                                                        ce.CommunityEducationID,
                                                        ce.IsAllowCancellation,
                                                        ce.CancellationDeadline,
                                                        sess.StartDate AS SessionStartDate
                                                    FROM generalstore_order_details_community_education odce
                                                        INNER JOIN generalstore_community_education ce
                                                            ON odce.CommunityEducationID = ce.CommunityEducationID
                                                        LEFT JOIN generalstore_community_education_sessions sess
                                                            ON odce.SessionID = sess.SessionID
                                                    WHERE odce.AutoSequenceID IN ({allCommunityEdItemIDs});"
                                                ).Rows;

                    // Copies the catalog settings onto the first unit whose AutoSequenceID matches
                    // the row.
                    foreach (DataRow row in ceStatus)
                    {
                        string autoSequenceId = row["AutoSequenceID"].ToString();

                        GeneralOrderItem item = communityEdReturnUnits.FirstOrDefault(x => x.AutoSequenceID == autoSequenceId);

                        if (item != null)
                        {
                            bool isAllowCancellation = false;
                            // bool.TryParse accepts only "True" or "False" in any case. Any other
                            // text, including the empty text of a DBNull, leaves the flag false.
                            bool.TryParse(row["IsAllowCancellation"].ToString(), out isAllowCancellation);
                            item.IsAllowCancellation = isAllowCancellation;
                            // Kept as text; both fields are parsed again in the next loop.
                            item.CancellationDeadline = row["CancellationDeadline"].ToString();
                            item.SessionStartDate = row["SessionStartDate"].ToString();
                        }
                    }
                }

                // Step 2: Now that all outcome/schedule fields are populated,
                // determine which items go to Community Ed vs Instructor Override.
                foreach (GeneralOrderItem communityEdItem in communityEdReturnUnits)
                {
                    // Per-unit outcome flags. Both stay false when the start date is missing or
                    // unparsable, which leaves IsAllowCancellation alone to decide.
                    bool noCancellations = false;
                    bool pastCancellationDeadline = false;
                    DateTime sessionStartDate;

                    // Check deadline conditions
                    if (DateTime.TryParse(communityEdItem.SessionStartDate, out sessionStartDate))
                    {
                        // Session has already started.
                        noCancellations = sessionStartDate <= DateTime.Now;

                        // Past cancellation deadline (CancellationDeadline is in days).
                        int cancellationDeadlineDays;
                        // A deadline of zero, a negative number or unparsable text never marks the
                        // unit as past the deadline.
                        if (int.TryParse(communityEdItem.CancellationDeadline, out cancellationDeadlineDays)
                            && cancellationDeadlineDays > 0)
                        {
                            // E.g. If the integer is 3, the object will be subtracted 3 from the sessionStartDate
                            DateTime overrideDate = sessionStartDate.AddDays(-cancellationDeadlineDays);
                            // Uses the current time, not midnight. For example, a session starting
                            // at 09:00 with a 3-day deadline counts as past the deadline from
                            // 09:00 three days earlier.
                            pastCancellationDeadline = DateTime.Now > overrideDate;
                        }
                    }

                    // Step 3: Assign to the correct repeater based on all three conditions.
                    if (communityEdItem.IsAllowCancellation || noCancellations || pastCancellationDeadline)
                    {
                        // Any one of the three conditions sends the unit to the directly
                        // returnable list.
                        communityEdReturnable.Add(communityEdItem);
                    }
                    else
                    {
                        // Otherwise the unit goes to the override list. Its checkbox is shown or
                        // hidden by ToggleReturnCheckboxesOn and ToggleReturnCheckboxesOff when
                        // the override is confirmed or withdrawn.
                        communityEdOverrideRequired.Add(communityEdItem);
                    }
                }

                rpt_community_ed_to_return.DataSource = communityEdReturnable;
                rpt_community_ed_to_return.DataBind();

                rpt_override_community_ed_classes.DataSource = communityEdOverrideRequired;
                rpt_override_community_ed_classes.DataBind();

                // The outer community block shows if either list has units; the override sub-block
                // shows only when override units exist.
                ph_community_ed_to_return.Visible = communityEdReturnable.Count > 0 || communityEdOverrideRequired.Count > 0;
                ph_overide_community_ed_classes.Visible = communityEdOverrideRequired.Count > 0;

                // Fundraisers and events are expanded the same way and need no catalog lookup.
                List<GeneralOrderItem> fundraiserReturnUnits = ExpandItemsForReturn(order.FundraiserItems);

                rpt_fundraisers_to_return.DataSource = fundraiserReturnUnits;
                rpt_fundraisers_to_return.DataBind();

                ph_fundraisers_to_return.Visible = fundraiserReturnUnits.Count != 0;

                List<GeneralOrderItem> eventReturnUnits = ExpandItemsForReturn(order.EventItems);

                rpt_events_to_return.DataSource = eventReturnUnits;
                rpt_events_to_return.DataBind();

                ph_events_items_to_return.Visible = eventReturnUnits.Count != 0;
            }
        }

        /// <summary>
        /// Handles each apparel unit in the picker. When the line already has a customer return
        /// request (Status is WaitingReceipt or ReceiptApprove), it pre-checks the unit, shows the
        /// request badge and the accept/reject choice, and restores the stored reason and comments.
        /// The shared rule may then disable the checkbox.
        /// </summary>
        protected void rpt_apparel_and_accessories_to_return_ItemDataBound(object sender, RepeaterItemEventArgs e)
        {
            if (e.Item.ItemType == ListItemType.Item || e.Item.ItemType == ListItemType.AlternatingItem)
            {
                GeneralOrderItem dataItem = (GeneralOrderItem)e.Item.DataItem;

                CheckBox cb_item_status = (CheckBox)e.Item.FindControl("cb_select_item_return");

                PlaceHolder ph_return_requested = (PlaceHolder)e.Item.FindControl("ph_return_requested");

                // Reads Status, not ItemStatus, and compares it with the decimal text of the two
                // enum codes.
                bool hasReturnRequest =
                    dataItem.Status == Convert.ToInt32((int)GeneralStoreStatus.WaitingReceipt).ToString() ||
                    dataItem.Status == Convert.ToInt32((int)GeneralStoreStatus.ReceiptApprove).ToString();

                // Only ever sets the checkbox to checked; rows without a request keep their
                // template default.
                if (dataItem != null && cb_item_status != null)
                {
                    if (hasReturnRequest)
                    {
                        cb_item_status.Checked = true;

                        if (ph_return_requested != null)
                        {
                            ph_return_requested.Visible = true;
                        }
                    }
                }

                // Restore the previously submitted reason and comments when the return section is loaded.
                DropDownList ddlReasonForReturn = (DropDownList)e.Item.FindControl("ddl_reason_for_return");
                TextBox txtReturnDetails = (TextBox)e.Item.FindControl("txt_return_details");

                if (dataItem != null && ddlReasonForReturn != null && txtReturnDetails != null)
                {
                    if (hasReturnRequest)
                    {
                        if (!string.IsNullOrEmpty(dataItem.ReturnReason))
                            ddlReasonForReturn.SelectedValue = dataItem.ReturnReason;

                        // The stored comments are copied into the text box as they are, even when
                        // empty.
                        txtReturnDetails.Text = dataItem.ReturnComments;
                    }
                }

                // Populate the read-only return reason label (used when return requested checkbox is checked)
                Label lblItemReturnReason = (Label)e.Item.FindControl("lbl_item_return_reason");
                // Filled for every row that has the label, whether or not there is a request. A
                // non-numeric or empty ReturnReason leaves it blank.
                if (lblItemReturnReason != null)
                {
                    int returnReasonId;
                    if (int.TryParse(dataItem.ReturnReason, out returnReasonId))
                        lblItemReturnReason.Text = IxlaRex.GeneralStore.Detail.GetReturnReasonDisplayName(returnReasonId);
                    else
                        lblItemReturnReason.Text = string.Empty;
                }

                // Show the accept/reject section only for items with a pending customer return request
                PlaceHolder phAcceptReject = (PlaceHolder)e.Item.FindControl("ph_accept_reject");
                // The accept/reject section is shown only for lines with a pending request.
                if (phAcceptReject != null)
                {
                    if (hasReturnRequest)
                        phAcceptReject.Visible = true;
                    else
                        phAcceptReject.Visible = false;
                }
            }

            // Runs for every row, including non-data rows, which the helper filters out itself.
            DisableReturnCheckBoxIfNonReturnable(e);
        }

        /// <summary>
        /// Community education picker rows apply only the shared non-returnable rule.
        /// </summary>
        protected void rpt_community_ed_to_return_ItemDataBound(object sender, RepeaterItemEventArgs e)
        {
            DisableReturnCheckBoxIfNonReturnable(e);
        }

        protected void rpt_fundraisers_to_return_ItemDataBound(object sender, RepeaterItemEventArgs e)
        {
            DisableReturnCheckBoxIfNonReturnable(e);
        }

        /// <summary>
        /// Disables the return-selection checkbox for order line items whose status is in the non-returnable set.
        /// Non-returnable statuses are controlled in a centralized list to avoid hardcoded status logic here.
        /// </summary>
        private void DisableReturnCheckBoxIfNonReturnable(RepeaterItemEventArgs e)
        {
            // Non-data rows, rows without a data item and rows without the checkbox are left
            // untouched.
            if (e.Item.ItemType != ListItemType.Item && e.Item.ItemType != ListItemType.AlternatingItem)
                return;

            GeneralOrderItem dataItem = (GeneralOrderItem)e.Item.DataItem;
            if (dataItem == null)
                return;

            CheckBox itemStatus = (CheckBox)e.Item.FindControl("cb_select_item_return");
            if (itemStatus == null)
                return;

            // The check compares the display name of the line's Status, not its code, so it
            // follows whatever EnumDisplayHelper returns for GeneralStoreStatus.
            string itemStatusName = EnumDisplayHelper.GetDisplayName<GeneralStoreStatus>(dataItem.Status);
            if (IxlaRex.GeneralStore.Detail.NonReturnableStatusDisplayNames.Contains(itemStatusName))
            {
                // Disabled only: the checkbox stays visible and keeps any checked state set
                // earlier during binding.
                itemStatus.Enabled = false;
            }
        }
 
        /// <summary>
        /// Saves the status edits made in edit mode. A line counts as changed when its dropdown is
        /// shown and its text differs from the old label. Each changed line gets its new status
        /// saved, and apparel lines also add HTML rows for two pickup emails. The method then sends
        /// those emails, recomputes the order status, writes it when it changed, and reloads the
        /// page.
        /// </summary>
        protected void btn_save_order_Click(object sender, EventArgs e)
        {
            // There is nothing to save once the session order is gone.
            if (Current_Order == null)
            {
                return;
            }

            MySql.Data.MySqlClient.MySqlConnection conn = new MySql.Data.MySqlClient.MySqlConnection(TelmeLio.DataAccess.ConnectionString());
            // The logged-in user object must be in session under currUserObject. Its UserName is
            // passed to GeneralOrderItem.UpdateStatus with each change.
            string loggedMasterUserName = ((CurrentUserSettings)Session["currUserObject"]).UserName;

            // Counts apparel lines only, not units and not other groups; the pickup email logic
            // compares the counters against this number.
            int orderItemCount = Current_Order.ApparelAndAccessoryItems.Count;

            List<GeneralOrderItem> currentListOfItems = new List<GeneralOrderItem>();
            currentListOfItems.AddRange(Current_Order.ApparelAndAccessoryItems);
            currentListOfItems.AddRange(Current_Order.CommunityEdItems);
            currentListOfItems.AddRange(Current_Order.FundraiserItems);
            currentListOfItems.AddRange(Current_Order.EventItems);

            bool hasChanges = false;
            int readyForPickupOrCount = 0;
            int onBackOrderCount = 0;
            int returnedCount = 0;

            // These counts come from the session snapshot, i.e. the statuses as loaded before this
            // edit. Changes made in this save later add to onBackOrderCount but not to the other
            // two counters.
            foreach (GeneralOrderItem order in Current_Order.ApparelAndAccessoryItems)
            {
                if (order.ItemStatus == Convert.ToInt32(GeneralStoreStatus.ReadyForPickup).ToString())
                {
                    readyForPickupOrCount++;
                }
                if (order.ItemStatus == Convert.ToInt32(GeneralStoreStatus.OnBackOrder).ToString())
                {
                    onBackOrderCount++;
                }
                if (order.ItemStatus == Convert.ToInt32(GeneralStoreStatus.InventoryCount).ToString())
                {
                    returnedCount++;
                }
            }

            // True only when every apparel line was ready for pickup before this save. With no
            // apparel lines, 0 == 0 makes it true, but the email block is then skipped.
            bool isOrderReady = readyForPickupOrCount == orderItemCount;

            // Create HTML templates for emails
            string ordersReadyToPickUpRow = "";
            // Three HTML fragments are built from the product template. ordersReadyToPickUpRow
            // fills {{ProductList}}, ordersNotReadyToPickUpRow fills {{ProductListNotReady}}, and
            // cancelReturnRow fills the pickup-mistake email.
            string cancelReturnRow = "";
            string ordersNotReadyToPickUpRow = "";

            // Walks every line of every group so that each line finds its row in the repeater of
            // its own group.
            foreach (GeneralOrderItem order in currentListOfItems)
            {
                // The group flags are tested in the order community education, fundraiser, event;
                // a line with none of them maps to the apparel repeater.
                var dropdownList = (order.IsCommunityEducation ? rpt_community_ed_items
                        : order.IsFundraiser ? rpt_fundriasers_items
                        : order.IsEvent ? rpt_events_items
                        : rpt_apparel_accessory_items);

                // Scans the group's rows one by one until it finds the row that carries this
                // line's AutoSequenceID.
                foreach (RepeaterItem item in dropdownList.Items)
                {
                    // Hard cast, and its Text is read without a null check, so every row of these
                    // repeaters is expected to contain this label.
                    Label lbl_item_AutoSequenceID_data = (Label)item.FindControl("lbl_item_AutoSequenceID_data");


                    // Rows are matched by the AutoSequenceID text shown in the row, so the label
                    // must hold exactly the line's AutoSequenceID.
                    if (lbl_item_AutoSequenceID_data.Text == order.AutoSequenceID)
                    {
                        DropDownList ddl = (DropDownList)item.FindControl("ddlStatus");
                        Label lbl = (Label)item.FindControl("lbl_item_status");

                        // Only handle items that are being edited (status label hidden)
                        if (ddl != null && lbl != null && lbl.Visible == false)
                        {
                            // A hidden label marks a row that btn_edit_order_Click put into edit
                            // mode. Visible persists through view state, so rows still showing
                            // their label are ignored.
                            string oldStatus = lbl.Text;
                            // The change is detected on the dropdown's text, while the key is the
                            // value that gets stored.
                            string newStatus = ddl.SelectedItem.Text;
                            string newStatusKey = ddl.SelectedItem.Value;

                            if (oldStatus != newStatus)
                            {
                                // Build email rows for apparel and accessory items whose status changed
                                bool isApparel = order.ItemCategoryID == Convert.ToString((int)GeneralStoreCategories.Apparel) || order.ItemCategoryID == Convert.ToString((int)GeneralStoreCategories.Accessories);

                                // Only apparel and accessory lines feed the pickup emails; lines
                                // in other groups just have their status saved.
                                if (isApparel)
                                {
                                    // Moving a line to back order increments onBackOrderCount and
                                    // adds the line's row to ordersReadyToPickUpRow, which makes
                                    // the pickup email below go out.
                                    if (newStatusKey == Convert.ToInt32(GeneralStoreStatus.OnBackOrder).ToString())
                                    {
                                        onBackOrderCount++;
                                        // The description lines are size, color and "Quantity: n",
                                        // separated by newlines, e.g. "M\nBlue\nQuantity: 2".
                                        string backOrderproductDescription = order.Size + "\n" + order.Color + "\nQuantity: " + order.Quantity;
                                        string backOrderProductTemplate = IxlaRex.GeneralStore.Email.GetProductTemplateHtml();
                                        backOrderProductTemplate = backOrderProductTemplate
                                            .Replace("{{ProductImageURL}}", System.Net.WebUtility.HtmlEncode(IxlaRex.GeneralStore.Email.GetAbsoluteUrl(order.ItemPhoto)))
                                            .Replace("{{ProductName}}", order.ItemName)
                                            .Replace("{{ProductDescription}}", backOrderproductDescription);

                                        ordersReadyToPickUpRow += backOrderProductTemplate;
                                    }
                                    else if (newStatusKey == Convert.ToInt32(GeneralStoreStatus.ReadyForPickup).ToString())
                                    {
                                        // Moving a line to ready for pickup adds its row to both
                                        // ordersNotReadyToPickUpRow and cancelReturnRow; the
                                        // latter triggers the pickup-mistake email.
                                        string notReadyproductDescription = order.Size + "\n" + order.Color + "\nQuantity: " + order.Quantity;
                                        string notReadyProductTemplate = IxlaRex.GeneralStore.Email.GetProductTemplateHtml();
                                        notReadyProductTemplate = notReadyProductTemplate
                                            .Replace("{{ProductImageURL}}", System.Net.WebUtility.HtmlEncode(IxlaRex.GeneralStore.Email.GetAbsoluteUrl(order.ItemPhoto)))
                                            .Replace("{{ProductName}}", order.ItemName)
                                            .Replace("{{ProductDescription}}", notReadyproductDescription);

                                        ordersNotReadyToPickUpRow += notReadyProductTemplate;
                                        cancelReturnRow += notReadyProductTemplate;
                                    }
                                }

                                // Update order item status
                                GeneralOrderItem.UpdateStatus(order, newStatusKey, loggedMasterUserName, Current_Order);

                                // Enum.Parse accepts the numeric key. A number with no named
                                // member still parses, and non-numeric text throws.
                                GeneralStoreStatus status = (GeneralStoreStatus)Enum.Parse(typeof(GeneralStoreStatus), newStatusKey);
                                // The label now shows the new status, matching what the reload
                                // will show.
                                lbl.Text = IxlaRex.GeneralStore.Detail.GetStatus(status);

                                // Any change at all triggers the order status recomputation below.
                                hasChanges = true;
                            }
                            // Case: not updated but status is 'Ready for pickup' — still include in email
                            else if (oldStatus == GeneralStoreStatus.ReadyForPickup.ToString())
                            {
                                // Unchanged rows whose label text equals the enum member name
                                // ReadyForPickup are still listed under {{ProductListNotReady}}.
                                bool isApparel = order.ItemCategoryID == Convert.ToString((int)GeneralStoreCategories.Apparel) || order.ItemCategoryID == Convert.ToString((int)GeneralStoreCategories.Accessories);

                                if (isApparel)
                                {
                                    string unchangedproductDescription = order.Size + "\n" + order.Color + "\nQuantity: " + order.Quantity;
                                    string unchangedProductTemplate = IxlaRex.GeneralStore.Email.GetProductTemplateHtml();
                                    unchangedProductTemplate = unchangedProductTemplate
                                        .Replace("{{ProductImageURL}}", System.Net.WebUtility.HtmlEncode(IxlaRex.GeneralStore.Email.GetAbsoluteUrl(order.ItemPhoto)))
                                        .Replace("{{ProductName}}", order.ItemName)
                                        .Replace("{{ProductDescription}}", unchangedproductDescription);

                                    ordersNotReadyToPickUpRow += unchangedProductTemplate;
                                }
                            }
                        }

                        // Stops scanning as soon as this line's row is found, whether or not the
                        // line changed.
                        break;
                    }
                }
            }

            string subjectNotReadyForPickup = "", htmlBodyNotReadyForPickup = "";

            string subjectOrderMessedUp = "", htmlBodyOrderMessedUp = "";

            // Load email templates
            if (orderItemCount > 0)
            {
                // The pickup email goes out only when at least one apparel line was moved to back
                // order in this save.
                if (ordersReadyToPickUpRow != "")
                {
                    // Template choice, shown with 3 apparel lines. If all 3 were ready and all 3
                    // moved to back order, the counts 3 and 3 pick the full-order template. If 1
                    // was already on back order and 2 moved there, the count 3 equals the line
                    // count and picks the remaining-order template. Anything else picks the
                    // partial template.
                    if (isOrderReady && readyForPickupOrCount == onBackOrderCount)
                    {
                        IxlaRex.GeneralStore.Email.GetOrderReadyForPickupEmail(ref subjectNotReadyForPickup, ref htmlBodyNotReadyForPickup, conn);
                    }
                    else if (!isOrderReady && onBackOrderCount == orderItemCount)
                    {
                        IxlaRex.GeneralStore.Email.GetRemainingOrderReadyForPickupEmail(ref subjectNotReadyForPickup, ref htmlBodyNotReadyForPickup, conn);
                    }
                    else
                    {
                        IxlaRex.GeneralStore.Email.GetPartialOrderReadyForPickupEmail(ref subjectNotReadyForPickup, ref htmlBodyNotReadyForPickup, conn);
                    }

                    // The raw template is copied before its tokens are filled, so the second
                    // recipient's copy can be filled with a different greeting.
                    string buyerHtmlBodyNotReadyForPickup = htmlBodyNotReadyForPickup;
                    // The subject is filled once and shared by both messages.
                    subjectNotReadyForPickup = subjectNotReadyForPickup.Replace("{{OrderNumber}}", Current_Order.OrderID);

                    // Update html body to have dynamic values
                    htmlBodyNotReadyForPickup = htmlBodyNotReadyForPickup.Replace("{{FirstName}}", lbl_purchased_by_first_name.Text);
                    htmlBodyNotReadyForPickup = htmlBodyNotReadyForPickup.Replace("{{OrderNumber}}", Current_Order.OrderID);
                    // {{ProductList}} receives the back-order rows and {{ProductListNotReady}} the
                    // ready rows collected above.
                    htmlBodyNotReadyForPickup = htmlBodyNotReadyForPickup.Replace("{{ProductList}}", ordersReadyToPickUpRow);
                    htmlBodyNotReadyForPickup = htmlBodyNotReadyForPickup.Replace("{{ProductListNotReady}}", ordersNotReadyToPickUpRow);
                    htmlBodyNotReadyForPickup = htmlBodyNotReadyForPickup.Replace("{{PickupPersonName}}", lbl_picked_up_by_data.Text);
                    htmlBodyNotReadyForPickup = htmlBodyNotReadyForPickup.Replace("{{PickupPersonEmail}}", lbl_picked_up_by_email_data.Text);

                    // Send emails
                    IxlaRex.GeneralStore.Email.SendEmail(subjectNotReadyForPickup, htmlBodyNotReadyForPickup, lbl_purchased_by_email_data.Text, "");

                    // if picked up by someone else email them as well
                    if (lbl_picked_up_by_email_data.Text != lbl_purchased_by_email_data.Text)
                    {
                        // Second copy for the pickup person, greeted by the pickup name. It is
                        // sent only when the two addresses differ as exact, case-sensitive text.
                        buyerHtmlBodyNotReadyForPickup = buyerHtmlBodyNotReadyForPickup.Replace("{{FirstName}}", lbl_picked_up_by_data.Text);
                        buyerHtmlBodyNotReadyForPickup = buyerHtmlBodyNotReadyForPickup.Replace("{{OrderNumber}}", Current_Order.OrderID);
                        buyerHtmlBodyNotReadyForPickup = buyerHtmlBodyNotReadyForPickup.Replace("{{ProductList}}", ordersReadyToPickUpRow);
                        buyerHtmlBodyNotReadyForPickup = buyerHtmlBodyNotReadyForPickup.Replace("{{ProductListNotReady}}", ordersNotReadyToPickUpRow);
                        buyerHtmlBodyNotReadyForPickup = buyerHtmlBodyNotReadyForPickup.Replace("{{PickupPersonName}}", lbl_picked_up_by_data.Text);
                        buyerHtmlBodyNotReadyForPickup = buyerHtmlBodyNotReadyForPickup.Replace("{{PickupPersonEmail}}", lbl_picked_up_by_email_data.Text);

                        IxlaRex.GeneralStore.Email.SendEmail(subjectNotReadyForPickup, buyerHtmlBodyNotReadyForPickup, lbl_picked_up_by_email_data.Text, "");
                    }
                }


                // The pickup-mistake email goes out when any apparel line was moved to ready for
                // pickup in this save.
                if (cancelReturnRow != "")
                {
                    IxlaRex.GeneralStore.Email.GetOrderPickupMistakeEmail(ref subjectOrderMessedUp, ref htmlBodyOrderMessedUp, conn);

                    // Same two-copy pattern as the pickup email above.
                    string buyerHtmlBodyOrderMessedUp = htmlBodyOrderMessedUp;
                    subjectOrderMessedUp = subjectOrderMessedUp.Replace("{{OrderNumber}}", Current_Order.OrderID);

                    // Update html body to have dynamic values
                    htmlBodyOrderMessedUp = htmlBodyOrderMessedUp.Replace("{{FirstName}}", lbl_purchased_by_first_name.Text);
                    htmlBodyOrderMessedUp = htmlBodyOrderMessedUp.Replace("{{OrderNumber}}", Current_Order.OrderID);
                    htmlBodyOrderMessedUp = htmlBodyOrderMessedUp.Replace("{{ProductListNotReady}}", cancelReturnRow);
                    htmlBodyOrderMessedUp = htmlBodyOrderMessedUp.Replace("{{PickupPersonName}}", lbl_picked_up_by_data.Text);
                    htmlBodyOrderMessedUp = htmlBodyOrderMessedUp.Replace("{{PickupPersonEmail}}", lbl_picked_up_by_email_data.Text);

                    // Send emails
                    IxlaRex.GeneralStore.Email.SendEmail(subjectOrderMessedUp, htmlBodyOrderMessedUp, lbl_purchased_by_email_data.Text, "");

                    // if picked up by someone else email them as well
                    if (lbl_picked_up_by_email_data.Text != lbl_purchased_by_email_data.Text)
                    {
                        buyerHtmlBodyOrderMessedUp = buyerHtmlBodyOrderMessedUp.Replace("{{FirstName}}", lbl_picked_up_by_data.Text);
                        buyerHtmlBodyOrderMessedUp = buyerHtmlBodyOrderMessedUp.Replace("{{OrderNumber}}", Current_Order.OrderID);
                        buyerHtmlBodyOrderMessedUp = buyerHtmlBodyOrderMessedUp.Replace("{{ProductListNotReady}}", cancelReturnRow);
                        buyerHtmlBodyOrderMessedUp = buyerHtmlBodyOrderMessedUp.Replace("{{PickupPersonName}}", lbl_picked_up_by_data.Text);
                        buyerHtmlBodyOrderMessedUp = buyerHtmlBodyOrderMessedUp.Replace("{{PickupPersonEmail}}", lbl_picked_up_by_email_data.Text);

                        IxlaRex.GeneralStore.Email.SendEmail(subjectOrderMessedUp, buyerHtmlBodyOrderMessedUp, lbl_picked_up_by_email_data.Text, "");
                    }
                }
            }

            // Update overall Order Status
            if (hasChanges)
            {
                // Compares the stored status, converted by GetStatusInt, with the value
                // UpdateOrderStatus returns for the order in session.
                int prevStatus = IxlaRex.GeneralStore.Detail.GetStatusInt(Current_Order.OrderStatus);
                int newStatus = (int)Current_Order.UpdateOrderStatus();

                if (prevStatus != newStatus)
                {
                    // Writes only when the value changed; the OrderID is quoted in this statement.
                    TelmeLio.DataAccess.RunNonQueryTransaction($@"
                                            UPDATE generalstore_orders
                                            SET Status = {newStatus}, UpdateDate = NOW()
                                            WHERE OrderID = '{Current_Order.OrderID}';
                                        ");

                    // Keeps the session copy in line until the reload below replaces it.
                    Current_Order.OrderStatus = newStatus.ToString();
                }
            }

            // Reloading rebinds every repeater, which returns all rows to label mode; the buttons
            // are swapped back to match.
            LoadOrderDetails(Current_Order.OrderID);

            btn_save_order.Visible = false;
            btn_edit_order.Visible = true;
        }

        /// <summary>
        /// Leaves the picker without keeping any selection; only panel visibility changes.
        /// </summary>
        protected void btn_cancel_return_Click(object sender, EventArgs e)
        {
            pnl_returns.Visible = false;
            pnl_order_info.Visible = true;
        }

        /// <summary>
        /// Moves from the picker to the details panel.
        /// </summary>
        protected void btn_returns_next_Click(object sender, EventArgs e)
        {
            List<GeneralOrderItem> selectedUnits = GetSelectedReturnUnits();

            // The selected units are also kept in session under SelectedReturnUnits.
            Session["SelectedReturnUnits"] = selectedUnits;

            // This fills the details repeaters that btn_submit_return_Click reads.
            BindReturnDetailsRepeaters(selectedUnits);

            pnl_returns.Visible = false;
            pnl_return_details.Visible = true;
        }

        /// <summary>
        /// Shows the status history of the session order in a client-side window. It queries the
        /// log, adds three display columns to each row and registers a script that opens the window
        /// after the page loads.
        /// </summary>
        protected void lbl_view_order_history_Click(object sender, EventArgs e)
        {
            if (Current_Order == null || string.IsNullOrEmpty(Current_Order.OrderID))
            {
                return;
            }

            // Each log row joins only the detail table of its own ItemType via
            // DetailAutoSequenceID: 1 and 2 apparel and accessory, 3 event, 4 community education,
            // 5 fundraiser. Rows come newest first, with UpdateDate formatted as month/day/year
            // and 12-hour time. The OrderID is unquoted here.
            DataTable dt = TelmeLio.DataAccess.RunSqlQuerywithDataTable($@"SELECT
                                DATE_FORMAT(l.UpdateDate, '%m/%d/%Y, %h:%i %p') AS UpdateDate,
                                l.UpdateUserName,
                                l.ItemStatus,
                                l.OldItemStatus,
                                l.ItemType,
                                l.ItemID,
                                l.OrderStatus,

                                CASE 
                                    WHEN l.ItemType IN (1, 2) THEN ii.ItemName
                                    WHEN l.ItemType = 3 THEN e.Eventname
                                    WHEN l.ItemType = 4 THEN ce.CommunityEducationName
                                    WHEN l.ItemType = 5 THEN f.FundraiserName
                                    ELSE ''
                                END AS ItemName,

                                CASE 
                                    WHEN l.ItemType IN (1, 2) THEN col.ColorName
                                    ELSE NULL
                                END AS ColorName,

                                CASE 
                                    WHEN l.ItemType IN (1, 2) THEN sz.SizeName
                                    ELSE NULL
                                END AS SizeName,

                                CASE 
                                    WHEN l.ItemType = 5 THEN fp.ProductName
                                    ELSE NULL
                                END AS ProductName

                            FROM generalstore_order_status_log l

                            LEFT JOIN generalstore_order_details od
                                ON l.ItemType IN (1,2)
                                AND od.AutoSequenceID = l.DetailAutoSequenceID

                            LEFT JOIN generalstore_inventory_items ii
                                ON ii.ItemID = od.ItemID

                            LEFT JOIN generalstore_colors col
                                ON col.ColorID = od.ColorID

                            LEFT JOIN generalstore_sizes sz
                                ON sz.SizeID = od.SizeID

                            LEFT JOIN generalstore_order_details_community_education odce
                                ON l.ItemType = 4
                                AND odce.AutoSequenceID = l.DetailAutoSequenceID

                            LEFT JOIN generalstore_community_education ce
                                ON ce.CommunityEducationID = odce.CommunityEducationID

                            LEFT JOIN generalstore_order_details_fundraisers odf
                                ON l.ItemType = 5
                                AND odf.FundraiserOrderID = l.DetailAutoSequenceID

                            LEFT JOIN generalstore_fundraiser f
                                ON f.FundraiserID = odf.FundraiserID

                            LEFT JOIN generalstore_fundraiser_products fp
                                ON fp.ProductID = odf.ProductID

                            LEFT JOIN generalstore_order_details_events ode
                                ON l.ItemType = 3
                                AND ode.EventOrderID = l.DetailAutoSequenceID

                            LEFT JOIN generalstore_event e
                                ON e.EventID = ode.EventID

                            WHERE l.OrderID = {Current_Order.OrderID}
                            ORDER BY l.UpdateDate DESC;");

            // Display columns added after the query and filled per row below.
            dt.Columns.Add("Details", typeof(string));
            dt.Columns.Add("Change", typeof(string));
            dt.Columns.Add("ItemTypeString", typeof(string));

            foreach (DataRow row in dt.Rows)
            {
                int itemType = 0;
                // A null or non-numeric ItemType becomes 0, which matches no case and leaves
                // Details empty.
                int.TryParse(row["ItemType"]?.ToString() ?? "", out itemType);

                string details = "";

                switch (itemType)
                {
                    case 1: // Apparel
                    case 2: // Accessory
                        {
                            string color = row["ColorName"]?.ToString();
                            string size = row["SizeName"]?.ToString();

                            // Color and size are joined by a space and trimmed. For example, "Red"
                            // and "M" give "Red M", and "Red" with no size gives "Red".
                            if (!string.IsNullOrEmpty(color) || !string.IsNullOrEmpty(size))
                            {
                                details = $"{color} {size}".Trim();
                            }
                            break;
                        }
                    case 5: // Fundraiser
                        {
                            // Fundraiser rows show the product name.
                            details = row["ProductName"]?.ToString() ?? "";
                            break;
                        }
                    case 4: // Community Ed, no product field in DB
                        {
                            details = "";
                            break;
                        }
                    case 3: // Events, no product field in DB
                        {
                            details = "";
                            break;
                        }
                }

                row["Details"] = details;

                // Compute "Change" column
                try
                {
                    // A DBNull in either status column makes Convert.ToInt32 throw, and the catch
                    // leaves Change empty.
                    int oldStatus = Convert.ToInt32(row["OldItemStatus"]);
                    int newStatus = Convert.ToInt32(row["ItemStatus"]);

                    // Get the enum names for the status values
                    string oldStatusStr = Enum.GetName(typeof(GeneralStoreStatus), oldStatus) ?? oldStatus.ToString();
                    // A code with no enum member falls back to its number.
                    string newStatusStr = Enum.GetName(typeof(GeneralStoreStatus), newStatus) ?? newStatus.ToString();

                    // Add spaces before capital letters
                    oldStatusStr = System.Text.RegularExpressions.Regex.Replace(oldStatusStr, "(?<=[a-z0-9])(?=[A-Z])|(?<=[A-Z])(?=[A-Z][a-z])", " ");
                    // The pattern inserts a space before a capital that follows a lower-case
                    // letter or digit, and inside a run of capitals before a capitalized word. For
                    // example, "ReadyForPickup" becomes "Ready For Pickup" and "XMLFile" becomes
                    // "XML File".
                    newStatusStr = System.Text.RegularExpressions.Regex.Replace(newStatusStr, "(?<=[a-z0-9])(?=[A-Z])|(?<=[A-Z])(?=[A-Z][a-z])", " ");

                    // Set the final value
                    row["Change"] = oldStatusStr + " → " + newStatusStr;   
                }
                catch
                {
                    // Any failure in the status conversion leaves this row's Change cell blank
                    // rather than breaking the whole table.
                    row["Change"] = "";
                }

                // Set the item type as a string
                row["ItemTypeString"] = IxlaRex.GeneralStore.Detail.GetCategoryNameFromString(row["ItemType"].ToString());
            }

            rpt_status_history.DataSource = dt;
            rpt_status_history.DataBind();

            // The script adds a one-shot handler to Sys.Application load that finds the window
            // component by its client ID and shows it. The handler then removes itself, so later
            // partial postbacks do not reopen the window.
            ScriptManager.RegisterStartupScript(
                this, this.GetType(), "openWindow",
                "function f(){ $find('" + rw_order_status_history.ClientID + "').show(); Sys.Application.remove_load(f);} Sys.Application.add_load(f);",
                true
            );
        }

        /// <summary>
        /// Builds the same kind of history table for any order ID without binding it. Unlike the
        /// query in lbl_view_order_history_Click, it joins detail tables on ItemID and has no event
        /// join, so event rows get an empty ItemName. It also separates color and size with an HTML
        /// line break and leaves status names unspaced, with " to " between them.
        /// </summary>
        public static DataTable LoadOrdersLog(string orderID)
        {
            // The order ID is escaped here and then wrapped in quotes in the WHERE clause.
            string safeOrderID = EscapeSql(orderID);

            DataTable dt = TelmeLio.DataAccess.RunSqlQuerywithDataTable($@"SELECT 
			                            l.UpdateDate,
			                            l.UpdateUserName,
			                            l.ItemStatus,
			                            l.OldItemStatus,
			                            l.ItemType,
			                            l.ItemID,
			                            CASE 
				                            WHEN l.ItemType IN (1, 2) THEN i.ItemName
				                            WHEN l.ItemType = 4 THEN ce.CommunityEducationName
				                            WHEN l.ItemType = 5 THEN f.FundraiserName
				                            ELSE '' 
			                            END AS ItemName,
			                            CASE WHEN l.ItemType IN (1, 2) THEN c.ColorName ELSE NULL END AS ColorName,
			                            CASE WHEN l.ItemType IN (1, 2) THEN s.SizeName ELSE NULL END AS SizeName,
			                            CASE WHEN l.ItemType = 5 THEN fp.ProductName ELSE NULL END AS ProductName
		                            FROM generalstore_order_status_log l
		                            LEFT JOIN generalstore_order_details od 
			                            ON l.ItemID = od.AutoSequenceID AND l.ItemType IN (1,2)
		                            LEFT JOIN generalstore_inventory_items i 
			                            ON od.ItemID = i.ItemID AND l.ItemType IN (1,2)
		                            LEFT JOIN generalstore_colors c 
			                            ON od.ColorID = c.ColorID AND l.ItemType IN (1,2)
		                            LEFT JOIN generalstore_sizes s 
			                            ON od.SizeID = s.SizeID AND l.ItemType IN (1,2)
		                            LEFT JOIN generalstore_order_details_community_education ced
			                            ON l.ItemID = ced.AutoSequenceID AND l.ItemType = 4
		                            LEFT JOIN generalstore_community_education ce
			                            ON ced.CommunityEducationID = ce.CommunityEducationID AND l.ItemType = 4
		                            LEFT JOIN generalstore_order_details_fundraisers fd
			                            ON l.ItemID = fd.FundraiserOrderID AND l.ItemType = 5
		                            LEFT JOIN generalstore_fundraiser f
			                            ON fd.FundraiserID = f.FundraiserID AND l.ItemType = 5
		                            LEFT JOIN generalstore_fundraiser_products fp
			                            ON fd.ProductID = fp.ProductID AND l.ItemType = 5
		                            WHERE l.OrderID = '{safeOrderID}'
		                            ORDER BY l.UpdateDate DESC;
	                            ");

            dt.Columns.Add("Details", typeof(string));
            dt.Columns.Add("Change", typeof(string));

            foreach (DataRow row in dt.Rows)
            {
                int itemType = 0;
                int.TryParse(row["ItemType"]?.ToString() ?? "", out itemType);

                string details = "";

                switch (itemType)
                {
                    case 1: // Apparel
                    case 2: // Accessory
                        {
                            string color = row["ColorName"]?.ToString();
                            string size = row["SizeName"]?.ToString();

                            if (!string.IsNullOrEmpty(color) || !string.IsNullOrEmpty(size))
                            {
                                // For example, "Red" and "M" give "Red<br />M"; when only one of
                                // them is present, that one is used alone.
                                details = string.IsNullOrEmpty(color) && string.IsNullOrEmpty(size)
                                    ? ""
                                    : string.IsNullOrEmpty(color)
                                        ? size
                                        : string.IsNullOrEmpty(size)
                                            ? color
                                            : color + "<br />" + size;
                            }
                            break;
                        }
                    case 5: // Fundraiser
                        {
                            details = row["ProductName"]?.ToString() ?? "";
                            break;
                        }
                    case 4: // Community Ed, no product field in DB
                        {
                            details = "";
                            break;
                        }
                    case 3: // Events, no product field in DB
                        {
                            details = "";
                            break;
                        }
                }

                row["Details"] = details;

                // Compute "Change" column
                try
                {
                    int oldStatus = Convert.ToInt32(row["OldItemStatus"]);
                    int newStatus = Convert.ToInt32(row["ItemStatus"]);

                    // Get the enum names for the status values
                    string oldStatusStr = Enum.GetName(typeof(GeneralStoreStatus), oldStatus) ?? oldStatus.ToString();
                    // Enum member names are used as they are, e.g. "OnBackOrder to Refunded".
                    string newStatusStr = Enum.GetName(typeof(GeneralStoreStatus), newStatus) ?? newStatus.ToString();

                    // Set the final value
                    row["Change"] = oldStatusStr + " to " + newStatusStr;
                }
                catch
                {
                    // A blank Change on any conversion failure, as in the bound history view.
                    row["Change"] = "";
                }
            }

            return dt;
        }

        /// <summary>
        /// Escapes a text value before it is placed inside a quoted SQL string literal.
        /// </summary>
        private static string EscapeSql(string value)
        {
            // MySqlHelper.EscapeString escapes quote and backslash characters for use inside a
            // quoted string literal, and null becomes empty text. The result is only meaningful
            // between the single quotes that the callers add.
            return MySql.Data.MySqlClient.MySqlHelper.EscapeString(value ?? string.Empty);
        }

        /// <summary>
        /// Expands one order item into one row per purchased quantity.
        /// Example: if a fundraiser item has Quantity = 3, this method returns 3 separate rows
        /// so each physical unit can be selected, reasoned, and refunded independently.
        /// </summary>
        private List<GeneralOrderItem> ExpandItemsForReturn(IEnumerable<GeneralOrderItem> items)
        {
            // Each copy carries Quantity "1" and a TotalCost equal to PeritemCost.
            // IsAllowCancellation, CancellationDeadline and SessionStartDate are not set here;
            // btn_start_return_Click fills them from the database for community education units.
            List<GeneralOrderItem> result = new List<GeneralOrderItem>();

            foreach (GeneralOrderItem item in items)
            {
                int quantity;

                // Lines whose Quantity is empty, non-numeric, zero or negative produce no units at
                // all.
                if (int.TryParse(item.Quantity, out quantity) && quantity > 0)
                {
                    // ReturnUnitIndex runs from 1 to the quantity and tells apart units that share
                    // one AutoSequenceID.
                    for (int index = 1; index <= quantity; index++)
                    {
                        result.Add(new GeneralOrderItem()
                        {
                            AutoSequenceID = item.AutoSequenceID,
                            ItemID = item.ItemID,
                            ItemCategoryID = item.ItemCategoryID,
                            ItemPhoto = item.ItemPhoto,
                            Quantity = "1",
                            TotalCost = item.PeritemCost,
                            PeritemCost = item.PeritemCost,
                            ItemStatus = item.ItemStatus,
                            ItemName = item.ItemName,
                            Color = item.Color,
                            ColorID = item.ColorID,
                            Size = item.Size,
                            SizeID = item.SizeID,
                            Status = item.Status,
                            OrderID = item.OrderID,
                            IsCommunityEducation = item.IsCommunityEducation,
                            InstructorName = item.InstructorName,
                            DaysOfWeek = item.DaysOfWeek,
                            SessionID = item.SessionID,
                            SessionDate = item.SessionDate,
                            SessionTime = item.SessionTime,
                            Attendee = item.Attendee,
                            Location = item.Location,
                            IsFundraiser = item.IsFundraiser,
                            FundraiserID = item.FundraiserID,
                            FundraiserName = item.FundraiserName,
                            ProductID = item.ProductID,
                            ProductName = item.ProductName,
                            CustomMessage = item.CustomMessage,
                            AddOns = item.AddOns,
                            IsEvent = item.IsEvent,
                            EventName = item.EventName,
                            TierID = item.TierID,
                            TierName = item.TierName,
                            ReturnReason = item.ReturnReason,
                            ReturnComments = item.ReturnComments,
                            ReturnUnitIndex = index
                        });
                    }
                }
            }

            return result;
        }

        /// <summary>
        /// Reads checked return-selection checkboxes from a repeater and maps each selected 
        /// HiddenField value back to the matching in-memory return unit from the provided source list.
        /// </summary>
        private List<GeneralOrderItem> GetCheckedReturnUnitsFromRepeater(Repeater repeater, List<GeneralOrderItem> sourceList)
        {
            // Walks one picker repeater and returns a fresh single-unit copy for each checked row.
            // The copy is made from the order line whose AutoSequenceID appears in the row's
            // hidden key.
            List<GeneralOrderItem> selectedUnits = new List<GeneralOrderItem>();

            foreach (RepeaterItem repeaterItem in repeater.Items)
            {
                CheckBox chkSelectReturn = repeaterItem.FindControl("cb_select_item_return") as CheckBox;
                HiddenField hdnReturnKey = repeaterItem.FindControl("hdn_return_key") as HiddenField;

                // Rows missing either control, and unchecked rows, are skipped.
                if (chkSelectReturn != null && hdnReturnKey != null && chkSelectReturn.Checked)
                {
                    string[] keyParts = hdnReturnKey.Value.Split('|');
                    // The hidden key has the form AutoSequenceID|index; for example, "41|2" gives
                    // ID "41" and unit 2. A key with no "|" or a non-numeric index throws here.
                    string autoSequenceId = keyParts[0]; int rowIndex = int.Parse(keyParts[1]);

                    // Looks up the original order line, not the expanded unit, so the values come
                    // from the order as loaded.
                    GeneralOrderItem sourceItem = sourceList.FirstOrDefault(i => i.AutoSequenceID == autoSequenceId);

                    if (sourceItem != null)
                    {
                        // The unit number from the key is kept as ReturnUnitIndex on the copy.
                        selectedUnits.Add(CloneSingleReturnUnit(sourceItem, rowIndex));
                    }
                }
            }

            return selectedUnits;
        }

        /// <summary>
        /// Builds one normalized list of selected return units across all categories so
        /// details/refund/update logic can run from a single source instead of four repeaters.
        /// </summary>
        private List<GeneralOrderItem> GetSelectedReturnUnits()
        {
            // Collects checked units from all five picker repeaters in this order: apparel,
            // community education, community education override, fundraisers, events. Both
            // community education repeaters map against the same source list.
            List<GeneralOrderItem> selectedUnits = new List<GeneralOrderItem>();

            // No session order means no selection.
            if (Current_Order == null)
            {
                return selectedUnits;
            }

            selectedUnits.AddRange(GetCheckedReturnUnitsFromRepeater(
                rpt_apparel_and_accessories_to_return, Current_Order.ApparelAndAccessoryItems));

            selectedUnits.AddRange(GetCheckedReturnUnitsFromRepeater(
                rpt_community_ed_to_return, Current_Order.CommunityEdItems));

            selectedUnits.AddRange(GetCheckedReturnUnitsFromRepeater(
                rpt_override_community_ed_classes, Current_Order.CommunityEdItems));

            selectedUnits.AddRange(GetCheckedReturnUnitsFromRepeater(
                rpt_fundraisers_to_return, Current_Order.FundraiserItems));

            selectedUnits.AddRange(GetCheckedReturnUnitsFromRepeater(
                rpt_events_to_return, Current_Order.EventItems));

            return selectedUnits;
        }

        /// <summary>
        /// Creates a fresh copy of a single return unit so the details-page list
        /// stays independent from the full order item collection.
        /// </summary>
        private GeneralOrderItem CloneSingleReturnUnit(GeneralOrderItem original, int returnUnitIndex)
        {
            // Copies more fields than ExpandItemsForReturn, including the cancellation-fee
            // settings and SessionStartDate that the community education refund rules read. The
            // copy always represents one unit: Quantity "1" and a TotalCost equal to PeritemCost.
            return new GeneralOrderItem()
            {
                AutoSequenceID = original.AutoSequenceID,
                ItemID = original.ItemID,
                ItemCategoryID = original.ItemCategoryID,
                ItemName = original.ItemName,
                ItemPhoto = original.ItemPhoto,
                Quantity = "1",
                PeritemCost = original.PeritemCost,
                TotalCost = original.PeritemCost,
                ItemStatus = original.ItemStatus,
                Status = original.Status,
                OrderID = original.OrderID,
                Color = original.Color,
                ColorID = original.ColorID,
                Size = original.Size,
                SizeID = original.SizeID,
                IsCommunityEducation = original.IsCommunityEducation,
                InstructorName = original.InstructorName,
                DaysOfWeek = original.DaysOfWeek,
                SessionID = original.SessionID,
                SessionDate = original.SessionDate,
                SessionTime = original.SessionTime,
                Attendee = original.Attendee,
                Location = original.Location,
                HasCancellationFee = original.HasCancellationFee,
                HasFeeDeadline = original.HasFeeDeadline,
                CancellationFee = original.CancellationFee,
                FeeDeadlineDays = original.FeeDeadlineDays,
                SessionStartDate = original.SessionStartDate,
                IsFundraiser = original.IsFundraiser,
                FundraiserID = original.FundraiserID,
                FundraiserName = original.FundraiserName,
                ProductID = original.ProductID,
                ProductName = original.ProductName,
                CustomMessage = original.CustomMessage,
                AddOns = original.AddOns,
                IsEvent = original.IsEvent,
                EventName = original.EventName,
                TierID = original.TierID,
                TierName = original.TierName,
                ReturnReason = original.ReturnReason,
                ReturnComments = original.ReturnComments,
                ReturnUnitIndex = returnUnitIndex
            };
        }

        /// <summary>
        /// Binds the details page repeaters for all selected return units and updates the refund total.
        /// </summary>
        private void BindReturnDetailsRepeaters(List<GeneralOrderItem> selectedUnits)
        {
            // A unit with none of the three group flags is treated as apparel or accessory.
            List<GeneralOrderItem> apparelAndAccessoriesToReturn = selectedUnits
                .Where(i => !i.IsCommunityEducation && !i.IsFundraiser && !i.IsEvent)
                .ToList();

            List<GeneralOrderItem> communityEdToReturn = selectedUnits
                .Where(i => i.IsCommunityEducation)
                .ToList();

            List<GeneralOrderItem> fundraisersToReturn = selectedUnits
                .Where(i => i.IsFundraiser)
                .ToList();

            List<GeneralOrderItem> eventsToReturn = selectedUnits
                .Where(i => i.IsEvent)
                .ToList();

            // This preview total is the plain sum of per-item costs, with no cancellation fees
            // subtracted. For example, a 50.00 class with a 10.00 fee shows 50.00 here and refunds
            // 40.00 on submit when the fee applies.
            double totalAmount = 0;

            foreach (GeneralOrderItem item in selectedUnits)
            {
                double itemPrice;

                // Costs that do not parse add nothing.
                if (double.TryParse(item.PeritemCost, out itemPrice))
                {
                    totalAmount += itemPrice;
                }
            }

            // Formatted as currency in the current thread culture, unlike the en-US formatting
            // used after submit.
            lbl_amount_to_be_refunded_data.Text = totalAmount.ToString("C");

            // Each details repeater is bound even when its list is empty, which clears its old
            // rows; its placeholder is hidden in that case.
            rpt_apparel_and_accessories_to_return_details.DataSource = apparelAndAccessoriesToReturn;
            rpt_apparel_and_accessories_to_return_details.DataBind();
            ph_apparel_accesories_to_return_details.Visible = apparelAndAccessoriesToReturn.Count != 0;

            rpt_community_ed_to_return_details.DataSource = communityEdToReturn;
            rpt_community_ed_to_return_details.DataBind();
            ph_community_ed_to_return_details.Visible = communityEdToReturn.Count != 0;

            rpt_fundraisers_to_return_details.DataSource = fundraisersToReturn;
            rpt_fundraisers_to_return_details.DataBind();
            ph_fundraisers_to_return_details.Visible = fundraisersToReturn.Count != 0;

            rpt_events_to_return_details.DataSource = eventsToReturn;
            rpt_events_to_return_details.DataBind();
            ph_events_to_return_details.Visible = eventsToReturn.Count != 0;
        }

        /// <summary>
        /// Submits the return. It rereads the units from the details repeaters, totals the refund
        /// per group and asks the payment service to refund that amount. Only on an OK result does
        /// it build the SQL for every group, run it as one transaction and send the group emails.
        /// It then reloads the order twice around the status update and opens the confirmation
        /// window.
        /// </summary>
        protected void btn_submit_return_Click(object sender, EventArgs e)
        {
            // Requires the session order, whose line lists are read here without a null check.
            // Each GetItemsToReturnFromRepeater call returns new copies, so the RefundAmount
            // values set by these calculations do not reach the Process methods below.
            RefundSummary apparelRefund = CalculateApparelRefund(GetItemsToReturnFromRepeater(rpt_apparel_and_accessories_to_return_details, Current_Order.ApparelAndAccessoryItems));
            RefundSummary communityEdRefund = CalculateCommunityEdRefund(GetItemsToReturnFromRepeater(rpt_community_ed_to_return_details, Current_Order.CommunityEdItems));
            RefundSummary fundraiserRefund = CalculateFundraiserRefund(GetItemsToReturnFromRepeater(rpt_fundraisers_to_return_details, Current_Order.FundraiserItems));
            RefundSummary eventRefund = CalculateEventRefund(GetItemsToReturnFromRepeater(rpt_events_to_return_details, Current_Order.EventItems));

            // For example, 40.00 for apparel plus 40.00 for community education and nothing else
            // gives 80.00.
            decimal refundAmount = apparelRefund.TotalAmount + communityEdRefund.TotalAmount + fundraiserRefund.TotalAmount + eventRefund.TotalAmount;

            // Nothing to refund means no payment call and no database change, and the details
            // panel stays open.
            if (refundAmount <= 0)
            {
                return;
            }

            // Names from the groups that have any; for example, "Shirt, Hat" and "Yoga" give
            // "Shirt, Hat, Yoga".
            string itemNames = string.Join(", ", new[] { apparelRefund.ItemNames, communityEdRefund.ItemNames, fundraiserRefund.ItemNames, eventRefund.ItemNames }.Where(x => !string.IsNullOrWhiteSpace(x)));

            // The amount is passed as text with two decimals; the other arguments go to the
            // payment service as given.
            var refundResult = OnlinePayments
                .ZENRETIXPayments
                .RefundTransaction(
                    Current_Order.TransactionID,
                    refundAmount.ToString("0.00"),
                    (int)GeneralStoreStatus.AwaitingReturn,
                    Current_Order.UserID,
                    "0",
                    itemNames,
                    new MySql.Data.MySqlClient.MySqlConnection(TelmeLio.DataAccess.ConnectionString())
                );

            // Any status other than "OK" ends the method with nothing written or sent.
            if (refundResult.statusCode == "OK")
            {
                // Statements from all four groups are concatenated and run together in one call
                // below. The item history rows, however, are written inside each Process method as
                // it goes.
                string queryUpdate = "";

                List<GeneralOrderItem> apparelReturned = ProcessApparelAndAccessorieReturns(out string apparelUpdate);
                queryUpdate += apparelUpdate;

                List<GeneralOrderItem> communityReturned = ProcessCommunityEdReturns(out string communityUpdate);
                queryUpdate += communityUpdate;

                List<GeneralOrderItem> fundraiserReturned = ProcessFundraiserReturns(out string fundraiserUpdate);
                queryUpdate += fundraiserUpdate;

                List<GeneralOrderItem> eventReturned = ProcessEventReturns(out string eventUpdate);
                queryUpdate += eventUpdate;

                // The payment status is marked only when at least one unit was processed. This
                // also hides Start return on the next LoadOrderDetails.
                if (apparelReturned.Count > 0 || communityReturned.Count > 0 || fundraiserReturned.Count > 0 || eventReturned.Count > 0)
                {
                    // Payment status 7 = refunded
                    queryUpdate += "UPDATE generalstore_orders SET PaymentStatus = 7 WHERE OrderID = " + Current_Order.OrderID + ";";
                }

                // Skipped when no group produced a statement.
                if (!string.IsNullOrWhiteSpace(queryUpdate))
                {
                    TelmeLio.DataAccess.RunNonQueryTransaction(queryUpdate);
                }

                // Emails go out only after the SQL has run, with one call per group that returned
                // something.
                if (apparelReturned.Count > 0)
                {
                    SendApparelAndAccesorrieReturnsEmail(apparelReturned);
                }

                if (communityReturned.Count > 0)
                {
                    SendCommunityEdReturnsEmail(communityReturned);
                }

                if (fundraiserReturned.Count > 0)
                {
                    SendFundraiserReturnsEmail(fundraiserReturned);
                }

                if (eventReturned.Count > 0)
                {
                    SendEventsReturnEmail(eventReturned);
                }

                // The first reload picks up the written rows. After UpdateOrderStatusBasedOnItems,
                // the second reload shows the resulting order status.
                LoadOrderDetails(Current_Order.OrderID);

                GeneralOrder.UpdateOrderStatusBasedOnItems(Current_Order.OrderID, new MySql.Data.MySqlClient.MySqlConnection(TelmeLio.DataAccess.ConnectionString()));


                LoadOrderDetails(Current_Order.OrderID);


                // Back to the order panel, with both return panels hidden.
                pnl_order_info.Visible = true;
                pnl_returns.Visible = false;
                pnl_return_details.Visible = false;

                // One list item per returned unit, in the order apparel, community education,
                // fundraiser, event. Repeated names are kept here, unlike the distinct names sent
                // to the payment service.
                List<GeneralOrderItem> refundedItems = new List<GeneralOrderItem>();

                refundedItems.AddRange(apparelReturned);
                refundedItems.AddRange(communityReturned);
                refundedItems.AddRange(fundraiserReturned);
                refundedItems.AddRange(eventReturned);

                if (refundedItems.Count > 0)
                {
                    StringBuilder refundedList = new StringBuilder();

                    refundedList.Append("<ul style='margin:0;padding-left:18px;'>");

                    foreach (GeneralOrderItem item in refundedItems)
                    {
                        refundedList.Append("<li>" + item.ItemName + "</li>");
                    }

                    refundedList.Append("</ul>");

                    lbl_items_returned_list.Text = refundedList.ToString();

                    // The amount is formatted as en-US currency, e.g. 80 becomes "$80.00".
                    lbl_return_confirmation_copy_2.Text =
                        refundAmount.ToString("C", System.Globalization.CultureInfo.GetCultureInfo("en-US")) +
                        " will be refunded to the original payment method. " + "Refunds will be processed in 5 days.";

                    // Same one-shot show script as the history window, aimed at the returned-items
                    // window.
                    ScriptManager.RegisterStartupScript(
                        this, this.GetType(), "openWindow",
                        "function f(){ $find('" + rw_items_returned.ClientID + "').show(); Sys.Application.remove_load(f);} Sys.Application.add_load(f);",
                        true
                    );
                }
            }
        }

        /// <summary>
        /// Sends one email covering all returned apparel units: one priced product row per unit
        /// plus a total, filled into the apparel return template and sent to the buyer only.
        /// </summary>
        private void SendApparelAndAccesorrieReturnsEmail(List<GeneralOrderItem> apparelReturned)
        {
            if (apparelReturned == null || apparelReturned.Count == 0)
            {
                return;
            }

            MySql.Data.MySqlClient.MySqlConnection conn = new MySql.Data.MySqlClient.MySqlConnection(TelmeLio.DataAccess.ConnectionString());
            string returnedItemsRow = "";
            decimal totalPrice = 0;

            foreach (GeneralOrderItem item in apparelReturned)
            {
                string returnedItemTemplate = IxlaRex.GeneralStore.Email.GetProductWithPriceTemplateHtml();

                List<string> parts = new List<string>();

                if (!string.IsNullOrWhiteSpace(item.Size))
                {
                    parts.Add(item.Size);
                }

                if (!string.IsNullOrWhiteSpace(item.Color))
                {
                    parts.Add(item.Color);
                }

                int itemQuantity = 1;
                // int.TryParse sets the value to 0 on failure, overriding the initial 1, so an
                // unparsable Quantity gives a zero line total.
                int.TryParse(item.Quantity, out itemQuantity);

                parts.Add("Quantity: " + itemQuantity.ToString());

                string itemDescription = string.Join("\n", parts);

                decimal itemCost = 0;
                decimal.TryParse(item.PeritemCost, out itemCost);

                // Units built by CloneSingleReturnUnit have Quantity "1", so each line total is
                // the per-item cost. For example, two units at 15.00 give a total of $30.00.
                decimal itemTotalCost = itemCost * itemQuantity;
                totalPrice = totalPrice + itemTotalCost;

                // The image URL, name, description and price are HTML-encoded before they replace
                // the tokens; the product rows themselves are inserted into the body as built.
                returnedItemTemplate = returnedItemTemplate.Replace("{{ProductImageURL}}", System.Net.WebUtility.HtmlEncode(IxlaRex.GeneralStore.Email.GetAbsoluteUrl(item.ItemPhoto)));
                returnedItemTemplate = returnedItemTemplate.Replace("{{ProductName}}", System.Net.WebUtility.HtmlEncode(item.ItemName));
                returnedItemTemplate = returnedItemTemplate.Replace("{{ProductDescription}}", System.Net.WebUtility.HtmlEncode(itemDescription));
                returnedItemTemplate = returnedItemTemplate.Replace("{{ProductPrice}}", System.Net.WebUtility.HtmlEncode(itemTotalCost.ToString("C", System.Globalization.CultureInfo.GetCultureInfo("en-US"))));

                returnedItemsRow += returnedItemTemplate;
            }

            string subject, htmlBody;
            // Subject and body come back through out parameters from the stored template.
            IxlaRex.GeneralStore.Email.GetApparelAccessoriesReturnEmail(out subject, out htmlBody, conn);

            subject = subject.Replace("{{OrderNumber}}", System.Net.WebUtility.HtmlEncode(Current_Order.OrderID));
            htmlBody = htmlBody.Replace("{{OrderNumber}}", System.Net.WebUtility.HtmlEncode(Current_Order.OrderID));
            htmlBody = htmlBody.Replace("{{FirstName}}", System.Net.WebUtility.HtmlEncode(lbl_purchased_by_first_name.Text));
            htmlBody = htmlBody.Replace("{{ProductList}}", returnedItemsRow);
            htmlBody = htmlBody.Replace("{{TotalPrice}}", System.Net.WebUtility.HtmlEncode(totalPrice.ToString("C", System.Globalization.CultureInfo.GetCultureInfo("en-US"))));

            // Only the buyer's address, taken from the header label, receives this email.
            IxlaRex.GeneralStore.Email.SendEmail(subject, htmlBody, lbl_purchased_by_email_data.Text, "");
        }

        /// <summary>
        /// Unlike the other return emails, this one sends a separate email for each community
        /// education unit. Each email shows the class fee, the cancellation fee and the difference
        /// between them.
        /// </summary>
        private void SendCommunityEdReturnsEmail(
            List<GeneralOrderItem> communityReturned)
        {
            if (communityReturned == null || communityReturned.Count == 0)
            {
                return;
            }

            MySql.Data.MySqlClient.MySqlConnection conn =
                new MySql.Data.MySqlClient.MySqlConnection(TelmeLio.DataAccess.ConnectionString());

            foreach (GeneralOrderItem item in communityReturned)
            {
                // Product title
                string productName = item.ItemName;

                // Structured description using \n

                string attendee =
                    !string.IsNullOrWhiteSpace(item.Attendee)
                        ? "Attendee: " + item.Attendee
                        : "";

                decimal paidPrice;
                decimal.TryParse(item.PeritemCost, out paidPrice);

                int quantity;
                int.TryParse(item.Quantity, out quantity);

                decimal cancellationFee;
                decimal.TryParse(item.CancellationFee, out cancellationFee);

                // The payout is the paid price minus the item's CancellationFee value, e.g. 50.00
                // - 10.00 gives $40.00. Unparsable values count as 0.
                decimal totalPayout =
                    paidPrice - cancellationFee;

                string formattedPaidPrice =
                    paidPrice.ToString("C",
                        System.Globalization.CultureInfo.GetCultureInfo("en-US"));

                // The description lines are session date, days, time, paid price and, when set,
                // "Attendee: name". The last line is empty when there is no attendee.
                string productDescription =
                    item.SessionDate + "\n" +
                    item.DaysOfWeek + "\n" +
                    item.SessionTime + "\n" +
                    formattedPaidPrice + "\n" +
                    attendee;

                // The image URL gets the thumbnail width and height and the current tick count
                // appended, so the URL differs on every send.
                string returnedItemTemplate =
                    IxlaRex.GeneralStore.Email.GetProductTemplateHtml();

                // Replace tokens
                returnedItemTemplate =
                    returnedItemTemplate
                        .Replace(
                            "{{ProductImageURL}}",
                            System.Net.WebUtility.HtmlEncode(
                                IxlaRex.GeneralStore.Email
                                .GetAbsoluteUrl(
                                    item.ItemPhoto +
                                    "&width=" +
                                    IxlaRex.ProductImageSizes.Thumb.Width +
                                    "&height=" +
                                    IxlaRex.ProductImageSizes.Thumb.Height +
                                    "&t=" +
                                    DateTime.Now.Ticks
                                )
                            )
                        )
                        .Replace(
                            "{{ProductName}}",
                            System.Net.WebUtility.HtmlEncode(productName)
                        )
                        .Replace(
                            "{{ProductDescription}}",
                            System.Net.WebUtility.HtmlEncode(productDescription)
                        );

                // Email

                string subject = "", htmlBody = "";

                // Subject and body come back through ref parameters; the subject is sent as the
                // template returns it.
                IxlaRex.GeneralStore.Email
                    .GetCommuntiyEdReturnEmail(ref subject, ref htmlBody, conn);

                // The cancellation fee is shown with a leading minus, e.g. "-$10.00".
                htmlBody =
                    htmlBody
                        .Replace("{{FirstName}}", System.Net.WebUtility.HtmlEncode(lbl_purchased_by_first_name.Text))
                        .Replace("{{ClassName}}", System.Net.WebUtility.HtmlEncode(productName))
                        .Replace("{{ProductList}}", returnedItemTemplate)
                        .Replace("{{OrderNumber}}", System.Net.WebUtility.HtmlEncode(Current_Order.OrderID))

                        // same values reused
                        .Replace(
                            "{{ClassFee}}",
                            System.Net.WebUtility.HtmlEncode(formattedPaidPrice)
                        )
                        .Replace(
                            "{{CancellationFee}}",
                            System.Net.WebUtility.HtmlEncode(
                                "-" + cancellationFee.ToString(
                                    "C",
                                    System.Globalization.CultureInfo.GetCultureInfo("en-US"))
                            )
                        )
                        .Replace(
                            "{{TotalPrice}}",
                            System.Net.WebUtility.HtmlEncode(
                                totalPayout.ToString(
                                    "C",
                                    System.Globalization.CultureInfo.GetCultureInfo("en-US"))
                            )
                        );

                // Sent to the buyer's address from the header label, once per unit.
                IxlaRex.GeneralStore.Email.SendEmail(
                    subject,
                    htmlBody,
                    lbl_purchased_by_email_data.Text,
                    ""
                );
            }
        }


        /// <summary>
        /// Fundraiser return email: same layout as the apparel one, with an empty description for
        /// every unit.
        /// </summary>
        private void SendFundraiserReturnsEmail(List<GeneralOrderItem> fundraiserReturned)
        {
            if (fundraiserReturned == null || fundraiserReturned.Count == 0)
            {
                return;
            }

            MySql.Data.MySqlClient.MySqlConnection conn = new MySql.Data.MySqlClient.MySqlConnection(TelmeLio.DataAccess.ConnectionString());
            string returnedItemsRow = "";
            decimal totalPrice = 0;

            foreach (GeneralOrderItem item in fundraiserReturned)
            {
                string returnedItemTemplate = IxlaRex.GeneralStore.Email.GetProductWithPriceTemplateHtml();

                string itemDescription = "";

                decimal itemCost = 0;
                decimal.TryParse(item.PeritemCost, out itemCost);

                int itemQuantity = 1;
                // An unparsable Quantity becomes 0, not 1, giving a zero line total.
                int.TryParse(item.Quantity, out itemQuantity);

                decimal itemTotalCost = itemCost * itemQuantity;
                totalPrice = totalPrice + itemTotalCost;

                returnedItemTemplate = returnedItemTemplate.Replace("{{ProductImageURL}}", System.Net.WebUtility.HtmlEncode(IxlaRex.GeneralStore.Email.GetAbsoluteUrl(item.ItemPhoto)));
                returnedItemTemplate = returnedItemTemplate.Replace("{{ProductName}}", System.Net.WebUtility.HtmlEncode(item.ItemName));
                returnedItemTemplate = returnedItemTemplate.Replace("{{ProductDescription}}", System.Net.WebUtility.HtmlEncode(itemDescription));
                returnedItemTemplate = returnedItemTemplate.Replace("{{ProductPrice}}", System.Net.WebUtility.HtmlEncode(itemTotalCost.ToString("C", System.Globalization.CultureInfo.GetCultureInfo("en-US"))));

                returnedItemsRow += returnedItemTemplate;
            }

            string subject, htmlBody;
            IxlaRex.GeneralStore.Email.GetFundraisersReturnEmail(out subject, out htmlBody, conn);

            subject = subject.Replace("{{OrderNumber}}", System.Net.WebUtility.HtmlEncode(Current_Order.OrderID));
            htmlBody = htmlBody.Replace("{{OrderNumber}}", System.Net.WebUtility.HtmlEncode(Current_Order.OrderID));
            htmlBody = htmlBody.Replace("{{FirstName}}", System.Net.WebUtility.HtmlEncode(lbl_purchased_by_first_name.Text));
            htmlBody = htmlBody.Replace("{{ProductList}}", returnedItemsRow);
            htmlBody = htmlBody.Replace("{{TotalPrice}}", System.Net.WebUtility.HtmlEncode(totalPrice.ToString("C", System.Globalization.CultureInfo.GetCultureInfo("en-US"))));

            IxlaRex.GeneralStore.Email.SendEmail(subject, htmlBody, lbl_purchased_by_email_data.Text, "");
        }

        /// <summary>
        /// Event return email: same layout as the apparel one, describing each unit by day and
        /// date, time and tier.
        /// </summary>
        private void SendEventsReturnEmail(List<GeneralOrderItem> eventReturned)
        {
            if (eventReturned == null || eventReturned.Count == 0)
            {
                return;
            }

            MySql.Data.MySqlClient.MySqlConnection conn = new MySql.Data.MySqlClient.MySqlConnection(TelmeLio.DataAccess.ConnectionString());
            string returnedItemsRow = "";
            decimal totalPrice = 0;

            foreach (GeneralOrderItem item in eventReturned)
            {
                string returnedItemTemplate = IxlaRex.GeneralStore.Email.GetProductWithPriceTemplateHtml();

                List<string> parts = new List<string>();

                // Day and date are combined when both are present, as the day name, a comma and
                // the date. Otherwise whichever exists is used alone.
                if (!string.IsNullOrWhiteSpace(item.DaysOfWeek) && !string.IsNullOrWhiteSpace(item.SessionDate))
                {
                    parts.Add(item.DaysOfWeek + ", " + item.SessionDate);
                }
                else if (!string.IsNullOrWhiteSpace(item.DaysOfWeek))
                {
                    parts.Add(item.DaysOfWeek);
                }
                else if (!string.IsNullOrWhiteSpace(item.SessionDate))
                {
                    parts.Add(item.SessionDate);
                }

                if (!string.IsNullOrWhiteSpace(item.SessionTime))
                {
                    parts.Add(item.SessionTime);
                }

                if (!string.IsNullOrWhiteSpace(item.TierName))
                {
                    parts.Add(item.TierName);
                }

                // Missing parts are simply left out of the newline-joined description.
                string itemDescription = string.Join("\n", parts);

                decimal itemCost = 0;
                decimal.TryParse(item.PeritemCost, out itemCost);

                int itemQuantity = 1;
                int.TryParse(item.Quantity, out itemQuantity);

                decimal itemTotalCost = itemCost * itemQuantity;
                totalPrice = totalPrice + itemTotalCost;

                returnedItemTemplate = returnedItemTemplate.Replace("{{ProductImageURL}}", System.Net.WebUtility.HtmlEncode(IxlaRex.GeneralStore.Email.GetAbsoluteUrl(item.ItemPhoto)));
                returnedItemTemplate = returnedItemTemplate.Replace("{{ProductName}}", System.Net.WebUtility.HtmlEncode(item.ItemName));
                returnedItemTemplate = returnedItemTemplate.Replace("{{ProductDescription}}", System.Net.WebUtility.HtmlEncode(itemDescription));
                returnedItemTemplate = returnedItemTemplate.Replace("{{ProductPrice}}", System.Net.WebUtility.HtmlEncode(itemTotalCost.ToString("C", System.Globalization.CultureInfo.GetCultureInfo("en-US"))));

                returnedItemsRow += returnedItemTemplate;
            }

            string subject, htmlBody;
            IxlaRex.GeneralStore.Email.GetEventsReturnEmail(out subject, out htmlBody, conn);

            subject = subject.Replace("{{OrderNumber}}", System.Net.WebUtility.HtmlEncode(Current_Order.OrderID));
            htmlBody = htmlBody.Replace("{{OrderNumber}}", System.Net.WebUtility.HtmlEncode(Current_Order.OrderID));
            htmlBody = htmlBody.Replace("{{FirstName}}", System.Net.WebUtility.HtmlEncode(lbl_purchased_by_first_name.Text));
            htmlBody = htmlBody.Replace("{{ProductList}}", returnedItemsRow);
            htmlBody = htmlBody.Replace("{{TotalPrice}}", System.Net.WebUtility.HtmlEncode(totalPrice.ToString("C", System.Globalization.CultureInfo.GetCultureInfo("en-US"))));

            IxlaRex.GeneralStore.Email.SendEmail(subject, htmlBody, lbl_purchased_by_email_data.Text, "");
        }

        /// <summary>
        /// Builds SQL for the returned event units in the details repeater. A unit from a line with
        /// more than one ticket splits that line: the line loses one ticket and one ticket's price,
        /// and a new one-ticket row is inserted with Refunded status. A single-ticket line is
        /// marked Refunded in place. A history row is logged for each unit straight away.
        /// </summary>
        private List<GeneralOrderItem> ProcessEventReturns(out string sqlUpdate)
        {
            List<GeneralOrderItem> eventReturned = GetItemsToReturnFromRepeater(rpt_events_to_return_details, Current_Order.EventItems);

            // Always assigned before any return, so the caller can append it unconditionally.
            sqlUpdate = "";

            if (Current_Order == null || eventReturned == null || eventReturned.Count == 0)
            {
                return eventReturned;
            }

            string updateQueryTable = "generalstore_order_details_events";
            int statusVal = (int)GeneralStoreStatus.Refunded;

            foreach (GeneralOrderItem item in eventReturned)
            {
                // Quantity and total come from the session copy of the line, which this loop does
                // not change.
                GeneralOrderItem matchedItem = Current_Order.EventItems
                .FirstOrDefault(x => x.AutoSequenceID == item.AutoSequenceID);

                int previousQuantity = 0;
                decimal previousOrderTotal = 0;

                decimal itemPrice = 0;
                decimal.TryParse(item.PeritemCost, out itemPrice);

                if (matchedItem != null)
                {
                    // The quantity a customer bought
                    int.TryParse(matchedItem.Quantity, out previousQuantity);

                    // The TOTAL amount price from the DB.
                    decimal.TryParse(matchedItem.TotalCost, out previousOrderTotal);
                }

                // If the items returned is more than 1 then update quantity and cost
                if (previousQuantity > 1)
                {
                    // How many items are left.
                    int newQuantity = previousQuantity - 1;
                    // The amount the user have paid.
                    decimal newRefundAmount = previousOrderTotal - itemPrice;

                    // For example, Quantity 3 with a total of 90.00 and a unit price of 30.00 sets
                    // Quantity to 2, RefundAmount to the unit price and TotalTicketCost to 60.00
                    // on the line.
                    sqlUpdate +=
                        $"UPDATE {updateQueryTable} " +
                        $"SET Quantity = {newQuantity}, " +
                                $"RefundAmount = '{itemPrice}' , " +
                                $"TotalTicketCost = '{newRefundAmount.ToString("0.00")}' " +
                                $"WHERE EventOrderID = {item.AutoSequenceID};";

                    // The inserted row carries one ticket at the unit price, with Refunded status
                    // and the current time.
                    sqlUpdate +=
                        "INSERT INTO " + updateQueryTable +
                        " (OrderID, EventID, TierID, PerTicketCost, TotalTicketCost, Quantity, UpdateDate, Status) " +
                        $"VALUES('{Current_Order.OrderID}', " +
                        $"'{item.ItemID}', " +
                        $"'{item.TierID}', " +
                        $"'{itemPrice.ToString("0.00")}', " +
                        $"'{itemPrice.ToString("0.00")}', " +
                        $"1, NOW(), '{statusVal.ToString()}');";
                }
                else
                {
                    // The whole line is refunded: status and refund amount are set, and the
                    // quantity is kept.
                    sqlUpdate +=
                        $"UPDATE {updateQueryTable} " +
                        $"SET Status = {statusVal.ToString()}, " +
                                $"RefundAmount = '{itemPrice.ToString()}' " +
                                $"WHERE EventOrderID = {item.AutoSequenceID};";
                }

                // Logged immediately, before the batch runs. The unit's Status is passed as the
                // old status, and Current_Order.OrderStatus fills both of the last two arguments.
                GeneralOrderItem.UpdateItemsHistoryLog(Current_Order.OrderID, item.ItemID, item.AutoSequenceID, item.ItemCategoryID, Current_Order.UserID, statusVal.ToString(), item.Status, Current_Order.OrderStatus, Current_Order.OrderStatus);
            }

            return eventReturned;
        }

        /// <summary>
        /// Fundraiser counterpart of ProcessEventReturns. It applies the same split or
        /// mark-refunded rule to the fundraiser detail table, uses TotalProductPrice as the line
        /// total and copies the custom message into the inserted row.
        /// </summary>
        private List<GeneralOrderItem> ProcessFundraiserReturns(out string sqlUpdate)
        {
            List<GeneralOrderItem> fundraiserReturned = GetItemsToReturnFromRepeater(rpt_fundraisers_to_return_details, Current_Order.FundraiserItems);

            sqlUpdate = "";

            if (Current_Order == null || fundraiserReturned == null || fundraiserReturned.Count == 0)
            {
                return fundraiserReturned;
            }

            string updateQueryTable = "generalstore_order_details_fundraisers";
            int statusVal = (int)GeneralStoreStatus.Refunded;

            foreach (GeneralOrderItem item in fundraiserReturned)
            {
                GeneralOrderItem matchedItem = Current_Order.FundraiserItems
                .FirstOrDefault(x => x.AutoSequenceID == item.AutoSequenceID);

                int previousQuantity = 0;
                decimal previousOrderTotal = 0;

                decimal itemPrice = 0;
                decimal.TryParse(item.PeritemCost, out itemPrice);

                if (matchedItem != null)
                {
                    // The quantity a customer bought
                    int.TryParse(matchedItem.Quantity, out previousQuantity);

                    // The TOTAL amount price from the DB.
                    decimal.TryParse(matchedItem.TotalCost, out previousOrderTotal);
                }

                // If the items returned is more than 1 then update quantity and cost
                if (previousQuantity > 1)
                {
                    // How many items are left.
                    int newQuantity = previousQuantity - 1;
                    // The amount the user have paid.
                    decimal newRefundAmount = previousOrderTotal - itemPrice;

                    // For example, Quantity 2 with a total of 40.00 and a unit price of 20.00 sets
                    // Quantity to 1 and TotalProductPrice to 20.00.
                    sqlUpdate +=
                        $"UPDATE {updateQueryTable} " +
                        $"SET Quantity = {newQuantity}, " +
                                $"RefundAmount = '{itemPrice}' , " +
                                $"TotalProductPrice = '{newRefundAmount.ToString("0.00")}' " +
                                $"WHERE FundraiserOrderID = {item.AutoSequenceID};";

                    // The custom message is escaped because it is free text placed inside quotes.
                    sqlUpdate +=
                        "INSERT INTO " + updateQueryTable +
                        " (OrderID, FundraiserID, ProductID, CustomMessage, ProductPricePerItem, TotalProductPrice, Quantity, UpdateDate, Status) " +
                        $"VALUES('{Current_Order.OrderID}', " +
                        $"'{item.FundraiserID}', " +
                        $"'{item.ProductID}', " +
                        $"'{EscapeSql(item.CustomMessage)}', " +
                        $"'{itemPrice.ToString("0.00")}', " +
                        $"'{itemPrice.ToString("0.00")}', " +
                        $"1, NOW(), '{statusVal.ToString()}');";
                }
                else
                {
                    sqlUpdate +=
                        $"UPDATE {updateQueryTable} " +
                        $"SET Status = {statusVal.ToString()}, " +
                                $"RefundAmount = '{itemPrice.ToString()}'  " +
                                $"WHERE FundraiserOrderID = {item.AutoSequenceID};";
                }

                // History row logged immediately, outside the batch, as in the event returns.
                GeneralOrderItem.UpdateItemsHistoryLog(Current_Order.OrderID, item.ItemID, item.AutoSequenceID, item.ItemCategoryID, Current_Order.UserID, statusVal.ToString(), item.Status, Current_Order.OrderStatus, Current_Order.OrderStatus);
            }

            return fundraiserReturned;
        }

        /// <summary>
        /// Builds SQL for the returned community education units. Each unit marks its whole detail
        /// row refunded and cancelled and stores the net refund: the per-item cost minus the
        /// cancellation fee when the fee applies. The fee rule repeats CalculateCommunityEdRefund
        /// because the units here are fresh copies that do not carry the amounts computed there.
        /// </summary>
        private List<GeneralOrderItem> ProcessCommunityEdReturns(out string sqlUpdate)
        {
            List<GeneralOrderItem> communityReturned = GetItemsToReturnFromRepeater(rpt_community_ed_to_return_details, Current_Order.CommunityEdItems);

            sqlUpdate = "";

            if (Current_Order == null || communityReturned == null || communityReturned.Count == 0)
            {
                return communityReturned;
            }

            int statusVal = (int)GeneralStoreStatus.Refunded;

            foreach (GeneralOrderItem item in communityReturned)
            {
                decimal itemPrice = 0;

                // A unit whose cost does not parse produces no statement and no log row, but it
                // stays in the returned list.
                if (decimal.TryParse(item.PeritemCost, out itemPrice))
                {
                    decimal cancellationFee = 0;

                    // Determine whether cancellation fee applies

                    if (item.HasCancellationFee)
                    {
                        bool cancellationFeeApplies = false;

                        // No fee deadline means the fee always applies.
                        if (!item.HasFeeDeadline)
                        {
                            cancellationFeeApplies = true;
                        }
                        else
                        {

                            DateTime sessionStartDate;

                            // An unparsable start date means no fee.
                            if (DateTime.TryParse(item.SessionStartDate, out sessionStartDate))
                            {
                                int feeDeadlineDays = 0;
                                // An unparsable FeeDeadlineDays counts as 0, so the fee then
                                // applies from the session's start day.
                                int.TryParse(item.FeeDeadlineDays, out feeDeadlineDays);

                                // Example:
                                // Session Start Date = 10/10/2026
                                // Fee Deadline = 3 days
                                //
                                // Fee applies on or after:
                                // 10/10/2026 - 3 days = 10/07/2026
                                DateTime feeDeadlineDate =
                                    sessionStartDate.Date.AddDays(-feeDeadlineDays);

                                // if today >= fee deadline → cancellation fee applies
                                if (DateTime.Today >= feeDeadlineDate)
                                {
                                    // Fee window reached: for example, a session 2 days ahead with
                                    // a 3-day fee deadline puts the fee date one day in the past.
                                    cancellationFeeApplies = true;
                                }
                            }
                        }

                        if (cancellationFeeApplies)
                        {
                            // An unparsable CancellationFee leaves the fee at 0.
                            decimal.TryParse(item.CancellationFee, out cancellationFee);
                        }
                    }

                    // Actual payout after deducting cancellation fee
                    decimal totalPayout = itemPrice - cancellationFee;

                    // Store the refund amount written to the database
                    item.RefundAmount = totalPayout.ToString("N2");

                    // Update DB

                    sqlUpdate +=
                        "UPDATE generalstore_order_details_community_education " +
                        "SET Status = " + statusVal.ToString() + ", " +
                        "isCanceled = 1 , " +
                        "RefundAmount = '" + item.RefundAmount + "' " +
                        "WHERE AutoSequenceID = " + item.AutoSequenceID + ";";

                    // History row logged immediately, outside the batch.
                    GeneralOrderItem.UpdateItemsHistoryLog(Current_Order.OrderID, item.ItemID, item.AutoSequenceID, item.ItemCategoryID, Current_Order.UserID, statusVal.ToString(), item.Status, Current_Order.OrderStatus, Current_Order.OrderStatus);
                }
            }

            return communityReturned;
        }

        /// <summary>
        /// Builds SQL for the returned apparel units. A unit with ReturnDecision "R" only moves its
        /// line to ReturnReview. Any other unit is refunded with the same split rule as events and
        /// stores its reason and comments. When the unit is marked for restocking, one is also
        /// added back to stock for its item, size and color.
        /// </summary>
        private List<GeneralOrderItem> ProcessApparelAndAccessorieReturns(out string sqlUpdate)
        {
            List<GeneralOrderItem> apparelReturned = GetItemsToReturnFromRepeater(rpt_apparel_and_accessories_to_return_details, Current_Order.ApparelAndAccessoryItems);

            sqlUpdate = "";

            if (Current_Order == null || apparelReturned == null || apparelReturned.Count == 0)
            {
                return apparelReturned;
            }

            string updateQueryTable = "generalstore_order_details";
            int statusVal = (int)GeneralStoreStatus.Refunded;
            int acceptRejectStatus = (int)GeneralStoreStatus.ReturnReview;

            foreach (GeneralOrderItem item in apparelReturned)
            {
                // Only "R" rejects; the default "A" and an empty selection both fall through to
                // the refund path.
                if (item.ReturnDecision == "R")
                {
                    sqlUpdate +=
                        $"UPDATE {updateQueryTable} " +
                        $"SET Status = {acceptRejectStatus.ToString()} " +
                        $"WHERE AutoSequenceID = {item.AutoSequenceID};";

                    // Rejected units are logged with the review status and skip refund and
                    // inventory handling.
                    GeneralOrderItem.UpdateItemsHistoryLog(Current_Order.OrderID, item.ItemID, item.AutoSequenceID, item.ItemCategoryID, Current_Order.UserID, acceptRejectStatus.ToString(), item.Status, Current_Order.OrderStatus, Current_Order.OrderStatus);

                    continue;
                }

                GeneralOrderItem matchedItem = Current_Order.ApparelAndAccessoryItems
                .FirstOrDefault(x => x.AutoSequenceID == item.AutoSequenceID);

                int previousQuantity = 0;
                decimal previousOrderTotal = 0;

                decimal itemPrice = 0;
                decimal.TryParse(item.PeritemCost, out itemPrice);

                if (matchedItem != null)
                {
                    // The quantity a customer bought
                    int.TryParse(matchedItem.Quantity, out previousQuantity);

                    // The TOTAL amount price from the DB.
                    decimal.TryParse(matchedItem.TotalCost, out previousOrderTotal);
                }

                // If the items returned is more than 1 then update quantity and cost
                if (previousQuantity > 1)
                {
                    // How many items are left.
                    int newQuantity = previousQuantity - 1;
                    // The amount the user have paid.
                    decimal newRefundAmount = previousOrderTotal - itemPrice;

                    // For example, Quantity 2 with a total of 50.00 and a unit price of 25.00 sets
                    // Quantity to 1, RefundAmount to the unit price and TotalCost to 25.00.
                    sqlUpdate +=
                        $"UPDATE {updateQueryTable} " +
                        $"SET Quantity = {newQuantity}, " +
                                $"RefundAmount = '{itemPrice}', " +
                                $"TotalCost = '{newRefundAmount.ToString("0.00")}' " +
                                $"WHERE AutoSequenceID = {item.AutoSequenceID}; ";

                    // The inserted row is the refunded unit, carrying the buyer's email, reason
                    // and comment, with the free-text fields escaped.
                    sqlUpdate +=
                        "INSERT INTO " + updateQueryTable +
                        " (OrderID, ItemID, SizeID, ColorID, Email, TotalCost, PerItemCost, UpdateDate, Status, ReturnReason, ReturnComment) " +
                        $"VALUES ('{Current_Order.OrderID}', " +
                        $"'{item.ItemID}', " +
                        $"'{item.SizeID}', " +
                        $"'{item.ColorID}', " +
                        $"'{EscapeSql(Current_Order.UserEmail)}', " +
                        $"'{itemPrice.ToString("0.00")}', " +
                        $"'{itemPrice.ToString("0.00")}', " +
                        $"NOW(), " +
                        $"'{statusVal.ToString()}', " +
                        $"'{EscapeSql(item.ReturnReason)}', " +
                        $"'{EscapeSql(item.ReturnComments)}'" +
                        $");";
                }
                else
                {
                    // Single-unit line: refunded in place, together with its reason and comment.
                    sqlUpdate +=
                        $"UPDATE {updateQueryTable} " +
                        $"SET Status = {statusVal.ToString()}, " +
                                $"RefundAmount = '{itemPrice.ToString()}', " +
                                $"ReturnReason = '{EscapeSql(item.ReturnReason)}', " +
                                $"ReturnComment = '{EscapeSql(item.ReturnComments)}' " +
                                $"WHERE AutoSequenceID = {item.AutoSequenceID};";
                }

                if (item.ReturnToInventory)
                {
                    // Restocks exactly one unit on the pricing row that matches the item, size and
                    // color.
                    sqlUpdate +=
                        $"UPDATE generalstore_item_pricing " +
                        $"SET Quantity = Quantity + 1 " +
                        $"WHERE ItemID = '{item.ItemID}' " +
                        $"AND SizeID = '{item.SizeID}' " +
                        $"AND ColorID = '{item.ColorID}';";
                }

                // History row logged immediately for refunded units, outside the batch.
                GeneralOrderItem.UpdateItemsHistoryLog(Current_Order.OrderID, item.ItemID, item.AutoSequenceID, item.ItemCategoryID, Current_Order.UserID, statusVal.ToString(), item.Status, Current_Order.OrderStatus, Current_Order.OrderStatus);
            }

            return apparelReturned;
        }

        /// <summary>
        /// Turns the rows of a details repeater into fresh single-unit copies of the matching order
        /// lines. Each copy carries the reason, comments, accept/reject decision and restock choice
        /// read from its row. The method is called once per group in btn_submit_return_Click and
        /// again in each Process method, and every call builds new copies.
        /// </summary>
        private List<GeneralOrderItem> GetItemsToReturnFromRepeater(
            Repeater repeater,
            List<GeneralOrderItem> sourceList)
        {
            List<GeneralOrderItem> itemsToReturn = new List<GeneralOrderItem>();

            // A missing repeater or source list gives an empty list.
            if (repeater == null || sourceList == null)
            {
                return itemsToReturn;
            }

            foreach (RepeaterItem repeaterItem in repeater.Items)
            {
                HiddenField hdnAutoSeq = repeaterItem.FindControl("hdn_autoSequenceID") as HiddenField;

                // Rows without a line ID are skipped.
                if (hdnAutoSeq == null || string.IsNullOrWhiteSpace(hdnAutoSeq.Value))
                {
                    continue;
                }

                DropDownList ddlReason = repeaterItem.FindControl("ddl_reason_for_return") as DropDownList;
                TextBox txtDetails = repeaterItem.FindControl("txt_return_details") as TextBox;
                RadioButtonList rblAcceptReject = repeaterItem.FindControl("rbl_accept_reject") as RadioButtonList;
                CheckBox cbAddToInventory = repeaterItem.FindControl("cb_add_back_to_inventory") as CheckBox;

                // Takes the first line with this AutoSequenceID, so all units of one line map to
                // the same line.
                GeneralOrderItem matchedItem = sourceList
                    .FirstOrDefault(i => i.AutoSequenceID == hdnAutoSeq.Value);

                if (matchedItem != null)
                {
                    // Index 0: the unit number chosen in the picker is not carried into this step.
                    GeneralOrderItem returnUnit = CloneSingleReturnUnit(matchedItem, 0);

                    // SelectedValue is empty text when nothing is selected, so the fallback
                    // applies only when the dropdown is missing.
                    returnUnit.ReturnReason = (ddlReason != null ? ddlReason.SelectedValue : null) ?? string.Empty;
                    // Comments are trimmed, e.g. "  torn  " becomes "torn".
                    returnUnit.ReturnComments = txtDetails?.Text?.Trim() ?? string.Empty;
                    // Likewise, "A" is used only when the row has no accept/reject list; with the
                    // list present and nothing chosen, the decision is empty text.
                    returnUnit.ReturnDecision = (rblAcceptReject != null ? rblAcceptReject.SelectedValue : null) ?? "A";
                    // Without the restock checkbox, ReturnToInventory keeps the value the new copy
                    // starts with.
                    if (cbAddToInventory != null)
                        returnUnit.ReturnToInventory = cbAddToInventory.Checked;

                    itemsToReturn.Add(returnUnit);
                }
            }

            return itemsToReturn;
        }

        /// <summary>
        /// Events override confirmed: the checkboxes of allowed units become visible, the override
        /// prompt is hidden and its cancel link is shown.
        /// </summary>
        protected void btnConfirmOverride_Click(object sender, EventArgs e)
        {
            ToggleReturnCheckboxesOn(rpt_events_to_return);

            div_lbl_return_override_wrapper_events.Visible = false;
            lb_cancel_events_override.Visible = true;
        }

        /// <summary>
        /// Fundraiser override confirmed: same switch as for events, on the fundraiser picker.
        /// </summary>
        protected void btnConfirmfundraiserOverride_Click(object sender, EventArgs e)
        {
            ToggleReturnCheckboxesOn(rpt_fundraisers_to_return);

            div_lbl_return_override_wrapper_fundraiser.Visible = false;
            lb_cancel_fundraiser_override.Visible = true;
        }

        /// <summary>
        /// Turns a repeater’s return-selection checkboxes ON while preserving overrides
        /// for items whose status is 8, 9, 10, 11, or 12.
        /// Those statuses force their checkbox to remain OFF.
        /// </summary>
        private void ToggleReturnCheckboxesOn(Repeater repeater)
        {
            // Sets only each checkbox's visibility and leaves its checked state untouched. The
            // checkbox of a data row whose hidden status parses to 8, 9, 10, 11 or 12 is set
            // hidden; every other checkbox is shown.
            foreach (RepeaterItem item in repeater.Items)
            {
                if (item.ItemType == ListItemType.Item || item.ItemType == ListItemType.AlternatingItem)
                {
                    CheckBox chk = item.FindControl("cb_select_item_return") as CheckBox;
                    HiddenField hdnStatus = item.FindControl("hdn_status") as HiddenField;

                    if (chk != null && hdnStatus != null)
                    {
                        int statusValue = 0;
                        // A missing or non-numeric status counts as 0, which is not restricted.
                        int.TryParse(hdnStatus.Value, out statusValue);

                        bool isRestrictedStatus =
                            statusValue == 8 ||
                            statusValue == 9 ||
                            statusValue == 10 ||
                            statusValue == 11 ||
                            statusValue == 12;

                        chk.Visible = !isRestrictedStatus;
                    }
                }
            }
        }

        /// <summary>
        /// Turns a repeater’s return-selection checkboxes OFF.
        /// This allows the checkbox-based cancel override restriction to be reinstated.
        /// </summary>
        private void ToggleReturnCheckboxesOff(Repeater repeater)
        {
            // Hides and unchecks every checkbox, so any selection made under the override is
            // dropped.
            foreach (RepeaterItem item in repeater.Items)
            {
                if (item.ItemType == ListItemType.Item || item.ItemType == ListItemType.AlternatingItem)
                {
                    CheckBox chk = item.FindControl("cb_select_item_return") as CheckBox;
                    if (chk != null)
                    {
                        chk.Visible = false;
                        chk.Checked = false;
                    }
                }
            }
        }

        /// <summary>
        /// Back from the details panel to the picker without rebinding it.
        /// </summary>
        protected void btn_return_pick_items_Click(object sender, EventArgs e)
        {
            pnl_returns.Visible = true;
            pnl_order_info.Visible = false;
            pnl_return_details.Visible = false;
        }

        /// <summary>
        /// Switches apparel and fundraiser rows into edit mode. Where the status label's text
        /// matches a dropdown entry's text, the dropdown is shown with that entry selected and the
        /// label is hidden. btn_save_order_Click later uses the hidden label to find edited rows.
        /// </summary>
        protected void btn_edit_order_Click(object sender, EventArgs e)
        {
            //Loop thru apparel and acessories rpt items and look for the dropdowns and labels
            foreach (RepeaterItem item in rpt_apparel_accessory_items.Items)
            {
                if (item.ItemType == ListItemType.Item || item.ItemType == ListItemType.AlternatingItem)
                {
                    DropDownList ddl = (DropDownList)item.FindControl("ddlStatus");
                    Label lbl = (Label)item.FindControl("lbl_item_status");

                    if (ddl != null && lbl != null)
                    {
                        // Find the dropdown item that matches label text
                        ListItem match = ddl.Items.FindByText(lbl.Text);

                        // With no matching text the row stays read-only, and it is skipped on
                        // save.
                        if (match != null)
                        {
                            // Show dropdown, hide label
                            ddl.Visible = true;
                            // The inline display overrides the "none" set when the row was bound.
                            ddl.Style["display"] = "flex";
                            lbl.Visible = false;

                            // Select matching item
                            ddl.ClearSelection();
                            match.Selected = true;
                        }
                        else
                        {
                            // No match found: hide dropdown, show label
                            ddl.Visible = false;
                            lbl.Visible = true;
                        }
                    }
                }
            }

            //Loop thru fundraisers rpt items and look for the dropdowns and labels
            foreach (RepeaterItem item in rpt_fundriasers_items.Items)
            {
                if (item.ItemType == ListItemType.Item || item.ItemType == ListItemType.AlternatingItem)
                {
                    HiddenField hdn_item_productID = (HiddenField)item.FindControl("hdn_item_productID");
                    DropDownList ddl = (DropDownList)item.FindControl("ddlStatus");
                    Label lbl = (Label)item.FindControl("lbl_item_status");

                    if (ddl != null && lbl != null && hdn_item_productID != null)
                    {
                        // productID = 0, is addons and should not be editable
                        if (hdn_item_productID.Value == "0")
                        {
                            ddl.Visible = false;
                            lbl.Visible = true;
                            continue;
                        }

                        // Find the dropdown item that matches label text
                        ListItem match = ddl.Items.FindByText(lbl.Text);

                        if (match != null)
                        {
                            // Show dropdown, hide label
                            ddl.Visible = true;
                            ddl.Style["display"] = "flex";
                            lbl.Visible = false;

                            // Select matching item
                            ddl.ClearSelection();
                            match.Selected = true;
                        }
                        else
                        {
                            // No match found: hide dropdown, show label
                            ddl.Visible = false;
                            lbl.Visible = true;
                        }
                    }
                }
            }

            //Currently community_ed and events are not allowed to be edited

            btn_edit_order.Visible = false;
            // The edit and save buttons are swapped; btn_save_order_Click swaps them back.
            btn_save_order.Visible = true;

            // Asks the update panel to re-render so the switched rows appear in the asynchronous
            // response.
            up_page_wrapper.Update();
        }

        /// <summary>
        /// Same panel switch as btn_cancel_return_Click.
        /// </summary>
        protected void btn_cancel_returns_Click(object sender, EventArgs e)
        {
            pnl_returns.Visible = false;
            pnl_order_info.Visible = true;
        }

        /// <summary>
        /// Back from the details panel to the picker, like btn_return_pick_items_Click but without
        /// touching the order panel.
        /// </summary>
        protected void btn_cancel_returns_next_Click(object sender, EventArgs e)
        {
            pnl_returns.Visible = true;
            pnl_return_details.Visible = false;
        }

        /// <summary>
        /// Community education override confirmed: the override rows' checkboxes become visible
        /// under the restricted-status rule.
        /// </summary>
        protected void btncommunity_edConfirm_Override_Click(object sender, EventArgs e)
        {
            ToggleReturnCheckboxesOn(rpt_override_community_ed_classes);

            div_lbl_return_override_wrapper_commuity_ed.Visible = false;
            lb_cancel_community_ed_override.Visible = true;
        }

        /// <summary>
        /// Override withdrawn: the checkboxes are hidden and unchecked, and the prompt is shown
        /// again.
        /// </summary>
        protected void lb_cancel_community_ed_override_Click(object sender, EventArgs e)
        {
            ToggleReturnCheckboxesOff(rpt_override_community_ed_classes);
            
            lb_cancel_community_ed_override.Visible = false;
            div_lbl_return_override_wrapper_commuity_ed.Visible = true;
        }

        /// <summary>
        /// Events override withdrawn, with the same reset as for community education.
        /// </summary>
        protected void lb_cancel_events_override_Click(object sender, EventArgs e)
        {
            ToggleReturnCheckboxesOff(rpt_events_to_return);

            lb_cancel_events_override.Visible = false;
            div_lbl_return_override_wrapper_events.Visible = true;
        }

        /// <summary>
        /// Fundraiser override withdrawn, with the same reset.
        /// </summary>
        protected void lb_cancel_fundraiser_override_Click(object sender, EventArgs e)
        {
            ToggleReturnCheckboxesOff(rpt_fundraisers_to_return);

            lb_cancel_fundraiser_override.Visible = false;
            div_lbl_return_override_wrapper_fundraiser.Visible = true;
        }

        /// <summary>
        /// The apparel refund is the plain sum of per-item costs. For example, two "Shirt" units at
        /// 20.00 give 40.00, with the name "Shirt" listed once. Units whose cost does not parse are
        /// left out of both the total and the names.
        /// </summary>
        private RefundSummary CalculateApparelRefund(List<GeneralOrderItem> apparelReturns)
        {
            RefundSummary summary = new RefundSummary();

            if (Current_Order == null || apparelReturns == null || apparelReturns.Count == 0)
            {
                return summary;
            }

            List<string> names = new List<string>();

            foreach (GeneralOrderItem item in apparelReturns)
            {
                decimal itemPrice;

                if (decimal.TryParse(item.PeritemCost, out itemPrice))
                {
                    summary.TotalAmount += itemPrice;
                    names.Add(item.ItemName);

                    // RefundAmount is set on these copies only.
                    item.RefundAmount = itemPrice.ToString("0.00");
                }
            }

            summary.ItemNames = string.Join(", ", names.Distinct());

            return summary;
        }

        /// <summary>
        /// The community education refund per unit is the per-item cost minus the cancellation fee
        /// when the fee applies. It always applies when the class has a fee and no fee deadline;
        /// otherwise it applies from the start date minus FeeDeadlineDays onward.
        /// </summary>
        private RefundSummary CalculateCommunityEdRefund(
            List<GeneralOrderItem> communityEdReturns)
        {
            RefundSummary summary = new RefundSummary();

            if (Current_Order == null ||
                communityEdReturns == null ||
                communityEdReturns.Count == 0)
            {
                return summary;
            }

            List<string> names = new List<string>();

            foreach (GeneralOrderItem item in communityEdReturns)
            {
                decimal itemPrice = 0;

                if (decimal.TryParse(item.PeritemCost, out itemPrice))
                {
                    decimal cancellationFee = 0;

                    // Check if fee is configured for this class
                    if (item.HasCancellationFee)
                    {
                        bool feeDeadlineReached = false;

                        // Always charge if the class has no fee deadline.
                        if (!item.HasFeeDeadline)
                        {
                            feeDeadlineReached = true;
                        }
                        else
                        {
                            DateTime sessionStartDate;

                            // Convert session start date from string into DateTime.
                            if (DateTime.TryParse(item.SessionStartDate, out sessionStartDate))
                            {
                                int feeDeadlineDays = 0;

                                // Convert FeeDeadlineDays from string into int.
                                int.TryParse(item.FeeDeadlineDays, out feeDeadlineDays);

                                // Subtract the configured days from the class start date.
                                //
                                // Example:
                                // Session Start Date = 10/10/2026
                                // Fee Deadline Days = 3
                                //
                                // Fee deadline date:
                                // 10/10/2026 - 3 days = 10/07/2026

                                DateTime feeDeadlineDate =
                                    sessionStartDate.Date.AddDays(-feeDeadlineDays);

                                // Compare today with the fee deadline date.
                                //
                                // If today is ON or AFTER the fee deadline date,
                                // the student is inside the cancellation-fee window.
                                //
                                // Example:
                                // If today is 10/07/2026,
                                // student IS charged.

                                if (DateTime.Today >= feeDeadlineDate)
                                {
                                    feeDeadlineReached = true;
                                }
                            }
                        }

                        if (feeDeadlineReached)
                        {
                            decimal.TryParse(item.CancellationFee, out cancellationFee);
                        }
                    }

                    // For example, a cost of 50.00 with a 10.00 fee gives 40.00. A fee above the
                    // cost gives a negative amount, which lowers the total.
                    decimal refundAmount = itemPrice - cancellationFee;

                    summary.TotalAmount += refundAmount;
                    names.Add(item.ItemName);

                    // Net amount and applied fee are kept on this copy as two-decimal text.
                    item.RefundAmount = refundAmount.ToString("0.00");

                    // Keep the applied fee on the item
                    item.CancellationFee = cancellationFee.ToString("0.00");
                }
            }

            summary.ItemNames = string.Join(", ", names.Distinct());

            return summary;
        }

        /// <summary>
        /// Fundraiser refund: a plain sum of per-item costs, like apparel.
        /// </summary>
        private RefundSummary CalculateFundraiserRefund(List<GeneralOrderItem> fundraiserReturns)
        {
            RefundSummary summary = new RefundSummary();

            if (Current_Order == null || fundraiserReturns == null || fundraiserReturns.Count == 0)
            {
                return summary;
            }

            List<string> names = new List<string>();


            foreach (GeneralOrderItem item in fundraiserReturns)
            {
                decimal itemPrice;

                if (decimal.TryParse(item.PeritemCost, out itemPrice))
                {
                    summary.TotalAmount += itemPrice;
                    names.Add(item.ItemName);

                    item.RefundAmount = itemPrice.ToString("0.00");
                }
            }

            summary.ItemNames = string.Join(", ", names.Distinct());

            return summary;
        }

        /// <summary>
        /// Event refund: a plain sum of per-item costs, like apparel.
        /// </summary>
        private RefundSummary CalculateEventRefund(List<GeneralOrderItem> eventReturns)
        {
            RefundSummary summary = new RefundSummary();

            if (Current_Order == null || eventReturns == null || eventReturns.Count == 0)
            {
                return summary;
            }

            List<string> names = new List<string>();

            foreach (GeneralOrderItem item in eventReturns)
            {
                decimal itemPrice;

                if (decimal.TryParse(item.PeritemCost, out itemPrice))
                {
                    summary.TotalAmount += itemPrice;
                    names.Add(item.ItemName);

                    item.RefundAmount = itemPrice.ToString("0.00");
                }
            }

            summary.ItemNames = string.Join(", ", names.Distinct());

            return summary;
        }
    }
}
