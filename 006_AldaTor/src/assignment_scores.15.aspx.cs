/*
 * Code-behind for a scores page that emails a student's teachers, builds a student's schedule
 * table and supplies a column template for a score grid. The email flow has two steps:
 * lb_email_this_teacher_Click passes a teacher number to EmailTeacher, which fills the modal
 * popup's To list, CC and subject and shows it. Then btn_ok_send_email_teachers_Click reads those
 * same controls back, sends one message to the teachers and a copy to the sender, and writes an
 * HTML log entry. hdn_stuRefNum must already hold a numeric student reference before EmailTeacher
 * runs. LoadSchedule queries per-year and per-building tables, adds computed DaysGrid, TermName
 * and SemTri values, and expands block courses into extra period rows. GridViewTemplate chooses
 * the header or data-row controls to build from each column's name, and reads session and cookie
 * state while doing so.
 */
using Google.Apis.Classroom.v1.Data;
using PrireTia;
using GalmeNia;
using TelmeLio;
using Lic_Specs_thread_safe;
using System;
using System.Data;
using System.IO;
using System.Linq;
using System.Net.Mail;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;


public partial class Scores_assignment_scores : System.Web.UI.Page
{
    /// <summary>
    /// Writes to a log file - thread safe
    /// </summary>
    static object s_logfile_lock = new object();

    protected HiddenField hdn_stuRefNum;
    protected AjaxControlToolkit.ModalPopupExtender mpe_email_teachers;
    protected HiddenField hdn_email_to;
    protected Label lbl_teachers_data;
    protected TextBox txt_reply_to_address;
    protected TextBox txt_cc;
    protected TextBox txt_bcc;
    protected TextBox txt_email_subject;
    protected FileUpload FileUpload1;
    protected FileUpload FileUpload2;
    protected TextBox txt_email_body;
    protected Button btn_send_email_teachers;

    protected void btn_ok_send_email_teachers_Click(object sender, EventArgs e)
    {
        // Convert.ToString turns a missing session value into an empty string; the name is used
        // only in the log entry.
        string CurrentTeacherName = Convert.ToString(Session["TeacherName"]);
        string bldgName = Lic_Specs.CurrentBuildingSpecs().lic_Name;
        // Both values come from the current building's specs. bldgNumber stays a string: it is
        // parsed to short for the sender display name and padded to three digits for the log. The
        // school year built next from session schoolSpecsYear reads, for 2023, as "2023-2024".
        string bldgNumber = Lic_Specs.CurrentBuildingSpecs().lic_Number;

        //school year
        string schoolYear = Convert.ToInt32(HttpContext.Current.Session["schoolSpecsYear"]).ToString() + "-" + (Convert.ToInt32(HttpContext.Current.Session["schoolSpecsYear"]) + 1).ToString();

        // EmailTeacher fills this hidden field with a comma-separated address list.
        // MailAddressCollection.Add accepts that list as one string.
        string toAddress = hdn_email_to.Value;
        // The typed address serves as Reply-To on both messages and as the To of the sender's
        // copy. It also becomes the From address when the admin setting is not a valid address.
        string from = txt_reply_to_address.Text;
        string subject = txt_email_subject.Text;
        string emailBody = txt_email_body.Text;

        //Add <br> to the body, otherwise blank lines exist in email
        emailBody = HttpUtility.HtmlEncode(emailBody).Replace("\n", "<br>");

        //the receiver sees this address as the sender of the email, which the mail client will think is spoofed if the from address is different.
        //To avoid, set from address to the one in the adminsettings table
        string sendFromAddress = Common.LoadAdminSettings().Rows[0]["SendFromEmailAddress"].ToString();

        //check if email is valid and send out
        if (!Common_thread_safe.IsValidEmailAddress(sendFromAddress))
        {
            // Fallback: the user's typed address becomes the sender when SendFromEmailAddress
            // fails validation.
            sendFromAddress = from;
        }

        // status ends up as "Successful" or "Error: ..." and is written, encoded, into the log
        // entry.
        string status = "", attachmentName = "", attachmentName2 = "";
        // The body below is HTML-encoded with <br> line breaks, so both messages are marked as
        // HTML.
        bool isBodyHTML = true;
        string errMsg = "";
        // errMsg2 receives the copy's send error. Nothing reads it afterwards, so only the main
        // message decides the popup and the logged status.
        string errMsg2 = "";

        //the inst email goes to inst, but the teacher/school side email shows reply to in the from field
        MailMessage message = new MailMessage();
        // message goes to the teachers. message2 is the copy addressed back to the typed reply-to
        // address.
        MailMessage message2 = new MailMessage();

        //CC and Bcc for teacher/school
        if (txt_cc.Text != "")
        {
            foreach (var item in txt_cc.Text.Split(','))
            {
                var address = item.ToString();
                if (Common_thread_safe.IsValidEmailAddress(address.Trim()))
                {
                    message.CC.Add(address);
                }
            }

        }

        //CC and BCC for inst
        if (txt_cc.Text != "")
        {
            // The same CC list is repeated onto the sender's copy.
            foreach (var item in txt_cc.Text.Split(','))
            {
                var address = item.ToString();
                if (Common_thread_safe.IsValidEmailAddress(address.Trim()))
                {
                    message2.CC.Add(address);
                }
            }
        }
        
        //send to and bcc only for teacher
        if (txt_bcc.Text != "")
        {
            // BCC addresses go only on the teachers' message, never on the copy.
            foreach (var item in txt_bcc.Text.Split(','))
            {
                var address = item.ToString();
                if (Common_thread_safe.IsValidEmailAddress(address.Trim()))
                {
                    message.Bcc.Add(address);
                }
            }
        }

        // GetSenderDisplayName receives the building number as a short. Convert.ToInt16 throws if
        // bldgNumber is not numeric or exceeds 32767.
        message.From = new MailAddress(sendFromAddress, Common.GetSenderDisplayName(Convert.ToInt16(bldgNumber)));
        // Replies go to the typed address even though From shows the admin sending address.
        message.ReplyToList.Add(from);
        // EmailTeacher disables the send button when it finds no teacher addresses, so this list
        // is normally non-empty here.
        message.To.Add(toAddress);
        message.Subject = subject;
        message.Body = emailBody;
        message.IsBodyHtml = isBodyHTML;
        message.Priority = MailPriority.Normal;

        //email for school
        message2.From = new MailAddress(sendFromAddress);
        // The copy uses the same sending address without a display name. It is addressed to the
        // typed reply-to address.
        message2.ReplyToList.Add(from);
        message2.To.Add(from);
        message2.Subject = subject;
        message2.Body = emailBody;
        message2.IsBodyHtml = isBodyHTML;
        message2.Priority = MailPriority.Normal;
        
        //20MB MAX
        float MaxTotalFileSize = 20000000;
        // Sizes are summed in bytes and compared with 20,000,000 (decimal megabytes). For example,
        // 12,000,000 + 9,000,000 = 21,000,000 exceeds the limit.
        float totalFileSize = 0;

        // The posted file's byte length is added to the running total before the attachment is
        // built.
        if (FileUpload1.HasFile)
        {
            totalFileSize += FileUpload1.PostedFile.ContentLength;
            attachmentName = Path.GetFileName(FileUpload1.PostedFile.FileName);
            // One Attachment object over the posted file stream is added to both messages.
            Attachment tmp_attch = new Attachment(this.FileUpload1.FileContent, attachmentName);
            message.Attachments.Add(tmp_attch);
            message2.Attachments.Add(tmp_attch);
        }
        //second attachment
        if (FileUpload2.HasFile)
        {
            // The second upload follows the same steps and adds to the same running total.
            totalFileSize += FileUpload2.PostedFile.ContentLength;
            attachmentName2 = Path.GetFileName(FileUpload2.PostedFile.FileName);
            Attachment tmp_attch2 = new Attachment(this.FileUpload2.FileContent, attachmentName2);
            message.Attachments.Add(tmp_attch2);
            message2.Attachments.Add(tmp_attch2);
        }

        // The size check runs after both attachments are built but before any send. An oversized
        // upload therefore shows an alert and returns with nothing sent and nothing logged.
        if (totalFileSize > MaxTotalFileSize)
        {
            // The script key keeps this alert from being registered twice in the same response.
            ScriptManager.RegisterClientScriptBlock(this, typeof(Page), "Attachment(s) Too Large", "<script language='javascript'>alert('The attachment(s) total size limit is 20MB.');</script>", false);
            return;
        }

        //copy to self ///////////////
        Common.SendEmail(message2, ref errMsg2);
        ///////////////////////////////

        //send the email to the teacher FROM-the school TO-the teacher
        if (!Common.SendEmail(message, ref errMsg))
        {
            //pops up error
            ScriptManager.RegisterClientScriptBlock(this, typeof(Page), "EmailError", "<script language='javascript'>alert('Email not sent. Error: " + HttpUtility.JavaScriptStringEncode(errMsg) + "'); </script>", false);
            // errMsg is JavaScript-encoded for the alert above; here it is kept raw and
            // HTML-encoded later in the log entry.
            status = "Error:  " + errMsg;
        }
        else
        {
            //pops up success message
            ScriptManager.RegisterClientScriptBlock(this, typeof(Page), "EmailSuccess", "<script language='javascript'>alert('Email sent!'); </script>", false);
            // Success means only that Common.SendEmail returned true for the teachers' message.
            status = "Successful";
        }

        //write to log table
        string logentry = "<table><tr><td><b>" + schoolYear + " " + HttpUtility.HtmlEncode(bldgName) + "(" + HttpUtility.HtmlEncode(bldgNumber.PadLeft(3, '0')) + ") Email sent from Edit Schedule and Grades by user: </b>" + HttpUtility.HtmlEncode(CurrentTeacherName) + ". </td></tr>" +
            "<tr><td><b>From:  </b>" + HttpUtility.HtmlEncode(from) + "</td></tr>" +
            "<tr><td><b>Cc: </b>" + HttpUtility.HtmlEncode(txt_cc.Text) + "</td></tr>" +
            "<tr><td><b>Bcc: </b>" + HttpUtility.HtmlEncode(txt_bcc.Text) + "</td></tr>" +
            "<tr><td><b>Subject:  </b>" + HttpUtility.HtmlEncode(subject) + "</td></tr>" +
            "<tr><td><b>To:  </b>" + HttpUtility.HtmlEncode(toAddress) + "</td></tr>" +
            "<tr><td><b>Body:  </b>" + emailBody + "</td></tr>" +
            "<tr><td><b>Status:  </b>" + HttpUtility.HtmlEncode(status) + "</td></tr></table>";

        // The building number is padded to three digits, e.g. "7" becomes "007". The entry is
        // tagged as a scores_edit log entry and attributed to the session teacher name. Every
        // field except the body is HTML-encoded into the entry; the body was already encoded when
        // the message was built.
        SqlGenericFunctions.WriteToExternalCommunicationDetailLogTable(1, bldgNumber.PadLeft(3, '0'), schoolYear, logentry, LoggingEntryTypes.scores_edit, CurrentTeacherName);
    }

    /// <summary>
    /// This method loads the current schedule for the given school year selection
    /// </summary>
    /// <param name="stu_ref"></param>
    /// <param name="stuBuilding"></param>
    /// <returns></returns>
    protected DataTable LoadSchedule(string stu_ref, short stuBuilding)
    {
        // The result table: one row per scheduled course section, plus extra rows for the later
        // periods of block courses, sorted for display.
        DataTable students_data;
        // Names marked with the year only resolve per school year. The building-specific ones
        // below also take stuBuilding, so the student's own building's tables are read.
        String students_Table_Name = SqlTableDefinitions.GetAYearTablename("Students");  //9-17-2014
        String teachers_Table_Name = SqlTableDefinitions.GetAYearTablename("SysInfo_Teachers");  //9-17-2014
        String rooms_Table_Name = SqlTableDefinitions.GetYearAndBuildingNumTablename("SysInfo_Rooms", stuBuilding);  //9-17-2014
        String schedulegrades_Table_Name = SqlTableDefinitions.GetAYearTablename("ScheduleGrades");  //9-17-2014
        String courses_Table_Name = SqlTableDefinitions.GetYearAndBuildingNumTablename("Courses", stuBuilding);  //9-17-2014
        String coursesections_Table_Name = SqlTableDefinitions.GetYearAndBuildingNumTablename("CourseSections", stuBuilding);  //9-17-2014  
        String coursesections_days_Table_Name = SqlTableDefinitions.GetYearAndBuildingNumTablename("CourseSectionsDays", stuBuilding);  //9-17-2014  
        // CalName is the building's day-cycle table, which supplies the label for each cycle day.
        String CalName = SqlTableDefinitions.GetYearAndBuildingNumTablename("SysInfo_DaysCycle", stuBuilding);
        Int32 numOfDays;
        Int32 numOfPeriods;
        // daylabels is indexed by day number, from 1 to numOfDays.
        string[] daylabels;

        //the following loads labels.. so columns are labeled Day or Monday, etc
        //Lic_Specs here uses the schoolspecs as of date, as opposed to the school specs for today
        Lic_Specs_thread_safe.SchoolSpecsData schoolSpecs = Lic_Specs.GetABuildingSpecsByBldgNum(stuBuilding); //10-8-2014
        // This school year string has no separator between the years, e.g. 2023 gives "20232024".
        // It is the form passed to the ScheduleUtils day and period lookups.
        String beginYear = schoolSpecs.lic_yearAsOfFall.ToString();                                                   //10-8-2014
        Int32 endYear = Lic_Specs.GetABuildingSpecsByBldgNum(stuBuilding).lic_yearAsOfFall + 1;                      //10-8-2014
        String schoolYear = beginYear + endYear.ToString();

        // numOfDays sets how many DayN columns the query creates. numOfPeriods caps how far block
        // courses are expanded.
        numOfDays = ScheduleUtils.GetDaysInWeek(schoolYear, stuBuilding);                                             //10-8-2014
        numOfPeriods = ScheduleUtils.GetPeriodsPerDay(schoolYear, stuBuilding);
        // One extra slot makes index 0 unused, so day N sits at index N. Every slot starts as a
        // single space, which is what DaysGrid shows for an unlabeled day.
        daylabels = new string[numOfDays + 1];
        for (int i = 0; i <= numOfDays; i++) //reset
        {
            daylabels[i] = " ";
        }

        // Precondition: each LineNumber in the cycle table must lie between 0 and numOfDays,
        // because it is used directly as the array index.
        String query1 = "SELECT LineNumber, DayLabels FROM " + CalName + " ORDER BY LineNumber ASC;";
        DataTable dt1 = DataAccess.RunSqlQuerywithDataTable(query1);
        foreach (DataRow row1 in dt1.Rows)
        {
            int dayNum = Convert.ToInt16(row1["LineNumber"].ToString());
            daylabels[dayNum] = row1["DayLabels"].ToString();
            if (daylabels[dayNum].Trim().Length <= 0)
            {
                daylabels[dayNum] = dayNum.ToString();
            }
        }


        //end of first portion - the labels-----------------
        string yearTermsToLookUp = AldaTor.Gradebook.GetGradeTermCodeListFromDefaultTermCodeExamsIncluded(Convert.ToInt32(AldaTor.Gradebook.GetSessionObj("DefaultTermCode")));

        // The building's sort preference is later combined with each term code to compute SemTri.
        int semTriSortPreference = GetSemTriSortPreference(stuBuilding);
        string whereTermCode = "";

        string CycleJoin = "";
        long stuRefNum;
        // When stu_ref is not a number, TryParse leaves stuRefNum at 0, so the filter asks for
        // StuRefNum = 0.
        long.TryParse(stu_ref, out stuRefNum);
        string whereStuRef = "AND s.StuRefNum = " + stuRefNum + " ";


        string queryString = "SELECT ";
        // From the 2021 session year on, the displayed course number comes from the courses
        // table's UserCourseID. Earlier years use the course number stored in ScheduleGrades.
        if (Convert.ToInt16(HttpContext.Current.Session["schoolSpecsYear"]) >= 2021)
        {
            queryString += " c.UserCourseID AS CourseNumDisplay ";
        }
        else
        {
            queryString += " sg.Courses AS CourseNumDisplay ";
        }

        // TermName is selected as a 12-space placeholder so the column exists; it is filled in C#
        // after the query.
        queryString += " , cs.Period "
            + " , c.CourseName "
            + " , c.BlockLength "
            + " , cs.TermCode "
            + " , SPACE(12) AS TermName ";

        // One summed column is added per cycle day. Grouping collapses a section's day rows into a
        // single row, and DayN is non-zero when the section meets on day N. Five days give columns
        // Day1 to Day5.
        for (int a = 1; a <= numOfDays; a++)
        {
            queryString += @", SUM(IF(csd.DayNumber=" + a.ToString() + ", csd.IsDayMet, 0)) AS Day" + a.ToString();
        }

        // DaysGrid and SemTri are also placeholders. Term code 0 or null and period 255 or null
        // are filtered out, and only the default term's code list is kept. Grouping is by student,
        // course and section, with results ordered by period.
        queryString += ", SPACE(12) AS DaysGrid , t.Teacher , t.TeacherNumber , r.Room , 0 AS SemTri "
                    + @" FROM " + schedulegrades_Table_Name + @" sg "
                    + @" JOIN " + students_Table_Name + @" s ON sg.StuRefNum = s.StuRefNum "
                    + @" LEFT JOIN " + coursesections_Table_Name + @" cs ON (sg.Courses = cs.CourseNum AND sg.Sections = cs.SectionID) "
                    + @" LEFT JOIN " + courses_Table_Name + @" c ON cs.CourseNum = c.CourseNum "
                    + @" LEFT JOIN " + coursesections_days_Table_Name + @" csd ON (cs.CourseNum = csd.CourseNum AND cs.SectionID = csd.SectionID) "
                    + @" LEFT JOIN " + teachers_Table_Name + @" t ON cs.Teacher = t.TeacherNumber "
                    + @" LEFT JOIN " + rooms_Table_Name + @" r ON cs.Room = r.RoomNumber "
                    + "WHERE"
                    + " cs.TermCode <> 0 "
                    + " AND cs.TermCode IS NOT NULL "
                    + " AND cs.Period <> 255 "
                    + " AND cs.Period IS NOT NULL "
                    + " AND cs.TermCode IN ( " + yearTermsToLookUp + " ) "
                    + whereStuRef
                    + " " + CycleJoin + " GROUP BY sg.StuRefNum, sg.Courses, sg.Sections "
                    + "ORDER BY sg.StuRefNum, cs.Period;";

        students_data = DataAccess.RunSqlQuerywithDataTable(queryString);

        // Clone copies only the schema. Block rows are collected in this separate table because
        // adding rows to students_data while the foreach enumerates it would throw.
        DataTable new_students_data = students_data.Clone();

        foreach (DataRow row in students_data.Rows)
        {
            //create DaysGrid string that does not exist in sql query
            string daysGridStr = "";
            // Each day contributes its label if met, else a space. With labels M T W R F and days
            // 1 and 3 met, the grid reads "M W  ".
            for (int a = 1; a <= numOfDays; a++)
            {
                // The summed day value is parsed as a short, and any non-zero count counts as met.
                if (Convert.ToBoolean(Convert.ToInt16(row["Day" + a.ToString()].ToString())))
                {
                    daysGridStr += daylabels[a];
                }
                else
                {
                    daysGridStr += " ";
                }
            }
            row["DaysGrid"] = daysGridStr; ;


            //create TermName string that does not exist in sql query
            int termCode = Convert.ToInt16(row["TermCode"].ToString());
            // The term display name is built from the term code passed as both arguments. The
            // daysGridStr variable is reused to carry it into TermName.
            daysGridStr = ScheduleUtils_thread_safe.GenerateTermDisplayName(termCode, termCode);
            row["TermName"] = daysGridStr;


            //create SemTri
            row["SemTri"] = ScheduleUtils_thread_safe.DetermineSemTriFromTermCode(semTriSortPreference, termCode);


            //create block items... need to duplicate the row and insert it after the current row, then increment the times
            termCode = Convert.ToInt16(row["BlockLength"].ToString());
            // termCode now holds BlockLength. For Period 3 with BlockLength 2 and 8 periods,
            // copies are added for periods 4 and 5. For Period 7 only period 8 is added, because
            // period 9 exceeds numOfPeriods.
            if (termCode > 0)  //it is also block length
            {
                for (int a = 1; a <= termCode; a++)
                {
                    int period = 0;
                    period = Convert.ToInt16(row["Period"].ToString()) + a;

                    if (period <= numOfPeriods)
                    {
                        //insert blank row here
                        DataRow dr = new_students_data.NewRow();
                        dr["CourseNumDisplay"] = row["CourseNumDisplay"].ToString();
                        dr["Period"] = period;
                        dr["CourseName"] = row["CourseName"].ToString();
                        // Each copy repeats the course, term, teacher, room and day data under the
                        // later period, with a block length of 0.
                        dr["BlockLength"] = 0;
                        dr["TermCode"] = row["TermCode"].ToString();
                        dr["TermName"] = row["TermName"].ToString();
                        dr["SemTri"] = row["SemTri"].ToString();
                        dr["TermName"] = row["TermName"].ToString();
                        dr["DaysGrid"] = row["DaysGrid"].ToString();
                        dr["Teacher"] = row["Teacher"].ToString();
                        dr["Room"] = row["Room"].ToString();
                        // The DayN flags are copied too, so the copies sort and display with the
                        // same days as the original row.
                        for (int b = 1; b <= numOfDays; b++)
                        {
                            dr["Day" + b.ToString()] = row["Day" + b.ToString()].ToString();
                        }
                        new_students_data.Rows.Add(dr);
                    }
                }
            }
        }
        foreach (DataRow newrow in new_students_data.Rows)
        {
            // Block copies are appended only after the loop over the original rows has finished.
            students_data.ImportRow(newrow);
        }
        // ToTable returns a new table in view order. Block copies therefore land among the other
        // courses by SemTri and Period, with DaysGrid descending breaking ties before course name.
        students_data.DefaultView.Sort = "SemTri, Period, TermCode, DaysGrid DESC, CourseName";
        new_students_data = students_data.DefaultView.ToTable();
        return new_students_data;
    }
    
    protected void lb_email_this_teacher_Click(object sender, EventArgs e)
    {
        // The clicked link's CommandArgument carries the teacher number. An empty argument makes
        // EmailTeacher load every teacher of the student.
        string teacherNumber = ((LinkButton)sender).CommandArgument;
        EmailTeacher(teacherNumber);
    }

    /// <summary>
    /// Fills the email popup for the student in hdn_stuRefNum and then shows it. An empty
    /// teacherNumber means all of the student's teachers; otherwise only the teacher with that
    /// number.
    /// </summary>
    protected void EmailTeacher(string teacherNumber)
    {
        String students_Table_Name = SqlTableDefinitions.GetAYearTablename("Students");  //9-17-2014
        String schedulegrades_Table_Name = SqlTableDefinitions.GetAYearTablename("ScheduleGrades");  //9-17-2014
        // These course table names are resolved without a building argument, unlike LoadSchedule.
        String courses_Table_Name = SqlTableDefinitions.GetYearAndBuildingNumTablename("Courses");  //9-17-2014
        String coursesections_Table_Name = SqlTableDefinitions.GetYearAndBuildingNumTablename("CourseSections");  //9-17-2014  
        String teachers_Table_Name = SqlTableDefinitions.GetAYearTablename("SysInfo_Teachers");  //9-17-2014

        // Every popup field is cleared first so values from a previous opening do not carry over.
        txt_reply_to_address.Text = "";
        txt_cc.Text = "";        
        txt_bcc.Text = "";
        lbl_teachers_data.Text = "";
        hdn_email_to.Value = "";
        txt_email_subject.Text = "";

        // An empty or non-numeric hidden value makes Convert.ToInt64 throw FormatException.
        long stuRef = Convert.ToInt64((string)hdn_stuRefNum.Value);

        string termCodeList = AldaTor.Gradebook.GetGradeTermCodeListFromDefaultTermCodeExamsIncluded(Convert.ToInt32(AldaTor.Gradebook.GetSessionObj("DefaultTermCode")));
        string queryInst;

        //load ADMIN 'teacher' as a CC and all other teachers as To
        if (teacherNumber == "")
        {
            // The comparison yields true for the current teacher's rows, and DESC puts them first.
            // The first row's address then becomes the CC below.
            queryInst = " ORDER BY (t.TeacherNumber = " + AldaTor.Gradebook.GetCurrentTeacherNum() + " ) DESC ; ";
        }
        else
        {
            long teacherNum;
            // A teacher number that does not parse leaves teacherNum at 0, so the filter matches
            // TeacherNumber 0.
            long.TryParse(teacherNumber, out teacherNum);
            queryInst = " AND t.TeacherNumber = " + teacherNum + " ; ";
        }

        // DISTINCT rows of student, course, term and teacher, limited to the student, the current
        // building and the default term code list. queryInst supplies either the teacher filter or
        // the ORDER BY, and ends the statement.
        string query = "SELECT DISTINCT s.StuRefNum , c.CourseNum , c.CourseName , c.CourseTermType "
            + ", cs.TermCode , cs.Teacher AS TeacherNumber , t.Teacher , t.Email "
            + ", CONCAT(s.FirstName, ' ', s.LastName) AS FullName "
            + "FROM " + students_Table_Name + " s "
            + "JOIN " + schedulegrades_Table_Name + " sg ON s.StuRefNum = sg.StuRefNum "
            + "JOIN " + courses_Table_Name + " c ON c.CourseNum = sg.Courses "
            + "JOIN " + coursesections_Table_Name + " cs ON (cs.CourseNum = c.CourseNum AND cs.SectionID = sg.Sections) "
            + "JOIN " + teachers_Table_Name + " t ON cs.Teacher = t.TeacherNumber "
            + "WHERE s.StuRefNum = " + stuRef + " "
            + "AND s.DbBuildingNumber = " + "" + Lic_Specs.CurrentBuildingSpecs().lic_Number + "" + " "
            + "AND cs.TermCode IN " + "(" + termCodeList + ") " + queryInst;

        System.Data.DataTable stu_queried_data = TelmeLio.DataAccess.RunSqlQuerywithDataTable(query);

        //set CC of the instructor
        if ((teacherNumber == "") && (stu_queried_data.Rows.Count > 0))
        {
            // Only in the all-teachers case is the CC set, and it comes from the first row. That
            // is the current teacher when present; otherwise it is whichever teacher sorted first.
            txt_cc.Text = stu_queried_data.Rows[0]["Email"].ToString();
        }

        string emailsList = "";
        string teachersList = "";

        for (int i = 0; i < stu_queried_data.Rows.Count; i++)
        {
            // Any row whose address equals the CC text is skipped, so the CC teacher is not also
            // placed in To.
            if (stu_queried_data.Rows[i]["Email"].ToString() != txt_cc.Text)
            {
                string teacherName = stu_queried_data.Rows[i]["Teacher"].ToString();
                string teacherEmail = stu_queried_data.Rows[i]["Email"].ToString();

                // Blank addresses are dropped. Duplicates are detected with Contains on the
                // growing comma-joined string.
                if ((teacherEmail.Trim() != "") && (!emailsList.Contains(teacherEmail.Trim())))
                {
                    // Names accumulate as "Name1", "Name2", with a trailing comma and space.
                    // Addresses accumulate as a,b, with a trailing comma. Both trailers are
                    // removed below.
                    teachersList += "\"" + teacherName + "\", ";
                    emailsList += teacherEmail + ",";
                }
            }
        }

        // With no usable address, every input and the send button are disabled, but the popup is
        // still shown.
        if (emailsList == "")
        {
            txt_reply_to_address.Enabled = false;
            txt_email_subject.Enabled = false;
            txt_email_body.Enabled = false;
            btn_send_email_teachers.Enabled = false;
            txt_cc.Enabled = false;
            txt_bcc.Enabled = false;
        }
        else
        {
            // The last two characters (", ") are trimmed from the display list and the last comma
            // from the address list.
            teachersList = teachersList.Remove(teachersList.Length - 2, 2);
            lbl_teachers_data.Text = teachersList;

            emailsList = emailsList.Remove(emailsList.Length - 1, 1);                            
            hdn_email_to.Value = emailsList;

            txt_reply_to_address.Enabled = true;
            txt_email_subject.Enabled = true;
            txt_email_body.Enabled = true;
            btn_send_email_teachers.Enabled = true;
            txt_cc.Enabled = true;
            txt_bcc.Enabled = true;

            // The subject defaults to the student's full name, taken from the first row.
            txt_email_subject.Text = stu_queried_data.Rows[0]["FullName"].ToString();
        }

        // The modal is shown in both branches, so the user sees either the filled form or a
        // disabled one.
        mpe_email_teachers.Show();
    }

    protected void btn_close_email_teachers_Click(object sender, EventArgs e)
    {
        Button btn = (Button)sender;

        // The close button's CommandArgument is passed to ShowStudentInfo.
        ShowStudentInfo(btn.CommandArgument);
    }


    /// <summary>
    /// Reads the building's SortScheduleByPreference setting from its SysInfo_AdminInfo table. Only
    /// the first row counts, and an empty table yields 0.
    /// </summary>
    protected int GetSemTriSortPreference(int stuBuildingInt)
    {
        int retVal = 0;
        string query;
        DataTable dt;
        string tbl = SqlTableDefinitions.GetYearAndBuildingNumTablename("SysInfo_AdminInfo", stuBuildingInt);

        query = "SELECT SortScheduleByPreference FROM " + tbl;
        dt = TelmeLio.DataAccess.RunSqlQuerywithDataTable(query);
        if (dt.Rows.Count > 0)
        {
            retVal = Convert.ToInt32(dt.Rows[0]["SortScheduleByPreference"].ToString());
        }

        return retVal;
    }

    #region Grid view templates
    public partial class GridViewTemplate : ITemplate
    {
        /// <summary>
        /// templateType decides whether InstantiateIn builds header or data-row controls.
        /// columnName decides which controls and which bound field.
        /// </summary>
        DataControlRowType templateType;

        string columnName;
        int columnNumber;

        public GridViewTemplate(DataControlRowType type, string colname, int column_number)
        {
            templateType = type;
            columnName = colname;
            columnNumber = column_number;
        }

        /// <summary>
        /// Called for each cell of the column, once per header or row. Controls built here get data
        /// later through their DataBinding handlers.
        /// </summary>
        public void InstantiateIn(System.Web.UI.Control container)
        {
            bool old_scores_style = false;
            // The older, narrower header layout is used only when the OLD_Scores_Style cookie's
            // value is exactly "On=True".
            HttpCookie olddingo = System.Web.HttpContext.Current.Request.Cookies["OLD_Scores_Style"];
            if (olddingo != null)
            {
                if (olddingo.Value.Equals("On=True"))
                {
                    old_scores_style = true;
                }
            }

            switch (templateType)
            {
                // The first test excludes identity, points, note, percentage and lock columns. Of
                // the rest, only names containing "score_" get an assignment header; Student and
                // Grade receive their plain labels further down.
                case DataControlRowType.Header:
                    //Repeats each category's assignments 3 times, in the order of Due Date, Notes, CODES,
                    //--------------------------CODES NEED TO BE ADDED IN ITEM COMMAND, UPDATE MODE
                    if ((columnName != "GradesID") && (columnName != "StuRefNum") && (columnName != "Points") && (!columnName.Contains("note") && (!columnName.Contains("Percentage")) && (columnName != "Locked")))
                    {
                        if (columnName.Contains("score_"))  //make sure it isn't due_notes or due_codes
                        {
                            string assignmentName = "";
                            string assignmentCategoryName = "";
                            string assignmentDescription = "";
                            string assignmentDate = "";
                            string assignmentPoints = "";
                            string assignmentColor = "#FFFFFF";

                            var mydata = new System.Data.DataTable();
                            // The session must already hold AssignmentsDataTable when the grid
                            // builds its header; a null table would fail at Select.
                            mydata = (System.Data.DataTable)HttpContext.Current.Session["AssignmentsDataTable"];

                            // Column names take the form score_{category}X{assignment}Y. For
                            // "score_12X345Y": start1=6, X is at 8, so count1=2 gives category
                            // "12"; start2=9, Y is at 12, so count2=3 gives assignment "345". A
                            // name missing X or Y makes Substring throw.
                            int start1 = "score_".Length;
                            int start2 = columnName.IndexOf("X") + 1;
                            int count1 = columnName.IndexOf("X") - start1;

                            int categoryID = Convert.ToInt32(columnName.Substring(start1, count1));
                            int categoryOffset = start2;
                            int count2 = columnName.IndexOf("Y") - categoryOffset;

                            int assignmentID = Convert.ToInt32(columnName.Substring(categoryOffset, count2));

                            // A missing assignment leaves the empty names and white background, so
                            // the header still renders.
                            var score_info = mydata.Select("CategoryID = " + categoryID + " AND AssignmentID = " + assignmentID);
                            if (score_info.Length > 0)
                            {
                                assignmentName = score_info[0]["AssignmentName"].ToString();
                                assignmentCategoryName = score_info[0]["AssignmentName"].ToString();
                                assignmentDescription = score_info[0]["AssignmentDescription"].ToString();

                                if (assignmentDescription != "")
                                {
                                    //strip all HTML tags
                                    string pattern = @"<(.|\n)*?>";
                                    // The lazy pattern removes each tag on its own, so "<p>Read
                                    // <b>ch 2</b></p>" becomes "Read ch 2".
                                    assignmentDescription = System.Text.RegularExpressions.Regex.Replace(assignmentDescription, pattern, string.Empty);
                                }
                                else
                                {
                                    // An empty description falls back to assignmentCategoryName,
                                    // which is filled from the AssignmentName column.
                                    assignmentDescription = assignmentCategoryName;
                                }

                                assignmentDate = score_info[0]["AssignmentDate"].ToString();
                                assignmentPoints = score_info[0]["AssignmentPoints"].ToString();
                                // CategoryColor must be an HTML color string, because it is parsed
                                // with ColorTranslator.FromHtml below.
                                assignmentColor = score_info[0]["CategoryColor"].ToString();
                            }
                            else
                            {
                                //there are no categories, and therefore no assignments in this gv
                            }

                            string fontcolor = assignmentColor;

                            //assign background & font colors    
                            Panel pnl = new Panel();
                            pnl.BackColor = System.Drawing.ColorTranslator.FromHtml(assignmentColor);

                            //make sure assignment name isn't too long                         
                            if (!old_scores_style)
                            {
                                // Rotated headers allow 20 characters. The older style allows 10.
                                if (assignmentName.Length > 20)
                                {
                                    assignmentName = assignmentName.Substring(0, 20);
                                }
                                pnl.CssClass = "RotateHeader";
                                // The width is 20 letters at 7 px each plus 5 px, i.e. 145px.
                                pnl.Style.Add("width", 20 * 7 + 5 + "px"); //20 letters, 7px each + Due Date, 2px margins on either side since its a width with padding inside
                                pnl.Style.Add("height" , "100%");
                                pnl.Style.Add("border-width", "1px");
                                pnl.Style.Add("border-style", "solid");
                                pnl.Style.Add("border-color", "Black");
                            }
                            else
                            {
                                if (assignmentName.Length > 10)
                                {
                                    assignmentName = assignmentName.Substring(0, 10);
                                }
                                pnl.Style.Add("width", "95px"); //10 letters + Due Date, margins on either side since its a width with padding inside                                
                                pnl.Style.Add("height", "100%");
                                pnl.Style.Add("border-width", "1px");
                                pnl.Style.Add("border-style", "solid");
                                pnl.Style.Add("border-color", "Black");
                            }

                            System.Drawing.Color color = pnl.BackColor;
                            // Perceived brightness uses 0.299, 0.587 and 0.114 weights. White
                            // (255,255,255) gives 1.0 and gets black text; pure blue (0,0,255)
                            // gives 0.114 and gets white text. This overwrites the initial
                            // fontcolor in both cases.
                            double brightness = (0.299 * color.R + 0.587 * color.G + 0.114 * color.B) / 255; //if greater than 0.5 is a light color
                            if (brightness > 0.5) //lightcolor, make black text
                            {
                                fontcolor = System.Drawing.ColorTranslator.ToHtml(System.Drawing.Color.Black);
                            }
                            else
                            {
                                fontcolor = System.Drawing.ColorTranslator.ToHtml(System.Drawing.Color.White);
                            }


                            Literal itemsLabel = new Literal();

                            // The date line appears only when the assignment has a date. The
                            // description becomes the hover title, and every value is
                            // HTML-encoded.
                            if (assignmentDate != "")
                            {
                                itemsLabel.Text = "<b><font size='1' style='color:" + fontcolor + "' title ='" + HttpUtility.HtmlEncode(assignmentDescription) + "'>" + HttpUtility.HtmlEncode(assignmentName) + "<br>" + HttpUtility.HtmlEncode(assignmentDate) + "<br>" + HttpUtility.HtmlEncode(assignmentPoints) + "pts</font></b>";
                            }
                            else
                            {
                                itemsLabel.Text = "<b><font size='1' style='color:" + fontcolor + "' title='" + HttpUtility.HtmlEncode(assignmentDescription) + "'>" + HttpUtility.HtmlEncode(assignmentName) + "<br>" + HttpUtility.HtmlEncode(assignmentPoints) + "pts</font></b>";
                            }

                            pnl.Controls.Add(itemsLabel);
                            container.Controls.Add(pnl);
                        } //do nothing since it is not score_ , and must have something in it else wont build
                    }

                    if (columnName == "Student")
                    {
                        Literal studentLabel = new Literal();
                        studentLabel.Text = "<b><font size='1'>Student</font></b>";
                        container.Controls.Add(studentLabel);
                    }
                    if (columnName == "Grade")
                    {
                        Literal gradeLabel = new Literal();
                        gradeLabel.Text = "<b><font size='1'>Grade</font></b>";
                        container.Controls.Add(gradeLabel);
                    }

                    // Locked is excluded by the first test, so its header is just the lock image.
                    if (columnName == "Locked")
                    {
                        Image lockImage = new Image();
                        lockImage.ID = "img_lock";
                        lockImage.ImageUrl = "~/images/lock.jpg";
                        container.Controls.Add(lockImage);
                    }
                    break;

                // Each branch below tests the column name alone, so adding or reordering columns
                // does not change which control a column gets.
                case DataControlRowType.DataRow:
                    //use columnName and not index to determine what to do, in cases of adding/removing columns

                    if (columnName == "StuRefNum")
                    {
                        // The StuRefNum label stays Visible so it is rendered into the page,
                        // hidden only by CSS display:none.
                        Label hiddenLabel = new Label();
                        hiddenLabel.ID = "lbl_sturefnum";
                        hiddenLabel.Visible = true;
                        hiddenLabel.Attributes.Add("style", "display:none");
                        hiddenLabel.DataBinding += new EventHandler(StuRefNum_DataBinding);
                        container.Controls.Add(hiddenLabel);
                    }

                    if (columnName == "GradesID")
                    {
                        // Create a Label control.
                        Label hiddenLabel = new Label();

                        // Set up the data-binding event handler.
                        hiddenLabel.ID = "lbl_grades_id";
                        // The GradesID label is marked not Visible, so unlike the StuRefNum label
                        // it is not rendered to the page at all.
                        hiddenLabel.Visible = false;
                        hiddenLabel.DataBinding += new EventHandler(GradesID_DataBinding);

                        // Add the control to the Controls collection of the 
                        // container. 
                        container.Controls.Add(hiddenLabel);
                    }

                    if (columnName == "Student")
                    {
                        // The Student cell gets five image link buttons followed by the name link.
                        // Their fixed IDs are unique within each GridViewRow naming container.
                        LinkButton imib_info = new LinkButton();
                        imib_info.ID = "img_info";
                        var infoImage = new Image();
                        infoImage.ImageUrl = "~/images/info.png";
                        imib_info.Controls.Add(infoImage);
                        container.Controls.Add(imib_info);

                        // Create a LinkButton control with an image.
                        LinkButton imageButton1 = new LinkButton();
                        imageButton1.ID = "img_office_comment";
                        var officeCommentImage = new Image();
                        officeCommentImage.ImageUrl = "~/images/alert_gold.png";
                        imageButton1.Controls.Add(officeCommentImage);
                        container.Controls.Add(imageButton1);

                        // Create a LinkButton control with an image.
                        LinkButton imageButton = new LinkButton();
                        imageButton.ID = "img_redcross";
                        var redcrossImage = new Image();
                        redcrossImage.ImageUrl = "~/images/redcross.png";
                        imageButton.Controls.Add(redcrossImage);
                        container.Controls.Add(imageButton);

                        LinkButton imageButton5 = new LinkButton();
                        imageButton5.ID = "img_comments";
                        var commentsImage = new Image();
                        commentsImage.ImageUrl = "~/images/pencil.png";
                        imageButton5.Controls.Add(commentsImage);
                        container.Controls.Add(imageButton5);

                        LinkButton imageButton6 = new LinkButton();
                        imageButton6.ID = "img_discipline_notification";
                        var disciplineImage = new Image();
                        disciplineImage.ImageUrl = "~/images/alert.png";
                        imageButton6.Controls.Add(disciplineImage);
                        container.Controls.Add(imageButton6);

                        // Create a LinkButton control.
                        LinkButton linkButton1 = new LinkButton();

                        // Set up the data-binding event handler. 
                        linkButton1.ID = "lb_student_name";
                        linkButton1.CssClass = "linkbutton";
                        linkButton1.Font.Size = 7;
                        // The link text is the row's Student value, set by Student_DataBinding.
                        linkButton1.DataBinding += new EventHandler(Student_DataBinding);
                        container.Controls.Add(linkButton1);
                    }

                    // Every column not named here, including the score_ columns, gets an entry
                    // textbox, a hidden asterisk and a report button, all with IDs suffixed by the
                    // column name.
                    if ((columnName != "GradesID") && (columnName != "StuRefNum") && (columnName != "Student") && (columnName != "PercentageDisplay") && (columnName != "Percentage") && (columnName != "Grade") && (columnName != "Locked") && (columnName != "Points") && (!columnName.Contains("note")))
                    {
                        // Create a TextBox control.
                        TextBox tb1 = new TextBox();

                        // Set up the data-binding event handler.
                        tb1.ID = "txt_" + columnName;
                        tb1.Columns = 3;
                        tb1.CssClass = "textbox";
                        tb1.Font.Size = 7;
                        // Entry is limited to five characters in a 37-pixel box.
                        tb1.MaxLength = 5;
                        tb1.Width = 37;
                        //autocomplete needs to be OFF by default for grade entry boxes
                        tb1.Attributes.Add("autoComplete", "one-time-code");
                        tb1.BackColor = System.Drawing.Color.Transparent;

                        Label lbl1 = new Label();
                        lbl1.ID = "lbl_asterisk_" + columnName;
                        lbl1.CssClass = "data";
                        lbl1.Text = "*";
                        lbl1.Visible = true;
                        // The asterisk is rendered but hidden with CSS.
                        lbl1.Attributes.Add("style", "display:none");

                        // CBG report button
                        LinkButton imageButton = new LinkButton();
                        imageButton.ID = "img_CBG_report_" + columnName;
                        var image = new Image();
                        image.ImageUrl = "~/images/report2.png";
                        imageButton.Controls.Add(image);

                        tb1.DataBinding += new EventHandler(txt_score_DataBinding);

                        container.Controls.Add(tb1);
                        container.Controls.Add(lbl1);
                        container.Controls.Add(imageButton);
                    }

                    if (columnName == "PercentageDisplay")
                    {
                        // Create a TextBox control.
                        TextBox tb1 = new TextBox();

                        // Set properties of the TextBox control. 
                        // Set up the data-binding event handler. 
                        tb1.CssClass = "textbox";
                        tb1.Font.Size = 7;
                        tb1.Columns = 5;
                        // The percentage box is disabled, so it only displays the bound value.
                        tb1.Enabled = false;
                        tb1.Font.Bold = true;
                        tb1.ID = "txt_percentage";
                        tb1.BackColor = System.Drawing.Color.White;
                        tb1.DataBinding += new EventHandler(Percentage_DataBinding);
                        container.Controls.Add(tb1);
                    }

                    if (columnName == "Grade")
                    {
                        // Create a DropDownList control.
                        DropDownList ddl1 = new DropDownList();

                        // Set up the data-binding event handler.
                        ddl1.CssClass = "dropdownlist";
                        ddl1.Font.Size = 7;
                        ddl1.ID = "ddl_score_grade";
                        ddl1.BackColor = System.Drawing.Color.White;
                        // The list's grade items are bound at creation. The DataBinding handler is
                        // attached only after this DataBind, so that first bind does not invoke
                        // it; it runs when the row itself binds.
                        ddl1.DataSource = AldaTor.Gradebook.LoadGradeValues();
                        ddl1.DataTextField = "GradeName";
                        ddl1.DataValueField = "GradeNumber";
                        ddl1.DataBind();
                        ddl1.DataBinding += new EventHandler(GradeDDL_DataBinding);

                        container.Controls.Add(ddl1);
                    }

                    if (columnName == "Locked")
                    {
                        // Create a CheckBox control.
                        CheckBox cb1 = new CheckBox();
                        cb1.ID = "cb_grade_locked";
                        cb1.CssClass = "checkbox_gv";
                        cb1.Font.Size = 7;

                        // Set up the data-binding event handler.
                        cb1.DataBinding += new EventHandler(GradeLocked_DataBinding);

                        container.Controls.Add(cb1);
                    }

                    // Note columns are carried only as hidden fields. The header test also
                    // excludes names containing "note", so these columns show no header content.
                    if (columnName.Contains("note"))
                    {
                        HiddenField hdn = new HiddenField();
                        hdn.ID = "hdn_" + columnName;
                        hdn.DataBinding += new EventHandler(hdn_score_note_DataBinding);
                        container.Controls.Add(hdn);
                        //notes or codes - hide them though
                    }
                    break;

                // Footer, pager and other row types get no controls.
                default:
                    break;
            }
        }

        // Image DataBinding
        private void Image_DataBinding(System.Object sender, EventArgs e)
        {
        }

        // Student LinkButton DataBinding
        private void Student_DataBinding(System.Object sender, EventArgs e)
        {
            // Get the LinkButton control and the name of the field to set.
            LinkButton boundImage = (LinkButton)sender;
            // The NamingContainer of a template control is its GridViewRow. Eval reads this
            // column's value from that row's DataItem.
            GridViewRow row1 = (GridViewRow)boundImage.NamingContainer;
            boundImage.Text = (System.Web.UI.DataBinder.Eval(row1.DataItem, columnName).ToString());
        }

        // GradesID DataBinding
        private void GradesID_DataBinding(System.Object sender, EventArgs e)
        {
            // Get the Label control and the name of the field to set.
            Label boundLabel = (Label)sender;
            // This label gets the row's GradesID value the same way.
            GridViewRow row1 = (GridViewRow)boundLabel.NamingContainer;
            // Set the Label control's Text property to the value of the field.
            boundLabel.Text = (System.Web.UI.DataBinder.Eval(row1.DataItem, columnName).ToString());
        }

        /// <summary>
        /// StuRefNum DataBind
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void StuRefNum_DataBinding(System.Object sender, EventArgs e)
        {
            // This label gets the row's StuRefNum value by the same Eval lookup.
            Label boundLabel = (Label)sender;
            GridViewRow row1 = (GridViewRow)boundLabel.NamingContainer;
            // Set the Label control's Text property to the value of the field.
            boundLabel.Text = (System.Web.UI.DataBinder.Eval(row1.DataItem, columnName).ToString());
        }
        
        private void txt_score_DataBinding(System.Object sender, EventArgs e)
        {
            // Get the TextBox control, its row, and the bound value 
            TextBox cb = ((TextBox)sender);
            GridViewRow row = (GridViewRow)cb.NamingContainer;
            // The value is read as text before any trimming.
            string score = (System.Web.UI.DataBinder.Eval(row.DataItem, columnName).ToString());

            // Trailing zero decimals are dropped for display, so "95.00" and "7.0" become "95" and
            // "7". "87.50" is left unchanged.
            if (score.EndsWith(".00"))
            {
                score = score.Replace(".00", "");
            }
            else if (score.EndsWith(".0"))
            {
                score = score.Replace(".0", "");
            }

            cb.Text = score;
        }

        /// <summary>
        /// Note DataBinding
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void hdn_score_note_DataBinding(System.Object sender, EventArgs e)
        {
            // Get the HiddenField control, its row, and the bound value 
            HiddenField hiddenfld = (HiddenField)sender;
            GridViewRow row = (GridViewRow)hiddenfld.NamingContainer;
            // The note value is stored as text in the hidden field.
            hiddenfld.Value = (string)(System.Web.UI.DataBinder.Eval(row.DataItem, columnName).ToString());
        }

    }
    #endregion
}
