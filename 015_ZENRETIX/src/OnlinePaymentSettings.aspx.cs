/*
 * Shows and edits the online payment settings for three payment types (lunch, fees and
 * non-student), each kept as one row per type in the OnlinePayment_settings table. On first load,
 * LoadPaymentSettings checks the current user's rights and fills every tab from the stored
 * settings. Page_Load then locks every editing control and the Save button. Entering the right
 * password in the unlock dialog enables the controls and Save. Save checks each enabled type's
 * keys and deposit range, replaces that type's row and reloads the form, while a separate button
 * exports the payment log table as a CSV file through session values.
 */
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Data;

/// <summary>
/// Code-behind whose protected fields are bound to controls in the markup; the enabled and visible
/// states set by the unlock handler are carried between postbacks by view state, which is how the
/// unlocked form lasts until Save is clicked.
/// </summary>
public class OnlinePaymentSettings : System.Web.UI.Page
{
    protected UpdatePanel udp_main;
    /// <summary>
    /// Modal popup for the unlock dialog; the unlock handler shows it again after a wrong password
    /// so the user can try again without reopening it.
    /// </summary>
    protected AjaxControlToolkit.ModalPopupExtender mpe_unlock;
    protected System.Web.UI.HtmlControls.HtmlGenericControl div_unlock;
    protected Panel pnl_unlock;
    protected Label lbl_password;
    protected TextBox txt_unlock_password;
    protected Label lbl_clientNum;
    protected Button btn_close_unlock_password;
    protected Button btn_ok_unlock_password;
    protected Button btn_unlock;
    /// <summary>
    /// Tab strip and multipage with one page view per payment type; the tabs share a layout, except
    /// that the lunch tab has no fee-items-only box and the non-student tab has no
    /// recurring-payments box.
    /// </summary>
    protected Telerik.Web.UI.RadTabStrip rad_Tab;
    protected Telerik.Web.UI.RadMultiPage rmp_Main;
    protected Telerik.Web.UI.RadPageView rpv_lunch;
    protected UpdatePanel udp_lunch;
    protected Label lbl_LunchSettings;
    protected CheckBox cb_lunch_enabled;
    protected CheckBox cb_lunch_RecurringPayments;
    protected Panel pnl_lunch_privateKey;
    protected Label lbl_lunch_private_key;
    protected TextBox txt_lunch_private_key;
    protected Panel pnl_lunch_publicKey;
    protected Label lbl_lunch_public_key;
    protected TextBox txt_lunch_public_key;
    protected Label lbl_lunch_Convenience;
    protected Panel pnl_lunch_Convenience;
    protected Label lbl_lunch_Percentage;
    /// <summary>
    /// Percent and flat fee inputs hold the stored whole number divided by 100.
    /// </summary>
    protected Telerik.Web.UI.RadNumericTextBox txt_lunch_convenience_fee_Percent;
    protected Label lbl_lunch_flat;
    protected Telerik.Web.UI.RadNumericTextBox txt_lunch_convenience_fee_Flat;
    protected Label lbl_lunch_MinDeposit;
    protected DropDownList ddl_lunch_MinDeposit;
    protected Label lbl_lunch_MaxDeposit;
    protected DropDownList ddl_lunch_MaxDeposit;
    protected Label lbl_lunch_LastSettledDateCheck;
    protected TextBox txt_lunch_LastSettledDateCheck;
    protected Label lbl_lunch_MissingDateCheck;
    protected TextBox txt_lunch_MissingDateCheck;
    protected Telerik.Web.UI.RadPageView rpv_fees;
    protected UpdatePanel udp_fees;
    protected Label lbl_feeSettings;
    protected CheckBox cb_fees_enabled;
    protected CheckBox cb_fees_RecurringPayments;
    protected Panel pnl_fees_privateKey;
    protected Label lbl_fees_private_key;
    protected TextBox txt_fees_private_key;
    protected Panel pnl_fees_publicKey;
    protected Label lbl_fees_public_key;
    protected TextBox txt_fees_public_key;
    protected Label lbl_fees_Convenience;
    protected Panel pnl_fees_Convenience;
    protected Label lbl_fees_Percentage;
    protected Telerik.Web.UI.RadNumericTextBox txt_fees_convenience_fee_Percent;
    protected Label lbl_fees_flat;
    protected Telerik.Web.UI.RadNumericTextBox txt_fees_convenience_fee_Flat;
    protected Label lbl_fees_MinDeposit;
    protected DropDownList ddl_fees_MinDeposit;
    protected Label lbl_fees_MaxDeposit;
    protected DropDownList ddl_fees_MaxDeposit;
    protected CheckBox chk_feeItemsOnly;
    protected Label lbl_fees_LastSettledDateCheck;
    protected TextBox txt_fees_LastSettledDateCheck;
    protected Label lbl_fees_MissingDateCheck;
    protected TextBox txt_fees_MissingDateCheck;
    protected Telerik.Web.UI.RadPageView rpv_other;
    protected UpdatePanel udp_other;
    protected Label lbl_otherSettings;
    protected CheckBox cb_other_enabled;
    protected Panel pnl_other_privateKey;
    protected Label lbl_other_private_key;
    protected TextBox txt_other_private_key;
    protected Panel pnl_other_publicKey;
    protected Label lbl_other_public_key;
    protected TextBox txt_other_public_key;
    protected Label lbl_other_Convenience;
    protected Panel pnl_other_Convenience;
    protected Label lbl_other_Percentage;
    protected Telerik.Web.UI.RadNumericTextBox txt_other_convenience_fee_Percent;
    protected Label lbl_other_flat;
    protected Telerik.Web.UI.RadNumericTextBox txt_other_convenience_fee_Flat;
    protected Label lbl_other_MinDeposit;
    protected DropDownList ddl_other_MinDeposit;
    protected Label lbl_other_MaxDeposit;
    protected DropDownList ddl_other_MaxDeposit;
    protected CheckBox chk_otherItemsOnly;
    protected Label lbl_other_LastSettledDateCheck;
    protected TextBox txt_other_LastSettledDateCheck;
    protected Label lbl_other_MissingDateCheck;
    protected TextBox txt_other_MissingDateCheck;
    protected UpdatePanel udp_controls;
    protected Button btn_download_log;
    protected Button btn_Save;
    
    /// <summary>
    /// Runs on every request, but only the first request loads and locks the form; on postbacks it
    /// just re-registers the download button, so control states set by the unlock handler are left
    /// as view state restored them.
    /// </summary>
    protected void Page_Load(object sender, EventArgs e)
    {

        // Forces the download button to do a full postback even when it sits inside an update
        // panel, so the export can write a file to the response; the registration does not carry
        // over and must be made on each request.
        ScriptManager.GetCurrent(this.Page).RegisterPostBackControl(btn_download_log);

        if (!Page.IsPostBack)
        {
            // Values are loaded before the controls are locked; for an unauthorised user the load
            // redirects, and Response.Redirect with a single argument ends the request, so the
            // locking below does not run.
            LoadPaymentSettings();

            // The lunch tab starts read-only: its checkboxes and its fee, deposit and date inputs
            // are disabled, and both key panels are hidden, so keys are not displayed until the
            // unlock password is entered.
            cb_lunch_enabled.Enabled = false;
            cb_lunch_RecurringPayments.Enabled = false;
            pnl_lunch_privateKey.Visible = false;
            txt_lunch_private_key.Enabled = false;
            pnl_lunch_publicKey.Visible = false;
            txt_lunch_public_key.Enabled = false;
            txt_lunch_convenience_fee_Percent.Enabled = false;
            txt_lunch_convenience_fee_Flat.Enabled = false;
            ddl_lunch_MinDeposit.Enabled = false;
            ddl_lunch_MaxDeposit.Enabled = false;
            txt_lunch_LastSettledDateCheck.Enabled = false;
            txt_lunch_MissingDateCheck.Enabled = false;

            cb_fees_enabled.Enabled = false;
            cb_fees_RecurringPayments.Enabled = false;
            pnl_fees_privateKey.Visible = false;
            txt_fees_private_key.Enabled = false;
            pnl_fees_publicKey.Visible = false;
            txt_fees_public_key.Enabled = false;
            txt_fees_convenience_fee_Percent.Enabled = false;
            txt_fees_convenience_fee_Flat.Enabled = false;
            ddl_fees_MinDeposit.Enabled = false;
            ddl_fees_MaxDeposit.Enabled = false;
            txt_fees_LastSettledDateCheck.Enabled = false;
            txt_fees_MissingDateCheck.Enabled = false;
            chk_feeItemsOnly.Enabled = false;

            cb_other_enabled.Enabled = false;
            pnl_other_privateKey.Visible = false;
            txt_other_private_key.Enabled = false;
            pnl_other_publicKey.Visible = false;
            txt_other_public_key.Enabled = false;
            txt_other_convenience_fee_Percent.Enabled = false;
            txt_other_convenience_fee_Flat.Enabled = false;
            ddl_other_MinDeposit.Enabled = false;
            ddl_other_MaxDeposit.Enabled = false;
            txt_other_LastSettledDateCheck.Enabled = false;
            txt_other_MissingDateCheck.Enabled = false;
            chk_otherItemsOnly.Enabled = false;

            // The non-student deposit, fee-items-only and date controls are hidden outright; the
            // unlock handler enables them but never makes them visible again.
            lbl_other_MinDeposit.Visible = false;
            ddl_other_MinDeposit.Visible = false;
            lbl_other_MaxDeposit.Visible = false;
            ddl_other_MaxDeposit.Visible = false;
            chk_otherItemsOnly.Visible = false;
            lbl_other_LastSettledDateCheck.Visible = false;
            txt_other_LastSettledDateCheck.Visible = false;
            lbl_other_MissingDateCheck.Visible = false;
            txt_other_MissingDateCheck.Visible = false;
            
            // Save stays disabled and the unlock button visible until btn_ok_unlock_password_Click
            // accepts the password.
            btn_Save.Enabled = false;
            btn_unlock.Visible = true;


            // Shows the client number from the current building specs; it is written only on the
            // first request.
            this.lbl_clientNum.Text = "Client #: " + Lic_Specs.CurrentBuildingSpecs().lic_ClientNum.ToString();
        }
    }

    /// <summary>
    /// Fills all three tabs from the stored settings, or sends a user whose UserID is not -1 and
    /// whose AdministratorPriv is not 1 to the not-authorised page. It is called on first load and
    /// again at the end of Save, so the form always shows what was actually stored.
    /// </summary>
    protected void LoadPaymentSettings()
    {
        // Either test alone grants access; GetCurrentUserSettings is called once for each test.
        if (CurrentUserSettings.GetCurrentUserSettings().UserID == -1 || CurrentUserSettings.GetCurrentUserSettings().AdministratorPriv == 1)
        {
            //Lunch
            OnlinePayments.ZENRETIXPayments.PaymentSettings PaymentSettingsType_1 = OnlinePayments.ZENRETIXPayments.LoadPaymentSettings(new MySql.Data.MySqlClient.MySqlConnection(TelmeLio.DataAccess.ConnectionString()), (long)OnlinePayments.ZENRETIXPayments.PaymentSettingsType.LUNCH);
            // Each of the three settings objects is loaded with its own new connection object,
            // built from the shared connection string, and its flags are turned into checkbox
            // states with Convert.ToBoolean.
            cb_lunch_enabled.Checked = Convert.ToBoolean(PaymentSettingsType_1.IsEnabled);
            cb_lunch_RecurringPayments.Checked = Convert.ToBoolean(PaymentSettingsType_1.AllowRecurringPayments);
            txt_lunch_private_key.Text = PaymentSettingsType_1.private_key;
            txt_lunch_public_key.Text = PaymentSettingsType_1.public_key;
            // Fee amounts are stored as whole numbers 100 times the shown value, so a stored 250
            // shows as 2.5; Save multiplies by 100 to reverse this.
            txt_lunch_convenience_fee_Percent.Value = Convert.ToDouble(PaymentSettingsType_1.ConvenienceFeePecent) / 100;
            txt_lunch_convenience_fee_Flat.Value = Convert.ToDouble(PaymentSettingsType_1.ConvenienceFeeFlat) / 100;
            // The stored amount must match an item value already in the dropdown; setting
            // SelectedValue to a value not in the list throws ArgumentOutOfRangeException.
            ddl_lunch_MinDeposit.SelectedValue = PaymentSettingsType_1.MinDepositAmount.ToString();
            ddl_lunch_MaxDeposit.SelectedValue = PaymentSettingsType_1.MaxDepositAmount.ToString();
            // Dates are shown in their ToString form and turned back into MySQL form by
            // ReformatDateTimeForMySQL on Save, so the two formats have to stay compatible if
            // either side changes.
            txt_lunch_LastSettledDateCheck.Text = PaymentSettingsType_1.LastSettledDateCheck.ToString();
            txt_lunch_MissingDateCheck.Text = PaymentSettingsType_1.LastMissingDateCheck.ToString();

            //Fee
            OnlinePayments.ZENRETIXPayments.PaymentSettings PaymentSettingsType_2 = OnlinePayments.ZENRETIXPayments.LoadPaymentSettings(new MySql.Data.MySqlClient.MySqlConnection(TelmeLio.DataAccess.ConnectionString()), (long)OnlinePayments.ZENRETIXPayments.PaymentSettingsType.FEES);
            cb_fees_enabled.Checked = Convert.ToBoolean(PaymentSettingsType_2.IsEnabled);
            cb_fees_RecurringPayments.Checked = Convert.ToBoolean(PaymentSettingsType_2.AllowRecurringPayments);
            txt_fees_private_key.Text = PaymentSettingsType_2.private_key;
            txt_fees_public_key.Text = PaymentSettingsType_2.public_key;
            txt_fees_convenience_fee_Percent.Value = Convert.ToDouble(PaymentSettingsType_2.ConvenienceFeePecent) / 100;
            txt_fees_convenience_fee_Flat.Value = Convert.ToDouble(PaymentSettingsType_2.ConvenienceFeeFlat) / 100;
            ddl_fees_MinDeposit.SelectedValue = PaymentSettingsType_2.MinDepositAmount.ToString();
            ddl_fees_MaxDeposit.SelectedValue = PaymentSettingsType_2.MaxDepositAmount.ToString();
            txt_fees_LastSettledDateCheck.Text = PaymentSettingsType_2.LastSettledDateCheck.ToString();
            txt_fees_MissingDateCheck.Text = PaymentSettingsType_2.LastMissingDateCheck.ToString();
            chk_feeItemsOnly.Checked = Convert.ToBoolean(PaymentSettingsType_2.IsFeeItemsOnly);

            //Other
            OnlinePayments.ZENRETIXPayments.PaymentSettings PaymentSettingsType_3 = OnlinePayments.ZENRETIXPayments.LoadPaymentSettings(new MySql.Data.MySqlClient.MySqlConnection(TelmeLio.DataAccess.ConnectionString()), (long)OnlinePayments.ZENRETIXPayments.PaymentSettingsType.NONSTUDENT);
            cb_other_enabled.Checked = Convert.ToBoolean(PaymentSettingsType_3.IsEnabled);
            txt_other_private_key.Text = PaymentSettingsType_3.private_key;
            txt_other_public_key.Text = PaymentSettingsType_3.public_key;
            txt_other_convenience_fee_Percent.Value = Convert.ToDouble(PaymentSettingsType_3.ConvenienceFeePecent) / 100;
            txt_other_convenience_fee_Flat.Value = Convert.ToDouble(PaymentSettingsType_3.ConvenienceFeeFlat) / 100;
            ddl_other_MinDeposit.SelectedValue = PaymentSettingsType_3.MinDepositAmount.ToString();
            ddl_other_MaxDeposit.SelectedValue = PaymentSettingsType_3.MaxDepositAmount.ToString();
            txt_other_LastSettledDateCheck.Text = PaymentSettingsType_3.LastSettledDateCheck.ToString();
            txt_other_MissingDateCheck.Text = PaymentSettingsType_3.LastMissingDateCheck.ToString();
            chk_otherItemsOnly.Checked = Convert.ToBoolean(PaymentSettingsType_3.IsFeeItemsOnly);
        }
        else
        {
            // The redirect ends the request, so the panel update below runs only for authorised
            // users.
            Response.Redirect("~/NotAuth.aspx");
        }

        // Refreshes the main update panel so that, during an async postback such as Save, the
        // reloaded values reach the browser.
        udp_main.Update();
    }

    /// <summary>
    /// Enables editing when the typed password matches; otherwise it alerts and keeps the dialog
    /// open.
    /// </summary>
    protected void btn_ok_unlock_password_Click(object sender, EventArgs e)
    {
        string sEnteredPassword = txt_unlock_password.Text;
        // The expected password is not stored; DateHash computes it on each attempt from a fixed
        // string and the client number returned by Lic_Specs.GetClientNumAsLong.
        string sCorrectPassword = LoginSecurity.Security.DateHash("JMCADMIN", Lic_Specs.GetClientNumAsLong());

        // Both sides are upper-cased, so the comparison ignores letter case.
        if (sEnteredPassword.ToUpper() == sCorrectPassword.ToUpper())
        {
            // Reverses each lunch lock from Page_Load and shows both key panels; udp_lunch.Update
            // then sends the change to the browser.
            cb_lunch_enabled.Enabled = true;
            cb_lunch_RecurringPayments.Enabled = true;
            pnl_lunch_privateKey.Visible = true;
            txt_lunch_private_key.Enabled = true;
            pnl_lunch_publicKey.Visible = true;
            txt_lunch_public_key.Enabled = true;
            txt_lunch_convenience_fee_Percent.Enabled = true;
            txt_lunch_convenience_fee_Flat.Enabled = true;
            ddl_lunch_MinDeposit.Enabled = true;
            ddl_lunch_MaxDeposit.Enabled = true;
            txt_lunch_LastSettledDateCheck.Enabled = true;
            txt_lunch_MissingDateCheck.Enabled = true;
            udp_lunch.Update();

            cb_fees_enabled.Enabled = true;
            cb_fees_RecurringPayments.Enabled = true;
            pnl_fees_privateKey.Visible = true;
            txt_fees_private_key.Enabled = true;
            pnl_fees_publicKey.Visible = true;
            txt_fees_public_key.Enabled = true;
            txt_fees_convenience_fee_Percent.Enabled = true;
            txt_fees_convenience_fee_Flat.Enabled = true;
            ddl_fees_MinDeposit.Enabled = true;
            ddl_fees_MaxDeposit.Enabled = true;
            txt_fees_LastSettledDateCheck.Enabled = true;
            txt_fees_MissingDateCheck.Enabled = true;
            chk_feeItemsOnly.Enabled = true;
            udp_fees.Update();

            // The non-student controls are enabled here, but those hidden in Page_Load stay
            // hidden.
            cb_other_enabled.Enabled = true;
            pnl_other_privateKey.Visible = true;
            txt_other_private_key.Enabled = true;
            pnl_other_publicKey.Visible = true;
            txt_other_public_key.Enabled = true;
            txt_other_convenience_fee_Percent.Enabled = true;
            txt_other_convenience_fee_Flat.Enabled = true;
            ddl_other_MinDeposit.Enabled = true;
            ddl_other_MaxDeposit.Enabled = true;
            txt_other_LastSettledDateCheck.Enabled = true;
            txt_other_MissingDateCheck.Enabled = true;
            chk_otherItemsOnly.Enabled = true;
            udp_other.Update();

            // Save can be clicked only after this point; view state keeps these settings on later
            // postbacks.
            btn_Save.Enabled = true;
            btn_unlock.Visible = false;

            // The controls panel and the main panel are refreshed as well, so the Save and unlock
            // buttons change state without a full page reload.
            udp_controls.Update();
            udp_main.Update();
        }
        else
        {
            // On a wrong password, an alert script is queued on the main panel and the modal is
            // shown again; the typed text and every control are left as they were.
            ScriptManager.RegisterClientScriptBlock(udp_main, this.GetType(), "IncorrectPasswordScript", "<script language='javascript'>alert('Incorrect password.');</script>", false);
            mpe_unlock.Show();
        }
    }

    /// <summary>
    /// Exports the whole payment log as comma-separated text; it runs as a full postback because of
    /// the registration made in Page_Load.
    /// </summary>
    protected void btn_download_log_Click(object sender, EventArgs e)
    {       
        string sqlLogTableName = "Payschools_Log";
        // Reads every row of the log table, without filter or order, taking these four columns.
        string sSQL = "SELECT AutoSequenceID, DateAndTime, Message, Result FROM " + sqlLogTableName + ";";

        try
        {
            DataTable dtLog = TelmeLio.DataAccess.RunSqlQuerywithDataTable(sSQL);

            // These session values are set just before ExportFile_To_Text, which takes no
            // arguments; this is how the file name, delimiter, header row count and data table
            // reach it.
            Session["ExportFileName"] = "OnlinePaymentsLog.csv";
            Session["ExportFileDelimiter"] = ",";
            Session["ExportFileHeaderRowCount"] = "0";
            Session["ExportFileDataTable"] = dtLog;

            PrireTia.Common.ExportFile_To_Text();
        }
        catch (Exception ex)
        {
            // A failure in the query or the export is caught and reported in a browser alert that
            // includes the exception message, so the page still renders.
            ScriptManager.RegisterClientScriptBlock(this, typeof(Page), "alertScript", "<script language='javascript'>alert(\"There was an error in the processing of this page.  " + ex.Message + ".\"); </script>", false);
        }
    }

    /// <summary>
    /// Saves the three payment types one after another, each on its own. A type that fails a check
    /// is skipped with an alert while the others are still written. Each written type has its row
    /// deleted and inserted again, and the form is then reloaded from the database.
    /// </summary>
    protected void btn_Save_Click(object sender, EventArgs e)
    {
        string tableName;
        // All three sections write to this one table, with each row keyed by the paymentType value
        // from PaymentSettingsType.
        tableName = @"OnlinePayment_settings";

        //Lunch
        if (Convert.ToBoolean(cb_lunch_enabled.Checked))
        {
            // Checks run in this order: the private key must be present and pass
            // IsPrivateKeyValid, then the public key likewise, then the deposit range. The first
            // failure shows its alert and nothing is written for lunch.
            string privateKey = txt_lunch_private_key.Text;
            string publicKey = txt_lunch_public_key.Text;
            // The length test comes first, so an empty key is rejected before IsPrivateKeyValid is
            // called.
            if (privateKey.Length > 0 && OnlinePayments.ZENRETIXPayments.IsPrivateKeyValid(privateKey))
            {
                if (publicKey.Length > 0 && OnlinePayments.ZENRETIXPayments.IsPublicKeyValid(publicKey))
                {
                    // Dropdown values are parsed as whole numbers; Convert.ToInt64 throws on a
                    // value that is not numeric.
                    long lng_MinDepositAmount = Convert.ToInt64(ddl_lunch_MinDeposit.SelectedValue);
                    long lng_MaxDepositAmount = Convert.ToInt64(ddl_lunch_MaxDeposit.SelectedValue);
                    
                    // The maximum must be strictly greater: a minimum of 500 with a maximum of 500
                    // is rejected, while 500 with 1000 is accepted.
                    if (lng_MaxDepositAmount > lng_MinDepositAmount)
                    {
                        // Reverses the load scaling, so a shown 2.5 becomes 250. Convert.ToInt64
                        // on a double rounds to the nearest whole number, with halves going to the
                        // even neighbour, and an empty box, whose Value is null, converts to 0.
                        long lng_ConvenienceFeePecent = Convert.ToInt64(Convert.ToDouble(txt_lunch_convenience_fee_Percent.Value) * 100);
                        long lng_ConvenienceFeeFlat = Convert.ToInt64(Convert.ToDouble(txt_lunch_convenience_fee_Flat.Value) * 100);

                        // Turns the date text from the form back into MySQL's format; the result
                        // is escaped again before it goes into the SQL text.
                        string LastSettledDateCheck = GalmeNia.Common_thread_safe.ReformatDateTimeForMySQL(txt_lunch_LastSettledDateCheck.Text);
                        string LastMissingDateCheck = GalmeNia.Common_thread_safe.ReformatDateTimeForMySQL(txt_lunch_MissingDateCheck.Text);                   
                        // Builds a delete of the lunch row followed by an insert of the new one.
                        // Booleans are written with bool.ToString, giving True or False, which
                        // MySQL reads as 1 and 0. IsFeeItemsOnly is always 0 for lunch, text
                        // values pass through MySqlHelper.EscapeString, and UpdateDate comes from
                        // NOW().
                        string sql = "DELETE FROM " + tableName + " WHERE paymentType =" + ((long)OnlinePayments.ZENRETIXPayments.PaymentSettingsType.LUNCH).ToString() + ";" +
                                        "INSERT INTO " + tableName + " (IsEnabled, paymentType, private_key, public_key, ConvenienceFeePecent, ConvenienceFeeFlat, MinDepositAmount, MaxDepositAmount, IsFeeItemsOnly, AllowRecurringPayments, LastSettledDateCheck, LastMissingDateCheck, UpdateDate) VALUES (" +
                                        cb_lunch_enabled.Checked.ToString() + ", "
                                        + ((long)OnlinePayments.ZENRETIXPayments.PaymentSettingsType.LUNCH).ToString() + ", '"
                                        + MySql.Data.MySqlClient.MySqlHelper.EscapeString(txt_lunch_private_key.Text) + "', '"
                                        + MySql.Data.MySqlClient.MySqlHelper.EscapeString(txt_lunch_public_key.Text) + "', '"
                                        + lng_ConvenienceFeePecent.ToString() + "', '"
                                        + lng_ConvenienceFeeFlat.ToString() + "', '"
                                        + lng_MinDepositAmount.ToString() + "', '"
                                        + lng_MaxDepositAmount.ToString() + "', "
                                        + "0" + ", "
                                        + cb_lunch_RecurringPayments.Checked.ToString() + ", '"
                                        + MySql.Data.MySqlClient.MySqlHelper.EscapeString(LastSettledDateCheck) + "', '"
                                        + MySql.Data.MySqlClient.MySqlHelper.EscapeString(LastMissingDateCheck) + "', NOW());";
                        // Both statements go to RunNonQueryTransaction as one string, so the row
                        // is replaced rather than updated in place.
                        TelmeLio.DataAccess.RunNonQueryTransaction(sql);
                    }
                    else
                    {
                        // Every alert in this handler, including the final confirmation, uses this
                        // same script type and key, "InsertScript".
                        ScriptManager.RegisterClientScriptBlock(this, typeof(Page), "InsertScript", "<script language='javascript'>alert('Maximum Deposit Amount must be greater than the Minimum Deposit Amount.'); </script>", false);
                    }
                }
                else
                {
                    ScriptManager.RegisterClientScriptBlock(this, typeof(Page), "InsertScript", "<script language='javascript'>alert('Please enter a valid Public Key.'); </script>", false);
                }
            }
            else
            {
                ScriptManager.RegisterClientScriptBlock(this, typeof(Page), "InsertScript", "<script language='javascript'>alert('Please enter a valid Private Key.'); </script>", false);
            }
        }
        else
        {
            // When lunch is switched off, its row is reset to fixed values: disabled, empty keys,
            // zero fees, a deposit range of 500 to 50000, IsFeeItemsOnly 0 and all three dates set
            // to NOW(). AllowRecurringPayments is not in the column list, no checks run, and the
            // typed keys are discarded.
            string sql = "DELETE FROM " + tableName + " WHERE paymentType =" + ((long)OnlinePayments.ZENRETIXPayments.PaymentSettingsType.LUNCH).ToString() + ";" +
                                "INSERT INTO " + tableName + " (IsEnabled, paymentType, private_key, public_key, ConvenienceFeePecent, ConvenienceFeeFlat, MinDepositAmount, MaxDepositAmount, IsFeeItemsOnly, LastSettledDateCheck, LastMissingDateCheck, UpdateDate) VALUES (0, "
                                + ((long)OnlinePayments.ZENRETIXPayments.PaymentSettingsType.LUNCH).ToString() + ", '', '', 0, 0, '500', '50000', 0, NOW(), NOW(), NOW());";
            TelmeLio.DataAccess.RunNonQueryTransaction(sql);
        }

        //Fees
        if (Convert.ToBoolean(cb_fees_enabled.Checked))
        {
            // Fees go through the same checks, in the same order, as lunch.
            string privateKey = txt_fees_private_key.Text;
            string publicKey = txt_fees_public_key.Text;
            if (privateKey.Length > 0 && OnlinePayments.ZENRETIXPayments.IsPrivateKeyValid(privateKey))
            {
                if (publicKey.Length > 0 && OnlinePayments.ZENRETIXPayments.IsPublicKeyValid(publicKey))
                {
                    long lng_MinDepositAmount = Convert.ToInt64(ddl_fees_MinDeposit.SelectedValue);
                    long lng_MaxDepositAmount = Convert.ToInt64(ddl_fees_MaxDeposit.SelectedValue);

                    // Uses the same strict rule as lunch: the maximum must be above the minimum.
                    if (lng_MaxDepositAmount > lng_MinDepositAmount)
                    {
                        // Uses the same scaling by 100 and the same rounding as the lunch fees.
                        long lng_ConvenienceFeePecent = Convert.ToInt64(Convert.ToDouble(txt_fees_convenience_fee_Percent.Value) * 100);
                        long lng_ConvenienceFeeFlat = Convert.ToInt64(Convert.ToDouble(txt_fees_convenience_fee_Flat.Value) * 100);

                        string LastSettledDateCheck = GalmeNia.Common_thread_safe.ReformatDateTimeForMySQL(txt_fees_LastSettledDateCheck.Text);
                        string LastMissingDateCheck = GalmeNia.Common_thread_safe.ReformatDateTimeForMySQL(txt_fees_MissingDateCheck.Text);
                        // Unlike lunch, the fees insert writes the fee-items-only checkbox into
                        // IsFeeItemsOnly.
                        string sql = "DELETE FROM " + tableName + " WHERE paymentType =" + ((long)OnlinePayments.ZENRETIXPayments.PaymentSettingsType.FEES).ToString() + ";" +
                                        "INSERT INTO " + tableName + " (IsEnabled, paymentType, private_key, public_key, ConvenienceFeePecent, ConvenienceFeeFlat, MinDepositAmount, MaxDepositAmount, IsFeeItemsOnly, AllowRecurringPayments, LastSettledDateCheck, LastMissingDateCheck, UpdateDate) VALUES (" +
                                        cb_fees_enabled.Checked.ToString() + ", "
                                        + ((long)OnlinePayments.ZENRETIXPayments.PaymentSettingsType.FEES).ToString() + ", '"
                                        + MySql.Data.MySqlClient.MySqlHelper.EscapeString(txt_fees_private_key.Text) + "', '"
                                        + MySql.Data.MySqlClient.MySqlHelper.EscapeString(txt_fees_public_key.Text) + "', '"
                                        + lng_ConvenienceFeePecent.ToString() + "', '"
                                        + lng_ConvenienceFeeFlat.ToString() + "', '"
                                        + lng_MinDepositAmount.ToString() + "', '"
                                        + lng_MaxDepositAmount.ToString() + "', "
                                        + chk_feeItemsOnly.Checked.ToString() + ", "
                                        + cb_fees_RecurringPayments.Checked.ToString() + ", '"
                                        + MySql.Data.MySqlClient.MySqlHelper.EscapeString(LastSettledDateCheck) + "', '"
                                        + MySql.Data.MySqlClient.MySqlHelper.EscapeString(LastMissingDateCheck) + "', NOW());";
                        // The fees row is replaced in one call, just as the lunch row is.
                        TelmeLio.DataAccess.RunNonQueryTransaction(sql);
                    }
                    else
                    {
                        ScriptManager.RegisterClientScriptBlock(this, typeof(Page), "InsertScript", "<script language='javascript'>alert('Maximum Deposit Amount must be greater than the Minimum Deposit Amount.'); </script>", false);
                    }
                }
                else
                {
                    ScriptManager.RegisterClientScriptBlock(this, typeof(Page), "InsertScript", "<script language='javascript'>alert('Please enter a valid Public Key.'); </script>", false);

                }
            }
            else
            {
                ScriptManager.RegisterClientScriptBlock(this, typeof(Page), "InsertScript", "<script language='javascript'>alert('Please enter a valid Private Key.'); </script>", false);
            }
        }
        else
        {
            // Disabled fees get the same fixed reset row as disabled lunch.
            string sql = "DELETE FROM " + tableName + " WHERE paymentType =" + ((long)OnlinePayments.ZENRETIXPayments.PaymentSettingsType.FEES).ToString() + ";" +
                                "INSERT INTO " + tableName + " (IsEnabled, paymentType, private_key, public_key, ConvenienceFeePecent, ConvenienceFeeFlat, MinDepositAmount, MaxDepositAmount, IsFeeItemsOnly, LastSettledDateCheck, LastMissingDateCheck, UpdateDate) VALUES (0, "
                                + ((long)OnlinePayments.ZENRETIXPayments.PaymentSettingsType.FEES).ToString() + ", '', '', 0, 0, '500', '50000', 0, NOW(), NOW(), NOW());";
            TelmeLio.DataAccess.RunNonQueryTransaction(sql);
        }


        //Non Student
        if (Convert.ToBoolean(cb_other_enabled.Checked))
        {
            // Non-student uses the same checks, even though its deposit and date controls are
            // hidden on the page; they are still read here.
            string privateKey = txt_other_private_key.Text;
            string publicKey = txt_other_public_key.Text;
            if (privateKey.Length > 0 && OnlinePayments.ZENRETIXPayments.IsPrivateKeyValid(privateKey))
            {
                if (publicKey.Length > 0 && OnlinePayments.ZENRETIXPayments.IsPublicKeyValid(publicKey))
                {
                    long lng_MinDepositAmount = Convert.ToInt64(ddl_other_MinDeposit.SelectedValue);
                    long lng_MaxDepositAmount = Convert.ToInt64(ddl_other_MaxDeposit.SelectedValue);

                    // The range check applies to the hidden non-student deposit dropdowns as well.
                    if (lng_MaxDepositAmount > lng_MinDepositAmount)
                    {
                        long lng_ConvenienceFeePecent = Convert.ToInt64(Convert.ToDouble(txt_other_convenience_fee_Percent.Value) * 100);
                        long lng_ConvenienceFeeFlat = Convert.ToInt64(Convert.ToDouble(txt_other_convenience_fee_Flat.Value) * 100);

                        string LastSettledDateCheck = GalmeNia.Common_thread_safe.ReformatDateTimeForMySQL(txt_other_LastSettledDateCheck.Text);
                        string LastMissingDateCheck = GalmeNia.Common_thread_safe.ReformatDateTimeForMySQL(txt_other_MissingDateCheck.Text);
                        // The non-student insert names no AllowRecurringPayments column and writes
                        // the hidden fee-items-only box into IsFeeItemsOnly.
                        string sql = "DELETE FROM " + tableName + " WHERE paymentType =" + ((long)OnlinePayments.ZENRETIXPayments.PaymentSettingsType.NONSTUDENT).ToString() + ";" +
                                        "INSERT INTO " + tableName + " (IsEnabled, paymentType, private_key, public_key, ConvenienceFeePecent, ConvenienceFeeFlat, MinDepositAmount, MaxDepositAmount, IsFeeItemsOnly, LastSettledDateCheck, LastMissingDateCheck, UpdateDate) VALUES (" +
                                        cb_other_enabled.Checked.ToString() + ", "
                                        + ((long)OnlinePayments.ZENRETIXPayments.PaymentSettingsType.NONSTUDENT).ToString() + ", '"
                                        + MySql.Data.MySqlClient.MySqlHelper.EscapeString(txt_other_private_key.Text) + "', '"
                                        + MySql.Data.MySqlClient.MySqlHelper.EscapeString(txt_other_public_key.Text) + "', '"
                                        + lng_ConvenienceFeePecent.ToString() + "', '"
                                        + lng_ConvenienceFeeFlat.ToString() + "', '"
                                        + lng_MinDepositAmount.ToString() + "', '"
                                        + lng_MaxDepositAmount.ToString() + "', "
                                        + chk_otherItemsOnly.Checked.ToString() + ", '"
                                        + MySql.Data.MySqlClient.MySqlHelper.EscapeString(LastSettledDateCheck) + "', '"
                                        + MySql.Data.MySqlClient.MySqlHelper.EscapeString(LastMissingDateCheck) + "', NOW());";
                        // Replaces the non-student row in one call, as for the other two types.
                        TelmeLio.DataAccess.RunNonQueryTransaction(sql);
                    }
                    else
                    {
                        ScriptManager.RegisterClientScriptBlock(this, typeof(Page), "InsertScript", "<script language='javascript'>alert('Maximum Deposit Amount must be greater than the Minimum Deposit Amount.'); </script>", false);
                    }
                }
                else
                {
                    ScriptManager.RegisterClientScriptBlock(this, typeof(Page), "InsertScript", "<script language='javascript'>alert('Please enter a valid Public Key.'); </script>", false);

                }
            }
            else
            {
                ScriptManager.RegisterClientScriptBlock(this, typeof(Page), "InsertScript", "<script language='javascript'>alert('Please enter a valid Private Key.'); </script>", false);
            }
        }
        else
        {
            // A disabled non-student type gets the same fixed reset row as the other two types.
            string sql = "DELETE FROM " + tableName + " WHERE paymentType =" + ((long)OnlinePayments.ZENRETIXPayments.PaymentSettingsType.NONSTUDENT).ToString() + ";" +
                                "INSERT INTO " + tableName + " (IsEnabled, paymentType, private_key, public_key, ConvenienceFeePecent, ConvenienceFeeFlat, MinDepositAmount, MaxDepositAmount, IsFeeItemsOnly, LastSettledDateCheck, LastMissingDateCheck, UpdateDate) VALUES (0, "
                                + ((long)OnlinePayments.ZENRETIXPayments.PaymentSettingsType.NONSTUDENT).ToString() + ", '', '', 0, 0, '500', '50000', 0, NOW(), NOW(), NOW());";
            TelmeLio.DataAccess.RunNonQueryTransaction(sql);
        }


        // This confirmation is registered whether or not any section failed its checks.
        ScriptManager.RegisterClientScriptBlock(this, typeof(Page), "InsertScript", "<script language='javascript'>alert('Your changes have been saved.'); </script>", false);
        
        // Reloads every tab from the database, including the reset values of disabled types, and
        // runs the access check again.
        LoadPaymentSettings();
    }
}
