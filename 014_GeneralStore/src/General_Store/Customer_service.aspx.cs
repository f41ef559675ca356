/*
 * Builds the store's customer service page from the general store settings row. On the first
 * request Page_Load reads the settings once and passes that same DataTable to the contact, returns
 * and pickup loaders. The image, FAQ and payment loaders get or hold their own content. Binding
 * the two repeaters raises their ItemDataBound handlers, which hide contact rows that have no
 * email and turn FAQ answer line breaks into HTML. A tabToShow query value then decides which
 * panel is shown and which menu item is marked selected, and it registers a scroll script. Three
 * session keys are cleared on every request, postbacks included.
 */
using TelmeLio;
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Linq;

using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;

using IxlaRex;
using IxlaRex.GeneralStore;
using EvroVex;
using Haley.Utils;

namespace General_Store
{
    public partial class Customer_service : System.Web.UI.Page
    {
        /// <summary>
        /// Controls keep their text and attributes in view state, so all loading happens only on
        /// the first GET. The Session.Remove calls after the if block still run on every postback.
        /// </summary>
        protected void Page_Load(object sender, EventArgs e)
        {
            // Each settings loader reads dt_settings.Rows[0] with no row-count check, so the
            // settings query must return at least one row or these calls throw.
            if (!IsPostBack)
            {
                // get the general store settings
                DataTable dt_settings = Detail.LoadGeneralStoreSettings(new MySql.Data.MySqlClient.MySqlConnection(DataAccess.ConnectionString()));

                // load the settings with contact information data
                LoadContactUsData(ref dt_settings);

                // load the school image
                LoadSchoolImage();

                // load the FAQs
                LoadFAQsData();

                // load the Returns and Exchange data
                LoadReturnsAndExchangeDesc(ref dt_settings);
                // load the Order and Pickup data
                LoadOrderPickupDesc(ref dt_settings);
                // load the Payment Info data
                LoadPaymentInfoDesc();

                // are we supposed to show a specific tab & scroll to it?
                string tab_to_show = Request.QueryString["tabToShow"];
                // The tab is applied last, after every panel has its content. ShowSpecificTab only
                // changes display styles and CSS classes, so load order does not affect the
                // content itself.
                if (!string.IsNullOrEmpty(tab_to_show))
                    ShowSpecificTab(tab_to_show);
            }

            // These removals sit outside the IsPostBack check, so the three session values are
            // dropped on both the first load and every postback of this page.
            Session.Remove("LoginRedirect");
            Session.Remove("ProductsPagePageNumber");
            Session.Remove("OrderHistoryPagePageNumber");
        }

        /// <summary>
        /// Unlike the other loaders, this one runs its own query instead of using dt_settings. It
        /// only checks that a non-null SchoolImage exists; the image bytes are served by the
        /// GetSpecificLogo.asmx endpoint.
        /// </summary>
        protected void LoadSchoolImage()
        {
            string table_name = "generalstore_settings";

            DataTable image_data = DataAccess.RunSqlQuerywithDataTable($"SELECT SchoolImage FROM {table_name};");
            // If there is no settings row or the column is DBNull, ImageUrl is left at whatever
            // the markup sets.
            if ((image_data.Rows.Count > 0) && (!Convert.IsDBNull(image_data.Rows[0]["SchoolImage"])))
            {
                // The t parameter holds the current tick count, so the URL is different on each
                // load and the browser does not reuse a cached copy of an older image.
                img_contact_us.ImageUrl = "GetSpecificLogo.asmx/GetGeneralStoreSchoolImage?width=" +
                    ProductImageSizes.Full.Width + "&height=" + ProductImageSizes.Full.Height + "&t=" + DateTime.Now.Ticks.ToString();
            }
        }

        /// <summary>
        /// Builds a five-row Title/Email table in a fixed order (general, products, community ed,
        /// events, fundraisers) and binds it. Then it fills the store address, map link, phone and
        /// pickup location controls from the same settings row.
        /// </summary>
        private void LoadContactUsData(ref DataTable dt_settings)
        {
            // create a datatable to bind to the Contact Us repeater using the email fields from the settings table
            var contactData = new System.Data.DataTable();
            contactData.Columns.Add("Title", typeof(string));
            contactData.Columns.Add("Email", typeof(string));

            System.Data.DataRow row1 = contactData.NewRow();
            row1["Title"] = "General questions";
            // ToString on a DBNull column gives an empty string, and rpt_contact_us_ItemDataBound
            // later hides any row whose Email is empty.
            row1["Email"] = dt_settings.Rows[0]["EmailGeneral"].ToString();
            contactData.Rows.Add(row1);

            System.Data.DataRow row2 = contactData.NewRow();
            row2["Title"] = "Apparel and accessories";
            row2["Email"] = dt_settings.Rows[0]["EmailProducts"].ToString();
            contactData.Rows.Add(row2);

            System.Data.DataRow row3 = contactData.NewRow();
            row3["Title"] = "Community Education";
            row3["Email"] = dt_settings.Rows[0]["EmailCommunityEd"].ToString();
            contactData.Rows.Add(row3);

            System.Data.DataRow row4 = contactData.NewRow();
            row4["Title"] = "Events";
            row4["Email"] = dt_settings.Rows[0]["EmailEvents"].ToString();
            contactData.Rows.Add(row4);

            System.Data.DataRow row5 = contactData.NewRow();
            row5["Title"] = "Fundraisers";
            row5["Email"] = dt_settings.Rows[0]["EmailFundraisers"].ToString();
            contactData.Rows.Add(row5);

            // bind the repeater
            rpt_contact_us.DataSource = contactData;
            // DataBind raises rpt_contact_us_ItemDataBound once for each of the five rows, and
            // that handler decides whether each row is visible.
            rpt_contact_us.DataBind();

            // now load the address and phone information
            lbl_address_data.Text = dt_settings.Rows[0]["SchoolAddress"].ToString();
            // Trimming first means an address line that holds only spaces counts as empty, and the
            // next line hides its label.
            lbl_address2_data.Text = dt_settings.Rows[0]["SchoolAddress2"].ToString().Trim();
            lbl_address2_data.Visible = (!string.IsNullOrEmpty(lbl_address2_data.Text));
            // The line is the city, then a comma and space, then the state, a space and the zip.
            // Empty parts still leave the separators, for example ",  " when all three are empty.
            lbl_csz_data.Text = dt_settings.Rows[0]["SchoolCity"].ToString() + ", " + dt_settings.Rows[0]["SchoolState"].ToString() + " " + dt_settings.Rows[0]["SchoolZip"].ToString();

            // create the url for a Google Map link for this address
            string url_for_google_maps_directions = Haley.Utils.SafeBase64UrlEncoder.DecodeBase64Url("http://maps.google.com/?q=" + lbl_address_data.Text + ", " + lbl_csz_data.Text);
            // The URL goes inside a single-quoted JavaScript string literal, so clicking the div
            // opens the map in a new browser tab.
            div_store_map_link.Attributes["onclick"] = $"window.open('{url_for_google_maps_directions}', '_blank');";

            // now load the phone
            string phone = Material_UI_Helpers.FormatPhoneNumber(dt_settings.Rows[0]["SchoolPhone"].ToString());
            // The link text shows the formatted number, while NavigateUrl below uses only its
            // digits.
            lnk_store_contact_info_phone.Text = phone;
            // create the numbers only field to use in the tel link
            string phone_numbers_only = new string(phone.Where(char.IsDigit).ToArray());
            lnk_store_contact_info_phone.NavigateUrl = "tel:" + phone_numbers_only;

            // now load the pickup location data

            // get the pickup location data from the general store settings
            Detail.PickupLocationData pickup_location_data = Detail.GetPickupLocationData(dt_settings);

            // If both Building and Room are empty, this label still shows ", ".
            lbl_pickup_building_and_room.Text = pickup_location_data.Building + ", " + pickup_location_data.Room;
            lbl_pickup_hours.Text = pickup_location_data.Hours;
            lbl_pickup_address.Text = pickup_location_data.AddressLine1;
            lbl_pickup_address2.Text = pickup_location_data.AddressLine2;
            // Unlike the store address, this value is not trimmed, so a second line that holds
            // only spaces stays visible.
            lbl_pickup_address2.Visible = (!string.IsNullOrEmpty(lbl_pickup_address2.Text));
            lbl_pickup_csz.Text = pickup_location_data.CSZ;
            // create the url for a Google Map link for this address
            string pickup_url_for_google_maps_directions = Haley.Utils.SafeBase64UrlEncoder.DecodeBase64Url("http://maps.google.com/?q=" + lbl_pickup_address.Text + ", " + lbl_pickup_csz.Text);
            // Built the same way as the store map link, but from the pickup address labels.
            div_pickup_map_link.Attributes["onclick"] = $"window.open('{pickup_url_for_google_maps_directions}', '_blank');";
            // now load the phone
            lnk_pickup_info_phone.Text = pickup_location_data.Phone;
            // create the numbers only field to use in the tel link
            string pickup_phone_numbers_only = new string(pickup_location_data.Phone.Where(char.IsDigit).ToArray());
            lnk_pickup_info_phone.NavigateUrl = "tel:" + pickup_phone_numbers_only;
        }

        /// <summary>
        /// The FAQ data source must give rows with an Answer column as DataRowView items, because
        /// rpt_faqs_ItemDataBound reads them that way.
        /// </summary>
        private void LoadFAQsData()
        {
            // bind the frequently asked questions to the repeater
            rpt_faqs.DataSource = Detail.LoadFrequentlyAskedQuestions();
            rpt_faqs.DataBind();
        }

        /// <summary>
        /// The order of the three Replace calls matters. For "a\r\nb", replacing "\r\n" first gives
        /// "a&lt;br /&gt;b". If "\n" went first, the result would be "a\r&lt;br /&gt;b" and then
        /// "a&lt;br /&gt;&lt;br /&gt;b", a doubled break.
        /// </summary>
        private void LoadReturnsAndExchangeDesc(ref DataTable dt_settings)
        {
            string ret_exc_desc = dt_settings.Rows[0]["ReturnsAndExchanges"].ToString();

            // fix the CRLF
            ret_exc_desc = ret_exc_desc.Replace("\r\n", "<br />");
            ret_exc_desc = ret_exc_desc.Replace("\n", "<br />");
            ret_exc_desc = ret_exc_desc.Replace("\r", "<br />");

            // A Label writes its Text into the page without encoding, so the <br /> tags show as
            // line breaks. Any HTML stored in the setting is rendered as markup too.
            lbl_returns_and_exchanges.Text = ret_exc_desc;
        }

        /// <summary>
        /// Same conversion as LoadReturnsAndExchangeDesc, applied to the OrderPickup setting.
        /// </summary>
        private void LoadOrderPickupDesc(ref DataTable dt_settings)
        {
            string ret_pin_desc = dt_settings.Rows[0]["OrderPickup"].ToString();

            // fix the CRLF
            ret_pin_desc = ret_pin_desc.Replace("\r\n", "<br />");
            ret_pin_desc = ret_pin_desc.Replace("\n", "<br />");
            ret_pin_desc = ret_pin_desc.Replace("\r", "<br />");

            lbl_order_pickup.Text = ret_pin_desc;
        }

        /// <summary>
        /// This is the one text tab whose content is fixed HTML in the code rather than read from
        /// the settings row, so changing it means changing this string.
        /// </summary>
        private void LoadPaymentInfoDesc()
        {
            string payment_info_desc = @"<p><span style='font-size: 14px;'>We strive to make your shopping experience as smooth and secure as possible. Here&rsquo;s what you need to know about payment on our site:</span></p>
<p><span style='font-size: 14px;'><strong>Accepted payment methods</strong></span></p>
<p><span style='font-size: 14px;'>We accept a variety of payment options, including major credit cards (Visa, MasterCard, American Express), debit cards, and PayPal.</span></p>
<p><span style='font-size: 14px;'><strong>Security</strong></span></p>
<p><span style='font-size: 14px;'>All transactions are processed through secure, encrypted channels to ensure your personal and financial information remains safe. We use industry-standard SSL (Secure Socket Layer) technology to protect your data.</span></p><p><span style='font-size: 16px;'><strong>Payment processing</strong></span></p><p><span style='font-size: 14px;'>Charges will be applied to your payment method at the time of order confirmation. For pre-orders or back-ordered items, your payment may be processed at the time of shipping.</span><span style='font-size: 14px;'></span></p><p><span style='font-size: 16px;'><strong>Billing information</strong></span></p>
<p><span style='font-size: 14px;'>Please ensure that the billing information provided matches the information on file with your financial institution to avoid any delays in processing your order.</span></p>

<p><span style='font-size: 16px;'><strong>Payment issues</strong></span></p>
<p><span style='font-size: 14px;'>If you encounter any issues with your payment, please contact our customer service team as soon as possible. We are here to assist with any discrepancies or problems you may experience.</span></p>

<p><span style='font-size: 16px;'><strong>Refunds and adjustments</strong></span></p>
<p><span style='font-size: 14px;'>Refunds will be processed to the original payment method. Please refer to our [Returns and Exchanges Policy] for more information on how refunds are handled.</span></p>
<p><span style='font-size: 14px;'>If you have any questions about payment, feel free to reach out to our customer service team. We&rsquo;re here to help ensure your transaction is smooth and secure.</span></p>";

            // Assigned as markup, so the inline spans and paragraphs render as formatting, not as
            // visible tags.
            lbl_payment_info.Text = payment_info_desc;
        }

        /// <summary>
        /// Runs once for each bound FAQ row. Header, footer and separator items have no data row,
        /// so the item-type check skips them.
        /// </summary>
        protected void rpt_faqs_ItemDataBound(object sender, RepeaterItemEventArgs e)
        {
            // are we working with either an item or an alternating item?
            if (e.Item.ItemType == ListItemType.Item || e.Item.ItemType == ListItemType.AlternatingItem)
            {
                // The "as" casts give null instead of throwing, and the null check below then
                // skips the item quietly.
                System.Data.DataRowView row = e.Item.DataItem as System.Data.DataRowView;

                Label lbl_faq_question = e.Item.FindControl("lbl_faq_question") as Label;

                if (lbl_faq_question != null && row != null)
                {
                    string the_answer = row["Answer"].ToString();

                    // fix the CRLF
                    the_answer = the_answer.Replace("\r\n", "<br />");
                    the_answer = the_answer.Replace("\n", "<br />");
                    the_answer = the_answer.Replace("\r", "<br />");

                    // The line-break-converted Answer text is written into the label that has the
                    // ID lbl_faq_question.
                    lbl_faq_question.Text = the_answer;
                }
            }
        }

        /// <summary>
        /// Runs once for each of the five contact rows built in LoadContactUsData.
        /// </summary>
        protected void rpt_contact_us_ItemDataBound(object sender, RepeaterItemEventArgs e)
        {
            // are we working with either an item or an alternating item?
            if (e.Item.ItemType == ListItemType.Item || e.Item.ItemType == ListItemType.AlternatingItem)
            {
                // A direct cast, so a data item that is not a DataRowView would throw here instead
                // of being skipped.
                System.Data.DataRowView row = (System.Data.DataRowView)e.Item.DataItem;

                // For example, if EmailEvents is DBNull, its ToString is "", so the Events row is
                // hidden and the other four still show.
                if (row != null && string.IsNullOrEmpty(row.Row["Email"].ToString()))
                {
                    e.Item.Visible = false;
                }
            }
        }

        /// <summary>
        /// Hides all five panels and resets the four menu items, then shows one panel and marks its
        /// menu item selected. Any value other than the four keys below leaves every panel hidden
        /// and registers no script.
        /// </summary>
        protected void ShowSpecificTab(string tabToShow)
        {
            // hide all the panels
            pnl_contact_us.Style.Add("display", "none");
            pnl_faqs.Style.Add("display", "none");
            pnl_returns_exchanges.Style.Add("display", "none");
            pnl_order_pickup.Style.Add("display", "none");
            pnl_payment_info.Style.Add("display", "none");

            // reset all the CSS classes
            contact_us_item.Attributes["class"] = "panel_menu_item_wrapper";
            faqs_item.Attributes["class"] = "panel_menu_item_wrapper";
            returns_exchanges_item.Attributes["class"] = "panel_menu_item_wrapper";
            order_pickup_item.Attributes["class"] = "panel_menu_item_wrapper";

            // Stays empty unless a known tab matched, and the check at the end uses that to decide
            // whether to register a script.
            string script = "";

            // show the selected panel
            if (tabToShow == "contact_us")
            {
                pnl_contact_us.Style.Add("display", "flex");
                contact_us_item.Attributes["class"] += " selected_panel_item";

                script = "scrollToElementByKey('contact_us');";
            }
            else if (tabToShow == "faqs")
            {
                pnl_faqs.Style.Add("display", "flex");
                faqs_item.Attributes["class"] += " selected_panel_item";

                script = "scrollToElementByKey('faqs');";
            }
            else if (tabToShow == "returns_exchanges")
            {
                pnl_returns_exchanges.Style.Add("display", "flex");
                returns_exchanges_item.Attributes["class"] += " selected_panel_item";

                // The client scroll key here is returns_and_exchanges, which is not the same as
                // the tabToShow value returns_exchanges.
                script = "scrollToElementByKey('returns_and_exchanges');";
            }
            else if (tabToShow == "order_pickup")
            {
                pnl_order_pickup.Style.Add("display", "flex");
                order_pickup_item.Attributes["class"] += " selected_panel_item";

                script = "scrollToElementByKey('order_pickup');";
            }

            // Passing true makes ASP.NET wrap the code in script tags. The fixed key ScrollScript
            // means only one such script is registered per page.
            if (!string.IsNullOrEmpty(script))
                // Register the JavaScript code
                ClientScript.RegisterStartupScript(this.GetType(), "ScrollScript", script, true);
        }

        // Reference to controls
        protected System.Web.UI.HtmlControls.HtmlGenericControl page_content_wrapper;
        /// <summary>
        /// These fields are tied by ID to the controls in the page markup, and the loaders above
        /// write into them.
        /// </summary>
        protected System.Web.UI.WebControls.Image img_illustration;
        protected System.Web.UI.WebControls.Label lbl_page_title;
        protected System.Web.UI.HtmlControls.HtmlGenericControl contact_us_item;
        protected System.Web.UI.WebControls.Label lbl_contact_us_menu_item;
        protected System.Web.UI.HtmlControls.HtmlGenericControl faqs_item;
        protected System.Web.UI.WebControls.Label lbl_FAQs_menu_item;
        protected System.Web.UI.HtmlControls.HtmlGenericControl returns_exchanges_item;
        protected System.Web.UI.WebControls.Label lbl_returns_and_exchanges_menu_item;
        protected System.Web.UI.HtmlControls.HtmlGenericControl order_pickup_item;
        protected System.Web.UI.WebControls.Label lbl_order_pickup_menu_item;
        protected System.Web.UI.WebControls.Panel pnl_contact_us;
        protected System.Web.UI.WebControls.Image img_contact_us;
        protected System.Web.UI.WebControls.Label lbl_store_contact_info;
        protected System.Web.UI.WebControls.Image img_email_icon;
        protected System.Web.UI.WebControls.Label lbl_email_area_title;
        protected System.Web.UI.WebControls.Repeater rpt_contact_us;
        protected System.Web.UI.WebControls.Image img_address_header_icon;
        protected System.Web.UI.WebControls.Label lbl_address_header_title;
        protected System.Web.UI.HtmlControls.HtmlGenericControl div_store_map_link;
        protected System.Web.UI.WebControls.Label lbl_address_data;
        protected System.Web.UI.WebControls.Label lbl_address2_data;
        protected System.Web.UI.WebControls.Label lbl_csz_data;
        protected System.Web.UI.WebControls.Image img_phone_header_icon;
        protected System.Web.UI.WebControls.Label lbl_phone_header_title;
        protected System.Web.UI.WebControls.HyperLink lnk_store_contact_info_phone;
        protected System.Web.UI.WebControls.Label lbl_order_pickup_info;
        protected System.Web.UI.WebControls.Image img_pickup_location_icon;
        protected System.Web.UI.WebControls.Label lbl_pickup_location_title;
        protected System.Web.UI.HtmlControls.HtmlGenericControl div_pickup_map_link;
        protected System.Web.UI.WebControls.Label lbl_pickup_building_and_room;
        protected System.Web.UI.WebControls.Label lbl_pickup_address;
        protected System.Web.UI.WebControls.Label lbl_pickup_address2;
        protected System.Web.UI.WebControls.Label lbl_pickup_csz;
        protected System.Web.UI.WebControls.Image img_pickup_hours_icon;
        protected System.Web.UI.WebControls.Label lbl_pickup_hours_title;
        protected System.Web.UI.WebControls.Label lbl_pickup_hours;
        protected System.Web.UI.WebControls.Image img_pickup_phone_icon;
        protected System.Web.UI.WebControls.Label lbl_pickup_phone_title;
        protected System.Web.UI.WebControls.HyperLink lnk_pickup_info_phone;
        protected System.Web.UI.WebControls.Panel pnl_faqs;
        protected System.Web.UI.WebControls.Repeater rpt_faqs;
        protected System.Web.UI.WebControls.Panel pnl_returns_exchanges;
        protected System.Web.UI.WebControls.Label lbl_returns_and_exchanges;
        protected System.Web.UI.WebControls.Panel pnl_order_pickup;
        protected System.Web.UI.WebControls.Label lbl_order_pickup;
        protected System.Web.UI.WebControls.Panel pnl_payment_info;
        /// <summary>
        /// Receives the fixed HTML from LoadPaymentInfoDesc, and ShowSpecificTab hides it, like the
        /// other four panels.
        /// </summary>
        protected System.Web.UI.WebControls.Label lbl_payment_info;
    }
}
