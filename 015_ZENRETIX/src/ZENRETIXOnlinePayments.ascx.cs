using System;
using System.Data;

using OnlinePayments;
using MySql.Data.MySqlClient;
using Newtonsoft.Json;
using Telerik.Web.UI;

public partial class ZENRETIXOnlinePayments : System.Web.UI.UserControl
{
    protected void Page_Load(object sender, EventArgs e)
    {
        LoadPageData();
    }

    /// <summary>
    /// This is loading the online payment settings for the correct location
    /// and then loading the available payment methods for the method type.
    /// 
    /// If the customer has any existing payment methods saved then they will be loaded first,
    /// if there are no payment methods saved a new payment method field will be shown.
    /// </summary>
    public void LoadPageData()
    {
        // Convert.ToInt16 throws if the hidden field is empty or not numeric, so the payment type
        // must be set before this load runs.
        int paymentType = Convert.ToInt16(hdn_PaymentType.Value);

        // Settings are chosen by payment type, so fees, limits and the public key can differ
        // between lunch, fees and other.
        ZENRETIXPayments.PaymentSettings objPaymentSettings =  ZENRETIXPayments.LoadPaymentSettings(new MySqlConnection(TelmeLio.DataAccess.ConnectionString()), paymentType);

        // The public key is copied to a hidden field so client script on the page can read it.
        hdn_PublicKey.Value = objPaymentSettings.public_key;

        int retryPayment = 1;

        if (retryPayment != 0)
        {
            //This is a retry of a payment that previously failed
            objPaymentSettings.ConvenienceFeePecent = 0;
            objPaymentSettings.ConvenienceFeeFlat = 0;
        }

        // The setting is divided by 100 here and stored in the hidden field, for example 350
        // becomes "3.5". The next line divides again to get the fraction used in the total, so 3.5
        // becomes 0.035.
        hdn_ConvenienceFeePecent.Value = (Convert.ToDouble(objPaymentSettings.ConvenienceFeePecent) / 100).ToString();
        double convenienceFeePct = double.Parse(hdn_ConvenienceFeePecent.Value) / 100;

        // The flat fee setting is divided by 100 once, so 125 becomes 1.25 and is used as a dollar
        // amount.
        hdn_ConvenienceFeeFlat.Value = (Convert.ToDouble(objPaymentSettings.ConvenienceFeeFlat) / 100).ToString();
        double convenienceFeeFlat = double.Parse(hdn_ConvenienceFeeFlat.Value);

        txt_convenience_fee.Text = "";

        //this is to adjust how the Transaction Info information panel at the bottom of the popup windows is shown
        if (convenienceFeePct > 0)
        {
            // This shows the hidden field's value rather than the fraction, so the label reads
            // "3.5%" and not "0.035%".
            txt_convenience_fee.Text += Convert.ToDouble(hdn_ConvenienceFeePecent.Value).ToString() + "%";
        }

        if (convenienceFeePct > 0 && convenienceFeeFlat > 0)
        {
            txt_convenience_fee.Text += " + ";
        }

        if (convenienceFeeFlat > 0)
        {
            // The flat fee always shows two decimals, for example "$1.25".
            txt_convenience_fee.Text += string.Format("${0:f2}", Convert.ToDouble(hdn_ConvenienceFeeFlat.Value));
        }

        //Total Amount to be Deposited
        double amount = Convert.ToDouble(txt_DepositAmount.Value);
        // Worked example: amount 10, fraction 0.035 and flat 1.25 give 0.35 + 10 + 1.25 = 11.6. It
        // is shown as "$11.6" because ToString is called without a format.
        double totalAmt = (amount * convenienceFeePct) + amount + convenienceFeeFlat;
        lbl_charge_Total_Amount.Text = "$" + totalAmt.ToString();

        // The fee panel is hidden only when both the percentage and the flat fee are zero.
        if (convenienceFeePct == 0 && convenienceFeeFlat == 0)
        {
            // Hide the service fee
            pnl_serviceFee.Attributes.Add("style", "display:none");
        }
        else
        {
            pnl_serviceFee.Attributes.Add("style", "display:block");
        }

        if (retryPayment == 0) // this is NOT a retry payment attempt
        {
            LoadCustomerData(hdn_FamRefNum.Value, paymentType);

            txt_DepositAmount.MinValue = Convert.ToDouble(objPaymentSettings.MinDepositAmount) / 100;
            txt_DepositAmount.MaxValue = Convert.ToDouble(objPaymentSettings.MaxDepositAmount) / 100;

            // The amount defaults to 10 when 10 lies within the limits and to the minimum
            // otherwise. For example, with min 20 and max 500 it defaults to 20.
            if (txt_DepositAmount.MaxValue >= 10 && txt_DepositAmount.MinValue <= 10)
            {
                txt_DepositAmount.Value = 10;
            }
            else
            {
                txt_DepositAmount.Value = txt_DepositAmount.MinValue;
            }

            // "0" is the value of the "New Account" item, so the new payment method panel shows
            // only when no saved method is selected.
            if (rad_SavedAccounts.SelectedValue != "0")
            {
                pnl_newPaymentMethod.Attributes.Add("style", "display:none");
            }
            else
            {
                pnl_newPaymentMethod.Attributes.Add("style", "display:block");
            }
        }
        else // we ARE retrying a failed payment
        {
            // The customer ID is set to this marker instead of a saved provider ID, so no saved
            // methods are linked to this payment.
            hdn_CustomerPaymentID.Value = "OFFICE";

            lbl_SavedAccount.Attributes.Add("style", "display:none");
            // Forcing "New Account" keeps the hidden saved accounts list consistent with the
            // visible new payment method panel.
            rad_SavedAccounts.SelectedValue = "0";
            rad_SavedAccounts.Attributes.Add("style", "display:none");
            pnl_newPaymentMethod.Attributes.Add("style", "display:block");
            chk_saveCard.Attributes.Add("style", "display:none");

            txt_DepositAmount.MinValue = Convert.ToDouble(objPaymentSettings.MinDepositAmount) / 100;
            txt_DepositAmount.MaxValue = Convert.ToDouble(objPaymentSettings.MaxDepositAmount) / 100;

            if (txt_DepositAmount.MaxValue >= 10 && txt_DepositAmount.MinValue <= 10)
            {
                txt_DepositAmount.Value = 10;
            }
            else
            {
                txt_DepositAmount.Value = txt_DepositAmount.MinValue;
            }
        }

        // Focus goes to the amount box on every load, including postbacks.
        txt_DepositAmount.Focus();
    }

    /// <summary>
    /// Looks up the saved payment customer ID on the family's contact record
    /// and loads that customer's payment methods.
    /// </summary>
    public void LoadCustomerData(string famRefNum, int paymentType)
    {
        string sqlWhere = "";
        // Only types 0, 1 and 3 map to a column. Any other type leaves the column name empty and
        // nothing is loaded.
        if (paymentType == 0) // LUNCH
        {
            sqlWhere = "LunchCustomerPaymentID";
        }
        else if (paymentType == 1) // Fees
        {
            sqlWhere = "FeesCustomerPaymentID";
        }
        else if (paymentType == 3) // Other
        {
            sqlWhere = "OtherCustomerPaymentID";
        }

        if (sqlWhere.Length > 0)
        {
            if (famRefNum.Length > 0)
            {
                string contactsTableName = "Contacts";
                // The family reference is escaped because it is concatenated into SQL. The column
                // name comes only from the fixed values above.
                string safeFamRefNum = MySqlHelper.EscapeString(famRefNum);

                string query = "SELECT FamRefNum, " + sqlWhere + " as CustomerPaymentID FROM " + contactsTableName + " WHERE FamRefNum='" + safeFamRefNum + "';";

                DataTable dt = TelmeLio.DataAccess.RunSqlQuerywithDataTable(query);

                // Nothing is loaded unless the contact row exists.
                if (dt.Rows.Count > 0 && dt.Rows[0]["CustomerPaymentID"] != null)
                {
                    //returns FALSE if the customer payment id doesn't exist at the payment provider
                    if (LoadCustomerPaymentMethods(dt.Rows[0]["CustomerPaymentID"].ToString(), paymentType))
                    {
                        hdn_CustomerPaymentID.Value = dt.Rows[0]["CustomerPaymentID"].ToString();
                    }
                    else
                    {
                        // When the provider does not know the stored ID, it is cleared so the next
                        // load treats the family as having no saved customer.
                        query = "UPDATE " + contactsTableName + " SET " + sqlWhere + "=NULL WHERE FamRefNum='" + safeFamRefNum + "';";
                        TelmeLio.DataAccess.RunNonQueryTransaction(query);

                        hdn_CustomerPaymentID.Value = "";
                    }
                }
            }
            else
            {
                // Without a family reference, only the "New Account" choice is offered.
                DataTable dt = new DataTable();
                dt.Columns.Add("IsDefault", typeof(bool));
                dt.Columns.Add("PaymentMethodID", typeof(string));
                dt.Columns.Add("AccountData", typeof(string));
                dt.Columns.Add("Expires", typeof(string));
                dt.Columns.Add("PaymentImage", typeof(string));

                DataRow row = dt.NewRow();
                row["PaymentImage"] = "";
                row["Expires"] = "";
                row["IsDefault"] = false;
                row["AccountData"] = "New Account";
                row["PaymentMethodID"] = 0;
                dt.Rows.Add(row);
                // Sorting on IsDefault descending puts the default method first. ToTable copies
                // the rows in that order.
                dt.DefaultView.Sort = "IsDefault DESC";
                dt = dt.DefaultView.ToTable();
                this.rad_SavedAccounts.Items.Clear();
                foreach (DataRow row1 in dt.Rows)
                {
                    RadComboBoxItem rcbItem = new RadComboBoxItem();
                    rcbItem.Text = row1["AccountData"].ToString();
                    rcbItem.Value = row1["PaymentMethodID"].ToString();
                    rcbItem.ImageUrl = row1["PaymentImage"].ToString();
                    this.rad_SavedAccounts.Items.Add(rcbItem);
                }
                this.rad_SavedAccounts.SelectedValue = "0";
            }
        }
    }

    /// <summary>
    /// This function retrieves the customer's saved payment methods from the payment provider.
    /// It loads the available payment methods, if any, into the SELECT dropdown control for the customer to select.
    /// 
    /// A "New Account" entry is always added; the customer's default payment method is selected when present.
    /// </summary>
    public bool LoadCustomerPaymentMethods(string customerID, int paymentType)
    {
        bool customerExists = false;

        // Create a DataTable to store payment methods for the dropdow selection control
        DataTable dt = new DataTable();
        dt.Columns.Add("IsDefault", typeof(bool));
        dt.Columns.Add("PaymentMethodID", typeof(string));
        dt.Columns.Add("AccountData", typeof(string));
        dt.Columns.Add("Expires", typeof(string));
        dt.Columns.Add("PaymentImage", typeof(string));

        // Get any saved payment methods from the payment provider
        string defaultPaymentMethodID = "0";

        if (customerID.Length > 0)
        {
            dynamic customerInfo = ZENRETIXPayments.RetrieveCustomerPaymentMethods(customerID, paymentType);

            //checks to see if there are error messages in the customerInfo
            if (customerInfo.errors == null)
            {
                customerExists = true;
                // The default ID from the provider decides which row gets IsDefault and which item
                // is selected later.
                defaultPaymentMethodID = customerInfo.default_method_id;

                //only loads the payment methods if the customer exists
                dynamic paymentMethods = JsonConvert.DeserializeObject<dynamic>(customerInfo.methods.ToString());

                for (int i = 0; i < paymentMethods.Count; i++)
                {
                    // Methods of any other type are skipped, as are cards or accounts without
                    // last-four digits.
                    if (paymentMethods[i].method_type.ToString() == "credit_card")
                    {
                        if (paymentMethods[i].last_4 != null)
                        {
                            DataRow row = dt.NewRow();
                            row["PaymentImage"] = "../images/PaymentImages/" + ZENRETIXPayments.GetPaymentMethodIcon(paymentMethods[i].card_type.ToString().ToUpper());
                            row["Expires"] = paymentMethods[i].card_exp_month.ToString() + "/" + paymentMethods[i].card_exp_year.ToString();

                            row["IsDefault"] = false;
                            if (defaultPaymentMethodID.Equals(paymentMethods[i].id.ToString()))
                            {
                                row["IsDefault"] = true;
                            }

                            row["AccountData"] = paymentMethods[i].card_type.ToString().ToUpper() + " ending in " + paymentMethods[i].last_4.ToString();

                            row["PaymentMethodID"] = paymentMethods[i].id.ToString();

                            dt.Rows.Add(row);
                        }
                    }
                    else if (paymentMethods[i].method_type.ToString() == "bank_account")
                    {
                        if (paymentMethods[i].bank_account_number_last_4 != null)
                        {
                            DataRow row = dt.NewRow();
                            row["PaymentImage"] = "../images/PaymentImages/" + ZENRETIXPayments.GetPaymentMethodIcon(paymentMethods[i].method_type.ToString().ToUpper());

                            row["Expires"] = "";
                            row["IsDefault"] = false;
                            if (defaultPaymentMethodID.Equals(paymentMethods[i].id.ToString()))
                            {
                                row["IsDefault"] = true;
                            }

                            row["AccountData"] = paymentMethods[i].bank_account_type.ToString().ToUpper() + " account ending in " + paymentMethods[i].bank_account_number_last_4.ToString();

                            row["PaymentMethodID"] = paymentMethods[i].id.ToString();
                            dt.Rows.Add(row);
                        }
                    }

                }
            }
        }

        // "New Account" is always added with value 0 and IsDefault false, so it sorts after any
        // default method.
        DataRow rowNew = dt.NewRow();
        rowNew["PaymentImage"] = "";
        rowNew["Expires"] = "";
        rowNew["IsDefault"] = false;
        rowNew["AccountData"] = "New Account";
        rowNew["PaymentMethodID"] = 0;
        dt.Rows.Add(rowNew);

        dt.DefaultView.Sort = "IsDefault DESC";
        dt = dt.DefaultView.ToTable();
        this.rad_SavedAccounts.Items.Clear();
        foreach (DataRow row in dt.Rows)
        {
            RadComboBoxItem rcbItem = new RadComboBoxItem();
            rcbItem.Text = row["AccountData"].ToString();
            rcbItem.Value = row["PaymentMethodID"].ToString();
            rcbItem.ImageUrl = row["PaymentImage"].ToString();
            this.rad_SavedAccounts.Items.Add(rcbItem);
        }

        //
        //  IF THE CUSTOMER ALREADY HAS A DEFAULT PAYMENT TYPE DEFINED THEN USE IT
        // 
        if (this.rad_SavedAccounts.FindItemIndexByValue(defaultPaymentMethodID) >= 0)
        {
            this.rad_SavedAccounts.SelectedValue = defaultPaymentMethodID;
        }
        else // otherwise use 0 for "New Account"
        {
            this.rad_SavedAccounts.SelectedValue = "0";
        }

        // This returns false when the customer ID is empty or the provider returned errors, and
        // the caller then clears the stored ID.
        return customerExists;
    }
}
