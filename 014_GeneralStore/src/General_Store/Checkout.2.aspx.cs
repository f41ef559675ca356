/*
 * Checkout-page handlers for the cart thumbnails, a stock re-check before payment, a zip download
 * of collected forms, and the payment submission itself. On submit, the page checks a one-time
 * post token and then runs ValidateCartItemQuantities. That method trims or moves cart rows
 * through UpdateUsersCart and DeleteItemFromCart, and both reload the cart display. The page
 * charges through ZENRETIXPayments in one of three ways: a stored method, a newly saved card, or a
 * one-off token. CreateOrder runs only when a charge returns "OK".
 * CommunityEducationAdditionalForms is reset on each checkout click and later read by
 * btn_DownloadForms_Click.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Globalization;
using System.IO;
using System.IO.Compression;
using System.Web;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using MySql.Data.MySqlClient;
using GalmeNia;
using TelmeLio;
using IxlaRex;
using OnlinePayments;

namespace General_Store
{
    public partial class Checkout : Page
    {

        /// <summary>
        /// Maps a payment method type to an icon file name. Matching is exact and case-sensitive,
        /// so "visa", null or any unlisted value falls to the default branch. For example, "AMEX"
        /// gives "amex.svg" and "UNKNOWN" gives "visa.svg".
        /// </summary>
        public static string GetPaymentMethodIcon(string methodType)
        {
            string icon = "visa.svg";
            switch (methodType)
            {
                case "VISA":
                    icon = "visa.svg";
                    break;
                case "AMEX":
                    icon = "amex.svg";
                    break;
                case "DISCOVER":
                    icon = "discover.svg";
                    break;
                case "MASTERCARD":
                    icon = "mastercard.svg";
                    break;
                case "BANK_ACCOUNT":
                    icon = "bank_account.png";
                    break;
                default:
                    icon = "visa.svg"; // Fallback for unknown types
                    break;
            }
            return icon;
        }

        /// <summary>
        /// Runs once per thumbnail in the cart image repeater. The row columns decide which kind of
        /// detail page the click opens. The IDs placed in that URL come from attributes already
        /// rendered on the container div, not from the row.
        /// </summary>
        protected void rpt_cart_images_ItemDataBound(Object sender, RepeaterItemEventArgs e)
        {
            DataRowView dr = e.Item.DataItem as DataRowView;

            HtmlGenericControl div_product_image_container = (HtmlGenericControl)e.Item.FindControl("div_product_image_container");
            HtmlGenericControl div_ProductCount = (HtmlGenericControl)e.Item.FindControl("div_ProductCount");
            Label lbl_ProductCount = (Label)e.Item.FindControl("lbl_ProductCount");

            String itemID = div_product_image_container.Attributes["ItemID"];
            String colorID = div_product_image_container.Attributes["ColorID"];
            String sizeID = div_product_image_container.Attributes["SizeID"];
            String communityEducationID = div_product_image_container.Attributes["CommunityEducationID"];
            String sessionID = div_product_image_container.Attributes["SessionID"];
            String fundraiserID = div_product_image_container.Attributes["FundraiserID"];
            String eventID = div_product_image_container.Attributes["EventID"];

            String onClick = "";

            // The branches are checked in this order: item, community education, fundraiser,
            // event. The first column that is non-null and non-empty wins, and a row matching none
            // of them gets an empty onclick.
            if (dr["ItemID"] != System.DBNull.Value && dr["ItemID"].ToString() != "")
            {
                onClick = "window.location.href='Item_details.aspx?ItemID=" + itemID + "&ColorID=" + colorID + "&SizeID=" + sizeID + "';";
            }
            else if (dr["CommunityEducationID"] != System.DBNull.Value && dr["CommunityEducationID"].ToString() != "")
            {
                onClick = "window.location.href='Community_ed_details.aspx?ItemID=" + communityEducationID + "&SessionID=" + sessionID + "';";
            }
            else if (dr["FundraiserID"] != System.DBNull.Value && dr["FundraiserID"].ToString() != "")
            {
                onClick = "window.location.href='Fundraiser_details.aspx?ItemID=" + fundraiserID + "';";
            }
            else if (dr["EventID"] != System.DBNull.Value && dr["EventID"].ToString() != "")
            {
                onClick = "window.location.href='Events_details.aspx?ItemID=" + eventID + "';";
            }

            // The size and tick parameters are appended with '&', so they join whatever query
            // string ImageURL already carries. DateTime.Now.Ticks gives each render a distinct
            // URL.
            div_product_image_container.Style.Add("background-image", "url(" + dr["ImageURL"] + "&width=" + ProductImageSizes.Thumb.Width + "&height=" + ProductImageSizes.Thumb.Height + "&t=" + DateTime.Now.Ticks + ")");
            div_product_image_container.Attributes["onclick"] = onClick;

            // The badge is hidden for a quantity of 0 or 1. A count of 5 shows "5", 150 shows
            // "99+" and 1200 shows "1K+".
            int cnt = Convert.ToInt32(dr["Quantity"]);
            if (cnt <= 1)
            {
                div_ProductCount.Style.Add("display", "none");
            }
            else if (cnt >= 1000)
            {
                lbl_ProductCount.Text = "1K+";
            }
            else if (cnt >= 100)
            {
                lbl_ProductCount.Text = "99+";
            }
            else
            {
                lbl_ProductCount.Text = cnt.ToString();
            }
        }

        /// <summary>
        /// Re-checks every cart row of the logged-in user against current stock, seats or tickets
        /// just before charging. Rows that can be partly filled are reduced, and the rest are moved
        /// to saved items. It returns false only when a general store item had to be reduced or
        /// removed. Changes to community education, fundraiser or event rows leave the result true,
        /// so checkout continues with the trimmed cart. When no user is logged in, nothing is
        /// checked and the result is true.
        /// </summary>
        protected bool ValidateCartItemQuantities()
        {
            bool userHasHighQtyItem = true;
            if (!(string.IsNullOrEmpty(logged_in_UserID)))
            {
                // Hidden items are removed before the cart is loaded, so the loop below never sees
                // them.
                GeneralStore.Cart.RemoveHiddenItems(logged_in_UserID, false);

                // The loop walks a table loaded once here, so rows deleted or updated inside it do
                // not change what it iterates.
                foreach (DataRow dr in GeneralStore.Cart.LoadUserCartItems(logged_in_UserID, false).Rows)
                {
                    if (dr["ItemID"] != System.DBNull.Value && dr["ItemID"].ToString() != "")
                    {
                        int itemQty = GeneralStore.Detail.LoadItemQuantity(Convert.ToInt32(dr["ItemID"]), Convert.ToInt32(dr["SizeID"]), Convert.ToInt32(dr["ColorID"]));
                        // For example, 5 in the cart with 3 in stock updates the row to 3 and
                        // records a low-stock image. With 0 in stock, the row is saved for later,
                        // deleted from the cart and recorded as out of stock.
                        if (Convert.ToInt32(dr["Quantity"]) > itemQty)
                        {
                            userHasHighQtyItem = false;

                            if (itemQty > 0)
                            {
                                UpdateUsersCart(
                                    Convert.ToInt32(dr["CartItemID"]),
                                    Convert.ToInt32(GeneralStore.Detail.GeneralStoreCategories.GeneralStore),
                                    itemQty
                                );
                                // The low-stock and out-of-stock tables collect image URLs of the
                                // affected rows. They are reassigned from each helper's return
                                // value.
                                dt_CartLowStock = GeneralStore.Cart.AddImageToLowStock(dt_CartLowStock, dr["ImageURL"].ToString());
                            }
                            else
                            {
                                GeneralStore.Cart.MoveItemToSavedItems(logged_in_UserID, dr["CartItemID"].ToString());
                                DeleteItemFromCart(Convert.ToInt32(dr["CartItemID"]));
                                dt_CartOutOfStock = GeneralStore.Cart.AddImageToOutOfStock(dt_CartOutOfStock, dr["ImageURL"].ToString());
                            }

                            LoadUsersCart();
                        }
                    }
                    else if (dr["CommunityEducationID"] != System.DBNull.Value && dr["CommunityEducationID"].ToString() != "")
                    {
                        String communityEducationID = dr["CommunityEducationID"].ToString();

                        String communityEducationSessionID = dr["SessionID"].ToString();
                        int seatsRemaining = GeneralStore.Detail.GetCommunityEducationSeatsRemaining(communityEducationID, communityEducationSessionID);
                        int numAttendees = GeneralStore.Cart.LoadAttendeesForCommunityEdForCart(logged_in_UserID, dr["CartItemID"].ToString(), communityEducationID, communityEducationSessionID).Rows.Count;

                        // The row is moved when no seats remain, when fewer seats remain than
                        // attendees registered on this cart item, or when registration is over.
                        // For example, 4 seats with 5 attendees moves it. Seat shortages are never
                        // reduced partially.
                        if (seatsRemaining <= 0
                            || seatsRemaining < numAttendees
                            || GeneralStore.Detail.IsCommunityEducationRegistrationOver(communityEducationID))
                        {                                
                            GeneralStore.Cart.MoveItemToSavedItems(logged_in_UserID, dr["CartItemID"].ToString());
                            DeleteItemFromCart(Convert.ToInt32(dr["CartItemID"]));
                            dt_CartOutOfStock = GeneralStore.Cart.AddImageToOutOfStock(dt_CartOutOfStock, dr["ImageURL"].ToString());
                        }

                    }
                    else if (dr["FundraiserID"] != System.DBNull.Value && dr["FundraiserID"].ToString() != "" && dr["ProductID"] != System.DBNull.Value && dr["ProductID"].ToString() != "")
                    {
                        int productQty = GeneralStore.Detail.GetFundraiserProductQuanity(dr["FundraiserID"].ToString(), dr["ProductID"].ToString());
                        if (Convert.ToInt16(dr["Quantity"]) > productQty)
                        {
                            if (productQty > 0) {
                                UpdateUsersCart(
                                    Convert.ToInt32(dr["CartItemID"]),
                                    Convert.ToInt32(GeneralStore.Detail.GeneralStoreCategories.Fundraiser),
                                    productQty
                                );
                                dt_CartLowStock = GeneralStore.Cart.AddImageToLowStock(dt_CartLowStock, dr["ImageURL"].ToString());
                            }
                            else
                            {
                                GeneralStore.Cart.MoveItemToSavedItems(logged_in_UserID, dr["CartItemID"].ToString());
                                DeleteItemFromCart(Convert.ToInt32(dr["CartItemID"]));
                                dt_CartOutOfStock = GeneralStore.Cart.AddImageToOutOfStock(dt_CartOutOfStock, dr["ImageURL"].ToString());
                            }
                        }
                    }
                    else if (dr["EventID"] != System.DBNull.Value && dr["EventID"].ToString() != "")
                    {
                        // If the event is over or the user's cart qty exceeds
                        // the remaining tickets, move to saved.
                        int ticketsRemaining = GeneralStore.Detail.EventTicketsRemaining(dr["EventID"].ToString());
                        // Unlike general store items, an event row is never reduced to the
                        // remaining tickets. For example, 3 in the cart with 2 tickets left moves
                        // the whole row to saved items.
                        if (Convert.ToInt16(dr["Quantity"]) > ticketsRemaining
                            || GeneralStore.Detail.IsEventOver(dr["EventID"].ToString()))
                        {
                            GeneralStore.Cart.MoveItemToSavedItems(logged_in_UserID, dr["CartItemID"].ToString());
                            DeleteItemFromCart(Convert.ToInt32(dr["CartItemID"]));
                            dt_CartOutOfStock = GeneralStore.Cart.AddImageToOutOfStock(dt_CartOutOfStock, dr["ImageURL"].ToString());
                        }
                    }
                }
            }
            return userHasHighQtyItem;
        }

        /// <summary>
        /// Removes the row only for a logged-in user, but reloads the cart display in every case.
        /// </summary>
        protected void DeleteItemFromCart(int cartItemID)
        {
            if (!(string.IsNullOrEmpty(logged_in_UserID)))
            {
                GeneralStore.Cart.RemoveFromCart(cartItemID);
            }
            LoadUsersCart();
        }

        /// <summary>
        /// After updating the quantity, both the page cart and, when the master page is a
        /// GeneralStoreMaster, the master's cart display are reloaded so they show the new count.
        /// </summary>
        protected void UpdateUsersCart(int cartItemID, int categoryID, int quantity)
        {
            if (!(string.IsNullOrEmpty(logged_in_UserID)))
            {
                GeneralStore.Cart.UpdateQuanity(cartItemID, categoryID, quantity);
            }
            LoadUsersCart();

            GeneralStoreMaster master = Master as GeneralStoreMaster;
            if (master != null)
            {
                master.LoadUsersCart();
            }
        }

        #region events

        /// <summary>
        /// Streams a zip built from CommunityEducationAdditionalForms, with one PDF per entry at
        /// "name/suffix.pdf". Entries with a blank suffix or no data are skipped.
        /// </summary>
        protected void btn_DownloadForms_Click(object sender, EventArgs e)
        {
            Response.Clear();
            Response.ContentType = "application/zip";
            Response.AddHeader("Content-Disposition", "attachment; filename=AdditionalForms.zip");

            using (var ms = new MemoryStream())
            {
                // leaveOpen keeps the memory stream usable after the archive is disposed. The
                // archive finishes writing the zip only on dispose, so the stream is copied after
                // this block closes.
                using (var archive = new ZipArchive(ms, ZipArchiveMode.Create, leaveOpen: true))
                {
                    foreach (var item in CommunityEducationAdditionalForms)
                    {
                        string itemName = item.Item1;
                        string suffix = item.Item2;
                        byte[] data = item.Item3;

                        if (string.IsNullOrWhiteSpace(suffix) || data == null || data.Length == 0)
                            continue;

                        // Slashes in the name become underscores, so each name adds exactly one
                        // folder level inside the zip.
                        string sanitizedName = itemName.Trim().Replace("/", "_").Replace("\\", "_");
                        string filePath = $"{sanitizedName}/{suffix}.pdf";

                        var zipEntry = archive.CreateEntry(filePath);
                        using (var entryStream = zipEntry.Open())
                        {
                            entryStream.Write(data, 0, data.Length);
                        }
                    }
                }

                ms.Position = 0;
                ms.CopyTo(Response.OutputStream);
            }

            // Ends the response so that no page markup follows the zip bytes.
            Response.End();
        }

        /// <summary>
        /// Processes a payment only when the view-state token equals the session token. A missing
        /// view-state token never matches and takes the redirect branch.
        /// </summary>
        protected void btn_checkout_Click(object sender, EventArgs e)
        {
            CommunityEducationAdditionalForms = new List<(string ItemName, string Suffix, byte[] Data)>();

            // Compare the view-state token against the session-stored token.
            string viewToken = ViewState["PostToken"] as string;
            string sessionToken = Session["PostToken"] as string;

            // The session token is replaced before any charge. A resubmitted post that carries the
            // old view-state token then fails this comparison.
            if (viewToken != null && viewToken == sessionToken)
            {                
                // Invalidate the token now, before any external API call.
                Session["PostToken"] = Guid.NewGuid().ToString();

                // Quantity revalidation — moves stale items to saved list.
                bool userHasHighQtyItem = ValidateCartItemQuantities();

                // A false result means general store quantities changed. No charge is attempted,
                // and the page returns with the updated cart.
                if (userHasHighQtyItem)
                {

                    #region data retrieval from DOM
                    string paymentMethodId = hdn_payment_methodID.Value;
                    string customerId = hdn_CustomerID.Value;
                    string chargeToken = hdn_ChargeToken.Value;
                    string email = lbl_email.Text;
                    // The fee values are parsed with the invariant culture, so the hidden fields
                    // must use '.' as the decimal separator.
                    float convenienceFeePercent = float.Parse(hdn_ConvenienceFeePecent.Value, CultureInfo.InvariantCulture.NumberFormat);
                    float convenienceFeeFlat = float.Parse(hdn_ConvenienceFeeFlat.Value, CultureInfo.InvariantCulture.NumberFormat);
                    // The "$" is stripped before parsing, so "$12.50" becomes 12.5.
                    double total = double.Parse(lbl_total_data.Text.Replace("$", ""), CultureInfo.InvariantCulture);
                    double subtotal = double.Parse(lbl_subtotal_data.Text.Replace("$", ""), CultureInfo.InvariantCulture);
                    int numMetaDataItems = 3;
                    #endregion

                    MySqlConnection conn = new MySqlConnection(DataAccess.ConnectionString());
                    String currentSchool;
                    Int16 currentYear;
                    Common_thread_safe.GetCurrentYearVars(out currentSchool, out currentYear, conn);

                    // A payment method ID of "0" selects the new-card path. Any other value
                    // charges that stored method for the customer.
                    if (paymentMethodId != "0")
                    {
                        ZENRETIXPayments.ChargeReturnObject chargedRetObj = ZENRETIXPayments.ChargeCustomer(customerId, total.ToString(), subtotal.ToString(), paymentMethodId, numMetaDataItems.ToString(), logged_in_UserID, "0", logged_in_UserID, lbl_default_pickup_person.Text, currentSchool, "", "", "");

                        #region process charge response
                        // An order is created only for an "OK" status, and it uses the transaction
                        // ID the charge returned.
                        if (chargedRetObj.statusCode == "OK")
                        {
                            CreateOrder(chargedRetObj.trasactionID);
                        }
                        else
                        {
                            // The script runs once on the next client load and then unregisters
                            // itself. JavaScriptStringEncode makes the message safe inside the
                            // single-quoted literal.
                            string callback = "function f(){OpenPaymentErrorDialog('" + HttpUtility.JavaScriptStringEncode(chargedRetObj.message) + "'); Sys.Application.remove_load(f);}Sys.Application.add_load(f);";
                            ScriptManager.RegisterStartupScript(this.Page, this.Page.GetType(), "key", callback, true);
                        }
                        #endregion
                    }
                    else
                    {
                        #region charge new card
                        if (cb_save_payment_method.Checked)
                        {
                            // The card is saved first. The last argument passes whether the user
                            // currently has no saved payment methods.
                            ZENRETIXPayments.ReturnUpdatedPaymentClass updatedPaymentMethodRetObj = ZENRETIXPayments.UpdateCustomer(customerId, chargeToken, "credit_card", numMetaDataItems.ToString(), !HasPaymentMethods);

                            #region process save retObj
                            if (updatedPaymentMethodRetObj.statusCode == "OK")
                            {
                                // The charge uses the method ID returned by the save, not the "0"
                                // from the hidden field.
                                paymentMethodId = updatedPaymentMethodRetObj.method_id;
                                ZENRETIXPayments.ChargeReturnObject chargedRetObj = ZENRETIXPayments.ChargeCustomer(customerId, total.ToString(), subtotal.ToString(), paymentMethodId, numMetaDataItems.ToString(), logged_in_UserID, "0", logged_in_UserID, lbl_default_pickup_person.Text, currentSchool, "", "", "");

                                #region process charge response
                                if (chargedRetObj.statusCode == "OK")
                                {
                                    CreateOrder(chargedRetObj.trasactionID);
                                }
                                else
                                {
                                    string callback = "function f(){OpenPaymentErrorDialog('" + HttpUtility.JavaScriptStringEncode(chargedRetObj.message) + "'); Sys.Application.remove_load(f);}Sys.Application.add_load(f);";
                                    ScriptManager.RegisterStartupScript(this.Page, this.Page.GetType(), "key", callback, true);
                                }
                                #endregion

                                // Default settings reload after a successful save, whether or not
                                // the charge that follows succeeded.
                                LoadUserDefaultSettings();
                            }
                            else
                            {
                                // Card save failed. Surface a clear, non-ambiguous message
                                // so the user does NOT trigger a second charge by assuming
                                // the whole thing failed.
                                string saveError = "We couldn't save your card, and you have not been charged. Please check your card details and try again, or uncheck \"Save for future use\" to pay without saving it.";

                                string callback = "function f(){OpenErrorDialog('" + HttpUtility.JavaScriptStringEncode(saveError) + "'); Sys.Application.remove_load(f);}Sys.Application.add_load(f);";
                                ScriptManager.RegisterStartupScript(this.Page, this.Page.GetType(), "key", callback, true);
                            }
                            #endregion
                        }
                        else
                        {
                            // Without saving, the token is charged directly, and the email is
                            // passed in place of a customer and method.
                            ZENRETIXPayments.ChargeReturnObject chargedRetObj = ZENRETIXPayments.ChargeToken(chargeToken, total.ToString(), subtotal.ToString(), email, numMetaDataItems.ToString(), logged_in_UserID, "0", logged_in_UserID, lbl_default_pickup_person.Text, currentSchool, "", "");

                            #region process charge response
                            if (chargedRetObj.statusCode == "OK")
                            {
                                CreateOrder(chargedRetObj.trasactionID);
                            }
                            else
                            {
                                string callback = "function f(){OpenPaymentErrorDialog('" + HttpUtility.JavaScriptStringEncode(chargedRetObj.message) + "'); Sys.Application.remove_load(f);}Sys.Application.add_load(f);";
                                ScriptManager.RegisterStartupScript(this.Page, this.Page.GetType(), "key", callback, true);
                            }
                            #endregion
                        }
                        #endregion
                    }                    
                }
                
            }
            else
            {
                // Strip the token from the current URL and reload. The duplicate request is
                // simply redirected to a clean URL so the browser does not show a confusing error.
                var qs = System.Web.HttpUtility.ParseQueryString(Request.Url.Query);
                // Only the "token" parameter is removed. Other query parameters are kept, and when
                // none remain the URL has no "?".
                qs.Remove("token");
                string cleanQuery = qs.ToString();
                string basePath = Request.Url.GetLeftPart(UriPartial.Path);
                string cleanUrl = string.IsNullOrEmpty(cleanQuery) ? basePath : basePath + "?" + cleanQuery;
                Response.Redirect(cleanUrl);
            }
        }

        /// <summary>
        /// The second argument ends the current request immediately after the redirect.
        /// </summary>
        protected void btn_ViewTickets_Click(object sender, EventArgs e)
        {
            Response.Redirect("~/Your_Tickets.aspx", true);
        }
        #endregion
    }

}
