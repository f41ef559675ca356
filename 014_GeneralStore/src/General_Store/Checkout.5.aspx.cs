/*
 * Code-behind for the checkout page. It binds each cart summary row into display labels and, at
 * the same time, builds the per-product HTML that goes into the order email. It also redirects to
 * the cart from the snackbar, dismisses the stock-message panel, and removes a saved payment card.
 * Row binding adds to page members that persist between rows: ProductTemplateHtml collects the
 * email markup for each row in bind order, and CommunityEducationAdditionalForms collects
 * downloadable forms. Card removal reads the customer and method ids from hidden fields and relies
 * on Non_Default_Payment_Method_List being filled beforehand.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using MySql.Data.MySqlClient;
using System.Data;
using System.Web.UI.HtmlControls;
using TelmeLio;
using IxlaRex.GeneralStore;
using OnlinePayments_ModelsResponse;
using Newtonsoft.Json;
using OnlinePayments;
using System.Net;
using IxlaRex;
using Telerik.Web.UI;
using System.Globalization;

namespace General_Store
{
    public partial class Checkout : System.Web.UI.Page
    {
        #region Page Events

        /// <summary>
        /// Handles one cart row. The first non-empty id column decides the item type, checked in
        /// this order: ItemID, CommunityEducationID, FundraiserID, EventID. If none is set, every
        /// text stays blank and the info and quantity labels are hidden.
        /// </summary>
        protected void rpt_item_summary_ItemDataBound(object sender, RepeaterItemEventArgs e)
        {
            DataRowView drv = e.Item.DataItem as DataRowView;

            //gather controls
            Label lbl_item_name = e.Item.FindControl("lbl_item_name") as Label;
            Label lbl_item_info_0 = e.Item.FindControl("lbl_item_info_0") as Label;
            Label lbl_item_info_1 = e.Item.FindControl("lbl_item_info_1") as Label;
            Label lbl_item_info_2 = e.Item.FindControl("lbl_item_info_2") as Label;
            Label lbl_item_qty = e.Item.FindControl("lbl_item_qty") as Label;
            Label lbl_item_price = e.Item.FindControl("lbl_item_price") as Label;
            HtmlGenericControl div_image_container = e.Item.FindControl("div_product_image_container") as HtmlGenericControl;
            HtmlGenericControl div_communityEducation = e.Item.FindControl("div_communityEducation") as HtmlGenericControl;

            //init
            string itemName = "";
            string itemInfo_0 = "";
            string itemInfo_1 = "";
            string itemInfo_2 = "";
            string priceString = "";
            string quantityString = "Quantity: ";
            string productEmailHtmlDescription = "";
            // Rounds half away from zero, so 3.125 becomes 3.13. The same rounded unit price feeds
            // both the label and the email line total.
            double price = Math.Round(Convert.ToDouble(drv["Price"]), 2, MidpointRounding.AwayFromZero);
            string productTemplateHtml;

            //populate the appropriate fields with the appropriate information
            if (drv["ItemID"] != DBNull.Value && drv["ItemID"].ToString() != "")
            {
                //define a new connection and variables to put in LoadCartItemDetails outputs
                MySqlConnection conn = new MySqlConnection(DataAccess.ConnectionString());
                // Out parameters for LoadCartItemDetails, which looks up the product by item,
                // color and size ids.
                int itemQuantity;
                string itemPrice;
                string itemInventoryMessage;


                //run function to get variables from our productID, size, and color
                Cart.LoadCartItemDetails(
                    Convert.ToInt32(drv["ItemID"])
                    , Convert.ToInt32(drv["ColorID"])
                    , Convert.ToInt32(drv["SizeID"])
                    , out itemQuantity
                    , out itemPrice
                    , out itemInventoryMessage
                    , conn);

                itemName = drv["ItemName"].ToString();
                // Merchandise shows the inventory message and the price text from the lookup.
                // itemInfo_1 stays empty, so its label is hidden further down.
                itemInfo_0 = itemInventoryMessage;
                itemInfo_2 = itemPrice;
                priceString = price.ToString("C", CultureInfo.GetCultureInfo("en-US"));
                quantityString += drv["Quantity"].ToString();
            }
            else if (drv["CommunityEducationID"] != DBNull.Value && drv["CommunityEducationID"].ToString() != "")
            {
                Repeater rpt_Attendee = e.Item.FindControl("rpt_Attendee") as Repeater;
                // Removing the inline display style reveals the attendee block, which is used only
                // for community education rows.
                div_communityEducation.Style.Remove("display");
                DataTable dt_atr_attendees = Cart.LoadAttendeesForCommunityEdForCart(
                    drv["UserID"].ToString(),
                    drv["CartItemID"].ToString(),
                    drv["CommunityEducationID"].ToString(),
                    drv["SessionID"].ToString());
                rpt_Attendee.DataSource = dt_atr_attendees;
                rpt_Attendee.DataBind();

                itemName = drv["CommunityEducationName"].ToString();
                itemInfo_0 = drv["DateRange"].ToString();
                // Drops the last two characters of Days, so "Mon, Wed, " becomes "Mon, Wed".
                itemInfo_1 = drv["Days"].ToString().Substring(0, drv["Days"].ToString().Length - 2);
                itemInfo_2 = drv["TimeRange"].ToString();
                priceString = price.ToString("C", CultureInfo.GetCultureInfo("en-US"));
                // The quantity here is the number of attendee rows, not the Quantity column.
                quantityString += dt_atr_attendees.Rows.Count.ToString();

                // Hiding the label here still matters: later the text is set and added to the
                // email description, but this display:none stays in place.
                lbl_item_qty.Style.Add("display", "none");

                DataTable test = Detail.LoadFormsForCommunityEducation(drv["CommunityEducationID"].ToString(), true);
                //filter by products that have a form to  display
                var validForms = new List<(string ProductName, string FormName, byte[] Form)>();

                // Starts from the forms gathered for earlier rows, so the list keeps growing
                // across the whole repeater bind.
                if (CommunityEducationAdditionalForms != null)
                {
                    validForms = CommunityEducationAdditionalForms;
                }
                foreach (DataRow dr in test.Rows)
                {
                    // Rows whose form bytes are empty are skipped.
                    byte[] document = (byte[])dr["Form"];

                    if (document.Length != 0)
                    {
                        string formName = dr["FormName"].ToString();
                        // Duplicates are detected by FormName alone. A form shared by two classes
                        // is kept once, under the first class's name.
                        if (!validForms.Any(item => item.FormName == formName))
                        {
                            validForms.Add((itemName, formName, (byte[])dr["Form"]));
                        }
                    }
                }
                
                // Writes the list back so the next row's binding, and any later use, sees the
                // combined set.
                CommunityEducationAdditionalForms = validForms;
            }
            else if (drv["FundraiserID"] != DBNull.Value && drv["FundraiserID"].ToString() != "")
            {
                itemName = drv["FundraiserName"].ToString();
                itemInfo_0 = drv["ProductName"].ToString();
                itemInfo_1 = drv["AddOns"].ToString();
                // Turns escaped quotes into plain ones, so He said \"hi\" becomes He said "hi".
                itemInfo_2 = drv["CustomMessage"].ToString().Replace("\\\"","\"");
                priceString = price.ToString("C", CultureInfo.GetCultureInfo("en-US"));
                quantityString += drv["Quantity"].ToString();

                // The prefix is added only when there is text, so an empty field stays "" and its
                // label is hidden below.
                if (itemInfo_1 != "")
                {
                    itemInfo_1 = "Add-ons: " + itemInfo_1;
                }

                if (itemInfo_2 != "")
                {
                    itemInfo_2 = "Message: " + itemInfo_2;
                }
            }
            else if (drv["EventID"] != DBNull.Value && drv["EventID"].ToString() != "")
            {
                itemName = drv["EventName"].ToString();
                // Events fill only the first info line; the other two labels are hidden.
                itemInfo_0 = drv["TicketType"].ToString();
                priceString = price.ToString("C", CultureInfo.GetCultureInfo("en-US"));
                quantityString += drv["Quantity"].ToString();
            }

            //product image container should always be filled for each type of product
            div_image_container.Style.Add(
                "background-image"
                , "url(" +
                    drv["ImageURL"] +
                    "&width=" + ProductImageSizes.Thumb.Width.ToString() +
                    "&height=" + ProductImageSizes.Thumb.Height.ToString() +
                    "&t=" + DateTime.Now.Ticks.ToString() + ")");

            //fill out labels
            lbl_item_name.Text = itemName;
            lbl_item_info_0.Text = itemInfo_0;
            lbl_item_info_1.Text = itemInfo_1;
            lbl_item_info_2.Text = itemInfo_2;
            lbl_item_qty.Text = quantityString;
            lbl_item_price.Text = priceString;

            //hide labels with blank values
            if (itemInfo_0 == "")
            {
                // A hidden label is also left out of the email description. Shown values are
                // joined with newlines, for example "Blue\n$12.50\nQuantity: 2\n".
                lbl_item_info_0.Style.Add("display", "none");
            }
            else
            {
                productEmailHtmlDescription += itemInfo_0 + "\n";
            }
            if (itemInfo_1 == "")
            {
                lbl_item_info_1.Style.Add("display", "none");
            }
            else
            {
                productEmailHtmlDescription += itemInfo_1 + "\n";
            }
            if (itemInfo_2 == "")
            {
                lbl_item_info_2.Style.Add("display", "none");
            }
            else
            {
                productEmailHtmlDescription += itemInfo_2 + "\n";
            }
            // Each branch sets priceString, so it is empty only when no branch matched.
            if (priceString != "")
            {
                productEmailHtmlDescription += priceString + "\n";
            }
            // An unchanged "Quantity: " means no branch matched. Otherwise the quantity line goes
            // into the description.
            if (quantityString == "Quantity: ")
            {
                lbl_item_qty.Style.Add("display", "none");
            }
            else
            {
                productEmailHtmlDescription += quantityString + "\n";
            }

            //construct the product template for the email
            productTemplateHtml = Email.GetProductWithPriceTemplateHtml();
            // The appended parameters start with "&", so ImageURL is expected to already carry a
            // query string. The tick value changes on every bind, which makes each URL unique,
            // matching the background image set above. GetAbsoluteUrl makes the path usable inside
            // an email.
            productTemplateHtml = productTemplateHtml.Replace("{{ProductImageURL}}", WebUtility.HtmlEncode(Email.GetAbsoluteUrl(
                drv["ImageURL"] +
                    "&width=" + ProductImageSizes.Thumb.Width.ToString() +
                    "&height=" + ProductImageSizes.Thumb.Height.ToString() +
                    "&t=" + DateTime.Now.Ticks.ToString())));
            // Every value inserted into the template is HTML-encoded first.
            productTemplateHtml = productTemplateHtml.Replace("{{ProductName}}", WebUtility.HtmlEncode(itemName));
            productTemplateHtml = productTemplateHtml.Replace("{{ProductDescription}}", WebUtility.HtmlEncode(productEmailHtmlDescription));
            // The email shows the line total, unit price times the Quantity column, for example
            // 12.50 × 3 = $37.50. Community education rows also use the Quantity column here
            // rather than the attendee count.
            productTemplateHtml = productTemplateHtml.Replace("{{ProductPrice}}", WebUtility.HtmlEncode((price * Convert.ToInt32(drv["Quantity"])).ToString("C", CultureInfo.GetCultureInfo("en-US"))));
            // Adds to the page-level string, so once binding finishes it holds every row's markup
            // in repeater order.
            ProductTemplateHtml += productTemplateHtml;
        }

        protected void Snackbar_ActionButtonEvent(object sender, EventArgs e)
        {
            // endResponse: true stops the rest of the page from processing after the redirect.
            Response.Redirect("~/Cart.aspx", endResponse: true);
        }
        protected void img_close_cart_message_Click(object sender, ImageClickEventArgs e)
        {
            // Hides the message panel and replaces both stock tables with fresh tables from
            // BuildUserCartMessagesDataTable, which clears the stored messages.
            div_cart_messages.Attributes.Add("style", "display:none");
            dt_CartOutOfStock = Cart.BuildUserCartMessagesDataTable();
            dt_CartLowStock = Cart.BuildUserCartMessagesDataTable();
            // Refreshes only the cart update panel so the hidden state shows on a partial
            // postback.
            up_User_cart.Update();
        }

        /// <summary>
        /// Removes the selected saved card. A default card is not deleted directly: the first
        /// non-default method is promoted to default first, and only then is the card deleted.
        /// </summary>
        protected void btn_remove_card_dialog_Click(object sender, EventArgs e)
        {
            string customer_id = hdn_CustomerID.Value;
            string payment_method_id = hdn_payment_methodID.Value;
            //get the customer's payment methods
            var customerPaymentMethodResp = OnlinePayments.ZENRETIXPayments.RetrieveCustomerPaymentMethods(customer_id);

            if (customerPaymentMethodResp.errors == null)
            {
                // Compares the ids as strings, since the default id from the response is converted
                // with ToString.
                if (payment_method_id == customerPaymentMethodResp.default_method_id.ToString())
                {
                    // With no other methods on file, the whole customer is deleted instead of just
                    // the card.
                    if (Non_Default_Payment_Method_List.Count > 0)
                    {
                        var setToDefaultResp = OnlinePayments.ZENRETIXPayments.UpdateCustomerDefaultPaymentMethod(customer_id, Non_Default_Payment_Method_List[0].ToString());
                        // Setting the default counts as successful only when statusCode equals
                        // "OK".
                        if (setToDefaultResp.statusCode.Equals("OK"))
                        {
                            var deleteCardResp = OnlinePayments.ZENRETIXPayments.DeleteCustomerPaymentMethod(customer_id, payment_method_id);
                            if (deleteCardResp == false)
                            {
                                // if delete was not successful
                                string errorMessage = "function f(){OpenErrorDialog('Unable to delete payment method.'); Sys.Application.remove_load(f);}Sys.Application.add_load(f);";
                                // The script runs OpenErrorDialog once when the client loads, then
                                // unregisters itself so later partial postbacks do not show the
                                // dialog again. All error paths register under the same "key".
                                ScriptManager.RegisterStartupScript(this.Page, this.Page.GetType(), "key", errorMessage, true);
                            }
                            else
                            {
                                // Reloads the saved settings now that the card list has changed.
                                LoadUserDefaultSettings();
                            }
                        }
                        else
                        {
                            //if error when setting default
                            string errorMessage = "function f(){OpenErrorDialog('Unable to set payment method as default.'); Sys.Application.remove_load(f);}Sys.Application.add_load(f);";
                            ScriptManager.RegisterStartupScript(this.Page, this.Page.GetType(), "key", errorMessage, true);
                        }
                    }
                    else
                    {
                        //delete customer
                        DeleteCustomer();
                    }
                }
                else
                {
                    //delete card
                    var deleteCardResp = OnlinePayments.ZENRETIXPayments.DeleteCustomerPaymentMethod(customer_id, payment_method_id);
                    // A non-default card is deleted without changing the default method.
                    if (deleteCardResp == false)
                    {
                        string errorMessage = "function f(){OpenErrorDialog('Unable to delete payment method.'); Sys.Application.remove_load(f);}Sys.Application.add_load(f);";
                        ScriptManager.RegisterStartupScript(this.Page, this.Page.GetType(), "key", errorMessage, true);
                    }
                    else
                    {
                        LoadUserDefaultSettings();
                    }
                }
                //refreshed page
                Response.Redirect("~/Checkout.aspx", endResponse: true);
            }
            //if there are errors
            else
            {
                // If the lookup returns errors, nothing is changed and there is no redirect; only
                // the error dialog script is registered.
                string errorMessage = "function f(){OpenErrorDialog('Unable to delete payment method.'); Sys.Application.remove_load(f);}Sys.Application.add_load(f);";
                ScriptManager.RegisterStartupScript(this.Page, this.Page.GetType(), "key", errorMessage, true);
            }
        }
        #endregion
    }
}
