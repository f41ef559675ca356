/*
 * Selects students and contacts from MySQL tables and queues texts, voice calls, recorded calls or
 * emails to them, then logs an HTML record of who was and was not queued. SendMessages and
 * SendMessagesTeacher turn a SendMessageClass request into SQL filters and load dt_contact and
 * dt_student. When sendit is false they only report counts; otherwise they pass both tables to
 * SMSSend, MakeACall, SendRecordedCall or SendEmails according to the message type. Each sender
 * gets message ids per language, queues each recipient through PhoneSMS, splits recipients into
 * sent and not-sent tables returned as views, and writes the audit entry. SqlNumberList filters
 * numeric fields before they enter SQL.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Net.Mail;
using System.IO;
using System.Security.Cryptography;
using System.Text;
using System.Web;
using System.Data.SqlClient;
using System.Linq;
using Google.Cloud.Translate.V3;
using Twilio;
using Twilio.Exceptions;
using Twilio.Rest.Api.V2010.Account;
using Twilio.Types;
using Twilio.Clients;
using Twilio.Http;
using MySql.Data.MySqlClient;
using Newtonsoft.Json;

using GalmeNia;
using TelmeLio;
using SolviVex;
using System.Timers;
using BririVio;

namespace CalneRex
{
    /// <summary>
    /// Holds only static members: the nested request and result classes, the public send entry
    /// points, the protected per-channel senders and the helpers. There is no instance state, so
    /// each call works only from its arguments, the database and the static
    /// MAX_BCC_MESSAGES_PER_QUEUED_MESSAGE field.
    /// </summary>
    public class MessageCenter
    {
        /// <summary>
        /// Upper bound on the addresses gathered before SendEmails flushes a batched queue entry in
        /// its BCC branch. The check runs only after all of a contact's addresses are added, so a
        /// batch can pass the bound. With the value 100, a list at 98 followed by a contact with
        /// four valid addresses is flushed at 102. The field is public, static and not readonly, so
        /// any caller can change it for every later send.
        /// </summary>
        public static short MAX_BCC_MESSAGES_PER_QUEUED_MESSAGE = 100;

        /// <summary>
        /// Result envelope returned by SendMessages and SendMessagesTeacher. Both methods set
        /// statusCode to "OK" on every path that returns, including when no recipients are found.
        /// Callers must therefore read dt_Data.status to tell an empty selection from a completed
        /// preview or send.
        /// </summary>
        [System.SerializableAttribute()]
        public class ReturnMessageClass
        {
            public string statusCode;
            /// <summary>
            /// Carries the status and text produced by the count-only preview or by whichever
            /// channel sender ran.
            /// </summary>
            public SentMessageClass dt_Data;
        }

        /// <summary>
        /// Status pair returned by each sender and by the selection methods. status is "1" after a
        /// preview count or a send attempt. It is "0" when no records match or, in
        /// SendRecordedCall, when recordingID is empty. message carries the count or error text
        /// shown to the user.
        /// </summary>
        public class SentMessageClass
        {
            public string status { get; set; }
            public string message { get; set; }
        }

        /// <summary>
        /// Request payload for every send path, usually filled from JSON. Every field is a string,
        /// including the flags that the code reads with Convert.ToBoolean: "true" and "false" parse
        /// in any letter case, null reads as false, and any other text throws a FormatException.
        /// Numeric fields pass through SqlNumberList before reaching SQL. Tag text is cleaned with
        /// Common_thread_safe.StringCleaner where it is used.
        /// </summary>
        public class SendMessageClass
        {
            public string AuthKey { get; set; }
            /// <summary>
            /// Grade bound for selection "G". It is either a plain grade number or "K" followed by
            /// one digit naming a kindergarten group, such as "K3". The digit is read by position,
            /// so the K must be the first character for the group to be picked up correctly.
            /// </summary>
            public string grade_from { get; set; }
            public string grade_to { get; set; }
            /// <summary>
            /// Inclusive StudentID bounds for selection "S"; any character other than a digit,
            /// comma or space is stripped by SqlNumberList before use.
            /// </summary>
            public string student_from { get; set; }
            public string student_to { get; set; }
            /// <summary>
            /// Comma-separated StudentID list used by selection "R" in SendMessages and by every
            /// list-based selection in SendMessagesTeacher.
            /// </summary>
            [JsonProperty("select_student_id_list")]
            public string select_student_id_list { get; set; }
            /// <summary>
            /// Comma-separated FamRefNum list used by selection "O" to target contacts directly
            /// rather than through their students.
            /// </summary>
            [JsonProperty("select_contact_id_list")]
            public string select_contact_id_list { get; set; }
            /// <summary>
            /// Inclusive Homeroom bounds for selection "A" in SendMessages.
            /// </summary>
            public string advisor_from { get; set; }
            public string advisor_to { get; set; }
            /// <summary>
            /// Comma-separated course numbers for teacher selection "C". The list is read in
            /// parallel with course_section and course_term_code by index, so those lists need at
            /// least as many entries as this one.
            /// </summary>
            public string course_number { get; set; }
            public string course_section { get; set; }
            /// <summary>
            /// Course and section pairs for selection "C" in SendMessages, written as the course,
            /// the letter X, then the section, such as "103X1,110X2".
            /// </summary>
            public string course_number_section { get; set; }
            public string course_term_code { get; set; }
            /// <summary>
            /// Activity sequence ids for selection "Y"; a comma list works because the SQL matches
            /// with IN.
            /// </summary>
            public string activity_sequence_id { get; set; }
            public string activity_name { get; set; }
            /// <summary>
            /// Bus numbers for selection "B". A student is selected when either the route bus or
            /// the shuttle bus is in the list.
            /// </summary>
            public string RouteBusNumber { get; set; }
            /// <summary>
            /// Tag text for selection "T". The values "All", "Any Tag" and "No Tag" are handled
            /// specially; any other text must equal a stored tag.
            /// </summary>
            [JsonProperty("Student_Tag")]
            public string Student_Tag { get; set; }
            /// <summary>
            /// Gender filter for selection "G". The values "M", "F" and "X" add a condition, while
            /// "A", null or anything else add none.
            /// </summary>
            [JsonProperty("gender_filter")]
            public string gender_filter { get; set; }        
            /// <summary>
            /// Building number as text. SendMessages treats "000" as no building filter. Both
            /// selection methods also pass it through Convert.ToInt32 for table names, so it must
            /// be numeric.
            /// </summary>
            public string buildingNum { get; set; }
            [JsonProperty("building_name")]
            public string building_name { get; set; }
            /// <summary>
            /// Call group flags for voice and recorded calls. Any flags that are true are ORed into
            /// a single condition; when none is true, no group condition is added.
            /// </summary>
            public string IsEmergency { get; set; }
            public string IsStudentRelated { get; set; }
            public string IsGeneralInfo { get; set; }
            /// <summary>
            /// Whether primary contacts are emailed. SendMessages overwrites it with "true" for
            /// every non-email type, and SendMessagesTeacher also uses it as the contact switch for
            /// texts.
            /// </summary>
            public string email_primary_contact { get; set; }
            public string Contacts_Only { get; set; }
            public string Primary_Contacts_Only { get; set; }
            /// <summary>
            /// Student switch for the text and call types in SendMessages; email uses
            /// email_Students instead.
            /// </summary>
            public string Message_Students { get; set; }
            public string email_Students { get; set; }
            /// <summary>
            /// Text body. SMSSend URL-decodes it before translation and queueing; MakeACall decodes
            /// phone_message the same way.
            /// </summary>
            public string sms_message { get; set; }
            public string phone_message { get; set; }
            /// <summary>
            /// AutoSequenceID of a row in phone_saved_recordings, used by SendRecordedCall. An
            /// empty string returns "Recording not found." without sending anything.
            /// </summary>
            public string recordingID { get; set; }
            [JsonProperty("email_IsHTML")]
            public string email_IsHTML { get; set; }
            public string reply_to_address { get; set; }
            [JsonProperty("cc_email_address")]
            public string cc_email_address { get; set; }
            [JsonProperty("bcc_email_address")]
            public string bcc_email_address { get; set; }
            [JsonProperty("email_Attachment_name")]
            public string email_Attachment_name { get; set; }
            /// <summary>
            /// Attachment content. SendEmails_OLD decodes it as base64, and both email senders add
            /// its string length to the size shown in the audit log.
            /// </summary>
            [JsonProperty("email_Attachment")]
            public string email_Attachment { get; set; }
            [JsonProperty("email_Attachment_name2")]
            public string email_Attachment_name2 { get; set; }
            [JsonProperty("email_Attachment2")]
            public string email_Attachment2 { get; set; }
            [JsonProperty("email_Attachment_name3")]
            public string email_Attachment_name3 { get; set; }
            [JsonProperty("email_Attachment3")]
            public string email_Attachment3 { get; set; }
            [JsonProperty("email_Attachment_name4")]
            public string email_Attachment_name4 { get; set; }
            [JsonProperty("email_Attachment4")]
            public string email_Attachment4 { get; set; }
            public string subject { get; set; }
            public string email_message { get; set; }
            /// <summary>
            /// Message type: "E" email, "T" text, "P" voice call from text, "R" saved recording.
            /// SendMessagesTeacher builds queries only for "E" and "T".
            /// </summary>
            public string selectedMesgType { get; set; }
            /// <summary>
            /// Selection mode code that chooses the SQL filter, such as "S" for sequential ids, "G"
            /// for grade or "C" for course section.
            /// </summary>
            public string selected { get; set; }
            /// <summary>
            /// School year text whose first two characters give the starting year. A value
            /// beginning "24" becomes 2024 and the label "2024-2025".
            /// </summary>
            public string current_school_year { get; set; }
            public string ZENRETIXUserName { get; set; }
            public string ZENRETIXUserID { get; set; }
            /// <summary>
            /// Send time, passed unchanged to each queue call and to the audit log entry.
            /// </summary>
            public string scheduledTime { get; set; }
            /// <summary>
            /// "false" or null makes the selection methods only count recipients; "true" runs the
            /// sender for the message type.
            /// </summary>
            public string sendit { get; set; }
            public string select_flex_offering_name_list { get; set; }
            [JsonProperty("message_title")]
            public string message_title { get; set; }
        }

        /// <summary>
        /// Builds and runs the recipient queries for a request, then previews or sends. selected
        /// chooses varWhere, selectedMesgType chooses the column set and joins, and the flags
        /// decide which queries are built. dt_contact and dt_student always come back as tables,
        /// empty when no query ran. dv_sent and dv_not_sent stay empty views unless a sender runs.
        /// SendLocation is passed on to the sender for queueing and logging.
        /// </summary>
        public static MessageCenter.ReturnMessageClass SendMessages(SendMessageClass SendMessagesData, string SendLocation, out DataTable dt_contact, out DataTable dt_student, out DataView dv_sent, out DataView dv_not_sent)
        {
            SentMessageClass statusMessage = new SentMessageClass();
            MessageCenter.ReturnMessageClass returnMessage = new MessageCenter.ReturnMessageClass();
            // Used only for the license-state lookup; the recipient queries go through DataAccess
            // calls that take no connection.
            MySqlConnection myConnection = new MySqlConnection(DataAccess.ConnectionString());

            // Assigned early so the out parameters hold empty views on the preview and zero-record
            // paths, where no sender replaces them.
            dv_sent = new DataView();
            dv_not_sent = new DataView();

            string selectedMesgType = SendMessagesData.selectedMesgType;
            string selected = SendMessagesData.selected;
            string sendit = SendMessagesData.sendit;

            string current_school_year = SendMessagesData.current_school_year; 

            // Reads the state from building index 0 for the year. The value "IA" makes the gender
            // filter test o.BirthSex instead of s.Gender.
            string LicState = Lic_Specs_thread_safe.GetABuildingSpecsByIndex_thread_Safe(0, current_school_year, myConnection).lic_State;

            string selected_text = "";
            // Sets a flags summary, but every named case of the selection switch replaces
            // selected_text, so this text reaches the log only when selected matches no case. For
            // texts and calls, email_primary_contact is forced to "true" first, so the summary
            // always shows it as true.
            if (selectedMesgType != "E")
            {
                SendMessagesData.email_primary_contact = "true";
                selected_text = "Message Contacts Only: " + SendMessagesData.Contacts_Only + ";Message Primary Contacts Only: " + SendMessagesData.email_primary_contact + ";Message Students: " + SendMessagesData.Message_Students + ";";
            }
            else
            {
                selected_text = "Email Contacts Only: " + SendMessagesData.Contacts_Only + ";Email Primary Contacts Only: " + SendMessagesData.email_primary_contact + ";Email Students: " + SendMessagesData.email_Students + ";";
            }

            // Year-specific and building-specific table names are resolved up front for every
            // mode, even though each mode uses only some of them.
            string StudentTable = SqlTableDefinitions_Thread_Safe.GetAYearTablename("Students", current_school_year);
            string ContactTable = "Contacts";
            string StuContactRefTable = "StuContactRef";
            string StuContactRefOtherTable = "StuContactRefOther";
            string ScheduleGradesTable = SqlTableDefinitions_Thread_Safe.GetAYearTablename("ScheduleGrades", current_school_year);
            // Convert.ToInt32 runs for every request, so a non-numeric buildingNum throws here
            // before any selection logic runs.
            string ActivitiesStudentTable = SqlTableDefinitions_Thread_Safe.GetABuildingNumTablename("Activities_Student", Convert.ToInt32(SendMessagesData.buildingNum));
            string BusInfoTable = SqlTableDefinitions_Thread_Safe.GetAYearTablename("studentbusinfo", current_school_year);
            string phonesTable = "ContactsPhones";
            string TagsTable = SqlTableDefinitions_Thread_Safe.GetAYearTablename("SysInfo_Tags", current_school_year);

            // today, formatted as yyyy-MM-dd, bounds the ScheduleGrades date window in course
            // selection, so only enrollments current on the day of sending match.
            DateTime todaysDate = DateTime.Now;
            string today = todaysDate.Date.ToString("yyyy-MM-dd");
            string buildingNum = SendMessagesData.buildingNum;
            // Prefixes "20" to the first two characters, so "2425" becomes 2024. Substring throws
            // if current_school_year is shorter than two characters.
            int fourYearSchoolYear = Convert.ToInt16("20" + current_school_year.Substring(0, 2));

            // varWhere holds either a WHERE clause or a JOIN followed by a WHERE clause. Each
            // query appends it after its last join, so a JOIN form still comes before its WHERE.
            // Later filters are appended as AND terms. varWhereGender is filled only by grade
            // selection and is appended both inside the contact derived table and in the outer
            // query.
            string varWhere = "";
            string varWhereGender = string.Empty;
            switch (selected)
            {
                // Sequential selection takes member students whose StudentID lies in the range,
                // and BETWEEN includes both ends: from 100 to 150 takes 100 and 150 as well.
                case "S":
                    string student_from = SqlNumberList(SendMessagesData.student_from);
                    string student_to = SqlNumberList(SendMessagesData.student_to);
                    varWhere = "WHERE s.IsMember = 1 AND s.StudentID BETWEEN " + student_from + " AND " + student_to + " ";
                    selected_text = "By Sequential - From:  " + student_from + " to:  " + student_to;
                    break;
                case "R":
                    // SqlNumberList keeps commas and spaces, so "1001, 1002" reaches the IN list
                    // unchanged.
                    string select_student_id_list = SqlNumberList(SendMessagesData.select_student_id_list);
                    varWhere = "WHERE s.StudentID IN (" + select_student_id_list + ") ";
                    selected_text = "By Random - StudentIDs:  " + select_student_id_list;
                    break; 
                // Contact selection. Email queries reach contact columns through the derived table
                // aliased scr, while text and call queries join Contacts as c, so the alias has to
                // follow the message type.
                case "O":
                    string select_contact_id_list = SqlNumberList(SendMessagesData.select_contact_id_list);
                    if (selectedMesgType.Equals("E"))
                    {
                        varWhere = "WHERE scr.FamRefNum IN (" + select_contact_id_list + ") ";
                    }
                    else
                    {
                        varWhere = "WHERE c.FamRefNum IN (" + select_contact_id_list + ") ";
                    }
                    selected_text = "By Random Contact - FamRefNum:  " + select_contact_id_list;
                    break;
                    // Grade selection builds an optional gender term first, then a grade range
                    // that treats kindergarten groups specially.
                    case "G":
                    //Gender
                    if (SendMessagesData.gender_filter != null)
                    {
                        switch (SendMessagesData.gender_filter)
                        {
                            case "A":
                                varWhereGender = string.Empty;
                                break;
                            case "M":
                                // For state "IA" the filter uses BirthSex from StuContactRefOther
                                // (alias o); all other states use Gender on the student table.
                                // Every query that receives varWhereGender joins o, so both forms
                                // resolve.
                                if (LicState == "IA")
                                {
                                    varWhereGender = "AND o.BirthSex = 'M' ";
                                }
                                else
                                {
                                    varWhereGender = "AND s.Gender = 'M' ";
                                }
                                break;
                            case "F":
                                if (LicState == "IA")
                                {
                                    varWhereGender = "AND o.BirthSex = 'F' ";
                                }
                                else
                                {
                                    varWhereGender = "AND s.Gender = 'F' ";
                                }
                                break;
                            case "X":
                                if (LicState == "IA")
                                {
                                    varWhereGender = "AND o.BirthSex = 'X' ";
                                }
                                else
                                {
                                    varWhereGender = "AND s.Gender = 'X' ";
                                }
                                break;
                            default:
                                varWhereGender = string.Empty;
                                break;
                        }
                    }

                    // The grade bounds stay raw here because the K prefix must be inspected before
                    // digits are filtered.
                    string grade_from = SendMessagesData.grade_from;
                    string grade_to = SendMessagesData.grade_to;
                    varWhere = "WHERE s.IsMember = 1 ";
                    //Kindergarten
                    if (grade_from.Contains("K") && grade_to.Contains("K"))
                    {
                        string from_group = SqlNumberList(grade_from.Substring(1, 1));
                        string to_group = SqlNumberList(grade_to.Substring(1, 1));
                        if (from_group != "0" && to_group == "0")
                        {
                            varWhere += "AND (s.KindergartenGroup = "  + to_group + " OR s.KindergartenGroup BETWEEN " + from_group + " AND 6) AND s.Grade = 0 ";
                        }
                        else
                        {
                            varWhere += "AND s.KindergartenGroup BETWEEN " + from_group + " AND " + to_group + " AND s.Grade = 0 ";
                        }
                    }
                    else if (grade_from.Contains("K") && !grade_to.Contains("K"))
                    {
                        string from_group = SqlNumberList(grade_from.Substring(1, 1));
                        if (from_group != "0")
                        {
                            varWhere += "AND (((s.KindergartenGroup BETWEEN " + from_group + " AND 6 AND s.Grade = 0) OR (s.KindergartenGroup = 0 AND s.Grade = 0)) OR (s.Grade BETWEEN 1 AND " + SqlNumberList(grade_to) + ")) ";
                        }
                        else
                        {
                            varWhere += "AND ((s.KindergartenGroup = " + from_group + " AND s.Grade = 0) OR (s.Grade BETWEEN 1 AND " + SqlNumberList(grade_to) + ")) ";
                        }
                    }
                    else
                    {
                        varWhere += "AND s.Grade BETWEEN " + SqlNumberList(grade_from) + " AND " + SqlNumberList(grade_to) + " ";
                    }
                    // The log text shows kindergarten codes as labels, so "K3" appears as KC.
                    selected_text = "By Grade - From:  " + MessageCenter.ConvertKGGroupsToString(grade_from) + " to:  " + MessageCenter.ConvertKGGroupsToString(grade_to) + " ";
                    break;
                // Advisor selection takes member students whose Homeroom lies in the inclusive
                // range.
                case "A":
                    string advisor_from = SqlNumberList(SendMessagesData.advisor_from);
                    string advisor_to = SqlNumberList(SendMessagesData.advisor_to);
                    varWhere = "WHERE s.IsMember = 1 AND s.Homeroom BETWEEN " + advisor_from + " AND " + advisor_to + " ";
                    selected_text = "By Advisor - From:  " + advisor_from + " to: " + advisor_to;
                    break;
                // Course-section selection. Each comma entry is split at its first X into course
                // and section, so "103X1" gives course 103 and section 1. An entry without an X
                // makes IndexOf return -1, and Substring then throws.
                case "C":
                    string course_number_section = SendMessagesData.course_number_section; //103X1,110X2,ETC
                    string[] cs = course_number_section.Split(',');
                    string csSelect = "";
                    for (int i = 0; i < cs.Length; i++)
                    {
                        int xIndex = cs[i].IndexOf('X');
                        string course = cs[i].Substring(0, xIndex);
                        string section = cs[i].Substring(xIndex + 1, cs[i].Length - (xIndex + 1));
                        csSelect = csSelect + "(sg.Courses = " + SqlNumberList(course) + " AND sg.Sections = " + SqlNumberList(section) + ") OR ";
                    }
                    // Drops the trailing " OR " (four characters) left by the loop. The JOIN that
                    // follows keeps only schedule rows whose FromDate is on or before today and
                    // whose ToDate is after today, with nulls treated as open ends.
                    csSelect = csSelect.Substring(0, csSelect.Length - 4);

                    //Get students from ScheduleGrades Using CourseNumbers given
                    varWhere = "JOIN " + ScheduleGradesTable + " sg ON sg.StuRefNum = s.StuRefNum WHERE s.IsMember = 1 AND (" + csSelect + ") "
                + "AND (sg.FromDate <= '" + today + "' OR sg.FromDate is NULL) AND (sg.ToDate > '" + today + "' OR sg.ToDate is NULL) ";
                    selected_text = "By Course Section - " + course_number_section;
                    break;
                // Activity selection joins the building's activity table and matches the
                // four-digit start year, such as 2024, against a.Year.
                case "Y":
                    string activity_sequence_id = SqlNumberList(SendMessagesData.activity_sequence_id);
                    string activity_name = SendMessagesData.activity_name;
                    varWhere = "JOIN " + ActivitiesStudentTable + " a ON a.StuRefNum = s.StuRefNum AND a.Year = " + fourYearSchoolYear.ToString() + " WHERE s.IsMember = 1 AND a.ActivityCodeSequenceID IN (" + activity_sequence_id + ") ";
                    selected_text = "By Activity - " + activity_name;
                    break;
                // Bus selection matches the numbers against either RouteBusNumber or ShuttleBus,
                // so a student is included when either bus is listed.
                case "B":
                    string RouteBusNumber = SqlNumberList(SendMessagesData.RouteBusNumber);
                    varWhere = "JOIN " + BusInfoTable + " sbi ON sbi.StuRefNum=s.StuRefNum WHERE s.IsMember=1 AND (sbi.RouteBusNumber IN (" + RouteBusNumber + " ) OR sbi.ShuttleBus IN (" + RouteBusNumber + ")) ";
                    selected_text = "By Bus Route # - " + RouteBusNumber;
                    break;
                // Tag selection. The default filter joins the tag table and compares the cleaned
                // tag text. The three special values then replace that filter: "All" keeps every
                // member, "Any Tag" requires a TagNumber, and "No Tag" requires none. tag.Equals
                // throws if Student_Tag is null.
                case "T":
                    string tag = SendMessagesData.Student_Tag;
                    varWhere = "LEFT JOIN " + TagsTable + " tt ON (tt.TagNumber = s.TagNumber) WHERE s.IsMember = 1 AND tt.Tag = '" + Common_thread_safe.StringCleaner(tag) + "' ";
                    if (tag.Equals("All") == true)
                    {
                        varWhere = "WHERE s.IsMember = 1 ";
                    }
                    else if (tag.Equals("Any Tag") == true)
                    {
                        varWhere = "WHERE s.IsMember = 1 AND s.TagNumber IS NOT NULL ";
                    }
                    else if (tag.Equals("No Tag") == true)
                    {
                        varWhere = "WHERE s.IsMember = 1 AND s.TagNumber IS NULL ";
                    }
                    selected_text = "By Tag - " + tag;
                    break;

                // An unknown selection code leaves varWhere empty, so the queries get no selection
                // filter of their own.
                default:
                    break;
            }

            string contact_sql = "";
            string student_sql = "";
            // Derived table of contact links that are included in mailings, have RecordType 1 and
            // are in use, with every Contacts column. Email queries LEFT JOIN it as scr, so
            // students without such a link still return, with null contact columns. The table
            // joins o itself so that the BirthSex form of varWhereGender resolves inside it.
            string studentInfoValidation =
                "SELECT scr2.StuRefNum " +
                ", scr2.FamilyNumber " +
                ", scr2.IsIncludeInMailings " +
                ", scr2.RecordType " +
                ", scr2.IsUsed " +
                ", c.* " +
                "FROM " + StudentTable + " s " +
                "JOIN " + StuContactRefTable + " scr2 ON s.StuRefNum = scr2.StuRefNum " +
                "JOIN " + StuContactRefOtherTable + " o ON s.StuRefNum = o.StuRefNum " +
                "JOIN " + ContactTable + " c ON scr2.FamRefNum = c.FamRefNum " +
                "WHERE scr2.IsIncludeInMailings = 1 " +
                "AND scr2.RecordType = 1 " +
                "AND scr2.IsUsed = 1 " + varWhereGender;


            // Email queries: contact rows carry eight address columns and student rows carry two.
            if (selectedMesgType.Equals("E"))
            {
                // "000" means all buildings; any other value adds s.DbBuildingNumber after the
                // selection filters.
                if (buildingNum == "000")
                {
                    // SPACE(200), SPACE(6) and SPACE(40) reserve the string columns Email,
                    // ContactEmailField and Reason, so SendEmails can clone this schema for its
                    // tracking tables and fill them per address. GROUP BY scr.FamRefNum returns
                    // one row per contact family, so a contact linked to several selected students
                    // is listed once. Students with no qualifying contact share the null group,
                    // which IFNULL turns into "0".
                    contact_sql = "SELECT DISTINCT CAST(IFNULL(s.StuRefNum, 0) AS CHAR) AS StuRefNum "
                        + ", CAST(IFNULL(s.StudentID, 0) AS CHAR) AS StudentID "
                        + ", CONCAT(s.LastName, ', ', s.FirstName, ' ', IFNULL(s.MiddleName, '')) AS StudentName "
                        + ", CAST(IFNULL(scr.FamRefNum, 0) AS CHAR) AS FamRefNum "
                        + ", CONCAT(IFNULL(scr.LastName,''), ', ', IFNULL(scr.FirstName,'')) AS ContactName "
                        + ", SPACE(200) AS Email "
                        + ", scr.Email AS ContactEmail "
                        + ", scr.Email2 AS ContactEmail2 "
                        + ", scr.Email3 AS ContactEmail3 "
                        + ", scr.Email4 AS ContactEmail4 "
                        + ", scr.Email5 AS ContactEmail5 "
                        + ", scr.Email6 AS ContactEmail6 "
                        + ", scr.Email7 AS ContactEmail7 "
                        + ", scr.Email8 AS ContactEmail8 "
                        + ", 0 AS Sent "
                        + ", SPACE(6) AS ContactEmailField "
                        + ", SPACE(40) AS Reason "
                        + ", IFNULL(scr.RecordType, 0) AS RecordType "
                        + ", scr.MessageCenterLang "
                        + "FROM " + StudentTable + " s "
                        + "JOIN " + StuContactRefOtherTable + " o ON s.StuRefNum = o.StuRefNum "
                        + "LEFT JOIN (" + studentInfoValidation + ") scr ON s.StuRefNum = scr.StuRefNum " + varWhere + varWhereGender
                        + "GROUP BY scr.FamRefNum "
                        + "ORDER BY scr.FamRefNum, s.Grade ASC;";

                    // Returns one row per student with both student address columns. The LEFT JOIN
                    // to scr stays so that filters naming scr, such as contact selection, still
                    // resolve.
                    student_sql = "SELECT DISTINCT s.StuRefNum "
                        + ", s.StudentID "
                        + ", CONCAT(s.LastName, ', ', s.FirstName, ' ', IFNULL(s.MiddleName, '')) AS StudentName "
                        + ", '' AS FamRefNum "
                        + ", '' AS ContactName "
                        + ", SPACE(200) AS Email "
                        + ", o.EmailAddress AS StudentEmail "
                        + ", o.EmailAddress2 AS StudentEmail2 "
                        + ", 0 AS Sent "
                        + ", SPACE(6) AS ContactEmailField "
                        + ", SPACE(40) AS Reason "
                        + ", o.MessageCenterLang "
                        + "FROM " + StudentTable + " s "
                        + "JOIN " + StuContactRefOtherTable + " o ON s.StuRefNum = o.StuRefNum "
                        + "LEFT JOIN (" + studentInfoValidation + ") scr ON s.StuRefNum = scr.StuRefNum " + varWhere + varWhereGender
                        + "ORDER BY s.StuRefNum;";
                }
                else
                {
                    // Same contact query as the all-buildings form, with the building term placed
                    // after the selection and gender filters and before GROUP BY.
                    contact_sql = "SELECT DISTINCT CAST(IFNULL(s.StuRefNum, 0) AS CHAR) AS StuRefNum "
                        + ", CAST(IFNULL(s.StudentID, 0) AS CHAR) AS StudentID "
                        + ", CONCAT(s.LastName, ', ', s.FirstName, ' ', IFNULL(s.MiddleName, '')) AS StudentName "
                        + ", CAST(IFNULL(scr.FamRefNum, 0) AS CHAR) AS FamRefNum "
                        + ", CONCAT(IFNULL(scr.LastName,''), ', ', IFNULL(scr.FirstName,'')) AS ContactName "
                        + ", SPACE(200) AS Email "
                        + ", scr.Email AS ContactEmail "
                        + ", scr.Email2 AS ContactEmail2 "
                        + ", scr.Email3 AS ContactEmail3 "
                        + ", scr.Email4 AS ContactEmail4 "
                        + ", scr.Email5 AS ContactEmail5 "
                        + ", scr.Email6 AS ContactEmail6 "
                        + ", scr.Email7 AS ContactEmail7 "
                        + ", scr.Email8 AS ContactEmail8 "
                        + ", 0 AS Sent "
                        + ", SPACE(6) AS ContactEmailField "
                        + ", SPACE(40) AS Reason "
                        + ", IFNULL(scr.RecordType, 0) AS RecordType "
                        + ", scr.MessageCenterLang "

                        + "FROM " + StudentTable + " s "
                        + "JOIN " + StuContactRefOtherTable + " o ON s.StuRefNum = o.StuRefNum "
                        + "LEFT JOIN (" + studentInfoValidation + ") scr ON s.StuRefNum = scr.StuRefNum " + varWhere + varWhereGender
                        + "AND s.DbBuildingNumber = " + buildingNum + " "
                        + "GROUP BY scr.FamRefNum "
                        + "ORDER BY scr.FamRefNum, s.Grade ASC;";


                    // Same student query as the all-buildings form, limited to one building.
                    student_sql = "SELECT DISTINCT s.StuRefNum "
                        + ", s.StudentID "
                        + ", CONCAT(s.LastName, ', ', s.FirstName, ' ', IFNULL(s.MiddleName, '')) AS StudentName "
                        + ", '' AS FamRefNum "
                        + ", '' AS ContactName "
                        + ", SPACE(200) AS Email "
                        + ", o.EmailAddress AS StudentEmail "
                        + ", o.EmailAddress2 AS StudentEmail2 "
                        + ", 0 AS Sent "
                        + ", SPACE(6) AS ContactEmailField "
                        + ", SPACE(40) AS Reason "
                        + ", o.MessageCenterLang "

                        + "FROM " + StudentTable + " s "
                        + "JOIN " + StuContactRefOtherTable + " o ON s.StuRefNum = o.StuRefNum "
                        + "LEFT JOIN (" + studentInfoValidation + ") scr ON s.StuRefNum = scr.StuRefNum " + varWhere + varWhereGender
                        + "AND s.DbBuildingNumber = " + buildingNum + " "
                        + "ORDER BY s.StuRefNum;";
                }
            }
            else if (selectedMesgType.Equals("T"))
            {
                // Text queries: the building term is empty for "000" and is appended after the
                // other filters.
                string buildingValidationCell = "";
                if (buildingNum != "000")
                {
                    buildingValidationCell = "AND s.DbBuildingNumber = " + buildingNum + " ";
                }

                // Primary contacts only: the link must have RecordType 1 and the phone row must be
                // marked IsSMS.
                if (Convert.ToBoolean(SendMessagesData.Primary_Contacts_Only) == true)
                {
                    contact_sql = "SELECT DISTINCT '' AS StuRefNum "
                        + ", '' AS StudentID "
                        + ", '' AS StudentName "
                        + ", scp2.FamRefNum "
                        + ", scp2.Number AS PhoneNum "
                        + ", scp2.SMS_Gateway "                        
                        + ", CONCAT(IFNULL(c.LastName,''), ', ', IFNULL(c.FirstName,'')) AS ContactName "
                        + ", 0 AS Sent "
                        + ", SPACE(40) AS Reason "
                        + ", c.MessageCenterLang "
                        + "FROM " + phonesTable + " scp2 "
                        + "JOIN " + ContactTable + " c ON scp2.FamRefNum = c.FamRefNum "
                        + "JOIN " + StuContactRefTable + " crf ON c.FamRefNum = crf.FamRefNum "
                        + "JOIN " + StudentTable + " s ON crf.StuRefNum = s.StuRefNum "
                        + "JOIN " + StuContactRefOtherTable + " o ON s.StuRefNum = o.StuRefNum "
                        + varWhere + varWhereGender + buildingValidationCell
                        + "AND crf.RecordType = 1 AND scp2.IsSMS = 1 ";
                }
                // Built after the primary query, so when Contacts_Only and Primary_Contacts_Only
                // are both true, this query, which has no RecordType test, is the one that runs.
                if (Convert.ToBoolean(SendMessagesData.Contacts_Only) == true)
                {
                    contact_sql = "SELECT DISTINCT '' AS StuRefNum "
                        + ", '' AS StudentID "
                        + ", '' AS StudentName "
                        + ", scp2.FamRefNum "
                        + ", scp2.Number AS PhoneNum "
                        + ", scp2.SMS_Gateway "
                        + ", CONCAT(IFNULL(c.LastName,''), ', ', IFNULL(c.FirstName,'')) AS ContactName "
                        + ", 0 AS Sent "
                        + ", SPACE(40) AS Reason "
                        + ", c.MessageCenterLang "
                        + "FROM " + phonesTable + " scp2 "
                        + "JOIN " + ContactTable + " c ON scp2.FamRefNum = c.FamRefNum "
                        + "JOIN " + StuContactRefTable + " crf ON c.FamRefNum = crf.FamRefNum "
                        + "JOIN " + StudentTable + " s ON crf.StuRefNum = s.StuRefNum "
                        + "JOIN " + StuContactRefOtherTable + " o ON s.StuRefNum = o.StuRefNum "
                        + varWhere + varWhereGender + buildingValidationCell
                        + "AND scp2.IsSMS = 1 ";
                }
                // Student texts use the student's own cell number from o. The inner join to
                // StuContactRef means a student needs at least one contact link to appear, and
                // DISTINCT removes the repeats that several links produce.
                if (Convert.ToBoolean(SendMessagesData.Message_Students) == true)
                {
                    student_sql = "SELECT DISTINCT s.StuRefNum "
                        + ", s.StudentID "
                        + ", CONCAT(s.LastName, ', ', s.FirstName, ' ', IFNULL(s.MiddleName, '')) AS StudentName "
                        + ", '' AS FamRefNum "
                        + ", '' AS ContactName "
                        + ", 0 AS Sent "
                        + ", SPACE(40) AS Reason "
                        + ", o.CellPhoneNumber AS PhoneNum "
                        + ", o.SMS_Gateway "
                        + ", o.MessageCenterLang "

                        + "FROM " + StudentTable + " s "
                        + "JOIN " + StuContactRefOtherTable + " o ON s.StuRefNum = o.StuRefNum "
                        + "JOIN " + StuContactRefTable + " crf ON s.StuRefNum = crf.StuRefNum "
                        + varWhere + varWhereGender + buildingValidationCell
                        + "AND o.IsSMS = 1 "
                        + "ORDER BY s.StuRefNum;";
                }
            }
            else if (selectedMesgType.Equals("P") || selectedMesgType.Equals("R"))
            {
                // Voice and recorded calls share one query shape; only the sender differs. This
                // primary-only term applies to both the contact and the student call queries
                // through the crf alias that each joins.
                string contactSmsGroupValidation = "";
                if (Convert.ToBoolean(SendMessagesData.Primary_Contacts_Only) == true)
                {
                    contactSmsGroupValidation = "AND crf.RecordType = 1 ";
                }

                // Builds an OR group from the call-group flags. With IsEmergency and IsGeneralInfo
                // true, the result is "AND ( scp2.IsEmergency = 1 OR scp2.IsGeneralInfo = 1)".
                // With none true, the bare "AND (" prefix is detected and replaced by an empty
                // string.
                string varWhereSmsGroupContact = "AND (";
                if (Convert.ToBoolean(SendMessagesData.IsEmergency) == true)
                {
                    varWhereSmsGroupContact = varWhereSmsGroupContact + " scp2.IsEmergency = 1";
                }
                if (Convert.ToBoolean(SendMessagesData.IsStudentRelated) == true)
                {
                    if (varWhereSmsGroupContact.Equals("AND (") == true)
                    {
                        varWhereSmsGroupContact = varWhereSmsGroupContact + " scp2.IsStudentRelated = 1";
                    }
                    else
                    {
                        varWhereSmsGroupContact = varWhereSmsGroupContact + " OR scp2.IsStudentRelated = 1";
                    }
                }
                if (Convert.ToBoolean(SendMessagesData.IsGeneralInfo) == true)
                {
                    if (varWhereSmsGroupContact.Equals("AND (") == true)
                    {
                        varWhereSmsGroupContact = varWhereSmsGroupContact + " scp2.IsGeneralInfo = 1";
                    }
                    else
                    {
                        varWhereSmsGroupContact = varWhereSmsGroupContact + " OR scp2.IsGeneralInfo = 1";
                    }
                }
                if (varWhereSmsGroupContact.Equals("AND (") == true)
                {
                    varWhereSmsGroupContact = "";
                }
                else
                {
                    varWhereSmsGroupContact = varWhereSmsGroupContact + ")";
                }
                
                // Same OR group for students, testing the flags stored on StuContactRefOther
                // instead of the phone row.
                string varWhereSmsGroupStudent = "AND (";
                if (Convert.ToBoolean(SendMessagesData.IsEmergency) == true)
                {
                    varWhereSmsGroupStudent = varWhereSmsGroupStudent + " o.IsEmergency = 1";
                }
                if (Convert.ToBoolean(SendMessagesData.IsStudentRelated) == true)
                {
                    if (varWhereSmsGroupStudent.Equals("AND (") == true)
                    {
                        varWhereSmsGroupStudent = varWhereSmsGroupStudent + " o.IsStudentRelated = 1";
                    }
                    else
                    {
                        varWhereSmsGroupStudent = varWhereSmsGroupStudent + " OR o.IsStudentRelated = 1";
                    }
                }
                if (Convert.ToBoolean(SendMessagesData.IsGeneralInfo) == true)
                {
                    if (varWhereSmsGroupStudent.Equals("AND (") == true)
                    {
                        varWhereSmsGroupStudent = varWhereSmsGroupStudent + " o.IsGeneralInfo = 1";
                    }
                    else
                    {
                        varWhereSmsGroupStudent = varWhereSmsGroupStudent + " OR o.IsGeneralInfo = 1";
                    }
                }
                
                if (varWhereSmsGroupStudent.Equals("AND (") == true)
                {
                    varWhereSmsGroupStudent = "";
                }
                else
                {
                    varWhereSmsGroupStudent = varWhereSmsGroupStudent + ")";
                }

                // Building term for call queries, empty for "000".
                string buildingValidationPhone = "";
                if (buildingNum != "000")
                {
                    buildingValidationPhone = "AND s.DbBuildingNumber = " + buildingNum + " ";
                }
                // Contact calls need either contact flag. GROUP BY PhoneNum leaves one row per
                // number, so a phone shared by several contacts is dialed once. This query has no
                // SMS_Gateway column, which MakeACall and SendRecordedCall do not read.
                if (Convert.ToBoolean(SendMessagesData.Primary_Contacts_Only) == true || Convert.ToBoolean(SendMessagesData.Contacts_Only) == true)
                {
                    contact_sql = "SELECT DISTINCT '' AS StuRefNum "
                        + ", '' AS StudentID "
                        + ", '' AS StudentName "
                        + ", scp2.FamRefNum "
                        + ", scp2.Number AS PhoneNum "
                        + ", CONCAT(IFNULL(c.LastName,''), ', ', IFNULL(c.FirstName,'')) AS ContactName "
                        + ", 0 AS Sent "
                        + ", SPACE(40) AS Reason "
                        + ", c.MessageCenterLang "
                        + "FROM " + phonesTable + " scp2 "
                        + "JOIN " + ContactTable + " c ON scp2.FamRefNum = c.FamRefNum "
                        + "JOIN " + StuContactRefTable + " crf ON c.FamRefNum = crf.FamRefNum "
                        + "JOIN " + StudentTable + " s ON crf.StuRefNum = s.StuRefNum "
                        + "JOIN " + StuContactRefOtherTable + " o ON s.StuRefNum = o.StuRefNum "
                        + varWhere + varWhereGender + contactSmsGroupValidation + buildingValidationPhone + varWhereSmsGroupContact
                        + " GROUP BY PhoneNum";
                }
                // Student calls use the same cell number column as texts, plus the student
                // call-group filter.
                if (Convert.ToBoolean(SendMessagesData.Message_Students) == true)
                {
                    student_sql = "SELECT DISTINCT s.StuRefNum "
                        + ", s.StudentID "
                        + ", CONCAT(s.LastName, ', ', s.FirstName, ' ', IFNULL(s.MiddleName, '')) AS StudentName "
                        + ", '' AS FamRefNum "
                        + ", '' AS ContactName "
                        + ", 0 AS Sent "
                        + ", SPACE(40) AS Reason "
                        + ", o.CellPhoneNumber AS PhoneNum "
                        + ", o.SMS_Gateway "
                        + ", o.MessageCenterLang "

                        + "FROM " + StudentTable + " s "
                        + "JOIN " + StuContactRefOtherTable + " o ON s.StuRefNum = o.StuRefNum "
                        + "JOIN " + StuContactRefTable + " crf ON s.StuRefNum = crf.StuRefNum "
                        + varWhere + varWhereGender + contactSmsGroupValidation + buildingValidationPhone + varWhereSmsGroupStudent + " "
                        + "ORDER BY s.StuRefNum;";
                }
            }

            // Empty defaults keep Rows.Count valid when a query string was not built.
            dt_student = new DataTable();
            dt_contact = new DataTable();
            // The contact query runs only when a string was built; a text or call request with
            // neither contact flag leaves dt_contact empty.
            if (contact_sql != "")
            {
                dt_contact = DataAccess.RunSqlQuerywithDataTable(contact_sql);
            }
            int contactCount = dt_contact.Rows.Count;
            int studentCount = 0;
            // Email runs student_sql only when email_Students is true. The other types use
            // Message_Students, the same flag that decided whether their student query was built.
            if (selectedMesgType.Equals("E"))
            {
                if (Convert.ToBoolean(SendMessagesData.email_Students) == true)
                {                    
                    dt_student = DataAccess.RunSqlQuerywithDataTable(student_sql);
                    studentCount = dt_student.Rows.Count;
                }
            }
            else
            {
                if (Convert.ToBoolean(SendMessagesData.Message_Students) == true)
                {
                    dt_student = DataAccess.RunSqlQuerywithDataTable(student_sql);
                    studentCount = dt_student.Rows.Count;
                }
            }
            // A row in either table counts as a match. When both are empty, the method returns
            // status "0" with "0 records found."
            if (contactCount > 0 || studentCount > 0)
            {

                //only Get records Right now

                if (Convert.ToBoolean(sendit) == false)
                {
                    // Preview branch, taken when sendit is false or null: nothing is queued and
                    // only counts are reported. For email with 12 contacts and 30 students and
                    // both flags true, the message reads "12 contact and 30 student record(s)
                    // found."
                    statusMessage.status = "1";
                    if (selectedMesgType.Equals("E"))
                    {
                        statusMessage.message = "";
                        if (Convert.ToBoolean(SendMessagesData.email_primary_contact) == true && contactCount > 0)
                        {
                            statusMessage.message = statusMessage.message + contactCount + " contact ";
                        }

                        if (Convert.ToBoolean(SendMessagesData.email_Students) == true && studentCount > 0)
                        {
                            if (Convert.ToBoolean(SendMessagesData.email_Students) == true && Convert.ToBoolean(SendMessagesData.email_primary_contact) == true)
                            {
                                statusMessage.message = statusMessage.message + "and ";
                            }
                            statusMessage.message = statusMessage.message + studentCount + " student ";
                        }
                        statusMessage.message = statusMessage.message + "record(s) found.";
                    }
                    else
                    {
                        if (Convert.ToBoolean(SendMessagesData.Primary_Contacts_Only) == true || Convert.ToBoolean(SendMessagesData.Contacts_Only) == true)
                        {
                            if (contactCount > 0)
                            {
                                statusMessage.message = statusMessage.message + contactCount + " contact ";
                            }
                        }
                        if (Convert.ToBoolean(SendMessagesData.Message_Students) == true && studentCount > 0)
                        {
                            // Because && binds tighter than ||, this condition reads as
                            // (Message_Students and Primary_Contacts_Only) or Contacts_Only.
                            if (Convert.ToBoolean(SendMessagesData.Message_Students) == true && Convert.ToBoolean(SendMessagesData.Primary_Contacts_Only) == true || Convert.ToBoolean(SendMessagesData.Contacts_Only) == true)
                            {
                                statusMessage.message = statusMessage.message + "and ";
                            }
                            statusMessage.message = statusMessage.message + studentCount + " student ";
                        }
                        statusMessage.message = statusMessage.message + "record(s) found.";
                    }
                }
                else
                {
                    // Send branch: the chosen sender replaces statusMessage and assigns dv_sent
                    // and dv_not_sent with its own views.
                    if (selectedMesgType.Equals("T"))
                    {
                        statusMessage = SMSSend(dt_contact, dt_student, SendMessagesData, current_school_year, selected_text, SendLocation, out dv_sent, out dv_not_sent);
                    }
                    else if (selectedMesgType.Equals("P"))
                    {
                        statusMessage = MakeACall(dt_contact, dt_student, SendMessagesData, current_school_year, selected_text, SendLocation, out dv_sent, out dv_not_sent);
                    }
                    else if (selectedMesgType.Equals("R"))
                    {
                        statusMessage = SendRecordedCall(dt_contact, dt_student, SendMessagesData, current_school_year, selected_text, SendLocation, out dv_sent, out dv_not_sent);
                    }
                    else if (selectedMesgType.Equals("E"))
                    {
                        statusMessage = SendEmails(dt_contact, dt_student, SendMessagesData, current_school_year, selected_text, SendLocation, out dv_sent, out dv_not_sent);
                    }
                }
                // "OK" is set whether the preview or a sender ran.
                returnMessage.statusCode = "OK";
                returnMessage.dt_Data = statusMessage;
            }
            else
            {
                statusMessage.status = "0";
                statusMessage.message = "0 records found.";
                returnMessage.statusCode = "OK";
                returnMessage.dt_Data = statusMessage;
            }

            return returnMessage;
        }

        /// <summary>
        /// Teacher variant. Recipients come from a StudentID list or from course sections, and only
        /// email and text queries are built. Email queries and course lookups always filter by
        /// building, with no "000" case. email_primary_contact and email_Students act as the
        /// contact and student switches for both types. Outputs follow SendMessages: both tables
        /// are always assigned, and the views stay empty unless a sender runs.
        /// </summary>
        public static MessageCenter.ReturnMessageClass SendMessagesTeacher(SendMessageClass SendMessagesData, string SendLocation, out DataTable dt_contact, out DataTable dt_student, out DataView dv_sent, out DataView dv_not_sent)
        {
            SentMessageClass statusMessage = new SentMessageClass();
            MessageCenter.ReturnMessageClass returnMessage = new MessageCenter.ReturnMessageClass();

            dv_sent = new DataView();
            dv_not_sent = new DataView();

            string selectedMesgType = SendMessagesData.selectedMesgType;
            string selected = SendMessagesData.selected;
            string sendit = SendMessagesData.sendit;

            string current_school_year = SendMessagesData.current_school_year;

            string selected_text = "";
            if (selectedMesgType != "E")
            {
                // List cases replace this summary. Course selection appends each course pair to
                // it, and an unknown selection keeps it as it is.
                selected_text = "Message Contacts Only: " + SendMessagesData.Contacts_Only + ";Message Primary Contacts Only: " + SendMessagesData.email_primary_contact + ";Message Students: " + SendMessagesData.Message_Students + ";";
            }
            else
            {
                selected_text = "Email Contacts Only: " + SendMessagesData.Contacts_Only + ";Email Primary Contacts Only: " + SendMessagesData.email_primary_contact + ";Email Students: " + SendMessagesData.email_Students + ";";
            }

            string StudentTable = SqlTableDefinitions_Thread_Safe.GetAYearTablename("Students", current_school_year);
            string ContactTable = "Contacts";
            string StuContactRefTable = "StuContactRef";
            string StuContactRefOtherTable = "StuContactRefOther";
            string ScheduleGradesTable = SqlTableDefinitions_Thread_Safe.GetAYearTablename("ScheduleGrades", current_school_year);
            string ActivitiesStudentTable = SqlTableDefinitions_Thread_Safe.GetABuildingNumTablename("Activities_Student", Convert.ToInt32(SendMessagesData.buildingNum));
            string BusInfoTable = SqlTableDefinitions_Thread_Safe.GetAYearTablename("studentbusinfo", current_school_year);
            string phonesTable = "ContactsPhones";
            // Course-section and gradebook table names come from the SqlTableDefinitions helper,
            // keyed by building number.
            string CourseSectionTable = SqlTableDefinitions.GetYearAndBuildingNumTablename("CourseSections", Convert.ToInt32(SendMessagesData.buildingNum));
            string GradebookScoresTable = SqlTableDefinitions.GetYearAndBuildingNumTablename("Gradebook_Grades", Convert.ToInt32(SendMessagesData.buildingNum));
            string GradebookCategoryTable = SqlTableDefinitions.GetYearAndBuildingNumTablename("Gradebook_Categories", Convert.ToInt32(SendMessagesData.buildingNum));

            string buildingNum = SendMessagesData.buildingNum;
            // Start year as in SendMessages: a year beginning "24" gives 2024.
            int fourYearSchoolYear = Convert.ToInt16("20" + current_school_year.Substring(0, 2));

            string varWhere = "";
            // Derived table of included, in-use RecordType 1 contact links with all Contacts
            // columns. Unlike the SendMessages version it does not join StuContactRefOther, since
            // no gender filter is used here.
            string contact_sql =
                "SELECT scr2.StuRefNum " +
                ", scr2.FamilyNumber " +
                ", scr2.IsIncludeInMailings " +
                ", scr2.RecordType " +
                ", scr2.IsUsed " +
                ", c.* " +
                "FROM " + StudentTable + " s " +
                "JOIN " + StuContactRefTable + " scr2 ON s.StuRefNum = scr2.StuRefNum " +
                "JOIN " + ContactTable + " c ON scr2.FamRefNum = c.FamRefNum " +
                "WHERE scr2.IsIncludeInMailings = 1 " +
                "AND scr2.RecordType = 1 " +
                "AND scr2.IsUsed = 1 ";

            // Collects course-section students across all selected pairs; for course selection it
            // also becomes dt_student.
            DataTable allStudents = new DataTable();
            switch (selected)
            {
                // The list-based modes share one filter on the supplied StudentIDs, and only the
                // log text differs by mode. The final else serves "T", the tag mode.
                case "R":
                case "A":
                case "AC":
                case "T":
                case "F":
                    // SqlNumberList keeps digits, commas and spaces, so "1001, 1002" goes into IN
                    // unchanged.
                    string studentIDS = SqlNumberList(SendMessagesData.select_student_id_list);
                    varWhere = "WHERE s.StudentID IN (" + studentIDS + ") ";
                     if (selected == "R")
                    {
                        selected_text = "By Random - StudentIDs:  " + studentIDS;
                    }
                    else if (selected == "A")
                    {
                        selected_text = "By Advisory Group - StudentIDs:  " + studentIDS;
                    }
                    else if (selected == "AC")
                    {
                        selected_text = "By Activity: " + SendMessagesData.activity_name + " - StudentID: " + studentIDS;
                    }
                    else if (selected == "F")
                    {
                        selected_text = "By Flex Offerings: " + SendMessagesData.select_flex_offering_name_list + " - StudentID: " + studentIDS;
                    }
                    else
                    {
                        string tag = SendMessagesData.Student_Tag;
                        selected_text = "By Tag: " + tag + " - StudentID: " + studentIDS;
                    }
                break;
                // Course selection: the i-th course pairs with the i-th section and term code. A
                // shorter section or term list throws IndexOutOfRange. A null course_number skips
                // the loop and leaves allStudents empty.
                case "C":
                    //Get Students selected From Course Sections

                    string course_number = SendMessagesData.course_number; //103,110,ETC
                    string course_section = SendMessagesData.course_section; //X1,X2,ETC
                    string course_term_code = SendMessagesData.course_term_code;
                    if (course_number != null)
                    {
                        string[] CourseID = course_number.Split(',');
                        string[] SectionID = course_section.Split(',');
                        string[] TermCode = course_term_code.Split(',');

                        for (int i = 0; i < CourseID.Length; i++)
                        {
                            // Appends one entry per course pair to the log text, such as
                            // "(Course:103 AND Section:1)".
                            selected_text = selected_text + "(Course:" + CourseID[i] + " AND Section:" + SectionID[i] + ")";
                            DateTime todaysDate = DateTime.Now;
                            string today = todaysDate.Date.ToString("yyyy-MM-dd");

                            DataTable dt = null;
                            //Based on Students In Selecetd Classes
                            string temp_sql = "SELECT DISTINCT s.StuRefNum, o.EmailAddress AS StudentEmail, o.EmailAddress2 AS StudentEmail2, s.StudentID "
                                + ", '' AS FamRefNum, SPACE(200) AS Email "
                                + ", 0 AS Sent "
                                + ", SPACE(40) AS Reason "
                                + ", o.CellPhoneNumber AS PhoneNum "
                                + ", o.SMS_Gateway "
                                + ", CONCAT(s.LastName, ', ', s.FirstName) AS StudentName "
                                + ", '' AS ContactName "
                                + ", o.MessageCenterLang "
                                + "FROM " + StudentTable + " s "
                            + "JOIN " + ScheduleGradesTable + " sg ON s.StuRefNum = sg.StuRefNum "
                            + "JOIN " + CourseSectionTable + " sec ON sg.Courses = sec.CourseNum AND sg.Sections = sec.SectionID "
                            + "JOIN " + StuContactRefOtherTable + " o ON o.StuRefNum = s.StuRefNum "
                            + "LEFT JOIN (" + contact_sql + ") scr ON s.StuRefNum = scr.StuRefNum "
                            + "WHERE sec.CourseNum = " + SqlNumberList(CourseID[i]) + " AND sec.SectionID = " + SqlNumberList(SectionID[i]) + " AND sec.TermCode = " + SqlNumberList(TermCode[i]) + " " 
                            + "AND (sg.FromDate <= '" + today + "' OR sg.FromDate is NULL) AND (sg.ToDate > '" + today + "' OR sg.ToDate is NULL) "
                            + "AND s.IsMember = 1 "
                            + "AND s.DbBuildingNumber = " + SendMessagesData.buildingNum + ";";

                            // Merge appends the pair's rows. Because no primary key is set, a
                            // student enrolled in two selected sections appears twice in
                            // allStudents.
                            dt = DataAccess.RunSqlQuerywithDataTable(temp_sql);
                            allStudents.Merge(dt);
                        }
                    }
                    // Joins the gathered StudentIDs into an IN list and removes the trailing
                    // comma, so 1001 and 1002 give "1001,1002".
                    if (allStudents.Rows.Count > 0)
                    {
                        string classStudentIDS = "";
                        for (int i = 0; i < allStudents.Rows.Count; i++)
                        {
                            classStudentIDS = classStudentIDS + allStudents.Rows[i]["StudentID"].ToString() + ",";
                        }

                        classStudentIDS = classStudentIDS.Remove((classStudentIDS.Length - 1), 1);
                        varWhere = "WHERE s.StudentID IN (" + classStudentIDS + ") ";
                    }
                    else
                    {
                        // When no students are enrolled, the empty filter makes the check below
                        // skip building any query.
                        varWhere = "";
                    }
                break;
                default:
                    break;
            }

          
            string contact_sql2 = "";
            string student_sql = "";
            // Queries are built for every mode except course selection, and for course selection
            // only when students were found.
            if (selected != "C" || varWhere != "")
            {
                if (selectedMesgType.Equals("E"))
                {
                    // Contact email query; the building term follows varWhere directly as an AND
                    // condition.
                    if (Convert.ToBoolean(SendMessagesData.email_primary_contact) == true)
                    {
                        contact_sql2 = "SELECT DISTINCT CAST(IFNULL(s.StuRefNum, 0) AS CHAR) AS StuRefNum "
                            + ", CAST(IFNULL(s.StudentID, 0) AS CHAR) AS StudentID "
                            + ", CONCAT(s.LastName, ', ', s.FirstName, ' ', IFNULL(s.MiddleName, '')) AS StudentName "
                            + ", CAST(IFNULL(scr.FamRefNum, 0) AS CHAR) AS FamRefNum "
                            + ", CONCAT(IFNULL(scr.LastName,''), ', ', IFNULL(scr.FirstName,'')) AS ContactName "
                            + ", SPACE(200) AS Email "
                            + ", scr.Email AS ContactEmail "
                            + ", scr.Email2 AS ContactEmail2 "
                            + ", scr.Email3 AS ContactEmail3 "
                            + ", scr.Email4 AS ContactEmail4 "
                            + ", scr.Email5 AS ContactEmail5 "
                            + ", scr.Email6 AS ContactEmail6 "
                            + ", scr.Email7 AS ContactEmail7 "
                            + ", scr.Email8 AS ContactEmail8 "
                            + ", 0 AS Sent "
                            + ", SPACE(6) AS ContactEmailField "
                            + ", SPACE(40) AS Reason "
                            + ", IFNULL(scr.RecordType, 0) AS RecordType "
                            + ", scr.MessageCenterLang "

                            + "FROM " + StudentTable + " s "
                            + "JOIN " + StuContactRefOtherTable + " o ON o.StuRefNum = s.StuRefNum "
                            + "LEFT JOIN (" + contact_sql + ") scr ON s.StuRefNum = scr.StuRefNum " + varWhere + "AND s.DbBuildingNumber = " + buildingNum + " "
                            + "GROUP BY scr.FamRefNum "
                            + "ORDER BY scr.FamRefNum, s.Grade ASC;";
                    }
                    // Student email query for the same students and building.
                    if (Convert.ToBoolean(SendMessagesData.email_Students) == true)
                    {
                        student_sql = "SELECT DISTINCT s.StuRefNum "
                            + ", s.StudentID "
                            + ", CONCAT(s.LastName, ', ', s.FirstName, ' ', IFNULL(s.MiddleName, '')) AS StudentName "
                            + ", '' AS FamRefNum "
                            + ", '' AS ContactName "
                            + ", SPACE(200) AS Email "
                            + ", o.EmailAddress AS StudentEmail "
                            + ", o.EmailAddress2 AS StudentEmail2 "
                            + ", 0 AS Sent "
                            + ", SPACE(6) AS ContactEmailField "
                            + ", SPACE(40) AS Reason "
                            + ", o.MessageCenterLang "

                            + "FROM " + StudentTable + " s "
                            + "JOIN " + StuContactRefOtherTable + " o ON o.StuRefNum = s.StuRefNum "
                            + "LEFT JOIN (" + contact_sql + ") scr ON s.StuRefNum = scr.StuRefNum " + varWhere + "AND s.DbBuildingNumber = " + buildingNum + " ORDER BY s.StuRefNum;";
                    }
                }
                else if (selectedMesgType.Equals("T"))
                {
                    // Texts to contacts go to primary links with IsSMS phones only; this query
                    // joins no StuContactRefOther table and has no building term.
                    if (Convert.ToBoolean(SendMessagesData.email_primary_contact) == true)
                    {
                        contact_sql2 = "SELECT DISTINCT '' AS StuRefNum "
                            + ", '' AS StudentID "
                            + ", '' AS StudentName "
                            + ", scp2.FamRefNum "
                            + ", scp2.Number AS PhoneNum "
                            + ", scp2.SMS_Gateway "
                            + ", CONCAT(IFNULL(c.LastName,''), ', ', IFNULL(c.FirstName,'')) AS ContactName "
                            + ", 0 AS Sent "
                            + ", SPACE(40) AS Reason "
                            + ", c.MessageCenterLang "
                            + "FROM " + phonesTable + " scp2 "
                            + "JOIN " + ContactTable + " c ON scp2.FamRefNum = c.FamRefNum "
                            + "JOIN " + StuContactRefTable + " crf ON c.FamRefNum = crf.FamRefNum "
                            + "JOIN " + StudentTable + " s ON crf.StuRefNum = s.StuRefNum " 
                            + varWhere 
                            + "AND crf.RecordType = 1 AND scp2.IsSMS = 1 ";
                    }
                    // Student texts use the cell number from StuContactRefOther and require the
                    // IsSMS flag; the contact-link join requires at least one link.
                    if (Convert.ToBoolean(SendMessagesData.email_Students) == true)
                    {
                        student_sql = "SELECT DISTINCT s.StuRefNum "
                            + ", s.StudentID "
                            + ", CONCAT(s.LastName, ', ', s.FirstName, ' ', IFNULL(s.MiddleName, '')) AS StudentName "
                            + ", '' AS FamRefNum "
                            + ", '' AS ContactName "
                            + ", 0 AS Sent "
                            + ", SPACE(40) AS Reason "
                            + ", o.CellPhoneNumber AS PhoneNum "
                            + ", o.SMS_Gateway "
                            + ", o.MessageCenterLang "
                            + "FROM " + StudentTable + " s "
                            + "JOIN " + StuContactRefOtherTable + " o ON o.StuRefNum = s.StuRefNum "
                            + "JOIN " + StuContactRefTable + " crf ON s.StuRefNum = crf.StuRefNum " + varWhere 
                            + "AND o.IsSMS = 1 ORDER BY s.StuRefNum;";
                    }
                }
            }

            
            // When no contact query was built, dt_contact is an empty table.
            if (contact_sql2 != "")
            {
                dt_contact = DataAccess.RunSqlQuerywithDataTable(contact_sql2);
            }
            else
            {
                dt_contact = new DataTable();
            }
            
            int contactCount = dt_contact.Rows.Count;
            int studentCount = 0;
            // Course selection reuses allStudents instead of running student_sql, and only when
            // email_Students is true, even for texts.
            if (selected == "C")
            {
                if (Convert.ToBoolean(SendMessagesData.email_Students) == true && allStudents.Rows.Count > 0)
                {
                    dt_student = allStudents;
                }
                else
                {
                    dt_student = new DataTable();
                }
                studentCount = dt_student.Rows.Count;
            }
            else
            {
                // Other modes run student_sql when email_Students is true and otherwise return an
                // empty student table.
                if (Convert.ToBoolean(SendMessagesData.email_Students) == true)
                {
                    dt_student = DataAccess.RunSqlQuerywithDataTable(student_sql);
                    studentCount = dt_student.Rows.Count;
                }
                else
                {
                    dt_student = new DataTable();
                }
            }

            if (contactCount > 0 || studentCount > 0)
            {

                //only Get records Right now

                if (Convert.ToBoolean(sendit) == false)
                {
                    // Preview counts, built the same way as in SendMessages.
                    statusMessage.status = "1";
                    if (selectedMesgType.Equals("E"))
                    {
                        statusMessage.message = "";
                        if (Convert.ToBoolean(SendMessagesData.email_primary_contact) == true && contactCount > 0)
                        {
                            statusMessage.message = statusMessage.message + contactCount + " contact ";
                        }

                        if (Convert.ToBoolean(SendMessagesData.email_Students) == true && studentCount > 0)
                        {
                            if (Convert.ToBoolean(SendMessagesData.email_Students) == true && Convert.ToBoolean(SendMessagesData.email_primary_contact) == true)
                            {
                                statusMessage.message = statusMessage.message + "and ";
                            }
                            statusMessage.message = statusMessage.message + studentCount + " student ";
                        }
                        statusMessage.message = statusMessage.message + "record(s) found.";
                    }
                    else
                    {
                        if (Convert.ToBoolean(SendMessagesData.Primary_Contacts_Only) == true || Convert.ToBoolean(SendMessagesData.Contacts_Only) == true)
                        {
                            if (contactCount > 0)
                            {
                                statusMessage.message = statusMessage.message + contactCount + " contact ";
                            }
                        }
                        if (Convert.ToBoolean(SendMessagesData.Message_Students) == true && studentCount > 0)
                        {
                            if (Convert.ToBoolean(SendMessagesData.Message_Students) == true && Convert.ToBoolean(SendMessagesData.Primary_Contacts_Only) == true || Convert.ToBoolean(SendMessagesData.Contacts_Only) == true)
                            {
                                statusMessage.message = statusMessage.message + "and ";
                            }
                            statusMessage.message = statusMessage.message + studentCount + " student ";
                        }
                        statusMessage.message = statusMessage.message + "record(s) found.";
                    }
                }
                else
                {
                    // Only text and email are dispatched; any other type returns statusMessage
                    // with its fields unset.
                    if (selectedMesgType.Equals("T"))
                    {
                        statusMessage = SMSSend(dt_contact, dt_student, SendMessagesData, current_school_year, selected_text, SendLocation, out dv_sent, out dv_not_sent);
                    }
                    else if (selectedMesgType.Equals("E"))
                    {
                        statusMessage = SendEmails(dt_contact, dt_student, SendMessagesData, current_school_year, selected_text, SendLocation, out dv_sent, out dv_not_sent);
                    }
                }
                returnMessage.statusCode = "OK";
                returnMessage.dt_Data = statusMessage;
            }
            else
            {
                statusMessage.status = "0";
                statusMessage.message = "0 records found.";
                returnMessage.statusCode = "OK";
                returnMessage.dt_Data = statusMessage;
            }

            return returnMessage;
        }

        /// <summary>
        /// Queues one text per recipient row. GoogleTranslation supplies message ids per language.
        /// A row is queued when its number formats to ten characters and a language row matches,
        /// and the outcome goes into dt_sent or dt_not_sent. The method then stores per-language
        /// queue totals, removes not-sent rows for people who also have a sent row, and writes an
        /// audit entry of type 3.
        /// </summary>
        protected static SentMessageClass SMSSend(DataTable dt_contact, DataTable dt_student, SendMessageClass SendMessagesData, string current_school_year, string selected_text, string SendLocation, out DataView dv_sent, out DataView dv_not_sent)
        {
            dv_sent = new DataView();
            dv_not_sent = new DataView();

            SentMessageClass statusMessage = new SentMessageClass();
            // The request text arrives URL-encoded, such as %20 for a space; the decoded text is
            // translated, queued and logged.
            string SMSMessage = HttpUtility.UrlDecode(SendMessagesData.sms_message);
            string ZENRETIXUserName = SendMessagesData.ZENRETIXUserName;
            string buildingNum = SendMessagesData.buildingNum;
            // Flags are parsed and turned back into "True" or "False" for the log table; a value
            // that is not a boolean throws here.
            string Contacts_Only = Convert.ToBoolean(SendMessagesData.Contacts_Only).ToString();
            string Primary_Contacts_Only = Convert.ToBoolean(SendMessagesData.Primary_Contacts_Only).ToString();
            string Message_Students = Convert.ToBoolean(SendMessagesData.Message_Students).ToString();
            string scheduledTime = SendMessagesData.scheduledTime;
            string adminLabel = "<b>Sent:  </b>" + scheduledTime;

            // Uses the supplied building name; otherwise it looks the name up by number, which
            // returns an empty string when no building matches.
            string buildingName = "";
            if (SendMessagesData.building_name != null && SendMessagesData.building_name.Length > 0)
            {
                buildingName = SendMessagesData.building_name;
            }
            else
            {
                MySqlConnection myConnection = new MySqlConnection(DataAccess.ConnectionString());
                buildingName = GetBuildingName(buildingNum, myConnection);
            }

            // Year label such as "2024-2025" for the log entry.
            int fourYearSchoolYear = Convert.ToInt16("20" + current_school_year.Substring(0, 2));
            string myYearLabel = fourYearSchoolYear + "-" + (fourYearSchoolYear + 1);

            //Send Text Here	
            PhoneSMS.LoadSettings();

            // PhoneSMS settings were loaded just before this point. Tracking rows use the contact
            // schema when contacts exist and the student schema otherwise. Both text queries name
            // the same columns, so rows from either source fit.
            DataTable dt_tracking = new DataTable();
            if (dt_contact.Rows.Count > 0)
            {
                dt_tracking = dt_contact.Clone();
            }
            else
            {
                dt_tracking = dt_student.Clone();
            }

            DataTable languageMessageID = new DataTable();
            // Returns one row per language with LanguageCode, MessageID, MessageGroupID and
            // MessagesQueued, as read below; the call is skipped when there are no recipients.
            if (dt_contact.Rows.Count > 0 || dt_student.Rows.Count > 0)
            {
                languageMessageID = GoogleTranslation.TranslateMessageCenter_Text_Message(dt_contact, dt_student, SMSMessage, ZENRETIXUserName, SendLocation, buildingName, PhoneSMS.MessageTypeText);
            }

            DataTable dt_sent = dt_tracking.Clone();
            DataTable dt_not_sent = dt_tracking.Clone();
            for (int i = 0; i < dt_contact.Rows.Count; i++)
            {
                // Contacts are processed first. num_2_send and ind2 stay empty; they fill the
                // positions where the student call below passes the student reference and name.
                string FamRefNum = dt_contact.Rows[i]["FamRefNum"].ToString();
                
                string personName = dt_contact.Rows[i]["ContactName"].ToString();
                string num_2_send = "";
                
                string ind2 = "";
                string num_2 = dt_contact.Rows[i]["PhoneNum"].ToString();
                string sms_gateway = "smsvalid@messaging.example";
                // A number that does not format to exactly ten characters is recorded as "Phone
                // number not valid" and is never queued.
                num_2 = PhoneSMS.FormatPhoneNumber(num_2);
                
                // Both rows are created from their tables' schemas, but only one is added.
                DataRow nrow = dt_not_sent.NewRow();
                DataRow srow = dt_sent.NewRow();
                if (num_2.Length == 10)
                {
                    bool bQueued = false;
                    // When a single language comes back, each recipient reaching this point is set
                    // to it, so the lookup below finds that row.
                    if (languageMessageID.Rows.Count == 1)
                    {
                        dt_contact.Rows[i]["MessageCenterLang"] = languageMessageID.Rows[0]["LanguageCode"].ToString();
                    }
                    string lang = dt_contact.Rows[i]["MessageCenterLang"].ToString();
                    // Starts from the en-US row and switches to the recipient's language when it
                    // is not en-US. If no row has that code, rows is empty and the recipient is
                    // recorded with reason "error".
                    string selectText = "LanguageCode = 'en-US'";
                    DataRow[] rows = languageMessageID.Select(selectText);
                    
                    if (lang != "en-US") 
                    {
                        selectText = "LanguageCode = '" + dt_contact.Rows[i]["MessageCenterLang"].ToString() + "'";
                        rows = languageMessageID.Select(selectText);
                    }
                    if (rows.Length > 0 )
                    {
                        int messageID = Convert.ToInt32(rows[0]["MessageID"]);
                        int messageGroupID = Convert.ToInt32(rows[0]["MessageGroupID"]);
                        // The queue call returns whether the text was queued; only then does the
                        // language's count grow.
                        bQueued = PhoneSMS.SendTextToQueue(num_2, sms_gateway, SMSMessage, buildingNum, FamRefNum, personName, num_2_send, ind2, ZENRETIXUserName, scheduledTime, SendLocation, messageID, messageGroupID);
                        if (bQueued)
                        {
                            // MessagesQueued counts queued texts per language and is written back
                            // to MessageCenter_Messages after both loops.
                            rows[0]["MessagesQueued"] = Convert.ToInt32(rows[0]["MessagesQueued"].ToString()) + 1;
                        }
                    }
                    
                    // Sent rows keep the formatted ten-character number with reason "queued";
                    // not-sent rows keep it with "error".
                    if (bQueued)
                    {
                        srow["ContactName"] = personName.ToString();
                        srow["FamRefNum"] = FamRefNum.ToString();
                        srow["PhoneNum"] = num_2;
                        srow["Sent"] = 1;
                        srow["Reason"] = "queued";
                        dt_sent.Rows.Add(srow);
                    }
                    else
                    {
                        nrow["ContactName"] = personName.ToString();
                        nrow["FamRefNum"] = FamRefNum.ToString();
                        nrow["PhoneNum"] = num_2;
                        nrow["Sent"] = 0;
                        nrow["Reason"] = "error";
                        dt_not_sent.Rows.Add(nrow);
                    }
                }
                else
                {
                    nrow["ContactName"] = personName.ToString();
                    nrow["FamRefNum"] = FamRefNum.ToString();
                    nrow["PhoneNum"] = num_2;
                    nrow["Sent"] = 0;
                    nrow["Reason"] = "Phone number not valid";
                    dt_not_sent.Rows.Add(nrow);
                }
            }

            // Students are processed next and queued with empty contact fields, the student
            // reference and name going in the later positions.
            for (int i = 0; i < dt_student.Rows.Count; i++)
            {
                string StuRefNum = dt_student.Rows[i]["StuRefNum"].ToString();
                string personName = dt_student.Rows[i]["StudentName"].ToString();
                string num_2 = dt_student.Rows[i]["PhoneNum"].ToString();
                string sms_gateway = "smsvalid@messaging.example";
                num_2 = PhoneSMS.FormatPhoneNumber(num_2);

                DataRow nrow = dt_not_sent.NewRow();
                DataRow srow = dt_sent.NewRow();
                if (num_2.Length == 10)
                {
                    bool bQueued = false;
                    if (languageMessageID.Rows.Count == 1)
                    {
                        dt_student.Rows[i]["MessageCenterLang"] = languageMessageID.Rows[0]["LanguageCode"].ToString();
                    }
                    // The student lookup uses the stored language code directly, with no en-US
                    // starting row, so a student whose code matches no translation row gets reason
                    // "error".
                    string selectText = "LanguageCode = '" + dt_student.Rows[i]["MessageCenterLang"].ToString() + "'";
                    DataRow[] rows = languageMessageID.Select(selectText);
                    if (rows.Length > 0)
                    {
                        int messageID = Convert.ToInt32(rows[0]["MessageID"]);
                        int messageGroupID = Convert.ToInt32(rows[0]["MessageGroupID"]);
                        bQueued = PhoneSMS.SendTextToQueue(num_2, sms_gateway, SMSMessage, buildingNum, "", "", StuRefNum, personName, ZENRETIXUserName, scheduledTime, SendLocation, messageID, messageGroupID);
                        if (bQueued)
                        {
                            rows[0]["MessagesQueued"] = Convert.ToInt32(rows[0]["MessagesQueued"].ToString()) + 1;
                        }
                    }
                    
                    if (bQueued)
                    {
                        srow["StudentName"] = personName.ToString();
                        srow["StuRefNum"] = StuRefNum.ToString();
                        srow["PhoneNum"] = num_2;
                        srow["Sent"] = 1;
                        srow["Reason"] = "queued";
                        dt_sent.Rows.Add(srow);
                    }
                    else
                    {
                        nrow["StudentName"] = personName.ToString();
                        nrow["StuRefNum"] = StuRefNum.ToString();
                        nrow["PhoneNum"] = num_2;
                        nrow["Sent"] = 0;
                        nrow["Reason"] = "error";
                        dt_not_sent.Rows.Add(nrow);
                    }
                }
                else
                {
                    nrow["StudentName"] = personName.ToString();
                    nrow["StuRefNum"] = StuRefNum.ToString();
                    nrow["PhoneNum"] = num_2;
                    nrow["Sent"] = 0;
                    nrow["Reason"] = "Phone number not valid";
                    dt_not_sent.Rows.Add(nrow);
                }
            }

            // Builds one UPDATE per language, keyed by its MessageID, and sends them together
            // through RunNonQueryTransaction.
            string dbUpdate = "";
            foreach (DataRow dr in languageMessageID.Rows)
            {
                dbUpdate = dbUpdate + "UPDATE MessageCenter_Messages SET TotalMessagesQueued = " + dr["MessagesQueued"] + " WHERE AutoSequenceID = " + dr["MessageID"] + "; ";
            }
            DataAccess.RunNonQueryTransaction(dbUpdate);

            //compare dt_sent with dt_not_sent and update dt_not_sent
            for (int i = dt_not_sent.Rows.Count - 1; i >= 0; i--)
            {
                // Not-sent rows are walked backwards so that Delete, which at once removes a row
                // added in this call, does not shift unvisited indexes. A row is dropped when a
                // sent row has the same FamRefNum and StuRefNum. Contact rows leave StuRefNum
                // unset, so for contacts the key is FamRefNum alone: a contact with one queued and
                // one invalid number keeps only the queued entry.
                string fn = dt_not_sent.Rows[i]["FamRefNum"].ToString();
                string sn = dt_not_sent.Rows[i]["StuRefNum"].ToString();
                for (int j = 0; j < dt_sent.Rows.Count; j++)
                {
                    string fns = dt_sent.Rows[j]["FamRefNum"].ToString();
                    string sns = dt_sent.Rows[j]["StuRefNum"].ToString();
                    if(fn == fns && sn == sns)
                    {
                        dt_not_sent.Rows[i].Delete();
                        break;
                    }
                }
            }

            // Commits the deletions so later row counts and views see only the remaining rows.
            dt_not_sent.AcceptChanges();
            
            // Both views are sorted by StudentName, then ContactName; each row here has only one
            // of the two names set.
            dv_sent = new DataView(dt_sent);
            dv_sent.Sort = "StudentName, ContactName";
            dv_not_sent = new DataView(dt_not_sent);
            dv_not_sent.Sort = "StudentName, ContactName";

            // Builds HTML rows for the log, one line per name that is set.
            string dv_sent_list = "";
            for (int i = 0; i < dt_sent.Rows.Count; i++)
            {
                string studentname = dt_sent.Rows[i]["StudentName"].ToString();
                string contactname = dt_sent.Rows[i]["ContactName"].ToString();
                string phoneNum = dt_sent.Rows[i]["PhoneNum"].ToString();
                if (studentname != "")
                {
                    dv_sent_list = dv_sent_list + "<tr><td>" + studentname + ": " + phoneNum  + "</td></tr>";
                }
                if (contactname != "")
                {
                    dv_sent_list = dv_sent_list + "<tr><td>" + contactname + ": " + phoneNum + "</td></tr>";
                }
            }

            string dv_not_sent_list = "";
            for (int i = 0; i < dt_not_sent.Rows.Count; i++)
            {
                string studentname = dt_not_sent.Rows[i]["StudentName"].ToString();
                string contactname = dt_not_sent.Rows[i]["ContactName"].ToString();
                string phoneNum = dt_not_sent.Rows[i]["PhoneNum"].ToString();
                string reason = dt_not_sent.Rows[i]["Reason"].ToString();
                if (studentname != "")
                {
                    dv_not_sent_list = dv_not_sent_list + "<tr><td>" + studentname + ": " + phoneNum + " - Reason: " + reason + "</td></tr>";
                }
                if (contactname != "")
                {
                    dv_not_sent_list = dv_not_sent_list + "<tr><td>" + contactname + ": " + phoneNum + " - Reason: " + reason + "</td></tr>";
                }
            }

            // Audit entry body: the year label, the building name with its number padded to three
            // digits ("5" becomes "005"), the selection summary, flags, send time, message and
            // both recipient lists.
            string adminInfoDetail =
                "<table>" +
                "<tr><td>" +
                "<b>" + myYearLabel + " " + buildingName + "(" + buildingNum.PadLeft(3, '0') + ") SMS text sent/scheduled from Message Center by user: </b>" + ZENRETIXUserName + ". " +
                "</td></tr>" +
                "<tr><td>" +
                "<b>Selected:  </b>" + selected_text +
                "</td></tr>" +
                "<tr><td>" +
                "<b>Contacts:  </b>" + Contacts_Only +
                "</td></tr>" +
                "<tr><td>" +
                "<b>Primary Contacts Only:  </b>" + Primary_Contacts_Only +
                "</td></tr>" +
                "<tr><td>" +
                "<b>Students:  </b>" + Message_Students +
                "</td></tr>" +

                "<tr><td>" +
                adminLabel +
                "</td></tr>" +
                "<tr><td>" +
                "<b>Message:  </b>" + SMSMessage +
                "</td></tr>" +

                "<tr><td>" +
                "<b>Listed names were NOT queued to be texted:  </b>" +
                "</td></tr>" +
                dv_not_sent_list +

                "<tr><td>" +
                "<b>Listed names were queued to be texted:  </b>" +
                "</td></tr>" +
                dv_sent_list +
                "</table>";
            // The program index is ZENRETIX only when SendLocation is exactly "Teacher Message
            // Center"; otherwise it is ASP.
            short FromProgramIndex = (short)ProgramIndexes.ASP;
            if (SendLocation == "Teacher Message Center")
            {
                FromProgramIndex = (short)ProgramIndexes.ZENRETIX;
            }
            // Writes log entry type 3 for texts; MakeACall and SendRecordedCall pass 2, and the
            // email senders pass 1.
            SqlGenericFunctions.WriteToExternalCommunicationDetailLogTable((short)3, buildingNum.PadLeft(3, '0'), myYearLabel, adminInfoDetail, FromProgramIndex, ZENRETIXUserName, scheduledTime);

            statusMessage.status = "1";
            // Reports the number of queued rows, not the number of recipients considered.
            statusMessage.message = dt_sent.Rows.Count + " Messages sent.";
            
            return statusMessage;
        }

        /// <summary>
        /// Queues a spoken version of phone_message for each recipient. The flow follows SMSSend,
        /// with these differences: calls are queued through SendTextCallsToQueue, a language rule
        /// keeps en-US for three codes, the log adds the call-group flags, the log type is 2, and
        /// the program index is always ASP.
        /// </summary>
        protected static SentMessageClass MakeACall(DataTable dt_contact, DataTable dt_student, SendMessageClass SendMessagesData, string current_school_year, string selected_text, string SendLocation, out DataView dv_sent, out DataView dv_not_sent)
        {
            SentMessageClass statusMessage = new SentMessageClass();

            string phone_message = HttpUtility.UrlDecode(SendMessagesData.phone_message);
            string ZENRETIXUserName = SendMessagesData.ZENRETIXUserName;
            string buildingNum = SendMessagesData.buildingNum;
            string Contacts_Only = Convert.ToBoolean(SendMessagesData.Contacts_Only).ToString();
            string Primary_Contacts_Only = Convert.ToBoolean(SendMessagesData.Primary_Contacts_Only).ToString();
            string Message_Students = Convert.ToBoolean(SendMessagesData.Message_Students).ToString();
            string IsEmergency = Convert.ToBoolean(SendMessagesData.IsEmergency).ToString();
            string IsStudentRelated = Convert.ToBoolean(SendMessagesData.IsStudentRelated).ToString();
            string IsGeneralInfo = Convert.ToBoolean(SendMessagesData.IsGeneralInfo).ToString();
            string scheduledTime = SendMessagesData.scheduledTime;
            string adminLabel = "Sent:  " + scheduledTime;

            // Copies building_name whenever it is not null. A null leaves the name empty, and no
            // lookup by number is made here.
            string buildingName = "";
            if (SendMessagesData.building_name != null || SendMessagesData.building_name == "")
            {
                buildingName = SendMessagesData.building_name;
            }

            int fourYearSchoolYear = Convert.ToInt16("20" + current_school_year.Substring(0, 2));
            string myYearLabel = fourYearSchoolYear + "-" + (fourYearSchoolYear + 1);

            DataTable dt_tracking = new DataTable();

            if (dt_contact.Rows.Count > 0)
            {
                dt_tracking = dt_contact.Clone();
            }
            else
            {
                dt_tracking = dt_student.Clone();
            }

            DataTable dt = new DataTable();
            if (dt_contact.Rows.Count > 0 || dt_student.Rows.Count > 0)
            {
                // Translation uses the text-phone-call message type and returns per-language ids
                // in the same layout SMSSend reads.
                dt = GoogleTranslation.TranslateMessageCenter_Text_Message(dt_contact, dt_student, phone_message, ZENRETIXUserName, SendLocation, buildingName, PhoneSMS.MessageTypeTextPhoneCall);
            }

            DataTable dt_sent = dt_tracking.Clone();
            DataTable dt_not_sent = dt_tracking.Clone();

            for (int i = 0; i < dt_contact.Rows.Count; i++)
            {
                string num_2_send = "";
                string dob = ""; //birthday

                string FamRefNum = dt_contact.Rows[i]["FamRefNum"].ToString();
                string personName = dt_contact.Rows[i]["ContactName"].ToString();
                string num_2 = dt_contact.Rows[i]["PhoneNum"].ToString();
                num_2 = PhoneSMS.FormatPhoneNumber(num_2);

                DataRow nrow = dt_not_sent.NewRow();
                DataRow srow = dt_sent.NewRow();
                if (num_2.Length == 10)
                {
                    bool bQueued = false;
                    if (dt.Rows.Count == 1)
                    {
                        dt_contact.Rows[i]["MessageCenterLang"] = dt.Rows[0]["LanguageCode"].ToString();
                    }
                    string lang = dt_contact.Rows[i]["MessageCenterLang"].ToString();
                    string selectText = "LanguageCode = 'en-US'";
                    DataRow[] rows = dt.Select(selectText);
                    // Recipients with language "ar-AR", "hmn" or "so-so" keep the en-US row. Any
                    // other code uses its own row, and a code with no row leaves rows empty, so
                    // the call is recorded as "error".
                    if (lang != "ar-AR" && lang != "hmn" && lang != "so-so")
                    {
                        selectText = "LanguageCode = '" + dt_contact.Rows[i]["MessageCenterLang"].ToString() + "'";
                        rows = dt.Select(selectText);
                    }
                    if (rows.Length > 0)
                    {
                        int messageID = Convert.ToInt32(rows[0]["MessageID"]);
                        int messageGroupID = Convert.ToInt32(rows[0]["MessageGroupID"]);
                        // Contact call: FamRefNum and the name come before the empty placeholders
                        // and the date of birth.
                        bQueued = PhoneSMS.SendTextCallsToQueue(num_2, FamRefNum, personName, num_2_send, dob, buildingNum, ZENRETIXUserName, scheduledTime, SendLocation, messageID, messageGroupID);
                        if (bQueued)
                        {
                            rows[0]["MessagesQueued"] = Convert.ToInt32(rows[0]["MessagesQueued"].ToString()) + 1;
                        }
                    }

                    if (bQueued)
                    {
                        srow["ContactName"] = personName.ToString();
                        srow["FamRefNum"] = FamRefNum.ToString();
                        srow["PhoneNum"] = num_2;
                        srow["Sent"] = 1;
                        srow["Reason"] = "queued";
                        dt_sent.Rows.Add(srow);
                    }
                    else
                    {
                        nrow["ContactName"] = personName.ToString();
                        nrow["FamRefNum"] = FamRefNum.ToString();
                        nrow["PhoneNum"] = num_2;
                        nrow["Sent"] = 0;
                        nrow["Reason"] = "error";
                        dt_not_sent.Rows.Add(nrow);
                    }
                }
                else
                {
                    nrow["ContactName"] = personName.ToString();
                    nrow["FamRefNum"] = FamRefNum.ToString();
                    nrow["PhoneNum"] = num_2;
                    nrow["Sent"] = 0;
                    nrow["Reason"] = "Phone number not valid";
                    dt_not_sent.Rows.Add(nrow);
                }
            }

            for (int i = 0; i < dt_student.Rows.Count; i++)
            {
                string StuRefNum = dt_student.Rows[i]["StuRefNum"].ToString();
                string personName = dt_student.Rows[i]["StudentName"].ToString();
                string num_2_send = "";
                string dob = ""; //birthday
                string num_2 = dt_student.Rows[i]["PhoneNum"].ToString();
                num_2 = PhoneSMS.FormatPhoneNumber(num_2);
                DataRow nrow = dt_not_sent.NewRow();
                DataRow srow = dt_sent.NewRow();
                if (num_2.Length == 10)
                {
                    bool bQueued = false;
                    if (dt.Rows.Count == 1)
                    {
                        dt_student.Rows[i]["MessageCenterLang"] = dt.Rows[0]["LanguageCode"].ToString();
                    }
                    string lang = dt_student.Rows[i]["MessageCenterLang"].ToString();
                    string selectText = "LanguageCode = 'en-US'";
                    DataRow[] rows = dt.Select(selectText);
                    if (lang != "ar-AR" && lang != "hmn" && lang != "so-so")
                    {
                        selectText = "LanguageCode = '" + dt_student.Rows[i]["MessageCenterLang"].ToString() + "'";
                        rows = dt.Select(selectText);
                    }
                    if (rows.Length > 0)
                    {
                        int messageID = Convert.ToInt32(rows[0]["MessageID"]);
                        int messageGroupID = Convert.ToInt32(rows[0]["MessageGroupID"]);
                        // Student call: the placeholders and date of birth come before the student
                        // reference and name, so the argument order tells the two kinds apart.
                        bQueued = PhoneSMS.SendTextCallsToQueue(num_2, num_2_send, dob, StuRefNum, personName, buildingNum, ZENRETIXUserName, scheduledTime, SendLocation, messageID, messageGroupID);

                        if (bQueued)
                        {
                            rows[0]["MessagesQueued"] = Convert.ToInt32(rows[0]["MessagesQueued"].ToString()) + 1;
                        }
                    }

                    if (bQueued)
                    {
                        srow["StudentName"] = personName.ToString();
                        srow["StuRefNum"] = StuRefNum.ToString();
                        srow["PhoneNum"] = num_2;
                        srow["Sent"] = 1;
                        srow["Reason"] = "queued";
                        dt_sent.Rows.Add(srow);
                    }
                    else
                    {
                        nrow["StudentName"] = personName.ToString();
                        nrow["StuRefNum"] = StuRefNum.ToString();
                        nrow["PhoneNum"] = num_2;
                        nrow["Sent"] = 0;
                        nrow["Reason"] = "error";
                        dt_not_sent.Rows.Add(nrow);
                    }
                }
                else
                {
                    nrow["StudentName"] = personName.ToString();
                    nrow["StuRefNum"] = StuRefNum.ToString();
                    nrow["PhoneNum"] = num_2;
                    nrow["Sent"] = 0;
                    nrow["Reason"] = "Phone number not valid";
                    dt_not_sent.Rows.Add(nrow);
                }
            }

            // Queue totals per language are written back as in SMSSend.
            string dbUpdate = "";
            foreach (DataRow dr in dt.Rows)
            {
                dbUpdate = dbUpdate + "UPDATE MessageCenter_Messages SET TotalMessagesQueued = " + dr["MessagesQueued"] + " WHERE AutoSequenceID = " + dr["MessageID"] + "; ";
            }
            DataAccess.RunNonQueryTransaction(dbUpdate);

            // Drops not-sent rows for anyone who also has a sent row, scanning backwards for the
            // same index reason as SMSSend.
            for (int i = dt_not_sent.Rows.Count - 1; i >= 0; i--)
            {
                string fn = dt_not_sent.Rows[i]["FamRefNum"].ToString();
                string sn = dt_not_sent.Rows[i]["StuRefNum"].ToString();
                for (int j = 0; j < dt_sent.Rows.Count; j++)
                {
                    string fns = dt_sent.Rows[j]["FamRefNum"].ToString();
                    string sns = dt_sent.Rows[j]["StuRefNum"].ToString();
                    if (fn == fns && sn == sns)
                    {
                        dt_not_sent.Rows[i].Delete();
                        break;
                    }
                }
            }

            dt_not_sent.AcceptChanges();

            dv_sent = new DataView(dt_sent);
            dv_sent.Sort = "StudentName, ContactName";
            dv_not_sent = new DataView(dt_not_sent);
            dv_not_sent.Sort = "StudentName, ContactName";

            string dv_sent_list = "";
            for (int i = 0; i < dt_sent.Rows.Count; i++)
            {
                string studentname = dt_sent.Rows[i]["StudentName"].ToString();
                string contactname = dt_sent.Rows[i]["ContactName"].ToString();
                string phoneNum = dt_sent.Rows[i]["PhoneNum"].ToString();
                if (studentname != "")
                {
                    dv_sent_list = dv_sent_list + "<tr><td>" + studentname + ": " + phoneNum + "</td></tr>";
                }
                if (contactname != "")
                {
                    dv_sent_list = dv_sent_list + "<tr><td>" + contactname + ": " + phoneNum + "</td></tr>";
                }
            }

            string dv_not_sent_list = "";
            for (int i = 0; i < dt_not_sent.Rows.Count; i++)
            {
                string studentname = dt_not_sent.Rows[i]["StudentName"].ToString();
                string contactname = dt_not_sent.Rows[i]["ContactName"].ToString();
                string phoneNum = dt_not_sent.Rows[i]["PhoneNum"].ToString();
                string reason = dt_not_sent.Rows[i]["Reason"].ToString();
                if (studentname != "")
                {
                    dv_not_sent_list = dv_not_sent_list + "<tr><td>" + studentname + ": " + phoneNum + " - Reason: " + reason + "</td></tr>";
                }
                if (contactname != "")
                {
                    dv_not_sent_list = dv_not_sent_list + "<tr><td>" + contactname + ": " + phoneNum + " - Reason: " + reason + "</td></tr>";
                }
            }

            string adminInfoDetail =
                "<table>" +
                "<tr><td>" +
                "<b>" + myYearLabel + " " + buildingName + "(" + buildingNum.PadLeft(3, '0') + ") Phone call sent/scheduled from Message Center by user: </b>" + ZENRETIXUserName + ". " +
                "</td></tr>" +
                "<tr><td>" +
                "<b>Selected:  </b>" + selected_text +
                "</td></tr>" +
                "<tr><td>" +
                "<b>Contacts:  </b>" + Contacts_Only +
                "</td></tr>" +
                "<tr><td>" +
                "<b>Primary Cntacts Only:  </b>" + Primary_Contacts_Only +
                "</td></tr>" +
                "<tr><td>" +
                "<b>Students:  </b>" + Message_Students +
                "</td></tr>" +
                "<tr><td>" +
                "<b>EmergencyCall Group:  </b>" + IsEmergency +
                "</td></tr>" +
                "<tr><td>" +
                "<b>Student Related Call Group:  </b>" + IsStudentRelated +
                "</td></tr>" +
                "<tr><td>" +
                "<b>General Student Info Call Group:  </b>" + IsGeneralInfo +
                "</td></tr>" +
                "<tr><td>" +
                adminLabel +
                "</td></tr>" +
                "<tr><td>" +
                "<b>Message:  </b>" + phone_message +
                "</td></tr>" +

                "<tr><td>" +
                "<b>Listed names were NOT queued to be called:  </b>" +
                "</td></tr>" +
                dv_not_sent_list +

                "<tr><td>" +
                "<b>Listed names were queued to be called:  </b>" +
                "</td></tr>" +
                dv_sent_list +
                "</table>";
            // Type 2 entry, always tagged ASP.
            SqlGenericFunctions.WriteToExternalCommunicationDetailLogTable((short)2, buildingNum.PadLeft(3, '0'), myYearLabel, adminInfoDetail, (short)ProgramIndexes.ASP, ZENRETIXUserName, scheduledTime);

            statusMessage.status = "1";
            statusMessage.message = dt_sent.Rows.Count + " Messages sent.";
            
            return statusMessage;
        }

        /// <summary>
        /// Queues a saved recording to every recipient under one message id, with no translation.
        /// An empty recordingID returns status "0" with "Recording not found." and leaves both
        /// views empty. Otherwise recipients are split into sent and not-sent as in the other
        /// senders, and a type 2 log entry is written.
        /// </summary>
        protected static SentMessageClass SendRecordedCall(DataTable dt_contact, DataTable dt_student, SendMessageClass SendMessagesData, string current_school_year, string selected_text, string SendLocation, out DataView dv_sent, out DataView dv_not_sent)
        {
            dv_sent = new DataView();
            dv_not_sent = new DataView();

            SentMessageClass statusMessage = new SentMessageClass();
            string recordingID = SendMessagesData.recordingID;
            string ZENRETIXUserName = SendMessagesData.ZENRETIXUserName;
            string buildingNum = SendMessagesData.buildingNum;
            string Contacts_Only = Convert.ToBoolean(SendMessagesData.Contacts_Only).ToString();
            string Primary_Contacts_Only = Convert.ToBoolean(SendMessagesData.Primary_Contacts_Only).ToString();
            string Message_Students = Convert.ToBoolean(SendMessagesData.Message_Students).ToString();
            string IsEmergency = Convert.ToBoolean(SendMessagesData.IsEmergency).ToString();
            string IsStudentRelated = Convert.ToBoolean(SendMessagesData.IsStudentRelated).ToString();
            string IsGeneralInfo = Convert.ToBoolean(SendMessagesData.IsGeneralInfo).ToString();

            if (recordingID != "")
            {
                string adminLabel = "<b>Sent:  </b>" + SendMessagesData.scheduledTime;
                string scheduledTime = SendMessagesData.scheduledTime;

                string buildingName = "";
                if (SendMessagesData.building_name != null || SendMessagesData.building_name == "")
                {
                    buildingName = SendMessagesData.building_name;
                }

                int fourYearSchoolYear = Convert.ToInt16("20" + current_school_year.Substring(0, 2));
                string myYearLabel = fourYearSchoolYear + "-" + (fourYearSchoolYear + 1);

                string phonesRecordingsTable = "phone_saved_recordings";
                // Loads the recording by its id. Rows[0] is read next, so an id with no matching
                // row throws IndexOutOfRange.
                DataTable dt_Recording = DataAccess.RunSqlQuerywithDataTable("SELECT * FROM " + phonesRecordingsTable + " where AutoSequenceID= " + SqlNumberList(recordingID) + ";");

                string recordingUrl = dt_Recording.Rows[0]["RecordUrl"].ToString();
                string recording_name = dt_Recording.Rows[0]["RecordingName"].ToString();

                DataTable dt_tracking = new DataTable();



                if (dt_contact.Rows.Count > 0)
                {
                    dt_tracking = dt_contact.Clone();
                }
                else
                {
                    dt_tracking = dt_student.Clone();
                }

                DataTable dt_sent = dt_tracking.Clone();
                DataTable dt_not_sent = dt_tracking.Clone();

                // messageID stays 0 only when both tables are empty, in which case neither loop
                // runs.
                int messageID = 0;
                if (dt_contact.Rows.Count > 0 || dt_student.Rows.Count > 0)
                {
                    // One id covers the whole send, and the total recipient count is passed along:
                    // 3 contact rows and 2 student rows give 5.
                    int totalMessageCount = dt_contact.Rows.Count + dt_student.Rows.Count;
                    messageID = PhoneSMS.GenerateMessageID(ZENRETIXUserName, "", recordingUrl, SendLocation, buildingName, PhoneSMS.MessageTypeSavedRecordedPhoneCall, totalMessageCount);
                }

                for (int i = 0; i < dt_contact.Rows.Count; i++)
                {
                    string num_2_send = "";
                    string dob = ""; //birthday
                    string FamRefNum = dt_contact.Rows[i]["FamRefNum"].ToString();
                    string personName = dt_contact.Rows[i]["ContactName"].ToString();
                    string num_2 = dt_contact.Rows[i]["PhoneNum"].ToString();
                    num_2 = PhoneSMS.FormatPhoneNumber(num_2);

                    DataRow nrow = dt_not_sent.NewRow();
                    DataRow srow = dt_sent.NewRow();
                    if (num_2.Length == 10)
                    {
                        // No per-language count is kept here, so no TotalMessagesQueued update
                        // follows the loops.
                        if (PhoneSMS.SendRecordedCallsToQueue(num_2, FamRefNum, personName, num_2_send, dob, buildingNum, ZENRETIXUserName, scheduledTime, SendLocation, messageID))
                        {
                            srow["ContactName"] = personName.ToString();
                            srow["FamRefNum"] = FamRefNum.ToString();
                            srow["PhoneNum"] = num_2;
                            srow["Sent"] = 1;
                            srow["Reason"] = "queued";
                            dt_sent.Rows.Add(srow);
                        }
                        else
                        {
                            nrow["ContactName"] = personName.ToString();
                            nrow["FamRefNum"] = FamRefNum.ToString();
                            nrow["PhoneNum"] = num_2;
                            nrow["Sent"] = 0;
                            nrow["Reason"] = "error";
                            dt_not_sent.Rows.Add(nrow);
                        }
                    }
                    else
                    {
                        nrow["ContactName"] = personName.ToString();
                        nrow["FamRefNum"] = FamRefNum.ToString();
                        nrow["PhoneNum"] = num_2;
                        nrow["Sent"] = 0;
                        nrow["Reason"] = "Phone number not valid";
                        dt_not_sent.Rows.Add(nrow);
                    }
                }

                for (int i = 0; i < dt_student.Rows.Count; i++)
                {
                    string StuRefNum = dt_student.Rows[i]["StuRefNum"].ToString();
                    string personName = dt_student.Rows[i]["StudentName"].ToString();

                    string num_2 = dt_student.Rows[i]["PhoneNum"].ToString();
                    num_2 = PhoneSMS.FormatPhoneNumber(num_2);
                    DataRow nrow = dt_not_sent.NewRow();
                    DataRow srow = dt_sent.NewRow();
                    if (num_2.Length == 10)
                    {
                        if (PhoneSMS.SendRecordedCallsToQueue(num_2, "", "", StuRefNum, personName, buildingNum, ZENRETIXUserName, scheduledTime, SendLocation, messageID))
                        {
                            srow["StudentName"] = personName.ToString();
                            srow["StuRefNum"] = StuRefNum.ToString();
                            srow["PhoneNum"] = num_2;
                            srow["Sent"] = 1;
                            srow["Reason"] = "queued";
                            dt_sent.Rows.Add(srow);
                        }
                        else
                        {
                            nrow["StudentName"] = personName.ToString();
                            nrow["StuRefNum"] = StuRefNum.ToString();
                            nrow["PhoneNum"] = num_2;
                            nrow["Sent"] = 0;
                            nrow["Reason"] = "error";
                            dt_not_sent.Rows.Add(nrow);
                        }
                    }
                    else
                    {
                        nrow["StudentName"] = personName.ToString();
                        nrow["StuRefNum"] = StuRefNum.ToString();
                        nrow["PhoneNum"] = num_2;
                        nrow["Sent"] = 0;
                        nrow["Reason"] = "Phone number not valid";
                        dt_not_sent.Rows.Add(nrow);
                    }
                }

                // Drops not-sent rows whose FamRefNum and StuRefNum match a sent row, scanning
                // backwards so removals do not shift unvisited rows.
                for (int i = dt_not_sent.Rows.Count - 1; i >= 0; i--)
                {
                    string fn = dt_not_sent.Rows[i]["FamRefNum"].ToString();
                    string sn = dt_not_sent.Rows[i]["StuRefNum"].ToString();
                    for (int j = 0; j < dt_sent.Rows.Count; j++)
                    {
                        string fns = dt_sent.Rows[j]["FamRefNum"].ToString();
                        string sns = dt_sent.Rows[j]["StuRefNum"].ToString();
                        if (fn == fns && sn == sns)
                        {
                            dt_not_sent.Rows[i].Delete();
                            break;
                        }
                    }
                }

                dt_not_sent.AcceptChanges();

                dv_sent = new DataView(dt_sent);
                dv_sent.Sort = "StudentName, ContactName";
                dv_not_sent = new DataView(dt_not_sent);
                dv_not_sent.Sort = "StudentName, ContactName";

                string dv_sent_list = "";
                for (int i = 0; i < dt_sent.Rows.Count; i++)
                {
                    string studentname = dt_sent.Rows[i]["StudentName"].ToString();
                    string contactname = dt_sent.Rows[i]["ContactName"].ToString();
                    string phoneNum = dt_sent.Rows[i]["PhoneNum"].ToString();
                    if (studentname != "")
                    {
                        dv_sent_list = dv_sent_list + "<tr><td>" + studentname + ": " + phoneNum + "</td></tr>";
                    }
                    if (contactname != "")
                    {
                        dv_sent_list = dv_sent_list + "<tr><td>" + contactname + ": " + phoneNum + "</td></tr>";
                    }
                }

                string dv_not_sent_list = "";
                for (int i = 0; i < dt_not_sent.Rows.Count; i++)
                {
                    string studentname = dt_not_sent.Rows[i]["StudentName"].ToString();
                    string contactname = dt_not_sent.Rows[i]["ContactName"].ToString();
                    string phoneNum = dt_not_sent.Rows[i]["PhoneNum"].ToString();
                    string reason = dt_not_sent.Rows[i]["Reason"].ToString();
                    if (studentname != "")
                    {
                        dv_not_sent_list = dv_not_sent_list + "<tr><td>" + studentname + ": " + phoneNum + " - Reason: " + reason + "</td></tr>";
                    }
                    if (contactname != "")
                    {
                        dv_not_sent_list = dv_not_sent_list + "<tr><td>" + contactname + ": " + phoneNum + " - Reason: " + reason + "</td></tr>";
                    }
                }

                // The header shows buildingNum as given, while the log call pads it to three
                // digits.
                string adminInfoDetail =
                    "<table>" +
                    "<tr><td>" +
                    "<b>" + myYearLabel + " " + buildingName + "(" + buildingNum + ") Recorded phone call sent/scheduled from Message Center by user: </b>" + ZENRETIXUserName + ". " +
                    "</td></tr>" +
                    "<tr><td>" +
                    "<b>Selected:  </b>" + selected_text +
                    "</td></tr>" +
                    "<tr><td>" +
                    "<b>Contacts:  </b>" + Contacts_Only +
                    "</td></tr>" +
                    "<tr><td>" +
                    "<b>Primary Cntacts Only:  </b>" + Primary_Contacts_Only +
                    "</td></tr>" +
                    "<tr><td>" +
                    "<b>Students:  </b>" + Message_Students +
                    "</td></tr>" +
                    "<tr><td>" +
                    "<b>EmergencyCall Group:  </b>" + IsEmergency +
                    "</td></tr>" +
                    "<tr><td>" +
                    "<b>Student Related Call Group:  </b>" + IsStudentRelated +
                    "</td></tr>" +
                    "<tr><td>" +
                    "<b>General Student Info Call Group:  </b>" + IsGeneralInfo +
                    "</td></tr>" +
                    "<tr><td>" +
                    adminLabel +
                    "</td></tr>" +
                    "<tr><td>" +
                    "<b>Message Info:  </b>" + recording_name +
                    "</td></tr>" +

                    "<tr><td>" +
                    "<b>Listed names were NOT queued to be called:  </b>" +
                    "</td></tr>" +
                    dv_not_sent_list +

                    "<tr><td>" +
                    "<b>Listed names were queued to be called:  </b>" +
                    "</td></tr>" +
                    dv_sent_list +
                    "</table>";
                SqlGenericFunctions.WriteToExternalCommunicationDetailLogTable((short)2, buildingNum.PadLeft(3, '0'), myYearLabel, adminInfoDetail, (short)ProgramIndexes.ASP, ZENRETIXUserName, scheduledTime);


                statusMessage.status = "1";
                statusMessage.message = dt_sent.Rows.Count + " Messages sent.";
            }
            else
            {
                statusMessage.status = "0";
                statusMessage.message = "Recording not found.";
            }            
            return statusMessage;
        }

        /// <summary>
        /// Queues emails for primary contacts and students. It reads sender settings from the
        /// building's admin table and gets per-language message ids for the full email, including
        /// up to four attachments. For each language it then queues the contacts whose language
        /// matches and, if requested, the students. It stores contact queue counts, may queue a
        /// copy to the reply-to address, reconciles not-sent rows and writes a type 1 audit entry.
        /// </summary>
        protected static SentMessageClass SendEmails(DataTable dt_contact, DataTable dt_student_emails, SendMessageClass SendMessagesData, string yearXXYY, string selected_text, string SendLocation, out DataView dv_sent, out DataView dv_not_sent)
        {
            MySqlConnection myConnection = new MySqlConnection(DataAccess.ConnectionString());

            dv_sent = new DataView();
            dv_not_sent = new DataView();

            SentMessageClass statusMessage = new SentMessageClass();
            string buildingNum = SendMessagesData.buildingNum;
            string reply_to_address = SendMessagesData.reply_to_address;
            string subject = SendMessagesData.subject;
            string body = SendMessagesData.email_message;
            bool email_primary_contact = Convert.ToBoolean(SendMessagesData.email_primary_contact);
            bool email_Students = Convert.ToBoolean(SendMessagesData.email_Students);
            string ZENRETIXUserName = SendMessagesData.ZENRETIXUserName;
            string scheduledTime = SendMessagesData.scheduledTime;
            bool IsHtml = true;
            if (SendMessagesData.email_IsHTML != null || SendMessagesData.email_IsHTML != "")
            {
                IsHtml = Convert.ToBoolean(SendMessagesData.email_IsHTML);
            }
            string buildingName = "";
            if (SendMessagesData.building_name != null || SendMessagesData.building_name == "")
            {
                buildingName = SendMessagesData.building_name;
            }

            int fourYearSchoolYear = Convert.ToInt16("20" + yearXXYY.Substring(0, 2));
            string myYearLabel = fourYearSchoolYear.ToString() + "-" + (fourYearSchoolYear + 1).ToString();

            int x = 0;
            SqlTableDefinitions_Thread_Safe.GetYearAndBuildingNumTablename("SysInfo_AdminInfo", yearXXYY, x);
            // Admin settings table for this year and building; its first row supplies
            // SendFromEmailAddress.
            string AdminInfoTable = SqlTableDefinitions_Thread_Safe.GetYearAndBuildingNumTablename("SysInfo_AdminInfo", yearXXYY , Convert.ToInt32(buildingNum));

            string data_sql = "SELECT AlertCheckDateGrade "
                + ", AlertCheckDateAttendance "
                + ", AlertCheckDateMissingScores "
                + ", IsTeacherEmailAddress "
                + ", AlertReplyToEmailAddress "
                + ", SendFromEmailAddress "
                + ", SchoolPeriods "
                + "FROM " + AdminInfoTable + ";";
            // Rows[0] is read next, so the admin table must have at least one row.
            DataTable dt_teacher = DataAccess_thread_safe.RunSqlQuerywithDataTable(data_sql, myConnection);
            string sendFromAddress = dt_teacher.Rows[0]["SendFromEmailAddress"].ToString();
            // An invalid or empty sender address falls back to the reply-to address.
            if (!Common_thread_safe.IsValidEmailAddress(sendFromAddress))
            {
                sendFromAddress = reply_to_address;
            }

            // cc and bcc become empty strings when absent; they are passed to translation and
            // shown in the log.
            string cc = "";
            if (SendMessagesData.cc_email_address != null)
            {
                cc = SendMessagesData.cc_email_address;
            }
            string bcc = "";
            if (SendMessagesData.bcc_email_address != null)
            {
                bcc = SendMessagesData.bcc_email_address;
            }

            // Sums the attachment string lengths. The log divides the total by 1,000,000, so
            // 2,500,000 characters show as 2.5 MB.
            float total_attachment_size = 0;

            string attachment = "";
            string attachment2 = "";
            string attachment3 = "";
            string attachment4 = "";
            string attachment_name = "";
            string attachment_name2 = "";
            string attachment_name3 = "";
            string attachment_name4 = "";

            // An attachment is taken only when its name is non-empty. Content without a name is
            // ignored, and a name whose content is null throws on Length.
            if (SendMessagesData.email_Attachment_name != null && SendMessagesData.email_Attachment_name.Length > 0)
            {
                attachment_name = SendMessagesData.email_Attachment_name;
                attachment = SendMessagesData.email_Attachment;
                total_attachment_size = total_attachment_size + SendMessagesData.email_Attachment.Length;
            }
            attachment_name2 = "";
            if (SendMessagesData.email_Attachment_name2 != null && SendMessagesData.email_Attachment_name2.Length > 0)
            {
                attachment_name2 = SendMessagesData.email_Attachment_name2;
                attachment2 = SendMessagesData.email_Attachment2;
                total_attachment_size = total_attachment_size + SendMessagesData.email_Attachment2.Length;
            }
            attachment_name3 = "";
            if (SendMessagesData.email_Attachment_name3 != null && SendMessagesData.email_Attachment_name3.Length > 0)
            {
                attachment_name3 = SendMessagesData.email_Attachment_name3;
                attachment3 = SendMessagesData.email_Attachment3;
                total_attachment_size = total_attachment_size + SendMessagesData.email_Attachment3.Length;
            }
            attachment_name4 = "";
            if (SendMessagesData.email_Attachment_name4 != null && SendMessagesData.email_Attachment_name4.Length > 0)
            {
                attachment_name4 = SendMessagesData.email_Attachment_name4;
                attachment4 = SendMessagesData.email_Attachment4;
                total_attachment_size = total_attachment_size + SendMessagesData.email_Attachment4.Length;
            }

            DataTable email_translations = new DataTable();
            if (dt_contact.Rows.Count > 0 || dt_student_emails.Rows.Count > 0)
            {
                // Builds one stored email per language. The resulting rows carry LanguageCode,
                // MessageID, MessageGroupID and MessagesQueued, which the loops below read.
                email_translations = GoogleTranslation.TranslateMessageCenter_Email_Message(dt_contact, dt_student_emails, ZENRETIXUserName, sendFromAddress, reply_to_address, cc, bcc, Convert.ToInt16(IsHtml), subject, body, attachment_name, attachment, attachment_name2, attachment2, attachment_name3, attachment3, attachment_name4, attachment4, SendLocation, buildingName);
            }

            // Tracking tables take the contact schema when contacts exist and the student schema
            // otherwise; the student rows written later set only columns both schemas share.
            DataTable emailSendTrackingTable_sent = dt_contact.Clone();
            DataTable emailSendTrackingTable_not_sent = dt_contact.Clone();
            if (dt_contact.Rows.Count > 0)
            {
                emailSendTrackingTable_sent = dt_contact.Clone();
                emailSendTrackingTable_not_sent = dt_contact.Clone();
            }
            else
            {
                emailSendTrackingTable_sent = dt_student_emails.Clone();
                emailSendTrackingTable_not_sent = dt_student_emails.Clone();
            }

            // Address count and ';'-joined address list shared across contacts. Because
            // IsEmail_BCC_Client returns false, both are emptied after each contact's queue call.
            int ccCount = 0;
            string ccList = "";
            // The outer loop runs over languages and the inner loop over all contacts. Each
            // contact is visited once per language and acts only where its trimmed language code
            // equals the row's code.
            foreach(DataRow ed in email_translations.Rows)
            {
                for (int i = 0; i < dt_contact.Rows.Count; i++)
                {
                    string[] email_address = new string[8];

                    // The contact query casts ids to text with a 0 default, so these conversions
                    // get "0" rather than null for students without a contact.
                    long StudentID = Convert.ToInt64(dt_contact.Rows[i]["StudentID"]);
                    string StuRefNum = dt_contact.Rows[i]["StuRefNum"].ToString();
                    string StudentName = dt_contact.Rows[i]["StudentName"].ToString();
                    string FamRefNum = dt_contact.Rows[i]["FamRefNum"].ToString();
                    string ContactName = dt_contact.Rows[i]["ContactName"].ToString();
                    email_address[0] = dt_contact.Rows[i]["ContactEmail"].ToString();
                    email_address[1] = dt_contact.Rows[i]["ContactEmail2"].ToString();
                    email_address[2] = dt_contact.Rows[i]["ContactEmail3"].ToString();
                    email_address[3] = dt_contact.Rows[i]["ContactEmail4"].ToString();
                    email_address[4] = dt_contact.Rows[i]["ContactEmail5"].ToString();
                    email_address[5] = dt_contact.Rows[i]["ContactEmail6"].ToString();
                    email_address[6] = dt_contact.Rows[i]["ContactEmail7"].ToString();
                    email_address[7] = dt_contact.Rows[i]["ContactEmail8"].ToString();
                    // RecordType is 1 when a qualifying contact joined and 0 otherwise, through
                    // the query's IFNULL.
                    int RecordType = Convert.ToInt32(dt_contact.Rows[i]["RecordType"]);

                    int messageID = 0;
                    int messageGroupID = 0;
                    // When there is a single language, every contact is assigned it so they all
                    // match.
                    if (email_translations.Rows.Count == 1)
                    {
                        dt_contact.Rows[i]["MessageCenterLang"] = ed["LanguageCode"].ToString();
                    }
                    if (ed["LanguageCode"].ToString().Trim().Equals(dt_contact.Rows[i]["MessageCenterLang"].ToString().Trim()) == true)
                    {
                        messageID = Convert.ToInt32(ed["MessageID"]);
                        messageGroupID = Convert.ToInt32(ed["MessageGroupID"]);
                        // A zero MessageID means there is no usable stored email for this
                        // language, and the contact is listed with "(No Contact Language Found)".
                        if (messageID != 0)
                        {
                            // With email_primary_contact false, no contact rows are written at
                            // all, neither sent nor not-sent.
                            if (email_primary_contact == true)
                            {
                                // Only RecordType 1 rows are emailed. Rows with 0, meaning no
                                // qualifying link, are skipped without a not-sent entry.
                                if (RecordType == 1) //PrimaryRecipient
                                {
                                    bool blankEmailMessageDone = false;
                                    string sendEmishiaddressList;

                                    // Checks all eight address slots. Each valid address adds a
                                    // sent row labeled "Email0" to "Email7" and joins ccList.
                                    // Blank slots yield at most one "(No Contact email address)"
                                    // row per contact, and each non-blank invalid address yields
                                    // its own "(Invalid Contact email address)" row.
                                    for (int a = 0; a <= 7; a++)
                                    {
                                        DataRow nrow = emailSendTrackingTable_not_sent.NewRow();
                                        DataRow srow = emailSendTrackingTable_sent.NewRow();

                                        if (Common_thread_safe.IsValidEmailAddress(email_address[a]))
                                        {
                                            ccCount++;
                                            ccList = ccList + email_address[a] + ";";
                                            srow["StuRefNum"] = StuRefNum;
                                            srow["StudentID"] = StudentID;
                                            srow["StudentName"] = StudentName;
                                            srow["ContactName"] = ContactName;
                                            srow["FamRefNum"] = FamRefNum;
                                            srow["Email"] = email_address[a];
                                            srow["Sent"] = (int)1;
                                            srow["ContactEmailField"] = "Email" + a.ToString();
                                            srow["Reason"] = "queued";
                                            emailSendTrackingTable_sent.Rows.Add(srow);
                                        }
                                        else if (email_address[a] == "")
                                        {
                                            if (blankEmailMessageDone == false)
                                            {
                                                nrow["StuRefNum"] = StuRefNum;
                                                nrow["StudentID"] = StudentID;
                                                nrow["StudentName"] = StudentName;
                                                nrow["ContactName"] = ContactName;
                                                nrow["FamRefNum"] = FamRefNum;
                                                nrow["Email"] = email_address[a];
                                                nrow["Sent"] = (int)0;
                                                nrow["ContactEmailField"] = "Email" + a.ToString();
                                                nrow["Reason"] = "(No Contact email address)";
                                                emailSendTrackingTable_not_sent.Rows.Add(nrow);
                                                blankEmailMessageDone = true;
                                            }
                                        }
                                        else
                                        {
                                            nrow["StuRefNum"] = StuRefNum;
                                            nrow["StudentID"] = StudentID;
                                            nrow["StudentName"] = StudentName;
                                            nrow["ContactName"] = ContactName;
                                            nrow["FamRefNum"] = FamRefNum;
                                            nrow["Email"] = email_address[a];
                                            nrow["Sent"] = (int)0;
                                            nrow["ContactEmailField"] = "Email" + a.ToString();
                                            nrow["Reason"] = "(Invalid Contact email address)";
                                            emailSendTrackingTable_not_sent.Rows.Add(nrow);
                                        }               
                                    }
                                    sendEmishiaddressList = "";
                                    if (ccList.Length > 0)
                                    {
                                        // Batch mode: addresses pile up across contacts and are
                                        // queued as one "Bulk_Message" entry when the count
                                        // reaches MAX_BCC_MESSAGES_PER_QUEUED_MESSAGE or the last
                                        // contact is reached.
                                        if (IsEmail_BCC_Client() == true)
                                        {
                                            if (ccCount >= MAX_BCC_MESSAGES_PER_QUEUED_MESSAGE || i == dt_contact.Rows.Count - 1)
                                            {
                                                sendEmishiaddressList = ccList.Remove(ccList.Length - 1, 1);
                                                if (sendEmishiaddressList.Length > 0)
                                                {
                                                    PhoneSMS.SendEmailToQueue(sendEmishiaddressList, buildingNum.ToString(), "0", "Bulk_Message", "0", "Bulk_Message", ZENRETIXUserName, scheduledTime, SendLocation, messageID, messageGroupID);
                                                    ed["MessagesQueued"] = Convert.ToInt32(ed["MessagesQueued"].ToString()) + 1;
                                                }
                                                ccList = "";
                                                ccCount = 0;
                                            }
                                        }  
                                        else
                                        {
                                            // Per-contact mode: the contact's valid addresses are
                                            // joined with ';', the last separator is removed, and
                                            // the list is queued once with the contact and student
                                            // identity. MessagesQueued grows by one per queue
                                            // call, so a contact with three addresses adds one.
                                            sendEmishiaddressList = ccList.Remove(ccList.Length - 1, 1);
                                            if (sendEmishiaddressList.Length > 0)
                                            {
                                                PhoneSMS.SendEmailToQueue(sendEmishiaddressList, buildingNum.ToString(), FamRefNum, ContactName, StuRefNum, StudentName, ZENRETIXUserName, scheduledTime, SendLocation, messageID, messageGroupID);
                                                ed["MessagesQueued"] = Convert.ToInt32(ed["MessagesQueued"].ToString()) + 1;
                                            }
                                            ccList = "";
                                            ccCount = 0;
                                        }
                                    }  
                                }
                            }
                        }
                        else
                        {
                            DataRow nrow = emailSendTrackingTable_not_sent.NewRow();
                            nrow["StuRefNum"] = StuRefNum;
                            nrow["StudentID"] = StudentID;
                            nrow["StudentName"] = StudentName;
                            nrow["ContactName"] = ContactName;
                            nrow["FamRefNum"] = FamRefNum;
                            nrow["Email"] = "";
                            nrow["Sent"] = (int)0;
                            nrow["ContactEmailField"] = "Email";
                            nrow["Reason"] = "(No Contact Language Found)";
                            emailSendTrackingTable_not_sent.Rows.Add(nrow);
                        }
                    }
                }
            }

            // Stores the contact queue totals per language in MessageCenter_Email_Messages. This
            // runs before the student pass, which does not add to MessagesQueued.
            string dbUpdate = "";
            foreach (DataRow dr in email_translations.Rows)
            {
                dbUpdate = dbUpdate + "UPDATE MessageCenter_Email_Messages SET TotalMessagesQueued = " + dr["MessagesQueued"] + " WHERE AutoSequenceID = " + dr["MessageID"] + "; ";
            }
            // Sent as one transaction on the method's connection; with no translation rows the
            // statement text is empty.
            DataAccess_thread_safe.RunNonQueryTransaction(dbUpdate, myConnection);


            // The student pass runs once per language with the same matching rule; a message id of
            // 0 gives "(No Student language Found)".
            if (email_Students == true)
            {
                bool blankEmailMessageDone = false;

                ccCount = 0;
                ccList = "";
                foreach (DataRow ed in email_translations.Rows)
                {
                    for (int i = 0; i < dt_student_emails.Rows.Count; i++)
                    {
                        DataRow nrow = emailSendTrackingTable_not_sent.NewRow();
                        DataRow srow = emailSendTrackingTable_sent.NewRow();
                        string StudentName = dt_student_emails.Rows[i]["StudentName"].ToString();
                        string StuRefNum = dt_student_emails.Rows[i]["StuRefNum"].ToString();
                        // StudentID must convert to Int64; the student email queries return it
                        // straight from the student table.
                        long StudentID = Convert.ToInt64(dt_student_emails.Rows[i]["StudentID"]);
                        string email_address = dt_student_emails.Rows[i]["StudentEmail"].ToString();
                        string email_address2 = dt_student_emails.Rows[i]["StudentEmail2"].ToString();

                        int messageID = 0;
                        int messageGroupID = 0;
                        if (email_translations.Rows.Count == 1)
                        {
                            dt_student_emails.Rows[i]["MessageCenterLang"] = ed["LanguageCode"].ToString();
                        }
                        if (ed["LanguageCode"].ToString().Trim().Equals(dt_student_emails.Rows[i]["MessageCenterLang"].ToString().Trim()) == true)
                        {
                            messageID = Convert.ToInt32(ed["MessageID"]);
                            messageGroupID = Convert.ToInt32(ed["MessageGroupID"]);
                            if (messageID > 0)
                            {
                                
                                // Either student address may be valid; each valid one is added to
                                // ccList and counted.
                                if (Common_thread_safe.IsValidEmailAddress(email_address) || Common_thread_safe.IsValidEmailAddress(email_address2))
                                {
                                    if (Common_thread_safe.IsValidEmailAddress(email_address))
                                    {
                                        ccCount++;
                                        ccList = ccList + email_address + ";";
                                    }
                                    if (Common_thread_safe.IsValidEmailAddress(email_address2))
                                    {
                                        ccCount++;
                                        ccList = ccList + email_address2 + ";";
                                    }
                                    // A queued student row stores the whole current ccList, with
                                    // its trailing ';', in Email and sets FamRefNum to 0.
                                    if (ccList.Length > 0)
                                    {
                                        srow["StuRefNum"] = StuRefNum;
                                        srow["StudentID"] = StudentID;
                                        srow["StudentName"] = StudentName;
                                        srow["ContactName"] = "";
                                        srow["FamRefNum"] = 0;
                                        srow["Email"] = ccList;
                                        srow["Sent"] = (int)1;
                                        srow["Reason"] = "queued";
                                        emailSendTrackingTable_sent.Rows.Add(srow);
                                    }
                                    else
                                    {
                                        nrow["StuRefNum"] = StuRefNum;
                                        nrow["StudentID"] = StudentID;
                                        nrow["StudentName"] = StudentName;
                                        nrow["ContactName"] = "";
                                        nrow["FamRefNum"] = 0;
                                        nrow["Email"] = ccList;
                                        nrow["Sent"] = (int)0;
                                        nrow["Reason"] = "error";
                                        emailSendTrackingTable_not_sent.Rows.Add(nrow);
                                    }                                    
                                }
                                else
                                {
                                    if (blankEmailMessageDone == false)
                                    {
                                        nrow["StuRefNum"] = StuRefNum;
                                        nrow["StudentID"] = StudentID;
                                        nrow["StudentName"] = StudentName;
                                        nrow["ContactName"] = "";
                                        nrow["FamRefNum"] = 0;
                                        nrow["Email"] = "";
                                        nrow["Sent"] = (int)0;
                                        nrow["Reason"] = "(No Student email address)";
                                        emailSendTrackingTable_not_sent.Rows.Add(nrow);
                                        blankEmailMessageDone = true;
                                    }
                                    else
                                    {
                                        nrow["StuRefNum"] = StuRefNum;
                                        nrow["StudentID"] = StudentID;
                                        nrow["StudentName"] = StudentName;
                                        nrow["ContactName"] = "";
                                        nrow["FamRefNum"] = 0;
                                        nrow["Email"] = "";
                                        nrow["Sent"] = (int)0;
                                        nrow["Reason"] = "(Invalid Student email address)";
                                        emailSendTrackingTable_not_sent.Rows.Add(nrow);
                                    }        
                                }

                                // Flushes the list the same way as for contacts: batched at the
                                // bound or at the last student, or queued per student with
                                // StuRefNum and name.
                                if (ccList.Length > 0)
                                {
                                    if (IsEmail_BCC_Client() == true)
                                    {
                                        if (ccCount >= MAX_BCC_MESSAGES_PER_QUEUED_MESSAGE || i == dt_student_emails.Rows.Count - 1)
                                        {
                                            ccList = ccList.Remove(ccList.Length - 1, 1);
                                            PhoneSMS.SendEmailToQueue(ccList, buildingNum.ToString(), "0", "Bulk_Message", "0", "Bulk_Message", ZENRETIXUserName, scheduledTime, SendLocation, messageID, messageGroupID);
                                            ccList = "";
                                            ccCount = 0;
                                        }
                                    }
                                    else
                                    {
                                        ccList = ccList.Remove(ccList.Length - 1, 1);
                                        PhoneSMS.SendEmailToQueue(ccList, buildingNum.ToString(), "", "", StuRefNum, StudentName, ZENRETIXUserName, scheduledTime, SendLocation, messageID, messageGroupID);
                                        ccList = "";
                                        ccCount = 0;
                                    }
                                }
                            }
                            else
                            {
                                nrow["StuRefNum"] = StuRefNum;
                                nrow["StudentID"] = StudentID;
                                nrow["StudentName"] = StudentName;
                                nrow["ContactName"] = "";
                                nrow["FamRefNum"] = 0;
                                nrow["Email"] = "";
                                nrow["Sent"] = (int)0;
                                nrow["Reason"] = "(No Student language Found)";
                                emailSendTrackingTable_not_sent.Rows.Add(nrow);
                            }
                        }
                    }
                }
            }

            // The sender's copy is queued only when something was queued and the reply-to address
            // is valid. It uses the en-US language row, so no copy is queued when en-US has no
            // row.
            if (emailSendTrackingTable_sent.Rows.Count > 0 && Common_thread_safe.IsValidEmailAddress(reply_to_address))
            {
                string selectText = "LanguageCode = 'en-US'";
                DataRow[] rows = email_translations.Select(selectText);
                if (rows.Length > 0)
                {
                    int messageID = Convert.ToInt32(rows[0]["MessageID"]);
                    int messageGroupID = Convert.ToInt32(rows[0]["MessageGroupID"]);
                    PhoneSMS.SendEmailToQueue(reply_to_address, buildingNum.ToString(), "", "Senders_Copy", "", "", ZENRETIXUserName, scheduledTime, SendLocation, messageID, messageGroupID);
                }
            }

            // Removes not-sent rows whose FamRefNum and StuRefNum both match a sent row, scanning
            // backwards so deletions do not shift unvisited rows. Values are compared as Int64, so
            // both columns must convert as numbers; student rows carry FamRefNum 0.
            for (int i = emailSendTrackingTable_not_sent.Rows.Count - 1; i >= 0; i--)
            {
                long fn = Convert.ToInt64(emailSendTrackingTable_not_sent.Rows[i]["FamRefNum"]);
                long sn = Convert.ToInt64(emailSendTrackingTable_not_sent.Rows[i]["StuRefNum"]);
                for (int j = 0; j < emailSendTrackingTable_sent.Rows.Count; j++)
                {
                    long fns = Convert.ToInt64(emailSendTrackingTable_sent.Rows[j]["FamRefNum"]);
                    long sns = Convert.ToInt64(emailSendTrackingTable_sent.Rows[j]["StuRefNum"]);
                    if (fns == fn && sns == sn)
                    {
                        emailSendTrackingTable_not_sent.Rows[i].Delete();
                        break;
                    }
                }
            }

            // Commits the deletions before the views and counts are read.
            emailSendTrackingTable_not_sent.AcceptChanges();

            dv_sent = new DataView(emailSendTrackingTable_sent);
            dv_sent.Sort = "StudentName, ContactName";
            dv_not_sent = new DataView(emailSendTrackingTable_not_sent);
            dv_not_sent.Sort = "StudentName, ContactName";

            // The log shows HTML or Text according to the parsed flag.
            string bodyFormat = "Text";
            if (IsHtml == true)
            {
                bodyFormat = "HTML";
            }
            // Joins the attachment names with commas and drops the last comma; when nothing was
            // appended, the log shows "None.".
            string attachmentListName = "";
            if (SendMessagesData.email_Attachment_name != "")
            {
                attachmentListName = attachmentListName + SendMessagesData.email_Attachment_name + ",";
            }
            if (SendMessagesData.email_Attachment_name2 != "")
            {
                attachmentListName = attachmentListName + SendMessagesData.email_Attachment_name2 + ",";
            }
            if (SendMessagesData.email_Attachment_name3 != "")
            {
                attachmentListName = attachmentListName + SendMessagesData.email_Attachment_name3 + ",";
            }
            if (SendMessagesData.email_Attachment_name4 != "")
            {
                attachmentListName = attachmentListName + SendMessagesData.email_Attachment_name4 + ",";
            }
            if (attachmentListName != "")
            {
                attachmentListName = attachmentListName.Remove(attachmentListName.Length - 1, 1);
            }
            else
            {
                attachmentListName = "None.";
            }
            // Builds HTML lines per row: students show their name and the stored list, and
            // contacts show their name and single address.
            string emailSendTrackingTable_sent_list = "";
            for (int i = 0; i < emailSendTrackingTable_sent.Rows.Count; i++)
            {
                string studentname = emailSendTrackingTable_sent.Rows[i]["StudentName"].ToString();
                string contactname = emailSendTrackingTable_sent.Rows[i]["ContactName"].ToString();
                string email = emailSendTrackingTable_sent.Rows[i]["Email"].ToString();
                if (studentname != "")
                {
                    emailSendTrackingTable_sent_list = emailSendTrackingTable_sent_list + "<tr><td>" + studentname + ": " + email + "</td></tr>";
                }
                if (contactname != "")
                {
                    emailSendTrackingTable_sent_list = emailSendTrackingTable_sent_list + "<tr><td>" + contactname + ": " + email + "</td></tr>";
                }
            }

            string emailSendTrackingTable_not_sent_list = "";
            for (int i = 0; i < emailSendTrackingTable_not_sent.Rows.Count; i++)
            {
                string studentname = emailSendTrackingTable_not_sent.Rows[i]["StudentName"].ToString();
                string contactname = emailSendTrackingTable_not_sent.Rows[i]["ContactName"].ToString();
                string email = emailSendTrackingTable_not_sent.Rows[i]["Email"].ToString();
                string reason = emailSendTrackingTable_not_sent.Rows[i]["Reason"].ToString();
                if (studentname != "")
                {
                    emailSendTrackingTable_not_sent_list = emailSendTrackingTable_not_sent_list + "<tr><td>" + studentname + ": " + email + " - Reason: " + reason + "</td></tr>";
                }
                if (contactname != "")
                {
                    emailSendTrackingTable_not_sent_list = emailSendTrackingTable_not_sent_list + "<tr><td>" + contactname + ": " + email + " - Reason: " + reason + "</td></tr>";
                }
            }

            // Email audit body: sender settings, cc, bcc, subject, attachments, size in MB beside
            // a 20 MB note, format, body and both lists.
            string adminInfoDetail =
                "<table>" +
                "<tr><td>" +
                "<b>" + myYearLabel + " " + buildingName + "(" + buildingNum.PadLeft(3, '0') + ") Email sent from Message Center by user: </b>" + ZENRETIXUserName + "." +
                "</td></tr>" +

                "<tr><td>" +
                "<b>Selected:  </b>" + selected_text +
                "</td></tr>" +

                "<tr><td>" +
                "<b>Email Primary Contact:  </b>" + email_primary_contact +
                "</td></tr>" +

                "<tr><td>" +
                "<b>Email Student:  </b>" + email_Students +
                "</td></tr>" +

                "<tr><td>" +
                "<b>From:  </b>" + sendFromAddress +
                "</td></tr>" +

                "<tr><td>" +
                "<b>Reply To Address:  </b>" + reply_to_address +
                "</td></tr>" +

                "<tr><td>" +
                "<b>Cc: </b>" + cc +
                "</td></tr>" +

                "<tr><td>" +
                "<b>Bcc: </b>" + bcc +
                "</td></tr>" +

                "<tr><td>" +
                "<b>Subject:  </b>" + subject +
                "</td></tr>" +

                "<tr><td>" +
                "<b>Attachment(s):  </b>" + attachmentListName +
                "</td></tr>" +

                "<tr><td>" +
                "<b>File Size:  </b>" + (total_attachment_size / 1000000) + " MB (20 MB max)" +
                "</td></tr>" +

                "<tr><td>" +
                "<b>Format:  </b>" + bodyFormat +
                "</td></tr>" +

                "<tr><td>" +
                "<b>Body:  </b>" + body +
                "</td></tr>" +

                "<tr><td>" +
                "<b>Listed names were NOT queued due to an error:  </b>" +
                "</td></tr>" +
                emailSendTrackingTable_not_sent_list +

                "<tr><td>" +
                "<b>Listed names will be emailed:  </b>" +
                "</td></tr>" +
                emailSendTrackingTable_sent_list +
                "</table>";
            // The program index is ZENRETIX only for "Teacher Message Center"; otherwise it is
            // ASP.
            short FromProgramIndex = (short)ProgramIndexes.ASP;
            if (SendLocation == "Teacher Message Center")
            {

                FromProgramIndex = (short)ProgramIndexes.ZENRETIX;
            }

            // Type 1 entry, written with the scheduled time.
            SqlGenericFunctions.WriteToExternalCommunicationDetailLogTable((short)1, buildingNum.PadLeft(3, '0'), myYearLabel, adminInfoDetail, FromProgramIndex, ZENRETIXUserName, scheduledTime);

            statusMessage.status = "1";
            // Counts sent tracking rows, one per contact address or queued student, so the count
            // can exceed the number of queue calls.
            statusMessage.message = emailSendTrackingTable_sent.Rows.Count + " Messages queued.";
        
            return statusMessage;
        }

        /// <summary>
        /// Sends email directly with System.Net.Mail through
        /// Common_thread_safe.SendEmailByBuildingYear instead of queueing, and uses no translation.
        /// It builds one message for recipients and one copy to the reply-to address that carries
        /// cc and bcc, and sends the copy first. It then sends each valid primary contact address
        /// separately and each student's valid addresses together, recording the returned response
        /// code as the reason.
        /// </summary>
        protected static SentMessageClass SendEmails_OLD(DataTable dt_main, DataTable dt_student_emails, SendMessageClass SendMessagesData, string yearXXYY, string selected_text, string SendLocation, out DataView dv_sent, out DataView dv_not_sent)
        {
            MySqlConnection myConnection = new MySqlConnection(DataAccess.ConnectionString());

            string buildingNum = SendMessagesData.buildingNum;

            string reply_to_address = SendMessagesData.reply_to_address;
            string subject = SendMessagesData.subject;
            string body = SendMessagesData.email_message;
            bool email_primary_contact = Convert.ToBoolean(SendMessagesData.email_primary_contact);
            bool email_Students = Convert.ToBoolean(SendMessagesData.email_Students);
            string ZENRETIXUserName = SendMessagesData.ZENRETIXUserName;
            bool IsHtml = true;
            if (SendMessagesData.email_IsHTML != null || SendMessagesData.email_IsHTML != "")
            {
                IsHtml = Convert.ToBoolean(SendMessagesData.email_IsHTML);
            }

            string buildingName = "";
            if (SendMessagesData.building_name != null || SendMessagesData.building_name == "")
            {
                buildingName = SendMessagesData.building_name;
            }

            int fourYearSchoolYear = Convert.ToInt16("20" + yearXXYY.Substring(0, 2));
            string myYearLabel = fourYearSchoolYear.ToString() + "-" + (fourYearSchoolYear + 1).ToString();

            int x = 0;

            // Table name for building 0. It is passed on as the label argument of every
            // SendEmailByBuildingYear call, together with x.
            string currentSYLabel = SqlTableDefinitions_Thread_Safe.GetYearAndBuildingNumTablename("SysInfo_AdminInfo", yearXXYY, x);
            SentMessageClass statusMessage = new SentMessageClass();
            string AdminInfoTable = SqlTableDefinitions_Thread_Safe.GetYearAndBuildingNumTablename("SysInfo_AdminInfo", yearXXYY, Convert.ToInt32(buildingNum));
            string data_sql = "SELECT AlertCheckDateGrade "
                    + ", AlertCheckDateAttendance "
                    + ", AlertCheckDateMissingScores "
                    + ", IsTeacherEmailAddress "
                    + ", AlertReplyToEmailAddress "
                    + ", SendFromEmailAddress "
                    + ", SchoolPeriods "
                    + "FROM " + AdminInfoTable + ";";
            DataTable dt_teacher = DataAccess_thread_safe.RunSqlQuerywithDataTable(data_sql, myConnection);
            // Rows[0] must exist, as in SendEmails.
            string sendFromAddress = dt_teacher.Rows[0]["SendFromEmailAddress"].ToString();
            if (!Common_thread_safe.IsValidEmailAddress(sendFromAddress))
            {
                sendFromAddress = reply_to_address;
            }

            // Shared recipient message: To is cleared and refilled before each send, so one
            // MailMessage serves every recipient.
            MailMessage msg = new MailMessage();
            msg.From = new MailAddress(sendFromAddress, Common_thread_safe.GetSenderDisplayName(Convert.ToInt16(buildingNum), myConnection));
            msg.ReplyToList.Add(reply_to_address);
            msg.Subject = subject;
            msg.Body = body; 
            msg.IsBodyHtml = IsHtml;
            msg.Priority = MailPriority.Normal;

            // Copy for the sender, addressed to reply_to_address; cc and bcc addresses are added
            // only to this copy.
            MailMessage msgCopy = new MailMessage();
            msgCopy.From = new MailAddress(sendFromAddress, Common_thread_safe.GetSenderDisplayName(Convert.ToInt16(buildingNum), myConnection));
            msgCopy.ReplyToList.Add(reply_to_address);
            msgCopy.To.Add(reply_to_address);
            msgCopy.Subject = subject;
            msgCopy.Body = body;
            msgCopy.IsBodyHtml = IsHtml;
            msgCopy.Priority = MailPriority.Normal;

            string cc = "";
            if (SendMessagesData.cc_email_address != null)
            {
                cc = SendMessagesData.cc_email_address;
            }
            string bcc = "";
            if (SendMessagesData.bcc_email_address != null)
            {
                bcc = SendMessagesData.bcc_email_address;
            }

            // Each comma entry is validated after trimming, and only valid entries are added.
            if (cc != "")
            {
                foreach (string str in cc.Split(','))
                {
                    string cc_address = str.ToString();
                    if (Common_thread_safe.IsValidEmailAddress(cc_address.Trim()))
                    {
                        msgCopy.CC.Add(cc_address);
                    }
                }
            }
            if (bcc != "")
            {
                foreach (string str in bcc.Split(','))
                {
                    string bcc_address = str.ToString();
                    if (Common_thread_safe.IsValidEmailAddress(bcc_address.Trim()))
                    {
                        msgCopy.Bcc.Add(bcc_address);
                    }
                }
            }

            float total_attachment_size = 0;

            // Attachment content is base64-decoded into a stream, and invalid base64 throws. A
            // missing name defaults to "Attachment1.jpg", "Attachment2.jpg" and so on. The same
            // Attachment object is added to both messages.
            if (SendMessagesData.email_Attachment != null && SendMessagesData.email_Attachment.Length > 0)
            {
                total_attachment_size = total_attachment_size + SendMessagesData.email_Attachment.Length;
                string attachment_name = "Attachment1.jpg";
                if (SendMessagesData.email_Attachment_name != null && SendMessagesData.email_Attachment_name.Length > 0)
                {
                    attachment_name = SendMessagesData.email_Attachment_name;
                }
                System.Net.Mail.Attachment data = new System.Net.Mail.Attachment(new MemoryStream(Convert.FromBase64String(SendMessagesData.email_Attachment)), attachment_name);
                msg.Attachments.Add(data);
                msgCopy.Attachments.Add(data);
            }
            if (SendMessagesData.email_Attachment2 != null && SendMessagesData.email_Attachment2.Length > 0)
            {
                total_attachment_size = total_attachment_size + SendMessagesData.email_Attachment2.Length;
                string attachment_name = "Attachment2.jpg";
                if (SendMessagesData.email_Attachment_name2 != null && SendMessagesData.email_Attachment_name2.Length > 0)
                {
                    attachment_name = SendMessagesData.email_Attachment_name2;
                }
                System.Net.Mail.Attachment data = new System.Net.Mail.Attachment(new MemoryStream(Convert.FromBase64String(SendMessagesData.email_Attachment2)), attachment_name);
                msg.Attachments.Add(data);
                msgCopy.Attachments.Add(data);
            }
            if (SendMessagesData.email_Attachment3 != null && SendMessagesData.email_Attachment3.Length > 0)
            {
                total_attachment_size = total_attachment_size + SendMessagesData.email_Attachment3.Length;
                string attachment_name = "Attachment3.jpg";
                if (SendMessagesData.email_Attachment_name3 != null && SendMessagesData.email_Attachment_name3.Length > 0)
                {
                    attachment_name = SendMessagesData.email_Attachment_name3;
                }
                System.Net.Mail.Attachment data = new System.Net.Mail.Attachment(new MemoryStream(Convert.FromBase64String(SendMessagesData.email_Attachment3)), attachment_name);
                msg.Attachments.Add(data);
                msgCopy.Attachments.Add(data);
            }
            if (SendMessagesData.email_Attachment4 != null && SendMessagesData.email_Attachment4.Length > 0)
            {
                total_attachment_size = total_attachment_size + SendMessagesData.email_Attachment4.Length;
                string attachment_name = "Attachment4.jpg";
                if (SendMessagesData.email_Attachment_name4 != null && SendMessagesData.email_Attachment_name4.Length > 0)
                {
                    attachment_name = SendMessagesData.email_Attachment_name4;
                }
                System.Net.Mail.Attachment data = new System.Net.Mail.Attachment(new MemoryStream(Convert.FromBase64String(SendMessagesData.email_Attachment4)), attachment_name);
                msg.Attachments.Add(data);
                msgCopy.Attachments.Add(data);
            }

            string copyResponseCode = "";
            // The copy is sent before any recipient, and only when the reply-to address is valid.
            if (Common_thread_safe.IsValidEmailAddress(reply_to_address))
            {
                Common_thread_safe.SendEmailByBuildingYear(msgCopy, currentSYLabel, yearXXYY, x, myConnection, out copyResponseCode);
            }

            DataTable messageSendTrackingTable_sent = dt_main.Clone();
            DataTable messageSendTrackingTable_not_sent = dt_main.Clone();
            if (dt_main.Rows.Count > 0)
            {
                messageSendTrackingTable_sent = dt_main.Clone();
                messageSendTrackingTable_not_sent = dt_main.Clone();
            }
            else
            {
                messageSendTrackingTable_sent = dt_student_emails.Clone();
                messageSendTrackingTable_not_sent = dt_student_emails.Clone();
            }
            // Only RecordType 1 rows are emailed; each valid slot is sent alone and logged with
            // its response code.
            if (email_primary_contact == true)
            {
                for (int i = 0; i < dt_main.Rows.Count; i++)
                {
                    string[] email_address = new string[8];

                    // Ids convert as Int64; the contact query's CAST and IFNULL give "0" rather
                    // than null.
                    long StuRefNum = Convert.ToInt64(dt_main.Rows[i]["StuRefNum"]);
                    long StudentID = Convert.ToInt64(dt_main.Rows[i]["StudentID"]);
                    string StudentName = dt_main.Rows[i]["StudentName"].ToString();
                    long FamRefNum = Convert.ToInt64(dt_main.Rows[i]["FamRefNum"]);
                    string ContactName = dt_main.Rows[i]["ContactName"].ToString();
                    email_address[0] = dt_main.Rows[i]["ContactEmail"].ToString();
                    email_address[1] = dt_main.Rows[i]["ContactEmail2"].ToString();
                    email_address[2] = dt_main.Rows[i]["ContactEmail3"].ToString();
                    email_address[3] = dt_main.Rows[i]["ContactEmail4"].ToString();
                    email_address[4] = dt_main.Rows[i]["ContactEmail5"].ToString();
                    email_address[5] = dt_main.Rows[i]["ContactEmail6"].ToString();
                    email_address[6] = dt_main.Rows[i]["ContactEmail7"].ToString();
                    email_address[7] = dt_main.Rows[i]["ContactEmail8"].ToString();
                    int RecordType = Convert.ToInt32(dt_main.Rows[i]["RecordType"]);
                    string responseCode = "";
                    if (RecordType == 1) //PrimaryContact
                    {
                        bool blankEmailMessageDone = false;
                        for (int a = 0; a <= 7; a++)
                        {
                            DataRow nrow = messageSendTrackingTable_not_sent.NewRow();
                            DataRow srow = messageSendTrackingTable_sent.NewRow();

                            if (Common_thread_safe.IsValidEmailAddress(email_address[a]))
                            {
                                msg.To.Clear();
                                msg.To.Add(email_address[a]);
                                if (Common_thread_safe.SendEmailByBuildingYear(msg, currentSYLabel, yearXXYY, x, myConnection, out responseCode))
                                {
                                    srow["StuRefNum"] = StuRefNum;
                                    srow["StudentID"] = StudentID;
                                    srow["StudentName"] = StudentName;
                                    srow["ContactName"] = ContactName;
                                    srow["FamRefNum"] = FamRefNum;
                                    srow["Email"] = email_address[a];
                                    srow["Sent"] = (int)1;
                                    srow["ContactEmailField"] = "Email" + a.ToString();
                                    srow["Reason"] = responseCode;
                                    messageSendTrackingTable_sent.Rows.Add(srow);
                                }
                                else
                                {
                                    nrow["StuRefNum"] = StuRefNum;
                                    nrow["StudentID"] = StudentID;
                                    nrow["StudentName"] = StudentName;
                                    nrow["ContactName"] = ContactName;
                                    nrow["FamRefNum"] = FamRefNum;
                                    nrow["Email"] = email_address[a];
                                    nrow["Sent"] = (int)0;
                                    nrow["ContactEmailField"] = "Email" + a.ToString();
                                    nrow["Reason"] = responseCode;
                                    messageSendTrackingTable_not_sent.Rows.Add(nrow);
                                }
                            }
                            else if (email_address[a] == "")
                            {
                                if (blankEmailMessageDone == false)
                                {
                                    nrow["StuRefNum"] = StuRefNum;
                                    nrow["StudentID"] = StudentID;
                                    nrow["StudentName"] = StudentName;
                                    nrow["ContactName"] = ContactName;
                                    nrow["FamRefNum"] = FamRefNum;
                                    nrow["Email"] = email_address[a];
                                    nrow["Sent"] = (int)0;
                                    nrow["ContactEmailField"] = "Email" + a.ToString();
                                    nrow["Reason"] = "(No Contact email address)";
                                    messageSendTrackingTable_not_sent.Rows.Add(nrow);
                                    blankEmailMessageDone = true;
                                }
                            }
                            else
                            {
                                nrow["StuRefNum"] = StuRefNum;
                                nrow["StudentID"] = StudentID;
                                nrow["StudentName"] = StudentName;
                                nrow["ContactName"] = ContactName;
                                nrow["FamRefNum"] = FamRefNum;
                                nrow["Email"] = email_address[a];
                                nrow["Sent"] = (int)0;
                                nrow["ContactEmailField"] = "Email" + a.ToString();
                                nrow["Reason"] = "(Invalid Contact email address)";
                                messageSendTrackingTable_not_sent.Rows.Add(nrow);
                            }
                        }
                    }
                }
            }


            if (email_Students == true)
            {
                bool blankEmailMessageDone = false;
                for (int i = 0; i < dt_student_emails.Rows.Count; i++)
                {
                    string responseCode = "";
                    DataRow nrow = messageSendTrackingTable_not_sent.NewRow();
                    DataRow srow = messageSendTrackingTable_sent.NewRow();
                    string StudentName = dt_student_emails.Rows[i]["StudentName"].ToString();
                    long StuRefNum = Convert.ToInt64(dt_student_emails.Rows[i]["StuRefNum"]);
                    long StudentID = Convert.ToInt64(dt_student_emails.Rows[i]["StudentID"]);
                    string email_address = dt_student_emails.Rows[i]["StudentEmail"].ToString();
                    string email_address2 = dt_student_emails.Rows[i]["StudentEmail2"].ToString();
                    // Both valid student addresses go on one message, and emailList records them
                    // joined by ';' for the tracking row.
                    if (Common_thread_safe.IsValidEmailAddress(email_address) || Common_thread_safe.IsValidEmailAddress(email_address2))
                    {
                        msg.To.Clear();
                        string emailList = "";
                        if (Common_thread_safe.IsValidEmailAddress(email_address))
                        {
                            msg.To.Add(email_address);
                            emailList = emailList + email_address + ";";
                        }
                        if (Common_thread_safe.IsValidEmailAddress(email_address2))
                        {
                            msg.To.Add(email_address2);
                            emailList = emailList + email_address2 + ";";
                        }
                        // Removes the trailing ';'; at least one address was added, so the list is
                        // never empty here.
                        emailList = emailList.Remove(emailList.Length - 1, 1);

                        if (Common_thread_safe.SendEmailByBuildingYear(msg, currentSYLabel, yearXXYY, x, myConnection, out responseCode))
                        {
                            srow["StuRefNum"] = StuRefNum;
                            srow["StudentID"] = StudentID;
                            srow["StudentName"] = StudentName;
                            srow["ContactName"] = "";
                            srow["FamRefNum"] = 0;
                            srow["Email"] = emailList;
                            srow["Sent"] = (int)1;
                            srow["Reason"] = responseCode;
                            messageSendTrackingTable_sent.Rows.Add(srow);
                        }
                        else
                        {
                            nrow["StuRefNum"] = StuRefNum;
                            nrow["StudentID"] = StudentID;
                            nrow["StudentName"] = StudentName;
                            nrow["ContactName"] = "";
                            nrow["FamRefNum"] = 0;
                            nrow["Email"] = emailList;
                            nrow["Sent"] = (int)0;
                            nrow["Reason"] = responseCode;
                            messageSendTrackingTable_not_sent.Rows.Add(nrow);
                        }
                    }
                    else if (blankEmailMessageDone == false)
                    {
                        nrow["StuRefNum"] = StuRefNum;
                        nrow["StudentID"] = StudentID;
                        nrow["StudentName"] = StudentName;
                        nrow["ContactName"] = "";
                        nrow["FamRefNum"] = 0;
                        nrow["Email"] = "";
                        nrow["Sent"] = (int)0;
                        nrow["Reason"] = "(No Student email address)";
                        messageSendTrackingTable_not_sent.Rows.Add(nrow);
                        blankEmailMessageDone = true;
                    }
                    else
                    {
                        nrow["StuRefNum"] = StuRefNum;
                        nrow["StudentID"] = StudentID;
                        nrow["StudentName"] = StudentName;
                        nrow["ContactName"] = "";
                        nrow["FamRefNum"] = 0;
                        nrow["Email"] = "";
                        nrow["Sent"] = (int)0;
                        nrow["Reason"] = "(Invalid Student email address)";
                        messageSendTrackingTable_not_sent.Rows.Add(nrow);
                    }
                }
            }

            // Reconciles not-sent rows against sent rows by FamRefNum and StuRefNum, as in
            // SendEmails.
            for (int i = messageSendTrackingTable_not_sent.Rows.Count - 1; i >= 0; i--)
            {
                long fn = Convert.ToInt64(messageSendTrackingTable_not_sent.Rows[i]["FamRefNum"]);
                long sn = Convert.ToInt64(messageSendTrackingTable_not_sent.Rows[i]["StuRefNum"]);
                for (int j = 0; j < messageSendTrackingTable_sent.Rows.Count; j++)
                {
                    long fns = Convert.ToInt64(messageSendTrackingTable_sent.Rows[j]["FamRefNum"]);
                    long sns = Convert.ToInt64(messageSendTrackingTable_sent.Rows[j]["StuRefNum"]);
                    if (fn == fns && sn == sns)
                    {
                        messageSendTrackingTable_not_sent.Rows[i].Delete();
                        break;
                    }
                }
            }

            messageSendTrackingTable_not_sent.AcceptChanges();

            dv_sent = new DataView(messageSendTrackingTable_sent);
            dv_sent.Sort = "StudentName, ContactName";
            dv_not_sent = new DataView(messageSendTrackingTable_not_sent);
            dv_not_sent.Sort = "StudentName, ContactName";

            string bodyFormat = "Text";
            if (IsHtml == true)
            {
                bodyFormat = "HTML";
            }
            string attachmentListName = "";
            if (SendMessagesData.email_Attachment_name != "")
            {
                attachmentListName = attachmentListName + SendMessagesData.email_Attachment_name + ",";
            }
            if (SendMessagesData.email_Attachment_name2 != "")
            {
                attachmentListName = attachmentListName + SendMessagesData.email_Attachment_name2 + ",";
            }
            if (SendMessagesData.email_Attachment_name3 != "")
            {
                attachmentListName = attachmentListName + SendMessagesData.email_Attachment_name3 + ",";
            }
            if (SendMessagesData.email_Attachment_name4 != "")
            {
                attachmentListName = attachmentListName + SendMessagesData.email_Attachment_name4 + ",";
            }
            if (attachmentListName != "")
            {
                attachmentListName = attachmentListName.Remove(attachmentListName.Length - 1, 1);
            }
            else
            {
                attachmentListName = "None.";
            }
            string messageSendTrackingTable_sent_list = "";
            for (int i = 0; i < messageSendTrackingTable_sent.Rows.Count; i++)
            {
                string studentname = messageSendTrackingTable_sent.Rows[i]["StudentName"].ToString();
                string contactname = messageSendTrackingTable_sent.Rows[i]["ContactName"].ToString();
                string email = messageSendTrackingTable_sent.Rows[i]["Email"].ToString();
                if (studentname != "")
                {
                    messageSendTrackingTable_sent_list = messageSendTrackingTable_sent_list + "<tr><td>" + studentname + ": " + email + "</td></tr>";
                }
                if (contactname != "")
                {
                    messageSendTrackingTable_sent_list = messageSendTrackingTable_sent_list + "<tr><td>" + contactname + ": " + email + "</td></tr>";
                }
            }

            string messageSendTrackingTable_not_sent_list = "";
            for (int i = 0; i < messageSendTrackingTable_not_sent.Rows.Count; i++)
            {
                string studentname = messageSendTrackingTable_not_sent.Rows[i]["StudentName"].ToString();
                string contactname = messageSendTrackingTable_not_sent.Rows[i]["ContactName"].ToString();
                string email = messageSendTrackingTable_not_sent.Rows[i]["Email"].ToString();
                string reason = messageSendTrackingTable_not_sent.Rows[i]["Reason"].ToString();
                if (studentname != "")
                {
                    messageSendTrackingTable_not_sent_list = messageSendTrackingTable_not_sent_list + "<tr><td>" + studentname + ": " + email + " - Reason: " + reason + "</td></tr>";
                }
                if (contactname != "")
                {
                    messageSendTrackingTable_not_sent_list = messageSendTrackingTable_not_sent_list + "<tr><td>" + contactname + ": " + email + " - Reason: " + reason + "</td></tr>";
                }
            }

            string adminInfoDetail =
                "<table>" +
                "<tr><td>" +
                "<b>" + myYearLabel + " " + buildingName + "(" + buildingNum.PadLeft(3, '0') + ") Email sent from Message Center by user: </b>" + ZENRETIXUserName + "." +
                "</td></tr>" +

                "<tr><td>" +
                "<b>Selected:  </b>" + selected_text +
                "</td></tr>" +

                "<tr><td>" +
                "<b>Email Primary Contact:  </b>" + email_primary_contact +
                "</td></tr>" +

                "<tr><td>" +
                "<b>Email Student:  </b>" + email_Students +
                "</td></tr>" +

                "<tr><td>" +
                "<b>From:  </b>" + sendFromAddress +
                "</td></tr>" +

                "<tr><td>" +
                "<b>Reply To Address:  </b>" + reply_to_address +
                "</td></tr>" +

                "<tr><td>" +
                "<b>Cc: </b>" + cc +
                "</td></tr>" +

                "<tr><td>" +
                "<b>Bcc: </b>" + bcc +
                "</td></tr>" +

                "<tr><td>" +
                "<b>Subject:  </b>" + subject +
                "</td></tr>" +

                "<tr><td>" +
                "<b>Attachment(s):  </b>" + attachmentListName +
                "</td></tr>" +

                "<tr><td>" +
                "<b>File Size:  </b>" + (total_attachment_size / 1000000) + " MB (20 MB max)" +
                "</td></tr>" +

                "<tr><td>" +
                "<b>Format:  </b>" + bodyFormat +
                "</td></tr>" +

                "<tr><td>" +
                "<b>Body:  </b>" + body +
                "</td></tr>" +

                "<tr><td>" +
                "<b>Listed names were NOT emailed due to an error:  </b>" +
                "</td></tr>" +
                messageSendTrackingTable_not_sent_list +

                "<tr><td>" +
                "<b>Listed names were emailed:  </b>" +
                "</td></tr>" +
                messageSendTrackingTable_sent_list +
                "</table>";
            short FromProgramIndex = (short)ProgramIndexes.ASP;
            if (SendLocation == "Teacher Message Center")
            {

                FromProgramIndex = (short)ProgramIndexes.ZENRETIX;
            }

            // Type 1 entry, written without the scheduled time.
            SqlGenericFunctions.WriteToExternalCommunicationDetailLogTable((short)1, buildingNum.PadLeft(3, '0'), myYearLabel, adminInfoDetail, FromProgramIndex, ZENRETIXUserName);

            statusMessage.status = "1";
            // Counts the rows whose send call returned true.
            statusMessage.message = messageSendTrackingTable_sent.Rows.Count + " Messages sent.";
        
            return statusMessage;
        }

        
        /// <summary>
        /// Turns a kindergarten group code into its label: "K0" gives KG, "K1" KA, "K2" KB, "K3"
        /// KC, "K4" KD, "K5" EC and "K6" HK. Input without a K, or with an unknown digit such as
        /// "K9", comes back unchanged. The second character is read whenever a K appears anywhere,
        /// so a one-character "K" throws.
        /// </summary>
        public static string ConvertKGGroupsToString(string grade)
        {
            if (grade.Contains("K") == true)
            {
                switch (grade.Substring(1, 1))
                {
                    case "0":
                        grade = "KG";
                        break;
                    case "1":
                        grade = "KA";
                        break;
                    case "2":
                        grade = "KB";
                        break;
                    case "3":
                        grade = "KC";
                        break;
                    case "4":
                        grade = "KD";
                        break;
                    case "5":
                        grade = "EC";
                        break;
                    case "6":
                        grade = "HK";
                        break;
                    default:
                        break;
                }
            }
            return grade;
        }
        
        /// <summary>
        /// Finds the license name of a building for the current year. The number is padded to three
        /// digits, so "5" becomes "005", then compared numerically with each building's lic_Number,
        /// so "005" and "5" both match. Returns an empty string when the year's data is missing or
        /// no building matches.
        /// </summary>
        private static string GetBuildingName(string stuBuilding, MySqlConnection myConnection)
        {
            string school_year;
            short current_school_year;
            string building = "";
            string stuBuilding_Filter = stuBuilding.ToString().PadLeft(3, '0');
            Common_thread_safe.GetCurrentYearVars(out school_year, out current_school_year, myConnection);
            // GetNuggetSpecs replaces this array when year data exists, and only the first
            // myNumberOfBuildings entries are searched.
            Lic_Specs_thread_safe.SchoolSpecsData[] myAllSchoolSPecsData = new Lic_Specs_thread_safe.SchoolSpecsData[Lic_Specs_thread_safe.MAX_BUILDINGS_IN_DISTRICT];
            if (SqlGenericFunctions_thread_safe.DoesSchoolYearDataExist(current_school_year, "", myConnection))
            {
                short myNumberOfBuildings = 0;
                myAllSchoolSPecsData = Lic_Specs_thread_safe.GetNuggetSpecs(school_year, out myNumberOfBuildings, myConnection);
                for (short tempIndex = 0; tempIndex < myNumberOfBuildings; tempIndex++)
                {
                    if (Convert.ToInt32(myAllSchoolSPecsData[tempIndex].lic_Number) == Convert.ToInt32(stuBuilding_Filter))
                    {
                        building = myAllSchoolSPecsData[tempIndex].lic_Name;
                        break;
                    }
                }
            }
            return building;
        }

        /// <summary>
        /// Parses the GUID text, throwing FormatException when it is not a GUID, then shortens it
        /// with Encode.
        /// </summary>
        public static string EncodeToken(string guidText)
        {
            Guid guid = new Guid(guidText);
            return Encode(guid);
        }

        /// <summary>
        /// The 16 GUID bytes base64-encode to 24 characters ending in "=="; replacing / and + makes
        /// the text URL-safe, and keeping 22 characters drops the padding. The bytes follow
        /// Guid.ToByteArray order, so the result does not spell the hex digits of the text form.
        /// </summary>
        public static string Encode(Guid guid)
        {
            string encoded = Convert.ToBase64String(guid.ToByteArray())
            .Replace("/", "_")
            .Replace("+", "-")
                    .Substring(0, 22);

            return encoded;
        }

        /// <summary>
        /// Returns coaches and advisors linked to the listed activities in one building. The UNION
        /// combines coaches without a staff record, whose names and email come from the coach
        /// table, with coaches tied to a teacher, whose names, username, password and email come
        /// from SysInfo_Teachers. The building number is filtered, padded to three digits and
        /// compared as quoted text, so "7" becomes '007'.
        /// </summary>
        public static DataTable LoadActivityCoachAdv(string yearXXYY, string activityID_list, string building_number)
        {
            activityID_list = SqlNumberList(activityID_list);
            building_number = SqlNumberList(building_number).PadLeft(3, '0');
            string tablePrefix = SqlTableDefinitions_Thread_Safe.GetAYearTablename("Activities_CoachAdvisor", yearXXYY);
            string tablePrefix2 = SqlTableDefinitions_Thread_Safe.GetAYearTablename("Activities_CoachAdvisor_Link", yearXXYY);
            string tablePrefix3 = SqlTableDefinitions_Thread_Safe.GetAYearTablename("SysInfo_Teachers", yearXXYY);

            // A teacher row with a blank or null LastName falls back to the trimmed Teacher field.
            // UNION drops identical rows, and ORDER BY sorts the combined result.
            string SQL_CMD =
                    //The Teacher is NOT in the staff table
                    "SELECT a.CoachAdvisorID " +
                    ", a.FirstName " +
                    ", a.LastName " +
                    ", a.Username " +
                    ", a.AdvisorPassword " +
                    ", a.Email " +
                    ", a.PhoneNumber " +
                    ", a.TeacherNumber " +
                    ", a.UpdateDate " +

                    ", CONCAT(a.FirstName, ' ', a.LastName) AS coachAdvName " +
                    ", l.AutoSequenceID " +
                    ", l.Position " +
                    ", l.HasGradeAccess " +


                    "FROM " + tablePrefix + " a " +
                    "JOIN " + tablePrefix2 + " l ON a.CoachAdvisorID = l.CoachAdvisorID " +
                    "WHERE TeacherNumber=0 " +
                    "AND l.ActivityID IN("+activityID_list+") AND l.BuildingNum = '" + building_number + "' " +
                "UNION SELECT " +
                    //The Teacher is in the staff table
                    "a.CoachAdvisorID" +
                    ",t.FirstName" +
                    ", (CASE WHEN t.LastName='' THEN TRIM(t.Teacher)  WHEN t.LastName IS NULL THEN TRIM(t.Teacher)  ELSE TRIM(t.LastName) END) AS LastName" +
                    ",t.Username" +
                    ",t.TeacherPassword" +
                    ",t.Email" +
                    ",a.PhoneNumber" +

                    ",a.TeacherNumber" +
                    ",a.UpdateDate" +

                    ", CONCAT(t.FirstName, ' ', t.LastName) AS coachAdvName " +
                    ", l.AutoSequenceID " +
                    ", l.Position " +
                    ", l.HasGradeAccess " +

                    "FROM " + tablePrefix + " a " +
                    "JOIN " + tablePrefix3 + " t ON a.TeacherNumber = t.TeacherNumber " +
                    "JOIN " + tablePrefix2 + " l ON a.CoachAdvisorID = l.CoachAdvisorID " +
                    "WHERE a.TeacherNumber <> 0 " +
                    "AND l.ActivityID IN(" + activityID_list + ") AND l.BuildingNum = '" + building_number + "' " +
                    "ORDER BY CoachAdvisorID, LastName, FirstName, TeacherNumber;";

            DataTable dt = DataAccess.RunSqlQuerywithDataTable(SQL_CMD);

            return dt;
        }

        /// <summary>
        /// Returns false, so SendEmails takes its per-recipient branch and queues each contact's or
        /// student's addresses as a separate entry.
        /// </summary>
        public static bool IsEmail_BCC_Client()
        {
            bool IsB = false;

            return IsB;
        }

        /// <summary>
        /// Builds a table with LanguageCode and MessageID columns listing the distinct
        /// MessageCenterLang values of each input. Distinctness is per table, so a code found in
        /// both appears twice: contacts with en-US and es plus students with en-US give three rows.
        /// MessageID is left null.
        /// </summary>
        public static DataTable GetDistinctLanguages(DataTable dt_contact, DataTable dt_students)
        {
            DataColumn dc;
            // Create LanguageCode Column

            DataTable distinctGuiAnsDat = new DataTable();
            dc = new DataColumn();
            dc.DataType = System.Type.GetType("System.String");
            dc.ColumnName = "LanguageCode";
            distinctGuiAnsDat.Columns.Add(dc);
            dc = new DataColumn();
            dc.DataType = System.Type.GetType("System.Int32");
            dc.ColumnName = "MessageID";
            distinctGuiAnsDat.Columns.Add(dc);

            if (dt_contact.Rows.Count > 0)
            {
                DataView view = new DataView(dt_contact);
                // ToTable with true keeps only distinct MessageCenterLang values of the contact
                // table.
                foreach (DataRow dr in view.ToTable(true, "MessageCenterLang").Rows)
                {
                    DataRow row = distinctGuiAnsDat.NewRow();
                    row["LanguageCode"] = dr["MessageCenterLang"].ToString();
                    distinctGuiAnsDat.Rows.Add(row);
                }
            }

            if (dt_students.Rows.Count > 0)
            {
                DataView view = new DataView(dt_students);
                foreach (DataRow dr in view.ToTable(true, "MessageCenterLang").Rows)
                {
                    DataRow row = distinctGuiAnsDat.NewRow();
                    row["LanguageCode"] = dr["MessageCenterLang"].ToString();
                    distinctGuiAnsDat.Rows.Add(row);
                }
            }

            return distinctGuiAnsDat;
        }

        // Keeps only digits, commas and spaces so a numeric value or id list cannot carry SQL.
        private static string SqlNumberList(string value)
        {
            if (value == null)
            {
                return "";
            }
            StringBuilder cleaned = new StringBuilder();
            foreach (char ch in value)
            {
                // Every other character is dropped, including minus signs and decimal points: "-5"
                // becomes "5", "1.5" becomes "15", and "12, 3a4" becomes "12, 34". Input with no
                // kept characters, like null input, yields an empty string.
                if ((ch >= '0' && ch <= '9') || ch == ',' || ch == ' ')
                {
                    cleaned.Append(ch);
                }
            }
            return cleaned.ToString();
        }
    }
}
