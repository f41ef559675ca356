/*
 * Lets a parent turn on, configure, save or remove an automatic recurring payment for the selected
 * payment type and school year. Page_Load checks that online payments are allowed, then
 * LoadRecurringPaymentSettings rebuilds the whole form. It loads the saved recurring row, the fee
 * settings, the provider's stored payment methods and the deposit limits. The event handlers write
 * to the Onlinepayments_Lunch_Recurring table and then call LoadRecurringPaymentSettings again, so
 * the page always reflects the database. Hidden fields carry the saved row id, customer id and
 * chosen method id between postbacks, and the save and remove steps read them.
 */
using System;
using System.Data;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using Telerik.Web.UI;
using MySql.Data.MySqlClient;
using Newtonsoft.Json;
using OnlinePayments;
using TelmeLio;

namespace Parent
{
    public partial class ManageRecurringPayments : System.Web.UI.Page
    {
        protected void Page_Load(object sender, EventArgs e)
        {
            if (!Page.IsPostBack)
            {
                // The year check below uses payment type 0 on first load, whatever the dropdown's
                // initial selection is.
                hdn_PaymentType.Value = "0";

                // Check with the online payment settings (custom or default)
                bool allowed_for_current_year = ZENRETIXPayments.AllowOnlinePaymentsForSelectedYear(Convert.ToInt16(hdn_PaymentType.Value));
                if (allowed_for_current_year)
                {
                    LoadRecurringPaymentSettings();
                }
                else
                {
                    lbl_noAccess.Text = "Recurring Payments not allowed for the logged in school year.";
                    lbl_noAccess.Visible = true;
                    update_panel_paymentMethods.Visible = false;
                }
            }
        }

        protected void LoadRecurringPaymentSettings()
        {
            // The payment type comes from the dropdown, so fees, limits and the saved row all
            // follow the user's current choice.
            ZENRETIXPayments.PaymentSettings settings = ZENRETIXPayments.LoadPaymentSettings(new MySqlConnection(DataAccess.ConnectionString()), Convert.ToInt16(ddl_paymentTypes.SelectedValue));

            hdn_PublicKey.Value = settings.public_key;

            // This must run before the total below is computed, because it puts the saved
            // DepositAmount and recharge type into the controls that the total and placeholder
            // toggles read.
            LoadCustomerRecurringPayments(Convert.ToInt16(ddl_paymentTypes.SelectedValue));

            // Settings values are divided by 100 for display and divided by 100 again to get the
            // multiplier: a stored 350 becomes "3.5" in the hidden field and 0.035 here.
            hdn_ConvenienceFeePecent.Value = (Convert.ToDouble(settings.ConvenienceFeePecent) / 100.0).ToString();
            double convenience_fee_percent = (double.Parse(hdn_ConvenienceFeePecent.Value)) / 100.0;

            // The flat fee is divided by 100 once, so a stored 25 becomes 0.25 and is shown as
            // "$0.25".
            hdn_ConvenienceFeeFlat.Value = (Convert.ToDouble(settings.ConvenienceFeeFlat) / 100.0).ToString();
            double convenience_fee_flat = double.Parse(hdn_ConvenienceFeeFlat.Value);

            // Builds a label such as "3.5% + $0.25", "3.5%" or "$0.25", depending on which fees
            // are non-zero.
            txt_convenience_fee.Text = "";
            if (convenience_fee_percent > 0)
            {
                txt_convenience_fee.Text += Convert.ToDouble(hdn_ConvenienceFeePecent.Value) + "%";
            }

            if (convenience_fee_percent > 0 && convenience_fee_flat > 0)
            {
                txt_convenience_fee.Text += " + ";
            }

            if (convenience_fee_flat > 0)
            {
                txt_convenience_fee.Text += String.Format("${0:f2}", Convert.ToDouble(hdn_ConvenienceFeeFlat.Value));
            }

            double deposit_charge_amount = Convert.ToDouble(txt_DepositAmount.Value);
            // Percentage fee is applied to the deposit, then the deposit and flat fee are added: a
            // 20.00 deposit at 0.035 and 0.25 gives 0.70 + 20.00 + 0.25 = 20.95.
            double FinalChargeAmount = deposit_charge_amount * convenience_fee_percent + deposit_charge_amount + convenience_fee_flat;
            lbl_charge_Total_Amount.Text = FinalChargeAmount.ToString("C", System.Globalization.CultureInfo.CurrentCulture);

            // The fee panel is hidden through inline style rather than Visible, so it is still
            // rendered.
            if (convenience_fee_percent == 0 && convenience_fee_flat == 0)
            {
                pnl_serviceFee.Attributes.Add("style", "display:none");
            }
            else
            {
                pnl_serviceFee.Attributes.Add("style", "display:block");
            }

            if (Convert.ToInt16(rlb_RechargeType.SelectedValue) == 0)
            {
                ph_balance.Visible = true;
                ph_monthly.Visible = false;
            }
            else
            {
                ph_balance.Visible = false;
                ph_monthly.Visible = true;
            }

            hdn_CustomerFamRefNum.Value = LantaVo.Parent.GetOnlineParentRefNum();
            // This fills rad_SavedAccounts, which the check at the end of this method reads.
            LoadCustomerData(hdn_CustomerFamRefNum.Value);

            // Limits are stored at 100 times the dollar amount shown in the box, matching the ×100
            // used when saving.
            txt_DepositAmount.MinValue = Convert.ToDouble(settings.MinDepositAmount) / 100.0;
            txt_DepositAmount.MaxValue = Convert.ToDouble(settings.MaxDepositAmount) / 100.0;

            if ((txt_DepositAmount.Value > txt_DepositAmount.MaxValue) && (txt_DepositAmount.Value < txt_DepositAmount.MinValue))
            {
                txt_DepositAmount.Value = txt_DepositAmount.MinValue;
            }
            else
            {
                txt_DepositAmount.Value = txt_DepositAmount.Value;
            }

            // "0" is the value of the "New Account" entry that LoadCustomerPaymentMethods always
            // adds, so the new-card/bank form is shown only when it is selected.
            if (rad_SavedAccounts.SelectedValue != "0")
            {
                pnl_newPaymentMethod.Attributes.Add("style", "display:none");
            }
            else
            {
                pnl_newPaymentMethod.Attributes.Add("style", "display:block");
            }
        }

        /// <summary>
        /// Reads at most the first matching recurring row for this family, session year and payment
        /// type, and copies it into the controls. Without a row it sets the saved id to "0" and
        /// hides the settings panel.
        /// </summary>
        public void LoadCustomerRecurringPayments(int paymentType)
        {
            // Check with the online payment settings (custom or default)
            bool allowed_for_current_year = ZENRETIXPayments.AllowOnlinePaymentsForSelectedYear(paymentType);
            if (allowed_for_current_year)
            {
                int current_school_year = Convert.ToInt32(HttpContext.Current.Session["schoolSpecsYear"].ToString());
                int current_school_year_as_of_fall = GetYearAsOfFall();

                string auto_recurring_payments_table = "Onlinepayments_Lunch_Recurring";
                DataTable recurring_payment = DataAccess.RunSqlQuerywithDataTable("SELECT AutoSequenceID, IsEnabled, FamRefNum, YearAsOfFall, PaymentType, CustomerPaymentID, PaymentMethodID, RecurringType, RechargeDay, RechargeBalance, DepositAmount, ChargeAmount FROM " + auto_recurring_payments_table + " WHERE FamRefNum='" + LantaVo.Parent.GetOnlineParentRefNum() + "' AND YearAsOfFall ='" + current_school_year_as_of_fall.ToString() + "' AND PaymentType = '" + paymentType.ToString() + "';");
                if (recurring_payment.Rows.Count > 0)
                {
                    chk_Enable.Checked = Convert.ToBoolean(recurring_payment.Rows[0]["IsEnabled"]);

                    if (chk_Enable.Checked)
                    {
                        pnl_AutoSettings.Visible = true;
                    }
                    else
                    {
                        pnl_AutoSettings.Visible = false;
                    }

                    hdn_Recurring_AutoID.Value = recurring_payment.Rows[0]["AutoSequenceID"].ToString();

                    // The stored RecurringType is used as the radio list index, and btn_save_Click
                    // saves SelectedIndex back, so the list order defines the stored codes; a
                    // value of 0 means balance-triggered recharge.
                    rlb_RechargeType.SelectedIndex = Convert.ToInt16(recurring_payment.Rows[0]["RecurringType"]);
                    if (Convert.ToInt16(rlb_RechargeType.SelectedValue) == 0)
                    {
                        ph_balance.Visible = true;
                        ph_monthly.Visible = false;
                        // Stored amounts are ×100, so a RechargeBalance of 1000 shows as 10.
                        txt_LowBal.Value = Convert.ToDouble(recurring_payment.Rows[0]["RechargeBalance"]) / 100.0;
                    }
                    else
                    {
                        hdn_Recurring_AutoID.Value = recurring_payment.Rows[0]["AutoSequenceID"].ToString();
                        ph_balance.Visible = false;
                        ph_monthly.Visible = true;
                        // Matches the stored day by the option's display text; when no option
                        // matches, IndexOf gives -1.
                        ddl_day_month.SelectedIndex = ddl_day_month.Items.IndexOf(ddl_day_month.Items.FindByText(recurring_payment.Rows[0]["RechargeDay"].ToString()));
                    }
                    txt_DepositAmount.Value = Convert.ToDouble(recurring_payment.Rows[0]["DepositAmount"]) / 100.0;
                }
                else
                {
                    // "0" tells RemoveFamilyRecurringPayment there is no row to delete.
                    hdn_Recurring_AutoID.Value = "0";
                    pnl_AutoSettings.Visible = false;
                }
            }
        }

        /// <summary>
        /// Maps payment type 0 to the LunchCustomerPaymentID column and 1 to FeesCustomerPaymentID.
        /// Any other value leaves the field empty, so nothing is queried and hdn_CustomerPaymentID
        /// keeps its old value.
        /// </summary>
        public void LoadCustomerData(String FamRefNum)
        {
            int paymentMethodType = Convert.ToInt16(ddl_paymentTypes.SelectedValue);
            String paymentTypeField = "";
            if (paymentMethodType == 0)
            {
                paymentTypeField = "LunchCustomerPaymentID";
            }
            else if (paymentMethodType == 1)
            {
                paymentTypeField = "FeesCustomerPaymentID";
            }

            if (paymentTypeField.Length > 0)
            {
                String contacts_table = "Contacts";
                DataTable contact = DataAccess.RunSqlQuerywithDataTable("SELECT FamRefNum, " + paymentTypeField + " as CustomerPaymentID FROM " + contacts_table + " WHERE FamRefNum='" + FamRefNum + "';");

                // A NULL column comes back as DBNull, not null, so it passes this test. It becomes
                // an empty string, LoadCustomerPaymentMethods then returns false, and the else
                // branch runs.
                if (contact.Rows.Count > 0 && (contact.Rows[0]["CustomerPaymentID"] != null))
                {
                    if (LoadCustomerPaymentMethods(contact.Rows[0]["CustomerPaymentID"].ToString(), paymentMethodType))
                    {
                        hdn_CustomerPaymentID.Value = contact.Rows[0]["CustomerPaymentID"].ToString();
                    }
                    else
                    {
                        // When the provider lookup fails, the stored customer id is cleared. The
                        // empty hidden field then stops InsertFamilyRecurringPayment from saving
                        // anything.
                        DataAccess.RunNonQueryTransaction("UPDATE " + contacts_table + " SET " + paymentTypeField + "=NULL WHERE FamRefNum='" + FamRefNum + "';");
                        hdn_CustomerPaymentID.Value = "";
                    }
                }

            }
        }

        /// <summary>
        /// Rebuilds the saved-accounts combo from the provider's stored methods for this customer
        /// and preselects the provider's default. It returns true only when customerID is non-empty
        /// and the provider reported no errors.
        /// </summary>
        public bool LoadCustomerPaymentMethods(String customerID, int paymentType)
        {
            bool found = false;

            DataTable paymentMethods = new DataTable();
            paymentMethods.Columns.Add("IsDefault", typeof(bool));
            paymentMethods.Columns.Add("PaymentMethodID", typeof(String));
            paymentMethods.Columns.Add("AccountData", typeof(String));
            paymentMethods.Columns.Add("Expires", typeof(String));
            paymentMethods.Columns.Add("PaymentImage", typeof(String));

            // Stays "0" when nothing is retrieved. Because the "New Account" row also has value
            // "0", the lookup at the end then selects that row and takes the first branch.
            String payment_method_id = "0";

            if (customerID.Length > 0)
            {
                var paymentInformation = ZENRETIXPayments.RetrieveCustomerPaymentMethods(customerID, paymentType);
                if (paymentInformation.errors == null)
                {
                    found = true;
                    payment_method_id = paymentInformation.default_method_id;
                    var methods = JsonConvert.DeserializeObject<object>(paymentInformation.methods.ToString());
                    for (int i = 0; i < methods.Count; i++)
                    {
                        var method = methods[i];
                        // Only bank accounts with last-4 digits and credit cards with last_4 are
                        // listed; other method types and entries missing those digits are skipped.
                        if (method.method_type.ToString() == "bank_account")
                        {
                            if (method.bank_account_number_last_4 != null)
                            {
                                DataRow row = paymentMethods.NewRow();

                                row["PaymentImage"] = "/Parent/images/PaymentImages/" + ZENRETIXPayments.GetPaymentMethodIcon(method.method_type.ToString().ToUpper());
                                row["Expires"] = "";
                                row["IsDefault"] = false;
                                if (payment_method_id.Equals(method.id.ToString()))
                                {
                                    row["IsDefault"] = true;
                                }

                                row["AccountData"] = method.bank_account_type.ToString().ToUpper() + " account ending in " + method.bank_account_number_last_4.ToString();
                                row["PaymentMethodID"] = method.id.ToString();
                                paymentMethods.Rows.Add(row);
                            }
                        }
                        else if (method.method_type.ToString() == "credit_card")
                        {
                            if (method.last_4 != null)
                            {
                                DataRow row = paymentMethods.NewRow();
                                row["PaymentImage"] = "/Parent/images/PaymentImages/" + ZENRETIXPayments.GetPaymentMethodIcon(method.card_type.ToString().ToUpper());

                                row["Expires"] = method.card_exp_month.ToString() + "/" + method.card_exp_year.ToString();

                                row["IsDefault"] = false;
                                if (payment_method_id.Equals(method.id.ToString()))
                                {
                                    row["IsDefault"] = true;
                                }

                                row["AccountData"] = method.card_type.ToString().ToUpper() + " ending in " + method.last_4.ToString();
                                row["PaymentMethodID"] = method.id.ToString();
                                paymentMethods.Rows.Add(row);
                            }
                        }
                    }
                }
            }

            // The "New Account" entry is always added, even when the lookup failed, so the combo
            // is never empty.
            DataRow newrow = paymentMethods.NewRow();
            newrow["PaymentImage"] = "";
            newrow["Expires"] = "";
            newrow["IsDefault"] = false;
            newrow["AccountData"] = "New Account";
            newrow["PaymentMethodID"] = 0;
            paymentMethods.Rows.Add(newrow);

            // Sorting by IsDefault descending puts the provider's default method first in the
            // combo.
            paymentMethods.DefaultView.Sort = "IsDefault DESC";
            paymentMethods = paymentMethods.DefaultView.ToTable();

            rad_SavedAccounts.Items.Clear();

            foreach (DataRow payment in paymentMethods.Rows)
            {
                RadComboBoxItem item = new RadComboBoxItem();
                item.Text = payment["AccountData"].ToString();
                item.Value = payment["PaymentMethodID"].ToString();
                item.ImageUrl = payment["PaymentImage"].ToString();
                rad_SavedAccounts.Items.Add(item);
            }

            // When the default is found, its id is copied to hdn_PaymentMethodID, which
            // btn_save_Click saves as PaymentMethodID, and the auto-payment panel is shown.
            if (rad_SavedAccounts.FindItemIndexByValue(payment_method_id) >= 0)
            {
                hdn_PaymentMethodID.Value = payment_method_id;
                rad_SavedAccounts.SelectedValue = payment_method_id;
                pnl_AutoPayment.Visible = true;
                lbl_noAccess.Visible = false;
            }
            else
            {
                rad_SavedAccounts.SelectedValue = "0";
            }

            return found;
        }

        /// <summary>
        /// Stores the new type, then reloads everything for it; LoadRecurringPaymentSettings calls
        /// LoadCustomerData again on its own path.
        /// </summary>
        protected void ddl_paymentTypes_SelectedIndexChanged(object sender, EventArgs e)
        {
            hdn_PaymentType.Value = ddl_paymentTypes.SelectedValue;
            LoadCustomerData(LantaVo.Parent.GetOnlineParentRefNum());
            LoadRecurringPaymentSettings();
        }

        /// <summary>
        /// Only switches which input is shown; nothing is saved until btn_save_Click.
        /// </summary>
        protected void rlb_RechargeType_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (Convert.ToInt16(rlb_RechargeType.SelectedValue) == 0)
            {
                ph_balance.Visible = true;
                ph_monthly.Visible = false;
            }
            else
            {
                ph_balance.Visible = false;
                ph_monthly.Visible = true;
            }
        }

        /// <summary>
        /// Writes the new IsEnabled flag to an existing row right away. On enable it seeds the
        /// low-balance box and reloads. On disable it deletes the row and reloads.
        /// </summary>
        protected void chk_Enable_CheckedChanged(object sender, EventArgs e)
        {
            int current_school_year_as_of_fall = GetYearAsOfFall();
            string paymentType = ddl_paymentTypes.SelectedValue;

            string auto_recurring_payments_table = "Onlinepayments_Lunch_Recurring";
            DataTable recurring_payment = DataAccess.RunSqlQuerywithDataTable("SELECT AutoSequenceID, IsEnabled, FamRefNum, YearAsOfFall, PaymentType, CustomerPaymentID, PaymentMethodID, RecurringType, RechargeDay, RechargeBalance, DepositAmount, ChargeAmount FROM " + auto_recurring_payments_table + " WHERE FamRefNum='" + LantaVo.Parent.GetOnlineParentRefNum() + "' AND YearAsOfFall ='" + current_school_year_as_of_fall.ToString() + "' AND PaymentType = '" + Convert.ToInt16(paymentType).ToString() + "';");
            if (recurring_payment.Rows.Count > 0)
            {
                // Convert.ToInt16 on a bool gives 1 or 0 for the IsEnabled column.
                DataAccess.RunNonQueryTransaction("UPDATE Onlinepayments_Lunch_Recurring SET IsEnabled = " + Convert.ToInt16(chk_Enable.Checked).ToString() + " WHERE AutoSequenceID = " + recurring_payment.Rows[0]["AutoSequenceID"].ToString() + ";");
            }

            if (chk_Enable.Checked)
            {
                String balances_table = SqlTableDefinitions.GetAYearTablename("ContactsAlertConfigurationLunchBalance");
                DataTable balances = DataAccess.RunSqlQuerywithDataTable("SELECT Amount FROM " + balances_table + " WHERE FamRefNum = " + LantaVo.Parent.GetOnlineParentRefNum() + ";");

                if (balances.Rows.Count > 0)
                {
                    // Seeds the threshold from the family's alert-configuration amount (stored
                    // ×100), or 10 when none exists. The reload below overwrites it if a saved
                    // balance-type row exists.
                    txt_LowBal.Value = Convert.ToDouble(balances.Rows[0]["Amount"]) / 100.0;
                }
                else
                {
                    txt_LowBal.Value = Convert.ToDouble(10);
                }

                LoadRecurringPaymentSettings();
                // Set after the reload because LoadCustomerRecurringPayments hides this panel when
                // no saved row exists yet.
                pnl_AutoSettings.Visible = true;
            }
            else
            {
                // The delete uses hdn_Recurring_AutoID from the last load, and the reload then
                // resets it to "0" because the row is gone.
                RemoveFamilyRecurringPayment(current_school_year_as_of_fall, paymentType);
                LoadRecurringPaymentSettings();
                pnl_AutoSettings.Visible = false;
            }
        }

        /// <summary>
        /// Deletes only when a saved id is known. It matches on both the id and the family number,
        /// so a posted id for another family deletes nothing. Ids above 32767 make Convert.ToInt16
        /// throw.
        /// </summary>
        protected void RemoveFamilyRecurringPayment(int current_school_year_as_of_fall, String paymentType)
        {
            int recurring_AutoID = Convert.ToInt16(hdn_Recurring_AutoID.Value);
            if (recurring_AutoID > 0)
            {
                String auto_recurring_payments_table = "Onlinepayments_Lunch_Recurring";
                using (var conn = new MySqlConnection(DataAccess.ConnectionString()))
                using (var cmd = new MySqlCommand("DELETE FROM " + auto_recurring_payments_table + " WHERE AutoSequenceID = @AutoSequenceID AND FamRefNum = @FamRefNum;", conn))
                {
                    cmd.Parameters.AddWithValue("@AutoSequenceID", recurring_AutoID);
                    cmd.Parameters.AddWithValue("@FamRefNum", LantaVo.Parent.GetOnlineParentRefNum());
                    conn.Open();
                    cmd.ExecuteNonQuery();
                }
                pnl_AutoSettings.Visible = false;
            }
        }

        /// <summary>
        /// Amounts must already be ×100. The insert is skipped when no provider customer id is
        /// loaded, so the save then removes the old row without adding a new one. Both date columns
        /// are set to the server's NOW().
        /// </summary>
        protected void InsertFamilyRecurringPayment(int current_school_year_as_of_fall, String paymentType, String PaymentMethodID, short recuuringType, short RechargeDay, double RechargeBalance, double DepositAmount, double FinalChargeAmount)
        {
            String auto_recurring_payments_table = "Onlinepayments_Lunch_Recurring";

            if (hdn_CustomerPaymentID.Value.Length > 0)
            {
                using (var conn = new MySqlConnection(DataAccess.ConnectionString()))
                using (var cmd = new MySqlCommand("INSERT INTO " + auto_recurring_payments_table + " (IsEnabled, FamRefNum, YearAsOfFall, PaymentType, CustomerPaymentID, PaymentMethodID, RecurringType, RechargeDay, RechargeBalance, DepositAmount, ChargeAmount, LastChargedDate, UpdateDate) " +
                                                  "VALUES(@IsEnabled, @FamRefNum, @YearAsOfFall, @PaymentType, @CustomerPaymentID, @PaymentMethodID, @RecurringType, @RechargeDay, @RechargeBalance, @DepositAmount, @ChargeAmount, NOW() , NOW());", conn))
                {
                    cmd.Parameters.AddWithValue("@IsEnabled", Convert.ToInt16(chk_Enable.Checked));
                    cmd.Parameters.AddWithValue("@FamRefNum", LantaVo.Parent.GetOnlineParentRefNum());
                    cmd.Parameters.AddWithValue("@YearAsOfFall", current_school_year_as_of_fall);
                    cmd.Parameters.AddWithValue("@PaymentType", paymentType);
                    cmd.Parameters.AddWithValue("@CustomerPaymentID", hdn_CustomerPaymentID.Value);
                    cmd.Parameters.AddWithValue("@PaymentMethodID", PaymentMethodID);
                    cmd.Parameters.AddWithValue("@RecurringType", recuuringType);
                    cmd.Parameters.AddWithValue("@RechargeDay", RechargeDay);
                    cmd.Parameters.AddWithValue("@RechargeBalance", RechargeBalance);
                    cmd.Parameters.AddWithValue("@DepositAmount", DepositAmount);
                    cmd.Parameters.AddWithValue("@ChargeAmount", FinalChargeAmount);
                    conn.Open();
                    cmd.ExecuteNonQuery();
                }
            }
        }

        /// <summary>
        /// Saves by deleting the current row and inserting a new one, then reloads the form. Fees
        /// are recomputed from settings here rather than taken from the hidden fields.
        /// </summary>
        protected void btn_save_Click(object sender, EventArgs e)
        {
            int current_school_year_as_of_fall = GetYearAsOfFall();
            string paymentType = ddl_paymentTypes.SelectedValue;
            // SelectedIndex is saved as RecurringType, matching how LoadCustomerRecurringPayments
            // restores it.
            short recuuringType = Convert.ToInt16(rlb_RechargeType.SelectedIndex);
            short RechargeDay = 0;
            double RechargeBalance = 0;
            String PaymentMethodID = hdn_PaymentMethodID.Value;

            ZENRETIXPayments.PaymentSettings settings = ZENRETIXPayments.LoadPaymentSettings(new MySqlConnection(DataAccess.ConnectionString()), Convert.ToInt16(ddl_paymentTypes.SelectedValue));
            hdn_ConvenienceFeePecent.Value = (Convert.ToDouble(settings.ConvenienceFeePecent) / 100.0).ToString();
            double convenience_fee_percent = (double.Parse(hdn_ConvenienceFeePecent.Value)) / 100.0;

            hdn_ConvenienceFeeFlat.Value = (Convert.ToDouble(settings.ConvenienceFeeFlat) / 100.0).ToString();
            double convenience_fee_flat = double.Parse(hdn_ConvenienceFeeFlat.Value);

            double DepositAmount = Convert.ToDouble(txt_DepositAmount.Value);
            // Computed in dollars then scaled: a 20.00 deposit at 0.035 and 0.25 gives 20.95,
            // stored as 2095, while DepositAmount below becomes 2000.
            double FinalChargeAmount = (Convert.ToDouble(DepositAmount * convenience_fee_percent + DepositAmount + convenience_fee_flat) * 100.0);
            DepositAmount = Convert.ToDouble(txt_DepositAmount.Value) * 100.0;

            if (recuuringType == 0)
            {
                RechargeBalance = Convert.ToDouble(txt_LowBal.Value) * 100.0;
                if (chk_Enable.Checked)
                {
                    // The balance check applies only to an enabled balance-triggered plan. A
                    // failed check returns before the delete, so the existing row is kept.
                    if (!CheckCurrentBalance(RechargeBalance, DepositAmount))
                    {
                        return;
                    }
                }
            }
            else
            {
                // Monthly plans store the chosen day and keep RechargeBalance at 0; balance plans
                // keep RechargeDay at 0.
                RechargeDay = Convert.ToInt16(ddl_day_month.Value);
            }

            RemoveFamilyRecurringPayment(current_school_year_as_of_fall, paymentType);
            InsertFamilyRecurringPayment(current_school_year_as_of_fall, paymentType, PaymentMethodID, recuuringType, RechargeDay, RechargeBalance, DepositAmount, FinalChargeAmount);
            LoadRecurringPaymentSettings();
        }

        /// <summary>
        /// Looks up the family's current lunch balance through member students linked with
        /// RecordType 7. It passes only when that balance plus one deposit is strictly above the
        /// threshold. With no matching family row it returns false and shows no message.
        /// </summary>
        protected bool CheckCurrentBalance(double RechargeBalance, double DepositAmount)
        {
            bool pass = false;

            String family_lunch_balance_view = SqlTableDefinitions.GetAYearTablename("FamilyLunchBalance_View");
            String students_table = SqlTableDefinitions.GetAYearTablename("Students");
            String contacts_table = "Contacts";
            String contactRef_view = "StuContactRef";

            DataTable paymentMethods = new DataTable();
            using (var conn = new MySqlConnection(DataAccess.ConnectionString()))
            using (var cmd = new MySqlCommand("SELECT DISTINCT v.FamRefNum , IFNULL(v.Balance, 0) AS Balance FROM " + contacts_table + " c " +
                "JOIN " + contactRef_view + " scr ON c.FamRefNum = scr.FamRefNum AND scr.RecordType = 7 " +
                "JOIN " + students_table + " s ON scr.StuRefNum = s.StuRefNum AND s.IsMember = 1 " +
                "LEFT JOIN " + family_lunch_balance_view + " v ON c.FamRefNum = v.FamRefNum WHERE c.FamRefNum=@FamRefNum;", conn))
            {
                cmd.Parameters.AddWithValue("@FamRefNum", hdn_CustomerFamRefNum.Value);
                using (var adapter = new MySqlDataAdapter(cmd))
                {
                    adapter.Fill(paymentMethods);
                }
            }
            if (paymentMethods.Rows.Count > 0)
            {
                double currentBalance = Convert.ToDouble(paymentMethods.Rows[0]["Balance"]);

                // Both ×100 inputs are turned back into dollars to compare with Balance. With a
                // balance of -15.00, a 2000 deposit and a 1000 threshold, -15 + 20 = 5 is not
                // above 10, so the alert is shown.
                if ((currentBalance + Convert.ToDouble(DepositAmount / 100.0)) > Convert.ToDouble(RechargeBalance / 100.0))
                {
                    pass = true;
                }
                else
                {
                    String script = "<script language='javascript'>alert('The current deposit amount of " + String.Format("${0:f2}", Convert.ToDouble(DepositAmount / 100.0)) + " is not sufficient to cover your current balance of: " + String.Format("${0:f2}", currentBalance) + ".  Please make a deposit or increase your deposit amount. Auto payments have not been saved.'); </script>";
                    // Registered through ScriptManager so the alert also runs after a partial
                    // postback inside the update panel.
                    ScriptManager.RegisterClientScriptBlock(this, typeof(System.Web.UI.Page), "AlertScript", script, false);
                    pass = false;
                }
            }

            return pass;
        }

        /// <summary>
        /// Reads the session's schoolSpecsYear. It throws if that session value is missing or not
        /// an integer.
        /// </summary>
        protected int GetYearAsOfFall()
        {
            return Convert.ToInt32(HttpContext.Current.Session["schoolSpecsYear"].ToString());
        }
    }
}
