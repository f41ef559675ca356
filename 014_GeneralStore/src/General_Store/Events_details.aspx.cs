/*
 * Renders the detail page for one store event and lets a user mark it as a favorite, share it by
 * email, and add ticket quantities to a cart. On first load Page_Load reads ItemID from the query
 * string and checks that it exists in the Community_Experience_Learning category. If it does,
 * Page_Load loads the Event and passes it to SetBreadcrumbs and SetEventFields; if not, a
 * no-content panel is shown. The loaded Event and its ID are kept in ViewState, so the postback
 * handlers for favorites, sharing, counters and the cart reuse them without reloading. Binding
 * rpt_ticket_tiers runs rpt_ticket_tiers_ItemDataBound for each tier, which sets each counter's
 * limit and starting value; counter changes then decide whether the add-to-cart button is enabled.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using ZENRETIX;
using System.ComponentModel;
using System.Web.Security;
using TelmeLio;
using IxlaRex;
using Material_UI_Controls;
using static General_Store.CookieHelper;
using DataAccess = TelmeLio.DataAccess;
using System.Data.SqlClient;
using Microsoft.IdentityModel.Tokens;
using Telerik.Web.UI;
using System.Globalization;
using Event = IxlaRex.GeneralStore.Events.Event;
using EventCartInfo = IxlaRex.GeneralStore.Cart.EventCartInfo;
using EventTicketTier = IxlaRex.GeneralStore.Events.EventTicketTier;
using MySql.Data.MySqlClient;

namespace General_Store
{
    public class Events_details : System.Web.UI.Page
    {
        /// <summary>
        /// Holds the event image value so btn_share_item_Click can pass it to the share email on a
        /// later postback.
        /// </summary>
        protected System.Web.UI.WebControls.HiddenField hdn_ProductImageURL;
        protected System.Web.UI.UpdatePanel up_event;
        protected System.Web.UI.WebControls.Repeater rpt_Breadcrumbs;
        protected System.Web.UI.HtmlControls.HtmlGenericControl div_item_details;
        protected System.Web.UI.HtmlControls.HtmlGenericControl div_ItemNameAndPriceMobile;
        protected System.Web.UI.WebControls.Label lbl_item_name_mobile;
        protected System.Web.UI.WebControls.Label lbl_price_mobile;
        protected System.Web.UI.HtmlControls.HtmlImage img_share_icon_mobile;
        protected System.Web.UI.HtmlControls.HtmlGenericControl div_main_item;
        protected System.Web.UI.UpdatePanel up_item_fav;
        protected System.Web.UI.WebControls.ImageButton img_Favorite;
        protected System.Web.UI.HtmlControls.HtmlGenericControl div_ItemNameAndPrice;
        protected System.Web.UI.WebControls.Label lbl_item_name;
        protected System.Web.UI.HtmlControls.HtmlImage img_share_icon;
        protected System.Web.UI.WebControls.Label lbl_share_icon;
        protected System.Web.UI.WebControls.Label lbl_date_and_time;
        protected System.Web.UI.WebControls.Label lbl_date;
        protected System.Web.UI.WebControls.Label lbl_time;
        protected System.Web.UI.WebControls.Label lbl_room;
        protected System.Web.UI.WebControls.Label lbl_room_data;
        protected System.Web.UI.WebControls.Label lbl_location;
        protected System.Web.UI.HtmlControls.HtmlGenericControl addressLink;
        protected System.Web.UI.WebControls.Label lbl_address_title;
        protected System.Web.UI.WebControls.Label lbl_address;
        protected System.Web.UI.WebControls.Label lbl_CSZ;
        protected System.Web.UI.WebControls.Label lbl_price_range_title;
        protected System.Web.UI.WebControls.Label lbl_price_range_data;
        protected System.Web.UI.HtmlControls.HtmlGenericControl div_EventDescription;
        protected System.Web.UI.WebControls.Label lbl_EventDescription;
        protected System.Web.UI.HtmlControls.HtmlGenericControl hr_product_details;
        protected System.Web.UI.WebControls.Repeater rpt_ticket_tiers;
        /// <summary>
        /// Enabled only when at least one ticket counter is above zero;
        /// rpt_ticket_tiers_ItemDataBound and EnableAddToCartButton set this.
        /// </summary>
        protected System.Web.UI.WebControls.Button btn_add_to_cart;
        protected System.Web.UI.HtmlControls.HtmlGenericControl returns_first_row;
        protected System.Web.UI.WebControls.Label lbl_returns_title;
        protected System.Web.UI.WebControls.Image img_returns_chevron;
        protected System.Web.UI.HtmlControls.HtmlGenericControl returns_second_row;
        protected System.Web.UI.WebControls.Label lbl_returns_data;
        protected System.Web.UI.HtmlControls.HtmlGenericControl div_share_item_popup;
        protected System.Web.UI.UpdatePanel up_share;
        protected System.Web.UI.WebControls.Image img_share_close;
        protected System.Web.UI.HtmlControls.HtmlGenericControl div_share_item_main;
        protected System.Web.UI.HtmlControls.HtmlGenericControl div_share_form;
        protected System.Web.UI.WebControls.Label lbl_share_title;
        protected System.Web.UI.WebControls.Label lbl_share_copy;
        protected System.Web.UI.WebControls.Label lbl_required;
        protected System.Web.UI.WebControls.Label lbl_required_data;
        protected ZENRETIX.Material_UI_Controls.Material_TextBox txt_share_sender_name;
        protected ZENRETIX.Material_UI_Controls.Material_TextBox txt_share_sender_email;
        protected ZENRETIX.Material_UI_Controls.Material_TextBox txt_share_recipients_name;
        protected ZENRETIX.Material_UI_Controls.Material_TextBox txt_share_recipients_email;
        protected ZENRETIX.Material_UI_Controls.Material_TextBox txt_share_Message;
        protected System.Web.UI.WebControls.Label lbl_MessageCharLeft;
        protected System.Web.UI.WebControls.Button btn_share_item;
        protected System.Web.UI.HtmlControls.HtmlGenericControl div_share_item_confirm;
        protected System.Web.UI.WebControls.Image img_share_confirm;
        protected System.Web.UI.WebControls.Label lbl_share_confirm_title;
        protected System.Web.UI.HtmlControls.HtmlGenericControl div_no_content;
        protected System.Web.UI.WebControls.Label lbl_no_content_Title;
        protected System.Web.UI.WebControls.Label lbl_no_content_Body;

        /// <summary>
        /// Returns an empty string, never null, when no user is signed in, and every login check on
        /// this page tests it with IsNullOrEmpty.
        /// </summary>
        public string logged_in_UserID
        {
            get { string UserID = (string)Session["GeneralStoreUserID"]; return UserID == null ? string.Empty : (string)Session["GeneralStoreUserID"]; }
            set { Session["GeneralStoreUserID"] = value; }
        }

        public int Current_EventID
        {
            // The ViewState key is CurrentItemID. Returns 0 until SetEventFields stores an ID,
            // which is the case on the no-content path.
            get { return ViewState["CurrentItemID"] == null ? 0 : (int)ViewState["CurrentItemID"]; }
            set { ViewState["CurrentItemID"] = value; }
        }

        public Event Current_Event
        {
            // Kept in ViewState so postbacks reuse the loaded event, which requires Event to be
            // serializable. The as cast yields null when nothing is stored.
            get { return ViewState["CurrentEvent"] as Event; }
            set { ViewState["CurrentEvent"] = value; }
        }

        protected void Page_Load(object sender, EventArgs e)
        {
            // Page_Load only run if page in not refreshed using postback
            // Page Is also not a JavaScript Async Callback.
            // It is the initial request or refresh via FormsAuthentication.RedirectFromLoginPage.
            if (!Page.IsPostBack)
            {
                // get item id from querystring
                string itemID_string = System.Web.HttpContext.Current.Request.QueryString["ItemID"];

                // A placeholder Event is created only to carry ItemID; when the lookup succeeds it
                // is replaced by the fully loaded event.
                if (Current_Event == null)
                    Current_Event = new Event();

                // A missing or empty ItemID becomes "0", which skips the lookup and shows the
                // no-content panel.
                Current_Event.ItemID = !string.IsNullOrEmpty(itemID_string) ? itemID_string : "0";

                // The item must exist under the Community_Experience_Learning category, so an ID
                // belonging to another category also falls through to the no-content branch.
                if (Current_Event.ItemID != "0" && GeneralStore.Detail.ItemExists(Convert.ToInt32(IxlaRex.GeneralStore.Detail.GeneralStoreCategories.Community_Experience_Learning).ToString(), Current_Event.ItemID.ToString()))
                {
                    Event _generalStoreEvent = Event.LoadGeneralStoreEventByID(Current_Event.ItemID.ToString());
                    // Stored before binding because rpt_ticket_tiers_ItemDataBound, which runs
                    // inside SetEventFields, reads Current_Event.
                    Current_Event = _generalStoreEvent;
                    SetBreadcrumbs(_generalStoreEvent);
                    SetEventFields(_generalStoreEvent);
                }
                else
                {
                    // set no content visibility
                    div_item_details.Attributes.Add("style", "display:none");
                    // On this path the placeholder Event, holding only ItemID, stays in ViewState
                    // and Current_EventID stays 0.
                    div_no_content.Attributes.Add("style", "display:flex; flex-grow: 1;");
                }

                // remove session variable 
                Session.Remove("LoginRedirect");
                // Both keys are cleared on every first load, whether or not the event was found.
                // LoginRedirect is the key IsLoggedIn sets before it redirects to the login page.
                Session.Remove("OrderHistoryPagePageNumber");
            }
        }

        /// <summary>
        /// Builds the breadcrumb trail as a two-column DataTable of text and a JavaScript OnClick
        /// that navigates to Products.aspx, then binds it to rpt_Breadcrumbs. Rows go from broad to
        /// narrow: the category, then a gender row for Apparel only, then the subcategory if
        /// present. An empty CategoryID binds an empty table.
        /// </summary>
        private void SetBreadcrumbs(Event currentEvent)
        {
            // create breadcrumb source
            DataTable dt_breadcrumbs = new DataTable();
            dt_breadcrumbs.Columns.Add("Breadcrumb", typeof(string));
            dt_breadcrumbs.Columns.Add("OnClick", typeof(string));
            DataRow dr;

            // get category id and name
            string categoryID = currentEvent.CategoryID;
            string categoryName = currentEvent.CategoryName;

            // get gender or subcategory id and name if exists
            string genderID;
            string genderName;

            if (currentEvent.GenderID == "0")
            {
                genderID = currentEvent.CategoryID;
                genderName = currentEvent.CategoryName;
            }
            else
            {
                genderID = currentEvent.CategoryID;
                genderName = GeneralStore.Detail.GetGenderName(currentEvent.GenderID);
            }

            string subCategoryID = currentEvent.SubcategoryID;
            string subCategoryName = currentEvent.SubcategoryName;

            if (categoryID != "")
            {
                // add category breadcrumb

                dr = dt_breadcrumbs.NewRow();
                dr["Breadcrumb"] = categoryName;
                dr["OnClick"] = "window.location.href='Products.aspx?Category=" + categoryID + "';";
                dt_breadcrumbs.Rows.Add(dr);

                // The gender row is added only for Apparel. For example, category 5 with
                // subcategory 9 outside Apparel gives two crumbs, and the second links to
                // Products.aspx?Category=5&SubCategory=9.
                if (genderID != "" && categoryID == Convert.ToInt32(IxlaRex.GeneralStore.Detail.GeneralStoreCategories.Apparel).ToString())
                {
                    // add gender breadcrumb for apparel category

                    dr = dt_breadcrumbs.NewRow();
                    dr["Breadcrumb"] = genderName;
                    dr["OnClick"] = "window.location.href='Products.aspx?Category=" + categoryID + "&Gender=" + genderID + "';";
                    dt_breadcrumbs.Rows.Add(dr);

                    if (subCategoryID != "")
                    {
                        // add subcategory for apparel category

                        dr = dt_breadcrumbs.NewRow();
                        dr["Breadcrumb"] = subCategoryName;
                        dr["OnClick"] = "window.location.href='Products.aspx?Category=" + categoryID + "&Gender=" + genderID + "&SubCategory=" + subCategoryID + "';";
                        dt_breadcrumbs.Rows.Add(dr);
                    }
                }
                else
                {
                    if (subCategoryID != "")
                    {
                        // add subcategory for non apparel categories

                        dr = dt_breadcrumbs.NewRow();
                        dr["Breadcrumb"] = subCategoryName;
                        dr["OnClick"] = "window.location.href='Products.aspx?Category=" + categoryID + "&SubCategory=" + subCategoryID + "';";
                        dt_breadcrumbs.Rows.Add(dr);
                    }
                }
            }

            rpt_Breadcrumbs.DataSource = dt_breadcrumbs;
            rpt_Breadcrumbs.DataBind();
        }

        /// <summary>
        /// Copies the loaded event into the page's labels and styles, binds the ticket tiers and
        /// refreshes the favorite icon. It does nothing for a null event, which leaves
        /// Current_EventID at its earlier value.
        /// </summary>
        private void SetEventFields(Event currentEvent)
        {
            if (currentEvent != null)
            {
                // ItemID is a string, and Convert.ToInt32 throws if it is not numeric. The ID must
                // be stored before IsItemFavorite runs, because that query filters by it.
                Current_EventID = Convert.ToInt32(currentEvent.ItemID);
                lbl_item_name_mobile.Text = currentEvent.Name;
                lbl_price_mobile.Text = currentEvent.PriceRange;
                div_main_item.Style.Remove("background-image");
                div_main_item.Style.Add("background-image", currentEvent.EventImage);
                hdn_ProductImageURL.Value = currentEvent.EventImage;

                lbl_item_name.Text = currentEvent.Name;

                lbl_date.Text = currentEvent.FormattedDateRange;

                // A blank EndTime shows only the start, such as "7:00 PM"; otherwise the label
                // reads "7:00 PM - 9:00 PM".
                if (string.IsNullOrWhiteSpace(currentEvent.EndTime))
                {
                    //no end time
                    lbl_time.Text = currentEvent.StartTime;
                }
                else
                {
                    lbl_time.Text = currentEvent.StartTime + " - " + currentEvent.EndTime;
                }

                // Room visibility is cleared here and then set to none or flex depending on
                // whether the room text is empty.
                lbl_room.Style.Remove("display");
                lbl_room_data.Style.Remove("display");
                lbl_room_data.Text = currentEvent.Room;

                // Testing the label's Text rather than Room means a null Room also counts as
                // empty, because Label.Text returns an empty string for null.
                if (lbl_room_data.Text == "")
                {
                    lbl_room.Style.Add("display", "none");
                    lbl_room_data.Style.Add("display", "none");
                }
                else
                {
                    lbl_room.Style.Add("display", "flex");
                    lbl_room_data.Style.Add("display", "flex");
                }

                lbl_address_title.Text = currentEvent.LocationName;
                //initialize an empty list
                List<string> addressList = new List<string>();

                // check if the first address line has a value and add it to the list
                if (!string.IsNullOrWhiteSpace(currentEvent.LocationAddress1))
                {
                    addressList.Add(currentEvent.LocationAddress1);
                }

                // check if the second address line has a value and add it to the list
                if (!string.IsNullOrWhiteSpace(currentEvent.LocationAddress2))
                {
                    addressList.Add(currentEvent.LocationAddress2);
                }

                // join all the elements in the list with a line break (br) between each element and assign the joined string to the lbl_address.Text
                string selectedAddress = String.Join("<br />", addressList);
                lbl_address.Text = selectedAddress;
                lbl_CSZ.Text = currentEvent.LocationCityStateZip;

                string linkHref = SafeBase64UrlEncoder.DecodeBase64Url("http://maps.google.com/?q=" + lbl_address.Text + ", " + lbl_CSZ.Text);
                // Clicking the address opens the computed link in a new browser tab.
                addressLink.Attributes["onclick"] = "window.open('" + linkHref + "', '_blank');";

                lbl_price_range_data.Text = currentEvent.PriceRange;
                //hide the description row if no description supplied
                div_EventDescription.Style.Remove("display");
                // When the description is null or empty the row is hidden and lbl_EventDescription
                // keeps whatever text it had before.
                if (string.IsNullOrEmpty(currentEvent.Description))
                {
                    div_EventDescription.Style.Add("display", "none");
                }
                else
                {
                    div_EventDescription.Style.Add("display", "flex");
                    lbl_EventDescription.Text = currentEvent.Description;
                }

                // DataBind raises rpt_ticket_tiers_ItemDataBound once per tier, which sets the
                // counter limits and may enable btn_add_to_cart.
                rpt_ticket_tiers.DataSource = currentEvent.TicketTiers;
                rpt_ticket_tiers.DataBind();

                // Runs after Current_EventID has been set above, since the favorites query filters
                // by it.
                IsItemFavorite();
            }
        }

        /// <summary>
        /// Toggles the event in the user's favorites. The icon's IsFavorite attribute, "1" or "0"
        /// as written by IsItemFavorite, holds the current state, and the handler works out the
        /// opposite as the state wanted.
        /// </summary>
        protected void img_Favorite_Click(object sender, ImageClickEventArgs e)
        {
            // get current favorite state
            bool IsFavorite = !Convert.ToBoolean(Convert.ToInt16(((ImageButton)sender).Attributes["IsFavorite"]));

            if (!string.IsNullOrEmpty(logged_in_UserID))
            {
                //user is logged in

                using (MySqlConnection conn = new MySqlConnection(DataAccess.ConnectionString()))
                {
                    // Every existing row for this user and event is deleted first, and at most one
                    // row is inserted afterwards, so this path never leaves two rows for the same
                    // pair.
                    conn.Open();

                    // remove the item (if exsits)
                    using (MySqlCommand cmd = new MySqlCommand(
                        "DELETE FROM generalstore_users_favorites WHERE (UserID=@UserID AND EventID=@EventID)", conn))
                    {
                        cmd.Parameters.AddWithValue("@UserID", logged_in_UserID);
                        cmd.Parameters.AddWithValue("@EventID", Current_EventID.ToString());
                        cmd.ExecuteNonQuery();
                    }

                    // if a new favorite insert favorite
                    if (IsFavorite)
                    {
                        using (MySqlCommand cmd = new MySqlCommand(
                            "INSERT INTO generalstore_users_favorites (UserID, EventID) VALUES (@UserID, @EventID)", conn))
                        {
                            cmd.Parameters.AddWithValue("@UserID", logged_in_UserID);
                            cmd.Parameters.AddWithValue("@EventID", Current_EventID.ToString());
                            cmd.ExecuteNonQuery();
                        }
                    }
                }

                // call method to set image icon
                IsItemFavorite();
            }
            else
            {
                //prompt user to login
                String script = "function f(){OpenLoginSignup(false); Sys.Application.remove_load(f);}Sys.Application.add_load(f);";
                ScriptManager.RegisterStartupScript(Page, Page.GetType(), "key", script, true);
            }
        }

        /// <summary>
        /// Sets the favorite icon, its IsFavorite attribute and its CSS class from whether a row
        /// exists for the logged-in user and Current_EventID. For a signed-out user it changes
        /// nothing and leaves the icon as it was.
        /// </summary>
        protected void IsItemFavorite()
        {
            if (!string.IsNullOrEmpty(logged_in_UserID))
            {
                // get current favorite state
                DataTable dt = new DataTable();
                using (MySqlConnection conn = new MySqlConnection(DataAccess.ConnectionString()))
                using (MySqlDataAdapter da = new MySqlDataAdapter("SELECT FavoriteID FROM generalstore_users_favorites WHERE UserID = @UserID AND EventID = @EventID ORDER BY FavoriteID;", conn))
                {
                    da.SelectCommand.Parameters.AddWithValue("@UserID", logged_in_UserID);
                    da.SelectCommand.Parameters.AddWithValue("@EventID", Current_EventID);
                    da.Fill(dt);
                }

                // Any matching row counts as a favorite; the ORDER BY has no effect on this check.
                if (dt.Rows.Count > 0)
                {
                    // if favorite is true set image to fav_full
                    img_Favorite.ImageUrl = "./ZENRETIX_Styles/material_ui/favorite_fill.svg";
                    img_Favorite.Attributes["IsFavorite"] = "1";
                    img_Favorite.Attributes["Class"] = "school_Primary_svg";
                }
                else
                {
                    // if favorite is not true set image to fav_empty
                    img_Favorite.ImageUrl = "./ZENRETIX_Styles/material_ui/favorite_outline.svg";
                    img_Favorite.Attributes["IsFavorite"] = "0";
                    img_Favorite.Attributes["Class"] = "";
                }
            }
        }

        /// <summary>
        /// Builds a link to the event's detail page and composes the share email from the form
        /// fields and the labels set by SetEventFields. If the email sends, it swaps the form for a
        /// confirmation that closes itself after five seconds.
        /// </summary>
        protected void btn_share_item_Click(object sender, EventArgs e)
        {
            string ItemDetailLink;

            // if link does not supply to the port it does not need to be included in the URI.
            // uri will fail if port is included w/ its default value.
            if (Request.Url.IsDefaultPort)
                ItemDetailLink = Request.Url.Scheme + "://" + Request.Url.Host + "/Store/Community_ed_details.aspx?ItemID=" + Current_EventID.ToString();
            else if (Request.Url.Host.Contains("localhost"))
                ItemDetailLink = Request.Url.Scheme + "://" + Request.Url.Host + ":" + Request.Url.Port + "/Community_ed_details.aspx" + "?ItemID=" + Current_EventID.ToString();
            else
                ItemDetailLink = Request.Url.Scheme + "://" + Request.Url.Host + ":" + Request.Url.Port + "/Store/Community_ed_details.aspx" + "?ItemID=" + Current_EventID.ToString();

            //define a connection string
            MySqlConnection conn = new MySqlConnection(DataAccess.ConnectionString());

            //create html for email body
            string emailBody;
            string emailSubject;

            // The subject and body come back through out parameters. The date and time labels are
            // joined with a newline into a single field.
            GeneralStore.Email.GetProductSharedEmail(txt_share_sender_name.Text, txt_share_recipients_name.Text, txt_share_Message.Text, 
                hdn_ProductImageURL.Value, lbl_item_name.Text, lbl_date.Text + "\n" + lbl_time.Text, ItemDetailLink, out emailSubject, out emailBody, conn);

            //build and send email
            if (GeneralStore.Email.SendEmail(emailSubject, emailBody, txt_share_recipients_email.Text, txt_share_sender_email.Text))
            {
                // change panel to display confirm message
                div_share_item_main.Attributes.Add("style", "display:none");
                div_share_item_confirm.Attributes.Add("style", "display:block");

                // Waits 5000 ms before the client-side SharePopupDone function closes the popup.
                string tScript = "setTimeout(function () { SharePopupDone(); }, 5000);";
                ScriptManager.RegisterStartupScript(Page, Page.GetType(), "Close Share", tScript, true);
            }
        }

        #region rpt_ticket_tiers Repeater

        /// <summary>
        /// Runs once for each bound tier. The counter's maximum is the event's Capacity, or 999
        /// when Capacity does not parse as an integer, for example when it is empty. The counter
        /// starts at 1 only when the event has exactly one tier, otherwise at 0.
        /// </summary>
        protected void rpt_ticket_tiers_ItemDataBound(object sender, RepeaterItemEventArgs e)
        {
            if (e.Item.ItemType == ListItemType.Item || e.Item.ItemType == ListItemType.AlternatingItem)
            {
                Event currentEvent = Current_Event;
                if (currentEvent != null)
                {
                    // Find the Material_NumericCounter control
                    Material_NumericCounter ticketCounter = e.Item.FindControl("nc_ticket_counter") as Material_NumericCounter;
                    if (ticketCounter != null)
                    {
                        // Parse the Capacity string to an integer
                        int max;
                        if (Int32.TryParse(currentEvent.Capacity, out max))
                        {
                            // Set the Max_value of the Material_NumericCounter control to the parsed Capacity value
                            ticketCounter.Max_value = max;
                        }
                        else
                        {
                            // Set the Max_value of the Material_NumericCounter control to a large value
                            ticketCounter.Max_value = 999;
                        }

                        // Get count of ticket tiers. 
                        int ticketTierCount = currentEvent.TicketTiers != null ? currentEvent.TicketTiers.Count : 0;

                        // set ticket tier counter value. Default to zero unless only 1 ticket tier.  In this case, set to 1.
                        ticketCounter.Value = ticketTierCount == 1 ? 1 : 0;

                        if (ticketCounter.Value > 0)
                        {
                            // This only ever enables the button. With several tiers every counter
                            // starts at 0, so the button keeps its existing state until
                            // EnableAddToCartButton runs.
                            btn_add_to_cart.Enabled = true;
                        }
                    }
                }
            }

            // refresh the update panel
            up_event.Update();
        }

        /// <summary>
        /// Any change to a counter re-evaluates the add-to-cart button across all rows.
        /// </summary>
        protected void nc_ticket_counter_value_ChangeEvent(object sender, EventArgs e)
        {
            EnableAddToCartButton();
        }

        /// <summary>
        /// Disables the button, then re-enables it at the first row whose counter is above zero, so
        /// the button is enabled exactly when at least one tier has a quantity.
        /// </summary>
        protected void EnableAddToCartButton()
        {
            // iterate through the ticket tier rows
            btn_add_to_cart.Enabled = false;
            foreach (RepeaterItem ticketRow in rpt_ticket_tiers.Items)
            {
                if (ticketRow.ItemType == ListItemType.Item || ticketRow.ItemType == ListItemType.AlternatingItem)
                {
                    // add to count if > 0
                    if (((Material_NumericCounter)ticketRow.FindControl("nc_ticket_counter")).Value > 0)
                    {
                        btn_add_to_cart.Enabled = true;
                        break;
                    }
                }
            }

            up_event.Update();
        }

        #endregion

        /// <summary>
        /// Collects every tier whose quantity is above zero, writes each one to the cart, resets
        /// the counters, reloads the master page's cart and opens it in the browser. IsLoggedIn
        /// redirects a signed-out user instead.
        /// </summary>
        protected void btn_add_to_cart_Click(object sender, EventArgs e)
        {
            if (IsLoggedIn())
            {
                // iterate through ticket tier rows to get selections
                List<EventTicketTier> eventCartInfos = new List<EventTicketTier>();

                foreach (RepeaterItem ticketRow in rpt_ticket_tiers.Items)
                {
                    if (ticketRow.ItemType == ListItemType.Item || ticketRow.ItemType == ListItemType.AlternatingItem)
                    {
                        Label lbl_ticket_tier_name = ticketRow.FindControl("lbl_ticket_tier_name") as Label;
                        Label lbl_ticket_tier_price = ticketRow.FindControl("lbl_ticket_tier_price") as Label;
                        Material_NumericCounter nc_ticket_counter = ticketRow.FindControl("nc_ticket_counter") as Material_NumericCounter;
                        HiddenField hdn_ticket_tier_id = ticketRow.FindControl("hdn_ticket_tier_id") as HiddenField;

                        // Rows missing any of these three controls are skipped.
                        if (lbl_ticket_tier_name != null && lbl_ticket_tier_price != null && nc_ticket_counter != null)
                        {
                            int Quantity = nc_ticket_counter.Value;
                            // only add ticket tiers where counter value is > zero
                            if (Quantity > 0)
                            {
                                double Price = 0;
                                // NumberStyles.Currency lets a formatted price that uses the
                                // current culture's currency symbol parse, and a null provider
                                // means the current culture is used. A failed parse leaves Price
                                // at 0.
                                double.TryParse(lbl_ticket_tier_price.Text, NumberStyles.Currency, null, out Price);

                                Event tEvent = Current_Event;

                                EventTicketTier temp = new EventTicketTier
                                {
                                    Name = lbl_ticket_tier_name.Text,
                                    Price = Price,
                                    Quantity = Quantity,
                                    EventID = tEvent.ItemID,
                                    TicketTierID = hdn_ticket_tier_id.Value
                                };

                                // add ticket tier info to list
                                eventCartInfos.Add(temp);
                            }
                        }
                    }
                }

                // interate throught the event cart infos list and add selected ticket tiers to cart db
                foreach (EventTicketTier i in eventCartInfos)
                {
                    // Each selected tier is added with its own AddEventToCart call, which also
                    // receives the event image.
                    GeneralStore.Cart.AddEventToCart(logged_in_UserID, i.EventID, i.TicketTierID, i.Quantity, Current_Event.EventImage);
                }

                // clear repeater counters
                ClearTicketTierCounters();

                //reload the cart
                GeneralStoreMaster master = Master as GeneralStoreMaster;
                // The cart reload is skipped when the master page is not a GeneralStoreMaster.
                if (master != null)
                {
                    master.LoadUsersCart();
                }

                // call js to open cart
                string tScript = "OpenCart();";
                ScriptManager.RegisterStartupScript(Page, Page.GetType(), "Open Cart", tScript, true);
            }
        }

        /// <summary>
        /// Rebinds the tier repeater from the stored event, which reruns
        /// rpt_ticket_tiers_ItemDataBound and puts every counter back to 0, or to 1 when there is a
        /// single tier. Nothing happens when Current_Event is null.
        /// </summary>
        private void ClearTicketTierCounters()
        {
            Event currentEvent = Current_Event;

            if (currentEvent != null)
            {
                // set ticket tier counter values
                rpt_ticket_tiers.DataSource = currentEvent.TicketTiers;
                rpt_ticket_tiers.DataBind();
            }
        }

        /// <summary>
        /// Returns true when a user ID is in session. Otherwise it saves the current path and query
        /// in LoginRedirect and calls Response.Redirect with endResponse true, which ends the
        /// request, so the false return is not reached in normal flow.
        /// </summary>
        protected bool IsLoggedIn()
        {
            bool IsLoggedIn = false;
            if (!string.IsNullOrEmpty(logged_in_UserID))
            {
                IsLoggedIn = true;
            }
            else
            {
                // set login redirect field and redirect to login page
                Session["LoginRedirect"] = Request.Url.PathAndQuery;
                Response.Redirect("~/Not_Authenticated.aspx", true);
            }

            return IsLoggedIn;
        }
    }
}
