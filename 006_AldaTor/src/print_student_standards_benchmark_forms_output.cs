/*
 * Builds a PDF of standards-and-benchmarks forms for the students chosen on the page and sends it
 * to the browser as a download. Do_print_standards_benchmark_forms_output reads the page controls,
 * rewrites term end days from the term dates table and reads them back, then loads student,
 * course, grade, attendance, GPA, class rank and honor roll data into tables. It then walks the
 * master student table: a student with saved forms gets one page per form, laid out item by item
 * from that form's XML template, and a student without forms gets a plain listing of standard and
 * benchmark results. Class fields such as _dtStudentMain, _dtAttendance and the per-form item
 * lists carry state between these steps.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Text;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Xml;

using iTextSharp.text;
using iTextSharp.text.pdf;

using TelmeLio;
using DorneNia;
using GalmeNia;

// Shared classes:
using VelleLor;
using ElsaVo;


public partial class print_Student_standards_benchmark_forms_output    // this is the code behind page load for the PDF instead of browser view
{
	/// <summary>
	/// Entry point for the PDF output. It takes the page's content placeholder, finds the input
	/// controls inside it, and runs as one long pass that ends either by writing the PDF into the
	/// HTTP response or by showing a no-match alert. The order of its steps matters: the EndingDays
	/// rows must be written and read back before attendance is split into terms, and the student,
	/// course and GPA tables must be filled before the per-student page loop reads them.
	/// </summary>
	public void Do_print_standards_benchmark_forms_output(ContentPlaceHolder incph)
	{
        // Kept in a field because every control below is found through this placeholder, and the
        // no-match alert scripts at the end are registered against it.
        cph = incph;

        // attach to the selected students in lbox_students:
        ElsaVo.Courses.BuildConstTermNames(ref termNames_dummy, ref condTermNames, ref yearCondTermNames_dummy);
        _dtStudents  = GetMasterStudentTable();  //Warning!! N/A under thread ... assume invoked on main thread.
        // The contacts data set is used later only through its second table (index 1), which is
        // filtered by family number to fill mailing labels.
        _dsContacts  = FillContactsDataSet();

        // Per-year, per-building table linking each student to the names of the forms saved for
        // them; the query below joins it to the template table, so only templates that some
        // student actually uses are loaded.
        String forms_table  = SqlTableDefinitions.GetYearAndBuildingNumTablename("student_sb_forms");
        string template_table = "Templates_StandardsBenchmarkForms";

        // get forms to create list of form names:
        String sqlString = "SELECT DISTINCT FormName As Name, sbf.Content FROM " + forms_table +
            " stbs JOIN " + template_table + " sbf ON stbs.FormName = sbf.Name ORDER BY FormName;";
        // dt_Forms_Templates holds one row per distinct form name together with its template
        // content; the per-form loop later picks a template from it by exact name, so a saved form
        // name that has no template row makes that pick come back empty.
        dt_Forms_Templates = TelmeLio.DataAccess.RunSqlQuerywithDataTable(sqlString);

        // Each cast expects a control with this ID inside the placeholder. The student listbox
        // supplies the IDs, rbl_select can make every student count as a member, and
        // rbl_paper_size can override the page size a template asks for.
        System.Web.UI.WebControls.ListBox          lbox_student     = (ListBox)cph.FindControl("lbox_student_sub");
        System.Web.UI.WebControls.RadioButtonList  rbl_select       = (RadioButtonList)cph.FindControl("rbl_select");
        System.Web.UI.WebControls.RadioButtonList  rbl_paper_size   = (RadioButtonList)cph.FindControl("rbl_paper_size");

        // ddl_term_types holds the term-system code that the switch below tests; the radio list
        // matching that system supplies the specific term stored in schedtype_X.
        System.Web.UI.WebControls.DropDownList     ddl_term_types   = (DropDownList)cph.FindControl("ddl_term_types");
        System.Web.UI.WebControls.RadioButtonList  rbl_Quarters     = (RadioButtonList)cph.FindControl("rbl_Quarters");
        System.Web.UI.WebControls.RadioButtonList  rbl_Semesters    = (RadioButtonList)cph.FindControl("rbl_Semesters");
        System.Web.UI.WebControls.RadioButtonList  rbl_Trimesters   = (RadioButtonList)cph.FindControl("rbl_Trimesters");
        System.Web.UI.WebControls.RadioButtonList  rbl_Weeks        = (RadioButtonList)cph.FindControl("rbl_Weeks");

        // Table names come in two kinds: GetAYearTablename names vary by year only,
        // GetYearAndBuildingNumTablename names by year and building; the grading scheme, contacts
        // and contact reference tables use fixed names.
        String students_table       = SqlTableDefinitions.GetAYearTablename("Students");
        String grades_table         = SqlTableDefinitions.GetAYearTablename("ScheduleGrades");
        String cuminfo_table        = SqlTableDefinitions.GetAYearTablename("ScheduleGradesOther");
        String courses_table        = SqlTableDefinitions.GetYearAndBuildingNumTablename("Courses");
        String cs_table             = SqlTableDefinitions.GetYearAndBuildingNumTablename("CourseSections");
        String gradevalues_table    = SqlTableDefinitions.GetYearAndBuildingNumTablename("SysInfo_GradeValues");
        String gradingscheme_table  = "static_gradingschemes";
        String teachers_table       = SqlTableDefinitions.GetAYearTablename("SysInfo_Teachers");
        String enddays_table        = SqlTableDefinitions.GetYearAndBuildingNumTablename("EndingDays");
        String attendance_table     = SqlTableDefinitions.GetAYearTablename("Attendance_View");
        String comments_table       = SqlTableDefinitions.GetYearAndBuildingNumTablename("SysInfo_Comments");

        String contacts_table       = "Contacts";
        String stucontactref_table  = "StuContactRef";

        // clientNum is passed to the GPA, class-rank and honor-roll helpers and also decides
        // whether the client-specific honor roll names further down apply.
        int clientNum               = Lic_Specs.GetClientNumAsLong();

        // The four SB result tables: entered standard results, calculated standard results,
        // entered benchmark results and calculated benchmark results. The calculated ones carry a
        // ResultPercent that is converted to a ResultID through the result definitions.
        String resultsntable        = SqlTableDefinitions.GetYearAndBuildingNumTablename("SB_StandardResults");
        String resultsctable        = SqlTableDefinitions.GetYearAndBuildingNumTablename("SB_StandardResultsCalculated");
        String resultsbtable        = SqlTableDefinitions.GetYearAndBuildingNumTablename("SB_BenchmarkResults");
        String resultsbctable       = SqlTableDefinitions.GetYearAndBuildingNumTablename("SB_BenchmarkResultsCalculated");
        String standardsd_table     = SqlTableDefinitions.GetYearAndBuildingNumTablename("SB_Standards");
        String benchmarksd_table    = SqlTableDefinitions.GetYearAndBuildingNumTablename("SB_Benchmarks");

        String DayNames_table       = SqlTableDefinitions.GetAYearTablename("DayNames");
        String TermDates_table      = SqlTableDefinitions.GetYearAndBuildingNumTablename("Sysinfo_TermDates");

        // AsOfYear comes from the building license and schoolYear from the session; both go to the
        // class-rank helper, and schoolYear also goes to the GPA calls and to the honor roll
        // override test.
        int AsOfYear    = Lic_Specs.CurrentBuildingSpecs().lic_yearAsOfFall;
        int schoolYear  = System.Convert.ToInt32(HttpContext.Current.Session["schoolSpecsYear"]);
        String buildingNum = Lic_Specs.CurrentBuildingSpecs().lic_Number;
        // Number of decimal places used for every GPA shown, both for rounding and for formatting:
        // with 2 places, 3.125 rounds away from zero to 3.13 and prints as 3.13.
        int gpaDecPlaces = Lic_Specs.RoundGPAToXPlacesClientSetting(clientNum);

        // studentSql is only scratch space for each listbox value; studentSqlExcerpt collects the
        // comma-separated list of IDs that becomes the IN clause.
        String studentSql = "";
        String studentSqlExcerpt = "";

        // build the list of selected student IDs:
        if (lbox_student.Items.Count > 0)
        {
            // Every item in the listbox is used, whether or not it is selected in the control.
            for (int k = 0; k < lbox_student.Items.Count; k++)
            {
                studentSql = lbox_student.Items[k].Value;
                long studentIdValue;
                // Only values that parse as a long are added, each followed by a comma: items 101,
                // abc and 205 give 101,205, once the comma after the last ID is removed below.
                if (long.TryParse(studentSql, out studentIdValue))
                    studentSqlExcerpt = studentSqlExcerpt + studentIdValue.ToString() + ",";
            }
            // Removes the trailing comma; when no item parsed, the excerpt stays empty.
            if (studentSqlExcerpt.Length > 0)
                studentSqlExcerpt = studentSqlExcerpt.Remove(studentSqlExcerpt.Length - 1, 1);
        }

        // Fixed to true here, so the class-rank query and the per-student rank lookup below always
        // run.
        bool is_student_list = true;     // true = Student List, false = Student Family List

        // Also fixed to true; the honor roll block still runs only for students whose
        // IsInHonorRoll flag is set.
        bool show_honor_roll = true;

        // Replaced further down by an IN clause on StudentID that limits the student, class-rank,
        // course and attendance queries to the chosen students.
        String studentFilter = "";

        // Grade value lookup: LineNumber is the numeric code stored in the grade columns and Name
        // is the text printed for it. The whole table also goes to the GPA, class rank and honor
        // roll helpers.
        DataTable dtGradeValues = TelmeLio.DataAccess.RunSqlQuerywithDataTable(
            "SELECT LineNumber, Name, Value, IsCredit, IsInGPA, RaisedValue, LoweredValue FROM " + gradevalues_table + ";");

        // schedtype is the term system chosen in the drop-down; it decides which radio list
        // supplies schedtype_X and which EndingDays rows get rewritten.
        int schedtype = System.Convert.ToInt32(ddl_term_types.SelectedItem.Value);
        // schedtype_X is the specific term chosen; it stays 0 when schedtype matches none of the
        // cases below.
        int schedtype_X = 0;
        // Holds the batch of UPDATE statements built in the switch; it stays empty when no case
        // matches.
        String sqlUpdate_EndingDays = "";

        // Joins each term's end date to the day-number calendar. The LEFT JOIN with IFNULL gives
        // DayNumber 0 when an end date has no calendar row, and DayDate comes back as formatted
        // text.
        DataTable dtTermDates = TelmeLio.DataAccess.RunSqlQuerywithDataTable(
            "SELECT td.TermCode , IFNULL(d.DayNumber, 0) AS DayNumber , DATE_FORMAT(d.DayDate, '%m/%d/%Y') AS DayDate " +
            "FROM " + TermDates_table + " td LEFT JOIN " + DayNames_table + " d ON td.EndDate = d.DayDate;");

        // Writes the end day of every term of the chosen system into EndingDays at fixed
        // LineNumber values. The read-back loop further down maps the same LineNumber values back
        // to term end days for every system, so the two mappings have to stay in step.
        switch (schedtype)
        {
            case 4:     //Quarters
                // Quarter term codes are 4 to 7 in the term dates table.
                schedtype_X = System.Convert.ToInt32(rbl_Quarters.SelectedItem.Value);

                // Each lookup expects a row for its term code; indexing [0] on an empty result
                // throws, so every term of the chosen system needs an entry in the term dates
                // table.
                DataRow[] dr_end1 = dtTermDates.Select("TermCode = 4");     //Get the termcode for Quarter 1
                DataRow[] dr_end2 = dtTermDates.Select("TermCode = 5");     //Get the termcode for Quarter 2
                DataRow[] dr_end3 = dtTermDates.Select("TermCode = 6");     //Get the termcode for Quarter 3
                DataRow[] dr_end4 = dtTermDates.Select("TermCode = 7");     //Get the termcode for Quarter 4

                //Gather the EndingDay info and update the EndingDays table accordingly
                end_day_1 = System.Convert.ToInt32(dr_end1[0]["DayNumber"]);
                end_day_2 = System.Convert.ToInt32(dr_end2[0]["DayNumber"]);
                end_day_3 = System.Convert.ToInt32(dr_end3[0]["DayNumber"]);
                end_day_4 = System.Convert.ToInt32(dr_end4[0]["DayNumber"]);

                // Quarters 1 to 4 go to LineNumber 2, 4, 6 and 8; the other EndingDays rows keep
                // the values they already held, and those rows still feed the semester, trimester
                // and hexamester end days read back below.
                sqlUpdate_EndingDays =
                    "UPDATE " + enddays_table + " SET Value = " + System.Convert.ToString(end_day_1) + " WHERE LineNumber = 2;" +
                    "UPDATE " + enddays_table + " SET Value = " + System.Convert.ToString(end_day_2) + " WHERE LineNumber = 4;" +
                    "UPDATE " + enddays_table + " SET Value = " + System.Convert.ToString(end_day_3) + " WHERE LineNumber = 6;" +
                    "UPDATE " + enddays_table + " SET Value = " + System.Convert.ToString(end_day_4) + " WHERE LineNumber = 8;";
                break;
            // Semester term codes are 2 and 3.
            case 2:     //Semesters
                schedtype_X = System.Convert.ToInt32(rbl_Semesters.SelectedItem.Value);

                DataRow[] dr_end5 = dtTermDates.Select("TermCode = 2");     //Get the termcode for Semester 1
                DataRow[] dr_end6 = dtTermDates.Select("TermCode = 3");     //Get the termcode for Semester 2

                //Gather the EndingDay info and update the EndingDays table accordingly
                end_day_1 = System.Convert.ToInt32(dr_end5[0]["DayNumber"]);
                end_day_2 = System.Convert.ToInt32(dr_end6[0]["DayNumber"]);

                // Semester ends go to LineNumber 4 and 8, the same rows the read-back loop also
                // takes as the ends of quarter 2 and quarter 4.
                sqlUpdate_EndingDays =
                    "UPDATE " + enddays_table + " SET Value = " + System.Convert.ToString(end_day_1) + " WHERE LineNumber = 4;" +
                    "UPDATE " + enddays_table + " SET Value = " + System.Convert.ToString(end_day_2) + " WHERE LineNumber = 8;";
                break;
            // Trimester term codes are 8 to 10; their ends go to LineNumber 3, 5 and 8.
            case 8:     //Trimesters
                schedtype_X =  System.Convert.ToInt32(rbl_Trimesters.SelectedItem.Value);

                DataRow[] dr_end7 = dtTermDates.Select("TermCode = 8");     //Get the termcode for Trimester 1
                DataRow[] dr_end8 = dtTermDates.Select("TermCode = 9");     //Get the termcode for Trimester 2
                DataRow[] dr_end9 = dtTermDates.Select("TermCode = 10");     //Get the termcode for Trimester 3

                //Gather the EndingDay info and update the EndingDays table accordingly
                end_day_1 = System.Convert.ToInt32(dr_end7[0]["DayNumber"]);
                end_day_2 = System.Convert.ToInt32(dr_end8[0]["DayNumber"]);
                end_day_3 = System.Convert.ToInt32(dr_end9[0]["DayNumber"]);

                sqlUpdate_EndingDays =
                    "UPDATE " + enddays_table + " SET Value = " + System.Convert.ToString(end_day_1) + " WHERE LineNumber = 3;" +
                    "UPDATE " + enddays_table + " SET Value = " + System.Convert.ToString(end_day_2) + " WHERE LineNumber = 5;" +
                    "UPDATE " + enddays_table + " SET Value = " + System.Convert.ToString(end_day_3) + " WHERE LineNumber = 8;";
                break;
            // Hexamester term codes are 11 to 16; their ends go to LineNumber 1, 3, 4, 5, 7 and 8,
            // so hexamester ends share rows with the quarter, trimester and semester ends.
            case 11:    //Hexamesters
                // The hexamester term number comes from rbl_Weeks.
                schedtype_X = System.Convert.ToInt32(rbl_Weeks.SelectedItem.Value);

                DataRow[] dr_end10 = dtTermDates.Select("TermCode = 11");     //Get the termcode for Hexamester 1
                DataRow[] dr_end11 = dtTermDates.Select("TermCode = 12");     //Get the termcode for Hexamester 2
                DataRow[] dr_end12 = dtTermDates.Select("TermCode = 13");     //Get the termcode for Hexamester 3
                DataRow[] dr_end13 = dtTermDates.Select("TermCode = 14");     //Get the termcode for Hexamester 4
                DataRow[] dr_end14 = dtTermDates.Select("TermCode = 15");     //Get the termcode for Hexamester 5
                DataRow[] dr_end15 = dtTermDates.Select("TermCode = 16");     //Get the termcode for Hexamester 6

                //Gather the EndingDay info and update the EndingDays table accordingly
                end_day_1 = System.Convert.ToInt32(dr_end10[0]["DayNumber"]);
                end_day_2 = System.Convert.ToInt32(dr_end11[0]["DayNumber"]);
                end_day_3 = System.Convert.ToInt32(dr_end12[0]["DayNumber"]);
                end_day_4 = System.Convert.ToInt32(dr_end13[0]["DayNumber"]);
                end_day_5 = System.Convert.ToInt32(dr_end14[0]["DayNumber"]);
                end_day_6 = System.Convert.ToInt32(dr_end15[0]["DayNumber"]);

                sqlUpdate_EndingDays =
                    "UPDATE " + enddays_table + " SET Value = " + System.Convert.ToString(end_day_1) + " WHERE LineNumber = 1;" +
                    "UPDATE " + enddays_table + " SET Value = " + System.Convert.ToString(end_day_2) + " WHERE LineNumber = 3;" +
                    "UPDATE " + enddays_table + " SET Value = " + System.Convert.ToString(end_day_3) + " WHERE LineNumber = 4;" +
                    "UPDATE " + enddays_table + " SET Value = " + System.Convert.ToString(end_day_4) + " WHERE LineNumber = 5;" +
                    "UPDATE " + enddays_table + " SET Value = " + System.Convert.ToString(end_day_5) + " WHERE LineNumber = 7;" +
                    "UPDATE " + enddays_table + " SET Value = " + System.Convert.ToString(end_day_6) + " WHERE LineNumber = 8;";
                break;
            // Summer uses term code 35 and LineNumber 9 only.
            case 35:    //Summer
                // The summer term number is taken from rbl_Semesters.
                schedtype_X = System.Convert.ToInt32(rbl_Semesters.SelectedItem.Value);

                DataRow[] dr_end16 = dtTermDates.Select("TermCode = 35");     //Get the termcode for Summer 1

                //Gather the EndingDay info and update the EndingDays table accordingly
                end_day_1 = System.Convert.ToInt32(dr_end16[0]["DayNumber"]);

                sqlUpdate_EndingDays =
                    "UPDATE " + enddays_table + " SET Value = " + System.Convert.ToString(end_day_1) + " WHERE LineNumber = 9;";
                break;
        }
        // Runs the whole UPDATE batch in one call; this write has to finish before EndingDays is
        // read back below, because the attendance term ranges come from what is read there.
        TelmeLio.DataAccess.RunNonQueryTransaction(sqlUpdate_EndingDays);

        // With IDs 101,205 this gives AND s.StudentID IN (101,205) , which is appended to the
        // student info, class-rank, course and attendance queries.
        studentFilter = "AND s.StudentID IN (" + studentSqlExcerpt + ") ";

        // Flags for which term groups the templates ask attendance for. They are set while a
        // form's attendance nodes are scanned and are not cleared between forms or students, so
        // once set they stay set for the rest of this call.
        bool termsRun_first_page            = false;
        bool termsRun_2                     = false;
        bool termsRun_4                     = false;
        bool termsRun_8                     = false;
        bool termsRun_11                    = false;
        bool termsRun_35                    = false;

        // Read all REPORT CARD student info into a DataTable:
        sqlString =
            "SELECT scr2.StuRefNum , scr2.FamilyNumber , scr2.IsIncludeInMailings , scr2.RecordType , scr2.IsUsed , c.* " +
            "FROM " + students_table + " s2 " +
            "JOIN " + stucontactref_table + " scr2 ON s2.StuRefNum = scr2.StuRefNum " +
            "JOIN " + contacts_table + " c ON scr2.FamRefNum = c.FamRefNum " +
            "WHERE scr2.IsIncludeInMailings = 1 AND scr2.RecordType = 1 AND scr2.IsUsed = 1 ";

        // The contacts query text built just before is not run on its own; it is embedded here as
        // the derived table scr, so each student row carries a mailing contact joined by
        // StuRefNum, or nulls when none matches. Null transport and resident status become 0, and
        // previous-school credits and grade points come from ScheduleGradesOther. A student with
        // more than one matching contact comes back on more than one row.
        sqlString =
            "SELECT s.StuRefNum , s.StudentID , CONCAT(s.LastName, ', ', s.FirstName, ' ', IFNULL(s.MiddleName, '')) AS StudentName , " +
            "s.Grade , s.IsInHonorRoll , t.Teacher , (CASE WHEN s.Transported IS NULL THEN 0 ELSE s.Transported END) AS Transported , " +
            "(CASE WHEN s.ResidentStatus IS NULL THEN 0 ELSE s.ResidentStatus END) AS ResidentStatus , " +
            "sgo.Earned AS PrevCreditEarned , sgo.Attempted AS PrevCreditAttempted , sgo.GradePoints AS PrevGradePoints , sgo.PrevNumRaisedGrades , " +
            "CONCAT(IFNULL(scr.FirstName,''), ' ', IFNULL(scr.LastName,'')) AS ContactName , scr.Address AS ContactAddress1 , " +
            "CONCAT(scr.City, ', ', scr.State, '  ', scr.Zip) AS ContactAddress2 " +

            "FROM " + students_table + " s JOIN " + cuminfo_table + " sgo ON s.StuRefNum = sgo.StuRefNum " +
            "LEFT JOIN " + teachers_table + " t ON t.TeacherNumber = s.Homeroom " +
            "LEFT JOIN (" + sqlString + ") scr ON s.StuRefNum = scr.StuRefNum " +
            "WHERE s.DbBuildingNumber = " + buildingNum + " " + studentFilter + ";";
        // dtStudentInfo drives the per-student GPA loop below; because ScheduleGradesOther is
        // joined with an inner JOIN, a student without a row there is left out of that loop.
        DataTable dtStudentInfo = TelmeLio.DataAccess.RunSqlQuerywithDataTable(sqlString);


        // _dtAttendance gets one column per term of every term system plus Total, so one row
        // layout serves whatever system a form shows; each form later appends seven rows per
        // student, one per attendance category.
        DataColumn dc = new DataColumn();

        dc.DataType = System.Type.GetType("System.Int64");
        dc.ColumnName = "StuRefNum";
        _dtAttendance.Columns.Add(dc);

        dc = new DataColumn();
        dc.DataType = System.Type.GetType("System.String");
        dc.ColumnName = "RowName";
        _dtAttendance.Columns.Add(dc);

        dc = new DataColumn();
        dc.DataType = System.Type.GetType("System.Double");
        dc.ColumnName = "Sem1";
        _dtAttendance.Columns.Add(dc);

        dc = new DataColumn();
        dc.DataType = System.Type.GetType("System.Double");
        dc.ColumnName = "Sem2";
        _dtAttendance.Columns.Add(dc);

        dc = new DataColumn();
        dc.DataType = System.Type.GetType("System.Double");
        dc.ColumnName = "Qtr1";
        _dtAttendance.Columns.Add(dc);

        dc = new DataColumn();
        dc.DataType = System.Type.GetType("System.Double");
        dc.ColumnName = "Qtr2";
        _dtAttendance.Columns.Add(dc);

        dc = new DataColumn();
        dc.DataType = System.Type.GetType("System.Double");
        dc.ColumnName = "Qtr3";
        _dtAttendance.Columns.Add(dc);

        dc = new DataColumn();
        dc.DataType = System.Type.GetType("System.Double");
        dc.ColumnName = "Qtr4";
        _dtAttendance.Columns.Add(dc);

        dc = new DataColumn();
        dc.DataType = System.Type.GetType("System.Double");
        dc.ColumnName = "Tri1";
        _dtAttendance.Columns.Add(dc);

        dc = new DataColumn();
        dc.DataType = System.Type.GetType("System.Double");
        dc.ColumnName = "Tri2";
        _dtAttendance.Columns.Add(dc);

        dc = new DataColumn();
        dc.DataType = System.Type.GetType("System.Double");
        dc.ColumnName = "Tri3";
        _dtAttendance.Columns.Add(dc);

        dc = new DataColumn();
        dc.DataType = System.Type.GetType("System.Double");
        dc.ColumnName = "Hex1";
        _dtAttendance.Columns.Add(dc);

        dc = new DataColumn();
        dc.DataType = System.Type.GetType("System.Double");
        dc.ColumnName = "Hex2";
        _dtAttendance.Columns.Add(dc);

        dc = new DataColumn();
        dc.DataType = System.Type.GetType("System.Double");
        dc.ColumnName = "Hex3";
        _dtAttendance.Columns.Add(dc);

        dc = new DataColumn();
        dc.DataType = System.Type.GetType("System.Double");
        dc.ColumnName = "Hex4";
        _dtAttendance.Columns.Add(dc);

        dc = new DataColumn();
        dc.DataType = System.Type.GetType("System.Double");
        dc.ColumnName = "Hex5";
        _dtAttendance.Columns.Add(dc);

        dc = new DataColumn();
        dc.DataType = System.Type.GetType("System.Double");
        dc.ColumnName = "Hex6";
        _dtAttendance.Columns.Add(dc);

        dc = new DataColumn();
        dc.DataType = System.Type.GetType("System.Double");
        dc.ColumnName = "Summer";
        _dtAttendance.Columns.Add(dc);

        dc = new DataColumn();
        // Total holds the sum over the terms of the system schedtype names at the moment the rows
        // are built.
        dc.DataType = System.Type.GetType("System.Double");
        dc.ColumnName = "Total";
        _dtAttendance.Columns.Add(dc);

        // Reads back the EndingDays rows just updated; each LineNumber feeds the end day of one or
        // more terms in the loop below.
        DataTable dt_check = TelmeLio.DataAccess.RunSqlQuerywithDataTable("SELECT LineNumber, Value FROM " + enddays_table + ";");
        // Fewer than eight rows calls the programmer prompt helper with the count found and the
        // count expected.
        if (dt_check.Rows.Count < 8)
            SqlGenericFunctions.PromptProgrammer("Not enough records in table " + enddays_table + ". Has " + (dt_check.Rows.Count) + " but should have " + 8 + ".");

        // Each LineNumber sets the end days of every term that ends there. GetValidatedEndDay gets
        // the previous term's end day in the same system (0 for a system's first term), the stored
        // day, and a continue_validating flag kept per system across calls. Example: LineNumber 4
        // holding day 90 sets the ends of semester 1, quarter 2 and hexamester 3. LineNumber 9
        // sets the summer end, passing the summer end itself as the previous day.
        for (int i = 0; i < dt_check.Rows.Count; i++)
        {
            short line_num = System.Convert.ToInt16(dt_check.Rows[i]["LineNumber"]);
            short days = System.Convert.ToInt16(dt_check.Rows[i]["Value"]);

            // LineNumber 1 is only the end of hexamester 1.
            if (line_num == 1)
                end_day_hex_1 = GetValidatedEndDay(0, days, ref continue_validating_hex);
            else if (line_num == 2)
                end_day_qtr_1 = GetValidatedEndDay(0, days, ref continue_validating_qtr);
            else if (line_num == 3)
            {
                // LineNumber 3 ends trimester 1 and hexamester 2.
                end_day_tri_1 = GetValidatedEndDay(0, days, ref continue_validating_tri);
                end_day_hex_2 = GetValidatedEndDay(end_day_hex_1, days, ref continue_validating_hex);
            }
            else if (line_num == 4)
            {
                // LineNumber 4 is shared by semester 1, quarter 2 and hexamester 3; each call
                // passes the previous end day of its own system.
                end_day_sem_1 = GetValidatedEndDay(0, days, ref continue_validating_sem);
                end_day_qtr_2 = GetValidatedEndDay(end_day_qtr_1, days, ref continue_validating_qtr);
                end_day_hex_3 = GetValidatedEndDay(end_day_hex_2, days, ref continue_validating_hex);
            }
            else if (line_num == 5)
            {
                // LineNumber 5 ends trimester 2 and hexamester 4.
                end_day_tri_2 = GetValidatedEndDay(end_day_tri_1, days, ref continue_validating_tri);
                end_day_hex_4 = GetValidatedEndDay(end_day_hex_3, days, ref continue_validating_hex);
            }
            else if (line_num == 6)
                end_day_qtr_3 = GetValidatedEndDay(end_day_qtr_2, days, ref continue_validating_qtr);
            else if (line_num == 7)
                end_day_hex_5 = GetValidatedEndDay(end_day_hex_4, days, ref continue_validating_hex);
            else if (line_num == 8)
            {
                // LineNumber 8 is the last term end for every regular system: semester 2, quarter
                // 4, trimester 3 and hexamester 6.
                end_day_sem_2 = GetValidatedEndDay(end_day_sem_1, days, ref continue_validating_sem);
                end_day_qtr_4 = GetValidatedEndDay(end_day_qtr_3, days, ref continue_validating_qtr);
                end_day_tri_3 = GetValidatedEndDay(end_day_tri_2, days, ref continue_validating_tri);
                end_day_hex_6 = GetValidatedEndDay(end_day_hex_5, days, ref continue_validating_hex);
            }
            else if (line_num == 9)
                end_day_summer = GetValidatedEndDay(end_day_summer, days, ref continue_validating_smr);
        }

        // Term that the client setting uses for the cumulative GPA of the chosen term; it drives
        // the cumulative GPA, cumulative credits and class rank, while the term and year GPA use
        // schedtype_X.
        int termInfoGPASchedTerm    = Lic_Specs.GetCumInfoGPATerm(schedtype_X, clientNum);
        // Limits course rows to the term codes that GetTermListNumsFromTermType lists for the
        // chosen term, so every GPA computed from dt_course_info sees only those sections.
        string termsSql = "AND cs.TermCode IN (" + ScheduleUtils_thread_safe.GetTermListNumsFromTermType(schedtype_X) + ")";


        // Get class rank info if client settings call for it
        DataTable ct_classRankRef = new DataTable();
        if (is_student_list)
        {
            // Class rank is computed once for every grade level found among the chosen students;
            // the inner query lists those grades. The per-student lookup below reads row 0 of this
            // table filtered by StuRefNum, so it needs one row per student with a ClassRank
            // column.
            ct_classRankRef = DorneNia.Grades.CalculateClassRankMultipleGrades(
                TelmeLio.DataAccess.RunSqlQuerywithDataTable("SELECT DISTINCT s.Grade FROM " + students_table + " s WHERE s.DbBuildingNumber = " + buildingNum + " " + studentFilter + ";"),
                dtGradeValues, termInfoGPASchedTerm, clientNum,
                buildingNum, schoolYear, AsOfYear, true, false);
        }


        // columns for _dtStudentMain
        dc = new DataColumn();
        // _dtStudentMain gets one row per row of dtStudentInfo; the GPA and credit columns are
        // strings so a trailing * can mark a repeated class.
        dc.DataType = System.Type.GetType("System.Int64");
        dc.ColumnName = "StuRefNum";
        _dtStudentMain.Columns.Add(dc);

        dc = new DataColumn();
        dc.DataType = System.Type.GetType("System.String");
        dc.ColumnName = "StudentName";
        _dtStudentMain.Columns.Add(dc);

        dc = new DataColumn();
        dc.DataType = System.Type.GetType("System.Int64");
        dc.ColumnName = "StudentID";
        _dtStudentMain.Columns.Add(dc);

        dc = new DataColumn();
        dc.DataType = System.Type.GetType("System.Int32");
        dc.ColumnName = "StudentGrade";
        _dtStudentMain.Columns.Add(dc);

        dc = new DataColumn();
        dc.DataType = System.Type.GetType("System.String");
        dc.ColumnName = "TermGPA";
        _dtStudentMain.Columns.Add(dc);

        dc = new DataColumn();
        dc.DataType = System.Type.GetType("System.String");
        dc.ColumnName = "CumGPA";
        _dtStudentMain.Columns.Add(dc);

        dc = new DataColumn();
        dc.DataType = System.Type.GetType("System.String");
        dc.ColumnName = "YearGPA";
        _dtStudentMain.Columns.Add(dc);

        dc = new DataColumn();
        dc.DataType = System.Type.GetType("System.String");
        dc.ColumnName = "GradCredits";
        _dtStudentMain.Columns.Add(dc);

        dc = new DataColumn();
        dc.DataType = System.Type.GetType("System.String");
        dc.ColumnName = "ClassRank";
        _dtStudentMain.Columns.Add(dc);

        dc = new DataColumn();
        dc.DataType = System.Type.GetType("System.String");
        dc.ColumnName = "AdvisorName";
        _dtStudentMain.Columns.Add(dc);

        dc = new DataColumn();
        dc.DataType = System.Type.GetType("System.String");
        dc.ColumnName = "HonorRollName";
        _dtStudentMain.Columns.Add(dc);

        dc = new DataColumn();
        dc.DataType = System.Type.GetType("System.String");
        dc.ColumnName = "GradCredAtt";
        _dtStudentMain.Columns.Add(dc);

        dc = new DataColumn();
        dc.DataType = System.Type.GetType("System.String");
        dc.ColumnName = "CumGradePts";
        _dtStudentMain.Columns.Add(dc);

        // Get comment reference data
        DataTable dtComments = TelmeLio.DataAccess.RunSqlQuerywithDataTable("SELECT CommentNumber, Comment FROM " + comments_table + ";");

        // Read all student grade info into a DataTable:
        sqlString =
            "SELECT s.StuRefnum, CAST(sg.StuRefNum AS SIGNED) AS StuRefNum , " +
            "c.CourseNum , c.CourseName , c.Weight , c.GradCreditVal , c.GpaVal , c.CourseTermType , " +
            "c.GradingSchemeID , c.IsReportCard , c.IsTermExam , c.IsHonorRoll , c.GradingScale , " +
            "cs.SectionID , cs.Period , cs.TermCode , t.Teacher , gs.IsYearSem1Gr , gs.IsTermGrade , gs.IsSubTerm1Gr , gs.IsSubTerm2Gr , " +
            "gs.IsSubTerm3Gr , gs.Divisor , " +
            "sg.ExamGrade , SPACE(2) AS ExamGradeName , 0 AS Qtr1ExamGrade , SPACE(2) AS Qtr1ExamGradeName , " +
            "sg.Qtr1Grade , SPACE(2) AS Qtr1GradeName , 0 AS Qtr2ExamGrade , SPACE(2) AS Qtr2ExamGradeName , " +
            "sg.Qtr2Grade , SPACE(2) AS Qtr2GradeName , 0 AS Qtr3ExamGrade , SPACE(2) AS Qtr3ExamGradeName , " +
            "sg.Qtr3Grade , SPACE(2) AS Qtr3GradeName , 0 AS Qtr4ExamGrade , SPACE(2) AS Qtr4ExamGradeName , " +
            "sg.Qtr4Grade , SPACE(2) AS Qtr4GradeName , 0 AS Sem1ExamGrade , SPACE(2) AS Sem1ExamGradeName , " +
            "sg.Sem1Grade , SPACE(2) AS Sem1GradeName , 0 AS Sem2ExamGrade , SPACE(2) AS Sem2ExamGradeName , " +
            "sg.Sem2Grade , SPACE(2) AS Sem2GradeName , 0 AS Tri1ExamGrade , SPACE(2) AS Tri1ExamGradeName , " +
            "sg.Tri1Grade , SPACE(2) AS Tri1GradeName , 0 AS Tri2ExamGrade , SPACE(2) AS Tri2ExamGradeName , " +
            "sg.Tri2Grade , SPACE(2) AS Tri2GradeName , 0 AS Tri3ExamGrade , SPACE(2) AS Tri3ExamGradeName , " +
            "sg.Tri3Grade , SPACE(2) AS Tri3GradeName , 0 AS Hex1ExamGrade , SPACE(2) AS Hex1ExamGradeName , " +
            "sg.Hex1Grade , SPACE(2) AS Hex1GradeName , 0 AS Hex2ExamGrade , SPACE(2) AS Hex2ExamGradeName , " +
            "sg.Hex2Grade , SPACE(2) AS Hex2GradeName , 0 AS Hex3ExamGrade , SPACE(2) AS Hex3ExamGradeName , " +
            "sg.Hex3Grade , SPACE(2) AS Hex3GradeName , 0 AS Hex4ExamGrade , SPACE(2) AS Hex4ExamGradeName , " +
            "sg.Hex4Grade , SPACE(2) AS Hex4GradeName , 0 AS Hex5ExamGrade , SPACE(2) AS Hex5ExamGradeName , " +
            "sg.Hex5Grade , SPACE(2) AS Hex5GradeName , 0 AS Hex6ExamGrade , SPACE(2) AS Hex6ExamGradeName , " +
            "sg.Hex6Grade , SPACE(2) AS Hex6GradeName , 0 AS SummerExamGrade , SPACE(2) AS SummerExamGradeName , " +
            "sg.SummerGrade , SPACE(2) AS SummerGradeName , 0 AS YearExamGrade , SPACE(2) AS YearExamGradeName , " +
            "sg.YearGrade , SPACE(2) AS YearGradeName , sg.TermComment , SPACE(40) AS TheComment , " +
            "IFNULL(sg.CreditsEarnedOverride, 0) AS CreditsEarnedOverride , IFNULL(sg.CreditsAttemptedOverride, 0) AS CreditsAttemptedOverride , " +
            "sg.Qtr2GradeMid , sg.Qtr4GradeMid FROM " + students_table + " s JOIN " + grades_table + " sg " +
            "ON s.StuRefNum = sg.StuRefNum JOIN " + cs_table + " cs ON cs.CourseNum = sg.Courses AND cs.SectionID = sg.Sections " +
            "JOIN " + courses_table + " c ON c.CourseNum = cs.CourseNum LEFT JOIN " + teachers_table + " t ON t.TeacherNumber = cs.Teacher " +
            "JOIN " + gradingscheme_table + " gs ON gs.GradingSchemeID = c.GradingSchemeID WHERE s.DbBuildingNumber = " + buildingNum + " " +
            "AND cs.TermCode<>0 AND cs.TermCode IS NOT NULL AND cs.Period<>255 AND cs.Period IS NOT NULL " + studentFilter + termsSql + "ORDER BY s.StuRefNum;";
        // One row per student course section in the chosen terms. The SPACE(2) and 0 placeholders
        // create the grade-name and per-term exam columns the loop below fills, and SPACE(40) does
        // the same for TheComment. Rows whose term code is 0 or null, or whose period is 255 or
        // null, are excluded, and rows are ordered by StuRefNum.
        dt_course_info = TelmeLio.DataAccess.RunSqlQuerywithDataTable(sqlString);

        // Store grade/comment names
        for (int n = 0; n < dt_course_info.Rows.Count; n++)
        {
            // TermComment holds a comment number that is matched against dtComments below.
            int termComment = System.Convert.ToInt32(dt_course_info.Rows[n]["TermComment"]);

            //Grade Value Names
            for (int m = 0; m < dtGradeValues.Rows.Count; m++)
            {
                // Every grade column of the course row is compared with this LineNumber; a grade
                // code that matches no LineNumber keeps its two-space placeholder name. Each
                // course row scans the whole grade value table, so the work grows with course rows
                // times grade values.
                int lineNum = System.Convert.ToInt32(dtGradeValues.Rows[m]["LineNumber"]);
                string gradeName = dtGradeValues.Rows[m]["Name"].ToString();

                if (System.Convert.ToInt32(dt_course_info.Rows[n]["ExamGrade"]) == lineNum)
                    dt_course_info.Rows[n]["ExamGradeName"] = gradeName;
                if (System.Convert.ToInt32(dt_course_info.Rows[n]["YearGrade"]) == lineNum)
                    dt_course_info.Rows[n]["YearGradeName"] = gradeName;
                if (System.Convert.ToInt32(dt_course_info.Rows[n]["Qtr1Grade"]) == lineNum)
                    dt_course_info.Rows[n]["Qtr1GradeName"] = gradeName;
                if (System.Convert.ToInt32(dt_course_info.Rows[n]["Qtr2Grade"]) == lineNum)
                    dt_course_info.Rows[n]["Qtr2GradeName"] = gradeName;
                if (System.Convert.ToInt32(dt_course_info.Rows[n]["Qtr3Grade"]) == lineNum)
                    dt_course_info.Rows[n]["Qtr3GradeName"] = gradeName;
                if (System.Convert.ToInt32(dt_course_info.Rows[n]["Qtr4Grade"]) == lineNum)
                    dt_course_info.Rows[n]["Qtr4GradeName"] = gradeName;
                if (System.Convert.ToInt32(dt_course_info.Rows[n]["Sem1Grade"]) == lineNum)
                    dt_course_info.Rows[n]["Sem1GradeName"] = gradeName;
                if (System.Convert.ToInt32(dt_course_info.Rows[n]["Sem2Grade"]) == lineNum)
                    dt_course_info.Rows[n]["Sem2GradeName"] = gradeName;
                if (System.Convert.ToInt32(dt_course_info.Rows[n]["Tri1Grade"]) == lineNum)
                    dt_course_info.Rows[n]["Tri1GradeName"] = gradeName;
                if (System.Convert.ToInt32(dt_course_info.Rows[n]["Tri2Grade"]) == lineNum)
                    dt_course_info.Rows[n]["Tri2GradeName"] = gradeName;
                if (System.Convert.ToInt32(dt_course_info.Rows[n]["Tri3Grade"]) == lineNum)
                    dt_course_info.Rows[n]["Tri3GradeName"] = gradeName;
                if (System.Convert.ToInt32(dt_course_info.Rows[n]["Hex1Grade"]) == lineNum)
                    dt_course_info.Rows[n]["Hex1GradeName"] = gradeName;
                if (System.Convert.ToInt32(dt_course_info.Rows[n]["Hex2Grade"]) == lineNum)
                    dt_course_info.Rows[n]["Hex2GradeName"] = gradeName;
                if (System.Convert.ToInt32(dt_course_info.Rows[n]["Hex3Grade"]) == lineNum)
                    dt_course_info.Rows[n]["Hex3GradeName"] = gradeName;
                if (System.Convert.ToInt32(dt_course_info.Rows[n]["Hex4Grade"]) == lineNum)
                    dt_course_info.Rows[n]["Hex4GradeName"] = gradeName;
                if (System.Convert.ToInt32(dt_course_info.Rows[n]["Hex5Grade"]) == lineNum)
                    dt_course_info.Rows[n]["Hex5GradeName"] = gradeName;
                if (System.Convert.ToInt32(dt_course_info.Rows[n]["Hex6Grade"]) == lineNum)
                    dt_course_info.Rows[n]["Hex6GradeName"] = gradeName;
                if (System.Convert.ToInt32(dt_course_info.Rows[n]["SummerGrade"]) == lineNum)
                    dt_course_info.Rows[n]["SummerGradeName"] = gradeName;
            }

            //Comment Names
            for (int p = 0; p < dtComments.Rows.Count; p++)
            {
                // A comment number with no match keeps the 40-space placeholder; if two rows share
                // a number, the later one wins because the loop does not stop at the first match.
                int commentNum = System.Convert.ToInt32(dtComments.Rows[p]["CommentNumber"]);
                string commentString = dtComments.Rows[p]["Comment"].ToString();

                if (termComment == commentNum)
                    dt_course_info.Rows[n]["TheComment"] = commentString;
            }

            // Determine whether the record belongs on the report
            //NOTE: only the exam grade qualifies courses to appear. Even if the course has only quarter grades and no exam, the final grade if derived from the quarter grades so still must show.
            int qual_termCode = System.Convert.ToInt32(dt_course_info.Rows[n]["TermCode"]);
            // The exam grade and its name are copied into the exam column of the term the section
            // belongs to; the course term type decides which of the two switches below handles it.
            int qual_courseTermType = System.Convert.ToInt32(dt_course_info.Rows[n]["CourseTermType"]);
            int qual_examGrade = System.Convert.ToInt32(dt_course_info.Rows[n]["ExamGrade"]);
            string qual_examGradeName = dt_course_info.Rows[n]["ExamGradeName"].ToString();
            bool qual_isYearSem1Gr = System.Convert.ToBoolean(dt_course_info.Rows[n]["IsYearSem1Gr"]);

            // Full-year and exam-only course types take this branch. When their grading scheme
            // sets IsYearSem1Gr the exam goes to the year exam columns; otherwise it is placed by
            // semester or trimester term code only.
            if ((qual_courseTermType == (int)Courses.CourseDef_Termination_Type.Full_Year) || (qual_courseTermType == (int)Courses.CourseDef_Termination_Type.ZENRETIX_Exam_Only_No_Grade))
            {
                if (qual_isYearSem1Gr)
                {
                    // Term codes 3 and 10 are the last semester and last trimester codes used by
                    // the term-date switch above; sections in any other term leave the year exam
                    // at its placeholder 0.
                    if (qual_termCode == 3 || qual_termCode == 10)
                    {
                        dt_course_info.Rows[n]["YearExamGrade"] = qual_examGrade;
                        dt_course_info.Rows[n]["YearExamGradeName"] = qual_examGradeName;
                    }
                }
                else
                {
                    switch (qual_termCode)
                    {
                        // Full-year sections get no per-term exam; codes not listed here, such as
                        // quarter and hexamester codes, also leave every exam column at 0 in this
                        // branch.
                        case (int)Courses.CombinedTermInfo_ID.FullYear: break;
                        case (int)Courses.CombinedTermInfo_ID.Smstr1: dt_course_info.Rows[n]["Sem1ExamGrade"] = qual_examGrade;
                            dt_course_info.Rows[n]["Sem1ExamGradeName"] = qual_examGradeName;
                            break;
                        case (int)Courses.CombinedTermInfo_ID.Smstr2: dt_course_info.Rows[n]["Sem2ExamGrade"] = qual_examGrade;
                            dt_course_info.Rows[n]["Sem2ExamGradeName"] = qual_examGradeName;
                            break;
                        case (int)Courses.CombinedTermInfo_ID.Trimstr1: dt_course_info.Rows[n]["Tri1ExamGrade"] = qual_examGrade;
                            dt_course_info.Rows[n]["Tri1ExamGradeName"] = qual_examGradeName;
                            break;
                        case (int)Courses.CombinedTermInfo_ID.Trimstr2: dt_course_info.Rows[n]["Tri2ExamGrade"] = qual_examGrade;
                            dt_course_info.Rows[n]["Tri2ExamGradeName"] = qual_examGradeName;
                            break;
                        case (int)Courses.CombinedTermInfo_ID.Trimstr3: dt_course_info.Rows[n]["Tri3ExamGrade"] = qual_examGrade;
                            dt_course_info.Rows[n]["Tri3ExamGradeName"] = qual_examGradeName;
                            break;
                    }
                }
            }
            else
            {
                // Other course types place the exam by any term code from semesters through
                // summer; FullYear and unlisted codes leave all exam columns at 0.
                switch (qual_termCode)
                {
                    case (int)Courses.CombinedTermInfo_ID.FullYear: break;
                    case (int)Courses.CombinedTermInfo_ID.Smstr1: dt_course_info.Rows[n]["Sem1ExamGrade"] = qual_examGrade;
                        dt_course_info.Rows[n]["Sem1ExamGradeName"] = qual_examGradeName;
                        break;
                    case (int)Courses.CombinedTermInfo_ID.Smstr2: dt_course_info.Rows[n]["Sem2ExamGrade"] = qual_examGrade;
                        dt_course_info.Rows[n]["Sem2ExamGradeName"] = qual_examGradeName;
                        break;
                    case (int)Courses.CombinedTermInfo_ID.Qtr1: dt_course_info.Rows[n]["Qtr1ExamGrade"] = qual_examGrade;
                        dt_course_info.Rows[n]["Qtr1ExamGradeName"] = qual_examGradeName;
                        break;
                    case (int)Courses.CombinedTermInfo_ID.Qtr2: dt_course_info.Rows[n]["Qtr2ExamGrade"] = qual_examGrade;
                        dt_course_info.Rows[n]["Qtr2ExamGradeName"] = qual_examGradeName;
                        break;
                    case (int)Courses.CombinedTermInfo_ID.Qtr3: dt_course_info.Rows[n]["Qtr3ExamGrade"] = qual_examGrade;
                        dt_course_info.Rows[n]["Qtr3ExamGradeName"] = qual_examGradeName;
                        break;
                    case (int)Courses.CombinedTermInfo_ID.Qtr4: dt_course_info.Rows[n]["Qtr4ExamGrade"] = qual_examGrade;
                        dt_course_info.Rows[n]["Qtr4ExamGradeName"] = qual_examGradeName;
                        break;
                    case (int)Courses.CombinedTermInfo_ID.Trimstr1: dt_course_info.Rows[n]["Tri1ExamGrade"] = qual_examGrade;
                        dt_course_info.Rows[n]["Tri1ExamGradeName"] = qual_examGradeName;
                        break;
                    case (int)Courses.CombinedTermInfo_ID.Trimstr2: dt_course_info.Rows[n]["Tri2ExamGrade"] = qual_examGrade;
                        dt_course_info.Rows[n]["Tri2ExamGradeName"] = qual_examGradeName;
                        break;
                    case (int)Courses.CombinedTermInfo_ID.Trimstr3: dt_course_info.Rows[n]["Tri3ExamGrade"] = qual_examGrade;
                        dt_course_info.Rows[n]["Tri3ExamGradeName"] = qual_examGradeName;
                        break;
                    case (int)Courses.CombinedTermInfo_ID.Hexmstr1: dt_course_info.Rows[n]["Hex1ExamGrade"] = qual_examGrade;
                        dt_course_info.Rows[n]["Hex1ExamGradeName"] = qual_examGradeName;
                        break;
                    case (int)Courses.CombinedTermInfo_ID.Hexmstr2: dt_course_info.Rows[n]["Hex2ExamGrade"] = qual_examGrade;
                        dt_course_info.Rows[n]["Hex2ExamGradeName"] = qual_examGradeName;
                        break;
                    case (int)Courses.CombinedTermInfo_ID.Hexmstr3: dt_course_info.Rows[n]["Hex3ExamGrade"] = qual_examGrade;
                        dt_course_info.Rows[n]["Hex3ExamGradeName"] = qual_examGradeName;
                        break;
                    case (int)Courses.CombinedTermInfo_ID.Hexmstr4: dt_course_info.Rows[n]["Hex4ExamGrade"] = qual_examGrade;
                        dt_course_info.Rows[n]["Hex4ExamGradeName"] = qual_examGradeName;
                        break;
                    case (int)Courses.CombinedTermInfo_ID.Hexmstr5: dt_course_info.Rows[n]["Hex5ExamGrade"] = qual_examGrade;
                        dt_course_info.Rows[n]["Hex5ExamGradeName"] = qual_examGradeName;
                        break;
                    case (int)Courses.CombinedTermInfo_ID.Hexmstr6: dt_course_info.Rows[n]["Hex6ExamGrade"] = qual_examGrade;
                        dt_course_info.Rows[n]["Hex6ExamGradeName"] = qual_examGradeName;
                        break;
                    case (int)Courses.CombinedTermInfo_ID.Summer: dt_course_info.Rows[n]["SummerExamGrade"] = qual_examGrade;
                        dt_course_info.Rows[n]["SummerExamGradeName"] = qual_examGradeName;
                        break;
                }
            }
        }

        // Get attendance info into a DataTable
        DataTable dtAttendance = RalraTo.Attendance.CalcAttendanceSpecialDays(
            "SELECT s.StuRefNum , s.Grade , CASE WHEN s.Grade=0 THEN s.KindergartenGroup ELSE 0 END AS KindergartenGroup , " +
            "a.DayNumber , a.AmCode , a.PmCode FROM " + students_table + " s JOIN " + attendance_table + " a ON s.StuRefNum = a.StuRefNum " +
            "WHERE s.DbBuildingNumber = " + buildingNum + " AND s.IncludeInAttendance = 1 " + studentFilter + ";");


        // First pass attendance start days:
        String schoolInfoAdmin_tabname = SqlTableDefinitions.GetYearAndBuildingNumTablename("SysInfo_AdminInfo", 0);
        // start_day is FirstSchoolDayNumber from the first row of the admin info table. Every
        // first-term attendance range below starts there, while each later term starts the day
        // after the previous term's end day.
        int start_day = System.Convert.ToInt32(TelmeLio.DataAccess.RunSqlQuerywithDataTable(
                            "SELECT FirstSchoolDayNumber FROM " + schoolInfoAdmin_tabname + ";").Rows[0]["FirstSchoolDayNumber"]);


        //Fill the term-specific attendance tables with the relevant rows from the main attendance table
        DataTable dtAttendance_Sem1 = null;
        // The per-term tables start null. Each ObtainAttendanceByTerm call below gets the full
        // attendance table (day codes for chosen students who count for attendance, with the
        // kindergarten group only for grade 0) and one system's end days, and the tables left in
        // these refs are the per-term sources for the attendance counts. The _dummy ones fill
        // slots a system does not use.
        DataTable dtAttendance_Sem2 = null;
        DataTable dtAttendance_Sem3_dummy = null;
        DataTable dtAttendance_Sem4_dummy = null;
        DataTable dtAttendance_Sem5_dummy = null;
        DataTable dtAttendance_Sem6_dummy = null;

        DataTable dtAttendance_Qtr1 = null;
        DataTable dtAttendance_Qtr2 = null;
        DataTable dtAttendance_Qtr3 = null;
        DataTable dtAttendance_Qtr4 = null;
        DataTable dtAttendance_Qtr5_dummy = null;
        DataTable dtAttendance_Qtr6_dummy = null;

        DataTable dtAttendance_Tri1 = null;
        DataTable dtAttendance_Tri2 = null;
        DataTable dtAttendance_Tri3 = null;
        DataTable dtAttendance_Tri4_dummy = null;
        DataTable dtAttendance_Tri5_dummy = null;
        DataTable dtAttendance_Tri6_dummy = null;

        DataTable dtAttendance_Hex1 = null;
        DataTable dtAttendance_Hex2 = null;
        DataTable dtAttendance_Hex3 = null;
        DataTable dtAttendance_Hex4 = null;
        DataTable dtAttendance_Hex5 = null;
        DataTable dtAttendance_Hex6 = null;

        DataTable dtAttendance_Sum1 = null;

        {
            // One six-slot array is rebuilt for each term system; slots beyond the system's number
            // of terms get dummy end days.
            int[] quarter_dates;

            //Semesters
            quarter_dates = new int[6] { end_day_sem_1, end_day_sem_2, end_day_sem_3_dummy, end_day_sem_4_dummy, end_day_sem_5_dummy, end_day_sem_6_dummy };
            // Semesters: term codes 2 to 3 with their two end days.
            RalraTo.Attendance_thread_safe.ObtainAttendanceByTerm(2, 3, quarter_dates, ref dtAttendance,
                ref dtAttendance_Sem1, ref dtAttendance_Sem2, ref dtAttendance_Sem3_dummy, ref dtAttendance_Sem4_dummy, ref dtAttendance_Sem5_dummy, ref dtAttendance_Sem6_dummy);


            //Quarters
            quarter_dates = new int[6] { end_day_qtr_1, end_day_qtr_2, end_day_qtr_3, end_day_qtr_4, end_day_qtr_5_dummy, end_day_qtr_6_dummy };
            // Quarters: term codes 4 to 7 with four end days.
            RalraTo.Attendance_thread_safe.ObtainAttendanceByTerm(4, 7, quarter_dates, ref dtAttendance,
                ref dtAttendance_Qtr1, ref dtAttendance_Qtr2, ref dtAttendance_Qtr3, ref dtAttendance_Qtr4, ref dtAttendance_Qtr5_dummy, ref dtAttendance_Qtr6_dummy);

            //Trimesters
            quarter_dates = new int[6] { end_day_tri_1, end_day_tri_2, end_day_tri_3, end_day_tri_4_dummy, end_day_tri_5_dummy, end_day_tri_6_dummy };
            // Trimesters: term codes 8 to 10 with three end days.
            RalraTo.Attendance_thread_safe.ObtainAttendanceByTerm(8, 10, quarter_dates, ref dtAttendance,
                ref dtAttendance_Tri1, ref dtAttendance_Tri2, ref dtAttendance_Tri3, ref dtAttendance_Tri4_dummy, ref dtAttendance_Tri5_dummy, ref dtAttendance_Tri6_dummy);

            //Hexamesters
            quarter_dates = new int[6] { end_day_hex_1, end_day_hex_2, end_day_hex_3, end_day_hex_4, end_day_hex_5, end_day_hex_6 };
            // Hexamesters: term codes 11 to 16, the only system that fills all six slots.
            RalraTo.Attendance_thread_safe.ObtainAttendanceByTerm(11, 16, quarter_dates, ref dtAttendance,
                ref dtAttendance_Hex1, ref dtAttendance_Hex2, ref dtAttendance_Hex3, ref dtAttendance_Hex4, ref dtAttendance_Hex5, ref dtAttendance_Hex6);

            //Summer
            quarter_dates = new int[6] { end_day_summer, end_day_summer_dummy, end_day_summer_dummy, end_day_summer_dummy, end_day_summer_dummy, end_day_summer_dummy };
            // Summer is the single code 35; its five spare slots reuse dummy tables from the
            // quarter and trimester lists, which are not read afterwards.
            RalraTo.Attendance_thread_safe.ObtainAttendanceByTerm(35, 35, quarter_dates, ref dtAttendance,
                ref dtAttendance_Sum1, ref dtAttendance_Qtr5_dummy, ref dtAttendance_Qtr6_dummy, ref dtAttendance_Tri4_dummy, ref dtAttendance_Tri5_dummy, ref dtAttendance_Tri6_dummy);
        }

        // Create datatable rows:
        for (int n = 0; n < dtStudentInfo.Rows.Count; n++)
        {
            // Per-student loop over dtStudentInfo; the row index n is also used to address this
            // student's row in _dtStudentMain, which lines up only while that table starts the
            // loop empty.
            long lic_stu_ref_num = System.Convert.ToInt64(dtStudentInfo.Rows[n]["StuRefNum"]);
            long studentID = System.Convert.ToInt64(dtStudentInfo.Rows[n]["StudentID"]);
            String studentName = dtStudentInfo.Rows[n]["StudentName"].ToString();
            String studentAdvisorName = dtStudentInfo.Rows[n]["Teacher"].ToString();
            int studentGrade = System.Convert.ToInt32(dtStudentInfo.Rows[n]["Grade"]);
            int studentResidentStatus = System.Convert.ToInt32(dtStudentInfo.Rows[n]["ResidentStatus"]);
            bool studentIsInHonorRoll = System.Convert.ToBoolean(dtStudentInfo.Rows[n]["IsInHonorRoll"]);
            double cumCreditEarnedPrevSchool = System.Convert.ToDouble(dtStudentInfo.Rows[n]["PrevCreditEarned"]);
            // Previous-school earned credits, attempted credits and grade points are each rounded
            // to three places, away from zero, before they go to the GPA and credit helpers.
            cumCreditEarnedPrevSchool = Math.Round(cumCreditEarnedPrevSchool, 3, MidpointRounding.AwayFromZero);
            double cumCreditAttemptedPrevSchool = System.Convert.ToDouble(dtStudentInfo.Rows[n]["PrevCreditAttempted"]);
            cumCreditAttemptedPrevSchool = Math.Round(cumCreditAttemptedPrevSchool, 3, MidpointRounding.AwayFromZero);
            double cumGradePointsPrevSchool = System.Convert.ToDouble(dtStudentInfo.Rows[n]["PrevGradePoints"]);
            cumGradePointsPrevSchool = Math.Round(cumGradePointsPrevSchool, 3, MidpointRounding.AwayFromZero);
            int prevNumRaisedGrades = System.Convert.ToInt32(dtStudentInfo.Rows[n]["PrevNumRaisedGrades"]);

            // For this student, get all their courses
            DataTable thisStudentCourses = new DataView(dt_course_info)
            {
                RowFilter = "StuRefNum = " + lic_stu_ref_num
            }.ToTable();

            // thisStudentCourses, just built, is a filtered copy of dt_course_info holding only
            // this student's sections. credAttThis and cumGradePtsThis start at 0 and are passed
            // by ref through all three GPA calls; the values left after the cumulative call are
            // what GradCredAtt and CumGradePts show.
            double credAttThis = 0.0;
            double cumGradePtsThis = 0.0;

            // GPA & GRAD CREDITS:
            double termGPA = 0.0;
            double cumGPA = 0.0;
            double yearGPA = 0.0;
            // repeatclass is one variable shared by the three calls, so its value is copied after
            // each call into repeatclass_1st, yearrepeatclass and cumrepeatclass; each copy later
            // decides whether its GPA gets a *.
            bool repeatclass = false;
            bool yearrepeatclass = false;
            bool cumrepeatclass = false;
            // Term GPA for the chosen term schedtype_X, also taking the student's grade level and
            // resident status.
            termGPA = DorneNia.Grades.CalculateTermGPA(true,thisStudentCourses, dtGradeValues, studentGrade, schedtype_X, clientNum, schoolYear, studentResidentStatus,
                                                            ref repeatclass, ref cumGradePtsThis, ref credAttThis);
            bool repeatclass_1st = repeatclass;

            // Year GPA (second flag false) also uses schedtype_X and gets the previous-school
            // grade points, attempted credits and raised-grade count.
            yearGPA = DorneNia.Grades.CalculateYearCumGPA(true, false, thisStudentCourses, dtGradeValues, studentGrade, schedtype_X, clientNum, schoolYear, studentResidentStatus,
                                                            cumGradePointsPrevSchool, cumCreditAttemptedPrevSchool, prevNumRaisedGrades,
                                                            ref repeatclass, ref cumGradePtsThis, ref credAttThis);
            yearrepeatclass = repeatclass;

            // Cumulative GPA (second flag true) uses termInfoGPASchedTerm instead of schedtype_X.
            cumGPA = DorneNia.Grades.CalculateYearCumGPA(true, true, thisStudentCourses, dtGradeValues, studentGrade, termInfoGPASchedTerm, clientNum, schoolYear, studentResidentStatus,
                                                            cumGradePointsPrevSchool, cumCreditAttemptedPrevSchool, prevNumRaisedGrades,
                                                            ref repeatclass, ref cumGradePtsThis, ref credAttThis);
            cumrepeatclass = repeatclass;

            String yGPA = "";
            String tGPA = "";
            String cGPA = "";

            // Each GPA is rounded away from zero to gpaDecPlaces and formatted with N and the same
            // count, so with 2 places 3.125 becomes 3.13; the N format also inserts group
            // separators for large values.
            yearGPA = Math.Round(yearGPA, gpaDecPlaces, MidpointRounding.AwayFromZero);
            yGPA = yearGPA.ToString("N" + gpaDecPlaces);

            termGPA = Math.Round(termGPA, gpaDecPlaces, MidpointRounding.AwayFromZero);
            tGPA = termGPA.ToString("N" + gpaDecPlaces);

            cumGPA = Math.Round(cumGPA, gpaDecPlaces, MidpointRounding.AwayFromZero);
            cGPA = cumGPA.ToString("N" + (gpaDecPlaces));

            // Cumulative graduation credits for the cumulative GPA term, starting from the rounded
            // previous-school earned credits.
            double totalGradCredHere = DorneNia.Grades.CalculateCumCredit(thisStudentCourses, dtGradeValues, studentGrade, termInfoGPASchedTerm, cumCreditEarnedPrevSchool);

            DataRow dr = _dtStudentMain.NewRow();
            dr["StuRefNum"] = lic_stu_ref_num;
            dr["AdvisorName"] = studentAdvisorName;
            dr["StudentGrade"] = studentGrade;
            dr["StudentName"] = studentName;
            dr["StudentID"] = studentID;
            // ClassRank starts empty and is filled after the row is added, once the rank table is
            // searched.
            dr["ClassRank"] = "";
            // A * after a GPA marks that the matching call reported a repeated class: a term GPA
            // of 3.13 with repeatclass_1st true is shown as 3.13*.
            if (repeatclass_1st)
            {
                dr["TermGPA"] = tGPA + "*";
            }
            else
            {
                dr["TermGPA"] = tGPA;
            }
            if (yearrepeatclass)
            {
                dr["YearGPA"] = yGPA + "*";
            }
            else
            {
                dr["YearGPA"] = yGPA;
            }
            if (cumrepeatclass)
            {
                dr["CumGPA"] = cGPA + "*";
            }
            else
            {
                dr["CumGPA"] = cGPA;
            }
            // N3 shows three decimals, so 24.5 credits print as 24.500.
            dr["GradCredits"] = totalGradCredHere.ToString("N3");

            dr["GradCredAtt"] = credAttThis.ToString("N3");
            dr["CumGradePts"] = cumGradePtsThis.ToString("N3");
            _dtStudentMain.Rows.Add(dr);

            // for class rank...
            if (is_student_list)
            {
                // Picks this student's row from the rank table; Rows[0] needs at least one match
                // there.
                DataTable dtCT = new DataView(ct_classRankRef)
                {
                    RowFilter = "StuRefNum = " + lic_stu_ref_num.ToString()
                }.ToTable();

                // Row n of _dtStudentMain is the row added just above for this student.
                _dtStudentMain.Rows[n]["ClassRank"] = dtCT.Rows[0]["ClassRank"].ToString();
            }

            // for honor roll....
            if (show_honor_roll && studentIsInHonorRoll)
            {
                // fill a dataTable with info for this student:
                DataTable dtstudenthere = new DataTable();
                // Builds a one-row table holding this student's reference number, name, grade and
                // IsOnHonorRoll 0, which is passed to the honor roll helper as its student list.
                DataColumn newdc = new DataColumn();


                newdc.DataType = System.Type.GetType("System.Int64");
                newdc.ColumnName = "StuRefNum";
                dtstudenthere.Columns.Add(newdc);

                newdc = new DataColumn();
                newdc.DataType = System.Type.GetType("System.String");
                newdc.ColumnName = "StudentName";
                dtstudenthere.Columns.Add(newdc);

                newdc = new DataColumn();
                newdc.DataType = System.Type.GetType("System.Int32");
                newdc.ColumnName = "Grade";
                dtstudenthere.Columns.Add(newdc);

                newdc = new DataColumn();
                newdc.DataType = System.Type.GetType("System.Int32");
                newdc.ColumnName = "IsOnHonorRoll";
                dtstudenthere.Columns.Add(newdc);



                DataRow newdr = dtstudenthere.NewRow();
                newdr["StuRefNum"] = lic_stu_ref_num;
                newdr["StudentName"] = studentName;
                newdr["Grade"] = studentGrade;
                newdr["IsOnHonorRoll"] = 0;
                dtstudenthere.Rows.Add(newdr);

                // Get honor roll name:
                String[] honor_roll_names = new String[5];
                // Four building-defined roll names each get " Honor Roll" appended; the fifth slot
                // stays empty unless the override below fills it.
                honor_roll_names[0] = Lic_Specs.CurrentBuildingSpecs().lic_HonorName1 + " Honor Roll";
                honor_roll_names[1] = Lic_Specs.CurrentBuildingSpecs().lic_HonorName2 + " Honor Roll";
                honor_roll_names[2] = Lic_Specs.CurrentBuildingSpecs().lic_HonorName3 + " Honor Roll";
                honor_roll_names[3] = Lic_Specs.CurrentBuildingSpecs().lic_HonorName4 + " Honor Roll";
                honor_roll_names[4] = "";
                // The number of rolls tested comes from the building license.
                short numOfHonorRolls = Lic_Specs.CurrentBuildingSpecs().lic_NumOfHonorRolls;

                // For this one client number and school years up to the set year, the fourth and
                // fifth names are replaced with fixed texts and five rolls are tested.
                if ((clientNum == 1161) && (schoolYear <= 2014))
                {
                    honor_roll_names[3] = "Exceeds Standard (E) Honor Roll";
                    honor_roll_names[4] = "Meets Standard (M) Honor Roll";
                    numOfHonorRolls = 5;
                }

                // Collects every roll the student qualifies for, joined with " and ": for rolls
                // named A and C qualifying at indexes 0 and 2, the result is "A Honor Roll and C
                // Honor Roll".
                String honor_roll_listed = "";
                for (int k = 0; k < numOfHonorRolls; k++)
                {
                    // Every case runs the same test with its own index k; a non-empty table from
                    // CalculateHonorRollGPA counts as qualifying, and a k above 4 matches no case.
                    switch (k)
                    {
                        case 0:
                            if (DorneNia.Grades.CalculateHonorRollGPA(schedtype_X, dtstudenthere, thisStudentCourses, dtGradeValues, k, clientNum, buildingNum, false).Rows.Count > 0)
                            {
                                if (honor_roll_listed == "")
                                    honor_roll_listed = honor_roll_names[k];
                                else
                                    honor_roll_listed = honor_roll_listed + " and " + honor_roll_names[k];
                            }
                            break;
                        case 1:
                            if (DorneNia.Grades.CalculateHonorRollGPA(schedtype_X, dtstudenthere, thisStudentCourses, dtGradeValues, k, clientNum, buildingNum, false).Rows.Count > 0)
                            {
                                if (honor_roll_listed == "")
                                    honor_roll_listed = honor_roll_names[k];
                                else
                                    honor_roll_listed = honor_roll_listed + " and " + honor_roll_names[k];
                            }
                            break;
                        case 2:
                            if (DorneNia.Grades.CalculateHonorRollGPA(schedtype_X, dtstudenthere, thisStudentCourses, dtGradeValues, k, clientNum, buildingNum, false).Rows.Count > 0)
                            {
                                if (honor_roll_listed == "")
                                    honor_roll_listed = honor_roll_names[k];
                                else
                                    honor_roll_listed = honor_roll_listed + " and " + honor_roll_names[k];
                            }
                            break;
                        case 3:
                            if (DorneNia.Grades.CalculateHonorRollGPA(schedtype_X, dtstudenthere, thisStudentCourses, dtGradeValues, k, clientNum, buildingNum, false).Rows.Count > 0)
                            {
                                if (honor_roll_listed == "")
                                    honor_roll_listed = honor_roll_names[k];
                                else
                                    honor_roll_listed = honor_roll_listed + " and " + honor_roll_names[k];
                            }
                            break;
                        case 4:
                            if (DorneNia.Grades.CalculateHonorRollGPA(schedtype_X, dtstudenthere, thisStudentCourses, dtGradeValues, k, clientNum, buildingNum, false).Rows.Count > 0)
                            {
                                if (honor_roll_listed == "")
                                    honor_roll_listed = honor_roll_names[k];
                                else
                                    honor_roll_listed = honor_roll_listed + " and " + honor_roll_names[k];
                            }
                            break;
                    }
                }
                // Students whose honor roll flag is off never reach this and keep a null
                // HonorRollName.
                _dtStudentMain.Rows[n]["HonorRollName"] = honor_roll_listed;
            }
        }

        // Result definitions and standard/benchmark descriptions:
        DataTable dtResultDefs = new DataTable();
        // Only buildings licensed for standards and benchmarks load result definitions and the
        // standard and benchmark descriptions; otherwise dtResultDefs stays empty and every
        // calculated result below gets an empty ResultID.
        if (Lic_Specs.CurrentBuildingSpecs().lic_StdsAndBenchmarks)
        {
            String files_table_results_defs = SqlTableDefinitions.GetYearAndBuildingNumTablename("SB_ResultDefs");
            // Result definitions per subject area with the cutoffs highest first, the order the
            // cutoff search below needs.
            dtResultDefs = TelmeLio.DataAccess.RunSqlQuerywithDataTable(
                "SELECT SubjectAreaID , ID , Cutoff AS CutoffMod FROM " + files_table_results_defs + " ORDER BY SubjectAreaID, " + "Cutoff DESC;");

            sqlString = "SELECT SubjectAreaID, ID, Name FROM " + standardsd_table + ";";
            _dtStandardsDesc = TelmeLio.DataAccess.RunSqlQuerywithDataTable(sqlString);
            // CaseSensitive makes string comparisons in Select and row filters on these tables
            // case sensitive.
            _dtStandardsDesc.CaseSensitive = true;

            sqlString = "SELECT SubjectAreaID, StandardID, BenchmarkGroupID, ID, Name FROM " + benchmarksd_table + ";";
            _dtBenchmarksDesc = TelmeLio.DataAccess.RunSqlQuerywithDataTable(sqlString);
            _dtBenchmarksDesc.CaseSensitive = true;
        }

        // Register all the valid fonts
        FontFactory.RegisterDirectory(HttpContext.Current.Server.MapPath(@"~\Reports\fonts\"));

        // Create PDF file from template:
        String documentName = "Standards_Benchmarks_Form.pdf";

        //New iText pdf
        Document PDFdocument = new Document();
        // The PDF is written to a temp file first, so it can be sent with WriteFile and then
        // deleted, or deleted unsent when nothing matched.
        String templateFileNameH = System.IO.Path.GetTempFileName();
        FileStream fsH = new FileStream(templateFileNameH, FileMode.Create);
        PdfWriter writerH = PdfWriter.GetInstance(PDFdocument, fsH);
        // Opened once for the whole call; every form page and every listing page is added to this
        // one document.
        PDFdocument.Open();
        PdfContentByte cbH = writerH.DirectContent;
        // Set when a member's form page is drawn or any listing page is made; at the end it
        // decides whether the PDF is sent or the no-match alert shown.
        bool bAnyRecordsForPage = false;

        // _dtStudents comes from GetMasterStudentTable and must carry StuRefNum, FamRefNum and
        // IsMember for the loop below.
        if (_dtStudents.Rows.Count > 0)
        {
            // Keeps the user's chosen term, because schedtype and schedtype_X are overwritten per
            // form from the template's attendance nodes; the attendance term ranges below test
            // this saved value.
            int schedtberun_special = schedtype_X;

            // Each Student that was selected  - matters not if selected in lbox_students or lbox_class
            for (int ii = 0; ii < _dtStudents.Rows.Count; ii++)
            {
                // Kept as strings in fields because they are concatenated into SQL text and into a
                // row filter below.
                _stuRefNum = _dtStudents.Rows[ii]["StuRefNum"].ToString();
                _famRefNum = _dtStudents.Rows[ii]["FamRefNum"].ToString();

                // Each saved form of the student produces one page; forms are taken in name order,
                // and a repeated form name gives a repeated page.
                sqlString = "SELECT AutoSequenceID, FormName As Name FROM " + forms_table + " WHERE StuRefNum = " + _stuRefNum + " ORDER BY FormName;";
                DataTable _dtFormNames = TelmeLio.DataAccess.RunSqlQuerywithDataTable(sqlString);

                // A student with saved forms gets form pages; a student without forms falls to the
                // else branch, which prints a listing of that student's results.
                if (_dtFormNames.Rows.Count > 0)
                {
                    for (int i = 0; i < _dtFormNames.Rows.Count; i++)
                    {
                        // Exact name match against the loaded templates; when a form name has no
                        // template row, the [0] index inside the try block fails.
                        DataRow[] dr_template = dt_Forms_Templates.Select("Name ='" + _dtFormNames.Rows[i]["Name"].ToString() + "'");

                        byte[] input_binary = null;
                        String xml_string = "";
                        // Template bytes are converted from ISO-8859-1 to UTF-8 and then decoded
                        // as UTF-8, which amounts to reading them as Latin-1 text. Any failure
                        // here, such as an absent template row or content that is not a byte
                        // array, shows the message in a browser alert and leaves the method
                        // without producing a PDF.
                        try
                        {
                            input_binary = (byte[])dr_template[0]["content"];
                            input_binary = System.Text.Encoding.Convert(Encoding.GetEncoding("iso-8859-1"), Encoding.UTF8, input_binary);
                            xml_string = System.Text.Encoding.UTF8.GetString(input_binary);
                        }
                        catch (Exception eee)
                        {
                            ScriptManager.RegisterClientScriptBlock(HttpContext.Current.Handler as Page, typeof(Page), "alertScript", "<script language='javascript'>alert('There was an error in the processing of this page. " + eee.Message + "'); </script>", false);
                            return;
                        }

                        // The item lists are recreated for each form, so each page draws only its
                        // own template's items; the template nodes are processed into them right
                        // after parsing.
                        arrLines = new System.Collections.ArrayList();
                        arrRectangles = new System.Collections.ArrayList();
                        arrMailingLabel = new System.Collections.ArrayList();
                        arrText = new System.Collections.ArrayList();
                        arrStuInfo = new System.Collections.ArrayList();
                        arrContacts = new System.Collections.ArrayList();
                        arrContactTypes = new System.Collections.ArrayList();

                        // Process xml nodes
                        XmlDocument xmlDocument = new XmlDocument();
                        // With no resolver, the parser does not fetch external DTDs or entities
                        // named in the template.
                        xmlDocument.XmlResolver = null;
                        xmlDocument.LoadXml(xml_string);

                        // GetElementsByTagName searches the whole document, so these elements are
                        // found at any depth in the template.
                        XmlNodeList xmlNodeList_FormItem = xmlDocument.GetElementsByTagName("FormItem");
                        XmlNodeList xmlNodeList_MailingLabel = xmlDocument.GetElementsByTagName("MailingLabel");
                        XmlNodeList xmlNodeList_Orientation = xmlDocument.GetElementsByTagName("PageOrientation");
                        XmlNodeList xmlNodeList_FormSize = xmlDocument.GetElementsByTagName("FormSize");


                        // A FormItem's type attribute decides its handler: Line, Rectangle, plain
                        // text and the two image types have their own, and every other type value
                        // goes to ProcessSnBInfoNodes. Items without a type attribute are skipped.
                        foreach (XmlNode node in xmlNodeList_FormItem)
                        {
                            XmlAttributeCollection attributeCollection = node.Attributes;

                            if (attributeCollection.Count > 0)
                            {
                                foreach (XmlAttribute xmlAttribute in attributeCollection)
                                {
                                    if (xmlAttribute.Name == "type")
                                    {
                                        if (xmlAttribute.Value == "Line")
                                        {
                                            ProcessLine(node);
                                        }
                                        else if (xmlAttribute.Value == "Rectangle")
                                        {
                                            ProcessRectangle(node);
                                        }
                                        else if ((xmlAttribute.Value == "Text") || (xmlAttribute.Value == "<<Image>>") || (xmlAttribute.Value == "<<Student Photo>>"))
                                        {
                                            ProcessText(node);
                                        }
                                        else
                                        {
                                            ProcessSnBInfoNodes(node);
                                        }
                                    }
                                }
                            }
                        }

                        // Every MailingLabel element is processed, separately from the FormItem
                        // types.
                        foreach (XmlNode node in xmlNodeList_MailingLabel)
                        {
                            ProcessMailingLabel(node);
                        }

                        // When several orientation or size elements exist the last one wins, and
                        // empty text falls back to Portrait or Letter.
                        string orientationHere = "Portrait";
                        foreach (XmlNode node in xmlNodeList_Orientation)
                        {
                            orientationHere = node.InnerText == "" ? "Portrait" : node.InnerText;
                        }
                        string sizeHere = "Letter";
                        foreach (XmlNode node in xmlNodeList_FormSize)
                        {
                            sizeHere = node.InnerText == "" ? "Letter" : node.InnerText;
                        }

                        // The paper size chosen on the page overrides the template when it is
                        // Legal or Letter; any other selection keeps the template's size.
                        if (rbl_paper_size.SelectedValue.Equals("Legal"))
                        {
                            sizeHere = "Legal";
                        }
                        else if (rbl_paper_size.SelectedValue.Equals("Letter"))
                        {
                            sizeHere = "Letter";
                        }

                        // Any size other than Legal prints as Letter.
                        if (sizeHere == "Legal")
                        {
                            PDFdocument.SetPageSize(PageSize.LEGAL);
                        }
                        else // just for now, else it is letter
                        {
                            PDFdocument.SetPageSize(PageSize.LETTER);
                        }

                        // Landscape swaps width and height by rotating the chosen page size.
                        if (orientationHere == "Landscape")
                        {
                            if (sizeHere == "Legal")
                            {
                                PDFdocument.SetPageSize(PageSize.LEGAL.Rotate());
                            }
                            else // just for now, else it is letter
                            {
                                PDFdocument.SetPageSize(PageSize.LETTER.Rotate());
                            }
                        }

                        // SetPageSize takes effect on the next page, so the size is set first and
                        // then a new page is started for this form.
                        PDFdocument.NewPage();
                        writerH.Flush();
                        // cbH is re-read from the writer after the page change and used for all
                        // direct drawing on this page.
                        cbH = writerH.DirectContent;
                        // page supplies the height GetTop uses: GetTop(y) is the page top minus y,
                        // turning template positions measured down from the top into PDF
                        // coordinates measured up from the bottom. On Letter portrait, 792 points
                        // high, a template Top of 100 becomes 692.
                        Rectangle page = PDFdocument.PageSize;

                        // mult sets the line leading to 1.2 times the font size, so 10-point text
                        // gets 12 points between lines; cnt insets text 2 points from each side of
                        // its box.
                        float mult = (float)1.2;
                        int cnt = 2;  // add 1/100 inch for each additional line


                        // Mailing Labels
                        if (arrMailingLabel.Count > 0)
                        {
                            // Each label prints the family's first contact as a name line, an
                            // address line and a city, state and zip line inside the label box;
                            // when the family has no contact the label stays blank.
                            foreach (MailingLabel mailingLabel in arrMailingLabel)
                            {
                                var ct = new ColumnText(cbH);
                                var phrase1 = new Phrase();
                                Font displayFont = GetCurrentFont(mailingLabel.FontFamily, mailingLabel.FontPtSize, mailingLabel.FontStyleBold, mailingLabel.FontStyleItalic, mailingLabel.FontStyleUnderline);
                                // The descent of the lowercase alphabet at this point size is
                                // subtracted from both edges of the text box, so text sits where
                                // the template box was drawn.
                                float offset = displayFont.GetCalculatedBaseFont(false).GetDescentPoint("abcdefghijklmnopqrstuvwxyz", mailingLabel.FontPtSize);

                                // Filters the second table of the contacts set through its shared
                                // default view; the filter is replaced each time a label is drawn.
                                _dsContacts.Tables[1].DefaultView.RowFilter = "FamRefNum=" + _famRefNum;
                                DataTable dtf = _dsContacts.Tables[1].DefaultView.ToTable();
                                if (dtf.Rows.Count > 0)
                                {
                                    DataRow dr_context = dtf.Rows[0];

                                    String cname;
                                    String caddress;
                                    String ccity;

                                    cname = dr_context["FirstName"].ToString() + " " + dr_context["LastName"].ToString();
                                    caddress = dr_context["Address"].ToString();
                                    ccity = dr_context["City"].ToString() + ", " + dr_context["State"].ToString() + " " + dr_context["Zip"].ToString();
                                    Chunk chunk01 = new Chunk(cname, displayFont);
                                    Chunk chunk02 = new Chunk(caddress, displayFont);
                                    Chunk chunk03 = new Chunk(ccity, displayFont);

                                    phrase1.Add(chunk01);
                                    phrase1.Add(Chunk.NEWLINE);
                                    phrase1.Add(chunk02);
                                    phrase1.Add(Chunk.NEWLINE);
                                    phrase1.Add(chunk03);
                                }

                                // The label box runs from Left+2 to Left+Width-2 across and
                                // between GetTop of its bottom and GetTop of its top, both shifted
                                // by the descent; leading is 1.2 times the point size and
                                // alignment comes from the label's FontAlignment.
                                ct.SetSimpleColumn(phrase1, mailingLabel.Left + (int)cnt, page.GetTop(mailingLabel.Top + mailingLabel.Height) - offset, mailingLabel.Left + mailingLabel.Width - (int)cnt, page.GetTop(mailingLabel.Top) - offset, (mult * Convert.ToSingle(mailingLabel.FontPtSize)), GetElementAlignment(mailingLabel.FontAlignment));
                                ct.Go();
                            }
                        }


                        // Defaults to quarters (system 4, last quarter code 7) before each form's
                        // attendance nodes are scanned; when a form has several attendance nodes,
                        // the last one decides the final values.
                        schedtype = 4;
                        schedtype_X = 7;

                        // first we need to ascertain which grade terms are to be printed:
                        if (arrStuInfo.Count > 0)
                        {
                            foreach (SnBReportNodes sbreportnodes in arrStuInfo)
                            {
                                if (sbreportnodes.Type == "<<Attendance>>")
                                {
                                    // Attendance term key: anything starting with Sm becomes Sm,
                                    // anything else its first letter, so Q3 gives Q, S1 gives S
                                    // and Smr gives Sm. The Sm test has to come first because
                                    // those names also start with S. AttTerm must not be empty,
                                    // since Substring(0, 1) needs one character.
                                    String attTermKey = sbreportnodes.AttTerm.StartsWith("Sm", StringComparison.Ordinal) ? "Sm" : sbreportnodes.AttTerm.Substring(0, 1);
                                    switch (attTermKey)
                                    {
                                        // Y asks for year attendance, worked out below from the
                                        // user's chosen term; S, Q, T, H and Sm each set their
                                        // term system and its last term code.
                                        case "Y":
                                            termsRun_first_page = true;
                                            break;
                                        case "S":
                                            schedtype = 2;
                                            schedtype_X = 3;
                                            termsRun_2 = true;
                                            break;
                                        case "Q":
                                            schedtype = 4;
                                            schedtype_X = 7;
                                            termsRun_4 = true;
                                            break;
                                        case "T":
                                            schedtype = 8;
                                            schedtype_X = 10;
                                            termsRun_8 = true;
                                            break;
                                        case "H":
                                            schedtype = 11;
                                            schedtype_X = 16;
                                            termsRun_11 = true;
                                            break;
                                        case "Sm":
                                            schedtype = 35;
                                            schedtype_X = 35;
                                            termsRun_35 = true;
                                            break;
                                    }
                                }
                            }
                        }

                        // Per-form counters for excused, unexcused and total absences, excused,
                        // unexcused and total tardies, and days present, for every term of every
                        // system; terms that are not computed below stay 0 in the rows.
                        double _AbsE_S1 = 0;
                        double _AbsU_S1 = 0;
                        double _AbsT_S1 = 0;
                        double _TdyE_S1 = 0;
                        double _TdyU_S1 = 0;
                        double _TdyT_S1 = 0;
                        double _PrsT_S1 = 0;
                        double _AbsE_S2 = 0;
                        double _AbsU_S2 = 0;
                        double _AbsT_S2 = 0;
                        double _TdyE_S2 = 0;
                        double _TdyU_S2 = 0;
                        double _TdyT_S2 = 0;
                        double _PrsT_S2 = 0;
                        double _AbsE_Q1 = 0;
                        double _AbsU_Q1 = 0;
                        double _AbsT_Q1 = 0;
                        double _TdyE_Q1 = 0;
                        double _TdyU_Q1 = 0;
                        double _TdyT_Q1 = 0;
                        double _PrsT_Q1 = 0;
                        double _AbsE_Q2 = 0;
                        double _AbsU_Q2 = 0;
                        double _AbsT_Q2 = 0;
                        double _TdyE_Q2 = 0;
                        double _TdyU_Q2 = 0;
                        double _TdyT_Q2 = 0;
                        double _PrsT_Q2 = 0;
                        double _AbsE_Q3 = 0;
                        double _AbsU_Q3 = 0;
                        double _AbsT_Q3 = 0;
                        double _TdyE_Q3 = 0;
                        double _TdyU_Q3 = 0;
                        double _TdyT_Q3 = 0;
                        double _PrsT_Q3 = 0;
                        double _AbsE_Q4 = 0;
                        double _AbsU_Q4 = 0;
                        double _AbsT_Q4 = 0;
                        double _TdyE_Q4 = 0;
                        double _TdyU_Q4 = 0;
                        double _TdyT_Q4 = 0;
                        double _PrsT_Q4 = 0;
                        double _AbsE_T1 = 0;
                        double _AbsU_T1 = 0;
                        double _AbsT_T1 = 0;
                        double _TdyE_T1 = 0;
                        double _TdyU_T1 = 0;
                        double _TdyT_T1 = 0;
                        double _PrsT_T1 = 0;
                        double _AbsE_T2 = 0;
                        double _AbsU_T2 = 0;
                        double _AbsT_T2 = 0;
                        double _TdyE_T2 = 0;
                        double _TdyU_T2 = 0;
                        double _TdyT_T2 = 0;
                        double _PrsT_T2 = 0;
                        double _AbsE_T3 = 0;
                        double _AbsU_T3 = 0;
                        double _AbsT_T3 = 0;
                        double _TdyE_T3 = 0;
                        double _TdyU_T3 = 0;
                        double _TdyT_T3 = 0;
                        double _PrsT_T3 = 0;
                        double _AbsE_H1 = 0;
                        double _AbsU_H1 = 0;
                        double _AbsT_H1 = 0;
                        double _TdyE_H1 = 0;
                        double _TdyU_H1 = 0;
                        double _TdyT_H1 = 0;
                        double _PrsT_H1 = 0;
                        double _AbsE_H2 = 0;
                        double _AbsU_H2 = 0;
                        double _AbsT_H2 = 0;
                        double _TdyE_H2 = 0;
                        double _TdyU_H2 = 0;
                        double _TdyT_H2 = 0;
                        double _PrsT_H2 = 0;
                        double _AbsE_H3 = 0;
                        double _AbsU_H3 = 0;
                        double _AbsT_H3 = 0;
                        double _TdyE_H3 = 0;
                        double _TdyU_H3 = 0;
                        double _TdyT_H3 = 0;
                        double _PrsT_H3 = 0;
                        double _AbsE_H4 = 0;
                        double _AbsU_H4 = 0;
                        double _AbsT_H4 = 0;
                        double _TdyE_H4 = 0;
                        double _TdyU_H4 = 0;
                        double _TdyT_H4 = 0;
                        double _PrsT_H4 = 0;
                        double _AbsE_H5 = 0;
                        double _AbsU_H5 = 0;
                        double _AbsT_H5 = 0;
                        double _TdyE_H5 = 0;
                        double _TdyU_H5 = 0;
                        double _TdyT_H5 = 0;
                        double _PrsT_H5 = 0;
                        double _AbsE_H6 = 0;
                        double _AbsU_H6 = 0;
                        double _AbsT_H6 = 0;
                        double _TdyE_H6 = 0;
                        double _TdyU_H6 = 0;
                        double _TdyT_H6 = 0;
                        double _PrsT_H6 = 0;
                        double _AbsE_Sm = 0;
                        double _AbsU_Sm = 0;
                        double _AbsT_Sm = 0;
                        double _TdyE_Sm = 0;
                        double _TdyU_Sm = 0;
                        double _TdyT_Sm = 0;
                        double _PrsT_Sm = 0;

                        // Each attendance count call returns a table whose first row holds the
                        // seven counts read below.
                        DataTable dt;

                        // Year: the terms up to the scheduled term
                        if (termsRun_first_page)
                        {
                            // Year attendance covers the terms up to the chosen one in the chosen
                            // system. With semester 2 (code 3) chosen, semester 1 runs from
                            // start_day to its end day and semester 2 from the following day to
                            // its end day.
                            if ((schedtberun_special == 2) || (schedtberun_special == 3))
                            {
                                // schedtype set here decides which terms the Total column sums.
                                schedtype = 2;
                                dt = RalraTo.Attendance_thread_safe.CalculateStudentAttendanceCounts(System.Convert.ToInt64(_stuRefNum), dtAttendance_Sem1, start_day, end_day_sem_1);    //end_day_sem_1 is ACTUALLY the END OF FIRST SEMESTER
                                _AbsE_S1 = Convert.ToDouble(dt.Rows[0]["AbsentExcused"]);
                                _AbsU_S1 = Convert.ToDouble(dt.Rows[0]["AbsentUnexcused"]);
                                _AbsT_S1 = Convert.ToDouble(dt.Rows[0]["AbsentTotal"]);
                                _TdyE_S1 = Convert.ToDouble(dt.Rows[0]["TardyExcused"]);
                                _TdyU_S1 = Convert.ToDouble(dt.Rows[0]["TardyUnexcused"]);
                                _TdyT_S1 = Convert.ToDouble(dt.Rows[0]["TardyTotal"]);
                                _PrsT_S1 = Convert.ToDouble(dt.Rows[0]["PresentTotal"]);
                                if (schedtberun_special == 3)
                                {
                                    dt = RalraTo.Attendance_thread_safe.CalculateStudentAttendanceCounts(Convert.ToInt64(_stuRefNum), dtAttendance_Sem2, end_day_sem_1 + 1, end_day_sem_2);
                                    _AbsE_S2 = Convert.ToDouble(dt.Rows[0]["AbsentExcused"]);
                                    _AbsU_S2 = Convert.ToDouble(dt.Rows[0]["AbsentUnexcused"]);
                                    _AbsT_S2 = Convert.ToDouble(dt.Rows[0]["AbsentTotal"]);
                                    _TdyE_S2 = Convert.ToDouble(dt.Rows[0]["TardyExcused"]);
                                    _TdyU_S2 = Convert.ToDouble(dt.Rows[0]["TardyUnexcused"]);
                                    _TdyT_S2 = Convert.ToDouble(dt.Rows[0]["TardyTotal"]);
                                    _PrsT_S2 = Convert.ToDouble(dt.Rows[0]["PresentTotal"]);
                                }
                            }

                            // Quarters accumulate up to the chosen quarter: with code 6 chosen, Q1
                            // runs from start_day to end_day_qtr_1, Q2 from end_day_qtr_1+1 to
                            // end_day_qtr_2 and Q3 from end_day_qtr_2+1 to end_day_qtr_3, while Q4
                            // stays 0.
                            if ((schedtberun_special >= 4) && (schedtberun_special <= 7))
                            {
                                schedtype = 4;
                                dt = RalraTo.Attendance_thread_safe.CalculateStudentAttendanceCounts(Convert.ToInt64(_stuRefNum), dtAttendance_Qtr1, start_day, end_day_qtr_1);
                                _AbsE_Q1 = Convert.ToDouble(dt.Rows[0]["AbsentExcused"]);
                                _AbsU_Q1 = Convert.ToDouble(dt.Rows[0]["AbsentUnexcused"]);
                                _AbsT_Q1 = Convert.ToDouble(dt.Rows[0]["AbsentTotal"]);
                                _TdyE_Q1 = Convert.ToDouble(dt.Rows[0]["TardyExcused"]);
                                _TdyU_Q1 = Convert.ToDouble(dt.Rows[0]["TardyUnexcused"]);
                                _TdyT_Q1 = Convert.ToDouble(dt.Rows[0]["TardyTotal"]);
                                _PrsT_Q1 = Convert.ToDouble(dt.Rows[0]["PresentTotal"]);
                                if (schedtberun_special >= 5)
                                {
                                    dt = RalraTo.Attendance_thread_safe.CalculateStudentAttendanceCounts(Convert.ToInt64(_stuRefNum), dtAttendance_Qtr2, end_day_qtr_1 + 1, end_day_qtr_2);
                                    _AbsE_Q2 = Convert.ToDouble(dt.Rows[0]["AbsentExcused"]);
                                    _AbsU_Q2 = Convert.ToDouble(dt.Rows[0]["AbsentUnexcused"]);
                                    _AbsT_Q2 = Convert.ToDouble(dt.Rows[0]["AbsentTotal"]);
                                    _TdyE_Q2 = Convert.ToDouble(dt.Rows[0]["TardyExcused"]);
                                    _TdyU_Q2 = Convert.ToDouble(dt.Rows[0]["TardyUnexcused"]);
                                    _TdyT_Q2 = Convert.ToDouble(dt.Rows[0]["TardyTotal"]);
                                    _PrsT_Q2 = Convert.ToDouble(dt.Rows[0]["PresentTotal"]);
                                }
                                if (schedtberun_special >= 6)
                                {
                                    dt = RalraTo.Attendance_thread_safe.CalculateStudentAttendanceCounts(Convert.ToInt64(_stuRefNum), dtAttendance_Qtr3, end_day_qtr_2 + 1, end_day_qtr_3);
                                    _AbsE_Q3 = Convert.ToDouble(dt.Rows[0]["AbsentExcused"]);
                                    _AbsU_Q3 = Convert.ToDouble(dt.Rows[0]["AbsentUnexcused"]);
                                    _AbsT_Q3 = Convert.ToDouble(dt.Rows[0]["AbsentTotal"]);
                                    _TdyE_Q3 = Convert.ToDouble(dt.Rows[0]["TardyExcused"]);
                                    _TdyU_Q3 = Convert.ToDouble(dt.Rows[0]["TardyUnexcused"]);
                                    _TdyT_Q3 = Convert.ToDouble(dt.Rows[0]["TardyTotal"]);
                                    _PrsT_Q3 = Convert.ToDouble(dt.Rows[0]["PresentTotal"]);
                                }
                                if (schedtberun_special >= 7)
                                {
                                    dt = RalraTo.Attendance_thread_safe.CalculateStudentAttendanceCounts(Convert.ToInt64(_stuRefNum), dtAttendance_Qtr4, end_day_qtr_3 + 1, end_day_qtr_4);
                                    _AbsE_Q4 = Convert.ToDouble(dt.Rows[0]["AbsentExcused"]);
                                    _AbsU_Q4 = Convert.ToDouble(dt.Rows[0]["AbsentUnexcused"]);
                                    _AbsT_Q4 = Convert.ToDouble(dt.Rows[0]["AbsentTotal"]);
                                    _TdyE_Q4 = Convert.ToDouble(dt.Rows[0]["TardyExcused"]);
                                    _TdyU_Q4 = Convert.ToDouble(dt.Rows[0]["TardyUnexcused"]);
                                    _TdyT_Q4 = Convert.ToDouble(dt.Rows[0]["TardyTotal"]);
                                    _PrsT_Q4 = Convert.ToDouble(dt.Rows[0]["PresentTotal"]);
                                }
                            }

                            // Trimester codes 8 to 10 follow the same pattern, one more range for
                            // each later trimester chosen.
                            if ((schedtberun_special >= 8) && (schedtberun_special <= 10))
                            {
                                schedtype = 8;
                                dt = RalraTo.Attendance_thread_safe.CalculateStudentAttendanceCounts(Convert.ToInt64(_stuRefNum), dtAttendance_Tri1, start_day, end_day_tri_1);
                                _AbsE_T1 = Convert.ToDouble(dt.Rows[0]["AbsentExcused"]);
                                _AbsU_T1 = Convert.ToDouble(dt.Rows[0]["AbsentUnexcused"]);
                                _AbsT_T1 = Convert.ToDouble(dt.Rows[0]["AbsentTotal"]);
                                _TdyE_T1 = Convert.ToDouble(dt.Rows[0]["TardyExcused"]);
                                _TdyU_T1 = Convert.ToDouble(dt.Rows[0]["TardyUnexcused"]);
                                _TdyT_T1 = Convert.ToDouble(dt.Rows[0]["TardyTotal"]);
                                _PrsT_T1 = Convert.ToDouble(dt.Rows[0]["PresentTotal"]);
                                if (schedtberun_special >= 9)
                                {
                                    dt = RalraTo.Attendance_thread_safe.CalculateStudentAttendanceCounts(Convert.ToInt64(_stuRefNum), dtAttendance_Tri2, end_day_tri_1 + 1, end_day_tri_2);
                                    _AbsE_T2 = Convert.ToDouble(dt.Rows[0]["AbsentExcused"]);
                                    _AbsU_T2 = Convert.ToDouble(dt.Rows[0]["AbsentUnexcused"]);
                                    _AbsT_T2 = Convert.ToDouble(dt.Rows[0]["AbsentTotal"]);
                                    _TdyE_T2 = Convert.ToDouble(dt.Rows[0]["TardyExcused"]);
                                    _TdyU_T2 = Convert.ToDouble(dt.Rows[0]["TardyUnexcused"]);
                                    _TdyT_T2 = Convert.ToDouble(dt.Rows[0]["TardyTotal"]);
                                    _PrsT_T2 = Convert.ToDouble(dt.Rows[0]["PresentTotal"]);
                                }
                                if (schedtberun_special >= 10)
                                {
                                    dt = RalraTo.Attendance_thread_safe.CalculateStudentAttendanceCounts(Convert.ToInt64(_stuRefNum), dtAttendance_Tri3, end_day_tri_2 + 1, end_day_tri_3);
                                    _AbsE_T3 = Convert.ToDouble(dt.Rows[0]["AbsentExcused"]);
                                    _AbsU_T3 = Convert.ToDouble(dt.Rows[0]["AbsentUnexcused"]);
                                    _AbsT_T3 = Convert.ToDouble(dt.Rows[0]["AbsentTotal"]);
                                    _TdyE_T3 = Convert.ToDouble(dt.Rows[0]["TardyExcused"]);
                                    _TdyU_T3 = Convert.ToDouble(dt.Rows[0]["TardyUnexcused"]);
                                    _TdyT_T3 = Convert.ToDouble(dt.Rows[0]["TardyTotal"]);
                                    _PrsT_T3 = Convert.ToDouble(dt.Rows[0]["PresentTotal"]);
                                }
                            }

                            // Hexamester codes 11 to 16 follow the same pattern, one range per
                            // hexamester up to the chosen one.
                            if ((schedtberun_special >= 11) && (schedtberun_special <= 16))
                            {
                                schedtype = 11;
                                dt = RalraTo.Attendance_thread_safe.CalculateStudentAttendanceCounts(Convert.ToInt64(_stuRefNum), dtAttendance_Hex1, start_day, end_day_hex_1);
                                _AbsE_H1 = Convert.ToDouble(dt.Rows[0]["AbsentExcused"]);
                                _AbsU_H1 = Convert.ToDouble(dt.Rows[0]["AbsentUnexcused"]);
                                _AbsT_H1 = Convert.ToDouble(dt.Rows[0]["AbsentTotal"]);
                                _TdyE_H1 = Convert.ToDouble(dt.Rows[0]["TardyExcused"]);
                                _TdyU_H1 = Convert.ToDouble(dt.Rows[0]["TardyUnexcused"]);
                                _TdyT_H1 = Convert.ToDouble(dt.Rows[0]["TardyTotal"]);
                                _PrsT_H1 = Convert.ToDouble(dt.Rows[0]["PresentTotal"]);
                                if (schedtberun_special >= 12)
                                {
                                    dt = RalraTo.Attendance_thread_safe.CalculateStudentAttendanceCounts(Convert.ToInt64(_stuRefNum), dtAttendance_Hex2, end_day_hex_1 + 1, end_day_hex_2);
                                    _AbsE_H2 = Convert.ToDouble(dt.Rows[0]["AbsentExcused"]);
                                    _AbsU_H2 = Convert.ToDouble(dt.Rows[0]["AbsentUnexcused"]);
                                    _AbsT_H2 = Convert.ToDouble(dt.Rows[0]["AbsentTotal"]);
                                    _TdyE_H2 = Convert.ToDouble(dt.Rows[0]["TardyExcused"]);
                                    _TdyU_H2 = Convert.ToDouble(dt.Rows[0]["TardyUnexcused"]);
                                    _TdyT_H2 = Convert.ToDouble(dt.Rows[0]["TardyTotal"]);
                                    _PrsT_H2 = Convert.ToDouble(dt.Rows[0]["PresentTotal"]);
                                }
                                if (schedtberun_special >= 13)
                                {
                                    dt = RalraTo.Attendance_thread_safe.CalculateStudentAttendanceCounts(Convert.ToInt64(_stuRefNum), dtAttendance_Hex3, end_day_hex_2 + 1, end_day_hex_3);
                                    _AbsE_H3 = Convert.ToDouble(dt.Rows[0]["AbsentExcused"]);
                                    _AbsU_H3 = Convert.ToDouble(dt.Rows[0]["AbsentUnexcused"]);
                                    _AbsT_H3 = Convert.ToDouble(dt.Rows[0]["AbsentTotal"]);
                                    _TdyE_H3 = Convert.ToDouble(dt.Rows[0]["TardyExcused"]);
                                    _TdyU_H3 = Convert.ToDouble(dt.Rows[0]["TardyUnexcused"]);
                                    _TdyT_H3 = Convert.ToDouble(dt.Rows[0]["TardyTotal"]);
                                    _PrsT_H3 = Convert.ToDouble(dt.Rows[0]["PresentTotal"]);
                                }
                                if (schedtberun_special >= 14)
                                {
                                    dt = RalraTo.Attendance_thread_safe.CalculateStudentAttendanceCounts(Convert.ToInt64(_stuRefNum), dtAttendance_Hex4, end_day_hex_3 + 1, end_day_hex_4);
                                    _AbsE_H4 = Convert.ToDouble(dt.Rows[0]["AbsentExcused"]);
                                    _AbsU_H4 = Convert.ToDouble(dt.Rows[0]["AbsentUnexcused"]);
                                    _AbsT_H4 = Convert.ToDouble(dt.Rows[0]["AbsentTotal"]);
                                    _TdyE_H4 = Convert.ToDouble(dt.Rows[0]["TardyExcused"]);
                                    _TdyU_H4 = Convert.ToDouble(dt.Rows[0]["TardyUnexcused"]);
                                    _TdyT_H4 = Convert.ToDouble(dt.Rows[0]["TardyTotal"]);
                                    _PrsT_H4 = Convert.ToDouble(dt.Rows[0]["PresentTotal"]);
                                }
                                if (schedtberun_special >= 15)
                                {
                                    dt = RalraTo.Attendance_thread_safe.CalculateStudentAttendanceCounts(Convert.ToInt64(_stuRefNum), dtAttendance_Hex5, end_day_hex_4 + 1, end_day_hex_5);
                                    _AbsE_H5 = Convert.ToDouble(dt.Rows[0]["AbsentExcused"]);
                                    _AbsU_H5 = Convert.ToDouble(dt.Rows[0]["AbsentUnexcused"]);
                                    _AbsT_H5 = Convert.ToDouble(dt.Rows[0]["AbsentTotal"]);
                                    _TdyE_H5 = Convert.ToDouble(dt.Rows[0]["TardyExcused"]);
                                    _TdyU_H5 = Convert.ToDouble(dt.Rows[0]["TardyUnexcused"]);
                                    _TdyT_H5 = Convert.ToDouble(dt.Rows[0]["TardyTotal"]);
                                    _PrsT_H5 = Convert.ToDouble(dt.Rows[0]["PresentTotal"]);
                                }
                                if (schedtberun_special >= 16)
                                {
                                    dt = RalraTo.Attendance_thread_safe.CalculateStudentAttendanceCounts(Convert.ToInt64(_stuRefNum), dtAttendance_Hex6, end_day_hex_5 + 1, end_day_hex_6);
                                    _AbsE_H6 = Convert.ToDouble(dt.Rows[0]["AbsentExcused"]);
                                    _AbsU_H6 = Convert.ToDouble(dt.Rows[0]["AbsentUnexcused"]);
                                    _AbsT_H6 = Convert.ToDouble(dt.Rows[0]["AbsentTotal"]);
                                    _TdyE_H6 = Convert.ToDouble(dt.Rows[0]["TardyExcused"]);
                                    _TdyU_H6 = Convert.ToDouble(dt.Rows[0]["TardyUnexcused"]);
                                    _TdyT_H6 = Convert.ToDouble(dt.Rows[0]["TardyTotal"]);
                                    _PrsT_H6 = Convert.ToDouble(dt.Rows[0]["PresentTotal"]);
                                }
                            }
                        }

                        // Semesters
                        if (termsRun_2)
                        {
                            // Semester attendance: semester 1 always, semester 2 once the chosen
                            // term code is 3 or higher, which includes every quarter, trimester,
                            // hexamester and summer code.
                            dt = RalraTo.Attendance_thread_safe.CalculateStudentAttendanceCounts(Convert.ToInt64(_stuRefNum), dtAttendance_Sem1, start_day, end_day_sem_1);
                            _AbsE_S1 = Convert.ToDouble(dt.Rows[0]["AbsentExcused"]);
                            _AbsU_S1 = Convert.ToDouble(dt.Rows[0]["AbsentUnexcused"]);
                            _AbsT_S1 = Convert.ToDouble(dt.Rows[0]["AbsentTotal"]);
                            _TdyE_S1 = Convert.ToDouble(dt.Rows[0]["TardyExcused"]);
                            _TdyU_S1 = Convert.ToDouble(dt.Rows[0]["TardyUnexcused"]);
                            _TdyT_S1 = Convert.ToDouble(dt.Rows[0]["TardyTotal"]);
                            _PrsT_S1 = Convert.ToDouble(dt.Rows[0]["PresentTotal"]);
                            if (schedtberun_special >= 3)
                            {
                                dt = RalraTo.Attendance_thread_safe.CalculateStudentAttendanceCounts(Convert.ToInt64(_stuRefNum), dtAttendance_Sem2, end_day_sem_1 + 1, end_day_sem_2);
                                _AbsE_S2 = Convert.ToDouble(dt.Rows[0]["AbsentExcused"]);
                                _AbsU_S2 = Convert.ToDouble(dt.Rows[0]["AbsentUnexcused"]);
                                _AbsT_S2 = Convert.ToDouble(dt.Rows[0]["AbsentTotal"]);
                                _TdyE_S2 = Convert.ToDouble(dt.Rows[0]["TardyExcused"]);
                                _TdyU_S2 = Convert.ToDouble(dt.Rows[0]["TardyUnexcused"]);
                                _TdyT_S2 = Convert.ToDouble(dt.Rows[0]["TardyTotal"]);
                                _PrsT_S2 = Convert.ToDouble(dt.Rows[0]["PresentTotal"]);
                            }
                        }

                        // Quarters
                        if (termsRun_4)
                        {
                            // Quarter attendance: Q1 always. Q2 is added from quarter 2 on and
                            // also for either semester, and Q3 and Q4 from their own quarter on
                            // and also for semester 2, so semester 1 covers two quarters and
                            // semester 2 all four.
                            dt = RalraTo.Attendance_thread_safe.CalculateStudentAttendanceCounts(Convert.ToInt64(_stuRefNum), dtAttendance_Qtr1, start_day, end_day_qtr_1);
                            _AbsE_Q1 = Convert.ToDouble(dt.Rows[0]["AbsentExcused"]);
                            _AbsU_Q1 = Convert.ToDouble(dt.Rows[0]["AbsentUnexcused"]);
                            _AbsT_Q1 = Convert.ToDouble(dt.Rows[0]["AbsentTotal"]);
                            _TdyE_Q1 = Convert.ToDouble(dt.Rows[0]["TardyExcused"]);
                            _TdyU_Q1 = Convert.ToDouble(dt.Rows[0]["TardyUnexcused"]);
                            _TdyT_Q1 = Convert.ToDouble(dt.Rows[0]["TardyTotal"]);
                            _PrsT_Q1 = Convert.ToDouble(dt.Rows[0]["PresentTotal"]);
                            if ((schedtberun_special >= 5) || (schedtberun_special == 2) || (schedtberun_special == 3))
                            {
                                dt = RalraTo.Attendance_thread_safe.CalculateStudentAttendanceCounts(Convert.ToInt64(_stuRefNum), dtAttendance_Qtr2, end_day_qtr_1 + 1, end_day_qtr_2);
                                _AbsE_Q2 = Convert.ToDouble(dt.Rows[0]["AbsentExcused"]);
                                _AbsU_Q2 = Convert.ToDouble(dt.Rows[0]["AbsentUnexcused"]);
                                _AbsT_Q2 = Convert.ToDouble(dt.Rows[0]["AbsentTotal"]);
                                _TdyE_Q2 = Convert.ToDouble(dt.Rows[0]["TardyExcused"]);
                                _TdyU_Q2 = Convert.ToDouble(dt.Rows[0]["TardyUnexcused"]);
                                _TdyT_Q2 = Convert.ToDouble(dt.Rows[0]["TardyTotal"]);
                                _PrsT_Q2 = Convert.ToDouble(dt.Rows[0]["PresentTotal"]);
                            }
                            if ((schedtberun_special >= 6) || (schedtberun_special == 3))
                            {
                                dt = RalraTo.Attendance_thread_safe.CalculateStudentAttendanceCounts(Convert.ToInt64(_stuRefNum), dtAttendance_Qtr3, end_day_qtr_2 + 1, end_day_qtr_3);
                                _AbsE_Q3 = Convert.ToDouble(dt.Rows[0]["AbsentExcused"]);
                                _AbsU_Q3 = Convert.ToDouble(dt.Rows[0]["AbsentUnexcused"]);
                                _AbsT_Q3 = Convert.ToDouble(dt.Rows[0]["AbsentTotal"]);
                                _TdyE_Q3 = Convert.ToDouble(dt.Rows[0]["TardyExcused"]);
                                _TdyU_Q3 = Convert.ToDouble(dt.Rows[0]["TardyUnexcused"]);
                                _TdyT_Q3 = Convert.ToDouble(dt.Rows[0]["TardyTotal"]);
                                _PrsT_Q3 = Convert.ToDouble(dt.Rows[0]["PresentTotal"]);
                            }
                            if ((schedtberun_special >= 7) || (schedtberun_special == 3))
                            {
                                dt = RalraTo.Attendance_thread_safe.CalculateStudentAttendanceCounts(Convert.ToInt64(_stuRefNum), dtAttendance_Qtr4, end_day_qtr_3 + 1, end_day_qtr_4);
                                _AbsE_Q4 = Convert.ToDouble(dt.Rows[0]["AbsentExcused"]);
                                _AbsU_Q4 = Convert.ToDouble(dt.Rows[0]["AbsentUnexcused"]);
                                _AbsT_Q4 = Convert.ToDouble(dt.Rows[0]["AbsentTotal"]);
                                _TdyE_Q4 = Convert.ToDouble(dt.Rows[0]["TardyExcused"]);
                                _TdyU_Q4 = Convert.ToDouble(dt.Rows[0]["TardyUnexcused"]);
                                _TdyT_Q4 = Convert.ToDouble(dt.Rows[0]["TardyTotal"]);
                                _PrsT_Q4 = Convert.ToDouble(dt.Rows[0]["PresentTotal"]);
                            }
                        }

                        // Trimesters
                        if (termsRun_8)
                        {
                            // Trimester attendance: T2 from code 9 and T3 from code 10; both
                            // thresholds are also met by hexamester and summer codes, while a
                            // quarter or semester choice gives only T1.
                            dt = RalraTo.Attendance_thread_safe.CalculateStudentAttendanceCounts(Convert.ToInt64(_stuRefNum), dtAttendance_Tri1, start_day, end_day_tri_1);
                            _AbsE_T1 = Convert.ToDouble(dt.Rows[0]["AbsentExcused"]);
                            _AbsU_T1 = Convert.ToDouble(dt.Rows[0]["AbsentUnexcused"]);
                            _AbsT_T1 = Convert.ToDouble(dt.Rows[0]["AbsentTotal"]);
                            _TdyE_T1 = Convert.ToDouble(dt.Rows[0]["TardyExcused"]);
                            _TdyU_T1 = Convert.ToDouble(dt.Rows[0]["TardyUnexcused"]);
                            _TdyT_T1 = Convert.ToDouble(dt.Rows[0]["TardyTotal"]);
                            _PrsT_T1 = Convert.ToDouble(dt.Rows[0]["PresentTotal"]);
                            if (schedtberun_special >= 9)
                            {
                                dt = RalraTo.Attendance_thread_safe.CalculateStudentAttendanceCounts(Convert.ToInt64(_stuRefNum), dtAttendance_Tri2, end_day_tri_1 + 1, end_day_tri_2);
                                _AbsE_T2 = Convert.ToDouble(dt.Rows[0]["AbsentExcused"]);
                                _AbsU_T2 = Convert.ToDouble(dt.Rows[0]["AbsentUnexcused"]);
                                _AbsT_T2 = Convert.ToDouble(dt.Rows[0]["AbsentTotal"]);
                                _TdyE_T2 = Convert.ToDouble(dt.Rows[0]["TardyExcused"]);
                                _TdyU_T2 = Convert.ToDouble(dt.Rows[0]["TardyUnexcused"]);
                                _TdyT_T2 = Convert.ToDouble(dt.Rows[0]["TardyTotal"]);
                                _PrsT_T2 = Convert.ToDouble(dt.Rows[0]["PresentTotal"]);
                            }
                            if (schedtberun_special >= 10)
                            {
                                dt = RalraTo.Attendance_thread_safe.CalculateStudentAttendanceCounts(Convert.ToInt64(_stuRefNum), dtAttendance_Tri3, end_day_tri_2 + 1, end_day_tri_3);
                                _AbsE_T3 = Convert.ToDouble(dt.Rows[0]["AbsentExcused"]);
                                _AbsU_T3 = Convert.ToDouble(dt.Rows[0]["AbsentUnexcused"]);
                                _AbsT_T3 = Convert.ToDouble(dt.Rows[0]["AbsentTotal"]);
                                _TdyE_T3 = Convert.ToDouble(dt.Rows[0]["TardyExcused"]);
                                _TdyU_T3 = Convert.ToDouble(dt.Rows[0]["TardyUnexcused"]);
                                _TdyT_T3 = Convert.ToDouble(dt.Rows[0]["TardyTotal"]);
                                _PrsT_T3 = Convert.ToDouble(dt.Rows[0]["PresentTotal"]);
                            }
                        }

                        // Hexamesters
                        if (termsRun_11)
                        {
                            // Hexamester attendance adds one range per hexamester up to the chosen
                            // code; summer's code 35 passes every threshold and gets all six.
                            dt = RalraTo.Attendance_thread_safe.CalculateStudentAttendanceCounts(Convert.ToInt64(_stuRefNum), dtAttendance_Hex1, start_day, end_day_hex_1);
                            _AbsE_H1 = Convert.ToDouble(dt.Rows[0]["AbsentExcused"]);
                            _AbsU_H1 = Convert.ToDouble(dt.Rows[0]["AbsentUnexcused"]);
                            _AbsT_H1 = Convert.ToDouble(dt.Rows[0]["AbsentTotal"]);
                            _TdyE_H1 = Convert.ToDouble(dt.Rows[0]["TardyExcused"]);
                            _TdyU_H1 = Convert.ToDouble(dt.Rows[0]["TardyUnexcused"]);
                            _TdyT_H1 = Convert.ToDouble(dt.Rows[0]["TardyTotal"]);
                            _PrsT_H1 = Convert.ToDouble(dt.Rows[0]["PresentTotal"]);
                            if (schedtberun_special >= 12)
                            {
                                dt = RalraTo.Attendance_thread_safe.CalculateStudentAttendanceCounts(Convert.ToInt64(_stuRefNum), dtAttendance_Hex2, end_day_hex_1 + 1, end_day_hex_2);
                                _AbsE_H2 = Convert.ToDouble(dt.Rows[0]["AbsentExcused"]);
                                _AbsU_H2 = Convert.ToDouble(dt.Rows[0]["AbsentUnexcused"]);
                                _AbsT_H2 = Convert.ToDouble(dt.Rows[0]["AbsentTotal"]);
                                _TdyE_H2 = Convert.ToDouble(dt.Rows[0]["TardyExcused"]);
                                _TdyU_H2 = Convert.ToDouble(dt.Rows[0]["TardyUnexcused"]);
                                _TdyT_H2 = Convert.ToDouble(dt.Rows[0]["TardyTotal"]);
                                _PrsT_H2 = Convert.ToDouble(dt.Rows[0]["PresentTotal"]);
                            }
                            if (schedtberun_special >= 13)
                            {
                                dt = RalraTo.Attendance_thread_safe.CalculateStudentAttendanceCounts(Convert.ToInt64(_stuRefNum), dtAttendance_Hex3, end_day_hex_2 + 1, end_day_hex_3);
                                _AbsE_H3 = Convert.ToDouble(dt.Rows[0]["AbsentExcused"]);
                                _AbsU_H3 = Convert.ToDouble(dt.Rows[0]["AbsentUnexcused"]);
                                _AbsT_H3 = Convert.ToDouble(dt.Rows[0]["AbsentTotal"]);
                                _TdyE_H3 = Convert.ToDouble(dt.Rows[0]["TardyExcused"]);
                                _TdyU_H3 = Convert.ToDouble(dt.Rows[0]["TardyUnexcused"]);
                                _TdyT_H3 = Convert.ToDouble(dt.Rows[0]["TardyTotal"]);
                                _PrsT_H3 = Convert.ToDouble(dt.Rows[0]["PresentTotal"]);
                            }
                            if (schedtberun_special >= 14)
                            {
                                dt = RalraTo.Attendance_thread_safe.CalculateStudentAttendanceCounts(Convert.ToInt64(_stuRefNum), dtAttendance_Hex4, end_day_hex_3 + 1, end_day_hex_4);
                                _AbsE_H4 = Convert.ToDouble(dt.Rows[0]["AbsentExcused"]);
                                _AbsU_H4 = Convert.ToDouble(dt.Rows[0]["AbsentUnexcused"]);
                                _AbsT_H4 = Convert.ToDouble(dt.Rows[0]["AbsentTotal"]);
                                _TdyE_H4 = Convert.ToDouble(dt.Rows[0]["TardyExcused"]);
                                _TdyU_H4 = Convert.ToDouble(dt.Rows[0]["TardyUnexcused"]);
                                _TdyT_H4 = Convert.ToDouble(dt.Rows[0]["TardyTotal"]);
                                _PrsT_H4 = Convert.ToDouble(dt.Rows[0]["PresentTotal"]);
                            }
                            if (schedtberun_special >= 15)
                            {
                                dt = RalraTo.Attendance_thread_safe.CalculateStudentAttendanceCounts(Convert.ToInt64(_stuRefNum), dtAttendance_Hex5, end_day_hex_4 + 1, end_day_hex_5);
                                _AbsE_H5 = Convert.ToDouble(dt.Rows[0]["AbsentExcused"]);
                                _AbsU_H5 = Convert.ToDouble(dt.Rows[0]["AbsentUnexcused"]);
                                _AbsT_H5 = Convert.ToDouble(dt.Rows[0]["AbsentTotal"]);
                                _TdyE_H5 = Convert.ToDouble(dt.Rows[0]["TardyExcused"]);
                                _TdyU_H5 = Convert.ToDouble(dt.Rows[0]["TardyUnexcused"]);
                                _TdyT_H5 = Convert.ToDouble(dt.Rows[0]["TardyTotal"]);
                                _PrsT_H5 = Convert.ToDouble(dt.Rows[0]["PresentTotal"]);
                            }
                            if (schedtberun_special >= 16)
                            {
                                dt = RalraTo.Attendance_thread_safe.CalculateStudentAttendanceCounts(Convert.ToInt64(_stuRefNum), dtAttendance_Hex6, end_day_hex_5 + 1, end_day_hex_6);
                                _AbsE_H6 = Convert.ToDouble(dt.Rows[0]["AbsentExcused"]);
                                _AbsU_H6 = Convert.ToDouble(dt.Rows[0]["AbsentUnexcused"]);
                                _AbsT_H6 = Convert.ToDouble(dt.Rows[0]["AbsentTotal"]);
                                _TdyE_H6 = Convert.ToDouble(dt.Rows[0]["TardyExcused"]);
                                _TdyU_H6 = Convert.ToDouble(dt.Rows[0]["TardyUnexcused"]);
                                _TdyT_H6 = Convert.ToDouble(dt.Rows[0]["TardyTotal"]);
                                _PrsT_H6 = Convert.ToDouble(dt.Rows[0]["PresentTotal"]);
                            }
                        }

                        // Summer
                        if (termsRun_35)
                        {
                            // Summer starts on the day number of term 35's start date rather than
                            // on start_day; IFNULL gives 0 when the start date has no calendar
                            // row, and Rows[0] needs a term 35 row in the term dates table.
                            int summer_start_day = Convert.ToInt16(TelmeLio.DataAccess.RunSqlQuerywithDataTable(
                                "SELECT td.TermCode , IFNULL(d.DayNumber, 0) AS DayNumber FROM " + TermDates_table + " td LEFT JOIN " + DayNames_table +
                                " d ON td.StartDate = d.DayDate WHERE td.TermCode = 35;").Rows[0]["DayNumber"]);
                            dt = RalraTo.Attendance_thread_safe.CalculateStudentAttendanceCounts(Convert.ToInt64(_stuRefNum), dtAttendance_Sum1, summer_start_day, end_day_summer);
                            _AbsE_Sm = Convert.ToDouble(dt.Rows[0]["AbsentExcused"]);
                            _AbsU_Sm = Convert.ToDouble(dt.Rows[0]["AbsentUnexcused"]);
                            _AbsT_Sm = Convert.ToDouble(dt.Rows[0]["AbsentTotal"]);
                            _TdyE_Sm = Convert.ToDouble(dt.Rows[0]["TardyExcused"]);
                            _TdyU_Sm = Convert.ToDouble(dt.Rows[0]["TardyUnexcused"]);
                            _TdyT_Sm = Convert.ToDouble(dt.Rows[0]["TardyTotal"]);
                            _PrsT_Sm = Convert.ToDouble(dt.Rows[0]["PresentTotal"]);
                        }

                        // Seven rows per form: unexcused, excused and total absences, total,
                        // unexcused and excused tardies, and present days, each carrying every
                        // term's figure.
                        DataRow newdr = _dtAttendance.NewRow();
                        DataRow newdr2 = _dtAttendance.NewRow();
                        DataRow newdr3 = _dtAttendance.NewRow();
                        DataRow newdr4 = _dtAttendance.NewRow();
                        DataRow newdr5 = _dtAttendance.NewRow();
                        DataRow newdr6 = _dtAttendance.NewRow();
                        DataRow newdr7 = _dtAttendance.NewRow();

                        newdr["StuRefNum"] = System.Convert.ToInt64(_stuRefNum);
                        newdr["RowName"] = "Abs Un";
                        newdr["Sem1"] = _AbsU_S1;
                        newdr["Sem2"] = _AbsU_S2;
                        newdr["Qtr1"] = _AbsU_Q1;
                        newdr["Qtr2"] = _AbsU_Q2;
                        newdr["Qtr3"] = _AbsU_Q3;
                        newdr["Qtr4"] = _AbsU_Q4;
                        newdr["Tri1"] = _AbsU_T1;
                        newdr["Tri2"] = _AbsU_T2;
                        newdr["Tri3"] = _AbsU_T3;
                        newdr["Hex1"] = _AbsU_H1;
                        newdr["Hex2"] = _AbsU_H2;
                        newdr["Hex3"] = _AbsU_H3;
                        newdr["Hex4"] = _AbsU_H4;
                        newdr["Hex5"] = _AbsU_H5;
                        newdr["Hex6"] = _AbsU_H6;
                        newdr["Summer"] = _AbsU_Sm;

                        newdr2["StuRefNum"] = System.Convert.ToInt64(_stuRefNum);
                        newdr2["RowName"] = "Abs Ex";
                        newdr2["Sem1"] = _AbsE_S1;
                        newdr2["Sem2"] = _AbsE_S2;
                        newdr2["Qtr1"] = _AbsE_Q1;
                        newdr2["Qtr2"] = _AbsE_Q2;
                        newdr2["Qtr3"] = _AbsE_Q3;
                        newdr2["Qtr4"] = _AbsE_Q4;
                        newdr2["Tri1"] = _AbsE_T1;
                        newdr2["Tri2"] = _AbsE_T2;
                        newdr2["Tri3"] = _AbsE_T3;
                        newdr2["Hex1"] = _AbsE_H1;
                        newdr2["Hex2"] = _AbsE_H2;
                        newdr2["Hex3"] = _AbsE_H3;
                        newdr2["Hex4"] = _AbsE_H4;
                        newdr2["Hex5"] = _AbsE_H5;
                        newdr2["Hex6"] = _AbsE_H6;
                        newdr2["Summer"] = _AbsE_Sm;

                        newdr3["StuRefNum"] = System.Convert.ToInt64(_stuRefNum);
                        newdr3["RowName"] = "AbsTtl";
                        newdr3["Sem1"] = _AbsT_S1;
                        newdr3["Sem2"] = _AbsT_S2;
                        newdr3["Qtr1"] = _AbsT_Q1;
                        newdr3["Qtr2"] = _AbsT_Q2;
                        newdr3["Qtr3"] = _AbsT_Q3;
                        newdr3["Qtr4"] = _AbsT_Q4;
                        newdr3["Tri1"] = _AbsT_T1;
                        newdr3["Tri2"] = _AbsT_T2;
                        newdr3["Tri3"] = _AbsT_T3;
                        newdr3["Hex1"] = _AbsT_H1;
                        newdr3["Hex2"] = _AbsT_H2;
                        newdr3["Hex3"] = _AbsT_H3;
                        newdr3["Hex4"] = _AbsT_H4;
                        newdr3["Hex5"] = _AbsT_H5;
                        newdr3["Hex6"] = _AbsT_H6;
                        newdr3["Summer"] = _AbsT_Sm;

                        newdr4["StuRefNum"] = System.Convert.ToInt64(_stuRefNum);
                        newdr4["RowName"] = "TdyTot";
                        newdr4["Sem1"] = _TdyT_S1;
                        newdr4["Sem2"] = _TdyT_S2;
                        newdr4["Qtr1"] = _TdyT_Q1;
                        newdr4["Qtr2"] = _TdyT_Q2;
                        newdr4["Qtr3"] = _TdyT_Q3;
                        newdr4["Qtr4"] = _TdyT_Q4;
                        newdr4["Tri1"] = _TdyT_T1;
                        newdr4["Tri2"] = _TdyT_T2;
                        newdr4["Tri3"] = _TdyT_T3;
                        newdr4["Hex1"] = _TdyT_H1;
                        newdr4["Hex2"] = _TdyT_H2;
                        newdr4["Hex3"] = _TdyT_H3;
                        newdr4["Hex4"] = _TdyT_H4;
                        newdr4["Hex5"] = _TdyT_H5;
                        newdr4["Hex6"] = _TdyT_H6;
                        newdr4["Summer"] = _TdyT_Sm;

                        newdr5["StuRefNum"] = System.Convert.ToInt64(_stuRefNum);
                        newdr5["RowName"] = "Tdy Un";
                        newdr5["Sem1"] = _TdyU_S1;
                        newdr5["Sem2"] = _TdyU_S2;
                        newdr5["Qtr1"] = _TdyU_Q1;
                        newdr5["Qtr2"] = _TdyU_Q2;
                        newdr5["Qtr3"] = _TdyU_Q3;
                        newdr5["Qtr4"] = _TdyU_Q4;
                        newdr5["Tri1"] = _TdyU_T1;
                        newdr5["Tri2"] = _TdyU_T2;
                        newdr5["Tri3"] = _TdyU_T3;
                        newdr5["Hex1"] = _TdyU_H1;
                        newdr5["Hex2"] = _TdyU_H2;
                        newdr5["Hex3"] = _TdyU_H3;
                        newdr5["Hex4"] = _TdyU_H4;
                        newdr5["Hex5"] = _TdyU_H5;
                        newdr5["Hex6"] = _TdyU_H6;
                        newdr5["Summer"] = _TdyU_Sm;

                        newdr6["StuRefNum"] = System.Convert.ToInt64(_stuRefNum);
                        newdr6["RowName"] = "Tdy Ex";
                        newdr6["Sem1"] = _TdyE_S1;
                        newdr6["Sem2"] = _TdyE_S2;
                        newdr6["Qtr1"] = _TdyE_Q1;
                        newdr6["Qtr2"] = _TdyE_Q2;
                        newdr6["Qtr3"] = _TdyE_Q3;
                        newdr6["Qtr4"] = _TdyE_Q4;
                        newdr6["Tri1"] = _TdyE_T1;
                        newdr6["Tri2"] = _TdyE_T2;
                        newdr6["Tri3"] = _TdyE_T3;
                        newdr6["Hex1"] = _TdyE_H1;
                        newdr6["Hex2"] = _TdyE_H2;
                        newdr6["Hex3"] = _TdyE_H3;
                        newdr6["Hex4"] = _TdyE_H4;
                        newdr6["Hex5"] = _TdyE_H5;
                        newdr6["Hex6"] = _TdyE_H6;
                        newdr6["Summer"] = _TdyE_Sm;

                        newdr7["StuRefNum"] = System.Convert.ToInt64(_stuRefNum);
                        newdr7["RowName"] = "Present";
                        newdr7["Sem1"] = _PrsT_S1;
                        newdr7["Sem2"] = _PrsT_S2;
                        newdr7["Qtr1"] = _PrsT_Q1;
                        newdr7["Qtr2"] = _PrsT_Q2;
                        newdr7["Qtr3"] = _PrsT_Q3;
                        newdr7["Qtr4"] = _PrsT_Q4;
                        newdr7["Tri1"] = _PrsT_T1;
                        newdr7["Tri2"] = _PrsT_T2;
                        newdr7["Tri3"] = _PrsT_T3;
                        newdr7["Hex1"] = _PrsT_H1;
                        newdr7["Hex2"] = _PrsT_H2;
                        newdr7["Hex3"] = _PrsT_H3;
                        newdr7["Hex4"] = _PrsT_H4;
                        newdr7["Hex5"] = _PrsT_H5;
                        newdr7["Hex6"] = _PrsT_H6;
                        newdr7["Summer"] = _PrsT_Sm;

                        // Total sums only the terms of schedtype: for quarters with unexcused
                        // absences 2, 1, 0 and 0 the Abs Un total is 3.
                        if (schedtype == 2)
                        {
                            newdr["Total"] = _AbsU_S1 + _AbsU_S2;
                            newdr2["Total"] = _AbsE_S1 + _AbsE_S2;
                            newdr3["Total"] = _AbsT_S1 + _AbsT_S2;
                            newdr4["Total"] = _TdyT_S1 + _TdyT_S2;
                            newdr5["Total"] = _TdyU_S1 + _TdyU_S2;
                            newdr6["Total"] = _TdyE_S1 + _TdyE_S2;
                            newdr7["Total"] = _PrsT_S1 + _PrsT_S2;
                        }
                        else if (schedtype == 4)
                        {
                            newdr["Total"] = _AbsU_Q1 + _AbsU_Q2 + _AbsU_Q3 + _AbsU_Q4;
                            newdr2["Total"] = _AbsE_Q1 + _AbsE_Q2 + _AbsE_Q3 + _AbsE_Q4;
                            newdr3["Total"] = _AbsT_Q1 + _AbsT_Q2 + _AbsT_Q3 + _AbsT_Q4;
                            newdr4["Total"] = _TdyT_Q1 + _TdyT_Q2 + _TdyT_Q3 + _TdyT_Q4;
                            newdr5["Total"] = _TdyU_Q1 + _TdyU_Q2 + _TdyU_Q3 + _TdyU_Q4;
                            newdr6["Total"] = _TdyE_Q1 + _TdyE_Q2 + _TdyE_Q3 + _TdyE_Q4;
                            newdr7["Total"] = _PrsT_Q1 + _PrsT_Q2 + _PrsT_Q3 + _PrsT_Q4;
                        }
                        else if (schedtype == 8)
                        {
                            newdr["Total"] = _AbsU_T1 + _AbsU_T2 + _AbsU_T3;
                            newdr2["Total"] = _AbsE_T1 + _AbsE_T2 + _AbsE_T3;
                            newdr3["Total"] = _AbsT_T1 + _AbsT_T2 + _AbsT_T3;
                            newdr4["Total"] = _TdyT_T1 + _TdyT_T2 + _TdyT_T3;
                            newdr5["Total"] = _TdyU_T1 + _TdyU_T2 + _TdyU_T3;
                            newdr6["Total"] = _TdyE_T1 + _TdyE_T2 + _TdyE_T3;
                            newdr7["Total"] = _PrsT_T1 + _PrsT_T2 + _PrsT_T3;
                        }
                        else if (schedtype == 11)
                        {
                            newdr["Total"] = _AbsU_H1 + _AbsU_H2 + _AbsU_H3 + _AbsU_H4 + _AbsU_H5 + _AbsU_H6;
                            newdr2["Total"] = _AbsE_H1 + _AbsE_H2 + _AbsE_H3 + _AbsE_H4 + _AbsE_H5 + _AbsE_H6;
                            newdr3["Total"] = _AbsT_H1 + _AbsT_H2 + _AbsT_H3 + _AbsT_H4 + _AbsT_H5 + _AbsT_H6;
                            newdr4["Total"] = _TdyT_H1 + _TdyT_H2 + _TdyT_H3 + _TdyT_H4 + _TdyT_H5 + _TdyT_H6;
                            newdr5["Total"] = _TdyU_H1 + _TdyU_H2 + _TdyU_H3 + _TdyU_H4 + _TdyU_H5 + _TdyU_H6;
                            newdr6["Total"] = _TdyE_H1 + _TdyE_H2 + _TdyE_H3 + _TdyE_H4 + _TdyE_H5 + _TdyE_H6;
                            newdr7["Total"] = _PrsT_H1 + _PrsT_H2 + _PrsT_H3 + _PrsT_H4 + _PrsT_H5 + _PrsT_H6;
                        }
                        else if (schedtype == 35)
                        {
                            newdr["Total"] = _AbsU_Sm;
                            newdr2["Total"] = _AbsE_Sm;
                            newdr3["Total"] = _AbsT_Sm;
                            newdr4["Total"] = _TdyT_Sm;
                            newdr5["Total"] = _TdyU_Sm;
                            newdr6["Total"] = _TdyE_Sm;
                            newdr7["Total"] = _PrsT_Sm;
                        }
                        // Rows are appended, so _dtAttendance grows by seven rows for every form
                        // of every student in this call.
                        _dtAttendance.Rows.Add(newdr);
                        _dtAttendance.Rows.Add(newdr2);
                        _dtAttendance.Rows.Add(newdr3);
                        _dtAttendance.Rows.Add(newdr4);
                        _dtAttendance.Rows.Add(newdr5);
                        _dtAttendance.Rows.Add(newdr6);
                        _dtAttendance.Rows.Add(newdr7);


                        // Form content is drawn only for members, or for every student when
                        // rbl_select is R; a non-member's page has already been started and holds
                        // only its mailing labels.
                        if (System.Convert.ToBoolean(_dtStudents.Rows[ii]["IsMember"].ToString()) || (rbl_select.SelectedValue.Equals("R")))// if Student is a Member
                        {
                            bAnyRecordsForPage = true;

                            // Standards and benchmark results are loaded per student into
                            // _dtStandards and _dtBenchmarks before this form's items are drawn.
                            if (Lic_Specs.CurrentBuildingSpecs().lic_StdsAndBenchmarks)
                            {
                                // STANDARDS AND BENCHMARKS:
                                sqlString =
                                    "SELECT 0 AS Calculated , SubjectAreaID , StandardID , StandardInstanceID , Date , 0 AS ResultPercent , " +
                                    "ResultID , Comment , UPPER(Term) AS Term FROM " + resultsntable + " WHERE StuRefNum = " + _stuRefNum + " " +
                                    "UNION SELECT 1 AS Calculated , SubjectAreaID , StandardID , StandardInstanceID , Date , ResultPercent , " +
                                    "SPACE(5) AS ResultID , Comment , UPPER(Term) AS Term FROM " + resultsctable + " WHERE StuRefNum = " + _stuRefNum + ";";

                                // Entered results (Calculated 0) keep their own ResultID;
                                // calculated results (Calculated 1) start with a five-space
                                // ResultID and carry a ResultPercent to convert. UNION also drops
                                // rows that are exact duplicates.
                                _dtStandards = TelmeLio.DataAccess.RunSqlQuerywithDataTable(sqlString);
                                _dtStandards.CaseSensitive = true;

                                foreach (DataRow r in _dtStandards.Rows)
                                {
                                    if (r["Calculated"].ToString() == "1")
                                    {
                                        // ResultPercent is rounded to one decimal, divided by 10,
                                        // clamped at 0 and rounded to a whole number, away from
                                        // zero. For 845: 8450, rounded 8450, then 845, then 84.5,
                                        // then 85.
                                        Double sCalc = System.Convert.ToDouble(r["ResultPercent"]);
                                        sCalc = sCalc * 10;
                                        Double sRound = Math.Round(sCalc, 0, MidpointRounding.AwayFromZero);
                                        sRound = sRound / 10;
                                        sCalc = sRound / 10;
                                        if (sCalc < 0) sCalc = 0;
                                        sRound = Math.Round(sCalc, 0, MidpointRounding.AwayFromZero);
                                        String sId = GalmeNia.Common_thread_safe.CleanDataTableSelectLiterals(r["SubjectAreaID"].ToString());
                                        // Cutoff search: the subject's definitions are visited
                                        // from the highest cutoff down, and the first cutoff the
                                        // rounded value reaches gives the ResultID. With cutoffs
                                        // 90, 80 and 70, a value of 85 takes the ID of the 80 row;
                                        // 60 reaches none and falls back to the lowest-cutoff ID;
                                        // a subject with no definitions gives an empty ID.
                                        DataRow[] drRD = dtResultDefs.Select("SubjectAreaID='" + sId + "'", "CutoffMod DESC");
                                        String sResultId = "";
                                        String sLastResultId = "";
                                        foreach (DataRow dr2 in drRD)
                                        {
                                            sLastResultId = dr2["ID"].ToString();
                                            if (sRound >= System.Convert.ToDouble(dr2["CutoffMod"]))
                                            {
                                                sResultId = sLastResultId;
                                                break;
                                            }
                                        }
                                        if (sResultId.Length < 1) sResultId = sLastResultId;
                                        r["ResultID"] = sResultId;
                                    }
                                }
                                // Rows with neither a ResultID nor a comment are removed;
                                // AcceptChanges then commits the deletions, so later reads see
                                // only the kept rows.
                                for (int rIx = 0; rIx < _dtStandards.Rows.Count; rIx++)
                                {
                                    if (_dtStandards.Rows[rIx]["ResultID"].ToString().Trim() == "" &&
                                         _dtStandards.Rows[rIx]["Comment"].ToString().Trim() == "")
                                    {
                                        _dtStandards.Rows[rIx].Delete();
                                    }
                                }
                                _dtStandards.AcceptChanges();

                                sqlString =
                                    "SELECT 0 AS Calculated , SubjectAreaID , StandardID , BenchmarkGroupID , BenchmarkID , BenchmarkInstanceID , Date , 0 AS ResultPercent , " +
                                    "ResultID , Comment , UPPER(Term) AS Term FROM " + resultsbtable + " WHERE StuRefNum = " + _stuRefNum + " " +
                                    "UNION SELECT 1 AS Calculated , SubjectAreaID , StandardID , BenchmarkGroupID , BenchmarkID , BenchmarkInstanceID , Date , ResultPercent , " +
                                    "SPACE(5) AS ResultID , Comment , UPPER(Term) AS Term FROM " + resultsbctable + " WHERE StuRefNum = " + _stuRefNum + ";";

                                // Benchmarks go through the same load, convert and remove steps,
                                // keyed additionally by benchmark group, benchmark and instance.
                                _dtBenchmarks = TelmeLio.DataAccess.RunSqlQuerywithDataTable(sqlString);
                                _dtBenchmarks.CaseSensitive = true;

                                foreach (DataRow r in _dtBenchmarks.Rows)
                                {
                                    if (r["Calculated"].ToString() == "1")
                                    {
                                        Double wCalc = System.Convert.ToDouble(r["ResultPercent"]);
                                        wCalc = wCalc * 10;
                                        Double wRound = Math.Round(wCalc, 0, MidpointRounding.AwayFromZero);
                                        wRound = wRound / 10;
                                        wCalc = wRound / 10;
                                        if (wCalc < 0) wCalc = 0;
                                        wRound = Math.Round(wCalc, 0, MidpointRounding.AwayFromZero);
                                        String wId = GalmeNia.Common_thread_safe.CleanDataTableSelectLiterals(r["SubjectAreaID"].ToString());
                                        DataRow[] drRD = dtResultDefs.Select("SubjectAreaID='" + wId + "'", "CutoffMod DESC");
                                        String wResultId = "";
                                        String wLastResultId = "";
                                        foreach (DataRow dr2 in drRD)
                                        {
                                            wLastResultId = dr2["ID"].ToString();
                                            if (wRound >= System.Convert.ToDouble(dr2["CutoffMod"]))
                                            {
                                                wResultId = wLastResultId;
                                                break;
                                            }
                                        }
                                        if (wResultId.Length < 1) wResultId = wLastResultId;
                                        r["ResultID"] = wResultId;
                                    }
                                }
                                for (int rIx = 0; rIx < _dtBenchmarks.Rows.Count; rIx++)
                                {
                                    if (_dtBenchmarks.Rows[rIx]["ResultID"].ToString().Trim() == "" &&
                                         _dtBenchmarks.Rows[rIx]["Comment"].ToString().Trim() == "")
                                    {
                                        _dtBenchmarks.Rows[rIx].Delete();
                                    }
                                }
                                _dtBenchmarks.AcceptChanges();
                            }

                            // Fill rectangles:
                            if (arrRectangles.Count > 0)
                            {
                                foreach (Rectangles rectangles in arrRectangles)
                                {
                                    // Rectangle outline: x is moved one point left, width and
                                    // height equal the template's, and the bottom edge is GetTop
                                    // of top plus height.
                                    cbH.Rectangle(rectangles.Left - 1, page.GetTop(rectangles.Top + rectangles.Height), rectangles.Left + rectangles.Width - rectangles.Left, page.GetTop(rectangles.Top) - page.GetTop(rectangles.Top + rectangles.Height));
                                    cbH.Stroke();
                                }
                            }

                            // Fill lines:
                            if (arrLines.Count > 0)
                            {
                                foreach (Lines lines in arrLines)
                                {
                                    // Lines are drawn as filled and stroked rectangles one point
                                    // shorter than the template height, so a template line of
                                    // height 2 becomes a 1-point bar.
                                    cbH.Rectangle(lines.Left, page.GetTop(lines.Top + lines.Height), lines.Width, lines.Height - (float)1);
                                    cbH.FillStroke();
                                }
                            }

                            // Fill text information:
                            if (arrText.Count > 0)
                            {
                                foreach (TextNodes textnodes in arrText)
                                {
                                    String type = textnodes.Type.ToString();

                                    if (type.Equals("<<Image>>") || type.Equals("<<Student Photo>>"))
                                    {
                                        // ScaleToFit resizes the image to fit the box while
                                        // keeping its proportions; it is anchored at the box's
                                        // bottom-left corner plus the 2-point inset.
                                        iTextSharp.text.Image jpg = LoadImage(textnodes);
                                        jpg.ScaleToFit(textnodes.Width, textnodes.Height);
                                        jpg.SetAbsolutePosition(textnodes.Left + cnt, page.GetTop(textnodes.Top + textnodes.Height));
                                        PDFdocument.Add(jpg);
                                    }
                                    else
                                    {
                                        String textToDisplay = textnodes.DisplayText;
                                        ColumnText ct = new ColumnText(cbH);
                                        Font displayFont = GetCurrentFont(textnodes.FontFamily, textnodes.FontPtSize, textnodes.FontStyleBold, textnodes.FontStyleItalic, textnodes.FontStyleUnderline);
                                        float offset = displayFont.GetCalculatedBaseFont(false).GetDescentPoint("abcdefghijklmnopqrstuvwxyz", textnodes.FontPtSize);
                                        // Same box mapping as the mailing labels: 2-point side
                                        // insets, descent shift, leading of 1.2 times the point
                                        // size, and alignment from the node's FontAlignment.
                                        ct.SetSimpleColumn(new Phrase(textToDisplay, displayFont), textnodes.Left + cnt, page.GetTop(textnodes.Top + textnodes.Height) - offset, textnodes.Left + textnodes.Width - cnt, page.GetTop(textnodes.Top) - offset, (mult * Convert.ToSingle(textnodes.FontPtSize)), GetElementAlignment(textnodes.FontAlignment));
                                        ct.Go();

                                        if (textnodes.Frame == "Y")
                                        {
                                            cbH.Rectangle(textnodes.Left, page.GetTop(textnodes.Top + textnodes.Height), textnodes.Width, textnodes.Height);
                                            cbH.Stroke();
                                        }
                                    }
                                }
                            }

                            // Fill StuInfo nodes:
                            if (arrStuInfo.Count > 0)
                            {
                                foreach (SnBReportNodes sbreportnodes in arrStuInfo)
                                {
                                    // GetDisplayText gives each standards or student info node its
                                    // text; for the Checkbox style that text only decides whether
                                    // the box gets a cross.
                                    string textToDisplay = GetDisplayText(sbreportnodes);
                                    ColumnText ct = new ColumnText(cbH);
                                    Font displayFont = GetCurrentFont(sbreportnodes.FontFamily, sbreportnodes.FontPtSize, sbreportnodes.FontStyleBold, sbreportnodes.FontStyleItalic, sbreportnodes.FontStyleUnderline);
                                    float offset = displayFont.GetCalculatedBaseFont(false).GetDescentPoint("abcdefghijklmnopqrstuvwxyz", sbreportnodes.FontPtSize);

                                    if (sbreportnodes.StdBenchStyle == "Checkbox")
                                    {
                                        // Checkbox size follows the font size: for 10 points rad
                                        // is 8, hrad 4 (half the box side), qrad 2 (left inset)
                                        // and halfsiz 5, giving an 8-point square. The box is
                                        // drawn only when the node is wider and taller than qrad
                                        // plus 2*hrad, 10 points in this example.
                                        float ptsiz = sbreportnodes.FontPtSize;
                                        float rad = (float)0.8 * ptsiz;
                                        float hrad = (float)0.50 * rad;
                                        float qrad = (float)0.25 * rad;
                                        float halfsiz = ptsiz / 2;


                                        if (sbreportnodes.Width > qrad + 2 * hrad && sbreportnodes.Height > qrad + 2 * hrad)
                                        {
                                            cbH.Rectangle(sbreportnodes.Left + qrad, page.GetTop(sbreportnodes.Top + halfsiz + hrad) + offset, 2 * hrad, 2 * hrad);
                                            cbH.Stroke();
                                            // Non-blank text draws an X from corner to corner
                                            // inside the square; blank text leaves it empty.
                                            if (textToDisplay.Trim() != "")
                                            {
                                                cbH.MoveTo(sbreportnodes.Left + qrad, page.GetTop(sbreportnodes.Top + halfsiz - hrad) + offset);
                                                cbH.LineTo(sbreportnodes.Left + qrad + 2 * hrad, page.GetTop(sbreportnodes.Top + halfsiz + hrad) + offset);
                                                cbH.MoveTo(sbreportnodes.Left + qrad, page.GetTop(sbreportnodes.Top + halfsiz + hrad) + offset);
                                                cbH.LineTo(sbreportnodes.Left + qrad + 2 * hrad, page.GetTop(sbreportnodes.Top + halfsiz - hrad) + offset);
                                                cbH.Stroke();
                                            }
                                        }
                                    }
                                    else
                                    {
                                        // Other styles print the text in the node box with the
                                        // same insets, descent shift and leading as plain text.
                                        ct.SetSimpleColumn(new Phrase(textToDisplay, displayFont), sbreportnodes.Left + cnt, page.GetTop(sbreportnodes.Top + sbreportnodes.Height) - offset, sbreportnodes.Left + sbreportnodes.Width - cnt, page.GetTop(sbreportnodes.Top) - offset, (mult * Convert.ToSingle(sbreportnodes.FontPtSize)), GetElementAlignment(sbreportnodes.FontAlignment));
                                        ct.Go();
                                    }

                                    if (sbreportnodes.Frame == "Y")
                                    {
                                        // Frame Y outlines the node's full template box after its
                                        // content.
                                        cbH.Rectangle(sbreportnodes.Left, page.GetTop(sbreportnodes.Top + sbreportnodes.Height), sbreportnodes.Width, sbreportnodes.Height);
                                        cbH.Stroke();
                                    }
                                }
                            }
                        }
                    }
                }
                else      // no forms for this student: list the student's standards and benchmarks results
                {
                    // Listing for a student without saved forms: results from all four SB tables
                    // are gathered into _dtTemp, sorted, and printed as a table on Letter pages.
                    String files_table_results_calculated = SqlTableDefinitions.GetYearAndBuildingNumTablename("SB_BenchmarkResultsCalculated");
                    String files_table_standards_calculated = SqlTableDefinitions.GetYearAndBuildingNumTablename("SB_StandardResultsCalculated");

                    String subjectTable = SqlTableDefinitions.GetYearAndBuildingNumTablename("SB_SubjectAreas");
                    String benchmarkGroupsTable = SqlTableDefinitions.GetYearAndBuildingNumTablename("SB_BenchmarkGroups");
                    String benchmarkInstanceTable = SqlTableDefinitions.GetYearAndBuildingNumTablename("SB_BenchmarkInstances");
                    String standardInstanceTable = SqlTableDefinitions.GetYearAndBuildingNumTablename("SB_StandardInstances");

                    DataColumn dcx;
                    // _dtTemp holds one printable result per row; IDs are strings, Date is a
                    // DateTime so it can be sorted newest first, and ResultPct is filled only for
                    // calculated results.
                    DataTable _dtTemp = new DataTable();
                    dcx = new DataColumn("StuRefNum", System.Type.GetType("System.String"));
                    _dtTemp.Columns.Add(dcx);
                    dcx = new DataColumn("StudentName", System.Type.GetType("System.String"));
                    _dtTemp.Columns.Add(dcx);
                    dcx = new DataColumn("SubjectAreaName", System.Type.GetType("System.String"));
                    _dtTemp.Columns.Add(dcx);
                    dcx = new DataColumn("StandardName", System.Type.GetType("System.String"));
                    _dtTemp.Columns.Add(dcx);
                    dcx = new DataColumn("BenchmarkName", System.Type.GetType("System.String"));
                    _dtTemp.Columns.Add(dcx);
                    dcx = new DataColumn("Instance", System.Type.GetType("System.String"));
                    _dtTemp.Columns.Add(dcx);
                    dcx = new DataColumn("Year", System.Type.GetType("System.String"));
                    _dtTemp.Columns.Add(dcx);
                    dcx = new DataColumn("Grade", System.Type.GetType("System.String"));
                    _dtTemp.Columns.Add(dcx);
                    dcx = new DataColumn("Term", System.Type.GetType("System.String"));
                    _dtTemp.Columns.Add(dcx);
                    dcx = new DataColumn("Date", System.Type.GetType("System.DateTime"));
                    _dtTemp.Columns.Add(dcx);
                    dcx = new DataColumn("ResultID", System.Type.GetType("System.String"));
                    _dtTemp.Columns.Add(dcx);
                    dcx = new DataColumn("ResultPct", System.Type.GetType("System.String"));
                    _dtTemp.Columns.Add(dcx);
                    dcx = new DataColumn("Comment", System.Type.GetType("System.String"));
                    _dtTemp.Columns.Add(dcx);
                    dcx = new DataColumn("Teacher", System.Type.GetType("System.String"));
                    _dtTemp.Columns.Add(dcx);
                    dcx = new DataColumn("SubjectAreaID", System.Type.GetType("System.String"));
                    _dtTemp.Columns.Add(dcx);
                    dcx = new DataColumn("StandardID", System.Type.GetType("System.String"));
                    _dtTemp.Columns.Add(dcx);
                    dcx = new DataColumn("BenchmarkGroupID", System.Type.GetType("System.String"));
                    _dtTemp.Columns.Add(dcx);
                    dcx = new DataColumn("BenchmarkID", System.Type.GetType("System.String"));
                    _dtTemp.Columns.Add(dcx);
                    dcx = new DataColumn("InstanceID", System.Type.GetType("System.String"));
                    _dtTemp.Columns.Add(dcx);
                    // Result definitions are reloaded into a fresh table; without the license flag
                    // it stays empty, calculated rows then get empty IDs and are kept only if they
                    // have a comment.
                    dtResultDefs = new DataTable();

                    if (Lic_Specs.CurrentBuildingSpecs().lic_StdsAndBenchmarks)
                    {
                        String files_table_results_defs = SqlTableDefinitions.GetYearAndBuildingNumTablename("SB_ResultDefs");
                        dtResultDefs = TelmeLio.DataAccess.RunSqlQuerywithDataTable(
                            "SELECT SubjectAreaID , ID , Cutoff AS CutoffMod FROM " + files_table_results_defs + " ORDER BY SubjectAreaID, " + "Cutoff DESC;");
                    }

                    // Benchmarks:
                    bAnyRecordsForPage = true;

                    String iName = "";
                    String iId = "";
                    // Entered benchmark results joined to their group, instance, benchmark,
                    // subject and standard names; the inner joins drop results whose related rows
                    // are absent.
                    sqlString =
                              "SELECT ssa.Name AS SubjectAreaName, ss.Name AS StandardName, sb.Name AS BenchmarkName, sbg.Name AS BenchmarkGroupName, " +
                              "sbi.ID AS InstanceName, s.FirstName, s.MiddleName, s.LastName, s.StuRefNum, s.Grade, sbr.* FROM " + resultsbtable + " sbr " +
                              "JOIN " + students_table + " s ON sbr.StuRefNum = s.StuRefNum " +
                              "JOIN " + benchmarkGroupsTable + " sbg ON sbr.BenchmarkGroupID = sbg.ID JOIN " + benchmarkInstanceTable + " sbi ON " +
                              "sbr.SubjectAreaID = sbi.SubjectAreaID AND sbr.StandardID = sbi.StandardID AND sbr.BenchmarkGroupID = sbi.BenchmarkGroupID " +
                              "AND sbr.BenchmarkID = sbi.BenchmarkID AND sbr.BenchmarkInstanceID = sbi.ID JOIN " + benchmarksd_table +
                              " sb ON sbr.SubjectAreaID = sb.SubjectAreaID AND sbr.StandardID = sb.StandardID " +
                              "AND sbr.BenchmarkGroupID = sb.BenchmarkGroupID AND sbr.BenchmarkID = sb.ID JOIN " + subjectTable +
                              " ssa ON sbr.SubjectAreaID = ssa.ID JOIN " + standardsd_table +
                              " ss ON sbr.SubjectAreaID = ss.SubjectAreaID AND sbr.StandardID = ss.ID " +
                              "WHERE s.DbBuildingNumber = " + buildingNum + " AND s.StuRefNum=" + _stuRefNum;

                    foreach (DataRow dr6 in TelmeLio.DataAccess.RunSqlQuerywithDataTable(sqlString).Rows)
                    {
                        DataRow dr7 = _dtTemp.NewRow();
                        dr7["StuRefNum"] = dr6["StuRefNum"];
                        // DBNull name parts print as empty text, so a student without a middle
                        // name is shown as "Last, First " with a trailing space.
                        dr7["StudentName"] = dr6["LastName"]?.ToString() + ", " + dr6["FirstName"]?.ToString() + " " + dr6["MiddleName"]?.ToString();
                        dr7["SubjectAreaID"] = dr6["SubjectAreaID"];
                        dr7["StandardID"] = dr6["StandardID"];
                        dr7["BenchmarkGroupID"] = dr6["BenchmarkGroupID"];
                        dr7["BenchmarkID"] = dr6["BenchmarkID"];
                        dr7["InstanceID"] = dr6["BenchmarkInstanceID"];
                        // GradeLevel, Year, Term, Teacher and Date come from the result row itself
                        // (sbr.*), not from the student record.
                        dr7["Grade"] = dr6["GradeLevel"];
                        dr7["Year"] = dr6["Year"];
                        dr7["Term"] = dr6["Term"];
                        dr7["Teacher"] = dr6["Teacher"];
                        dr7["Date"] = dr6["Date"];
                        dr7["ResultID"] = dr6["ResultID"];
                        dr7["Comment"] = dr6["Comment"];
                        dr7["SubjectAreaName"] = dr6["SubjectAreaID"]?.ToString() + " " + dr6["SubjectAreaName"]?.ToString();
                        dr7["StandardName"] = "Standard " + dr6["StandardID"]?.ToString() + " " + dr6["StandardName"]?.ToString();
                        dr7["BenchmarkName"] = "Benchmark " + dr6["BenchmarkGroupID"]?.ToString() + " " + dr6["BenchmarkID"]?.ToString() + " " + dr6["BenchmarkName"]?.ToString();
                        iName = dr6["InstanceName"].ToString();
                        iId = dr6["BenchmarkInstanceID"].ToString();
                        // DetermineInstanceName gets the joined instance ID and the result's
                        // instance ID and supplies the Instance column text.
                        dr7["Instance"] = DetermineInstanceName(iName, iId);
                        // Results with neither ResultID nor comment are skipped, the same rule the
                        // form pages apply.
                        if (dr7["ResultID"].ToString().Trim() == "" &&
                                 dr7["Comment"].ToString().Trim() == "") {}
                        else
                        {
                            _dtTemp.Rows.Add(dr7);
                        }
                    }

                    // Calculated benchmark results: the same joins, but ResultPct is kept and
                    // ResultID is derived from it.
                    foreach (DataRow dr6 in TelmeLio.DataAccess.RunSqlQuerywithDataTable(
                        "SELECT ssa.Name AS SubjectAreaName, ss.Name AS StandardName, sb.Name AS BenchmarkName, " +
                        "sbg.Name AS BenchmarkGroupName, sbi.ID AS InstanceName, s.FirstName, s.LastName, s.MiddleName, s.StuRefNum, s.Grade, sbr.* FROM " +
                        files_table_results_calculated + " sbr INNER JOIN " + students_table + " s  " +
                        "ON sbr.StuRefNum=s.StuRefNum INNER JOIN " + benchmarkGroupsTable +
                        " sbg  ON sbr.BenchmarkGroupID=sbg.ID INNER JOIN " + benchmarkInstanceTable +
                        " sbi  ON sbr.SubjectAreaID=sbi.SubjectAreaID AND sbr.StandardID=sbi.StandardID  " +
                        "AND sbr.BenchmarkGroupID=sbi.BenchmarkGroupID AND sbr.BenchmarkID=sbi.BenchmarkID  " +
                        "AND sbr.BenchmarkInstanceID=sbi.ID INNER JOIN " + benchmarksd_table + " sb  " +
                        "ON sbr.SubjectAreaID=sb.SubjectAreaID AND sbr.StandardID=sb.StandardID  " +
                        "AND sbr.BenchmarkGroupID=sb.BenchmarkGroupID AND sbr.BenchmarkID=sb.ID INNER JOIN " + subjectTable +
                        " ssa  ON sbr.SubjectAreaID=ssa.ID INNER JOIN " + standardsd_table +
                        " ss  ON sbr.SubjectAreaID=ss.SubjectAreaID AND sbr.StandardID=ss.ID WHERE s.DbBuildingNumber = " + buildingNum + " AND s.StuRefNum=" + _stuRefNum).Rows)
                    {
                        DataRow dr7 = _dtTemp.NewRow();
                        dr7["StuRefNum"] = dr6["StuRefNum"];
                        dr7["StudentName"] = dr6["LastName"]?.ToString() + ", " + dr6["FirstName"]?.ToString() + " " + dr6["MiddleName"]?.ToString();
                        dr7["SubjectAreaID"] = dr6["SubjectAreaID"];
                        dr7["StandardID"] = dr6["StandardID"];
                        dr7["BenchmarkGroupID"] = dr6["BenchmarkGroupID"];
                        dr7["BenchmarkID"] = dr6["BenchmarkID"];
                        dr7["InstanceID"] = dr6["BenchmarkInstanceID"];
                        dr7["Grade"] = dr6["GradeLevel"];
                        dr7["Year"] = dr6["Year"];
                        dr7["Term"] = dr6["Term"];
                        dr7["Teacher"] = dr6["Teacher"];
                        dr7["Date"] = dr6["Date"];
                        dr7["ResultPct"] = dr6["ResultPercent"];
                        dr7["Comment"] = dr6["Comment"];
                        dr7["SubjectAreaName"] = dr6["SubjectAreaID"]?.ToString() + " " + dr6["SubjectAreaName"]?.ToString();
                        dr7["StandardName"] = "Standard " + dr6["StandardID"]?.ToString() + " " + dr6["StandardName"]?.ToString();
                        dr7["BenchmarkName"] = "Benchmark " + dr6["BenchmarkGroupID"]?.ToString() + " " + dr6["BenchmarkID"]?.ToString() + " " + dr6["BenchmarkName"]?.ToString();
                        iName = dr6["InstanceName"].ToString();
                        iId = dr6["BenchmarkInstanceID"].ToString();
                        dr7["Instance"] = DetermineInstanceName(iName, iId);
                        double sCalc = 0;

                        // Same conversion and cutoff search as on the form pages: a ResultPercent
                        // of 845 becomes 85 and takes the ID of the highest cutoff that 85
                        // reaches.
                        double sRound = Convert.ToDouble(dr6["ResultPercent"]);
                        sRound = sRound * 10;
                        sCalc = Math.Round(sRound, 0, MidpointRounding.AwayFromZero);
                        sCalc = sCalc / 10;
                        sRound = sCalc / 10;
                        if (sRound < 0) { sRound = 0; }

                        sCalc = Math.Round(sRound, 0, MidpointRounding.AwayFromZero);
                        String sId = GalmeNia.Common_thread_safe.CleanDataTableSelectLiterals(dr6["SubjectAreaID"].ToString());
                        DataRow[] drRD = dtResultDefs.Select("SubjectAreaID='" + sId + "'", "CutoffMod DESC");
                        String sResultId = "";
                        String sLastResultId = "";
                        foreach (DataRow dr2 in drRD)
                        {
                            sLastResultId = dr2["ID"].ToString();
                            if (sCalc >= Convert.ToDouble(dr2["CutoffMod"]))
                            {
                                sResultId = sLastResultId;
                                break;
                            }
                        }
                        if (sResultId.Length < 1) sResultId = sLastResultId; // if not set above because did not qualify in loop...
                        dr7["ResultID"] = sResultId;
                        if (dr7["ResultID"].ToString().Trim() == "" &&
                                 dr7["Comment"].ToString().Trim() == "") {}
                        else
                        {
                            _dtTemp.Rows.Add(dr7);
                        }
                    }

                    // Standards:
                    foreach (DataRow dr6 in TelmeLio.DataAccess.RunSqlQuerywithDataTable(
                        "SELECT ssa.Name AS SubjectAreaName, ss.Name AS StandardName, " +
                        "IF(si.ID is null, '', si.ID) AS InstanceName, s.FirstName, s.LastName, s.MiddleName, s.StuRefNum, s.Grade, sr.* " +
                        "FROM " + resultsntable + " sr INNER JOIN " + students_table + " s  " +
                        "ON sr.StuRefNum=s.StuRefNum LEFT JOIN " + standardInstanceTable + " si  " +
                        "ON sr.SubjectAreaID=si.SubjectAreaID AND sr.StandardID=si.StandardID  AND sr.StandardInstanceID=si.ID " +
                        "INNER JOIN " + subjectTable +
                        " ssa  ON sr.SubjectAreaID=ssa.ID INNER JOIN " + standardsd_table +
                        " ss  ON sr.SubjectAreaID=ss.SubjectAreaID AND sr.StandardID=ss.ID WHERE s.DbBuildingNumber = " + buildingNum + " AND s.StuRefNum=" + _stuRefNum).Rows)
                    {
                        // Entered standard results use a LEFT JOIN to instances, so a result
                        // without an instance row is kept with an empty InstanceName.
                        DataRow dr7 = _dtTemp.NewRow();
                        dr7["StuRefNum"] = dr6["StuRefNum"];
                        dr7["StudentName"] = dr6["LastName"]?.ToString() + ", " + dr6["FirstName"]?.ToString() + " " + dr6["MiddleName"]?.ToString();
                        dr7["SubjectAreaID"] = dr6["SubjectAreaID"];
                        dr7["StandardID"] = dr6["StandardID"];
                        // Standards rows put a single space in the benchmark columns and benchmark
                        // name, so the benchmark heading test below skips them.
                        dr7["BenchmarkGroupID"] = " ";
                        dr7["BenchmarkID"] = " ";
                        dr7["InstanceID"] = dr6["StandardInstanceID"];
                        dr7["Grade"] = dr6["GradeLevel"];
                        dr7["Year"] = dr6["Year"];
                        dr7["Term"] = dr6["Term"];
                        dr7["Teacher"] = dr6["Teacher"];
                        dr7["Date"] = dr6["Date"];
                        dr7["ResultID"] = dr6["ResultID"];
                        dr7["Comment"] = dr6["Comment"];
                        dr7["SubjectAreaName"] = dr6["SubjectAreaID"]?.ToString() + " " + dr6["SubjectAreaName"]?.ToString();
                        dr7["StandardName"] = "Standard " + dr6["StandardID"]?.ToString() + " " + dr6["StandardName"]?.ToString();
                        dr7["BenchmarkName"] = " ";
                        iName = dr6["InstanceName"].ToString();
                        iId = dr6["StandardInstanceID"].ToString();
                        dr7["Instance"] = DetermineInstanceName(iName, iId);
                        if (dr7["ResultID"].ToString().Trim() == "" &&
                                 dr7["Comment"].ToString().Trim() == "") {}
                        else
                        {
                            _dtTemp.Rows.Add(dr7);
                        }
                    }

                    // Calculated standard results, with ResultID derived from ResultPercent as
                    // above.
                    foreach (DataRow dr6 in TelmeLio.DataAccess.RunSqlQuerywithDataTable(
                        "SELECT ssa.Name AS SubjectAreaName, ss.Name AS StandardName, " +
                        "IF(si.ID is null, '', si.ID) AS InstanceName, s.FirstName, s.LastName, s.MiddleName, s.StuRefNum, s.Grade, sr.* " +
                        "FROM " + files_table_standards_calculated + " sr INNER JOIN " + students_table + " s  " +
                        "ON sr.StuRefNum=s.StuRefNum LEFT JOIN " + standardInstanceTable + " si  " +
                        "ON sr.SubjectAreaID=si.SubjectAreaID AND sr.StandardID=si.StandardID  AND sr.StandardInstanceID=si.ID " +
                        "INNER JOIN " + subjectTable +
                        " ssa  ON sr.SubjectAreaID=ssa.ID INNER JOIN " + standardsd_table +
                        " ss  ON sr.SubjectAreaID=ss.SubjectAreaID AND sr.StandardID=ss.ID WHERE s.DbBuildingNumber = " + buildingNum + " AND s.StuRefNum=" + _stuRefNum).Rows)
                    {
                        DataRow dr7 = _dtTemp.NewRow();
                        dr7["StuRefNum"] = dr6["StuRefNum"];
                        dr7["StudentName"] = dr6["LastName"]?.ToString() + ", " + dr6["FirstName"]?.ToString() + " " + dr6["MiddleName"]?.ToString();
                        dr7["SubjectAreaID"] = dr6["SubjectAreaID"];
                        dr7["StandardID"] = dr6["StandardID"];
                        dr7["BenchmarkGroupID"] = " ";
                        dr7["BenchmarkID"] = " ";
                        dr7["InstanceID"] = dr6["StandardInstanceID"];
                        dr7["Grade"] = dr6["GradeLevel"];
                        dr7["Year"] = dr6["Year"];
                        dr7["Term"] = dr6["Term"];
                        dr7["Teacher"] = dr6["Teacher"];
                        dr7["Date"] = dr6["Date"];
                        dr7["ResultPct"] = dr6["ResultPercent"];
                        dr7["Comment"] = dr6["Comment"];
                        dr7["SubjectAreaName"] = dr6["SubjectAreaID"]?.ToString() + " " + dr6["SubjectAreaName"]?.ToString();
                        dr7["StandardName"] = "Standard " + dr6["StandardID"]?.ToString() + " " + dr6["StandardName"]?.ToString();
                        dr7["BenchmarkName"] = " ";
                        iName = dr6["InstanceName"].ToString();
                        iId = dr6["StandardInstanceID"].ToString();
                        dr7["Instance"] = DetermineInstanceName(iName, iId);
                        double sCalc = 0;

                        double sRound = Convert.ToDouble(dr6["ResultPercent"]);
                        sRound = sRound * 10;
                        sCalc = Math.Round(sRound, 0, MidpointRounding.AwayFromZero);
                        sCalc = sCalc / 10;
                        sRound = sCalc / 10;
                        if (sRound < 0) { sRound = 0; }

                        sCalc = Math.Round(sRound, 0, MidpointRounding.AwayFromZero);
                        String sId = GalmeNia.Common_thread_safe.CleanDataTableSelectLiterals(dr6["SubjectAreaID"].ToString());
                        DataRow[] drRD = dtResultDefs.Select("SubjectAreaID='" + sId + "'", "CutoffMod DESC");
                        String sResultId = "";
                        String sLastResultId = "";
                        foreach (DataRow dr2 in drRD)
                        {
                            sLastResultId = dr2["ID"].ToString();
                            if (sCalc >= Convert.ToDouble(dr2["CutoffMod"]))
                            {
                                sResultId = sLastResultId;
                                break;
                            }
                        }
                        if (sResultId.Length < 1) sResultId = sLastResultId; // if not set above because did not qualify in loop...
                        dr7["ResultID"] = sResultId;
                        if (dr7["ResultID"].ToString().Trim() == "" &&
                                 dr7["Comment"].ToString().Trim() == "") {}
                        else
                        {
                            _dtTemp.Rows.Add(dr7);
                        }
                    }

                    // Groups rows by student, subject, standard and benchmark, newest date first
                    // within a benchmark; the heading logic below relies on this order to print
                    // each heading once per group.
                    _dtTemp.DefaultView.Sort = "StudentName, SubjectAreaID, StandardID, BenchmarkGroupID, BenchmarkID, Date DESC, InstanceID";


                    // Create PDF page for the listing:
                    PDFdocument.SetPageSize(PageSize.LETTER);
                    PDFdocument.NewPage();
                    writerH.Flush();
                    cbH = writerH.DirectContent;

                    Rectangle pageSB = PDFdocument.PageSize;

                    float multSB = (float)1.2;

                    // topPos is the vertical position measured down from the page top in points;
                    // each printed line moves it down by 10.
                    int topPos = 0;

                    // @NONE@ means nothing has been printed yet; @NEWPAGE@ forces the page header
                    // again without resetting the subject, standard and benchmark trackers.
                    string thisStuRef = "@NONE@";
                    string thisSubject = "@NONE@";
                    string thisStandard = "@NONE@";
                    string thisBenchmark = "@NONE@";

                    string thisSubject2 = "";
                    string thisStandard2 = "";
                    string thisBenchmark2 = "";

                    if (_dtTemp.Rows.Count > 0)
                    {
                        foreach (DataRowView dr in _dtTemp.DefaultView)
                        {

                            _stuRefNum = dr["StuRefNum"].ToString();
                            thisSubject2 = dr["SubjectAreaName"].ToString();
                            thisStandard2 = dr["StandardName"].ToString();
                            thisBenchmark2 = dr["BenchmarkName"].ToString();

                            // On Letter, 792 points high, a new page is forced once topPos reaches
                            // 742.
                            if (topPos >= pageSB.Top - 50)
                            {
                                thisStuRef = "@NEWPAGE@";
                            }

                            // New student or forced page: a new page starts unless this is the
                            // listing's first output, then two rules at 27 and 50 points down, the
                            // student name line and the column headers are drawn, and rows restart
                            // at 60.
                            if (thisStuRef != _stuRefNum)
                            {
                                // Start a new student:
                                if (thisStuRef != "@NONE@") PDFdocument.NewPage();
                                // Each rule is a 1-point filled bar from x 10 to 10 points short
                                // of the right edge.
                                cbH.Rectangle(10, pageSB.GetTop(27F), pageSB.Width - 20, 1);
                                cbH.FillStroke();
                                cbH.Rectangle(10, pageSB.GetTop(50F), pageSB.Width - 20, 1);
                                cbH.FillStroke();

                                String sStudLine = "Name - " + dr["StudentName"]?.ToString();

                                ColumnText ct;

                                ct = new ColumnText(cbH);
                                Font displayFont;

                                displayFont = GetCurrentFont("Arial", 9, false, false, false);
                                float noffset = displayFont.GetCalculatedBaseFont(false).GetDescentPoint("abcdefghijklmnopqrstuvwxyz", 9);
                                ct.SetSimpleColumn(new Phrase(sStudLine, displayFont), 50, pageSB.GetTop(24) - noffset, 430, pageSB.GetTop(13) - noffset, (multSB * Convert.ToSingle(9)), GetElementAlignment("Default"));
                                ct.Go();

                                //////////////////////////////////         TABLE HEADERS         /////////////////////////////////
                                ct = new ColumnText(cbH);
                                displayFont = GetCurrentFont("Arial", 9, false, false, false);
                                noffset = displayFont.GetCalculatedBaseFont(false).GetDescentPoint("abcdefghijklmnopqrstuvwxyz", 9);
                                // Header bands: Instance 60-160, Year 160-190, Grade 190-220, Term
                                // 220-250, Date 250-290, ID 290-320, % 320-350, Comment from 360,
                                // Teacher the last 110 points; Result sits one band higher above
                                // ID and %.
                                ct.SetSimpleColumn(new Phrase("Instance", displayFont), 60, pageSB.GetTop(48) - noffset, 160, pageSB.GetTop(37) - noffset, (multSB * Convert.ToSingle(9)), GetElementAlignment("Default"));
                                ct.Go();

                                ct = new ColumnText(cbH);
                                displayFont = GetCurrentFont("Arial", 9, false, false, false);
                                noffset = displayFont.GetCalculatedBaseFont(false).GetDescentPoint("abcdefghijklmnopqrstuvwxyz", 9);
                                ct.SetSimpleColumn(new Phrase("Year", displayFont), 160, pageSB.GetTop(48) - noffset, 190, pageSB.GetTop(37) - noffset, (multSB * Convert.ToSingle(9)), GetElementAlignment("Default"));
                                ct.Go();

                                ct = new ColumnText(cbH);
                                displayFont = GetCurrentFont("Arial", 9, false, false, false);
                                noffset = displayFont.GetCalculatedBaseFont(false).GetDescentPoint("abcdefghijklmnopqrstuvwxyz", 9);
                                ct.SetSimpleColumn(new Phrase("Grade", displayFont), 190, pageSB.GetTop(48) - noffset, 220, pageSB.GetTop(37) - noffset, (multSB * Convert.ToSingle(9)), GetElementAlignment("Default"));
                                ct.Go();

                                ct = new ColumnText(cbH);
                                displayFont = GetCurrentFont("Arial", 9, false, false, false);
                                noffset = displayFont.GetCalculatedBaseFont(false).GetDescentPoint("abcdefghijklmnopqrstuvwxyz", 9);
                                ct.SetSimpleColumn(new Phrase("Term", displayFont), 220, pageSB.GetTop(48) - noffset, 250, pageSB.GetTop(37) - noffset, (multSB * Convert.ToSingle(9)), GetElementAlignment("Default"));
                                ct.Go();

                                ct = new ColumnText(cbH);
                                displayFont = GetCurrentFont("Arial", 9, false, false, false);
                                noffset = displayFont.GetCalculatedBaseFont(false).GetDescentPoint("abcdefghijklmnopqrstuvwxyz", 9);
                                ct.SetSimpleColumn(new Phrase("Date", displayFont), 250, pageSB.GetTop(48) - noffset, 290, pageSB.GetTop(37) - noffset, (multSB * Convert.ToSingle(9)), GetElementAlignment("Default"));
                                ct.Go();

                                ct = new ColumnText(cbH);
                                displayFont = GetCurrentFont("Arial", 9, false, false, false);
                                noffset = displayFont.GetCalculatedBaseFont(false).GetDescentPoint("abcdefghijklmnopqrstuvwxyz", 9);
                                ct.SetSimpleColumn(new Phrase("Result", displayFont), 290, pageSB.GetTop(37) - noffset, 340, pageSB.GetTop(26) - noffset, (multSB * Convert.ToSingle(9)), GetElementAlignment("Default"));
                                ct.Go();

                                ct = new ColumnText(cbH);
                                displayFont = GetCurrentFont("Arial", 9, false, false, false);
                                noffset = displayFont.GetCalculatedBaseFont(false).GetDescentPoint("abcdefghijklmnopqrstuvwxyz", 9);
                                ct.SetSimpleColumn(new Phrase("ID", displayFont), 290, pageSB.GetTop(48) - noffset, 320, pageSB.GetTop(37) - noffset, (multSB * Convert.ToSingle(9)), GetElementAlignment("Default"));
                                ct.Go();

                                ct = new ColumnText(cbH);
                                displayFont = GetCurrentFont("Arial", 9, false, false, false);
                                noffset = displayFont.GetCalculatedBaseFont(false).GetDescentPoint("abcdefghijklmnopqrstuvwxyz", 9);
                                ct.SetSimpleColumn(new Phrase("%", displayFont), 320, pageSB.GetTop(48) - noffset, 350, pageSB.GetTop(37) - noffset, (multSB * Convert.ToSingle(9)), GetElementAlignment("Default"));
                                ct.Go();

                                ct = new ColumnText(cbH);
                                displayFont = GetCurrentFont("Arial", 9, false, false, false);
                                noffset = displayFont.GetCalculatedBaseFont(false).GetDescentPoint("abcdefghijklmnopqrstuvwxyz", 9);
                                ct.SetSimpleColumn(new Phrase("Comment", displayFont), 360, pageSB.GetTop(48) - noffset, 400, pageSB.GetTop(37) - noffset, (multSB * Convert.ToSingle(9)), GetElementAlignment("Default"));
                                ct.Go();

                                ct = new ColumnText(cbH);
                                displayFont = GetCurrentFont("Arial", 9, false, false, false);
                                noffset = displayFont.GetCalculatedBaseFont(false).GetDescentPoint("abcdefghijklmnopqrstuvwxyz", 9);
                                ct.SetSimpleColumn(new Phrase("Teacher", displayFont), pageSB.Width - 110, pageSB.GetTop(48) - noffset, pageSB.Width - 10, pageSB.GetTop(37) - noffset, (multSB * Convert.ToSingle(9)), GetElementAlignment("Default"));
                                ct.Go();

                                topPos = 60;
                                // After a page break the trackers are kept, so the current subject
                                // and standard headings are not repeated on the continuation page.
                                if (thisStuRef != "@NEWPAGE@")
                                {
                                    thisSubject = "@NONE@";
                                    thisStandard = "@NONE@";
                                    thisBenchmark = "@NONE@";
                                }
                                thisStuRef = _stuRefNum;
                            }

                            // A new subject prints its bold heading at x 10 and resets the
                            // standard and benchmark trackers so their headings print again under
                            // it.
                            if (thisSubject != thisSubject2)
                            {
                                string sStudLine = thisSubject2;
                                ColumnText ct;

                                ct = new ColumnText(cbH);
                                Font displayFont;

                                displayFont = GetCurrentFont("Arial", 9, true, false, false);
                                float noffset = displayFont.GetCalculatedBaseFont(false).GetDescentPoint("abcdefghijklmnopqrstuvwxyz", 9);
                                ct.SetSimpleColumn(new Phrase(sStudLine, displayFont), 10, pageSB.GetTop(topPos + 11) - noffset, 300, pageSB.GetTop(topPos) - noffset, (multSB * Convert.ToSingle(9)), GetElementAlignment("Default"));
                                ct.Go();
                                topPos += 10;
                                thisSubject = thisSubject2;
                                thisStandard = "@NONE@";
                                thisBenchmark = "@NONE@";
                            }

                            // A new standard prints its bold heading at x 30 and resets the
                            // benchmark tracker.
                            if (thisStandard != thisStandard2)
                            {
                                string sStudLine = thisStandard2;
                                ColumnText ct;

                                ct = new ColumnText(cbH);
                                Font displayFont;

                                displayFont = GetCurrentFont("Arial", 9, true, false, false);
                                float noffset = displayFont.GetCalculatedBaseFont(false).GetDescentPoint("abcdefghijklmnopqrstuvwxyz", 9);
                                ct.SetSimpleColumn(new Phrase(sStudLine, displayFont), 30, pageSB.GetTop(topPos + 11) - noffset, 350, pageSB.GetTop(topPos) - noffset, (multSB * Convert.ToSingle(9)), GetElementAlignment("Default"));
                                ct.Go();
                                topPos += 10;
                                thisStandard = thisStandard2;
                                thisBenchmark = "@NONE@";
                            }

                            if (thisBenchmark != thisBenchmark2)
                            {
                                // Standards rows carry a one-space benchmark name, so this length
                                // test skips the heading for them while still updating the
                                // tracker.
                                if (thisBenchmark2.Length > 1)
                                {
                                    string sStudLine = thisBenchmark2;
                                    ColumnText ct;

                                    ct = new ColumnText(cbH);
                                    Font displayFont;

                                    displayFont = GetCurrentFont("Arial", 9, true, false, false);
                                    float noffset = displayFont.GetCalculatedBaseFont(false).GetDescentPoint("abcdefghijklmnopqrstuvwxyz", 9);
                                    ct.SetSimpleColumn(new Phrase(sStudLine, displayFont), 50, pageSB.GetTop(topPos + 11) - noffset, 400, pageSB.GetTop(topPos) - noffset, (multSB * Convert.ToSingle(9)), GetElementAlignment("Default"));
                                    ct.Go();
                                    topPos += 10;

                                }
                                thisBenchmark = thisBenchmark2;
                            }

                            // Print the results instance:

                            string sStudLineY = dr["Instance"].ToString();
                            // Each result prints one line of nine cells at topPos in Arial 9, bold
                            // only for the ResultID and percent cells.
                            ColumnText ctY;

                            // 60-160
                            ctY = new ColumnText(cbH);
                            Font displayFontY;

                            displayFontY = GetCurrentFont("Arial", 9, false, false, false);
                            float noffsetY = displayFontY.GetCalculatedBaseFont(false).GetDescentPoint("abcdefghijklmnopqrstuvwxyz", 9);
                            ctY.SetSimpleColumn(new Phrase(sStudLineY, displayFontY), 60, pageSB.GetTop(topPos + 11) - noffsetY, 160, pageSB.GetTop(topPos) - noffsetY, (multSB * Convert.ToSingle(9)), GetElementAlignment("Default"));
                            ctY.Go();

                            sStudLineY = dr["Year"].ToString();
                            // The Year cell shows Year and the next year's last two digits: Year+1
                            // is padded to three characters and the characters at positions 1 and
                            // 2 are kept, so a stored 19 prints as 19-20.
                            int sStudLineInt = Convert.ToInt16(sStudLineY) + 1;
                            sStudLineY = sStudLineY + "-" + sStudLineInt.ToString().PadLeft(3).Substring(1, 2);

                            ctY = new ColumnText(cbH);
                            displayFontY = GetCurrentFont("Arial", 9, false, false, false);
                            noffsetY = displayFontY.GetCalculatedBaseFont(false).GetDescentPoint("abcdefghijklmnopqrstuvwxyz", 9);
                            ctY.SetSimpleColumn(new Phrase(sStudLineY, displayFontY), 160, pageSB.GetTop(topPos + 11) - noffsetY, 190, pageSB.GetTop(topPos) - noffsetY, (multSB * Convert.ToSingle(9)), GetElementAlignment("Default"));
                            ctY.Go();

                            sStudLineY = dr["Grade"].ToString();
                            ctY = new ColumnText(cbH);
                            displayFontY = GetCurrentFont("Arial", 9, false, false, false);
                            noffsetY = displayFontY.GetCalculatedBaseFont(false).GetDescentPoint("abcdefghijklmnopqrstuvwxyz", 9);
                            ctY.SetSimpleColumn(new Phrase(sStudLineY, displayFontY), 190, pageSB.GetTop(topPos + 11) - noffsetY, 210, pageSB.GetTop(topPos) - noffsetY, (multSB * Convert.ToSingle(9)), GetElementAlignment("Right"));
                            ctY.Go();

                            sStudLineY = dr["Term"].ToString();
                            ctY = new ColumnText(cbH);
                            displayFontY = GetCurrentFont("Arial", 9, false, false, false);
                            noffsetY = displayFontY.GetCalculatedBaseFont(false).GetDescentPoint("abcdefghijklmnopqrstuvwxyz", 9);
                            ctY.SetSimpleColumn(new Phrase(sStudLineY, displayFontY), 220, pageSB.GetTop(topPos + 11) - noffsetY, 240, pageSB.GetTop(topPos) - noffsetY, (multSB * Convert.ToSingle(9)), GetElementAlignment("Left"));
                            ctY.Go();

                            // Date is read back from its string form and printed as MM/dd/yy.
                            sStudLineY = System.Convert.ToDateTime(dr["Date"].ToString()).ToString("MM/dd/yy");
                            ctY = new ColumnText(cbH);
                            displayFontY = GetCurrentFont("Arial", 9, false, false, false);
                            noffsetY = displayFontY.GetCalculatedBaseFont(false).GetDescentPoint("abcdefghijklmnopqrstuvwxyz", 9);
                            ctY.SetSimpleColumn(new Phrase(sStudLineY, displayFontY), 240, pageSB.GetTop(topPos + 11) - noffsetY, 300, pageSB.GetTop(topPos) - noffsetY, (multSB * Convert.ToSingle(9)), GetElementAlignment("Default"));
                            ctY.Go();

                            sStudLineY = dr["ResultID"].ToString();
                            ctY = new ColumnText(cbH);
                            displayFontY = GetCurrentFont("Arial", 9, true, false, false);
                            noffsetY = displayFontY.GetCalculatedBaseFont(false).GetDescentPoint("abcdefghijklmnopqrstuvwxyz", 9);
                            ctY.SetSimpleColumn(new Phrase(sStudLineY, displayFontY), 290, pageSB.GetTop(topPos + 11) - noffsetY, 320, pageSB.GetTop(topPos) - noffsetY, (multSB * Convert.ToSingle(9)), GetElementAlignment("Left"));
                            ctY.Go();

                            // Only calculated rows have ResultPct; it is shown divided by 10 with
                            // one decimal, so 845 prints as 84.5, and entered rows print an empty
                            // cell.
                            if (dr["ResultPct"].ToString().Trim() != "")
                            {
                                sStudLineY = (((float)Convert.ToDouble(dr["ResultPct"].ToString())) / 10).ToString("N1");
                            }
                            else {sStudLineY = "";}
                            ctY = new ColumnText(cbH);
                            displayFontY = GetCurrentFont("Arial", 9, true, false, false);
                            noffsetY = displayFontY.GetCalculatedBaseFont(false).GetDescentPoint("abcdefghijklmnopqrstuvwxyz", 9);
                            ctY.SetSimpleColumn(new Phrase(sStudLineY, displayFontY), 320, pageSB.GetTop(topPos + 11) - noffsetY, 340, pageSB.GetTop(topPos) - noffsetY, (multSB * Convert.ToSingle(9)), GetElementAlignment("Left"));
                            ctY.Go();

                            sStudLineY = dr["Comment"].ToString();
                            ctY = new ColumnText(cbH);
                            displayFontY = GetCurrentFont("Arial", 9, false, false, false);
                            noffsetY = displayFontY.GetCalculatedBaseFont(false).GetDescentPoint("abcdefghijklmnopqrstuvwxyz", 9);
                            ctY.SetSimpleColumn(new Phrase(sStudLineY, displayFontY), 345, pageSB.GetTop(topPos + 11) - noffsetY, pageSB.Width - 115, pageSB.GetTop(topPos) - noffsetY, (multSB * Convert.ToSingle(9)), GetElementAlignment("Left"));
                            ctY.Go();

                            sStudLineY = dr["Teacher"].ToString();
                            ctY = new ColumnText(cbH);
                            displayFontY = GetCurrentFont("Arial", 9, false, false, false);
                            noffsetY = displayFontY.GetCalculatedBaseFont(false).GetDescentPoint("abcdefghijklmnopqrstuvwxyz", 9);
                            ctY.SetSimpleColumn(new Phrase(sStudLineY, displayFontY), pageSB.Width - 110, pageSB.GetTop(topPos + 11) - noffsetY, pageSB.Width - 10, pageSB.GetTop(topPos) - noffsetY, (multSB * Convert.ToSingle(9)), GetElementAlignment("Left"));
                            ctY.Go();

                            // Each result line moves down exactly 10 points, which the page-break
                            // test at the top of the loop then checks.
                            topPos += 10;
                        }
                    }
                }
            }

            // Closing the document finishes the PDF in the temp file; it is then sent as an
            // attachment named Standards_Benchmarks_Form.pdf and the temp file is deleted before
            // the response ends.
            if (bAnyRecordsForPage)
            {
                // Close also closes the writer and, by iTextSharp's default, its file stream, so
                // the file is complete before WriteFile reads it.
                PDFdocument.Close();

                FileInfo fi = new FileInfo(templateFileNameH);
                HttpContext.Current.Response.Clear();
                HttpContext.Current.Response.AppendHeader("content-disposition", "attachment;filename=" + documentName);
                HttpContext.Current.Response.ContentType = "application/pdf";
                HttpContext.Current.Response.WriteFile(fi.FullName);
                // Flush sends the file's bytes before the temp file is deleted on the next line.
                HttpContext.Current.Response.Flush();
                fi.Delete();
                // Response.End stops the rest of the page from rendering after the PDF bytes.
                HttpContext.Current.Response.End();
            }
            else
            {
                // Nothing was drawn: the alert is shown instead, and a one-character paragraph is
                // added because iText will not close a document that has no pages.
                ScriptManager.RegisterClientScriptBlock(cph, typeof(ContentPlaceHolder), "NoMatchScript", "<script language='javascript'>alert('No students matched the selection criteria.'); </script>", false);

                PDFdocument.Add(new Paragraph("."));
                PDFdocument.Close();
                FileInfo fi = new FileInfo(templateFileNameH);
                fi.Delete();
            }
        }
        else // no students
        {
            // Same alert and cleanup when the master student table is empty.
            ScriptManager.RegisterClientScriptBlock(cph, typeof(ContentPlaceHolder), "NoMatchScript", "<script language='javascript'>alert('No students matched the selection criteria.'); </script>", false);

            PDFdocument.Add(new Paragraph("."));
            PDFdocument.Close();
            FileInfo fi = new FileInfo(templateFileNameH);
            fi.Delete();
        }

	}
}
