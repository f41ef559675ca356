/*
 * Builds standards-and-benchmarks report card PDFs for the selected students and streams them to
 * the browser, optionally emailing a PDF per recipient first. Inputs come from controls in the
 * content placeholder, and the selection option becomes a SQL WHERE fragment that every later
 * query appends. With no design form chosen, raw and calculated results are merged, sorted and
 * drawn as a fixed listing. Otherwise an XML layout is dispatched to the Process* helpers, GPA,
 * rank, honor roll and attendance fill _dtStudentMain and _dtAttendance, and CreatePDF renders
 * each student after GetStandardBenchmarkResultID. Fields such as _stuRefNum and the end-day
 * values carry state between steps, so their order matters.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;

using System.Data;

using iTextSharp.text; 
using iTextSharp.text.pdf;
using iTextSharp.text.pdf.draw;
using System.Xml;
using System.Text;
using System.IO;
using System.Net.Mail;
using Telerik.Web.UI;
using VelleLor;
using RalraTo;
using PrireTia;
using GalmeNia;
using ElsaVo;
using TelmeLio;
using ZENRETIXReportCardCommentValues;
using ZENRETIXReportCardTermSettings;
using ZENRETIXReportCardTraitValues;
using ZENRETIXReportCardNoteValues;
using DorneNia;
using SqlServerInterface;

public partial class print_standards_benchmark_forms_output
{
    /// <summary>
    /// Entry point for the page. It takes the content placeholder that holds the form controls and
    /// returns nothing. It finishes in one of two ways: it writes a PDF to the HTTP response and
    /// calls Response.End, or it registers a browser alert script. Alerts cover no matching
    /// students, a template that fails to load, and oversized attachments. By the time either
    /// happens, the term end days have already been written to the ending-days table, even on paths
    /// that produce no file.
    /// </summary>
    public void Do_print_standards_benchmark_forms_output(ContentPlaceHolder incph)
    {
        // The placeholder is kept in the field cph, and every control below is looked up through
        // it with FindControl. A control id that is not on the page comes back null. Casting null
        // still succeeds, so the failure only shows up later as a NullReferenceException at the
        // first member access, such as Checked or SelectedValue.
        cph = incph;
        // The privilege check runs first, before any table is read or written. The argument is the
        // privilege code this page passes to the helper.
        CurrentUserSettings.GetCurrentUserPriv(13);

        // The session must hold a CurrentUserSettings object under currUserObject, or the member
        // access throws. The user name is used only in the email log entry near the end.
        string UserName = ((CurrentUserSettings)(HttpContext.Current.Session["currUserObject"])).UserName;
        // The building name appears only in the heading of the email log description, not on the
        // PDF pages drawn in this method.
        string titleBarSchoolName = Lic_Specs.CurrentBuildingSpecs().lic_Name;

        // Fills the three term-name fields passed by reference, before any data is read.
        Courses.BuildConstTermNames(ref termNames_dummy, ref condTermNames, ref yearCondTermNames_dummy);


        // _dtStudents is the per-recipient table that the emailing and printing loops walk. They
        // read IsMember, StuRefNum, FamRefNum, LFName, ContactName and the ContactEmail1-8 and
        // StudentEmail1-2 columns from it. They write ContactEmailSent, ContactReason,
        // StudentEmailSent and StudentReason back into it. It is a different table from the local
        // dtStudents queried further down, which drives the GPA and attendance loop.
        _dtStudents = GetMasterStudentTable();
        // The contacts data set is kept in the field _dsContacts next to the student table.
        _dsContacts = FillContactsDataSet();


        //Get DropDownLists and their selected values
        ListBox lbox_DesignForms = (ListBox)cph.FindControl("lbox_DesignForms");

        // When checked, each qualifying row's contacts get a PDF by email. Those rows are then
        // left out of the printed output, a contacts summary page is put at the front of the
        // download, and the send is written to the communication log.
        bool cb_email_value = ((CheckBox)(cph.FindControl("cb_email"))).Checked;

        // Student emailing is nested inside the contact emailing branch, so this box only has an
        // effect when cb_email is also checked. Its label text and checked state are copied into
        // the log entry.
        CheckBox cb_email_student = (CheckBox)(cph.FindControl("cb_email_student"));
        bool cb_email_student_value = cb_email_student.Checked;

        //Get Student and Advisor Info
        DropDownList ddl_grade_from = (DropDownList)(cph.FindControl("ddl_grade_from"));
        // Grade bounds stay as text because kindergarten groups are chosen with values containing
        // K. The case G branch decides, bound by bound, whether a value is a kindergarten group or
        // a grade.
        DropDownList ddl_grade_to = (DropDownList)(cph.FindControl("ddl_grade_to"));
        // Student ID bounds for option S. The raw text is reduced to a whole number by
        // SqlNumberOnly before it reaches SQL, so anything else becomes 0.
        TextBox txt_student_from = (TextBox)(cph.FindControl("txt_student_from"));
        TextBox txt_student_to = (TextBox)(cph.FindControl("txt_student_to"));
        // Homeroom bounds for option A, compared against s.Homeroom after the same whole-number
        // reduction.
        TextBox txt_advisor_from = (TextBox)(cph.FindControl("txt_advisor_from"));
        TextBox txt_advisor_to = (TextBox)(cph.FindControl("txt_advisor_to"));

        // Holds the individually chosen students for option R. Each item's Value is treated as a
        // StudentID.
        ListBox lbox_student_sub = (ListBox)(cph.FindControl("lbox_student_sub"));

        // Selection option values: S is a student ID range, R is the listed students, G is a grade
        // range and A is a homeroom range. Any other value leaves the student filter empty, so
        // every student of the building matches every query.
        RadioButtonList rbl_select = (RadioButtonList)(cph.FindControl("rbl_select"));

        // Only its selected text is used, as the School line of the email log.
        DropDownList ddl_buildings = (DropDownList)(cph.FindControl("ddl_buildings"));

        //Get SchoolSpecificInfo
        RadioButtonList rbl_paper_size = (RadioButtonList)(cph.FindControl("rbl_paper_size"));

        //Get Term Definition Values
        DropDownList ddl_term_types = (DropDownList)(cph.FindControl("ddl_term_types"));

        // There is one radio list per term type. Only the list that matches the selected term type
        // is read, and its selected value becomes TriLastTerm. If nothing is selected in that
        // list, SelectedItem is null and the Value access throws.
        RadioButtonList rbl_Quarters = (RadioButtonList)(cph.FindControl("rbl_Quarters"));
        RadioButtonList rbl_Semesters = (RadioButtonList)(cph.FindControl("rbl_Semesters"));
        RadioButtonList rbl_Trimesters = (RadioButtonList)(cph.FindControl("rbl_Trimesters"));
        RadioButtonList rbl_Weeks = (RadioButtonList)(cph.FindControl("rbl_Weeks"));
        RadioButtonList rbl_Summer = (RadioButtonList)(cph.FindControl("rbl_Summer"));

        //Get email options
        string reply_to=((TextBox)(cph.FindControl("txt_reply_to"))).Text;

        // Cc and Bcc are comma-separated lists. When a message is built, each entry is checked
        // with IsValidEmailAddress after trimming, and invalid entries are skipped without notice.
        TextBox txt_cc = (TextBox)(cph.FindControl("txt_cc"));
        string cc = txt_cc.Text;

        TextBox txt_bcc = (TextBox)(cph.FindControl("txt_bcc"));
        string bcc = txt_bcc.Text;

        // Two optional attachments are added to every outgoing message. Their combined size is
        // checked against a limit of 20,000,000 bytes before any mail is sent.
        FileUpload FileUpload1 = (FileUpload)(cph.FindControl("FileUpload1"));
        FileUpload FileUpload2 = (FileUpload)(cph.FindControl("FileUpload2"));

        // HTML body typed by the user. Each message appends a fixed line and the sender's
        // signature after it.
        RadEditor rad_editor_email_body = (RadEditor)(cph.FindControl("rad_editor_email_body"));
        string email_body = rad_editor_email_body.Content;

        // build table names
        string student_table_name_stem = "Students";
        // Table names are built from stems by the SqlTableDefinitions helpers. The year-only
        // helper or the year-and-building helper is chosen per stem below, so moving a stem to the
        // other helper changes which physical table each query reads.
        string this_student_table_name = SqlTableDefinitions.GetAYearTablename(student_table_name_stem);

        string this_grades_table_name = SqlTableDefinitions.GetAYearTablename("ScheduleGrades");
        string this_grades_table_other = SqlTableDefinitions.GetAYearTablename("ScheduleGradesOther");

        string this_courses_table_name = SqlTableDefinitions.GetYearAndBuildingNumTablename("Courses");
        string this_course_sections_table_name = SqlTableDefinitions.GetYearAndBuildingNumTablename("CourseSections");

        string this_grade_values_table_name = SqlTableDefinitions.GetYearAndBuildingNumTablename("SysInfo_GradeValues");
        // This name is not run through a naming helper. The table is joined as gs on
        // GradingSchemeID and supplies IsYearSem1Gr, IsTermGrade, the sub-term flags and Divisor
        // to the course query.
        string this_teachers_table_name = "static_gradingschemes";
        // Joined as t on TeacherNumber, once for each student's homeroom teacher name and once for
        // each section's teacher.
        string syeinfo_teachers_table_name = SqlTableDefinitions.GetAYearTablename("SysInfo_Teachers");

        // Written by the UPDATE statements built in the term-type switch and read back after the
        // layout is loaded. The write must come first so that the attendance ranges use the end
        // dates just looked up.
        string this_endday_table_name = SqlTableDefinitions.GetYearAndBuildingNumTablename("EndingDays");

        // Source of each student's day-by-day AM and PM codes for the attendance counts.
        string this_attendance_table_name = SqlTableDefinitions.GetAYearTablename("Attendance_View");

        // Maps a CommentNumber to comment text. Each course row's TermComment number is looked up
        // here.
        string this_comments_table_name = SqlTableDefinitions.GetYearAndBuildingNumTablename("SysInfo_Comments");

        // The contact tables carry no year or building suffix. They are linked to students through
        // StuContactRef to find the mailing contact.
        string contacts_table_name = "Contacts";
        string contact_relatn_table_name = "StuContactRef";

        string standard_results_type_stem = "SB_StandardResults";
        // Raw standard results. Rows read from here already carry a ResultID.
        string standard_result_table_name =
            SqlTableDefinitions.GetYearAndBuildingNumTablename(standard_results_type_stem);
        string standard_result_calc_type_stem = "SB_StandardResultsCalculated";
        // Calculated standard results. Rows carry a ResultPercent that is mapped to a ResultID
        // through the cutoff table.
        string standard_calc_result_table_name =
            SqlTableDefinitions.GetYearAndBuildingNumTablename(standard_result_calc_type_stem);

        string benchmark_results_type_stem = "SB_BenchmarkResults";
        // Raw benchmark results, read with their own ResultID like the raw standards.
        string benchmark_result_table_name =
            SqlTableDefinitions.GetYearAndBuildingNumTablename(benchmark_results_type_stem);

        string benchmark_result_calc_type_stem = "SB_BenchmarkResultsCalculated";
        // Calculated benchmark results, mapped from percentage to ResultID in the same way as the
        // calculated standards.
        string benchmark_calc_result_table_name =
            SqlTableDefinitions.GetYearAndBuildingNumTablename(benchmark_result_calc_type_stem);

        // Description tables. They are joined for the standard and benchmark names in the listing,
        // and loaded whole into _dtStandardsDesc and _dtBenchmarksDesc before designed forms are
        // rendered.
        string standard_desc_table_name = SqlTableDefinitions.GetYearAndBuildingNumTablename("SB_Standards");
        string benchmark_desc_table_name = SqlTableDefinitions.GetYearAndBuildingNumTablename("SB_Benchmarks");

        // Maps each calendar DayDate to a school day number. Ending days and attendance ranges are
        // all expressed in these numbers.
        string year_day_numbers_table_name = SqlTableDefinitions.GetAYearTablename("DayNames");

        // Term dates keyed by TermCode. End dates provide the ending days, and the summer start
        // date provides the start of the summer attendance range.
        string termdates_table_name = SqlTableDefinitions.GetYearAndBuildingNumTablename("Sysinfo_TermDates");

        // setup year defs
        double result_percent = 0;
        
        // Building number as an int, used by the GPA, rank and honor roll helpers. The string form
        // below is the one concatenated into SQL.
        int this_buildingNum = Lic_Specs.GetClientNumAsLong();
        int lic_yearAsOfFall = Lic_Specs.CurrentBuildingSpecs().lic_yearAsOfFall;
        // School year taken from the session. Convert.ToInt32 turns a missing session value into 0
        // rather than throwing.
        int schoolSpecsYear = System.Convert.ToInt32(HttpContext.Current.Session["schoolSpecsYear"]);
        // Every student query is limited by s.DbBuildingNumber being equal to this text.
        string this_BldgNumStr = Lic_Specs.CurrentBuildingSpecs().lic_Number;
        // Number of decimal places used for rounding and showing GPAs. With 2, a GPA of 3.456 is
        // rounded to 3.46 and printed as 3.46.
        int gpa_num_sig_figs = Lic_Specs.RoundGPAToXPlacesClientSetting(this_buildingNum);

        //Get Student Grade From and To
        string student_grade_from = ddl_grade_from.SelectedValue;
        // Grade bounds are still text at this point. A value containing K is handled as a
        // kindergarten group in the G branch.
        string student_grade_to = ddl_grade_to.SelectedValue;

        //Get Student From and To
        string student_from = txt_student_from.Text;
        string student_to = txt_student_to.Text;

        //Get Advisor From and To
        string advisor_from = txt_advisor_from.Text;
        string advisor_to = txt_advisor_to.Text;

        //Get MULTIPLE Student Selections
        string each_student = "";
        // Builds a comma-separated ID list for option R, passing each item through SqlNumberOnly.
        // Items 105, abc and 22 give 105,0,22.
        string student_ids = "";
        // With no listed items, student_ids stays empty.
        if(lbox_student_sub.Items.Count>0)
        {
            for(int multi_student=0;multi_student<lbox_student_sub.Items.Count;multi_student++)
            {
                each_student = lbox_student_sub.Items[multi_student].Value;
                student_ids = student_ids + SqlNumberOnly(each_student) + ",";
            }
            // Drops the trailing comma left by the loop.
            student_ids = student_ids.Remove(student_ids.Length - 1, 1);
        }

        // Both flags are set true here and never changed in this method, so class rank and the
        // honor roll name are always worked out on the designed-form path.
        bool printStudentRankInClass = true;
        bool printHonorRollBannerOnPage1 = true;

        // Read once and used twice: to build the SQL filter and to write the selection line of the
        // email log.
        string student_select_opt = rbl_select.SelectedValue;
        string studentIDWhereClause = "";

        // Grade value table, where LineNumber is the stored grade code and Name is its display
        // text. It drives the grade-name replacement and is passed to the GPA, credit, rank and
        // honor roll helpers.
        DataTable dt_grade_values = DataAccess.RunSqlQuerywithDataTable(
            "SELECT LineNumber, Name, Value, IsCredit, IsInGPA, RaisedValue, LoweredValue " +
            "FROM " + this_grade_values_table_name + ";"
            );

        // Get Term Setting, See if end dates can be queried from the screen
        int terms_per_year = System.Convert.ToInt32(ddl_term_types.SelectedItem.Value);
        // Screen-selected last term value. It is copied to selected_last_term once a form is
        // loaded and then reset from the layout's attendance items.
        int TriLastTerm = 0;
        // Collects the UPDATE statements for the chosen term type. It stays empty if the term type
        // matches no case.
        string reportCardEndDates = "";

        // One row per TermCode, holding the school day number of the end date and the end date as
        // mm/dd/yyyy. Through the LEFT JOIN and IFNULL, an end date missing from DayNames gets
        // DayNumber 0 and a null DayDate, which ToString turns into empty text.
        DataTable _dtTerms = DataAccess.RunSqlQuerywithDataTable(
            "SELECT td.TermCode " +
            ", IFNULL(d.DayNumber, 0) AS DayNumber " +
            ", DATE_FORMAT(d.DayDate, '%m/%d/%Y') AS DayDate " +
            "FROM " + termdates_table_name + " td " +
            "LEFT JOIN " + year_day_numbers_table_name + " d ON td.EndDate = d.DayDate;"
            );

        // Placeholder array. Each case replaces it with the rows returned by Select.
        DataRow[] arrEnd = new DataRow[10];
        // Term type values are 4 for quarters, 2 for semesters, 8 for trimesters, 11 for Hex terms
        // and 35 for summer. Each case reads the end rows of its terms, stores the day numbers and
        // dates in the end_day_* and end_date_* fields, and maps the day numbers to fixed
        // ending-day LineNumbers.
        switch(terms_per_year)
        {
            case 4:
                // The chosen quarter's radio value becomes TriLastTerm.
                TriLastTerm = System.Convert.ToInt32(rbl_Quarters.SelectedItem.Value);

                // Select returns an empty array when a term code has no row in the term dates
                // table. The [0] index below then throws IndexOutOfRangeException.
                arrEnd = _dtTerms.Select("TermCode = " + (int)CstNames.CstDefTermDates.TermCode_Qtr1);
                DataRow[] arrEnd2, arrEnd3, arrEnd4;
                arrEnd2 = _dtTerms.Select("TermCode = " + (int)CstNames.CstDefTermDates.TermCode_Qtr2);
                arrEnd3 = _dtTerms.Select("TermCode = " + (int)CstNames.CstDefTermDates.TermCode_Qtr3);
                arrEnd4 = _dtTerms.Select("TermCode = " + (int)CstNames.CstDefTermDates.TermCode_Qtr4);

                // The day numbers go into the UPDATEs. The date strings come back later as the
                // Term line of the email log.
                end_day_1 = System.Convert.ToInt32(arrEnd[0]["DayNumber"]);
                end_day_2 = System.Convert.ToInt32(arrEnd2[0]["DayNumber"]);
                end_day_3 = System.Convert.ToInt32(arrEnd3[0]["DayNumber"]);
                end_day_4 = System.Convert.ToInt32(arrEnd4[0]["DayNumber"]);

                end_date_1 = arrEnd[0]["DayDate"].ToString();
                end_date_2 = arrEnd2[0]["DayDate"].ToString();
                end_date_3 = arrEnd3[0]["DayDate"].ToString();
                end_date_4 = arrEnd4[0]["DayDate"].ToString();

                reportCardEndDates =
                     "UPDATE " + this_endday_table_name + " SET Value = " + end_day_1 + " WHERE LineNumber = 2;" +
                     "UPDATE " + this_endday_table_name + " SET Value = " + end_day_2 + " WHERE LineNumber = 4;" +
                     "UPDATE " + this_endday_table_name + " SET Value = " + end_day_3 + " WHERE LineNumber = 6;" +
                     "UPDATE " + this_endday_table_name + " SET Value = " + end_day_4 + " WHERE LineNumber = 8;";

                break;
            case 2:
                // The chosen semester's radio value becomes TriLastTerm.
                TriLastTerm = System.Convert.ToInt32(rbl_Semesters.SelectedItem.Value);

                arrEnd = _dtTerms.Select("TermCode = " + (int)CstNames.CstDefTermDates.TermCode_Sem1);
                DataRow[] arrEndSemester2;
                arrEndSemester2 = _dtTerms.Select("TermCode = " + (int)CstNames.CstDefTermDates.TermCode_Sem2);

                end_day_1 = System.Convert.ToInt32(arrEnd[0]["DayNumber"]);
                end_day_2 = System.Convert.ToInt32(arrEndSemester2[0]["DayNumber"]);

                end_date_1 = arrEnd[0]["DayDate"].ToString();
                end_date_2 = arrEndSemester2[0]["DayDate"].ToString();

                reportCardEndDates =
                     "UPDATE " + this_endday_table_name + " SET Value = " + end_day_1 + " WHERE LineNumber = 4;" +
                     "UPDATE " + this_endday_table_name + " SET Value = " + end_day_2 + " WHERE LineNumber = 8;";

                break;
            case 8:
                DataRow[] arrTrimester1,arrTrimester2,arrTrimester3;

                // The chosen trimester's radio value becomes TriLastTerm.
                TriLastTerm = System.Convert.ToInt32(rbl_Trimesters.SelectedItem.Value);

                arrTrimester1 = _dtTerms.Select("TermCode = " + (int)CstNames.CstDefTermDates.TermCode_Tri1);
                arrTrimester2 = _dtTerms.Select("TermCode = " + (int)CstNames.CstDefTermDates.TermCode_Tri2);
                arrTrimester3 = _dtTerms.Select("TermCode = " + (int)CstNames.CstDefTermDates.TermCode_Tri3);

                end_day_1 = System.Convert.ToInt32(arrTrimester1[0]["DayNumber"]);
                end_day_2 = System.Convert.ToInt32(arrTrimester2[0]["DayNumber"]);
                end_day_3 = System.Convert.ToInt32(arrTrimester3[0]["DayNumber"]);

                end_date_1 = arrTrimester1[0]["DayDate"].ToString();
                end_date_2 = arrTrimester2[0]["DayDate"].ToString();
                end_date_3 = arrTrimester3[0]["DayDate"].ToString();

                reportCardEndDates =
                     "UPDATE " + this_endday_table_name + " SET Value = " + end_day_1 + " WHERE LineNumber = 3;" +
                     "UPDATE " + this_endday_table_name + " SET Value = " + end_day_2 + " WHERE LineNumber = 5;" +
                     "UPDATE " + this_endday_table_name + " SET Value = " + end_day_3 + " WHERE LineNumber = 8;";

                break;
            case 11:
                DataRow[] arrHex1,arrHex2,arrHex3,arrHex4,arrHex5,arrHex6;

                // The chosen Hex term's radio value becomes TriLastTerm.
                TriLastTerm = System.Convert.ToInt32(rbl_Weeks.SelectedItem.Value);

                arrHex1 = _dtTerms.Select("TermCode = " + (int)CstNames.CstDefTermDates.TermCode_Hex1);
                arrHex2 = _dtTerms.Select("TermCode = " + (int)CstNames.CstDefTermDates.TermCode_Hex2);
                arrHex3 = _dtTerms.Select("TermCode = " + (int)CstNames.CstDefTermDates.TermCode_Hex3);
                arrHex4 = _dtTerms.Select("TermCode = " + (int)CstNames.CstDefTermDates.TermCode_Hex4);
                arrHex5 = _dtTerms.Select("TermCode = " + (int)CstNames.CstDefTermDates.TermCode_Hex5);
                arrHex6 = _dtTerms.Select("TermCode = " + (int)CstNames.CstDefTermDates.TermCode_Hex6);

                end_day_1 = System.Convert.ToInt32(arrHex1[0]["DayNumber"]);
                end_day_2 = System.Convert.ToInt32(arrHex2[0]["DayNumber"]);
                end_day_3 = System.Convert.ToInt32(arrHex3[0]["DayNumber"]);
                end_day_4 = System.Convert.ToInt32(arrHex4[0]["DayNumber"]);
                end_day_5 = System.Convert.ToInt32(arrHex5[0]["DayNumber"]);
                end_day_6 = System.Convert.ToInt32(arrHex6[0]["DayNumber"]);

                end_date_1 = arrHex1[0]["DayDate"].ToString();
                end_date_2 = arrHex2[0]["DayDate"].ToString();
                end_date_3 = arrHex3[0]["DayDate"].ToString();
                end_date_4 = arrHex4[0]["DayDate"].ToString();
                end_date_5 = arrHex5[0]["DayDate"].ToString();
                end_date_6 = arrHex6[0]["DayDate"].ToString();

                reportCardEndDates =
                     "UPDATE " + this_endday_table_name + " SET Value = " + end_day_1 + " WHERE LineNumber = 1;" +
                     "UPDATE " + this_endday_table_name + " SET Value = " + end_day_2 + " WHERE LineNumber = 3;" +
                     "UPDATE " + this_endday_table_name + " SET Value = " + end_day_3 + " WHERE LineNumber = 4;" +
                     "UPDATE " + this_endday_table_name + " SET Value = " + end_day_4 + " WHERE LineNumber = 5;" +
                     "UPDATE " + this_endday_table_name + " SET Value = " + end_day_5 + " WHERE LineNumber = 7;" +
                     "UPDATE " + this_endday_table_name + " SET Value = " + end_day_6 + " WHERE LineNumber = 8;";

                break;
            case 35:
                // The chosen summer radio value becomes TriLastTerm.
                TriLastTerm = System.Convert.ToInt32(rbl_Summer.SelectedItem.Value);
                DataRow[] arrSummer = _dtTerms.Select("TermCode = " + (int)CstNames.CstDefTermDates.TermCode_Summer);

                end_day_1 = System.Convert.ToInt32(arrSummer[0]["DayNumber"]);

                end_date_1 = arrSummer[0]["DayDate"].ToString();

                reportCardEndDates = "UPDATE " + this_endday_table_name + " SET Value = " + end_day_1 + " WHERE LineNumber = 9;";

                break;
        }
        // All UPDATEs run as one transaction before anything is read back. This write also happens
        // when the default listing is printed, even though the listing never reads the ending
        // days.
        DataAccess.RunNonQueryTransaction(reportCardEndDates);

        // ====================================

        // create the where clause for the query that gets the student info
        studentIDWhereClause = "";

        // Set from the layout's attendance items. Each flag that is true makes the student loop
        // count attendance for that term type.
        bool isAttendanceBySemester = false;
        bool isAttendanceByQuarter = false;
        bool isAttendanceByTrimester = false;
        bool isAttendanceByHexter = false;
        bool isAttendanceBySummer = false;

        // Every fragment begins with AND, so it can follow the building test in each query.
        // Numeric bounds go through SqlNumberOnly, so text that is not a whole number becomes 0.
        switch (student_select_opt)
        {
            case "S":           // range of student ids
                // Range of StudentIDs, members only, leaving out students whose grade is 98.
                // Bounds of 100 and 250 give s.StudentID BETWEEN 100 AND 250 followed by those two
                // tests.
                studentIDWhereClause = "AND s.StudentID BETWEEN " + SqlNumberOnly(student_from) +
                                       " AND " + SqlNumberOnly(student_to) + " AND s.IsMember = 1 AND s.Grade <> 98 ";
                break;
            case "R":           // given set of student ids
                // Listed students are taken without the membership test. The printing and emailing
                // loops likewise accept non-members when this option is selected.
                studentIDWhereClause = "AND s.StudentID IN (" + student_ids + ") ";
                break;
            case "G":           // grade range            
                studentIDWhereClause = "AND s.Grade BETWEEN " + SqlNumberOnly(student_grade_from) +
                                       " AND " + SqlNumberOnly(student_grade_to) + " AND s.IsMember = 1 ";

                // The clause is rebuilt starting from the membership test alone. The grade
                // conditions are appended by the kindergarten and grade branches below.
                studentIDWhereClause = "AND s.IsMember = 1 ";

                // A bound containing K names a kindergarten group, with the group digit as its
                // second character, so such a value must be at least two characters long. When
                // both bounds contain K, only grade 0 students can match.
                if (student_grade_from.Contains("K") && student_grade_to.Contains("K"))
                {
                    string K_from = SqlNumberOnly(student_grade_from.Substring(1, 1));
                    string K_to = SqlNumberOnly(student_grade_to.Substring(1, 1));

                    // An upper bound of K0 is read as the top of the range. From K2 to K0 selects
                    // groups 2 through 6 or group 0, all in grade 0.
                    if (K_from != "0" && K_to == "0")
                    {
                        studentIDWhereClause = studentIDWhereClause +
                        "AND (s.KindergartenGroup = 0 OR s.KindergartenGroup BETWEEN " + K_from + " AND 6) " +
                        "AND s.Grade = 0 ";
                    }
                    else
                    {
                        // Otherwise the groups form a plain range. K1 to K3 gives
                        // KindergartenGroup BETWEEN 1 AND 3 with grade 0.
                        studentIDWhereClause = studentIDWhereClause +
                        "AND s.KindergartenGroup BETWEEN " + K_from + " AND " + K_to + " " +
                        "AND s.Grade = 0 ";
                    }
                }
                else
                {
                    string K_from;
                    // The lower bound is a kindergarten group and the upper bound is a grade. The
                    // kindergarten groups from the lower bound are combined by OR with grades 1
                    // through the upper bound.
                    if (student_grade_from.Contains("K") && (!student_grade_to.Contains("K")))
                    {
                        K_from = SqlNumberOnly(student_grade_from.Substring(1, 1));
                        if (K_from != "0")
                        {
                            // From K2 to 5 selects groups 2 through 6 and group 0 in grade 0, or
                            // grades 1 through 5.
                            studentIDWhereClause = studentIDWhereClause +
                            "AND (((s.KindergartenGroup BETWEEN " +
                            K_from + " AND 6 AND s.Grade = 0) " +
                            "OR (s.KindergartenGroup = 0 AND s.Grade = 0)) " +
                            "OR (s.Grade BETWEEN 1 AND " + SqlNumberOnly(student_grade_to) + ")) ";
                        }
                        else
                        {
                            // From K0 to 5 selects group 0 in grade 0, or grades 1 through 5.
                            studentIDWhereClause = studentIDWhereClause +
                            "AND ((s.KindergartenGroup = " + K_from + " AND s.Grade = 0) " +
                            "OR (s.Grade BETWEEN 1 AND " + SqlNumberOnly(student_grade_to) + ")) ";
                        }
                    }
                    else
                    {
                        // Neither bound is kindergarten, or only the upper one is, so this is a
                        // plain grade range. For example, 3 to 6 gives s.Grade BETWEEN 3 AND 6,
                        // and a bound containing K becomes 0 through SqlNumberOnly.
                        studentIDWhereClause = studentIDWhereClause + "AND s.Grade BETWEEN " + SqlNumberOnly(student_grade_from) +
                                          " AND " + SqlNumberOnly(student_grade_to) + " ";
                    }
                }
                break;
            case "A":           // homeroom (advisor) range
                // Homeroom range, members only, leaving out grade 98 as in option S.
                studentIDWhereClause = "AND s.Homeroom BETWEEN " + SqlNumberOnly(advisor_from) +
                                       " AND " + SqlNumberOnly(advisor_to) + " AND s.IsMember = 1 AND s.Grade <> 98 ";
                break;
        }

        // ====================================

        // Get Student Schedule Information
        string student_query_inc =
            "SELECT scr2.StuRefNum " +
            ", scr2.FamilyNumber " +
            ", scr2.IsIncludeInMailings " +
            ", scr2.RecordType " +
            ", scr2.IsUsed " +
            ", c.* " +
            "FROM " + this_student_table_name + " s2 " +
            "JOIN " + contact_relatn_table_name + " scr2 ON s2.StuRefNum = scr2.StuRefNum " +
            "JOIN " + contacts_table_name + " c ON scr2.FamRefNum = c.FamRefNum " +
            "WHERE scr2.IsIncludeInMailings = 1" +
            " AND scr2.RecordType = 1" +
            " AND scr2.IsUsed = 1 ";

        // One row per matching student, with the homeroom teacher, the credit totals carried in
        // ScheduleGradesOther, and a mailing contact. The inner JOIN on ScheduleGradesOther drops
        // students who have no row there. The contact comes from a derived table of contacts
        // flagged for mailings, with record type 1 and in use. The LEFT JOIN keeps students who
        // have no such contact, with null contact columns. A student with several such contacts
        // appears once per contact. Null Transported and ResidentStatus become 0.
        DataTable dtStudents = DataAccess.RunSqlQuerywithDataTable(

            "SELECT s.StuRefNum " +
            ", s.StudentID " +
            ", CONCAT(s.LastName, ', ', s.FirstName, ' ', IFNULL(s.MiddleName, '')) " +
            " AS StudentName " +
            ", s.Grade " +
            ", s.IsInHonorRoll " +
            ", t.Teacher " +
            // transported
            ", (CASE WHEN s.Transported IS NULL THEN 0 ELSE s.Transported END) " +
            " AS Transported " +
            // residentstatus
            ", (CASE WHEN s.ResidentStatus IS NULL THEN 0 ELSE s.ResidentStatus END) " +
            " AS ResidentStatus " +
            // credit earned in previous terms
            ", sgo.Earned AS PrevCreditEarned " +
            ", sgo.Attempted AS PrevCreditAttempted " +
            ", sgo.GradePoints AS PrevGradePoints " +
            ", sgo.PrevNumRaisedGrades " +
            ", CONCAT(IFNULL(scr.FirstName,''), ' ', IFNULL(scr.LastName,'')) " +
            "AS ContactName " +
            ", scr.Address AS ContactAddress1 " +
            ", CONCAT(scr.City, ', ', scr.State, '  ', scr.Zip) " +
            "AS ContactAddress2 " +

            "FROM " + this_student_table_name + " s " +
            "JOIN " + this_grades_table_other + " sgo ON s.StuRefNum = sgo.StuRefNum " +
            "LEFT JOIN " + syeinfo_teachers_table_name + " t ON t.TeacherNumber = s.Homeroom " +
            "LEFT JOIN (" + student_query_inc + ") scr ON s.StuRefNum = scr.StuRefNum " +
            "WHERE s.DbBuildingNumber = " + this_BldgNumStr + " " +
            studentIDWhereClause + ";"
        );

        //
        // STANDARDS AND BENCHMARKS SPECIAL GRADES----------------------------------
        // without a selected form the default listing is printed
        //

        if (lbox_DesignForms.SelectedIndex < 0)
        {
            // No design form is selected. The fixed listing is built from the four result tables,
            // drawn page by page and returned to the browser. This block always returns, whether
            // or not anything was found.
            string sbstanding_table_name = SqlTableDefinitions.GetYearAndBuildingNumTablename("SB_BenchmarkResultsCalculated");
            string sbstanding_std_table_name = SqlTableDefinitions.GetYearAndBuildingNumTablename("SB_StandardResultsCalculated");

            string subjectAreaDesc_table_stem = "SB_SubjectAreas";
            string subjectAreaDesc_table_name = SqlTableDefinitions.GetYearAndBuildingNumTablename(subjectAreaDesc_table_stem);

            string benchmarkGroupDesc_table_stem = "SB_BenchmarkGroups";
            string benchmarkGroupDesc_table_name = SqlTableDefinitions.GetYearAndBuildingNumTablename(benchmarkGroupDesc_table_stem);

            string benchmarkInstanceDesc_table_stem = "SB_BenchmarkInstances";
            string benchmarkInstanceDesc_table_name = SqlTableDefinitions.GetYearAndBuildingNumTablename(benchmarkInstanceDesc_table_stem);

            string standardInstanceDesc_table_stem = "SB_StandardInstances";
            string standardInstanceDesc_table_name = SqlTableDefinitions.GetYearAndBuildingNumTablename(standardInstanceDesc_table_stem);

            // Listing rows. Every column except Date is text, so the sort below compares IDs as
            // strings: standard 10 sorts before standard 9.
            DataTable dt_sb_grades = new DataTable();

            DataRow arow_sbgrades = null;

            DataColumn column = new DataColumn("StuRefNum", typeof(System.String));
            dt_sb_grades.Columns.Add(column);

            column = new DataColumn("StudentName", typeof(System.String));
            dt_sb_grades.Columns.Add(column);

            column = new DataColumn("SubjectAreaName", typeof(System.String));
            dt_sb_grades.Columns.Add(column);

            column = new DataColumn("StandardName", typeof(System.String));
            dt_sb_grades.Columns.Add(column);

            column = new DataColumn("BenchmarkName", typeof(System.String));
            dt_sb_grades.Columns.Add(column);

            column = new DataColumn("Instance", typeof(System.String));
            dt_sb_grades.Columns.Add(column);

            column = new DataColumn("Year", typeof(System.String));
            dt_sb_grades.Columns.Add(column);

            column = new DataColumn("Grade", typeof(System.String));
            dt_sb_grades.Columns.Add(column);

            column = new DataColumn("Term", typeof(System.String));
            dt_sb_grades.Columns.Add(column);

            column = new DataColumn("Date", typeof(System.DateTime));
            dt_sb_grades.Columns.Add(column);

            column = new DataColumn("ResultID", typeof(System.String));
            dt_sb_grades.Columns.Add(column);

            column = new DataColumn("ResultPct", typeof(System.String));
            dt_sb_grades.Columns.Add(column);

            column = new DataColumn("Comment", typeof(System.String));
            dt_sb_grades.Columns.Add(column);

            column = new DataColumn("Teacher", typeof(System.String));
            dt_sb_grades.Columns.Add(column);

            column = new DataColumn("SubjectAreaID", typeof(System.String));
            dt_sb_grades.Columns.Add(column);

            column = new DataColumn("StandardID", typeof(System.String));
            dt_sb_grades.Columns.Add(column);

            column = new DataColumn("BenchmarkGroupID", typeof(System.String));
            dt_sb_grades.Columns.Add(column);

            column = new DataColumn("BenchmarkID", typeof(System.String));
            dt_sb_grades.Columns.Add(column);

            column = new DataColumn("InstanceID", typeof(System.String));
            dt_sb_grades.Columns.Add(column);

            // Cutoff table for the percentage mapping. It stays empty when the building lacks the
            // standards and benchmarks license, and then no calculated row gets a ResultID.
            DataTable resultRows = new DataTable();

            if (Lic_Specs.CurrentBuildingSpecs().lic_StdsAndBenchmarks)
            {
                string table_def_stem = "SB_ResultDefs";
                string this_table_def_name = SqlTableDefinitions.GetYearAndBuildingNumTablename(table_def_stem);

                // Sorted per subject area with the highest cutoff first, so the first row a score
                // reaches is the highest result it earns.
                string SB_Query = "SELECT SubjectAreaID, ID, Cutoff AS CutoffMod " +
                                  "FROM " + this_table_def_name + " " +
                                  "ORDER BY SubjectAreaID, Cutoff DESC";

                resultRows = DataAccess.RunSqlQuerywithDataTable(SB_Query);
            }

            string last_result_id = "";

            // Raw benchmark results, joined to their group, instance, benchmark, subject area and
            // standard descriptions. Every join is an inner join, so a result whose description
            // row is missing is left out. The student filter limits the rows to the selected
            // students of this building.
            string StdsBenchmarks =
                "SELECT ssa.Name AS SubjectAreaName " +
                ", ss.Name AS StandardName " +
                ", sb.Name AS BenchmarkName " +
                ", sbg.Name AS BenchmarkGroupName " +
                ", sbi.ID AS InstanceName " +
                ", s.FirstName " +
                ", s.MiddleName " +
                ", s.LastName " +
                ", s.StuRefNum " +
                ", s.Grade " +
                ", sbr.* " +
                "FROM " + benchmark_result_table_name + " sbr " +
                "JOIN " + this_student_table_name + " s ON sbr.StuRefNum = s.StuRefNum " +
                "JOIN " + benchmarkGroupDesc_table_name + " sbg ON sbr.BenchmarkGroupID = sbg.ID " +
                "JOIN " + benchmarkInstanceDesc_table_name + " sbi ON " +
                "sbr.SubjectAreaID = sbi.SubjectAreaID " +
                "AND sbr.StandardID = sbi.StandardID " +
                "AND sbr.BenchmarkGroupID = sbi.BenchmarkGroupID " +
                "AND sbr.BenchmarkID = sbi.BenchmarkID " +
                "AND sbr.BenchmarkInstanceID = sbi.ID " +
                "JOIN " + benchmark_desc_table_name + " sb ON " +
                "sbr.SubjectAreaID = sb.SubjectAreaID " +
                "AND sbr.StandardID = sb.StandardID " +
                "AND sbr.BenchmarkGroupID = sb.BenchmarkGroupID " +
                "AND sbr.BenchmarkID = sb.ID " +
                "JOIN " + subjectAreaDesc_table_name + " ssa ON sbr.SubjectAreaID = ssa.ID " +
                "JOIN " + standard_desc_table_name + " ss ON " +
                "sbr.SubjectAreaID = ss.SubjectAreaID AND sbr.StandardID = ss.ID " +
                "WHERE s.DbBuildingNumber = " + this_BldgNumStr + " " + studentIDWhereClause;

            DataTable dtStdsBenchmarks = DataAccess.RunSqlQuerywithDataTable(StdsBenchmarks);

            string instance_name = "";
            string instance_id = "";

            // Copies each result into a listing row. The other three sources repeat the same
            // copying with small differences.
            foreach (DataRow drStdsBenchmarks in dtStdsBenchmarks.Rows)
            {
                arow_sbgrades = dt_sb_grades.NewRow();
                arow_sbgrades["StuRefNum"] = drStdsBenchmarks["StuRefNum"];
                arow_sbgrades["StudentName"] = drStdsBenchmarks["LastName"].ToString() + ", " +
                    drStdsBenchmarks["FirstName"].ToString() + " " + drStdsBenchmarks["MiddleName"].ToString();
                arow_sbgrades["SubjectAreaID"] = drStdsBenchmarks["SubjectAreaID"];
                arow_sbgrades["StandardID"] = drStdsBenchmarks["StandardID"];
                arow_sbgrades["BenchmarkGroupID"] = drStdsBenchmarks["BenchmarkGroupID"];
                arow_sbgrades["BenchmarkID"] = drStdsBenchmarks["BenchmarkID"];
                arow_sbgrades["InstanceID"] = drStdsBenchmarks["BenchmarkInstanceID"];
                // Grade comes from the result's GradeLevel, not from the student's current grade.
                arow_sbgrades["Grade"] = drStdsBenchmarks["GradeLevel"];
                arow_sbgrades["Year"] = drStdsBenchmarks["Year"];
                arow_sbgrades["Term"] = drStdsBenchmarks["Term"];
                arow_sbgrades["Teacher"] = drStdsBenchmarks["Teacher"];
                arow_sbgrades["Date"] = drStdsBenchmarks["Date"];
                arow_sbgrades["ResultID"] = drStdsBenchmarks["ResultID"];
                arow_sbgrades["Comment"] = drStdsBenchmarks["Comment"];
                // Labels carry their IDs. Subject area 2 named Reading becomes 2 Reading.
                // Standards get a Standard prefix, and benchmarks get a Benchmark prefix followed
                // by the group ID and the benchmark ID.
                arow_sbgrades["SubjectAreaName"] = drStdsBenchmarks["SubjectAreaID"].ToString() + " " + drStdsBenchmarks["SubjectAreaName"].ToString();
                arow_sbgrades["StandardName"] = "Standard " + drStdsBenchmarks["StandardID"].ToString() + " " + drStdsBenchmarks["StandardName"].ToString();
                arow_sbgrades["BenchmarkName"] = "Benchmark " + drStdsBenchmarks["BenchmarkGroupID"].ToString() + " " +
                                                 drStdsBenchmarks["BenchmarkID"].ToString() + " " + drStdsBenchmarks["BenchmarkName"].ToString();
                instance_name = drStdsBenchmarks["InstanceName"].ToString();
                instance_id = drStdsBenchmarks["BenchmarkInstanceID"].ToString();
                // The instance label comes from DetermineInstanceName, given the instance name and
                // the instance ID.
                arow_sbgrades["Instance"] = DetermineInstanceName(instance_name, instance_id);
                // A row that has neither a result ID nor a comment after trimming is not listed.
                if(arow_sbgrades["ResultID"].ToString().Trim() != "" || arow_sbgrades["Comment"].ToString().Trim() != "")
                {
                    dt_sb_grades.Rows.Add(arow_sbgrades);
                }
            }

            // HOLD_VALUE receives the result ID that a calculated percentage maps to.
            string HOLD_VALUE = "";
            double percentage_0to100 = 0;

            // Second source: calculated benchmark results, joined the same way as the raw ones.
            // These rows carry a ResultPercent, which is shown in the % column and mapped to a
            // ResultID.
            StdsBenchmarks =
                "SELECT ssa.Name AS SubjectAreaName " +
                ", ss.Name AS StandardName " +
                ", sb.Name AS BenchmarkName " +
                ", sbg.Name AS BenchmarkGroupName " +
                ", sbi.ID AS InstanceName " +
                ", s.FirstName " +
                ", s.LastName " +
                ", s.MiddleName " +
                ", s.StuRefNum " +
                ", s.Grade " +
                ", sbr.* " +
                "FROM " + sbstanding_table_name + " sbr " +
                "JOIN " + this_student_table_name + " s ON sbr.StuRefNum = s.StuRefNum " +
                "JOIN " + benchmarkGroupDesc_table_name + " sbg ON sbr.BenchmarkGroupID = sbg.ID " +
                "JOIN " + benchmarkInstanceDesc_table_name + " sbi ON " +
                "sbr.SubjectAreaID = sbi.SubjectAreaID " +
                "AND sbr.StandardID = sbi.StandardID " +
                "AND sbr.BenchmarkGroupID = sbi.BenchmarkGroupID " +
                "AND sbr.BenchmarkID = sbi.BenchmarkID " +
                "AND sbr.BenchmarkInstanceID = sbi.ID " +
                "JOIN " + benchmark_desc_table_name + " sb ON " +
                "sbr.SubjectAreaID = sb.SubjectAreaID " +
                "AND sbr.StandardID = sb.StandardID " +
                "AND sbr.BenchmarkGroupID = sb.BenchmarkGroupID " +
                "AND sbr.BenchmarkID = sb.ID " +
                "JOIN " + subjectAreaDesc_table_name + " ssa ON sbr.SubjectAreaID = ssa.ID " +
                "JOIN " + standard_desc_table_name + " ss ON " +
                "sbr.SubjectAreaID = ss.SubjectAreaID " +
                "AND sbr.StandardID = ss.ID " +
                "WHERE s.DbBuildingNumber = " + this_BldgNumStr + " " + studentIDWhereClause;

            dtStdsBenchmarks = DataAccess.RunSqlQuerywithDataTable(StdsBenchmarks);

            foreach (DataRow drStdsBenchmarks in dtStdsBenchmarks.Rows)
            {
                arow_sbgrades = dt_sb_grades.NewRow();
                arow_sbgrades["StuRefNum"] = drStdsBenchmarks["StuRefNum"];
                arow_sbgrades["StudentName"] = drStdsBenchmarks["LastName"].ToString() + ", " +
                    drStdsBenchmarks["FirstName"].ToString() + " " + drStdsBenchmarks["MiddleName"].ToString();
                arow_sbgrades["SubjectAreaID"] = drStdsBenchmarks["SubjectAreaID"];
                arow_sbgrades["StandardID"] = drStdsBenchmarks["StandardID"];
                arow_sbgrades["BenchmarkGroupID"] = drStdsBenchmarks["BenchmarkGroupID"];
                arow_sbgrades["BenchmarkID"] = drStdsBenchmarks["BenchmarkID"];
                arow_sbgrades["InstanceID"] = drStdsBenchmarks["BenchmarkInstanceID"];
                arow_sbgrades["Grade"] = drStdsBenchmarks["GradeLevel"];
                arow_sbgrades["Year"] = drStdsBenchmarks["Year"];
                arow_sbgrades["Term"] = drStdsBenchmarks["Term"];
                arow_sbgrades["Teacher"] = drStdsBenchmarks["Teacher"];
                arow_sbgrades["Date"] = drStdsBenchmarks["Date"];
                // The raw percentage is kept for the % column. The mapped ID is worked out below.
                arow_sbgrades["ResultPct"] = drStdsBenchmarks["ResultPercent"];
                arow_sbgrades["Comment"] = drStdsBenchmarks["Comment"];
                arow_sbgrades["SubjectAreaName"] = drStdsBenchmarks["SubjectAreaID"].ToString() + " " + drStdsBenchmarks["SubjectAreaName"].ToString();
                arow_sbgrades["StandardName"] = "Standard " + drStdsBenchmarks["StandardID"].ToString() + " " +
                                                drStdsBenchmarks["StandardName"].ToString();
                arow_sbgrades["BenchmarkName"] = "Benchmark " + drStdsBenchmarks["BenchmarkGroupID"].ToString() + " " +
                                                 drStdsBenchmarks["BenchmarkID"].ToString() + " " + drStdsBenchmarks["BenchmarkName"].ToString();
                instance_name = drStdsBenchmarks["InstanceName"].ToString();
                instance_id = drStdsBenchmarks["BenchmarkInstanceID"].ToString();
                arow_sbgrades["Instance"] = DetermineInstanceName(instance_name, instance_id);

                percentage_0to100 = 0;
                result_percent = System.Convert.ToDouble(drStdsBenchmarks["ResultPercent"]);
                result_percent = result_percent * 10;
                percentage_0to100 = (Math.Round(result_percent, 0, MidpointRounding.AwayFromZero));
                percentage_0to100 = percentage_0to100 / 10;
                result_percent = percentage_0to100 / 10;
                if (result_percent < 0) result_percent = 0;
                percentage_0to100 = (Math.Round(result_percent, 0, MidpointRounding.AwayFromZero));

                // The subject area ID is cleaned before it is quoted inside the DataTable.Select
                // filter.
                string one_subjectareaid = Common_thread_safe.CleanDataTableSelectLiterals(
                    drStdsBenchmarks["SubjectAreaID"].ToString());
                // Cutoffs for this subject area only, highest first.
                DataRow[] resultRows2 = resultRows.Select("SubjectAreaID='" + one_subjectareaid + "'", "CutoffMod DESC");
                HOLD_VALUE = "";
                last_result_id = "";
                // The first cutoff the rounded score reaches wins. With cutoffs 8, 5 and 2 for IDs
                // A, B and C, a score of 6 gives B. When no cutoff is reached, the ID of the last
                // row visited, which has the lowest cutoff, is used, so a score of 1 gives C. A
                // subject area with no cutoffs yields an empty ID.
                foreach (DataRow r in resultRows2)
                {
                    last_result_id = r["ID"].ToString();
                    if (percentage_0to100 >= System.Convert.ToDouble(r["CutoffMod"]))
                    {
                        HOLD_VALUE = last_result_id;
                        break;
                    }
                }

                if (HOLD_VALUE.Length < 1)
                {
                    HOLD_VALUE = last_result_id;
                }

                arow_sbgrades["ResultID"] = HOLD_VALUE;
                // As with raw rows, the row is listed only if it ended up with an ID or a comment.
                if (arow_sbgrades["ResultID"].ToString().Trim() != "" || arow_sbgrades["Comment"].ToString().Trim() != "")
                {
                    dt_sb_grades.Rows.Add(arow_sbgrades);
                }
            }

            // Third source: raw standard results. The instance join is a LEFT JOIN, so a standard
            // without an instance still appears, with an empty InstanceName.
            StdsBenchmarks =
                "SELECT ssa.Name AS SubjectAreaName " +
                ", ss.Name AS StandardName " +
                ", IF(si.ID is null, '', si.ID) AS InstanceName " +
                ", s.FirstName " +
                ", s.LastName " +
                ", s.MiddleName " +
                ", s.StuRefNum " +
                ", s.Grade " +
                ", sr.* " +
                "FROM " + standard_result_table_name + " sr " +
                "JOIN " + this_student_table_name + " s ON sr.StuRefNum = s.StuRefNum " +
                "LEFT JOIN " + standardInstanceDesc_table_name + " si " +
                "ON sr.SubjectAreaID = si.SubjectAreaID " +
                "AND sr.StandardID = si.StandardID " +
                "AND sr.StandardInstanceID = si.ID " +
                "JOIN " + subjectAreaDesc_table_name + " ssa ON sr.SubjectAreaID = ssa.ID " +
                "JOIN " + standard_desc_table_name + " ss ON " +
                "sr.SubjectAreaID = ss.SubjectAreaID " +
                "AND sr.StandardID = ss.ID " +
                "WHERE s.DbBuildingNumber = " + this_BldgNumStr + " " + studentIDWhereClause;

            dtStdsBenchmarks = DataAccess.RunSqlQuerywithDataTable(StdsBenchmarks);

            foreach (DataRow drStdsBenchmarks in dtStdsBenchmarks.Rows)
            {
                arow_sbgrades = dt_sb_grades.NewRow();
                arow_sbgrades["StuRefNum"] = drStdsBenchmarks["StuRefNum"];
                arow_sbgrades["StudentName"] = drStdsBenchmarks["LastName"].ToString() + ", " +
                    drStdsBenchmarks["FirstName"].ToString() + " " + drStdsBenchmarks["MiddleName"].ToString();
                arow_sbgrades["SubjectAreaID"] = drStdsBenchmarks["SubjectAreaID"];
                arow_sbgrades["StandardID"] = drStdsBenchmarks["StandardID"];
                // Standard rows have no benchmark, so a single space fills the benchmark columns.
                // This makes them sort together and lets the drawing loop skip the benchmark
                // heading.
                arow_sbgrades["BenchmarkGroupID"] = " ";
                arow_sbgrades["BenchmarkID"] = " ";
                arow_sbgrades["InstanceID"] = drStdsBenchmarks["StandardInstanceID"];
                arow_sbgrades["Grade"] = drStdsBenchmarks["GradeLevel"];
                arow_sbgrades["Year"] = drStdsBenchmarks["Year"];
                arow_sbgrades["Term"] = drStdsBenchmarks["Term"];
                arow_sbgrades["Teacher"] = drStdsBenchmarks["Teacher"];
                arow_sbgrades["Date"] = drStdsBenchmarks["Date"];
                arow_sbgrades["ResultID"] = drStdsBenchmarks["ResultID"];
                arow_sbgrades["Comment"] = drStdsBenchmarks["Comment"];
                arow_sbgrades["SubjectAreaName"] = drStdsBenchmarks["SubjectAreaID"].ToString() + " " + drStdsBenchmarks["SubjectAreaName"].ToString();
                arow_sbgrades["StandardName"] = "Standard " + drStdsBenchmarks["StandardID"].ToString() + " " +
                                            drStdsBenchmarks["StandardName"].ToString();
                // The single space has length 1, so it fails the Length > 1 test in the drawing
                // loop and no benchmark heading is drawn for standard rows.
                arow_sbgrades["BenchmarkName"] = " ";
                instance_name = drStdsBenchmarks["InstanceName"].ToString();
                instance_id = drStdsBenchmarks["StandardInstanceID"].ToString();
                arow_sbgrades["Instance"] = DetermineInstanceName(instance_name, instance_id);
                if (arow_sbgrades["ResultID"].ToString().Trim() != "" || arow_sbgrades["Comment"].ToString().Trim() != "")
                {
                    dt_sb_grades.Rows.Add(arow_sbgrades);
                }
            }

            // Fourth source: calculated standard results. They use the same percentage mapping as
            // the calculated benchmarks.
            StdsBenchmarks =
                "SELECT ssa.Name AS SubjectAreaName " +
                ", ss.Name AS StandardName " +
                ", IF(si.ID is null, '', si.ID) AS InstanceName " +
                ", s.FirstName " +
                ", s.LastName " +
                ", s.MiddleName " +
                ", s.StuRefNum " +
                ", s.Grade " +
                ", sr.* " +
                "FROM " + sbstanding_std_table_name + " sr " +
                "JOIN " + this_student_table_name + " s ON sr.StuRefNum = s.StuRefNum " +
                "LEFT JOIN " + standardInstanceDesc_table_name + " si " +
                "ON sr.SubjectAreaID = si.SubjectAreaID " +
                "AND sr.StandardID = si.StandardID " +
                "AND sr.StandardInstanceID = si.ID " +
                "JOIN " + subjectAreaDesc_table_name + " ssa ON " +
                "sr.SubjectAreaID = ssa.ID " +
                "JOIN " + standard_desc_table_name + " ss ON " +
                "sr.SubjectAreaID = ss.SubjectAreaID " +
                "AND sr.StandardID = ss.ID " +
                "WHERE s.DbBuildingNumber = " + this_BldgNumStr + " " + studentIDWhereClause;

            dtStdsBenchmarks = DataAccess.RunSqlQuerywithDataTable(StdsBenchmarks);

            percentage_0to100 = 0;

            foreach (DataRow drStdsBenchmarks in dtStdsBenchmarks.Rows)
            {
                arow_sbgrades = dt_sb_grades.NewRow();
                arow_sbgrades["StuRefNum"] = drStdsBenchmarks["StuRefNum"];
                arow_sbgrades["StudentName"] = drStdsBenchmarks["LastName"].ToString() + ", " +
                    drStdsBenchmarks["FirstName"].ToString() + " " + drStdsBenchmarks["MiddleName"].ToString();
                arow_sbgrades["SubjectAreaID"] = drStdsBenchmarks["SubjectAreaID"];
                arow_sbgrades["StandardID"] = drStdsBenchmarks["StandardID"];
                arow_sbgrades["BenchmarkGroupID"] = " ";
                arow_sbgrades["BenchmarkID"] = " ";
                arow_sbgrades["InstanceID"] = drStdsBenchmarks["StandardInstanceID"];
                arow_sbgrades["Grade"] = drStdsBenchmarks["GradeLevel"];
                arow_sbgrades["Year"] = drStdsBenchmarks["Year"];
                arow_sbgrades["Term"] = drStdsBenchmarks["Term"];
                arow_sbgrades["Teacher"] = drStdsBenchmarks["Teacher"];
                arow_sbgrades["Date"] = drStdsBenchmarks["Date"];
                arow_sbgrades["ResultPct"] = drStdsBenchmarks["ResultPercent"];
                arow_sbgrades["Comment"] = drStdsBenchmarks["Comment"];
                arow_sbgrades["SubjectAreaName"] = drStdsBenchmarks["SubjectAreaID"].ToString() + " " + drStdsBenchmarks["SubjectAreaName"].ToString();
                arow_sbgrades["StandardName"] = "Standard " + drStdsBenchmarks["StandardID"].ToString() + " " +
                                                drStdsBenchmarks["StandardName"].ToString();
                arow_sbgrades["BenchmarkName"] = " ";
                instance_name = drStdsBenchmarks["InstanceName"].ToString();
                instance_id = drStdsBenchmarks["StandardInstanceID"].ToString();
                arow_sbgrades["Instance"] = DetermineInstanceName(instance_name, instance_id);
                // Same two-step rescaling and clamping as for calculated benchmarks.
                percentage_0to100 = 0;
                result_percent = System.Convert.ToDouble(drStdsBenchmarks["ResultPercent"]);
                result_percent = result_percent * 10;
                percentage_0to100 = (Math.Round(result_percent, 0, MidpointRounding.AwayFromZero));
                percentage_0to100 = percentage_0to100 / 10;
                result_percent = percentage_0to100 / 10;
                if (result_percent < 0) result_percent = 0;
                percentage_0to100 = (Math.Round(result_percent, 0, MidpointRounding.AwayFromZero));

                string one_subjectareaid = Common_thread_safe.CleanDataTableSelectLiterals(
                    drStdsBenchmarks["SubjectAreaID"].ToString());
                DataRow[] resultRows2 = resultRows.Select("SubjectAreaID='" + one_subjectareaid + "'", "CutoffMod DESC");
                HOLD_VALUE = "";
                last_result_id = "";
                // Same first-reached cutoff rule, falling back to the ID with the lowest cutoff.
                foreach (DataRow r in resultRows2)
                {
                    last_result_id = r["ID"].ToString();
                    if (percentage_0to100 >= System.Convert.ToDouble(r["CutoffMod"]))
                    {
                        HOLD_VALUE = last_result_id;
                        break;
                    }
                }

                if (HOLD_VALUE.Length < 1)
                {
                    HOLD_VALUE = last_result_id;
                }

                arow_sbgrades["ResultID"] = HOLD_VALUE;
                if (arow_sbgrades["ResultID"].ToString().Trim() != "" || arow_sbgrades["Comment"].ToString().Trim() != "")
                {
                    dt_sb_grades.Rows.Add(arow_sbgrades);
                }
            }

            // Sorted by student name, then subject area, standard, benchmark group and benchmark,
            // with the newest date first, then instance. The drawing loop relies on this grouping
            // to print each heading only once in a run.
            dt_sb_grades.DefaultView.Sort = "StudentName, SubjectAreaID, StandardID, BenchmarkGroupID, BenchmarkID" +
                                            ", Date DESC, InstanceID";

            // Download name for the listing.
            string default_output_file_name = "Default_Stds_Benchmarks_Form.pdf";


            // The listing is always US Letter portrait. The paper size choice on the page applies
            // only to designed forms.
            iTextSharp.text.Document default_document = new iTextSharp.text.Document(iTextSharp.text.PageSize.LETTER);

            // The listing is drawn into a temp file, which is streamed to the browser and then
            // deleted.
            string default_pdftemp = System.IO.Path.GetTempFileName();
            FileStream default_fsTemp = new FileStream(default_pdftemp, FileMode.Create);
            PdfWriter writer = PdfWriter.GetInstance(default_document, default_fsTemp);

            default_document.Open();

            // GetTop(n) gives the y coordinate n points below the top edge, so ypos measures
            // downward from the top.
            Rectangle page = default_document.PageSize;
            // Text and rules are placed at absolute coordinates on the direct content layer, not
            // flowed as document elements.
            PdfContentByte cb = writer.DirectContent;
            // Leading multiplier: 9 point text gets 10.8 points of leading.
            float spacing = (float)(1.2);

            // Registers the fonts folder under the current request path with FontFactory, so that
            // fonts can be found by name.
            iTextSharp.text.FontFactory.RegisterDirectory(HttpContext.Current.Server.MapPath("fonts\\"));

            // ypos is the current distance from the top edge. @NONE@ and @NEWPAGE@ are markers
            // that no StuRefNum or label equals. newpageflag holds the StuRefNum whose header is
            // on the current page.
            int ypos = 0;
            string newpageflag = "@NONE@";
            string last_std_id = "@NONE@";
            string last_id = "@NONE@";
            string last_instance = "@NONE@";

            string name = "";
            string subjectArea = "";
            string standard = "";
            string benchmark = "";

            iTextSharp.text.Font f;
            float descend;

            // With no rows to print, the code falls through to the alert below.
            if (dt_sb_grades.Rows.Count > 0)
            {
                foreach (DataRowView drv in dt_sb_grades.DefaultView)
                {

                    // Kept in the field _stuRefNum while this row is drawn.
                    _stuRefNum = drv["StuRefNum"].ToString();

                    subjectArea = drv["SubjectAreaName"].ToString();
                    standard = drv["StandardName"].ToString();
                    benchmark = drv["BenchmarkName"].ToString();

                    // Page full: on Letter, which is 792 points tall, this fires once ypos reaches
                    // 742 and forces a fresh header on a new page.
                    if (ypos >= page.Top - 50)
                    {
                        newpageflag = "@NEWPAGE@";
                    }

                    // A new header is drawn when the student changes or the page is full. The very
                    // first header skips NewPage because the flag still holds @NONE@.
                    if (newpageflag != _stuRefNum)
                    {
                        if (newpageflag != "@NONE@")
                        {
                            default_document.NewPage();
                        }
                        // Two 1 point rules, 27 and 50 points below the top, bracket the column
                        // titles.
                        cb.Rectangle(10, page.GetTop(27), page.Width - 20, 1);
                        cb.FillStroke();

                        cb.Rectangle(10, page.GetTop(50), page.Width - 20, 1);
                        cb.FillStroke();

                        // The student name sits between 13 and 24 points below the top. Each text
                        // box is shifted by the font's descent for lowercase letters at 9 points
                        // so the glyphs stay inside their band.
                        name = "Name - " + drv["StudentName"].ToString();
                        iTextSharp.text.pdf.ColumnText ct = new iTextSharp.text.pdf.ColumnText(cb);
                        f = GetCurrentFont("Arial", 9, false, false, false);
                        descend = f.GetCalculatedBaseFont(false).GetDescentPoint("abcdefghijklmnopqrstuvwxyz", 9);
                        ct.SetSimpleColumn(new iTextSharp.text.Phrase(
                            name, f), 50, page.GetTop(24) - descend, 430, page.GetTop(13) - descend,
                            spacing * (float)Convert.ToDouble(9), GetElementAlignment("Default")
                            );
                        ct.Go();

                        // Column titles sit over the x ranges the data cells use: Instance 60-160,
                        // Year 160-190, Grade 190-220, Term 220-250, Date 250-290, ID 290-320, %
                        // 320-350, Comment from 360, and Teacher in the last 110 points.
                        name = "Instance";
                        iTextSharp.text.pdf.ColumnText ct1 = new iTextSharp.text.pdf.ColumnText(cb);
                        f = GetCurrentFont("Arial", 9, false, false, false);
                        descend = f.GetCalculatedBaseFont(false).GetDescentPoint("abcdefghijklmnopqrstuvwxyz", 9);
                        ct1.SetSimpleColumn(new iTextSharp.text.Phrase(
                            name, f), 60, page.GetTop(48) - descend, 160, page.GetTop(37) - descend,
                            spacing * (float)Convert.ToDouble(9), GetElementAlignment("Default")
                            );
                        ct1.Go();

                        name = "Year";
                        iTextSharp.text.pdf.ColumnText ct2 = new iTextSharp.text.pdf.ColumnText(cb);
                        f = GetCurrentFont("Arial", 9, false, false, false);
                        descend = f.GetCalculatedBaseFont(false).GetDescentPoint("abcdefghijklmnopqrstuvwxyz", 9);
                        ct2.SetSimpleColumn(new iTextSharp.text.Phrase(
                            name, f), 160, page.GetTop(48) - descend, 190, page.GetTop(37) - descend,
                            spacing * (float)Convert.ToDouble(9), GetElementAlignment("Default")
                            );
                        ct2.Go();

                        name = "Grade";
                        iTextSharp.text.pdf.ColumnText ct3 = new iTextSharp.text.pdf.ColumnText(cb);
                        f = GetCurrentFont("Arial", 9, false, false, false);
                        descend = f.GetCalculatedBaseFont(false).GetDescentPoint("abcdefghijklmnopqrstuvwxyz", 9);
                        ct3.SetSimpleColumn(new iTextSharp.text.Phrase(
                            name, f), 190, page.GetTop(48) - descend, 220, page.GetTop(37) - descend,
                            spacing * (float)Convert.ToDouble(9), GetElementAlignment("Default")
                            );
                        ct3.Go();

                        name = "Term";
                        iTextSharp.text.pdf.ColumnText ct4 = new iTextSharp.text.pdf.ColumnText(cb);
                        f = GetCurrentFont("Arial", 9, false, false, false);
                        descend = f.GetCalculatedBaseFont(false).GetDescentPoint("abcdefghijklmnopqrstuvwxyz", 9);
                        ct4.SetSimpleColumn(new iTextSharp.text.Phrase(
                            name, f), 220, page.GetTop(48) - descend, 250, page.GetTop(37) - descend,
                            spacing * (float)Convert.ToDouble(9), GetElementAlignment("Default")
                            );
                        ct4.Go();

                        name = "Date";
                        iTextSharp.text.pdf.ColumnText ct5 = new iTextSharp.text.pdf.ColumnText(cb);
                        f = GetCurrentFont("Arial", 9, false, false, false);
                        descend = f.GetCalculatedBaseFont(false).GetDescentPoint("abcdefghijklmnopqrstuvwxyz", 9);
                        ct5.SetSimpleColumn(new iTextSharp.text.Phrase(
                            name, f), 250, page.GetTop(48) - descend, 290, page.GetTop(37) - descend,
                            spacing * (float)Convert.ToDouble(9), GetElementAlignment("Default")
                            );
                        ct5.Go();

                        // Result sits one band higher, above the ID and % titles it spans.
                        name = "Result";
                        iTextSharp.text.pdf.ColumnText ct6 = new iTextSharp.text.pdf.ColumnText(cb);
                        f = GetCurrentFont("Arial", 9, false, false, false);
                        descend = f.GetCalculatedBaseFont(false).GetDescentPoint("abcdefghijklmnopqrstuvwxyz", 9);
                        ct6.SetSimpleColumn(new iTextSharp.text.Phrase(
                            name, f), 290, page.GetTop(37) - descend, 340, page.GetTop(26) - descend,
                            spacing * (float)Convert.ToDouble(9), GetElementAlignment("Default")
                            );
                        ct6.Go();

                        name = "ID";
                        iTextSharp.text.pdf.ColumnText ct7 = new iTextSharp.text.pdf.ColumnText(cb);
                        f = GetCurrentFont("Arial", 9, false, false, false);
                        descend = f.GetCalculatedBaseFont(false).GetDescentPoint("abcdefghijklmnopqrstuvwxyz", 9);
                        ct7.SetSimpleColumn(new iTextSharp.text.Phrase(
                            name, f), 290, page.GetTop(48) - descend, 320, page.GetTop(37) - descend,
                            spacing * (float)Convert.ToDouble(9), GetElementAlignment("Default")
                            );
                        ct7.Go();

                        name = "%";
                        iTextSharp.text.pdf.ColumnText ct8 = new iTextSharp.text.pdf.ColumnText(cb);
                        f = GetCurrentFont("Arial", 9, false, false, false);
                        descend = f.GetCalculatedBaseFont(false).GetDescentPoint("abcdefghijklmnopqrstuvwxyz", 9);
                        ct8.SetSimpleColumn(new iTextSharp.text.Phrase(
                            name, f), 320, page.GetTop(48) - descend, 350, page.GetTop(37) - descend,
                            spacing * (float)Convert.ToDouble(9), GetElementAlignment("Default")
                            );
                        ct8.Go();

                        name = "Comment";
                        iTextSharp.text.pdf.ColumnText ct9 = new iTextSharp.text.pdf.ColumnText(cb);
                        f = GetCurrentFont("Arial", 9, false, false, false);
                        descend = f.GetCalculatedBaseFont(false).GetDescentPoint("abcdefghijklmnopqrstuvwxyz", 9);
                        ct9.SetSimpleColumn(new iTextSharp.text.Phrase(
                            name, f), 360, page.GetTop(48) - descend, 400, page.GetTop(37) - descend,
                            spacing * (float)Convert.ToDouble(9), GetElementAlignment("Default")
                            );
                        ct9.Go();

                        name = "Teacher";
                        iTextSharp.text.pdf.ColumnText ct10 = new iTextSharp.text.pdf.ColumnText(cb);
                        f = GetCurrentFont("Arial", 9, false, false, false);
                        descend = f.GetCalculatedBaseFont(false).GetDescentPoint("abcdefghijklmnopqrstuvwxyz", 9);
                        ct10.SetSimpleColumn(new iTextSharp.text.Phrase(
                            name, f), page.Width - 110, page.GetTop(48) - descend, page.Width - 10, page.GetTop(37) - descend,
                            spacing * (float)Convert.ToDouble(9), GetElementAlignment("Default")
                            );
                        ct10.Go();

                        // Rows start 60 points below the top, just under the lower rule.
                        ypos = 60;
                        // After a page break within one student, the heading trackers are kept, so
                        // the next row continues without repeating its subject area and standard.
                        // A new student resets them so every heading is drawn again.
                        if (newpageflag != "@NEWPAGE@")
                        {
                            last_id = "@NONE@";
                            last_instance = "@NONE@";
                            last_std_id = "@NONE@";
                        }

                        // From here on the header belongs to this student, which also clears the
                        // @NEWPAGE@ marker.
                        newpageflag = _stuRefNum;
                    }


                    // The subject area heading is drawn in bold at x 10 when it changes. It resets
                    // the standard and benchmark trackers so those headings repeat under it.
                    if (last_id != subjectArea)
                    {
                        name = subjectArea;
                        iTextSharp.text.pdf.ColumnText ct20 = new iTextSharp.text.pdf.ColumnText(cb);
                        f = GetCurrentFont("Arial", 9, true, false, false);
                        descend = f.GetCalculatedBaseFont(false).GetDescentPoint("abcdefghijklmnopqrstuvwxyz", 9);
                        ct20.SetSimpleColumn(new iTextSharp.text.Phrase(
                            name, f), 10, page.GetTop(ypos + 11) - descend, 300, page.GetTop(ypos) - descend,
                            spacing * (float)Convert.ToDouble(9), GetElementAlignment("Default")
                            );
                        ct20.Go();

                        // Every drawn line moves ypos down by 10 points.
                        ypos = ypos + 10;
                        last_id = subjectArea;
                        last_std_id = "@NONE@";
                        last_instance = "@NONE@";
                    }

                    // The standard heading is drawn in bold at x 30 when it changes, and it resets
                    // the benchmark tracker.
                    if (last_std_id != standard)
                    {
                        name = standard;
                        iTextSharp.text.pdf.ColumnText ct21 = new iTextSharp.text.pdf.ColumnText(cb);
                        f = GetCurrentFont("Arial", 9, true, false, false);
                        descend = f.GetCalculatedBaseFont(false).GetDescentPoint("abcdefghijklmnopqrstuvwxyz", 9);
                        ct21.SetSimpleColumn(new iTextSharp.text.Phrase(
                            name, f), 30, page.GetTop(ypos + 11) - descend, 350, page.GetTop(ypos) - descend,
                            spacing * (float)Convert.ToDouble(9), GetElementAlignment("Default")
                            );
                        ct21.Go();

                        ypos = ypos + 10;
                        last_std_id = standard;
                        last_instance = "@NONE@";
                    }

                    // The benchmark heading is drawn in bold at x 50. Standard rows hold a single
                    // space here and are skipped by the length test, but the tracker is still
                    // updated.
                    if (last_instance != benchmark)
                    {
                        if (benchmark.Length > 1)
                        {
                            name = benchmark;
                            iTextSharp.text.pdf.ColumnText ct44 = new iTextSharp.text.pdf.ColumnText(cb);
                            f = GetCurrentFont("Arial", 9, true, false, false);
                            descend = f.GetCalculatedBaseFont(false).GetDescentPoint("abcdefghijklmnopqrstuvwxyz", 9);
                            ct44.SetSimpleColumn(new iTextSharp.text.Phrase(
                                name, f), 50, page.GetTop(ypos + 11) - descend, 400, page.GetTop(ypos) - descend,
                                spacing * (float)Convert.ToDouble(9), GetElementAlignment("Default")
                                );
                            ct44.Go();

                            ypos = ypos + 10;
                        }
                        last_instance = benchmark;
                    }

                    // Data cells for one result, all on the same 11 point band at ypos.
                    name = drv["Instance"].ToString();
                    iTextSharp.text.pdf.ColumnText ct22 = new iTextSharp.text.pdf.ColumnText(cb);
                    f = GetCurrentFont("Arial", 9, false, false, false);
                    descend = f.GetCalculatedBaseFont(false).GetDescentPoint("abcdefghijklmnopqrstuvwxyz", 9);
                    ct22.SetSimpleColumn(new iTextSharp.text.Phrase(
                        name, f), 60, page.GetTop(ypos + 11) - descend, 160, page.GetTop(ypos) - descend,
                        spacing * (float)Convert.ToDouble(9), GetElementAlignment("Default")
                        );
                    ct22.Go();

                    // The year becomes a school-year label. 2023 gives 2024, minus 2000 is 24,
                    // padded to three characters and cut back to 24, so the cell reads 2023-24;
                    // 2009 reads 2009-10. A year that is not a number makes ToInt16 throw.
                    name = drv["Year"].ToString();
                    Int16 year_plus_one = (Int16)(System.Convert.ToInt16(name) + 1);
                    year_plus_one = (Int16)(System.Convert.ToInt16(year_plus_one) - 2000);
                    name = name + "-" + year_plus_one.ToString().PadLeft(3).Substring(1, 2);

                    iTextSharp.text.pdf.ColumnText ct23 = new iTextSharp.text.pdf.ColumnText(cb);
                    f = GetCurrentFont("Arial", 9, false, false, false);
                    descend = f.GetCalculatedBaseFont(false).GetDescentPoint("abcdefghijklmnopqrstuvwxyz", 9);
                    ct23.SetSimpleColumn(new iTextSharp.text.Phrase(
                        name, f), 160, page.GetTop(ypos + 11) - descend, 190, page.GetTop(ypos) - descend,
                        spacing * (float)Convert.ToDouble(9), GetElementAlignment("Default")
                        );
                    ct23.Go();

                    name = drv["Grade"].ToString();
                    iTextSharp.text.pdf.ColumnText ct24 = new iTextSharp.text.pdf.ColumnText(cb);
                    f = GetCurrentFont("Arial", 9, false, false, false);
                    descend = f.GetCalculatedBaseFont(false).GetDescentPoint("abcdefghijklmnopqrstuvwxyz", 9);
                    // Grade is right aligned in a 20 point box.
                    ct24.SetSimpleColumn(new iTextSharp.text.Phrase(
                        name, f), 190, page.GetTop(ypos + 11) - descend, 210, page.GetTop(ypos) - descend,
                        spacing * (float)Convert.ToDouble(9), GetElementAlignment("Right")
                        );
                    ct24.Go();

                    name = drv["Term"].ToString();
                    iTextSharp.text.pdf.ColumnText ct25 = new iTextSharp.text.pdf.ColumnText(cb);
                    f = GetCurrentFont("Arial", 9, false, false, false);
                    descend = f.GetCalculatedBaseFont(false).GetDescentPoint("abcdefghijklmnopqrstuvwxyz", 9);
                    ct25.SetSimpleColumn(new iTextSharp.text.Phrase(
                        name, f), 220, page.GetTop(ypos + 11) - descend, 240, page.GetTop(ypos) - descend,
                        spacing * (float)Convert.ToDouble(9), GetElementAlignment("Left")
                        );
                    ct25.Go();

                    // The date goes through its string form and back to DateTime, then is printed
                    // as MM/dd/yy. A row with no date gives empty text, and ToDateTime throws on
                    // it.
                    DateTime instance_time = System.Convert.ToDateTime(drv["Date"].ToString());

                    name = instance_time.ToString("MM/dd/yy");
                    iTextSharp.text.pdf.ColumnText ct26 = new iTextSharp.text.pdf.ColumnText(cb);
                    f = GetCurrentFont("Arial", 9, false, false, false);
                    descend = f.GetCalculatedBaseFont(false).GetDescentPoint("abcdefghijklmnopqrstuvwxyz", 9);
                    ct26.SetSimpleColumn(new iTextSharp.text.Phrase(
                        name, f), 240, page.GetTop(ypos + 11) - descend, 300, page.GetTop(ypos) - descend,
                        spacing * (float)Convert.ToDouble(9), GetElementAlignment("Default")
                        );
                    ct26.Go();

                    // Result ID is printed in bold.
                    name = drv["ResultID"].ToString();
                    iTextSharp.text.pdf.ColumnText ct27 = new iTextSharp.text.pdf.ColumnText(cb);
                    f = GetCurrentFont("Arial", 9, true, false, false);
                    descend = f.GetCalculatedBaseFont(false).GetDescentPoint("abcdefghijklmnopqrstuvwxyz", 9);
                    ct27.SetSimpleColumn(new iTextSharp.text.Phrase(
                        name, f), 290, page.GetTop(ypos + 11) - descend, 320, page.GetTop(ypos) - descend,
                        spacing * (float)Convert.ToDouble(9), GetElementAlignment("Left")
                        );
                    ct27.Go();

                    // Only calculated rows have a percentage. It is divided by 10 and shown with
                    // one decimal, so 47.26 is drawn as 4.7. Raw rows have no value and leave the
                    // cell empty.
                    if (drv["ResultPct"].ToString().Trim() != "")
                    {
                        float result_as_14 = (float)System.Convert.ToDouble(drv["ResultPct"].ToString()) / 10;
                        name = result_as_14.ToString("N1");
                    }
                    else
                    {
                        name = "";
                    }

                    iTextSharp.text.pdf.ColumnText ct28 = new iTextSharp.text.pdf.ColumnText(cb);
                    f = GetCurrentFont("Arial", 9, true, false, false);
                    descend = f.GetCalculatedBaseFont(false).GetDescentPoint("abcdefghijklmnopqrstuvwxyz", 9);
                    ct28.SetSimpleColumn(new iTextSharp.text.Phrase(
                        name, f), 320, page.GetTop(ypos + 11) - descend, 340, page.GetTop(ypos) - descend,
                        spacing * (float)Convert.ToDouble(9), GetElementAlignment("Left")
                        );
                    ct28.Go();

                    // The comment box runs from x 345 to 115 points short of the right edge on a
                    // single band. Text that does not fit the band is not drawn.
                    name = drv["Comment"].ToString();
                    iTextSharp.text.pdf.ColumnText ct29 = new iTextSharp.text.pdf.ColumnText(cb);
                    f = GetCurrentFont("Arial", 9, false, false, false);
                    descend = f.GetCalculatedBaseFont(false).GetDescentPoint("abcdefghijklmnopqrstuvwxyz", 9);
                    ct29.SetSimpleColumn(new iTextSharp.text.Phrase(
                        name, f), 345, page.GetTop(ypos + 11) - descend, page.Width - 115, page.GetTop(ypos) - descend,
                        spacing * (float)Convert.ToDouble(9), GetElementAlignment("Left")
                        );
                    ct29.Go();

                    name = drv["Teacher"].ToString();
                    iTextSharp.text.pdf.ColumnText ct30 = new iTextSharp.text.pdf.ColumnText(cb);
                    f = GetCurrentFont("Arial", 9, false, false, false);
                    descend = f.GetCalculatedBaseFont(false).GetDescentPoint("abcdefghijklmnopqrstuvwxyz", 9);
                    ct30.SetSimpleColumn(new iTextSharp.text.Phrase(
                        name, f), page.Width - 110, page.GetTop(ypos + 11) - descend, page.Width - 10, page.GetTop(ypos) - descend,
                        spacing * (float)Convert.ToDouble(9), GetElementAlignment("Left")
                        );
                    ct30.Go();

                    // Moves down to the next result line.
                    ypos = ypos + 10;
                }

                // Closing the document finishes the file before it is streamed.
                default_document.Close();
                System.IO.FileInfo toDownload = new System.IO.FileInfo(default_pdftemp);

                HttpContext.Current.Response.Clear();
                // Sent as a download with the fixed name. The temp file is deleted only after
                // Flush has written it to the response.
                HttpContext.Current.Response.AppendHeader("content-disposition", "attachment;filename=" + default_output_file_name);
                HttpContext.Current.Response.ContentType = "application/pdf";
                HttpContext.Current.Response.WriteFile(toDownload.FullName);
                HttpContext.Current.Response.Flush();
                toDownload.Delete();
                // Response.End stops the request at this point.
                HttpContext.Current.Response.End();
                return;
            }

            // No listing rows: the browser gets an alert instead of a file.
            ScriptManager.RegisterClientScriptBlock(cph, typeof(ContentPlaceHolder),
                        "NoMatchScript", "<script language='javascript'>alert('No students matched the selection criteria.'); </script>", false);

            // iTextSharp refuses to close a document that has no pages, so a one-character
            // paragraph is added before Close. The temp file is then deleted without being sent.
            Paragraph def = new Paragraph(".");
            default_document.Add(def);
            default_document.Close();
            System.IO.FileInfo toDelete = new System.IO.FileInfo(default_pdftemp);
            toDelete.Delete();
            return;
        }

        // a form was selected: load its layout
        string form_id = lbox_DesignForms.SelectedValue;
        // The selected form name is passed through StringCleaner before it is placed inside quotes
        // in the template query.
        form_id = Common_thread_safe.StringCleaner(form_id);

        // The form templates table is not year or building specific.
        string templates_form_def = "Templates_StandardsBenchmarkForms";

        // Content holds the XML layout as bytes.
        DataTable dtXMLLoadDoc = DataAccess.RunSqlQuerywithDataTable(
                "SELECT Content " +
                "FROM " + templates_form_def + " WHERE Name = '"
                + form_id + "';"
            );

        string strXmlDocument = "";
        try
        {
            // A missing template leaves Rows empty, so Rows[0] throws and the catch below reports
            // it. The bytes are read as ISO-8859-1, where each byte maps to the character of the
            // same value, and re-encoded as UTF-8 before decoding.
            byte[] xmlContent = (byte[])dtXMLLoadDoc.Rows[0]["content"];
            xmlContent = System.Text.Encoding.Convert(
                System.Text.Encoding.GetEncoding("iso-8859-1"),
                System.Text.Encoding.UTF8,
                xmlContent
            );
            strXmlDocument = System.Text.Encoding.UTF8.GetString(xmlContent);
        }
        catch (Exception ex)
        {
            // Any failure while reading the template shows an alert with the exception message and
            // returns without a PDF. The ending days have already been updated by then.
            System.Web.UI.ScriptManager.RegisterClientScriptBlock(
                HttpContext.Current.Handler as Page, typeof(Page), "alertScript", "<script language='javascript'>alert('There was an error in the processing of this page. " + ex.Message + "'); </script>", false);
            return;
        }

        XmlDocument xmlDoc = new XmlDocument();
        // With no resolver, external DTDs and entities named in the layout are not fetched.
        xmlDoc.XmlResolver = null;
        xmlDoc.LoadXml(strXmlDocument);

        // FormItem elements describe the drawn items. MailingLabel, PageOrientation and FormSize
        // are read separately below.
        XmlNodeList arrFormItem = xmlDoc.GetElementsByTagName("FormItem");
        XmlNodeList arrMailingLabel = xmlDoc.GetElementsByTagName("MailingLabel");
        XmlNodeList arrOrientation = xmlDoc.GetElementsByTagName("PageOrientation");
        XmlNodeList arrFormSize = xmlDoc.GetElementsByTagName("FormSize");

        // Each FormItem is dispatched on its type attribute. Lines and rectangles go to their own
        // handlers, and text, image and student photo items go to ProcessText. Any other type goes
        // to ProcessSnBInfoNodes, and items without a type attribute are skipped. The attendance
        // scan further down reads arrStuInfo only after this dispatch has finished.
        foreach (XmlNode childNode in arrFormItem)
        {
            XmlAttributeCollection itemAttribs = childNode.Attributes;
            if (itemAttribs.Count > 0)
            {
                foreach (XmlAttribute itemAttrib in itemAttribs)
                {
                    if (itemAttrib.Name == "type")
                    {
                        string type = itemAttrib.Value;
                        switch (type)
                        {
                            case "Line":
                                ProcessLine(childNode);
                                break;
                            case "Rectangle":
                                ProcessRectangle(childNode);
                                break;
                            case "Text":
                                ProcessText(childNode);
                                break;
                            case "<<Image>>":
                                ProcessText(childNode);
                                break;
                            case "<<Student Photo>>":
                                ProcessText(childNode);
                                break;
                            default:
                                ProcessSnBInfoNodes(childNode);
                                break;
                        }
                    }
                }
            }
        }

        // Each MailingLabel element goes to ProcessMailingLabel.
        foreach (XmlNode childNode in arrMailingLabel)
        {
            ProcessMailingLabel(childNode);
        }

        // When several PageOrientation elements exist, the last one wins, and an empty one means
        // Portrait.
        string Orientation = "Portrait";
        foreach (XmlNode arrOrient in arrOrientation)
        {
            Orientation = arrOrient.InnerText == "" ? "Portrait" : arrOrient.InnerText;
        }

        // Same rule for FormSize, defaulting to Letter.
        string PageSize = "Letter";
        foreach (XmlNode arrSize in arrFormSize)
        {
            PageSize = arrSize.InnerText == "" ? "Letter" : arrSize.InnerText;
        }

        // The page's paper size choice overrides the form when it is Legal or Letter. Any other
        // value keeps the form's size.
        if (rbl_paper_size.SelectedValue.Equals("Legal"))
        {
            PageSize = "Legal";
        }
        else if (rbl_paper_size.SelectedValue.Equals("Letter"))
        {
            PageSize = "Letter";
        }

        // ======================
        int selected_last_term = TriLastTerm;
        // The screen-selected last term is kept in selected_last_term for the attendance limits.
        // terms_per_year and TriLastTerm are then reset to the quarter values 4 and 7 unless an
        // attendance item in the layout names another term type.
        terms_per_year = 4;
        TriLastTerm = 7;

        // get terms per year for attendance processing
        foreach (VelleLor.SnBReportNodes objSnBNode in arrStuInfo)
        {
            // The first letter of an attendance item's AttTerm picks the term type and the last
            // term code: S gives 2 and 3, Q gives 4 and 7, T gives 8 and 10, and H gives 11 and
            // 16. Every attendance item sets its own flag, but terms_per_year and TriLastTerm keep
            // the values of the last item. AttTerm must not be empty.
            if (objSnBNode.Type == "<<Attendance>>")
            {
                string term_code = objSnBNode.AttTerm.Substring(0, 1);
                switch (term_code)
                {
                    case "S":
                        terms_per_year = 2;
                        TriLastTerm = 3;
                        isAttendanceBySemester = true;
                        break;
                    case "Q":
                        terms_per_year = 4;
                        TriLastTerm = 7;
                        isAttendanceByQuarter = true;
                        break;
                    case "T":
                        terms_per_year = 8;
                        TriLastTerm = 10;
                        isAttendanceByTrimester = true;
                        break;
                    case "H":
                        terms_per_year = 11;
                        TriLastTerm = 16;
                        isAttendanceByHexter = true;
                        break;
                    case "Smr":
                        terms_per_year = 35;
                        TriLastTerm = 35;
                        isAttendanceBySummer = true;
                        break;
                }
            }
        }

        // ==============
        DataColumn column_att = new DataColumn();
        // _dtAttendance gets one column per term of every term type, plus Total. Each student
        // later adds seven rows: unexcused, excused and total absences; total, unexcused and
        // excused tardies; and days present.
        column_att.DataType = System.Type.GetType("System.Int64");
        column_att.ColumnName = "StuRefNum";
        _dtAttendance.Columns.Add(column_att);

        column_att = new DataColumn();
        column_att.DataType = System.Type.GetType("System.String");
        column_att.ColumnName = "RowName";
        _dtAttendance.Columns.Add(column_att);

        column_att = new DataColumn();
        column_att.DataType = System.Type.GetType("System.Double");
        column_att.ColumnName = "Sem1";
        _dtAttendance.Columns.Add(column_att);

        column_att = new DataColumn();
        column_att.DataType = System.Type.GetType("System.Double");
        column_att.ColumnName = "Sem2";
        _dtAttendance.Columns.Add(column_att);

        column_att = new DataColumn();
        column_att.DataType = System.Type.GetType("System.Double");
        column_att.ColumnName = "Qtr1";
        _dtAttendance.Columns.Add(column_att);

        column_att = new DataColumn();
        column_att.DataType = System.Type.GetType("System.Double");
        column_att.ColumnName = "Qtr2";
        _dtAttendance.Columns.Add(column_att);

        column_att = new DataColumn();
        column_att.DataType = System.Type.GetType("System.Double");
        column_att.ColumnName = "Qtr3";
        _dtAttendance.Columns.Add(column_att);

        column_att = new DataColumn();
        column_att.DataType = System.Type.GetType("System.Double");
        column_att.ColumnName = "Qtr4";
        _dtAttendance.Columns.Add(column_att);

        column_att = new DataColumn();
        column_att.DataType = System.Type.GetType("System.Double");
        column_att.ColumnName = "Tri1";
        _dtAttendance.Columns.Add(column_att);

        column_att = new DataColumn();
        column_att.DataType = System.Type.GetType("System.Double");
        column_att.ColumnName = "Tri2";
        _dtAttendance.Columns.Add(column_att);

        column_att = new DataColumn();
        column_att.DataType = System.Type.GetType("System.Double");
        column_att.ColumnName = "Tri3";
        _dtAttendance.Columns.Add(column_att);

        column_att = new DataColumn();
        column_att.DataType = System.Type.GetType("System.Double");
        column_att.ColumnName = "Hex1";
        _dtAttendance.Columns.Add(column_att);

        column_att = new DataColumn();
        column_att.DataType = System.Type.GetType("System.Double");
        column_att.ColumnName = "Hex2";
        _dtAttendance.Columns.Add(column_att);

        column_att = new DataColumn();
        column_att.DataType = System.Type.GetType("System.Double");
        column_att.ColumnName = "Hex3";
        _dtAttendance.Columns.Add(column_att);

        column_att = new DataColumn();
        column_att.DataType = System.Type.GetType("System.Double");
        column_att.ColumnName = "Hex4";
        _dtAttendance.Columns.Add(column_att);

        column_att = new DataColumn();
        column_att.DataType = System.Type.GetType("System.Double");
        column_att.ColumnName = "Hex5";
        _dtAttendance.Columns.Add(column_att);

        column_att = new DataColumn();
        column_att.DataType = System.Type.GetType("System.Double");
        column_att.ColumnName = "Hex6";
        _dtAttendance.Columns.Add(column_att);

        column_att = new DataColumn();
        column_att.DataType = System.Type.GetType("System.Double");
        column_att.ColumnName = "Summer";
        _dtAttendance.Columns.Add(column_att);

        column_att = new DataColumn();
        column_att.DataType = System.Type.GetType("System.Double");
        column_att.ColumnName = "Total";
        _dtAttendance.Columns.Add(column_att);

        // get the term end dates
        DataTable dtGetEndDates = DataAccess.RunSqlQuerywithDataTable(
            "SELECT LineNumber, Value " +
            "FROM " + this_endday_table_name + ";"
            );

        // Eight ending-day lines are expected. A shortfall is reported through PromptProgrammer,
        // and the loop below reads only the rows that exist, so a missing line leaves its end-day
        // fields as they were.
        int endday_rowcount = 8;

        if (dtGetEndDates.Rows.Count < endday_rowcount)
        {
            SqlGenericFunctions.PromptProgrammer("Not enough records in table " +
            this_endday_table_name + ". Has " + dtGetEndDates.Rows.Count + " but should have " +
            endday_rowcount + ".");
        }

        for (int i = 0; i < dtGetEndDates.Rows.Count; i++)
        {
            Int16 line_num = System.Convert.ToInt16(dtGetEndDates.Rows[i]["LineNumber"]);
            Int16 line_val = System.Convert.ToInt16(dtGetEndDates.Rows[i]["Value"]);

            if (line_num == 1)
            {
                end_day_hex_1 = GetValidatedEndDay(0, line_val, ref continue_validating_hex);
            }
            else if (line_num == 2)
            {
                end_day_qtr_1 = GetValidatedEndDay(0, line_val, ref continue_validating_qtr);
            }
            else if (line_num == 3)
            {
                end_day_tri_1 = GetValidatedEndDay(0, line_val, ref continue_validating_tri);
                end_day_hex_2 = GetValidatedEndDay(end_day_hex_1, line_val, ref continue_validating_hex);
            }
            else if (line_num == 4)
            {
                end_day_sem_1 = GetValidatedEndDay(0, line_val, ref continue_validating_sem);
                end_day_qtr_2 = GetValidatedEndDay(end_day_qtr_1, line_val, ref continue_validating_qtr);
                end_day_hex_3 = GetValidatedEndDay(end_day_hex_2, line_val, ref continue_validating_hex);
            }
            else if (line_num == 5)
            {
                end_day_tri_2 = GetValidatedEndDay(end_day_tri_1, line_val, ref continue_validating_tri);
                end_day_hex_4 = GetValidatedEndDay(end_day_hex_3, line_val, ref continue_validating_hex);
            }
            else if (line_num == 6)
            {
                end_day_qtr_3 = GetValidatedEndDay(end_day_qtr_2, line_val, ref continue_validating_qtr);
            }
            else if (line_num == 7)
            {
                end_day_hex_5 = GetValidatedEndDay(end_day_hex_4, line_val, ref continue_validating_hex);
            }
            else if (line_num == 8)
            {
                end_day_sem_2 = GetValidatedEndDay(end_day_sem_1, line_val, ref continue_validating_sem);
                end_day_qtr_4 = GetValidatedEndDay(end_day_qtr_3, line_val, ref continue_validating_qtr);
                end_day_tri_3 = GetValidatedEndDay(end_day_tri_2, line_val, ref continue_validating_tri);
                end_day_hex_6 = GetValidatedEndDay(end_day_hex_5, line_val, ref continue_validating_hex);
            }
            else if (line_num == 9)
            {
                // Summer has no earlier term, so its own current value is passed as the previous
                // end.
                end_day_summer = GetValidatedEndDay(end_day_summer, line_val, ref continue_validating_summer);
            }
        }

        // get cum gpa term
        int cum_gpa_term = Lic_Specs.GetCumInfoGPATerm(TriLastTerm, this_buildingNum);
        // Course rows are limited to the term codes that GetTermListNumsFromTermType lists for
        // TriLastTerm, which now comes from the layout. cum_gpa_term, derived from the same value
        // by a license helper, drives the cumulative GPA, credits and rank.
        string cum_gpa_term_in_clause = "AND cs.TermCode IN (" + ScheduleUtils_thread_safe.GetTermListNumsFromTermType(TriLastTerm) + ")";

        // get rank info
        DataTable dtClassRank = new DataTable();
        // Class rank is computed once across every distinct grade among the selected students,
        // then looked up per student in the loop.
        if (printStudentRankInClass)
        {
            dtClassRank = Grades.CalculateClassRankMultipleGrades(
                DataAccess.RunSqlQuerywithDataTable(
                    "SELECT DISTINCT s.Grade " +
                    "FROM " + this_student_table_name + " s " +
                    "WHERE s.DbBuildingNumber = " + this_BldgNumStr + " " + studentIDWhereClause + ";"
                ), dt_grade_values, cum_gpa_term,
                this_buildingNum, this_BldgNumStr,
                schoolSpecsYear, lic_yearAsOfFall,
                true, false
            );
        }

        // _dtStudentMain gets one row per dtStudents row, added in the same order, so Rows[i] in
        // the student loop is the current student's row. This relies on the table being empty on
        // entry.
        DataColumn column_master = new DataColumn();
        column_master.DataType = System.Type.GetType("System.Int64");
        column_master.ColumnName = "StuRefNum";
        _dtStudentMain.Columns.Add(column_master);

        column_master = new DataColumn();
        column_master.DataType = System.Type.GetType("System.String");
        column_master.ColumnName = "StudentName";
        _dtStudentMain.Columns.Add(column_master);

        column_master = new DataColumn();
        column_master.DataType = System.Type.GetType("System.Int64");
        column_master.ColumnName = "StudentID";
        _dtStudentMain.Columns.Add(column_master);

        column_master = new DataColumn();
        column_master.DataType = System.Type.GetType("System.Int32");
        column_master.ColumnName = "StudentGrade";
        _dtStudentMain.Columns.Add(column_master);

        column_master = new DataColumn();
        column_master.DataType = System.Type.GetType("System.String");
        column_master.ColumnName = "TermGPA";
        _dtStudentMain.Columns.Add(column_master);

        column_master = new DataColumn();
        column_master.DataType = System.Type.GetType("System.String");
        column_master.ColumnName = "CumGPA";
        _dtStudentMain.Columns.Add(column_master);

        column_master = new DataColumn();
        column_master.DataType = System.Type.GetType("System.String");
        column_master.ColumnName = "YearGPA";
        _dtStudentMain.Columns.Add(column_master);

        column_master = new DataColumn();
        column_master.DataType = System.Type.GetType("System.String");
        column_master.ColumnName = "GradCredits";
        _dtStudentMain.Columns.Add(column_master);

        column_master = new DataColumn();
        column_master.DataType = System.Type.GetType("System.String");
        column_master.ColumnName = "ClassRank";
        _dtStudentMain.Columns.Add(column_master);

        column_master = new DataColumn();
        column_master.DataType = System.Type.GetType("System.String");
        column_master.ColumnName = "AdvisorName";
        _dtStudentMain.Columns.Add(column_master);

        column_master = new DataColumn();
        column_master.DataType = System.Type.GetType("System.String");
        column_master.ColumnName = "HonorRollName";
        _dtStudentMain.Columns.Add(column_master);

        column_master = new DataColumn();
        column_master.DataType = System.Type.GetType("System.String");
        column_master.ColumnName = "ContactName";
        _dtStudentMain.Columns.Add(column_master);

        column_master = new DataColumn();
        column_master.DataType = System.Type.GetType("System.String");
        column_master.ColumnName = "ContactAddress1";
        _dtStudentMain.Columns.Add(column_master);

        column_master = new DataColumn();
        column_master.DataType = System.Type.GetType("System.String");
        column_master.ColumnName = "ContactAddress2";
        _dtStudentMain.Columns.Add(column_master);

        column_master = new DataColumn();
        column_master.DataType = System.Type.GetType("System.String");
        column_master.ColumnName = "GradCredAtt";
        _dtStudentMain.Columns.Add(column_master);

        column_master = new DataColumn();
        column_master.DataType = System.Type.GetType("System.String");
        column_master.ColumnName = "CumGradePts";
        _dtStudentMain.Columns.Add(column_master);

        // get dt comments, used if one_course.Rows[0]["TermComment"]
        DataTable dt_comments = DataAccess.RunSqlQuerywithDataTable(
            "SELECT CommentNumber, Comment FROM " + this_comments_table_name + ";"
            );

        // setup query to retrieve the course & grade info table
        string course_grade_info_query =
            "SELECT s.StuRefnum, " +
            "CAST(sg.StuRefNum AS SIGNED) AS StuRefNum " +
            ", c.CourseNum " +
            ", c.CourseName " +
            ", c.Weight " +
            ", c.GradCreditVal " +
            ", c.GpaVal " +
            ", c.CourseTermType " +
            ", c.GradingSchemeID " +
            ", c.IsReportCard " +
            ", c.IsTermExam " +
            ", c.IsHonorRoll " +
            ", c.GradingScale " +
            ", cs.SectionID " +
            ", cs.Period " +
            ", cs.TermCode " +
            ", t.Teacher " +
            ", gs.IsYearSem1Gr " +
            ", gs.IsTermGrade " +
            ", gs.IsSubTerm1Gr " +
            ", gs.IsSubTerm2Gr " +
            ", gs.IsSubTerm3Gr " +
            ", gs.Divisor " +
            ", sg.ExamGrade " +
            ", SPACE(2) AS ExamGradeName " +
            ", 0 AS Qtr1ExamGrade " +
            ", SPACE(2) AS Qtr1ExamGradeName " +
            ", sg.Qtr1Grade " +
            ", SPACE(2) AS Qtr1GradeName " +
            ", 0 AS Qtr2ExamGrade " +
            ", SPACE(2) AS Qtr2ExamGradeName " +
            ", sg.Qtr2Grade " +
            ", SPACE(2) AS Qtr2GradeName " +
            ", 0 AS Qtr3ExamGrade " +
            ", SPACE(2) AS Qtr3ExamGradeName " +
            ", sg.Qtr3Grade " +
            ", SPACE(2) AS Qtr3GradeName " +
            ", 0 AS Qtr4ExamGrade " +
            ", SPACE(2) AS Qtr4ExamGradeName " +
            ", sg.Qtr4Grade " +
            ", SPACE(2) AS Qtr4GradeName " +
            ", 0 AS Sem1ExamGrade " +
            ", SPACE(2) AS Sem1ExamGradeName " +
            ", sg.Sem1Grade " +
            ", SPACE(2) AS Sem1GradeName " +
            ", 0 AS Sem2ExamGrade " +
            ", SPACE(2) AS Sem2ExamGradeName " +
            ", sg.Sem2Grade " +
            ", SPACE(2) AS Sem2GradeName " +
            ", 0 AS Tri1ExamGrade " +
            ", SPACE(2) AS Tri1ExamGradeName " +
            ", sg.Tri1Grade " +
            ", SPACE(2) AS Tri1GradeName " +
            ", 0 AS Tri2ExamGrade " +
            ", SPACE(2) AS Tri2ExamGradeName " +
            ", sg.Tri2Grade " +
            ", SPACE(2) AS Tri2GradeName " +
            ", 0 AS Tri3ExamGrade " +
            ", SPACE(2) AS Tri3ExamGradeName " +
            ", sg.Tri3Grade " +
            ", SPACE(2) AS Tri3GradeName " +
            ", 0 AS Hex1ExamGrade " +
            ", SPACE(2) AS Hex1ExamGradeName " +
            ", sg.Hex1Grade " +
            ", SPACE(2) AS Hex1GradeName " +
            ", 0 AS Hex2ExamGrade " +
            ", SPACE(2) AS Hex2ExamGradeName " +
            ", sg.Hex2Grade " +
            ", SPACE(2) AS Hex2GradeName " +
            ", 0 AS Hex3ExamGrade " +
            ", SPACE(2) AS Hex3ExamGradeName " +
            ", sg.Hex3Grade " +
            ", SPACE(2) AS Hex3GradeName " +
            ", 0 AS Hex4ExamGrade " +
            ", SPACE(2) AS Hex4ExamGradeName " +
            ", sg.Hex4Grade " +
            ", SPACE(2) AS Hex4GradeName " +
            ", 0 AS Hex5ExamGrade " +
            ", SPACE(2) AS Hex5ExamGradeName " +
            ", sg.Hex5Grade " +
            ", SPACE(2) AS Hex5GradeName " +
            ", 0 AS Hex6ExamGrade " +
            ", SPACE(2) AS Hex6ExamGradeName " +
            ", sg.Hex6Grade " +
            ", SPACE(2) AS Hex6GradeName " +
            ", 0 AS SummerExamGrade " +
            ", SPACE(2) AS SummerExamGradeName " +
            ", sg.SummerGrade " +
            ", SPACE(2) AS SummerGradeName " +
            ", 0 AS YearExamGrade " +
            ", SPACE(2) AS YearExamGradeName " +
            ", sg.YearGrade " +
            ", SPACE(2) AS YearGradeName " +
            ", sg.TermComment " +
            ", SPACE(40) AS TheComment " +
            ", IFNULL(sg.CreditsEarnedOverride, 0) AS CreditsEarnedOverride " +
            ", IFNULL(sg.CreditsAttemptedOverride, 0) AS CreditsAttemptedOverride " +
            "FROM " + this_student_table_name + " s " +
            "JOIN " + this_grades_table_name + " sg ON s.StuRefNum = sg.StuRefNum " +
            "JOIN " + this_course_sections_table_name + " cs ON cs.CourseNum = sg.Courses AND cs.SectionID = sg.Sections " +
            "JOIN " + this_courses_table_name + " c ON c.CourseNum = cs.CourseNum " +
            "LEFT JOIN " + syeinfo_teachers_table_name + " t ON t.TeacherNumber = cs.Teacher " +
            "JOIN " + this_teachers_table_name + " gs ON gs.GradingSchemeID = c.GradingSchemeID " +
            "WHERE s.DbBuildingNumber = " + this_BldgNumStr + 
            " AND cs.TermCode<>0 AND cs.TermCode IS NOT NULL " +
            "AND cs.Period<>255 AND cs.Period IS NOT NULL " + 
            studentIDWhereClause + cum_gpa_term_in_clause + "ORDER BY s.StuRefNum;";

        // One row per graded section per student. Each row holds the course settings, the grading
        // scheme flags, all stored term grades, and placeholder columns that the loop below fills:
        // two spaces for grade names, 0 for per-term exam grades and 40 spaces for the comment.
        // Sections with term code 0 or null, or period 255 or null, are left out, and rows are
        // ordered by StuRefNum.
        dt_course_info = DataAccess.RunSqlQuerywithDataTable(course_grade_info_query);

        // this is the grade replacement loop
        // takes each record and replaces grade value with its name
        for (int i = 0; i < dt_course_info.Rows.Count; i++)
        {
            // The course's TermComment number, matched to comment text below.
            int term_comment = System.Convert.ToInt32(dt_course_info.Rows[i]["TermComment"]);

            // Each stored grade code is replaced by its name. If Qtr1Grade is 3 and grade value
            // LineNumber 3 is named B+, then Qtr1GradeName becomes B+. A code with no matching
            // LineNumber keeps the two-space placeholder, and a null grade makes Convert.ToInt32
            // throw. Every grade column is checked against every grade value row.
            for (int j = 0; j < dt_grade_values.Rows.Count; j++)
            {
                int gradeVal = System.Convert.ToInt32(dt_grade_values.Rows[j]["LineNumber"]);
                string gradeText = dt_grade_values.Rows[j]["Name"].ToString();

                if (System.Convert.ToInt32(
                    dt_course_info.Rows[i]["ExamGrade"]) == gradeVal)
                {
                    dt_course_info.Rows[i]["ExamGradeName"] = gradeText;
                }

                if (System.Convert.ToInt32(
                    dt_course_info.Rows[i]["YearGrade"]) == gradeVal)
                {
                    dt_course_info.Rows[i]["YearGradeName"] = gradeText;
                }

                if (System.Convert.ToInt32(
                    dt_course_info.Rows[i]["Qtr1Grade"]) == gradeVal)
                {
                    dt_course_info.Rows[i]["Qtr1GradeName"] = gradeText;
                }

                if (System.Convert.ToInt32(
                    dt_course_info.Rows[i]["Qtr2Grade"]) == gradeVal)
                {
                    dt_course_info.Rows[i]["Qtr2GradeName"] = gradeText;
                }

                if (System.Convert.ToInt32(
                    dt_course_info.Rows[i]["Qtr3Grade"]) == gradeVal)
                {
                    dt_course_info.Rows[i]["Qtr3GradeName"] = gradeText;
                }

                if (System.Convert.ToInt32(
                    dt_course_info.Rows[i]["Qtr4Grade"]) == gradeVal)
                {
                    dt_course_info.Rows[i]["Qtr4GradeName"] = gradeText;
                }

                if (System.Convert.ToInt32(
                    dt_course_info.Rows[i]["Sem1Grade"]) == gradeVal)
                {
                    dt_course_info.Rows[i]["Sem1GradeName"] = gradeText;
                }

                if (System.Convert.ToInt32(
                    dt_course_info.Rows[i]["Sem2Grade"]) == gradeVal)
                {
                    dt_course_info.Rows[i]["Sem2GradeName"] = gradeText;
                }

                if (System.Convert.ToInt32(
                    dt_course_info.Rows[i]["Tri1Grade"]) == gradeVal)
                {
                    dt_course_info.Rows[i]["Tri1GradeName"] = gradeText;
                }

                if (System.Convert.ToInt32(
                    dt_course_info.Rows[i]["Tri2Grade"]) == gradeVal)
                {
                    dt_course_info.Rows[i]["Tri2GradeName"] = gradeText;
                }

                if (System.Convert.ToInt32(
                    dt_course_info.Rows[i]["Tri3Grade"]) == gradeVal)
                {
                    dt_course_info.Rows[i]["Tri3GradeName"] = gradeText;
                }

                if (System.Convert.ToInt32(
                    dt_course_info.Rows[i]["Hex1Grade"]) == gradeVal)
                {
                    dt_course_info.Rows[i]["Hex1GradeName"] = gradeText;
                }

                if (System.Convert.ToInt32(
                    dt_course_info.Rows[i]["Hex2Grade"]) == gradeVal)
                {
                    dt_course_info.Rows[i]["Hex2GradeName"] = gradeText;
                }

                if (System.Convert.ToInt32(
                    dt_course_info.Rows[i]["Hex3Grade"]) == gradeVal)
                {
                    dt_course_info.Rows[i]["Hex3GradeName"] = gradeText;
                }

                if (System.Convert.ToInt32(
                    dt_course_info.Rows[i]["Hex4Grade"]) == gradeVal)
                {
                    dt_course_info.Rows[i]["Hex4GradeName"] = gradeText;
                }

                if (System.Convert.ToInt32(
                    dt_course_info.Rows[i]["Hex5Grade"]) == gradeVal)
                {
                    dt_course_info.Rows[i]["Hex5GradeName"] = gradeText;
                }

                if (System.Convert.ToInt32(
                    dt_course_info.Rows[i]["Hex6Grade"]) == gradeVal)
                {
                    dt_course_info.Rows[i]["Hex6GradeName"] = gradeText;
                }

                if (System.Convert.ToInt32(
                    dt_course_info.Rows[i]["SummerGrade"]) == gradeVal)
                {
                    dt_course_info.Rows[i]["SummerGradeName"] = gradeText;
                }
            }

            // Linear lookup of the term comment. With duplicate CommentNumbers the last match
            // wins, and no match leaves the 40 spaces.
            for (int k = 0; k < dt_comments.Rows.Count; k++)
            {
                int commentNum = System.Convert.ToInt32(dt_comments.Rows[k]["CommentNumber"]);
                string commentVal = dt_comments.Rows[k]["Comment"].ToString();

                if (term_comment == commentNum)
                {
                    dt_course_info.Rows[i]["TheComment"] = commentVal;
                }
            }

            // set ExamGrade
            // a course can set ExamGrade values in different fields depending on the term type

            int term_code = System.Convert.ToInt32(dt_course_info.Rows[i]["TermCode"]);
            // A row has a single ExamGrade. It is copied into the exam column of the term its
            // section belongs to, chosen from the term code and the course term type.
            int course_term_type = System.Convert.ToInt32(dt_course_info.Rows[i]["CourseTermType"]);
            int exam_grade = System.Convert.ToInt32(dt_course_info.Rows[i]["ExamGrade"]);
            string exam_grade_name = dt_course_info.Rows[i]["ExamGradeName"].ToString();
            bool CourseIsYearInSem1 = System.Convert.ToBoolean(dt_course_info.Rows[i]["IsYearSem1Gr"]);

            // Course term types 1 and 17. A course flagged IsYearSem1Gr puts its exam in the Year
            // exam columns, but only for term codes 3 and 10. Otherwise only semester (2, 3),
            // trimester (8 to 10) and summer (35) codes are placed, and quarter and Hex codes
            // leave every exam column at 0.
            if (course_term_type == 1 ||    // NORMAL
                course_term_type == 17)     // NORMAL SPLIT SEM GRADES
            {
                if (CourseIsYearInSem1 == true)
                {
                    if (term_code == 3 || term_code == 10)
                    {
                        dt_course_info.Rows[i]["YearExamGrade"] = exam_grade;
                        dt_course_info.Rows[i]["YearExamGradeName"] = exam_grade_name;
                    }
                }
                else
                {
                    switch (term_code)
                    {
                        case 1:
                            break;
                        case 2:
                            dt_course_info.Rows[i]["Sem1ExamGrade"] = exam_grade;
                            dt_course_info.Rows[i]["Sem1ExamGradeName"] = exam_grade_name;
                            break;
                        case 3:
                            dt_course_info.Rows[i]["Sem2ExamGrade"] = exam_grade;
                            dt_course_info.Rows[i]["Sem2ExamGradeName"] = exam_grade_name;
                            break;
                        case 8:
                            dt_course_info.Rows[i]["Tri1ExamGrade"] = exam_grade;
                            dt_course_info.Rows[i]["Tri1ExamGradeName"] = exam_grade_name;
                            break;
                        case 9:
                            dt_course_info.Rows[i]["Tri2ExamGrade"] = exam_grade;
                            dt_course_info.Rows[i]["Tri2ExamGradeName"] = exam_grade_name;
                            break;
                        case 10:
                            dt_course_info.Rows[i]["Tri3ExamGrade"] = exam_grade;
                            dt_course_info.Rows[i]["Tri3ExamGradeName"] = exam_grade_name;
                            break;
                        case 35:
                            dt_course_info.Rows[i]["SummerExamGrade"] = exam_grade;
                            dt_course_info.Rows[i]["SummerExamGradeName"] = exam_grade_name;
                            break;
                    }
                }
            }
            else
            {
                // Every other course term type maps each term code to its own exam column: 2-3
                // semesters, 4-7 quarters, 8-10 trimesters, 11-16 Hex and 35 summer. Code 1 and
                // unknown codes leave them at 0.
                switch (term_code)
                {
                    case 1:
                        break;
                    case 2:
                        dt_course_info.Rows[i]["Sem1ExamGrade"] = exam_grade;
                        dt_course_info.Rows[i]["Sem1ExamGradeName"] = exam_grade_name;
                        break;
                    case 3:
                        dt_course_info.Rows[i]["Sem2ExamGrade"] = exam_grade;
                        dt_course_info.Rows[i]["Sem2ExamGradeName"] = exam_grade_name;
                        break;
                    case 4:
                        dt_course_info.Rows[i]["Qtr1ExamGrade"] = exam_grade;
                        dt_course_info.Rows[i]["Qtr1ExamGradeName"] = exam_grade_name;
                        break;
                    case 5:
                        dt_course_info.Rows[i]["Qtr2ExamGrade"] = exam_grade;
                        dt_course_info.Rows[i]["Qtr2ExamGradeName"] = exam_grade_name;
                        break;
                    case 6:
                        dt_course_info.Rows[i]["Qtr3ExamGrade"] = exam_grade;
                        dt_course_info.Rows[i]["Qtr3ExamGradeName"] = exam_grade_name;
                        break;
                    case 7:
                        dt_course_info.Rows[i]["Qtr4ExamGrade"] = exam_grade;
                        dt_course_info.Rows[i]["Qtr4ExamGradeName"] = exam_grade_name;
                        break;
                    case 8:
                        dt_course_info.Rows[i]["Tri1ExamGrade"] = exam_grade;
                        dt_course_info.Rows[i]["Tri1ExamGradeName"] = exam_grade_name;
                        break;
                    case 9:
                        dt_course_info.Rows[i]["Tri2ExamGrade"] = exam_grade;
                        dt_course_info.Rows[i]["Tri2ExamGradeName"] = exam_grade_name;
                        break;
                    case 10:
                        dt_course_info.Rows[i]["Tri3ExamGrade"] = exam_grade;
                        dt_course_info.Rows[i]["Tri3ExamGradeName"] = exam_grade_name;
                        break;
                    case 11:
                        dt_course_info.Rows[i]["Hex1ExamGrade"] = exam_grade;
                        dt_course_info.Rows[i]["Hex1ExamGradeName"] = exam_grade_name;
                        break;
                    case 12:
                        dt_course_info.Rows[i]["Hex2ExamGrade"] = exam_grade;
                        dt_course_info.Rows[i]["Hex2ExamGradeName"] = exam_grade_name;
                        break;
                    case 13:
                        dt_course_info.Rows[i]["Hex3ExamGrade"] = exam_grade;
                        dt_course_info.Rows[i]["Hex3ExamGradeName"] = exam_grade_name;
                        break;
                    case 14:
                        dt_course_info.Rows[i]["Hex4ExamGrade"] = exam_grade;
                        dt_course_info.Rows[i]["Hex4ExamGradeName"] = exam_grade_name;
                        break;
                    case 15:
                        dt_course_info.Rows[i]["Hex5ExamGrade"] = exam_grade;
                        dt_course_info.Rows[i]["Hex5ExamGradeName"] = exam_grade_name;
                        break;
                    case 16:
                        dt_course_info.Rows[i]["Hex6ExamGrade"] = exam_grade;
                        dt_course_info.Rows[i]["Hex6ExamGradeName"] = exam_grade_name;
                        break;
                    case 35:
                        dt_course_info.Rows[i]["SummerExamGrade"] = exam_grade;
                        dt_course_info.Rows[i]["SummerExamGradeName"] = exam_grade_name;
                        break;
                }
            }
        }

        // ===========================================
        // get the attendance
        //

        DataTable dt0000 = Attendance.CalcAttendanceSpecialDays(
            "SELECT s.StuRefNum " +
            ", s.Grade " +
            ", CASE WHEN s.Grade=0 THEN s.KindergartenGroup ELSE 0 END AS KindergartenGroup " +
            ", a.DayNumber " +
            ", a.AmCode " +
            ", a.PmCode " +
            "FROM " + this_student_table_name + " s " +
            "JOIN " + this_attendance_table_name + " a ON s.StuRefNum = a.StuRefNum " +
            "WHERE s.DbBuildingNumber = " + this_BldgNumStr + " AND s.IncludeInAttendance = 1 " +
            studentIDWhereClause + ";"
            );

        // dt0000 holds the daily AM and PM codes of the selected students who are included in
        // attendance, and it feeds every per-term split below. The admin info table name is built
        // with an explicit 0 as the helper's second argument.
        string year_attd_exclude_table_name = SqlTableDefinitions.GetYearAndBuildingNumTablename("SysInfo_AdminInfo", 0);

        // The first school day starts the first term's range for semesters, quarters, trimesters
        // and Hex terms. An empty admin table makes Rows[0] throw.
        int firstSchoolDayNumber = System.Convert.ToInt32(DataAccess.RunSqlQuerywithDataTable(
            "SELECT FirstSchoolDayNumber FROM " + year_attd_exclude_table_name + ";").Rows[0]["FirstSchoolDayNumber"]);

        // ===========================================
        // get the attendance counts for each term
        //

        DataTable dt00010 = null;
        // Output tables for the per-term splits: 10-15 for semesters, 16-21 for quarters, 22-27
        // for trimesters, 28-33 for Hex terms and 34 for summer.
        DataTable dt00011 = null;
        DataTable dt00012 = null;
        DataTable dt00013 = null;
        DataTable dt00014 = null;
        DataTable dt00015 = null;
        DataTable dt00016 = null;
        DataTable dt00017 = null;
        DataTable dt00018 = null;
        DataTable dt00019 = null;
        DataTable dt00020 = null;
        DataTable dt00021 = null;
        DataTable dt00022 = null;
        DataTable dt00023 = null;
        DataTable dt00024 = null;
        DataTable dt00025 = null;
        DataTable dt00026 = null;
        DataTable dt00027 = null;
        DataTable dt00028 = null;
        DataTable dt00029 = null;
        DataTable dt00030 = null;
        DataTable dt00031 = null;
        DataTable dt00032 = null;
        DataTable dt00033 = null;
        DataTable dt00034 = null;

        // Each call takes six end days. Term types with fewer terms fill the remaining slots with
        // the dummy fields.
        int[] end_days = new int[6];
        end_days[0] = end_day_sem_1;
        end_days[1] = end_day_sem_2;
        end_days[2] = end_day_sem_3_dummy;
        end_days[3] = end_day_sem_4_dummy;
        end_days[4] = end_day_sem_5_dummy;
        end_days[5] = end_day_sem_6_dummy;

        // Semester split: first and last term codes, their end days, the source table and six
        // output tables, all passed by reference. The student loop reads dt00010 and dt00011 from
        // this call.
        Attendance_thread_safe.ObtainAttendanceByTerm((int)CstNames.CstDefTermDates.TermCode_Sem1,
                    (int)CstNames.CstDefTermDates.TermCode_Sem2,
                    end_days, ref dt0000, ref dt00010, ref dt00011, ref dt00012,
                    ref dt00013, ref dt00014, ref dt00015);
        
        end_days[0] = end_day_qtr_1;
        end_days[1] = end_day_qtr_2;
        end_days[2] = end_day_qtr_3;
        end_days[3] = end_day_qtr_4;
        end_days[4] = end_day_qtr_5_dummy;
        end_days[5] = end_day_qtr_6_dummy;

        // Quarter split. The student loop reads dt00016 to dt00019.
        Attendance_thread_safe.ObtainAttendanceByTerm((int)CstNames.CstDefTermDates.TermCode_Qtr1,
            (int)CstNames.CstDefTermDates.TermCode_Qtr4,
            end_days, ref dt0000, ref dt00016, ref dt00017, ref dt00018,
            ref dt00019, ref dt00020, ref dt00021);

        end_days[0] = end_day_tri_1;
        end_days[1] = end_day_tri_2;
        end_days[2] = end_day_tri_3;
        end_days[3] = end_day_tri_4_dummy;
        end_days[4] = end_day_tri_5_dummy;
        end_days[5] = end_day_tri_6_dummy;

        // Trimester split. The student loop reads dt00022 to dt00024.
        Attendance_thread_safe.ObtainAttendanceByTerm((int)CstNames.CstDefTermDates.TermCode_Tri1,
            (int)CstNames.CstDefTermDates.TermCode_Tri3,
            end_days, ref dt0000, ref dt00022, ref dt00023, ref dt00024,
            ref dt00025, ref dt00026, ref dt00027);

        end_days[0] = end_day_hex_1;
        end_days[1] = end_day_hex_2;
        end_days[2] = end_day_hex_3;
        end_days[3] = end_day_hex_4;
        end_days[4] = end_day_hex_5;
        end_days[5] = end_day_hex_6;

        // Hex split. The student loop reads dt00028 to dt00033.
        Attendance_thread_safe.ObtainAttendanceByTerm((int)CstNames.CstDefTermDates.TermCode_Hex1,
            (int)CstNames.CstDefTermDates.TermCode_Hex6,
            end_days, ref dt0000, ref dt00028, ref dt00029, ref dt00030,
            ref dt00031, ref dt00032, ref dt00033);

        end_days[0] = end_day_summer;
        end_days[1] = end_day_summer_dummy;
        end_days[2] = end_day_summer_dummy;
        end_days[3] = end_day_summer_dummy;
        end_days[4] = end_day_summer_dummy;
        end_days[5] = end_day_summer_dummy;

        // Summer split, with one real end day. The student loop reads only dt00034 from this call.
        Attendance_thread_safe.ObtainAttendanceByTerm((int)CstNames.CstDefTermDates.TermCode_Summer,
            (int)CstNames.CstDefTermDates.TermCode_Summer,
            end_days, ref dt0000, ref dt00034, ref dt00025, ref dt00026,
            ref dt00027, ref dt00020, ref dt00021);

        // ======================== END ========================

        for (int i = 0; i < dtStudents.Rows.Count; i++)
        {
            // Per-student loop over dtStudents, the query result, not the _dtStudents field used
            // for mailing and printing.
            long strStuRefNum = System.Convert.ToInt64(dtStudents.Rows[i]["StuRefNum"]);
            long strStudentID = System.Convert.ToInt64(dtStudents.Rows[i]["StudentID"]);
            string strStudentName = dtStudents.Rows[i]["StudentName"].ToString();
            // A homeroom with no teacher row gives empty text here.
            string strAdvisorName = dtStudents.Rows[i]["Teacher"].ToString();
            int StudentGrade = System.Convert.ToInt32(dtStudents.Rows[i]["Grade"]);
            int residentStatus = System.Convert.ToInt32(dtStudents.Rows[i]["ResidentStatus"]);
            bool IsInHonorRoll = System.Convert.ToBoolean(dtStudents.Rows[i]["IsInHonorRoll"]);
            double previous_term_credits_earned = System.Convert.ToDouble(dtStudents.Rows[i]["PrevCreditEarned"]);
            // Carried credit figures are rounded to three places away from zero, so 2.0005 becomes
            // 2.001.
            previous_term_credits_earned = Math.Round(previous_term_credits_earned, 3, MidpointRounding.AwayFromZero);
            double previous_term_credits_attempted = System.Convert.ToDouble(dtStudents.Rows[i]["PrevCreditAttempted"]);
            previous_term_credits_attempted = Math.Round(previous_term_credits_attempted, 3, MidpointRounding.AwayFromZero);
            double previous_term_grade_points = System.Convert.ToDouble(dtStudents.Rows[i]["PrevGradePoints"]);
            previous_term_grade_points = Math.Round(previous_term_grade_points, 3, MidpointRounding.AwayFromZero);
            int previous_term_raised_grades = System.Convert.ToInt32(dtStudents.Rows[i]["PrevNumRaisedGrades"]);

            // Contact columns are null for students without a mailing contact and become empty
            // text.
            string contactName = dtStudents.Rows[i]["ContactName"].ToString();
            string contactAddress1 = dtStudents.Rows[i]["ContactAddress1"].ToString();
            string contactAddress2 = dtStudents.Rows[i]["ContactAddress2"].ToString();

            // This student's course rows, copied into a new table through a row filter on the
            // numeric StuRefNum.
            DataTable table = new DataView(dt_course_info)
            {
                RowFilter = "StuRefNum = " + strStuRefNum
            }.ToTable();

            // calculate the gpas
            double CumCreditsAttempted = 0.0;
            double Cumpoints = 0.0;
            bool bForeignShowthisTerm = false;
            bool bForeignShowthisYear = false;
            bool bForeignShowthisCumulative = false;

            // Cumpoints and CumCreditsAttempted are passed by reference to all three GPA calls,
            // and bForeignShowthisTerm is reused as each call's foreign-grade flag. So the calls
            // must stay in this order, and each flag is copied before the next call.
            double gpaThisTerm = Grades.CalculateTermGPA(true, table, dt_grade_values, StudentGrade, TriLastTerm, this_buildingNum,
                schoolSpecsYear, residentStatus,
                ref bForeignShowthisTerm, ref Cumpoints, ref CumCreditsAttempted);

            // Saves the term call's flag before the year call overwrites it.
            bool bUseThis = bForeignShowthisTerm;
            double gpaThisYear = Grades.CalculateYearCumGPA(true, false, table, dt_grade_values, StudentGrade,
                        TriLastTerm, this_buildingNum, schoolSpecsYear, residentStatus,
                        previous_term_grade_points, previous_term_credits_attempted, previous_term_raised_grades,
                        ref bForeignShowthisTerm, ref Cumpoints, ref CumCreditsAttempted);

            bForeignShowthisYear = bForeignShowthisTerm;

            // The cumulative GPA uses cum_gpa_term in place of TriLastTerm. The by-ref totals left
            // after this call are the ones shown as GradCredAtt and CumGradePts.
            double gpaThisCumulative = Grades.CalculateYearCumGPA(true, true, table, dt_grade_values, StudentGrade,
                cum_gpa_term, this_buildingNum, schoolSpecsYear, residentStatus,
                previous_term_grade_points, previous_term_credits_attempted, previous_term_raised_grades,
                ref bForeignShowthisTerm, ref Cumpoints, ref CumCreditsAttempted);

            bForeignShowthisCumulative = bForeignShowthisTerm;

            string stringCumGPA = "";
            string stringTermGPA = "";
            string stringYearGPA = "";

            // a star marks a foreign gpa

            gpaThisCumulative = Math.Round(gpaThisCumulative, gpa_num_sig_figs, MidpointRounding.AwayFromZero);
            // Rounded away from zero and formatted with the same number of places. With 2 places,
            // 3.14159 shows as 3.14 and 3.125 as 3.13.
            stringCumGPA = gpaThisCumulative.ToString("N" + gpa_num_sig_figs.ToString());

            gpaThisTerm = Math.Round(gpaThisTerm, gpa_num_sig_figs, MidpointRounding.AwayFromZero);
            stringTermGPA = gpaThisTerm.ToString("N" + gpa_num_sig_figs.ToString());

            gpaThisYear = Math.Round(gpaThisYear, gpa_num_sig_figs, MidpointRounding.AwayFromZero);
            stringYearGPA = gpaThisYear.ToString("N" + gpa_num_sig_figs.ToString());

            // Cumulative earned credits from this student's courses up to cum_gpa_term, plus the
            // carried earned credits.
            double creditValueOutput = Grades.CalculateCumCredit(table, dt_grade_values, StudentGrade, cum_gpa_term, previous_term_credits_earned);

            DataRow row_student = _dtStudentMain.NewRow();

            row_student["StuRefNum"] = strStuRefNum;
            row_student["AdvisorName"] = strAdvisorName;
            row_student["StudentGrade"] = StudentGrade;
            row_student["StudentName"] = strStudentName;
            row_student["StudentID"] = strStudentID;
            // Empty until the rank lookup below fills it in.
            row_student["ClassRank"] = "";
            row_student["ContactName"] = contactName;
            row_student["ContactAddress1"] = contactAddress1;
            row_student["ContactAddress2"] = contactAddress2;

            // Each GPA has its own flag: the term GPA uses the saved bUseThis, and the year and
            // cumulative GPAs use their copied flags.
            if (bUseThis == true)
            {
                row_student["TermGPA"] = stringTermGPA + "*";
            }
            else
            {
                row_student["TermGPA"] = stringTermGPA;
            }
            if (bForeignShowthisYear == true)
            {
                row_student["YearGPA"] = stringYearGPA + "*";
            }
            else
            {
                row_student["YearGPA"] = stringYearGPA;
            }
            if (bForeignShowthisCumulative == true)
            {
                row_student["CumGPA"] = stringCumGPA + "*";
            }
            else
            {
                row_student["CumGPA"] = stringCumGPA;
            }
            // Credits are shown with three decimals, so 12.5 prints as 12.500.
            row_student["GradCredits"] = creditValueOutput.ToString("N3");
            row_student["GradCredAtt"] = CumCreditsAttempted.ToString("N3");
            row_student["CumGradePts"] = Cumpoints.ToString("N3");
            _dtStudentMain.Rows.Add(row_student);

            // get the counts for the attendance processing
            double combinedAbsenceExcused = 0.0;
            double combinedAbsenceUnexcused = 0.0;
            double combinedAbsenceTotal = 0.0;
            double combinedTardyExcused = 0.0;
            double combinedTardyUnexcused = 0.0;
            double combinedTardyTotal = 0.0;
            double combinedPresentTotal = 0.0;

            double sem2AbsenceExcused2 = 0.0;
            double sem2AbsenceUnexcused2 = 0.0;
            double sem2AbsenceTotal = 0.0;
            double sem2TardyExcused2 = 0.0;
            double sem2TardyUnexcused2 = 0.0;
            double sem2TardyTotal = 0.0;
            double sem2PresentTotal = 0.0;

            double qtr1AbsenceExcused2 = 0.0;
            double qtr1AbsenceUnexcused2 = 0.0;
            double qtr1AbsenceTotal = 0.0;
            double qtr1TardyExcused2 = 0.0;
            double qtr1TardyUnexcused2 = 0.0;
            double qtr1TardyTotal = 0.0;
            double qtr1PresentTotal = 0.0;

            double qtr2AbsenceExcused2 = 0.0;
            double qtr2AbsenceUnexcused2 = 0.0;
            double qtr2AbsenceTotal = 0.0;
            double qtr2TardyExcused2 = 0.0;
            double qtr2TardyUnexcused2 = 0.0;
            double qtr2TardyTotal = 0.0;
            double qtr2PresentTotal = 0.0;

            double qtr3AbsenceExcused2 = 0.0;
            double qtr3AbsenceUnexcused2 = 0.0;
            double qtr3AbsenceTotal = 0.0;
            double qtr3TardyExcused2 = 0.0;
            double qtr3TardyUnexcused2 = 0.0;
            double qtr3TardyTotal = 0.0;
            double qtr3PresentTotal = 0.0;

            double qtr4AbsenceExcused2 = 0.0;
            double qtr4AbsenceUnexcused2 = 0.0;
            double qtr4AbsenceTotal = 0.0;
            double qtr4TardyExcused2 = 0.0;
            double qtr4TardyUnexcused2 = 0.0;
            double qtr4TardyTotal = 0.0;
            double qtr4PresentTotal = 0.0;

            double tri1AbsenceExcused2 = 0.0;
            double tri1AbsenceUnexcused2 = 0.0;
            double tri1AbsenceTotal = 0.0;
            double tri1TardyExcused2 = 0.0;
            double tri1TardyUnexcused2 = 0.0;
            double tri1TardyTotal = 0.0;
            double tri1PresentTotal = 0.0;

            double tri2AbsenceExcused2 = 0.0;
            double tri2AbsenceUnexcused2 = 0.0;
            double tri2AbsenceTotal = 0.0;
            double tri2TardyExcused2 = 0.0;
            double tri2TardyUnexcused2 = 0.0;
            double tri2TardyTotal = 0.0;
            double tri2PresentTotal = 0.0;

            double tri3AbsenceExcused2 = 0.0;
            double tri3AbsenceUnexcused2 = 0.0;
            double tri3AbsenceTotal = 0.0;
            double tri3TardyExcused2 = 0.0;
            double tri3TardyUnexcused2 = 0.0;
            double tri3TardyTotal = 0.0;
            double tri3PresentTotal = 0.0;

            double hex1AbsenceExcused2 = 0.0;
            double hex1AbsenceUnexcused2 = 0.0;
            double hex1AbsenceTotal = 0.0;
            double hex1TardyExcused2 = 0.0;
            double hex1TardyUnexcused2 = 0.0;
            double hex1TardyTotal = 0.0;
            double hex1PresentTotal = 0.0;

            double hex2AbsenceExcused2 = 0.0;
            double hex2AbsenceUnexcused2 = 0.0;
            double hex2AbsenceTotal = 0.0;
            double hex2TardyExcused2 = 0.0;
            double hex2TardyUnexcused2 = 0.0;
            double hex2TardyTotal = 0.0;
            double hex2PresentTotal = 0.0;

            double hex3AbsenceExcused2 = 0.0;
            double hex3AbsenceUnexcused2 = 0.0;
            double hex3AbsenceTotal = 0.0;
            double hex3TardyExcused2 = 0.0;
            double hex3TardyUnexcused2 = 0.0;
            double hex3TardyTotal = 0.0;
            double hex3PresentTotal = 0.0;

            double hex4AbsenceExcused2 = 0.0;
            double hex4AbsenceUnexcused2 = 0.0;
            double hex4AbsenceTotal = 0.0;
            double hex4TardyExcused2 = 0.0;
            double hex4TardyUnexcused2 = 0.0;
            double hex4TardyTotal = 0.0;
            double hex4PresentTotal = 0.0;

            double hex5AbsenceExcused2 = 0.0;
            double hex5AbsenceUnexcused2 = 0.0;
            double hex5AbsenceTotal = 0.0;
            double hex5TardyExcused2 = 0.0;
            double hex5TardyUnexcused2 = 0.0;
            double hex5TardyTotal = 0.0;
            double hex5PresentTotal = 0.0;

            double hex6AbsenceExcused2 = 0.0;
            double hex6AbsenceUnexcused2 = 0.0;
            double hex6AbsenceTotal = 0.0;
            double hex6TardyExcused2 = 0.0;
            double hex6TardyUnexcused2 = 0.0;
            double hex6TardyTotal = 0.0;
            double hex6PresentTotal = 0.0;

            double summerAbsenceExcused2 = 0.0;
            double summerAbsenceUnexcused2 = 0.0;
            double summerAbsenceTotal = 0.0;
            double summerTardyExcused2 = 0.0;
            double summerTardyUnexcused2 = 0.0;
            double summerTardyTotal = 0.0;
            double summerPresentTotal = 0.0;

            // Semester 1 runs from the first school day to its end day. The helper returns one row
            // of counts for this student from the split table.
            if (isAttendanceBySemester == true)
            {
                DataTable dt00101 = Attendance_thread_safe.CalculateStudentAttendanceCounts(strStuRefNum, 
                    dt00010, 
                    firstSchoolDayNumber, end_day_sem_1);

                combinedAbsenceExcused = System.Convert.ToDouble(dt00101.Rows[0]["AbsentExcused"]);
                combinedAbsenceUnexcused = System.Convert.ToDouble(dt00101.Rows[0]["AbsentUnexcused"]);
                combinedAbsenceTotal = System.Convert.ToDouble(dt00101.Rows[0]["AbsentTotal"]);
                combinedTardyExcused = System.Convert.ToDouble(dt00101.Rows[0]["TardyExcused"]);
                combinedTardyUnexcused = System.Convert.ToDouble(dt00101.Rows[0]["TardyUnexcused"]);
                combinedTardyTotal = System.Convert.ToDouble(dt00101.Rows[0]["TardyTotal"]);
                combinedPresentTotal = System.Convert.ToDouble(dt00101.Rows[0]["PresentTotal"]);

                // Later terms are counted only when the screen-selected value is high enough. With
                // 2 only semester 1 is counted; with 3 or more both semesters are.
                if (selected_last_term >= 3)
                {
                    DataTable dt00102 = Attendance_thread_safe.CalculateStudentAttendanceCounts(strStuRefNum,
                        dt00011,
                        end_day_sem_1 + 1, end_day_sem_2);

                    sem2AbsenceExcused2 = System.Convert.ToDouble(dt00102.Rows[0]["AbsentExcused"]);
                    sem2AbsenceUnexcused2 = System.Convert.ToDouble(dt00102.Rows[0]["AbsentUnexcused"]);
                    sem2AbsenceTotal = System.Convert.ToDouble(dt00102.Rows[0]["AbsentTotal"]);
                    sem2TardyExcused2 = System.Convert.ToDouble(dt00102.Rows[0]["TardyExcused"]);
                    sem2TardyUnexcused2 = System.Convert.ToDouble(dt00102.Rows[0]["TardyUnexcused"]);
                    sem2TardyTotal = System.Convert.ToDouble(dt00102.Rows[0]["TardyTotal"]);
                    sem2PresentTotal = System.Convert.ToDouble(dt00102.Rows[0]["PresentTotal"]);
                }
            }

            // Quarter 1 always runs from the first school day to the quarter 1 end.
            if (isAttendanceByQuarter == true)
            {
                DataTable dt00103 = Attendance_thread_safe.CalculateStudentAttendanceCounts(strStuRefNum,
                    dt00016,
                    firstSchoolDayNumber, end_day_qtr_1);

                qtr1AbsenceExcused2 = System.Convert.ToDouble(dt00103.Rows[0]["AbsentExcused"]);
                qtr1AbsenceUnexcused2 = System.Convert.ToDouble(dt00103.Rows[0]["AbsentUnexcused"]);
                qtr1AbsenceTotal = System.Convert.ToDouble(dt00103.Rows[0]["AbsentTotal"]);
                qtr1TardyExcused2 = System.Convert.ToDouble(dt00103.Rows[0]["TardyExcused"]);
                qtr1TardyUnexcused2 = System.Convert.ToDouble(dt00103.Rows[0]["TardyUnexcused"]);
                qtr1TardyTotal = System.Convert.ToDouble(dt00103.Rows[0]["TardyTotal"]);
                qtr1PresentTotal = System.Convert.ToDouble(dt00103.Rows[0]["PresentTotal"]);

                // Quarter 2 is counted for a selected value of 5 or more, or 2 or 3. Quarters 3
                // and 4 need 6 and 7 or more respectively, or 3. So 2 counts quarters 1-2, 3
                // counts all four, and 4 counts only quarter 1.
                if (selected_last_term >= 5 || selected_last_term == 2 || selected_last_term == 3)
                {
                    DataTable dt00104 = Attendance_thread_safe.CalculateStudentAttendanceCounts(strStuRefNum,
                        dt00017,
                        end_day_qtr_1 + 1,
                        end_day_qtr_2);

                    qtr2AbsenceExcused2 = System.Convert.ToDouble(dt00104.Rows[0]["AbsentExcused"]);
                    qtr2AbsenceUnexcused2 = System.Convert.ToDouble(dt00104.Rows[0]["AbsentUnexcused"]);
                    qtr2AbsenceTotal = System.Convert.ToDouble(dt00104.Rows[0]["AbsentTotal"]);
                    qtr2TardyExcused2 = System.Convert.ToDouble(dt00104.Rows[0]["TardyExcused"]);
                    qtr2TardyUnexcused2 = System.Convert.ToDouble(dt00104.Rows[0]["TardyUnexcused"]);
                    qtr2TardyTotal = System.Convert.ToDouble(dt00104.Rows[0]["TardyTotal"]);
                    qtr2PresentTotal = System.Convert.ToDouble(dt00104.Rows[0]["PresentTotal"]);
                }
                if (selected_last_term >= 6 || selected_last_term == 3)
                {
                    DataTable dt00105 = Attendance_thread_safe.CalculateStudentAttendanceCounts(strStuRefNum,
                        dt00018,
                        end_day_qtr_2 + 1,
                        end_day_qtr_3);

                    qtr3AbsenceExcused2 = System.Convert.ToDouble(dt00105.Rows[0]["AbsentExcused"]);
                    qtr3AbsenceUnexcused2 = System.Convert.ToDouble(dt00105.Rows[0]["AbsentUnexcused"]);
                    qtr3AbsenceTotal = System.Convert.ToDouble(dt00105.Rows[0]["AbsentTotal"]);
                    qtr3TardyExcused2 = System.Convert.ToDouble(dt00105.Rows[0]["TardyExcused"]);
                    qtr3TardyUnexcused2 = System.Convert.ToDouble(dt00105.Rows[0]["TardyUnexcused"]);
                    qtr3TardyTotal = System.Convert.ToDouble(dt00105.Rows[0]["TardyTotal"]);
                    qtr3PresentTotal = System.Convert.ToDouble(dt00105.Rows[0]["PresentTotal"]);
                }
                if (selected_last_term >= 7 || selected_last_term == 3)
                {
                    DataTable dt00106 = Attendance_thread_safe.CalculateStudentAttendanceCounts(strStuRefNum,
                        dt00019,
                        end_day_qtr_3 + 1,
                        end_day_qtr_4);

                    qtr4AbsenceExcused2 = System.Convert.ToDouble(dt00106.Rows[0]["AbsentExcused"]);
                    qtr4AbsenceUnexcused2 = System.Convert.ToDouble(dt00106.Rows[0]["AbsentUnexcused"]);
                    qtr4AbsenceTotal = System.Convert.ToDouble(dt00106.Rows[0]["AbsentTotal"]);
                    qtr4TardyExcused2 = System.Convert.ToDouble(dt00106.Rows[0]["TardyExcused"]);
                    qtr4TardyUnexcused2 = System.Convert.ToDouble(dt00106.Rows[0]["TardyUnexcused"]);
                    qtr4TardyTotal = System.Convert.ToDouble(dt00106.Rows[0]["TardyTotal"]);
                    qtr4PresentTotal = System.Convert.ToDouble(dt00106.Rows[0]["PresentTotal"]);
                }
            }

            // Trimester 1 runs from the first school day to its end day.
            if (isAttendanceByTrimester == true)
            {
                DataTable dt00107 = Attendance_thread_safe.CalculateStudentAttendanceCounts(strStuRefNum,
                    dt00022,
                    firstSchoolDayNumber, end_day_tri_1);

                tri1AbsenceExcused2 = System.Convert.ToDouble(dt00107.Rows[0]["AbsentExcused"]);
                tri1AbsenceUnexcused2 = System.Convert.ToDouble(dt00107.Rows[0]["AbsentUnexcused"]);
                tri1AbsenceTotal = System.Convert.ToDouble(dt00107.Rows[0]["AbsentTotal"]);
                tri1TardyExcused2 = System.Convert.ToDouble(dt00107.Rows[0]["TardyExcused"]);
                tri1TardyUnexcused2 = System.Convert.ToDouble(dt00107.Rows[0]["TardyUnexcused"]);
                tri1TardyTotal = System.Convert.ToDouble(dt00107.Rows[0]["TardyTotal"]);
                tri1PresentTotal = System.Convert.ToDouble(dt00107.Rows[0]["PresentTotal"]);

                // Trimester 2 needs a selected value of 9 or more, and trimester 3 needs 10 or
                // more, so a larger value such as 35 counts all three.
                if (selected_last_term >= 9)
                {
                    DataTable dt00108 = Attendance_thread_safe.CalculateStudentAttendanceCounts(strStuRefNum,
                        dt00023,
                        end_day_tri_1 + 1, end_day_tri_2);

                    tri2AbsenceExcused2 = System.Convert.ToDouble(dt00108.Rows[0]["AbsentExcused"]);
                    tri2AbsenceUnexcused2 = System.Convert.ToDouble(dt00108.Rows[0]["AbsentUnexcused"]);
                    tri2AbsenceTotal = System.Convert.ToDouble(dt00108.Rows[0]["AbsentTotal"]);
                    tri2TardyExcused2 = System.Convert.ToDouble(dt00108.Rows[0]["TardyExcused"]);
                    tri2TardyUnexcused2 = System.Convert.ToDouble(dt00108.Rows[0]["TardyUnexcused"]);
                    tri2TardyTotal = System.Convert.ToDouble(dt00108.Rows[0]["TardyTotal"]);
                    tri2PresentTotal = System.Convert.ToDouble(dt00108.Rows[0]["PresentTotal"]);
                }
                if (selected_last_term >= 10)
                {
                    DataTable dt00109 = Attendance_thread_safe.CalculateStudentAttendanceCounts(strStuRefNum,
                        dt00024,
                        end_day_tri_2 + 1, end_day_tri_3);

                    tri3AbsenceExcused2 = System.Convert.ToDouble(dt00109.Rows[0]["AbsentExcused"]);
                    tri3AbsenceUnexcused2 = System.Convert.ToDouble(dt00109.Rows[0]["AbsentUnexcused"]);
                    tri3AbsenceTotal = System.Convert.ToDouble(dt00109.Rows[0]["AbsentTotal"]);
                    tri3TardyExcused2 = System.Convert.ToDouble(dt00109.Rows[0]["TardyExcused"]);
                    tri3TardyUnexcused2 = System.Convert.ToDouble(dt00109.Rows[0]["TardyUnexcused"]);
                    tri3TardyTotal = System.Convert.ToDouble(dt00109.Rows[0]["TardyTotal"]);
                    tri3PresentTotal = System.Convert.ToDouble(dt00109.Rows[0]["PresentTotal"]);
                }
            }

            // Hex 1 runs from the first school day to its end day.
            if (isAttendanceByHexter == true)
            {
                DataTable dt00110 = Attendance_thread_safe.CalculateStudentAttendanceCounts(strStuRefNum,
                    dt00028,
                    firstSchoolDayNumber, end_day_hex_1);

                hex1AbsenceExcused2 = System.Convert.ToDouble(dt00110.Rows[0]["AbsentExcused"]);
                hex1AbsenceUnexcused2 = System.Convert.ToDouble(dt00110.Rows[0]["AbsentUnexcused"]);
                hex1AbsenceTotal = System.Convert.ToDouble(dt00110.Rows[0]["AbsentTotal"]);
                hex1TardyExcused2 = System.Convert.ToDouble(dt00110.Rows[0]["TardyExcused"]);
                hex1TardyUnexcused2 = System.Convert.ToDouble(dt00110.Rows[0]["TardyUnexcused"]);
                hex1TardyTotal = System.Convert.ToDouble(dt00110.Rows[0]["TardyTotal"]);
                hex1PresentTotal = System.Convert.ToDouble(dt00110.Rows[0]["PresentTotal"]);

                // Hex 2 to Hex 6 need selected values of 12 to 16 or more in turn. Each range
                // starts the day after the previous end.
                if (selected_last_term >= 12)
                {
                    DataTable dt00111 = Attendance_thread_safe.CalculateStudentAttendanceCounts(strStuRefNum,
                        dt00029,
                        end_day_hex_1 + 1, end_day_hex_2);

                    hex2AbsenceExcused2 = System.Convert.ToDouble(dt00111.Rows[0]["AbsentExcused"]);
                    hex2AbsenceUnexcused2 = System.Convert.ToDouble(dt00111.Rows[0]["AbsentUnexcused"]);
                    hex2AbsenceTotal = System.Convert.ToDouble(dt00111.Rows[0]["AbsentTotal"]);
                    hex2TardyExcused2 = System.Convert.ToDouble(dt00111.Rows[0]["TardyExcused"]);
                    hex2TardyUnexcused2 = System.Convert.ToDouble(dt00111.Rows[0]["TardyUnexcused"]);
                    hex2TardyTotal = System.Convert.ToDouble(dt00111.Rows[0]["TardyTotal"]);
                    hex2PresentTotal = System.Convert.ToDouble(dt00111.Rows[0]["PresentTotal"]);
                }
                if (selected_last_term >= 13)
                {
                    DataTable dt00112 = Attendance_thread_safe.CalculateStudentAttendanceCounts(strStuRefNum,
                        dt00030,
                        end_day_hex_2 + 1, end_day_hex_3);

                    hex3AbsenceExcused2 = System.Convert.ToDouble(dt00112.Rows[0]["AbsentExcused"]);
                    hex3AbsenceUnexcused2 = System.Convert.ToDouble(dt00112.Rows[0]["AbsentUnexcused"]);
                    hex3AbsenceTotal = System.Convert.ToDouble(dt00112.Rows[0]["AbsentTotal"]);
                    hex3TardyExcused2 = System.Convert.ToDouble(dt00112.Rows[0]["TardyExcused"]);
                    hex3TardyUnexcused2 = System.Convert.ToDouble(dt00112.Rows[0]["TardyUnexcused"]);
                    hex3TardyTotal = System.Convert.ToDouble(dt00112.Rows[0]["TardyTotal"]);
                    hex3PresentTotal = System.Convert.ToDouble(dt00112.Rows[0]["PresentTotal"]);
                }
                if (selected_last_term >= 14)
                {
                    DataTable dt00113 = Attendance_thread_safe.CalculateStudentAttendanceCounts(strStuRefNum,
                        dt00031,
                        end_day_hex_3 + 1, end_day_hex_4);

                    hex4AbsenceExcused2 = System.Convert.ToDouble(dt00113.Rows[0]["AbsentExcused"]);
                    hex4AbsenceUnexcused2 = System.Convert.ToDouble(dt00113.Rows[0]["AbsentUnexcused"]);
                    hex4AbsenceTotal = System.Convert.ToDouble(dt00113.Rows[0]["AbsentTotal"]);
                    hex4TardyExcused2 = System.Convert.ToDouble(dt00113.Rows[0]["TardyExcused"]);
                    hex4TardyUnexcused2 = System.Convert.ToDouble(dt00113.Rows[0]["TardyUnexcused"]);
                    hex4TardyTotal = System.Convert.ToDouble(dt00113.Rows[0]["TardyTotal"]);
                    hex4PresentTotal = System.Convert.ToDouble(dt00113.Rows[0]["PresentTotal"]);
                }
                if (selected_last_term >= 15)
                {
                    DataTable dt00114 = Attendance_thread_safe.CalculateStudentAttendanceCounts(strStuRefNum,
                        dt00032,
                        end_day_hex_4 + 1, end_day_hex_5);

                    hex5AbsenceExcused2 = System.Convert.ToDouble(dt00114.Rows[0]["AbsentExcused"]);
                    hex5AbsenceUnexcused2 = System.Convert.ToDouble(dt00114.Rows[0]["AbsentUnexcused"]);
                    hex5AbsenceTotal = System.Convert.ToDouble(dt00114.Rows[0]["AbsentTotal"]);
                    hex5TardyExcused2 = System.Convert.ToDouble(dt00114.Rows[0]["TardyExcused"]);
                    hex5TardyUnexcused2 = System.Convert.ToDouble(dt00114.Rows[0]["TardyUnexcused"]);
                    hex5TardyTotal = System.Convert.ToDouble(dt00114.Rows[0]["TardyTotal"]);
                    hex5PresentTotal = System.Convert.ToDouble(dt00114.Rows[0]["PresentTotal"]);
                }
                if (selected_last_term >= 16)
                {
                    DataTable dt00115 = Attendance_thread_safe.CalculateStudentAttendanceCounts(strStuRefNum,
                        dt00033,
                        end_day_hex_5 + 1, end_day_hex_6);

                    hex6AbsenceExcused2 = System.Convert.ToDouble(dt00115.Rows[0]["AbsentExcused"]);
                    hex6AbsenceUnexcused2 = System.Convert.ToDouble(dt00115.Rows[0]["AbsentUnexcused"]);
                    hex6AbsenceTotal = System.Convert.ToDouble(dt00115.Rows[0]["AbsentTotal"]);
                    hex6TardyExcused2 = System.Convert.ToDouble(dt00115.Rows[0]["TardyExcused"]);
                    hex6TardyUnexcused2 = System.Convert.ToDouble(dt00115.Rows[0]["TardyUnexcused"]);
                    hex6TardyTotal = System.Convert.ToDouble(dt00115.Rows[0]["TardyTotal"]);
                    hex6PresentTotal = System.Convert.ToDouble(dt00115.Rows[0]["PresentTotal"]);
                }
            }

            // ======================
            if (isAttendanceBySummer == true)
            {
                // Summer's range starts on the day number of its own start date, not the first
                // school day. A start date missing from DayNames gives day 0.
                int summerFirstDay = System.Convert.ToInt16(
                    DataAccess.RunSqlQuerywithDataTable(
                        "SELECT td.TermCode " +
                        ", IFNULL(d.DayNumber, 0) AS DayNumber " +
                        "FROM " + termdates_table_name + " td " +
                        "LEFT JOIN " + year_day_numbers_table_name + " d ON td.StartDate = d.DayDate " +
                        "WHERE td.TermCode = " + 
                        (int)CstNames.CstDefTermDates.TermCode_Summer + ";"
                    ).Rows[0]["DayNumber"]
                );

                DataTable dt00116 = Attendance_thread_safe.CalculateStudentAttendanceCounts(strStuRefNum,
                    dt00034,
                    summerFirstDay,
                    end_day_summer);

                summerAbsenceExcused2 = System.Convert.ToDouble(dt00116.Rows[0]["AbsentExcused"]);
                summerAbsenceUnexcused2 = System.Convert.ToDouble(dt00116.Rows[0]["AbsentUnexcused"]);
                summerAbsenceTotal = System.Convert.ToDouble(dt00116.Rows[0]["AbsentTotal"]);
                summerTardyExcused2 = System.Convert.ToDouble(dt00116.Rows[0]["TardyExcused"]);
                summerTardyUnexcused2 = System.Convert.ToDouble(dt00116.Rows[0]["TardyUnexcused"]);
                summerTardyTotal = System.Convert.ToDouble(dt00116.Rows[0]["TardyTotal"]);
                summerPresentTotal = System.Convert.ToDouble(dt00116.Rows[0]["PresentTotal"]);
            }

            // ==============================
            DataRow row_absence_un = _dtAttendance.NewRow();
            DataRow row_absence_ex = _dtAttendance.NewRow();
            DataRow row_absence_total = _dtAttendance.NewRow();
            DataRow row_tardy_total = _dtAttendance.NewRow();
            DataRow row_tardy_un = _dtAttendance.NewRow();
            DataRow row_tardy_ex = _dtAttendance.NewRow();
            DataRow row_present = _dtAttendance.NewRow();

            row_absence_un["StuRefNum"] = strStuRefNum;
            row_absence_un["RowName"] = "Abs Un";
            row_absence_un["Sem1"] = combinedAbsenceUnexcused;
            row_absence_un["Sem2"] = sem2AbsenceUnexcused2;
            row_absence_un["Qtr1"] = qtr1AbsenceUnexcused2;
            row_absence_un["Qtr2"] = qtr2AbsenceUnexcused2;
            row_absence_un["Qtr3"] = qtr3AbsenceUnexcused2;
            row_absence_un["Qtr4"] = qtr4AbsenceUnexcused2;
            row_absence_un["Tri1"] = tri1AbsenceUnexcused2;
            row_absence_un["Tri2"] = tri2AbsenceUnexcused2;
            row_absence_un["Tri3"] = tri3AbsenceUnexcused2;
            row_absence_un["Hex1"] = hex1AbsenceUnexcused2;
            row_absence_un["Hex2"] = hex2AbsenceUnexcused2;
            row_absence_un["Hex3"] = hex3AbsenceUnexcused2;
            row_absence_un["Hex4"] = hex4AbsenceUnexcused2;
            row_absence_un["Hex5"] = hex5AbsenceUnexcused2;
            row_absence_un["Hex6"] = hex6AbsenceUnexcused2;
            row_absence_un["Summer"] = summerAbsenceUnexcused2;

            row_absence_ex["StuRefNum"] = strStuRefNum;
            row_absence_ex["RowName"] = "Abs Ex";
            row_absence_ex["Sem1"] = combinedAbsenceExcused;
            row_absence_ex["Sem2"] = sem2AbsenceExcused2;
            row_absence_ex["Qtr1"] = qtr1AbsenceExcused2;
            row_absence_ex["Qtr2"] = qtr2AbsenceExcused2;
            row_absence_ex["Qtr3"] = qtr3AbsenceExcused2;
            row_absence_ex["Qtr4"] = qtr4AbsenceExcused2;
            row_absence_ex["Tri1"] = tri1AbsenceExcused2;
            row_absence_ex["Tri2"] = tri2AbsenceExcused2;
            row_absence_ex["Tri3"] = tri3AbsenceExcused2;
            row_absence_ex["Hex1"] = hex1AbsenceExcused2;
            row_absence_ex["Hex2"] = hex2AbsenceExcused2;
            row_absence_ex["Hex3"] = hex3AbsenceExcused2;
            row_absence_ex["Hex4"] = hex4AbsenceExcused2;
            row_absence_ex["Hex5"] = hex5AbsenceExcused2;
            row_absence_ex["Hex6"] = hex6AbsenceExcused2;
            row_absence_ex["Summer"] = summerAbsenceExcused2;

            row_absence_total["StuRefNum"] = strStuRefNum;
            row_absence_total["RowName"] = "AbsTtl";
            row_absence_total["Sem1"] = combinedAbsenceTotal;
            row_absence_total["Sem2"] = sem2AbsenceTotal;
            row_absence_total["Qtr1"] = qtr1AbsenceTotal;
            row_absence_total["Qtr2"] = qtr2AbsenceTotal;
            row_absence_total["Qtr3"] = qtr3AbsenceTotal;
            row_absence_total["Qtr4"] = qtr4AbsenceTotal;
            row_absence_total["Tri1"] = tri1AbsenceTotal;
            row_absence_total["Tri2"] = tri2AbsenceTotal;
            row_absence_total["Tri3"] = tri3AbsenceTotal;
            row_absence_total["Hex1"] = hex1AbsenceTotal;
            row_absence_total["Hex2"] = hex2AbsenceTotal;
            row_absence_total["Hex3"] = hex3AbsenceTotal;
            row_absence_total["Hex4"] = hex4AbsenceTotal;
            row_absence_total["Hex5"] = hex5AbsenceTotal;
            row_absence_total["Hex6"] = hex6AbsenceTotal;
            row_absence_total["Summer"] = summerAbsenceTotal;

            row_tardy_total["StuRefNum"] = strStuRefNum;
            row_tardy_total["RowName"] = "TdyTot";
            row_tardy_total["Sem1"] = combinedTardyTotal;
            row_tardy_total["Sem2"] = sem2TardyTotal;
            row_tardy_total["Qtr1"] = qtr1TardyTotal;
            row_tardy_total["Qtr2"] = qtr2TardyTotal;
            row_tardy_total["Qtr3"] = qtr3TardyTotal;
            row_tardy_total["Qtr4"] = qtr4TardyTotal;
            row_tardy_total["Tri1"] = tri1TardyTotal;
            row_tardy_total["Tri2"] = tri2TardyTotal;
            row_tardy_total["Tri3"] = tri3TardyTotal;
            row_tardy_total["Hex1"] = hex1TardyTotal;
            row_tardy_total["Hex2"] = hex2TardyTotal;
            row_tardy_total["Hex3"] = hex3TardyTotal;
            row_tardy_total["Hex4"] = hex4TardyTotal;
            row_tardy_total["Hex5"] = hex5TardyTotal;
            row_tardy_total["Hex6"] = hex6TardyTotal;
            row_tardy_total["Summer"] = summerTardyTotal;

            row_tardy_un["StuRefNum"] = strStuRefNum;
            row_tardy_un["RowName"] = "Tdy Un";
            row_tardy_un["Sem1"] = combinedTardyUnexcused;
            row_tardy_un["Sem2"] = sem2TardyUnexcused2;
            row_tardy_un["Qtr1"] = qtr1TardyUnexcused2;
            row_tardy_un["Qtr2"] = qtr2TardyUnexcused2;
            row_tardy_un["Qtr3"] = qtr3TardyUnexcused2;
            row_tardy_un["Qtr4"] = qtr4TardyUnexcused2;
            row_tardy_un["Tri1"] = tri1TardyUnexcused2;
            row_tardy_un["Tri2"] = tri2TardyUnexcused2;
            row_tardy_un["Tri3"] = tri3TardyUnexcused2;
            row_tardy_un["Hex1"] = hex1TardyUnexcused2;
            row_tardy_un["Hex2"] = hex2TardyUnexcused2;
            row_tardy_un["Hex3"] = hex3TardyUnexcused2;
            row_tardy_un["Hex4"] = hex4TardyUnexcused2;
            row_tardy_un["Hex5"] = hex5TardyUnexcused2;
            row_tardy_un["Hex6"] = hex6TardyUnexcused2;
            row_tardy_un["Summer"] = summerTardyUnexcused2;

            row_tardy_ex["StuRefNum"] = strStuRefNum;
            row_tardy_ex["RowName"] = "Tdy Ex";
            row_tardy_ex["Sem1"] = combinedTardyExcused;
            row_tardy_ex["Sem2"] = sem2TardyExcused2;
            row_tardy_ex["Qtr1"] = qtr1TardyExcused2;
            row_tardy_ex["Qtr2"] = qtr2TardyExcused2;
            row_tardy_ex["Qtr3"] = qtr3TardyExcused2;
            row_tardy_ex["Qtr4"] = qtr4TardyExcused2;
            row_tardy_ex["Tri1"] = tri1TardyExcused2;
            row_tardy_ex["Tri2"] = tri2TardyExcused2;
            row_tardy_ex["Tri3"] = tri3TardyExcused2;
            row_tardy_ex["Hex1"] = hex1TardyExcused2;
            row_tardy_ex["Hex2"] = hex2TardyExcused2;
            row_tardy_ex["Hex3"] = hex3TardyExcused2;
            row_tardy_ex["Hex4"] = hex4TardyExcused2;
            row_tardy_ex["Hex5"] = hex5TardyExcused2;
            row_tardy_ex["Hex6"] = hex6TardyExcused2;
            row_tardy_ex["Summer"] = summerTardyExcused2;

            row_present["StuRefNum"] = strStuRefNum;
            row_present["RowName"] = "Present";
            row_present["Sem1"] = combinedPresentTotal;
            row_present["Sem2"] = sem2PresentTotal;
            row_present["Qtr1"] = qtr1PresentTotal;
            row_present["Qtr2"] = qtr2PresentTotal;
            row_present["Qtr3"] = qtr3PresentTotal;
            row_present["Qtr4"] = qtr4PresentTotal;
            row_present["Tri1"] = tri1PresentTotal;
            row_present["Tri2"] = tri2PresentTotal;
            row_present["Tri3"] = tri3PresentTotal;
            row_present["Hex1"] = hex1PresentTotal;
            row_present["Hex2"] = hex2PresentTotal;
            row_present["Hex3"] = hex3PresentTotal;
            row_present["Hex4"] = hex4PresentTotal;
            row_present["Hex5"] = hex5PresentTotal;
            row_present["Hex6"] = hex6PresentTotal;
            row_present["Summer"] = summerPresentTotal;

            // Total sums the terms of the layout's term type. With quarters, unexcused absences of
            // 2, 0, 1 and 3 give 6.
            if (terms_per_year == 2)
            {
                row_absence_un["Total"] = combinedAbsenceUnexcused + sem2AbsenceUnexcused2;
                row_absence_ex["Total"] = combinedAbsenceExcused + sem2AbsenceExcused2;
                row_absence_total["Total"] = combinedAbsenceTotal + sem2AbsenceTotal;
                row_tardy_total["Total"] = combinedTardyTotal + sem2TardyTotal;
                row_tardy_un["Total"] = combinedTardyUnexcused + sem2TardyUnexcused2;
                row_tardy_ex["Total"] = combinedTardyExcused + sem2TardyExcused2;
                row_present["Total"] = combinedPresentTotal + sem2PresentTotal;
            }
            else if (terms_per_year == 4)
            {
                row_absence_un["Total"] = qtr1AbsenceUnexcused2 + qtr2AbsenceUnexcused2 +
                    qtr3AbsenceUnexcused2 + qtr4AbsenceUnexcused2;
                row_absence_ex["Total"] = qtr1AbsenceExcused2 + qtr2AbsenceExcused2 +
                    qtr3AbsenceExcused2 + qtr4AbsenceExcused2;
                row_absence_total["Total"] = qtr1AbsenceTotal + qtr2AbsenceTotal +
                    qtr3AbsenceTotal + qtr4AbsenceTotal;
                row_tardy_total["Total"] = qtr1TardyTotal + qtr2TardyTotal +
                    qtr3TardyTotal + qtr4TardyTotal;
                row_tardy_un["Total"] = qtr1TardyUnexcused2 + qtr2TardyUnexcused2 +
                    qtr3TardyUnexcused2 + qtr4TardyUnexcused2;
                row_tardy_ex["Total"] = qtr1TardyExcused2 + qtr2TardyExcused2 +
                    qtr3TardyExcused2 + qtr4TardyExcused2;
                row_present["Total"] = qtr1PresentTotal + qtr2PresentTotal +
                    qtr3PresentTotal + qtr4PresentTotal;
            }
            else if (terms_per_year == 8)
            {
                row_absence_un["Total"] = tri1AbsenceUnexcused2 + tri2AbsenceUnexcused2 + tri3AbsenceUnexcused2;
                row_absence_ex["Total"] = tri1AbsenceExcused2 + tri2AbsenceExcused2 + tri3AbsenceExcused2;
                row_absence_total["Total"] = tri1AbsenceTotal + tri2AbsenceTotal + tri3AbsenceTotal;
                row_tardy_total["Total"] = tri1TardyTotal + tri2TardyTotal + tri3TardyTotal;
                row_tardy_un["Total"] = tri1TardyUnexcused2 + tri2TardyUnexcused2 + tri3TardyUnexcused2;
                row_tardy_ex["Total"] = tri1TardyExcused2 + tri2TardyExcused2 + tri3TardyExcused2;
                row_present["Total"] = tri1PresentTotal + tri2PresentTotal + tri3PresentTotal;
            }
            else if (terms_per_year == 11)
            {
                row_absence_un["Total"] = hex1AbsenceUnexcused2 + hex2AbsenceUnexcused2 + hex3AbsenceUnexcused2 +
                    hex4AbsenceUnexcused2 + hex5AbsenceUnexcused2 + hex6AbsenceUnexcused2;
                row_absence_ex["Total"] = hex1AbsenceExcused2 + hex2AbsenceExcused2 + hex3AbsenceExcused2 +
                    hex4AbsenceExcused2 + hex5AbsenceExcused2 + hex6AbsenceExcused2;
                row_absence_total["Total"] = hex1AbsenceTotal + hex2AbsenceTotal + hex3AbsenceTotal +
                    hex4AbsenceTotal + hex5AbsenceTotal + hex6AbsenceTotal;
                row_tardy_total["Total"] = hex1TardyTotal + hex2TardyTotal + hex3TardyTotal +
                    hex4TardyTotal + hex5TardyTotal + hex6TardyTotal;
                row_tardy_un["Total"] = hex1TardyUnexcused2 + hex2TardyUnexcused2 + hex3TardyUnexcused2 +
                    hex4TardyUnexcused2 + hex5TardyUnexcused2 + hex6TardyUnexcused2;
                row_tardy_ex["Total"] = hex1TardyExcused2 + hex2TardyExcused2 + hex3TardyExcused2 +
                    hex4TardyExcused2 + hex5TardyExcused2 + hex6TardyExcused2;
                row_present["Total"] = hex1PresentTotal + hex2PresentTotal + hex3PresentTotal +
                    hex4PresentTotal + hex5PresentTotal + hex6PresentTotal;
            }
            else if (terms_per_year == 35)
            {
                row_absence_un["Total"] = summerAbsenceUnexcused2;
                row_absence_ex["Total"] = summerAbsenceExcused2;
                row_absence_total["Total"] = summerAbsenceTotal;
                row_tardy_total["Total"] = summerTardyTotal;
                row_tardy_un["Total"] = summerTardyUnexcused2;
                row_tardy_ex["Total"] = summerTardyExcused2;
                row_present["Total"] = summerPresentTotal;
            }
            // Rows are added in a fixed order for every student.
            _dtAttendance.Rows.Add(row_absence_un);
            _dtAttendance.Rows.Add(row_absence_ex);
            _dtAttendance.Rows.Add(row_absence_total);
            _dtAttendance.Rows.Add(row_tardy_total);
            _dtAttendance.Rows.Add(row_tardy_un);
            _dtAttendance.Rows.Add(row_tardy_ex);
            _dtAttendance.Rows.Add(row_present);

            if (printStudentRankInClass == true)
            {
                // Rank row for this student. The student must appear in the rank table, or Rows[0]
                // throws.
                DataTable tableRank = new DataView(dtClassRank)
                {
                    RowFilter = "StuRefNum = " + strStuRefNum
                }.ToTable();

                _dtStudentMain.Rows[i]["ClassRank"] = tableRank.Rows[0]["ClassRank"].ToString();
            }

            // Honor roll names are worked out only for students flagged IsInHonorRoll. Other
            // students get no HonorRollName value.
            if (printHonorRollBannerOnPage1 == true && IsInHonorRoll == true)
            {
                // One-row table describing just this student, in the shape CalculateHonorRollGPA
                // takes.
                DataTable studentDt = new DataTable();

                DataColumn myStuDataColumn = new DataColumn();
                myStuDataColumn.DataType = System.Type.GetType("System.Int64");
                myStuDataColumn.ColumnName = "StuRefNum";
                studentDt.Columns.Add(myStuDataColumn);

                myStuDataColumn = new DataColumn();
                myStuDataColumn.DataType = System.Type.GetType("System.String");
                myStuDataColumn.ColumnName = "StudentName";
                studentDt.Columns.Add(myStuDataColumn);

                myStuDataColumn = new DataColumn();
                myStuDataColumn.DataType = System.Type.GetType("System.Int32");
                myStuDataColumn.ColumnName = "Grade";
                studentDt.Columns.Add(myStuDataColumn);

                myStuDataColumn = new DataColumn();
                myStuDataColumn.DataType = System.Type.GetType("System.Int32");
                myStuDataColumn.ColumnName = "IsOnHonorRoll";
                studentDt.Columns.Add(myStuDataColumn);

                DataRow myDataRow = studentDt.NewRow();
                myDataRow["StuRefNum"] = strStuRefNum;
                myDataRow["StudentName"] = strStudentName;
                myDataRow["Grade"] = StudentGrade;
                myDataRow["IsOnHonorRoll"] = 0;
                studentDt.Rows.Add(myDataRow);

                // Display names for up to five honor rolls, built from the license settings. The
                // fifth slot is empty unless it is overridden below.
                string[] honorRollSettings = new string[]
                {
                    Lic_Specs.CurrentBuildingSpecs().lic_HonorName1 + " Honor Roll",
                    Lic_Specs.CurrentBuildingSpecs().lic_HonorName2 + " Honor Roll",
                    Lic_Specs.CurrentBuildingSpecs().lic_HonorName3 + " Honor Roll",
                    Lic_Specs.CurrentBuildingSpecs().lic_HonorName4 + " Honor Roll",
                    ""
                };

                // Number of honor rolls to test, taken from the license.
                short iCountTotal = Lic_Specs.CurrentBuildingSpecs().lic_NumOfHonorRolls;

                int schoolyear = System.Convert.ToInt32(HttpContext.Current.Session["schoolSpecsYear"]);
                // For one building number, and school years up to the one in this condition, slots
                // 3 and 4 get fixed names and five honor rolls are tested.
                if (this_buildingNum == 1161 && schoolyear <= 2014)
                {
                    honorRollSettings[3] = "Exceeds Standard (E) Honor Roll";
                    honorRollSettings[4] = "Meets Standard (M) Honor Roll";
                    iCountTotal = 5;
                }

                string honorType = "";

                // Each honor roll the student qualifies for, meaning the helper returns rows, is
                // appended with and between names. Qualifying for rolls 0 and 2 gives the first
                // name, then and, then the third name. Counter values above 4 match no case and
                // add nothing.
                for (int counter = 0; counter < iCountTotal; counter++)
                {
                    switch (counter)
                    {
                        case 0:
                            if (Grades.CalculateHonorRollGPA(TriLastTerm, studentDt, 
                                table, dt_grade_values, counter, this_buildingNum, this_BldgNumStr,
                                false).Rows.Count > 0)
                            {
                                if (honorType == "")
                                {
                                    honorType = honorRollSettings[counter];
                                }
                                else
                                {
                                    honorType = honorType + " and " + honorRollSettings[counter];
                                }
                            }
                            break;
                        case 1:
                            if (Grades.CalculateHonorRollGPA(TriLastTerm, studentDt,
                                table, dt_grade_values, counter, this_buildingNum, this_BldgNumStr,
                                false).Rows.Count > 0)
                            {
                                if (honorType == "")
                                {
                                    honorType = honorRollSettings[counter];
                                }
                                else
                                {
                                    honorType = honorType + " and " + honorRollSettings[counter];
                                }
                            }
                            break;
                        case 2:
                            if (Grades.CalculateHonorRollGPA(TriLastTerm, studentDt,
                                table, dt_grade_values, counter, this_buildingNum, this_BldgNumStr,
                                false).Rows.Count > 0)
                            {
                                if (honorType == "")
                                {
                                    honorType = honorRollSettings[counter];
                                }
                                else
                                {
                                    honorType = honorType + " and " + honorRollSettings[counter];
                                }
                            }
                            break;
                        case 3:
                            if (Grades.CalculateHonorRollGPA(TriLastTerm, studentDt,
                                table, dt_grade_values, counter, this_buildingNum, this_BldgNumStr,
                                false).Rows.Count > 0)
                            {
                                if (honorType == "")
                                {
                                    honorType = honorRollSettings[counter];
                                }
                                else
                                {
                                    honorType = honorType + " and " + honorRollSettings[counter];
                                }
                            }
                            break;
                        case 4:
                            if (Grades.CalculateHonorRollGPA(TriLastTerm, studentDt,
                                table, dt_grade_values, counter, this_buildingNum, this_BldgNumStr,
                                false).Rows.Count > 0)
                            {
                                if (honorType == "")
                                {
                                    honorType = honorRollSettings[counter];
                                }
                                else
                                {
                                    honorType = honorType + " and " + honorRollSettings[counter];
                                }
                            }
                            break;
                    }
                }

                // Stored on the student's row, found by the loop index.
                _dtStudentMain.Rows[i]["HonorRollName"] = honorType;
            }
        }

        // Standards and Benchmarks
        DataTable dt_result_defs = new DataTable();
        // Loads the cutoff table again, with the same query as the default listing, into a local
        // table.
        if (Lic_Specs.CurrentBuildingSpecs().lic_StdsAndBenchmarks)
        {
            string table_def_stem = "SB_ResultDefs";
            string this_table_def_name = SqlTableDefinitions.GetYearAndBuildingNumTablename(table_def_stem);

            string SB_Query = "SELECT SubjectAreaID, ID, Cutoff AS CutoffMod " +
                              "FROM " + this_table_def_name + " " +
                              "ORDER BY SubjectAreaID, Cutoff DESC;";

            dt_result_defs = DataAccess.RunSqlQuerywithDataTable(SB_Query);

        } // End Standards and Benchmarks


        // Download and attachment name for designed forms.
        string output_file_name = "Standards_Benchmarks_Form.pdf";

        iTextSharp.text.Document document;
        iTextSharp.text.Document current_layout_document;
        // Both documents take the chosen size. current_layout_document is the one bound to the
        // temp file, and it receives the summary pages and the printed forms.
        if (PageSize == "Legal")
        {
            document = new iTextSharp.text.Document(iTextSharp.text.PageSize.LEGAL);
            current_layout_document = new iTextSharp.text.Document(iTextSharp.text.PageSize.LEGAL);
        }
        else
        {
            document = new iTextSharp.text.Document(iTextSharp.text.PageSize.LETTER);
            current_layout_document = new iTextSharp.text.Document(iTextSharp.text.PageSize.LETTER);
        }
        
        // Temp file for the combined download, deleted after it is streamed.
        string pdftemp = System.IO.Path.GetTempFileName();

        // Landscape rotates the chosen page size.
        if (Orientation == "Landscape")
        {
            if (PageSize == "Legal")
            {
                document.SetPageSize(iTextSharp.text.PageSize.LEGAL.Rotate());
                current_layout_document.SetPageSize(iTextSharp.text.PageSize.LEGAL.Rotate());
            }
            else
            {
                document.SetPageSize(iTextSharp.text.PageSize.LETTER.Rotate());
                current_layout_document.SetPageSize(iTextSharp.text.PageSize.LETTER.Rotate());
            }
        }

        // The writer to the temp file is created now, but pages are added only after emailing has
        // finished.
        FileStream fsTemp = new FileStream(pdftemp, FileMode.Create);
        PdfWriter pdfwTempFile = PdfWriter.GetInstance(current_layout_document, fsTemp);

        // 8 point font for the email summary pages.
        iTextSharp.text.Font sender_font_8 = GetCurrentFont("Arial", 8, false, false, false);
        float sender_footer_position_8 = sender_font_8.GetCalculatedBaseFont(
                    false).GetDescentPoint("abcdefghijklmnopqrstuvwxyz", 8);

        // Rule drawn 6 points below the summary text line.
        iTextSharp.text.pdf.draw.VerticalPositionMark sender_line = new iTextSharp.text.pdf.draw.LineSeparator();
        sender_line.Offset = -6f;

        // School name and city line for the summary pages.
        string small_school_name = Lic_Specs.CurrentBuildingSpecs().lic_Name;
        string small_school_city = Lic_Specs.CurrentBuildingSpecs().lic_City + " " +
                Lic_Specs.CurrentBuildingSpecs().lic_State + "  " + Lic_Specs.CurrentBuildingSpecs().lic_Zip;

        // School-year label from the session year: 2023 gives 2023-2024.
        int lic_yearAsOfFallAsInt = 
            System.Convert.ToInt32(HttpContext.Current.Session["schoolSpecsYear"]);
        string lic_yearAsOfFallString = lic_yearAsOfFallAsInt.ToString();
        lic_yearAsOfFallAsInt = System.Convert.ToInt32(HttpContext.Current.Session["schoolSpecsYear"]) + 1;
        string small_school_year = lic_yearAsOfFallString + "-" + lic_yearAsOfFallAsInt.ToString();

        // Today's date as month/day/year, without leading zeros.
        string[] object_1_todays_date = new string[5];
        object_1_todays_date[0] = (DateTime.Now.Date).Month.ToString();
        object_1_todays_date[1] = "/";
        object_1_todays_date[2] = (DateTime.Now.Date).Day.ToString();
        object_1_todays_date[3] = "/";
        object_1_todays_date[4] = (DateTime.Now.Date).Year.ToString();
        string small_todays_date = String.Concat(object_1_todays_date);

        // Sender address. It stays empty unless emailing is on.
        string from = "";

        // get the standards and benchmark descriptions
        if (Lic_Specs.CurrentBuildingSpecs().lic_StdsAndBenchmarks)
        {
            // The description tables are set case sensitive, so string comparisons in
            // DataTable.Select on them tell upper and lower case apart.
            string standardDef = "SELECT * FROM " + standard_desc_table_name + ";";
            _dtStandardsDesc = DataAccess.RunSqlQuerywithDataTable(standardDef);
            _dtStandardsDesc.CaseSensitive = true;

            string benchmarkDef = "SELECT * FROM " + benchmark_desc_table_name + ";";
            _dtBenchmarksDesc = DataAccess.RunSqlQuerywithDataTable(benchmarkDef);
            _dtBenchmarksDesc.CaseSensitive = true;
        }

        
        // Nothing is emailed or printed when the recipient table is empty; the else branch shows
        // an alert instead.
        if (_dtStudents.Rows.Count > 0)
        {
            int contactCount = 0;
            int studentCount = 0;
            string attach_name_1 = "";
            string attach_name_2 = "";

            // 20,000,000 bytes, reported to the user as 20MB.
            Single max_attach_size = 20000000;
            Single attach_size = 0.0f;

            // Emailing pass. Every qualifying row gets its own PDF, built in memory and mailed,
            // before the printed output is built.
            if (cb_email_value == true)
            {
                SmtpClient Client = null;
                // n counts the messages sent on the current SMTP connection.
                short n = 0;

                // Sender address from the admin settings. An invalid one falls back to the
                // reply-to address.
                from = PrireTia.Common.LoadAdminSettings().Rows[0]["SendFromEmailAddress"].ToString();
                if(Common_thread_safe.IsValidEmailAddress(from) == false)
                {
                    from = reply_to;
                }

                // Attachment sizes are summed once, before any message is built.
                if (FileUpload1.HasFile)
                {
                    attach_size = attach_size + FileUpload1.PostedFile.ContentLength;
                }

                if (FileUpload2.HasFile)
                {
                    attach_size = attach_size + FileUpload2.PostedFile.ContentLength;
                }

                // Too large: the user gets an alert, and the method returns without sending or
                // producing a file.
                if (attach_size > max_attach_size)
                {
                    ScriptManager.RegisterClientScriptBlock(cph, typeof(ContentPlaceHolder),
                    "Attachment(s) Too Large", "<script language='javascript'>alert('The attachment(s) total" +
                    " size limit is 20MB.');</script>", false);
                    return;
                }

                // One message per row of _dtStudents, so a student listed on several rows gets one
                // message per row.
                foreach (DataRow contacts_arow in _dtStudents.Rows)
                {
                    // IsMember is parsed from its text, which must read True or False. Non-members
                    // are skipped unless the selection option is R.
                    bool is_member = System.Convert.ToBoolean(contacts_arow["IsMember"].ToString());

                    if (is_member || (rbl_select.SelectedValue.Equals("R")))
                    {
                        // A fresh in-memory document for each row, sized and oriented like the
                        // main one.
                        iTextSharp.text.Document document_temp;
                        if (PageSize == "Legal")
                        {
                            document_temp = new iTextSharp.text.Document(iTextSharp.text.PageSize.LEGAL);
                        }
                        else
                        {
                            document_temp = new iTextSharp.text.Document(iTextSharp.text.PageSize.LETTER);
                        }

                        if (Orientation == "Landscape")
                        {
                            if (PageSize == "Legal")
                            {
                                document_temp.SetPageSize(iTextSharp.text.PageSize.LEGAL.Rotate());
                            }
                            else
                            {
                                document_temp.SetPageSize(iTextSharp.text.PageSize.LETTER.Rotate());
                            }
                        }

                        // Each PDF is written to its own memory stream, which later becomes the
                        // attachment.
                        MemoryStream stream = new MemoryStream();
                        PdfWriter writer_temp = PdfWriter.GetInstance(document_temp, stream);

                        // Fields set for this row before rendering. An empty FamRefNum becomes 0.
                        _stuRefNum = contacts_arow["StuRefNum"].ToString();
                        _famRefNum = contacts_arow["FamRefNum"].ToString();
                        string studentNameLFNoComma = contacts_arow["LFName"].ToString();

                        if (_famRefNum.Length == 0)
                            _famRefNum = "0";

                        // and now for some standards and benchmarks results stuff
                        if (Lic_Specs.CurrentBuildingSpecs().lic_StdsAndBenchmarks)
                        {
                            // Result IDs for this student are prepared before CreatePDF draws the
                            // form.
                            GetStandardBenchmarkResultID(_stuRefNum);
                        }

                        // CloseStream false keeps the MemoryStream open after Close so it can be
                        // attached. Rewinding it to 0 lets the attachment read the PDF from the
                        // start.
                        document_temp.Open();
                        document_temp = CreatePDF(document_temp, writer_temp);
                        writer_temp.CloseStream = false;
                        document_temp.Close();

                        stream.Position = 0;

                        string email_error = "";
                        // Up to eight contact addresses. Each valid one becomes a To recipient.
                        string s14_contact_email_primary = contacts_arow["ContactEmail1"].ToString();
                        string s14_contact_email_secondary = contacts_arow["ContactEmail2"].ToString();
                        string s14_contact_email_third = contacts_arow["ContactEmail3"].ToString();
                        string s14_contact_email_fourth = contacts_arow["ContactEmail4"].ToString();
                        string s14_contact_email_fifth = contacts_arow["ContactEmail5"].ToString();
                        string s14_contact_email_sixth = contacts_arow["ContactEmail6"].ToString();
                        string s14_contact_email_seventh = contacts_arow["ContactEmail7"].ToString();
                        string s14_contact_email_eighth = contacts_arow["ContactEmail8"].ToString();

                        // The subject carries the student's LFName.
                        string email_subject = "Student Report Card - " + studentNameLFNoComma;


                        // The sender's signature is fetched for every message, each time with a
                        // new connection object.
                        int UserID = CurrentUserSettings.GetCurrentUserSettings().UserID;
                        MySql.Data.MySqlClient.MySqlConnection conn = new MySql.Data.MySqlClient.MySqlConnection(DataAccess.ConnectionString());
                        string emailSignature = Common_thread_safe.GetEmailSignatureOffice(UserID, conn);

                        // Body: the user's HTML, then a fixed line, then the signature.
                        string newemailbody = email_body + "<br/><br/>Please see attached. <br><br>" + emailSignature;
                        bool bIsHTMLMail = true;

                        MailMessage attachment = new MailMessage();
                        // The display name comes from the building number, which must parse as a
                        // 16-bit integer.
                        attachment.From = new MailAddress(from, PrireTia.Common.GetSenderDisplayName(
                            System.Convert.ToInt16(this_BldgNumStr)));
                        attachment.ReplyToList.Add(reply_to);
                        attachment.Subject = email_subject;
                        attachment.Body = newemailbody;
                        attachment.IsBodyHtml = bIsHTMLMail;
                        attachment.Priority = MailPriority.Normal;

                        // The upload streams are shared by every message, and each send leaves
                        // them at the end. Resetting the position to 0 lets this message's send
                        // read the file from the start.
                        if (FileUpload1.HasFile)
                        {
                            attach_name_1 = System.IO.Path.GetFileName(FileUpload1.PostedFile.FileName);

                            Attachment fileattach = 
                                new Attachment(FileUpload1.FileContent, attach_name_1);

                            attachment.Attachments.Add(fileattach);
                            FileUpload1.FileContent.Position = 0;
                        }

                        if (FileUpload2.HasFile)
                        {
                            attach_name_2 = System.IO.Path.GetFileName(FileUpload2.PostedFile.FileName);

                            Attachment fileattach2 = 
                                new Attachment(FileUpload2.FileContent, attach_name_2);

                            attachment.Attachments.Add(fileattach2);
                            FileUpload2.FileContent.Position = 0;
                        }

                        // The generated PDF is always attached under the fixed output name.
                        Attachment attch = new Attachment(stream, output_file_name, "application/pdf");
                        attachment.Attachments.Add(attch);

                        // Sent only when at least one of the eight contact addresses is valid.
                        // Otherwise the row is not marked sent and gets no reason, so it is
                        // printed in the final pass and appears in neither log list.
                        if (Common_thread_safe.IsValidEmailAddress(s14_contact_email_primary) == true ||
                            Common_thread_safe.IsValidEmailAddress(s14_contact_email_secondary) ||
                            Common_thread_safe.IsValidEmailAddress(s14_contact_email_third) ||
                            Common_thread_safe.IsValidEmailAddress(s14_contact_email_fourth) ||
                            Common_thread_safe.IsValidEmailAddress(s14_contact_email_fifth) ||
                            Common_thread_safe.IsValidEmailAddress(s14_contact_email_sixth) ||
                            Common_thread_safe.IsValidEmailAddress(s14_contact_email_seventh) ||
                            Common_thread_safe.IsValidEmailAddress(s14_contact_email_eighth))
                        {
                            // Cc and Bcc are added only to messages that already have a contact
                            // recipient.
                            if (cc != "")
                            {
                                string[] CcIDsArray = cc.Split(',');
                                foreach (string Id in CcIDsArray)
                                {
                                    string validate_sc_email = Id.ToString();
                                    if (Common_thread_safe.IsValidEmailAddress(validate_sc_email.Trim()))
                                    {
                                        attachment.CC.Add(validate_sc_email);
                                    }
                                }
                            }

                            if (bcc != "")
                            {
                                string[] BccIDsArray = bcc.Split(',');
                                foreach (string Id in BccIDsArray)
                                {
                                    string validate_sc_email = Id.ToString();
                                    if (Common_thread_safe.IsValidEmailAddress(validate_sc_email.Trim()))
                                    {
                                        attachment.Bcc.Add(validate_sc_email);
                                    }
                                }
                            }

                            // Every valid address is added, so one message can go to several
                            // contacts.
                            if (Common_thread_safe.IsValidEmailAddress(s14_contact_email_primary) == true)
                            {
                                attachment.To.Add(s14_contact_email_primary);
                            }

                            if (Common_thread_safe.IsValidEmailAddress(s14_contact_email_secondary) == true)
                            {
                                attachment.To.Add(s14_contact_email_secondary);
                            }

                            if (Common_thread_safe.IsValidEmailAddress(s14_contact_email_third) == true)
                            {
                                attachment.To.Add(s14_contact_email_third);
                            }

                            if (Common_thread_safe.IsValidEmailAddress(s14_contact_email_fourth) == true)
                            {
                                attachment.To.Add(s14_contact_email_fourth);
                            }

                            if (Common_thread_safe.IsValidEmailAddress(s14_contact_email_fifth) == true)
                            {
                                attachment.To.Add(s14_contact_email_fifth);
                            }

                            if (Common_thread_safe.IsValidEmailAddress(s14_contact_email_sixth) == true)
                            {
                                attachment.To.Add(s14_contact_email_sixth);
                            }

                            if (Common_thread_safe.IsValidEmailAddress(s14_contact_email_seventh) == true)
                            {
                                attachment.To.Add(s14_contact_email_seventh);
                            }

                            if (Common_thread_safe.IsValidEmailAddress(s14_contact_email_eighth) == true)
                            {
                                attachment.To.Add(s14_contact_email_eighth);
                            }

                            // The SMTP client is created on first use and again after every
                            // disposal.
                            if (Client == null)
                            {
                                Client = PrireTia.Common.New_SmtpClient();
                            }

                            // On success the row is marked and counted. After
                            // MAX_MESSAGES_PER_CONNECTION plus one sends on one client, it is
                            // disposed so the next message opens a new connection.
                            if (Common_thread_safe.SendEmail(attachment, Client, ref email_error) == true)
                            {
                                contacts_arow["ContactEmailSent"] = 1;
                                contactCount = contactCount + 1;
                                n = (short)(n + 1);
                                if (n > Common_thread_safe.MAX_MESSAGES_PER_CONNECTION)
                                {
                                    Client.Dispose();
                                    Client = null;
                                    n = 0;
                                }
                            }
                            else
                            {
                                // On failure the error text is stored on the row, and the client
                                // is dropped so the next message starts on a new connection.
                                contacts_arow["ContactReason"] = email_error;
                                Client.Dispose();
                                Client = null;
                                n = 0;
                            }
                        }
                    }
                }

                // Student pass: the same per-row PDF, sent to the student's own addresses. A row
                // whose StuRefNum equals the previous qualifying row's is skipped, so rows for
                // students 12, 12 and 15 send once to 12 and once to 15. Only adjacent repeats are
                // caught.
                if (cb_email_student_value == true)
                {
                    string contactrefnum_start_value = "0";
                    
                    foreach (DataRow contacts_arow in _dtStudents.Rows)
                    {
                        bool is_member = System.Convert.ToBoolean(contacts_arow["IsMember"].ToString());
                        if (is_member || (rbl_select.SelectedValue.Equals("R")))
                        {
                            iTextSharp.text.Document document_temp;
                            if (PageSize == "Legal")
                            {
                                document_temp = new iTextSharp.text.Document(iTextSharp.text.PageSize.LEGAL);
                            }
                            else
                            {
                                document_temp = new iTextSharp.text.Document(iTextSharp.text.PageSize.LETTER);
                            }

                            if (Orientation == "Landscape")
                            {
                                if (PageSize == "Legal")
                                {
                                    document_temp.SetPageSize(iTextSharp.text.PageSize.LEGAL.Rotate());
                                }
                                else
                                {
                                    document_temp.SetPageSize(iTextSharp.text.PageSize.LETTER.Rotate());
                                }
                            }

                            // The document and writer are created for every qualifying row,
                            // including skipped repeats.
                            MemoryStream stream = new MemoryStream();
                            PdfWriter writer_temp = PdfWriter.GetInstance(document_temp, stream);

                            // Compared with the StuRefNum of the previous qualifying row.
                            _stuRefNum = contacts_arow["StuRefNum"].ToString();
                            if (_stuRefNum != contactrefnum_start_value)
                            {
                                _famRefNum = contacts_arow["FamRefNum"].ToString();
                                string studentNameLFNoComma = contacts_arow["LFName"].ToString();

                                if (_famRefNum.Length == 0)
                                    _famRefNum = "0";


                                // and now for some standards and benchmark stuff
                                if (Lic_Specs.CurrentBuildingSpecs().lic_StdsAndBenchmarks)
                                {
                                    GetStandardBenchmarkResultID(_stuRefNum);
                                }

                                document_temp.Open();
                                document_temp = CreatePDF(document_temp, writer_temp);
                                writer_temp.CloseStream = false;
                                document_temp.Close();

                                stream.Position = 0;

                                string email_error = "";
                                string studentEmail_primary = contacts_arow["StudentEmail1"].ToString();
                                string studentEmail_secondary = contacts_arow["StudentEmail2"].ToString();

                                string email_subject = "Student Report Card - " + studentNameLFNoComma;


                                int UserID = CurrentUserSettings.GetCurrentUserSettings().UserID;
                                MySql.Data.MySqlClient.MySqlConnection conn = new MySql.Data.MySqlClient.MySqlConnection(DataAccess.ConnectionString());
                                string emailSignature = Common_thread_safe.GetEmailSignatureOffice(UserID, conn);

                                string newemailbody = email_body + "<br/><br/>Please see attached. <br><br>" + emailSignature;
                                bool bIsHTMLMail = true;

                                MailMessage attachment = new MailMessage();
                                attachment.From = new MailAddress(from, PrireTia.Common.GetSenderDisplayName(System.Convert.ToInt16(this_BldgNumStr)));
                                attachment.ReplyToList.Add(reply_to);
                                attachment.Subject = email_subject;
                                attachment.Body = newemailbody;
                                attachment.IsBodyHtml = bIsHTMLMail;
                                attachment.Priority = MailPriority.Normal;

                                if (FileUpload1.HasFile)
                                {
                                    attach_name_1 = System.IO.Path.GetFileName(FileUpload1.PostedFile.FileName);

                                    Attachment fileattach = new Attachment(FileUpload1.FileContent, attach_name_1);
                                    attachment.Attachments.Add(fileattach);
                                    FileUpload1.FileContent.Position = 0;
                                }

                                if (FileUpload2.HasFile)
                                {
                                    attach_name_2 = System.IO.Path.GetFileName(FileUpload2.PostedFile.FileName);

                                    Attachment fileattach2 = new Attachment(FileUpload2.FileContent, attach_name_2);
                                    attachment.Attachments.Add(fileattach2);
                                    FileUpload2.FileContent.Position = 0;
                                }

                                Attachment attch = new Attachment(stream, output_file_name, "application/pdf");
                                attachment.Attachments.Add(attch);

                                // Sent only if at least one of the two student addresses is valid.
                                // No Cc or Bcc is added on this pass.
                                if ((Common_thread_safe.IsValidEmailAddress(studentEmail_primary) == true) ||
                                    (Common_thread_safe.IsValidEmailAddress(studentEmail_secondary)))
                                {
                                    if (Common_thread_safe.IsValidEmailAddress(studentEmail_primary) == true)
                                    {
                                        attachment.To.Add(studentEmail_primary);
                                    }

                                    if (Common_thread_safe.IsValidEmailAddress(studentEmail_secondary) == true)
                                    {
                                        attachment.To.Add(studentEmail_secondary);
                                    }

                                    if (Client == null)
                                    {
                                        Client = PrireTia.Common.New_SmtpClient();
                                    }

                                    // Shares the connection counter n with the contact pass, so
                                    // the two passes share the per-connection limit.
                                    if (Common_thread_safe.SendEmail(attachment, Client, ref email_error) == true)
                                    {
                                        contacts_arow["StudentEmailSent"] = 1;

                                        studentCount = studentCount + 1;
                                        n = (short)(n + 1);
                                        if (n > Common_thread_safe.MAX_MESSAGES_PER_CONNECTION)
                                        {
                                            Client.Dispose();
                                            Client = null;
                                            n = 0;
                                        }
                                    }
                                    else
                                    {
                                        // The failure reason goes in StudentReason, separate from
                                        // the contact reason.
                                        contacts_arow["StudentReason"] = email_error;

                                        Client.Dispose();
                                        Client = null;
                                        n = 0;
                                    }

                                }
                            }
                            contactrefnum_start_value = _stuRefNum;
                        }
                    }
                }

                // Releases the last connection after both passes.
                if (Client != null)
                {
                    Client.Dispose();
                    Client = null;
                }
            }

            // When emailing is on, the summary pages come first in the downloaded file, followed
            // by the printed forms.
            current_layout_document.Open();

            if (cb_email_value == true)
            {
                // Student summary: a school line, a sent count, and a table of each student
                // emailed with the addresses used.
                if (cb_email_student_value == true)
                {
                    Paragraph summary_paragraph = new 
                        Paragraph(
                            small_school_name + "          " +
                            small_school_city + "          " +
                            small_school_year + "          " +
                            small_todays_date + "          " + 
                            "Student Report Cards (Emailed to students)",
                            sender_font_8
                        );

                    summary_paragraph.Alignment = Element.ALIGN_LEFT;
                    current_layout_document.Add(new iTextSharp.text.Paragraph(
                        (Phrase)summary_paragraph));

                    Paragraph attendance_paragraph =
                        new Paragraph("Emailed " + studentCount + " student report cards to " +
                                                    "students.", sender_font_8);
                    attendance_paragraph.Alignment = Element.ALIGN_LEFT;
                    attendance_paragraph.Add((object)sender_line);
                    current_layout_document.Add(new iTextSharp.text.Paragraph(
                        (Phrase)attendance_paragraph));
                    
                    current_layout_document.Add(new Paragraph("\n"));

                    // 20-column table with two 10-column cells per row.
                    PdfPTable table_1 = new PdfPTable(20);
                    table_1.HorizontalAlignment = 0;
                    PdfPCell cell_1 = new PdfPCell(new Phrase("Student Name", sender_font_8));
                    cell_1.Colspan = 10;
                    cell_1.Border = 0;
                    table_1.AddCell(cell_1);
                    
                    PdfPCell cell_2 = new PdfPCell(new Phrase(
                        "Email Address", sender_font_8));
                    
                    cell_2.Colspan = 10;
                    cell_2.Border = 0;
                    table_1.AddCell(cell_2);
                    
                    foreach (DataRow contacts_arow in _dtStudents.Rows)
                    {
                        // Only rows marked sent in the student pass are listed.
                        bool studentEmailSent = System.Convert.ToBoolean(contacts_arow["StudentEmailSent"]);
                        if (studentEmailSent == true)
                        {
                            string contacts_email = "";
                            string studentEmail_primary = contacts_arow["StudentEmail1"].ToString();
                            string studentEmail_secondary = contacts_arow["StudentEmail2"].ToString();
                            
                            if ((Common_thread_safe.IsValidEmailAddress(studentEmail_primary) == true))
                            {
                                contacts_email = contacts_email + studentEmail_primary + ";";
                            }

                            if ((Common_thread_safe.IsValidEmailAddress(studentEmail_secondary) == true))
                            {
                                contacts_email = contacts_email + studentEmail_secondary + ";";
                            }

                            // Drops the trailing semicolon. A row marked sent had at least one
                            // valid student address, so the text is not empty here.
                            contacts_email = contacts_email.Remove(contacts_email.Length - 1, 1);
                            
                            
                            PdfPCell table_1_cell_1 = new PdfPCell(new Phrase(
                                contacts_arow["LFName"].ToString(), sender_font_8));

                            table_1_cell_1.Colspan = 10;
                            table_1_cell_1.Border = 0;

                            PdfPCell table_1_cell_2 = new PdfPCell(new Phrase(
                                    contacts_email, sender_font_8));
                            
                            table_1_cell_2.Colspan = 10;
                            table_1_cell_2.Border = 0;
                    
                            table_1.AddCell(table_1_cell_1);
                            table_1.AddCell(table_1_cell_2);
                        }
                    }
                    
                    current_layout_document.Add(table_1);
                    current_layout_document.NewPage();
                }

                // Contact summary in the same layout, with an added contact name column.
                if (cb_email_value == true)
                {
                    Paragraph names_paragraph_line3 =
                        new Paragraph(
                            small_school_name + "          " +
                            small_school_city + "          " +
                            small_school_year + "          " +
                            small_todays_date + "          " +
                            "Student Report Cards (Emailed to contacts)",
                            sender_font_8
                        );

                    names_paragraph_line3.Alignment = Element.ALIGN_LEFT;
                    current_layout_document.Add(new iTextSharp.text.Paragraph(
                        (Phrase)names_paragraph_line3));

                    Paragraph contact_attendance_paragraph =
                            new Paragraph("Emailed " + contactCount + " student report cards to " +
                                                        "contacts.", sender_font_8);
                    contact_attendance_paragraph.Alignment = Element.ALIGN_LEFT;
                    contact_attendance_paragraph.Add((object)sender_line);
                    current_layout_document.Add(new iTextSharp.text.Paragraph(
                        (Phrase)contact_attendance_paragraph));

                    current_layout_document.Add(new Paragraph("\n"));

                    // 30 columns, with three 10-column cells per row.
                    PdfPTable table_1 = new PdfPTable(30);
                    table_1.HorizontalAlignment = 0;
                    PdfPCell cell_1 = new PdfPCell(new Phrase("Student Name", sender_font_8));
                    cell_1.Colspan = 10;
                    cell_1.Border = 0;
                    table_1.AddCell(cell_1);

                    PdfPCell cell_2 = new PdfPCell(new Phrase(
                        "Contact Name", sender_font_8));

                    cell_2.Colspan = 10;
                    cell_2.Border = 0;
                    table_1.AddCell(cell_2);

                    PdfPCell cell_3 = new PdfPCell(new Phrase(
                        "Email Address", sender_font_8));

                    cell_3.Colspan = 10;
                    cell_3.Border = 0;
                    table_1.AddCell(cell_3);

                    foreach (DataRow contacts_arow in _dtStudents.Rows)
                    {
                        // Only rows marked sent in the contact pass are listed.
                        bool contactEmailSent = System.Convert.ToBoolean(contacts_arow["ContactEmailSent"]);
                        if (contactEmailSent == true)
                        {
                
                            string contacts_email = "";
                            string s14_contact_email_primary = contacts_arow["ContactEmail1"].ToString();
                            string s14_contact_email_secondary = contacts_arow["ContactEmail2"].ToString();
                            string s14_contact_email_third = contacts_arow["ContactEmail3"].ToString();
                            string s14_contact_email_fourth = contacts_arow["ContactEmail4"].ToString();
                            string s14_contact_email_fifth = contacts_arow["ContactEmail5"].ToString();
                            string s14_contact_email_sixth = contacts_arow["ContactEmail6"].ToString();
                            string s14_contact_email_seventh = contacts_arow["ContactEmail7"].ToString();
                            string s14_contact_email_eighth = contacts_arow["ContactEmail8"].ToString();

                            if ((Common_thread_safe.IsValidEmailAddress(s14_contact_email_primary) == true))
                            {
                                contacts_email = contacts_email + s14_contact_email_primary + ";";
                            }

                            if ((Common_thread_safe.IsValidEmailAddress(s14_contact_email_secondary) == true))
                            {
                                contacts_email = contacts_email + s14_contact_email_secondary + ";";
                            }

                            if ((Common_thread_safe.IsValidEmailAddress(s14_contact_email_third) == true))
                            {
                                contacts_email = contacts_email + s14_contact_email_third + ";";
                            }

                            if ((Common_thread_safe.IsValidEmailAddress(s14_contact_email_fourth) == true))
                            {
                                contacts_email = contacts_email + s14_contact_email_fourth + ";";
                            }

                            if ((Common_thread_safe.IsValidEmailAddress(s14_contact_email_fifth) == true))
                            {
                                contacts_email = contacts_email + s14_contact_email_fifth + ";";
                            }

                            if ((Common_thread_safe.IsValidEmailAddress(s14_contact_email_sixth) == true))
                            {
                                contacts_email = contacts_email + s14_contact_email_sixth + ";";
                            }

                            if ((Common_thread_safe.IsValidEmailAddress(s14_contact_email_seventh) == true))
                            {
                                contacts_email = contacts_email + s14_contact_email_seventh + ";";
                            }

                            if ((Common_thread_safe.IsValidEmailAddress(s14_contact_email_eighth) == true))
                            {
                                contacts_email = contacts_email + s14_contact_email_eighth + ";";
                            }

                            // Guarded so that an entry without a valid address does not fail on
                            // Remove.
                            if(contacts_email.Length > 0)
                            {
                                 contacts_email = contacts_email.Remove(contacts_email.Length - 1, 1);
                            }
                            
                            string student_full_name = contacts_arow["LFName"].ToString();
                            string contact_full_name = contacts_arow["ContactName"].ToString();

                            PdfPCell table_1_cell_1 = new PdfPCell(new Phrase(
                                student_full_name, sender_font_8));

                            table_1_cell_1.Colspan = 10;
                            table_1_cell_1.Border = 0;

                            PdfPCell table_1_cell_2 = new PdfPCell(new Phrase(
                                    contact_full_name, sender_font_8));

                            table_1_cell_2.Colspan = 10;
                            table_1_cell_2.Border = 0;

                            PdfPCell table_1_cell_3 = new PdfPCell(new Phrase(
                                    contacts_email, sender_font_8));

                            table_1_cell_3.Colspan = 10;
                            table_1_cell_3.Border = 0;

                            table_1.AddCell(table_1_cell_1);
                            table_1.AddCell(table_1_cell_2);
                            table_1.AddCell(table_1_cell_3);
                        }
                    }

                    current_layout_document.Add(table_1);
                    current_layout_document.NewPage();
                }
                
            }

            // Printing pass. Every member row, or every row for option R, that was not emailed to
            // contacts gets its form added to the combined document. With emailing off, every
            // qualifying row is printed.
            foreach (DataRow contacts_arow in _dtStudents.Rows)
            {
                bool contactEmailSent = System.Convert.ToBoolean(contacts_arow["ContactEmailSent"]);
                if (contactEmailSent == false)
                {
                    bool is_member = System.Convert.ToBoolean(contacts_arow["IsMember"].ToString());
                    if (is_member || (rbl_select.SelectedValue.Equals("R")))
                    {
                        _stuRefNum = contacts_arow["StuRefNum"].ToString();
                        _famRefNum = contacts_arow["FamRefNum"].ToString();

                        if (Lic_Specs.CurrentBuildingSpecs().lic_StdsAndBenchmarks)
                        {
                            GetStandardBenchmarkResultID(_stuRefNum);
                        }

                        // _stuRefNum and _famRefNum are set, and result IDs prepared, before
                        // CreatePDF adds this student's pages.
                        current_layout_document.Open();
                        current_layout_document = CreatePDF(current_layout_document, pdfwTempFile);

                        // Each student starts on a new page.
                        current_layout_document.NewPage();
                    }
                }
            }

            // Closing finishes the temp file before it is streamed.
            current_layout_document.Close();

            System.IO.FileInfo downloadFile = new System.IO.FileInfo(pdftemp);
            
            // The log entry is written only when contacts were emailed.
            if (cb_email_value == true)
            {
                // Term line for the log: the selected term's label with the end date stored at the
                // top. Labels are matched as exact text, so a label that is not listed leaves the
                // line empty.
                int term_type_num = System.Convert.ToInt32(ddl_term_types.SelectedItem.Value);
                string attendanceTermDisplayString = "";
                switch (term_type_num)
                {
                    case 4:
                        switch (rbl_Quarters.SelectedItem.Text)
                        {
                            case "Qtr 1":
                                attendanceTermDisplayString = rbl_Quarters.SelectedItem.Text +
                                    " - End Date:  " + end_date_1;
                                break;
                            case "Qtr 2":
                                attendanceTermDisplayString = rbl_Quarters.SelectedItem.Text +
                                    " - End Date:  " + end_date_2;
                                break;
                            case "Qtr 3":
                                attendanceTermDisplayString = rbl_Quarters.SelectedItem.Text +
                                    " - End Date:  " + end_date_3;
                                break;
                            case "Qtr 4":
                                attendanceTermDisplayString = rbl_Quarters.SelectedItem.Text +
                                    " - End Date:  " + end_date_4;
                                break;
                        }
                        break;
                    case 2:
                        switch (rbl_Semesters.SelectedItem.Text)
                        {
                            case "Sem 1":
                                attendanceTermDisplayString = rbl_Semesters.SelectedItem.Text +
                                    " - End Date:  " + end_date_1;
                                break;
                            case "Sem 2":
                                attendanceTermDisplayString = rbl_Semesters.SelectedItem.Text +
                                    " - End Date:  " + end_date_2;
                                break;
                        }
                        break;
                    case 8:
                        switch (rbl_Trimesters.SelectedItem.Text)
                        {
                            case "Tri 1":
                                attendanceTermDisplayString = rbl_Trimesters.SelectedItem.Text +
                                    " - End Date:  " + end_date_1;
                                break;
                            case "Tri 2":
                                attendanceTermDisplayString = rbl_Trimesters.SelectedItem.Text +
                                    " - End Date:  " + end_date_2;
                                break;
                            case "Tri 3":
                                attendanceTermDisplayString = rbl_Trimesters.SelectedItem.Text +
                                    " - End Date:  " + end_date_3;
                                break;
                        }
                        break;
                    case 11:
                        switch (rbl_Weeks.SelectedItem.Text)
                        {
                            case "Hex 1":
                                attendanceTermDisplayString = rbl_Weeks.SelectedItem.Text +
                                    " - End Date:  " + end_date_1;
                                break;
                            case "Hex 2":
                                attendanceTermDisplayString = rbl_Weeks.SelectedItem.Text +
                                    " - End Date:  " + end_date_2;
                                break;
                            case "Hex 3":
                                attendanceTermDisplayString = rbl_Weeks.SelectedItem.Text +
                                    " - End Date:  " + end_date_3;
                                break;
                            case "Hex 4":
                                attendanceTermDisplayString = rbl_Weeks.SelectedItem.Text +
                                    " - End Date:  " + end_date_4;
                                break;
                            case "Hex 5":
                                attendanceTermDisplayString = rbl_Weeks.SelectedItem.Text +
                                    " - End Date:  " + end_date_5;
                                break;
                            case "Hex 6":
                                attendanceTermDisplayString = rbl_Weeks.SelectedItem.Text +
                                    " - End Date:  " + end_date_6;
                                break;
                        }
                        break;
                    case 35:
                        attendanceTermDisplayString = rbl_Summer.SelectedItem.Text +
                            " - End Date: " + end_date_1;
                        break;
                }

                // Selection line for the log, built from the option and its inputs.
                string student_selection_string = rbl_select.SelectedItem.Text;

                switch (student_select_opt)
                {
                    case "S":
                        student_selection_string = student_selection_string + " - From:  " + student_from +
                                                    " to:  " + student_to;
                        break;
                    case "R":
                        // Listed IDs are shown as entered, not reduced to numbers.
                        string all_student_ids = "";
                        if (lbox_student_sub.Items.Count > 0)
                        {
                            for (int multi_student_1 = 0; multi_student_1 < lbox_student_sub.Items.Count; multi_student_1++)
                            {
                                each_student = lbox_student_sub.Items[multi_student_1].Value;
                                all_student_ids = all_student_ids + each_student + ",";
                            }
                            all_student_ids = all_student_ids.Remove(all_student_ids.Length - 1, 1);
                        }
                        student_selection_string = student_selection_string + " - StudentIDs:  " + all_student_ids;
                        break;
                    case "G":
                        student_selection_string = student_selection_string + " - From:  " + ddl_grade_from.SelectedItem.Text +
                                            " to:  " + ddl_grade_to.SelectedItem.Text;
                        break;
                    case "A":
                        student_selection_string = student_selection_string + " - From:  " + txt_advisor_from.Text +
                                                    " to: " + txt_advisor_to.Text + "";
                        break;
                }

                // Two HTML row lists: recipients emailed without error, and recipients not emailed
                // together with the stored reason.
                string contact_email_list = "";
                string contact_email_list_reason = "";
                for (int i = 0; i < _dtStudents.Rows.Count; i++)
                {
                    // Contact addresses collected from every valid ContactEmail column, each
                    // followed by a semicolon.
                    string this_contacts_email = "";
                    string s14_contact_name = _dtStudents.Rows[i]["ContactName"].ToString();

                    if ((Common_thread_safe.IsValidEmailAddress(_dtStudents.Rows[i]["ContactEmail1"].ToString()) == true))
                    {
                        this_contacts_email = this_contacts_email + _dtStudents.Rows[i]["ContactEmail1"].ToString() + ";";
                    }

                    if ((Common_thread_safe.IsValidEmailAddress(_dtStudents.Rows[i]["ContactEmail2"].ToString()) == true))
                    {
                        this_contacts_email = this_contacts_email + _dtStudents.Rows[i]["ContactEmail2"].ToString() + ";";
                    }

                    if ((Common_thread_safe.IsValidEmailAddress(_dtStudents.Rows[i]["ContactEmail3"].ToString()) == true))
                    {
                        this_contacts_email = this_contacts_email + _dtStudents.Rows[i]["ContactEmail3"].ToString() + ";";
                    }

                    if ((Common_thread_safe.IsValidEmailAddress(_dtStudents.Rows[i]["ContactEmail4"].ToString()) == true))
                    {
                        this_contacts_email = this_contacts_email + _dtStudents.Rows[i]["ContactEmail4"].ToString() + ";";
                    }

                    if ((Common_thread_safe.IsValidEmailAddress(_dtStudents.Rows[i]["ContactEmail5"].ToString()) == true))
                    {
                        this_contacts_email = this_contacts_email + _dtStudents.Rows[i]["ContactEmail5"].ToString() + ";";
                    }

                    if ((Common_thread_safe.IsValidEmailAddress(_dtStudents.Rows[i]["ContactEmail6"].ToString()) == true))
                    {
                        this_contacts_email = this_contacts_email + _dtStudents.Rows[i]["ContactEmail6"].ToString() + ";";
                    }

                    if ((Common_thread_safe.IsValidEmailAddress(_dtStudents.Rows[i]["ContactEmail7"].ToString()) == true))
                    {
                        this_contacts_email = this_contacts_email + _dtStudents.Rows[i]["ContactEmail7"].ToString() + ";";
                    }

                    if ((Common_thread_safe.IsValidEmailAddress(_dtStudents.Rows[i]["ContactEmail8"].ToString()) == true))
                    {
                        this_contacts_email = this_contacts_email + _dtStudents.Rows[i]["ContactEmail8"].ToString() + ";";
                    }

                    // A row is listed as sent when it is marked sent and has no reason, and as
                    // failed when it is not sent and has a reason. A row that was never attempted
                    // has neither and is not listed.
                    bool contactEmailSent = System.Convert.ToBoolean(_dtStudents.Rows[i]["ContactEmailSent"]);
                    string contactEmailSentReason = _dtStudents.Rows[i]["ContactReason"].ToString().Trim();

                    string s14_student_full_name = _dtStudents.Rows[i]["LFName"].ToString();

                    string student_email = "";
                    if ((Common_thread_safe.IsValidEmailAddress(_dtStudents.Rows[i]["StudentEmail1"].ToString()) == true))
                    {
                        student_email = student_email + _dtStudents.Rows[i]["StudentEmail1"].ToString() + ";";
                    }
                    if ((Common_thread_safe.IsValidEmailAddress(_dtStudents.Rows[i]["StudentEmail2"].ToString()) == true))
                    {
                        student_email = student_email + _dtStudents.Rows[i]["StudentEmail2"].ToString() + ";";
                    }

                    bool studentEmailSent = System.Convert.ToBoolean(_dtStudents.Rows[i]["StudentEmailSent"]);
                    string studentEmailSentReason = _dtStudents.Rows[i]["StudentReason"].ToString().Trim();

                    if (this_contacts_email != "")
                    {
                        if (contactEmailSent == true & contactEmailSentReason == "")
                        {
                            contact_email_list = contact_email_list + "<tr><td>" + s14_contact_name.ToString() +
                                ": " + this_contacts_email + "</td></tr>";
                        }
                        if (contactEmailSent == false & contactEmailSentReason != "")
                        {
                            contact_email_list_reason = contact_email_list_reason + "<tr><td>" + s14_contact_name.ToString() +
                                ": " + this_contacts_email + " - " + "Reason: " + contactEmailSentReason + "</td></tr>";
                        }
                    }

                    // Student addresses are reported the same way, under the student's name.
                    if (student_email != "")
                    {
                        if (studentEmailSent == true & studentEmailSentReason == "")
                        {
                            contact_email_list = contact_email_list + "<tr><td>" + s14_student_full_name.ToString() +
                                ": " + student_email + "</td></tr>";
                        }
                        if (studentEmailSent == false & studentEmailSentReason != "")
                        {
                            contact_email_list_reason = contact_email_list_reason + "<tr><td>" + s14_student_full_name.ToString() +
                                ": " + student_email + " - " + "Reason: " + studentEmailSentReason + "</td></tr>";
                        }
                    }

                }

                // Attachment names joined by commas, or None.
                string attachment_list = "";
                if (attach_name_1 != "")
                {
                    attachment_list = attachment_list + attach_name_1 + ",";
                }
                if (attach_name_2 != "")
                {
                    attachment_list = attachment_list + attach_name_2 + ",";
                }

                if (attachment_list != "")
                {
                    attachment_list = attachment_list.Remove(attachment_list.Length - 1, 1);
                }
                else
                {
                    attachment_list = "None.";
                }

                // HTML summary of the send. File size is the attachment total in millions of
                // bytes, so 2,500,000 bytes shows as 2.5.
                string email_description_string = "<table><tr><td><b>" + small_school_year + " " + titleBarSchoolName + "(" + this_BldgNumStr.PadLeft(
                        3, '0')+ ")"
                    + " Standards and Benchmarks Report Card Form Emails sent by user: </b>" +
                    UserName + ". " +
                    "</td></tr><tr><td>" +
                    "<b>Selected:  </b>" + student_selection_string + "</td></tr>" +
                    "<tr><td>" + "<b>Term:  </b>" + attendanceTermDisplayString + "</td></tr>" +
                    "<tr><td>" + "<b>School:  </b>" + ddl_buildings.SelectedItem.Text + "</td></tr>" +
                    "<tr><td>" + "<b>Form:  </b>" + lbox_DesignForms.SelectedItem.Text + "</td></tr>" +
                    "<tr><td>" + "<b>Form Size:  </b>" + rbl_paper_size.SelectedItem.Text + "</td></tr>" +
                    "<tr><td>" + "<b>" + cb_email_student.Text + ":  </b>" +
                        cb_email_student.Checked.ToString() + "</td></tr>" +
                    "<tr><td>" + "<b>From:  </b>" + from + "</td></tr>" +
                    "<tr><td>" + "<b>Reply To Address:  </b>" + reply_to + "</td></tr>" +
                    "<tr><td>" + "<b>Cc: </b>" +  cc + "</td></tr>" +
                    "<tr><td>" + "<b>Bcc: </b>" + bcc.ToString() + "</td></tr>" +
                    "<tr><td>" + "<b>Subject:  Standards and Benchmarks Report Card Forms " +
                    "</b></td></tr>" + "<tr><td>" + "<b>Attachment(s):  </b>" + attachment_list + "</td></tr>" +
                    "<tr><td>" + "<b>File Size:  </b>" + ((attach_size / 1000000)).ToString() + " MB (20 MB max)" +
                    "</td></tr><tr><td><b>Listed names were NOT emailed due to an error:  </b></td></tr>" +
                    contact_email_list_reason +
                    "<tr><td><b>Listed names were emailed:  </b></td></tr>" +
                    contact_email_list + "</table>";

                // Writes the summary to the external communication log with the category codes
                // this page passes.
                SqlGenericFunctions.WriteToExternalCommunicationDetailLogTable((short)1,
                    this_BldgNumStr.PadLeft(3, '0'),
                    small_school_year, email_description_string, (short)15,
                    UserName
                    );
            }

            // The combined PDF goes to the browser as a download, and the temp file is deleted
            // after Flush.
            HttpContext.Current.Response.Clear();
            HttpContext.Current.Response.AppendHeader("content-disposition", "attachment;filename=" + output_file_name);
            HttpContext.Current.Response.ContentType = "application/pdf";
            HttpContext.Current.Response.WriteFile(downloadFile.FullName);
            HttpContext.Current.Response.Flush();
            downloadFile.Delete();
            HttpContext.Current.Response.End();
        }
        else
        {
            // No recipient rows: the browser gets an alert instead of a file.
            ScriptManager.RegisterClientScriptBlock(cph, typeof(ContentPlaceHolder),
                        "NoMatchScript", "<script language='javascript'>alert('No students matched the selection criteria.'); </script>", false);
        }
    }

    // keeps only a whole number for use as an unquoted SQL value
    private static string SqlNumberOnly(string value)
    {
        // Any value that is null, blank or not a whole number becomes 0, including one with a
        // decimal point or one too large for a long.
        long number;
        // Surrounding spaces are ignored and a leading sign is accepted: 42 with spaces around it
        // gives 42, -7 gives -7, and 12a gives 0.
        if (long.TryParse((value ?? "").Trim(), out number))
        {
            // The number is written back out from its parsed value, so leading zeros are dropped
            // and 007 gives 7.
            return number.ToString();
        }
        // The fallback 0 keeps the SQL well formed wherever the value is placed unquoted.
        return "0";
    }
}
