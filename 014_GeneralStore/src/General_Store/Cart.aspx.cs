/*
 * Builds the shopping cart page, which lists items in the cart and items saved for later, and
 * shows a subtotal, a convenience fee and a total. LoadUsersCart is the central refresh: it reads
 * the cart (from the database for a logged-in user, otherwise from the session table), computes
 * the totals and binds both repeaters. Their ItemDataBound handlers lay out each row by item kind,
 * which is apparel, community education, fundraiser or event. While doing so they check stock,
 * seats or end dates, and may clamp quantities or move rows to saved items. Those rows are
 * recorded in ViewState tables that drive the stock messages. Every click handler changes the cart
 * and then calls LoadUsersCart again, so the page always redraws from current data.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlTypes;
using System.Linq;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using IxlaRex.GeneralStore;
using Material_UI_Controls;
using MySql.Data.MySqlClient;
using OnlinePayments;
using System.Web.UI.HtmlControls;
using System.Globalization;

namespace General_Store
{
    public partial class Cart : System.Web.UI.Page
    {
        /// <summary>
        /// Pages the load.
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">The <see cref="EventArgs"/> instance containing the event data.</param>
        protected void Page_Load(object sender, EventArgs e)
        {

            // Setup runs on the first request only; on postbacks the event handlers call
            // LoadUsersCart themselves after changing the cart.
            if (!this.Page.IsPostBack)
            {
                // The cart is loaded before the login check, but the check reads only the session
                // user ID, so the order does not matter to it.
                LoadUsersCart();
                if (!IsLoggedIn())
                {
                    // For a guest, checkout opens the login or signup dialog in the browser, and
                    // the trailing "return false" cancels the button's postback.
                    btn_checkout.OnClientClick = "OpenLoginSignup(false); return false;";
                }
                // The taxes row is shown only when the store configuration says tax is charged.
                ph_taxes.Visible = Configuration.StoreChargesTax();
            }
            // These session values are cleared on every request to this page, postbacks included,
            // so the other pages that use them start fresh after a visit to the cart.
            Session.Remove("LoginRedirect");
            Session.Remove("ProductsPagePageNumber");
            Session.Remove("OrderHistoryPagePageNumber");
        }

        /// <summary>
        /// Determines whether class user is logged in.
        /// </summary>
        /// <returns>
        /// <c>true</c> if class user is logged in; otherwise, <c>false</c>.
        /// </returns>
        protected bool IsLoggedIn()
        {
            // Login state is judged only by whether logged_in_UserID, which reads
            // Session["GeneralStoreUserID"], is non-empty.
            bool isLoggedIn = false;
            if (!String.IsNullOrEmpty(this.logged_in_UserID))
            {
                isLoggedIn = true;
            }
            else
            {
                isLoggedIn = false;
            }
            return isLoggedIn;
        }

        /// <summary>
        /// Loads the users cart.
        /// </summary>
        protected void LoadUsersCart()
        {
            // These accumulators run over the rows of dt_Cart below, whether the rows came from
            // the database or from the guest's session table.
            double totalPrice = 0.0;
            int quantity = 0;
            DataTable dt_savedItems = new DataTable();

            //if class user isn't logged in, get their cart from session
            if (!String.IsNullOrEmpty(this.logged_in_UserID))
            {
                //Remove any hidden products from cart
                IxlaRex.GeneralStore.Cart.RemoveHiddenItems(this.logged_in_UserID);
                // The second call, with the extra true argument, applies the same removal to
                // saved-for-later items.
                IxlaRex.GeneralStore.Cart.RemoveHiddenItems(this.logged_in_UserID, true);
                // Storing the database result through dt_Cart writes it into
                // Session["GeneralStoreCart"], so the delete and update helpers work on the same
                // table later in this request.
                DataTable dt = IxlaRex.GeneralStore.Cart.LoadUserCartItems(this.logged_in_UserID);
                this.dt_Cart = dt;
                // The extra true argument loads saved-for-later rows, which the saved repeater
                // binds at the end of this method.
                dt_savedItems = IxlaRex.GeneralStore.Cart.LoadUserCartItems(this.logged_in_UserID, true);

                // The row count is kept in ViewState so rpt_savedforlater_ItemDataBound can tell
                // which row is last; guests never set it.
                this.ViewState["SavedTotalItems"] = dt_savedItems.Rows.Count;
            }
            else
            {
                // Guests have no saved list, so the section is hidden; dt_savedItems stays an
                // empty table with no columns.
                div_saved_for_later.Attributes.Add("style", "display:none");
            }

            // Each row adds price times quantity; a row whose Quantity is null or empty counts as
            // one unit. Example: rows (Price 10, Quantity 2) and (Price 5, Quantity empty) give
            // totalPrice 25 and quantity 3.
            foreach (DataRow dr in this.dt_Cart.Rows)
            {
                // Both DBNull and an empty string count as missing, because guest rows store
                // Quantity as a string (see UpdateUsersCart).
                if (dr["Quantity"] != DBNull.Value && dr["Quantity"].ToString() != "")
                {
                    totalPrice = totalPrice + (Convert.ToDouble(dr["Price"])) * (Convert.ToInt32(dr["Quantity"]));
                    quantity = quantity + Convert.ToInt32(dr["Quantity"]);
                }
                else
                {
                    totalPrice = totalPrice + (Convert.ToDouble(dr["Price"]));
                    quantity++;
                }
            }

            // The subtotal is rounded to cents with midpoint values going away from zero, and it
            // is the base for both the fee and the total.
            double subTotal = Math.Round(Convert.ToDouble(totalPrice), 2, MidpointRounding.AwayFromZero);

            //Load Convenience fee
            ZENRETIXPayments.PaymentSettings _settings = OnlinePayments.ZENRETIXPayments.LoadPaymentSettings(new MySqlConnection(TelmeLio.DataAccess.ConnectionString()), 3);
            //Convenience Fee%
            this.hdn_ConvenienceFeePecent.Value = Convert.ToString(Convert.ToDouble(_settings.ConvenienceFeePecent) / 100);
            // The hidden field holds the stored percentage setting divided by 100, and this local
            // divides by 100 again to get a fraction. Example: a setting of 250 puts "2.5" in the
            // field and 0.025 here.
            double ConvenienceFeePecent = double.Parse(this.hdn_ConvenienceFeePecent.Value) / 100;
            //Convenience Fee Flat
            this.hdn_ConvenienceFeeFlat.Value = Convert.ToString(Convert.ToDouble(_settings.ConvenienceFeeFlat) / 100);
            // The flat fee is the stored setting divided by 100 and is used as is. Example: a
            // setting of 150 gives 1.5.
            double ConvenienceFeeFlat = double.Parse(this.hdn_ConvenienceFeeFlat.Value);
            this.lbl_convenience_fee_data.Text = "";
            // The percentage part is added to the label only when it is positive, and the " + "
            // joiner only when both parts are positive.
            if (ConvenienceFeePecent > 0.00)
            {
                this.lbl_convenience_fee_data.Text += Convert.ToDouble(this.hdn_ConvenienceFeePecent.Value).ToString() + "%";
            }
            if (ConvenienceFeePecent > 0.00 && ConvenienceFeeFlat > 0.00)
            {
                this.lbl_convenience_fee_data.Text += " + ";
            }
            if (ConvenienceFeeFlat > 0.00)
            {
                this.lbl_convenience_fee_data.Text += String.Format("${0:f2}", Convert.ToDouble(this.hdn_ConvenienceFeeFlat.Value));
            }

            // The service fee row is hidden only when both the percentage and the flat fee are
            // zero; otherwise it is shown with flex layout.
            if (ConvenienceFeePecent == 0.00 && ConvenienceFeeFlat == 0.00)
            {
                div_serviceFee.Attributes.Add("style", "display:none");
            }
            else
            {
                div_serviceFee.Attributes.Add("style", "display:flex");
            }

            //Calculate Convenience fee for total
            double ConvenienceFee = (subTotal * ConvenienceFeePecent) + ConvenienceFeeFlat;
            // The fee label ends up with the computed fee amount in US currency. Example: subtotal
            // 40, fraction 0.025 and flat 1.5 give 1 + 1.5 = 2.5, shown as $2.50.
            this.lbl_convenience_fee_data.Text = ConvenienceFee.ToString("C", CultureInfo.GetCultureInfo("en-US"));

            // The total is the subtotal plus the same fee. With the numbers above, 40 + 1 + 1.5 =
            // 42.5, shown as $42.50.
            double total = (subTotal * ConvenienceFeePecent) + subTotal + ConvenienceFeeFlat;
            this.lbl_subtotal_data.Text = subTotal.ToString("C", CultureInfo.GetCultureInfo("en-US"));
            this.lbl_total_data.Text = total.ToString("C", CultureInfo.GetCultureInfo("en-US"));

            // The heading counts units (the summed quantities), not rows.
            this.lbl_your_cart.Text = "Your cart (" + quantity.ToString() + ")";

            // The row count must be stored before DataBind at the end of this block, because
            // rpt_Cart_ItemDataBound reads it to hide the divider under the last row.
            this.ViewState["TotalItems"] = this.dt_Cart.Rows.Count;
            // An empty cart shows the empty-cart panel and disables checkout; any row at all
            // re-enables it.
            if (this.dt_Cart.Rows.Count == 0)
            {
                this.div_no_cart_items.Attributes.Add("style", "display:flex");
                this.btn_checkout.Enabled = false;
            }
            else
            {
                this.div_no_cart_items.Attributes.Add("style", "display:none");
                this.btn_checkout.Enabled = true;
            }
            // Binding fires rpt_Cart_ItemDataBound for each row. That handler may clamp
            // quantities, move rows to saved items and fill dt_CartOutOfStock and dt_CartLowStock,
            // so the message checks below must run after the bind.
            this.rpt_Cart.DataSource = this.dt_Cart;
            this.rpt_Cart.DataBind();
            bool showMessages = false;
            // The out-of-stock table lives in ViewState, so entries added on earlier postbacks
            // keep showing until img_close_cart_message_Click replaces it with an empty table.
            if (this.dt_CartOutOfStock.Rows.Count > 0)
            {
                showMessages = true;
                this.div_cartOutOfStock.Attributes.Add("style", "display:flex");
                this.rpt_cartOutOfStockImages.DataSource = this.dt_CartOutOfStock;
                this.rpt_cartOutOfStockImages.DataBind();
            }
            else
            {
                this.div_cartOutOfStock.Attributes.Add("style", "display:none");
            }
            // The low-stock table follows the same rules, and it holds images of rows whose
            // quantity was reduced to the available stock.
            if (this.dt_CartLowStock.Rows.Count > 0)
            {
                showMessages = true;
                this.div_cartLowStock.Attributes.Add("style", "display:flex");
                this.rpt_cartLowStockImages.DataSource = this.dt_CartLowStock;
                this.rpt_cartLowStockImages.DataBind();
            }
            else
            {
                this.div_cartLowStock.Attributes.Add("style", "display:none");
            }
            // The shared message container is shown when at least one of the two message lists has
            // entries.
            if (showMessages)
            {
                this.div_cart_messages.Attributes.Add("style", "display:flex");
            }
            else
            {
                this.div_cart_messages.Attributes.Add("style", "display:none");
            }
            // For guests, and for users with no saved rows, the saved-for-later section is hidden
            // even though it is still bound below.
            if(dt_savedItems.Rows.Count == 0)
            {
                div_saved_for_later.Attributes.Add("style", "display:none");
            }
            else
            {
                div_saved_for_later.Attributes.Add("style", "display: contents;width: 100%;");
                lbl_saved_items_title.Text = "Saved for later (" + dt_savedItems.Rows.Count.ToString() + ")";
            }
            // Binding fires rpt_savedforlater_ItemDataBound for each saved row; that handler
            // relies on SavedTotalItems set above.
            this.rpt_savedforlater.DataSource = dt_savedItems;
            this.rpt_savedforlater.DataBind();
            // The master page's own cart view is refreshed only when the page runs under
            // GeneralStoreMaster; with any other master the cast gives null and the step is
            // skipped.
            GeneralStoreMaster genStoreMaster = this.Master as GeneralStoreMaster;
            if (genStoreMaster != null)
            {
                genStoreMaster.LoadUsersCart();
            }
            // The cart update panel is refreshed so that partial postbacks redraw the new totals
            // and lists.
            this.up_User_cart.Update();
        }

        /// <summary>
        /// Repeater Cart ItemDataBound.
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">The <see cref="RepeaterItemEventArgs"/> instance containing the event data.</param>
        protected void rpt_Cart_ItemDataBound(object sender, RepeaterItemEventArgs e)
        {
            // Header, footer and separator items carry no data row, so only Item and
            // AlternatingItem rows are processed.
            if (e.Item.ItemType == ListItemType.Item || e.Item.ItemType == ListItemType.AlternatingItem)
            {
                // The data item is a row of dt_Cart, and its column set varies by item kind.
                DataRowView drv = e.Item.DataItem as DataRowView;

                // The direct casts on FindControl results assume the item template contains every
                // named control; a missing one gives null and fails on first use.
                HiddenField hdn_cartID = (HiddenField)e.Item.FindControl("hdn_cartID");
                HiddenField hdn_itemID = (HiddenField)e.Item.FindControl("hdn_itemID");
                HiddenField hdn_colorID = (HiddenField)e.Item.FindControl("hdn_colorID");
                HiddenField hdn_sizeID = (HiddenField)e.Item.FindControl("hdn_sizeID");
                HiddenField hdn_communityEducationID = (HiddenField)e.Item.FindControl("hdn_communityEducationID");
                HiddenField hdn_sessionID = (HiddenField)e.Item.FindControl("hdn_sessionID");
                HiddenField hdn_fundraiserID = (HiddenField)e.Item.FindControl("hdn_fundraiserID");
                HiddenField hdn_eventID = (HiddenField)e.Item.FindControl("hdn_eventID");

                HtmlGenericControl div_product_image_container = (HtmlGenericControl)e.Item.FindControl("div_product_image_container");
                HtmlGenericControl div_apparel_accessories = (HtmlGenericControl)e.Item.FindControl("div_apparel_accessories");
                HtmlGenericControl div_communityEducation = (HtmlGenericControl)e.Item.FindControl("div_communityEducation");
                HtmlGenericControl div_fundraisers = (HtmlGenericControl)e.Item.FindControl("div_fundraisers");
                HtmlGenericControl div_events = (HtmlGenericControl)e.Item.FindControl("div_events");
                HtmlGenericControl div_unitDeleteCommEd = (HtmlGenericControl)e.Item.FindControl("div_unitDeleteCommEd");
                HtmlGenericControl div_unitDelete = (HtmlGenericControl)e.Item.FindControl("div_unit_delete");
                HtmlGenericControl div_unitDeleteMobile = (HtmlGenericControl)e.Item.FindControl("div_unitDeleteMobile");
                HtmlGenericControl div_saveforlater = (HtmlGenericControl)e.Item.FindControl("div_save_for_later");
                HtmlGenericControl div_addons = (HtmlGenericControl)e.Item.FindControl("div_AddOns");
                HtmlGenericControl div_message = (HtmlGenericControl)e.Item.FindControl("div_Message");

                Label lbl_product_title = (Label)e.Item.FindControl("lbl_product_title");
                Label lbl_unit_price = (Label)e.Item.FindControl("lbl_unit_price");
                Label lbl_unit_size = (Label)e.Item.FindControl("lbl_unit_size");
                Label lbl_unit_color = (Label)e.Item.FindControl("lbl_unit_color");
                Label lbl_dateRange = (Label)e.Item.FindControl("lbl_dateRange");
                Label lbl_days = (Label)e.Item.FindControl("lbl_days");
                Label lbl_timeRange = (Label)e.Item.FindControl("lbl_timeRange");
                Label lbl_classFee = (Label)e.Item.FindControl("lbl_classFee");
                Label lbl_AddOnsData = (Label)e.Item.FindControl("lbl_AddOnsData");
                Label lbl_eventDate = (Label)e.Item.FindControl("lbl_eventDate");
                Label lbl_eventTime = (Label)e.Item.FindControl("lbl_eventTime");
                Label lbl_eventTicketType = (Label)e.Item.FindControl("lbl_eventTicketType");
                Label lbl_eventPrice = (Label)e.Item.FindControl("lbl_eventPrice");

                Material_NumericCounter unitQuantity = (Material_NumericCounter)e.Item.FindControl("unit_quantity");
                Material_Image_Button btn_unit_delete = (Material_Image_Button)e.Item.FindControl("btn_unit_delete");
                Material_Image_Button btn_SaveForLater = (Material_Image_Button)e.Item.FindControl("btn_SaveForLater");
                Material_Image_Button btn_SaveForLaterCommEd = (Material_Image_Button)e.Item.FindControl("btn_SaveForLaterCommEd");
                ImageButton img_unit_delete_mobile = (ImageButton)e.Item.FindControl("img_unit_delete_mobile");

                DataTable dt_description = new DataTable();
                dt_description.Columns.Add("ImageURL", typeof(string));
                // The cart row ID is kept in a hidden field so QuantityChanged can find the row
                // again on postback.
                hdn_cartID.Value = drv["CartItemID"].ToString();
                // These defaults reach the hidden fields for every row kind. sessionID starts at
                // "0" and the numeric IDs at 0, which QuantityChanged treats the same as empty.
                string communityEducationID = "";
                string sessionID = "0";
                string fundraiserID = "";
                string eventID = "";
                string productName = "";
                string scriptPath = "";
                int itemID = 0;
                int colorID = 0;
                int sizeID = 0;
                int seatsOccupied = 0;
                // The price is rounded to cents once and reused by every label in the row.
                double price = Math.Round(Convert.ToDouble(drv["Price"].ToString()), 2, MidpointRounding.AwayFromZero);
                // The row kind is chosen by the first non-empty ID column in this order: ItemID,
                // CommunityEducationID, FundraiserID, EventID. A row matching none still gets the
                // common fields set below.
                if (drv["ItemID"] != DBNull.Value && drv["ItemID"].ToString() != "")
                {
                    // Removing the inline display style reveals this kind's detail section.
                    div_apparel_accessories.Style.Remove("display");
                    MySqlConnection _connection = new MySqlConnection(TelmeLio.DataAccess.ConnectionString());
                    int photoID;
                    string colorText;
                    string sizeText;
                    // This call returns the colour text and size text for the labels through out
                    // parameters; photoID is not used in this handler.
                    IxlaRex.GeneralStore.Cart.LoadCartItemDetails(Convert.ToInt32(drv["ItemID"]), Convert.ToInt32(drv["ColorID"]), Convert.ToInt32(drv["SizeID"]), out photoID, out colorText, out sizeText, _connection);
                    productName = drv["ItemName"].ToString();
                    itemID = Convert.ToInt32(drv["ItemID"]);
                    colorID = Convert.ToInt32(drv["ColorID"]);
                    sizeID = Convert.ToInt32(drv["SizeID"]);
                    // The row's title and image are wired to open the item's detail page with the
                    // same item, colour and size selection.
                    scriptPath = "window.location.href='Item_details.aspx?ItemID=" + itemID.ToString() + "&ColorID=" + colorID.ToString() + "&SizeID=" + sizeID.ToString() + "';";
                    lbl_unit_size.Text = sizeText;
                    lbl_unit_color.Text = colorText;
                    unitQuantity.Value = Convert.ToInt32(drv["Quantity"]);
                    // The counter's upper limit is the stock available for this item, size and
                    // colour.
                    unitQuantity.Max_value = IxlaRex.GeneralStore.Detail.LoadItemQuantity(Convert.ToInt32(drv["ItemID"]), Convert.ToInt32(drv["SizeID"]), Convert.ToInt32(drv["ColorID"]));
                    // When the stored quantity exceeds stock, the row is clamped if some stock
                    // remains and moved to saved items if none does. Example: quantity 5 with
                    // stock 3 becomes 3 and gets a low-stock message; with stock 0 the row is
                    // moved and gets an out-of-stock message.
                    if (Convert.ToInt16(drv["Quantity"]) > unitQuantity.Max_value)
                    {
                        if (unitQuantity.Max_value > 0)
                        {
                            unitQuantity.Value = unitQuantity.Max_value;
                            // The clamped quantity is written back through UpdateUsersCart, which
                            // updates the database for a logged-in user and the session table
                            // otherwise.
                            this.UpdateUsersCart(Convert.ToInt32(hdn_cartID.Value), Convert.ToInt32(Detail.GeneralStoreCategories.Apparel), unitQuantity.Value);
                            this.dt_CartLowStock = IxlaRex.GeneralStore.Cart.AddImageToLowStock(this.dt_CartLowStock, drv["ImageURL"].ToString());
                        }
                        else
                        {
                            // The move and delete are followed by a full LoadUsersCart inside
                            // DeleteItemFromCart, which rebinds rpt_Cart from within this handler.
                            IxlaRex.GeneralStore.Cart.MoveItemToSavedItems(this.logged_in_UserID, hdn_cartID.Value);
                            this.DeleteItemFromCart(Convert.ToInt32(hdn_cartID.Value));
                            // The image is added to the ViewState out-of-stock table that
                            // LoadUsersCart shows after binding.
                            this.dt_CartOutOfStock = IxlaRex.GeneralStore.Cart.AddImageToOutOfStock(this.dt_CartOutOfStock, drv["ImageURL"].ToString());
                        }
                    }
                    // The community education delete control is hidden for apparel rows.
                    div_unitDeleteCommEd.Style.Add("display", "none");
                }
                else if (drv["CommunityEducationID"] != DBNull.Value && drv["CommunityEducationID"].ToString() != "")
                {
                    //Other info
                    Repeater rpt_Attendee = (Repeater)e.Item.FindControl("rpt_Attendee");
                    // Community education rows show dates, days, times and a class fee, and list
                    // attendees in a nested repeater.
                    div_communityEducation.Style.Remove("display");
                    productName = drv["CommunityEducationName"].ToString();
                    communityEducationID = drv["CommunityEducationID"].ToString();
                    sessionID = drv["SessionID"].ToString();
                    scriptPath = "window.location.href='Community_ed_details.aspx?ItemID=" + communityEducationID + "';";
                    lbl_dateRange.Text = drv["DateRange"].ToString();
                    // The last two characters of Days are dropped, so the value must be at least
                    // two characters long or Substring throws.
                    lbl_days.Text = (drv["Days"].ToString()).Substring(0, (drv["Days"].ToString()).Length - 2);
                    lbl_timeRange.Text = drv["TimeRange"].ToString();
                    lbl_classFee.Text = price.ToString("C", CultureInfo.GetCultureInfo("en-US"));
                    // The quantity is the number of attendees, so the counter is read-only;
                    // attendees are removed one by one through img_unit_delete_com_ed_Click.
                    unitQuantity.Enabled = false;
                    // The regular desktop and mobile delete buttons are hidden because deletion
                    // happens per attendee.
                    div_unitDelete.Style.Add("display", "none");
                    div_unitDeleteMobile.Style.Add("display", "none");
                    //get all attendees for this community ed / session
                    DataTable dt_attendee = IxlaRex.GeneralStore.Cart.LoadAttendeesForCommunityEdForCart(drv["UserID"].ToString(), drv["CartItemID"].ToString(), drv["CommunityEducationID"].ToString(), sessionID);
                    rpt_Attendee.DataSource = dt_attendee;
                    rpt_Attendee.DataBind();
                    int seatsRemaining = Detail.GetCommunityEducationSeatsRemaining(communityEducationID, sessionID);
                    seatsOccupied = dt_attendee.Rows.Count;
                    // The row is moved to saved items when no seats remain, when fewer seats
                    // remain than attendees, or when registration has ended. Example: 2 seats left
                    // and 3 attendees moves the row.
                    if (seatsRemaining <= 0 || seatsRemaining < seatsOccupied || Detail.IsCommunityEducationRegistrationOver(communityEducationID))
                    {
                        //move community ed from cart to saved
                        IxlaRex.GeneralStore.Cart.MoveItemToSavedItems(this.logged_in_UserID, hdn_cartID.Value);
                        this.DeleteItemFromCart(Convert.ToInt32(hdn_cartID.Value));
                        this.dt_CartOutOfStock = IxlaRex.GeneralStore.Cart.AddImageToOutOfStock(this.dt_CartOutOfStock, drv["ImageURL"].ToString());
                    }
                    // The counter shows the attendee count even when the row has just been moved.
                    unitQuantity.Value = seatsOccupied;
                }
                else if (drv["FundraiserID"] != DBNull.Value && drv["FundraiserID"].ToString() != "")
                {
                    // Fundraiser rows show the price and an optional product name in a small
                    // repeater, plus any add-ons and a custom message.
                    Repeater rpt_PriceAndAddOns = (Repeater)e.Item.FindControl("rpt_PriceAndAddOns");
                    div_fundraisers.Style.Remove("display");
                    fundraiserID = drv["FundraiserID"].ToString();
                    unitQuantity.Value = Convert.ToInt32(drv["Quantity"]);
                    // A row with a ProductID has a stock limit; a row without one is a plain
                    // fundraiser entry.
                    if (drv["ProductID"] != DBNull.Value && drv["ProductID"].ToString() != "")
                    {
                        string productID = drv["ProductID"].ToString();
                        string addons = drv["AddOns"].ToString();
                        // The add-ons section is revealed only when the AddOns text is non-empty.
                        if (addons != "")
                        {
                            div_addons.Style.Remove("display");
                            lbl_AddOnsData.Text = addons;
                        }
                        unitQuantity.Max_value = IxlaRex.GeneralStore.Detail.GetFundraiserProductQuanity(fundraiserID, productID);
                        // The clamp-or-move rule matches the apparel branch, but uses the
                        // fundraiser product quantity and the Fundraiser category for the update.
                        if (Convert.ToInt16(drv["Quantity"]) > unitQuantity.Max_value)
                        {
                            if (unitQuantity.Max_value > 0)
                            {
                                unitQuantity.Value = unitQuantity.Max_value;
                                this.UpdateUsersCart(Convert.ToInt32(hdn_cartID.Value), Convert.ToInt32(Detail.GeneralStoreCategories.Fundraiser), unitQuantity.Value);
                                this.dt_CartLowStock = IxlaRex.GeneralStore.Cart.AddImageToLowStock(this.dt_CartLowStock, drv["ImageURL"].ToString());
                            }
                            else
                            {
                                IxlaRex.GeneralStore.Cart.MoveItemToSavedItems(this.logged_in_UserID, hdn_cartID.Value);
                                this.DeleteItemFromCart(Convert.ToInt32(hdn_cartID.Value));
                                this.dt_CartOutOfStock = IxlaRex.GeneralStore.Cart.AddImageToOutOfStock(this.dt_CartOutOfStock, drv["ImageURL"].ToString());
                            }
                        }
                    }
                    else
                    {
                        // With no product, the quantity cannot be changed here, and the maximum is
                        // set to 999.
                        unitQuantity.Enabled = false;
                        unitQuantity.Max_value = 999;
                    }
                    div_unitDeleteCommEd.Style.Add("display", "none");
                    // The message section is revealed only when CustomMessage has text.
                    if (drv["CustomMessage"] != DBNull.Value && drv["CustomMessage"].ToString() != "")
                    {
                        div_message.Style.Remove("display");
                    }
                    productName = drv["FundraiserName"].ToString();
                    scriptPath = "window.location.href='Fundraiser_details.aspx?ItemID=" + fundraiserID + "';";
                    // A one-column table feeds rpt_PriceAndAddOns: the formatted price first, then
                    // the product name when one exists.
                    DataTable dt = new DataTable();
                    dt.Columns.Add("Data", typeof(string));
                    DataRow dr = dt.NewRow();
                    dr["Data"] = price.ToString("C", CultureInfo.GetCultureInfo("en-US"));
                    dt.Rows.Add(dr);
                    if (drv["ProductName"] != DBNull.Value && drv["ProductName"].ToString() != "")
                    {
                        //Other info
                        dr = dt.NewRow();
                        dr["Data"] = drv["ProductName"].ToString();
                        dt.Rows.Add(dr);
                    }
                    rpt_PriceAndAddOns.DataSource = dt;
                    rpt_PriceAndAddOns.DataBind();
                    // An ended fundraiser is moved to saved items whatever its stock.
                    if (IxlaRex.GeneralStore.Detail.IsFundraiserOver(fundraiserID))
                    {
                        //move fundraiser from cart to saved
                        IxlaRex.GeneralStore.Cart.MoveItemToSavedItems(this.logged_in_UserID, hdn_cartID.Value);
                        this.DeleteItemFromCart(Convert.ToInt32(hdn_cartID.Value));
                        this.dt_CartOutOfStock = IxlaRex.GeneralStore.Cart.AddImageToOutOfStock(this.dt_CartOutOfStock, drv["ImageURL"].ToString());
                    }
                }
                else if (drv["EventID"] != DBNull.Value && drv["EventID"].ToString() != "")
                {
                    // Event rows show date, time, ticket type and price.
                    div_events.Style.Remove("display");
                    eventID = drv["EventID"].ToString();
                    //Other info
                    lbl_eventDate.Text = drv["DateRange"].ToString();
                    lbl_eventTime.Text = drv["TimeRange"].ToString();
                    lbl_eventTicketType.Text = drv["TicketType"].ToString();
                    lbl_eventPrice.Text = price.ToString("C", CultureInfo.GetCultureInfo("en-US"));
                    productName = drv["EventName"].ToString();
                    scriptPath = "window.location.href='Events_details.aspx?ItemID=" + eventID + "';";
                    unitQuantity.Value = Convert.ToInt32(drv["Quantity"]);
                    // The ticket limit is the number of tickets still remaining for this user on
                    // this event.
                    unitQuantity.Max_value = IxlaRex.GeneralStore.Detail.EventTicketsRemaining(eventID, this.logged_in_UserID);
                    // Unlike the apparel and fundraiser rows there is no clamping: a quantity
                    // above the remaining tickets, or an ended event, moves the whole row.
                    // Example: quantity 4 with 3 tickets left moves it.
                    if (Convert.ToInt16(drv["Quantity"]) > unitQuantity.Max_value || IxlaRex.GeneralStore.Detail.IsEventOver(eventID))
                    {
                        //move event from cart to saved
                        IxlaRex.GeneralStore.Cart.MoveItemToSavedItems(this.logged_in_UserID, hdn_cartID.Value);
                        this.DeleteItemFromCart(Convert.ToInt32(hdn_cartID.Value));
                        this.dt_CartOutOfStock = IxlaRex.GeneralStore.Cart.AddImageToOutOfStock(this.dt_CartOutOfStock, drv["ImageURL"].ToString());
                    }
                    div_unitDeleteCommEd.Style.Add("display", "none");
                }
                // The IDs are written for every row kind so QuantityChanged can work out each
                // row's category from the hidden fields alone.
                hdn_itemID.Value = itemID.ToString();
                hdn_colorID.Value = colorID.ToString();
                hdn_sizeID.Value = sizeID.ToString();
                hdn_communityEducationID.Value = communityEducationID;
                hdn_sessionID.Value = sessionID;
                hdn_fundraiserID.Value = fundraiserID;
                hdn_eventID.Value = eventID;
                //Common item Info
                lbl_product_title.Text = productName;

                // The row image comes straight from the row's ImageURL column as a CSS background.
                div_product_image_container.Style.Add("background-image", "url(" + drv["ImageURL"].ToString() + ")");
                // The title and the image share the same navigation script, which is empty for a
                // row that matched no kind.
                lbl_product_title.Attributes["onclick"] = div_product_image_container.Attributes["onclick"] = scriptPath;
                lbl_unit_price.Text = price.ToString("C", CultureInfo.GetCultureInfo("en-US"));
                // The cart row ID is stored as an attribute on each action button, because the
                // click handlers read it from the sender.
                img_unit_delete_mobile.Attributes["CartItemID"] = hdn_cartID.Value;
                btn_unit_delete.Attributes["CartItemID"] = hdn_cartID.Value;
                btn_SaveForLater.Attributes["CartItemID"] = drv["CartItemID"].ToString();
                btn_SaveForLaterCommEd.Attributes["CartItemID"] = drv["CartItemID"].ToString();
                //if class user is not logged in don't show save for later.
                if (!String.IsNullOrEmpty(this.logged_in_UserID))
                {
                    div_saveforlater.Attributes.Add("style", "display:flex");
                }
                else
                {
                    div_saveforlater.Attributes.Add("style", "display:none");
                }
                /* Line Num */
                int totalItems = this.ViewState["TotalItems"] != null ? (int)this.ViewState["TotalItems"] : 0;
                if (e.Item.ItemIndex + 1 == totalItems)
                {
                    ((HtmlGenericControl)e.Item.FindControl("div_line")).Visible = false;
                }
            }
        }

        /// <summary>
        /// Button Save For Later Click To Click.
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">The <see cref="EventArgs"/> instance containing the event data.</param>
        protected void btn_SaveForLater_Click(object sender, EventArgs e)
        {
            // Only logged-in users can save for later; a guest instead gets the login dialog.
            if (IsLoggedIn())
            {
                Material_Image_Button btn = (Material_Image_Button)sender;
                // The ID comes from the attribute set in rpt_Cart_ItemDataBound.
                string selectedCartItemID = btn.Attributes["CartItemID"].ToString();
                if (!String.IsNullOrEmpty(this.logged_in_UserID))
                {
                    IxlaRex.GeneralStore.Cart.MoveItemToSavedItems(this.logged_in_UserID, selectedCartItemID);
                    // The cart is reloaded so the row moves from the cart list to the saved list
                    // on screen.
                    LoadUsersCart();
                }
            }
            else
            {
                // The startup script runs once after the client-side page load: the handler
                // removes itself, so later partial loads do not reopen the dialog.
                string script = "function f(){OpenLoginSignup(false); Sys.Application.remove_load(f);}Sys.Application.add_load(f);";
                ScriptManager.RegisterStartupScript(this.Page, this.Page.GetType(), "key", script, true);
            }
        }

        /// <summary>
        /// Button UnitDelete  Item on click.
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">The <see cref="EventArgs"/> instance containing the event data.</param>
        protected void btn_unit_delete_Click(object sender, EventArgs e)
        {
            // The desktop and mobile delete buttons both pass the row's CartItemID attribute to
            // DeleteItemFromCart, which also reloads the page.
            Material_Image_Button btn = (Material_Image_Button)sender;
            this.DeleteItemFromCart(Convert.ToInt32(btn.Attributes["CartItemID"]));
        }

        /// <summary>
        /// Button UnitDelete Mobile Item on click.
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">The <see cref="EventArgs"/> instance containing the event data.</param>
        protected void btn_unit_delete_mobile__Click(object sender, EventArgs e)
        {
            ImageButton btn = (ImageButton)sender;
            this.DeleteItemFromCart(Convert.ToInt32(btn.Attributes["CartItemID"]));
        }

        /// <summary>
        /// htmlimage Delete Item on click.
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">The <see cref="ImageClickEventArgs"/> instance containing the event data.</param>
        protected void img_unit_delete_com_ed_Click(object sender, System.Web.UI.ImageClickEventArgs e)
        {
            // All five attributes are set per attendee in rpt_Attendee_ItemDataBound. A missing
            // attribute makes ToString throw on null.
            ImageButton btn = (ImageButton)sender;
            string cartItemID = btn.Attributes["CartItemID"].ToString();
            string communityEducationID = btn.Attributes["CommunityEducationID"].ToString();
            string sessionID = btn.Attributes["SessionID"].ToString();
            string famrefnum = btn.Attributes["FamRefNum"].ToString();
            string storeFamilyMemberID = btn.Attributes["StoreFamilyMemberID"].ToString();

            // Only the chosen attendee is removed from the community education row, and the cart
            // is then reloaded so the count and totals update.
            IxlaRex.GeneralStore.Cart.RemoveCommunityEdFromCart(cartItemID, communityEducationID, sessionID, famrefnum, storeFamilyMemberID);
            this.LoadUsersCart();
        }

        /// <summary>
        /// Deletes the item from cart.
        /// </summary>
        /// <param name="cartItemID">The cart item identifier.</param>
        protected void DeleteItemFromCart(int cartItemID)
        {
            // The table from dt_Cart is the session table, or a fresh empty one when the session
            // holds none.
            DataTable dt = this.dt_Cart;
            //if class user is logged out remove item from session
            if (!String.IsNullOrEmpty(this.logged_in_UserID))
            {
                //if class user is logged remove item from database
                IxlaRex.GeneralStore.Cart.RemoveFromCart(cartItemID);
            }
            else
            {
                // Select takes a filter expression. The ID is an int, so the quoted literal holds
                // only digits, and every matching row is marked deleted.
                foreach (DataRow dr in dt.Select("CartItemID = '" + cartItemID.ToString() + "'"))
                {
                    dr.Delete();
                }
                // AcceptChanges removes the rows marked deleted; without it they would stay in the
                // table in the Deleted state.
                dt.AcceptChanges();
                // Writing back through the setter stores the table in the session, which matters
                // when the getter returned a new empty table.
                this.dt_Cart = dt;
            }
            //Reload cart to refresh page.
            this.LoadUsersCart();
        }

        /// <summary>
        /// Qutities the changed.
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">The <see cref="EventArgs"/> instance containing the event data.</param>
        protected void QuantityChanged(object sender, EventArgs e)
        {
            // The new quantities are collected from all rows first and applied afterwards, so
            // every row is read before any update runs.
            List<(int cartItemID, int categoryID, int quantity)> updateCart = new List<(int cartItemID, int categoryID, int quantity)>();
            foreach (RepeaterItem Item in this.rpt_Cart.Items)
            {
                // Only data rows have the hidden fields and counter.
                if (Item.ItemType == ListItemType.Item || Item.ItemType == ListItemType.AlternatingItem)
                {
                    HiddenField hdn_cartID = (HiddenField)Item.FindControl("hdn_cartID");
                    HiddenField hdn_itemID = (HiddenField)Item.FindControl("hdn_itemID");
                    HiddenField hdn_communityEducationID = (HiddenField)Item.FindControl("hdn_communityEducationID");
                    HiddenField hdn_fundraiserID = (HiddenField)Item.FindControl("hdn_fundraiserID");
                    HiddenField hdn_eventID = (HiddenField)Item.FindControl("hdn_eventID");
                    Material_NumericCounter unitQuantity = (Material_NumericCounter)Item.FindControl("unit_quantity");
                    int categoryID = 0;
                    // A field counts as set when it is neither empty nor "0". The checks run in
                    // sequence, so a later match overrides an earlier one, and a row matching none
                    // keeps category 0.
                    if (hdn_itemID.Value != "" && hdn_itemID.Value != "0")
                    {
                        categoryID = Convert.ToInt32(Detail.GeneralStoreCategories.Apparel);
                    }
                    if (hdn_communityEducationID.Value != "" && hdn_communityEducationID.Value != "0")
                    {
                        categoryID = Convert.ToInt32(Detail.GeneralStoreCategories.CommunityEducation);
                    }
                    if (hdn_fundraiserID.Value != "" && hdn_fundraiserID.Value != "0")
                    {
                        categoryID = Convert.ToInt32(Detail.GeneralStoreCategories.Fundraiser);
                    }
                    if (hdn_eventID.Value != "" && hdn_eventID.Value != "0")
                    {
                        categoryID = Convert.ToInt32(Detail.GeneralStoreCategories.Events);
                    }
                    // The quantity is the counter's current value as posted back.
                    updateCart.Add((cartItemID: Convert.ToInt32(hdn_cartID.Value), categoryID: categoryID, quantity: unitQuantity.Value));
                }
            }
            foreach ((int cartItemID, int categoryID, int quantity) cartItem in updateCart)
            {
                // Each row goes through UpdateUsersCart, which writes to the database for a
                // logged-in user or edits the session table for a guest.
                this.UpdateUsersCart(cartItem.cartItemID, cartItem.categoryID, cartItem.quantity);
            }
            // One reload after all updates recomputes the totals and rebinds, and that rebinding
            // can clamp or move rows again.
            this.LoadUsersCart();
        }

        /// <summary>
        /// Updates the user cart.
        /// </summary>
        /// <param name="cartItemID">The cart item identifier.</param>
        /// <param name="categoryID">The category identifier.</param>
        /// <param name="quantity">The quantity.</param>
        protected void UpdateUsersCart(int cartItemID, int categoryID, int quantity)
        {
            // For a logged-in user this local table is not used; the database update is enough,
            // because LoadUsersCart reloads from the database afterwards.
            DataTable dt = this.dt_Cart;
            //if class user is not logged in, remove item from session.
            if (!String.IsNullOrEmpty(this.logged_in_UserID))
            {
                IxlaRex.GeneralStore.Cart.UpdateQuanity(cartItemID, categoryID, quantity);
            }
            else
            {
                // For a guest the row is found by its ID. When no row matches, nothing changes
                // apart from storing the table back.
                DataRow[] foundDataRow = dt.Select("CartItemID = '" + cartItemID.ToString() + "'");
                if (foundDataRow.Length != 0)
                {
                    // A positive quantity is stored as a string; zero or less deletes the row, and
                    // AcceptChanges removes it at once.
                    if (quantity > 0)
                    {
                        foundDataRow[0]["Quantity"] = quantity.ToString();
                    }
                    else
                    {
                        foundDataRow[0].Delete();
                        dt.AcceptChanges();
                    }
                }
                // The table is stored back in the session even when it was unchanged.
                this.dt_Cart = dt;
            }
        }

        /// <summary>
        /// Button SavedItemsUnitDelete on click.
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">The <see cref="EventArgs"/> instance containing the event data.</param>
        protected void btn_savedItem_unit_delete_Click(object sender, EventArgs e)
        {
            // Saved rows carry their ID in the same CartItemID attribute, set in
            // rpt_savedforlater_ItemDataBound.
            Material_Image_Button btn = (Material_Image_Button)sender;
            this.DeleteItemSavedItems(Convert.ToInt32(btn.Attributes["CartItemID"].ToString()));
        }

        /// <summary>
        /// Deletes the item saved items.
        /// </summary>
        /// <param name="savedItemID">The saved item identifier.</param>
        protected void DeleteItemSavedItems(int savedItemID)
        {
            // Saved rows are removed through the same RemoveFromCart call as cart rows, using the
            // saved row's CartItemID. Guests have no saved rows, so for them only the reload runs.
            if (!String.IsNullOrEmpty(this.logged_in_UserID))
            {
                IxlaRex.GeneralStore.Cart.RemoveFromCart(savedItemID);
            }
            this.LoadUsersCart();
        }

        /// <summary>
        /// Handles the Click event of the img_close_cart_message control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="ImageClickEventArgs"/> instance containing the event data.</param>
        protected void img_close_cart_message_Click(object sender, ImageClickEventArgs e)
        {
            // Both message tables are replaced with new empty ones, so the next LoadUsersCart does
            // not show the old messages again.
            this.div_cart_messages.Attributes.Add("style", "display:none");
            this.dt_CartOutOfStock = IxlaRex.GeneralStore.Cart.BuildUserCartMessagesDataTable();
            this.dt_CartLowStock = IxlaRex.GeneralStore.Cart.BuildUserCartMessagesDataTable();
            // The panel is refreshed so that hiding the messages takes effect on a partial
            // postback.
            this.up_User_cart.Update();

        }

        /// <summary>
        /// Repeaters saved for later items the data bound.
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">The <see cref="RepeaterItemEventArgs"/> instance containing the event data.</param>
        protected void rpt_savedforlater_ItemDataBound(object sender, RepeaterItemEventArgs e)
        {
            // Same rule as the cart repeater: only data rows are processed.
            if (e.Item.ItemType == ListItemType.Item || e.Item.ItemType == ListItemType.AlternatingItem)
            {
                DataRowView drv = e.Item.DataItem as DataRowView;

                HiddenField hdn_SavedItemID = (HiddenField)e.Item.FindControl("hdn_SavedItemID");

                HtmlGenericControl div_product_image_container = (HtmlGenericControl)e.Item.FindControl("div_product_image_container");
                HtmlGenericControl div_apparel_accessories = (HtmlGenericControl)e.Item.FindControl("div_apparel_accessories");
                HtmlGenericControl div_communityEducation = (HtmlGenericControl)e.Item.FindControl("div_communityEducation");
                HtmlGenericControl div_fundraisers = (HtmlGenericControl)e.Item.FindControl("div_fundraisers");
                HtmlGenericControl div_events = (HtmlGenericControl)e.Item.FindControl("div_events");
                HtmlGenericControl div_addons = (HtmlGenericControl)e.Item.FindControl("div_AddOns");
                HtmlGenericControl div_message = (HtmlGenericControl)e.Item.FindControl("div_Message");

                Label lbl_product_title = (Label)e.Item.FindControl("lbl_product_title");
                Label lbl_unit_price = (Label)e.Item.FindControl("lbl_unit_price");
                Label lbl_unit_size = (Label)e.Item.FindControl("lbl_unit_size");
                Label lbl_unit_color = (Label)e.Item.FindControl("lbl_unit_color");
                Label lbl_dateRange = (Label)e.Item.FindControl("lbl_dateRange");
                Label lbl_days = (Label)e.Item.FindControl("lbl_days");
                Label lbl_timeRange = (Label)e.Item.FindControl("lbl_timeRange");
                Label lbl_classFee = (Label)e.Item.FindControl("lbl_classFee");
                Label lbl_AddOnsData = (Label)e.Item.FindControl("lbl_AddOnsData");
                Label lbl_eventDate = (Label)e.Item.FindControl("lbl_eventDate");
                Label lbl_eventTime = (Label)e.Item.FindControl("lbl_eventTime");
                Label lbl_eventTicketType = (Label)e.Item.FindControl("lbl_eventTicketType");
                Label lbl_eventPrice = (Label)e.Item.FindControl("lbl_eventPrice");
                Label lbl_out_of_stock = (Label)e.Item.FindControl("lbl_out_of_stock");

                LinkButton btn_SelectAnotherSession = (LinkButton)e.Item.FindControl("btn_SelectAnotherSession");

                Material_Image_Button btn_savedItme_unit_delete = (Material_Image_Button)e.Item.FindControl("btn_savedItem_unit_delete");
                Material_Image_Button btn_MoveToCart = (Material_Image_Button)e.Item.FindControl("btn_MoveToCart");

                HtmlGenericControl div_saved_out_of_stock = (HtmlGenericControl)e.Item.FindControl("div_saved_out_of_stock");
                HtmlGenericControl div_DeleteFromSaved = (HtmlGenericControl)e.Item.FindControl("div_DeleteFromSaved");
                HtmlGenericControl div_MoveToCart = (HtmlGenericControl)e.Item.FindControl("div_MoveToCart");

                // The saved row's ID feeds the delete and move-to-cart buttons below.
                hdn_SavedItemID.Value = drv["CartItemID"].ToString();
                // These IDs are assigned only inside the branch for their own kind.
                string communityEducationID, fundraiserID, eventID;
                string productName = "";
                // Unlike the cart rows, the image URL here is built from image service paths; the
                // thumbnail size and a cache-busting value are appended later.
                string imageURL = "";
                string scriptPath = "";
                int quantity = 0;
                // The price is rounded the same way as in the cart repeater.
                double price = Math.Round(Convert.ToDouble(drv["Price"].ToString()), 2, MidpointRounding.AwayFromZero);
                if (drv["ItemID"] != DBNull.Value && drv["ItemID"].ToString() != "")
                {
                    div_apparel_accessories.Style.Remove("display");
                    MySqlConnection _connection = new MySqlConnection(TelmeLio.DataAccess.ConnectionString());
                    int photoID;
                    string colorText;
                    string sizeText;
                    IxlaRex.GeneralStore.Cart.LoadCartItemDetails(Convert.ToInt32(drv["ItemID"]), Convert.ToInt32(drv["ColorID"]), Convert.ToInt32(drv["SizeID"]), out photoID, out colorText, out sizeText, _connection);
                    productName = drv["ItemName"].ToString();
                    int itemID = Convert.ToInt32(drv["ItemID"]);
                    int colorID = Convert.ToInt32(drv["ColorID"]);
                    int sizeID = Convert.ToInt32(drv["SizeID"]);
                    imageURL = "GetSpecificLogo.asmx/GetProductImage?photoID=" + photoID.ToString();
                    scriptPath = "window.location.href='Item_details.aspx?ItemID=" + itemID.ToString() + "&ColorID=" + colorID.ToString() + "&SizeID=" + sizeID.ToString() + "';";
                    lbl_unit_size.Text = sizeText;
                    lbl_unit_color.Text = colorText;
                    // Here quantity means the available stock. It decides at the end whether the
                    // row shows "Out of stock" or a move-to-cart button.
                    quantity = Detail.LoadItemQuantity(Convert.ToInt32(drv["ItemID"]), Convert.ToInt32(drv["SizeID"]), Convert.ToInt32(drv["ColorID"]));
                    // This text is visible only when quantity ends up zero or less.
                    lbl_out_of_stock.Text = "Out of stock";
                }
                else if (drv["CommunityEducationID"] != DBNull.Value && drv["CommunityEducationID"].ToString() != "")
                {
                    //Other info
                    Repeater rpt_Attendee = (Repeater)e.Item.FindControl("rpt_Attendee");
                    div_communityEducation.Style.Remove("display");
                    productName = drv["CommunityEducationName"].ToString();
                    communityEducationID = drv["CommunityEducationID"].ToString();
                    string sessionID = drv["SessionID"].ToString();
                    imageURL = "GetSpecificLogo.asmx/GetGeneralStoreCommunityEducationImage?id=" + communityEducationID;
                    scriptPath = "window.location.href='Community_ed_details.aspx?ItemID=" + communityEducationID + "';";
                    lbl_dateRange.Text = drv["DateRange"].ToString();
                    lbl_days.Text = (drv["Days"].ToString()).Substring(0, (drv["Days"].ToString()).Length - 2);
                    lbl_timeRange.Text = drv["TimeRange"].ToString();
                    lbl_classFee.Text = price.ToString("C", CultureInfo.GetCultureInfo("en-US"));
                    // The script sends the browser to the class page, and "return false" stops the
                    // link from posting back.
                    btn_SelectAnotherSession.OnClientClick = "window.location=\"Community_ed_details.aspx?ItemID=" + communityEducationID + "\"; return false;";


                    // This flag decides only whether the out-of-stock label is hidden.
                    bool showAddToCart = true;
                    //get all attendees for this community ed / session
                    DataTable dt_attendee = IxlaRex.GeneralStore.Cart.LoadAttendeesForCommunityEdForCart(drv["UserID"].ToString(), drv["CartItemID"].ToString(), communityEducationID, sessionID);
                    rpt_Attendee.DataSource = dt_attendee;
                    rpt_Attendee.DataBind();
                    int seatsRemaining = Detail.GetCommunityEducationSeatsRemaining(communityEducationID, sessionID);
                    quantity = dt_attendee.Rows.Count;
                    // The checks run in order, so an ended registration takes precedence. Example:
                    // with registration open, 1 seat left and 2 attendees, the label reads "Not
                    // enough seats available" and the other-session link is shown.
                    if (Detail.IsCommunityEducationRegistrationOver(communityEducationID))
                    {
                        lbl_out_of_stock.Text = "Enrollment has ended";
                        showAddToCart = false;
                    }
                    else if (seatsRemaining <= 0)
                    {
                        lbl_out_of_stock.Text = "No seats available";
                        showAddToCart = false;
                        btn_SelectAnotherSession.Style.Remove("display");
                    }
                    else if (seatsRemaining < quantity)
                    {
                        lbl_out_of_stock.Text = "Not enough seats available";
                        showAddToCart = false;
                        btn_SelectAnotherSession.Style.Remove("display");
                    }
                    if (showAddToCart)
                    {
                        lbl_out_of_stock.Style.Add("display", "none");
                    }

                    // The ordinary delete-from-saved control is hidden for community education
                    // rows.
                    div_DeleteFromSaved.Style.Add("display", "none");
                }
                else if (drv["FundraiserID"] != DBNull.Value && drv["FundraiserID"].ToString() != "")
                {
                    Repeater rpt_PriceAndAddOns = (Repeater)e.Item.FindControl("rpt_PriceAndAddOns");
                    div_fundraisers.Style.Remove("display");
                    fundraiserID = drv["FundraiserID"].ToString();
                    if (drv["ProductID"] != DBNull.Value && drv["ProductID"].ToString() != "")
                    {
                        string productID = drv["ProductID"].ToString();
                        string addons = drv["AddOns"].ToString();

                        if (addons != "")
                        {
                            div_addons.Style.Remove("display");
                            lbl_AddOnsData.Text = addons;
                        }
                        imageURL = "GetSpecificLogo.asmx/GetGeneralStoreFundraiserProductImage?id=" + productID;
                        // Product stock decides whether the row can go back to the cart.
                        quantity = IxlaRex.GeneralStore.Detail.GetFundraiserProductQuanity(fundraiserID, productID);
                        lbl_out_of_stock.Text = "Out of stock";
                    }
                    else
                    {
                        imageURL = "GetSpecificLogo.asmx/GetGeneralStoreFundraiserImage?id=" + fundraiserID;
                        // A fundraiser with no product is treated as always available, at 999.
                        quantity = 999;
                    }
                    if (drv["CustomMessage"] != DBNull.Value && drv["CustomMessage"].ToString() != "")
                    {
                        div_message.Style.Remove("display");
                    }
                    productName = drv["FundraiserName"].ToString();
                    scriptPath = "window.location.href='Fundraiser_details.aspx?ItemID=" + fundraiserID + "';";
                    DataTable dt = new DataTable();
                    dt.Columns.Add("Data", typeof(string));
                    DataRow dr = dt.NewRow();
                    dr["Data"] = price.ToString("C", CultureInfo.GetCultureInfo("en-US"));
                    dt.Rows.Add(dr);
                    if (drv["ProductName"] != DBNull.Value && drv["ProductName"].ToString() != "")
                    {
                        //Other info
                        dr = dt.NewRow();
                        dr["Data"] = drv["ProductName"].ToString();
                        dt.Rows.Add(dr);
                    }
                    rpt_PriceAndAddOns.DataSource = dt;
                    rpt_PriceAndAddOns.DataBind();

                    // An ended fundraiser forces quantity to 0, so the row shows as unavailable
                    // whatever its stock.
                    if (IxlaRex.GeneralStore.Detail.IsFundraiserOver(fundraiserID))
                    {
                        lbl_out_of_stock.Text = "Fundraiser has ended";
                        quantity = 0;
                    }
                }
                else if (drv["EventID"] != DBNull.Value && drv["EventID"].ToString() != "")
                {
                    div_events.Style.Remove("display");
                    eventID = drv["EventID"].ToString();

                    //Other info
                    lbl_eventDate.Text = drv["DateRange"].ToString();
                    lbl_eventTime.Text = drv["TimeRange"].ToString();
                    lbl_eventTicketType.Text = drv["TicketType"].ToString();
                    lbl_eventPrice.Text = price.ToString("C", CultureInfo.GetCultureInfo("en-US"));
                    imageURL = "GetSpecificLogo.asmx/GetGeneralStoreEventImage?id=" + eventID;
                    productName = drv["EventName"].ToString();
                    scriptPath = "window.location.href='Events_details.aspx?ItemID=" + eventID + "';";
                    // This is the default label for events; it is replaced below if sales have
                    // ended.
                    lbl_out_of_stock.Text = "Sold out";
                    // The remaining ticket count for this user decides availability.
                    quantity = IxlaRex.GeneralStore.Detail.EventTicketsRemaining(eventID, this.logged_in_UserID);
                    if (IxlaRex.GeneralStore.Detail.IsEventOver(eventID))
                    {
                        lbl_out_of_stock.Text = "Ticket sales have ended";
                        quantity = 0;
                    }
                }
                //Common item Info
                lbl_product_title.Text = productName;
                // The image URL gets the thumbnail width and height plus the current ticks as a
                // "t" value, so every render requests a fresh image instead of a cached one.
                div_product_image_container.Style.Add("background-image", "url(" + imageURL + "&width=" + IxlaRex.ProductImageSizes.Thumb.Width.ToString() + "&height=" + IxlaRex.ProductImageSizes.Thumb.Height.ToString() + "&t=" + DateTime.Now.Ticks.ToString() + ")");
                lbl_product_title.Attributes["onclick"] = div_product_image_container.Attributes["onclick"] = scriptPath;
                lbl_unit_price.Text = price.ToString("C", CultureInfo.GetCultureInfo("en-US"));
                // Both buttons carry the saved row's ID for their click handlers.
                btn_savedItme_unit_delete.Attributes["CartItemID"] = hdn_SavedItemID.Value;
                btn_MoveToCart.Attributes["CartItemID"] = drv["CartItemID"].ToString();
                //if quantity is greater than 0 don't show out of stock and show move to cart
                if (quantity > 0)
                {
                    div_saved_out_of_stock.Attributes.Add("style", "display:none");
                    div_MoveToCart.Attributes.Add("style", "display: flex;");
                }
                else
                {
                    // A row with quantity zero or less shows the unavailable panel and hides the
                    // move-to-cart button.
                    div_saved_out_of_stock.Style.Add("display", "flex");
                    div_MoveToCart.Attributes.Add("style", "display: none;");
                }

                /* Line Num */
                int totalItems = this.ViewState["SavedTotalItems"] != null ? (int)this.ViewState["SavedTotalItems"] : 0;
                if (e.Item.ItemIndex + 1 == totalItems)
                {
                    ((HtmlGenericControl)e.Item.FindControl("div_line")).Visible = false;
                }
            }
        }

        /// <summary>
        /// Handles the ItemDataBound event of the rpt_Attendee control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="RepeaterItemEventArgs"/> instance containing the event data.</param>
        protected void rpt_Attendee_ItemDataBound(object sender, RepeaterItemEventArgs e)
        {
            // Every repeater item is treated as a data row here, so the attendee template is
            // expected to have no header or footer items.
            DataRowView drv = e.Item.DataItem as DataRowView;

            // The attendee's delete button receives every value that img_unit_delete_com_ed_Click
            // needs to remove that one attendee.
            ImageButton img_unit_delete_mobile = (ImageButton)e.Item.FindControl("img_unit_delete_com_ed");
            img_unit_delete_mobile.Attributes["CartItemID"] = drv["CartItemID"].ToString();
            img_unit_delete_mobile.Attributes["CommunityEducationID"] = drv["CommunityEducationID"].ToString();
            img_unit_delete_mobile.Attributes["SessionID"] = drv["SessionID"].ToString();
            img_unit_delete_mobile.Attributes["FamRefNum"] = drv["FamRefNum"].ToString();
            img_unit_delete_mobile.Attributes["StoreFamilyMemberID"] = drv["StoreFamilyMemberID"].ToString();
        }

        /// <summary>
        /// Buttons the move to cart click.
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">The <see cref="EventArgs"/> instance containing the event data.</param>
        protected void btn_MoveToCart_Click(object sender, EventArgs e)
        {
            // Only logged-in users can move a saved row back; a guest gets the login dialog, the
            // same as in btn_SaveForLater_Click.
            if (IsLoggedIn())
            {
                Material_Image_Button btn = (Material_Image_Button)sender;
                string selectedCartItemID = btn.Attributes["CartItemID"].ToString();
                if (!String.IsNullOrEmpty(this.logged_in_UserID))
                {
                    // Moving back does not check stock here; the reload that follows runs
                    // rpt_Cart_ItemDataBound, which can clamp the row or move it out again.
                    IxlaRex.GeneralStore.Cart.MoveItemToCart(this.logged_in_UserID, selectedCartItemID);
                }
                LoadUsersCart();
            }
            else
            {
                string script = "function f(){OpenLoginSignup(false); Sys.Application.remove_load(f);}Sys.Application.add_load(f);";
                ScriptManager.RegisterStartupScript(this.Page, this.Page.GetType(), "key", script, true);
            }
        }

        /// <summary>
        /// Cleans the message.
        /// </summary>
        /// <param name="value">The value.</param>
        /// <returns></returns>
        protected string CleanMessage(object value)
        {
            // A null value gives an empty string. Otherwise each backslash followed by a double
            // quote becomes a plain double quote, so a\"b becomes a"b.
            if (value == null)
            {
                return string.Empty;
            }
            return value.ToString().Replace("\\\"", "\"");
        }

        /// <summary>
        /// Gets or sets the datatable for the shopping cart
        /// </summary>
        /// <value>
        /// Data table of shopping cart
        /// </value>
        public DataTable dt_Cart
        {
            // The cart table lives in Session["GeneralStoreCart"] and outlasts this page's
            // requests.
            get
            {
                DataTable _dt_Cart = (DataTable)Session["GeneralStoreCart"];
                if (_dt_Cart != null)
                {
                    return _dt_Cart;
                }
                else
                {
                    // When the session holds no cart, a new empty table is returned without being
                    // stored, so changes made to it are lost unless the setter is called, as
                    // DeleteItemFromCart and UpdateUsersCart do.
                    _dt_Cart = IxlaRex.GeneralStore.Cart.BuildUserCartDataTable();
                    return _dt_Cart;
                }
            }
            set
            {
                Session["GeneralStoreCart"] = value;
            }
        }

        /// <summary>
        /// Gets or sets the datatable for the cart that is out of stock
        /// </summary>
        /// <value>
        /// Data table of cart items that are out of stock
        /// </value>
        public DataTable dt_CartOutOfStock
        {
            // The out-of-stock image list is kept in this page's ViewState, so it lasts across
            // postbacks of the page but not across navigations to it.
            get
            {
                DataTable _dt_Cart = (DataTable)this.ViewState["GeneralStoreCartOutOfStock"];
                if (_dt_Cart != null)
                {
                    return _dt_Cart;
                }
                else
                {
                    // When nothing is stored, a new empty message table is returned. Callers store
                    // the result of AddImageToOutOfStock through the setter.
                    _dt_Cart = IxlaRex.GeneralStore.Cart.BuildUserCartMessagesDataTable();
                    return _dt_Cart;
                }
            }
            set
            {
                this.ViewState["GeneralStoreCartOutOfStock"] = value;
            }
        }

        /// <summary>
        /// Gets or sets the datatable for the cart that is low in stock
        /// </summary>
        /// <value>
        /// Data table of cart items that are low in stock
        /// </value>
        public DataTable dt_CartLowStock
        {
            get
            {
                // The low-stock image list follows the same ViewState rules as the out-of-stock
                // list.
                DataTable _dt_Cart = (DataTable)this.ViewState["GeneralStoreCartLowStock"];
                if (_dt_Cart != null)
                {
                    return _dt_Cart;
                }
                else
                {
                    _dt_Cart = IxlaRex.GeneralStore.Cart.BuildUserCartMessagesDataTable();
                    return _dt_Cart;
                }
            }
            set
            {
                this.ViewState["GeneralStoreCartLowStock"] = value;
            }
        }

        /// <summary>
        /// Gets or sets the logged in user identifier.
        /// </summary>
        /// <value>
        /// The logged in user identifier.
        /// </value>
        public string logged_in_UserID
        {
            get
            {
                // The user ID comes from Session["GeneralStoreUserID"]; a missing value reads as
                // an empty string, which every login check here treats as a guest.
                string _share_logId = (string)Session["GeneralStoreUserID"];
                if (_share_logId != null)
                {
                    return _share_logId;
                }
                else
                {
                    return string.Empty;
                }
            }
            set
            {
                Session["GeneralStoreUserID"] = value;
            }
        }

    }
}
