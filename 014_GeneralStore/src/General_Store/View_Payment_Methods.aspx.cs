/*
 * Shows the signed-in user's saved credit cards and lets them make one the default or delete one.
 * On first load, LoadUserSettings reads the user's Contacts row. It either takes the stored
 * OtherCustomerPaymentID or creates a customer through ZENRETIXPayments, then passes that id to
 * LoadCustomerPaymentMethods. That method builds a DataTable and binds it to the repeater, whose
 * ItemDataBound handler fills each card's menu. ddl_dots_MenuChange then carries out the chosen
 * action and reloads through LoadUserSettings. The IDs of non-default cards are kept in session
 * between requests, so deleting the default card can first promote another one.
 */
using TelmeLio;
using BririVio;
using Material_UI_Controls;
using Newtonsoft.Json;
using OnlinePayments;
using System;
using System.Collections.Generic;
using System.Data;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web;

namespace General_Store
{
    public partial class Payment_Methods : System.Web.UI.Page
    {
        #region "Variables"

        /// <summary>
        /// User id read from session key GeneralStoreUserID; a missing key gives an empty string,
        /// never null, so callers can test it with IsNullOrEmpty or TryParse.
        /// </summary>
        public string logged_in_UserID
        {
            get
            {
                string strLoginID = (string)Session["GeneralStoreUserID"];

                if (strLoginID != null)
                {
                    return strLoginID;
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


        /// <summary>
        /// IDs of the cards that are not the default, in the order the payments call listed them;
        /// written by LoadCustomerPaymentMethods and read on a later postback by
        /// ddl_dots_MenuChange.
        /// </summary>
        public List<string> Payment_Method_List
        {
            get
            {
                return (List<string>)Session["Payment_Method_List"];
            }


            set
            {
                Session["Payment_Method_List"] = value;
            }
        }


        #endregion

        #region "Page Functions"

        /// <summary>
        /// The list is loaded only on the first request; postbacks rely on the repeater's own state
        /// until a menu action reloads it.
        /// </summary>
        protected void Page_Load(object sender, EventArgs e)
        {
            if (this.Page.IsPostBack == false)
            {
                LoadUserSettings();
            }


            // These two removals run on every request, postbacks included.
            Session.Remove("ProductsPagePageNumber");
            Session.Remove("OrderHistoryPagePageNumber");
        }


        /// <summary>
        /// Returns true for a non-empty session id; otherwise it stores the current path and query
        /// under LoginRedirect and redirects with endResponse true, which ends the request, so
        /// callers only continue when the result is true.
        /// </summary>
        protected bool IsLoggedIn()
        {
            bool blnLoggedIn = false;

            if (!string.IsNullOrEmpty(logged_in_UserID))
            {
                blnLoggedIn = true;
            }
            else
            {
                Session["LoginRedirect"] = Request.Url.PathAndQuery;
                Response.Redirect("~/Not_Authenticated.aspx", true);
            }


            return blnLoggedIn;
        }


        /// <summary>
        /// Finds the email to send when a payments customer must be created and the customer id
        /// whose cards are shown, then refreshes up_User_payment_methods.
        /// </summary>
        protected void LoadUserSettings()
        {
            string strTableName = "Contacts";
            string strEmailAddress = "";

            if (IsLoggedIn())
            {
                long lngUserID;
                // A non-numeric session id leaves lngUserID at 0, so the query then looks for
                // FamRefNum = 0.
                long.TryParse(logged_in_UserID, out lngUserID);

                DataTable dt = DataAccess.RunSqlQuerywithDataTable("SELECT c.FamRefNum , c.FirstName , c.LastName , c.Email , c.Email2 , c.Email3 , c.Email4 , c.Email5 , c.Email6 , c.Email7 , c.Email8 , c.OtherCustomerPaymentID FROM " + strTableName + " c WHERE c.FamRefNum = " + lngUserID + ";");
                // Collects the non-blank addresses from Email through Email8, trimmed, in column
                // order.
                List<string> lstEmails = new List<string>();

                if (dt.Rows[0]["Email"].ToString().Trim().Length > 0)
                {
                    lstEmails.Add(dt.Rows[0]["Email"].ToString().Trim());
                }


                if (dt.Rows[0]["Email2"].ToString().Trim().Length > 0)
                {
                    lstEmails.Add(dt.Rows[0]["Email2"].ToString().Trim());
                }


                if (dt.Rows[0]["Email3"].ToString().Trim().Length > 0)
                {
                    lstEmails.Add(dt.Rows[0]["Email3"].ToString().Trim());
                }


                if (dt.Rows[0]["Email4"].ToString().Trim().Length > 0)
                {
                    lstEmails.Add(dt.Rows[0]["Email4"].ToString().Trim());
                }


                if (dt.Rows[0]["Email5"].ToString().Trim().Length > 0)
                {
                    lstEmails.Add(dt.Rows[0]["Email5"].ToString().Trim());
                }


                if (dt.Rows[0]["Email6"].ToString().Trim().Length > 0)
                {
                    lstEmails.Add(dt.Rows[0]["Email6"].ToString().Trim());
                }


                if (dt.Rows[0]["Email7"].ToString().Trim().Length > 0)
                {
                    lstEmails.Add(dt.Rows[0]["Email7"].ToString().Trim());
                }


                if (dt.Rows[0]["Email8"].ToString().Trim().Length > 0)
                {
                    lstEmails.Add(dt.Rows[0]["Email8"].ToString().Trim());
                }


                // Only the first entry is kept, so strEmailAddress becomes the first non-blank
                // address; for example, blank Email and Email2 with "a@b" in Email3 gives "a@b".
                int intCounter = 0;

                foreach (string strEmail in lstEmails)
                {
                    if (intCounter == 0)
                    {
                        strEmailAddress = strEmail.ToString();
                    }


                    intCounter += 1;
                }


                // When this cookie exists, its trimmed value replaces the address from the table,
                // even if that value is empty.
                HttpCookie cookie = Request.Cookies["default_email_address_Cookie"];

                if (cookie != null)
                {
                    strEmailAddress = cookie.Value.Trim();
                }


                // A stored customer id, neither DBNull nor empty, is used directly; otherwise a
                // new customer is created from the row's name, id and the chosen email.
                if (dt.Rows[0]["OtherCustomerPaymentID"] != DBNull.Value && !string.IsNullOrEmpty(dt.Rows[0]["OtherCustomerPaymentID"].ToString()))
                {
                    hdn_CustomerID.Value = dt.Rows[0]["OtherCustomerPaymentID"].ToString();
                    LoadCustomerPaymentMethods(dt.Rows[0]["OtherCustomerPaymentID"].ToString());
                }
                else
                {
                    int intPaymentProcessor = 3;
                    ZENRETIXPayments.ReturnCustomerClass objCustomer = OnlinePayments.ZENRETIXPayments.CreateCustomerNoToken(dt.Rows[0]["FamRefNum"].ToString(), dt.Rows[0]["FirstName"].ToString(), dt.Rows[0]["LastName"].ToString(), strEmailAddress, intPaymentProcessor.ToString());


                    // On any status other than "OK", no cards are loaded and the hidden field
                    // keeps its previous value.
                    if (objCustomer.statusCode == "OK")
                    {
                        hdn_CustomerID.Value = objCustomer.customerID;
                        LoadCustomerPaymentMethods(hdn_CustomerID.Value);
                    }
                }
            }


            up_User_payment_methods.Update();
        }


        /// <summary>
        /// Builds one repeater row per credit card that has a last_4 value; other method types, and
        /// cards without last_4, are skipped. An empty customerID or an error response leaves the
        /// table empty, which switches the page to the no-content panel.
        /// </summary>
        public void LoadCustomerPaymentMethods(string customerID)
        {
            DataTable dtItems = new DataTable();

            dtItems.Columns.Add("IsDefault", typeof(bool));
            dtItems.Columns.Add("Card_owner_name", typeof(string));
            dtItems.Columns.Add("PaymentMethodID", typeof(string));
            dtItems.Columns.Add("AccountData", typeof(string));
            dtItems.Columns.Add("Expires", typeof(string));
            dtItems.Columns.Add("PaymentImage", typeof(string));

            // Stays "0" when no profile is read, so no row is marked default in that case.
            string strDefaultID = "0";
            List<string> lstAccountLast_4 = new List<string>();

            if (customerID.Length > 0)
            {
                var objProfile = OnlinePayments.ZENRETIXPayments.RetrieveCustomerPaymentMethods(customerID, 3);

                if (objProfile.errors == null)
                {
                    strDefaultID = objProfile.default_method_id;
                    // The methods are parsed as dynamic JSON, so the field names below are read at
                    // run time, and a missing field fails only when it is reached.
                    dynamic intListPaymentTypes = JsonConvert.DeserializeObject(objProfile.methods.ToString());
                    
                    for (int i = 0; i < intListPaymentTypes.Count; i++)
                    {
                        if (intListPaymentTypes[i].method_type.ToString() == "credit_card") 
                        {
                            if (intListPaymentTypes[i].last_4 != null)
                            {
                                DataRow newRow = dtItems.NewRow();

                                string expires = intListPaymentTypes[i].card_exp_year.ToString();
                                // A four-digit year keeps its last two digits: "2027" becomes
                                // "27", while a shorter value such as "7" is used as it is.
                                expires = expires.Length >= 4 ? expires.Substring(expires.Length - 2) : expires;

                                // The card type is upper-cased before the lookup, so "Visa" and
                                // "VISA" both map to visa.svg.
                                newRow["PaymentImage"] = "refresh_images/" + GetPaymentMethodIcon(intListPaymentTypes[i].card_type.ToString().ToUpper());
                                // The month goes through Convert.ToInt32, so "03" prints as 3;
                                // with the year above this gives "Exp 3/27".
                                newRow["Expires"] = string.Format("Exp {0}/{1}", Convert.ToInt32(intListPaymentTypes[i].card_exp_month), expires);
                                newRow["IsDefault"] = false;

                                // Cards matching default_method_id are flagged; every other card's
                                // id goes into the list used to pick a replacement default.
                                if (strDefaultID.Equals(intListPaymentTypes[i].id.ToString()))
                                {
                                    newRow["IsDefault"] = true;
                                }
                                else
                                {
                                    lstAccountLast_4.Add(intListPaymentTypes[i].id.ToString());
                                }


                                newRow["Card_owner_name"] = intListPaymentTypes[i].card_owner_name.ToString();
                                newRow["AccountData"] = "****" + intListPaymentTypes[i].last_4.ToString();
                                newRow["PaymentMethodID"] = intListPaymentTypes[i].id.ToString();

                                dtItems.Rows.Add(newRow);
                            }
                        }
                    }


                    // Replaced only after a successful response, so an error response leaves the
                    // previous session list in place.
                    Payment_Method_List = lstAccountLast_4;
                }
            }


            // Only the empty case changes the panels' display styles here.
            if (dtItems.Rows.Count == 0)
            {
                div_payment_info.Attributes.Add("style", "display:none");
                div_no_content.Attributes.Add("style", "display:flex");
            }  


            rpt_payment_methods.DataSource = dtItems;
            rpt_payment_methods.DataBind();
            up_Main.Update();
        }


        /// <summary>
        /// Maps an upper-case card type to an icon file name; any type not listed, for example
        /// "JCB", falls back to visa.svg.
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
            }


            return icon;
        }


        /// <summary>
        /// Handles a choice from a card's menu: "Default" makes that card the default; "Delete"
        /// removes it, first moving the default to another card when the chosen card is the
        /// default.
        /// </summary>
        protected void ddl_dots_MenuChange(object sender, EventArgs e)
        {
            Material_UI_Controls.Material_Menu menu = (Material_UI_Controls.Material_Menu)sender;
            string strID = (sender as Material_UI_Controls.Material_Menu).Attributes["PaymentMethodID"];
            // Convert.ToBoolean returns false for a null string, so a menu without an IsDefault
            // attribute is treated as a non-default card.
            bool blnIsDefault = Convert.ToBoolean((sender as Material_UI_Controls.Material_Menu).Attributes["IsDefault"]);
            string strActionMethod = menu.SelectedValue;
            // The menu is reset to its first entry after its value is read, so it no longer shows
            // the chosen action.
            menu.SelectedValue = "-";
            menu.SelectedIndex = 0;

            // The customer id is read from Contacts again rather than from hdn_CustomerID; an
            // empty result stops the handler without an action.
            string strCustomerID = GetCustomerPaymentID();

            if (string.IsNullOrEmpty(strCustomerID))
            {
                return;
            }
            
            if (strActionMethod == "Default")
            {
                var result = OnlinePayments.ZENRETIXPayments.UpdateCustomerDefaultPaymentMethod(strCustomerID, strID, 3);
                
                if (!result.statusCode.Equals("OK"))
                {
                    ScriptManager.RegisterClientScriptBlock(this.Page, typeof(Page), "error", "<script language='javascript'>alert('Unable to set payment method as default.'); </script>", false);
                    return;
                }
                else
                {
                    LoadUserSettings();
                }
            }
            else if (strActionMethod == "Delete")
            {
                if (blnIsDefault == true)
                {
                    // The first id in the session list becomes the new default before the delete,
                    // so the customer still has a default afterwards; for example, with list
                    // ["b","c"] and default "a", "b" is promoted and then "a" is deleted.
                    if (Payment_Method_List.Count > 0)
                    {
                        var result1 = OnlinePayments.ZENRETIXPayments.UpdateCustomerDefaultPaymentMethod(strCustomerID, Payment_Method_List[0].ToString(), 3);
                        
                        if (!result1.statusCode.Equals("OK"))
                        {
                            ScriptManager.RegisterClientScriptBlock(this.Page, typeof(Page), "error", "<script language='javascript'>alert('Unable to set payment method as default.'); </script>", false);
                            return;
                        }
                        else
                        {
                            bool blnDeleteResult = OnlinePayments.ZENRETIXPayments.DeleteCustomerPaymentMethod(strCustomerID, strID, 3);
                            if (!blnDeleteResult)
                            {
                                ScriptManager.RegisterClientScriptBlock(this.Page, typeof(Page), "error", "<script language='javascript'>alert('Unable to delete payment method.'); </script>", false);
                                return;
                            }
                            else
                            {
                                LoadUserSettings();
                            }
                        }
                    }
                    else
                    {
                        // With no other card to promote, the whole stored customer link is cleared
                        // instead of calling the delete.
                        DeleteCustomer();
                    }
                } 
                else
                {
                    bool blnDeleteResult = OnlinePayments.ZENRETIXPayments.DeleteCustomerPaymentMethod(strCustomerID, strID, 3);
                    if (!blnDeleteResult)
                    {
                        ScriptManager.RegisterClientScriptBlock(this.Page, typeof(Page), "error", "<script language='javascript'>alert('Unable to delete payment method.'); </script>", false);
                        return;
                    }
                    else
                    {
                        LoadUserSettings();
                    }
                }
            }
        }


        /// <summary>
        /// Header, footer and separator items are skipped because they carry no data row.
        /// </summary>
        protected void rpt_payment_methods_ItemDataBound(object sender, RepeaterItemEventArgs e)
        {
            if (e.Item.ItemType == ListItemType.Item || e.Item.ItemType == ListItemType.AlternatingItem)
            {
                DataRowView row = e.Item.DataItem as DataRowView;
                Material_Menu dropdn = (Material_Menu)e.Item.FindControl("ddl_dots");
                HtmlGenericControl divDots = (HtmlGenericControl)e.Item.FindControl("pnl_dots");


                // The menu is attached to this item's own dots panel through its client id, so
                // each card opens its own menu.
                dropdn.TargetControl = divDots.ClientID;

                // A card that is already the default gets only the Delete entry.
                if (Convert.ToBoolean(row["IsDefault"]) == false)
                {
                    dropdn.AddItem("Make default", "Default", "refresh_images/star.svg", "PaymentMethodID", row.Row["PaymentMethodID"].ToString());
                }

                dropdn.AddItem("Delete", "Delete", "refresh_images/delete.svg", "PaymentMethodID", row.Row["PaymentMethodID"].ToString());
            }
        }


        /// <summary>
        /// Returns an empty string when the session id is not numeric, the Contacts row is missing,
        /// or the column is DBNull; a stored empty string is returned as it is.
        /// </summary>
        private string GetCustomerPaymentID()
        {
            long lngUserID;

            if (!long.TryParse(logged_in_UserID, out lngUserID))
            {
                return string.Empty;
            }

            DataTable dt = DataAccess.RunSqlQuerywithDataTable("SELECT c.OtherCustomerPaymentID FROM Contacts c WHERE c.FamRefNum = " + lngUserID + ";");

            if (dt == null || dt.Rows.Count == 0 || dt.Rows[0]["OtherCustomerPaymentID"] == DBNull.Value)
            {
                return string.Empty;
            }

            return dt.Rows[0]["OtherCustomerPaymentID"].ToString();
        }


        /// <summary>
        /// Clears OtherCustomerPaymentID for the user, then reloads; the empty column sends
        /// LoadUserSettings down its create-customer branch.
        /// </summary>
        protected void DeleteCustomer()
        {
            string strTableName = "Contacts";
            long lngUserID;

            // Nothing is updated when the session id is not numeric, but the page is still
            // reloaded.
            if (long.TryParse(logged_in_UserID, out lngUserID))
            {
                DataAccess.RunNonQueryTransaction("UPDATE " + strTableName + " SET OtherCustomerPaymentID='' WHERE (FamRefNum='" + lngUserID + "')");
            }

            LoadUserSettings();
        }
        #endregion
    }
}
