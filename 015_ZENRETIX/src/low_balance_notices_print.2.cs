/*
 * Queues phone messages, sends HTML emails and lays out printed letters for the accounts listed in
 * a sorted DataTable, then writes a summary of the email run to a log table. The work runs in a
 * fixed order because later phases read what earlier ones record: the call phase writes CallSent
 * and PhoneNumber, and the email phase writes EmailSent1-8 and Reason1-8. The PDF phase then reads
 * those flags. It builds recap pages for the calls and emails, and it draws a letter only for
 * accounts that no enabled channel reached. The two sent counters pass between phases through
 * class-level members, and one SMTP client is reused and replaced as sends succeed or fail.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Web;
using iTextSharp.text;
using iTextSharp.text.pdf;
using iTextSharp.text.pdf.draw;
using MySql.Data.MySqlClient;
using System.Net.Mail;

public partial class low_balance_notices_print
{
       /// <summary>
       /// Returns the same Document it was given, after adding pages through both document.Add and
       /// the writer's direct content. form_height picks the letter layout: "1" and "2" are
       /// full-page letters with different footers, and "3" puts two notices per page. The row
       /// table is changed in place by the sending phases. selected, days and both minimum balances
       /// are read only when building the email log text.
       /// </summary>
       public static Document LunchLowBalanceNotices(DataTable dt_main_sorted, short school_year_as_of_fall, string selected, string days, string minimum_balance, string minimum_balance_reduced, string form_height, bool email_if_possible, bool phone_call_if_possible, string selected_scheduleTime, DateTime? selectedScheduleDate_message, TimeSpan? selectedScheduleTime_message, string reply_to_email, bool include_inactive_students, string lunch_notice_message, int login_user_id, string login_user_name, string building_name, string building_number, string building_address, string yearXXYY, MySqlConnection myConnection, Document document, PdfWriter writer)
       {
           // These short building1-4 names are reused in the phone script, the email HTML, the PDF
           // headers and the log entry, so changing one changes all four outputs.
           string building1 = building_name;
           string building2 = building_address;
           // Built as the fall year, a dash, and the next year, so a fall year N yields "N-(N+1)".
           string building3 = school_year_as_of_fall.ToString() + "-" + (school_year_as_of_fall + 1).ToString();
           // Assembled from its parts without zero padding, so the 7th day of the 3rd month prints
           // as "3/7/" followed by the four-digit year, whatever the culture's date format is.
           string building4 = DateTime.Now.Date.Month.ToString() + "/" + DateTime.Now.Date.Day.ToString() + "/" + DateTime.Now.Date.Year.ToString();
           // title1 becomes notice_type, the heading printed on every PDF letter.
           string title1 = "Lunch Account Notice";

           // title2 is overwritten per row in each phase before it is used, so its value here only
           // seeds the unused placeholder paragraph built later.
           string title2 = "Dear ";
           // title3 is the email subject and the heading row inside each email body, and it is
           // also written into the log entry.
           string title3 = "Lunch Account Notice";

           string contacts;
           string contactsphones;

           // all receives the HTML summary that is logged at the end when email is enabled.
           // reply_to_list receives the From address chosen in the email phase and is shown again
           // in that summary.
           string all = "";
           string reply_to_list = "";

           // Call phase: for each row it looks up the contact phone numbers, builds a spoken
           // message, and queues one call per valid number. Successes are recorded back into the
           // row.
           if (phone_call_if_possible)
           {
               // Counts successful queue inserts across all rows and phones. It is stored in
               // hdn_calls_sent_counter for the call recap page.
               int number_of_calls_sent_counter = 0;
               // Table names are fixed here and spliced into both phone queries below.
               contacts = "Contacts";
               contactsphones = "ContactsPhones";

               for (int i = 0; i < dt_main_sorted.Rows.Count; i++)
               {
                   // Get the info from the current row
                   string sGet_contacts = "";
                   string famrefnum = dt_main_sorted.Rows[i]["FamRefNum"].ToString();
                   string contactrefnum = dt_main_sorted.Rows[i]["ContactRefNum"].ToString();
                   string contact_num = dt_main_sorted.Rows[i]["ID"].ToString();

                   // The balance is formatted for speech. For example -3.5 formats as "$-3.50";
                   // the minus sign is then removed and "Negative " is prefixed, giving "Negative
                   // $3.50". A positive 12 stays "$12.00".
                   string balance = string.Format("${0:f2}",Convert.ToDouble(dt_main_sorted.Rows[i]["Balance"]));
                   if (balance.IndexOf("-") != -1) { balance = "Negative " + balance.Remove(balance.IndexOf("-"), 1); }

                   // IsChild must hold a value Convert.ToBoolean accepts. It decides below whether
                   // a family row gets its own phone lookup.
                   bool IsChild = Convert.ToBoolean(dt_main_sorted.Rows[i]["IsChild"]);
                   string dependent_first_name = dt_main_sorted.Rows[i]["StudentFirstName"].ToString();
                   string dependent_last_name = dt_main_sorted.Rows[i]["StudentLastName"].ToString();

                   // Rows whose FamRefNum is "0" are looked up through the year's student tables.
                   // The student is matched by the row's ID as StudentID, and the contact by
                   // ContactRefNum. Other rows are looked up directly by FamRefNum.
                   if (famrefnum == "0")
                   {
                       // The student table name depends on yearXXYY, so the query reads the same
                       // school year the rest of the run uses.
                       string studentstable = SqlTableDefinitions_Thread_Safe.GetAYearTablename("Students", yearXXYY);
                       string stu_contact_ref_table = "StuContactRef";
                       string add_building_number = "";
                       // A building number of "000" adds no building filter, so students from
                       // every building match. Any other value restricts the join to that
                       // DbBuildingNumber.
                       if (building_number != "000")
                       {
                           add_building_number = "AND s.DbBuildingNumber = '" + MySqlHelper.EscapeString(building_number) + "' ";
                       }
                       // This inner select keeps only contact links flagged for mailings, with
                       // RecordType 1 and in use. It is left-joined below to add RecordType and
                       // MessageCenterLang per student.
                       string sel_statment = "SELECT scr2.StuRefNum , scr2.FamilyNumber , scr2.IsIncludeInMailings , scr2.RecordType , scr2.IsUsed , " +
                       "c.* FROM " + studentstable + " s2 JOIN " + stu_contact_ref_table + " scr2 ON s2.StuRefNum = scr2.StuRefNum JOIN " + contacts + " c " +
                       "ON scr2.FamRefNum = c.FamRefNum WHERE scr2.IsIncludeInMailings = 1 AND scr2.RecordType = 1 AND scr2.IsUsed = 1 ";
                       // Returns distinct phone rows for one contact of one student, with
                       // PhoneNum, a "First Last" ContactName (missing parts become empty
                       // strings), and the language code. Sent and Reason come back as constant
                       // placeholder columns. Only phones marked IsStudentRelated are kept.
                       sGet_contacts = "SELECT DISTINCT scp2.FamRefNum , Number AS PhoneNum, " +
                       "CONCAT(IFNULL(c.FirstName,''), ' ', IFNULL(c.LastName,'')) AS ContactName , " +
                       "IFNULL(scr.RecordType, 0) AS RecordType , 0 AS Sent , SPACE(40) AS Reason , scr.MessageCenterLang " +
                       "FROM " + contactsphones + " scp2 JOIN " + contacts + " c " +
                       "ON scp2.FamRefNum = c.FamRefNum JOIN " + stu_contact_ref_table + " crf ON c.FamRefNum = crf.FamRefNum " +
                       "JOIN " + studentstable + " s ON crf.StuRefNum = s.StuRefNum " +
                       "LEFT JOIN " + " (" + sel_statment + ") scr ON s.StuRefNum = scr.StuRefNum " +
                       "WHERE s.StudentID ='" + MySqlHelper.EscapeString(contact_num) + "' " + add_building_number + "AND crf.IsIncludeInMailings = 1 AND crf.RecordType = 1 AND crf.IsUsed = 1 " +
                       "AND c.FamRefNum = '" + MySqlHelper.EscapeString(contactrefnum) + "' AND (IsStudentRelated = 1)";
                   }
                   else
                   {
                       // For family rows only non-child rows get a query. A child row leaves
                       // sGet_contacts empty, so its phones are reached through the family's own
                       // row instead.
                       if (!IsChild)
                       {
                           // Looks up every student-related phone of the family contact together
                           // with the contact's name and MessageCenterLang.
                           sGet_contacts = "SELECT DISTINCT scp2.FamRefNum , Number AS PhoneNum, " +
                           "CONCAT(IFNULL(c.FirstName,''), ' ', IFNULL(c.LastName,'')) AS ContactName , c.MessageCenterLang " +
                           "FROM " + contactsphones + " scp2 JOIN " + contacts + " c " +
                           "ON scp2.FamRefNum = c.FamRefNum WHERE scp2.FamRefNum = '" + MySqlHelper.EscapeString(famrefnum) + "' AND `IsStudentRelated` = '1';";

                       }

                   }
                   // An empty query string means this row is skipped for calls, and its CallSent
                   // value stays as it came in.
                   if (sGet_contacts.Length > 0)
                   {
                       DataTable dt_all_phones = SolviVex.DataAccess_thread_safe.RunSqlQuerywithDataTable(sGet_contacts, myConnection);
                       // Calls default to the current time unless a scheduled time is chosen
                       // below.
                       DateTime add = DateTime.Now;

                       // Scheduling requires selected_scheduleTime "1" and a date. The time is
                       // read with .Value, so selectedScheduleTime_message must also have a value
                       // whenever the date does, or InvalidOperationException is thrown.
                       if (selected_scheduleTime.Equals("1") && selectedScheduleDate_message.HasValue) //Schedule Message for "certain time"
                       {
                           // The date and time are joined as text and parsed back. For 2:05:00 PM
                           // the time part is written as "14:5:0", which Convert.ToDateTime parses
                           // under the current culture.
                           add = Convert.ToDateTime(selectedScheduleDate_message.Value.ToShortDateString() + " " + selectedScheduleTime_message.Value.Hours.ToString() + ":" + selectedScheduleTime_message.Value.Minutes.ToString() + ":" + selectedScheduleTime_message.Value.Seconds.ToString());
                       }

                       // The queue timestamp uses a 24-hour hour without padding. For example
                       // 9:05:00 in the morning becomes "9:05:00" after the year-month-day part.
                       string datetimesent = add.ToString("yyyy-MM-dd H:mm:ss");

                       // Gathers every number queued successfully for this row. It is rewritten
                       // into the row's PhoneNumber column after each success.
                       string contactphonenums = "";

                       // Each phone row is handled on its own, so a contact with three numbers can
                       // produce three queue entries for the same DataTable row.
                       for (int m = 0; m < dt_all_phones.Rows.Count; m++)
                       {
                           //send to queue to make call here.
                           long contactnumber = Convert.ToInt64(dt_all_phones.Rows[m]["FamRefNum"]);
                           // ContactName is used for the greeting on family rows and is passed to
                           // the queue.
                           string contactname = dt_all_phones.Rows[m]["ContactName"].ToString();
                           string phone_num = dt_all_phones.Rows[m]["PhoneNum"].ToString();

                           //Format the phone number
                           phone_num = PhoneSMS.FormatPhoneNumber(phone_num);

                           // The spoken text always starts with the building name and today's
                           // date, then a greeting and the lunch notice message. The balance
                           // sentence is appended afterwards.
                           string full_message;

                           if (famrefnum == "0")
                           {
                               // An ID of "Adult" marks an adult student account, which is greeted
                               // by name. Any other ID is treated as a dependent, and the parent
                               // or guardian is addressed.
                               if (contact_num != "Adult")
                               {
                                   title2 = "Dear parent or guardian of ";
                               }
                               else //adult
                               {
                                   title2 = "Dear ";
                               }
                               // For student rows the greeting names the student from
                               // StudentFirstName and StudentLastName rather than the contact
                               // being called.
                               full_message = "This is an Important message from " + building1 + " On " + building4 + ". " + title2 + dependent_first_name + " " + dependent_last_name + " " + lunch_notice_message;
                           }
                           else //contact balance
                           {
                               title2 = "Dear ";
                               // Family rows greet the contact returned by the phone query, so
                               // each phone owner of the family hears their own name.
                               full_message = "This is an Important message from " + building1 + "On " + building4 + ". " + title2 + contactname + ". " + lunch_notice_message;

                           }

                           // Student rows get " Student Account Balance " followed by the spoken
                           // balance. Non-child family rows get " Family Account Balance " with
                           // two spaces. Any other case appends an empty string.
                           string contact_balance_notice_string = "";

                           if (famrefnum == "0")
                           {
                               if (contact_num == "Adult")
                               {
                                   contact_balance_notice_string = " Student Account Balance " + balance + " ";
                               }
                               else
                               {
                                   contact_balance_notice_string = " Student Account Balance " + balance + " ";
                               }
                           }
                           else if (IsChild == false)
                           {
                               contact_balance_notice_string = " Family Account Balance  " + balance + " ";
                           }
                           // The full spoken text is greeting, message and balance. For a
                           // dependent it reads roughly: "...Dear parent or guardian of <student>
                           // <message> Student Account Balance Negative $3.50 ".
                           string new_contact_balance_notice_string = full_message + contact_balance_notice_string;

                           // Only numbers that come out of PhoneSMS.FormatPhoneNumber exactly 10
                           // characters long are queued. Any other length is counted as not called
                           // for this phone.
                           if (phone_num.Length == 10)
                           {
                               int message_id = 0;
                               string page = "Low Balance Notice";

                               // type_message 1 and MessageTypeTextPhoneCall are passed unchanged
                               // to GenerateMessageID, together with the page label "Low Balance
                               // Notice".
                               int type_message = 1;
                               // Contacts whose MessageCenterLang is exactly "en-US" get the
                               // English text. Any other code, including an empty one, sends the
                               // trimmed text through GoogleTranslation.TranslateText with that
                               // code before a message id is generated.
                               if (dt_all_phones.Rows[m]["MessageCenterLang"].ToString().Equals("en-US"))
                               {
                                   message_id = PhoneSMS.GenerateMessageID(login_user_name, new_contact_balance_notice_string, "", page, building_number, PhoneSMS.MessageTypeTextPhoneCall, type_message);
                               }
                               else
                               {
                                   string text_translated = GoogleTranslation.TranslateText(new_contact_balance_notice_string.Trim(), dt_all_phones.Rows[m]["MessageCenterLang"].ToString());
                                   message_id = PhoneSMS.GenerateMessageID(login_user_name, text_translated, "", page, building_number, PhoneSMS.MessageTypeTextPhoneCall, type_message);
                               }

                               // The same message id is passed for both id arguments. The
                               // contact's FamRefNum is passed as text, and the timestamp built
                               // above decides when the call is made.
                               bool is_mes2q_inserted = PhoneSMS.SendTextCallsToQueue(phone_num, contactnumber.ToString(), contactname, "", "", building_number, login_user_name, datetimesent, page, message_id, message_id, myConnection);
                               if (is_mes2q_inserted == true)
                               {
                                   // Once any phone of the row succeeds, CallSent is true, and
                                   // later phones of the same row cannot set it back.
                                   dt_main_sorted.Rows[i]["CallSent"] = true;
                                   contactphonenums = contactphonenums + phone_num + "; ";
                                   // PhoneNumber holds every queued number so far, each followed
                                   // by "; ". Two successes give "A; B; ", which the call recap
                                   // trims before printing.
                                   dt_main_sorted.Rows[i]["PhoneNumber"] = contactphonenums;
                                   number_of_calls_sent_counter = number_of_calls_sent_counter + 1;
                               }
                               else
                               {
                                   // On a failed insert the flag is written false only when it is
                                   // already false, so an earlier success for the same row is
                                   // kept.
                                   if (!Convert.ToBoolean(dt_main_sorted.Rows[i]["CallSent"]))
                                   {
                                       dt_main_sorted.Rows[i]["CallSent"] = false;
                                   }

                               }
                           }
                           else
                           {
                               // Numbers of the wrong length follow the same rule: an earlier
                               // success on this row is not undone.
                               if (!Convert.ToBoolean(dt_main_sorted.Rows[i]["CallSent"]))
                               {
                                   dt_main_sorted.Rows[i]["CallSent"] = false;
                               }
                           }

                       }
                   }
               }
               // The total is stored as text in a class-level member. The call recap page reads it
               // later in this method, so this assignment has to come first.
               hdn_calls_sent_counter = Convert.ToString(number_of_calls_sent_counter);
           }
           // Email phase: every valid address among a row's eight contact emails gets its own HTML
           // message. The outcome is recorded per address slot in EmailSent1-8 and Reason1-8.
           if (email_if_possible)
           {
               // One SMTP client is created on the first send and reused. It is disposed and
               // recreated after a failure or after too many messages on one connection.
               SmtpClient clientconnection = null;
               // Counts successful sends on the current SMTP client only. It resets to zero each
               // time the client is discarded.
               short how_many_emails_sent = 0;

               // The admin info table is chosen by year and numeric building, so building_number
               // must parse as an integer.
               string infotable = SqlTableDefinitions_Thread_Safe.GetYearAndBuildingNumTablename("SysInfo_AdminInfo", yearXXYY, Convert.ToInt32(building_number));
               // The From address is SendFromEmailAddress from the first row of that table, which
               // must have at least one row. If the value is not a valid address, reply_to_email
               // is used instead.
               reply_to_list = SolviVex.DataAccess_thread_safe.RunSqlQuerywithDataTable("SELECT SendFromEmailAddress FROM " + infotable + ";", myConnection).Rows[0]["SendFromEmailAddress"].ToString();
               //is there a valid reply to email address
               if (!GalmeNia.Common_thread_safe.IsValidEmailAddress(reply_to_list))
               {
                   reply_to_list = reply_to_email;
               }

               // These three HTML fragments build the dependents table for family emails. They are
               // cleared for student rows and non-child family rows before being rebuilt.
               string advisornames = "";
               string dependent_rows = "";
               string dependent_footer = "";
               // Counts every successful send in this run. It is published through
               // hdn_emails_sent_counter when the loop ends.
               int number_of_emails_sent = 0;
               // Email all adults & return a list of who was and who wasn't notified.
               string footer = "";

               for (int i = 0; i < dt_main_sorted.Rows.Count; i++)
               {

                   //Need to email all the email addresses one after another
                   String[] deals = new String[8];
                   deals[0] = dt_main_sorted.Rows[i]["ContactEmail1"].ToString();
                   deals[1] = dt_main_sorted.Rows[i]["ContactEmail2"].ToString();
                   deals[2] = dt_main_sorted.Rows[i]["ContactEmail3"].ToString();
                   deals[3] = dt_main_sorted.Rows[i]["ContactEmail4"].ToString();
                   deals[4] = dt_main_sorted.Rows[i]["ContactEmail5"].ToString();
                   deals[5] = dt_main_sorted.Rows[i]["ContactEmail6"].ToString();
                   deals[6] = dt_main_sorted.Rows[i]["ContactEmail7"].ToString();
                   deals[7] = dt_main_sorted.Rows[i]["ContactEmail8"].ToString();

                   for (int yq = 0; yq <= 7; yq++)
                   {
                       // Empty or invalid addresses are skipped without touching their EmailSent
                       // or Reason columns. Only addresses that pass validation are attempted.
                       if (GalmeNia.Common_thread_safe.IsValidEmailAddress(deals[yq]) == true)
                       {
                           string famrefnum = dt_main_sorted.Rows[i]["FamRefNum"].ToString();
                           string contact_num = dt_main_sorted.Rows[i]["ID"].ToString();
                           // Row fields placed into the HTML body are HTML-encoded here, so names
                           // that contain characters such as & or < display as text.
                           string name = HttpUtility.HtmlEncode(dt_main_sorted.Rows[i]["AdvisorName"].ToString());
                           string grade = HttpUtility.HtmlEncode(dt_main_sorted.Rows[i]["Grade"].ToString());
                           string building = HttpUtility.HtmlEncode(dt_main_sorted.Rows[i]["Building"].ToString());

                           string contact_first_name = HttpUtility.HtmlEncode(dt_main_sorted.Rows[i]["ContactFirstName"].ToString());
                           string contact_last_name = HttpUtility.HtmlEncode(dt_main_sorted.Rows[i]["ContactLastName"].ToString());

                           // This balance format keeps the sign and adds a space. For example -3.5
                           // becomes "$ -3.50", unlike the spoken form in the call phase.
                           string balance = string.Format("$ {0:f2}", Convert.ToDouble(dt_main_sorted.Rows[i]["Balance"]));

                           bool IsChild = Convert.ToBoolean(dt_main_sorted.Rows[i]["IsChild"]);
                           string dependent_first_name = HttpUtility.HtmlEncode(dt_main_sorted.Rows[i]["StudentFirstName"].ToString());
                           string dependent_last_name = HttpUtility.HtmlEncode(dt_main_sorted.Rows[i]["StudentLastName"].ToString());

                           // The greeting rules match the call phase. A student row with ID other
                           // than "Adult" addresses the parent or guardian of the named student.
                           if (famrefnum == "0")
                           {
                               if (contact_num != "Adult")
                               {
                                   title2 = "Dear parent or guardian of ";
                               }
                               else //adult
                               {
                                   title2 = "Dear ";
                               }
                               // The top of the body: a four-cell row of building name, address,
                               // school year and date, then spacer rows, the subject heading, the
                               // greeting line ending in a colon, and the notice message.
                               footer = "<head><body><table><tr><td>" + building1 + "</td><td>" + building2 + "</td><td>" + building3 + "</td><td>" + building4 + "</td></tr><tr><td colspan='4'>&nbsp;</td></tr><tr><td colspan='4'>" + title3 + "</td></tr><tr><td colspan='4'>&nbsp;</td></tr><tr><td colspan='4'>" + title2 + dependent_first_name + " " + dependent_last_name + ":</td></tr><tr><td colspan='4'>&nbsp;</td></tr><tr><td colspan='4'>" + lunch_notice_message + "</td></tr><tr><td colspan='4'>&nbsp;</td></tr>";
                           }
                           else //contact balance
                           {
                               title2 = "Dear ";

                               // Family rows greet the contact by ContactFirstName and
                               // ContactLastName instead of the student.
                               footer = "<head><body><table><tr><td>" + building1 + "</td><td>" + building2 + "</td><td>" + building3 + "</td><td>" + building4 + "</td></tr><tr><td colspan='4'>&nbsp;</td></tr><tr><td colspan='4'>" + title3 + "</td></tr><tr><td colspan='4'>&nbsp;</td></tr><tr><td colspan='4'>" + title2 + contact_first_name + " " + contact_last_name + ":</td></tr><tr><td colspan='4'>&nbsp;</td></tr><tr><td colspan='4'>" + lunch_notice_message + "</td></tr><tr><td colspan='4'>&nbsp;</td></tr>";
                           }

                           // finisher holds the balance row or rows that follow the message.
                           String finisher = "";

                           if (famrefnum == "0")
                           {
                               advisornames = "";
                               dependent_footer = "";
                               dependent_rows = "";

                               // An adult student gets a single balance row. A dependent gets one
                               // row with balance, advisor, grade and building in four cells.
                               if (contact_num == "Adult")
                               {
                                   finisher = "<tr><td colspan='1'>Balance:</td><td colspan='3'>" + balance + "</td></tr><tr><td colspan='4'>&nbsp;</td></tr>";
                               }
                               else
                               {
                                   finisher = "<tr><td colspan='1'>Balance:" + balance + "</td><td colspan='1'>Advisor:" + name + "</td><td colspan='1'>Grade:" + grade + "</td><td colspan='1'>Building:" + building + "</td></tr>";
                               }
                           }
                           else
                           {
                               // Child rows of a family add no balance rows of their own, and the
                               // dependent fragments are not cleared for them.
                               if (IsChild == false)
                               {
                                   advisornames = "";
                                   dependent_footer = "";
                                   dependent_rows = "";

                                   // Non-child family rows show the family balance across the full
                                   // width, followed by a spacer row.
                                   finisher = "<tr><td colspan='4'>Family Account Balance:  " + balance + " </td></tr><tr><td colspan='4'>&nbsp;</td></tr>";

                                   // The FamRefNum value is inserted without quotes. A family 12
                                   // gives the filter "FamRefNum = 12 AND IsChild = 'true'", which
                                   // DataTable.Select evaluates against the same table.
                                   string sfind_dependents = "FamRefNum = " + famrefnum + " AND IsChild = 'true'";

                                   DataRow[] drs = dt_main_sorted.Select(sfind_dependents);

                                   // The dependents table is added only when the family has child
                                   // rows. Otherwise the three fragments stay empty.
                                   if (drs.Length > 0)
                                   {
                                       // For fall years before 2016 the dependents table has an
                                       // extra "Individual Balance" column. From 2016 on, each
                                       // dependent's balance is left out.
                                       if (school_year_as_of_fall < 2016)
                                       {
                                           advisornames = "<tr><td colspan='4'><table><tr><td colspan='3'>Dependent</td><td colspan='2'>Individual Balance</td><td colspan='3'>Advisor</td><td colspan='1'>Grade</td><td colspan='1'>Building</td></tr>";
                                       }
                                       else
                                       {
                                           advisornames = "<tr><td colspan='4'><table><tr><td colspan='3'>Dependent</td><td colspan='3'>Advisor</td><td colspan='1'>Grade</td><td colspan='1'>Building</td></tr>";
                                       }
                                       dependent_rows = "";

                                       // One HTML row per dependent, in the order Select returns
                                       // them. Each value is encoded, and its balance is formatted
                                       // the same way as the main balance.
                                       foreach (DataRow drFind_dependents in drs)
                                       {
                                           string dependent_name = HttpUtility.HtmlEncode(drFind_dependents["Name"].ToString());
                                           string dependent_balance = string.Format("$ {0:f2}", Convert.ToDouble(drFind_dependents["Balance"]));
                                           string dependent_advisor = HttpUtility.HtmlEncode(drFind_dependents["AdvisorName"].ToString());
                                           string dependent_grade = HttpUtility.HtmlEncode(drFind_dependents["Grade"].ToString());
                                           string dependent_building = HttpUtility.HtmlEncode(drFind_dependents["Building"].ToString());
                                           if (school_year_as_of_fall < 2016)
                                           {
                                               dependent_rows = dependent_rows + "<tr><td colspan='3'>" + dependent_name + "</td><td colspan='2' align='center'>" + dependent_balance + "</td><td colspan='3'>" + dependent_advisor + "</td><td colspan='1' align='center'>" + dependent_grade + "</td><td colspan='1' align='center'>" + dependent_building + "</td></tr>";

                                           }
                                           else
                                           {
                                               dependent_rows = dependent_rows + "<tr><td colspan='3'>" + dependent_name + "</td><td colspan='3'>" + dependent_advisor + "</td><td colspan='1' align='center'>" + dependent_grade + "</td><td colspan='1' align='center'>" + dependent_building + "</td></tr>";

                                           }

                                       }
                                       // Closes the nested dependents table and the outer cell
                                       // that holds it.
                                       dependent_footer = "</table></td></tr>";
                                   }
                               }
                           }
                           // Closing block: a horizontal rule, then the seven lines of the English
                           // non-discrimination statement separated by line breaks. It also closes
                           // the table, body and head tags opened in the greeting fragment.
                           string rep_string = "<tr><td colspan='4'><hr/></td></tr><tr><td colspan='4'>" + SelroTro.Lunch.NonDiscriminationStatementEnglish_1 + "<br>" + SelroTro.Lunch.NonDiscriminationStatementEnglish_2 + "<br>" + SelroTro.Lunch.NonDiscriminationStatementEnglish_3 + "<br>" + SelroTro.Lunch.NonDiscriminationStatementEnglish_4 + "<br>" + SelroTro.Lunch.NonDiscriminationStatementEnglish_5 + "<br>" + SelroTro.Lunch.NonDiscriminationStatementEnglish_6 + "<br>" + SelroTro.Lunch.NonDiscriminationStatementEnglish_7 + "</td></tr></table></body></head>";

                           // The body is assembled in a fixed order: greeting, balance rows,
                           // dependent header, dependent rows, dependent close, then the
                           // statement.
                           string message = footer + finisher + advisornames + dependent_rows + dependent_footer + rep_string;

                           // The office signature is fetched for the logged-in user on every
                           // message and appended after two line breaks.
                           string email_office_signature = GalmeNia.Common_thread_safe.GetEmailSignatureOffice(login_user_id, myConnection);

                           message = message + "<br/><br/>" + email_office_signature;

                           System.Net.Mail.MailMessage email = new System.Net.Mail.MailMessage();
                           // From uses the address chosen earlier with the building's display
                           // name, while Reply-To is always reply_to_email. The two may differ.
                           email.From = new MailAddress(reply_to_list, GalmeNia.Common_thread_safe.GetSenderDisplayName(Convert.ToInt16(building_number), myConnection));
                           //Want MS Exchange to send correct 'reply to' labeling 
                           email.ReplyToList.Add(reply_to_email);

                           // Message
                           email.To.Add(deals[yq]);
                           email.Subject = title3;
                           email.Body = message;
                           // The body is marked as HTML so the table markup renders.
                           email.IsBodyHtml = true;
                           email.Priority = MailPriority.Normal;

                           string email_status = "";
                           // The client is created on first use and again after every disposal
                           // below.
                           if (clientconnection == null)
                           {
                               clientconnection = GalmeNia.Common_thread_safe.New_SmtpClient(yearXXYY, Convert.ToInt32(building_number), myConnection);
                           }
                           // SendEmail reports failure through its return value and fills
                           // email_status with the reason, which is stored in the matching Reason
                           // column.
                           if (GalmeNia.Common_thread_safe.SendEmail(email, clientconnection, ref email_status))
                           {
                               // Success marks only the slot that was sent. The other slots of the
                               // row keep their own results.
                               switch (yq)
                               {
                                   case 0:
                                       dt_main_sorted.Rows[i]["EmailSent1"] = true;
                                       break;
                                   case 1:
                                       dt_main_sorted.Rows[i]["EmailSent2"] = true;
                                       break;
                                   case 2:
                                       dt_main_sorted.Rows[i]["EmailSent3"] = true;
                                       break;
                                   case 3:
                                       dt_main_sorted.Rows[i]["EmailSent4"] = true;
                                       break;
                                   case 4:
                                       dt_main_sorted.Rows[i]["EmailSent5"] = true;
                                       break;
                                   case 5:
                                       dt_main_sorted.Rows[i]["EmailSent6"] = true;
                                       break;
                                   case 6:
                                       dt_main_sorted.Rows[i]["EmailSent7"] = true;
                                       break;
                                   case 7:
                                       dt_main_sorted.Rows[i]["EmailSent8"] = true;
                                       break;
                               }
                               number_of_emails_sent++;
                               how_many_emails_sent++;
                               // A connection is retired only once its count exceeds
                               // MAX_MESSAGES_PER_CONNECTION. With a limit of L, the client is
                               // disposed after its (L+1)th successful send, and the next message
                               // opens a new one.
                               if (how_many_emails_sent > GalmeNia.Common_thread_safe.MAX_MESSAGES_PER_CONNECTION) //if we sent more than the max number of messages for every connection, reset the connection to prevent smtpexception errors
                               {
                                   clientconnection.Dispose();
                                   clientconnection = null;
                                   how_many_emails_sent = 0;
                               }
                           }
                           else
                           {
                               // Failure records false and the reason for this slot.
                               switch (yq)
                               {
                                   case 0:
                                       dt_main_sorted.Rows[i]["EmailSent1"] = false;
                                       dt_main_sorted.Rows[i]["Reason1"] = email_status;
                                       break;
                                   case 1:
                                       dt_main_sorted.Rows[i]["EmailSent2"] = false;
                                       dt_main_sorted.Rows[i]["Reason2"] = email_status;
                                       break;
                                   case 2:
                                       dt_main_sorted.Rows[i]["EmailSent3"] = false;
                                       dt_main_sorted.Rows[i]["Reason3"] = email_status;
                                       break;
                                   case 3:
                                       dt_main_sorted.Rows[i]["EmailSent4"] = false;
                                       dt_main_sorted.Rows[i]["Reason4"] = email_status;
                                       break;
                                   case 4:
                                       dt_main_sorted.Rows[i]["EmailSent5"] = false;
                                       dt_main_sorted.Rows[i]["Reason5"] = email_status;
                                       break;
                                   case 5:
                                       dt_main_sorted.Rows[i]["EmailSent6"] = false;
                                       dt_main_sorted.Rows[i]["Reason6"] = email_status;
                                       break;
                                   case 6:
                                       dt_main_sorted.Rows[i]["EmailSent7"] = false;
                                       dt_main_sorted.Rows[i]["Reason7"] = email_status;
                                       break;
                                   case 7:
                                       dt_main_sorted.Rows[i]["EmailSent8"] = false;
                                       dt_main_sorted.Rows[i]["Reason8"] = email_status;
                                       break;
                               }
                               // After any failure the client is disposed and cleared, so the next
                               // address starts with a new connection and a per-connection count
                               // of zero.
                               clientconnection.Dispose();
                               clientconnection = null;
                               how_many_emails_sent = 0;
                           }
                       }
                   }
               }
               // The total is stored for the email recap page, which reads it further down.
               hdn_emails_sent_counter = Convert.ToString(number_of_emails_sent);
               // The last client is disposed once all rows are done, unless a reset already
               // cleared it.
               if(clientconnection!=null)
               {
                   clientconnection.Dispose();
                   clientconnection = null;
               }
           }

           // The direct content is used to draw letters and disclaimers at absolute positions. The
           // local PageSize holds the document's page rectangle.
           PdfContentByte cb = writer.DirectContent;
           Rectangle PageSize = document.PageSize;

           float notice_fontsize;
           float notice_row_height;
           float notice_leading_multiplier = 1.2f;

           // Form "3" uses a 9-point font and other forms use 10 points. The blank spacer rows are
           // 1.2 times the font size, which is 10.8 or 12 points.
           if (form_height == "3")
           {

               notice_fontsize = 9;
           }
           else
           {
               notice_fontsize = 10;
           }
           notice_row_height = 1.2f * notice_fontsize;

           // One Times-Roman font at the chosen size is used for recap pages and letter text.
           Font fontsmall = FontFactory.GetFont("Times-Roman", notice_fontsize, Font.NORMAL);

           // These paragraphs are reassigned for each letter. The initial empty values are never
           // drawn.
           Paragraph building4text = new Paragraph("");
           Paragraph notice_type_text = new Paragraph("");
           Paragraph first = new Paragraph("");
           Paragraph building_text = new Paragraph("");
           Paragraph notice_text = new Paragraph("");
           Paragraph title2_text = new Paragraph(title2);
           Paragraph message_text = new Paragraph("");

           string notice_type = title1;

           // A line separator with offset -6 is appended to each recap count line, drawing a rule
           // below that line of text.
           VerticalPositionMark separator = new LineSeparator();
           ((LineSeparator)separator).Offset = -6;

           // Email recap page: a header line, the count of emails sent, then a two-column table of
           // contact names and the addresses that were emailed. It ends with a new page.
           if (email_if_possible == true) // Low Balance Email Notice Recap
           {
               first = new Paragraph(building1 + "          " + building2 + "          " + building3 + "          " + building4 + "          Low Balance Notices (Emailed)", fontsmall);
               first.Alignment = Element.ALIGN_LEFT;
               first.MultipliedLeading = notice_leading_multiplier;
               document.Add(first);

               // Uses the count stored at the end of the email phase, which always runs earlier
               // when email_if_possible is true.
               Paragraph emails_sent = new Paragraph("Emailed " + hdn_emails_sent_counter + " lunch low balance notices.", fontsmall);
               emails_sent.Alignment = Element.ALIGN_LEFT;
               emails_sent.MultipliedLeading = notice_leading_multiplier;
               emails_sent.Add(separator);
               document.Add(emails_sent);

               document.Add(new Paragraph(notice_row_height, "\n"));

               // Ten grid columns split 4 for the name and 6 for the addresses. The first two
               // cells are the column headings.
               PdfPTable emails_per_contact = new PdfPTable(10);
               emails_per_contact.HorizontalAlignment = Element.ALIGN_LEFT;
               PdfPCell cell1 = new PdfPCell(new Phrase("Contact Name", fontsmall));
               cell1.Colspan = 4;
               cell1.Border = 0;
               emails_per_contact.AddCell(cell1);

               PdfPCell cell3 = new PdfPCell(new Phrase("Email Address", fontsmall));
               cell3.Colspan = 6;
               cell3.Border = 0;
               emails_per_contact.AddCell(cell3);

               for (int i = 0; i < dt_main_sorted.Rows.Count; i++)
               {
                   // Rows in the Deleted state are skipped because their field values cannot be
                   // read through the current row version.
                   if (dt_main_sorted.Rows[i].RowState != DataRowState.Deleted)
                   {
                       bool emailsent1 = Convert.ToBoolean(dt_main_sorted.Rows[i]["EmailSent1"]);
                       bool emailsent2 = Convert.ToBoolean(dt_main_sorted.Rows[i]["EmailSent2"]);
                       bool emailsent3 = Convert.ToBoolean(dt_main_sorted.Rows[i]["EmailSent3"]);
                       bool emailsent4 = Convert.ToBoolean(dt_main_sorted.Rows[i]["EmailSent4"]);
                       bool emailsent5 = Convert.ToBoolean(dt_main_sorted.Rows[i]["EmailSent5"]);
                       bool emailsent6 = Convert.ToBoolean(dt_main_sorted.Rows[i]["EmailSent6"]);
                       bool emailsent7 = Convert.ToBoolean(dt_main_sorted.Rows[i]["EmailSent7"]);
                       bool emailsent8 = Convert.ToBoolean(dt_main_sorted.Rows[i]["EmailSent8"]);

                       // Only rows with at least one successful slot are listed.
                       if (emailsent1 || emailsent2 || emailsent3 || emailsent4 || emailsent5 || emailsent6 || emailsent7 || emailsent8)
                       {
                           string famrefnum = dt_main_sorted.Rows[i]["FamRefNum"].ToString();
                           string email_messages = "";

                           if (emailsent1)
                           { email_messages = email_messages + dt_main_sorted.Rows[i]["ContactEmail1"].ToString() + ";"; }
                           if (emailsent2)
                           { email_messages = email_messages + dt_main_sorted.Rows[i]["ContactEmail2"].ToString() + ";"; }
                           if (emailsent3)
                           { email_messages = email_messages + dt_main_sorted.Rows[i]["ContactEmail3"].ToString() + ";"; }
                           if (emailsent4)
                           { email_messages = email_messages + dt_main_sorted.Rows[i]["ContactEmail4"].ToString() + ";"; }
                           if (emailsent5)
                           { email_messages = email_messages + dt_main_sorted.Rows[i]["ContactEmail5"].ToString() + ";"; }
                           if (emailsent6)
                           { email_messages = email_messages + dt_main_sorted.Rows[i]["ContactEmail6"].ToString() + ";"; }
                           if (emailsent7)
                           { email_messages = email_messages + dt_main_sorted.Rows[i]["ContactEmail7"].ToString() + ";"; }
                           if (emailsent8)
                           { email_messages = email_messages + dt_main_sorted.Rows[i]["ContactEmail8"].ToString() + ";"; }

                           // At least one flag is true here, so at least one ';' was appended, and
                           // the trailing separator is dropped. Sends to slots 1 and 3 print as
                           // "a;c".
                           email_messages = email_messages.Remove(email_messages.Length - 1, 1);

                           // Student rows are listed once under AddressFirstName and
                           // AddressLastName.
                           if (famrefnum == "0")
                           {
                               PdfPCell cell2 = new PdfPCell(new Phrase(dt_main_sorted.Rows[i]["AddressFirstName"].ToString() + " " + dt_main_sorted.Rows[i]["AddressLastName"].ToString(), fontsmall));
                               cell2.Colspan = 4;
                               cell2.Border = 0;
                               emails_per_contact.AddCell(cell2);

                               // Right 'email'
                               PdfPCell cell4 = new PdfPCell(new Phrase(email_messages, fontsmall));
                               cell4.Colspan = 6;
                               cell4.Border = 0;
                               emails_per_contact.AddCell(cell4);
                           }
                           else
                           {
                               // For a family row, every non-child row of the same family gets a
                               // line with that row's contact name. Each line is paired with the
                               // address list of the row currently being processed.
                               string finder = "FamRefNum = " + famrefnum;

                               DataRow[] drs = dt_main_sorted.Select(finder);

                               foreach (DataRow drESend in drs)
                               {
                                   bool IsChild = Convert.ToBoolean(drESend["IsChild"]);
                                   if (IsChild == false)
                                   {
                                       string name = drESend["ContactFirstName"].ToString() + " " + drESend["ContactLastName"].ToString();
                                       PdfPCell cell2 = new PdfPCell(new Phrase(name, fontsmall));
                                       cell2.Colspan = 4;
                                       cell2.Border = 0;
                                       emails_per_contact.AddCell(cell2);

                                       // Right 'email'
                                       PdfPCell cell4 = new PdfPCell(new Phrase(email_messages, fontsmall));
                                       cell4.Colspan = 6;
                                       cell4.Border = 0;
                                       emails_per_contact.AddCell(cell4);
                                   }
                               }

                           }
                       }
                   }
               }

               // The table is added to the flowing document text, and the recap then ends its
               // page.
               document.Add(emails_per_contact);

               document.NewPage();
           }

           // Call recap page, in the same layout as the email recap, listing the numbers that each
           // contact was called on.
           if (phone_call_if_possible == true)// Low Balance Call Notice Recap
           {
               first = new Paragraph(building1 + "          " + building2 + "          " + building3 + "          " + building4 + "          Low Balance Notices(Called)", fontsmall);
               first.Alignment = Element.ALIGN_LEFT;
               first.MultipliedLeading = notice_leading_multiplier;
               document.Add(first);

               // Uses the call count stored at the end of the call phase. That phase runs earlier
               // whenever phone_call_if_possible is true.
               Paragraph emails_sent = new Paragraph("Called " + hdn_calls_sent_counter + " lunch low balance notices.", fontsmall);
               emails_sent.Alignment = Element.ALIGN_LEFT;
               emails_sent.MultipliedLeading = notice_leading_multiplier;
               emails_sent.Add(separator);
               document.Add(emails_sent);

               document.Add(new Paragraph(notice_row_height, "\n"));

               PdfPTable emails_per_contact = new PdfPTable(10);
               emails_per_contact.HorizontalAlignment = Element.ALIGN_LEFT;

               PdfPCell cell1 = new PdfPCell(new Phrase("Contact Name", fontsmall));
               cell1.Colspan = 4;
               cell1.Border = 0;
               emails_per_contact.AddCell(cell1);

               PdfPCell cell3 = new PdfPCell(new Phrase("Phone Number", fontsmall));
               cell3.Colspan = 6;
               cell3.Border = 0;
               emails_per_contact.AddCell(cell3);

               for (int i = 0; i < dt_main_sorted.Rows.Count; i++)
               {
                   if (dt_main_sorted.Rows[i].RowState != DataRowState.Deleted)
                   {
                       // CallSent was written in the call phase, or kept from the incoming table
                       // for rows that had no query.
                       bool callsent = Convert.ToBoolean(dt_main_sorted.Rows[i]["CallSent"]);

                       if (callsent)
                       {
                           string famrefnum = dt_main_sorted.Rows[i]["FamRefNum"].ToString();
                           string phone_string = "";

                           // Appending ';' and then removing it leaves PhoneNumber unchanged. With
                           // two successes that is "A; B; ".
                           phone_string = phone_string + dt_main_sorted.Rows[i]["PhoneNumber"].ToString() + ";";
                           phone_string = phone_string.Remove(phone_string.Length - 1, 1);

                           if (famrefnum == "0")
                           {
                               PdfPCell cell2 = new PdfPCell(new Phrase(dt_main_sorted.Rows[i]["AddressFirstName"].ToString() + " " + dt_main_sorted.Rows[i]["AddressLastName"].ToString(), fontsmall));
                               cell2.Colspan = 4;
                               cell2.Border = 0;
                               emails_per_contact.AddCell(cell2);

                               // Student rows drop one more trailing character, so "A; B; " prints
                               // as "A; B;". Family rows print the text as stored.
                               phone_string = phone_string.Remove(phone_string.Length - 1, 1);


                               // Right 'email'
                               PdfPCell cell4 = new PdfPCell(new Phrase(phone_string, fontsmall));
                               cell4.Colspan = 6;
                               cell4.Border = 0;
                               emails_per_contact.AddCell(cell4);
                           }
                           else
                           {
                               // As in the email recap, each non-child row of the family gets a
                               // line, paired with the current row's number list.
                               string finder = "FamRefNum = " + famrefnum;

                               DataRow[] drs = dt_main_sorted.Select(finder);
                               foreach (DataRow drFind in drs)
                               {
                                   bool IsChild = Convert.ToBoolean(drFind["IsChild"]);
                                   if (IsChild == false)
                                   {
                                       string name = drFind["ContactFirstName"].ToString() + " " + drFind["ContactLastName"].ToString();
                                       PdfPCell cell2 = new PdfPCell(new Phrase(name, fontsmall));
                                       cell2.Colspan = 4;
                                       cell2.Border = 0;
                                       emails_per_contact.AddCell(cell2);

                                       // Right 'email'
                                       PdfPCell cell4 = new PdfPCell(new Phrase(phone_string, fontsmall));
                                       cell4.Colspan = 6;
                                       cell4.Border = 0;
                                       emails_per_contact.AddCell(cell4);
                                   }
                               }

                           }

                       }
                   }
               }

               document.Add(emails_per_contact);

               document.NewPage();
           }

           // Counts only the rows that get a disclaimer footer below. On form "3" its parity
           // decides whether the next notice goes in the upper or lower half of the page.
           int pdf_counter = 0; // this counts how many letters have been printed
           // Letter phase: one pass over all rows. Each row may draw a letter into a column and
           // then either finish the letter with a footer or start a new page.
           for (int i = 0; i < dt_main_sorted.Rows.Count; i++)
           {
               // Get the info from the current row
               string famrefnum = dt_main_sorted.Rows[i]["FamRefNum"].ToString();
               string contact_num = dt_main_sorted.Rows[i]["ID"].ToString();

               string first_name = dt_main_sorted.Rows[i]["ContactFirstName"].ToString();
               string last_name = dt_main_sorted.Rows[i]["ContactLastName"].ToString();
               string address1 = dt_main_sorted.Rows[i]["ContactAddress"].ToString();
               string address2 = dt_main_sorted.Rows[i]["ContactAddress2"].ToString();
               string city = dt_main_sorted.Rows[i]["ContactCity"].ToString();
               string state = dt_main_sorted.Rows[i]["ContactState"].ToString();
               string zip = dt_main_sorted.Rows[i]["ContactZip"].ToString();

               string balance = string.Format("$ {0:f2}", Convert.ToDouble(dt_main_sorted.Rows[i]["Balance"]));

               // The sent flags are read again from the table, so a letter reflects what the call
               // and email phases recorded in this run.
               bool IsChild = Convert.ToBoolean(dt_main_sorted.Rows[i]["IsChild"]);

               bool emailsent1 = Convert.ToBoolean(dt_main_sorted.Rows[i]["EmailSent1"]);
               bool emailsent2 = Convert.ToBoolean(dt_main_sorted.Rows[i]["EmailSent2"]);
               bool emailsent3 = Convert.ToBoolean(dt_main_sorted.Rows[i]["EmailSent3"]);
               bool emailsent4 = Convert.ToBoolean(dt_main_sorted.Rows[i]["EmailSent4"]);
               bool emailsent5 = Convert.ToBoolean(dt_main_sorted.Rows[i]["EmailSent5"]);
               bool emailsent6 = Convert.ToBoolean(dt_main_sorted.Rows[i]["EmailSent6"]);
               bool emailsent7 = Convert.ToBoolean(dt_main_sorted.Rows[i]["EmailSent7"]);
               bool emailsent8 = Convert.ToBoolean(dt_main_sorted.Rows[i]["EmailSent8"]);

               bool callsent = Convert.ToBoolean(dt_main_sorted.Rows[i]["CallSent"]);

               string advisor_name = dt_main_sorted.Rows[i]["AdvisorName"].ToString();
               string grade = dt_main_sorted.Rows[i]["Grade"].ToString();
               string advisor_school = dt_main_sorted.Rows[i]["Building"].ToString();
               string dependent_first_name = dt_main_sorted.Rows[i]["StudentFirstName"].ToString();
               string dependent_last_name = dt_main_sorted.Rows[i]["StudentLastName"].ToString();

               // The address name is used for the mailing block on form "2". The contact name is
               // used in greetings.
               string contact_first = dt_main_sorted.Rows[i]["AddressFirstName"].ToString();
               string contact_last = dt_main_sorted.Rows[i]["AddressLastName"].ToString();

               //program
               if (famrefnum == "0")
               {
                   if (contact_num != "Adult")
                   {
                       title2 = "Dear parent or guardian of ";
                   }
                   else //adult
                   {
                       title2 = "Dear ";
                   }
               }
               else //contact balance
               {
                   title2 = "Dear ";
               }
               // Letter header
               ColumnText column = new ColumnText(cb);

               if (form_height == "3")
               {
                   // On form "3" the letter goes in the upper half when the counter is even and in
                   // the lower half when it is odd. On a 792-point page the upper column spans
                   // from 461 to 762 and the lower column from 65 to 366.
                   if ((pdf_counter % 2) == 1)
                   {
                       column.SetSimpleColumn(30, PageSize.GetBottom(65), PageSize.GetRight(30), PageSize.GetTop((PageSize.Height / 2) + 30));
                   }
                   else
                   {
                       column.SetSimpleColumn(30, PageSize.GetBottom((PageSize.Height / 2) + 65), PageSize.GetRight(30), PageSize.GetTop(30));

                   }
               }
               else
               {
                   // Forms "1" and "2" use the full page with 30-point side and top margins and a
                   // 65-point bottom margin.
                   column.SetSimpleColumn(30, PageSize.GetBottom(65), PageSize.GetRight(30), PageSize.GetTop(30));

               }



               // When any channel was enabled, a letter is drawn only for accounts that channel
               // did not reach. The two else branches further down handle runs where neither
               // channel was enabled.
               if ((email_if_possible == true) | (phone_call_if_possible == true))
               {
                   // Student rows qualify when email was enabled and no slot succeeded, or when
                   // calls were enabled and no call was queued.
                   if ((((famrefnum == "0") && (!emailsent1) && (!emailsent2) && (!emailsent3) && (!emailsent4) && (!emailsent5) && (!emailsent6) && (!emailsent7) && (!emailsent8)) && (email_if_possible == true)) || ((phone_call_if_possible == true) && (famrefnum == "0") && (callsent == false)))
                   {
                       // With both channels enabled, the marker line says which channel failed.
                       // The else case is reached only when some email succeeded, so only the call
                       // failed.
                       if ((email_if_possible == true) && (phone_call_if_possible == true))
                       {
                           if ((emailsent1 == false) && (emailsent2 == false) && (emailsent3 == false) && (emailsent4 == false) && (emailsent5 == false) && (emailsent6 == false) && (emailsent7 == false) && (emailsent8 == false) && (callsent == false))
                           {
                               first = new Paragraph("*Unable To Email Or Call Notice", fontsmall);
                               first.Alignment = Element.ALIGN_LEFT;
                               first.MultipliedLeading = notice_leading_multiplier;
                               column.AddElement(first);
                           }
                           else if ((emailsent1 == false) && (emailsent2 == false) && (emailsent3 == false) && (emailsent4 == false) && (emailsent5 == false) && (emailsent6 == false) && (emailsent7 == false) && (emailsent8 == false))
                           {
                               first = new Paragraph("*Unable To Email Notice", fontsmall);
                               first.Alignment = Element.ALIGN_LEFT;
                               first.MultipliedLeading = notice_leading_multiplier;
                               column.AddElement(first);
                           }
                           else
                           {
                               notice_type_text = new Paragraph("*Unable To Call Notice", fontsmall);
                               notice_type_text.Alignment = Element.ALIGN_LEFT;
                               notice_type_text.MultipliedLeading = notice_leading_multiplier;
                               column.AddElement(notice_type_text);
                           }
                       }
                       else if ((email_if_possible == true) && (emailsent1 == false) && (emailsent2 == false) && (emailsent3 == false) && (emailsent4 == false) && (emailsent5 == false) && (emailsent6 == false) && (emailsent7 == false) && (emailsent8 == false))
                       {
                           first = new Paragraph("*Unable To Email Notice", fontsmall);
                           first.Alignment = Element.ALIGN_LEFT;
                           first.MultipliedLeading = notice_leading_multiplier;
                           column.AddElement(first);
                       }
                       else if ((phone_call_if_possible == true) && (callsent == false))
                       {
                           notice_type_text = new Paragraph("*Unable To Call Notice", fontsmall);
                           notice_type_text.Alignment = Element.ALIGN_LEFT;
                           notice_type_text.MultipliedLeading = notice_leading_multiplier;
                           column.AddElement(notice_type_text);
                       }
                       // The date is printed right-aligned above the building name, address and
                       // school year line.
                       building4text = new Paragraph(building4, fontsmall);
                       building4text.Alignment = Element.ALIGN_RIGHT;
                       building4text.MultipliedLeading = notice_leading_multiplier;
                       column.AddElement(building4text);

                       building_text = new Paragraph(building1 + "          " + building2 + "          " + building3, fontsmall);
                       building_text.Alignment = Element.ALIGN_LEFT;
                       building_text.MultipliedLeading = notice_leading_multiplier;
                       column.AddElement(building_text);

                       // Form "3" leaves out this spacer to fit the half-page area.
                       if (form_height != "3")
                       {
                           column.AddElement(new Paragraph(notice_row_height, "\n"));
                       }

                       notice_text = new Paragraph(notice_type, fontsmall);
                       notice_text.Alignment = Element.ALIGN_LEFT;
                       notice_text.MultipliedLeading = notice_leading_multiplier;
                       column.AddElement(notice_text);
                       column.AddElement(new Paragraph(notice_row_height, "\n"));


                       // Dependents are greeted through the student's name. Adult student rows and
                       // any others use the contact's first and last name.
                       if ((famrefnum == "0") && (contact_num != "Adult"))
                       {
                           title2_text = new Paragraph(title2 + dependent_first_name + " " + dependent_last_name, fontsmall);
                           title2_text.Alignment = Element.ALIGN_LEFT;
                           title2_text.MultipliedLeading = notice_leading_multiplier;
                           column.AddElement(title2_text);
                           column.AddElement(new Paragraph(notice_row_height, "\n"));
                       }
                       else
                       {
                           title2_text = new Paragraph(title2 + first_name + " " + last_name, fontsmall);
                           title2_text.Alignment = Element.ALIGN_LEFT;
                           title2_text.MultipliedLeading = notice_leading_multiplier;
                           column.AddElement(title2_text);
                           column.AddElement(new Paragraph(notice_row_height, "\n"));
                       }

                       message_text = new Paragraph(lunch_notice_message, fontsmall);
                       message_text.Alignment = Element.ALIGN_LEFT;
                       message_text.MultipliedLeading = notice_leading_multiplier;
                       // KeepTogether asks iTextSharp to keep the message paragraph in one piece
                       // instead of splitting it.
                       message_text.KeepTogether = true;
                       column.AddElement(message_text);
                       column.AddElement(new Paragraph(notice_row_height, "\n"));
                       // Letter contents here
                       if (contact_num != "Adult")
                       {
                           PdfPTable advisornames = new PdfPTable(9);
                           PdfPCell cell1 = new PdfPCell(new Phrase("Balance: " + balance, fontsmall));
                           cell1.Colspan = 2;
                           cell1.Border = 0;
                           advisornames.AddCell(cell1);
                           PdfPCell cell2 = new PdfPCell(new Phrase("Advisor: " + advisor_name, fontsmall));
                           cell2.Colspan = 3;
                           cell2.Border = 0;
                           advisornames.AddCell(cell2);
                           PdfPCell cell3 = new PdfPCell(new Phrase("Grade: " + grade, fontsmall));
                           cell3.Colspan = 2;
                           cell3.Border = 0;
                           advisornames.AddCell(cell3);
                           PdfPCell cell4 = new PdfPCell(new Phrase("Building: " + advisor_school, fontsmall));
                           cell4.Colspan = 2;
                           cell4.Border = 0;
                           advisornames.AddCell(cell4);
                           column.AddElement(advisornames);
                           column.AddElement(new Paragraph(notice_row_height, "\n"));
                       }
                       else
                       {
                           Chunk balancefirst = new Chunk("Balance: ", fontsmall);
                           Chunk balancesecond = new Chunk(balance, fontsmall);
                           column.AddElement(new Chunk(balancefirst));
                           column.AddElement(new Chunk(balancesecond));
                           column.AddElement(new Paragraph(notice_row_height, "\n"));
                       }

                       // Go renders the queued elements into the rectangle set above. Content that
                       // does not fit is not carried to another page by this code.
                       column.Go();
                   }
                   else if (((IsChild == false) && (!emailsent1) && (!emailsent2) && (!emailsent3) && (!emailsent4) && (!emailsent5) && (!emailsent6) && (!emailsent7) && (!emailsent8)) && (email_if_possible == true) || ((phone_call_if_possible == true) && (IsChild == false) && (callsent == false)))
                   {
                       if ((email_if_possible == true) && (phone_call_if_possible == true))
                       {
                           if ((emailsent1 == false) && (emailsent2 == false) && (emailsent3 == false) && (emailsent4 == false) && (emailsent5 == false) && (emailsent6 == false) && (emailsent7 == false) && (emailsent8 == false) && (callsent == false))
                           {
                               first = new Paragraph("*Unable To Email Or Call Notice", fontsmall);
                               first.Alignment = Element.ALIGN_LEFT;
                               first.MultipliedLeading = notice_leading_multiplier;
                               column.AddElement(first);
                           }
                           else if ((emailsent1 == false) && (emailsent2 == false) && (emailsent3 == false) && (emailsent4 == false) && (emailsent5 == false) && (emailsent6 == false) && (emailsent7 == false) && (emailsent8 == false))
                           {
                               first = new Paragraph("*Unable To Email Notice", fontsmall);
                               first.Alignment = Element.ALIGN_LEFT;
                               first.MultipliedLeading = notice_leading_multiplier;
                               column.AddElement(first);
                           }
                           else
                           {
                               notice_type_text = new Paragraph("*Unable To Call Notice", fontsmall);
                               notice_type_text.Alignment = Element.ALIGN_LEFT;
                               notice_type_text.MultipliedLeading = notice_leading_multiplier;
                               column.AddElement(notice_type_text);
                           }
                       }
                       else if ((email_if_possible == true) && (emailsent1 == false) && (emailsent2 == false) && (emailsent3 == false) && (emailsent4 == false) && (emailsent5 == false) && (emailsent6 == false) && (emailsent7 == false) && (emailsent8 == false))
                       {
                           first = new Paragraph("*Unable To Email Notice", fontsmall);
                           first.Alignment = Element.ALIGN_LEFT;
                           first.MultipliedLeading = notice_leading_multiplier;
                           column.AddElement(first);
                       }
                       else if ((phone_call_if_possible == true) && (callsent == false))
                       {
                           notice_type_text = new Paragraph("*Unable To Call Notice", fontsmall);
                           notice_type_text.Alignment = Element.ALIGN_LEFT;
                           notice_type_text.MultipliedLeading = notice_leading_multiplier;
                           column.AddElement(notice_type_text);
                       }
                       building4text = new Paragraph(building4, fontsmall);
                       building4text.Alignment = Element.ALIGN_RIGHT;
                       building4text.MultipliedLeading = notice_leading_multiplier;
                       column.AddElement(building4text);

                       building_text = new Paragraph(building1 + "          " + building2 + "          " + building3, fontsmall);
                       building_text.Alignment = Element.ALIGN_LEFT;
                       building_text.MultipliedLeading = notice_leading_multiplier;
                       column.AddElement(building_text);

                       if (form_height != "3")
                       {
                           column.AddElement(new Paragraph(notice_row_height, "\n"));
                       }

                       notice_text = new Paragraph(notice_type, fontsmall);
                       notice_text.Alignment = Element.ALIGN_LEFT;
                       notice_text.MultipliedLeading = notice_leading_multiplier;
                       column.AddElement(notice_text);
                       column.AddElement(new Paragraph(notice_row_height, "\n"));

                       title2_text = new Paragraph(title2 + first_name + " " + last_name, fontsmall);
                       title2_text.Alignment = Element.ALIGN_LEFT;
                       title2_text.MultipliedLeading = notice_leading_multiplier;
                       column.AddElement(title2_text);
                       column.AddElement(new Paragraph(notice_row_height, "\n"));



                       message_text = new Paragraph(lunch_notice_message, fontsmall);
                       message_text.Alignment = Element.ALIGN_LEFT;
                       message_text.MultipliedLeading = notice_leading_multiplier;
                       message_text.KeepTogether = true;
                       column.AddElement(message_text);
                       column.AddElement(new Paragraph(notice_row_height, "\n"));

                       // Letter contents here
                       Phrase balancefirst = new Phrase();
                       Chunk balancefirstt = new Chunk("Family Account Balance: ", fontsmall);
                       balancefirst.Add(balancefirstt);
                       Chunk balancesecond = new Chunk(balance, fontsmall);
                       balancefirst.Add(balancesecond);

                       column.AddElement(new Paragraph(balancefirst));

                       // Form "3" leaves out this spacer as well, to save vertical space.
                       if (form_height != "3")
                       {
                           column.AddElement(new Paragraph(notice_row_height, "\n"));
                       }

                       // The dependents table has 8 grid columns (3+3+1+1), or 10 columns
                       // (3+2+3+1+1) for fall years before 2016 when the Individual Balance column
                       // is included.
                       PdfPTable advisornames = new PdfPTable(8);
                       if (school_year_as_of_fall < 2016)
                       {
                           advisornames = new PdfPTable(10);
                       }

                       // The same unquoted family filter as in the email body, selecting this
                       // family's child rows.
                       string finder = "FamRefNum = " + famrefnum + " AND IsChild = 'true'";
                       DataRow[] drs = dt_main_sorted.Select(finder);

                       // The heading row is added only when dependents exist. Otherwise the table
                       // is added with no cells.
                       if (drs.Length > 0)
                       {
                           PdfPCell celld1 = new PdfPCell(new Phrase("Dependent", fontsmall));
                           celld1.Colspan = 3;
                           celld1.Border = 0;
                           advisornames.AddCell(celld1);
                           if (school_year_as_of_fall < 2016)
                           {
                               PdfPCell celld15 = new PdfPCell(new Phrase("Individual Balance", fontsmall));
                               celld15.Colspan = 2;
                               celld15.Border = 0;
                               advisornames.AddCell(celld15);
                           }
                           PdfPCell celld2 = new PdfPCell(new Phrase("Advisor", fontsmall));
                           celld2.Colspan = 3;
                           celld2.Border = 0;
                           advisornames.AddCell(celld2);
                           PdfPCell celld3 = new PdfPCell(new Phrase("Grade", fontsmall));
                           celld3.Colspan = 1;
                           celld3.Border = 0;
                           advisornames.AddCell(celld3);
                           PdfPCell celld4 = new PdfPCell(new Phrase("Building", fontsmall));
                           celld4.Colspan = 1;
                           celld4.Border = 0;
                           advisornames.AddCell(celld4);
                       }


                       // One table row per dependent, with Name, the optional balance, advisor,
                       // grade and building, in the same spans as the headings.
                       foreach (DataRow drFind in drs)
                       {
                           string name2 = drFind["Name"].ToString();
                           string balance2 = string.Format("$ {0:f2}", Convert.ToDouble(drFind["Balance"]));
                           string my_advisor_name2 = drFind["AdvisorName"].ToString();
                           string grade2 = drFind["Grade"].ToString();
                           string my_advisor_school2 = drFind["Building"].ToString();

                           PdfPCell celld1 = new PdfPCell(new Phrase(name2, fontsmall));
                           celld1.Colspan = 3;
                           celld1.Border = 0;
                           advisornames.AddCell(celld1);

                           if (school_year_as_of_fall < 2016)
                           {
                               PdfPCell celld15 = new PdfPCell(new Phrase(balance2, fontsmall));
                               celld15.Colspan = 2;
                               celld15.Border = 0;
                               advisornames.AddCell(celld15);
                           }
                           PdfPCell celld2 = new PdfPCell(new Phrase(my_advisor_name2, fontsmall));
                           celld2.Colspan = 3;
                           celld2.Border = 0;
                           advisornames.AddCell(celld2);
                           PdfPCell celld3 = new PdfPCell(new Phrase(grade2, fontsmall));
                           celld3.Colspan = 1;
                           celld3.Border = 0;
                           advisornames.AddCell(celld3);
                           PdfPCell celld4 = new PdfPCell(new Phrase(my_advisor_school2, fontsmall));
                           celld4.Colspan = 1;
                           celld4.Border = 0;
                           advisornames.AddCell(celld4);
                       }

                       column.AddElement(advisornames);

                       column.AddElement(new Paragraph(notice_row_height, "\n"));

                       column.Go();
                   }
               }
               else if (((famrefnum == "0") && (!emailsent1) && (!emailsent2) && (!emailsent3) && (!emailsent4) && (!emailsent5) && (!emailsent6) && (!emailsent7) && (!emailsent8)) || ((famrefnum == "0") && (callsent == false)))
               {
                   if ((email_if_possible == true) && (phone_call_if_possible == true))
                   {
                       if ((emailsent1 == false) && (emailsent2 == false) && (emailsent3 == false) && (emailsent4 == false) && (emailsent5 == false) && (emailsent6 == false) && (emailsent7 == false) && (emailsent8 == false) && (callsent == false))
                       {
                           first = new Paragraph("*Unable To Email Or Call Notice", fontsmall);
                           first.Alignment = Element.ALIGN_LEFT;
                           first.MultipliedLeading = notice_leading_multiplier;
                           column.AddElement(first);
                       }
                       else if ((emailsent1 == false) && (emailsent2 == false) && (emailsent3 == false) && (emailsent4 == false) && (emailsent5 == false) && (emailsent6 == false) && (emailsent7 == false) && (emailsent8 == false))
                       {
                           first = new Paragraph("*Unable To Email Notice", fontsmall);
                           first.Alignment = Element.ALIGN_LEFT;
                           first.MultipliedLeading = notice_leading_multiplier;
                           column.AddElement(first);
                       }
                       else
                       {
                           notice_type_text = new Paragraph("*Unable To Call Notice", fontsmall);
                           notice_type_text.Alignment = Element.ALIGN_LEFT;
                           notice_type_text.MultipliedLeading = notice_leading_multiplier;
                           column.AddElement(notice_type_text);
                       }
                   }
                   else if ((email_if_possible == true) && (emailsent1 == false) && (emailsent2 == false) && (emailsent3 == false) && (emailsent4 == false) && (emailsent5 == false) && (emailsent6 == false) && (emailsent7 == false) && (emailsent8 == false))
                   {
                       first = new Paragraph("*Unable To Email Notice", fontsmall);
                       first.Alignment = Element.ALIGN_LEFT;
                       first.MultipliedLeading = notice_leading_multiplier;
                       column.AddElement(first);
                   }
                   else if ((phone_call_if_possible == true) && (callsent == false))
                   {
                       notice_type_text = new Paragraph("*Unable To Call Notice", fontsmall);
                       notice_type_text.Alignment = Element.ALIGN_LEFT;
                       notice_type_text.MultipliedLeading = notice_leading_multiplier;
                       column.AddElement(notice_type_text);
                   }
                   building4text = new Paragraph(building4, fontsmall);
                   building4text.Alignment = Element.ALIGN_RIGHT;
                   building4text.MultipliedLeading = notice_leading_multiplier;
                   column.AddElement(building4text);

                   building_text = new Paragraph(building1 + "          " + building2 + "          " + building3, fontsmall);
                   building_text.Alignment = Element.ALIGN_LEFT;
                   building_text.MultipliedLeading = notice_leading_multiplier;
                   column.AddElement(building_text);

                   if (form_height != "3")
                   {
                       column.AddElement(new Paragraph(notice_row_height, "\n"));
                   }

                   notice_text = new Paragraph(notice_type, fontsmall);
                   notice_text.Alignment = Element.ALIGN_LEFT;
                   notice_text.MultipliedLeading = notice_leading_multiplier;
                   column.AddElement(notice_text);
                   column.AddElement(new Paragraph(notice_row_height, "\n"));

                   if ((famrefnum == "0") && (contact_num != "Adult"))
                   {
                       title2_text = new Paragraph(title2 + dependent_first_name + " " + dependent_last_name, fontsmall);
                       title2_text.Alignment = Element.ALIGN_LEFT;
                       title2_text.MultipliedLeading = notice_leading_multiplier;
                       column.AddElement(title2_text);
                       column.AddElement(new Paragraph(notice_row_height, "\n"));
                   }
                   else
                   {
                       title2_text = new Paragraph(title2 + first_name + " " + last_name, fontsmall);
                       title2_text.Alignment = Element.ALIGN_LEFT;
                       title2_text.MultipliedLeading = notice_leading_multiplier;
                       column.AddElement(title2_text);
                       column.AddElement(new Paragraph(notice_row_height, "\n"));
                   }

                   message_text = new Paragraph(lunch_notice_message, fontsmall);
                   message_text.Alignment = Element.ALIGN_LEFT;
                   message_text.MultipliedLeading = notice_leading_multiplier;
                   message_text.KeepTogether = true;
                   column.AddElement(message_text);
                   column.AddElement(new Paragraph(notice_row_height, "\n"));

                   // Letter contents here 
                   if (contact_num != "Adult") //Dependent
                   {                          
                       PdfPTable advisornames = new PdfPTable(9);
                       PdfPCell cell1 = new PdfPCell(new Phrase("Balance: " + balance, fontsmall));
                       cell1.Colspan = 2;
                       cell1.Border = 0;
                       advisornames.AddCell(cell1);
                       PdfPCell cell2 = new PdfPCell(new Phrase("Advisor: " + advisor_name, fontsmall));
                       cell2.Colspan = 3;
                       cell2.Border = 0;
                       advisornames.AddCell(cell2);
                       PdfPCell cell3 = new PdfPCell(new Phrase("Grade: " + grade, fontsmall));
                       cell3.Colspan = 2;
                       cell3.Border = 0;
                       advisornames.AddCell(cell3);
                       PdfPCell cell4 = new PdfPCell(new Phrase("Building: " + advisor_school, fontsmall));
                       cell4.Colspan = 2;
                       cell4.Border = 0;
                       advisornames.AddCell(cell4);
                       column.AddElement(advisornames);
                       column.AddElement(new Paragraph(notice_row_height, "\n"));
                   }
                   else //Adult
                   {
                       Chunk balancefirst = new Chunk("Balance: ", fontsmall);
                       Chunk balancesecond = new Chunk(balance, fontsmall);
                       column.AddElement(new Chunk(balancefirst));
                       column.AddElement(new Chunk(balancesecond));
                       column.AddElement(new Paragraph(notice_row_height, "\n"));
                   }
                   column.Go();
               }
               else if (((IsChild == false) && (!emailsent1) && (!emailsent2) && (!emailsent3) && (!emailsent4) && (!emailsent5) && (!emailsent6) && (!emailsent7) && (!emailsent8)) || ((IsChild == false) && (callsent == false)))
               {
                   if ((email_if_possible == true) && (phone_call_if_possible == true))
                   {
                       if ((emailsent1 == false) && (emailsent2 == false) && (emailsent3 == false) && (emailsent4 == false) && (emailsent5 == false) && (emailsent6 == false) && (emailsent7 == false) && (emailsent8 == false) && (callsent == false))
                       {
                           first = new Paragraph("*Unable To Email Or Call Notice", fontsmall);
                           first.Alignment = Element.ALIGN_LEFT;
                           first.MultipliedLeading = notice_leading_multiplier;
                           column.AddElement(first);
                       }
                       else if ((emailsent1 == false) && (emailsent2 == false) && (emailsent3 == false) && (emailsent4 == false) && (emailsent5 == false) && (emailsent6 == false) && (emailsent7 == false) && (emailsent8 == false))
                       {
                           first = new Paragraph("*Unable To Email Notice", fontsmall);
                           first.Alignment = Element.ALIGN_LEFT;
                           first.MultipliedLeading = notice_leading_multiplier;
                           column.AddElement(first);
                       }
                       else
                       {
                           notice_type_text = new Paragraph("*Unable To Call Notice", fontsmall);
                           notice_type_text.Alignment = Element.ALIGN_LEFT;
                           notice_type_text.MultipliedLeading = notice_leading_multiplier;
                           column.AddElement(notice_type_text);
                       }
                   }
                   else if ((email_if_possible == true) && (emailsent1 == false) && (emailsent2 == false) && (emailsent3 == false) && (emailsent4 == false) && (emailsent5 == false) && (emailsent6 == false) && (emailsent7 == false) && (emailsent8 == false))
                   {
                       first = new Paragraph("*Unable To Email Notice", fontsmall);
                       first.Alignment = Element.ALIGN_LEFT;
                       first.MultipliedLeading = notice_leading_multiplier;
                       column.AddElement(first);
                   }
                   else if ((phone_call_if_possible == true) && (callsent == false))
                   {
                       notice_type_text = new Paragraph("*Unable To Call Notice", fontsmall);
                       notice_type_text.Alignment = Element.ALIGN_LEFT;
                       notice_type_text.MultipliedLeading = notice_leading_multiplier;
                       column.AddElement(notice_type_text);
                   }
                   building4text = new Paragraph(building4, fontsmall);
                   building4text.Alignment = Element.ALIGN_RIGHT;
                   building4text.MultipliedLeading = notice_leading_multiplier;
                   column.AddElement(building4text);

                   building_text = new Paragraph(building1 + "          " + building2 + "          " + building3, fontsmall);
                   building_text.Alignment = Element.ALIGN_LEFT;
                   building_text.MultipliedLeading = notice_leading_multiplier;
                   column.AddElement(building_text);

                   if (form_height != "3")
                   {
                       column.AddElement(new Paragraph(notice_row_height, "\n"));
                   }

                   notice_text = new Paragraph(notice_type, fontsmall);
                   notice_text.Alignment = Element.ALIGN_LEFT;
                   notice_text.MultipliedLeading = notice_leading_multiplier;
                   column.AddElement(notice_text);
                   column.AddElement(new Paragraph(notice_row_height, "\n"));

                   title2_text = new Paragraph(title2 + first_name + " " + last_name, fontsmall);
                   title2_text.Alignment = Element.ALIGN_LEFT;
                   title2_text.MultipliedLeading = notice_leading_multiplier;
                   column.AddElement(title2_text);
                   column.AddElement(new Paragraph(notice_row_height, "\n"));

                   message_text = new Paragraph(lunch_notice_message, fontsmall);
                   message_text.Alignment = Element.ALIGN_LEFT;
                   message_text.MultipliedLeading = notice_leading_multiplier;
                   message_text.KeepTogether = true;
                   column.AddElement(message_text);
                   column.AddElement(new Paragraph(notice_row_height, "\n"));

                   // Letter contents here

                   Phrase balancefirst = new Phrase();
                   Chunk balancefirstt = new Chunk("Family Account Balance: ", fontsmall);
                   balancefirst.Add(balancefirstt);
                   Chunk balancesecond = new Chunk(balance, fontsmall);
                   balancefirst.Add(balancesecond);

                   column.AddElement(new Paragraph(balancefirst));

                   if (form_height != "3")
                   {
                       column.AddElement(new Paragraph(notice_row_height, "\n"));
                   }

                   // Column count follows the same before-2016 rule as in the delivery branch.
                   PdfPTable advisornames = new PdfPTable(8);
                   if (school_year_as_of_fall < 2016)
                   {
                       advisornames = new PdfPTable(10);
                   }

                   string finder = "FamRefNum = " + famrefnum + " AND IsChild = 'true'";
                   DataRow[] drs = dt_main_sorted.Select(finder);

                   if (drs.Length > 0)
                   {
                       PdfPCell celld1 = new PdfPCell(new Phrase("Dependent", fontsmall));
                       celld1.Colspan = 3;
                       celld1.Border = 0;
                       advisornames.AddCell(celld1);
                       if (school_year_as_of_fall < 2016)
                       {
                           PdfPCell celld15 = new PdfPCell(new Phrase("Individual Balance", fontsmall));
                           celld15.Colspan = 2;
                           celld15.Border = 0;
                           advisornames.AddCell(celld15);
                       }
                       PdfPCell celld2 = new PdfPCell(new Phrase("Advisor", fontsmall));
                       celld2.Colspan = 3;
                       celld2.Border = 0;
                       advisornames.AddCell(celld2);
                       PdfPCell celld3 = new PdfPCell(new Phrase("Grade", fontsmall));
                       celld3.Colspan = 1;
                       celld3.Border = 0;
                       advisornames.AddCell(celld3);
                       PdfPCell celld4 = new PdfPCell(new Phrase("Building", fontsmall));
                       celld4.Colspan = 1;
                       celld4.Border = 0;
                       advisornames.AddCell(celld4);
                   }


                   foreach (DataRow drFind in drs)
                   {
                       string name2 = drFind["Name"].ToString();
                       string balance2 = string.Format("$ {0:f2}", Convert.ToDouble(drFind["Balance"]));
                       string my_advisor_name2 = drFind["AdvisorName"].ToString();
                       string grade2 = drFind["Grade"].ToString();
                       string my_advisor_school2 = drFind["Building"].ToString();

                       PdfPCell celld1 = new PdfPCell(new Phrase(name2, fontsmall));
                       celld1.Colspan = 3;
                       celld1.Border = 0;
                       advisornames.AddCell(celld1);
                       if (school_year_as_of_fall < 2016)
                       {
                           PdfPCell celld15 = new PdfPCell(new Phrase(balance2, fontsmall));
                           celld15.Colspan = 2;
                           celld15.Border = 0;
                           advisornames.AddCell(celld15);
                       }
                       PdfPCell celld2 = new PdfPCell(new Phrase(my_advisor_name2, fontsmall));
                       celld2.Colspan = 3;
                       celld2.Border = 0;
                       advisornames.AddCell(celld2);
                       PdfPCell celld3 = new PdfPCell(new Phrase(grade2, fontsmall));
                       celld3.Colspan = 1;
                       celld3.Border = 0;
                       advisornames.AddCell(celld3);
                       PdfPCell celld4 = new PdfPCell(new Phrase(my_advisor_school2, fontsmall));
                       celld4.Colspan = 1;
                       celld4.Border = 0;
                       advisornames.AddCell(celld4);
                   }
                   column.AddElement(advisornames);
                   column.AddElement(new Paragraph(notice_row_height, "\n"));
                   column.Go();
               }

               //Adding a page
               if ((IsChild == false) && (!emailsent1) && (!emailsent2) && (!emailsent3) && (!emailsent4) && (!emailsent5) && (!emailsent6) && (!emailsent7) && (!emailsent8) && (!callsent))
               {
                   // Incremented before the layout choice, so on form "3" the first footered
                   // letter sees 1 (odd) and the second sees 2 (even).
                   pdf_counter++;
                   //form_height = 1 = Letters full 8.5x11
                   //form_height = 2 = Letters 8.5x5.5 
                   //form_height = 3 = Envelope 4x9
                   switch (form_height)
                   {
                       case "1":
                           DrawDisclaimerSection(cb, PageSize, kFedDisclaimerBottom, myConnection, yearXXYY);
                           cb.SaveState();
                           cb.SetLineWidth(.5f);
                           cb.MoveTo(PageSize.GetRight(0), PageSize.GetBottom(248));
                           cb.LineTo(PageSize.GetRight(25), PageSize.GetBottom(248));
                           cb.Stroke();
                           cb.RestoreState();
                           document.NewPage();
                           break;
                       case "2":
                           // Form "2" places the disclaimer at a different bottom offset, adds a
                           // 1-point-high filled bar 537 points below the top starting 30 points
                           // from the right edge, and prints the mailing address.
                           DrawDisclaimerSection(cb, PageSize, kFedDisclaimerWithAddressBottom, myConnection, yearXXYY);
                           cb.Rectangle(PageSize.Width - 30, PageSize.GetTop(537), PageSize.Width - 20, 1);
                           cb.FillStroke();

                           // The address block is left out only for adult student rows, whose
                           // FamRefNum is "0" and ID is "Adult".
                           if ((famrefnum != "0") || (contact_num != "Adult"))
                           {
                               float leading_multiplier = 1.2f;
                               Font family_font = FontFactory.GetFont("Times-Roman", notice_fontsize, Font.NORMAL);
                               // The descent of the lowercase alphabet at the notice size is
                               // subtracted from every line's y, so all address lines share the
                               // same baseline adjustment.
                               float base_descent = family_font.GetCalculatedBaseFont(false).GetDescentPoint("abcdefghijklmnopqrstuvwxyz", notice_fontsize);
                               string family_name = contact_first + " " + contact_last;
                               string family_address1 = address1;
                               string family_address2 = address2;
                               // The last line is city, a comma, state, two spaces and zip.
                               string family_address3 = city + ", " + state + "  " + zip;

                               column = new ColumnText(cb);
                               // Each address line sits in an 11-point band between x 85 and 360,
                               // starting 730 to 741 points below the top. The leading is 1.2
                               // times 9, which is 10.8 points.
                               column.SetSimpleColumn(new Phrase(family_name, family_font), 85, PageSize.GetTop(741) - base_descent, 360, PageSize.GetTop(730) - base_descent, leading_multiplier * 9, Element.ALIGN_LEFT);
                               column.Go();

                               // Empty lines close up. With both street lines present, the city
                               // line takes the fourth band. With only one present, it takes the
                               // third band. With neither present, the city line still takes the
                               // third band and the second stays empty.
                               if ((family_address1).Length > 0)
                               {
                                   column = new ColumnText(cb);
                                   column.SetSimpleColumn(new Phrase(family_address1, family_font), 85, PageSize.GetTop(752) - base_descent, 360, PageSize.GetTop(741) - base_descent, leading_multiplier * 9, Element.ALIGN_LEFT);
                                   column.Go();

                                   if ((family_address2).Length > 0)
                                   {
                                       column = new ColumnText(cb);
                                       column.SetSimpleColumn(new Phrase(family_address2, family_font), 85, PageSize.GetTop(763) - base_descent, 360, PageSize.GetTop(752) - base_descent, leading_multiplier * 9, Element.ALIGN_LEFT);
                                       column.Go();

                                       column = new ColumnText(cb);
                                       column.SetSimpleColumn(new Phrase(family_address3, family_font), 85, PageSize.GetTop(774) - base_descent, 360, PageSize.GetTop(763) - base_descent, leading_multiplier * 9, Element.ALIGN_LEFT);
                                       column.Go();
                                   }
                                   else
                                   {
                                       column = new ColumnText(cb);
                                       column.SetSimpleColumn(new Phrase(family_address3, family_font), 85, PageSize.GetTop(763) - base_descent, 360, PageSize.GetTop(752) - base_descent, leading_multiplier * 9, Element.ALIGN_LEFT);
                                       column.Go();
                                   }
                               }
                               else
                               {
                                   if ((family_address2).Length > 0)
                                   {
                                       column = new ColumnText(cb);
                                       column.SetSimpleColumn(new Phrase(family_address2, family_font), 85, PageSize.GetTop(752) - base_descent, 360, PageSize.GetTop(741) - base_descent, leading_multiplier * 9, Element.ALIGN_LEFT);
                                       column.Go();

                                       column = new ColumnText(cb);
                                       column.SetSimpleColumn(new Phrase(family_address3, family_font), 85, PageSize.GetTop(763) - base_descent, 360, PageSize.GetTop(752) - base_descent, leading_multiplier * 9, Element.ALIGN_LEFT);
                                       column.Go();
                                   }
                                   else
                                   {
                                       column = new ColumnText(cb);
                                       column.SetSimpleColumn(new Phrase(family_address3, family_font), 85, PageSize.GetTop(763) - base_descent, 360, PageSize.GetTop(752) - base_descent, leading_multiplier * 9, Element.ALIGN_LEFT);
                                       column.Go();
                                   }
                               }
                           }

                           // Form "2" always ends the page after its footer and address.
                           document.NewPage();

                           break;
                       // Form "3": an odd counter means the notice was in the upper half, so its
                       // disclaimer is raised by half the page height and the page stays open for
                       // the next notice. An even counter draws the lower disclaimer and starts a
                       // new page.
                       case "3":

                           if ((pdf_counter % 2) == 1)
                           {
                               DrawDisclaimerSection(cb, PageSize, (PageSize.Height / 2) + kFedDisclaimerBottom, myConnection, yearXXYY);
                           }
                           else
                           {
                               DrawDisclaimerSection(cb, PageSize, kFedDisclaimerBottom, myConnection, yearXXYY);

                               document.NewPage();
                           }
                           break;
                   }

               }
               else
               {
                   // Rows that are not footered still end their page, even when they drew a letter
                   // on it.
                   document.NewPage();
               }
           }

           // Builds one HTML summary of the email run and writes it to the external communication
           // log.
           if (email_if_possible == true)
           {
               string selectedtext = "<b>Select By:  </b>";
               // The selection code becomes a readable line: "D" for days, "B" for balances, "A"
               // for all accounts, "R" for random students. Any other code leaves only the label.
               switch (selected)
               {
                   case "D":
                       selectedtext = selectedtext + "Days - Accounts that will run out in " + days + " days.";
                       break;
                   case "B":
                       selectedtext = selectedtext + "Balances - Minimum Balance:  " + minimum_balance + "; Minimum Balance (Reduced):  " + minimum_balance_reduced;
                       break;
                   case "A":
                       selectedtext = selectedtext + "All Accounts";
                       break;
                   case "R":
                       selectedtext = selectedtext + "Random Students";
                       break;
               }
               string contacts_and_emails = "";
               string any_errors = "";
               // Every non-empty address is reported, even one that validation skipped. Such an
               // address was never attempted, so it appears under not-sent with whatever Reason
               // value the row carried.
               for (int i = 0; i < dt_main_sorted.Rows.Count; i++)
               {
                   string receiver_email_list_sent = "";
                   string receiver_email_list_not_sent = "";
                   string reasons_why = "";
                   // Get the info from the current row

                   string name = HttpUtility.HtmlEncode(dt_main_sorted.Rows[i]["ContactFirstName"].ToString() + " " + dt_main_sorted.Rows[i]["ContactLastName"].ToString());
                   string receiver_email = dt_main_sorted.Rows[i]["ContactEmail1"].ToString();

                   string receiver_email1 = dt_main_sorted.Rows[i]["ContactEmail2"].ToString();
                   string receiver_email2 = dt_main_sorted.Rows[i]["ContactEmail3"].ToString();
                   string receiver_email3 = dt_main_sorted.Rows[i]["ContactEmail4"].ToString();
                   string receiver_email4 = dt_main_sorted.Rows[i]["ContactEmail5"].ToString();
                   string receiver_email5 = dt_main_sorted.Rows[i]["ContactEmail6"].ToString();
                   string receiver_email6 = dt_main_sorted.Rows[i]["ContactEmail7"].ToString();
                   string receiver_email7 = dt_main_sorted.Rows[i]["ContactEmail8"].ToString();

                   //Check Email 1
                   if (receiver_email != "")
                   {
                       if (Convert.ToBoolean(dt_main_sorted.Rows[i]["EmailSent1"]))
                       {
                           receiver_email_list_sent = receiver_email_list_sent + receiver_email + ";";
                       }
                       else
                       {
                           receiver_email_list_not_sent = receiver_email_list_not_sent + receiver_email + ";";
                           // Reasons are trimmed and joined with no separator, so two failures for
                           // one contact run together in one string.
                           reasons_why = reasons_why + dt_main_sorted.Rows[i]["Reason1"].ToString().Trim();
                       }
                   }

                   //Check Email 2
                   if (receiver_email1 != "")
                   {
                       if (Convert.ToBoolean(dt_main_sorted.Rows[i]["EmailSent2"]))
                       {
                           receiver_email_list_sent = receiver_email_list_sent + receiver_email1 + ";";
                       }
                       else
                       {
                           receiver_email_list_not_sent = receiver_email_list_not_sent + receiver_email1 + ";";
                           reasons_why = reasons_why + dt_main_sorted.Rows[i]["Reason2"].ToString().Trim();
                       }
                   }

                   //Check Email 3
                   if (receiver_email2 != "")
                   {
                       if (Convert.ToBoolean(dt_main_sorted.Rows[i]["EmailSent3"]))
                       {
                           receiver_email_list_sent = receiver_email_list_sent + receiver_email2 + ";";
                       }
                       else
                       {
                           receiver_email_list_not_sent = receiver_email_list_not_sent + receiver_email2 + ";";
                           reasons_why = reasons_why + dt_main_sorted.Rows[i]["Reason3"].ToString().Trim();
                       }
                   }

                   //Check Email 4
                   if (receiver_email3 != "")
                   {
                       if (Convert.ToBoolean(dt_main_sorted.Rows[i]["EmailSent4"]))
                       {
                           receiver_email_list_sent = receiver_email_list_sent + receiver_email3 + ";";
                       }
                       else
                       {
                           receiver_email_list_not_sent = receiver_email_list_not_sent + receiver_email3 + ";";
                           reasons_why = reasons_why + dt_main_sorted.Rows[i]["Reason4"].ToString().Trim();
                       }
                   }

                   //Check Email 5
                   if (receiver_email4 != "")
                   {
                       if (Convert.ToBoolean(dt_main_sorted.Rows[i]["EmailSent5"]))
                       {
                           receiver_email_list_sent = receiver_email_list_sent + receiver_email4 + ";";
                       }
                       else
                       {
                           receiver_email_list_not_sent = receiver_email_list_not_sent + receiver_email4 + ";";
                           reasons_why = reasons_why + dt_main_sorted.Rows[i]["Reason5"].ToString().Trim();
                       }
                   }

                   //Check Email 6
                   if (receiver_email5 != "")
                   {
                       if (Convert.ToBoolean(dt_main_sorted.Rows[i]["EmailSent6"]))
                       {
                           receiver_email_list_sent = receiver_email_list_sent + receiver_email5 + ";";
                       }
                       else
                       {
                           receiver_email_list_not_sent = receiver_email_list_not_sent + receiver_email5 + ";";
                           reasons_why = reasons_why + dt_main_sorted.Rows[i]["Reason6"].ToString().Trim();
                       }
                   }

                   //Check Email 7
                   if (receiver_email6 != "")
                   {
                       if (Convert.ToBoolean(dt_main_sorted.Rows[i]["EmailSent7"]))
                       {
                           receiver_email_list_sent = receiver_email_list_sent + receiver_email6 + ";";
                       }
                       else
                       {
                           receiver_email_list_not_sent = receiver_email_list_not_sent + receiver_email6 + ";";
                           reasons_why = reasons_why + dt_main_sorted.Rows[i]["Reason7"].ToString().Trim();
                       }
                   }

                   //Check Email 8
                   if (receiver_email7 != "")
                   {
                       if (Convert.ToBoolean(dt_main_sorted.Rows[i]["EmailSent8"]))
                       {
                           receiver_email_list_sent = receiver_email_list_sent + receiver_email7 + ";";
                       }
                       else
                       {
                           receiver_email_list_not_sent = receiver_email_list_not_sent + receiver_email7 + ";";
                           reasons_why = reasons_why + dt_main_sorted.Rows[i]["Reason8"].ToString().Trim();
                       }
                   }

                   // Contacts with sent addresses are listed under "emailed". Those with failed or
                   // skipped addresses are listed under the error heading along with the reasons.
                   // A contact can appear in both lists.
                   if (receiver_email_list_sent != "")
                   {
                       contacts_and_emails = contacts_and_emails + "<tr><td>" + name + ": " + receiver_email_list_sent + "</td></tr>";
                   }
                   if (receiver_email_list_not_sent != "")
                   {
                       any_errors = any_errors + "<tr><td>" + name + ": " + receiver_email_list_not_sent + " - Reason(s): " + reasons_why + "</td></tr>";
                   }
               }
               // The header pads the building number to three digits, so "7" prints as "007". It
               // records the user, selection, building, the inactive flag as True or False, the
               // message, the From and Reply-To addresses, and the subject ahead of both lists.
               all = "<table><tr><td><b>" + building3 + " " + building_name + "(" + building_number.PadLeft(3, '0') + ") Low Balance Notice Emails sent by user: </b>" + login_user_name + ". </td></tr><tr><td>" + selectedtext + "</td></tr><tr><td><b>Building:  </b>" + building_name + "</td></tr><tr><td><b>Include Inactive Students:  </b>" + include_inactive_students + "</td></tr><tr><td><b>Lunch Notice Message:  </b>" + lunch_notice_message + "</td></tr><tr><td><b>From:  </b>" + reply_to_list + "</td></tr><tr><td><b>Reply To Address:  </b>" + reply_to_email + "</td></tr><tr><td><b>Subject:  </b>" + title3 + "</td></tr><tr><td><b>Listed names were NOT emailed due to an error:  </b></td></tr>" + any_errors + "<tr><td><b>Listed names were emailed:  </b></td></tr>" + contacts_and_emails + "</table>";
               // The log entry is keyed by the padded building number and the school year text.
               SqlGenericFunctions_thread_safe.WriteToExternalCommunicationDetailLogTable(1, building_number.PadLeft(3, '0'), building3, all, 9, login_user_name, myConnection);
           }
           // The caller receives the same document object, now holding the recap pages and
           // letters.
           return document;
       }
}
