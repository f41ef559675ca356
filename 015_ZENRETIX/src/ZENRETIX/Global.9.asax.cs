/*
 * Background jobs for the partial Global application class. A looping worker sends queued mobile
 * push notifications through the Apple or Android sender and deletes the queue rows it handles. A
 * single-pass routine charges each enrolled family's stored card on its recharge day for what it
 * still owes on its selected fees. A helper disables one recurring-payment row and emails the
 * family. All three work on one MySqlConnection supplied by the caller and proceed only when a
 * current school year is found and that year's data exists. Exceptions are written to an error log
 * file named from the connection's database and do not propagate.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Configuration;
using System.Linq;
using System.Web;
using System.Web.SessionState;
using System.Threading;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.Security;
using System.Web.Routing;
using Ionic.Zip;
using Newtonsoft.Json;
using PushSharp.Apple;
using PushSharp.Google;
using System.Net.Mail;
using System.Data.Common;
using MySql.Data.MySqlClient;
using Hangfire;
using Hangfire.MySql;
using ZENRETIXEmail;
using OIEmailNotifications;
using Owin;
using System.Web.Configuration;
using System.Configuration;
using System.Net.Http;


namespace ZENRETIX
{
    public partial class Global : System.Web.HttpApplication
    {

        // A Worker to Handle PushNotificationQueue
        private static void worker_PushNotificationsTask(ref int progress, ref Object result, params object[] arguments)
        {
            // The first argument must be a MySqlConnection. The cast sits outside the try block,
            // so a wrong type or an empty argument list throws out of the worker instead of being
            // logged.
            MySqlConnection myConnection = (MySqlConnection)arguments[0];

            // Start Infinite loop process
            while (true)
            {
                // Ok lets Go
                result = "Running";

                // This matters only when the installation is in Update mode
                if (!Global_Updating.DbUpdateRequired)
                {
                    // An exception anywhere in a pass is logged, and the loop still reaches the
                    // 60-second sleep below. A bad row therefore ends only the current pass, not
                    // the worker.
                    try
                    {
                        // GetCurrentYearVars fills both out values. An empty XXYY string means no
                        // current year, and the pass does nothing except sleep.
                        string current_school_yearXXYY = "";
                        Int16 current_school_year = 0;
                        GalmeNia.Common_thread_safe.GetCurrentYearVars(out current_school_yearXXYY, out current_school_year, myConnection);
                        // A non-empty year string is required before any queue work is done.
                        if (current_school_yearXXYY != "")
                        {
                            // When the current year has no data, the worker takes the week-long
                            // sleep in the else branch instead of polling every minute.
                            if (
                                (SqlGenericFunctions_thread_safe.DoesSchoolYearDataExist(current_school_year, myConnection))
                                )
                            {
                                // Queue rows point at message rows:
                                // push_notification_queue.MessageID matches
                                // mobile_Push_Notifications.AutoSequenceID.
                                string sms_queue_table = "mobile_Push_Notifications";
                                string pushQueueTable = "push_notification_queue";

                                // This is an inner join, so a queue entry whose message row is
                                // missing is never selected here and is never sent or deleted by
                                // this worker.
                                DataTable q_dt = DataAccess_thread_safe.RunSqlQuerywithDataTable("SELECT q.MessageID, q.DeviceToken, q.MobileOS, q.AppID, msg.title, msg.message, msg.EventType, q.SendDateTime FROM " + pushQueueTable + " q JOIN " + sms_queue_table + " msg ON q.MessageID = msg.AutoSequenceID ;", myConnection);
                                // Development mode needs both conditions: IsRelease set to "0" and
                                // debug compilation turned on in web.config. A release flag of "1"
                                // with debug on still sends.
                                System.Web.Configuration.CompilationSection CompilationSection = (System.Web.Configuration.CompilationSection)System.Configuration.ConfigurationManager.GetSection("system.web/compilation");
                                // If the IsRelease key is absent, ToString is called on null and
                                // throws. The catch below logs that, and the pass ends.
                                bool InDevelopmentMode = ConfigurationManager.AppSettings["IsRelease"].ToString() == "0" && CompilationSection.Debug;

                                // In development nothing is sent or deleted, so queued rows stay
                                // in place for a release deployment.
                                if (InDevelopmentMode)
                                {
                                    // We don't actually send messages if we are in development.
                                    result = "in Dev Mode: Skipping " + q_dt.Rows.Count.ToString() + " Notifications found in mobile Push Notification Queue";
                                    progress = 0;
                                    // The break leaves the while loop itself, so in development
                                    // the worker returns after one pass and never polls again.
                                    break; // Nuke away the infinite loop...
                                }
                                else
                                {
                                    // Rows are handled one at a time. Each row sent or expired is
                                    // deleted right away, so a failure midway leaves only the rows
                                    // not yet reached.
                                    foreach (DataRow r in q_dt.Rows)
                                    {
                                        int message_id = Convert.ToInt32(r["MessageID"]);
                                        string device_token = r["DeviceToken"].ToString();
                                        // MobileOS 0 selects the Apple sender; any other value
                                        // goes to the Android sender.
                                        Int16 message_type = Convert.ToInt16(r["MobileOS"]);
                                        // AppID is used as the key into FCM_PUSH_KEYS for both
                                        // platforms. It must therefore be a key that table holds,
                                        // or the lookup throws and the pass ends.
                                        Int16 AppID = Convert.ToInt16(r["AppID"]);
                                        string message_title = r["title"].ToString();
                                        string message_content = r["message"].ToString();
                                        Int16 message_eventType = Convert.ToInt16(r["EventType"]);
                                        // Local time is taken once per row and compared with
                                        // SendDateTime, so both must be on the same local clock.
                                        DateTime currDateTime = DateTime.Now;
                                        // Rows older than 24 hours are deleted unsent; newer rows
                                        // are sent only once their scheduled time has passed. For
                                        // example, at 10:00 a row due at 09:00 is sent, a row due
                                        // at 11:00 stays for a later pass, and a row due yesterday
                                        // at 09:00 is deleted.
                                        DateTime sendDateTime = Convert.ToDateTime(r["SendDateTime"]);
                                        // Skip anything over 24 HRS Old
                                        if (sendDateTime > currDateTime.AddHours(-24))
                                        {
                                            // A strictly positive Compare means the scheduled time
                                            // has passed, so future-dated rows are left untouched
                                            // and looked at again a minute later.
                                            if (DateTime.Compare(currDateTime, sendDateTime) > 0)
                                            {
                                                // The row is deleted after the send call returns. If
                                                // the sender throws, the catch runs, the row is not
                                                // deleted, and it is tried again on the next pass.
                                                if (message_type == 0)
                                                    TalsaVan.TalsaVan.SendAppleNotification(ZENRETIXMobile.MobileCommon.FCM_PUSH_KEYS[AppID], device_token, message_title, message_content, message_eventType);
                                                else
                                                    TalsaVan.TalsaVan.SendAndroidNotification(ZENRETIXMobile.MobileCommon.FCM_PUSH_KEYS[AppID], device_token, message_title, message_content, message_eventType);

                                                // Sent, so take it off the queue...
                                                DataAccess_thread_safe.RunNonQueryTransaction("DELETE FROM " + pushQueueTable + " WHERE (MessageID = '" + message_id.ToString() + "');", myConnection);
                                            }
                                        }
                                        else
                                        {
                                            // We can't wait any more, its gone...
                                            DataAccess_thread_safe.RunNonQueryTransaction("DELETE FROM " + pushQueueTable + " WHERE (MessageID = '" + message_id.ToString() + "');", myConnection);
                                        }
                                    }
                                }
                            }
                            else
                            {
                                // 604800000 ms is seven days. The status string shows the wake
                                // time, and after waking the loop still runs the 60-second sleep
                                // below before the next pass.
                                result = "Sleeping until " + DateTime.Now.AddMilliseconds(604800000).ToString("f");
                                // While school is out this thread is blocked for the whole week,
                                // so queue rows added in the meantime wait until it wakes.
                                Thread.Sleep(604800000); // Sleep until next week, school is out..
                            }
                        }
                    }
                    catch (Exception ex)
                    {
                        // We should log the issue in here as a one off...
                        WriteToErrorLogFileNoSession(SqlGenericFunctions_thread_safe.BuildExceptionLogPath(myConnection.Database), String.Format("MESSAGE: {0}\r\nSOURCE: {1}\r\nTARGETSITE: {2}\r\nSTACKTRACE: {3}\r\n",
                                                                    ex.Message, ex.Source, ex.TargetSite, ex.StackTrace), myConnection.Database);
                    }
                }
                // Snooze Code, used in updating means we need to shut down until the update process is completed.
                // If we don't do this and the update happens, the web server will have a hissy fit and all kinds of
                // goofy stuff will manifest.
                result = "Sleeping until " + DateTime.Now.AddMilliseconds(60000).ToString("f");
                // This sleep also runs while Global_Updating.DbUpdateRequired is true. During a
                // database update the worker only sleeps and never touches the tables.
                Thread.Sleep(60000); // Wait for 60 sec to check for new jobs
            }
        }


        /// <summary>
        /// Runs a single pass over enabled recurring fee payments; it does not loop itself. The
        /// result parameter is passed by value, so the status strings assigned inside change only
        /// the local copy and do not reach the caller.
        /// </summary>
        public static void RecurringFeePaymentsTask(Object result, MySqlConnection myConnection)
        {
            // Any exception, including type-conversion failures on a single row, ends the whole
            // pass after being logged. Rows not yet reached wait for the next call.
            try
            {
                // The card-fee payment settings decide everything below: whether recurring charges
                // are allowed, the private key, the minimum deposit and the convenience fee
                // values.
                OnlinePayments.ZENRETIXPayments.PaymentSettings ccSettings = OnlinePayments.ZENRETIXPayments.LoadPaymentSettings(myConnection, Convert.ToInt16(OnlinePayments.ZENRETIXPayments.OnlinePaymentTypes.CcFee));

                // Both IsEnabled and AllowRecurringPayments must be true, or the method returns
                // without reading any recurring rows.
                if (
                    Convert.ToBoolean(ccSettings.IsEnabled) && 
                    Convert.ToBoolean(ccSettings.AllowRecurringPayments)
                    )
                {
                    // The private key is only checked for the "test_" marker that decides whether
                    // development mode may still charge.
                    string development_mode_private_key = ccSettings.private_key;

                    string current_school_yearXXYY = "";
                    short current_school_year = 0;
                    // Same current-year lookup as the push worker; an empty year string skips the
                    // pass.
                    GalmeNia.Common_thread_safe.GetCurrentYearVars(out current_school_yearXXYY, out current_school_year, myConnection);
                    string current_yearXXYY = current_school_yearXXYY;
                    if (current_yearXXYY != "")
                    {
                        // The current year's data must exist before fee tables for that year are
                        // queried.
                        if (
                            (SqlGenericFunctions_thread_safe.DoesSchoolYearDataExist(current_school_year, myConnection))
                            )
                        {

                            // Passed to ChargeCustomer as a string, so every recurring charge is
                            // recorded as the card-fee payment type.
                            Int16 OnlinePaymentType = Convert.ToInt16(OnlinePayments.ZENRETIXPayments.OnlinePaymentTypes.CcFee);

                            string feeRecurringTable = "Onlinepayments_Fees_Recurring";

                            // Only enabled rows for the current school year are loaded.
                            // DepositAmount and ChargeAmount are stored in cents and converted to
                            // dollars below.
                            DataTable recurring_fees_dt = DataAccess_thread_safe.RunSqlQuerywithDataTable("SELECT AutoSequenceID, IsEnabled, FamRefNum, YearAsOfFall, PaymentType, CustomerPaymentID, PaymentMethodID, RechargeDay, DepositAmount, ChargeAmount, FeeItems, MonthDivisor, LastChargedDate FROM " + feeRecurringTable + " WHERE YearAsOfFall =" + current_school_year + " AND IsEnabled = 1;", myConnection);

                            System.Web.Configuration.CompilationSection CompilationSection = (System.Web.Configuration.CompilationSection)System.Configuration.ConfigurationManager.GetSection("system.web/compilation");
                            bool InDevelopmentMode = ConfigurationManager.AppSettings["IsRelease"].ToString() == "0" && CompilationSection.Debug;
                            // A key containing "test_" lets development mode run real calls
                            // against the test environment; development with any other key only
                            // reports a count.
                            bool UsingTestEnv = development_mode_private_key.Contains("test_");

                            // Development mode with a non-test key skips all charging and sends no
                            // emails.
                            if (InDevelopmentMode && UsingTestEnv == false)
                            {
                                // We don't actually send messages if we are in development.
                                result = "in Dev Mode: Skipping " + recurring_fees_dt.Rows.Count.ToString() + " Recurring Fee Payments found.";
                            }
                            else
                            {
                                // Ok Lets Loop and create some stuff start at 0 for total
                                if (recurring_fees_dt.Rows.Count > 0)
                                {
                                    // This status line is assigned once and not updated as rows
                                    // are processed.
                                    result = "Working on processing 0 of " + recurring_fees_dt.Rows.Count + " Transactions";
                                // Each enabled recurring row is one family's plan. Rows are
                                // processed one after another, each with its own queries.
                                foreach (DataRow r in recurring_fees_dt.Rows)
                                    {
                                        string contactsContactsTable = "Contacts";
                                        // The per-year table names are built from the current year
                                        // string, so charges and payments always come from the
                                        // current year's tables.
                                        string contactsAssistFeeTransactionTable = SqlTableDefinitions_Thread_Safe.GetAYearTablename("ContactFeeTransactions", current_yearXXYY);
                                        string contactsAssistFeePaymentTable = SqlTableDefinitions_Thread_Safe.GetAYearTablename("ContactFeePayments", current_yearXXYY);
                                        string contactsAssistFeesTable = SqlTableDefinitions_Thread_Safe.GetAYearTablename("Fees", current_yearXXYY);


                                        // FamRefNum links the recurring row to the family's
                                        // charges, payments and contacts in the queries below.
                                        string fam_ref_num = r["FamRefNum"].ToString();
                                        string custTokenID = r["CustomerPaymentID"].ToString();
                                        string payMethodID = r["PaymentMethodID"].ToString();
                                        // Cents become a dollar string through double division;
                                        // for example 2550 gives "25.5" and 2500 gives "25".
                                        string totalDepositAmount = (Convert.ToDouble(r["DepositAmount"]) / 100).ToString();
                                        string totalChargeAmount = (Convert.ToDouble(r["ChargeAmount"]) / 100).ToString();
                                        // The Int16 conversion throws OverflowException for ids
                                        // above 32767, and the outer catch then ends the pass.
                                        Int16 recurring_auto_id = Convert.ToInt16(r["AutoSequenceID"]);
                                        
                                        // FeeItems is stored URL-encoded JSON. It is decoded for
                                        // parsing, then encoded again so ChargeCustomer receives
                                        // the stored form.
                                        string feeItems = HttpUtility.UrlDecode(r["FeeItems"].ToString());//Json for feeList
                                        string feeItemsEncoded = HttpUtility.UrlEncode(feeItems);
                                        // Untyped deserialization yields a dynamic JSON array.
                                        // Each element is read for its charge_id below.
                                        dynamic selectedFeeItems = Newtonsoft.Json.JsonConvert.DeserializeObject(feeItems); // Deserialized for looping
                                        

                                        // Lists the family's live charges: types 499 and above,
                                        // plus carryover rows of type 0 whose FeeStatus is 'I'. A
                                        // left join keeps charges whose fee definition is missing.
                                        // The join to Contacts adds contact name and the eight
                                        // email columns to every charge row.
                                        DataTable contact_fees_dt = DataAccess_thread_safe.RunSqlQuerywithDataTable("SELECT t.AutoSequenceID " +
                                                        ", DATE_FORMAT(t.TransactionDate, '%m/%d/%Y') AS TransactionDate " +
                                                        ", (CASE" +
                                                        " WHEN t.TransactionType = 499 THEN 'TRANSFER FEE'" +
                                                        " WHEN t.TransactionType = 500 THEN 'MISC FEE'" +
                                                        " WHEN t.TransactionType = 0 THEN 'Carryover from last year'" +
                                                        " WHEN t.TransactionType > 500 AND f.FeeName IS NULL THEN '(Missing Fee Definition)'" +
                                                        " ELSE f.FeeName" +
                                                        " END) AS FeeName" +
                                                        ", t.Amount " +
                                                        ", CONCAT(c.FirstName, ' ', c.LastName) AS ContactName " +
                                                        ", c.Email AS ContactEmail1 " +
                                                        ", c.Email2 AS ContactEmail2 " +
                                                        ", c.Email3 AS ContactEmail3 " +
                                                        ", c.Email4 AS ContactEmail4 " +
                                                        ", c.Email5 AS ContactEmail5 " +
                                                        ", c.Email6 AS ContactEmail6 " +
                                                        ", c.Email7 AS ContactEmail7 " +
                                                        ", c.Email8 AS ContactEmail8 " +
                                                        " FROM " + contactsAssistFeeTransactionTable + " t" +
                                                        " LEFT JOIN " + contactsAssistFeesTable + " f ON f.FeeID = t.TransactionType" +
                                                        " JOIN " + contactsContactsTable + " c ON c.FamRefNum = t.FamRefNum" +
                                                        " WHERE ((t.TransactionType >= 499) OR (t.TransactionType = 0 AND t.FeeStatus = 'I'))" +
                                                        " AND t.FamRefNum = '" + MySqlHelper.EscapeString(fam_ref_num) + "'" +
                                                        " AND t.IsBeenDeleted = 0;", myConnection);
                                        
                                        // Sums the non-deleted payment amounts per charge id for
                                        // this family, for the balance calculation below.
                                        DataTable contact_fee_payments_dt = DataAccess_thread_safe.RunSqlQuerywithDataTable("SELECT sfp.ChargeID" +
                                                        ", SUM(sfp.PaymentAmount) AS PaymentAmountTotal" +
                                                        " FROM " + contactsAssistFeeTransactionTable + " t" +
                                                        " JOIN " + contactsAssistFeePaymentTable + " sfp ON t.AutoSequenceID = sfp.ChargeID" +
                                                        " WHERE t.FamRefNum = '" + MySqlHelper.EscapeString(fam_ref_num) + "'" +
                                                        " AND t.IsBeenDeleted = 0" +
                                                        " AND sfp.IsBeenDeleted = 0" +
                                                        " GROUP BY sfp.ChargeID;", myConnection);

                                        // A family with no live charges is skipped; its recurring
                                        // row is neither charged nor disabled.
                                        if (contact_fees_dt.Rows.Count > 0)
                                        {
                                            // The contact details on the first charge row supply
                                            // the name and email addresses for every payment and
                                            // email below.
                                            string contactName = contact_fees_dt.Rows[0]["ContactName"].ToString();
                                            Int16 recurrDay = Convert.ToInt16(r["RechargeDay"]);
                                            // LastChargedDate is parsed from its string form, so
                                            // the column must hold a parseable date for the row to
                                            // be processed.
                                            DateTime lastRechargeDate = Convert.ToDateTime(r["LastChargedDate"].ToString());
                                            // A charge happens only when today's day of the month
                                            // equals RechargeDay and the plan has not been charged
                                            // today. For example, with RechargeDay 15 and a last
                                            // charge on May 15, the plan is charged on June 15,
                                            // and a later pass on June 15 skips it. A RechargeDay
                                            // of 31 is never reached in shorter months.
                                            if (DateTime.Now.Day == Convert.ToInt16(recurrDay) && lastRechargeDate.Date < DateTime.Today)//recurrDay
                                            {
                                                // Ok Lets Loop and create some stuff start at 0 for total
                                                int matching_charges = 0;

                                                // This is all Charges count - to get to the true balance
                                                for (int item_i = 0; item_i < selectedFeeItems.Count; item_i++)
                                                {
                                                // Each selected fee item names the charge id it
                                                // covers. Ids not found among the family's live
                                                // charges add nothing to the balance.
                                                string chargeIDAsString = selectedFeeItems[item_i].charge_id;
                                                
                                                // The id is placed into a DataTable filter
                                                // expression, so it must be a plain number to match
                                                // AutoSequenceID.
                                                System.Data.DataRow[] charge_amount_dr = contact_fees_dt.Select("AutoSequenceID = " + chargeIDAsString);
                                                if (charge_amount_dr.Length > 0)
                                                {
                                                    // Charges are stored as negative amounts, so
                                                    // negating gives the amount owed; for example,
                                                    // Amount -5000 gives 5000 cents.
                                                    int charge_amout_as_number = (Convert.ToInt32(charge_amount_dr[0]["Amount"]) * -1);

                                                    int some_payment_amount = 0; // This can be both payments and credits (credits are negative)

                                                    System.Data.DataRow[] total_payments_dr = contact_fee_payments_dt.Select("ChargeID = " + chargeIDAsString);
                                                    if (total_payments_dr.Length > 0)
                                                    {
                                                        // The grouped query holds one row per ChargeID, so
                                                        // the first match is the whole payment total for
                                                        // that charge.
                                                        some_payment_amount = Convert.ToInt32(total_payments_dr[0]["PaymentAmountTotal"]);
                                                    }
                                                    // For example, a 5000-cent charge with 2000 cents
                                                    // paid leaves 3000 owed.
                                                    int person_owes = (charge_amout_as_number - some_payment_amount);

                                                    // matching_charges collects the remaining balance
                                                    // across all selected items, in cents.
                                                    matching_charges = matching_charges + person_owes;

                                                }
                                                }


                                                string method_ID = payMethodID;


                                                int chargeAmount = Convert.ToInt32(matching_charges);
                                                // The deposit goes back from the dollar string to
                                                // cents; for example, "25.5" becomes 2550.
                                                int deposit_amount = Convert.ToInt32(System.Convert.ToDouble(totalDepositAmount) * 100); // 100 for 2 decimal places without the '.'

                                                // MinDepositAmount is compared in cents against what
                                                // would remain after this deposit.
                                                int minimum_deposit_amount = Convert.ToInt32(ccSettings.MinDepositAmount);

                                                /* ------------------------------------------------------------------
                                                 * Case 1 - We are paying more than the minimum deposit
                                                 * ------------------------------------------------------------------ */
                                                if ((chargeAmount >= deposit_amount)
                                                                    && ((chargeAmount - deposit_amount) > minimum_deposit_amount)// Make sure we are above the minimum deposit
                                                                    ) //include the minimum deposit amount
                                                {
                                                    // The new object is replaced at once by
                                                    // ChargeCustomer's return value. Case 1 applies only
                                                    // when the remainder after the deposit is strictly
                                                    // greater than the minimum. For example, 10000 owed
                                                    // with a 2500 deposit and a 1000 minimum leaves
                                                    // 7500, so Case 1 runs; 3000 owed leaves only 500,
                                                    // so Case 2 pays in full.
                                                    OnlinePayments.ZENRETIXPayments.ChargeReturnObject another_result = new OnlinePayments.ZENRETIXPayments.ChargeReturnObject();
                                                    // Case 1 charges the stored ChargeAmount as the
                                                    // total and the stored DepositAmount as the amount
                                                    // applied. Convenience fees are not recomputed here.
                                                    another_result = OnlinePayments.ZENRETIXPayments.ChargeCustomer(custTokenID, totalChargeAmount, totalDepositAmount, method_ID, OnlinePaymentType.ToString(), fam_ref_num, "", "", contactName, current_school_yearXXYY, feeItemsEncoded, "F", "", myConnection);
                                                    // Only status "OK" counts as success. Any other
                                                    // result leaves LastChargedDate unchanged, so
                                                    // another pass later the same day will try the
                                                    // charge again.
                                                    if (another_result.statusCode == "OK")
                                                    {
                                                        // Update the LastChargedDate to Now in Db
                                                        DataAccess_thread_safe.RunNonQueryTransaction("UPDATE " + feeRecurringTable + " SET LastChargedDate = NOW() WHERE AutoSequenceID = " + recurring_auto_id + ";", myConnection);

                                                        // ---------------- Send Emails about transaction -----------------------	
                                                        EmailAutoPaymentConfirmation(contact_fees_dt.Rows[0], totalDepositAmount, current_school_yearXXYY, Convert.ToInt16(OnlinePayments.ZENRETIXPayments.OnlinePaymentTypes.CcFee), myConnection);

                                                    }
                                                    else
                                                    {
                                                        // The failure email reports ChargeCustomer's status
                                                        // code. The plan stays enabled, so it is tried again
                                                        // on the next matching pass.
                                                        EmailAutoPaymentFailure(contact_fees_dt.Rows[0], totalDepositAmount, recurring_auto_id, current_school_yearXXYY, Convert.ToInt16(OnlinePayments.ZENRETIXPayments.OnlinePaymentTypes.CcFee), another_result.statusCode, myConnection);
                                                    }
                                                }

                                                /* ------------------------------------------------------------------
                                                 * Case 2 - We are paying the charges in full or the minimum deposit is
                                                 * greater than the charges
                                                 * ------------------------------------------------------------------ */
                                                else
                                                {

                                                    // The stored percent is divided by 100 twice; for
                                                    // example, 350 becomes 3.5 and then 0.035, which is
                                                    // 3.5 percent. The ToString and Parse round trip
                                                    // follows the current culture's number format.
                                                    double convenienceFeePercent = double.Parse((Convert.ToDouble(ccSettings.ConvenienceFeePecent) / 100).ToString()) / 100; // convert convenience pecentage to a float for math
                                                    // The flat fee goes from cents to dollars; for
                                                    // example, 30 becomes 0.30.
                                                    double convenienceFeeFlatFee = double.Parse((Convert.ToDouble(ccSettings.ConvenienceFeeFlat) / 100).ToString());
                                                    // The balance goes from cents to dollars; for
                                                    // example, 3000 becomes 30. With the values above,
                                                    // the total with fees is 30 × 0.035 + 30 + 0.30 =
                                                    // 31.35.
                                                    double totalChargeInDollars = (Convert.ToDouble(matching_charges) / 100); // 100 for to get back to dollars

                                                    // Compute the total including the Convenience Fee
                                                    double transactionChargeWithFees = (totalChargeInDollars * convenienceFeePercent) + totalChargeInDollars + convenienceFeeFlatFee;

                                                    double transactionCharge = totalChargeInDollars;
                                                    // When the balance is zero or negative (fully paid
                                                    // or overpaid), no card charge is made and the plan
                                                    // is simply stopped.
                                                    if (transactionCharge > 0)
                                                    {
                                                        OnlinePayments.ZENRETIXPayments.ChargeReturnObject anotherresult = new OnlinePayments.ZENRETIXPayments.ChargeReturnObject();
                                                        // Case 2 charges the fee-inclusive total and records
                                                        // the bare balance as the amount applied. Both are
                                                        // formatted with double.ToString, so they can carry
                                                        // more than two decimals.
                                                        anotherresult = OnlinePayments.ZENRETIXPayments.ChargeCustomer(custTokenID, transactionChargeWithFees.ToString(), transactionCharge.ToString(), method_ID, OnlinePaymentType.ToString(), fam_ref_num, "", "", contactName, current_school_yearXXYY, feeItemsEncoded, "F", "", myConnection);
                                                        // On success the plan is charged, confirmed and then
                                                        // disabled, because the selected fees are now paid
                                                        // in full.
                                                        if (anotherresult.statusCode == "OK")
                                                        {
                                                            // Update the LastCharedDate to Now in Db
                                                            DataAccess_thread_safe.RunNonQueryTransaction("UPDATE " + feeRecurringTable + " SET LastChargedDate = NOW() WHERE AutoSequenceID = " + recurring_auto_id + ";", myConnection);

                                                            // ---------------- Send Emails about transaction -----------------------	
                                                            EmailAutoPaymentConfirmation(contact_fees_dt.Rows[0], transactionCharge.ToString(), current_school_yearXXYY, Convert.ToInt16(OnlinePayments.ZENRETIXPayments.OnlinePaymentTypes.CcFee), myConnection);
                                                            // Stopping the plan here stops future charges and
                                                            // sends the "paid to $0.00" notice.
                                                            StopAutoFeePayments(contact_fees_dt.Rows[0], recurring_auto_id, current_school_yearXXYY, myConnection);
                                                        }
                                                        else
                                                        {
                                                            // On a failed full payment the plan stays enabled,
                                                            // so the same balance is tried again on a later
                                                            // pass.
                                                            EmailAutoPaymentFailure(contact_fees_dt.Rows[0], transactionCharge.ToString(), recurring_auto_id, current_school_yearXXYY, Convert.ToInt16(OnlinePayments.ZENRETIXPayments.OnlinePaymentTypes.CcFee), anotherresult.statusCode, myConnection);
                                                        }
                                                    }
                                                    else
                                                    {
                                                        // Nothing is owed, so the plan is disabled without
                                                        // any charge being made.
                                                        StopAutoFeePayments(contact_fees_dt.Rows[0], recurring_auto_id, current_school_yearXXYY, myConnection);
                                                    }
                                                }
                                            }
                                        }
                                    }
                                }//Endif if recurring_fees_dt.Rows.Count 
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // We should log the issue in here as a one off...
                WriteToErrorLogFileNoSession(SqlGenericFunctions_thread_safe.BuildExceptionLogPath(myConnection.Database), String.Format("MESSAGE: {0}\r\nSOURCE: {1}\r\nTARGETSITE: {2}\r\nSTACKTRACE: {3}\r\n",
                                                            ex.Message, ex.Source, ex.TargetSite, ex.StackTrace), myConnection.Database);
            }
        }

        

        /// <summary>
        /// Disables one recurring plan and then tells the family by email. The row is disabled
        /// before any email work, so a failed or skipped email never leaves the plan running.
        /// </summary>
        public static void StopAutoFeePayments(DataRow contactDataRow, Int16 Recurring_AutoID, string current_school_yearXXYY, MySqlConnection myConnection)
        {
            try
            {
                string feeRecurringTable = "Onlinepayments_Fees_Recurring";
                // IsEnabled = 0 removes the row from the recurring task's select on every later
                // pass.
                DataAccess_thread_safe.RunNonQueryTransaction("UPDATE " + feeRecurringTable + " SET IsEnabled = 0 WHERE AutoSequenceID = " + Recurring_AutoID + ";", myConnection);

                // Building number 0 selects which admin settings table supplies the mail
                // configuration.
                int bldg_nume = 0;
                string sysInfoAdminTable = SqlTableDefinitions_Thread_Safe.GetYearAndBuildingNumTablename("SysInfo_AdminInfo", current_school_yearXXYY, bldg_nume);
                // Only the first row of the admin settings table is used. An empty table throws on
                // Rows[0], which is logged after the plan has already been disabled.
                DataTable dt_sysinfoAdmin = DataAccess_thread_safe.RunSqlQuerywithDataTable("SELECT AlertReplyToEmailAddress" +
                                                    ", SendFromEmailAddress"+
                                                    ", SMTPserver" +
                                                    ", SMTP_AuthUsername"  +
                                                    ", SMTP_AuthPassword" +
                                                    " FROM " + sysInfoAdminTable + ";", myConnection);

                string district_reply_email = dt_sysinfoAdmin.Rows[0]["AlertReplyToEmailAddress"].ToString();
                string district_from_email = dt_sysinfoAdmin.Rows[0]["SendFromEmailAddress"].ToString();
                // An empty SMTP server setting means no email is sent at all.
                if (dt_sysinfoAdmin.Rows[0]["SMTPserver"].ToString() != "")
                {
                    // An invalid from address is replaced by the reply-to address, which is itself
                    // checked just below.
                    if (!GalmeNia.Common_thread_safe.IsValidEmailAddress(district_from_email))
                    {
                        district_from_email = district_reply_email;
                    }

                    // Email is sent only when the district reply-to address is valid.
                    if (GalmeNia.Common_thread_safe.IsValidEmailAddress(district_reply_email))
                    {
                        string contact_email_1 = contactDataRow["ContactEmail1"].ToString();
                        string contact_email_2 = contactDataRow["ContactEmail2"].ToString();
                        string contact_email_3 = contactDataRow["ContactEmail3"].ToString();
                        string contact_email_4 = contactDataRow["ContactEmail4"].ToString();
                        string contact_email_5 = contactDataRow["ContactEmail5"].ToString();
                        string contact_email_6 = contactDataRow["ContactEmail6"].ToString();
                        string contact_email_7 = contactDataRow["ContactEmail7"].ToString();
                        string contact_email_8 = contactDataRow["ContactEmail8"].ToString();

                        // At least one of the eight contact addresses must be valid before a
                        // message is built.
                        if (GalmeNia.Common_thread_safe.IsValidEmailAddress(contact_email_1) || 
                            GalmeNia.Common_thread_safe.IsValidEmailAddress(contact_email_2) ||
                            GalmeNia.Common_thread_safe.IsValidEmailAddress(contact_email_3) ||
                            GalmeNia.Common_thread_safe.IsValidEmailAddress(contact_email_4) ||
                            GalmeNia.Common_thread_safe.IsValidEmailAddress(contact_email_5) ||
                            GalmeNia.Common_thread_safe.IsValidEmailAddress(contact_email_6) ||
                            GalmeNia.Common_thread_safe.IsValidEmailAddress(contact_email_7) ||
                            GalmeNia.Common_thread_safe.IsValidEmailAddress(contact_email_8))
                        {
                            string EMAIL_SEND_FAILURES = "";
                            string contact_emailList_str = "";

                            // The body uses <br> tags, so it is sent as HTML.
                            bool emailIsHTML = true;
                            string email_subject = "Fee Auto Payment";
                            string email_body = "<br>You are receiving this alert because you have requested automatic fee payments." +
                                                "<br>Your currently selected fees have been paid to $0.00. " +
                                                "<br>Automatic fee payments have been stopped.. " +
                                                "<br>If you would like to add additional automatic payments please adjust your settings by logging into your school district's zenretix Family site.";

                            // Every valid contact address, up to eight, goes on the To line of one
                            // shared message, so all recipients see each other.
                            MailMessage message = new MailMessage();

                            if (GalmeNia.Common_thread_safe.IsValidEmailAddress(contact_email_1))
                            {
                                message.To.Add(contact_email_1);
                                contact_emailList_str += contact_email_1 + ",";
                            }
                            if (GalmeNia.Common_thread_safe.IsValidEmailAddress(contact_email_2))
                            {
                                message.To.Add(contact_email_2);
                                contact_emailList_str += contact_email_2 + ",";
                            }
                            if (GalmeNia.Common_thread_safe.IsValidEmailAddress(contact_email_3))
                            {
                                message.To.Add(contact_email_3);
                                contact_emailList_str += contact_email_3 + ",";
                            }
                            if (GalmeNia.Common_thread_safe.IsValidEmailAddress(contact_email_4))
                            {
                                message.To.Add(contact_email_4);
                                contact_emailList_str += contact_email_4 + ",";
                            }
                            if (GalmeNia.Common_thread_safe.IsValidEmailAddress(contact_email_5))
                            {
                                message.To.Add(contact_email_5);
                                contact_emailList_str += contact_email_5 + ",";
                            }
                            if (GalmeNia.Common_thread_safe.IsValidEmailAddress(contact_email_6))
                            {
                                message.To.Add(contact_email_6);
                                contact_emailList_str += contact_email_6 + ",";
                            }
                            if (GalmeNia.Common_thread_safe.IsValidEmailAddress(contact_email_7))
                            {
                                message.To.Add(contact_email_7);
                                contact_emailList_str += contact_email_7 + ",";
                            }
                            if (GalmeNia.Common_thread_safe.IsValidEmailAddress(contact_email_8))
                            {
                                message.To.Add(contact_email_8);
                                contact_emailList_str += contact_email_8 + ",";
                            }

                            // The from address is the admin from address, or the reply-to address
                            // after the fallback above.
                            message.From = new MailAddress(district_from_email);
                            message.ReplyToList.Add(district_reply_email);
                            message.Subject = email_subject;
                            message.Body = email_body;
                            message.IsBodyHtml = emailIsHTML;
                            message.Priority = MailPriority.Normal;

                            string error_str = "";

                            // SendEmailByBuildingYear sends using the same admin table, year and
                            // building. A false return is logged with a fixed message, and the
                            // error text it writes into error_str is not used.
                            if (!GalmeNia.Common_thread_safe.SendEmailByBuildingYear(message,
                                    sysInfoAdminTable,
                                    current_school_yearXXYY, bldg_nume, myConnection, ref error_str))
                            {
                                EMAIL_SEND_FAILURES += contact_emailList_str;
                                WriteToErrorLogFileNoSession(SqlGenericFunctions_thread_safe.BuildExceptionLogPath(myConnection.Database), "An email in Lunch Auto Payment failed.", myConnection.Database);
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // We should log the issue in here as a one off...
                WriteToErrorLogFileNoSession(SqlGenericFunctions_thread_safe.BuildExceptionLogPath(myConnection.Database), String.Format("MESSAGE: {0}\r\nSOURCE: {1}\r\nTARGETSITE: {2}\r\nSTACKTRACE: {3}\r\n",
                                                            ex.Message, ex.Source, ex.TargetSite, ex.StackTrace), myConnection.Database);
            }
        }
    }
}
