/*
 * Runs the general store checkout page. On the first request it checks the login, fills the pickup
 * location from store settings, loads the contact's emails, phones and payment customer, and
 * totals the cart with its convenience fee and stock warnings. Session holds values that last
 * across pages: the user ID, names, email and phone lists and the preview flag. ViewState holds
 * values that last only for this page and its postbacks, such as which kinds of items are in the
 * cart and the stock-message tables. Page_Load calls the loaders in a fixed order, and
 * LoadUsersCart relies on the redirect already done by LoadUserDefaultSettings and on the
 * ViewState stock tables. DeleteCustomer clears the stored payment customer link and re-runs the
 * contact loader.
 */
using EvroVex;
using TelmeLio;
using ZENRETIXEventManager.OnlineRegistration.Profile;
using IxlaRex.GeneralStore;
using BririVio;
using MySql.Data.MySqlClient;
using Newtonsoft.Json;
using OnlinePayments;
using System;
using System.Collections.Generic;
using System.Configuration;
using System.Data;
using System.Globalization;
using System.Web;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;

namespace General_Store
{
    public partial class Checkout : System.Web.UI.Page
    {
        /// <summary>
        /// hdn_PublicKey, hdn_ConvenienceFeePecent and hdn_ConvenienceFeeFlat are filled by
        /// LoadUsersCart, and hdn_CustomerID is filled by LoadUserDefaultSettings; as hidden
        /// fields, their values are written into the rendered page.
        /// </summary>
        protected HiddenField hdn_PublicKey;
        protected HiddenField hdn_CustomerID;
        protected HiddenField hdn_ConvenienceFeePecent;
        protected HiddenField hdn_ConvenienceFeeFlat;
        protected HiddenField hdn_ChargeToken;
        protected HiddenField hdn_payment_methodID;
        protected HtmlGenericControl checkout_main;
        protected HtmlGenericControl div_cart_messages;
        protected Label lbl_cart_messages_title;
        protected ImageButton img_close_cart_message;
        protected HtmlGenericControl div_cartOutOfStock;
        protected Label lbl_cartOutofStock;
        protected Repeater rpt_cartOutOfStockImages;
        protected HtmlGenericControl div_cartLowStock;
        protected Label lbl_cartQuantityChanged;
        protected Repeater rpt_cartLowStockImages;
        protected Label lbl_your_cart;
        protected Material_UI_Controls.Material_Image_Button btn_Edit_your_cart;
        protected UpdatePanel up_User_cart;
        protected Image images_list_cheveron_left;
        protected Repeater rpt_cart_images;
        protected Image images_list_cheveron_right;
        protected UpdatePanel update_your_info;
        protected Label lbl_your_info;
        protected Material_UI_Controls.Material_Image_Button btn_Edit_your_info;
        protected Label lbl_contact;
        protected Label lbl_email;
        protected Label lbl_phone;
        protected ZENRETIX.Material_UI_Controls.Material_DropDownMenu ddl_email;
        protected HtmlGenericControl div_phone_ddl;
        protected ZENRETIX.Material_UI_Controls.Material_DropDownMenu ddl_phone;
        protected Button btn_cancel_your_info;
        protected Button btn_save_your_info;
        protected Label lbl_payment_details;
        protected Label lbl_credit_cards;
        protected UpdatePanel up_paymentMethods;
        protected Repeater rpt_payment_methods;
        protected Label lbl_new_card;
        protected ZENRETIX.Material_UI_Controls.Material_TextBox txt_FirstName;
        protected ZENRETIX.Material_UI_Controls.Material_TextBox txt_LastName;
        protected ZENRETIX.Material_UI_Controls.Material_TextBox txt_new_cc_number;
        protected ZENRETIX.Material_UI_Controls.Material_TextBox txt_new_cc_expire;
        protected ZENRETIX.Material_UI_Controls.Material_TextBox txt_new_cc_ccv;
        protected CheckBox cb_save_payment_method;
        protected HtmlGenericControl div_OrderPickupCheckoutLine;
        protected HtmlGenericControl div_OrderPickup;
        protected Label lbl_order_pickup;
        protected Label lbl_pickup_location_hdr;
        protected Label lbl_pickup_building_and_room;
        protected Label lbl_pickup_address;
        protected Label lbl_pickup_address2;
        protected Label lbl_pickup_csz;
        protected Label lbl_pickup_person;
        /// <summary>
        /// Set by LoadUserDefaultSettings to the contact's FamRefNum, next to the label that shows
        /// the contact's own name as the default pickup person.
        /// </summary>
        protected HiddenField hdn_alt_pickup_person;
        protected Label lbl_default_pickup_person;
        protected Label lbl_alt_pickup_person;
        protected ZENRETIX.Material_UI_Controls.Material_TextBox txt_alt_FirstName;
        protected ZENRETIX.Material_UI_Controls.Material_TextBox txt_alt_LastName;
        protected ZENRETIX.Material_UI_Controls.Material_TextBox txt_alt_Email;
        protected Label lbl_summary;
        protected Label lbl_subtotal;
        protected Label lbl_subtotal_data;
        protected PlaceHolder ph_taxes;
        protected Label lbl_taxes;
        protected Label lbl_taxes_data;
        protected HtmlGenericControl div_serviceFee;
        protected Label lbl_ConvenienceFee;
        protected Label lbl_convenience_fee_data;
        protected Label lbl_total;
        protected Label lbl_total_data;
        protected Label lbl_agree;
        protected Button btn_checkout;
        protected Button hdn_btn_checkout;
        protected HtmlGenericControl order_confirmation;
        protected UpdatePanel up_confirmation;
        protected Label lbl_thank_you;
        protected Label lbl_recived_order;
        protected Label lbl_confirmation_num0;
        protected Label lbl_confirmation_blurb;
        protected HtmlGenericControl div_blurb_container_item;
        protected Label lbl_confirmation_blurb_item_dot;
        protected Label lbl_confirmation_blurb_item;
        protected HtmlGenericControl div_blurb_container_com_ed;
        protected Label lbl_confirmation_blurb_com_ed_dot;
        protected Label lbl_confirmation_blurb_com_ed;
        protected HtmlGenericControl div_blurb_container_events;
        protected Label lbl_confirmation_blurb_event_dot;
        protected Label lbl_confirmation_blurb_event;
        protected HtmlGenericControl div_additionalForms;
        protected HtmlGenericControl div_additionalFormsHeader;
        protected HtmlImage img_share_icon_mobile;
        protected Label lbl_AdditionalForms;
        protected HtmlGenericControl div_additionalFormsContent;
        protected Label lbl_AdditionalFormsText;
        protected Material_UI_Controls.Material_Image_Button btn_DownloadForms;
        protected HtmlGenericControl div_viewTickets;
        protected Label lbl_viewTickets;
        protected Label lbl_confirmation_num1;
        protected Label lbl_confirmation_blurb_ticket;
        protected Material_UI_Controls.Material_Image_Button btn_ViewTickets;
        protected Label lbl_order_details;
        protected Label lbl_contactDetails;
        protected Label lbl_contact_email;
        protected Label lbl_contact_phone;
        protected Label lbl_payment_method_details;
        protected Image img_card;
        protected Label lbl_card_type;
        protected Label lbl_payment_method_last4;
        protected HtmlGenericControl div_OrderPickupSummary;
        protected Label lbl_orderPickup;
        protected Label lbl_orderPickup_person;
        protected Label lbl_orderPickup_email;
        protected Label lbl_summary_title;
        protected Repeater rpt_item_summary;
        protected Label lbl_confirmation_Subtotal;
        protected Label lbl_confirmation_Subtotal_data;
        protected PlaceHolder ph_checkout_confirmation_taxes;
        protected Label lbl_confirmation_Taxes;
        protected Label lbl_confirmation_Taxes_data;
        protected HtmlGenericControl div_serviceFeeSummary;
        protected Label lbl_confirmation_Service_fee;
        protected Label lbl_confirmation_Service_fee_data;
        protected Label lbl_confirmation_Total;
        protected Label lbl_confirmation_Total_data;
        protected HtmlImage img_dissatisfied;
        protected Label lbl_Oops;
        protected Label lbl_payment_message;
        protected Button btn_close_dialog;
        protected HtmlImage img_deleteCard;
        protected Label lbl_deleteCardTitle;
        protected Label lbl_deleteCard;
        protected Button btn_remove_card_dialog;
        protected Button btn_close_remove_card_dialog;

        /*
        *  The Page Load event is the default method that runs when a page on this site loads. You can think of it as the main block of code for
        *  this page.
        */
        protected void Page_Load(Object sender, EventArgs e)
        {
            // Everything inside runs only on the first request; on postbacks the controls keep
            // their state through ViewState, so the cart and contact data are not reloaded and the
            // dropdowns are not filled a second time.
            if (!Page.IsPostBack)
            {

                // A missing Session["StorePreviewMode"] is null, and Convert.ToBoolean(null)
                // returns false, so normal visitors keep checkout enabled. LoadUsersCart later
                // sets Enabled again from the cart size, which is why it repeats this same check.
                if (Convert.ToBoolean(Session["StorePreviewMode"]))
                {
                    btn_checkout.Enabled = false;
                    btn_checkout.ToolTip = "Checkout is disabled in preview mode.";
                }

                // Included in all forms on the site to prevent Cross-Site Request forgeries
                // ------------------------------------------------------------------------
                string PostToken = Guid.NewGuid().ToString();
                // The same fresh GUID goes into ViewState, which travels with the page, and into
                // Session, which stays on the server, so the two copies can be compared when the
                // page is posted back.
                ViewState["PostToken"] = PostToken;
                Session["PostToken"] = PostToken;
                // ------------------------------------------------------------------------

                // Run this code when page first loads
                LoadGeneralStoreSettings();
                // Order matters here. LoadUserDefaultSettings calls IsLoggedIn, which ends the
                // request with a redirect for anonymous users before the cart is touched.
                // ValidateCartItemQuantities runs before LoadUsersCart, which reads
                // dt_CartOutOfStock and dt_CartLowStock from ViewState to decide which stock
                // messages to show.
                LoadUserDefaultSettings();
                ValidateCartItemQuantities();
                LoadUsersCart();
                // The checkout summary and the confirmation summary share one tax visibility taken
                // from the store configuration, so the two can never disagree.
                ph_taxes.Visible = ph_checkout_confirmation_taxes.Visible = IxlaRex.GeneralStore.Configuration.StoreChargesTax();
            }
            // These next two statements get rid of the session variables that can onlky be used once per browser session.
            Session.Remove("ProductsPagePageNumber");
            // These removals run on every request, postbacks included, so no stored page number
            // for those lists survives a visit to checkout.
            Session.Remove("OrderHistoryPagePageNumber");
        }

        /*
        *  This property I employ a common technique I like to use. I retrieve the common primary key variable I use in the SSP
        *  if it is there, and if not I create a blank (string.empty) version of it. This is a quick way to manage NULLS in code as
        *  compared to having the NULL value check in all the code that uses the variable.
        */
        public string logged_in_UserID
        {
            // Returns the contact key held in Session["GeneralStoreUserID"], or an empty string
            // when none is stored, so callers test it with string.IsNullOrEmpty. The value is used
            // as FamRefNum in the contact queries and as the cart owner ID.
            get
            {
                string storedFirstName = (string)Session["GeneralStoreUserID"];
                if (storedFirstName != null)
                {
                    return storedFirstName;
                }
                return string.Empty;
            }
            set
            {
                Session["GeneralStoreUserID"] = value;
            }
        }

        public string UserFirstName
        {
            // Like the user ID, the name and email properties read their own Session keys and turn
            // a missing value into an empty string.
            get
            {
                string storedFirstName = (string)Session["GeneralStoreUserFirstName"];
                if (storedFirstName != null)
                {
                    return storedFirstName;
                }
                return "";
            }
            set
            {
                Session["GeneralStoreUserFirstName"] = value;
            }
        }

        public string UserLastName
        {
            get
            {
                string storedLastName = (string)Session["GeneralStoreUserLastName"];
                if (storedLastName != null)
                {
                    return storedLastName;
                }
                return "";
            }
            set
            {
                Session["GeneralStoreUserLastName"] = value;
            }
        }

        public string UserEmail
        {
            get
            {
                string storedEmailAddress = (string)Session["GeneralStoreUserEmail"];
                if (storedEmailAddress != null)
                {
                    return storedEmailAddress;
                }
                return "";
            }
            set
            {
                Session["GeneralStoreUserEmail"] = value;
            }
        }



        /// <summary>
        /// Stored in ViewState, so the flag lasts only for this page and its postbacks.
        /// </summary>
        public bool HasPaymentMethods
        {
            get
            {
                bool p = (bool)ViewState["GeneralStoreHasPaymentMethods"];
                if (p)
                {
                    return p;
                }
                return false;
            }
            set
            {
                ViewState["GeneralStoreHasPaymentMethods"] = value;
            }
        }

        public bool NoItems
        {
            get
            {
                // The ?? default(bool) makes a missing ViewState entry read as false, so until
                // LoadUsersCart assigns these flags, every kind of blurb counts as present.
                return (bool)(ViewState["GeneralStoreNoItems"] ?? default(bool));
            }
            set
            {
                ViewState["GeneralStoreNoItems"] = value;
            }
        }

        public bool NoCommunityEd
        {
            get
            {
                return (bool)(ViewState["GeneralStoreNoCommunityEd"] ?? default(bool));
            }
            set
            {
                ViewState["GeneralStoreNoCommunityEd"] = value;
            }
        }

        public bool NoTickets
        {
            get
            {
                return (bool)(ViewState["GeneralStoreNoTickets"] ?? default(bool));
            }
            set
            {
                ViewState["GeneralStoreNoTickets"] = value;
            }
        }

        public string ProductTemplateHtml
        {
            // Stored in ViewState, so the HTML string round-trips through the rendered page on
            // every postback; a missing value reads as an empty string.
            get
            {
                string d = (string)ViewState["GeneralStoreProductTemplateHtml"];
                if (d != null)
                {
                    return d;
                }
                return String.Empty;
            }
            set
            {
                ViewState["GeneralStoreProductTemplateHtml"] = value;
            }
        }

        public ListItem[] EmailList
        {
            // Holds the email dropdown items built by LoadUserDefaultSettings and is null if never
            // assigned. Item values are the positions "0", "1" and so on in the filtered email
            // list.
            get
            {
                return (ListItem[])Session["EmailList"];
            }
            set
            {
                Session["EmailList"] = value;
            }
        }

        public ListItem[] PhoneList
        {
            // Assigned only when the contact has at least one phone number, so it can still be
            // null, or can still hold an earlier list kept in Session, when no number was found.
            get
            {
                return (ListItem[])Session["PhoneList"];
            }
            set
            {
                Session["PhoneList"] = value;
            }
        }

        public List<string> Non_Default_Payment_Method_List
        {
            get
            {
                return (List<string>)Session["Non_Default_Payment_Method_List"];
            }
            set
            {
                Session["Non_Default_Payment_Method_List"] = value;
            }
        }

        public List<(string FilePath, string FileName, byte[] fileBytes)> CommunityEducationAdditionalForms
        {
            // Kept in Session rather than ViewState, so the file bytes stay on the server and are
            // not serialized into the page.
            get
            {
                return (List<(string FilePath, string FileName, byte[] fileBytes)>)Session["GeneralStoreCommunityEducationAdditionalForms"];
            }
            set
            {
                Session["GeneralStoreCommunityEducationAdditionalForms"] = value;
            }
        }

        public DataTable dt_CartOutOfStock
        {
            get
            {
                // When nothing has been stored, the getter builds a table with
                // Cart.BuildUserCartMessagesDataTable instead of returning null. That table is not
                // saved back, so each read of an unset property builds another one. A stored table
                // is serialized into ViewState and sent with the page.
                DataTable d = (DataTable)ViewState["GeneralStoreCartOutOfStock"];
                if (d != null)
                {
                    return d;
                }
                return IxlaRex.GeneralStore.Cart.BuildUserCartMessagesDataTable();
            }
            set
            {
                ViewState["GeneralStoreCartOutOfStock"] = value;
            }
        }

        public DataTable dt_CartLowStock
        {
            get
            {
                // Same pattern as dt_CartOutOfStock under its own ViewState key, so out-of-stock
                // rows and low-stock rows stay apart and are shown in separate repeaters.
                DataTable d = (DataTable)ViewState["GeneralStoreCartLowStock"];
                if (d != null)
                {
                    return d;
                }
                return IxlaRex.GeneralStore.Cart.BuildUserCartMessagesDataTable();
            }
            set
            {
                ViewState["GeneralStoreCartLowStock"] = value;
            }
        }

        /// <summary>
        /// Treats a non-empty GeneralStoreUserID in Session as logged in.
        /// </summary>
        protected bool IsLoggedIn()
        {
            bool is_logged_in = false;
            if (!string.IsNullOrEmpty(logged_in_UserID))
            {
                is_logged_in = true;
            }
            else
            {
                // The requested path and query are saved first so they outlive this request.
                // Response.Redirect with true ends the response by throwing ThreadAbortException
                // in ASP.NET Web Forms, so for an anonymous user the return below is not reached,
                // and callers only ever continue with true.
                Session["LoginRedirect"] = Request.Url.PathAndQuery;
                Response.Redirect("~/Not_Authenticated.aspx", true);
            }
            return is_logged_in;
        }

        /// <summary>
        /// Loads the logged-in contact's emails, phones, default pickup person and payment customer
        /// into the contact and payment sections, then lets saved cookies override the shown email
        /// and phone.
        /// </summary>
        protected void LoadUserDefaultSettings()
        {
            // The table names are held in locals and concatenated into the SQL; only the contact
            // key is passed as a parameter.
            string contactsTable = "Contacts";
            string contactsPhonesTable = "ContactsPhones";
            if (IsLoggedIn())
            {
                // Each LEFT JOIN picks the ContactsPhones row with a fixed ID from 1 to 8, which
                // turns up to eight phone rows into eight columns of one result row. A missing
                // phone gives NULL instead of dropping the contact.
                string sql = "SELECT c.FamRefNum " +
                                                ", c.FirstName " +
                                                ", c.LastName " +
                                                ", c.Email " +
                                                ", c.Email2 " +
                                                ", c.Email3 " +
                                                ", c.Email4 " +
                                                ", c.Email5 " +
                                                ", c.Email6 " +
                                                ", c.Email7 " +
                                                ", c.Email8 " +
                                                ", c.Username " +
                                                ", c.ParentPassword " +
                                                ", c.OtherCustomerPaymentID " +
                                                ", cp1.Number AS Phone_Number_1 " +
                                                ", cp2.Number AS Phone_Number_2 " +
                                                ", cp3.Number AS Phone_Number_3 " +
                                                ", cp4.Number AS Phone_Number_4 " +
                                                ", cp5.Number AS Phone_Number_5 " +
                                                ", cp6.Number AS Phone_Number_6 " +
                                                ", cp7.Number AS Phone_Number_7 " +
                                                ", cp8.Number AS Phone_Number_8 " +
                                                "FROM " + contactsTable + " c " +
                                                    "LEFT JOIN " + contactsPhonesTable + " cp1 ON c.FamRefNum = cp1.FamRefNum AND cp1.ID = 1 " +
                                                    "LEFT JOIN " + contactsPhonesTable + " cp2 ON c.FamRefNum = cp2.FamRefNum AND cp2.ID = 2 " +
                                                    "LEFT JOIN " + contactsPhonesTable + " cp3 ON c.FamRefNum = cp3.FamRefNum AND cp3.ID = 3 " +
                                                    "LEFT JOIN " + contactsPhonesTable + " cp4 ON c.FamRefNum = cp4.FamRefNum AND cp4.ID = 4 " +
                                                    "LEFT JOIN " + contactsPhonesTable + " cp5 ON c.FamRefNum = cp5.FamRefNum AND cp5.ID = 5 " +
                                                    "LEFT JOIN " + contactsPhonesTable + " cp6 ON c.FamRefNum = cp6.FamRefNum AND cp6.ID = 6 " +
                                                    "LEFT JOIN " + contactsPhonesTable + " cp7 ON c.FamRefNum = cp7.FamRefNum AND cp7.ID = 7 " +
                                                    "LEFT JOIN " + contactsPhonesTable + " cp8 ON c.FamRefNum = cp8.FamRefNum AND cp8.ID = 8 " +
                                                "WHERE c.FamRefNum = @FamRefNum;";
                DataTable dt = new DataTable();
                using (MySqlConnection conn = new MySqlConnection(DataAccess.ConnectionString()))
                using (MySqlCommand cmd = new MySqlCommand(sql, conn))
                {
                    cmd.Parameters.AddWithValue("@FamRefNum", logged_in_UserID);
                    // MySqlDataAdapter.Fill opens and closes the connection itself, which is why
                    // there is no conn.Open() here, unlike in DeleteCustomer.
                    new MySqlDataAdapter(cmd).Fill(dt);
                }
                // Nothing is loaded unless exactly one contact matches, so a missing key leaves
                // the labels, dropdowns and payment fields as they were.
                if (dt.Rows.Count == 1)
                {
                    List<string> emaillist = new List<string>();
                    // A DBNull column's ToString() is an empty string, so NULL and blank emails
                    // are both skipped, and the list keeps the column order Email, Email2 up to
                    // Email8.
                    if (dt.Rows[0]["Email"].ToString().Trim().Length > 0)
                    {
                        emaillist.Add(dt.Rows[0]["Email"].ToString().Trim());
                    }
                    if (dt.Rows[0]["Email2"].ToString().Trim().Length > 0)
                    {
                        emaillist.Add(dt.Rows[0]["Email2"].ToString().Trim());
                    }
                    if (dt.Rows[0]["Email3"].ToString().Trim().Length > 0)
                    {
                        emaillist.Add(dt.Rows[0]["Email3"].ToString().Trim());
                    }
                    if (dt.Rows[0]["Email4"].ToString().Trim().Length > 0)
                    {
                        emaillist.Add(dt.Rows[0]["Email4"].ToString().Trim());
                    }
                    if (dt.Rows[0]["Email5"].ToString().Trim().Length > 0)
                    {
                        emaillist.Add(dt.Rows[0]["Email5"].ToString().Trim());
                    }
                    if (dt.Rows[0]["Email6"].ToString().Trim().Length > 0)
                    {
                        emaillist.Add(dt.Rows[0]["Email6"].ToString().Trim());
                    }
                    if (dt.Rows[0]["Email7"].ToString().Trim().Length > 0)
                    {
                        emaillist.Add(dt.Rows[0]["Email7"].ToString().Trim());
                    }
                    if (dt.Rows[0]["Email8"].ToString().Trim().Length > 0)
                    {
                        emaillist.Add(dt.Rows[0]["Email8"].ToString().Trim());
                    }
                    lbl_email.Text = "";
                    int counter = 0;
                    // The first kept email becomes the label text, and each email gets its
                    // position as its dropdown value. For example, with Email empty, Email2 "a@x"
                    // and Email3 "b@x", the items are ("a@x","0") and ("b@x","1") and the label
                    // shows "a@x"; so "0" is the first kept address, not the Email column.
                    foreach (string em in emaillist)
                    {
                        if (counter == 0)
                        {
                            lbl_email.Text = em.ToString();
                        }
                        ddl_email.AddItem(em.ToString(), counter.ToString());
                        ++counter;
                    }
                    // The built items are copied into Session and the selection is set to "0", the
                    // address shown in the label. With no emails at all, the label stays empty.
                    EmailList = ddl_email.GetItems;
                    ddl_email.SelectedValue = (0).ToString();

                    List<string> PhoneNumbers = new List<string>();
                    // The phone columns follow the same skip-empty rule, and each kept number goes
                    // through FormatPhoneNumber before it is listed, so the dropdown and the label
                    // show the formatted text.
                    if (dt.Rows[0]["Phone_Number_1"].ToString().Trim().Length > 0)
                    {
                        PhoneNumbers.Add(EvroVex.Material_UI_Helpers.FormatPhoneNumber(dt.Rows[0]["Phone_Number_1"].ToString().Trim()));
                    }
                    if (dt.Rows[0]["Phone_Number_2"].ToString().Trim().Length > 0)
                    {
                        PhoneNumbers.Add(EvroVex.Material_UI_Helpers.FormatPhoneNumber(dt.Rows[0]["Phone_Number_2"].ToString().Trim()));
                    }
                    if (dt.Rows[0]["Phone_Number_3"].ToString().Trim().Length > 0)
                    {
                        PhoneNumbers.Add(EvroVex.Material_UI_Helpers.FormatPhoneNumber(dt.Rows[0]["Phone_Number_3"].ToString().Trim()));
                    }
                    if (dt.Rows[0]["Phone_Number_4"].ToString().Trim().Length > 0)
                    {
                        PhoneNumbers.Add(EvroVex.Material_UI_Helpers.FormatPhoneNumber(dt.Rows[0]["Phone_Number_4"].ToString().Trim()));
                    }
                    if (dt.Rows[0]["Phone_Number_5"].ToString().Trim().Length > 0)
                    {
                        PhoneNumbers.Add(EvroVex.Material_UI_Helpers.FormatPhoneNumber(dt.Rows[0]["Phone_Number_5"].ToString().Trim()));
                    }
                    if (dt.Rows[0]["Phone_Number_6"].ToString().Trim().Length > 0)
                    {
                        PhoneNumbers.Add(EvroVex.Material_UI_Helpers.FormatPhoneNumber(dt.Rows[0]["Phone_Number_6"].ToString().Trim()));
                    }
                    if (dt.Rows[0]["Phone_Number_7"].ToString().Trim().Length > 0)
                    {
                        PhoneNumbers.Add(EvroVex.Material_UI_Helpers.FormatPhoneNumber(dt.Rows[0]["Phone_Number_7"].ToString().Trim()));
                    }
                    if (dt.Rows[0]["Phone_Number_8"].ToString().Trim().Length > 0)
                    {
                        PhoneNumbers.Add(EvroVex.Material_UI_Helpers.FormatPhoneNumber(dt.Rows[0]["Phone_Number_8"].ToString().Trim()));
                    }
                    // With at least one phone, the first one (value "0") fills the label and the
                    // phone row is shown with display:flex. With none, the row is hidden and
                    // PhoneList is not assigned.
                    if (PhoneNumbers.Count >= 1)
                    {
                        lbl_phone.Text = "";
                        int phoneCounter = 0;
                        foreach (string phone in PhoneNumbers)
                        {
                            ddl_phone.AddItem(phone.ToString(), phoneCounter.ToString());
                            ++phoneCounter;
                        }
                        ddl_phone.SelectedValue = (0).ToString(); ;
                        lbl_phone.Text = ddl_phone.Text;
                        div_phone_ddl.Attributes.Add("style", "display:flex");
                        PhoneList = ddl_phone.GetItems;
                    }
                    else
                    {
                        div_phone_ddl.Attributes.Add("style", "display:none");
                    }
                    // The default pickup person is the contact's own first and last name joined by
                    // a space.
                    lbl_default_pickup_person.Text = dt.Rows[0]["FirstName"].ToString() + " " + dt.Rows[0]["LastName"].ToString();
                    hdn_alt_pickup_person.Value = dt.Rows[0]["FamRefNum"].ToString();

                    // Payment info
                    if (dt.Rows[0]["OtherCustomerPaymentID"] != DBNull.Value && !string.IsNullOrEmpty(dt.Rows[0]["OtherCustomerPaymentID"].ToString()))
                    {
                        // A non-empty stored payment customer ID is reused as is, and its saved
                        // payment methods are loaded.
                        hdn_CustomerID.Value = dt.Rows[0]["OtherCustomerPaymentID"].ToString();
                        LoadCustomerPaymentMethods(dt.Rows[0]["OtherCustomerPaymentID"].ToString());
                    }
                    else
                    {
                        // This Procedure must load the Payment Method after the Email is loaded
                        int paymentsUserType = 3; // This is login required to purchase a product      
                        // The value 3 is also passed to LoadPaymentSettings in LoadUsersCart. If
                        // statusCode is anything other than "OK", hdn_CustomerID is left unchanged
                        // and no payment methods are loaded. On success the new ID is placed only
                        // in the hidden field; this method does not write it back to the contact
                        // row.
                        OnlinePayments.ZENRETIXPayments.ReturnCustomerClass returnCustomerClass = OnlinePayments.ZENRETIXPayments.CreateCustomerNoToken(dt.Rows[0]["FamRefNum"].ToString(), dt.Rows[0]["FirstName"].ToString(), dt.Rows[0]["LastName"].ToString(), lbl_email.Text, paymentsUserType.ToString());
                        if (returnCustomerClass.statusCode == "OK")
                        {
                            hdn_CustomerID.Value = returnCustomerClass.customerID;
                            LoadCustomerPaymentMethods(hdn_CustomerID.Value);
                        }
                    }
                }
                // See if there are saved values in the user's cookies; if so, set their texts to the those values. Otherwise, let the defaults be as is.
                var defaultEmailCookie = Request.Cookies["default_email_address_Cookie"];
                // The cookies are read after the database load and overwrite only the label text,
                // so a saved default wins on screen while the dropdowns keep "0" selected. Only
                // the cookie's presence is tested, so a cookie with an empty value still blanks
                // the label.
                if (defaultEmailCookie != null)
                {
                    lbl_email.Text = defaultEmailCookie.Value.Trim();
                }
                var defaultPhoneCookie = Request.Cookies["default_phone_Cookie"];
                if (defaultPhoneCookie != null)
                {
                    // The cookie phone goes through the same FormatPhoneNumber as the database
                    // numbers, so both display alike.
                    lbl_phone.Text = EvroVex.Material_UI_Helpers.FormatPhoneNumber(defaultPhoneCookie.Value.Trim());
                }
            }
            // Refreshes the contact UpdatePanel, so the contact section is re-rendered when this
            // runs during an asynchronous postback.
            update_your_info.Update();
        }

        /// <summary>
        /// Fills the pickup location labels from the store settings.
        /// </summary>
        protected void LoadGeneralStoreSettings()
        {
            // The new connection object is passed unopened to Detail.LoadGeneralStoreSettings.
            MySqlConnection conn = new MySqlConnection(DataAccess.ConnectionString());
            DataTable dt = Detail.LoadGeneralStoreSettings(conn);
            // With no settings row, the pickup labels keep their markup values. Otherwise the
            // building and room are joined with ", ", and the second address line is hidden when
            // it is empty so that no blank line shows.
            if (dt.Rows.Count > 0)
            {
                Detail.PickupLocationData data = Detail.GetPickupLocationData(dt);
                lbl_pickup_building_and_room.Text = data.Building + ", " + data.Room;
                lbl_pickup_address.Text = data.AddressLine1;
                lbl_pickup_address2.Text = data.AddressLine2;
                lbl_pickup_address2.Visible = !String.IsNullOrEmpty(lbl_pickup_address2.Text);
                lbl_pickup_csz.Text = data.CSZ;
            }
        }

        /// <summary>
        /// Totals the cart, fills the fee and total labels and the stock messages, and records
        /// which kinds of items the cart holds.
        /// </summary>
        protected void LoadUsersCart()
        {
            // subTotal and itemCount stay 0 when no user is set or the cart has no rows; otherwise
            // both are summed row by row below.
            double subTotal = 0;
            int itemCount = 0;
            if (!string.IsNullOrEmpty(logged_in_UserID))
            {
                // Data is loaded here and set to the read-only fields
                // make sure the data is up to date - remove old items
                IxlaRex.GeneralStore.Cart.RemoveHiddenItems(logged_in_UserID, false);
                // Hidden items are cleared in two calls, first with the flag false and then with
                // it true, before the cart is read, so the rows read next reflect both removals.
                IxlaRex.GeneralStore.Cart.RemoveHiddenItems(logged_in_UserID, true);
                DataTable cartDT = Cart.LoadUserCartItems(logged_in_UserID, false);
                // logged in user's cart 
                NoCommunityEd = NoItems = NoTickets =  true;
                // All three flags start true and each row can clear at most one of them, so a flag
                // that is still true after the loop means no row of that kind was found.
                foreach (DataRow row in cartDT.Rows)
                {
                    // Get Price using the LoadUserCartItems() method result of a cart DataTable
                    if (row["Quantity"] != DBNull.Value && row["Quantity"].ToString() != "")
                    {
                        // A row with a quantity adds Price times Quantity; a row with a NULL or
                        // empty quantity counts as one unit. For example, Price 4.50 with Quantity
                        // 3 adds 13.50 to the subtotal and 3 to the count, while Price 10 with no
                        // quantity adds 10.00 and 1.
                        subTotal += Convert.ToDouble(row["Price"]) * Convert.ToInt32(row["Quantity"]);
                        itemCount += Convert.ToInt32(row["Quantity"]);
                    }
                    else
                    {
                        subTotal += Convert.ToDouble(row["Price"]);
                        itemCount++;
                    }
                    
                    // Show Relevant Blurbs
                    if ((row["ItemID"] != DBNull.Value && row["ItemID"].ToString() != "") || (row["FundraiserID"] != DBNull.Value && row["FundraiserID"].ToString() != "" && row["ProductID"] != DBNull.Value && row["ProductID"].ToString() != "")) // item added to cart has an ItemID or a fundraiser ProductID
                    {
                        // The tests run in order, so a row with an ItemID, or with both a
                        // FundraiserID and a ProductID, counts as a pickup item even if it also
                        // has a CommunityEducationID or EventID. Only pickup items clear the
                        // inline style on the three pickup sections.
                        div_OrderPickup.Style.Clear();
                        div_OrderPickupSummary.Style.Clear();
                        div_OrderPickupCheckoutLine.Style.Clear();
                        NoItems = false;
                    }
                    else if (row["CommunityEducationID"] != DBNull.Value && row["CommunityEducationID"].ToString() != "")
                    {
                        NoCommunityEd = false;
                    }
                    else if (row["EventID"] != DBNull.Value && row["EventID"].ToString() != "")
                    {
                        NoTickets = false;
                    }
                }
                // Calculate Convenience Fee
                double fee_subTotal = Math.Round(Convert.ToDouble(subTotal), 2, MidpointRounding.AwayFromZero);

                // Get payment settings data
                OnlinePayments.ZENRETIXPayments.PaymentSettings zenretixPaymentSettings = OnlinePayments.ZENRETIXPayments.LoadPaymentSettings(new MySqlConnection(DataAccess.ConnectionString()), 3);

                // Payment settings are read for type 3. The public key and fee values go into
                // hidden fields, so they are also present in the rendered page.
                hdn_PublicKey.Value = zenretixPaymentSettings.public_key;
                // The stored percent is divided by 100 twice: once into hdn_ConvenienceFeePecent,
                // which is shown with a % sign, and again to get the multiplier. For example, a
                // setting of 300 stores "3", shows "3%" and gives 0.03. The flat fee is divided
                // only once, so a setting of 50 becomes 0.50.
                hdn_ConvenienceFeePecent.Value = (Convert.ToDouble(zenretixPaymentSettings.ConvenienceFeePecent) / 100).ToString();
                double convenience_fee_percent = double.Parse(hdn_ConvenienceFeePecent.Value) / 100;
                hdn_ConvenienceFeeFlat.Value = (Convert.ToDouble(zenretixPaymentSettings.ConvenienceFeeFlat) / 100).ToString();
                double convenience_fee_flat = double.Parse(hdn_ConvenienceFeeFlat.Value);

                // The label is first built as a rate description such as "3% + $0.50"; each part
                // appears only when its value is above zero.
                lbl_convenience_fee_data.Text = "";
                if (convenience_fee_percent > 0)
                {
                    lbl_convenience_fee_data.Text += Convert.ToDouble(hdn_ConvenienceFeePecent.Value).ToString() + "%";
                }
                if (convenience_fee_percent > 0 && convenience_fee_flat > 0)
                {
                    lbl_convenience_fee_data.Text += " + ";
                }
                if (convenience_fee_flat > 0)
                {
                    lbl_convenience_fee_data.Text += string.Format("${0:f2}", Convert.ToDouble(hdn_ConvenienceFeeFlat.Value));
                }
                // The fee rows on the checkout summary and on the confirmation summary are hidden
                // only when the percent and the flat fee are both zero.
                if (convenience_fee_percent == 0 && convenience_fee_flat == 0)
                {
                    div_serviceFee.Attributes.Add("style", "display:none");
                    div_serviceFeeSummary.Attributes.Add("style", "display:none");
                }
                else
                {
                    div_serviceFee.Attributes.Add("style", "display:flex");
                    div_serviceFeeSummary.Attributes.Add("style", "display:flex");
                }

                // Adding and then subtracting fee_subTotal leaves percent times subtotal plus the
                // flat fee. For example, a subtotal of 20.00 with rate 0.03 and flat fee 0.50
                // gives 0.60 + 0.50 = 1.10.
                double convenience_fee = (fee_subTotal * convenience_fee_percent) + fee_subTotal + convenience_fee_flat - fee_subTotal;
               
                // A positive fee replaces the rate description with the amount in US currency,
                // such as "$1.10". With a zero subtotal and only a percent rate the fee is 0, so
                // the label keeps the rate text, such as "3%".
                if(convenience_fee > 0)
                {
                    lbl_convenience_fee_data.Text = convenience_fee.ToString("C", CultureInfo.GetCultureInfo("en-US"));
                }
                // The total is the subtotal plus the same fee terms. For the example above, 20.00
                // × 0.03 + 20.00 + 0.50 = 21.10, shown as "$21.10" next to a subtotal of "$20.00".
                double order_total = fee_subTotal * convenience_fee_percent + fee_subTotal + convenience_fee_flat;

                // Display subtotal formatted in USD Currency
                lbl_subtotal_data.Text = fee_subTotal.ToString("C", CultureInfo.GetCultureInfo("en-US"));
                lbl_total_data.Text = order_total.ToString("C", CultureInfo.GetCultureInfo("en-US"));

                // Display users cart data in the header area
                lbl_your_cart.Text = "Your cart (" + itemCount.ToString() + ")";

                // Display users cart data in a repeater
                rpt_cart_images.DataSource = cartDT;
                rpt_cart_images.DataBind();

                // carterrors becomes true when either stock table has rows. Each table gets its
                // own section and repeater, and the shared message container is shown only if at
                // least one table has rows.
                bool carterrors = false;

                if (dt_CartOutOfStock.Rows.Count > 0)
                {
                    carterrors = true;
                    div_cartOutOfStock.Attributes.Add("style", "display:flex");
                    rpt_cartOutOfStockImages.DataSource = dt_CartOutOfStock;
                    rpt_cartOutOfStockImages.DataBind();
                }
                else
                {
                    div_cartOutOfStock.Attributes.Add("style", "display:none");
                }

                if (dt_CartLowStock.Rows.Count > 0)
                {
                    carterrors = true;
                    div_cartLowStock.Attributes.Add("style", "display:flex");
                    rpt_cartLowStockImages.DataSource = dt_CartLowStock;
                    rpt_cartLowStockImages.DataBind();
                }
                else
                {
                    div_cartLowStock.Attributes.Add("style", "display:none");
                }

                // if there are cart errors show the message details about the errors
                // we have the two title areas so that they can show only if there is an error
                // show/hide the main section only if their is an error at all
                if (carterrors)
                {
                    div_cart_messages.Attributes.Add("style", "display:flex");
                }
                else
                {
                    div_cart_messages.Attributes.Add("style", "display:none");
                }
                
                // Enable/Disable checkout button for no items in cart.
                btn_checkout.Enabled = cartDT.Rows.Count > 0;
                // The line above sets Enabled from the cart alone and would re-enable checkout in
                // preview mode, undoing Page_Load's disable, so the preview check is repeated
                // after it.
                if (Convert.ToBoolean(Session["StorePreviewMode"]))
                {
                    btn_checkout.Enabled = false;
                }
            }
            // These checks run outside the logged-in block, and the flags decide which
            // confirmation blurbs stay visible. When no user is set, the flags are not assigned
            // here and are read from ViewState, which is false when unset, so every blurb stays
            // shown. NoTickets also hides the view-tickets section.
            if (NoItems)
            {
                div_blurb_container_item.Style.Add("display", "none");
            }
            if (NoCommunityEd)
            {
                div_blurb_container_com_ed.Style.Add("display", "none");
            }
            if (NoTickets)
            {
                div_blurb_container_events.Style.Add("display", "none");
                div_viewTickets.Style.Add("display", "none");
            }
            // Refreshes the cart UpdatePanel, so the cart section is re-rendered when this runs
            // during an asynchronous postback, as in LoadUserDefaultSettings.
            up_User_cart.Update();
        }

        /// <summary>
        /// Unlinks the contact from its payment customer by writing an empty
        /// OtherCustomerPaymentID, then reloads the contact data.
        /// </summary>
        protected void DeleteCustomer()
        {
            string contactsTable = "Contacts";
            using (MySqlConnection conn = new MySqlConnection(DataAccess.ConnectionString()))
            using (MySqlCommand cmd = new MySqlCommand("UPDATE " + contactsTable + " SET OtherCustomerPaymentID='' WHERE (FamRefNum=@FamRefNum)", conn))
            {
                cmd.Parameters.AddWithValue("@FamRefNum", logged_in_UserID);
                // ExecuteNonQuery needs an open connection, so the connection is opened here, and
                // the using blocks close it.
                conn.Open();
                cmd.ExecuteNonQuery();
            }
            // With the ID now empty, LoadUserDefaultSettings takes its else branch and asks the
            // payments service for a new customer, then loads that customer's payment methods if
            // the call returns "OK".
            LoadUserDefaultSettings();
        }
    }
}
