/*
 * After a completed payment, fills the checkout confirmation panel, sends the related emails and
 * then switches the page from the checkout form to the confirmation view. LoadOrderSummary copies
 * contact details and totals from labels already filled on the page, looks up the card brand and
 * last digits through ZENRETIXPayments, and binds the user's cart to the item repeater. It walks
 * the cart to send one registration email per community education row and one receipt per
 * fundraiser donation row, sends one email per ticket row tied to the order, and then sends a
 * single purchase confirmation. Step order matters, because later steps read labels and fields set
 * by earlier ones.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Data;

using TelmeLio;
using System.Web.Services;
using System.Net.Mail;
using System.Net;
using System.Web.UI.HtmlControls;
using BririVio;
using System.Drawing.Drawing2D;
using System.Web.Security;
using MomentoIdentityApi;
using Newtonsoft.Json.Linq;
using MySql.Data.MySqlClient;
using Newtonsoft.Json;
using System.Net.Security;
using System.Security.Cryptography.X509Certificates;
using IxlaRex.GeneralStore;
using System.Globalization;
using OnlinePayments;

namespace General_Store 
{
    public partial class Checkout : System.Web.UI.Page
    {
        protected void LoadOrderSummary(int orderID, string transactionID)
        {
            //Find UserName
            if (UserFirstName == "" || UserLastName == "")
            {
                // The names are loaded from the contact email only when either one is empty.
                // UserFirstName and UserLastName are used later by every email template below.
                LoadUsersName(lbl_email.Text);
            }

            //Load Cart Header
            lbl_confirmation_num0.Text = lbl_confirmation_num1.Text = "Order #" + orderID;
            // Both confirmation number labels get the same text, for example order 1042 gives
            // "Order #1042".
            lbl_confirmation_blurb.Text = "We've sent a confirmation email to " + lbl_email.Text + ".";
            lbl_contact_email.Text = lbl_email.Text;
            lbl_contact_phone.Text = lbl_phone.Text;
            lbl_confirmation_blurb_item.Text = "We'll notify you when your items are ready for pickup.";

            //Pickup Person Details
            string custorderPickupPerson = lbl_default_pickup_person.Text;
            // These two values start as the default pickup person and the buyer's email. They are
            // overwritten only when an alternate pickup person is chosen, and they are reused
            // below in the confirmation email.
            string pickuporderPickupEmail = lbl_email.Text;

            // A hidden field value of "0" makes the alternate first and last name fields replace
            // the default pickup person. The alternate email is used only when it was filled in.
            if (hdn_alt_pickup_person.Value == "0")
            {
                custorderPickupPerson = txt_alt_FirstName.Text + " " + txt_alt_LastName.Text;
                if (txt_alt_Email.Text != "")
                {
                    pickuporderPickupEmail = txt_alt_Email.Text;
                }

                // pickuporderPickupEmail starts from the contact email, so this test fails only
                // when both the alternate email and the contact email are empty.
                if (pickuporderPickupEmail != "")
                {
                    lbl_confirmation_blurb_item.Text = "We'll notify you and " + System.Web.HttpUtility.HtmlEncode(custorderPickupPerson) + " when your items are ready for pickup.";
                }
            }

            // The names come from user-entered text boxes, so they are HTML-encoded before being
            // written into label text.
            lbl_orderPickup_person.Text = System.Web.HttpUtility.HtmlEncode(custorderPickupPerson);
            lbl_orderPickup_email.Text = System.Web.HttpUtility.HtmlEncode(pickuporderPickupEmail);
            // The pickup email line is hidden when it is the same as the contact email, to avoid
            // showing one address twice.
            if (lbl_contact_email.Text == pickuporderPickupEmail)
            {
                lbl_orderPickup_email.Style.Add("display", "none");
            }

            //Pickup Payment Summary Card Type icon	and card Last4
            lbl_confirmation_Subtotal_data.Text = lbl_subtotal_data.Text;
            lbl_confirmation_Taxes_data.Text = lbl_taxes_data.Text;
            lbl_confirmation_Service_fee_data.Text = lbl_convenience_fee_data.Text;
            lbl_confirmation_Total_data.Text = lbl_total_data.Text;

            // This one connection object is passed to the payment settings lookup, the transaction
            // lookup and each email template lookup in this method.
            MySqlConnection dbConnMySQl = new MySqlConnection(DataAccess.ConnectionString());
            var paymentSettings = ZENRETIXPayments.LoadPaymentSettings(dbConnMySQl, 3);

            string jsonString;
            // The card labels are filled only when the transaction lookup returns OK. Otherwise
            // they keep whatever text they already had. These labels must be set before the cart
            // loop, because the donation receipt copies lbl_card_type and
            // lbl_payment_method_last4.
            if (ZENRETIXPayments.GetOneTransactionDetail(paymentSettings.private_key, transactionID, dbConnMySQl, out jsonString) == HttpStatusCode.OK)
            {
                dynamic pjObject = JsonConvert.DeserializeObject<dynamic>(jsonString);

                // Math.Max keeps Substring from starting below zero. "4111111111111111" gives
                // "*1111", and a two-digit value such as "12" gives "*12".
                lbl_payment_method_last4.Text = "*" + pjObject.card_number.ToString().Substring(Math.Max(0, pjObject.card_number.ToString().Length - 4));
                img_card.ImageUrl = "~/refresh_images/" + GetPaymentMethodIcon(pjObject.card_type.ToString().ToUpper());
                lbl_card_type.Text = pjObject.card_type.ToString();
            }

            //Load Cart Items
            DataTable dt_cart_items = IxlaRex.GeneralStore.Cart.LoadUserCartItems(logged_in_UserID, false);

            rpt_item_summary.DataSource = dt_cart_items;
            rpt_item_summary.DataBind();

            // Calculate purchase quantity
            int totalItems = 0;
            foreach (DataRow row in dt_cart_items.Rows)
            {
                totalItems += Convert.ToInt32(row["Quantity"]);
                // Prices are rounded to two places with midpoint away from zero, so 0.125 becomes
                // 0.13.
                double productPrice = Math.Round(Convert.ToDouble(row["Price"]), 2, MidpointRounding.AwayFromZero);

                // Only rows with no ItemID get a per-row email here. Such a row is treated as a
                // community education registration when CommunityEducationID is set, and otherwise
                // as a donation when FundraiserID is set and ProductID is empty.
                if (row["ItemID"] == DBNull.Value || row["ItemID"].ToString() == "")
                {
                    if (row["CommunityEducationID"] != DBNull.Value && row["CommunityEducationID"].ToString() != "")
                    {
                        DataTable attendees = IxlaRex.GeneralStore.Cart.LoadAttendeesForCommunityEdForCart(row["UserID"].ToString(), row["CartItemID"].ToString(), row["CommunityEducationID"].ToString(), row["SessionID"].ToString());
                        string productImageURL = "GetSpecificLogo.asmx/GetGeneralStoreCommunityEducationImage?id=" + row["CommunityEducationID"].ToString();
                        string productName = row["CommunityEducationName"].ToString();
                        string dateRange = row["DateRange"].ToString();
                        // The last two characters of Days are dropped, so the value must be at
                        // least two characters long or Substring throws.
                        string days = row["Days"].ToString().Substring(0, row["Days"].ToString().Length - 2);
                        string timeRange = row["TimeRange"].ToString();
                        // The en-US currency format is fixed regardless of server culture, so 25
                        // becomes "$25.00".
                        string priceFormatted = productPrice.ToString("C", CultureInfo.GetCultureInfo("en-US"));
                        // The image URL gets the thumbnail size and the current tick count
                        // appended, so every generated URL differs. It is HTML-encoded before it
                        // is placed into the template.
                        string CommunityEdProductHtml = (IxlaRex.GeneralStore.Email.GetProductTemplateHtml()).Replace("{{ProductImageURL}}", System.Web.HttpUtility.HtmlEncode(IxlaRex.GeneralStore.Email.GetAbsoluteUrl(productImageURL + "&width=" + IxlaRex.ProductImageSizes.Thumb.Width.ToString() + "&height=" + IxlaRex.ProductImageSizes.Thumb.Height.ToString() + "&t=" + DateTime.Now.Ticks.ToString()))).Replace("{{ProductName}}", System.Web.HttpUtility.HtmlEncode(productName));
                        string attendeesNames = "";
                        // Each attendee adds a line ending in a newline, for example "Attendee:
                        // name\n".
                        for (int i = 0; i < attendees.Rows.Count; i++)
                        {
                            attendeesNames = attendeesNames + "Attendee: " + attendees.Rows[i]["FullName"].ToString() + "\n";
                        }
                        List<string> paramValues1 = new List<string> { dateRange, days, timeRange, priceFormatted, attendeesNames };
                        // The date range, days, time range, price and attendee block are joined
                        // with newlines and then HTML-encoded as a single string. Encoding leaves
                        // the newlines as they are.
                        CommunityEdProductHtml = CommunityEdProductHtml.Replace("{{ProductDescription}}", System.Web.HttpUtility.HtmlEncode(String.Join("\n", paramValues1)));

                        string productURL;
                        if (Request.Url.IsDefaultPort)
                        {
                            productURL = Request.Url.Scheme + "://" + Request.Url.Host + "/Store/My_classes.aspx";
                        }
                        else
                        {
                            if (Request.Url.Host.Contains("localhost"))
                            {
                                productURL = Request.Url.Scheme + "://" + Request.Url.Host + ":" + Request.Url.Port + "/My_classes.aspx";
                            }
                            else
                            {
                                productURL = Request.Url.Scheme + "://" + Request.Url.Host + ":" + Request.Url.Port + "/Store/My_classes.aspx";
                            }
                        }

                        string requiredForms = "";
                        // The required forms block is added when CommunityEducationAdditionalForms
                        // is null or has entries. If it is not added, the placeholder is replaced
                        // with an empty string.
                        if (CommunityEducationAdditionalForms == null || CommunityEducationAdditionalForms.Count > 0)
                        {
                            requiredForms = (IxlaRex.GeneralStore.Email.GetCommEdRequiredFormsHtml());
                        }

                        //send registration email
                        string subject = null;
                        string contentTemp = null;
                        // Both the subject and the body template are returned through ref
                        // parameters from the database connection. The placeholders below are then
                        // replaced in the body only.
                        IxlaRex.GeneralStore.Email.GetCommEdClassRegistrationEmail(ref subject, ref contentTemp, dbConnMySQl);
                        contentTemp = contentTemp.Replace("{{FirstName}}", System.Web.HttpUtility.HtmlEncode(UserFirstName));
                        contentTemp = contentTemp.Replace("{{ProductList}}", CommunityEdProductHtml);
                        contentTemp = contentTemp.Replace("{{ProductDetailURL}}", System.Web.HttpUtility.HtmlEncode(IxlaRex.GeneralStore.Email.GetAbsoluteUrl(productURL)));
                        contentTemp = contentTemp.Replace("{{RequiredFormsHtml}}", requiredForms);
                        // The registration email goes to UserEmail, whereas the purchase
                        // confirmation below goes to the address in lbl_email.
                        IxlaRex.GeneralStore.Email.SendEmail(subject, contentTemp, UserEmail, "");

                    }
                    else
                    {
                        if (row["FundraiserID"] != DBNull.Value && row["FundraiserID"].ToString() != "")
                        {
                            if (row["ProductID"] == DBNull.Value || row["ProductID"].ToString() == "")
                            {
                                string productImageURL = "GetSpecificLogo.asmx/GetGeneralStoreFundraiserImage?id=" + row["FundraiserID"].ToString();
                                string productName = row["FundraiserName"].ToString();
                                string priceFormatted = productPrice.ToString("C", CultureInfo.GetCultureInfo("en-US"));
                                string productDonationHtml = (IxlaRex.GeneralStore.Email.GetProductTemplateHtml()).Replace("{{ProductImageURL}}", System.Web.HttpUtility.HtmlEncode(IxlaRex.GeneralStore.Email.GetAbsoluteUrl(productImageURL + "&width=" + IxlaRex.ProductImageSizes.Thumb.Width.ToString() + "&height=" + IxlaRex.ProductImageSizes.Thumb.Height.ToString() + "&t=" + DateTime.Now.Ticks.ToString())));
                                productDonationHtml = productDonationHtml.Replace("{{ProductName}}", System.Web.HttpUtility.HtmlEncode(productName));
                                // The description still contains the {{SchoolDistricName}},
                                // {{FirstName}} and {{LastName}} placeholders. They are filled
                                // only after this HTML is inserted into the email body, so
                                // {{ProductTemplate}} must be replaced first. The date uses the
                                // current server time, for example "Mar 5 2024".
                                productDonationHtml = productDonationHtml.Replace("{{ProductDescription}}", "{{SchoolDistricName}}\n"
                                                                                                        + "Date: " + String.Format("{0:MMM d yyyy}", DateTime.Now) + "\n"
                                                                                                        + "Name: {{FirstName}} {{LastName}}\n"
                                                                                                        + "Payment method: " + lbl_card_type.Text + " " + lbl_payment_method_last4.Text + "\n"
                                                                                                        + "Donation amount: " + priceFormatted);

                                //send donation confirmation email
                                string subject = null;
                                string contentTemp = null;
                                IxlaRex.GeneralStore.Email.GetDonationOrderConfirmationEmail(ref subject, ref contentTemp, dbConnMySQl);

                                contentTemp = contentTemp.Replace("{{ProductTemplate}}", productDonationHtml);
                                contentTemp = contentTemp.Replace("{{FirstName}}", System.Web.HttpUtility.HtmlEncode(UserFirstName)); 
                                contentTemp = contentTemp.Replace("{{LastName}}", System.Web.HttpUtility.HtmlEncode(UserLastName));
                                // This replacement runs after {{ProductTemplate}} has been
                                // substituted, so it also fills the school district placeholder
                                // inside the donation description.
                                contentTemp = contentTemp.Replace("{{SchoolDistricName}}", System.Web.HttpUtility.HtmlEncode(IxlaRex.GeneralStore.Detail.GetCommunityName()));

                                IxlaRex.GeneralStore.Email.SendEmail(subject, contentTemp, UserEmail, "");
                            }
                        }
                    }
                }
            }

            //Send Event Tickets email
            DataTable userTickets2 = IxlaRex.GeneralStore.Detail.GetUserTickets(logged_in_UserID, " ", " AND t2.OrderID = " + orderID + " ");
            for (int g = 0; g < userTickets2.Rows.Count; g++)
            {
                string eventName = userTickets2.Rows[g]["EventName"].ToString();

                string userHistoryLink1;
                // This builds the link to Your_Tickets.aspx using the same port and localhost
                // rules as the class registration link above.
                if (Request.Url.IsDefaultPort)
                {
                    userHistoryLink1 = Request.Url.Scheme + "://" + Request.Url.Host + "/Store/Your_Tickets.aspx";
                }
                else
                {
                    if (Request.Url.Host.Contains("localhost"))
                    {
                        userHistoryLink1 = Request.Url.Scheme + "://" + Request.Url.Host + ":" + Request.Url.Port + "/Your_Tickets.aspx";
                    }
                    else
                    {
                        userHistoryLink1 = Request.Url.Scheme + "://" + Request.Url.Host + ":" + Request.Url.Port + "/Store/Your_Tickets.aspx";
                    }
                }
                //send email
                string subject1 = null;
                string contentTemp1 = null;
                IxlaRex.GeneralStore.Email.GetEventTicketsEmail(ref subject1, ref contentTemp1, dbConnMySQl);
                // The event name is substituted into the subject line as well as into the body.
                subject1 = subject1.Replace("{{EventName}}", eventName);

                contentTemp1 = contentTemp1.Replace("{{FirstName}}", System.Web.HttpUtility.HtmlEncode(UserFirstName));
                contentTemp1 = contentTemp1.Replace("{{EventName}}", System.Web.HttpUtility.HtmlEncode(eventName));

                // Every space in EventDate becomes a blank line, so each word appears as its own
                // paragraph.
                string eventDate = System.Web.HttpUtility.HtmlEncode(userTickets2.Rows[g]["EventDate"].ToString().Replace(" ", "\n\n"));

                string dateAndTime = System.Web.HttpUtility.HtmlEncode(userTickets2.Rows[g]["EventDateFormatted"].ToString()) + "\n" + System.Web.HttpUtility.HtmlEncode(userTickets2.Rows[g]["EventTimeFormatted"].ToString());

                // The location block is built line by line: the name, then Address1, then Address2
                // only when it is non-empty, then "City, State Zip".
                string location = System.Web.HttpUtility.HtmlEncode(userTickets2.Rows[g]["LocationName"].ToString())
                                    + "\n" + System.Web.HttpUtility.HtmlEncode(userTickets2.Rows[g]["Address1"].ToString());
                if (!String.IsNullOrEmpty(userTickets2.Rows[g]["Address2"].ToString()))
                {
                    location = location + "\n" + System.Web.HttpUtility.HtmlEncode(userTickets2.Rows[g]["Address2"].ToString());
                }
                location = location + "\n" + System.Web.HttpUtility.HtmlEncode(userTickets2.Rows[g]["City"].ToString())
                            + ", " + System.Web.HttpUtility.HtmlEncode(userTickets2.Rows[g]["State"].ToString()) + " "
                            + System.Web.HttpUtility.HtmlEncode(userTickets2.Rows[g]["Zip"].ToString());

                // When EventPhoto is null the null-conditional yields null, and concatenation
                // treats that as empty, so the URL starts with "&width=".
                contentTemp1 = contentTemp1.Replace("{{ProductImageURL}}", System.Web.HttpUtility.HtmlEncode(IxlaRex.GeneralStore.Email.GetAbsoluteUrl(userTickets2.Rows[g]["EventPhoto"]?.ToString() + "&width=" + IxlaRex.ProductImageSizes.Thumb.Width.ToString() + "&height=" + IxlaRex.ProductImageSizes.Thumb.Height.ToString() + "&t=" + DateTime.Now.Ticks.ToString())));
                contentTemp1 = contentTemp1.Replace("{{EventDate}}", eventDate);
                contentTemp1 = contentTemp1.Replace("{{DateAndTime}}", dateAndTime);
                contentTemp1 = contentTemp1.Replace("{{Location}}", location);
                // The ticket summary is inserted as stored, without HTML encoding.
                contentTemp1 = contentTemp1.Replace("{{Tickets}}", userTickets2.Rows[g]["TicketSummary"].ToString());
                contentTemp1 = contentTemp1.Replace("{{EventTicketsURL}}", System.Web.HttpUtility.HtmlEncode(IxlaRex.GeneralStore.Email.GetAbsoluteUrl(userHistoryLink1)));

                IxlaRex.GeneralStore.Email.SendEmail(subject1, contentTemp1, UserEmail, "");
            }



            //Send Pickup And Payment Confirmation email
            string altPickupPersonTemplate = "";
            string OrderPickupPerson = "";

            // Without an alternate pickup person both strings stay empty, so the
            // {{AlternatePickupPersonTemplate}} placeholder is removed from the confirmation
            // email.
            if (hdn_alt_pickup_person.Value == "0")
            {
                // This produces text such as "and Jane Doe " with a trailing space, which is then
                // encoded into the pickup person snippet.
                OrderPickupPerson = "and " + custorderPickupPerson + " ";
                altPickupPersonTemplate = (IxlaRex.GeneralStore.Email.GetPickupPersonConfirmationEmailHtml()).Replace("{{AlternatePickupPerson}}", System.Web.HttpUtility.HtmlEncode(OrderPickupPerson));
            }

            //Order history URL
            var userHistoryLink = Request.ApplicationPath.EndsWith("/") ? Request.ApplicationPath : Request.ApplicationPath + "/";
            var userHistoryUrl = Request.Url.GetLeftPart(UriPartial.Authority) + userHistoryLink + "Order_history.aspx";

            string totalTemplateHtml;
            // One of four totals templates is chosen from two tests: whether the service fee label
            // has text and whether the taxes placeholder is visible. Each combination maps to
            // exactly one template.
            if (lbl_confirmation_Service_fee_data.Text != "" && ph_checkout_confirmation_taxes.Visible)
            {
                totalTemplateHtml = IxlaRex.GeneralStore.Email.GetTotalTemplateAllHtml();
            }
            else if (lbl_confirmation_Service_fee_data.Text != "" && !ph_checkout_confirmation_taxes.Visible)
            {
                totalTemplateHtml = IxlaRex.GeneralStore.Email.GetTotalTemplateTaxHtml();
            }
            else if (lbl_confirmation_Service_fee_data.Text == "" && ph_checkout_confirmation_taxes.Visible)
            {
                totalTemplateHtml = IxlaRex.GeneralStore.Email.GetTotalTemplateServiceFeeHtml();
            }
            else
            {
                totalTemplateHtml = IxlaRex.GeneralStore.Email.GetTotalTemplateBasicHtml();
            }
            
            //send purchase confirmation email
            string subject2 = null;
            string contentTemp2 = null;
            IxlaRex.GeneralStore.Email.GetPurchaseConfirmationEmail(ref subject2, ref contentTemp2, dbConnMySQl);
            // The order number is filled into both the subject and the body.
            subject2 = subject2.Replace("{{OrderNumber}}", System.Web.HttpUtility.HtmlEncode(orderID.ToString()));
            contentTemp2 = contentTemp2.Replace("{{OrderNumber}}", System.Web.HttpUtility.HtmlEncode(orderID.ToString()));
            contentTemp2 = contentTemp2.Replace("{{AlternatePickupPersonTemplate}}", altPickupPersonTemplate);
            contentTemp2 = contentTemp2.Replace("{{OrderHistoryURL}}", System.Web.HttpUtility.HtmlEncode(userHistoryUrl));
            // ProductTemplateHtml is inserted without encoding, unlike the price and name fields
            // that follow.
            contentTemp2 = contentTemp2.Replace("{{ProductList}}", ProductTemplateHtml);
            contentTemp2 = contentTemp2.Replace("{{TotalTemplateHtml}}", totalTemplateHtml);
            contentTemp2 = contentTemp2.Replace("{{SubtotalPrice}}", System.Web.HttpUtility.HtmlEncode(lbl_confirmation_Subtotal_data.Text));
            contentTemp2 = contentTemp2.Replace("{{TaxPrice}}", System.Web.HttpUtility.HtmlEncode(lbl_confirmation_Taxes_data.Text));
            contentTemp2 = contentTemp2.Replace("{{ServiceFeePrice}}", System.Web.HttpUtility.HtmlEncode(lbl_confirmation_Service_fee_data.Text));
            contentTemp2 = contentTemp2.Replace("{{TotalPrice}}", System.Web.HttpUtility.HtmlEncode(lbl_confirmation_Total_data.Text));
            contentTemp2 = contentTemp2.Replace("{{FirstName}}", System.Web.HttpUtility.HtmlEncode(UserFirstName));
            contentTemp2 = contentTemp2.Replace("{{LastName}}", System.Web.HttpUtility.HtmlEncode(UserLastName));
            contentTemp2 = contentTemp2.Replace("{{PurchaseEmail}}", System.Web.HttpUtility.HtmlEncode(lbl_email.Text));
            contentTemp2 = contentTemp2.Replace("{{PickupPersonName}}", System.Web.HttpUtility.HtmlEncode(custorderPickupPerson));
            contentTemp2 = contentTemp2.Replace("{{PickupPersonEmail}}", System.Web.HttpUtility.HtmlEncode(pickuporderPickupEmail));

            // The purchase confirmation is sent once per call, to the contact email entered at
            // checkout.
            IxlaRex.GeneralStore.Email.SendEmail(subject2, contentTemp2, lbl_email.Text, "");


            // The additional forms section is hidden when there is no forms list or it is empty.
            if (CommunityEducationAdditionalForms == null || CommunityEducationAdditionalForms.Count <= 0)
            {
                div_additionalForms.Style.Add("display", "none");
            }
            // Swapping the display styles hides the checkout form and shows the confirmation
            // panel. Calling Update on the UpdatePanel sends these changes back during an
            // asynchronous postback.
            checkout_main.Attributes.Add("style", "display:none");
            order_confirmation.Attributes.Add("style", "display:flex");
            up_confirmation.Update();
        }
    }
}
