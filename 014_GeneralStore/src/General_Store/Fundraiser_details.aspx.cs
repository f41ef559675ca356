/*
 * Renders one fundraiser's detail page and handles its donation, product, favorite, share and
 * add-to-cart actions. On the first request, Page_Load reads ItemID from the query string and
 * loads the fundraiser into view state through Current_Fundraiser. It then fills the breadcrumbs,
 * fields, donation buttons, product images and favorite icon, or shows the no-content panel
 * instead. Postback handlers work from that view-state copy; the chosen donation lives in
 * Donation_Amount, also in view state, which LoadDonationValues, the donation repeater and the
 * add-to-cart handler all read. The user ID comes from session, and handlers that need a user
 * register a startup script that opens the login dialog when it is empty.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using ZENRETIX.Material_UI_Controls;
using GalmeNia;
using TelmeLio;
using IxlaRex;
using ZENRETIXLibrary;
using MySql.Data.MySqlClient;

namespace General_Store
{
    public partial class Fundraiser_details : System.Web.UI.Page
    {
        /// <summary>
        /// Setup runs only on the first request, because the fundraiser and control state survive
        /// postbacks in view state. The two session keys at the end are removed on every request,
        /// postbacks included.
        /// </summary>
        protected void Page_Load(object sender, EventArgs e)
        {
            if (!Page.IsPostBack)
            {
                // A missing or empty ItemID becomes "0", which skips the lookup entirely and
                // leaves the no-content panel showing.
                var itemid = System.Web.HttpContext.Current.Request.QueryString["ItemID"];

                // A placeholder object is created so that ItemID can be assigned before the real
                // fundraiser is loaded over it.
                if (Current_Fundraiser == null)
                {
                    Current_Fundraiser = new Fundraiser();
                }

                Current_Fundraiser.ItemID = !string.IsNullOrEmpty(itemid) ? itemid : "0";
                var no_content = true;

                // The fundraiser is loaded only when the ID is nonzero and ItemExists confirms it
                // under the Fundraisers category; otherwise no_content stays true.
                if ((Current_Fundraiser.ItemID != "0") && GeneralStore.Detail.ItemExists(((int)GeneralStore.Detail.GeneralStoreCategories.Fundraisers).ToString(), Current_Fundraiser.ItemID.ToString()))
                {
                    var DummyItem = Fundraiser.LoadFundraiserByID(Current_Fundraiser.ItemID.ToString());
                    // This replaces the placeholder. If the loader returns null, the property
                    // becomes null and the page falls through to the no-content panel.
                    this.Current_Fundraiser = DummyItem;

                    if (this.Current_Fundraiser != null)
                    {
                        no_content = false;
                        // SetFundraiserFields must run before LoadProductImages, because the image
                        // repeater's ItemDataBound compares each image against the ImageID
                        // attribute that SetFundraiserFields puts on div_main_item.
                        SetBreadcrumbs();
                        SetFundraiserFields();
                        LoadDonationValues();
                        LoadProductImages();
                        IsItemFavorite();
                    }
                }

                if (no_content)
                {
                    // Details and no-content panels are switched with inline styles, so both stay
                    // in the control tree and are only hidden on the client.
                    div_item_details.Attributes.Add("style", "display:none");
                    div_no_content.Attributes.Add("style", "display:flex; flex-grow: 1;");
                }
            }

            Session.Remove("LoginRedirect");
            Session.Remove("OrderHistoryPagePageNumber");
        }

        /// <summary>
        /// Builds a table in which amount and donationValue hold the same string for each fixed
        /// choice and binds it to the donation repeater, whose ItemDataBound sets button text and
        /// the selected class. Runs on first load and again from btn_amount_Click, so the selection
        /// highlight moves after each click.
        /// </summary>
        private void LoadDonationValues()
        {
            var dt = new DataTable();
            dt.Columns.Add("amount", typeof(string));
            dt.Columns.Add("donationValue", typeof(string));
            // Seven choices. "Other" is not a number; choosing it switches to the free-entry text
            // box.
            var donations = new List<string> { "5", "10", "20", "40", "50", "100", "Other" };

            foreach (string donation in donations)
            {
                var dr = dt.NewRow();
                dr["amount"] = donation;
                dr["donationValue"] = donation;
                dt.Rows.Add(dr);
            }
            rpt_donation_options.DataSource = dt;
            rpt_donation_options.DataBind();

            // Visibility follows the hidden field, not Donation_Amount. btn_amount_Click sets both
            // to the same value before calling this method.
            if (hdn_selected_amount.Value != "Other")
            {
                other_donation_ammount.Visible = false;
            }
            else
            {
                other_donation_ammount.Visible = true;
            }

        }

        /// <summary>
        /// Builds zero to three breadcrumb rows, each with a JavaScript onclick that navigates to
        /// Products.aspx with more query parameters at each level. When CategoryID is empty no rows
        /// are added and the repeater binds an empty table.
        /// </summary>
        protected void SetBreadcrumbs()
        {
            var dt = new DataTable();
            dt.Columns.Add("Breadcrumb", typeof(string));
            dt.Columns.Add("OnClick", typeof(string));

            DataRow dr;
            var cat1 = Current_Fundraiser.CategoryID;
            var cat1name = Current_Fundraiser.CategoryName;
            var cat2 = (Current_Fundraiser.GenderID == "0") ? Current_Fundraiser.CategoryID : Current_Fundraiser.CategoryID;
            // The second crumb's label is the category name when GenderID is "0", otherwise the
            // name returned by GetGenderName.
            var cat2name = (Current_Fundraiser.GenderID == "0") ? Current_Fundraiser.CategoryName : GeneralStore.Detail.GetGenderName(Current_Fundraiser.GenderID);

            var cat3 = Current_Fundraiser.SubcategoryID;
            var cat3name = Current_Fundraiser.SubcategoryName;

            if (cat1 != "")
            {
                dr = dt.NewRow();
                dr["Breadcrumb"] = cat1name;
                dr["OnClick"] = "window.location.href='Products.aspx?Category=" + cat1 + "';";
                dt.Rows.Add(dr);

                // Only the Uniforms category gets a gender level. A Uniforms fundraiser with a
                // subcategory yields three rows: Category, then Category plus Gender, then all
                // three parameters. Every other category yields at most two rows: Category, then
                // Category plus SubCategory.
                if (cat2 != "")
                {
                    if (cat1 == ((int)GeneralStore.Detail.GeneralStoreCategories.Uniforms).ToString())
                    {
                        dr = dt.NewRow();
                        dr["Breadcrumb"] = cat2name;
                        dr["OnClick"] = "window.location.href='Products.aspx?Category=" + cat1 + "&Gender=" + cat2 + "';";
                        dt.Rows.Add(dr);

                        if (cat3 != "")
                        {
                            dr = dt.NewRow();
                            dr["Breadcrumb"] = cat3name;
                            dr["OnClick"] = "window.location.href='Products.aspx?Category=" + cat1 + "&Gender=" + cat2 + "&SubCategory=" + cat3 + "';";
                            dt.Rows.Add(dr);
                        }
                    }
                    else
                    {
                        if (cat3 != "")
                        {
                            dr = dt.NewRow();
                            dr["Breadcrumb"] = cat3name;
                            dr["OnClick"] = "window.location.href='Products.aspx?Category=" + cat1 + "&SubCategory=" + cat3 + "';";
                            dt.Rows.Add(dr);
                        }
                    }
                }
                else
                {
                    if (cat3 != "")
                    {
                        dr = dt.NewRow();
                        dr["Breadcrumb"] = cat3name;
                        dr["OnClick"] = "window.location.href='Products.aspx?Category=" + cat1 + "&SubCategory=" + cat3 + "';";
                        dt.Rows.Add(dr);
                    }
                }
            }

            rpt_Breadcrumbs.DataSource = dt;
            rpt_Breadcrumbs.DataBind();
        }

        /// <summary>
        /// Copies fundraiser properties into labels, styles and attributes, and hides each optional
        /// section when its source value is empty. The ImageID set on div_main_item is later used
        /// by the image carousel to mark the current image.
        /// </summary>
        protected void SetFundraiserFields()
        {
            lbl_item_name.Text = Current_Fundraiser.Name;

            lbl_item_name_mobile.Text = Current_Fundraiser.Name;

            div_main_item.Style.Remove("background-image");
            // FundraiserImage is written as-is as the CSS background-image value. It is also kept
            // in hdn_ProductImageURL for the share email.
            div_main_item.Style.Add("background-image", Current_Fundraiser.FundraiserImage);
            div_main_item.Attributes["ImageID"] = Current_Fundraiser.ItemID;

            div_fundraiser_image_container.Style.Add("background-image", Current_Fundraiser.FundraiserImage);

            hdn_ProductImageURL.Value = Current_Fundraiser.FundraiserImage;

            // Any earlier display value is removed first, so exactly one display value ends up on
            // each label.
            lbl_room.Style.Remove("display");
            lbl_room_data.Style.Remove("display");
            lbl_room_data.Text = Current_Fundraiser.Room;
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

            // Location
            if (!string.IsNullOrEmpty(Current_Fundraiser.LocationAddress1))
            {
                // The location section appears only when LocationAddress1 is non-empty. Address
                // lines are joined with <br />, so with only Address1 present no break is added.
                lbl_location_title.Visible = true;
                ph_location.Visible = true;
                lbl_Address_name.Text = Current_Fundraiser.LocationName;
                var addressLines = new List<string>();

                if (!string.IsNullOrWhiteSpace(Current_Fundraiser.LocationAddress1))
                {
                    addressLines.Add(Current_Fundraiser.LocationAddress1);
                }

                if (!string.IsNullOrWhiteSpace(Current_Fundraiser.LocationAddress2))
                {
                    addressLines.Add(Current_Fundraiser.LocationAddress2);
                }

                var addressFormatted = string.Join("<br />", addressLines);

                lbl_Address.Text = addressFormatted;
                lbl_CSZ.Text = Current_Fundraiser.LocationCityStateZip;
                var mapUrl = SafeBase64UrlEncoder.DecodeBase64Url("http://maps.google.com/?q=" + lbl_Address.Text + ", " + lbl_CSZ.Text);
                // The map link is built from the displayed address text and the city/state/zip
                // line and is opened in a new window when clicked.
                addressLink.Attributes["onclick"] = "window.open('" + mapUrl + "', '_blank');";
            }
            else
            {
                lbl_location_title.Visible = false;
                ph_location.Visible = false;
            }

            // Class or Group
            if (Current_Fundraiser.ClassOrGroup != "")
            {
                // An empty ClassOrGroup hides the whole placeholder instead of showing an empty
                // label.
                lbl_class_or_group_data.Text = Current_Fundraiser.ClassOrGroup;
            }
            else
            {
                ph_class_or_group.Visible = false;
            }

            // OrganizersName and Email
            if (Current_Fundraiser.OrganizersName != "")
            {
                // Clicking the organizer block opens a mailto link to OrganizersEmail. When there
                // is no organizer name, the placeholder, title and block are all hidden.
                lbl_organizer_data.Text = Current_Fundraiser.OrganizersName;
                div_organizer.Attributes["onclick"] = "location.href='mailto:" + Current_Fundraiser.OrganizersEmail + "'";
                div_organizer.Style["cursor"] = "pointer";
            }
            else
            {
                ph_organizer.Visible = false;
                lbl_organizer_title.Style.Add("display", "none");
                div_organizer.Style.Add("display", "none");
            }
            
            // Date Range
            if (Current_Fundraiser.DateRange != "")
            {
                // An empty DateRange hides the placeholder and sets both labels to display none.
                lbl_dates_data.Text = Current_Fundraiser.DateRange;
            }
            else
            {
                ph_dates.Visible = false;
                lbl_dates_title.Style.Add("display", "none");
                lbl_dates_data.Style.Add("display", "none");
            }

            // Progress bar
            lbl_fundraiser_progress_amount.Text = Current_Fundraiser.AmountRaised.ToString("C2");
            // AmountRaised is always shown, formatted as currency with two decimals in the current
            // culture, even when there is no goal.
            lbl_building_name.Text = Current_Fundraiser.BuildingName;
            // A goal of zero hides the goal labels and the whole progress bar, so no percentage is
            // shown against a missing goal.
            if (Current_Fundraiser.GoalAmount != 0)
            {
                var percent = Convert.ToDouble(Current_Fundraiser.PercentOfGoal);

                lbl_goal_title.Visible = true;
                lbl_goal_data.Visible = true;

                lbl_goal_data.Text = Current_Fundraiser.GoalFormattedString;
              
                // The text label uses the unclamped percent. The clamping below changes only the
                // bar width.
                lbl_progress_details_data.Text = percent.ToString() + "% of " + Current_Fundraiser.GoalFormattedString + " goal";

                // Worked values: 2 gives a 5% wide bar, so a small sliver stays visible; 97 gives
                // 95%, so a bar that is nearly full does not look complete; 0 or less hides the
                // bar; 100 or more rounds the right corners and keeps the raw width, so 120 yields
                // a width of 120%.
                if (percent > 0 && percent < 5)
                {
                    percent = 5;
                }
                else if (percent > 95 && percent < 100)
                {
                    percent = 95;
                }

                if (percent <= 0)
                {
                    this.div_ProgressBarComplete.Style.Add("display", "none !important;");
                }
                else if (percent >= 100)
                {
                    div_ProgressBarComplete.Style.Add("border-top-right-radius", "100px !important;");
                    div_ProgressBarComplete.Style.Add("border-bottom-right-radius", "100px !important;");
                }

                // The value passed in already carries "!important" inside the style string, so
                // this width overrides stylesheet rules.
                div_ProgressBarComplete.Style.Add("width", percent.ToString() + "% !important;");
            }
            else
            {
                lbl_goal_title.Visible = false;
                lbl_goal_data.Visible = false;
                ph_progress_bar.Visible = false;
            }

            // Description 
            lbl_fundraiser_description.Text = Current_Fundraiser.Description.Replace("\r\n", "<br />").Replace("\n", "<br />").Replace("\r", "<br />");

            // The fundraiser-level custom message section follows AllowCustomMessage regardless of
            // fundraiser type.
            ph_fundraiser_custom_message.Visible = Current_Fundraiser.AllowCustomMessage;

            // TypeID "1" is a donation fundraiser with amount buttons and a single add button.
            // TypeID "2" lists products, each with its own buttons. Any other value leaves these
            // controls as the markup sets them.
            if (Current_Fundraiser.TypeID == "1")
            {
                //Donation
                ph_donation_selection.Visible = true;
                btn_add_to_cart.Visible = true;

                ph_products.Visible = false;

                if (Current_Fundraiser.AllowCustomMessage == true)
                {
                    lbl_fundraiser_custom_message_copy.Text = Current_Fundraiser.MessageInstructions;
                }
            }
            else if (Current_Fundraiser.TypeID == "2")
            {
                // Product
                ph_donation_selection.Visible = false;
                btn_add_to_cart.Visible = false;

                ph_products.Visible = true;
                rpt_products.DataSource = Current_Fundraiser.Products;
                rpt_products.DataBind();

                // A product fundraiser with no products gets the same no-content panel as a
                // fundraiser that does not exist.
                if (Current_Fundraiser.Products.Count <= 0)
                {
                    div_item_details.Attributes.Add("style", "display:none");
                    div_no_content.Attributes.Add("style", "display:flex; flex-grow: 1;");
                }
            }
        }

        /// <summary>
        /// Any favorites row for this user and fundraiser counts as a favorite: the icon is filled
        /// and the IsFavorite attribute is set to "1", which img_Favorite_Click reads to toggle the
        /// state. For an anonymous user nothing is changed, and the icon keeps its markup defaults.
        /// </summary>
        protected void IsItemFavorite()
        {
            // Load favorites
            if (!string.IsNullOrEmpty(logged_in_UserID))
            {
                var dt = RunParameterizedQuery("SELECT FavoriteID FROM generalstore_users_favorites WHERE UserID = @UserID AND FundraiserID = @FundraiserID ORDER BY FavoriteID;",
                    new MySqlParameter("@UserID", logged_in_UserID),
                    new MySqlParameter("@FundraiserID", Current_Fundraiser.ItemID));
                if (dt.Rows.Count > 0)
                {
                    img_Favorite.ImageUrl = "./ZENRETIX_Styles/material_ui/favorite_fill.svg";
                    img_Favorite.Attributes["IsFavorite"] = "1";
                    img_Favorite.Attributes["Class"] = "school_Primary_svg";
                }
                else
                {
                    img_Favorite.ImageUrl = "./ZENRETIX_Styles/material_ui/favorite_outline.svg";
                    img_Favorite.Attributes["IsFavorite"] = "0";
                    img_Favorite.Attributes["Class"] = "";
                }
            }
        }

        /// <summary>
        /// Selects this fundraiser's products that have an image, in SortOrder, and binds their
        /// ProductID rows to the carousel repeater; rpt_item_images_ItemDataBound builds each image
        /// URL. Zero rows hide the carousel. The update panel is refreshed so the change also shows
        /// during partial postbacks.
        /// </summary>
        private void LoadProductImages()
        {
            var dt = RunParameterizedQuery("SELECT ProductID FROM generalstore_fundraiser_products WHERE FundraiserID = @FundraiserID AND ProductImage IS NOT NULL ORDER BY SortOrder;",
                new MySqlParameter("@FundraiserID", Current_Fundraiser.ItemID));

            rpt_item_images.DataSource = dt;
            rpt_item_images.DataBind();

            if (dt.Rows.Count <= 0)
            {
                div_carousel.Style.Add("display", "none");
            }

            up_mainItem.Update();
        }

        /// <summary>
        /// Fill opens and closes the connection itself, so no explicit Open is needed. Parameters
        /// are bound by name, and a query that matches nothing returns an empty table rather than
        /// null.
        /// </summary>
        private static DataTable RunParameterizedQuery(string sql, params MySqlParameter[] parameters)
        {
            var dt = new DataTable();
            using (var connection = new MySqlConnection(DataAccess.ConnectionString()))
            using (var command = new MySqlCommand(sql, connection))
            {
                command.Parameters.AddRange(parameters);
                using (var adapter = new MySqlDataAdapter(command))
                {
                    adapter.Fill(dt);
                }
            }
            return dt;
        }

        /// <summary>
        /// ExecuteNonQuery needs an open connection, so it is opened here; the affected row count
        /// is discarded. Each call uses its own connection, released at the end of the using block.
        /// </summary>
        private static void RunParameterizedNonQuery(string sql, params MySqlParameter[] parameters)
        {
            using (var connection = new MySqlConnection(DataAccess.ConnectionString()))
            using (var command = new MySqlCommand(sql, connection))
            {
                command.Parameters.AddRange(parameters);
                connection.Open();
                command.ExecuteNonQuery();
            }
        }

        protected void rpt_item_images_ItemDataBound(object sender, RepeaterItemEventArgs e)
        {
            // ImageID comes from the item template. An image whose ID equals the main item's
            // ImageID, which SetFundraiserFields sets to the fundraiser ItemID, gets the extra
            // selected_image class.
            var div_product_image_container = (HtmlGenericControl)e.Item.FindControl("div_product_image_container");
            var productImageID = div_product_image_container.Attributes["ImageID"];
            if (div_main_item.Attributes["ImageID"] == productImageID)
            {
                var styles = div_product_image_container.Attributes["class"];
                div_product_image_container.Attributes["class"] = styles + " selected_image";
            }

            // The current tick count is appended as a query value, so every render asks for a new
            // URL and the browser cannot serve a cached image.
            var URLImg = "GetSpecificLogo.asmx/GetGeneralStoreFundraiserProductImage?id=" + productImageID + "&width=" + ProductImageSizes.Full.Width + "&height=" + ProductImageSizes.Full.Height + "&t=" + DateTime.Now.Ticks;
            div_product_image_container.Style.Add("background-image", "url(" + URLImg + ")");
        }

        protected void img_Favorite_Click(object sender, ImageClickEventArgs e)
        {
            // IsFavorite holds "0" or "1"; it is converted to a bool and negated to give the new
            // state. For example, "1" becomes true, so isFav is false and the favorite is removed.
            bool isFav = !Convert.ToBoolean(Convert.ToInt16(((ImageButton)(sender)).Attributes["IsFavorite"]));

            if (!string.IsNullOrEmpty(logged_in_UserID))
            {
                // The existing row is always deleted first, so the insert that follows can never
                // create a duplicate favorite. IsItemFavorite then rereads the table to redraw the
                // icon.
                RunParameterizedNonQuery("DELETE FROM generalstore_users_favorites WHERE (UserID=@UserID AND FundraiserID=@FundraiserID)",
                    new MySqlParameter("@UserID", logged_in_UserID),
                    new MySqlParameter("@FundraiserID", Current_Fundraiser.ItemID));
                if (isFav)
                {
                    RunParameterizedNonQuery("INSERT INTO generalstore_users_favorites (UserID, FundraiserID) VALUES (@UserID, @FundraiserID)",
                        new MySqlParameter("@UserID", logged_in_UserID),
                        new MySqlParameter("@FundraiserID", Current_Fundraiser.ItemID));
                }

                IsItemFavorite();
            }
            else
            {
                // The load handler removes itself after its first run, so later partial postbacks
                // do not reopen the login dialog.
                var msg = "function f(){OpenLoginSignup(false); Sys.Application.remove_load(f);}Sys.Application.add_load(f);";
                ScriptManager.RegisterStartupScript(this.Page, this.Page.GetType(), "key", msg, true);
            }
        }

        protected void LoadSuggestedItems()
        {

        }

        /// <summary>
        /// Reloads the master page's cart, when the master is a GeneralStoreMaster, and registers a
        /// script that opens the cart panel.
        /// </summary>
        protected void productlist_QuickAddClick(object sender, EventArgs e)
        {
            LoadSuggestedItems();

            GeneralStoreMaster MasterPage = Master as GeneralStoreMaster;
            if (MasterPage != null)
            {
                MasterPage.LoadUsersCart();
                ScriptManager.RegisterStartupScript(this.Page, this.Page.GetType(), "OpenCart", "function f(){OpenCart(); return false; Sys.Application.remove_load(f);}Sys.Application.add_load(f);", true);
            }
        }

        protected void rpt_donation_options_ItemDataBound(object sender, RepeaterItemEventArgs e)
        {
            // DonationValue is an attribute set in the item template. Numeric values are shown
            // with a "$" prefix, for example "20" becomes "$20", and "Other" is shown unchanged.
            Button btn_amount = (Button)e.Item.FindControl("btn_amount");

            string donationValue = btn_amount.Attributes["DonationValue"];

            btn_amount.CssClass = "text_zenretix_label_large button_amount";
            if (donationValue != "Other")
            {
                btn_amount.Text = "$" + donationValue;
            }
            else
            {
                btn_amount.Text = donationValue;
            }
          
            // The button matching Donation_Amount gets the selected class. Before any click
            // Donation_Amount is "0", which matches no button, so none is highlighted.
            if (donationValue == Donation_Amount.ToString())
            {
                btn_amount.CssClass += " selected";
            }
        }

        protected void btn_amount_Click(object sender, EventArgs e)
        {
            var btn = (Button)sender;
            // The choice is stored both in the hidden field, which LoadDonationValues reads, and
            // in view state, which the add-to-cart handler reads.
            hdn_selected_amount.Value = btn.Attributes["DonationValue"].ToString();
            Donation_Amount = btn.Attributes["DonationValue"].ToString();

            // A fixed amount enables adding to the cart immediately. "Other" reveals the text box
            // and enables the button only if its current text parses as a number.
            if (Donation_Amount != "Other")
            {
                other_donation_ammount.Visible = false;
                btn_add_to_cart.Enabled = true;
            }
            else
            {
                other_donation_ammount.Visible = true;
                EnableAddToCartButton();
            }

            LoadDonationValues();
            up_mainItem.Update(); 
        }

        protected void btn_other_donation_amount_Click(object sender, EventArgs e)
        {
            EnableAddToCartButton();
            up_mainItem.Update();
        }

        /// <summary>
        /// The button starts disabled. Text that parses as a double is rounded to two places and
        /// written back, for example "12.3456" becomes "12.35", and the button is enabled.
        /// Unparseable text is cleared and the button stays disabled.
        /// </summary>
        protected void EnableAddToCartButton()
        {
            btn_add_to_cart.Enabled = false;

            double amount;
            if (double.TryParse(txt_other_donation_amount.Text, out amount))
            {
                txt_other_donation_amount.Text = Math.Round(amount, 2).ToString();
                btn_add_to_cart.Enabled = true;
            }
            else
            {
                txt_other_donation_amount.Text = "";
            }
        }

        /// <summary>
        /// Looks up the product by the ProductID attribute of the clicked button and fills the
        /// customize drawer: name, multi-select add-ons, single-select radio list and prices. Each
        /// add-on wrapper is hidden when its list is empty. The ProductID is copied onto the
        /// drawer's add button for btn_add_product_to_cart_Click. The update panel is refreshed,
        /// and a startup script opens the drawer.
        /// </summary>
        protected void btn_product_customize_Click(object sender, EventArgs e)
        {
            if (!string.IsNullOrEmpty(logged_in_UserID))
            {
                Fundraiser currentFundraiser = this.Current_Fundraiser as Fundraiser;
                if (currentFundraiser != null)
                {
                    FundraiserProduct currentProduct = currentFundraiser.GetProductByID(((Button)sender).Attributes["ProductID"].ToString());
                    {
                        customize_product_drawer_copy.Text = currentProduct.Name;

                        rpt_product_multiselect_addons.DataSource = currentProduct.AddOnsMultiSelect;
                        rpt_product_multiselect_addons.DataBind();
                        ph_multiselect_addons_wrapper.Visible = currentProduct.AddOnsMultiSelect.Count != 0;

                        // Items are cleared first so that options from a previously customized
                        // product do not pile up. Any radio item with empty text is then hidden.
                        rbl_addons.Items.Clear();
                        foreach (var addon in currentProduct.AddOnsSingleSelect)
                        {
                            ListItem item = new ListItem(addon.Name, addon.AddOnID.ToString());
                            rbl_addons.Items.Add(item);
                        }
                        ph_single_select_wrapper.Visible = currentProduct.AddOnsSingleSelect.Count != 0;

                        foreach (ListItem item in rbl_addons.Items)
                        {
                            if (item.Text != "")
                            {
                                item.Attributes.CssStyle.Add("display", "flex");
                                item.Attributes.CssStyle.Add("flex-wrap", "nowrap");
                                item.Attributes["class"] = "text_zenretix_body_large";
                            }
                            else
                            {
                                item.Attributes.CssStyle.Add("display", "none !important");
                            }
                        }
                        // The price repeater is bound to the same single-select list as the radio
                        // buttons, so its rows follow the same order.
                        rpt_addon_prices.DataSource = currentProduct.AddOnsSingleSelect;
                        rpt_addon_prices.DataBind();

                        if (currentProduct.AllowCustomMessage == true)
                        {
                            lbl_product_custom_message_copy.Text = currentProduct.MessageInstructions;
                            // The comment box is emptied each time the drawer opens, so text typed
                            // for a previous product is not carried over.
                            txt_product_custom_comment.Text = "";
                            ph_product_custom_comment.Visible = currentProduct.AllowCustomMessage;
                        }
                        else
                        {
                            ph_product_custom_comment.Visible = currentProduct.AllowCustomMessage;
                        }

                        btn_add_product_to_cart.Attributes["ProductID"] = currentProduct.ProductID.ToString();
                        up_community_ed_details.Update();

                        var OpenDrawer = "function f() { OpenCustomizeProcess(); Sys.Application.remove_load(f); } Sys.Application.add_load(f);";
                        ScriptManager.RegisterStartupScript(this.Page, this.Page.GetType(), "OpenCustomizeProcess", OpenDrawer, true);
                    }
                }
            }
            else
            {
                var msg = "function f(){OpenLoginSignup(false); Sys.Application.remove_load(f);}Sys.Application.add_load(f);";
                ScriptManager.RegisterStartupScript(this.Page, this.Page.GetType(), "key", msg, true);
            }
        }
        protected void rpt_product_multiselect_addons_ItemDataBound(object sender, RepeaterItemEventArgs e)
        {

        }

        protected void rpt_singleSelect_addons_ItemDataBound(object sender, RepeaterItemEventArgs e)
        {

        }

        protected void btn_share_item_Click(object sender, EventArgs e)
        {
            string URL;

            // On the default port the link has no port and a /Store prefix. On any other port a
            // localhost host gets the port without /Store, and any other host gets both the port
            // and /Store.
            if (Request.Url.IsDefaultPort)
            {
                URL = Request.Url.Scheme + "://" + Request.Url.Host + "/Store/Fundraiser_details.aspx?ItemID=" + Current_Fundraiser.ItemID;
            }
            else if (Request.Url.Host.Contains("localhost"))
            {
                URL = Request.Url.Scheme + "://" + Request.Url.Host + ":" + Request.Url.Port + "/Fundraiser_details.aspx?ItemID=" + Current_Fundraiser.ItemID;
            }
            else
            {
                URL = Request.Url.Scheme + "://" + Request.Url.Host + ":" + Request.Url.Port + "/Store/Fundraiser_details.aspx?ItemID=" + Current_Fundraiser.ItemID;
            }

            var myConnection = new MySqlConnection(DataAccess.ConnectionString());

            string subject;
            string body;
            // Get email subject and body

            GeneralStore.Email.GetProductSharedEmail(txt_share_sender_name.Text, txt_share_recipients_name.Text, txt_share_Message.Text, hdn_ProductImageURL.Value, lbl_item_name.Text, lbl_fundraiser_description.Text, URL, out subject, out body, myConnection);

            // Subject and body come from GetProductSharedEmail, using the item name, description
            // and image already on the page. On a successful send the form is swapped for the
            // confirmation and the popup closes after 5 seconds; on failure the form stays as it
            // is.
            if (GeneralStore.Email.SendEmail(subject, body, txt_share_recipients_email.Text, txt_share_sender_email.Text))
            {
                div_share_item_main.Attributes.Add("style", "display:none");
                div_share_item_confirm.Attributes.Add("style", "display:block");

                // Close and CLear
                var closeShare = "setTimeout(function () { SharePopupDone(); }, 5000);";
                ScriptManager.RegisterStartupScript(this.Page, this.Page.GetType(), "Close Share", closeShare, true);
            }
        }

        protected void btn_add_to_cart_Click(object sender, EventArgs e)
        {
            // Adds a donation fundraiser to the cart. The amount is the preset value, or the
            // cleaned text from the "Other" box. The product argument is the string "NULL" and the
            // add-on list is empty. The master cart is then reloaded and opened.
            if (!string.IsNullOrEmpty(logged_in_UserID))
            {
                Fundraiser currentFundraiser = this.Current_Fundraiser as Fundraiser;
                // User-entered text goes through StringCleaner before it reaches the cart.
                string customComment = Common_thread_safe.StringCleaner(txt_fundraiser_message.Text);
                string amount;

                if (Donation_Amount != "Other")
                {
                    amount = Donation_Amount;
                }
                else
                {
                    amount = Common_thread_safe.StringCleaner(txt_other_donation_amount.Text);
                }

                List<string> multi_select_addons = new List<string>();

                GeneralStore.Cart.AddFundraiserToCart(logged_in_UserID, currentFundraiser.ItemID, currentFundraiser.FundraiserImage, "NULL", customComment, amount, multi_select_addons);

                // Update Cart 
                GeneralStoreMaster MasterPage = Master as GeneralStoreMaster;
                if (MasterPage != null)
                {
                    MasterPage.LoadUsersCart();
                }

                var closeShare = "OpenCart();";
                ScriptManager.RegisterStartupScript(this.Page, this.Page.GetType(), "Open Cart", closeShare, true);
            }
            else
            {
                var msg = "function f(){OpenLoginSignup(false); Sys.Application.remove_load(f);}Sys.Application.add_load(f);";
                ScriptManager.RegisterStartupScript(this.Page, this.Page.GetType(), "key", msg, true);
            }
        }

        protected void btn_add_product_to_cart_Click(object sender, EventArgs e)
        {
            // ProductID comes from the attribute that btn_product_customize_Click set on this
            // button, so the drawer must have been opened for a product first.
            if (!string.IsNullOrEmpty(logged_in_UserID))
            {
                Fundraiser currentFundraiser = this.Current_Fundraiser as Fundraiser;
                string productID = ((Button)sender).Attributes["ProductID"].ToString();
                FundraiserProduct currentProduct = currentFundraiser.GetProductByID(productID);

                string customComment = Common_thread_safe.StringCleaner(txt_product_custom_comment.Text);
                List<string> addons = new List<string>();

                string single_select_value = rbl_addons.SelectedValue;
                // SelectedValue is empty when no radio button is chosen, and in that case no
                // single-select add-on is added.
                if (single_select_value != "")
                {
                    addons.Add(single_select_value);
                }

                // Each checked multi-select box contributes its AddOnID attribute. Together with
                // the radio choice, these IDs go to the cart with an amount of "0".
                foreach (RepeaterItem item in rpt_product_multiselect_addons.Items)
                {
                    var checkboxPay = (CheckBox)item.FindControl("cb_addon");
                    if (checkboxPay.Checked)
                    {
                        addons.Add(checkboxPay.Attributes["AddOnID"]);
                    }
                }

                GeneralStore.Cart.AddFundraiserToCart(logged_in_UserID, currentFundraiser.ItemID, currentFundraiser.FundraiserImage, currentProduct.ProductID, customComment, "0", addons);

                // Update Cart 
                GeneralStoreMaster MasterPage = Master as GeneralStoreMaster;
                if (MasterPage != null)
                {
                    MasterPage.LoadUsersCart();
                }
                // Closes the customize drawer and opens the cart in one startup script.
                var closeShare = "CloseCustomizeProcess(); OpenCart();";
                ScriptManager.RegisterStartupScript(this.Page, this.Page.GetType(), "Open Cart", closeShare, true);
            }
            else
            {
                var msg = "function f(){OpenLoginSignup(false); Sys.Application.remove_load(f);}Sys.Application.add_load(f);";
                ScriptManager.RegisterStartupScript(this.Page, this.Page.GetType(), "key", msg, true);
            }
        }

        protected void rpt_products_ItemDataBound(object sender, RepeaterItemEventArgs e)
        {
            FundraiserProduct currentItem = (FundraiserProduct)e.Item.DataItem;
            Button customizeButton = (Button)e.Item.FindControl("btn_product_customize");
            Button addToCartButton = (Button)e.Item.FindControl("btn_add_product_to_cart");

            // A product with a custom message or any add-ons shows only the Customize button; any
            // other product shows only the direct add button. Null add-on lists count as empty.
            if (currentItem.AllowCustomMessage || (currentItem.AddOnsMultiSelect != null && currentItem.AddOnsMultiSelect.Count > 0) || (currentItem.AddOnsSingleSelect != null && currentItem.AddOnsSingleSelect.Count > 0))
            {
                addToCartButton.Style.Add("display", "none");
            }
            else
            {
                customizeButton.Style.Add("display", "none");
            }
        }

        public string logged_in_UserID
        {
            get
            {
                // The user ID is read from session. A missing value returns an empty string rather
                // than null, so callers test it with IsNullOrEmpty.
                string m_UserID = (string)Session["GeneralStoreUserID"];
                if (m_UserID != null)
                {
                    return m_UserID;
                }
                return string.Empty;
            }
            set
            {
                Session["GeneralStoreUserID"] = value;
            }
        }

        private string Donation_Amount
        {
            get
            {
                // Before any amount is chosen this returns "0", a value that matches none of the
                // donation buttons.
                if (this.ViewState["DonationAmount"] == null)
                {
                    return "0";
                }

                return (string)this.ViewState["DonationAmount"];
            }
            set
            {
                this.ViewState["DonationAmount"] = value;
            }
        }

        public Fundraiser Current_Fundraiser
        {
            get
            {
                // The fundraiser is kept in view state, so postbacks reuse it without reloading;
                // this requires Fundraiser to be storable in view state. The getter returns null
                // when nothing is stored or the stored value is not a Fundraiser.
                return this.ViewState["CurrentFundraiser"] as Fundraiser;
            }
            set
            {
                this.ViewState["CurrentFundraiser"] = value;
            }
        }
    }
}
