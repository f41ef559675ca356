/*
 * Sets up an online payment form on every page load. It reads the fee rates and deposit limits
 * from the payment settings for the payment type held in a hidden field, then shows the
 * convenience fee and the total to be charged. It also fills an eleven-year list of card
 * expiration years. It then finds the family's stored customer payment ID in Contacts, gets that
 * customer's saved methods from the payment service and lists them in a combo box, along with a
 * "New Account" entry whose value is "0". If the service returns errors for the stored ID, that ID
 * is set to NULL, and the selected combo value decides whether the new-payment-method panel is
 * shown.
 */
using TelmeLio;
using Newtonsoft.Json;
using System;
using System.Data;
using System.Web.UI;
using System.Web.UI.WebControls;

namespace Parent.controls {
	public partial class ZENRETIXOnlinePayments : System.Web.UI.UserControl {

		/// <summary>
		/// This runs on the first load and on every postback alike, because there is no IsPostBack
		/// check, so the values below are set again on each request.
		/// </summary>
		protected void Page_Load(object sender, EventArgs e) {
			LoadPageData();
		}

		public void LoadPageData() {
			LoadExpirationYears();


            //This is necessary because this payment type is used to pay for fee items
            //that may have 1 of 2 types, Lunch or Other Fees (Event)
            int paymentType = Convert.ToInt16(hdn_PaymentType.Value);
            if(paymentType == 2) {
                //Fee Items are set to Payment Type 2 so they can be retrived.
                //We need to set this to work for payment_type 1 which is the payment type 
                //for Other Fees (Event)
                paymentType = 1;
            }

            // Settings are loaded for the remapped type through a newly created connection, and
            // the fee and deposit fields read below are scaled by 100.
            OnlinePayments.ZENRETIXPayments.PaymentSettings paymentSetting = OnlinePayments.ZENRETIXPayments.LoadPaymentSettings(new MySql.Data.MySqlClient.MySqlConnection(DataAccess.ConnectionString()), paymentType);
            hdn_PublicKey.Value = paymentSetting.public_key;
            // The stored percent is divided by 100 for the hidden field and the label text, then
            // divided by 100 again to get the rate used in arithmetic, so a setting of 350 gives
            // "3.5" in the field and 0.035 as serviceFeePercent.
            hdn_ConvenienceFeePecent.Value = (Convert.ToDouble(paymentSetting.ConvenienceFeePecent) / 100).ToString();
            double serviceFeePercent = double.Parse(hdn_ConvenienceFeePecent.Value) / 100;

            // The flat fee is stored in cents, so 150 becomes 1.5 and is shown as "$1.50".
            hdn_ConvenienceFeeFlat.Value = (Convert.ToDouble(paymentSetting.ConvenienceFeeFlat) / 100).ToString();
            double serviceFeeFlat = double.Parse(hdn_ConvenienceFeeFlat.Value);

            // The label is built from zero, one or both parts, such as "3.5% + $1.50", and stays
            // empty when both fees are zero.
            txt_convenience_fee.Text = "";
            if (serviceFeePercent > 0) {
                txt_convenience_fee.Text += Convert.ToDouble(hdn_ConvenienceFeePecent.Value) + "%";
            }

            if (serviceFeePercent > 0 && serviceFeeFlat > 0) {
                txt_convenience_fee.Text += " + ";
            }

            if (serviceFeeFlat > 0) {
                txt_convenience_fee.Text += String.Format("${0:f2}", (Convert.ToDouble(hdn_ConvenienceFeeFlat.Value)));
            }
            

            // Total = deposit + deposit × rate + flat fee, so a deposit of 10 with rate 0.035 and
            // flat 1.5 gives 0.35 + 10 + 1.5 = 11.85. It uses the deposit value held before the
            // limits and default are set below, and the double is printed with ToString rather
            // than rounded to cents.
            double depAmount = Convert.ToDouble(txt_DepositAmount.Value);
            double totalAmount = (depAmount * serviceFeePercent) + depAmount + serviceFeeFlat;
            lbl_charge_Total_Amount.Text = "$" + totalAmount.ToString();

            // The fee panel is hidden only when both fee parts are zero.
            if (serviceFeePercent == 0 && serviceFeeFlat == 0) {
                pnl_serviceFee.Attributes.Add("style", "display:none");
            } else {
                pnl_serviceFee.Attributes.Add("style", "display:block");
            }

            // This must run before the saved-account check below, because it fills
            // rad_SavedAccounts and sets its selection, and the remapped type chooses the Contacts
            // column, so type 2 reads FeesCustomerPaymentID.
            LoadCustomerData(hdn_CustomerFamRefNum.Value, paymentType);
           
            // The limits are stored in cents like the flat fee, so 500 and 50000 become 5.00 and
            // 500.00.
            txt_DepositAmount.MinValue = Convert.ToDouble(paymentSetting.MinDepositAmount) / 100;
            txt_DepositAmount.MaxValue = Convert.ToDouble(paymentSetting.MaxDepositAmount) / 100;

            // The amount defaults to 10 when 10 falls within the limits and to the minimum
            // otherwise, so limits of 20 to 500 give a default of 20.
            if (txt_DepositAmount.MaxValue >= 10 && txt_DepositAmount.MinValue <= 10) {
                txt_DepositAmount.Value = 10.0;
            } else {
                txt_DepositAmount.Value = txt_DepositAmount.MinValue;
            }

            
            // "0" is the value of the "New Account" entry, so the new payment method panel shows
            // only when that entry is selected.
            if (rad_SavedAccounts.SelectedValue != "0") {
                pnl_newPaymentMethod.Attributes.Add("style", "display:none");
            } else {
                pnl_newPaymentMethod.Attributes.Add("style", "display:block");
            }

            txt_DepositAmount.Focus();
            
        }

        /// <summary>
        /// The list is cleared first because this runs on every load, then eleven years are added,
        /// from the current year through ten years ahead, each using the four-digit year as both
        /// text and value.
        /// </summary>
        public void LoadExpirationYears() {
            dd_card_expiration_year.Items.Clear();
            int yearStartNumber = DateTime.Now.Year;

            for (int i = 0; i <= 10; i++) {
                dd_card_expiration_year.Items.Add(new ListItem(yearStartNumber.ToString(), yearStartNumber.ToString())); ;
                yearStartNumber = yearStartNumber + 1;
            }
        }



        /// <summary>
        /// Only payment types 0 and 1 map to a column; any other type leaves colName empty and
        /// nothing is done, so hdn_CustomerPaymentID and the combo keep their values.
        /// </summary>
        public void LoadCustomerData(string FamRefNum, int paymentType) {
            string colName = "";

            if (paymentType == 0) {
                colName = "LunchCustomerPaymentID";
            } else if (paymentType == 1) {
                colName = "FeesCustomerPaymentID";
            }

            if (colName.Length > 0) {
                string tableName = "Contacts";
                // The reference number is escaped, with null turned into an empty string, before
                // it is joined into the SQL text.
                string escapedFamRefNum = MySql.Data.MySqlClient.MySqlHelper.EscapeString(FamRefNum ?? "");
                DataTable dtContacts = DataAccess.RunSqlQuerywithDataTable("SELECT FamRefNum, " + colName + " as CustomerPaymentID FROM " + tableName + " WHERE FamRefNum='" + escapedFamRefNum + "';");

                if (dtContacts.Rows.Count > 0 && dtContacts.Rows[0]["CustomerPaymentID"] != null) {
                    // The returned flag decides the outcome: an ID the service accepts is copied
                    // to hdn_CustomerPaymentID, and one it rejects is cleared both in Contacts and
                    // in the hidden field.
                    bool customerExists = LoadCustomerPaymentMethods(dtContacts.Rows[0]["CustomerPaymentID"].ToString(), paymentType);

                    if (customerExists) {
                        hdn_CustomerPaymentID.Value = dtContacts.Rows[0]["CustomerPaymentID"].ToString();

                    } else {
                        DataAccess.RunNonQueryTransaction("UPDATE " + tableName + " SET " + colName + "=NULL WHERE FamRefNum='" + escapedFamRefNum + "';");
                        hdn_CustomerPaymentID.Value = "";
                    }
                }
            }
        }

        /// <summary>
        /// This returns true when the service answers without errors, even if it lists no usable
        /// methods, and it always refills rad_SavedAccounts. An empty customerID skips the service
        /// call and leaves only the "New Account" entry.
        /// </summary>
        public bool LoadCustomerPaymentMethods(string customerID, int paymentType) {
            bool hasAccounts = false;

            DataTable dtPaymentMethods = new DataTable();
            dtPaymentMethods.Columns.Add("IsDefault", typeof(bool));
            dtPaymentMethods.Columns.Add("PaymentMethodID", typeof(string));
            dtPaymentMethods.Columns.Add("AccountData", typeof(string));
            dtPaymentMethods.Columns.Add("Expires", typeof(string));
            dtPaymentMethods.Columns.Add("PaymentImage", typeof(string));

            string defaultMethodID = "0";
            if (customerID.Length > 0) {
                dynamic root = OnlinePayments.ZENRETIXPayments.RetrieveCustomerPaymentMethods(customerID, paymentType);


                if (root.errors == null) {
                    hasAccounts = true;
                    defaultMethodID = root.default_method_id;

                    string imagePath = "/Parent/images/PaymentImages/";

                    // The methods are parsed again from their string form so they can be counted
                    // and indexed as a dynamic array.
                    dynamic methods = JsonConvert.DeserializeObject<dynamic>(root.methods.ToString());

                    // Only bank_account entries that have bank_account_number_last_4 and
                    // credit_card entries that have last_4 become rows, and other method types are
                    // skipped.
                    for (int i = 0; i < methods.Count; i++) {
                        if (methods[i].method_type.ToString() == "bank_account") {
                            //ACCOUNT & ROUTING
                            if (methods[i].bank_account_number_last_4 != null) {
                                DataRow dr = dtPaymentMethods.NewRow();
                                // Bank accounts take their icon from the method type, while cards
                                // take theirs from the card type below.
                                dr["PaymentImage"] = imagePath + OnlinePayments.ZENRETIXPayments.GetPaymentMethodIcon(methods[i].method_type.ToString().ToUpper());
                                dr["AccountData"] = methods[i].bank_account_type.ToString().ToUpper() + " account ending in " + methods[i].bank_account_number_last_4.ToString();
                                dr["PaymentMethodID"] = methods[i].id.ToString();
                                dr["Expires"] = "";
                                dr["IsDefault"] = false;

                                // This marks the row whose id matches the service's default method
                                // id.
                                if (defaultMethodID.Equals(methods[i].id.ToString())) {
                                    dr["IsDefault"] = true;
                                }

                                dtPaymentMethods.Rows.Add(dr);
                            }
                        } else if (methods[i].method_type.ToString() == "credit_card") {
                            //CREDIT CARD
                             if (methods[i].last_4 != null) {
                                DataRow dr = dtPaymentMethods.NewRow();
                                dr["PaymentImage"] = imagePath + OnlinePayments.ZENRETIXPayments.GetPaymentMethodIcon(methods[i].card_type.ToString().ToUpper());
                                dr["AccountData"] = methods[i].card_type.ToString().ToUpper() + " ending in " + methods[i].last_4.ToString();
                                dr["Expires"] = methods[i].card_exp_month.ToString() + "/" + methods[i].card_exp_year.ToString();
                                dr["PaymentMethodID"] = methods[i].id.ToString();
                                dr["IsDefault"] = false;

                                if (defaultMethodID.Equals(methods[i].id.ToString())) {
                                    dr["IsDefault"] = true;
                                }

                                dtPaymentMethods.Rows.Add(dr);
                            }

                        }
                    }
                }
            }

           

            // This row is always added, so the combo is never empty, and its id "0" is the value
            // LoadPageData treats as entering a new payment method.
            DataRow newMethod = dtPaymentMethods.NewRow();
            newMethod["PaymentImage"] = "";
            newMethod["Expires"] = "";
            newMethod["IsDefault"] = false;
            newMethod["AccountData"] = "New Account";
            newMethod["PaymentMethodID"] = "0";
            dtPaymentMethods.Rows.Add(newMethod);

            // Sorting by IsDefault in descending order puts the default method first, and ToTable
            // copies the rows in that order for the loop below.
            dtPaymentMethods.DefaultView.Sort = "IsDefault DESC";
            dtPaymentMethods = dtPaymentMethods.DefaultView.ToTable();




            rad_SavedAccounts.Items.Clear();
            foreach (DataRow dr in dtPaymentMethods.Rows) {
                Telerik.Web.UI.RadComboBoxItem rcbItem = new Telerik.Web.UI.RadComboBoxItem();
                rcbItem.Text = dr["AccountData"].ToString();
                rcbItem.Value = dr["PaymentMethodID"].ToString();
                rcbItem.ImageUrl = dr["PaymentImage"].ToString();
                rad_SavedAccounts.Items.Add(rcbItem);
            }


            // The selection falls back to "New Account" when no listed row has the default method
            // id.
            if (rad_SavedAccounts.FindItemIndexByValue(defaultMethodID) >= 0) {
                rad_SavedAccounts.SelectedValue = defaultMethodID;
            } else {
                rad_SavedAccounts.SelectedValue = "0";
            }

            return hasAccounts;

        }


    }
}
