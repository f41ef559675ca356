/*
 * Runs an endless background loop that checks the current school year and sends low lunch balance,
 * attendance, missing-score, late-score and grade alerts. Alerts go out as email, as push messages
 * to registered devices and as queued text messages, all through one shared MySqlConnection. Lunch
 * alerts use the first building's settings and run once per day after 15:00. Every building the
 * license data returns then gets attendance, missing-score, late-score and grade alerts, in that
 * order. Each alert kind reads its last-check timestamp to bound its query, writes it back after
 * sending, and logs a summary.
 */
using ZENRETIXOutcomeReporting;
using System;
using System.Web.Http;
using MySql.Data.MySqlClient;
using System.Configuration;
using GalmeNia;
using SolviVex;
using CallaVio;
using DalleVex;
using TalsaVan;
using System.Data;
using System.Threading;
using System.Net.Http;
using ZENRETIXSendEmailAPI.zenretixDevUtilities;
using Hangfire;
using System.Net.Http.Formatting;
using System.Net.Http.Headers;
using System.Net.Mail;
using System.Web.Configuration;
using System.Web.Http.ExceptionHandling;

namespace ZENRETIX
{
    public partial class Global : System.Web.HttpApplication
    {
        /// <summary>
        /// Returns only through the dev-mode break, because the while(true) loop has no other exit.
        /// arguments[0] must be the MySqlConnection that every helper call below shares, and the
        /// cast sits outside the try, so a wrong type throws to the caller before any pass starts.
        /// result is the status a caller can poll: "Running", a "Sleeping until" time, or the
        /// dev-mode message. progress is written only on the dev-mode exit, where it is set to 0.
        /// </summary>
        private static void worker_RunAlerts(ref int progress, ref object result, params object[] arguments)
        {
            // dbCommon is never replaced during the loop, so its Database name also picks the
            // exception and warning log paths for every message this method writes.
            MySql.Data.MySqlClient.MySqlConnection dbCommon = (MySql.Data.MySqlClient.MySqlConnection)arguments[0];
            // Each iteration is one pass over every alert kind, followed by the 300000 ms sleep at
            // the bottom. Three paths change that pattern. The continue for an empty year skips
            // the sleep and retries at once. A year without data adds a one-week sleep before the
            // usual one. The dev-mode break leaves the loop, so the method returns and no later
            // pass runs.
            while (true)
            {
                // Set at the start of every pass, so a caller that saw a "Sleeping until" message
                // from the previous pass now sees that work has resumed.
                result = "Running";
                // While DbUpdateRequired is true, the pass does no alert work and no database
                // reads, and drops straight to the five-minute sleep. The flag is read again on
                // the next pass, so alerts resume on their own once it clears. Nothing in this
                // method sets or clears the flag.
                if (!Global_Updating.DbUpdateRequired)
                {
                    // One try covers the whole pass. An exception anywhere abandons the rest of
                    // the pass, including any later buildings and alert kinds, and the catch below
                    // logs it. Check dates already written by UPDATE statements earlier in the
                    // pass stay written, so the work they cover is not repeated on the next pass.
                    try
                    {
                        // Passed as the source value to every InsertPushMessage, GenerateMessageID
                        // and SendTextToQueue call in this pass, so each queued push and text
                        // records where it came from.
                        string Source = "Background Alert";
                        string CurrentYear = "";
                        short SchoolYear = 0;
                        // Fills both outputs from dbCommon. CurrentYear is the text form passed to
                        // GetYearAndBuildingNumTablename and to every alert query. SchoolYear is
                        // the numeric year used for the data check, the log label and the 2016
                        // schedule cut-off.
                        Common_thread_safe.GetCurrentYearVars(out CurrentYear, out SchoolYear, dbCommon);

                        string teacherYear = CurrentYear;
                        // An empty year leaves nothing to alert on. continue jumps back to the top
                        // of the while loop without reaching the five-minute sleep at the bottom,
                        // so the year lookup is retried at once, again and again for as long as it
                        // stays empty.
                        if (teacherYear == "")
                            continue;

                        // Label written into every summary log. A SchoolYear of 2023 gives
                        // "2023-2024", joining the year and the year plus one with a dash.
                        string schYear = SchoolYear.ToString() + "-" + (SchoolYear + 1).ToString();
                        // When the year has no data, the else branch near the end of the try sets
                        // the thread to sleep for a week instead of running any alert kind, then
                        // falls through to the usual five-minute sleep.
                        if (SqlGenericFunctions_thread_safe.DoesSchoolYearDataExist(SchoolYear, dbCommon))
                        {
                            // Reads the compilation section so its Debug flag can be combined with
                            // the two app settings in the dev-mode test below.
                            System.Web.Configuration.CompilationSection compilationSection = (System.Web.Configuration.CompilationSection)ConfigurationManager.GetSection("system.web/compilation");

                            // Dev-mode exit needs all three conditions: IsRelease equal to "0",
                            // debug compilation on, and no SMTP_servername setting. If the
                            // IsRelease key is absent, calling ToString on the null value throws
                            // NullReferenceException, the catch logs it, and the loop tries again
                            // five minutes later.
                            if (ConfigurationManager.AppSettings["IsRelease"].ToString() == "0" && compilationSection.Debug &&
                                string.IsNullOrEmpty(ConfigurationManager.AppSettings["SMTP_servername"]))
                            {
                                // The message stays in result after the method returns, because
                                // the break below skips the "Running" assignment at the top of the
                                // loop.
                                result = "in Dev Mode: Skipping Running Alerts as an SMTP Override is not provided ";
                                progress = 0;
                                // Unlike continue, break ends the while loop itself, so the method
                                // returns and no later pass runs. Nothing in this method starts
                                // the loop again.
                                break;
                            }

                            //Taking first Building Alert information for time zone and low lunch balance checking
                            short BuldNum = 0; //Starting off with the first building
                            // Building 0's admin table supplies the reply-to address, the From
                            // address and TimeZoneText for lunch alerts. The same TimeZoneText is
                            // later reused to judge every building's score and grade send window,
                            // so all buildings are timed in building 0's zone.
                            string mainTbname = SqlTableDefinitions_Thread_Safe.GetYearAndBuildingNumTablename("SysInfo_AdminInfo", teacherYear, BuldNum);
                            // Table holding students' own SMS numbers. Only the student
                            // missing-score and late-score text paths read it, keyed by StuRefNum.
                            string fam_tbname = "StuContactRefOther";
                            // Rows[0] is read below with no row count check, so this table must
                            // hold at least one row. An empty result throws
                            // IndexOutOfRangeException, which the catch logs, and it also stops
                            // every building's alerts for that pass.
                            DataTable dtAlertInfo = DataAccess_thread_safe.RunSqlQuerywithDataTable("SELECT AlertCheckDateLunchBalance " +
                                                                                                ", IsTeacherEmailAddress " +
                                                                                                ", AlertReplyToEmailAddress " +
                                                                                                ", SendFromEmailAddress " +
                                                                                                ", SchoolPeriods " +
                                                                                                ", TimeZoneValue " +
                                                                                                ", TimeZoneText " +
                                                                                                "FROM " + mainTbname + ";", dbCommon);

                            string mainAlertReplyToEmailAddress = dtAlertInfo.Rows[0]["AlertReplyToEmailAddress"].ToString();
                            // If the From address read here is invalid, the reply-to replaces it
                            // just below. So when lunch mail goes out, its From is either valid or
                            // equal to the reply-to, and the reply-to has been checked.
                            string mainSendFromEmailAddress = dtAlertInfo.Rows[0]["SendFromEmailAddress"].ToString();
                            // TimeZoneText must be an id that TimeZoneInfo.FindSystemTimeZoneById
                            // recognises. An unknown id throws TimeZoneNotFoundException, which
                            // ends the pass in the catch before any building alerts run.
                            string tbTimeZoneText = dtAlertInfo.Rows[0]["TimeZoneText"].ToString();

                            // The SMTP client for building 0 is built only to see whether a host
                            // is set; its Host property is the only member read. The lunch mail
                            // itself goes out through SendEmailByBuildingYear, which takes
                            // building 0's table name and number.
                            SmtpClient smtp = Common_thread_safe.New_SmtpClient(teacherYear, BuldNum, dbCommon);

                            // With no host configured, lunch alerts are skipped without any log
                            // entry, but the building loop that follows this block still runs for
                            // every building.
                            if (!string.IsNullOrEmpty(smtp.Host))
                            {
                                ///////////////////////
                                //Low Lunch Balance alerts - sent once per day.
                                ///////////////////////
                                if (!Common_thread_safe.IsValidEmailAddress(mainSendFromEmailAddress))
                                    mainSendFromEmailAddress = mainAlertReplyToEmailAddress; //If "From" email address is null use the Reply To.
                                // Lunch alerts need a valid reply-to, which by now may also be
                                // serving as the From address. An invalid one skips all lunch
                                // alerts for this pass and writes a warning in the else branch,
                                // once per pass for as long as it stays invalid.
                                if (Common_thread_safe.IsValidEmailAddress(mainAlertReplyToEmailAddress))
                                {
                                    string tbAlertCheckDateLunchBalance = dtAlertInfo.Rows[0]["AlertCheckDateLunchBalance"].ToString();
                                    // The three zero-like forms, and the empty string that
                                    // Convert.ToDateTime would reject with FormatException, are
                                    // replaced with 2000-01-01 midnight. That far-past value is
                                    // then raised by the 24-hour clamp below, so a building that
                                    // has never run lunch alerts behaves like one last checked a
                                    // day ago.
                                    if (tbAlertCheckDateLunchBalance == "" || tbAlertCheckDateLunchBalance == "0000-00-00 00:00:00" || tbAlertCheckDateLunchBalance == "0/0/0000 12:00:00 AM")
                                        tbAlertCheckDateLunchBalance = "2000-01-01 00:00:00";
                                    DateTime AlertCheckDateLunchBalance = Convert.ToDateTime(tbAlertCheckDateLunchBalance);
                                    //arbitrarily choosing 24 hours, so that the system doesn't exclude a day
                                    DateTime dtnow = DateTime.Now;      //current time
                                    DateTime dt24 = dtnow.AddHours(-24);
                                    // The window start never reaches back more than 24 hours. A
                                    // stored mark three days old becomes now minus 24 hours. A
                                    // mark two hours old is kept as it is, because it is not
                                    // earlier than dt24.
                                    if (AlertCheckDateLunchBalance < dt24)
                                        tbAlertCheckDateLunchBalance = dt24.ToString();
                                    // The reformatted string is what Convert.ToDateTime parses
                                    // again in the once-per-day test below, so the format this
                                    // helper returns must be one that Convert.ToDateTime accepts.
                                    tbAlertCheckDateLunchBalance = Common_thread_safe.ReformatDateTimeForMySQL(tbAlertCheckDateLunchBalance);
                                    // Joining the year, month and day parts with dashes and
                                    // parsing the result back gives today's date at 00:00 on the
                                    // server clock. Month and day are not zero-padded, which
                                    // Convert.ToDateTime accepts.
                                    string cvCurrDate = DateTime.Now.Date.Year.ToString() + "-"
                                                        + DateTime.Now.Date.Month.ToString() + "-"
                                                        + DateTime.Now.Date.Day.ToString();
                                    DateTime today = Convert.ToDateTime(cvCurrDate);

                                    // Text date shown at the start of both lunch email bodies and
                                    // the push message, in month/day/year order with no zero
                                    // padding, so a single-digit month or day prints as one digit.
                                    string cvCurrDateFormatted = DateTime.Now.Date.Month.ToString() + "/"
                                                                + DateTime.Now.Date.Day.ToString() + "/"
                                                                + DateTime.Now.Date.Year.ToString();

                                    // Fixed send time. Lunch alerts are held until 15:00 local
                                    // time in building 0's time zone, whatever the client number.
                                    string cvSendTime = "15:00:00";
                                    // apTime is 15:00 on the server's date, while tzNow below is
                                    // the current time on building 0's clock. The two are compared
                                    // directly, so near midnight the server date and the local
                                    // date can differ by a day.
                                    DateTime apTime = Convert.ToDateTime(DateTime.Now.Date.Year.ToString() + "-"
                                        + DateTime.Now.Date.Month.ToString() + "-"
                                        + DateTime.Now.Date.Day.ToString() + " "
                                        + cvSendTime);
                                    DateTime tzNow = TimeZoneInfo.ConvertTime(DateTime.Now, TimeZoneInfo.FindSystemTimeZoneById(tbTimeZoneText));

                                    // Once-per-day rule, traced. With the last check yesterday at
                                    // 15:05, today's midnight is later, so the first pass at or
                                    // after 15:00 building time sends. The UPDATE below then
                                    // stamps NOW(), and from then until midnight that stamp is
                                    // later than today's midnight, so later passes skip until
                                    // tomorrow.
                                    if (today > Convert.ToDateTime(tbAlertCheckDateLunchBalance) && tzNow >= apTime)
                                    {
                                        // These lists and labels are shared by the family loop and
                                        // the student loop, so one log entry sums up the whole
                                        // lunch run for both kinds of recipient.
                                        string SendListLunchBalance = "";
                                        string SendListEmail = "";
                                        string SendListEmailFailures = "";
                                        bool AlertTypeEmail = true;
                                        string LogMessage = "";
                                        DataTable dtLunchBalance = ParentCommon.GetParentLunchBalanceAlertData(teacherYear, dbCommon);

                                        for (int i = 0; i < dtLunchBalance.Rows.Count; i++)
                                        {
                                            string EmailAddressBodySub = "";
                                            string fullMobileMessage = "";
                                            string SendListEmail_Single = "";
                                            double Bal = Convert.ToDouble(dtLunchBalance.Rows[i]["Balance"]);
                                            double limit = Convert.ToDouble(dtLunchBalance.Rows[i]["LowBalanceLimit"]);
                                            string ParentEmail1 = dtLunchBalance.Rows[i]["ContactEmail1"].ToString();
                                            string ParentEmail2 = dtLunchBalance.Rows[i]["ContactEmail2"].ToString();
                                            string ParentEmail3 = dtLunchBalance.Rows[i]["ContactEmail3"].ToString();
                                            string ParentEmail4 = dtLunchBalance.Rows[i]["ContactEmail4"].ToString();
                                            string ParentEmail5 = dtLunchBalance.Rows[i]["ContactEmail5"].ToString();
                                            string ParentEmail6 = dtLunchBalance.Rows[i]["ContactEmail6"].ToString();
                                            string ParentEmail7 = dtLunchBalance.Rows[i]["ContactEmail7"].ToString();
                                            string ParentEmail8 = dtLunchBalance.Rows[i]["ContactEmail8"].ToString();

                                            // Strictly below the limit: a balance of 5.00 against
                                            // a limit of 5.00 sends nothing, while 4.99 sends.
                                            // Both values are doubles read straight from the row.
                                            if (Bal < limit)
                                            {
                                                //Send notification to the Parent
                                                if (Common_thread_safe.IsValidEmailAddress(ParentEmail1) ||
                                                    Common_thread_safe.IsValidEmailAddress(ParentEmail2) ||
                                                    Common_thread_safe.IsValidEmailAddress(ParentEmail3) ||
                                                    Common_thread_safe.IsValidEmailAddress(ParentEmail4) ||
                                                    Common_thread_safe.IsValidEmailAddress(ParentEmail5) ||
                                                    Common_thread_safe.IsValidEmailAddress(ParentEmail6) ||
                                                    Common_thread_safe.IsValidEmailAddress(ParentEmail7) ||
                                                    Common_thread_safe.IsValidEmailAddress(ParentEmail8))
                                                {

                                                    string ErrorsAsReportedByServer = "";
                                                    AlertTypeEmail = true;
                                                    SendListLunchBalance = "Low Lunch Balance Alert";
                                                    // Amounts use the {0:f2} format, so a balance of 3.5
                                                    // prints as 3.50 and a limit of 10 as 10.00. The
                                                    // body contains <br> tags because IsBodyHtml is
                                                    // later set from AlertTypeEmail, which is true here.
                                                    EmailAddressBodySub = "As of " + cvCurrDateFormatted + ", your current family lunch balance is $" + String.Format("{0:f2}", Bal) + "." +
                                                                        "<br><br>You are receiving this Alert because you have requested alerts when your family lunch balance goes below $" + String.Format("{0:f2}", limit) + ". " +
                                                                        "<br>To change your settings, please log in to your school district's zenretix Family portal.";
                                                    LogMessage = "Low Lunch Balance Alert";

                                                    // A plain-text version without HTML tags, used for
                                                    // the push message queued after the email step for
                                                    // this family.
                                                    fullMobileMessage = "As of " + cvCurrDateFormatted + ", your current family lunch balance is $" + String.Format("{0:f2}", Bal) + ". " +
                                                                        "Please make a deposit today.";

                                                    // One message goes to every valid address of the
                                                    // family at once, so a single send failure puts
                                                    // every address in SendListEmail_Single on the
                                                    // failure list.
                                                    MailMessage mail = new MailMessage();
                                                    // Each of the eight addresses is tested again,
                                                    // because the combined test above only proved that
                                                    // at least one is valid. The ones that pass are
                                                    // added as recipients and recorded with a trailing
                                                    // comma for the log.
                                                    if (Common_thread_safe.IsValidEmailAddress(ParentEmail1))
                                                    {
                                                        mail.To.Add(ParentEmail1);
                                                        SendListEmail_Single += ParentEmail1 + ",";
                                                    }
                                                    if (Common_thread_safe.IsValidEmailAddress(ParentEmail2))
                                                    {
                                                        mail.To.Add(ParentEmail2);
                                                        SendListEmail_Single += ParentEmail2 + ",";
                                                    }
                                                    if (Common_thread_safe.IsValidEmailAddress(ParentEmail3))
                                                    {
                                                        mail.To.Add(ParentEmail3);
                                                        SendListEmail_Single += ParentEmail3 + ",";
                                                    }
                                                    if (Common_thread_safe.IsValidEmailAddress(ParentEmail4))
                                                    {
                                                        mail.To.Add(ParentEmail4);
                                                        SendListEmail_Single += ParentEmail4 + ",";
                                                    }
                                                    if (Common_thread_safe.IsValidEmailAddress(ParentEmail5))
                                                    {
                                                        mail.To.Add(ParentEmail5);
                                                        SendListEmail_Single += ParentEmail5 + ",";
                                                    }
                                                    if (Common_thread_safe.IsValidEmailAddress(ParentEmail6))
                                                    {
                                                        mail.To.Add(ParentEmail6);
                                                        SendListEmail_Single += ParentEmail6 + ",";
                                                    }
                                                    if (Common_thread_safe.IsValidEmailAddress(ParentEmail7))
                                                    {
                                                        mail.To.Add(ParentEmail7);
                                                        SendListEmail_Single += ParentEmail7 + ",";
                                                    }
                                                    if (Common_thread_safe.IsValidEmailAddress(ParentEmail8))
                                                    {
                                                        mail.To.Add(ParentEmail8);
                                                        SendListEmail_Single += ParentEmail8 + ",";
                                                    }
                                                    // Both addresses come from building 0. The From
                                                    // address fell back to the reply-to above if it was
                                                    // invalid, and the reply-to was validated before
                                                    // this loop started.
                                                    mail.From = new MailAddress(mainSendFromEmailAddress);
                                                    mail.ReplyToList.Add(mainAlertReplyToEmailAddress);
                                                    mail.Subject = SendListLunchBalance;
                                                    mail.Body = EmailAddressBodySub;
                                                    mail.IsBodyHtml = AlertTypeEmail;
                                                    mail.Priority = MailPriority.Normal;

                                                    // SendEmailByBuildingYear reports success as a bool.
                                                    // A failure is logged once per message and its
                                                    // addresses go to the failure list, and the loop
                                                    // then moves on to the push step and the next family
                                                    // without retrying.
                                                    if (!Common_thread_safe.SendEmailByBuildingYear(mail, mainTbname, teacherYear, BuldNum, dbCommon, ref ErrorsAsReportedByServer))
                                                    {
                                                        SendListEmailFailures += SendListEmail_Single;
                                                        WriteToErrorLogFileNoSession(SqlGenericFunctions_thread_safe.BuildExceptionLogPath(dbCommon.Database), "An email in Lunch Balance Alert failed.", dbCommon.Database);
                                                    }
                                                    else
                                                    {
                                                        SendListEmail += SendListEmail_Single;
                                                    }
                                                }

                                                //Send notification to the Family
                                                long stuContactRefNum = Convert.ToInt64(dtLunchBalance.Rows[i]["FamRefNum"]);
                                                // Push runs for every family under its limit,
                                                // whether or not an email was sent. FamRefNum
                                                // selects that family's registered devices. An empty
                                                // device table skips the push for this family.
                                                DataTable alertDeviceDT = TalsaVan.LoadFamilyDeviceTokens(stuContactRefNum, dbCommon);
                                                if (alertDeviceDT.Rows.Count > 0)
                                                {
                                                    // One push message record per family, created with
                                                    // type value 1 for lunch alerts. Its returned id is
                                                    // then queued once for each device token the family
                                                    // has.
                                                    int PushMessageID = TalsaVan.InsertPushMessage(LogMessage,
                                                                                                    fullMobileMessage,
                                                                                                    1,
                                                                                                    "ZENRETIX_Alert",
                                                                                                    Source, dbCommon);

                                                    foreach (DataRow r in alertDeviceDT.Rows)
                                                    {
                                                        // Each queue row pairs the message id with one
                                                        // device token and its MobileOS value. The trailing
                                                        // literal 3 is passed the same way by every push
                                                        // queued in this method.
                                                        TalsaVan.InsertPushMessageToQueue(stuContactRefNum, PushMessageID, r["DeviceToken"].ToString(), Convert.ToInt32(r["MobileOS"]), 3, dbCommon);
                                                    }
                                                }
                                            }
                                        }  // End of parent Low Balance loop

                                        // Student rows carry up to two student email addresses and
                                        // get email only. This loop queues no push message and no
                                        // text.
                                        DataTable dtLunchBalanceSTU = StudentCommon.GetStudentLunchBalanceAlertData(teacherYear, dbCommon);

                                        for (int i = 0; i < dtLunchBalanceSTU.Rows.Count; i++)
                                        {
                                            string EmailAddressBodySub = "";
                                            string SendListEmail_Single = "";
                                            double Bal = Convert.ToDouble(dtLunchBalanceSTU.Rows[i]["Balance"]);
                                            double limit = Convert.ToDouble(dtLunchBalanceSTU.Rows[i]["LowBalanceLimit"]);
                                            string StudentEmail1 = dtLunchBalanceSTU.Rows[i]["StudentEmail1"].ToString();
                                            string StudentEmail2 = dtLunchBalanceSTU.Rows[i]["StudentEmail2"].ToString();

                                            // Same strict test as the family loop: a student row
                                            // sends only when its balance is below its own
                                            // LowBalanceLimit.
                                            if (Bal < limit)
                                            {
                                                //Send notification to the Student
                                                if (Common_thread_safe.IsValidEmailAddress(StudentEmail1) ||
                                                    Common_thread_safe.IsValidEmailAddress(StudentEmail2))
                                                {

                                                    string ErrorsAsReportedByServer = "";
                                                    AlertTypeEmail = true;
                                                    SendListLunchBalance = "Low Lunch Balance Alert";
                                                    EmailAddressBodySub = "As of " + cvCurrDateFormatted + ", your current family lunch balance is $" + String.Format("{0:f2}", Bal) + "." +
                                                                        "<br><br>You are receiving this Alert because you have requested alerts when your family lunch balance goes below $" + String.Format("{0:f2}", limit) + ". " +
                                                                        "<br>To change your settings, please log in to your school district's zenretix Student portal.";
                                                    LogMessage = "Low Lunch Balance Alert";

                                                    // Both student addresses share one message, so a
                                                    // failed send records both in the failure list that
                                                    // the family loop also writes to.
                                                    MailMessage mail = new MailMessage();
                                                    if (Common_thread_safe.IsValidEmailAddress(StudentEmail1))
                                                    {
                                                        mail.To.Add(StudentEmail1);
                                                        SendListEmail_Single += StudentEmail1 + ",";
                                                    }
                                                    if (Common_thread_safe.IsValidEmailAddress(StudentEmail2))
                                                    {
                                                        mail.To.Add(StudentEmail2);
                                                        SendListEmail_Single += StudentEmail2 + ",";
                                                    }
                                                    mail.From = new MailAddress(mainSendFromEmailAddress);
                                                    mail.ReplyToList.Add(mainAlertReplyToEmailAddress);
                                                    mail.Subject = SendListLunchBalance;
                                                    mail.Body = EmailAddressBodySub;
                                                    mail.IsBodyHtml = AlertTypeEmail;
                                                    mail.Priority = MailPriority.Normal;

                                                    if (!Common_thread_safe.SendEmailByBuildingYear(mail, mainTbname, teacherYear, BuldNum, dbCommon, ref ErrorsAsReportedByServer))
                                                    {
                                                        SendListEmailFailures += SendListEmail_Single;
                                                        WriteToErrorLogFileNoSession(SqlGenericFunctions_thread_safe.BuildExceptionLogPath(dbCommon.Database), "An email in Lunch Balance Alert failed.", dbCommon.Database);
                                                    }
                                                    else
                                                    {
                                                        SendListEmail += SendListEmail_Single;
                                                    }
                                                }
                                            }
                                        }  // End of student Low Balance loop

                                        // Stamped after both loops, whether or not any send
                                        // failed. Failed addresses are therefore not retried until
                                        // the next day's run, which the once-per-day test above
                                        // allows only after midnight.
                                        DataAccess_thread_safe.RunNonQueryTransaction("UPDATE " + mainTbname + " SET AlertCheckDateLunchBalance = NOW();", dbCommon);

                                        // Every address was appended with a trailing comma, so
                                        // dropping the last character turns "A,B," into "A,B". The
                                        // empty check avoids calling Remove on an empty string,
                                        // which would throw.
                                        if (SendListEmailFailures != "")
                                            SendListEmailFailures = SendListEmailFailures.Remove(SendListEmailFailures.Length - 1, 1);
                                        if (SendListEmail != "")
                                            SendListEmail = SendListEmail.Remove(SendListEmail.Length - 1, 1);

                                        // HTML summary for the communication log. The building
                                        // number here is the literal "000", while the building
                                        // summaries further down write the real building number
                                        // padded to three digits.
                                        string LogInformation = "<table>"
                                                       + "<tr><td>" + schYear
                                                       + " School District (000) Lunch Balance alerts sent by Background Alerts. </td></tr>"
                                                       + "<tr><td>From:  " + mainSendFromEmailAddress
                                                       + "</td></tr><tr><td>Reply To Address:  " + mainAlertReplyToEmailAddress
                                                       + "</td></tr><tr><td>Subject:  " + SendListLunchBalance
                                                       + "</td></tr><tr><td>Listed addresses were NOT emailed due to an error:  "
                                                       + "</td></tr><tr><td>" + SendListEmailFailures
                                                       + "</td></tr><tr><td>Listed addresses were emailed:  "
                                                       + "</td></tr><tr><td>" + SendListEmail
                                                       + "</td></tr></table>";
                                        // First argument 1 is used for every email summary in this
                                        // method and 3 for every text summary. The value 4 and the
                                        // "Background Alerts" label are passed the same way in all
                                        // of them.
                                        SqlGenericFunctions_thread_safe.WriteToExternalCommunicationDetailLogTable(1, "000", schYear,
                                            LogInformation, 4,
                                                          "Background Alerts", dbCommon);
                                    }
                                }
                                else
                                {
                                    // Only lunch alerts are skipped by an invalid building 0
                                    // reply-to. The building loop below still runs, and each
                                    // building checks its own reply-to.
                                    WriteToErrorLogFileNoSession(SqlGenericFunctions_thread_safe.BuildWarningLogPath(dbCommon.Database),
                                        "The AlertReplyToEmailAddress in " + mainTbname + " is invalid.", dbCommon.Database);
                                }
                            }
                            // Buildings for the year are fetched, then replaced by whatever
                            // BuildingsWithSMTPsettings returns. The loop reads BuildingNumber,
                            // BuildingName and BuildingClientNumber from each row it gets.
                            DataTable dtBuildings = Lic_Specs_thread_safe.GetBuildings(teacherYear, dbCommon); //Multi campus special license data
                            dtBuildings = Common_thread_safe.BuildingsWithSMTPsettings(dtBuildings, teacherYear, dbCommon);
                            // With no rows, the rest of the pass is empty and control goes
                            // straight to the five-minute sleep.
                            if (dtBuildings.Rows.Count > 0)
                                for (short buildingIndex = 0; buildingIndex < dtBuildings.Rows.Count; buildingIndex++)
                                {
                                    int tbBuildingNumber = Convert.ToInt32(dtBuildings.Rows[buildingIndex]["BuildingNumber"]);
                                    string tbBuildingName = dtBuildings.Rows[buildingIndex]["BuildingName"].ToString();
                                    // The client number picks the attendance footer and reason
                                    // override, the score send window and the letter templates
                                    // used further down.
                                    int tbBuildingClientNumber = Convert.ToInt32(dtBuildings.Rows[buildingIndex]["BuildingClientNumber"]);
                                    // Each building has its own AdminInfo table, holding its alert
                                    // settings and the four check-date columns this loop reads and
                                    // updates, and its own Reasons table of attendance reason
                                    // texts.
                                    string tbname = SqlTableDefinitions_Thread_Safe.GetYearAndBuildingNumTablename("SysInfo_AdminInfo", teacherYear, tbBuildingNumber);
                                    string tbname5 = SqlTableDefinitions_Thread_Safe.GetYearAndBuildingNumTablename("SysInfo_Reasons", teacherYear, tbBuildingNumber);

                                    // Rows[0] is assumed to exist. Every setting and check date
                                    // below comes from the first row of this building's table.
                                    // DBNull in a flag column would make Convert.ToBoolean throw
                                    // and end the whole pass.
                                    DataTable dtAlerts = DataAccess_thread_safe.RunSqlQuerywithDataTable("SELECT AlertCheckDateGrade " +
                                                                                                        ", AlertCheckDateAttendance " +
                                                                                                        ", AlertCheckDateMissingScores " +
                                                                                                        ", AlertCheckDateLateScores " +
                                                                                                        ", IsTeacherEmailAddress " +
                                                                                                        ", AlertReplyToEmailAddress " +
                                                                                                        ", SendFromEmailAddress " +
                                                                                                        ", SchoolPeriods " +
                                                                                                        ", AlertCheckGradeEmailDelay " +
                                                                                                        ", AlertCheckAttendanceEmailDelay " +
                                                                                                        ", IsAlertGradeEmailOncePerDay " +
                                                                                                        ", IsScheduleCheck " +
                                                                                                        ", IsAllowStudentAttendanceEmails " +
                                                                                                        ", IsAllowStudentScoreEmails " +
                                                                                                        "FROM " + tbname + ";", dbCommon);

                                    // isScheduleCheck gates the missing-score, late-score and
                                    // grade regions. Attendance alerts do not depend on it.
                                    bool isScheduleCheck = Convert.ToBoolean(dtAlerts.Rows[0]["IsScheduleCheck"]);
                                    // For school years before 2016 the gate is forced open, so
                                    // score and grade alerts run whatever the stored flag says.
                                    if (SchoolYear < 2016) //Older years do not have schedules, so go ahead and send alerts
                                        isScheduleCheck = true;
                                    // When true, score and grade alerts use each teacher's address
                                    // as the reply-to, and a row whose teacher address is invalid
                                    // is logged and skipped. It also lets those regions run while
                                    // the building reply-to is invalid.
                                    bool IsTeacherEmailAddress = Convert.ToBoolean(dtAlerts.Rows[0]["IsTeacherEmailAddress"]);
                                    // SchoolPeriods sets how many of the ten attendance periods
                                    // are tested. With 6, periods 0 to 6 are read and periods 7 to
                                    // 9 are ignored. With 9 or more, all ten periods are read.
                                    int schoolPeriods = Convert.ToInt32(dtAlerts.Rows[0]["SchoolPeriods"]);
                                    string tbAlertReplyToEmailAddress = dtAlerts.Rows[0]["AlertReplyToEmailAddress"].ToString();
                                    string tbSendFromEmailAddress = dtAlerts.Rows[0]["SendFromEmailAddress"].ToString();
                                    // Minutes. Passed to both attendance queries, and subtracted
                                    // from the end time when the new attendance check date is
                                    // saved.
                                    int tbAlertCheckAttendanceEmailDelay = Convert.ToInt32(dtAlerts.Rows[0]["AlertCheckAttendanceEmailDelay"]);

                                    // Both grade queries receive this fixed 10 as their delay
                                    // argument, whatever the building's settings hold.
                                    int tbAlertCheckGradeEmailDelay = 10;
                                    // When true, score and grade alerts run only inside the daily
                                    // send window and only while their stored check date is before
                                    // today. When false they run on every pass, about every five
                                    // minutes.
                                    bool IsAlertGradeEmailOncePerDay = Convert.ToBoolean(dtAlerts.Rows[0]["IsAlertGradeEmailOncePerDay"]);

                                    //If they can't receive email in the From address, just use the replyTo address
                                    if (!Common_thread_safe.IsValidEmailAddress(tbSendFromEmailAddress))
                                        tbSendFromEmailAddress = tbAlertReplyToEmailAddress;
                                    #region AttendanceAlerts
                                    // Both helpers take the building's client number. An empty
                                    // override leaves each period's own reason text in place,
                                    // while a non-empty one replaces every reason in this
                                    // building's attendance alerts.
                                    string alertFooter = GetClientSpecificAttendanceAlertFooter(tbBuildingClientNumber);
                                    string attendanceReasonOverride = GetClientSpecificAttendanceReasonOverride(tbBuildingClientNumber);

                                    // An invalid reply-to skips this building's attendance alerts
                                    // entirely and writes a warning on every pass while it stays
                                    // invalid. The score and grade regions make their own check
                                    // further down.
                                    if (Common_thread_safe.IsValidEmailAddress(tbAlertReplyToEmailAddress))
                                    {
                                        // The stored value must parse with Convert.ToDateTime. An
                                        // empty string throws FormatException and ends the pass in
                                        // the catch, which also stops every later building in that
                                        // pass.
                                        string tbAlertCheckDateAttendance = dtAlerts.Rows[0]["AlertCheckDateAttendance"].ToString();
                                        DateTime AlertCheckDateAttendance = Convert.ToDateTime(tbAlertCheckDateAttendance);

                                        //arbitrarily choosing 24 hours, so that the system doesn't exclude a day
                                        DateTime dtnow = DateTime.Now;      //current time
                                        DateTime dt24 = dtnow.AddHours(-24);
                                        // Same 24-hour clamp as for lunch: the query window starts
                                        // at whichever is later, the stored mark or now minus 24
                                        // hours.
                                        if (AlertCheckDateAttendance < dt24)
                                            tbAlertCheckDateAttendance = dt24.ToString();
                                        tbAlertCheckDateAttendance = Common_thread_safe.ReformatDateTimeForMySQL(tbAlertCheckDateAttendance);

                                        // Compares the parsed stored mark, not the clamped string,
                                        // with the current time. A mark later than now holds off
                                        // this building's attendance alerts until the clock passes
                                        // it.
                                        if (AlertCheckDateAttendance < DateTime.Now)
                                        {
                                            // The reason table is read once per building and pass,
                                            // then searched in memory for every row and period
                                            // below.
                                            DataTable atReasons = DataAccess_thread_safe.RunSqlQuerywithDataTable("SELECT LineNumber, Reasons FROM " + tbname5 + " ORDER BY LineNumber;", dbCommon);
                                            string EmailSendFailures = "";
                                            string EmailSendSuccesses = "";
                                            string SendListAttendance = "";
                                            bool AlertTypeEmail;
                                            string attendanceLogMessage = "";
                                            string mobileMessage = "";
                                            // Kept outside the parent block so the summary test
                                            // after both loops can see how many parent rows the
                                            // query returned.
                                            int recordCount = 0;

                                            //Student Parent Attendance Alerts ////////////////////////
                                            string endTime = Common_thread_safe.ReformatDateTimeForMySQL(DateTime.Now.ToString());
                                            // The query window runs from the clamped start to
                                            // endTime, which is the current time, and the building
                                            // number and email delay are passed along. The same
                                            // endTime sets the next start when the check date is
                                            // saved below.
                                            DataTable dtParentAttendance = ParentCommon.GetParentAttendanceAlertData(tbAlertCheckDateAttendance, endTime, tbAlertCheckAttendanceEmailDelay, tbBuildingNumber, teacherYear, dbCommon);
                                            recordCount = dtParentAttendance.Rows.Count;
                                            if (recordCount > 0)
                                            {
                                                for (int i = 0; i < recordCount; i++)
                                                {
                                                    // Each row carries the family's four attendance
                                                    // choices. In the tests below codes 1 and 2 pair
                                                    // with the absent flags and codes 3 and 4 with the
                                                    // tardy flags.
                                                    bool IsAbsentExcCheck = Convert.ToBoolean(dtParentAttendance.Rows[i]["IsAbsentExcCheck"]);
                                                    bool IsAbsentUnexCheck = Convert.ToBoolean(dtParentAttendance.Rows[i]["IsAbsentUnexCheck"]);
                                                    bool IsTardyExcCheck = Convert.ToBoolean(dtParentAttendance.Rows[i]["IsTardyExcCheck"]);
                                                    bool IsTardyUnexCheck = Convert.ToBoolean(dtParentAttendance.Rows[i]["IsTardyUnexCheck"]);
                                                    // DayDate is copied as text into every email line
                                                    // and into the push message.
                                                    string atDayDate = dtParentAttendance.Rows[i]["DayDate"].ToString();
                                                    string atStudentName = dtParentAttendance.Rows[i]["StudentName"].ToString();
                                                    string atStudentFirstName = dtParentAttendance.Rows[i]["StudentFirstName"].ToString();
                                                    string tbEmailAddress1 = dtParentAttendance.Rows[i]["ContactEmail1"].ToString();
                                                    string tbEmailAddress2 = dtParentAttendance.Rows[i]["ContactEmail2"].ToString();
                                                    string tbEmailAddress3 = dtParentAttendance.Rows[i]["ContactEmail3"].ToString();
                                                    string tbEmailAddress4 = dtParentAttendance.Rows[i]["ContactEmail4"].ToString();
                                                    string tbEmailAddress5 = dtParentAttendance.Rows[i]["ContactEmail5"].ToString();
                                                    string tbEmailAddress6 = dtParentAttendance.Rows[i]["ContactEmail6"].ToString();
                                                    string tbEmailAddress7 = dtParentAttendance.Rows[i]["ContactEmail7"].ToString();
                                                    string tbEmailAddress8 = dtParentAttendance.Rows[i]["ContactEmail8"].ToString();

                                                    // One attendance code for each period 0 to 9. DBNull
                                                    // in any of these columns would make Convert.ToInt32
                                                    // throw, so the query must fill all ten.
                                                    int at0 = Convert.ToInt32(dtParentAttendance.Rows[i]["Per00AttendCode"]);
                                                    int at1 = Convert.ToInt32(dtParentAttendance.Rows[i]["Per01AttendCode"]);
                                                    int at2 = Convert.ToInt32(dtParentAttendance.Rows[i]["Per02AttendCode"]);
                                                    int at3 = Convert.ToInt32(dtParentAttendance.Rows[i]["Per03AttendCode"]);
                                                    int at4 = Convert.ToInt32(dtParentAttendance.Rows[i]["Per04AttendCode"]);
                                                    int at5 = Convert.ToInt32(dtParentAttendance.Rows[i]["Per05AttendCode"]);
                                                    int at6 = Convert.ToInt32(dtParentAttendance.Rows[i]["Per06AttendCode"]);
                                                    int at7 = Convert.ToInt32(dtParentAttendance.Rows[i]["Per07AttendCode"]);
                                                    int at8 = Convert.ToInt32(dtParentAttendance.Rows[i]["Per08AttendCode"]);
                                                    int at9 = Convert.ToInt32(dtParentAttendance.Rows[i]["Per09AttendCode"]);

                                                    // Reason numbers for each period, matched against
                                                    // LineNumber in the Reasons table when a period
                                                    // produces a line.
                                                    int att0 = Convert.ToInt32(dtParentAttendance.Rows[i]["Per00Reason"]);
                                                    int att1 = Convert.ToInt32(dtParentAttendance.Rows[i]["Per01Reason"]);
                                                    int att2 = Convert.ToInt32(dtParentAttendance.Rows[i]["Per02Reason"]);
                                                    int att3 = Convert.ToInt32(dtParentAttendance.Rows[i]["Per03Reason"]);
                                                    int att4 = Convert.ToInt32(dtParentAttendance.Rows[i]["Per04Reason"]);
                                                    int att5 = Convert.ToInt32(dtParentAttendance.Rows[i]["Per05Reason"]);
                                                    int att6 = Convert.ToInt32(dtParentAttendance.Rows[i]["Per06Reason"]);
                                                    int att7 = Convert.ToInt32(dtParentAttendance.Rows[i]["Per07Reason"]);
                                                    int att8 = Convert.ToInt32(dtParentAttendance.Rows[i]["Per08Reason"]);
                                                    int att9 = Convert.ToInt32(dtParentAttendance.Rows[i]["Per09Reason"]);

                                                    // Reset for each family row, so no text carries over
                                                    // from the previous student.
                                                    string EmailAddressBodySub = "";
                                                    AlertTypeEmail = true;  //HTML
                                                    SendListAttendance = "School Attendance Alert";
                                                    attendanceLogMessage = "Attendance Alert";

                                                    // One text slot per period. A slot holds at most one
                                                    // line, because no code can be both 1 or 2 and 3 or
                                                    // 4.
                                                    string emailLine0 = "";
                                                    string emailLine1 = "";
                                                    string emailLine2 = "";
                                                    string emailLine3 = "";
                                                    string emailLine4 = "";
                                                    string emailLine5 = "";
                                                    string emailLine6 = "";
                                                    string emailLine7 = "";
                                                    string emailLine8 = "";
                                                    string emailLine9 = "";

                                                    // Rows with no valid contact address are skipped
                                                    // entirely, including the push step inside this
                                                    // block.
                                                    if (Common_thread_safe.IsValidEmailAddress(tbEmailAddress1) ||
                                                        Common_thread_safe.IsValidEmailAddress(tbEmailAddress2) ||
                                                        Common_thread_safe.IsValidEmailAddress(tbEmailAddress3) ||
                                                        Common_thread_safe.IsValidEmailAddress(tbEmailAddress4) ||
                                                        Common_thread_safe.IsValidEmailAddress(tbEmailAddress5) ||
                                                        Common_thread_safe.IsValidEmailAddress(tbEmailAddress6) ||
                                                        Common_thread_safe.IsValidEmailAddress(tbEmailAddress7) ||
                                                        Common_thread_safe.IsValidEmailAddress(tbEmailAddress8))
                                                    {
                                                        // Tardy and absent texts for the push are kept apart
                                                        // so the mobile message can list them under separate
                                                        // headings.
                                                        string mobileMessagePerStudent = "";
                                                        string mobileAbsentPerStudent = "";
                                                        // Period 0 is tested only when the client number is
                                                        // not 1145. For that client, period 0 codes never
                                                        // produce an email line or push text.
                                                        if (tbBuildingClientNumber != 1145)
                                                        {
                                                            // Because && binds tighter than ||, a tardy line is
                                                            // added when the code is 3 and IsTardyExcCheck is
                                                            // set, or the code is 4 and IsTardyUnexCheck is set.
                                                            // Code 4 with only the excused flag set adds
                                                            // nothing. schoolPeriods >= 0 only rules out a
                                                            // negative period count.
                                                            if (schoolPeriods >= 0 && (IsTardyExcCheck && IsTardyUnexCheck && (at0 == 3 || at0 == 4) || (IsTardyExcCheck && at0 == 3) || (IsTardyUnexCheck && at0 == 4)))
                                                            {
                                                                // DataTable.Select filters the reasons in memory.
                                                                // Reason number 5 becomes the filter "LineNumber =
                                                                // 5", and no match leaves Reason empty, so the
                                                                // sentence ends with "reason: ." in the email.
                                                                DataRow[] attReason = atReasons.Select("LineNumber = " + att0.ToString());
                                                                string Reason = "";
                                                                if (attReason.Length != 0)
                                                                    Reason = attReason[0]["Reasons"].ToString();

                                                                // A non-empty client override replaces the looked-up
                                                                // reason here and in every other period.
                                                                if (attendanceReasonOverride.Length > 0) //Inserts a reason
                                                                    Reason = attendanceReasonOverride;


                                                                // The HTML line goes to emailLine0, and the push
                                                                // list gets the same reason followed by a CRLF.
                                                                emailLine0 += "On " + atDayDate + ", " + atStudentName + " was marked tardy during period 0, for the following reason: " + Reason + ". <br/>";
                                                                mobileMessagePerStudent += "Period 0 for reason: " + Reason + "\r\n";
                                                            }

                                                            //Absent
                                                            if (schoolPeriods >= 0 && (IsAbsentExcCheck && IsAbsentUnexCheck && (at0 == 1 || at0 == 2) || (IsAbsentExcCheck && at0 == 1) || (IsAbsentUnexCheck && at0 == 2)))
                                                            {
                                                                // The absent test mirrors the tardy one: code 1 with
                                                                // IsAbsentExcCheck, or code 2 with
                                                                // IsAbsentUnexCheck. With both absent flags set,
                                                                // either code adds a line.
                                                                DataRow[] attReason = atReasons.Select("LineNumber = " + att0.ToString());
                                                                string Reason = "";
                                                                if (attReason.Length != 0)
                                                                    Reason = attReason[0]["Reasons"].ToString();

                                                                if (attendanceReasonOverride.Length > 0) //Inserts a reason
                                                                    Reason = attendanceReasonOverride;

                                                                // Absent reasons go to mobileAbsentPerStudent, which
                                                                // the push text lists under its own Absent heading.
                                                                emailLine0 += "On " + atDayDate + ", " + atStudentName + " was marked absent during period 0, for the following reason: " + Reason + ". <br/>";
                                                                mobileAbsentPerStudent += "Period 0 for reason: " + Reason + "\r\n";
                                                            }
                                                        }

                                                        // From period 1 on, the client 1145 exclusion no
                                                        // longer applies, so periods 1 to 9 are tested for
                                                        // every client once schoolPeriods reaches them. With
                                                        // schoolPeriods 4, this and the blocks for periods 2
                                                        // to 4 run and periods 5 to 9 are skipped.
                                                        if (schoolPeriods >= 1 && (IsTardyExcCheck && IsTardyUnexCheck && (at1 == 3 || at1 == 4) || (IsTardyExcCheck && at1 == 3) || (IsTardyUnexCheck && at1 == 4)))
                                                        {
                                                            // Period 1 uses att1 for its reason. Each period has
                                                            // its own reason number, so two tardy periods on the
                                                            // same day can show different reasons.
                                                            DataRow[] attReason = atReasons.Select("LineNumber = " + att1.ToString());
                                                            string Reason = "";
                                                            if (attReason.Length != 0)
                                                                Reason = attReason[0]["Reasons"].ToString();

                                                            if (attendanceReasonOverride.Length > 0) //Inserts a reason
                                                                Reason = attendanceReasonOverride;

                                                            // Tardy lines for period 1 land in emailLine1, which
                                                            // the body places after period 0's slot, keeping the
                                                            // lines in period order.
                                                            emailLine1 += "On " + atDayDate + ", " + atStudentName + " was marked tardy during period 1, for the following reason: " + Reason + ". <br/>";
                                                            mobileMessagePerStudent += "Period 1 for reason: " + Reason + "\r\n";
                                                        }

                                                        //Absent
                                                        if (schoolPeriods >= 1 && (IsAbsentExcCheck && IsAbsentUnexCheck && (at1 == 1 || at1 == 2) || (IsAbsentExcCheck && at1 == 1) || (IsAbsentUnexCheck && at1 == 2)))
                                                        {
                                                            // Absent reason for period 1. A reason number
                                                            // missing from the Reasons table leaves the text
                                                            // after "following reason:" empty unless an override
                                                            // is set.
                                                            DataRow[] attReason = atReasons.Select("LineNumber = " + att1.ToString());
                                                            string Reason = "";
                                                            if (attReason.Length != 0)
                                                                Reason = attReason[0]["Reasons"].ToString();

                                                            if (attendanceReasonOverride.Length > 0) //Inserts a reason
                                                                Reason = attendanceReasonOverride;

                                                            // A period 1 absence and a period 0 tardy for the
                                                            // same row land in separate slots and appear
                                                            // together in one email.
                                                            emailLine1 += "On " + atDayDate + ", " + atStudentName + " was marked absent during period 1, for the following reason: " + Reason + ". <br/>";
                                                            mobileAbsentPerStudent += "Period 1 for reason: " + Reason + "\r\n";
                                                        }

                                                        // Period 2 runs when schoolPeriods is at least 2.
                                                        // Trace: schoolPeriods 2, code 3 and IsTardyExcCheck
                                                        // set give a tardy line here, and periods 3 to 9 are
                                                        // never tested for that row.
                                                        if (schoolPeriods >= 2 && (IsTardyExcCheck && IsTardyUnexCheck && (at2 == 3 || at2 == 4) || (IsTardyExcCheck && at2 == 3) || (IsTardyUnexCheck && at2 == 4)))
                                                        {
                                                            DataRow[] attReason = atReasons.Select("LineNumber = " + att2.ToString());
                                                            string Reason = "";
                                                            if (attReason.Length != 0)
                                                                Reason = attReason[0]["Reasons"].ToString();

                                                            if (attendanceReasonOverride.Length > 0) //Inserts a reason
                                                                Reason = attendanceReasonOverride;

                                                            emailLine2 += "On " + atDayDate + ", " + atStudentName + " was marked tardy during period 2, for the following reason: " + Reason + ". <br/>";
                                                            mobileMessagePerStudent += "Period 2 for reason: " + Reason + "\r\n";
                                                        }

                                                        //Absent
                                                        if (schoolPeriods >= 2 && (IsAbsentExcCheck && IsAbsentUnexCheck && (at2 == 1 || at2 == 2) || (IsAbsentExcCheck && at2 == 1) || (IsAbsentUnexCheck && at2 == 2)))
                                                        {
                                                            // Absent test for period 2. Code 2 with only
                                                            // IsAbsentExcCheck set adds nothing, because code 2
                                                            // pairs with the unexcused flag.
                                                            DataRow[] attReason = atReasons.Select("LineNumber = " + att2.ToString());
                                                            string Reason = "";
                                                            if (attReason.Length != 0)
                                                                Reason = attReason[0]["Reasons"].ToString();

                                                            if (attendanceReasonOverride.Length > 0) //Inserts a reason
                                                                Reason = attendanceReasonOverride;

                                                            emailLine2 += "On " + atDayDate + ", " + atStudentName + " was marked absent during period 2, for the following reason: " + Reason + ". <br/>";
                                                            mobileAbsentPerStudent += "Period 2 for reason: " + Reason + "\r\n";
                                                        }

                                                        // Period 3 with both tardy flags set accepts either
                                                        // code 3 or code 4, since each clause covers one
                                                        // code.
                                                        if (schoolPeriods >= 3 && (IsTardyExcCheck && IsTardyUnexCheck && (at3 == 3 || at3 == 4) || (IsTardyExcCheck && at3 == 3) || (IsTardyUnexCheck && at3 == 4)))
                                                        {
                                                            DataRow[] attReason = atReasons.Select("LineNumber = " + att3.ToString());
                                                            string Reason = "";
                                                            if (attReason.Length != 0)
                                                                Reason = attReason[0]["Reasons"].ToString();

                                                            if (attendanceReasonOverride.Length > 0) //Inserts a reason
                                                                Reason = attendanceReasonOverride;

                                                            emailLine3 += "On " + atDayDate + ", " + atStudentName + " was marked tardy during period 3, for the following reason: " + Reason + ". <br/>";
                                                            mobileMessagePerStudent += "Period 3 for reason: " + Reason + "\r\n";
                                                        }

                                                        //Absent
                                                        if (schoolPeriods >= 3 && (IsAbsentExcCheck && IsAbsentUnexCheck && (at3 == 1 || at3 == 2) || (IsAbsentExcCheck && at3 == 1) || (IsAbsentUnexCheck && at3 == 2)))
                                                        {
                                                            // With schoolPeriods 2, this period 3 absence is
                                                            // never recorded, even when the code is 1 and the
                                                            // matching flag is set.
                                                            DataRow[] attReason = atReasons.Select("LineNumber = " + att3.ToString());
                                                            string Reason = "";
                                                            if (attReason.Length != 0)
                                                                Reason = attReason[0]["Reasons"].ToString();

                                                            if (attendanceReasonOverride.Length > 0) //Inserts a reason
                                                                Reason = attendanceReasonOverride;

                                                            emailLine3 += "On " + atDayDate + ", " + atStudentName + " was marked absent during period 3, for the following reason: " + Reason + ". <br/>";
                                                            mobileAbsentPerStudent += "Period 3 for reason: " + Reason + "\r\n";
                                                        }

                                                        // Period 4 needs schoolPeriods of at least 4. A code
                                                        // of 0 or any value outside 1 to 4 never matches
                                                        // either test, so that period adds nothing.
                                                        if (schoolPeriods >= 4 && (IsTardyExcCheck && IsTardyUnexCheck && (at4 == 3 || at4 == 4) || (IsTardyExcCheck && at4 == 3) || (IsTardyUnexCheck && at4 == 4)))
                                                        {
                                                            DataRow[] attReason = atReasons.Select("LineNumber = " + att4.ToString());
                                                            string Reason = "";
                                                            if (attReason.Length != 0)
                                                                Reason = attReason[0]["Reasons"].ToString();

                                                            if (attendanceReasonOverride.Length > 0) //Inserts a reason
                                                                Reason = attendanceReasonOverride;

                                                            emailLine4 += "On " + atDayDate + ", " + atStudentName + " was marked tardy during period 4, for the following reason: " + Reason + ". <br/>";
                                                            mobileMessagePerStudent += "Period 4 for reason: " + Reason + "\r\n";
                                                        }

                                                        //Absent
                                                        if (schoolPeriods >= 4 && (IsAbsentExcCheck && IsAbsentUnexCheck && (at4 == 1 || at4 == 2) || (IsAbsentExcCheck && at4 == 1) || (IsAbsentUnexCheck && at4 == 2)))
                                                        {
                                                            // Absent for period 4. The reason comes from att4,
                                                            // or from the override when one is set.
                                                            DataRow[] attReason = atReasons.Select("LineNumber = " + att4.ToString());
                                                            string Reason = "";
                                                            if (attReason.Length != 0)
                                                                Reason = attReason[0]["Reasons"].ToString();

                                                            if (attendanceReasonOverride.Length > 0) //Inserts a reason
                                                                Reason = attendanceReasonOverride;

                                                            emailLine4 += "On " + atDayDate + ", " + atStudentName + " was marked absent during period 4, for the following reason: " + Reason + ". <br/>";
                                                            mobileAbsentPerStudent += "Period 4 for reason: " + Reason + "\r\n";
                                                        }

                                                        // Period 5: with schoolPeriods 5, this is the last
                                                        // period tested for the row, and periods 6 to 9 are
                                                        // skipped.
                                                        if (schoolPeriods >= 5 && (IsTardyExcCheck && IsTardyUnexCheck && (at5 == 3 || at5 == 4) || (IsTardyExcCheck && at5 == 3) || (IsTardyUnexCheck && at5 == 4)))
                                                        {
                                                            DataRow[] attReason = atReasons.Select("LineNumber = " + att5.ToString());
                                                            string Reason = "";
                                                            if (attReason.Length != 0)
                                                                Reason = attReason[0]["Reasons"].ToString();

                                                            if (attendanceReasonOverride.Length > 0) //Inserts a reason
                                                                Reason = attendanceReasonOverride;

                                                            emailLine5 += "On " + atDayDate + ", " + atStudentName + " was marked tardy during period 5, for the following reason: " + Reason + ". <br/>";
                                                            mobileMessagePerStudent += "Period 5 for reason: " + Reason + "\r\n";
                                                        }

                                                        //Absent
                                                        if (schoolPeriods >= 5 && (IsAbsentExcCheck && IsAbsentUnexCheck && (at5 == 1 || at5 == 2) || (IsAbsentExcCheck && at5 == 1) || (IsAbsentUnexCheck && at5 == 2)))
                                                        {
                                                            // Absent for period 5. A code of 1 here needs
                                                            // IsAbsentExcCheck.
                                                            DataRow[] attReason = atReasons.Select("LineNumber = " + att5.ToString());
                                                            string Reason = "";
                                                            if (attReason.Length != 0)
                                                                Reason = attReason[0]["Reasons"].ToString();

                                                            if (attendanceReasonOverride.Length > 0) //Inserts a reason
                                                                Reason = attendanceReasonOverride;

                                                            emailLine5 += "On " + atDayDate + ", " + atStudentName + " was marked absent during period 5, for the following reason: " + Reason + ". <br/>";
                                                            mobileAbsentPerStudent += "Period 5 for reason: " + Reason + "\r\n";
                                                        }

                                                        // Period 6 tardy, tested once schoolPeriods reaches
                                                        // 6. The push list keeps gaining lines in period
                                                        // order.
                                                        if (schoolPeriods >= 6 && (IsTardyExcCheck && IsTardyUnexCheck && (at6 == 3 || at6 == 4) || (IsTardyExcCheck && at6 == 3) || (IsTardyUnexCheck && at6 == 4)))
                                                        {
                                                            DataRow[] attReason = atReasons.Select("LineNumber = " + att6.ToString());
                                                            string Reason = "";
                                                            if (attReason.Length != 0)
                                                                Reason = attReason[0]["Reasons"].ToString();

                                                            if (attendanceReasonOverride.Length > 0) //Inserts a reason
                                                                Reason = attendanceReasonOverride;

                                                            emailLine6 += "On " + atDayDate + ", " + atStudentName + " was marked tardy during period 6, for the following reason: " + Reason + ". <br/>";
                                                            mobileMessagePerStudent += "Period 6 for reason: " + Reason + "\r\n";
                                                        }

                                                        //Absent
                                                        if (schoolPeriods >= 6 && (IsAbsentExcCheck && IsAbsentUnexCheck && (at6 == 1 || at6 == 2) || (IsAbsentExcCheck && at6 == 1) || (IsAbsentUnexCheck && at6 == 2)))
                                                        {
                                                            // Absent for period 6. Its line goes to emailLine6
                                                            // and its reason to the Absent list of the push
                                                            // text.
                                                            DataRow[] attReason = atReasons.Select("LineNumber = " + att6.ToString());
                                                            string Reason = "";
                                                            if (attReason.Length != 0)
                                                                Reason = attReason[0]["Reasons"].ToString();

                                                            if (attendanceReasonOverride.Length > 0) //Inserts a reason
                                                                Reason = attendanceReasonOverride;

                                                            emailLine6 += "On " + atDayDate + ", " + atStudentName + " was marked absent during period 6, for the following reason: " + Reason + ". <br/>";
                                                            mobileAbsentPerStudent += "Period 6 for reason: " + Reason + "\r\n";
                                                        }

                                                        // Period 7 tardy. With schoolPeriods 7, this block
                                                        // and its absent partner are the last tested for the
                                                        // row.
                                                        if (schoolPeriods >= 7 && (IsTardyExcCheck && IsTardyUnexCheck && (at7 == 3 || at7 == 4) || (IsTardyExcCheck && at7 == 3) || (IsTardyUnexCheck && at7 == 4)))
                                                        {
                                                            DataRow[] attReason = atReasons.Select("LineNumber = " + att7.ToString());
                                                            string Reason = "";
                                                            if (attReason.Length != 0)
                                                                Reason = attReason[0]["Reasons"].ToString();

                                                            if (attendanceReasonOverride.Length > 0) //Inserts a reason
                                                                Reason = attendanceReasonOverride;

                                                            emailLine7 += "On " + atDayDate + ", " + atStudentName + " was marked tardy during period 7, for the following reason: " + Reason + ". <br/>";
                                                            mobileMessagePerStudent += "Period 7 for reason: " + Reason + "\r\n";
                                                        }

                                                        //Absent
                                                        if (schoolPeriods >= 7 && (IsAbsentExcCheck && IsAbsentUnexCheck && (at7 == 1 || at7 == 2) || (IsAbsentExcCheck && at7 == 1) || (IsAbsentUnexCheck && at7 == 2)))
                                                        {
                                                            // Absent for period 7, using att7 for the reason
                                                            // lookup.
                                                            DataRow[] attReason = atReasons.Select("LineNumber = " + att7.ToString());
                                                            string Reason = "";
                                                            if (attReason.Length != 0)
                                                                Reason = attReason[0]["Reasons"].ToString();

                                                            if (attendanceReasonOverride.Length > 0) //Inserts a reason
                                                                Reason = attendanceReasonOverride;

                                                            emailLine7 += "On " + atDayDate + ", " + atStudentName + " was marked absent during period 7, for the following reason: " + Reason + ". <br/>";
                                                            mobileAbsentPerStudent += "Period 7 for reason: " + Reason + "\r\n";
                                                        }

                                                        // Period 8 tardy, reached only when schoolPeriods is
                                                        // 8 or more.
                                                        if (schoolPeriods >= 8 && (IsTardyExcCheck && IsTardyUnexCheck && (at8 == 3 || at8 == 4) || (IsTardyExcCheck && at8 == 3) || (IsTardyUnexCheck && at8 == 4)))
                                                        {
                                                            DataRow[] attReason = atReasons.Select("LineNumber = " + att8.ToString());
                                                            string Reason = "";
                                                            if (attReason.Length != 0)
                                                                Reason = attReason[0]["Reasons"].ToString();

                                                            if (attendanceReasonOverride.Length > 0) //Inserts a reason
                                                                Reason = attendanceReasonOverride;

                                                            emailLine8 += "On " + atDayDate + ", " + atStudentName + " was marked tardy during period 8, for the following reason: " + Reason + ". <br/>";
                                                            mobileMessagePerStudent += "Period 8 for reason: " + Reason + "\r\n";
                                                        }

                                                        //Absent
                                                        if (schoolPeriods >= 8 && (IsAbsentExcCheck && IsAbsentUnexCheck && (at8 == 1 || at8 == 2) || (IsAbsentExcCheck && at8 == 1) || (IsAbsentUnexCheck && at8 == 2)))
                                                        {
                                                            // Absent for period 8. As in every period, an
                                                            // override replaces whatever the lookup found.
                                                            DataRow[] attReason = atReasons.Select("LineNumber = " + att8.ToString());
                                                            string Reason = "";
                                                            if (attReason.Length != 0)
                                                                Reason = attReason[0]["Reasons"].ToString();

                                                            if (attendanceReasonOverride.Length > 0) //Inserts a reason
                                                                Reason = attendanceReasonOverride;

                                                            emailLine8 += "On " + atDayDate + ", " + atStudentName + " was marked absent during period 8, for the following reason: " + Reason + ". <br/>";
                                                            mobileAbsentPerStudent += "Period 8 for reason: " + Reason + "\r\n";
                                                        }

                                                        // Period 9 is the last slot. It is tested when
                                                        // schoolPeriods is 9 or more, so values above 9 test
                                                        // the same ten periods as 9.
                                                        if (schoolPeriods >= 9 && (IsTardyExcCheck && IsTardyUnexCheck && (at9 == 3 || at9 == 4) || (IsTardyExcCheck && at9 == 3) || (IsTardyUnexCheck && at9 == 4)))
                                                        {
                                                            DataRow[] attReason = atReasons.Select("LineNumber = " + att9.ToString());
                                                            string Reason = "";
                                                            if (attReason.Length != 0)
                                                                Reason = attReason[0]["Reasons"].ToString();

                                                            if (attendanceReasonOverride.Length > 0) //Inserts a reason
                                                                Reason = attendanceReasonOverride;

                                                            emailLine9 += "On " + atDayDate + ", " + atStudentName + " was marked tardy during period 9, for the following reason: " + Reason + ". <br/>";
                                                            mobileMessagePerStudent += "Period 9 for reason: " + Reason + "\r\n";
                                                        }

                                                        //Absent
                                                        if (schoolPeriods >= 9 && (IsAbsentExcCheck && IsAbsentUnexCheck && (at9 == 1 || at9 == 2) || (IsAbsentExcCheck && at9 == 1) || (IsAbsentUnexCheck && at9 == 2)))
                                                        {
                                                            // Absent for period 9, the final period; its line
                                                            // closes the body before the footer.
                                                            DataRow[] attReason = atReasons.Select("LineNumber = " + att9.ToString());
                                                            string Reason = "";
                                                            if (attReason.Length != 0)
                                                                Reason = attReason[0]["Reasons"].ToString();

                                                            if (attendanceReasonOverride.Length > 0) //Inserts a reason
                                                                Reason = attendanceReasonOverride;

                                                            emailLine9 += "On " + atDayDate + ", " + atStudentName + " was marked absent during period 9, for the following reason: " + Reason + ". <br/>";
                                                            mobileAbsentPerStudent += "Period 9 for reason: " + Reason + "\r\n";
                                                        }

                                                        // Joining the ten slots and comparing the result
                                                        // with "" checks whether any period produced a line.
                                                        // Without at least one line, no email and no push go
                                                        // out for this row.
                                                        if ((IsAbsentExcCheck || IsAbsentUnexCheck || IsTardyExcCheck || IsTardyUnexCheck)
                                                            && emailLine0 + emailLine1 + emailLine2 + emailLine3 + emailLine4 + emailLine5 + emailLine6 +
                                                                emailLine7 + emailLine8 + emailLine9 != "")
                                                        {
                                                            MailMessage mail = new MailMessage();
                                                            string checkType = "";
                                                            // checkType wording: both kinds selected gives
                                                            // "Absent or Tardy", absent flags alone give
                                                            // "Absent", tardy flags alone give "Tardy". The send
                                                            // test above requires some flag, so one of these
                                                            // always applies.
                                                            if ((IsAbsentExcCheck || IsAbsentUnexCheck) && (IsTardyExcCheck || IsTardyUnexCheck))
                                                                checkType = "Absent or Tardy"; //Both select
                                                            if ((IsAbsentExcCheck || IsAbsentUnexCheck))
                                                                if (!IsTardyExcCheck && !IsTardyUnexCheck)
                                                                    checkType = "Absent"; //Only absent check
                                                            if (!IsAbsentExcCheck && !IsAbsentUnexCheck)
                                                                if (IsTardyExcCheck || IsTardyUnexCheck)
                                                                    checkType = "Tardy"; //Only tardy check

                                                            // Building name heads the body, then the ten period
                                                            // slots joined by spaces, then the client footer and
                                                            // the settings notice. Empty slots leave only extra
                                                            // spaces, which HTML rendering collapses.
                                                            EmailAddressBodySub = tbBuildingName + "<br><br>"
                                                                + emailLine0 + " "
                                                                + emailLine1 + " "
                                                                + emailLine2 + " "
                                                                + emailLine3 + " "
                                                                + emailLine4 + " "
                                                                + emailLine5 + " "
                                                                + emailLine6 + " "
                                                                + emailLine7 + " "
                                                                + emailLine8 + " "
                                                                + emailLine9
                                                                + "<br><br>"
                                                                + alertFooter
                                                                + "You are receiving this Alert because you have requested alerts when your child is marked " + checkType + "."
                                                                + "<br>To change your settings, please log in to your school district's zenretix Family portal.";

                                                            // Only addresses that pass validation are added. The
                                                            // list string records them for the success or
                                                            // failure log.
                                                            string EmailAddressListSingle = "";
                                                            if (Common_thread_safe.IsValidEmailAddress(tbEmailAddress1))
                                                            {
                                                                mail.To.Add(tbEmailAddress1);
                                                                EmailAddressListSingle += tbEmailAddress1 + ",";
                                                            }
                                                            if (Common_thread_safe.IsValidEmailAddress(tbEmailAddress2))
                                                            {
                                                                mail.To.Add(tbEmailAddress2);
                                                                EmailAddressListSingle += tbEmailAddress2 + ",";
                                                            }
                                                            if (Common_thread_safe.IsValidEmailAddress(tbEmailAddress3))
                                                            {
                                                                mail.To.Add(tbEmailAddress3);
                                                                EmailAddressListSingle += tbEmailAddress3 + ",";
                                                            }
                                                            if (Common_thread_safe.IsValidEmailAddress(tbEmailAddress4))
                                                            {
                                                                mail.To.Add(tbEmailAddress4);
                                                                EmailAddressListSingle += tbEmailAddress4 + ",";
                                                            }
                                                            if (Common_thread_safe.IsValidEmailAddress(tbEmailAddress5))
                                                            {
                                                                mail.To.Add(tbEmailAddress5);
                                                                EmailAddressListSingle += tbEmailAddress5 + ",";
                                                            }
                                                            if (Common_thread_safe.IsValidEmailAddress(tbEmailAddress6))
                                                            {
                                                                mail.To.Add(tbEmailAddress6);
                                                                EmailAddressListSingle += tbEmailAddress6 + ",";
                                                            }
                                                            if (Common_thread_safe.IsValidEmailAddress(tbEmailAddress7))
                                                            {
                                                                mail.To.Add(tbEmailAddress7);
                                                                EmailAddressListSingle += tbEmailAddress7 + ",";
                                                            }
                                                            if (Common_thread_safe.IsValidEmailAddress(tbEmailAddress8))
                                                            {
                                                                mail.To.Add(tbEmailAddress8);
                                                                EmailAddressListSingle += tbEmailAddress8 + ",";
                                                            }
                                                            // From and reply-to are the building's own
                                                            // addresses. The reply-to was checked at the top of
                                                            // this region, and the From fell back to it if
                                                            // invalid.
                                                            mail.From = new MailAddress(tbSendFromEmailAddress);
                                                            mail.ReplyToList.Add(tbAlertReplyToEmailAddress);
                                                            mail.Subject = SendListAttendance;
                                                            mail.Body = EmailAddressBodySub;
                                                            mail.IsBodyHtml = AlertTypeEmail;
                                                            mail.Priority = MailPriority.Normal;
                                                            string ErrorsAsReportedByServer = "";

                                                            // A failed send is logged and its addresses kept for
                                                            // the summary, and the push step below still runs
                                                            // for this student.
                                                            if (!Common_thread_safe.SendEmailByBuildingYear(mail, tbname, teacherYear, tbBuildingNumber, dbCommon, ref ErrorsAsReportedByServer))
                                                            {
                                                                EmailSendFailures += EmailAddressListSingle;
                                                                WriteToErrorLogFileNoSession(SqlGenericFunctions_thread_safe.BuildExceptionLogPath(dbCommon.Database), "An email in Absent Alert failed.", dbCommon.Database);
                                                            }
                                                            else
                                                            {
                                                                EmailSendSuccesses += EmailAddressListSingle;
                                                            }

                                                            //Mobile alert per student
                                                            long stuContactRefNum = Convert.ToInt64(dtParentAttendance.Rows[i]["FamRefNum"]);
                                                            // Device tokens for the family. Push is sent per
                                                            // student row, so a family with two flagged students
                                                            // gets two push messages.
                                                            DataTable alertDeviceDT = TalsaVan.LoadFamilyDeviceTokens(Convert.ToInt64(stuContactRefNum), dbCommon);
                                                            if (alertDeviceDT.Rows.Count > 0)
                                                            {
                                                                // The push text starts with the date and first name,
                                                                // then an Absent section and a Tardy section. The
                                                                // send test already required a period line, so at
                                                                // least one of the two sections has text.
                                                                mobileMessage = "";
                                                                if (mobileAbsentPerStudent.Trim().Length > 0 || mobileMessagePerStudent.Trim().Length > 0)
                                                                {
                                                                    mobileMessage = "On " + atDayDate + ", " + atStudentFirstName + "\r\n";
                                                                    if (mobileAbsentPerStudent.Trim().Length > 0)
                                                                        mobileMessage += " was marked Absent...\r\n" + mobileAbsentPerStudent;
                                                                    if (mobileMessagePerStudent.Trim().Length > 0)
                                                                        mobileMessage += " was marked Tardy...\r\n" + mobileMessagePerStudent;
                                                                }

                                                                // Type value 2 marks attendance push messages. One
                                                                // record per student row, queued once for each
                                                                // device the family has.
                                                                int PushMessageID = TalsaVan.InsertPushMessage(attendanceLogMessage,
                                                                                                                mobileMessage,
                                                                                                                2,
                                                                                                                "ZENRETIX_Alert",
                                                                                                                Source, dbCommon);

                                                                foreach (DataRow r in alertDeviceDT.Rows)
                                                                {
                                                                    TalsaVan.InsertPushMessageToQueue(stuContactRefNum, PushMessageID, r["DeviceToken"].ToString(), Convert.ToInt32(r["MobileOS"]), 3, dbCommon);
                                                                }
                                                            }
                                                        }//end of building checks
                                                    } //end of email check

                                                }//end of for loop
                                            }

                                            //Student Attendance Alerts ///////////////////////////
                                            int recordCountStu = 0;
                                            // Student attendance emails run only when the building
                                            // allows them. When they don't, recordCountStu stays
                                            // 0, which matters for the summary test below.
                                            if (Convert.ToBoolean(dtAlerts.Rows[0]["IsAllowStudentAttendanceEmails"])) //If Building has allowed students to access email attendance alerts, run this query to locate them
                                            {
                                                // Same window, delay, building and year as the
                                                // parent query, so parent and student alerts cover
                                                // the same span of time.
                                                DataTable dtStuAttendance = StudentCommon.GetStudentAttendanceAlertData(tbAlertCheckDateAttendance, endTime, tbAlertCheckAttendanceEmailDelay, tbBuildingNumber, teacherYear, dbCommon);
                                                recordCountStu = dtStuAttendance.Rows.Count;
                                                if (recordCountStu > 0)
                                                {
                                                    for (int i = 0; i < recordCountStu; i++)
                                                    {
                                                        bool IsAbsentExcCheck = Convert.ToBoolean(dtStuAttendance.Rows[i]["IsAbsentExcCheck"]);
                                                        bool IsAbsentUnexCheck = Convert.ToBoolean(dtStuAttendance.Rows[i]["IsAbsentUnexCheck"]);
                                                        bool IsTardyExcCheck = Convert.ToBoolean(dtStuAttendance.Rows[i]["IsTardyExcCheck"]);
                                                        bool IsTardyUnexCheck = Convert.ToBoolean(dtStuAttendance.Rows[i]["IsTardyUnexCheck"]);
                                                        string atDayDate = dtStuAttendance.Rows[i]["DayDate"].ToString();
                                                        string atStudentName = dtStuAttendance.Rows[i]["StudentName"].ToString();
                                                        // At most two student addresses and no contact
                                                        // addresses. Student rows get email only, with no
                                                        // push and no text.
                                                        string tbEmailAddress1 = dtStuAttendance.Rows[i]["StudentEmail1"].ToString();
                                                        string tbEmailAddress2 = dtStuAttendance.Rows[i]["StudentEmail2"].ToString();


                                                        int at0 = Convert.ToInt32(dtStuAttendance.Rows[i]["Per00AttendCode"]);
                                                        int at1 = Convert.ToInt32(dtStuAttendance.Rows[i]["Per01AttendCode"]);
                                                        int at2 = Convert.ToInt32(dtStuAttendance.Rows[i]["Per02AttendCode"]);
                                                        int at3 = Convert.ToInt32(dtStuAttendance.Rows[i]["Per03AttendCode"]);
                                                        int at4 = Convert.ToInt32(dtStuAttendance.Rows[i]["Per04AttendCode"]);
                                                        int at5 = Convert.ToInt32(dtStuAttendance.Rows[i]["Per05AttendCode"]);
                                                        int at6 = Convert.ToInt32(dtStuAttendance.Rows[i]["Per06AttendCode"]);
                                                        int at7 = Convert.ToInt32(dtStuAttendance.Rows[i]["Per07AttendCode"]);
                                                        int at8 = Convert.ToInt32(dtStuAttendance.Rows[i]["Per08AttendCode"]);
                                                        int at9 = Convert.ToInt32(dtStuAttendance.Rows[i]["Per09AttendCode"]);

                                                        int att0 = Convert.ToInt32(dtStuAttendance.Rows[i]["Per00Reason"]);
                                                        int att1 = Convert.ToInt32(dtStuAttendance.Rows[i]["Per01Reason"]);
                                                        int att2 = Convert.ToInt32(dtStuAttendance.Rows[i]["Per02Reason"]);
                                                        int att3 = Convert.ToInt32(dtStuAttendance.Rows[i]["Per03Reason"]);
                                                        int att4 = Convert.ToInt32(dtStuAttendance.Rows[i]["Per04Reason"]);
                                                        int att5 = Convert.ToInt32(dtStuAttendance.Rows[i]["Per05Reason"]);
                                                        int att6 = Convert.ToInt32(dtStuAttendance.Rows[i]["Per06Reason"]);
                                                        int att7 = Convert.ToInt32(dtStuAttendance.Rows[i]["Per07Reason"]);
                                                        int att8 = Convert.ToInt32(dtStuAttendance.Rows[i]["Per08Reason"]);
                                                        int att9 = Convert.ToInt32(dtStuAttendance.Rows[i]["Per09Reason"]);

                                                        string EmailAddressBodySub = "";
                                                        AlertTypeEmail = true;  //HTML
                                                        SendListAttendance = "School Attendance Alert";
                                                        attendanceLogMessage = "Attendance Alert";

                                                        string emailLine0 = "";
                                                        string emailLine1 = "";
                                                        string emailLine2 = "";
                                                        string emailLine3 = "";
                                                        string emailLine4 = "";
                                                        string emailLine5 = "";
                                                        string emailLine6 = "";
                                                        string emailLine7 = "";
                                                        string emailLine8 = "";
                                                        string emailLine9 = "";
                                                        // A row with neither student address valid is
                                                        // skipped before any period is tested.
                                                        if (Common_thread_safe.IsValidEmailAddress(tbEmailAddress1) ||
                                                            Common_thread_safe.IsValidEmailAddress(tbEmailAddress2)
                                                            )
                                                        {
                                                            // Same client 1145 exclusion of period 0 as in the
                                                            // parent loop.
                                                            if (tbBuildingClientNumber != 1145)
                                                            {
                                                                // Student period 0 tardy uses the same test as the
                                                                // parent loop: code 3 with the excused flag, or code
                                                                // 4 with the unexcused flag, here taken from the
                                                                // student's own settings.
                                                                if (schoolPeriods >= 0 && (IsTardyExcCheck && IsTardyUnexCheck && (at0 == 3 || at0 == 4) || (IsTardyExcCheck && at0 == 3) || (IsTardyUnexCheck && at0 == 4)))
                                                                {
                                                                    DataRow[] attReason = atReasons.Select("LineNumber = " + att0.ToString());
                                                                    string Reason = "";
                                                                    if (attReason.Length != 0)
                                                                        Reason = attReason[0]["Reasons"].ToString();

                                                                    if (attendanceReasonOverride.Length > 0) //Inserts a reason
                                                                        Reason = attendanceReasonOverride;

                                                                    emailLine0 += "On " + atDayDate + ", " + atStudentName + " was marked tardy during period 0, for the following reason: " + Reason + ". <br/>";
                                                                }

                                                                //Absent
                                                                if (schoolPeriods >= 0 && (IsAbsentExcCheck && IsAbsentUnexCheck && (at0 == 1 || at0 == 2) || (IsAbsentExcCheck && at0 == 1) || (IsAbsentUnexCheck && at0 == 2)))
                                                                {
                                                                    // Absent for student period 0. Only the email line
                                                                    // is built, because student rows have no push text.
                                                                    DataRow[] attReason = atReasons.Select("LineNumber = " + att0.ToString());
                                                                    string Reason = "";
                                                                    if (attReason.Length != 0)
                                                                        Reason = attReason[0]["Reasons"].ToString();

                                                                    if (attendanceReasonOverride.Length > 0) //Inserts a reason
                                                                        Reason = attendanceReasonOverride;

                                                                    emailLine0 += "On " + atDayDate + ", " + atStudentName + " was marked absent during period 0, for the following reason: " + Reason + ". <br/>";
                                                                }
                                                            }

                                                            // Student period 1 tardy, tested for every client
                                                            // whenever schoolPeriods is at least 1.
                                                            if (schoolPeriods >= 1 && (IsTardyExcCheck && IsTardyUnexCheck && (at1 == 3 || at1 == 4) || (IsTardyExcCheck && at1 == 3) || (IsTardyUnexCheck && at1 == 4)))
                                                            {
                                                                DataRow[] attReason = atReasons.Select("LineNumber = " + att1.ToString());
                                                                string Reason = "";
                                                                if (attReason.Length != 0)
                                                                    Reason = attReason[0]["Reasons"].ToString();

                                                                if (attendanceReasonOverride.Length > 0) //Inserts a reason
                                                                    Reason = attendanceReasonOverride;

                                                                emailLine1 += "On " + atDayDate + ", " + atStudentName + " was marked tardy during period 1, for the following reason: " + Reason + ". <br/>";
                                                            }

                                                            //Absent
                                                            if (schoolPeriods >= 1 && (IsAbsentExcCheck && IsAbsentUnexCheck && (at1 == 1 || at1 == 2) || (IsAbsentExcCheck && at1 == 1) || (IsAbsentUnexCheck && at1 == 2)))
                                                            {
                                                                // Absent for student period 1. Same reason lookup
                                                                // and override rules as in the parent loop.
                                                                DataRow[] attReason = atReasons.Select("LineNumber = " + att1.ToString());
                                                                string Reason = "";
                                                                if (attReason.Length != 0)
                                                                    Reason = attReason[0]["Reasons"].ToString();

                                                                if (attendanceReasonOverride.Length > 0) //Inserts a reason
                                                                    Reason = attendanceReasonOverride;

                                                                emailLine1 += "On " + atDayDate + ", " + atStudentName + " was marked absent during period 1, for the following reason: " + Reason + ". <br/>";
                                                            }

                                                            // Student period 2. With schoolPeriods 1, this block
                                                            // is skipped whatever the code is.
                                                            if (schoolPeriods >= 2 && (IsTardyExcCheck && IsTardyUnexCheck && (at2 == 3 || at2 == 4) || (IsTardyExcCheck && at2 == 3) || (IsTardyUnexCheck && at2 == 4)))
                                                            {
                                                                DataRow[] attReason = atReasons.Select("LineNumber = " + att2.ToString());
                                                                string Reason = "";
                                                                if (attReason.Length != 0)
                                                                    Reason = attReason[0]["Reasons"].ToString();

                                                                if (attendanceReasonOverride.Length > 0) //Inserts a reason
                                                                    Reason = attendanceReasonOverride;

                                                                emailLine2 += "On " + atDayDate + ", " + atStudentName + " was marked tardy during period 2, for the following reason: " + Reason + ". <br/>";
                                                            }

                                                            //Absent
                                                            if (schoolPeriods >= 2 && (IsAbsentExcCheck && IsAbsentUnexCheck && (at2 == 1 || at2 == 2) || (IsAbsentExcCheck && at2 == 1) || (IsAbsentUnexCheck && at2 == 2)))
                                                            {
                                                                // Absent for student period 2, using att2 for the
                                                                // reason number.
                                                                DataRow[] attReason = atReasons.Select("LineNumber = " + att2.ToString());
                                                                string Reason = "";
                                                                if (attReason.Length != 0)
                                                                    Reason = attReason[0]["Reasons"].ToString();

                                                                if (attendanceReasonOverride.Length > 0) //Inserts a reason
                                                                    Reason = attendanceReasonOverride;

                                                                emailLine2 += "On " + atDayDate + ", " + atStudentName + " was marked absent during period 2, for the following reason: " + Reason + ". <br/>";
                                                            }

                                                            // Student period 3 tardy. With both tardy flags set,
                                                            // code 3 or code 4 adds a line.
                                                            if (schoolPeriods >= 3 && (IsTardyExcCheck && IsTardyUnexCheck && (at3 == 3 || at3 == 4) || (IsTardyExcCheck && at3 == 3) || (IsTardyUnexCheck && at3 == 4)))
                                                            {
                                                                DataRow[] attReason = atReasons.Select("LineNumber = " + att3.ToString());
                                                                string Reason = "";
                                                                if (attReason.Length != 0)
                                                                    Reason = attReason[0]["Reasons"].ToString();

                                                                if (attendanceReasonOverride.Length > 0) //Inserts a reason
                                                                    Reason = attendanceReasonOverride;

                                                                emailLine3 += "On " + atDayDate + ", " + atStudentName + " was marked tardy during period 3, for the following reason: " + Reason + ". <br/>";
                                                            }

                                                            //Absent
                                                            if (schoolPeriods >= 3 && (IsAbsentExcCheck && IsAbsentUnexCheck && (at3 == 1 || at3 == 2) || (IsAbsentExcCheck && at3 == 1) || (IsAbsentUnexCheck && at3 == 2)))
                                                            {
                                                                // Absent for student period 3. Code 1 needs
                                                                // IsAbsentExcCheck and code 2 needs
                                                                // IsAbsentUnexCheck.
                                                                DataRow[] attReason = atReasons.Select("LineNumber = " + att3.ToString());
                                                                string Reason = "";
                                                                if (attReason.Length != 0)
                                                                    Reason = attReason[0]["Reasons"].ToString();

                                                                if (attendanceReasonOverride.Length > 0) //Inserts a reason
                                                                    Reason = attendanceReasonOverride;

                                                                emailLine3 += "On " + atDayDate + ", " + atStudentName + " was marked absent during period 3, for the following reason: " + Reason + ". <br/>";
                                                            }

                                                            // Student period 4, tested once schoolPeriods
                                                            // reaches 4.
                                                            if (schoolPeriods >= 4 && (IsTardyExcCheck && IsTardyUnexCheck && (at4 == 3 || at4 == 4) || (IsTardyExcCheck && at4 == 3) || (IsTardyUnexCheck && at4 == 4)))
                                                            {
                                                                DataRow[] attReason = atReasons.Select("LineNumber = " + att4.ToString());
                                                                string Reason = "";
                                                                if (attReason.Length != 0)
                                                                    Reason = attReason[0]["Reasons"].ToString();

                                                                if (attendanceReasonOverride.Length > 0) //Inserts a reason
                                                                    Reason = attendanceReasonOverride;

                                                                emailLine4 += "On " + atDayDate + ", " + atStudentName + " was marked tardy during period 4, for the following reason: " + Reason + ". <br/>";
                                                            }

                                                            //Absent
                                                            if (schoolPeriods >= 4 && (IsAbsentExcCheck && IsAbsentUnexCheck && (at4 == 1 || at4 == 2) || (IsAbsentExcCheck && at4 == 1) || (IsAbsentUnexCheck && at4 == 2)))
                                                            {
                                                                // Absent for student period 4. Its line goes to
                                                                // emailLine4.
                                                                DataRow[] attReason = atReasons.Select("LineNumber = " + att4.ToString());
                                                                string Reason = "";
                                                                if (attReason.Length != 0)
                                                                    Reason = attReason[0]["Reasons"].ToString();

                                                                if (attendanceReasonOverride.Length > 0) //Inserts a reason
                                                                    Reason = attendanceReasonOverride;

                                                                emailLine4 += "On " + atDayDate + ", " + atStudentName + " was marked absent during period 4, for the following reason: " + Reason + ". <br/>";
                                                            }

                                                            // Student period 5 tardy; with schoolPeriods 5 it is
                                                            // the last period tested.
                                                            if (schoolPeriods >= 5 && (IsTardyExcCheck && IsTardyUnexCheck && (at5 == 3 || at5 == 4) || (IsTardyExcCheck && at5 == 3) || (IsTardyUnexCheck && at5 == 4)))
                                                            {
                                                                DataRow[] attReason = atReasons.Select("LineNumber = " + att5.ToString());
                                                                string Reason = "";
                                                                if (attReason.Length != 0)
                                                                    Reason = attReason[0]["Reasons"].ToString();

                                                                if (attendanceReasonOverride.Length > 0) //Inserts a reason
                                                                    Reason = attendanceReasonOverride;

                                                                emailLine5 += "On " + atDayDate + ", " + atStudentName + " was marked tardy during period 5, for the following reason: " + Reason + ". <br/>";
                                                            }

                                                            //Absent
                                                            if (schoolPeriods >= 5 && (IsAbsentExcCheck && IsAbsentUnexCheck && (at5 == 1 || at5 == 2) || (IsAbsentExcCheck && at5 == 1) || (IsAbsentUnexCheck && at5 == 2)))
                                                            {
                                                                // Absent for student period 5, reason taken from
                                                                // att5.
                                                                DataRow[] attReason = atReasons.Select("LineNumber = " + att5.ToString());
                                                                string Reason = "";
                                                                if (attReason.Length != 0)
                                                                    Reason = attReason[0]["Reasons"].ToString();

                                                                if (attendanceReasonOverride.Length > 0) //Inserts a reason
                                                                    Reason = attendanceReasonOverride;

                                                                emailLine5 += "On " + atDayDate + ", " + atStudentName + " was marked absent during period 5, for the following reason: " + Reason + ". <br/>";
                                                            }

                                                            // Student period 6 tardy, needing schoolPeriods of
                                                            // at least 6.
                                                            if (schoolPeriods >= 6 && (IsTardyExcCheck && IsTardyUnexCheck && (at6 == 3 || at6 == 4) || (IsTardyExcCheck && at6 == 3) || (IsTardyUnexCheck && at6 == 4)))
                                                            {
                                                                DataRow[] attReason = atReasons.Select("LineNumber = " + att6.ToString());
                                                                string Reason = "";
                                                                if (attReason.Length != 0)
                                                                    Reason = attReason[0]["Reasons"].ToString();

                                                                if (attendanceReasonOverride.Length > 0) //Inserts a reason
                                                                    Reason = attendanceReasonOverride;

                                                                emailLine6 += "On " + atDayDate + ", " + atStudentName + " was marked tardy during period 6, for the following reason: " + Reason + ". <br/>";
                                                            }

                                                            //Absent
                                                            if (schoolPeriods >= 6 && (IsAbsentExcCheck && IsAbsentUnexCheck && (at6 == 1 || at6 == 2) || (IsAbsentExcCheck && at6 == 1) || (IsAbsentUnexCheck && at6 == 2)))
                                                            {
                                                                // Absent for student period 6. The override, if set,
                                                                // replaces the reason.
                                                                DataRow[] attReason = atReasons.Select("LineNumber = " + att6.ToString());
                                                                string Reason = "";
                                                                if (attReason.Length != 0)
                                                                    Reason = attReason[0]["Reasons"].ToString();

                                                                if (attendanceReasonOverride.Length > 0) //Inserts a reason
                                                                    Reason = attendanceReasonOverride;

                                                                emailLine6 += "On " + atDayDate + ", " + atStudentName + " was marked absent during period 6, for the following reason: " + Reason + ". <br/>";
                                                            }

                                                            // Student period 7 tardy.
                                                            if (schoolPeriods >= 7 && (IsTardyExcCheck && IsTardyUnexCheck && (at7 == 3 || at7 == 4) || (IsTardyExcCheck && at7 == 3) || (IsTardyUnexCheck && at7 == 4)))
                                                            {
                                                                DataRow[] attReason = atReasons.Select("LineNumber = " + att7.ToString());
                                                                string Reason = "";
                                                                if (attReason.Length != 0)
                                                                    Reason = attReason[0]["Reasons"].ToString();

                                                                if (attendanceReasonOverride.Length > 0) //Inserts a reason
                                                                    Reason = attendanceReasonOverride;

                                                                emailLine7 += "On " + atDayDate + ", " + atStudentName + " was marked tardy during period 7, for the following reason: " + Reason + ". <br/>";
                                                            }

                                                            //Absent
                                                            if (schoolPeriods >= 7 && (IsAbsentExcCheck && IsAbsentUnexCheck && (at7 == 1 || at7 == 2) || (IsAbsentExcCheck && at7 == 1) || (IsAbsentUnexCheck && at7 == 2)))
                                                            {
                                                                // Absent for student period 7.
                                                                DataRow[] attReason = atReasons.Select("LineNumber = " + att7.ToString());
                                                                string Reason = "";
                                                                if (attReason.Length != 0)
                                                                    Reason = attReason[0]["Reasons"].ToString();

                                                                if (attendanceReasonOverride.Length > 0) //Inserts a reason
                                                                    Reason = attendanceReasonOverride;

                                                                emailLine7 += "On " + atDayDate + ", " + atStudentName + " was marked absent during period 7, for the following reason: " + Reason + ". <br/>";
                                                            }

                                                            // Student period 8 tardy, reached only with
                                                            // schoolPeriods of 8 or more.
                                                            if (schoolPeriods >= 8 && (IsTardyExcCheck && IsTardyUnexCheck && (at8 == 3 || at8 == 4) || (IsTardyExcCheck && at8 == 3) || (IsTardyUnexCheck && at8 == 4)))
                                                            {
                                                                DataRow[] attReason = atReasons.Select("LineNumber = " + att8.ToString());
                                                                string Reason = "";
                                                                if (attReason.Length != 0)
                                                                    Reason = attReason[0]["Reasons"].ToString();

                                                                if (attendanceReasonOverride.Length > 0) //Inserts a reason
                                                                    Reason = attendanceReasonOverride;

                                                                emailLine8 += "On " + atDayDate + ", " + atStudentName + " was marked tardy during period 8, for the following reason: " + Reason + ". <br/>";
                                                            }

                                                            //Absent
                                                            if (schoolPeriods >= 8 && (IsAbsentExcCheck && IsAbsentUnexCheck && (at8 == 1 || at8 == 2) || (IsAbsentExcCheck && at8 == 1) || (IsAbsentUnexCheck && at8 == 2)))
                                                            {
                                                                // Absent for student period 8.
                                                                DataRow[] attReason = atReasons.Select("LineNumber = " + att8.ToString());
                                                                string Reason = "";
                                                                if (attReason.Length != 0)
                                                                    Reason = attReason[0]["Reasons"].ToString();

                                                                if (attendanceReasonOverride.Length > 0) //Inserts a reason
                                                                    Reason = attendanceReasonOverride;

                                                                emailLine8 += "On " + atDayDate + ", " + atStudentName + " was marked absent during period 8, for the following reason: " + Reason + ". <br/>";
                                                            }

                                                            // Student period 9 tardy, the last of the ten slots.
                                                            if (schoolPeriods >= 9 && (IsTardyExcCheck && IsTardyUnexCheck && (at9 == 3 || at9 == 4) || (IsTardyExcCheck && at9 == 3) || (IsTardyUnexCheck && at9 == 4)))
                                                            {
                                                                DataRow[] attReason = atReasons.Select("LineNumber = " + att9.ToString());
                                                                string Reason = "";
                                                                if (attReason.Length != 0)
                                                                    Reason = attReason[0]["Reasons"].ToString();

                                                                if (attendanceReasonOverride.Length > 0) //Inserts a reason
                                                                    Reason = attendanceReasonOverride;

                                                                emailLine9 += "On " + atDayDate + ", " + atStudentName + " was marked tardy during period 9, for the following reason: " + Reason + ". <br/>";
                                                            }

                                                            //Absent
                                                            if (schoolPeriods >= 9 && (IsAbsentExcCheck && IsAbsentUnexCheck && (at9 == 1 || at9 == 2) || (IsAbsentExcCheck && at9 == 1) || (IsAbsentUnexCheck && at9 == 2)))
                                                            {
                                                                // Absent for student period 9, which closes the
                                                                // student's list of periods.
                                                                DataRow[] attReason = atReasons.Select("LineNumber = " + att9.ToString());
                                                                string Reason = "";
                                                                if (attReason.Length != 0)
                                                                    Reason = attReason[0]["Reasons"].ToString();

                                                                if (attendanceReasonOverride.Length > 0) //Inserts a reason
                                                                    Reason = attendanceReasonOverride;

                                                                emailLine9 += "On " + atDayDate + ", " + atStudentName + " was marked absent during period 9, for the following reason: " + Reason + ". <br/>";
                                                            }

                                                            // Same send test as the parent loop: some flag set
                                                            // and some period producing a line.
                                                            if ((IsAbsentExcCheck || IsAbsentUnexCheck || IsTardyExcCheck || IsTardyUnexCheck)
                                                                && emailLine0 + emailLine1 + emailLine2 + emailLine3 + emailLine4 + emailLine5 + emailLine6 +
                                                                    emailLine7 + emailLine8 + emailLine9 != "")
                                                            {
                                                                MailMessage mail = new MailMessage();
                                                                string checkType = "";
                                                                // Same three-way checkType wording, now worked out
                                                                // from the student's own flags.
                                                                if ((IsAbsentExcCheck || IsAbsentUnexCheck) && (IsTardyExcCheck || IsTardyUnexCheck))
                                                                    checkType = "Absent or Tardy"; //Both select
                                                                if ((IsAbsentExcCheck || IsAbsentUnexCheck))
                                                                    if (!IsTardyExcCheck && !IsTardyUnexCheck)
                                                                        checkType = "Absent"; //Only absent check
                                                                if (!IsAbsentExcCheck && !IsAbsentUnexCheck)
                                                                    if (IsTardyExcCheck || IsTardyUnexCheck)
                                                                        checkType = "Tardy"; //Only tardy check

                                                                // The student body speaks to the student ("you are
                                                                // marked") and points to the Student portal, with
                                                                // the same footer as parents.
                                                                EmailAddressBodySub = tbBuildingName + "<br><br>"
                                                                    + emailLine0 + " "
                                                                    + emailLine1 + " "
                                                                    + emailLine2 + " "
                                                                    + emailLine3 + " "
                                                                    + emailLine4 + " "
                                                                    + emailLine5 + " "
                                                                    + emailLine6 + " "
                                                                    + emailLine7 + " "
                                                                    + emailLine8 + " "
                                                                    + emailLine9
                                                                    + "<br><br>"
                                                                    + alertFooter
                                                                    + "You are receiving this Alert because you have requested alerts when you are marked " + checkType + "."
                                                                    + "<br>To change your settings, please log in to your school district's zenretix Student portal.";

                                                                string EmailAddressListSingle = "";
                                                                if (Common_thread_safe.IsValidEmailAddress(tbEmailAddress1))
                                                                {
                                                                    mail.To.Add(tbEmailAddress1);
                                                                    EmailAddressListSingle += tbEmailAddress1 + ",";
                                                                }
                                                                if (Common_thread_safe.IsValidEmailAddress(tbEmailAddress2))
                                                                {
                                                                    mail.To.Add(tbEmailAddress2);
                                                                    EmailAddressListSingle += tbEmailAddress2 + ",";
                                                                }
                                                                mail.From = new MailAddress(tbSendFromEmailAddress);
                                                                mail.ReplyToList.Add(tbAlertReplyToEmailAddress);
                                                                mail.Subject = SendListAttendance;
                                                                mail.Body = EmailAddressBodySub;
                                                                mail.IsBodyHtml = AlertTypeEmail;
                                                                mail.Priority = MailPriority.Normal;
                                                                string ErrorsAsReportedByServer = "";

                                                                // Student failures and successes go into the same
                                                                // lists as parent mail, so one summary covers both.
                                                                if (!Common_thread_safe.SendEmailByBuildingYear(mail, tbname, teacherYear, tbBuildingNumber, dbCommon, ref ErrorsAsReportedByServer))
                                                                {
                                                                    EmailSendFailures += EmailAddressListSingle;
                                                                    WriteToErrorLogFileNoSession(SqlGenericFunctions_thread_safe.BuildExceptionLogPath(dbCommon.Database), "An email in Absent Alert failed.", dbCommon.Database);
                                                                }
                                                                else
                                                                {
                                                                    EmailSendSuccesses += EmailAddressListSingle;
                                                                }
                                                            }
                                                        } //end of email check
                                                    }//end of for loop
                                                }//end of attendance Alert record count check
                                            }//end of allow students to email attendance alerts


                                            //instead of saving the latest time or update date to PortalAlertChecks, save the current time
                                            TimeSpan AttendanceEmailDelayTS = new TimeSpan(0, (tbAlertCheckAttendanceEmailDelay * -1), 0);
                                            // The saved mark is endTime minus the delay. With
                                            // endTime 10:00 and a 15-minute delay, 09:45 is
                                            // stored, so the next pass's window starts 15 minutes
                                            // before this one ended and the two windows overlap by
                                            // the delay.
                                            DateTime dtAttendActionTaken = Convert.ToDateTime(endTime);
                                            dtAttendActionTaken = dtAttendActionTaken.Add(AttendanceEmailDelayTS);
                                            string dtAttendActionTakenSTR = Common_thread_safe.ReformatDateTimeForMySQL(dtAttendActionTaken.ToString());
                                            // Saved whether or not any rows were found or sent, so
                                            // the attendance mark moves forward on every pass that
                                            // gets this far.
                                            DataAccess_thread_safe.RunNonQueryTransaction("UPDATE " + tbname + " SET AlertCheckDateAttendance = '" + dtAttendActionTakenSTR + "';", dbCommon);

                                            // The summary is written whenever either query
                                            // returned rows, even if no period test passed and no
                                            // email went out.
                                            if (recordCount > 0 || recordCountStu > 0)
                                            {
                                                //strip off trailing comma
                                                if (EmailSendSuccesses != "")
                                                    EmailSendSuccesses = EmailSendSuccesses.Remove(EmailSendSuccesses.Length - 1, 1);
                                                if (EmailSendFailures != "")
                                                    EmailSendFailures = EmailSendFailures.Remove(EmailSendFailures.Length - 1, 1);

                                                string buildNum = tbBuildingNumber.ToString();
                                                // PadLeft(3, '0') turns building 7 into "007" and
                                                // leaves 123 unchanged.
                                                buildNum = buildNum.PadLeft(3, '0');
                                                string LogInformation = "<table>"
                                                           + "<tr><td>" + schYear + " " + tbBuildingName + "(" + buildNum + ")"
                                                           + " Attendance alerts sent by Background Alerts. </td></tr>"
                                                           + "<tr><td>From:  " + tbSendFromEmailAddress + "</td></tr><tr><td>Reply To Address:  " + tbAlertReplyToEmailAddress + "</td></tr>"
                                                           + "<tr><td>Subject:  " + SendListAttendance + "</td></tr><tr><td>"
                                                           + "Listed addresses were NOT emailed due to an error:  </td></tr><tr><td>"
                                                           + EmailSendFailures + "</td></tr>"
                                                           + "<tr><td>Listed addresses were emailed:  </td></tr><tr><td>" + EmailSendSuccesses + "</td></tr></table>";
                                                // Attendance summary written with the padded
                                                // building number and the email log type value 1.
                                                SqlGenericFunctions_thread_safe.WriteToExternalCommunicationDetailLogTable(1, buildNum, schYear,
                                                    LogInformation, 4,
                                                              "Background Alerts", dbCommon);
                                            }
                                        }
                                    }
                                    else
                                    {
                                        // Written on every pass while this building's reply-to
                                        // stays invalid.
                                        WriteToErrorLogFileNoSession(SqlGenericFunctions_thread_safe.BuildWarningLogPath(dbCommon.Database),
                                            "The AlertReplyToEmailAddress in " + tbname + " is invalid.", dbCommon.Database);
                                    }
                                    #endregion



                                    #region ScoreAlerts
                                    /////////////////////
                                    ////Score alert send window
                                    /////////////////////
                                    string timeOfDay = "17:00:00";
                                    // The default send window is 17:00 to 21:00. The client
                                    // numbers below replace it, several with 15-minute windows.
                                    // The window matters only when IsAlertGradeEmailOncePerDay is
                                    // true.
                                    string timeOfDayEnd = "21:00:00";
                                    DateTime startUpdateTime;
                                    DateTime endUpdateTime;

                                    // Clients 246 and 1972 get 08:30 to 08:45, and further down
                                    // they also get their own letter templates.
                                    if (tbBuildingClientNumber == 246 || tbBuildingClientNumber == 1972)
                                    {
                                        timeOfDay = "08:30:00";
                                        timeOfDayEnd = "08:45:00";
                                    }
                                    else if (tbBuildingClientNumber == 45
                                                || tbBuildingClientNumber == 1083
                                                || tbBuildingClientNumber == 1187
                                                || tbBuildingClientNumber == 1522
                                                || tbBuildingClientNumber == 1523
                                        )
                                    {
                                        // Clients 45, 1083, 1187, 1522 and 1523 get 17:00 to
                                        // 17:15.
                                        timeOfDay = "17:00:00";
                                        timeOfDayEnd = "17:15:00";
                                    }
                                    else if (tbBuildingClientNumber == 1379
                                                || tbBuildingClientNumber == 1495
                                                || tbBuildingClientNumber == 1574
                                            )
                                    {
                                        // Clients 1379, 1495 and 1574 get 16:45 to 17:00.
                                        timeOfDay = "16:45:00";
                                        timeOfDayEnd = "17:00:00";
                                    }
                                    else if (tbBuildingClientNumber == 3015)
                                    {
                                        // Client 3015 starts at 14:15 and keeps the 21:00 end.
                                        timeOfDay = "14:15:00";
                                        timeOfDayEnd = "21:00:00";
                                    }
                                    else if (tbBuildingClientNumber == 1278)
                                    {
                                        timeOfDay = "16:50:00";
                                        // Client 1278 gets 16:50 to 17:00 on Thursdays. On other
                                        // days the end becomes 00:00:01, earlier than the 16:50
                                        // start, so no time can fall inside the window and the
                                        // once-per-day paths send nothing.
                                        timeOfDayEnd = "17:00:00";
                                        //If not Thursday, stop alerts.
                                        if (DateTime.Now.DayOfWeek != DayOfWeek.Thursday)
                                            timeOfDayEnd = "00:00:01";
                                    }


                                    // Both bounds are the server's date plus the chosen time,
                                    // parsed into DateTime values.
                                    startUpdateTime = Convert.ToDateTime(DateTime.Now.Date.Year.ToString() + "-"
                                                        + DateTime.Now.Date.Month.ToString() + "-"
                                                        + DateTime.Now.Date.Day.ToString() + " "
                                                        + timeOfDay);
                                    endUpdateTime = Convert.ToDateTime(DateTime.Now.Date.Year.ToString() + "-"
                                                        + DateTime.Now.Date.Month.ToString() + "-"
                                                        + DateTime.Now.Date.Day.ToString() + " "
                                                        + timeOfDayEnd);

                                    // localTime is the server clock converted into building 0's
                                    // time zone, so every building's window is judged on that one
                                    // clock.
                                    DateTime localTime = TimeZoneInfo.ConvertTime(DateTime.Now, TimeZoneInfo.FindSystemTimeZoneById(tbTimeZoneText));
                                    #region MissingScoreAlerts
                                    // Missing-score alerts need isScheduleCheck, which the
                                    // pre-2016 rule above may have forced open.
                                    if (isScheduleCheck)
                                    {
                                        string tbAlertCheckDateMissingScores = dtAlerts.Rows[0]["AlertCheckDateMissingScores"].ToString();
                                        // Must parse. An empty stored value throws FormatException
                                        // and ends the pass.
                                        DateTime AlertCheckDateMissingScores = Convert.ToDateTime(tbAlertCheckDateMissingScores);

                                        // Without once-per-day mode this runs on every pass. With
                                        // it, three things must hold: local time inside the
                                        // window, both ends included, and the stored mark before
                                        // today's midnight. With a 17:00 to 21:00 window and a
                                        // mark from yesterday, 17:05 sends, but 21:01 does not.
                                        if (!IsAlertGradeEmailOncePerDay || (IsAlertGradeEmailOncePerDay
                                                                            && localTime >= startUpdateTime         //current time within the send window
                                                                            && localTime <= endUpdateTime
                                                                            && AlertCheckDateMissingScores < DateTime.Today
                                                                            )
                                                                            )
                                        {
                                            // An invalid building reply-to is allowed only when
                                            // teacher addresses serve as the reply-to. Otherwise
                                            // this alert kind is skipped and a warning is written
                                            // on every qualifying pass.
                                            if (!Common_thread_safe.IsValidEmailAddress(tbAlertReplyToEmailAddress) && !IsTeacherEmailAddress)
                                                WriteToErrorLogFileNoSession(SqlGenericFunctions_thread_safe.BuildWarningLogPath(dbCommon.Database), "The AlertReplyToEmailAddress in " + tbname + " is invalid.", dbCommon.Database);
                                            else
                                            {
                                                //arbitrarily choosing 24 hours, so that the system doesn't exclude a day
                                                DateTime dtnow = DateTime.Now;      //current time
                                                DateTime dt24 = dtnow.AddHours(-24);
                                                // Same 24-hour clamp: a mark older than a day is
                                                // raised to now minus 24 hours.
                                                if (AlertCheckDateMissingScores < dt24)
                                                    tbAlertCheckDateMissingScores = dt24.ToString();
                                                tbAlertCheckDateMissingScores = Common_thread_safe.ReformatDateTimeForMySQL(tbAlertCheckDateMissingScores);

                                                // Lists for this building and alert kind: email
                                                // successes and failures, plus failed and sent text
                                                // recipients, which are kept under the
                                                // SendListAttendance and SenttoListAttendance names.
                                                string SendListMissingScores = "";
                                                string SendListEmail = "";
                                                string SendListEmailFailures = "";
                                                string SendListAttendance = "";
                                                string SenttoListAttendance = "";
                                                bool AlertTypeEmail;
                                                string LogMessage = "";
                                                string mobileMessage = "";
                                                // Parent rows for missing scores, fetched with the
                                                // clamped start, building, client number and year.
                                                DataTable dtParentMissingScores = ParentCommon.GetParentMissingScoresAlertData(tbAlertCheckDateMissingScores, tbBuildingNumber, tbBuildingClientNumber, teacherYear, dbCommon);
                                                for (int i = 0; i < dtParentMissingScores.Rows.Count; i++)
                                                {
                                                    long tbrefineFamRefNum = Convert.ToInt64(dtParentMissingScores.Rows[i]["FamRefNum"]);
                                                    long tbStuRefNum = Convert.ToInt64(dtParentMissingScores.Rows[i]["StuRefNum"]);
                                                    string tbTeacher = dtParentMissingScores.Rows[i]["Teacher"].ToString();
                                                    string tbTeacherEmail = dtParentMissingScores.Rows[i]["TeacherEmail"].ToString();
                                                    string CourseName = dtParentMissingScores.Rows[i]["CourseName"].ToString();
                                                    string tbTermCodeDesc = dtParentMissingScores.Rows[i]["TermCodeDesc"].ToString();
                                                    int tbPeriod = Convert.ToInt32(dtParentMissingScores.Rows[i]["Period"]);
                                                    string tbGradeTermCodeDescription = dtParentMissingScores.Rows[i]["GradeTermCodeDescription"].ToString();
                                                    string tbAssignmentName = dtParentMissingScores.Rows[i]["AssignmentName"].ToString();
                                                    string AssignmentDate = dtParentMissingScores.Rows[i]["AssignmentDate"].ToString();
                                                    string AssignmentWeight = dtParentMissingScores.Rows[i]["AssignmentWeight"].ToString();
                                                    string tbAssignmentPoints = dtParentMissingScores.Rows[i]["AssignmentPoints"].ToString();
                                                    string AssignmentScore = dtParentMissingScores.Rows[i]["AssignmentScore"].ToString();
                                                    string tbStudentFirstName = dtParentMissingScores.Rows[i]["StudentFirstName"].ToString();
                                                    string tbStudentName = dtParentMissingScores.Rows[i]["StudentName"].ToString();
                                                    string tbContactName = dtParentMissingScores.Rows[i]["ContactName"].ToString();
                                                    string tbEmailAddress1 = dtParentMissingScores.Rows[i]["ContactEmail1"].ToString();
                                                    string tbEmailAddress2 = dtParentMissingScores.Rows[i]["ContactEmail2"].ToString();
                                                    string tbEmailAddress3 = dtParentMissingScores.Rows[i]["ContactEmail3"].ToString();
                                                    string tbEmailAddress4 = dtParentMissingScores.Rows[i]["ContactEmail4"].ToString();
                                                    string tbEmailAddress5 = dtParentMissingScores.Rows[i]["ContactEmail5"].ToString();
                                                    string tbEmailAddress6 = dtParentMissingScores.Rows[i]["ContactEmail6"].ToString();
                                                    string tbEmailAddress7 = dtParentMissingScores.Rows[i]["ContactEmail7"].ToString();
                                                    string tbEmailAddress8 = dtParentMissingScores.Rows[i]["ContactEmail8"].ToString();
                                                    string tbPublishDate = dtParentMissingScores.Rows[i]["PublishDate"].ToString();
                                                    // IsMissingScoresCheck controls email only. The push
                                                    // and text steps further down in this row do not
                                                    // depend on it.
                                                    bool tbEmail1 = Convert.ToBoolean(dtParentMissingScores.Rows[i]["IsMissingScoresCheck"]);
                                                    bool IsSMSMissingScoresCheck = Convert.ToBoolean(dtParentMissingScores.Rows[i]["IsSMSMissingScoresCheck"]);

                                                    string SendListEmail_Single = "";

                                                    if (tbEmail1)   //Email Parents about Missing Score
                                                    {
                                                        if (Common_thread_safe.IsValidEmailAddress(tbEmailAddress1) ||
                                                            Common_thread_safe.IsValidEmailAddress(tbEmailAddress2) ||
                                                            Common_thread_safe.IsValidEmailAddress(tbEmailAddress3) ||
                                                            Common_thread_safe.IsValidEmailAddress(tbEmailAddress4) ||
                                                            Common_thread_safe.IsValidEmailAddress(tbEmailAddress5) ||
                                                            Common_thread_safe.IsValidEmailAddress(tbEmailAddress6) ||
                                                            Common_thread_safe.IsValidEmailAddress(tbEmailAddress7) ||
                                                            Common_thread_safe.IsValidEmailAddress(tbEmailAddress8)
                                                            )
                                                        {
                                                            string tbAlertReplyToAddress = "";
                                                            // With teacher reply-to on, a teacher with an
                                                            // invalid address ends this row through continue.
                                                            // That also skips the push and text steps later in
                                                            // the row.
                                                            if (IsTeacherEmailAddress)
                                                            {
                                                                if (Common_thread_safe.IsValidEmailAddress(tbTeacherEmail))
                                                                    tbAlertReplyToAddress = tbTeacherEmail;
                                                                else
                                                                {
                                                                    WriteToErrorLogFileNoSession(SqlGenericFunctions_thread_safe.BuildExceptionLogPath(dbCommon.Database),
                                                                        "The teacher, " + tbTeacher + ", has an invalid email address.", dbCommon.Database);
                                                                    continue;
                                                                }
                                                            }
                                                            else
                                                                tbAlertReplyToAddress = tbAlertReplyToEmailAddress;

                                                            string EmailAddressBodySub = "";
                                                            SendListMissingScores = "School Missing Score Alert";
                                                            LogMessage = "Missing Score Alert";

                                                            string mailBody = "";
                                                            // Clients 246 and 1972 get a fixed school-specific
                                                            // parent letter listing student, assignment, date,
                                                            // class, teacher and period. Every other client gets
                                                            // the generic template with the publish date and
                                                            // possible points.
                                                            if (tbBuildingClientNumber == 246 || tbBuildingClientNumber == 1972)
                                                            {
                                                                mailBody = "Dear Parents,<br><br>"
                                                                + "At Hillcrest Academy, we value holding students to a high academic standard."
                                                                + "  We also want all students to not fall behind in their school work."
                                                                + "  Your child has not turned in the following work: <br><br>"
                                                                + " Student Name:  " + tbStudentName
                                                                + "<br> Missing Assignment:  " + tbAssignmentName
                                                                + "<br> Date:  " + AssignmentDate
                                                                + "<br> Class:  " + CourseName
                                                                + "<br> Teacher:  " + tbTeacher
                                                                + "<br> Period:  " + tbPeriod.ToString()

                                                                + "<br><br> Homework Recovery is Hillcrest's afterschool program that offers homework help twice a week."
                                                                + " During this time Mrs. Carter will be available to offer assistance to your child on assignments and help them catch up on late or missing work.  "
                                                                + "Homework Recovery is now held every Tuesday and Thursday "
                                                                + " after school from 3:25 - "
                                                                + "4:30. "

                                                                + "<br><br> If the listed work above is not complete by Tuesday at 3:15 or Thursday at 3:15 by the day closest to this alert,"
                                                                + " your child will need to report to the Academic Support Room, or the Homework Recovery room, to work with Mrs. Carter at 3:25pm on the Tuesday or Thursday closest to when the alert was sent. "

                                                                + "<br><br> Your child will stay until the work is completed or 4:30pm, whichever comes first."

                                                                + "<br><br> If your son or daughter does not show up to Homework Recovery a behavioral Discipline Hour will be assigned."
                                                                + "  Work schedules and school practices are not sufficient reasons to miss Homework Recovery. We ask for your support as parents in making assignment completion a high priority. "

                                                                + "<br><br> If you have a question about the assignment, feel free to contact the teacher."
                                                                + " If you have any other questions on Homework Recovery please contact Mrs.Carter dcarter@hillcrest.example or Jane Miller jmiller@hillcrest.example, Dean of Students. "
                                                                + "<br><br> Thanks, <br><br> John Parker ";
                                                            }
                                                            else
                                                            {

                                                                // Generic parent body. It includes the grading term
                                                                // description and possible points, but not the
                                                                // period.
                                                                mailBody = tbBuildingName + "<br><br>As of " + tbPublishDate + ", " + tbStudentName + " has a missing score in " + CourseName
                                                                    + " (" + tbGradeTermCodeDescription + "), taught by " + tbTeacher
                                                                    + ".  <br>The assignment, " + tbAssignmentName + ", was due on " + AssignmentDate
                                                                    + " and has " + tbAssignmentPoints + " possible points."
                                                                    + "<br><br>You are receiving this Alert because you have requested alerts when your child has a missing score. "
                                                                    + "<br>To change your settings, please log in to your school district's zenretix Family portal.";
                                                            }

                                                            EmailAddressBodySub = mailBody;

                                                            AlertTypeEmail = true;  //HTML
                                                            MailMessage mail = new MailMessage();
                                                            string ErrorsAsReportedByServer = "";
                                                            // Each address is tested again before it is added,
                                                            // and the list string records only the ones added.
                                                            if (Common_thread_safe.IsValidEmailAddress(tbEmailAddress1))
                                                            {
                                                                mail.To.Add(tbEmailAddress1);
                                                                SendListEmail_Single += tbEmailAddress1 + ",";
                                                            }
                                                            if (Common_thread_safe.IsValidEmailAddress(tbEmailAddress2))
                                                            {
                                                                mail.To.Add(tbEmailAddress2);
                                                                SendListEmail_Single += tbEmailAddress2 + ",";
                                                            }
                                                            if (Common_thread_safe.IsValidEmailAddress(tbEmailAddress3))
                                                            {
                                                                mail.To.Add(tbEmailAddress3);
                                                                SendListEmail_Single += tbEmailAddress3 + ",";
                                                            }
                                                            if (Common_thread_safe.IsValidEmailAddress(tbEmailAddress4))
                                                            {
                                                                mail.To.Add(tbEmailAddress4);
                                                                SendListEmail_Single += tbEmailAddress4 + ",";
                                                            }
                                                            if (Common_thread_safe.IsValidEmailAddress(tbEmailAddress5))
                                                            {
                                                                mail.To.Add(tbEmailAddress5);
                                                                SendListEmail_Single += tbEmailAddress5 + ",";
                                                            }
                                                            if (Common_thread_safe.IsValidEmailAddress(tbEmailAddress6))
                                                            {
                                                                mail.To.Add(tbEmailAddress6);
                                                                SendListEmail_Single += tbEmailAddress6 + ",";
                                                            }
                                                            if (Common_thread_safe.IsValidEmailAddress(tbEmailAddress7))
                                                            {
                                                                mail.To.Add(tbEmailAddress7);
                                                                SendListEmail_Single += tbEmailAddress7 + ",";
                                                            }
                                                            if (Common_thread_safe.IsValidEmailAddress(tbEmailAddress8))
                                                            {
                                                                mail.To.Add(tbEmailAddress8);
                                                                SendListEmail_Single += tbEmailAddress8 + ",";
                                                            }
                                                            mail.From = new MailAddress(tbSendFromEmailAddress);
                                                            // The reply-to is the teacher's address or the
                                                            // building's, as chosen above, while From is always
                                                            // the building's.
                                                            mail.ReplyToList.Add(tbAlertReplyToAddress);
                                                            mail.Subject = SendListMissingScores;
                                                            mail.Body = EmailAddressBodySub;
                                                            mail.IsBodyHtml = AlertTypeEmail;
                                                            mail.Priority = MailPriority.Normal;
                                                            // Failure or success moves the family's address list
                                                            // into the matching summary list. Send errors are
                                                            // logged once per message.
                                                            if (!Common_thread_safe.SendEmailByBuildingYear(mail, tbname, teacherYear, tbBuildingNumber, dbCommon, ref ErrorsAsReportedByServer))
                                                            {
                                                                SendListEmailFailures += SendListEmail_Single;
                                                                WriteToErrorLogFileNoSession(SqlGenericFunctions_thread_safe.BuildExceptionLogPath(dbCommon.Database), "An email in Missing Scores Alert failed.", dbCommon.Database);
                                                            }
                                                            else
                                                            {
                                                                SendListEmail += SendListEmail_Single;
                                                            }
                                                        }
                                                    }
                                                    // Push runs for every row that got past the teacher
                                                    // check, even when the family turned email off or
                                                    // has no valid address.
                                                    DataTable alertDeviceDT = TalsaVan.LoadFamilyDeviceTokens(tbrefineFamRefNum, dbCommon);
                                                    if (alertDeviceDT.Rows.Count > 0)
                                                    {
                                                        mobileMessage = "As of " + tbPublishDate + ", " + tbStudentFirstName + " has a " + "missing score in " + CourseName
                                                            + " (" + tbGradeTermCodeDescription + "), taught by " + tbTeacher
                                                            + ".\r\n\r\n" + "The assignment, " + tbAssignmentName + ", was due on " + AssignmentDate
                                                            + " worth " + tbAssignmentPoints + " possible points.";

                                                        // Type value 3 marks missing-score push messages.
                                                        // The text uses the student's first name and the
                                                        // assignment details.
                                                        int PushMessageID = TalsaVan.InsertPushMessage(LogMessage,
                                                                                                        mobileMessage,
                                                                                                        3,
                                                                                                        "ZENRETIX_Alert",
                                                                                                        Source, dbCommon);

                                                        foreach (DataRow r in alertDeviceDT.Rows)
                                                        {
                                                            TalsaVan.InsertPushMessageToQueue(tbrefineFamRefNum, PushMessageID, r["DeviceToken"].ToString(), Convert.ToInt32(r["MobileOS"]), 3, dbCommon);
                                                        }
                                                    }

                                                    // Texts depend only on IsSMSMissingScoresCheck, not
                                                    // on the email flag.
                                                    if (IsSMSMissingScoresCheck)     //Text Parents about Missing Score
                                                    {
                                                        string apFromName = "ZENRETIX_Alert";
                                                        string apSql = "ContactsPhones";        //Phone Numbers
                                                        string apSqlGuardians = "Contacts";      //Guardian Profiles
                                                        string mesgText = "As of " + tbPublishDate + ", " + tbStudentFirstName + " has a " + "missing score in " + CourseName
                                                                + " (" + tbGradeTermCodeDescription + "), taught by " + tbTeacher
                                                                + ". The assignment, " + tbAssignmentName + ", was due on " + AssignmentDate;
                                                        // Phone numbers come from ContactsPhones joined to
                                                        // Contacts on FamRefNum, limited to IsSMS = 1.
                                                        // DISTINCT removes duplicate number rows for the
                                                        // family.
                                                        DataTable apTblBuildingInfo = DataAccess_thread_safe.RunSqlQuerywithDataTable(
                                                                                    "SELECT DISTINCT c.FamRefNum " +
                                                                                    ", cp.Number AS PhoneNum " +
                                                                                    ", cp.SMS_Gateway " +
                                                                                    ", c.MessageCenterLang " +
                                                                                    "FROM " + apSql + " cp " +
                                                                                    "JOIN " + apSqlGuardians + " c " + "ON c.FamRefNum = cp.FamRefNum " +
                                                                                    "WHERE (cp.FamRefNum = " + tbrefineFamRefNum.ToString() +
                                                                                    " AND IsSMS = 1);", dbCommon);

                                                        // loop through phone numbers for each recipient
                                                        if (apTblBuildingInfo.Rows.Count > 0)
                                                        {
                                                            int messageID = 0;
                                                            int jMax = apTblBuildingInfo.Rows.Count;
                                                            // The first row's language decides for the whole
                                                            // family. Anything other than "en-US" has the
                                                            // preview text translated through
                                                            // GoogleTranslation.TranslateText before the message
                                                            // record is created.
                                                            if (apTblBuildingInfo.Rows[0]["MessageCenterLang"].ToString().Equals("en-US"))
                                                            {
                                                                // GenerateMessageID receives the recipient count
                                                                // jMax along with the text. Its returned id ties
                                                                // together every text queued for this family.
                                                                messageID = PhoneSMS.GenerateMessageID(apFromName, mesgText,
                                                                                "", Source, tbBuildingName,
                                                                                PhoneSMS.MessageTypeText, jMax, dbCommon);
                                                            }
                                                            else // translate the message text prior to creating Message row
                                                            {
                                                                string gcTranslatedPreview = GoogleTranslation.TranslateText(
                                                                                                mesgText.Trim(),
                                                                                                apTblBuildingInfo.Rows[0]["MessageCenterLang"].ToString());
                                                                // Only the message record gets the translated text.
                                                                // SendTextToQueue below still passes the
                                                                // untranslated mesgText.
                                                                messageID = PhoneSMS.GenerateMessageID(apFromName, gcTranslatedPreview,
                                                                                "", Source, tbBuildingName,
                                                                                PhoneSMS.MessageTypeText, jMax, dbCommon);
                                                            }
                                                            DateTime apLocalDate = DateTime.Now;
                                                            // "yyyy-MM-dd H:mm:ss" gives an unpadded 24-hour
                                                            // hour, for example 9:05:00 in the morning and
                                                            // 17:05:00 in the evening.
                                                            String apLocalDateFormat = apLocalDate.ToString("yyyy-MM-dd H:mm:ss");

                                                            foreach (DataRow dr in apTblBuildingInfo.Rows)
                                                            {
                                                                string gateway_LoopValue = dr["SMS_Gateway"].ToString();
                                                                string phoneNumber_forSMS =
                                                                        PhoneSMS.FormatPhoneNumber(dr["PhoneNum"].ToString());
                                                                // An id of 0 or less means no message record was
                                                                // created, so nothing is queued for any number.
                                                                if (messageID > 0)
                                                                {
                                                                    // SendTextToQueue returning false puts the contact
                                                                    // name and number on the not-texted list. Returning
                                                                    // true puts them on the texted list. Each entry ends
                                                                    // with a comma.
                                                                    if (!PhoneSMS.SendTextToQueue(phoneNumber_forSMS, gateway_LoopValue, mesgText,
                                                                            tbBuildingNumber.ToString().PadLeft(3, '0'),
                                                                            tbrefineFamRefNum.ToString(), tbContactName, "", "", apFromName,
                                                                            apLocalDateFormat, Source, messageID, messageID, dbCommon))
                                                                        SendListAttendance += tbContactName + " " + phoneNumber_forSMS + ",";
                                                                    else
                                                                        SenttoListAttendance += tbContactName + " " + phoneNumber_forSMS + ",";
                                                                }
                                                            }
                                                        }
                                                    }
                                                }

                                                #region Missing Score alerts to students
                                                //Send alerts to students
                                                int recordCount2 = 0;
                                                // The student query runs even when student score
                                                // emails are off; only the loop below is gated by
                                                // the setting.
                                                DataTable dtStuMissingScores = StudentCommon.GetStudentMissingScoresAlertData(tbAlertCheckDateMissingScores, tbBuildingNumber, teacherYear, dbCommon);
                                                // When the setting is off, recordCount2 stays 0, so
                                                // the check-date update below depends on parent rows
                                                // alone.
                                                if (Convert.ToBoolean(dtAlerts.Rows[0]["IsAllowStudentScoreEmails"]))
                                                {
                                                    for (int j = 0; j < dtStuMissingScores.Rows.Count; j++)
                                                    {
                                                        long tbStuRefNum = Convert.ToInt64(dtStuMissingScores.Rows[j]["StuRefNum"]);
                                                        string tbTeacher = dtStuMissingScores.Rows[j]["Teacher"].ToString();
                                                        string tbTeacherEmail = dtStuMissingScores.Rows[j]["TeacherEmail"].ToString();
                                                        string CourseName = dtStuMissingScores.Rows[j]["CourseName"].ToString();
                                                        string tbTermCodeDesc = dtStuMissingScores.Rows[j]["TermCodeDesc"].ToString();
                                                        int tbPeriod = Convert.ToInt32(dtStuMissingScores.Rows[j]["Period"]);
                                                        string tbGradeTermCodeDescription = dtStuMissingScores.Rows[j]["GradeTermCodeDescription"].ToString();
                                                        string tbAssignmentName = dtStuMissingScores.Rows[j]["AssignmentName"].ToString();
                                                        string AssignmentDate = dtStuMissingScores.Rows[j]["AssignmentDate"].ToString();
                                                        string AssignmentWeight = dtStuMissingScores.Rows[j]["AssignmentWeight"].ToString();
                                                        string tbAssignmentPoints = dtStuMissingScores.Rows[j]["AssignmentPoints"].ToString();
                                                        string AssignmentScore = dtStuMissingScores.Rows[j]["AssignmentScore"].ToString();
                                                        string tbStudentFirstName = dtStuMissingScores.Rows[j]["StudentFirstName"].ToString();
                                                        string tbStudentName = dtStuMissingScores.Rows[j]["StudentName"].ToString();
                                                        string tbEmailAddress1 = dtStuMissingScores.Rows[j]["StudentEmail1"].ToString();
                                                        string tbEmailAddress2 = dtStuMissingScores.Rows[j]["StudentEmail2"].ToString();
                                                        string tbPublishDate = dtStuMissingScores.Rows[j]["PublishDate"].ToString();
                                                        bool tbEmail1 = Convert.ToBoolean(dtStuMissingScores.Rows[j]["IsMissingScoresCheck"]);
                                                        bool IsSMSMissingScoresCheck2 = Convert.ToBoolean(dtStuMissingScores.Rows[j]["IsSMSMissingScoresCheck"]);

                                                        // Email for students needs the row's own
                                                        // IsMissingScoresCheck flag as well as the building
                                                        // setting checked above.
                                                        if (tbEmail1)   //Email Students about Missing Score
                                                        {
                                                            if (Common_thread_safe.IsValidEmailAddress(tbEmailAddress1) ||
                                                                Common_thread_safe.IsValidEmailAddress(tbEmailAddress2))
                                                            {
                                                                string tbAlertReplyToAddress = "";
                                                                if (IsTeacherEmailAddress)
                                                                {
                                                                    if (Common_thread_safe.IsValidEmailAddress(tbTeacherEmail))
                                                                        tbAlertReplyToAddress = tbTeacherEmail;
                                                                    else
                                                                    {
                                                                        WriteToErrorLogFileNoSession(SqlGenericFunctions_thread_safe.BuildExceptionLogPath(dbCommon.Database),
                                                                            "The teacher, " + tbTeacher + ", has an invalid email address.", dbCommon.Database);
                                                                        // continue here also skips this student's text step.
                                                                        continue;
                                                                    }
                                                                }
                                                                else
                                                                    tbAlertReplyToAddress = tbAlertReplyToEmailAddress;

                                                                string EmailAddressBodySub = "";
                                                                SendListMissingScores = "School Missing Score Alert";
                                                                LogMessage = "Missing Score Alert";

                                                                string mailBody = "";
                                                                // Same 246 and 1972 split as the parent mail, with a
                                                                // letter written to the student.
                                                                if (tbBuildingClientNumber == 246 || tbBuildingClientNumber == 1972)
                                                                {
                                                                    mailBody = "Dear Students,<br><br>"
                                                                    + "At Hillcrest Academy, we value holding students to a high academic standard."
                                                                    + "  We also want all students to not fall behind in their school work."
                                                                    + "  You have not turned in the following work: <br><br>"
                                                                    + " Student Name:  " + tbStudentName
                                                                    + "<br> Missing Assignment:  " + tbAssignmentName
                                                                    + "<br> Date:  " + AssignmentDate
                                                                    + "<br> Class:  " + CourseName
                                                                    + "<br> Teacher:  " + tbTeacher
                                                                    + "<br> Period:  " + tbPeriod.ToString()

                                                                    + "<br><br> Homework Recovery is Hillcrest's afterschool program that offers homework help twice a week."
                                                                    + " During this time an Academic Support Teacher will be available to offer assistance to you on assignments and help you catch up on late or missing work. "
                                                                    + " Homework Recovery for missing work is now held every Tuesday and Thursday after school from 3:30"
                                                                    + " - 4:15. "

                                                                    + "<br><br> If the listed work above is not complete by Tuesday at 3:15 or Thursday at 3:15 by the day closest to this alert,"
                                                                    + " you will need to report to the Academic Support Room to work on the assignment at 3:30pm on the Tuesday or Thursday "
                                                                    + "closest to when the alert was sent. "

                                                                    + "<br><br> You will stay until the work is completed or 4:15pm, whichever comes first."

                                                                    + "<br><br> For Freshmen and Sophomores that do not show up to Homework Recovery a behavioral Discipline Hour will be assigned. "
                                                                    + " Work schedules and school practices are not sufficient reasons to miss Homework Recovery. "
                                                                    + "We ask that you make assignment completion a high priority. "
                                                                    + "For Juniors with 3 or more missing assignments that do not show up to Homework Recovery, a behavioral Discipline Hour will be assigned. "

                                                                    + "<br><br> If you have a question about the assignment, feel free to contact the teacher. "
                                                                    + "If you have any other questions on Homework Recovery please contact "
                                                                    + "Mrs."
                                                                    + "Carter "
                                                                    + "dcarter@hillcrest.example "
                                                                    + "or "
                                                                    + "Jane Miller"
                                                                    + " jmiller@hillcrest.example, Dean of Students. "
                                                                    + "<br><br> Thanks, <br><br> John Parker ";
                                                                }
                                                                else
                                                                {
                                                                    mailBody = tbBuildingName + "<br><br>As of " + tbPublishDate + ", " + tbStudentName + " has a missing score in " + CourseName
                                                                        + " (" + tbGradeTermCodeDescription + "), taught by " + tbTeacher
                                                                        + ".  <br>The assignment, " + tbAssignmentName + ", was due on " + AssignmentDate
                                                                        + " and has " + tbAssignmentPoints + " possible points."
                                                                        + "<br><br>You are receiving this Alert because you have requested alerts when you have a missing score. "
                                                                        + "<br>To change your settings, please log in to your school district's zenretix Student portal.";
                                                                }

                                                                EmailAddressBodySub = mailBody;

                                                                AlertTypeEmail = true;  //HTML

                                                                MailMessage mail = new MailMessage();
                                                                string ErrorsAsReportedByServer = "";
                                                                // Student recipients are collected separately, then
                                                                // merged into the same success or failure list as
                                                                // parents.
                                                                string SendListEmailStudents = "";    //Email
                                                                if (Common_thread_safe.IsValidEmailAddress(tbEmailAddress1))
                                                                {
                                                                    mail.To.Add(tbEmailAddress1);
                                                                    SendListEmailStudents += tbEmailAddress1 + ",";
                                                                }
                                                                if (Common_thread_safe.IsValidEmailAddress(tbEmailAddress2))
                                                                {
                                                                    mail.To.Add(tbEmailAddress2);
                                                                    SendListEmailStudents += tbEmailAddress2 + ",";
                                                                }

                                                                mail.From = new MailAddress(tbSendFromEmailAddress);
                                                                mail.ReplyToList.Add(tbAlertReplyToAddress);
                                                                mail.Subject = SendListMissingScores;
                                                                mail.Body = EmailAddressBodySub;
                                                                mail.IsBodyHtml = AlertTypeEmail;
                                                                mail.Priority = MailPriority.Normal;
                                                                if (!Common_thread_safe.SendEmailByBuildingYear(mail, tbname, teacherYear, tbBuildingNumber, dbCommon, ref ErrorsAsReportedByServer))
                                                                {
                                                                    SendListEmailFailures += SendListEmailStudents;
                                                                    WriteToErrorLogFileNoSession(SqlGenericFunctions_thread_safe.BuildExceptionLogPath(dbCommon.Database), "An email in Missing Scores Alert failed.", dbCommon.Database);
                                                                }
                                                                else
                                                                {
                                                                    SendListEmail += SendListEmailStudents;
                                                                }
                                                            }
                                                        }

                                                        // Student texts depend on the row's own
                                                        // IsSMSMissingScoresCheck.
                                                        if (IsSMSMissingScoresCheck2)     //Text Students about Missing Score
                                                        {
                                                            string apFromName = "ZENRETIX_Alert";
                                                            string mesgText = "As of " + tbPublishDate + ", " + tbStudentFirstName + " has a " + "missing score in " + CourseName
                                                                    + " (" + tbGradeTermCodeDescription + "), taught by " + tbTeacher
                                                                    + ". The assignment, " + tbAssignmentName + ", was due on " + AssignmentDate;
                                                            // Student numbers come from StuContactRefOther by
                                                            // StuRefNum with IsSMS = 1, not from the family
                                                            // phone table.
                                                            DataTable apTblBuildingInfo = DataAccess_thread_safe.RunSqlQuerywithDataTable(
                                                                                        "SELECT DISTINCT StuRefNum " +
                                                                                        ", CellPhoneNumber " +
                                                                                        ", SMS_Gateway " +
                                                                                        ", MessageCenterLang " +
                                                                                        "FROM " + fam_tbname + " " +
                                                                                        "WHERE StuRefNum = " + tbStuRefNum.ToString() +
                                                                                        " AND IsSMS = 1;", dbCommon);
                                                            // loop through phone numbers for each recipient
                                                            if (apTblBuildingInfo.Rows.Count > 0)
                                                            {
                                                                int messageID = 0;
                                                                int jMax = apTblBuildingInfo.Rows.Count;
                                                                if (apTblBuildingInfo.Rows[0]["MessageCenterLang"].ToString().Equals("en-US"))
                                                                {
                                                                    messageID = PhoneSMS.GenerateMessageID(apFromName, mesgText,
                                                                                    "", Source, tbBuildingName,
                                                                                    PhoneSMS.MessageTypeText, jMax, dbCommon);
                                                                }
                                                                else // translate the message text prior to creating Message row
                                                                {
                                                                    string gcTranslatedPreview = GoogleTranslation.TranslateText(
                                                                                                    mesgText.Trim(),
                                                                                                    apTblBuildingInfo.Rows[0]["MessageCenterLang"].ToString());
                                                                    messageID = PhoneSMS.GenerateMessageID(apFromName, gcTranslatedPreview,
                                                                                    "", Source, tbBuildingName,
                                                                                    PhoneSMS.MessageTypeText, jMax, dbCommon);
                                                                }
                                                                DateTime apLocalDate = DateTime.Now;
                                                                String apLocalDateFormat = apLocalDate.ToString("yyyy-MM-dd H:mm:ss");

                                                                foreach (DataRow dr in apTblBuildingInfo.Rows)
                                                                {
                                                                    string gateway_LoopValue = dr["SMS_Gateway"].ToString();
                                                                    string phoneNumber_forSMS =
                                                                            PhoneSMS.FormatPhoneNumber(dr["CellPhoneNumber"].ToString());
                                                                    if (messageID > 0)
                                                                    {
                                                                        // The student goes into the StuRefNum and name
                                                                        // arguments with the family arguments empty, the
                                                                        // reverse of the parent call.
                                                                        if (!PhoneSMS.SendTextToQueue(phoneNumber_forSMS, gateway_LoopValue, mesgText,
                                                                                tbBuildingNumber.ToString().PadLeft(3, '0'),
                                                                                "", "", tbStuRefNum.ToString(), tbStudentName, apFromName,
                                                                                apLocalDateFormat, Source, messageID, messageID, dbCommon))
                                                                            SendListAttendance += tbStudentName + " " + phoneNumber_forSMS + ",";
                                                                        else
                                                                            SenttoListAttendance += tbStudentName + " " + phoneNumber_forSMS + ",";
                                                                    }
                                                                }
                                                            }
                                                        }
                                                    }
                                                    // Set after the loop, so it counts every student row
                                                    // returned, not only the rows that were sent.
                                                    recordCount2 = dtStuMissingScores.Rows.Count;
                                                }

                                                #endregion

                                                int recordCount1 = dtParentMissingScores.Rows.Count;
                                                if (recordCount1 > 0 || recordCount2 > 0)
                                                {
                                                    string lastUpdated = "";
                                                    // The new mark is the UpdateDate of the last parent
                                                    // row, or of the last student row when there are no
                                                    // parent rows, so it depends on the row order the
                                                    // queries return. With three parent rows, row index
                                                    // 2 supplies it.
                                                    if (recordCount1 > 0)
                                                        lastUpdated = Common_thread_safe.ReformatDateTimeForMySQL(dtParentMissingScores.Rows[recordCount1 - 1]["UpdateDate"].ToString());
                                                    else if (recordCount2 > 0)
                                                        lastUpdated = Common_thread_safe.ReformatDateTimeForMySQL(dtStuMissingScores.Rows[recordCount2 - 1]["UpdateDate"].ToString());

                                                    // Written even when every send failed, so failed
                                                    // rows are not retried once the mark passes them.
                                                    DataAccess_thread_safe.RunNonQueryTransaction("UPDATE " + tbname + " SET AlertCheckDateMissingScores = '" + lastUpdated + "';", dbCommon);
                                                    //strip off trailing comma
                                                    if (SendListEmailFailures != "")
                                                        SendListEmailFailures = SendListEmailFailures.Remove(SendListEmailFailures.Length - 1, 1);
                                                    if (SendListEmail != "")
                                                        SendListEmail = SendListEmail.Remove(SendListEmail.Length - 1, 1);
                                                    string buildNum = tbBuildingNumber.ToString();
                                                    buildNum = buildNum.PadLeft(3, '0');
                                                    // The summary lists the building reply-to even when
                                                    // teacher addresses were used as the reply-to on
                                                    // each message.
                                                    string LogInformation = "<table>"
                                                               + "<tr><td>" + schYear + " " + tbBuildingName + "(" + buildNum + ")"
                                                               + " Missing Score alerts sent by Background Alerts. </td></tr>"
                                                               + "<tr><td>From:  " + tbSendFromEmailAddress + "</td></tr><tr><td>Reply To Address:  " + tbAlertReplyToEmailAddress + "</td></tr>"
                                                               + "<tr><td>Subject:  " + SendListMissingScores + "</td></tr><tr><td>"
                                                               + "Listed addressess were NOT emailed due to an error:  </td></tr><tr><td>"
                                                               + SendListEmailFailures
                                                               + "</td></tr>"
                                                               + "<tr><td>Listed addressess were emailed:  </td></tr><tr><td>" + SendListEmail + "</td></tr></table>";
                                                    SqlGenericFunctions_thread_safe.WriteToExternalCommunicationDetailLogTable(1, buildNum,
                                                                                                            schYear, LogInformation,
                                                                                                            4,
                                                                "Background Alerts", dbCommon);
                                                    if (SendListAttendance != "")
                                                        SendListAttendance = SendListAttendance.Remove(SendListAttendance.Length - 1, 1);
                                                    if (SenttoListAttendance != "")
                                                        SenttoListAttendance = SenttoListAttendance.Remove(SenttoListAttendance.Length - 1, 1);
                                                    // Second summary, for texts. It is written whenever
                                                    // rows were found, so both lists may be empty.
                                                    string LogInformation2 = "<table>"
                                                                 + "<tr><td>" + schYear + " " + tbBuildingName + "(" + buildNum + ")"
                                                                 + " Missing Score alerts sent by Background Alerts. </td></tr>"
                                                                 + "<tr><td>Message Type:  " + SendListMissingScores + "</td></tr>"
                                                                 + "<tr><td>Listed numbers were NOT texted due to an error:  </td></tr>"
                                                                 + "<tr><td>"
                                                                 + SendListAttendance
                                                                 + "</td></tr>"
                                                                 + "<tr><td>Listed names were texted:  </td></tr><tr><td>"
                                                                 + SenttoListAttendance + "</td></tr></table>";
                                                    SqlGenericFunctions_thread_safe.WriteToExternalCommunicationDetailLogTable(3,
                                                                                                            buildNum, schYear, LogInformation2,
                                                                                                            4,
                                                                "Background Alerts", dbCommon);

                                                }
                                            }
                                        }
                                    }
                                    #endregion

                                    #region LateScoreAlerts
                                    /////////////////////
                                    ////Late score alerts
                                    /////////////////////
                                    if (isScheduleCheck)
                                    {
                                        // Late-score alerts follow the same gate, window and clamp
                                        // as missing scores, with their own check-date column.
                                        string tbAlertCheckDateLateScores = dtAlerts.Rows[0]["AlertCheckDateLateScores"].ToString();
                                        DateTime AlertCheckDateLateScores = Convert.ToDateTime(tbAlertCheckDateLateScores);

                                        // Same three conditions as for missing scores, tested
                                        // against AlertCheckDateLateScores.
                                        if (!IsAlertGradeEmailOncePerDay || (IsAlertGradeEmailOncePerDay
                                                                            && localTime >= startUpdateTime         //current time within the send window
                                                                            && localTime <= endUpdateTime
                                                                            && AlertCheckDateLateScores < DateTime.Today
                                                                            )
                                            )
                                        {
                                            // Same reply-to rule: skip and warn unless the
                                            // building reply-to is valid or teacher addresses are
                                            // in use.
                                            if (!Common_thread_safe.IsValidEmailAddress(tbAlertReplyToEmailAddress) && !IsTeacherEmailAddress)
                                                WriteToErrorLogFileNoSession(SqlGenericFunctions_thread_safe.BuildWarningLogPath(dbCommon.Database), "The AlertReplyToEmailAddress in " + tbname + " is invalid.", dbCommon.Database);
                                            else
                                            {
                                                //arbitrarily choosing 24 hours, so that the system doesn't exclude a day
                                                DateTime dtnow = DateTime.Now;      //current time

                                                DateTime dt24 = dtnow.AddHours(-24);
                                                // Same 24-hour clamp on the late-score mark.
                                                if (AlertCheckDateLateScores < dt24)
                                                    tbAlertCheckDateLateScores = dt24.ToString();
                                                tbAlertCheckDateLateScores = Common_thread_safe.ReformatDateTimeForMySQL(tbAlertCheckDateLateScores);

                                                string SendListLateScores = "";
                                                string SendListEmail = "";
                                                string SendListEmailFailures = "";
                                                string SendListAttendance = "";
                                                string SenttoListAttendance = "";
                                                bool AlertTypeEmail;
                                                string LogMessage = "";
                                                string mobileMessage = "";
                                                // Parent late-score rows. Unlike the missing-score
                                                // call, no client number is passed.
                                                DataTable dtParentLateScores = ParentCommon.GetParentLateScoresAlertData(tbAlertCheckDateLateScores, tbBuildingNumber, teacherYear, dbCommon);
                                                for (int i = 0; i < dtParentLateScores.Rows.Count; i++)
                                                {
                                                    long tbrefineFamRefNum = Convert.ToInt64(dtParentLateScores.Rows[i]["FamRefNum"]);
                                                    long tbStuRefNum = Convert.ToInt64(dtParentLateScores.Rows[i]["StuRefNum"]);
                                                    string tbTeacher = dtParentLateScores.Rows[i]["Teacher"].ToString();
                                                    string tbTeacherEmail = dtParentLateScores.Rows[i]["TeacherEmail"].ToString();
                                                    string CourseName = dtParentLateScores.Rows[i]["CourseName"].ToString();
                                                    string tbTermCodeDesc = dtParentLateScores.Rows[i]["TermCodeDesc"].ToString();
                                                    int tbPeriod = Convert.ToInt32(dtParentLateScores.Rows[i]["Period"]);
                                                    string tbGradeTermCodeDescription = dtParentLateScores.Rows[i]["GradeTermCodeDescription"].ToString();
                                                    string tbAssignmentName = dtParentLateScores.Rows[i]["AssignmentName"].ToString();
                                                    string AssignmentDate = dtParentLateScores.Rows[i]["AssignmentDate"].ToString();
                                                    string AssignmentWeight = dtParentLateScores.Rows[i]["AssignmentWeight"].ToString();
                                                    string tbAssignmentPoints = dtParentLateScores.Rows[i]["AssignmentPoints"].ToString();
                                                    string AssignmentScore = dtParentLateScores.Rows[i]["AssignmentScore"].ToString();
                                                    string tbStudentFirstName = dtParentLateScores.Rows[i]["StudentFirstName"].ToString();
                                                    string tbStudentName = dtParentLateScores.Rows[i]["StudentName"].ToString();
                                                    string tbContactName = dtParentLateScores.Rows[i]["ContactName"].ToString();
                                                    string tbEmailAddress1 = dtParentLateScores.Rows[i]["ContactEmail1"].ToString();
                                                    string tbEmailAddress2 = dtParentLateScores.Rows[i]["ContactEmail2"].ToString();
                                                    string tbEmailAddress3 = dtParentLateScores.Rows[i]["ContactEmail3"].ToString();
                                                    string tbEmailAddress4 = dtParentLateScores.Rows[i]["ContactEmail4"].ToString();
                                                    string tbEmailAddress5 = dtParentLateScores.Rows[i]["ContactEmail5"].ToString();
                                                    string tbEmailAddress6 = dtParentLateScores.Rows[i]["ContactEmail6"].ToString();
                                                    string tbEmailAddress7 = dtParentLateScores.Rows[i]["ContactEmail7"].ToString();
                                                    string tbEmailAddress8 = dtParentLateScores.Rows[i]["ContactEmail8"].ToString();
                                                    string tbPublishDate = dtParentLateScores.Rows[i]["PublishDate"].ToString();
                                                    // IsLateScoresCheck controls email, and
                                                    // IsSMSLateScoresCheck controls texts on its own.
                                                    bool tbEmail1 = Convert.ToBoolean(dtParentLateScores.Rows[i]["IsLateScoresCheck"]);
                                                    bool IsLateScoreSMS = Convert.ToBoolean(dtParentLateScores.Rows[i]["IsSMSLateScoresCheck"]);

                                                    string SendListEmail_Single = "";

                                                    if (tbEmail1)   //Email Parents about Late Score
                                                    {
                                                        if (Common_thread_safe.IsValidEmailAddress(tbEmailAddress1) ||
                                                            Common_thread_safe.IsValidEmailAddress(tbEmailAddress2) ||
                                                            Common_thread_safe.IsValidEmailAddress(tbEmailAddress3) ||
                                                            Common_thread_safe.IsValidEmailAddress(tbEmailAddress4) ||
                                                            Common_thread_safe.IsValidEmailAddress(tbEmailAddress5) ||
                                                            Common_thread_safe.IsValidEmailAddress(tbEmailAddress6) ||
                                                            Common_thread_safe.IsValidEmailAddress(tbEmailAddress7) ||
                                                            Common_thread_safe.IsValidEmailAddress(tbEmailAddress8)
                                                        )
                                                        {
                                                            string tbAlertReplyToAddress = "";
                                                            // An invalid teacher address skips this row's email,
                                                            // push and text through continue.
                                                            if (IsTeacherEmailAddress)
                                                            {
                                                                if (Common_thread_safe.IsValidEmailAddress(tbTeacherEmail))
                                                                    tbAlertReplyToAddress = tbTeacherEmail;
                                                                else
                                                                {
                                                                    WriteToErrorLogFileNoSession(SqlGenericFunctions_thread_safe.BuildExceptionLogPath(dbCommon.Database),
                                                                        "The teacher, " + tbTeacher + ", has an invalid email address.", dbCommon.Database);
                                                                    continue;
                                                                }
                                                            }
                                                            else
                                                                tbAlertReplyToAddress = tbAlertReplyToEmailAddress;

                                                            string EmailAddressBodySub = "";

                                                            SendListLateScores = "School Late Score Alert";
                                                            LogMessage = "Late Assignment Alert";

                                                            string mailBody = "";
                                                            // Clients 246 and 1972 get a fixed letter about late
                                                            // work. Every other client gets the generic
                                                            // late-score template.
                                                            if (tbBuildingClientNumber == 246 || tbBuildingClientNumber == 1972)
                                                            {
                                                                mailBody = "Dear Parents,<br><br>"
                                                                        + "At Hillcrest Academy, we value holding students to a high academic standard."
                                                                        + "  We also want all students to not fall behind in their school work."
                                                                        + "  Your child has turned in the following work late: <br><br>"
                                                                        + " Student Name:  " + tbStudentName
                                                                        + "<br> Late Assignment:  " + tbAssignmentName
                                                                        + "<br> Date:  " + AssignmentDate
                                                                        + "<br> Class:  " + CourseName
                                                                        + "<br> Teacher:  " + tbTeacher
                                                                        + "<br> Period:  " + tbPeriod.ToString()

                                                                        + "<br><br> CRAM is Hillcrest's afterschool program that offers homework help twice a week."
                                                                        + " During this time Mrs. Carter will be available to offer assistance to your child on assignments and help them catch up on late or missing work.  "
                                                                        + "CRAM is now held every Tuesday and Thursday "
                                                                        + " after school from 3:25 - "
                                                                        + "4:30. "

                                                                        + "<br><br> If the listed work above is not complete by Tuesday at 3:15 or Thursday at 3:15 by the day closest to this alert,"
                                                                        + " your child will need to report to the Academic Support Room, or the CRAM room, to work with Mrs. Carter at 3:25pm on the Tuesday or Thursday closest to when the alert was sent. "

                                                                        + "<br><br> Your child will stay until the work is completed or 4:30pm, whichever comes first."

                                                                        + "<br><br> If your son or daughter does not show up to CRAM, a behavioral Discipline Hour will be assigned."
                                                                        + "  Work schedules and school practices are not sufficient reasons to miss CRAM. We ask for your support as parents in making assignment completion a high priority. "

                                                                        + "<br><br> If you have a question about the assignment, feel free to contact the teacher."
                                                                        + " If you have any other questions on CRAM please contact Mrs.Carter dcarter@hillcrest.example or Jane Miller jmiller@hillcrest.example, Dean of Students. "
                                                                        + "<br><br> Thanks, <br><br> John Parker ";
                                                            }
                                                            else
                                                            {
                                                                // Generic late-score parent body with the publish
                                                                // date, term description and possible points.
                                                                mailBody = tbBuildingName + "<br><br>As of " + tbPublishDate + ", " + tbStudentName + " has a late score in " + CourseName
                                                                    + " (" + tbGradeTermCodeDescription + "), taught by " + tbTeacher
                                                                    + ".  <br>The assignment, " + tbAssignmentName + ", was due on " + AssignmentDate
                                                                    + " and has " + tbAssignmentPoints + " possible points."
                                                                    + "<br><br>You are receiving this Alert because you have requested alerts when your child has a late score. "
                                                                    + "<br>To change your settings, please log in to your school district's zenretix Family portal.";

                                                            }

                                                            EmailAddressBodySub = mailBody;
                                                            AlertTypeEmail = true;  //HTML
                                                            MailMessage mail = new MailMessage();
                                                            string ErrorsAsReportedByServer = "";
                                                            if (Common_thread_safe.IsValidEmailAddress(tbEmailAddress1))
                                                            {
                                                                mail.To.Add(tbEmailAddress1);
                                                                SendListEmail_Single += tbEmailAddress1 + ",";
                                                            }
                                                            if (Common_thread_safe.IsValidEmailAddress(tbEmailAddress2))
                                                            {
                                                                mail.To.Add(tbEmailAddress2);
                                                                SendListEmail_Single += tbEmailAddress2 + ",";
                                                            }
                                                            if (Common_thread_safe.IsValidEmailAddress(tbEmailAddress3))
                                                            {
                                                                mail.To.Add(tbEmailAddress3);
                                                                SendListEmail_Single += tbEmailAddress3 + ",";
                                                            }
                                                            if (Common_thread_safe.IsValidEmailAddress(tbEmailAddress4))
                                                            {
                                                                mail.To.Add(tbEmailAddress4);
                                                                SendListEmail_Single += tbEmailAddress4 + ",";
                                                            }
                                                            if (Common_thread_safe.IsValidEmailAddress(tbEmailAddress5))
                                                            {
                                                                mail.To.Add(tbEmailAddress5);
                                                                SendListEmail_Single += tbEmailAddress5 + ",";
                                                            }
                                                            if (Common_thread_safe.IsValidEmailAddress(tbEmailAddress6))
                                                            {
                                                                mail.To.Add(tbEmailAddress6);
                                                                SendListEmail_Single += tbEmailAddress6 + ",";
                                                            }
                                                            if (Common_thread_safe.IsValidEmailAddress(tbEmailAddress7))
                                                            {
                                                                mail.To.Add(tbEmailAddress7);
                                                                SendListEmail_Single += tbEmailAddress7 + ",";
                                                            }
                                                            if (Common_thread_safe.IsValidEmailAddress(tbEmailAddress8))
                                                            {
                                                                mail.To.Add(tbEmailAddress8);
                                                                SendListEmail_Single += tbEmailAddress8 + ",";
                                                            }

                                                            // From is the building's address and the reply-to
                                                            // was chosen above.
                                                            mail.From = new MailAddress(tbSendFromEmailAddress);
                                                            mail.ReplyToList.Add(tbAlertReplyToAddress);
                                                            mail.Subject = SendListLateScores;
                                                            mail.Body = EmailAddressBodySub;
                                                            mail.IsBodyHtml = AlertTypeEmail;
                                                            mail.Priority = MailPriority.Normal;
                                                            // Failures are logged and listed, and the row then
                                                            // goes on to push and text.
                                                            if (!Common_thread_safe.SendEmailByBuildingYear(mail, tbname, teacherYear, tbBuildingNumber, dbCommon, ref ErrorsAsReportedByServer))
                                                            {
                                                                SendListEmailFailures += SendListEmail_Single;
                                                                WriteToErrorLogFileNoSession(SqlGenericFunctions_thread_safe.BuildExceptionLogPath(dbCommon.Database), "An email in Late Scores Alert failed.", dbCommon.Database);
                                                            }
                                                            else
                                                            {
                                                                SendListEmail += SendListEmail_Single;
                                                            }
                                                        }
                                                    }
                                                    // Push for late scores runs whether or not email was
                                                    // sent for this row.
                                                    DataTable alertDeviceDT = TalsaVan.LoadFamilyDeviceTokens(tbrefineFamRefNum, dbCommon);
                                                    if (alertDeviceDT.Rows.Count > 0)
                                                    {
                                                        mobileMessage = "As of " + tbPublishDate + ", " + tbStudentFirstName + " has a " + "late score in " + CourseName
                                                            + " (" + tbGradeTermCodeDescription + "), taught by " + tbTeacher
                                                            + ".\r\n\r\n" + "The assignment, " + tbAssignmentName + ", was due on " + AssignmentDate
                                                            + ".\r\nPlease work with your student to turn in the assignment.";

                                                        // Type value 4 marks late-score push messages. The
                                                        // text adds a request to turn the assignment in.
                                                        int PushMessageID = TalsaVan.InsertPushMessage(LogMessage,
                                                                                                        mobileMessage,
                                                                                                       4,
                                                                                                       "ZENRETIX_Alert",
                                                                                                       Source, dbCommon);

                                                        foreach (DataRow r in alertDeviceDT.Rows)
                                                        {
                                                            TalsaVan.InsertPushMessageToQueue(tbrefineFamRefNum, PushMessageID, r["DeviceToken"].ToString(), Convert.ToInt32(r["MobileOS"]), 3, dbCommon);
                                                        }
                                                    }

                                                    // Texts for parents depend only on
                                                    // IsSMSLateScoresCheck.
                                                    if (IsLateScoreSMS)     //Text Parents about Late Score
                                                    {
                                                        string apFromName = "ZENRETIX_Alert";
                                                        string apSql = "ContactsPhones";        //Phone Numbers
                                                        string apSqlGuardians = "Contacts";      //Guardian Profiles
                                                        string mesgText = "As of " + tbPublishDate + ", " + tbStudentFirstName + " has a " + "late score in " + CourseName
                                                                + " (" + tbGradeTermCodeDescription + "), taught by " + tbTeacher
                                                                + ". The assignment, " + tbAssignmentName + ", was due on " + AssignmentDate;
                                                        // Same family phone lookup as for missing scores:
                                                        // ContactsPhones joined to Contacts, IsSMS = 1.
                                                        DataTable apTblBuildingInfo = DataAccess_thread_safe.RunSqlQuerywithDataTable(
                                                                                    "SELECT DISTINCT c.FamRefNum " +
                                                                                    ", cp.Number AS PhoneNum " +
                                                                                    ", cp.SMS_Gateway " +
                                                                                    ", c.MessageCenterLang " +
                                                                                    "FROM " + apSql + " cp " +
                                                                                    "JOIN " + apSqlGuardians + " c " + "ON c.FamRefNum = cp.FamRefNum " +
                                                                                    "WHERE (cp.FamRefNum = " + tbrefineFamRefNum.ToString() +
                                                                                    " AND IsSMS = 1);", dbCommon);

                                                        // loop through phone numbers for each recipient
                                                        if (apTblBuildingInfo.Rows.Count > 0)
                                                        {
                                                            int messageID = 0;
                                                            int jMax = apTblBuildingInfo.Rows.Count;
                                                            // The first row's language picks translation for the
                                                            // message record, as in the missing-score path.
                                                            if (apTblBuildingInfo.Rows[0]["MessageCenterLang"].ToString().Equals("en-US"))
                                                            {
                                                                messageID = PhoneSMS.GenerateMessageID(apFromName, mesgText,
                                                                                "", Source, tbBuildingName,
                                                                                PhoneSMS.MessageTypeText, jMax, dbCommon);
                                                            }
                                                            else // translate the message text prior to creating Message row
                                                            {
                                                                // Only the message record gets the translated
                                                                // preview; the queue keeps the original text.
                                                                string gcTranslatedPreview = GoogleTranslation.TranslateText(
                                                                                                mesgText.Trim(),
                                                                                                apTblBuildingInfo.Rows[0]["MessageCenterLang"].ToString());
                                                                messageID = PhoneSMS.GenerateMessageID(apFromName, gcTranslatedPreview,
                                                                                "", Source, tbBuildingName,
                                                                                PhoneSMS.MessageTypeText, jMax, dbCommon);
                                                            }
                                                            DateTime apLocalDate = DateTime.Now;
                                                            String apLocalDateFormat = apLocalDate.ToString("yyyy-MM-dd H:mm:ss");

                                                            foreach (DataRow dr in apTblBuildingInfo.Rows)
                                                            {
                                                                string gateway_LoopValue = dr["SMS_Gateway"].ToString();
                                                                string phoneNumber_forSMS =
                                                                        PhoneSMS.FormatPhoneNumber(dr["PhoneNum"].ToString());
                                                                // No queueing without a positive message id.
                                                                if (messageID > 0)
                                                                {
                                                                    // Results go into the text failure and success
                                                                    // lists, which are reused here for late scores.
                                                                    if (!PhoneSMS.SendTextToQueue(phoneNumber_forSMS, gateway_LoopValue, mesgText,
                                                                            tbBuildingNumber.ToString().PadLeft(3, '0'),
                                                                            tbrefineFamRefNum.ToString(), tbContactName, "", "", apFromName,
                                                                            apLocalDateFormat, Source, messageID, messageID, dbCommon))
                                                                        SendListAttendance += tbContactName + " " + phoneNumber_forSMS + ",";
                                                                    else
                                                                        SenttoListAttendance += tbContactName + " " + phoneNumber_forSMS + ",";
                                                                }
                                                            }
                                                        }
                                                    }
                                                }

                                                #region Late Score alerts to students
                                                //Send alerts to students
                                                int recordCount2 = 0;
                                                // Although named for missing scores, this table
                                                // holds the late-score rows for students.
                                                DataTable dtStuMissingScores = StudentCommon.GetStudentLateScoresAlertData(tbAlertCheckDateLateScores, tbBuildingNumber, teacherYear, dbCommon);
                                                // Same student score setting as the missing-score
                                                // path. When it is off, recordCount2 stays 0.
                                                if (Convert.ToBoolean(dtAlerts.Rows[0]["IsAllowStudentScoreEmails"]))
                                                {
                                                    for (int j = 0; j < dtStuMissingScores.Rows.Count; j++)
                                                    {
                                                        long tbStuRefNum = Convert.ToInt64(dtStuMissingScores.Rows[j]["StuRefNum"]);
                                                        string tbTeacher = dtStuMissingScores.Rows[j]["Teacher"].ToString();
                                                        string tbTeacherEmail = dtStuMissingScores.Rows[j]["TeacherEmail"].ToString();
                                                        string CourseName = dtStuMissingScores.Rows[j]["CourseName"].ToString();
                                                        string tbTermCodeDesc = dtStuMissingScores.Rows[j]["TermCodeDesc"].ToString();
                                                        int tbPeriod = Convert.ToInt32(dtStuMissingScores.Rows[j]["Period"]);
                                                        string tbGradeTermCodeDescription = dtStuMissingScores.Rows[j]["GradeTermCodeDescription"].ToString();
                                                        string tbAssignmentName = dtStuMissingScores.Rows[j]["AssignmentName"].ToString();
                                                        string AssignmentDate = dtStuMissingScores.Rows[j]["AssignmentDate"].ToString();
                                                        string AssignmentWeight = dtStuMissingScores.Rows[j]["AssignmentWeight"].ToString();
                                                        string tbAssignmentPoints = dtStuMissingScores.Rows[j]["AssignmentPoints"].ToString();
                                                        string AssignmentScore = dtStuMissingScores.Rows[j]["AssignmentScore"].ToString();
                                                        string tbStudentFirstName = dtStuMissingScores.Rows[j]["StudentFirstName"].ToString();
                                                        string tbStudentName = dtStuMissingScores.Rows[j]["StudentName"].ToString();
                                                        string tbEmailAddress1 = dtStuMissingScores.Rows[j]["StudentEmail1"].ToString();
                                                        string tbEmailAddress2 = dtStuMissingScores.Rows[j]["StudentEmail2"].ToString();
                                                        string tbPublishDate = dtStuMissingScores.Rows[j]["PublishDate"].ToString();
                                                        bool tbEmail1 = Convert.ToBoolean(dtStuMissingScores.Rows[j]["IsLateScoresCheck"]);
                                                        bool IsLateScoreSMS2 = Convert.ToBoolean(dtStuMissingScores.Rows[j]["IsSMSLateScoresCheck"]);

                                                        if (tbEmail1)   //Email Students about Late Score
                                                        {
                                                            if (Common_thread_safe.IsValidEmailAddress(tbEmailAddress1) ||
                                                                Common_thread_safe.IsValidEmailAddress(tbEmailAddress2))
                                                            {
                                                                string tbAlertReplyToAddress = "";
                                                                // Teacher reply-to rule for students. An invalid
                                                                // teacher address skips the email and the text for
                                                                // this row.
                                                                if (IsTeacherEmailAddress)
                                                                {
                                                                    if (Common_thread_safe.IsValidEmailAddress(tbTeacherEmail))
                                                                        tbAlertReplyToAddress = tbTeacherEmail;
                                                                    else
                                                                    {
                                                                        WriteToErrorLogFileNoSession(SqlGenericFunctions_thread_safe.BuildExceptionLogPath(dbCommon.Database),
                                                                            "The teacher, " + tbTeacher + ", has an invalid email address.", dbCommon.Database);
                                                                        continue;
                                                                    }
                                                                }
                                                                else
                                                                    tbAlertReplyToAddress = tbAlertReplyToEmailAddress;

                                                                string EmailAddressBodySub = "";

                                                                SendListLateScores = "School Late Score Alert";
                                                                LogMessage = "Late Assignment Alert";

                                                                string mailBody = "";
                                                                // Students of clients 246 and 1972 get the fixed
                                                                // late-work letter, all others the generic one.
                                                                if (tbBuildingClientNumber == 246 || tbBuildingClientNumber == 1972)
                                                                {
                                                                    mailBody = "Dear Students,<br><br>"
                                                                            + "At Hillcrest Academy, we value holding students to a high academic standard."
                                                                            + "  We also want all students to not fall behind in their school work."
                                                                            + "  You have turned in the following work late: <br><br>"
                                                                            + " Student Name:  " + tbStudentName
                                                                            + "<br> Late Assignment:  " + tbAssignmentName
                                                                            + "<br> Date:  " + AssignmentDate
                                                                            + "<br> Class:  " + CourseName
                                                                            + "<br> Teacher:  " + tbTeacher
                                                                            + "<br> Period:  " + tbPeriod.ToString()

                                                                            + "<br><br> CRAM is Hillcrest's afterschool program that offers homework help twice a week."
                                                                            + " During this time Mrs. Carter will be available to offer assistance to you on assignments and help you catch up on late or missing work.  "
                                                                            + "CRAM is now held every Tuesday and Thursday "
                                                                            + " after school from 3:25 - "
                                                                            + "4:30. "

                                                                            + "<br><br> If the listed work above is not complete by Tuesday at 3:15 or Thursday at 3:15 by the day closest to this alert,"
                                                                            + " you will need to report to the Academic Support Room, or the CRAM room, to work with Mrs. Carter at 3:25pm on the Tuesday or Thursday "
                                                                            + "closest to when the alert was sent. "

                                                                            + "<br><br> You will stay until the work is completed or 4:30pm, whichever comes first."

                                                                            + "<br><br> If you do not show up to CRAM, a behavioral Discipline Hour will be assigned. Work schedules and school practices are not sufficient reasons to miss "
                                                                            + "CRAM. "
                                                                            + "We ask that you make assignment completion a high priority. "

                                                                            + "<br><br> If you have a question about the assignment, feel free to contact the teacher. "
                                                                            + "If you have any other questions on CRAM please contact "
                                                                            + "Mrs."
                                                                            + "Carter "
                                                                            + "dcarter@hillcrest.example "
                                                                            + "or "
                                                                            + "Jane Miller"
                                                                            + " jmiller@hillcrest.example, Dean of Students. "
                                                                            + "<br><br> Thanks, <br><br> John Parker ";
                                                                }
                                                                else
                                                                {
                                                                    // Generic late-score body for students, pointing to
                                                                    // the Student portal.
                                                                    mailBody = tbBuildingName + "<br><br>As of " + tbPublishDate + ", " + tbStudentName + " has a late score in " + CourseName
                                                                            + " (" + tbGradeTermCodeDescription + "), taught by " + tbTeacher
                                                                            + ".  <br>The assignment, " + tbAssignmentName + ", was due on " + AssignmentDate
                                                                            + " and has " + tbAssignmentPoints + " possible points."
                                                                            + "<br><br>You are receiving this Alert because you have requested alerts when you have a late score. "
                                                                            + "<br>To change your settings, please log in to your school district's zenretix Student portal.";
                                                                }

                                                                EmailAddressBodySub = mailBody;
                                                                AlertTypeEmail = true;  //HTML
                                                                MailMessage mail = new MailMessage();
                                                                string ErrorsAsReportedByServer = "";
                                                                // Student addresses are collected, then merged into
                                                                // the shared success or failure list.
                                                                string SendListEmailStudents = "";    //Email
                                                                if (Common_thread_safe.IsValidEmailAddress(tbEmailAddress1))
                                                                {
                                                                    mail.To.Add(tbEmailAddress1);
                                                                    SendListEmailStudents += tbEmailAddress1 + ",";
                                                                }
                                                                if (Common_thread_safe.IsValidEmailAddress(tbEmailAddress2))
                                                                {
                                                                    mail.To.Add(tbEmailAddress2);
                                                                    SendListEmailStudents += tbEmailAddress2 + ",";
                                                                }
                                                                mail.From = new MailAddress(tbSendFromEmailAddress);
                                                                mail.ReplyToList.Add(tbAlertReplyToAddress);
                                                                mail.Subject = SendListLateScores;
                                                                mail.Body = EmailAddressBodySub;
                                                                mail.IsBodyHtml = AlertTypeEmail;
                                                                mail.Priority = MailPriority.Normal;
                                                                // Send result decides which summary list the student
                                                                // addresses join.
                                                                if (!Common_thread_safe.SendEmailByBuildingYear(mail, tbname, teacherYear, tbBuildingNumber, dbCommon, ref ErrorsAsReportedByServer))
                                                                {
                                                                    SendListEmailFailures += SendListEmailStudents;
                                                                    WriteToErrorLogFileNoSession(SqlGenericFunctions_thread_safe.BuildExceptionLogPath(dbCommon.Database), "An email in Late Scores Alert failed.", dbCommon.Database);
                                                                }
                                                                else
                                                                {
                                                                    SendListEmail += SendListEmailStudents;
                                                                }
                                                            }
                                                        }

                                                        // Student texts depend on the row's
                                                        // IsSMSLateScoresCheck.
                                                        if (IsLateScoreSMS2)     //Text Students about Late Score
                                                        {
                                                            string apFromName = "ZENRETIX_Alert";
                                                            string mesgText = "As of " + tbPublishDate + ", " + tbStudentFirstName + " has a " + "late score in " + CourseName
                                                                    + " (" + tbGradeTermCodeDescription + "), taught by " + tbTeacher
                                                                    + ". The assignment, " + tbAssignmentName + ", was due on " + AssignmentDate;
                                                            // Student numbers come from StuContactRefOther by
                                                            // StuRefNum.
                                                            DataTable apTblBuildingInfo = DataAccess_thread_safe.RunSqlQuerywithDataTable(
                                                                                        "SELECT DISTINCT StuRefNum " +
                                                                                        ", CellPhoneNumber " +
                                                                                        ", SMS_Gateway " +
                                                                                        ", MessageCenterLang " +
                                                                                        "FROM " + fam_tbname + " " +
                                                                                        "WHERE StuRefNum = " + tbStuRefNum.ToString() +
                                                                                        " AND IsSMS = 1;", dbCommon);
                                                            // loop through phone numbers for each recipient
                                                            if (apTblBuildingInfo.Rows.Count > 0)
                                                            {
                                                                int messageID = 0;
                                                                int jMax = apTblBuildingInfo.Rows.Count;
                                                                if (apTblBuildingInfo.Rows[0]["MessageCenterLang"].ToString().Equals("en-US"))
                                                                {
                                                                    messageID = PhoneSMS.GenerateMessageID(apFromName, mesgText,
                                                                                    "", Source, tbBuildingName,
                                                                                    PhoneSMS.MessageTypeText, jMax, dbCommon);
                                                                }
                                                                else // translate the message text prior to creating Message row
                                                                {
                                                                    string gcTranslatedPreview = GoogleTranslation.TranslateText(
                                                                                                    mesgText.Trim(),
                                                                                                    apTblBuildingInfo.Rows[0]["MessageCenterLang"].ToString());
                                                                    messageID = PhoneSMS.GenerateMessageID(apFromName, gcTranslatedPreview,
                                                                                    "", Source, tbBuildingName,
                                                                                    PhoneSMS.MessageTypeText, jMax, dbCommon);
                                                                }
                                                                DateTime apLocalDate = DateTime.Now;
                                                                String apLocalDateFormat = apLocalDate.ToString("yyyy-MM-dd H:mm:ss");

                                                                foreach (DataRow dr in apTblBuildingInfo.Rows)
                                                                {
                                                                    string gateway_LoopValue = dr["SMS_Gateway"].ToString();
                                                                    string phoneNumber_forSMS =
                                                                            PhoneSMS.FormatPhoneNumber(dr["CellPhoneNumber"].ToString());
                                                                    if (messageID > 0)
                                                                    {
                                                                        // Student slots are filled and family slots left
                                                                        // empty, as in the missing-score student path.
                                                                        if (!PhoneSMS.SendTextToQueue(phoneNumber_forSMS, gateway_LoopValue, mesgText,
                                                                                tbBuildingNumber.ToString().PadLeft(3, '0'),
                                                                                "", "", tbStuRefNum.ToString(), tbStudentName, apFromName,
                                                                                apLocalDateFormat, Source, messageID, messageID, dbCommon))
                                                                            SendListAttendance += tbStudentName + " " + phoneNumber_forSMS + ",";
                                                                        else
                                                                            SenttoListAttendance += tbStudentName + " " + phoneNumber_forSMS + ",";
                                                                    }
                                                                }
                                                            }
                                                        }
                                                    }
                                                    // Counts every student row returned, set after the
                                                    // loop.
                                                    recordCount2 = dtStuMissingScores.Rows.Count;
                                                }

                                                #endregion

                                                // Parent row count for the update and summary test.
                                                int recordCount1 = dtParentLateScores.Rows.Count;
                                                if (recordCount1 > 0 || recordCount2 > 0)
                                                {
                                                    string lastUpdated = "";
                                                    // Mark taken from the last parent row's UpdateDate,
                                                    // otherwise from the last student row's.
                                                    if (recordCount1 > 0)
                                                        lastUpdated = Common_thread_safe.ReformatDateTimeForMySQL(dtParentLateScores.Rows[recordCount1 - 1]["UpdateDate"].ToString());
                                                    else if (recordCount2 > 0)
                                                        lastUpdated = Common_thread_safe.ReformatDateTimeForMySQL(dtStuMissingScores.Rows[recordCount2 - 1]["UpdateDate"].ToString());

                                                    // Written whether or not any sends succeeded.
                                                    DataAccess_thread_safe.RunNonQueryTransaction("UPDATE " + tbname + " SET AlertCheckDateLateScores = '" + lastUpdated + "';", dbCommon);
                                                    //strip off trailing comma
                                                    if (SendListEmailFailures != "")
                                                        SendListEmailFailures = SendListEmailFailures.Remove(SendListEmailFailures.Length - 1, 1);
                                                    if (SendListEmail != "")
                                                        SendListEmail = SendListEmail.Remove(SendListEmail.Length - 1, 1);
                                                    string buildNum = tbBuildingNumber.ToString();
                                                    buildNum = buildNum.PadLeft(3, '0');
                                                    // Late-score email summary with the padded building
                                                    // number.
                                                    string LogInformation = "<table>"
                                                               + "<tr><td>" + schYear + " " + tbBuildingName + "(" + buildNum + ")"
                                                               + " Late Score alerts sent by Background Alerts. </td></tr>"
                                                               + "<tr><td>From:  " + tbSendFromEmailAddress + "</td></tr><tr><td>Reply To Address:  " + tbAlertReplyToEmailAddress + "</td></tr>"
                                                               + "<tr><td>Subject:  " + SendListLateScores + "</td></tr><tr><td>"
                                                               + "Listed addressess were NOT emailed due to an error:  </td></tr><tr><td>"
                                                               + SendListEmailFailures
                                                               + "</td></tr>"
                                                               + "<tr><td>Listed addressess were emailed:  </td></tr><tr><td>" + SendListEmail + "</td></tr></table>";
                                                    SqlGenericFunctions_thread_safe.WriteToExternalCommunicationDetailLogTable(1, buildNum,
                                                                                                            schYear, LogInformation,
                                                                                                            4,
                                                                "Background Alerts", dbCommon);
                                                    if (SendListAttendance != "")
                                                        SendListAttendance = SendListAttendance.Remove(SendListAttendance.Length - 1, 1);
                                                    if (SenttoListAttendance != "")
                                                        SenttoListAttendance = SenttoListAttendance.Remove(SenttoListAttendance.Length - 1, 1);
                                                    // Text summary for late scores, written even when no
                                                    // text was attempted.
                                                    string LogInformation2 = "<table>"
                                                                 + "<tr><td>" + schYear + " " + tbBuildingName + "(" + buildNum + ")"
                                                                 + " Late Score alerts sent by Background Alerts. </td></tr>"
                                                                 + "<tr><td>Message Type:  " + SendListLateScores + "</td></tr>"
                                                                 + "<tr><td>Listed numbers were NOT texted due to an error:  </td></tr>"
                                                                 + "<tr><td>"
                                                                 + SendListAttendance
                                                                 + "</td></tr>"
                                                                 + "<tr><td>Listed names were texted:  </td></tr><tr><td>"
                                                                 + SenttoListAttendance + "</td></tr></table>";
                                                    // Late-score text summary logged with type value 3.
                                                    SqlGenericFunctions_thread_safe.WriteToExternalCommunicationDetailLogTable(3,
                                                                                                            buildNum, schYear, LogInformation2,
                                                                                                            4,
                                                                "Background Alerts", dbCommon);
                                                }
                                            }
                                        }
                                    }
                                    #endregion

                                    #region GradeAlerts
                                    //////////////////////
                                    /////Grade alerts one per day
                                    //////////////////////
                                    if (isScheduleCheck)
                                    {
                                        // Grade alerts use the same gate and window, with
                                        // AlertCheckDateGrade as their mark.
                                        string tbAlertCheckDateGrade = dtAlerts.Rows[0]["AlertCheckDateGrade"].ToString();
                                        DateTime AlertCheckDateGrade = Convert.ToDateTime(tbAlertCheckDateGrade);

                                        // With once-per-day mode on, a grade alert needs local
                                        // time inside the window and a stored mark from before
                                        // today.
                                        if (!IsAlertGradeEmailOncePerDay || (IsAlertGradeEmailOncePerDay
                                                                            && localTime >= startUpdateTime         //current time within the send window
                                                                            && localTime <= endUpdateTime
                                                                            && AlertCheckDateGrade < DateTime.Today) //Date grade alert was sent is before today.  Therefore, send today.
                                           )
                                        {
                                            // Same reply-to rule as the score regions.
                                            if (!Common_thread_safe.IsValidEmailAddress(tbAlertReplyToEmailAddress) && !IsTeacherEmailAddress)  //Teachers have their own email
                                                WriteToErrorLogFileNoSession(SqlGenericFunctions_thread_safe.BuildWarningLogPath(dbCommon.Database), "The AlertReplyToEmailAddress in " + tbname + " is invalid.", dbCommon.Database);
                                            else
                                            {
                                                //arbitrarily choosing 24 hours, so that the system doesn't exclude a day
                                                DateTime dtnow = DateTime.Now;      //current time

                                                // Same 24-hour clamp on the grade mark.
                                                DateTime dt24 = dtnow.AddHours(-24);
                                                if (AlertCheckDateGrade < dt24)
                                                    tbAlertCheckDateGrade = dt24.ToString();
                                                tbAlertCheckDateGrade = Common_thread_safe.ReformatDateTimeForMySQL(tbAlertCheckDateGrade);

                                                // Parent grade rows, fetched with the clamped start,
                                                // the fixed 10-minute delay, the building and the
                                                // year.
                                                DataTable dtParentGrades = ParentCommon.GetParentGradeAlertData(tbAlertCheckDateGrade, tbAlertCheckGradeEmailDelay, tbBuildingNumber, teacherYear, dbCommon);
                                                string SendListGrades = "";
                                                string SendListEmail = "";
                                                string SendListEmailFailures = "";
                                                bool AlertTypeEmail;
                                                string LogMessage = "";
                                                for (int i = 0; i < dtParentGrades.Rows.Count; i++)
                                                {
                                                    // A DBNull percentage or scale maximum would make
                                                    // the conversion throw and end the pass.
                                                    double tbPresentPercentage = Convert.ToDouble(dtParentGrades.Rows[i]["PresentPercentage"]);
                                                    bool tbIsGradeScaleBased = Convert.ToBoolean(dtParentGrades.Rows[i]["IsGradeScaleBased"]);
                                                    double tbGradeScaleMax = Convert.ToDouble(dtParentGrades.Rows[i]["GradeScaleMax"]);
                                                    // On a grade scale, points become a percentage: 3.2
                                                    // out of a maximum of 4 gives 80. A maximum of 0
                                                    // gives Infinity or NaN in double arithmetic, and
                                                    // neither is below the limit, so no alert is sent.
                                                    if (tbIsGradeScaleBased)
                                                        tbPresentPercentage = (tbPresentPercentage / tbGradeScaleMax) * 100;//To insure uniformity, use a percentage instead of points
                                                    // The parent's threshold, compared as a percentage.
                                                    double tbAlertPercent = Convert.ToDouble(dtParentGrades.Rows[i]["AlertPercentage"]);
                                                    string tbTeacher = dtParentGrades.Rows[i]["Teacher"].ToString();
                                                    string tbTeacherEmail = dtParentGrades.Rows[i]["TeacherEmail"].ToString();
                                                    string CourseName = dtParentGrades.Rows[i]["CourseName"].ToString();
                                                    string tbTermCodeDesc = dtParentGrades.Rows[i]["GradeTermCodeDescription"].ToString();
                                                    string tbpresentGrade = dtParentGrades.Rows[i]["PresentGrade"].ToString();
                                                    string tbtotalPoints = dtParentGrades.Rows[i]["TotalPoints"].ToString();
                                                    string tbStudentFirstName = dtParentGrades.Rows[i]["StudentFirstName"].ToString();
                                                    string tbStudentName = dtParentGrades.Rows[i]["StudentName"].ToString();
                                                    string tbEmailAddress1 = dtParentGrades.Rows[i]["ContactEmail1"].ToString();
                                                    string tbEmailAddress2 = dtParentGrades.Rows[i]["ContactEmail2"].ToString();
                                                    string tbEmailAddress3 = dtParentGrades.Rows[i]["ContactEmail3"].ToString();
                                                    string tbEmailAddress4 = dtParentGrades.Rows[i]["ContactEmail4"].ToString();
                                                    string tbEmailAddress5 = dtParentGrades.Rows[i]["ContactEmail5"].ToString();
                                                    string tbEmailAddress6 = dtParentGrades.Rows[i]["ContactEmail6"].ToString();
                                                    string tbEmailAddress7 = dtParentGrades.Rows[i]["ContactEmail7"].ToString();
                                                    string tbEmailAddress8 = dtParentGrades.Rows[i]["ContactEmail8"].ToString();
                                                    string tbPublishDate = dtParentGrades.Rows[i]["PublishDate"].ToString();


                                                    string SendListEmail_Single = "";

                                                    // A row with no valid contact address sends nothing,
                                                    // not even a push.
                                                    if (Common_thread_safe.IsValidEmailAddress(tbEmailAddress1) ||
                                                        Common_thread_safe.IsValidEmailAddress(tbEmailAddress2) ||
                                                        Common_thread_safe.IsValidEmailAddress(tbEmailAddress3) ||
                                                        Common_thread_safe.IsValidEmailAddress(tbEmailAddress4) ||
                                                        Common_thread_safe.IsValidEmailAddress(tbEmailAddress5) ||
                                                        Common_thread_safe.IsValidEmailAddress(tbEmailAddress6) ||
                                                        Common_thread_safe.IsValidEmailAddress(tbEmailAddress7) ||
                                                        Common_thread_safe.IsValidEmailAddress(tbEmailAddress8)
                                                        )
                                                    {
                                                        // Strictly below: 69.99 against 70 sends, exactly 70
                                                        // does not.
                                                        if (tbPresentPercentage < tbAlertPercent)
                                                        {
                                                            string tbAlertReplyToAddress = "";
                                                            // An invalid teacher address logs an exception and
                                                            // skips this row through continue.
                                                            if (IsTeacherEmailAddress)
                                                            {
                                                                if (Common_thread_safe.IsValidEmailAddress(tbTeacherEmail))
                                                                    tbAlertReplyToAddress = tbTeacherEmail;
                                                                else
                                                                {
                                                                    WriteToErrorLogFileNoSession(SqlGenericFunctions_thread_safe.BuildExceptionLogPath(dbCommon.Database),
                                                                        "The teacher, " + tbTeacher + ", has an invalid email address.", dbCommon.Database);
                                                                    continue;
                                                                }
                                                            }
                                                            else
                                                                tbAlertReplyToAddress = tbAlertReplyToEmailAddress;

                                                            string EmailAddressBodySub = "";

                                                            // Non-empty TotalPoints is wrapped in parentheses,
                                                            // so a value X prints as (X).
                                                            if (tbtotalPoints != "")
                                                                tbtotalPoints = "(" + tbtotalPoints + ")";

                                                            SendListGrades = "School Grade Alert";
                                                            LogMessage = "Grade Alert";
                                                            // N2 rounds to two decimals, so 72.456 prints as
                                                            // "72.46% ".
                                                            string tbPresentPercentageFormated = tbPresentPercentage.ToString("N2") + "% ";


                                                            // The body shows the percentage, total points and
                                                            // letter grade, course, term and teacher.
                                                            EmailAddressBodySub = tbBuildingName + "<br><br>As of " + tbPublishDate + ", " + tbStudentName + " is currently receiving a grade percentage of " + tbPresentPercentageFormated
                                                                + tbtotalPoints + " " + tbpresentGrade + " in " + CourseName
                                                                + " (" + tbTermCodeDesc + "), taught by " + tbTeacher
                                                                + ".";


                                                            // tbAlertPercent.ToString() uses the default double
                                                            // format, so 70 prints as "70" and 72.5 as "72.5".
                                                            EmailAddressBodySub += "<br><br>You are receiving this Alert because you have requested alerts when your child's percentage is below " + tbAlertPercent.ToString() + "% in this class. "
                                                                + "<br>To change your settings, please log in to your school district's zenretix Family portal.";

                                                            // The push text gives only the trimmed letter grade,
                                                            // not the percentage.
                                                            string mobileMessage = "As of " + tbPublishDate + ", " + tbStudentFirstName + " is currently receiving a grade of "
                                                                + tbpresentGrade.Trim() + " in " + CourseName
                                                                + " (" + tbTermCodeDesc + "), taught by " + tbTeacher + ".";

                                                            AlertTypeEmail = true;  //HTML
                                                            MailMessage mail = new MailMessage();
                                                            string ErrorsAsReportedByServer = "";

                                                            if (Common_thread_safe.IsValidEmailAddress(tbEmailAddress1))
                                                            {
                                                                mail.To.Add(tbEmailAddress1);
                                                                SendListEmail_Single += tbEmailAddress1 + ",";
                                                            }
                                                            if (Common_thread_safe.IsValidEmailAddress(tbEmailAddress2))
                                                            {
                                                                mail.To.Add(tbEmailAddress2);
                                                                SendListEmail_Single += tbEmailAddress2 + ",";
                                                            }
                                                            if (Common_thread_safe.IsValidEmailAddress(tbEmailAddress3))
                                                            {
                                                                mail.To.Add(tbEmailAddress3);
                                                                SendListEmail_Single += tbEmailAddress3 + ",";
                                                            }
                                                            if (Common_thread_safe.IsValidEmailAddress(tbEmailAddress4))
                                                            {
                                                                mail.To.Add(tbEmailAddress4);
                                                                SendListEmail_Single += tbEmailAddress4 + ",";
                                                            }
                                                            if (Common_thread_safe.IsValidEmailAddress(tbEmailAddress5))
                                                            {
                                                                mail.To.Add(tbEmailAddress5);
                                                                SendListEmail_Single += tbEmailAddress5 + ",";
                                                            }
                                                            if (Common_thread_safe.IsValidEmailAddress(tbEmailAddress6))
                                                            {
                                                                mail.To.Add(tbEmailAddress6);
                                                                SendListEmail_Single += tbEmailAddress6 + ",";
                                                            }
                                                            if (Common_thread_safe.IsValidEmailAddress(tbEmailAddress7))
                                                            {
                                                                mail.To.Add(tbEmailAddress7);
                                                                SendListEmail_Single += tbEmailAddress7 + ",";
                                                            }
                                                            if (Common_thread_safe.IsValidEmailAddress(tbEmailAddress8))
                                                            {
                                                                mail.To.Add(tbEmailAddress8);
                                                                SendListEmail_Single += tbEmailAddress8 + ",";
                                                            }
                                                            mail.From = new MailAddress(tbSendFromEmailAddress);
                                                            mail.ReplyToList.Add(tbAlertReplyToAddress);
                                                            mail.Subject = SendListGrades;
                                                            mail.Body = EmailAddressBodySub;
                                                            mail.IsBodyHtml = AlertTypeEmail;
                                                            mail.Priority = MailPriority.Normal;

                                                            // Failures are logged, and the push below is sent
                                                            // anyway.
                                                            if (!Common_thread_safe.SendEmailByBuildingYear(mail, tbname, teacherYear, tbBuildingNumber, dbCommon, ref ErrorsAsReportedByServer))
                                                            {
                                                                SendListEmailFailures += SendListEmail_Single;
                                                                WriteToErrorLogFileNoSession(SqlGenericFunctions_thread_safe.BuildExceptionLogPath(dbCommon.Database), "An email in Grading Alert failed.", dbCommon.Database);
                                                            }
                                                            else
                                                            {
                                                                SendListEmail += SendListEmail_Single;
                                                            }

                                                            // Push for grades runs only after the grade test and
                                                            // teacher check pass, unlike the score pushes.
                                                            long stuContactRefNum = Convert.ToInt64(dtParentGrades.Rows[i]["FamRefNum"]);
                                                            DataTable alertDeviceDT = TalsaVan.LoadFamilyDeviceTokens(stuContactRefNum, dbCommon);
                                                            if (alertDeviceDT.Rows.Count > 0)
                                                            {
                                                                // Type value 5 marks grade push messages.
                                                                int PushMessageID = TalsaVan.InsertPushMessage(LogMessage,
                                                                                                                mobileMessage,
                                                                                                                5,
                                                                                                                "ZENRETIX_Alert",
                                                                                                                Source, dbCommon);

                                                                foreach (DataRow r in alertDeviceDT.Rows)
                                                                {
                                                                    TalsaVan.InsertPushMessageToQueue(stuContactRefNum, PushMessageID, r["DeviceToken"].ToString(), Convert.ToInt32(r["MobileOS"]), 3, dbCommon);
                                                                }
                                                            }
                                                        }
                                                    }
                                                }

                                                #region Student grade alert
                                                // Send Grade alert to Students
                                                DataTable dtStuGrades = StudentCommon.GetStudentGradeAlertData(tbAlertCheckDateGrade, tbAlertCheckGradeEmailDelay
                                                                                                        , tbBuildingNumber, teacherYear, dbCommon);
                                                // Student grade rows, from the same window and delay
                                                // as the parent query.
                                                for (int i = 0; i < dtStuGrades.Rows.Count; i++)
                                                {
                                                    double tbPresentPercentage = Convert.ToDouble(dtStuGrades.Rows[i]["PresentPercentage"]);
                                                    bool tbIsGradeScaleBased = Convert.ToBoolean(dtStuGrades.Rows[i]["IsGradeScaleBased"]);
                                                    double tbGradeScaleMax = Convert.ToDouble(dtStuGrades.Rows[i]["GradeScaleMax"]);
                                                    if (tbIsGradeScaleBased)
                                                        tbPresentPercentage = (tbPresentPercentage / tbGradeScaleMax) * 100;//To insure uniformity, use a percentage instead of points
                                                    double tbAlertPercent = Convert.ToDouble(dtStuGrades.Rows[i]["AlertPercentage"]);
                                                    string tbTeacher = dtStuGrades.Rows[i]["Teacher"].ToString();
                                                    string tbTeacherEmail = dtStuGrades.Rows[i]["TeacherEmail"].ToString();
                                                    string CourseName = dtStuGrades.Rows[i]["CourseName"].ToString();
                                                    string tbTermCodeDesc = dtStuGrades.Rows[i]["GradeTermCodeDescription"].ToString();
                                                    string tbpresentGrade = dtStuGrades.Rows[i]["PresentGrade"].ToString();
                                                    string tbtotalPoints = dtStuGrades.Rows[i]["TotalPoints"].ToString();
                                                    string tbStudentFirstName = dtStuGrades.Rows[i]["StudentFirstName"].ToString();
                                                    string tbStudentName = dtStuGrades.Rows[i]["StudentName"].ToString();
                                                    string tbEmailAddress1 = dtStuGrades.Rows[i]["StudentEmail1"].ToString();
                                                    string tbEmailAddress2 = dtStuGrades.Rows[i]["StudentEmail2"].ToString();
                                                    string tbPublishDate = dtStuGrades.Rows[i]["PublishDate"].ToString();

                                                    string SendListEmailStudents_Single = "";
                                                    if (Common_thread_safe.IsValidEmailAddress(tbEmailAddress1) ||
                                                        Common_thread_safe.IsValidEmailAddress(tbEmailAddress2)
                                                    )
                                                    {
                                                        // Same strict percentage test for students.
                                                        if (tbPresentPercentage < tbAlertPercent)
                                                        {
                                                            string tbAlertReplyToAddress = "";
                                                            if (IsTeacherEmailAddress)
                                                            {
                                                                if (Common_thread_safe.IsValidEmailAddress(tbTeacherEmail))
                                                                    tbAlertReplyToAddress = tbTeacherEmail;
                                                                else
                                                                {
                                                                    WriteToErrorLogFileNoSession(SqlGenericFunctions_thread_safe.BuildExceptionLogPath(dbCommon.Database),
                                                                        "The teacher, " + tbTeacher + ", has an invalid email address.", dbCommon.Database);
                                                                    continue;
                                                                }
                                                            }
                                                            else
                                                                tbAlertReplyToAddress = tbAlertReplyToEmailAddress;

                                                            string EmailAddressBodySub = "";

                                                            if (tbtotalPoints != "")
                                                                tbtotalPoints = "(" + tbtotalPoints + ")";

                                                            SendListGrades = "School Grade Alert";
                                                            // Student body uses the same two-decimal percentage.
                                                            string tbPresentPercentageFormated = tbPresentPercentage.ToString("N2") + "% ";


                                                            // Student body mirrors the parent one, pointing to
                                                            // the Student portal.
                                                            EmailAddressBodySub = tbBuildingName + "<br><br>As of " + tbPublishDate + ", " + tbStudentName + " is currently receiving a grade percentage of " + tbPresentPercentageFormated
                                                                + tbtotalPoints + " " + tbpresentGrade + " in " + CourseName
                                                                + " (" + tbTermCodeDesc + "), taught by " + tbTeacher
                                                                + ".";


                                                            EmailAddressBodySub += "<br><br>You are receiving this Alert because you have requested alerts when your percentage is below " + tbAlertPercent.ToString() + "% in this class. "
                                                                + "<br>To change your settings, please log in to your school district's zenretix Student portal.";

                                                            AlertTypeEmail = true;  //HTML
                                                            MailMessage mail = new MailMessage();
                                                            string ErrorsAsReportedByServer = "";
                                                            if (Common_thread_safe.IsValidEmailAddress(tbEmailAddress1))
                                                            {
                                                                mail.To.Add(tbEmailAddress1);
                                                                SendListEmailStudents_Single += tbEmailAddress1 + ",";
                                                            }
                                                            if (Common_thread_safe.IsValidEmailAddress(tbEmailAddress2))
                                                            {
                                                                mail.To.Add(tbEmailAddress2);
                                                                SendListEmailStudents_Single += tbEmailAddress2 + ",";
                                                            }
                                                            mail.From = new MailAddress(tbSendFromEmailAddress);
                                                            mail.ReplyToList.Add(tbAlertReplyToAddress);
                                                            mail.Subject = SendListGrades;
                                                            mail.Body = EmailAddressBodySub;
                                                            mail.IsBodyHtml = AlertTypeEmail;
                                                            mail.Priority = MailPriority.Normal;
                                                            // Student sends share the parent success and failure
                                                            // lists.
                                                            if (!Common_thread_safe.SendEmailByBuildingYear(mail, tbname, teacherYear, tbBuildingNumber, dbCommon, ref ErrorsAsReportedByServer))
                                                            {
                                                                SendListEmailFailures += SendListEmailStudents_Single;
                                                                WriteToErrorLogFileNoSession(SqlGenericFunctions_thread_safe.BuildExceptionLogPath(dbCommon.Database), "An email in Grading Alert failed.", dbCommon.Database);
                                                            }
                                                            else
                                                            {
                                                                SendListEmail += SendListEmailStudents_Single;
                                                            }
                                                        }
                                                    }
                                                }



                                                #endregion



                                                // Both counts cover the full tables, including rows
                                                // that sent nothing.
                                                int recordCount1 = dtParentGrades.Rows.Count;
                                                // Unlike the score paths, student grade rows always
                                                // count toward the update, because no building
                                                // setting gates them.
                                                int recordCount2 = dtStuGrades.Rows.Count;
                                                if (recordCount1 > 0 || recordCount2 > 0)
                                                {
                                                    string lastUpdated = "";
                                                    // Mark from the last parent row's UpdateDate,
                                                    // otherwise from the last student row's.
                                                    if (recordCount1 > 0)
                                                        lastUpdated = Common_thread_safe.ReformatDateTimeForMySQL(dtParentGrades.Rows[recordCount1 - 1]["UpdateDate"].ToString());
                                                    else if (recordCount2 > 0)
                                                        lastUpdated = Common_thread_safe.ReformatDateTimeForMySQL(dtStuGrades.Rows[recordCount2 - 1]["UpdateDate"].ToString());

                                                    // Saved whether or not any send succeeded.
                                                    DataAccess_thread_safe.RunNonQueryTransaction("UPDATE " + tbname + " SET AlertCheckDateGrade = '" + lastUpdated + "';", dbCommon);
                                                    //strip off trailing comma
                                                    if (SendListEmailFailures != "")
                                                        SendListEmailFailures = SendListEmailFailures.Remove(SendListEmailFailures.Length - 1, 1);
                                                    if (SendListEmail != "")
                                                        SendListEmail = SendListEmail.Remove(SendListEmail.Length - 1, 1);

                                                    string buildNum = tbBuildingNumber.ToString();
                                                    buildNum = buildNum.PadLeft(3, '0');
                                                    // Grade email summary, written with the padded
                                                    // building number.
                                                    string LogInformation = "<table>"
                                                           + "<tr><td>" + schYear + " " + tbBuildingName + "(" + buildNum + ")"
                                                           + " Grade alerts sent by Background Alerts. </td></tr>"
                                                           + "<tr><td>From:  " + tbSendFromEmailAddress + "</td></tr><tr><td>Reply To Address:  " + tbAlertReplyToEmailAddress + "</td></tr>"
                                                           + "<tr><td>Subject:  " + SendListGrades + "</td></tr><tr><td>"
                                                           + "Listed addressess were NOT emailed due to an error:  </td></tr><tr><td>"
                                                           + SendListEmailFailures
                                                           + "</td></tr>"
                                                           + "<tr><td>Listed addressess were emailed:  </td></tr><tr><td>" + SendListEmail + "</td></tr></table>";
                                                    // buildNum is already padded, so padding it again
                                                    // leaves it unchanged.
                                                    SqlGenericFunctions_thread_safe.WriteToExternalCommunicationDetailLogTable(1, buildNum.PadLeft(3, '0'),
                                                                                                                schYear, LogInformation,
                                                                                                                4,
                                                                "Background Alerts", dbCommon);
                                                }
                                            }
                                        }
                                    }
                                    #endregion
                                    #endregion
                                }
                        }
                        else
                        {
                            // Reached when the year has no data. 604800000 ms is 7 × 24 × 60 × 60
                            // × 1000, one week. result shows the wake time in the long date and
                            // time pattern "f".
                            result = "Sleeping until " + DateTime.Now.AddMilliseconds(604800000).ToString("f");
                            // After the week, the five-minute sleep below still runs before the
                            // next check.
                            System.Threading.Thread.Sleep(604800000); //Sleep for 1 week
                        }
                    }
                    catch (Exception e)
                    {
                        // Logs the message, source, target site and stack trace to dbCommon's
                        // exception log. The loop then goes on to the sleep, so an error that
                        // keeps happening is logged about every five minutes.
                        WriteToErrorLogFileNoSession(SqlGenericFunctions_thread_safe.BuildExceptionLogPath(dbCommon.Database),
                            "MESSAGE: " + e.Message + "\r\n" + "SOURCE: " + e.Source + "\r\n" + "TARGETSITE: " + e.TargetSite + "\r\nSTACKTRACE: " + e.StackTrace + "\r\n", dbCommon.Database);
                    }
                }
                // 300000 ms is five minutes. This sleep follows every pass, including skipped
                // ones, except when continue or break bypass it.
                result = "Sleeping until " + DateTime.Now.AddMilliseconds(300000).ToString("f");
                System.Threading.Thread.Sleep(300000);
            }
        }
    }
}
