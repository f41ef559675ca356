/*
 * Code-behind for the page where a signed-in parent sets up automatic recurring payments toward
 * fees flagged as recurring. On first load, Page_Load checks that fee payments are allowed for the
 * session year. It then fills lbox_fees with charges that still carry a negative balance.
 * LoadRecurringFeePaymentSettings then applies the merchant limits and convenience fees, restores
 * any saved schedule, and reloads the family's saved payment methods from ZENRETIXPayments. Hidden
 * fields carry the payment type, the saved row ID, the customer payment ID and the chosen method
 * ID across postbacks. The checkbox and save handlers write to Onlinepayments_Fees_Recurring and
 * then run the same settings load again.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Web.UI.WebControls;
using Telerik.Web.UI;
using TelmeLio;
using System.Web;
using System.Web.UI;
using GalmeNia;
using AjaxControlToolkit;
using OnlinePayments;
using System.Threading;
using System.Globalization;

namespace Parent
{
    public partial class ManageFeeRecurringPayments : System.Web.UI.Page
    {
        /// <summary>
        /// Family reference number kept in ViewState so it survives postbacks; reads as an empty
        /// string until Page_Load sets it.
        /// </summary>
        public string pFamRefNum
        {
            get
            {
                if (ViewState["FamRefNum"] != null)
                {
                    return (string)ViewState["FamRefNum"];
                }
                return String.Empty;
            }
            set
            {
                ViewState["FamRefNum"] = value;
            }
        }
        /// <summary>
        /// Setup runs only on the first request; later postbacks go through the event handlers,
        /// which reload what they change.
        /// </summary>
        protected void Page_Load(object sender, EventArgs e)
        {
            if (!Page.IsPostBack)
            {
                //Load Family
                pFamRefNum = LantaVo.Parent.GetOnlineParentRefNum();
                // Payment type 1 selects the fees merchant settings and the FeesCustomerPaymentID
                // column in LoadCustomerData; 0 would select the lunch ones.
                hdn_PaymentType.Value = "1";

                // When the year is not open for online payments, the message is shown and the
                // payment panel is hidden, and neither load below runs.
                if (!ZENRETIXPayments.AllowOnlinePaymentsForSelectedYear(Convert.ToInt16(hdn_PaymentType.Value)))
                {
                    lbl_noAccess.Text = "Recurring Payments not allowed for the logged in school year.";
                    lbl_noAccess.Visible = true;
                    update_panel_paymentMethods.Visible = false;
                    return;
                }

                // The fee list must be bound first, because the settings load counts and reselects
                // items in lbox_fees.
                LoadContactFeeTransactionsFeesOnly();
                LoadRecurringFeePaymentSettings();
            }
        }

        /// <summary>
        /// Applies merchant limits to the deposit box, restores any saved recurring row, shows the
        /// convenience fee and the charge total, and finally rebuilds the saved-account list. It is
        /// also called after every enable/disable and save so the page reflects what was just
        /// written.
        /// </summary>
        protected void LoadRecurringFeePaymentSettings()
        {
            //first try to get merchant settings
            var paymentSettings = ZENRETIXPayments.LoadPaymentSettings(new MySql.Data.MySqlClient.MySqlConnection(DataAccess.ConnectionString()), Convert.ToInt16(hdn_PaymentType.Value));
            hdn_PublicKey.Value = paymentSettings.public_key;
            // Limits are stored as whole numbers and divided by 100 here, so a stored 500 becomes
            // a minimum of 5.
            txt_DepositAmount.MinValue = Convert.ToDouble(paymentSettings.MinDepositAmount) / 100;
            txt_DepositAmount.MaxValue = Convert.ToDouble(paymentSettings.MaxDepositAmount) / 100;

            // The settings panel is only offered when an amount of 10 lies within the merchant
            // range; otherwise the deposit is forced to the minimum and the panel is hidden.
            if (txt_DepositAmount.MaxValue >= 10 && txt_DepositAmount.MinValue <= 10)
            {
                var checkedItemCount = 0;
                foreach(var item in lbox_fees.Items)
                {
                    if (((ListItem)item).Selected)
                    {
                        checkedItemCount++;
                    }
                }
                if (checkedItemCount > 0)
                {
                    pnl_PaymentSettings.Attributes.Add("style", "display:block");
                    
                }
                else
                {
                    pnl_PaymentSettings.Attributes.Add("style", "display:none");
                
                }
            }
            else
            {
                txt_DepositAmount.Value = txt_DepositAmount.MinValue;
                pnl_PaymentSettings.Attributes.Add("style", "display:none");
                
            }

            // This reads the combo selection as it stands before LoadCustomerData rebuilds the
            // list at the end of this method; value 0 is the New Account item.
            if (rad_SavedAccounts.SelectedValue != "0")
            {
                pnl_newPaymentMethod.Attributes.Add("style", "display:none");
            }
            else
            {
                pnl_newPaymentMethod.Attributes.Add("style", "display:block");
            }

            // Must run before the total below, since a saved row sets txt_DepositAmount and
            // reselects fees, which the total and panel display depend on.
            LoadCustomerRecurringPayments(Convert.ToInt16(hdn_PaymentType.Value));


            // The stored percent is divided by 100 twice: a stored 500 shows as 5 in the hidden
            // field and the label, and becomes the fraction 0.05 used in arithmetic. The flat fee
            // is divided once, so 100 becomes 1.
            hdn_ConvenienceFeePecent.Value = (Convert.ToDouble(paymentSettings.ConvenienceFeePecent ) / 100 ).ToString();
            var convenienceFeePecent = ( double.Parse(hdn_ConvenienceFeePecent.Value) ) / 100 ;
            hdn_ConvenienceFeeFlat.Value = (Convert.ToDouble(paymentSettings.ConvenienceFeeFlat) / 100).ToString();
            var convenienceFeeFlat = double.Parse(hdn_ConvenienceFeeFlat.Value);

            // Label text is built from the parts that are above zero, e.g. "5% + $1.00", "5%" or
            // "$1.00", and stays empty when both are zero.
            txt_convenience_fee.Text = "";
            if (convenienceFeePecent > 0)
            {
                txt_convenience_fee.Text += Convert.ToDouble(hdn_ConvenienceFeePecent.Value).ToString() + "%";
            }
            if (convenienceFeePecent > 0 && convenienceFeeFlat > 0)
            {
                txt_convenience_fee.Text += " + ";
            }
            if (convenienceFeeFlat > 0)
            {
                txt_convenience_fee.Text += string.Format("${0:f2}", (Convert.ToDouble(hdn_ConvenienceFeeFlat.Value)));
            }

            var depositAmount = Convert.ToDouble(txt_DepositAmount.Value);
            // Despite its name this holds the full charge: deposit plus percent fee plus flat fee.
            // With a deposit of 20, 5% and $1.00 it gives 20 + 1 + 1 = 22.
            double convenienceFeeAmount = ((depositAmount * convenienceFeePecent) + depositAmount + convenienceFeeFlat);
            lbl_charge_Total_Amount.Text = convenienceFeeAmount.ToString("C", CultureInfo.CurrentCulture);

            // The service-fee panel is hidden only when both fee parts are zero.
            if (convenienceFeePecent == 0 && convenienceFeeFlat == 0)
            {
                pnl_serviceFee.Attributes.Add("style", "display:none");
            }
            else
            {
                pnl_serviceFee.Attributes.Add("style", "display:block");
            }

            //Load Data - generate request
            hdn_CustomerFamRefNum.Value = LantaVo.Parent.GetOnlineParentRefNum();
            // Rebuilds rad_SavedAccounts and sets hdn_CustomerPaymentID, which
            // InsertFamilyRecurringPayment requires before it will write a row.
            LoadCustomerData(hdn_CustomerFamRefNum.Value);
        }

        /// <summary>
        /// Load Family Recurring Payments
        /// </summary>
        /// <param name="paymentType"></param>
        public void LoadCustomerRecurringPayments(int paymentType)
        {
            // Returns without touching the form when the year is closed, leaving
            // hdn_Recurring_AutoID as it was.
            if (!ZENRETIXPayments.AllowOnlinePaymentsForSelectedYear(paymentType))
            {
                return;
            }

            var currentYear = HttpContext.Current.Session["schoolSpecsYear"].ToString();
            var current_school_year_as_of_fall = GetYearAsOfFall();

            var tableName = "Onlinepayments_Fees_Recurring";
            // Looks up the saved schedule for this family, school year and payment type; only the
            // first returned row is used.
            var checkDataSQL = "SELECT AutoSequenceID, IsEnabled, FamRefNum, YearAsOfFall, PaymentType, CustomerPaymentID, PaymentMethodID, RechargeDay, DepositAmount, ChargeAmount, FeeItems, MonthDivisor FROM "
                                      + tableName + " WHERE FamRefNum='"
                                      + LantaVo.Parent.GetOnlineParentRefNum()
                                      + "' AND YearAsOfFall ='"
                                      + current_school_year_as_of_fall
                                      + "' AND PaymentType = '"
                                      + paymentType + "';";
            System.Data.DataTable dt = DataAccess.RunSqlQuerywithDataTable(checkDataSQL);
            if (dt.Rows.Count > 0)
            {
                //good - has saved data, initialize form
                chk_Enable.Checked = Convert.ToBoolean(dt.Rows[0]["IsEnabled"]);
                if (chk_Enable.Checked)
                {
                    pnl_AutoSettings.Visible = true;
                }
                else
                {
                    pnl_AutoSettings.Visible = false;
                }
                hdn_Recurring_AutoID.Value = dt.Rows[0]["AutoSequenceID"].ToString();

                ph_balance.Visible = false;
                ph_monthly.Visible = true;
                // Day and month-divisor dropdowns are matched by their displayed text against the
                // stored numbers.
                ddl_day_month.SelectedIndex = ddl_day_month.Items.IndexOf(ddl_day_month.Items.FindByText(dt.Rows[0]["RechargeDay"].ToString()));
                ddl_months.SelectedIndex = ddl_months.Items.IndexOf(ddl_months.Items.FindByText(dt.Rows[0]["MonthDivisor"].ToString()));

                //load checkbox items
                dynamic feeItems = Newtonsoft.Json.JsonConvert.DeserializeObject<dynamic>(HttpUtility.UrlDecode((dt.Rows[0]["FeeItems"]).ToString()));
                // FeeItems is URL-decoded JSON, an array of objects as built by BuildFeeItemsJson;
                // each charge_id that matches a list value is selected, and IDs no longer in the
                // list are ignored.
                for (var i = 0; i < feeItems.Count; i++)
                {
                    string chargeID = feeItems[i].charge_id;

                    foreach (ListItem item in lbox_fees.Items)
                    {
                        if (item.Value == chargeID)
                        {
                            item.Selected = true;
                        }
                    }
                }

                // DepositAmount is stored multiplied by 100, so a stored 2000 shows as 20.
                txt_DepositAmount.Value = Convert.ToDouble(dt.Rows[0]["DepositAmount"]) / 100;

                // Forces the settings panel visible for a saved row, overriding the display chosen
                // earlier in LoadRecurringFeePaymentSettings.
                pnl_PaymentSettings.Style.Remove("display");
                pnl_PaymentSettings.Attributes.Add("style", "display:block");

            }
            else
            {
                // Zero marks that no saved row exists, which makes RemoveFamilyRecurringPayment
                // skip its delete.
                hdn_Recurring_AutoID.Value = "0";
                pnl_AutoSettings.Visible = false;
            }

        }

        /// <summary>
        /// Loads a parents information based on family ref num.  
        /// Don't used for credit cards or sensitive data.
        /// </summary>
        /// <param name="FamRefNum"></param>
        public void LoadCustomerData(string FamRefNum)
        {
            // Picks the contact column that holds the payment-provider customer ID for this
            // payment type; for any type other than 0 or 1 the field stays empty and nothing is
            // loaded.
            int paymentType = Convert.ToInt16(hdn_PaymentType.Value);


            //CRITICAL - you must ensure the customerpaymentID exits for the customer, otherwise do not save or display credit cards
            var tableName = "";
            var paymentField = "";

            if (paymentType == 0)
            {
                tableName = "Contacts";
                paymentField = "LunchCustomerPaymentID";
            }
            else if (paymentType == 1)
            {
                tableName = "Contacts";
                paymentField = "FeesCustomerPaymentID";
            }


            if (paymentField.Length > 0)
            {
                var checkDataSQL = "SELECT FamRefNum, " + paymentField + " as CustomerPaymentID FROM "
                                  + tableName + " WHERE FamRefNum='"
                                  + FamRefNum + "';";
                System.Data.DataTable dt = DataAccess.RunSqlQuerywithDataTable(checkDataSQL);
                if (dt.Rows.Count > 0)
                {
                    //good - has saved data, initialize form
                    if (dt.Rows[0]["CustomerPaymentID"] != null)
                    {
                        // A DBNull value passes the null check and becomes an empty string, which
                        // LoadCustomerPaymentMethods treats as invalid, so the column is then set
                        // to NULL again.
                        var validCard = LoadCustomerPaymentMethods(dt.Rows[0]["CustomerPaymentID"].ToString(), paymentType);
                        if (validCard)
                        {
                            //make sure customer payment id is valid - check for API on merchant key
                            hdn_CustomerPaymentID.Value = dt.Rows[0]["CustomerPaymentID"].ToString();
                        }
                        else
                        {
                            //wipe out bad customerpaymentID
                            var sqlUpdate = "UPDATE " + tableName + " SET " + paymentField + "=NULL WHERE FamRefNum='"
                                      + FamRefNum + "';";
                            // Clearing the stored ID and the hidden field means a later save
                            // inserts nothing until a valid customer ID exists.
                            DataAccess.RunNonQueryTransaction(sqlUpdate);

                            hdn_CustomerPaymentID.Value = "";
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Fetches the customer's stored methods from ZENRETIXPayments, fills rad_SavedAccounts
        /// with them plus a New Account entry, and selects the default method. Returns true only
        /// when the customer ID was non-empty and the provider returned no errors.
        /// </summary>
        public bool LoadCustomerPaymentMethods(String customerID, int paymentType)
        {
            bool valid_customer_payment_id = false;

            System.Data.DataTable results = new System.Data.DataTable();
            results.Columns.Add("IsDefault",typeof(bool));
            results.Columns.Add("PaymentMethodID", typeof(string));
            results.Columns.Add("AccountData", typeof(string));
            results.Columns.Add("Expires", typeof(string));
            results.Columns.Add("PaymentImage", typeof(string));

            String default_method_id = "0";
            // An empty customer ID skips the provider call, leaving only the New Account entry and
            // a default ID of "0".
            if (customerID.Length > 0)
            {
                dynamic paymentMethods = ZENRETIXPayments.RetrieveCustomerPaymentMethods(customerID, paymentType);
                //if the customer is retrieved
                if (paymentMethods.errors == null)
                {
                    //loop through each payment method
                    valid_customer_payment_id = true;
                    //complete by updating  method type (bank account, creditcard, etc)
                    default_method_id = paymentMethods.default_method_id;
                    // Only bank accounts with last-4 digits and credit cards with last_4 are
                    // listed; any other method type is skipped.
                    dynamic methods = Newtonsoft.Json.JsonConvert.DeserializeObject<dynamic>(paymentMethods.methods.ToString());
                    for (var i = 0; i < methods.Count; i++)
                    {
                        if (methods[i].method_type.ToString() == "bank_account")
                        {
                            if (methods[i].bank_account_number_last_4 != null)
                            {
                                System.Data.DataRow row = results.NewRow();
                                row["PaymentImage"] = "/Parent/images/PaymentImages/" + ZENRETIXPayments.GetPaymentMethodIcon(methods[i].method_type.ToString().ToUpper());
                                row["Expires"] = "";
                                row["IsDefault"] = false;
                                // A row is marked default when its method ID equals the provider's
                                // default_method_id.
                                if (default_method_id.Equals(methods[i].id.ToString()))
                                {
                                    row["IsDefault"] = true;                                    
                                }
                                row["AccountData"] = methods[i].bank_account_type.ToString().ToUpper() + " account ending in " + methods[i].bank_account_number_last_4.ToString();
                                row["PaymentMethodID"] = methods[i].id.ToString();
                                results.Rows.Add(row);
                            }
                        }
                        else if (methods[i].method_type.ToString() == "credit_card")
                        {
                            if (methods[i].last_4 != null)
                            {
                                System.Data.DataRow row = results.NewRow();
                                row["PaymentImage"] = "/Parent/images/PaymentImages/" + ZENRETIXPayments.GetPaymentMethodIcon(methods[i].card_type.ToString().ToUpper());
                            
                                // Card expiry is shown as month/year; bank accounts have none.
                                row["Expires"] = methods[i].card_exp_month.ToString() + "/" + methods[i].card_exp_year.ToString();
                                row["IsDefault"] = false;

                                if (default_method_id.Equals(methods[i].id.ToString()))
                                {
                                    row["IsDefault"] = true;                                    
                                }

                                row["AccountData"] = methods[i].card_type.ToString().ToUpper() + " ending in " + methods[i].last_4.ToString();
                                row["PaymentMethodID"] = methods[i].id.ToString();
                                results.Rows.Add(row);
                            }
                        }
                    }

                }



            }
            //add in "new account row"
            System.Data.DataRow newRow = results.NewRow();
                // The New Account entry always exists with value 0, which other code treats as "no
                // saved method selected".
                newRow["PaymentImage"] = "";
                newRow["Expires"] = "";
                newRow["IsDefault"] = false;
                newRow["AccountData"] = "New Account";
                newRow["PaymentMethodID"] = 0;
                results.Rows.Add(newRow);

            //sorting
            results.DefaultView.Sort = "IsDefault DESC";
            // Sorting on IsDefault descending puts the default method at the top of the list.
            results = results.DefaultView.ToTable();

            //repeater saved accounts
            rad_SavedAccounts.Items.Clear();
            foreach (System.Data.DataRow d in results.Rows)
            {
                Telerik.Web.UI.RadComboBoxItem newItem = new RadComboBoxItem();
                newItem.Text = d["AccountData"].ToString();
                newItem.Value = d["PaymentMethodID"].ToString();
                newItem.ImageUrl = d["PaymentImage"].ToString();
                rad_SavedAccounts.Items.Add(newItem);
            }

            // When the default ID stays "0", this branch still runs because it matches the New
            // Account item, so hdn_PaymentMethodID becomes "0".
            if (rad_SavedAccounts.FindItemIndexByValue(default_method_id) >= 0)
            {
                hdn_PaymentMethodID.Value = default_method_id;
                rad_SavedAccounts.SelectedValue = default_method_id;
                pnl_AutoPayment.Visible = true;
                lbl_noAccess.Visible = false;
            }
            else
            {
                rad_SavedAccounts.SelectedValue = "0";
            }
            //repeater   end        
            return valid_customer_payment_id;
        }

        /// <summary>
        /// Handles the enable checkbox. It first saves the new IsEnabled flag on any existing row.
        /// When disabling, it also deletes that row before reloading the page state.
        /// </summary>
        protected void chk_Enable_CheckedChanged(object sender, EventArgs e)
        {
            var current_school_year_as_of_fall = GetYearAsOfFall();
            string paymentType = hdn_PaymentType.Value;

            var tableName = "Onlinepayments_Fees_Recurring";
            var checkDataSQL = "SELECT AutoSequenceID, IsEnabled, FamRefNum, YearAsOfFall, PaymentType, CustomerPaymentID, PaymentMethodID, RechargeDay, DepositAmount, ChargeAmount, FeeItems, MonthDivisor FROM "
                                      + tableName + " WHERE FamRefNum='"
                                      + LantaVo.Parent.GetOnlineParentRefNum()
                                      + "' AND YearAsOfFall ='"
                                      + current_school_year_as_of_fall
                                      + "' AND PaymentType = '"
                                      + MySql.Data.MySqlClient.MySqlHelper.EscapeString(paymentType) + "';";
            System.Data.DataTable dt = DataAccess.RunSqlQuerywithDataTable(checkDataSQL);
            if (dt.Rows.Count > 0)
            {
                // Convert.ToInt16 on the checkbox state writes 1 for checked and 0 for unchecked.
                var updateDataSQL = "UPDATE " + tableName + " SET IsEnabled = " + Convert.ToInt16(chk_Enable.Checked) + " WHERE AutoSequenceID = " + dt.Rows[0]["AutoSequenceID"].ToString() + ";";
                DataAccess.RunNonQueryTransaction(updateDataSQL);
            }

            //either revise the enabled status or remove the current row per the yes/no settings for recurring setup

            if (chk_Enable.Checked)
            {
                LoadRecurringFeePaymentSettings();
                pnl_AutoSettings.Visible = true;
            }
            else
            {
                // Delete uses the hdn_Recurring_AutoID loaded on the previous render; the reload
                // that follows then finds no row and resets that field to 0.
                RemoveFamilyRecurringPayment(current_school_year_as_of_fall, paymentType);
                LoadRecurringFeePaymentSettings();
                pnl_AutoSettings.Visible = false;
            }
        }

        /// <summary>
        /// Deletes the saved row whose ID is held in hdn_Recurring_AutoID, restricted to the
        /// signed-in family; the year and type parameters are not used in the statement. The hidden
        /// value must parse as an Int16.
        /// </summary>
        protected void RemoveFamilyRecurringPayment(int current_school_year_as_of_fall, string paymentType)
        {
            var recurringAutoID = Convert.ToInt16(hdn_Recurring_AutoID.Value);

            // Zero means no saved row, so nothing is deleted and the panel state is left alone.
            if (recurringAutoID > 0)
            {
                //Remove settings for the year - delete line items per customer/sensitive data
                var tableName = "Onlinepayments_Fees_Recurring";
                string sqlUpdate = "DELETE FROM " + tableName + " WHERE AutoSequenceID = " + recurringAutoID.ToString()
                                   + " AND FamRefNum = '"
                                   + MySql.Data.MySqlClient.MySqlHelper.EscapeString(LantaVo.Parent.GetOnlineParentRefNum() ?? "")
                                   + "';";

                DataAccess.RunNonQueryTransaction(sqlUpdate);

                pnl_AutoSettings.Visible = false;
            }
        }

        /// <summary>
        /// Writes one schedule row for the family and year. It writes nothing when
        /// hdn_CustomerPaymentID is empty, that is when no valid provider customer was confirmed by
        /// LoadCustomerData.
        /// </summary>
        protected void InsertFamilyRecurringPayment(int current_school_year_as_of_fall, string paymentType, string PaymentMethodID, Int16 RechargeDay, double DepositAmount, double FinalChargeAmount, string feeItems, Int16 monthDivisor)
        {
            //Insert lines
            var tableName = "Onlinepayments_Fees_Recurring";
            if (hdn_CustomerPaymentID.Value.Length > 0)
            {
                

                //NOTE - RECORD DATE SET TO NOW, so it does not trigger immediately tonight with real-time settings making on last checked date
                string sqlUpdate = "INSERT INTO " + tableName + " (IsEnabled, FamRefNum, YearAsOfFall, PaymentType, CustomerPaymentID, PaymentMethodID, RechargeDay, DepositAmount, ChargeAmount, FeeItems, MonthDivisor, LastChargedDate, UpdateDate) VALUES('"
                                    + Convert.ToInt16(chk_Enable.Checked)
                                    + "', '"
                                    + LantaVo.Parent.GetOnlineParentRefNum()
                                    + "', '"
                                    + current_school_year_as_of_fall
                                    + "', '"
                                    + MySql.Data.MySqlClient.MySqlHelper.EscapeString(paymentType)
                                    + "', '"
                                    + MySql.Data.MySqlClient.MySqlHelper.EscapeString(hdn_CustomerPaymentID.Value)
                                    + "', '"
                                    + MySql.Data.MySqlClient.MySqlHelper.EscapeString(PaymentMethodID ?? "")
                                    + "', "
                                    + RechargeDay
                                    + ", "
                                    + DepositAmount
                                    + ", "
                                    + FinalChargeAmount
                                    + ", '"
                                    + Common_thread_safe.StringCleaner(feeItems)
                                    + "', "
                                    + monthDivisor
                                    + ", NOW() "
                                    + ", NOW());";

                DataAccess.RunNonQueryTransaction(sqlUpdate);
            }
        }
        /// <summary>
        /// Saves the schedule by replacing any existing row. It recomputes the charge from the
        /// merchant settings, builds the selected-fees JSON, deletes the old row, inserts the new
        /// one and reloads the page.
        /// </summary>
        protected void btn_save_Click(object sender, EventArgs e)
        {
            var current_school_year_as_of_fall = GetYearAsOfFall();
            string paymentType = hdn_PaymentType.Value;
            short rechargeDay = 1;
            // Whatever LoadCustomerPaymentMethods or the page left in the hidden field is saved,
            // including "0" for New Account.
            var PaymentMethodID = hdn_PaymentMethodID.Value; //find based on status

            var paymentSettings = OnlinePayments.ZENRETIXPayments.LoadPaymentSettings(new MySql.Data.MySqlClient.MySqlConnection(DataAccess.ConnectionString()), Convert.ToInt16(paymentType));


            // Same two-step scaling as in LoadRecurringFeePaymentSettings, recomputed from current
            // settings rather than read back from the posted hidden fields.
            hdn_ConvenienceFeePecent.Value = (Convert.ToDouble(paymentSettings.ConvenienceFeePecent) / 100).ToString();
            var convenienceFeePecent = (double.Parse(hdn_ConvenienceFeePecent.Value)) / 100;
            hdn_ConvenienceFeeFlat.Value = (Convert.ToDouble(paymentSettings.ConvenienceFeeFlat) / 100).ToString();
            var convenienceFeeFlat = double.Parse(hdn_ConvenienceFeeFlat.Value);

            var depositAmount = Convert.ToDouble(txt_DepositAmount.Value);
            // Charge with fees, multiplied by 100 for storage: a deposit of 20 with 5% and $1.00
            // gives 22, stored as 2200.
            var FinalChargeAmountWithConv = (Convert.ToDouble((depositAmount * convenienceFeePecent)) + depositAmount + convenienceFeeFlat) * 100;
            // Deposit alone times 100; it is passed as the DepositAmount argument, while the
            // amount with fees goes to ChargeAmount.
            var FinalChargeAmount = Convert.ToDouble(txt_DepositAmount.Value) * 100;

            // URL-encoding lets the JSON be stored in FeeItems; LoadCustomerRecurringPayments
            // decodes it again.
            var feeItems = HttpUtility.UrlEncode(BuildFeeItemsJson());


            // An empty selection serializes to "[]", which URL-encodes to the 6 characters
            // "%5b%5d", so a longer string means at least one fee was chosen.
            if(feeItems.Length > 6)
            {
                //continue only if at least one fee is selected.
                Int16 monthDivisor = Convert.ToInt16(ddl_months.Value);
                rechargeDay = Convert.ToInt16(ddl_day_month.Value);
                // Delete must come before insert so the family keeps a single row for the year and
                // type.
                RemoveFamilyRecurringPayment(current_school_year_as_of_fall, paymentType);
                InsertFamilyRecurringPayment(current_school_year_as_of_fall, paymentType, PaymentMethodID, rechargeDay, FinalChargeAmount, FinalChargeAmountWithConv, feeItems, monthDivisor);

                LoadRecurringFeePaymentSettings();
            }
            else
            {
                // With no fee selected nothing is written and the browser shows an alert.
                ScriptManager.RegisterClientScriptBlock(this.Page, typeof(ContentPlaceHolder), "NoFeeScript", "<script language='javascript'>alert('No fees selected to be paid.'); </script>", false);
            }
        }

        /// <summary>
        /// Binds lbox_fees to this family's recurring-fee charges that still have an unpaid
        /// balance, each labelled with date, fee name, amount and remaining balance. The charge's
        /// AutoSequenceID is the item value.
        /// </summary>
        protected void LoadContactFeeTransactionsFeesOnly()
        {
            // Table names are resolved per academic year, so charges and payments come from the
            // year-specific tables.
            var tableName_ContactFeeTransactions = SqlTableDefinitions.GetAYearTablename("ContactFeeTransactions");
            var tableName_Fees = SqlTableDefinitions.GetAYearTablename("Fees");
            var tableName_ContactFeePayments = SqlTableDefinitions.GetAYearTablename("ContactFeePayments");

            // Charge amounts are stored negative and divided by 100 here. Type 500 is labelled
            // MISC FEE and type 0 is a carryover, which is included only when FeeStatus is 'I'.
            string sqlUnbilledQuery = "SELECT t.AutoSequenceID "
                + ", DATE_FORMAT(t.TransactionDate, '%m/%d/%Y') AS TransactionDate "
                + ", DATE(t.TransactionDate) AS TransactionDateOrderBy "
                + ", CONCAT(DATE_FORMAT(t.TransactionDate, '%m/%d/%Y'), ' ' "
                + ", (CASE WHEN t.TransactionType = 500 THEN 'MISC FEE' WHEN t.TransactionType = 0 THEN 'Carryover from last year' WHEN t.TransactionType > 500 AND f.FeeName IS NULL THEN '(Missing Fee Definition)' ELSE f.FeeName END), ' ' "
                + ", CONCAT('$', CAST(FORMAT(t.Amount/100, 2) AS CHAR))) AS TransactionText "
                + ", t.Amount/100 AS Amount "
                + ", t.TransactionType "
                + "FROM " + tableName_ContactFeeTransactions + " t "
                + "LEFT JOIN " + tableName_Fees + " f ON f.FeeID = t.TransactionType "
                + "WHERE ((t.TransactionType >= 499) OR (t.TransactionType = 0 AND t.FeeStatus = 'I')) "
                + "AND t.FamRefNum = " + pFamRefNum + " "
                + "AND t.IsBeenDeleted = 0 "
                + "AND f.IsRecurringFee = 1 "
                + "ORDER BY t.TransactionType, TransactionDateOrderBy ASC, AutoSequenceID ASC;";

            // One row per payment against each charge, not summed; the loop below adds them up per
            // charge.
            string sqlPaymentQuery = "SELECT sfp.ChargeID, t.TransactionType "
            + ", (sfp.PaymentAmount/100) AS PaymentAmountTotal "
            + "FROM " + tableName_ContactFeeTransactions + " t "
            + "JOIN " + tableName_ContactFeePayments + " sfp ON t.AutoSequenceID = sfp.ChargeID "
            + "WHERE ((t.TransactionType >= 499) OR (t.TransactionType = 0 AND t.FeeStatus = 'I')) "
            + "AND t.FamRefNum = " + pFamRefNum + " "
            + "AND t.IsBeenDeleted = 0 "
            + "AND sfp.IsBeenDeleted = 0;";

            //DataTables holding our query results    
            System.Data.DataTable dtCharge = DataAccess.RunSqlQuerywithDataTable(sqlUnbilledQuery);
            System.Data.DataTable dtPayment = DataAccess.RunSqlQuerywithDataTable(sqlPaymentQuery);
            // A culture built from the current culture's name gives a NumberFormat that can be
            // changed, so the negative pattern can be set without affecting the thread culture.
            CultureInfo myCIntl = new CultureInfo(Thread.CurrentThread.CurrentCulture.ToString());
            NumberFormatInfo myNumberFormatInfo = myCIntl.NumberFormat;
            myNumberFormatInfo.CurrencyNegativePattern = 1; //1 will return parens around the number


            double unpaidBalance = 0;
            // For each charge, the remaining balance is the charge amount plus all its payments.
            // Rows with nothing left owing are deleted so they are not bound to the list.
            for (int i = 0; i < dtCharge.Rows.Count; i++)
            {
                var paymentTotal = 0.00;
                var chargeId = Convert.ToInt32(dtCharge.Rows[i]["AutoSequenceID"]);
                var amount = Convert.ToDouble(dtCharge.Rows[i]["Amount"]);
                var trx_name = dtCharge.Rows[i]["TransactionText"].ToString();
                // DataTable.Select returns every payment row for this charge ID.
                var payments = dtPayment.Select("ChargeID = " + chargeId.ToString());

                if (payments.Length > 0)
                {
                    var runningPaymentTotal = 0.00;
                    foreach (var payment in payments)
                    {
                        // Each pass adds one payment; after the loop paymentTotal equals amount
                        // plus all payments. For example, -50 with payments of 20 and 10 gives
                        // -20.
                        unpaidBalance = Convert.ToDouble(payment["PaymentAmountTotal"]);
                        paymentTotal = runningPaymentTotal + unpaidBalance + amount;
                        runningPaymentTotal = runningPaymentTotal + unpaidBalance;
                    }
                    // A result still below zero is appended to the label as the remaining balance;
                    // zero or positive means paid in full, and the row is removed.
                    if (paymentTotal < 0)
                    {
                        dtCharge.Rows[i]["TransactionText"] = (trx_name + " (" + paymentTotal.ToString("c", myNumberFormatInfo) + ")");

                    }
                    else
                    {
                        dtCharge.Rows[i].Delete();
                    }
                }
                else if (amount < 0)
                {
                    // With no payments, a negative amount is the full balance owed.
                    dtCharge.Rows[i]["TransactionText"] = (trx_name + " (" + amount.ToString("c", myNumberFormatInfo) + ")");
                }
                else
                {
                    // An unpaid row with an amount of zero or more owes nothing and is dropped.
                    dtCharge.Rows[i].Delete();
                }
            }

            lbox_fees.DataTextField = "TransactionText";
            lbox_fees.DataValueField = "AutoSequenceID";
            lbox_fees.DataSource = dtCharge;
            lbox_fees.DataBind();

   

            // Refreshes the update panel so the rebound list reaches the browser on partial
            // postbacks.
            up_WDB_Payment.Update();
        }

        /// <summary>
        /// Builds the JSON list of selected fees saved in FeeItems. For each selected list item it
        /// looks up the charge and adds its charge_id, fee name and amount. An empty or unselected
        /// list gives "[]".
        /// </summary>
        protected string BuildFeeItemsJson()
        {
            //sql
            var tableName_ContactFeeTransactions = SqlTableDefinitions.GetAYearTablename("ContactFeeTransactions");
            var tableName_ContactFeePayments = SqlTableDefinitions.GetAYearTablename("ContactFeePayments");
            var tableName_Fees = SqlTableDefinitions.GetAYearTablename("Fees");

            ZENRETIXPayments.SelectedFeesObject realOrder;
            List<ZENRETIXPayments.SelectedFeesObject> FeesOrder = new List<ZENRETIXPayments.SelectedFeesObject>();

            var chargeId = 0;

            if (lbox_fees.Items.Count > 0)
            {
                // Unlike the display query, this one does not filter on IsRecurringFee. The amount
                // is left in stored units, not divided by 100.
                string sqlCharges = "SELECT t.AutoSequenceID "
                + ", DATE_FORMAT(t.TransactionDate, '%m/%d/%Y') AS TransactionDate "
                + ", (CASE WHEN t.TransactionType = 500 THEN 'MISC FEE' WHEN t.TransactionType = 0 THEN 'Carryover from last year' WHEN t.TransactionType > 500 AND f.FeeName IS NULL THEN '(Missing Fee Definition)' ELSE f.FeeName END) AS FeeName "
                + ", t.Amount "
                + "FROM " + tableName_ContactFeeTransactions + " t "
                + "LEFT JOIN " + tableName_Fees + " f ON f.FeeID = t.TransactionType "
                + "WHERE ((t.TransactionType >= 500) OR (t.TransactionType = 0 AND t.FeeStatus = 'I')) "
                + "AND t.FamRefNum = " + pFamRefNum + " "
                + "AND t.IsBeenDeleted = 0;";
                // Payments are summed per charge here, unlike the per-row payment query in
                // LoadContactFeeTransactionsFeesOnly.
                string sqlPayments = "SELECT sfp.ChargeID "
                    + ", SUM(sfp.PaymentAmount) AS PaymentAmountTotal "
                    + "FROM " + tableName_ContactFeeTransactions + " t "
                    + "JOIN " + tableName_ContactFeePayments + " sfp ON t.AutoSequenceID = sfp.ChargeID "
                    + "WHERE t.FamRefNum = " + pFamRefNum + " "
                    + "AND t.IsBeenDeleted = 0 "
                    + "AND sfp.IsBeenDeleted = 0 "
                    + "GROUP BY sfp.ChargeID;";


                System.Data.DataTable dtCharges = DataAccess.RunSqlQuerywithDataTable(sqlCharges);
                System.Data.DataTable dtPayments = DataAccess.RunSqlQuerywithDataTable(sqlPayments);



                // A selected item whose charge is not found in dtCharges is left out of the JSON.
                for (var i = 0; i < lbox_fees.Items.Count; i++)
                {
                    if (lbox_fees.Items[i].Selected == true)
                    {
                        chargeId = Convert.ToInt32(lbox_fees.Items[i].Value);
                        //lookup fee information
                        var ChargeRow = dtCharges.Select("AutoSequenceID = " + chargeId.ToString());

                        if (ChargeRow.Length > 0)
                        {
                            // The stored negative amount is flipped to positive, so -5000 is
                            // written as "5000"; the object is added before the payment lookup
                            // below.
                            var feeAmount = Convert.ToInt32(ChargeRow[0]["Amount"]) * -1;
                            realOrder = new ZENRETIXPayments.SelectedFeesObject();
                            realOrder.charge_id = chargeId.ToString();
                            realOrder.feeName = ChargeRow[0]["FeeName"].ToString();
                            realOrder.amount = feeAmount.ToString();

                            FeesOrder.Add(realOrder);

                            var PaymentRow = dtPayments.Select("ChargeID = " + chargeId.ToString());

                            if (PaymentRow.Length > 0)
                            {
                                var PaymentTotal = Convert.ToInt32(PaymentRow[0]["PaymentAmountTotal"]);
                                feeAmount = feeAmount - PaymentTotal;
                            }
                        }
                    }
                }

            }

            // charge_id values in this JSON are what LoadCustomerRecurringPayments matches to
            // reselect list items.
            return Newtonsoft.Json.JsonConvert.SerializeObject(FeesOrder);

        }

        /// <summary>
        /// Reads the school year from session key schoolSpecsYear; the key must be set and hold an
        /// integer, or the conversion throws.
        /// </summary>
        protected int GetYearAsOfFall()
        {
            var currentYear = HttpContext.Current.Session["schoolSpecsYear"].ToString();
            return Convert.ToInt32(currentYear);
        }



    }


}
