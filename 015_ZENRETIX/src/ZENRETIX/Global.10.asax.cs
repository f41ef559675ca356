/*
 * Static helpers on the web application class that email family contacts about recurring payments,
 * look up school calendar and attendance reason data, set up background job storage, and read file
 * export switches from stored preferences. The three email methods follow the same path.
 * StopAutoLunchPayments and EmailAutoPaymentFailure first disable the recurring payment row by its
 * AutoSequenceID. Each of the three then reads sender, reply-to and SMTP columns from the
 * building-0 admin table for the given school year. If a server is set and a usable reply-to
 * exists, it sends one HTML message to every valid address among ContactEmail1 to ContactEmail8
 * through SendEmailByBuildingYear, and a failed send is written to the database's exception log.
 * Most methods run their queries on an already open MySQL connection passed in by the caller;
 * GetHangfireServers takes a connection string instead.
 */
namespace ZENRETIX
{
    using System;
    using System.Web;
    using Hangfire;
    using Hangfire.MySql;
    using System.Data;
    using System.Net.Mail;
    using System.Collections.Generic;
    using MySql.Data.MySqlClient;
    using OnlinePayments;
    using GalmeNia;
    using SolviVex;
    using MelveTorHandler_thread_safe;
    using ZENRETIX.Integration;

    /// <summary>
    /// Class in partial Global.asax.cs file.
    /// </summary>
    public partial class Global : HttpApplication
    {
        /// <summary>
        /// Stop lunch payment
        /// </summary>
        /// <param name="contactDataRow">Contact data row</param>
        /// <param name="current_Balance">Current balance</param>
        /// <param name="depositAmount">Deposit amount</param>
        /// <param name="Recurring_AutoID">Auto ID</param>
        /// <param name="current_school_yearXXYY">School year XXYY</param>
        /// <param name="myConnection">My connection</param>
        public static void StopAutoLunchPayments(DataRow contactDataRow, double current_Balance, string depositAmount, short Recurring_AutoID, string current_school_yearXXYY, MySql.Data.MySqlClient.MySqlConnection myConnection)
        {
            // The whole body sits in one try, so a failure anywhere is written to the error log
            // and swallowed instead of reaching the caller. That covers the update, the admin
            // lookup, an admin table with no rows, a bad address and the send. The other two email
            // methods have no such guard.
            try
            {
                // Formats the balance as dollars with two decimals, rounding to the nearest cent.
                // For example 3.456 gives "$3.46" and -2.5 gives "$-2.50".
                string lowBalanceStr = string.Format("${0:f2}", current_Balance);

                // The recurring lunch row is disabled before any mail work starts. Payments stay
                // stopped even when no email goes out, because of no SMTP server, no valid contact
                // or a failed send.
                DataAccess_thread_safe.RunNonQueryTransaction("UPDATE Onlinepayments_Lunch_Recurring SET IsEnabled = 0 WHERE AutoSequenceID = " + Recurring_AutoID.ToString() + ";", myConnection);
                //send email to the contacts !!!!!!!!!

                int building_num = 0;
                // Admin and mail settings are always read from the building-0 table for the school
                // year, whatever building the contact belongs to.
                string AdminInfoSource = SqlTableDefinitions_Thread_Safe.GetYearAndBuildingNumTablename("SysInfo_AdminInfo", current_school_yearXXYY, building_num);
                // Rows[0] below assumes the admin table holds at least one row. With none, the
                // index throws and the catch at the end logs it.
                DataTable adminDT = DataAccess_thread_safe.RunSqlQuerywithDataTable("SELECT AlertReplyToEmailAddress , SendFromEmailAddress , SMTPserver , SMTP_AuthUsername , SMTP_AuthPassword FROM " + AdminInfoSource + ";", myConnection);
                string alertReplyToEmailAddress = adminDT.Rows[0]["AlertReplyToEmailAddress"].ToString();
                string emailFrom = adminDT.Rows[0]["SendFromEmailAddress"].ToString();

                // An empty SMTPserver column means nothing is sent, and a NULL column also reads
                // as "" here. The recurring row stays disabled either way.
                if (adminDT.Rows[0]["SMTPserver"].ToString() != "")
                {
                    //use first email address on system to send email !!!!
                    if (!Common_thread_safe.IsValidEmailAddress(emailFrom))
                        emailFrom = alertReplyToEmailAddress;

                    //check that first email address is a valid one. We need it to send email
                    if (Common_thread_safe.IsValidEmailAddress(alertReplyToEmailAddress))
                    {
                        // NULL contact columns convert to "", which fails the address check, so
                        // unused slots drop out.
                        string original1email = contactDataRow["ContactEmail1"].ToString();
                        string original2email = contactDataRow["ContactEmail2"].ToString();
                        string original3email = contactDataRow["ContactEmail3"].ToString();
                        string original4email = contactDataRow["ContactEmail4"].ToString();
                        string original5email = contactDataRow["ContactEmail5"].ToString();
                        string original6email = contactDataRow["ContactEmail6"].ToString();
                        string original7email = contactDataRow["ContactEmail7"].ToString();
                        string original8email = contactDataRow["ContactEmail8"].ToString();
                        // The message is built only when at least one of the eight addresses
                        // passes validation; otherwise the method ends after the disable and admin
                        // lookup.
                        if (Common_thread_safe.IsValidEmailAddress(original1email) || Common_thread_safe.IsValidEmailAddress(original2email) || Common_thread_safe.IsValidEmailAddress(original3email) || Common_thread_safe.IsValidEmailAddress(original4email) || Common_thread_safe.IsValidEmailAddress(original5email) ||
                            Common_thread_safe.IsValidEmailAddress(original6email) || Common_thread_safe.IsValidEmailAddress(original7email) || Common_thread_safe.IsValidEmailAddress(original8email))
                        {
                            // thisEmailAddrNotSent collects every added recipient as a
                            // comma-terminated list, such as "a,b," for two addresses. It is
                            // copied into msgEmailAddrNotSentSB only when the send fails.
                            string msgEmailAddrNotSentSB = "";
                            string thisEmailAddrNotSent = "";
                            // Builds the date from server local time as month/day/year without
                            // zero padding; month 3 and day 5 give "3/5/" followed by the
                            // four-digit year.
                            string emailDT_PST = DateTime.Now.Date.Month.ToString() + "/" + DateTime.Now.Date.Day.ToString() + "/" + DateTime.Now.Date.Year.ToString();
                            bool messageIsHTML = true;
                            string msgSubject = "Lunch Auto Payment";
                            // The body uses <br> line breaks, which is why IsBodyHtml is set to
                            // true below. It reports the formatted balance and states that
                            // automatic payments were disabled.
                            string msgBody = "<br>You are receiving this alert because you have requested automatic lunch payments.<br>" +
                                                "Your current lunch balance is lower than the deposit amount can deposit to bring your balance above your low balance limit.<br>" +
                                                "Date: " + emailDT_PST + "<br>" + "Current balance: " + lowBalanceStr + ". <br>" +
                                                "Automatic lunch payments have been disabled.. <br>" +
                                                "To re-enable automatic payments please adjust your settings by logging into your district's zenretix Family site.";


                            // One MailMessage carries every valid contact in its To list, so a
                            // single send covers all of them and each recipient sees the others.
                            MailMessage mailMess = new MailMessage();
                            // Each slot is checked again on its own so only addresses that pass
                            // IsValidEmailAddress are added. Slots are added in column order 1 to
                            // 8.
                            if (Common_thread_safe.IsValidEmailAddress(original1email))
                            {
                                mailMess.To.Add(original1email);
                                thisEmailAddrNotSent += original1email + ",";
                            }
                            if (Common_thread_safe.IsValidEmailAddress(original2email))
                            {
                                mailMess.To.Add(original2email);
                                thisEmailAddrNotSent += original2email + ",";
                            }
                            if (Common_thread_safe.IsValidEmailAddress(original3email))
                            {
                                mailMess.To.Add(original3email);
                                thisEmailAddrNotSent += original3email + ",";
                            }
                            if (Common_thread_safe.IsValidEmailAddress(original4email))
                            {
                                mailMess.To.Add(original4email);
                                thisEmailAddrNotSent += original4email + ",";
                            }
                            if (Common_thread_safe.IsValidEmailAddress(original5email))
                            {
                                mailMess.To.Add(original5email);
                                thisEmailAddrNotSent += original5email + ",";
                            }
                            if (Common_thread_safe.IsValidEmailAddress(original6email))
                            {
                                mailMess.To.Add(original6email);
                                thisEmailAddrNotSent += original6email + ",";
                            }
                            if (Common_thread_safe.IsValidEmailAddress(original7email))
                            {
                                mailMess.To.Add(original7email);
                                thisEmailAddrNotSent += original7email + ",";
                            }
                            if (Common_thread_safe.IsValidEmailAddress(original8email))
                            {
                                mailMess.To.Add(original8email);
                                thisEmailAddrNotSent += original8email + ",";
                            }

                            // emailFrom has passed IsValidEmailAddress at this point. Either it
                            // was valid itself or it was replaced by the reply-to address, which
                            // was checked before entering this block.
                            mailMess.From = new MailAddress(emailFrom);
                            mailMess.ReplyToList.Add(alertReplyToEmailAddress);
                            mailMess.Subject = msgSubject;
                            mailMess.Body = msgBody;
                            mailMess.IsBodyHtml = messageIsHTML;
                            mailMess.Priority = MailPriority.Normal;
                            string myBodyMinusHTML = "";
                            // The send receives the same admin table name, year and building
                            // number used for the settings query. A false return is treated as
                            // failure, and myBodyMinusHTML is passed by reference to it.
                            if (!Common_thread_safe.SendEmailByBuildingYear(mailMess, AdminInfoSource, current_school_yearXXYY, building_num, myConnection, ref myBodyMinusHTML))
                            {
                                // On failure only a fixed message goes to the log file. The
                                // recipient list gathered above is not written there.
                                msgEmailAddrNotSentSB += thisEmailAddrNotSent;
                                //log file entry
                                WriteToErrorLogFileNoSession(SqlGenericFunctions_thread_safe.BuildExceptionLogPath(myConnection.Database), "An email in Lunch Auto Payment failed.", myConnection.Database);
                            }
                        }
                    }
                }
            }
            catch (Exception ex1)
            {
                // The log entry puts message, source, target site and stack trace on separate
                // CRLF-terminated lines, in a log path built from the connection's database name.
                // The exception goes no further, so the caller simply continues.
                WriteToErrorLogFileNoSession(SqlGenericFunctions_thread_safe.BuildExceptionLogPath(myConnection.Database), "MESSAGE: " + ex1.Message + "\r\nSOURCE: " + ex1.Source + "\r\nTARGETSITE: " + ex1.TargetSite + "\r\nSTACKTRACE: " + ex1.StackTrace + "\r\n", myConnection.Database);
            }
        }

        /// <summary>
        /// Email auto payment failure
        /// </summary>
        /// <param name="contactDataRow">Contact data row</param>
        /// <param name="depositAmount">Deposit amount</param>
        /// <param name="Recurring_AutoID">Auto ID</param>
        /// <param name="current_school_yearXXYY">School year XXYY</param>
        /// <param name="PaymentType">Payment type</param>
        /// <param name="statusCode">Status code</param>
        /// <param name="myConnection">My connection</param>
        public static void EmailAutoPaymentFailure(DataRow contactDataRow, string depositAmount, short Recurring_AutoID, string current_school_yearXXYY, int PaymentType, string statusCode, MySql.Data.MySqlClient.MySqlConnection myConnection)
        {
            // PaymentType is compared with the lunch enum value converted to Int16. Any other
            // value is treated as a fee payment and disables the row in the fees recurring table
            // instead. With no try/catch here, a database or mail exception goes to the caller.
            if (PaymentType == Convert.ToInt16(ZENRETIXPayments.OnlinePaymentTypes.LunchPayment))
                DataAccess_thread_safe.RunNonQueryTransaction("UPDATE Onlinepayments_Lunch_Recurring SET IsEnabled = 0 WHERE AutoSequenceID = " + Recurring_AutoID.ToString() + ";", myConnection);
            else
                DataAccess_thread_safe.RunNonQueryTransaction("UPDATE Onlinepayments_Fees_Recurring SET IsEnabled = 0 WHERE AutoSequenceID = " + Recurring_AutoID.ToString() + ";", myConnection);
            //send email to the contacts !!!!!!!!!

            int building_num = 0;
            // Settings come from the building-0 admin table for the year, as in the lunch stop
            // routine.
            string AdminInfoSource = SqlTableDefinitions_Thread_Safe.GetYearAndBuildingNumTablename("SysInfo_AdminInfo", current_school_yearXXYY, building_num);
            DataTable adminDT = DataAccess_thread_safe.RunSqlQuerywithDataTable("SELECT AlertReplyToEmailAddress , SendFromEmailAddress , SMTPserver , SMTP_AuthUsername , SMTP_AuthPassword FROM " + AdminInfoSource + ";", myConnection);
            // Rows[0] needs at least one admin row; otherwise an exception escapes this method.
            string alertReplyToEmailAddress = adminDT.Rows[0]["AlertReplyToEmailAddress"].ToString();
            string emailFrom = adminDT.Rows[0]["SendFromEmailAddress"].ToString();

            // An empty or NULL SMTPserver skips all mail, but the recurring row disabled above
            // stays disabled.
            if (adminDT.Rows[0]["SMTPserver"].ToString() != "")
            {
                //use reply to email address on system to send email !!!!
                if (!Common_thread_safe.IsValidEmailAddress(alertReplyToEmailAddress))
                    alertReplyToEmailAddress = emailFrom;
                // The fallback works both ways. An invalid reply-to is first replaced by the
                // sender, and then an invalid sender is replaced by the reply-to. Mail can go out
                // if either address is valid, and both then hold the same valid address. If both
                // are invalid, the check below stops the send.
                if (!Common_thread_safe.IsValidEmailAddress(emailFrom))
                    emailFrom = alertReplyToEmailAddress;

                //check that reply to email address is a valid one. We need it to send email
                if (Common_thread_safe.IsValidEmailAddress(alertReplyToEmailAddress))
                {
                    // The eight contact email columns are read as strings, and NULL becomes "",
                    // which fails validation.
                    string email1 = contactDataRow["ContactEmail1"].ToString();
                    string email2 = contactDataRow["ContactEmail2"].ToString();
                    string email3 = contactDataRow["ContactEmail3"].ToString();
                    string email4 = contactDataRow["ContactEmail4"].ToString();
                    string email5 = contactDataRow["ContactEmail5"].ToString();
                    string email6 = contactDataRow["ContactEmail6"].ToString();
                    string email7 = contactDataRow["ContactEmail7"].ToString();
                    string email8 = contactDataRow["ContactEmail8"].ToString();
                    // Nothing is built or sent unless at least one contact address is valid.
                    if (Common_thread_safe.IsValidEmailAddress(email1) || Common_thread_safe.IsValidEmailAddress(email2) || Common_thread_safe.IsValidEmailAddress(email3) || Common_thread_safe.IsValidEmailAddress(email4) || Common_thread_safe.IsValidEmailAddress(email5) ||
                        Common_thread_safe.IsValidEmailAddress(email6) || Common_thread_safe.IsValidEmailAddress(email7) || Common_thread_safe.IsValidEmailAddress(email8))
                    {
                        // These lists only gather the added recipients; the second takes a copy
                        // when the send fails.
                        string msgEmailAddrNotSentSB = "";
                        string thisEmailAddrNotSent = "";
                        // Server-local date in month/day/year form without leading zeros.
                        string emailDT_PST = DateTime.Now.Date.Month.ToString() + "/" + DateTime.Now.Date.Day.ToString() + "/" + DateTime.Now.Date.Year.ToString();
                        bool messageIsHTML = true;
                        string msgBody = "";
                        string msgSubject = "";
                        // The same payment type test as the disable step chooses the subject and
                        // body, so lunch and fee failures get matching text.
                        if (PaymentType == Convert.ToInt16(ZENRETIXPayments.OnlinePaymentTypes.LunchPayment))
                        {
                            msgSubject = "Lunch Auto Payment";
                            msgBody = "<br>You are receiving this alert because you have requested automatic lunch payments.<br>" +
                                                "A deposit of " + string.Format("${0:f2}", Convert.ToDouble(depositAmount)) + " failed on " + emailDT_PST + " with a code:" + statusCode + ".<br>" +
                                                "Automatic lunch payments have been disabled.<br>" +
                                                "To re-enable automatic payments please adjust your settings by logging into your district's zenretix Family site.";

                        }
                        else
                        {
                            // Any payment type other than lunch gets the tuition/fees wording.
                            msgSubject = "Tuition/Fees Auto Payment";
                            msgBody = "<br>You are receiving this alert because you have requested automatic fee payments.<br>" +
                                                "A deposit of " + string.Format("${0:f2}", Convert.ToDouble(depositAmount)) + " failed on " + emailDT_PST + " with a code:" + statusCode + ".<br>" +
                                                "Automatic fee payments have been disabled.<br>" +
                                                "To re-enable automatic payments please adjust your settings by logging into your district's zenretix Family site.";
                        }

                        // All valid contacts go into one message's To list, in column order.
                        MailMessage mailMess = new MailMessage();
                        if (Common_thread_safe.IsValidEmailAddress(email1))
                        {
                            mailMess.To.Add(email1);
                            thisEmailAddrNotSent += email1 + ",";
                        }
                        if (Common_thread_safe.IsValidEmailAddress(email2))
                        {
                            mailMess.To.Add(email2);
                            thisEmailAddrNotSent += email2 + ",";
                        }
                        if (Common_thread_safe.IsValidEmailAddress(email3))
                        {
                            mailMess.To.Add(email3);
                            thisEmailAddrNotSent += email3 + ",";
                        }
                        if (Common_thread_safe.IsValidEmailAddress(email4))
                        {
                            mailMess.To.Add(email4);
                            thisEmailAddrNotSent += email4 + ",";
                        }
                        if (Common_thread_safe.IsValidEmailAddress(email5))
                        {
                            mailMess.To.Add(email5);
                            thisEmailAddrNotSent += email5 + ",";
                        }
                        if (Common_thread_safe.IsValidEmailAddress(email6))
                        {
                            mailMess.To.Add(email6);
                            thisEmailAddrNotSent += email6 + ",";
                        }
                        if (Common_thread_safe.IsValidEmailAddress(email7))
                        {
                            mailMess.To.Add(email7);
                            thisEmailAddrNotSent += email7 + ",";
                        }
                        if (Common_thread_safe.IsValidEmailAddress(email8))
                        {
                            mailMess.To.Add(email8);
                            thisEmailAddrNotSent += email8 + ",";
                        }

                        // The sender passed validation here, either directly or through the
                        // two-way fallback above.
                        mailMess.From = new MailAddress(emailFrom);
                        mailMess.ReplyToList.Add(alertReplyToEmailAddress);
                        mailMess.Subject = msgSubject;
                        mailMess.Body = msgBody;
                        mailMess.IsBodyHtml = messageIsHTML;
                        mailMess.Priority = MailPriority.Normal;
                        string myBodyMinusHTML = "";
                        // A false result from the shared send helper causes a log entry with a
                        // fixed message in the database's exception log.
                        if (!Common_thread_safe.SendEmailByBuildingYear(mailMess, AdminInfoSource, current_school_yearXXYY, building_num, myConnection, ref myBodyMinusHTML))
                        {
                            msgEmailAddrNotSentSB += thisEmailAddrNotSent;
                            //log file entry
                            WriteToErrorLogFileNoSession(SqlGenericFunctions_thread_safe.BuildExceptionLogPath(myConnection.Database), "An email in Lunch Auto Payment failed.", myConnection.Database);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Send an email confirmation to the family that their payment was accepted !!!!! only do if alert is checked on contact standard setup
        /// </summary>
        /// <param name="contactDataRow">Contact data row</param>
        /// <param name="depositAmount">Deposit amount</param>
        /// <param name="current_school_yearXXYY">School year XXYY</param>
        /// <param name="PaymentType">Payment type</param>
        /// <param name="myConnection">My connection</param>
        public static void EmailAutoPaymentConfirmation(DataRow contactDataRow, string depositAmount, string current_school_yearXXYY, int PaymentType, MySql.Data.MySqlClient.MySqlConnection myConnection)
        {
            // Only sends mail; no recurring row is changed. Nothing here reads a contact alert
            // setting, so the email goes out whenever the admin and contact checks below pass.
            int building_num = 0;
            string AdminInfoSource = SqlTableDefinitions_Thread_Safe.GetYearAndBuildingNumTablename("SysInfo_AdminInfo", current_school_yearXXYY, building_num);
            // Same building-0 admin lookup as the other email methods. An empty result throws at
            // Rows[0], and with no try/catch the caller gets the exception.
            DataTable adminDT = DataAccess_thread_safe.RunSqlQuerywithDataTable("SELECT AlertReplyToEmailAddress , SendFromEmailAddress , SMTPserver , SMTP_AuthUsername , SMTP_AuthPassword FROM " + AdminInfoSource + ";", myConnection);
            string alertReplyToEmailAddress = adminDT.Rows[0]["AlertReplyToEmailAddress"].ToString();
            string emailFrom = adminDT.Rows[0]["SendFromEmailAddress"].ToString();

            // Mail is skipped when no SMTP server is stored.
            if (adminDT.Rows[0]["SMTPserver"].ToString() != "")
            {
                //use reply to email address on system to send email !!!!
                if (!Common_thread_safe.IsValidEmailAddress(alertReplyToEmailAddress))
                    alertReplyToEmailAddress = emailFrom;
                // Two-way sender/reply-to fallback, so one valid address is enough for both roles.
                if (!Common_thread_safe.IsValidEmailAddress(emailFrom))
                    emailFrom = alertReplyToEmailAddress;

                //check that reply to email address is a valid one. We need it to send email
                if (Common_thread_safe.IsValidEmailAddress(alertReplyToEmailAddress))
                {
                    // Contact addresses are read from the caller's row; NULL slots become "" and
                    // are ignored.
                    string email1 = contactDataRow["ContactEmail1"].ToString();
                    string email2 = contactDataRow["ContactEmail2"].ToString();
                    string email3 = contactDataRow["ContactEmail3"].ToString();
                    string email4 = contactDataRow["ContactEmail4"].ToString();
                    string email5 = contactDataRow["ContactEmail5"].ToString();
                    string email6 = contactDataRow["ContactEmail6"].ToString();
                    string email7 = contactDataRow["ContactEmail7"].ToString();
                    string email8 = contactDataRow["ContactEmail8"].ToString();
                    // At least one valid contact is needed before anything is built.
                    if (Common_thread_safe.IsValidEmailAddress(email1) || Common_thread_safe.IsValidEmailAddress(email2) || Common_thread_safe.IsValidEmailAddress(email3) || Common_thread_safe.IsValidEmailAddress(email4) || Common_thread_safe.IsValidEmailAddress(email5) ||
                        Common_thread_safe.IsValidEmailAddress(email6) || Common_thread_safe.IsValidEmailAddress(email7) || Common_thread_safe.IsValidEmailAddress(email8))
                    {
                        // The recipient list is gathered here but only copied on a failed send.
                        string msgEmailAddrNotSentSB = "";
                        string thisEmailAddrNotSent = "";
                        // The date shown in the message uses server local time without zero
                        // padding.
                        string emailDT_PST = DateTime.Now.Date.Month.ToString() + "/" + DateTime.Now.Date.Day.ToString() + "/" + DateTime.Now.Date.Year.ToString();
                        bool messageIsHTML = true;
                        string msgBody = "";
                        string msgSubject = "";
                        // Lunch payments get lunch wording; every other payment type is treated as
                        // tuition/fees.
                        if (PaymentType == Convert.ToInt16(ZENRETIXPayments.OnlinePaymentTypes.LunchPayment))
                        {
                            msgSubject = "Lunch Auto Payment";
                            // The deposit string is parsed with the current culture and shown with
                            // two decimals, e.g. "12.5" gives "$12.50". A non-numeric value throws
                            // to the caller.
                            msgBody = "<br>You are receiving this alert because you have requested automatic lunch payments.<br>" +
                                                "A deposit of " + string.Format("${0:f2}", Convert.ToDouble(depositAmount)) + "  was added to your account on " + emailDT_PST + ". <br>" +
                                                "To change your settings please log into your school district's zenretix Family site.";
                        }
                        else
                        {
                            // Fee wording for any non-lunch payment type.
                            msgSubject = "Tuition/Fees Auto Payment";
                            msgBody = "<br>You are receiving this alert because you have requested automatic fee payments.<br>" +
                                                "A deposit of " + string.Format("${0:f2}", Convert.ToDouble(depositAmount)) + "  was added to your account on " + emailDT_PST + ". <br>" +
                                                "To change your settings please log into your school district's zenretix Family site.";
                        }

                        // One message to all valid contacts, addresses added in slot order.
                        MailMessage mailMess = new MailMessage();
                        if (Common_thread_safe.IsValidEmailAddress(email1))
                        {
                            mailMess.To.Add(email1);
                            thisEmailAddrNotSent += email1 + ",";
                        }
                        if (Common_thread_safe.IsValidEmailAddress(email2))
                        {
                            mailMess.To.Add(email2);
                            thisEmailAddrNotSent += email2 + ",";
                        }
                        if (Common_thread_safe.IsValidEmailAddress(email3))
                        {
                            mailMess.To.Add(email3);
                            thisEmailAddrNotSent += email3 + ",";
                        }
                        if (Common_thread_safe.IsValidEmailAddress(email4))
                        {
                            mailMess.To.Add(email4);
                            thisEmailAddrNotSent += email4 + ",";
                        }
                        if (Common_thread_safe.IsValidEmailAddress(email5))
                        {
                            mailMess.To.Add(email5);
                            thisEmailAddrNotSent += email5 + ",";
                        }
                        if (Common_thread_safe.IsValidEmailAddress(email6))
                        {
                            mailMess.To.Add(email6);
                            thisEmailAddrNotSent += email6 + ",";
                        }
                        if (Common_thread_safe.IsValidEmailAddress(email7))
                        {
                            mailMess.To.Add(email7);
                            thisEmailAddrNotSent += email7 + ",";
                        }
                        if (Common_thread_safe.IsValidEmailAddress(email8))
                        {
                            mailMess.To.Add(email8);
                            thisEmailAddrNotSent += email8 + ",";
                        }

                        // The sender has passed IsValidEmailAddress here, directly or through the
                        // fallback.
                        mailMess.From = new MailAddress(emailFrom);
                        mailMess.ReplyToList.Add(alertReplyToEmailAddress);
                        mailMess.Subject = msgSubject;
                        mailMess.Body = msgBody;
                        mailMess.IsBodyHtml = messageIsHTML;
                        mailMess.Priority = MailPriority.Normal;
                        string myBodyMinusHTML = "";
                        // When the shared helper reports failure, a fixed message is written to
                        // the exception log for the connection's database.
                        if (!Common_thread_safe.SendEmailByBuildingYear(mailMess, AdminInfoSource, current_school_yearXXYY, building_num, myConnection, ref myBodyMinusHTML))
                        {
                            msgEmailAddrNotSentSB += thisEmailAddrNotSent;
                            //log file entry
                            WriteToErrorLogFileNoSession(SqlGenericFunctions_thread_safe.BuildExceptionLogPath(myConnection.Database), "An email in Lunch Auto Payment failed.", myConnection.Database);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Find Today's Day Number
        /// </summary>
        /// <param name="the_date">Date</param>
        /// <param name="yearXXYY">Year XXYY</param>
        /// <param name="myConnection">My connection</param>
        /// <returns>System.Int32.</returns>
        public static int FindTodaysDayNumber(string the_date, string yearXXYY, MySql.Data.MySqlClient.MySqlConnection myConnection)
        {
            // The first value is overwritten below; the effective default is -1, meaning no
            // matching calendar day.
            int todaysDayNumber = 0;

            // Day numbers come from the year-specific DayNames table.
            string dayNamesTablename = SqlTableDefinitions_Thread_Safe.GetAYearTablename("DayNames", yearXXYY);
            // Rows are sorted by DayNumber ascending, so if several rows carry the same date the
            // lowest day number wins.
            DataTable dayNamesDT = DataAccess_thread_safe.RunSqlQuerywithDataTable("SELECT DayNumber, DayDate FROM " + dayNamesTablename + " ORDER BY DayNumber ASC;", myConnection);
            // Parsed with the current culture; an unreadable string throws to the caller. The
            // check below is exact DateTime equality, so a time of day in the input stops any
            // match with a date-only row.
            DateTime the_inputted_date = Convert.ToDateTime(the_date);
            bool foundDayNumber = false;

            int kk = 0;
            todaysDayNumber = -1;
            // Linear scan that stops at the first matching row or at the end of the table; an
            // empty table returns -1.
            while (!foundDayNumber && kk < dayNamesDT.Rows.Count)
            {
                // Rows with a NULL or empty DayDate are skipped without parsing.
                if (dayNamesDT.Rows[kk]["DayDate"].ToString() != "")
                {
                    // The stored date goes through ReformatDateForMySQL before parsing and is then
                    // compared with the input date.
                    if (Convert.ToDateTime(Common_thread_safe.ReformatDateForMySQL(dayNamesDT.Rows[kk]["DayDate"].ToString())) == the_inputted_date)
                    {
                        // Converted through Int16, so a DayNumber above 32767 would overflow here.
                        todaysDayNumber = Convert.ToInt16(dayNamesDT.Rows[kk]["DayNumber"]);
                        foundDayNumber = true;
                    }
                }
                kk = kk + 1;
            }

            return todaysDayNumber;
        }

        /// <summary>
        /// Load attendance reasons
        /// </summary>
        /// <param name="yearXXYY">Year XXYY</param>
        /// <param name="building_num">Building number</param>
        /// <param name="myConnection">My connection</param>
        /// <returns>DataTable.</returns>
        public static DataTable LoadAttendanceReasons(string yearXXYY, int building_num, MySql.Data.MySqlClient.MySqlConnection myConnection)
        {
            // The reasons table is chosen per school year and building number.
            string reasonsTablename = SqlTableDefinitions_Thread_Safe.GetYearAndBuildingNumTablename("SysInfo_Reasons", yearXXYY, building_num);
            return DataAccess_thread_safe.RunSqlQuerywithDataTable("SELECT LineNumber , CONCAT(CAST(LineNumber AS CHAR), ' ', Reasons) AS Reasons FROM " + reasonsTablename + " WHERE (Reasons IS NOT NULL AND Reasons <> '') OR LineNumber = 0 ORDER BY LineNumber;", myConnection);
        }

        /// <summary>
        /// Gets the hangfire servers.
        /// </summary>
        /// <param name="myconnectionstring">The connection string.</param>
        /// <returns>System.Collections.Generic.IEnumerable&lt;System.IDisposable&gt;.</returns>
        private static IEnumerable<IDisposable> GetHangfireServers(string myconnectionstring)
        {
            // This is an iterator, so none of this configuration runs until the returned sequence
            // is first enumerated. It sets Hangfire's global data compatibility level, serializer
            // settings and MySQL job storage, which is shared process-wide state.
            GlobalConfiguration.Configuration
          .SetDataCompatibilityLevel(CompatibilityLevel.Version_170)
          .UseSimpleAssemblyNameTypeSerializer()
          .UseRecommendedSerializerSettings()
          .UseStorage(new MySqlStorage(myconnectionstring
          , new MySqlStorageOptions
          {
              TransactionIsolationLevel = (System.Transactions.IsolationLevel)System.Data.IsolationLevel.ReadCommitted,
              QueuePollInterval = TimeSpan.FromSeconds(15), //- Default value is 15 seconds.
              JobExpirationCheckInterval = TimeSpan.FromHours(1), //- Default value is 1 hour. Interval between checks of the table storing job invocation data.
              CountersAggregateInterval = TimeSpan.FromMinutes(5), //- Default value is 5 minutes. Interval between joining the incoming data to the counters table.
              PrepareSchemaIfNecessary = false, //- Default value is true. Set to false if Hangfire should not create necessary tables. Hangfire tables must be created during app initialization because creation cannot occur in a multi threaded environment
              DashboardJobListLimit = 50000, //- Default value is 50000. Amount of rows to show on a job Dashboard
              TransactionTimeout = TimeSpan.FromMinutes(1) //- Default value is 1 minute. The transaction timeout applies during the cleanup process of the transactions.
          })
          );
            // Yields a single job server that starts when it is created here. Enumerating the
            // sequence again would repeat the global setup and start a second server. Whoever
            // enumerates receives the IDisposable and stops the server by disposing it.
            yield return new BackgroundJobServer();
        }

        /// <summary>
        /// Builds the set of export switches from eleven preference keys prefixed "Five_Lab_sftp_",
        /// all read with the same first two arguments 0 and -1. Each key is given "true" as its
        /// default. When the stored text does not parse as a boolean, the switch is set to true, so
        /// any unrecognised value turns an export on.
        /// </summary>
        protected static SFTP_Default_Values._5_Lab_Files_to_Send Load_5_Lab_Preferences(MySql.Data.MySqlClient.MySqlConnection myConnection)
        {
            //load "a_buildings" value from preferences table
            SFTP_Default_Values._5_Lab_Files_to_Send lab_prefs = new SFTP_Default_Values._5_Lab_Files_to_Send();
            // One variable is reused for every key. TryParse always overwrites it, so a value
            // never carries over from one key to the next.
            bool buildingPref;
            // bool.TryParse accepts "true" or "false" in any letter case. Text such as "1", "yes"
            // or a null string fails and falls back to true.
            if (!bool.TryParse(Common_thread_safe.LoadKeyValueFromPreference(0, -1, "Five_Lab_sftp_a_buildings", "true", myConnection), out buildingPref))
            { buildingPref = true; }
            // Each switch is copied into the result right after its own parse, before the variable
            // is reused.
            lab_prefs.a_buildings = buildingPref;
            //load "b_students" value from preferences table
            if (!bool.TryParse(Common_thread_safe.LoadKeyValueFromPreference(0, -1, "Five_Lab_sftp_b_students", "true", myConnection), out buildingPref))
            { buildingPref = true; }
            lab_prefs.b_students = buildingPref;
            //load "bc_student_activities" value from preferences table
            if (!bool.TryParse(Common_thread_safe.LoadKeyValueFromPreference(0, -1, "Five_Lab_sftp_bc_student_activities", "true", myConnection), out buildingPref))
            { buildingPref = true; }
            lab_prefs.bc_student_activities = buildingPref;
            //load "c_staff" value from preferences table
            if (!bool.TryParse(Common_thread_safe.LoadKeyValueFromPreference(0, -1, "Five_Lab_sftp_c_staff", "true", myConnection), out buildingPref))
            { buildingPref = true; }
            lab_prefs.c_staff = buildingPref;
            //load "d_discipline" value from preferences table
            if (!bool.TryParse(Common_thread_safe.LoadKeyValueFromPreference(0, -1, "Five_Lab_sftp_d_discipline", "true", myConnection), out buildingPref))
            { buildingPref = true; }
            lab_prefs.d_discipline = buildingPref;
            //load "e_courses" value from preferences table
            if (!bool.TryParse(Common_thread_safe.LoadKeyValueFromPreference(0, -1, "Five_Lab_sftp_e_courses", "true", myConnection), out buildingPref))
            { buildingPref = true; }
            lab_prefs.e_courses = buildingPref;
            //load "f_schedule" value from preferences table
            if (!bool.TryParse(Common_thread_safe.LoadKeyValueFromPreference(0, -1, "Five_Lab_sftp_f_schedule", "true", myConnection), out buildingPref))
            { buildingPref = true; }
            lab_prefs.f_schedule = buildingPref;
            //load "g_course_grades" value from preferences table
            if (!bool.TryParse(Common_thread_safe.LoadKeyValueFromPreference(0, -1, "Five_Lab_sftp_g_course_grades", "true", myConnection), out buildingPref))
            { buildingPref = true; }
            lab_prefs.g_course_grades = buildingPref;
            //load "h_period_attendance" value from preferences table
            if (!bool.TryParse(Common_thread_safe.LoadKeyValueFromPreference(0, -1, "Five_Lab_sftp_h_period_attendance", "true", myConnection), out buildingPref))
            { buildingPref = true; }
            lab_prefs.h_period_attendance = buildingPref;
            //load "j_attendance_rates" value from preferences table
            if (!bool.TryParse(Common_thread_safe.LoadKeyValueFromPreference(0, -1, "Five_Lab_sftp_j_attendance_rates", "true", myConnection), out buildingPref))
            { buildingPref = true; }
            lab_prefs.j_attendance_rates = buildingPref;
            //load "z_marking_periods" value from preferences table
            if (!bool.TryParse(Common_thread_safe.LoadKeyValueFromPreference(0, -1, "Five_Lab_sftp_z_marking_periods", "true", myConnection), out buildingPref))
            { buildingPref = true; }
            lab_prefs.z_marking_periods = buildingPref;
            // All eleven switches are set when this returns; none is left at the struct or class
            // default.
            return lab_prefs;
        }

        /// <summary>
        /// Reads fourteen switches from preference keys prefixed "School_Link_sftp_" using the same
        /// 0 and -1 arguments. Thirteen default to true, both as the stored default and as the
        /// fallback when parsing fails; guardians is the only one that defaults to false.
        /// </summary>
        protected static SFTP_Default_Values.School_Link_Files_to_Send Load_School_Link_Preferences(MySql.Data.MySqlClient.MySqlConnection myConnection)
        {
            SFTP_Default_Values.School_Link_Files_to_Send lab_prefs = new SFTP_Default_Values.School_Link_Files_to_Send();
            //load "schools" value from preferences table
            bool sends;
            // A value that does not parse as a boolean, such as "1" or null, turns the switch on.
            if (!bool.TryParse(Common_thread_safe.LoadKeyValueFromPreference(0, -1, "School_Link_sftp_schools", "true", myConnection), out sends))
            { sends = true; }
            // Assigned straight after its own parse; the shared variable is overwritten for each
            // key that follows.
            lab_prefs.schools = sends;
            //load "students" value from preferences table
            if (!bool.TryParse(Common_thread_safe.LoadKeyValueFromPreference(0, -1, "School_Link_sftp_students", "true", myConnection), out sends))
            { sends = true; }
            lab_prefs.students = sends;
            //load "school_staff" value from preferences table
            if (!bool.TryParse(Common_thread_safe.LoadKeyValueFromPreference(0, -1, "School_Link_sftp_school_staff", "true", myConnection), out sends))
            { sends = true; }
            lab_prefs.school_staff = sends;
            //load "caseloads" value from preferences table
            if (!bool.TryParse(Common_thread_safe.LoadKeyValueFromPreference(0, -1, "School_Link_sftp_caseloads", "true", myConnection), out sends))
            { sends = true; }
            lab_prefs.caseloads = sends;
            //load "student_tags" value from preferences table
            if (!bool.TryParse(Common_thread_safe.LoadKeyValueFromPreference(0, -1, "School_Link_sftp_student_tags", "true", myConnection), out sends))
            { sends = true; }
            lab_prefs.student_tags = sends;
            //load "gpa" value from preferences table
            if (!bool.TryParse(Common_thread_safe.LoadKeyValueFromPreference(0, -1, "School_Link_sftp_gpa", "true", myConnection), out sends))
            { sends = true; }
            lab_prefs.gpa = sends;
            //load "class_rank" value from preferences table
            if (!bool.TryParse(Common_thread_safe.LoadKeyValueFromPreference(0, -1, "School_Link_sftp_class_rank", "true", myConnection), out sends))
            { sends = true; }
            lab_prefs.class_rank = sends;
            //load "coursemaster" value from preferences table
            if (!bool.TryParse(Common_thread_safe.LoadKeyValueFromPreference(0, -1, "School_Link_sftp_coursemaster", "true", myConnection), out sends))
            { sends = true; }
            lab_prefs.coursemaster = sends;
            //load "student_courses" value from preferences table
            if (!bool.TryParse(Common_thread_safe.LoadKeyValueFromPreference(0, -1, "School_Link_sftp_student_courses", "true", myConnection), out sends))
            { sends = true; }
            lab_prefs.student_courses = sends;
            //load "excused_absence_count" value from preferences table
            if (!bool.TryParse(Common_thread_safe.LoadKeyValueFromPreference(0, -1, "School_Link_sftp_excused_absence_count", "true", myConnection), out sends))
            { sends = true; }
            lab_prefs.excused_absence_count = sends;
            //load "unexcused_absence_count" value from preferences table
            if (!bool.TryParse(Common_thread_safe.LoadKeyValueFromPreference(0, -1, "School_Link_sftp_unexcused_absence_count", "true", myConnection), out sends))
            { sends = true; }
            lab_prefs.unexcused_absence_count = sends;
            //load "attendance_percentage" value from preferences table
            if (!bool.TryParse(Common_thread_safe.LoadKeyValueFromPreference(0, -1, "School_Link_sftp_attendance_percentage", "true", myConnection), out sends))
            { sends = true; }
            lab_prefs.attendance_percentage = sends;
            //load "act" value from preferences table
            if (!bool.TryParse(Common_thread_safe.LoadKeyValueFromPreference(0, -1, "School_Link_sftp_act", "true", myConnection), out sends))
            { sends = true; }
            lab_prefs.act = sends;
            //load "guardians" value from preferences table
            if (!bool.TryParse(Common_thread_safe.LoadKeyValueFromPreference(0, -1, "School_Link_sftp_guardians", "false", myConnection), out sends))
            { sends = false; }
            // guardians uses "false" both as the stored default and as the parse fallback, so this
            // export stays off unless the preference holds a value that parses as true.
            lab_prefs.guardians = sends;

            // The returned object has all fourteen switches set.
            return lab_prefs;
        }
    }
}
