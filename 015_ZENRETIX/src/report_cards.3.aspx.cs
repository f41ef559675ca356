/*
 * Builds the data behind a batch of report cards from the page's filter and option controls, and
 * returns it as a DataSet of related tables. GenerateDataset first saves the chosen options as
 * preferences. It then turns the selection mode into a SQL student filter and sort order, and
 * loads the selected students with their primary contacts, grades, comments and attendance. For
 * each student row it computes term, year and cumulative GPA, credits, class rank, honor roll
 * names and per-period attendance lines. Grade rows get display names only for terms that
 * DisplayOnReportCard allows, and later-term rows of year and trimester courses are folded into
 * their first row. The result holds a students table, three grade tables split by term code and an
 * attendance table, linked by StuRefNum, with FamilyNumber added for attendance; the EndingDays
 * update runs last.
 */
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Data;
using PrireTia;
using GalmeNia;
using TelmeLio;
using RalraTo;
using DorneNia;
using NorleTro;
using BririVio;
using ScheduleUtils_thread_safe;

using Telerik.Web.UI;
using System.IO.Compression;
using Ionic.Zip;

public partial class report_cards : System.Web.UI.Page
{
    // returns the value as a whole number for use in sql, or 0 when it is not one
    private static string ToSqlInteger(string value)
    {
        long number;
        // Trims the input and treats null as empty, so " 42 " gives "42" and null or "abc" give
        // "0". Negative numbers such as "-7" pass through as "-7". Every value the user types into
        // a filter goes through here before it is joined into SQL, so what reaches the query is
        // always the text of a long.
        if (long.TryParse((value ?? "").Trim(), out number))
        {
            // Formatting the parsed long instead of returning the input drops leading zeros and
            // surrounding spaces, so "007" becomes "7".
            return number.ToString();
        }
        // A value outside the long range, such as a twenty-digit number, also fails TryParse and
        // falls back to "0", as do decimals like "3.5".
        return "0";
    }

    /// <summary>
    /// Reads the filter and option controls of the page, so it must run on a request where those
    /// controls hold the user's choices and Session holds currUserObject and schoolSpecsYear. The
    /// sender and e arguments are not read. The relations at the end depend on the order of the
    /// returned tables: students, three grade tables, then attendance.
    /// </summary>
    protected DataSet GenerateDataset(object sender, EventArgs e)
    {
        // vars
        string sqltable_std = SqlTableDefinitions.GetAYearTablename("Students");
        // Most table names come from SqlTableDefinitions, either per school year or per year and
        // building. The names written as plain strings (static_gradingschemes, Contacts and the
        // two contact reference tables) are used as they are.
        string sqltable_gr = SqlTableDefinitions.GetAYearTablename("ScheduleGrades");
        string sqltable_other = SqlTableDefinitions.GetAYearTablename("ScheduleGradesOther");
        // EnsureScheduleGradesOtherRows runs before any query here reads ScheduleGradesOther. The
        // main student query inner-joins that table on StuRefNum, so a student who has no row
        // there is left out of the report.
        DorneNia.Grades.EnsureScheduleGradesOtherRows();
        string sqltable_crs = SqlTableDefinitions.GetYearAndBuildingNumTablename("Courses");
        string sqltable_scn = SqlTableDefinitions.GetYearAndBuildingNumTablename("CourseSections");
        string sqltable_grv = SqlTableDefinitions.GetYearAndBuildingNumTablename("SysInfo_GradeValues");
        // The grading scheme table has a fixed name, unlike the year-based tables. Its flags
        // IsYearSem1Gr and IsSubTerm3Gr decide below how grade rows are routed and which report
        // table they land in.
        string sqltable_gs = "static_gradingschemes";
        string sqltable_tch = SqlTableDefinitions.GetAYearTablename("SysInfo_Teachers");
        // EndingDays is only written to, by the updates collected in sql and run at the end.
        // Attendance_View supplies the morning and afternoon codes that the attendance helpers
        // count.
        string sqltable_days = SqlTableDefinitions.GetYearAndBuildingNumTablename("EndingDays");
        string sqltable_att = SqlTableDefinitions.GetAYearTablename("Attendance_View");
        string sqltable_cmn = SqlTableDefinitions.GetYearAndBuildingNumTablename("SysInfo_Comments");
        // The contact tables are not year-based. StuContactRef links a student to Contacts through
        // FamRefNum, and StuContactRefOther supplies the student's own e-mail addresses.
        string sqltable_cntcts = "Contacts";
        string sqltable_scntcts = "StuContactRef";
        string sqltable_scntcts_oth = "StuContactRefOther";
        // The e-mail temp table is read only for ReportCardHTML stored for the current user.
        // DayNames maps calendar dates to school day numbers, and Sysinfo_TermDates gives each
        // term code its start and end date.
        string tblname_emails = SqlTableDefinitions.GetYearAndBuildingNumTablename("EmailReportCards_Temp");
        string tblname_scheduleday = SqlTableDefinitions.GetAYearTablename("DayNames");
        string tblname_tdates = SqlTableDefinitions.GetYearAndBuildingNumTablename("Sysinfo_TermDates");
        
        // The cast needs Session["currUserObject"] to be set. If it is missing, current_user is
        // null and reading UserID on the next line throws NullReferenceException.
        CurrentUserSettings current_user = (CurrentUserSettings)Session["currUserObject"];
        int current_user_id = current_user.UserID;
        // clientNum selects client-specific rules in the GPA, rounding, class rank and honor roll
        // code further down.
        int clientNum = Lic_Specs.GetClientNumAsLong();
        int schoolSpecsSchoolYear = Lic_Specs.CurrentBuildingSpecs().lic_yearAsOfFall;
        // Two year values are kept: the building's fall year from the license specs and the
        // session's schoolSpecsYear. Both go to class rank, and the session year also goes to the
        // GPA calls.
        int schoolSpecsYear = Convert.ToInt32(HttpContext.Current.Session["schoolSpecsYear"]);
        string lic_Number = Lic_Specs.CurrentBuildingSpecs().lic_Number;
        // The range bounds stay raw strings here. ToSqlInteger turns them into numbers only when
        // the filter SQL is built, and the K grade handling below reads their characters first.
        string grade_from = ddl_grade_from.SelectedValue;
        string grade_to = ddl_grade_to.SelectedValue;
        string student_from = txt_student_from.Text;
        string student_to = txt_student_to.Text;
        string advisor_from = txt_advisor_from.Text;
        string advisor_to = txt_advisor_to.Text;
        // students holds one list box value at a time, while studs collects the comma list used by
        // list mode.
        string students = "";
        string studs = "";

        // Builds a comma list of the IDs chosen in the selection list box, each passed through
        // ToSqlInteger. For example, items 12, 7 and "x" give "12,7,0".
        if (lbox_student_sub.Items.Count > 0)
        {
            for (int i = 0; i < lbox_student_sub.Items.Count; i++)
            {
                students = lbox_student_sub.Items[i].Value;
                studs = studs + ToSqlInteger(students) + ",";
            }
            // Drops the trailing comma left by the loop. This runs only when the list had items,
            // so an empty list leaves studs as an empty string.
            studs = studs.Remove(studs.Length - 1, 1);
        }

        // Each flag depends on the item order within its CheckBoxList. Moving items in the markup
        // changes which option these lines read, and a list with fewer items throws
        // ArgumentOutOfRangeException.
        bool bCUMGPA = cbl_gpa.Items[0].Selected;
        bool bTermGPA = cbl_gpa.Items[1].Selected;
        bool bYearGPA = cbl_gpa.Items[2].Selected;

        // The three include flags control class rank, honor roll names and the grad credit
        // preference. Only rank and honor roll change the data built here.
        bool bIncludeClassRank = cbl_include.Items[0].Selected;
        bool bIncludeHonorRoll = cbl_include.Items[1].Selected;
        bool bIncludeGradCredit = cbl_include.Items[2].Selected;

        // Attendance options work as follows. Item 1 splits absences into excused and unexcused
        // rows, item 2 splits tardies, and item 3 adds excused tardies to a single tardy row. Item
        // 0 is only saved as a preference and does not decide whether attendance rows are built.
        bool bAttendance = cbl_attendance.Items[0].Selected;
        bool bSplitExUnexAtt = cbl_attendance.Items[1].Selected;
        bool bExUnexTardy = cbl_attendance.Items[2].Selected;
        bool bIncludeExTardies = cbl_attendance.Items[3].Selected;

        // cbl_options is read out of order: item 0 is the legal name option, item 1 is benchmarks
        // and item 2 is sort by primary contact.
        bool bSortByPrimaryContact = cbl_options.Items[2].Selected;
        bool bBenchmarks = cbl_options.Items[1].Selected;
        bool bLegalName = cbl_options.Items[0].Selected;

        // set up some preferences for the next time we use 'report cards'

        Common.SavePreference("ReportCards_IncludeClassRank", bIncludeClassRank);
        // Each flag is saved so the page can restore it next time. These calls happen before any
        // data is read, so the options are stored even if a later step throws.
        Common.SavePreference("ReportCards_IncludeHonorRoll", bIncludeHonorRoll);
        Common.SavePreference("ReportCards_IncludeGradCredit", bIncludeGradCredit);
        Common.SavePreference("ReportCards_TermGPA", bTermGPA);
        Common.SavePreference("ReportCards_YearGPA", bYearGPA);
        Common.SavePreference("ReportCards_CUMGPA", bCUMGPA);
        Common.SavePreference("ReportCards_ShowAttendance", bAttendance);
        Common.SavePreference("ReportCards_SplitExUnexAtt", bSplitExUnexAtt);
        Common.SavePreference("ReportCards_IncludeExTardies", bIncludeExTardies);
        Common.SavePreference("ReportCards_SortByPrimaryContact", bSortByPrimaryContact);
        // The benchmark flag is saved under an instance name, and it later adds benchmark and
        // standard result rows beneath their courses.
        Common.SavePreference("ReportCards_IncludeBenchmarkInstances", bBenchmarks);

        // A separate MySQL connection is created only for the legal-name preference. That
        // preference goes through the thread-safe helper, with the user name and a MySQL-formatted
        // timestamp, instead of through Common.SavePreference.
        MySql.Data.MySqlClient.MySqlConnection mySqlConn =
            new MySql.Data.MySqlClient.MySqlConnection(DataAccess.ConnectionString());
        Common_thread_safe.SaveKeyValueToPreference(0, -1, "ReportCards_UseLegalName", bLegalName.ToString(), current_user.UserName, Common_thread_safe.ReformatDateTimeForMySQL(DateTime.Now.ToString()), mySqlConn);

        // The five term choices are saved with a year argument of the session year plus one,
        // unlike the flags above. Convert.ToInt16 requires the session value to fit in a short.
        Common.SavePreference(Convert.ToInt16(HttpContext.Current.Session["schoolSpecsYear"]) + 1, "ReportCards_CurrentTermType",
            ddl_term_types.SelectedValue);
        Common.SavePreference(Convert.ToInt16(HttpContext.Current.Session["schoolSpecsYear"]) + 1, "ReportCards_CurrentSem",
            rbl_Semesters.SelectedValue);
        Common.SavePreference(Convert.ToInt16(HttpContext.Current.Session["schoolSpecsYear"]) + 1, "ReportCards_CurrentQtr",
            rbl_Quarters.SelectedValue);
        Common.SavePreference(Convert.ToInt16(HttpContext.Current.Session["schoolSpecsYear"]) + 1, "ReportCards_CurrentTri",
            rbl_Trimesters.SelectedValue);
        Common.SavePreference(Convert.ToInt16(HttpContext.Current.Session["schoolSpecsYear"]) + 1, "ReportCards_CurrentHex",
            rbl_Weeks.SelectedValue);

        // rbl_select picks how students are chosen: S for a student ID range, R for the IDs in the
        // list box, G for a grade range and A for a homeroom range. Any other value leaves both
        // the filter and the sort empty.
        string selstring = rbl_select.SelectedValue;
        string students_select = "";

        // The grade values are loaded once and reused. Their LineNumber is matched against numeric
        // grades to get the Name shown, and the table goes to every GPA, credit, rank and honor
        // roll call.
        DataTable dbTable_grade_values = DorneNia.Grades.LoadSysInfoGradeValues((short)Hex1);

        // The term type value picks the case in the switches below: 4 quarters, 2 semesters, 8
        // trimesters, 11 weeks and 35 summer, as the case comments name them. It also decides
        // which radio list holds the selected term, and SelectedItem must be set or this line
        // throws.
        int ddl_term_types_selected_val = System.Convert.ToInt32(ddl_term_types.SelectedItem.Value);
        // selectedTerm stays 0 if the term type matches no case. That 0 then flows into every
        // term-based call below.
        int selectedTerm = 0;
        // These six hold the last school day number of the first to sixth period of whichever term
        // type is chosen, not only quarters. Semesters use the first two, trimesters three, weeks
        // all six and summer only the first.
        int DayNumberQ1to2 = 0;
        int DayNumberQ2to3 = 0;
        int DayNumberQ3to4 = 0;
        int DayNumberQ4toE = 0;
        int DayNumberWk4to5 = 0;
        int DayNumberWk5to6 = 0;

        // sql collects the EndingDays updates in the term switch below, but it is run only at the
        // very end, after the DataSet is complete.
        string sql = string.Empty;

        // subFilter carries the ORDER BY of the main student query and must end with the
        // semicolon, because it is appended last to that query.
        string subFilter = "";
        // students_select begins with AND, so it can be appended after the building condition in
        // every query that filters students: class rank, main student, grades, attendance and
        // benchmarks.
        switch (selstring)
        {
            case "S":
                // In range mode both bounds are inclusive in BETWEEN, and only member students
                // outside grade 98 are taken. If the from value is greater than the to value,
                // BETWEEN matches nothing and the report is empty.
                students_select = "AND s.StudentID BETWEEN " + ToSqlInteger(student_from) + " AND " + ToSqlInteger(student_to) +
                    " AND s.IsMember=1 AND s.Grade!=98 ";
                // REPLACE(s.LastName, '''', '') strips apostrophes, so a last name containing one
                // sorts as if it had none.
                subFilter = "ORDER BY REPLACE(s.LastName, '''', ''), s.FirstName, s.MiddleName;";
                break;
            case "R":
                // List mode takes the listed students whether or not they are members, and it does
                // not exclude grade 98.
                students_select = "AND s.StudentID IN (" + studs + ") ";
                // FIND_IN_SET with the same list keeps the order the students had in the list box;
                // for example, studs "30,12" puts student 30 first.
                subFilter = "ORDER BY FIND_IN_SET(s.StudentID, '" + studs + "');";
                break;
            case "G":
                // Grade mode treats any dropdown value containing K as kindergarten, with the
                // character after the K read as a kindergarten group number. The three branches
                // below combine that group with s.Grade = 0.
                students_select = "AND s.IsMember = 1 ";
                if (grade_from.Contains("K") && grade_to.Contains("K"))
                {
                    // When both ends are kindergarten values, the digit after K is the group, so
                    // "K2" gives "2". A value of just "K" would make Substring throw
                    // ArgumentOutOfRangeException.
                    string kgGradeFrom = ToSqlInteger(grade_from.Substring(1, 1));
                    string kgGradeTo = ToSqlInteger(grade_to.Substring(1, 1));
                    // With a non-zero start group and an end group of 0, the end is treated as
                    // open. Students with group 0 or with groups from the start up to 6 are taken,
                    // so K2 to K0 gives group 0 or groups 2 to 6.
                    if (kgGradeFrom != "0" && kgGradeTo == "0")
                    {
                        students_select += "AND (s.KindergartenGroup = 0 OR s.KindergartenGroup BETWEEN " + kgGradeFrom + " AND 6) AND s.Grade = 0 ";
                    }
                    else
                    {
                        // Otherwise an ordinary group range is used, all with Grade 0. K1 to K3
                        // gives groups 1 to 3, while K3 to K1 matches nothing.
                        students_select = students_select + "AND s.KindergartenGroup BETWEEN " +
                        kgGradeFrom + " AND " + kgGradeTo + " AND s.Grade = 0 ";
                    }
                }
                else if (grade_from.Contains("K") && !grade_to.Contains("K"))
                {
                    // From a kindergarten start up to a numbered grade, the filter takes
                    // kindergarten students by group plus grades 1 through grade_to.
                    string kGradeFrom = ToSqlInteger(grade_from.Substring(1, 1));
                    if (kGradeFrom != "0")
                    {
                        // A non-zero start group takes groups from that group up to 6, plus group
                        // 0, plus grades 1 to grade_to. For example, K2 to 5 gives kindergarten
                        // groups 0 and 2 to 6, then grades 1 to 5.
                        students_select += "AND (((s.KindergartenGroup BETWEEN " + kGradeFrom + " AND 6 AND s.Grade = 0) OR (s.KindergartenGroup = 0 AND s.Grade = 0)) OR (s.Grade BETWEEN 1 AND " + ToSqlInteger(grade_to) + ")) ";
                    }
                    else
                    {
                        // A start group of 0, or a non-digit, which ToSqlInteger also turns into
                        // "0", takes only kindergarten group 0 plus grades 1 to grade_to.
                        students_select += "AND ((s.KindergartenGroup = " + kGradeFrom + " AND s.Grade = 0) OR (s.Grade BETWEEN 1 AND " + ToSqlInteger(grade_to) + ")) ";
                    }
                }
                else
                {
                    // Plain numeric range. A numeric start with a K end also lands here, and
                    // ToSqlInteger turns the K end into 0, so 3 to K1 gives BETWEEN 3 AND 0 and
                    // selects no one.
                    students_select = students_select + "AND s.Grade BETWEEN " +
                          ToSqlInteger(grade_from) + " AND " + ToSqlInteger(grade_to) + " ";
                }
                              
                // Grade mode sorts by grade first, then by the apostrophe-stripped last name,
                // first name and middle name.
                subFilter = "ORDER BY s.Grade, REPLACE(s.LastName, '''', ''), s.FirstName, s.MiddleName;";
                break;
            case "A":
                // Homeroom mode uses an inclusive range of homeroom numbers, with the same member
                // and grade 98 rules as ID range mode.
                students_select = "AND s.Homeroom BETWEEN " +
                    ToSqlInteger(advisor_from) + " AND " + ToSqlInteger(advisor_to) + " AND s.IsMember = 1 AND s.Grade!=98 ";
                // Teacher is the homeroom teacher column of the main student query, so students
                // are grouped by advisor name before their own names.
                subFilter = "ORDER BY Teacher, REPLACE(s.LastName, '''', ''), s.FirstName, s.MiddleName;";
                break;
        }

        // Sorting by primary contact replaces the order of every mode. scr is the alias of the
        // contact subquery in the main student query. Students without a contact have null contact
        // names, and MySQL sorts nulls first in ascending order.
        if (bSortByPrimaryContact)
        {
            subFilter = "ORDER BY REPLACE(scr.LastName, '''', ''), scr.FirstName, REPLACE(s.LastName, '''', ''), s.FirstName, s.MiddleName;";
        }

        // var
        DataTable dbTable_cr = new DataTable();
        // dbTable_cr holds the attendance lines of the report: one row per student row and line
        // name (Absent, Abs Un, Abs Ex, Tardy, Tardy Un or Tardy Ex). Each row has a count per
        // period column and a Total.
        DataColumn dbcol_cr;

        dbcol_cr = new DataColumn();
        // StuRefNum and FamilyNumber together link each attendance row to its student row through
        // the two-column relation at the end. Both are copied from the student row built in the
        // same pass.
        dbcol_cr.DataType = System.Type.GetType("System.Int64");
        dbcol_cr.ColumnName = "StuRefNum";
        dbTable_cr.Columns.Add(dbcol_cr);

        dbcol_cr = new DataColumn();
        dbcol_cr.DataType = System.Type.GetType("System.Int32");
        dbcol_cr.ColumnName = "FamilyNumber";
        dbTable_cr.Columns.Add(dbcol_cr);

        dbcol_cr = new DataColumn();
        dbcol_cr.DataType = System.Type.GetType("System.String");
        dbcol_cr.ColumnName = "RowName";
        dbTable_cr.Columns.Add(dbcol_cr);

        dbcol_cr = new DataColumn();
        // The period columns are doubles, matching the counters they are filled from. Columns of
        // terms outside the chosen term type stay 0 in every row.
        dbcol_cr.DataType = System.Type.GetType("System.Double");
        dbcol_cr.ColumnName = "Sem1";
        dbTable_cr.Columns.Add(dbcol_cr);

        dbcol_cr = new DataColumn();
        dbcol_cr.DataType = System.Type.GetType("System.Double");
        dbcol_cr.ColumnName = "Sem2";
        dbTable_cr.Columns.Add(dbcol_cr);

        dbcol_cr = new DataColumn();
        dbcol_cr.DataType = System.Type.GetType("System.Double");
        dbcol_cr.ColumnName = "Qtr1";
        dbTable_cr.Columns.Add(dbcol_cr);

        dbcol_cr = new DataColumn();
        dbcol_cr.DataType = System.Type.GetType("System.Double");
        dbcol_cr.ColumnName = "Qtr2";
        dbTable_cr.Columns.Add(dbcol_cr);

        dbcol_cr = new DataColumn();
        dbcol_cr.DataType = System.Type.GetType("System.Double");
        dbcol_cr.ColumnName = "Qtr3";
        dbTable_cr.Columns.Add(dbcol_cr);

        dbcol_cr = new DataColumn();
        dbcol_cr.DataType = System.Type.GetType("System.Double");
        dbcol_cr.ColumnName = "Qtr4";
        dbTable_cr.Columns.Add(dbcol_cr);

        dbcol_cr = new DataColumn();
        dbcol_cr.DataType = System.Type.GetType("System.Double");
        dbcol_cr.ColumnName = "Tri1";
        dbTable_cr.Columns.Add(dbcol_cr);

        dbcol_cr = new DataColumn();
        dbcol_cr.DataType = System.Type.GetType("System.Double");
        dbcol_cr.ColumnName = "Tri2";
        dbTable_cr.Columns.Add(dbcol_cr);

        dbcol_cr = new DataColumn();
        dbcol_cr.DataType = System.Type.GetType("System.Double");
        dbcol_cr.ColumnName = "Tri3";
        dbTable_cr.Columns.Add(dbcol_cr);

        dbcol_cr = new DataColumn();
        dbcol_cr.DataType = System.Type.GetType("System.Double");
        dbcol_cr.ColumnName = "Hex1";
        dbTable_cr.Columns.Add(dbcol_cr);

        dbcol_cr = new DataColumn();
        dbcol_cr.DataType = System.Type.GetType("System.Double");
        dbcol_cr.ColumnName = "Hex2";
        dbTable_cr.Columns.Add(dbcol_cr);

        dbcol_cr = new DataColumn();
        dbcol_cr.DataType = System.Type.GetType("System.Double");
        dbcol_cr.ColumnName = "Hex3";
        dbTable_cr.Columns.Add(dbcol_cr);

        dbcol_cr = new DataColumn();
        dbcol_cr.DataType = System.Type.GetType("System.Double");
        dbcol_cr.ColumnName = "Hex4";
        dbTable_cr.Columns.Add(dbcol_cr);

        dbcol_cr = new DataColumn();
        dbcol_cr.DataType = System.Type.GetType("System.Double");
        dbcol_cr.ColumnName = "Hex5";
        dbTable_cr.Columns.Add(dbcol_cr);

        dbcol_cr = new DataColumn();
        dbcol_cr.DataType = System.Type.GetType("System.Double");
        dbcol_cr.ColumnName = "Hex6";
        dbTable_cr.Columns.Add(dbcol_cr);

        dbcol_cr = new DataColumn();
        dbcol_cr.DataType = System.Type.GetType("System.Double");
        dbcol_cr.ColumnName = "Summer";
        dbTable_cr.Columns.Add(dbcol_cr);

        dbcol_cr = new DataColumn();
        dbcol_cr.DataType = System.Type.GetType("System.Double");
        // Total is the sum of all sixteen period columns and is computed per row below.
        dbcol_cr.ColumnName = "Total";
        dbTable_cr.Columns.Add(dbcol_cr);

        // Maps each term code to the school day number of its end date. The LEFT JOIN with IFNULL
        // gives 0 where the end date has no DayNames row, so a missing day yields 0 instead of
        // null.
        DataTable cormsTable = TelmeLio.DataAccess.RunSqlQuerywithDataTable(
                String.Concat("SELECT td.TermCode , IFNULL(d.DayNumber, 0) AS DayNumber FROM ", tblname_tdates,
                    " td LEFT JOIN ", tblname_scheduleday, " d ON td.EndDate = d.DayDate;"));

        // Each case reads the selected term from its own radio list and the end day of every
        // period of that type. Indexing [0] needs a TermDates row for each code read; otherwise
        // IndexOutOfRangeException is thrown.
        switch (ddl_term_types_selected_val)
        {
            case 4: // quarters
                selectedTerm =
                    Convert.ToInt32(rbl_Quarters.SelectedItem.Value);
                // Quarter codes 4 to 7 give the end days of quarters one to four, in that order.
                DataRow[] termCodeRow = cormsTable.Select("TermCode = 4"); // select the scheduleday for qtr1
                DataRow[] termCodeRow2 = cormsTable.Select("TermCode = 5");
                DataRow[] termCodeRow3 = cormsTable.Select("TermCode = 6");
                DataRow[] termCodeRow4 = cormsTable.Select("TermCode = 7");

                // The four boundaries here are the last days of quarters one, two, three and four;
                // the attendance ranges below start one day after each.
                DayNumberQ1to2   = Convert.ToInt32(termCodeRow[0]["DayNumber"]);
                DayNumberQ2to3   = Convert.ToInt32(termCodeRow2[0]["DayNumber"]);
                DayNumberQ3to4   = Convert.ToInt32(termCodeRow3[0]["DayNumber"]);
                DayNumberQ4toE   = Convert.ToInt32(termCodeRow4[0]["DayNumber"]);
                // Each quarter end day goes to its own EndingDays line. The statements are only
                // stored in sql here and run at the end.
                sql = "UPDATE " + sqltable_days + " SET Value = " + DayNumberQ1to2 + " WHERE LineNumber = 2;" +
                    "UPDATE " + sqltable_days + " SET Value = " + DayNumberQ2to3 + " WHERE LineNumber = 4;" +
                    "UPDATE " + sqltable_days + " SET Value = " + DayNumberQ3to4 + " WHERE LineNumber = 6;" +
                    "UPDATE " + sqltable_days + " SET Value = " + DayNumberQ4toE + " WHERE LineNumber = 8;";
                break;

            case 2: // semesters
                selectedTerm =
                    Convert.ToInt32(rbl_Semesters.SelectedItem.Value);
                // Semester codes 2 and 3 fill the first two boundary variables, so the Sem1 count
                // ends at DayNumberQ1to2 and the Sem2 count ends at DayNumberQ2to3.
                DataRow[] termCodeRow5 = cormsTable.Select("TermCode = 2"); // select the scheduleday for sem1
                DataRow[] termCodeRow6 = cormsTable.Select("TermCode = 3");

                DayNumberQ1to2 = Convert.ToInt32(termCodeRow5[0]["DayNumber"]);
                DayNumberQ2to3 = Convert.ToInt32(termCodeRow6[0]["DayNumber"]);
                // Semesters update only two EndingDays lines. Lines set by an earlier run for
                // another term type are not touched here.
                sql = "UPDATE " + sqltable_days + " SET Value = " + DayNumberQ1to2 + " WHERE LineNumber = 4;" +
                    "UPDATE " + sqltable_days + " SET Value = " + DayNumberQ2to3 + " WHERE LineNumber = 8;";
                break;
            
            case 8: // trimesters
                selectedTerm =
                    Convert.ToInt32(rbl_Trimesters.SelectedItem.Value);
                // Trimester codes 8, 9 and 10 fill three boundary variables, in trimester order.
                DataRow[] termCodeRow7 = cormsTable.Select("TermCode = 8"); // select the scheduleday for tri1
                DataRow[] termCodeRow8 = cormsTable.Select("TermCode = 9");
                DataRow[] termCodeRow9 = cormsTable.Select("TermCode = 10");

                DayNumberQ1to2 = Convert.ToInt32(termCodeRow7[0]["DayNumber"]);
                DayNumberQ2to3 = Convert.ToInt32(termCodeRow8[0]["DayNumber"]);
                DayNumberQ3to4 = Convert.ToInt32(termCodeRow9[0]["DayNumber"]);
                // Trimester ends go to three EndingDays lines. As with semesters, the remaining
                // lines keep whatever they held.
                sql = "UPDATE " + sqltable_days + " SET Value = " + DayNumberQ1to2 + " WHERE LineNumber = 3;" +
                    "UPDATE " + sqltable_days + " SET Value = " + DayNumberQ2to3 + " WHERE LineNumber = 5;" +
                    "UPDATE " + sqltable_days + " SET Value = " + DayNumberQ3to4 + " WHERE LineNumber = 8;";
                break;
            
            case 11: // weeks
                selectedTerm =
                    Convert.ToInt32(rbl_Weeks.SelectedItem.Value);
                // Week codes 11 to 16 fill all six boundaries. In week mode DayNumberQ4toE is the
                // end of week four, not of the year.
                DataRow[] termCodeRow10 = cormsTable.Select("TermCode = 11"); // select the scheduleday for Week1
                DataRow[] termCodeRow11 = cormsTable.Select("TermCode = 12"); // select the scheduleday for Week2
                DataRow[] termCodeRow12 = cormsTable.Select("TermCode = 13"); // select the scheduleday for Week3
                DataRow[] termCodeRow13 = cormsTable.Select("TermCode = 14"); // select the scheduleday for Week4
                DataRow[] termCodeRow14 = cormsTable.Select("TermCode = 15"); // select the scheduleday for Week5
                DataRow[] termCodeRow15 = cormsTable.Select("TermCode = 16"); // select the scheduleday for Week6

                DayNumberQ1to2   = Convert.ToInt32(termCodeRow10[0]["DayNumber"]);
                DayNumberQ2to3   = Convert.ToInt32(termCodeRow11[0]["DayNumber"]);
                DayNumberQ3to4   = Convert.ToInt32(termCodeRow12[0]["DayNumber"]);
                DayNumberQ4toE   = Convert.ToInt32(termCodeRow13[0]["DayNumber"]);
                DayNumberWk4to5  = Convert.ToInt32(termCodeRow14[0]["DayNumber"]);
                DayNumberWk5to6  = Convert.ToInt32(termCodeRow15[0]["DayNumber"]);
                // Week mode is the only case that writes six EndingDays lines, including the two
                // extra week boundaries.
                sql = "UPDATE " + sqltable_days + " SET Value = " + DayNumberQ1to2 + " WHERE LineNumber = 1;" +
                    "UPDATE " + sqltable_days + " SET Value = " + DayNumberQ2to3 + " WHERE LineNumber = 3;" +
                    "UPDATE " + sqltable_days + " SET Value = " + DayNumberQ3to4 + " WHERE LineNumber = 4;" +
                    "UPDATE " + sqltable_days + " SET Value = " + DayNumberQ4toE + " WHERE LineNumber = 5;" +
                    "UPDATE " + sqltable_days + " SET Value = " + DayNumberWk4to5 + " WHERE LineNumber = 7;" +
                    "UPDATE " + sqltable_days + " SET Value = " + DayNumberWk5to6 + " WHERE LineNumber = 8;";
                break;

            case 35: // summer
                selectedTerm =
                    Convert.ToInt32(rbl_summer.SelectedItem.Value);
                // Summer uses the end day of code 35 as its only boundary. Its start day comes
                // from cormsTable_noExclude further down.
                DataRow[] termCodeRow16 = cormsTable.Select("TermCode = 35"); // select the scheduleday for summer

                DayNumberQ1to2 = Convert.ToInt32(termCodeRow16[0]["DayNumber"]);
                sql = "UPDATE " + sqltable_days + " SET Value = " + DayNumberQ1to2 + " WHERE LineNumber = 9;";
                break;
        }

        // get the term used for the cumulative GPA
        int cumInfoGpaTerm2 = Lic_Specs.GetCumInfoGPATerm(selectedTerm, clientNum);
        // termTypeAdd limits the grade query to the term codes that GetTermListNumsFromTermType
        // returns for the selected term. Its result is placed inside IN ( ), so it has to be a
        // comma list of numbers.
        string termTypeAdd = "";

        termTypeAdd = "AND cs.TermCode IN (" +
            BririVio.ScheduleUtils_thread_safe.GetTermListNumsFromTermType(selectedTerm) +
            ")";

        // Class ranks are computed only when requested. The calculation covers every distinct
        // grade among the selected students and uses the cumulative GPA term. Otherwise the table
        // stays empty and is never read.
        DataTable dbTable_classRanks = new DataTable();
        if (bIncludeClassRank)
        {
            // The DISTINCT grade query reuses students_select, so ranks cover the same grades the
            // report covers. The ranking itself spans whole grades, not just the selected
            // students.
            dbTable_classRanks = Grades.CalculateClassRankMultipleGrades(
                DataAccess.RunSqlQuerywithDataTable("SELECT DISTINCT s.Grade FROM " + sqltable_std + " s WHERE s.DbBuildingNumber = " +
                    lic_Number + " " + students_select + ";"),
                dbTable_grade_values, cumInfoGpaTerm2, clientNum, lic_Number, schoolSpecsYear, schoolSpecsSchoolYear, true, false);
        }

        // var
        DataTable dbTable_Students = new DataTable();
        // dbTable_Students gets one row per row of the main student query, in the same order.
        // Index i in the student loop therefore also addresses the row added in that pass.
        DataColumn dbcol_std;

        dbcol_std = new DataColumn();
        dbcol_std.DataType = System.Type.GetType("System.Int64");
        dbcol_std.ColumnName = "StuRefNum";
        dbTable_Students.Columns.Add(dbcol_std);

        dbcol_std = new DataColumn();
        dbcol_std.DataType = System.Type.GetType("System.Int64");
        dbcol_std.ColumnName = "FamRefNum";
        dbTable_Students.Columns.Add(dbcol_std);

        dbcol_std = new DataColumn();
        dbcol_std.DataType = System.Type.GetType("System.Int32");
        dbcol_std.ColumnName = "FamilyNumber";
        dbTable_Students.Columns.Add(dbcol_std);
        
        // StudentName holds either the query's "Last, First Middle Suffix" name or, with the
        // legal-name option, the legal name.
        dbcol_std = new DataColumn();
        dbcol_std.DataType = System.Type.GetType("System.String");
        dbcol_std.ColumnName = "StudentName";
        dbTable_Students.Columns.Add(dbcol_std);

        dbcol_std = new DataColumn();
        dbcol_std.DataType = System.Type.GetType("System.Int64");
        dbcol_std.ColumnName = "StudentID";
        dbTable_Students.Columns.Add(dbcol_std);
        
        dbcol_std = new DataColumn();
        dbcol_std.DataType = System.Type.GetType("System.Int32");
        dbcol_std.ColumnName = "StudentGrade";
        dbTable_Students.Columns.Add(dbcol_std);
        
        dbcol_std = new DataColumn();
        dbcol_std.DataType = System.Type.GetType("System.String");
        // The GPA, credit, rank and honor roll columns are strings, so they can carry the "*"
        // marker and a fixed number of decimals.
        dbcol_std.ColumnName = "TermGPA";
        dbTable_Students.Columns.Add(dbcol_std);
        
        dbcol_std = new DataColumn();
        dbcol_std.DataType = System.Type.GetType("System.String");
        dbcol_std.ColumnName = "CumGPA";
        dbTable_Students.Columns.Add(dbcol_std);
        
        dbcol_std = new DataColumn();
        dbcol_std.DataType = System.Type.GetType("System.String");
        dbcol_std.ColumnName = "YearGPA";
        dbTable_Students.Columns.Add(dbcol_std);
        
        dbcol_std = new DataColumn();
        dbcol_std.DataType = System.Type.GetType("System.String");
        dbcol_std.ColumnName = "GradCredits";
        dbTable_Students.Columns.Add(dbcol_std);
        
        dbcol_std = new DataColumn();
        dbcol_std.DataType = System.Type.GetType("System.String");
        dbcol_std.ColumnName = "ClassRank";
        dbTable_Students.Columns.Add(dbcol_std);
        
        dbcol_std = new DataColumn();
        dbcol_std.DataType = System.Type.GetType("System.String");
        dbcol_std.ColumnName = "AdvisorName";
        dbTable_Students.Columns.Add(dbcol_std);
        
        dbcol_std = new DataColumn();
        dbcol_std.DataType = System.Type.GetType("System.String");
        dbcol_std.ColumnName = "HonorRollName";
        dbTable_Students.Columns.Add(dbcol_std);
        
        dbcol_std = new DataColumn();
        dbcol_std.DataType = System.Type.GetType("System.String");
        dbcol_std.ColumnName = "ContactName";
        dbTable_Students.Columns.Add(dbcol_std);
        
        dbcol_std = new DataColumn();
        dbcol_std.DataType = System.Type.GetType("System.String");
        dbcol_std.ColumnName = "ContactAddress1";
        dbTable_Students.Columns.Add(dbcol_std);
        
        dbcol_std = new DataColumn();
        dbcol_std.DataType = System.Type.GetType("System.String");
        dbcol_std.ColumnName = "ContactAddress2";
        dbTable_Students.Columns.Add(dbcol_std);
        
        dbcol_std = new DataColumn();
        dbcol_std.DataType = System.Type.GetType("System.String");
        dbcol_std.ColumnName = "ContactCSZ";
        dbTable_Students.Columns.Add(dbcol_std);
        
        dbcol_std = new DataColumn();
        dbcol_std.DataType = System.Type.GetType("System.String");
        dbcol_std.ColumnName = "ContactEmail1";
        dbTable_Students.Columns.Add(dbcol_std);
        
        dbcol_std = new DataColumn();
        dbcol_std.DataType = System.Type.GetType("System.String");
        dbcol_std.ColumnName = "ContactEmail2";
        dbTable_Students.Columns.Add(dbcol_std);
        
        dbcol_std = new DataColumn();
        dbcol_std.DataType = System.Type.GetType("System.String");
        dbcol_std.ColumnName = "ContactEmail3";
        dbTable_Students.Columns.Add(dbcol_std);
        
        dbcol_std = new DataColumn();
        dbcol_std.DataType = System.Type.GetType("System.String");
        dbcol_std.ColumnName = "ContactEmail4";
        dbTable_Students.Columns.Add(dbcol_std);
        
        dbcol_std = new DataColumn();
        dbcol_std.DataType = System.Type.GetType("System.String");
        dbcol_std.ColumnName = "ContactEmail5";
        dbTable_Students.Columns.Add(dbcol_std);
        
        dbcol_std = new DataColumn();
        dbcol_std.DataType = System.Type.GetType("System.String");
        dbcol_std.ColumnName = "ContactEmail6";
        dbTable_Students.Columns.Add(dbcol_std);
        
        dbcol_std = new DataColumn();
        dbcol_std.DataType = System.Type.GetType("System.String");
        dbcol_std.ColumnName = "ContactEmail7";
        dbTable_Students.Columns.Add(dbcol_std);
        
        dbcol_std = new DataColumn();
        dbcol_std.DataType = System.Type.GetType("System.String");
        dbcol_std.ColumnName = "ContactEmail8";
        dbTable_Students.Columns.Add(dbcol_std);

        dbcol_std = new DataColumn();
        dbcol_std.DataType = System.Type.GetType("System.Boolean");
        // Both Sent flags start at 0 in each new row. Reason and StudentReason are never set in
        // this method.
        dbcol_std.ColumnName = "ContactEmailSent";
        dbTable_Students.Columns.Add(dbcol_std);

        dbcol_std = new DataColumn();
        dbcol_std.DataType = System.Type.GetType("System.String");
        dbcol_std.ColumnName = "Reason";
        dbTable_Students.Columns.Add(dbcol_std);

        dbcol_std = new DataColumn();
        dbcol_std.DataType = System.Type.GetType("System.Byte[]");
        // ReportCardHTML carries the report card bytes stored for the current user for this
        // student and contact, if any, taken from the e-mail temp table.
        dbcol_std.ColumnName = "ReportCardHTML";
        dbTable_Students.Columns.Add(dbcol_std);

        dbcol_std = new DataColumn();
        dbcol_std.DataType = System.Type.GetType("System.String");
        dbcol_std.ColumnName = "StudentEmail1";
        dbTable_Students.Columns.Add(dbcol_std);

        dbcol_std = new DataColumn();
        dbcol_std.DataType = System.Type.GetType("System.String");
        dbcol_std.ColumnName = "StudentEmail2";
        dbTable_Students.Columns.Add(dbcol_std);

        dbcol_std = new DataColumn();
        dbcol_std.DataType = System.Type.GetType("System.Boolean");
        dbcol_std.ColumnName = "StudentEmailSent";
        dbTable_Students.Columns.Add(dbcol_std);

        dbcol_std = new DataColumn();
        dbcol_std.DataType = System.Type.GetType("System.String");
        dbcol_std.ColumnName = "StudentReason";
        dbTable_Students.Columns.Add(dbcol_std);


        // get all 'term_comments' into a data table called 'comment'
        DataTable comment = TelmeLio.DataAccess.RunSqlQuerywithDataTable("SELECT CommentNumber, Comment FROM " + sqltable_cmn + ";");
        // select primary contacts for each student
        string caml2 = string.Concat(@"SELECT scr2.StuRefNum , scr2.FamilyNumber , scr2.IsIncludeInMailings , scr2.RecordType , scr2.IsUsed , c.* FROM ",
            sqltable_std, " s2 JOIN ", sqltable_scntcts, " scr2 ON s2.StuRefNum = scr2.StuRefNum JOIN ",
            sqltable_cntcts, @" c ON scr2.FamRefNum = c.FamRefNum WHERE scr2.IsIncludeInMailings = 1 AND scr2.RecordType = 1 AND scr2.IsUsed = 1 ");

        // want a datatable with these stds
        DataTable dbTable_scntcts = TelmeLio.DataAccess.RunSqlQuerywithDataTable(@"SELECT DISTINCT s.StuRefNum , IFNULL(scr.FamRefNum, 0) AS FamRefNum , (CASE WHEN scr.FamilyNumber IS NULL THEN 0 ELSE scr.FamilyNumber END) AS FamilyNumber , s.StudentID , CONCAT(s.LastName, ', ', s.FirstName, ' ', IFNULL(s.MiddleName, ''), ' ', IFNULL(s.SuffixName, '')) AS StudentName , s.LastName , s.FirstName , s.MiddleName , s.SuffixName , s.LegalLastName , s.LegalFirstName , s.LegalMiddleName , s.LegalSuffixName , s.Grade , s.IsInHonorRoll , o.EmailAddress AS StudentEmail1 , o.EmailAddress2 AS StudentEmail2 , t.Teacher , (CASE WHEN s.Transported IS NULL THEN 0 ELSE s.Transported END) AS Transported , (CASE WHEN s.ResidentStatus IS NULL THEN 0 ELSE s.ResidentStatus END) AS ResidentStatus , sgo.Earned AS PrevCreditEarned , sgo.Attempted AS PrevCreditAttempted , sgo.GradePoints AS PrevGradePoints , sgo.PrevNumRaisedGrades , CONCAT(IFNULL(scr.FirstName,''), ' ', IFNULL(scr.LastName,'')) AS ContactName , scr.Address AS ContactAddress1 , scr.Address2 AS ContactAddress2 , CONCAT(scr.City, ', ', scr.State, '  ', scr.Zip) AS ContactCSZ , scr.Email AS ContactEmail1 , scr.Email2 AS ContactEmail2 , scr.Email3 AS ContactEmail3 , scr.Email4 AS ContactEmail4 , scr.Email5 AS ContactEmail5 , scr.Email6 AS ContactEmail6 , scr.Email7 AS ContactEmail7 , scr.Email8 AS ContactEmail8 , 0 AS ContactEmailSent , 0 AS StudentEmailSent , SPACE(40) AS Reason , SPACE(40) AS StudentReason , IFNULL(r.ReportCardHTML, '     ') AS ReportCardHTML FROM " +
            sqltable_std + " s JOIN " + sqltable_other + " sgo ON s.StuRefNum = sgo.StuRefNum JOIN " + sqltable_scntcts_oth +
            " o ON o.StuRefNum = s.StuRefNum LEFT JOIN " +
            sqltable_tch + " t ON t.TeacherNumber = s.Homeroom LEFT JOIN (" + caml2 + ") scr ON s.StuRefNum = scr.StuRefNum LEFT JOIN " +
            tblname_emails + " r ON r.StuRefNum = s.StuRefNum AND r.FamRefNum = scr.FamRefNum AND r.UserRecordNumber = " +
            current_user_id.ToString() +
            " WHERE s.DbBuildingNumber = " + lic_Number + " " + students_select + subFilter);

        // select grades
        string sqlGrades = "SELECT CAST(sg.StuRefNum AS SIGNED) AS StuRefNum , c.CourseNum , c.CourseName , c.Weight , c.GradCreditVal , c.GpaVal , c.CourseTermType , c.GradingSchemeID , c.IsReportCard , c.IsTermExam , c.IsHonorRoll , c.GradingScale , cs.SectionID , cs.Period , cs.TermCode , t.Teacher , gs.IsYearSem1Gr , gs.IsTermGrade , gs.IsSubTerm1Gr , gs.IsSubTerm2Gr , gs.IsSubTerm3Gr , gs.Divisor , sg.ExamGrade , sg.FromDate , sg.ToDate , SPACE(2) AS ExamGradeName , 0 AS Qtr1ExamGrade , SPACE(2) AS Qtr1ExamGradeName , sg.Qtr1Grade , SPACE(2) AS Qtr1GradeName , 0 AS Qtr2ExamGrade , SPACE(2) AS Qtr2ExamGradeName , sg.Qtr2Grade , SPACE(2) AS Qtr2GradeName , 0 AS Qtr3ExamGrade , SPACE(2) AS Qtr3ExamGradeName , sg.Qtr3Grade , SPACE(2) AS Qtr3GradeName , 0 AS Qtr4ExamGrade , SPACE(2) AS Qtr4ExamGradeName , sg.Qtr4Grade , SPACE(2) AS Qtr4GradeName , 0 AS Sem1ExamGrade , SPACE(2) AS Sem1ExamGradeName , sg.Sem1Grade , SPACE(2) AS Sem1GradeName , 0 AS Sem2ExamGrade , SPACE(2) AS Sem2ExamGradeName , sg.Sem2Grade , SPACE(2) AS Sem2GradeName , 0 AS Tri1ExamGrade , SPACE(2) AS Tri1ExamGradeName , sg.Tri1Grade , SPACE(2) AS Tri1GradeName , 0 AS Tri2ExamGrade , SPACE(2) AS Tri2ExamGradeName , sg.Tri2Grade , SPACE(2) AS Tri2GradeName , 0 AS Tri3ExamGrade , SPACE(2) AS Tri3ExamGradeName , sg.Tri3Grade , SPACE(2) AS Tri3GradeName , 0 AS Hex1ExamGrade , SPACE(2) AS Hex1ExamGradeName , sg.Hex1Grade , SPACE(2) AS Hex1GradeName , 0 AS Hex2ExamGrade , SPACE(2) AS Hex2ExamGradeName , sg.Hex2Grade , SPACE(2) AS Hex2GradeName , 0 AS Hex3ExamGrade , SPACE(2) AS Hex3ExamGradeName , sg.Hex3Grade , SPACE(2) AS Hex3GradeName , 0 AS Hex4ExamGrade , SPACE(2) AS Hex4ExamGradeName , sg.Hex4Grade , SPACE(2) AS Hex4GradeName , 0 AS Hex5ExamGrade , SPACE(2) AS Hex5ExamGradeName , sg.Hex5Grade , SPACE(2) AS Hex5GradeName , 0 AS Hex6ExamGrade , SPACE(2) AS Hex6ExamGradeName , sg.Hex6Grade , SPACE(2) AS Hex6GradeName , 0 AS SummerExamGrade , SPACE(2) AS SummerExamGradeName , sg.SummerGrade , SPACE(2) AS SummerGradeName , 0 AS YearExamGrade , SPACE(2) AS YearExamGradeName , sg.YearGrade , SPACE(2) AS YearGradeName , sg.TermComment , SPACE(40) AS TheComment , IFNULL(sg.CreditsEarnedOverride, 0) AS CreditsEarnedOverride , IFNULL(sg.CreditsAttemptedOverride, 0) AS CreditsAttemptedOverride , sg.Qtr2GradeMid , sg.Qtr4GradeMid FROM " +
            sqltable_std + " s JOIN " + sqltable_gr + " sg ON s.StuRefNum = sg.StuRefNum JOIN " + sqltable_scn + " cs ON cs.CourseNum = sg.Courses AND cs.SectionID = sg.Sections JOIN " + sqltable_crs + " c ON c.CourseNum = cs.CourseNum LEFT JOIN " + sqltable_tch + " t ON t.TeacherNumber = cs.Teacher JOIN " + sqltable_gs + " gs ON gs.GradingSchemeID = c.GradingSchemeID WHERE s.DbBuildingNumber = " +
            lic_Number + " AND cs.Period <> 255 AND cs.Period IS NOT NULL AND cs.TermCode <> 0 AND cs.TermCode IS NOT NULL " + students_select + termTypeAdd + " ORDER BY " + "FIND_IN_SET(IFNULL(cs.TermCode, 0), '2,4,5,8,11,12,9,13,14,3,6,7,10,15,16,1,17,35,0'), cs.Period, c.CourseName;";
        // Grade rows come from ScheduleGrades joined to section, course, teacher and grading
        // scheme, for the selected students and term codes. Sections with period 255, no period or
        // term code 0 are left out. The name, exam and TheComment columns start as placeholders
        // (SPACE(2), 0, SPACE(40)) and are filled in C# below. Rows are ordered by the fixed term
        // list in FIND_IN_SET, then by period and course name.
        DataTable dbTable_grades = TelmeLio.DataAccess.RunSqlQuerywithDataTable(sqlGrades);
        
        // First, set the comments and fill out TERM GRADE AND EXAM GRADE.
        for (int i = 0; i < dbTable_grades.Rows.Count; i++)
        {
            // For each grade row, the loop marks dated enrolments, turns grade numbers into names,
            // attaches the comment text and copies the exam grade into the term's exam column.
            // TermComment must not be null, or Convert.ToInt32 throws.
            int CommentNumber     = Convert.ToInt32(dbTable_grades.Rows[i]["TermComment"]);
            string fromDate       = dbTable_grades.Rows[i]["FromDate"].ToString();
            string toDate         = dbTable_grades.Rows[i]["ToDate"].ToString();
            
            // DBNull dates convert to an empty string, so only rows with a FromDate or ToDate
            // value get "**" appended to the course name.
            if (!string.IsNullOrEmpty(fromDate) || !string.IsNullOrEmpty(toDate))
            {
                dbTable_grades.Rows[i]["CourseName"] = dbTable_grades.Rows[i]["CourseName"] + "**";
            }

            // Each grade value row is checked against every term grade of the row. A term's name
            // is filled only when DisplayOnReportCard allows that term for the selected term, so
            // terms it rejects keep their two blanks. If two grade values share a LineNumber, the
            // later one wins.
            for (int j = 0; j < dbTable_grade_values.Rows.Count; j++)
            {
                int GradeNumber = Convert.ToInt32(dbTable_grade_values.Rows[j]["LineNumber"]);
                string GradeName = dbTable_grade_values.Rows[j]["Name"].ToString();

                // The exam grade name is set without a term check. The term check happens when the
                // exam grade is copied into a term exam column below.
                if (Convert.ToInt32(dbTable_grades.Rows[i]["ExamGrade"]) == GradeNumber)
                {
                    dbTable_grades.Rows[i]["ExamGradeName"] = GradeName;
                }
                if (Convert.ToInt32(dbTable_grades.Rows[i]["YearGrade"]) == GradeNumber)
                {
                    // The second argument is the term code of the grade column: 1 for year, 4 to 7
                    // for quarters, 2 and 3 for semesters, and 8 and 9 for the first two
                    // trimesters. Tri3, Hex1 to Hex6 and Summer are passed for the rest.
                    if (DorneNia.Grades.DisplayOnReportCard(selectedTerm, 1))
                    { 
                        dbTable_grades.Rows[i]["YearGradeName"] = GradeName;
                    }
                }
                // A grade number that matches no LineNumber leaves its name as two blanks, which
                // is what the report shows for that term.
                if (Convert.ToInt32(dbTable_grades.Rows[i]["Qtr1Grade"]) == GradeNumber)
                {
                    if (DorneNia.Grades.DisplayOnReportCard(selectedTerm, 4))
                    { 
                        dbTable_grades.Rows[i]["Qtr1GradeName"] = GradeName;
                    }
                }
                if (Convert.ToInt32(dbTable_grades.Rows[i]["Qtr2Grade"]) == GradeNumber)
                {
                    if (DorneNia.Grades.DisplayOnReportCard(selectedTerm, 5))
                    { 
                        dbTable_grades.Rows[i]["Qtr2GradeName"] = GradeName;
                    }
                }
                if (Convert.ToInt32(dbTable_grades.Rows[i]["Qtr3Grade"]) == GradeNumber)
                {
                    if (DorneNia.Grades.DisplayOnReportCard(selectedTerm, 6))
                    { 
                        dbTable_grades.Rows[i]["Qtr3GradeName"] = GradeName;
                    }
                }
                if (Convert.ToInt32(dbTable_grades.Rows[i]["Qtr4Grade"]) == GradeNumber)
                {
                    if (DorneNia.Grades.DisplayOnReportCard(selectedTerm, 7))
                    { 
                        dbTable_grades.Rows[i]["Qtr4GradeName"] = GradeName;
                    }
                }
                if (Convert.ToInt32(dbTable_grades.Rows[i]["Sem1Grade"]) == GradeNumber)
                {
                    if (DorneNia.Grades.DisplayOnReportCard(selectedTerm, 2))
                    { 
                        dbTable_grades.Rows[i]["Sem1GradeName"] = GradeName;
                    }
                }
                if (Convert.ToInt32(dbTable_grades.Rows[i]["Sem2Grade"]) == GradeNumber)
                {
                    if (DorneNia.Grades.DisplayOnReportCard(selectedTerm, 3))
                    { 
                        dbTable_grades.Rows[i]["Sem2GradeName"] = GradeName;
                    }
                }
                if (Convert.ToInt32(dbTable_grades.Rows[i]["Tri1Grade"]) == GradeNumber)
                {
                    if (DorneNia.Grades.DisplayOnReportCard(selectedTerm, 8))
                    { 
                        dbTable_grades.Rows[i]["Tri1GradeName"] = GradeName;
                    }
                }
                if (Convert.ToInt32(dbTable_grades.Rows[i]["Tri2Grade"]) == GradeNumber)
                {
                    if (DorneNia.Grades.DisplayOnReportCard(selectedTerm, 9))
                    { 
                        dbTable_grades.Rows[i]["Tri2GradeName"] = GradeName;
                    }
                }
                if (Convert.ToInt32(dbTable_grades.Rows[i]["Tri3Grade"]) == GradeNumber)
                {
                    // Tri3 is also used in the attendance, exam routing and merge code, so all of
                    // those must treat the third trimester the same way.
                    if (DorneNia.Grades.DisplayOnReportCard(selectedTerm, Tri3))
                    { 
                        dbTable_grades.Rows[i]["Tri3GradeName"] = GradeName;
                    }
                }
                if (Convert.ToInt32(dbTable_grades.Rows[i]["Hex1Grade"]) == GradeNumber)
                {
                    if (DorneNia.Grades.DisplayOnReportCard(selectedTerm, Hex1))
                    { 
                        dbTable_grades.Rows[i]["Hex1GradeName"] = GradeName;
                    }
                }
                if (Convert.ToInt32(dbTable_grades.Rows[i]["Hex2Grade"]) == GradeNumber)
                {
                    if (DorneNia.Grades.DisplayOnReportCard(selectedTerm, Hex2))
                    { 
                        dbTable_grades.Rows[i]["Hex2GradeName"] = GradeName;
                    }
                }
                if (Convert.ToInt32(dbTable_grades.Rows[i]["Hex3Grade"]) == GradeNumber)
                {
                    if (DorneNia.Grades.DisplayOnReportCard(selectedTerm, Hex3))
                    { 
                        dbTable_grades.Rows[i]["Hex3GradeName"] = GradeName;
                    }
                }
                if (Convert.ToInt32(dbTable_grades.Rows[i]["Hex4Grade"]) == GradeNumber)
                {
                    if (DorneNia.Grades.DisplayOnReportCard(selectedTerm, Hex4))
                    { 
                        dbTable_grades.Rows[i]["Hex4GradeName"] = GradeName;
                    }
                }
                if (Convert.ToInt32(dbTable_grades.Rows[i]["Hex5Grade"]) == GradeNumber)
                {
                    if (DorneNia.Grades.DisplayOnReportCard(selectedTerm, Hex5))
                    { 
                        dbTable_grades.Rows[i]["Hex5GradeName"] = GradeName;
                    }
                }
                if (Convert.ToInt32(dbTable_grades.Rows[i]["Hex6Grade"]) == GradeNumber)
                {
                    if (DorneNia.Grades.DisplayOnReportCard(selectedTerm, Hex6))
                    { 
                        dbTable_grades.Rows[i]["Hex6GradeName"] = GradeName;
                    }
                }
                // Summer grades follow the same rule as the other terms.
                if (Convert.ToInt32(dbTable_grades.Rows[i]["SummerGrade"]) == GradeNumber)
                {
                    if (DorneNia.Grades.DisplayOnReportCard(selectedTerm, Summer))
                    { 
                        dbTable_grades.Rows[i]["SummerGradeName"] = GradeName;
                    }
                }
            }

            // here we set the comments :)
            for (int k = 0; k < comment.Rows.Count; k++)
            {
                // Looks up the comment text by number. With no match, TheComment keeps its 40
                // blanks; with duplicate numbers, the last match wins.
                int commentNumber = Convert.ToInt32(comment.Rows[k]["CommentNumber"]);
                string ourComment = comment.Rows[k]["Comment"].ToString();
                if (CommentNumber == commentNumber)
                {
                    dbTable_grades.Rows[i]["TheComment"] = ourComment;
                }
            }

            // courseID here is the section's term code, not a course number, and the switches
            // below route on it.
            int courseID = Convert.ToInt32(dbTable_grades.Rows[i]["TermCode"]);
            int courseTermType = Convert.ToInt32(dbTable_grades.Rows[i]["CourseTermType"]);
            int exGrades = Convert.ToInt32(dbTable_grades.Rows[i]["ExamGrade"]);
            string exGradesName = dbTable_grades.Rows[i]["ExamGradeName"].ToString();
            // IsYearSem1Gr comes from the grading scheme and decides whether a year or YrTris
            // course has a single year exam instead of per-term exams.
            bool yearSem1Credit = Convert.ToBoolean(dbTable_grades.Rows[i]["IsYearSem1Gr"]);

            // Year courses (term type 1) and YrTris courses are routed first. Every path in this
            // block ends with continue, so the general switch below is never reached for them.
            if (courseTermType == 1 || courseTermType == YrTris)
            { // these are yearly and trimester courses
                // With IsYearSem1Gr set, only the row with term code 3 or Tri3 copies its exam
                // grade into the year exam columns. Rows of the course's other terms fill no exam
                // column.
                if (yearSem1Credit) 
                { // this is a year course so set the year exam grades
                    if (courseID == 3 || courseID == Tri3)
                    {
                        dbTable_grades.Rows[i]["YearExamGrade"] = exGrades;
                        dbTable_grades.Rows[i]["YearExamGradeName"] = exGradesName;
                    }
                    continue;
                }

                // Otherwise the exam goes to the semester, trimester or summer column of the row's
                // own term code, but only if that term is shown for the selected term. Quarter and
                // week codes leave all exam columns at 0 in this block.
                switch (courseID)
                {
                    case 2:
                        if (!DorneNia.Grades.DisplayOnReportCard(selectedTerm, 2)) { break; } // but not if not for our term
                        dbTable_grades.Rows[i]["Sem1ExamGrade"] = exGrades;
                        dbTable_grades.Rows[i]["Sem1ExamGradeName"] = exGradesName;
                        break;
                    case 3:
                        if (!DorneNia.Grades.DisplayOnReportCard(selectedTerm, 3)) { break; }
                        dbTable_grades.Rows[i]["Sem2ExamGrade"] = exGrades;
                        dbTable_grades.Rows[i]["Sem2ExamGradeName"] = exGradesName;
                        break;
                    case 8:
                        if (!DorneNia.Grades.DisplayOnReportCard(selectedTerm, 8)) { break; }
                        dbTable_grades.Rows[i]["Tri1ExamGrade"] = exGrades;
                        dbTable_grades.Rows[i]["Tri1ExamGradeName"] = exGradesName;
                        break;
                    case 9:
                        if (!DorneNia.Grades.DisplayOnReportCard(selectedTerm, 9)) { break; }
                        dbTable_grades.Rows[i]["Tri2ExamGrade"] = exGrades;
                        dbTable_grades.Rows[i]["Tri2ExamGradeName"] = exGradesName;
                        break;
                    case 10:
                        if (!DorneNia.Grades.DisplayOnReportCard(selectedTerm, Tri3)) { break; }
                        dbTable_grades.Rows[i]["Tri3ExamGrade"] = exGrades;
                        dbTable_grades.Rows[i]["Tri3ExamGradeName"] = exGradesName;
                        break;
                    case 35:
                        if (!DorneNia.Grades.DisplayOnReportCard(selectedTerm, Summer)) { break; }
                        dbTable_grades.Rows[i]["SummerExamGrade"] = exGrades;
                        dbTable_grades.Rows[i]["SummerExamGradeName"] = exGradesName;
                        break;
                }

                continue;
            }
            
            // General routing for all other courses. Quarter codes 4 and 5 fill the Sem1 exam
            // columns, and codes 6 and 7 fill Sem2. Week codes 11 and 12 fill Tri1, 13 and 14 fill
            // Tri2, and 15 and 16 fill Tri3. Each write is skipped when DisplayOnReportCard
            // rejects the matching term for the selected term.
            switch (courseID)
            {
                // these are quarter, semester, trimester, week and summer classes
                case 2:
                    if (!DorneNia.Grades.DisplayOnReportCard(selectedTerm, 2)) { break; }
                    dbTable_grades.Rows[i]["Sem1ExamGrade"] = exGrades;
                    dbTable_grades.Rows[i]["Sem1ExamGradeName"] = exGradesName;
                    break;
                case 3:
                    if (!DorneNia.Grades.DisplayOnReportCard(selectedTerm, 3)) { break; }
                    dbTable_grades.Rows[i]["Sem2ExamGrade"] = exGrades;
                    dbTable_grades.Rows[i]["Sem2ExamGradeName"] = exGradesName;
                    break;
                case 4:
                    if (!DorneNia.Grades.DisplayOnReportCard(selectedTerm, 4)) { break; }
                    dbTable_grades.Rows[i]["Sem1ExamGrade"] = exGrades;
                    dbTable_grades.Rows[i]["Sem1ExamGradeName"] = exGradesName;
                    break;
                case 5:
                    if (!DorneNia.Grades.DisplayOnReportCard(selectedTerm, 5)) { break; }
                    dbTable_grades.Rows[i]["Sem1ExamGrade"] = exGrades;
                    dbTable_grades.Rows[i]["Sem1ExamGradeName"] = exGradesName;
                    break;
                case 6:
                    if (!DorneNia.Grades.DisplayOnReportCard(selectedTerm, 6)) { break; }
                    dbTable_grades.Rows[i]["Sem2ExamGrade"] = exGrades;
                    dbTable_grades.Rows[i]["Sem2ExamGradeName"] = exGradesName;
                    break;
                case 7:
                    if (!DorneNia.Grades.DisplayOnReportCard(selectedTerm, 7)) { break; }
                    dbTable_grades.Rows[i]["Sem2ExamGrade"] = exGrades;
                    dbTable_grades.Rows[i]["Sem2ExamGradeName"] = exGradesName;
                    break;
                case 8:
                    if (!DorneNia.Grades.DisplayOnReportCard(selectedTerm, 8)) { break; }
                    dbTable_grades.Rows[i]["Tri1ExamGrade"] = exGrades;
                    dbTable_grades.Rows[i]["Tri1ExamGradeName"] = exGradesName;
                    break;
                case 9:
                    if (!DorneNia.Grades.DisplayOnReportCard(selectedTerm, 9)) { break; }
                    dbTable_grades.Rows[i]["Tri2ExamGrade"] = exGrades;
                    dbTable_grades.Rows[i]["Tri2ExamGradeName"] = exGradesName;
                    break;
                case 10:
                    if (!DorneNia.Grades.DisplayOnReportCard(selectedTerm, Tri3)) { break; }
                    dbTable_grades.Rows[i]["Tri3ExamGrade"] = exGrades;
                    dbTable_grades.Rows[i]["Tri3ExamGradeName"] = exGradesName;
                    break;
                // Week rows are checked against Hex1 to Hex6, yet they write into the trimester
                // exam columns in pairs of weeks.
                case 11: // weeks
                    if (!DorneNia.Grades.DisplayOnReportCard(selectedTerm, Hex1)) { break; }
                    dbTable_grades.Rows[i]["Tri1ExamGrade"] = exGrades;
                    dbTable_grades.Rows[i]["Tri1ExamGradeName"] = exGradesName;
                    break;
                case 12:
                    if (!DorneNia.Grades.DisplayOnReportCard(selectedTerm, Hex2)) { break; }
                    dbTable_grades.Rows[i]["Tri1ExamGrade"] = exGrades;
                    dbTable_grades.Rows[i]["Tri1ExamGradeName"] = exGradesName;
                    break;
                case 13:
                    if (!DorneNia.Grades.DisplayOnReportCard(selectedTerm, Hex3)) { break; }
                    dbTable_grades.Rows[i]["Tri2ExamGrade"] = exGrades;
                    dbTable_grades.Rows[i]["Tri2ExamGradeName"] = exGradesName;
                    break;
                case 14:
                    if (!DorneNia.Grades.DisplayOnReportCard(selectedTerm, Hex4)) { break; }
                    dbTable_grades.Rows[i]["Tri2ExamGrade"] = exGrades;
                    dbTable_grades.Rows[i]["Tri2ExamGradeName"] = exGradesName;
                    break;
                case 15:
                    if (!DorneNia.Grades.DisplayOnReportCard(selectedTerm, Hex5)) { break; }
                    dbTable_grades.Rows[i]["Tri3ExamGrade"] = exGrades;
                    dbTable_grades.Rows[i]["Tri3ExamGradeName"] = exGradesName;
                    break;
                case 16:
                    if (!DorneNia.Grades.DisplayOnReportCard(selectedTerm, Hex6)) { break; }
                    dbTable_grades.Rows[i]["Tri3ExamGrade"] = exGrades;
                    dbTable_grades.Rows[i]["Tri3ExamGradeName"] = exGradesName;
                    break;
                case 35:
                    if (!DorneNia.Grades.DisplayOnReportCard(selectedTerm, Summer)) { break; }
                    dbTable_grades.Rows[i]["SummerExamGrade"] = exGrades;
                    dbTable_grades.Rows[i]["SummerExamGradeName"] = exGradesName;
                    break;
            }
        }
        
        // here we get the attendance data
        DataTable dbTable_scheduledays = RalraTo.Attendance.CalcAttendanceSpecialDays(
            "SELECT s.StuRefNum , s.Grade , CASE WHEN s.Grade=0 THEN s.KindergartenGroup ELSE 0 END AS KindergartenGroup , a.DayNumber , a.AmCode , a.PmCode FROM " +
            sqltable_std + " s JOIN " + sqltable_att + " a ON s.StuRefNum = a.StuRefNum WHERE s.DbBuildingNumber = " +
            lic_Number + " AND (a.AmCode!=0 OR a.PmCode!=0) AND s.IncludeInAttendance = 1 " + students_select +
            ";");

        // The admin info table name is built with a second argument of 0, unlike the other
        // year-and-building names. Its FirstSchoolDayNumber is where the count for the first
        // period starts.
        string scheduleyear = SqlTableDefinitions.GetYearAndBuildingNumTablename("SysInfo_AdminInfo", 0);
        // Rows[0] needs the admin table to hold at least one row; an empty table throws here.
        int firstday = Convert.ToInt32(TelmeLio.DataAccess.RunSqlQuerywithDataTable("SELECT FirstSchoolDayNumber FROM " + scheduleyear + ";").Rows[0]["FirstSchoolDayNumber"]);

        // Uses the same term-to-day mapping as cormsTable, but keyed by start date and limited to
        // summer (code 35). It gives the first day of the summer count and is read only in the
        // summer case.
        DataTable cormsTable_noExclude = TelmeLio.DataAccess.RunSqlQuerywithDataTable(
                String.Concat("SELECT td.TermCode , IFNULL(d.DayNumber, 0) AS DayNumber FROM ", tblname_tdates,
                    " td LEFT JOIN ", tblname_scheduleday, " d ON td.StartDate = d.DayDate WHERE td.TermCode = 35;"));

        // These six tables are filled by reference inside ObtainAttendanceByTerm, one per period.
        // A period the helper does not fill stays null.
        DataTable SchDaysA_termnoDays1 = null;
        DataTable SchDaysA_termnoDays2 = null;
        DataTable SchDaysA_termnoDays3 = null;
        DataTable SchDaysA_termnoDays4 = null;
        DataTable SchDaysA_termnoDays5 = null;
        DataTable SchDaysA_termnoDays6 = null;

        // The boundaries are passed in period order, so the helper gets the end day of period one
        // first and of period six last. For term types with fewer periods, the unused slots hold
        // 0.
        int[] termWeekDaysA = { DayNumberQ1to2, DayNumberQ2to3, DayNumberQ3to4, 
            DayNumberQ4toE, DayNumberWk4to5, DayNumberWk5to6 };

        // Both the term type and the selected term go in, together with the special-day table,
        // which is passed by ref and may be replaced.
        RalraTo.Attendance_thread_safe.ObtainAttendanceByTerm(ddl_term_types_selected_val, selectedTerm, termWeekDaysA,
            ref dbTable_scheduledays, ref SchDaysA_termnoDays1, 
            ref SchDaysA_termnoDays2, ref SchDaysA_termnoDays3, ref SchDaysA_termnoDays4,
            ref SchDaysA_termnoDays5, ref SchDaysA_termnoDays6);

        // attendanceData1 to attendanceData6 are the per-period tables used by the counts below,
        // one for each of periods one to six.
        DataTable attendanceData1 = SchDaysA_termnoDays1;
        DataTable attendanceData2 = SchDaysA_termnoDays2;
        DataTable attendanceData3 = SchDaysA_termnoDays3;
        DataTable attendanceData4 = SchDaysA_termnoDays4;
        DataTable attendanceData5 = SchDaysA_termnoDays5;
        DataTable attendanceData6 = SchDaysA_termnoDays6;

        // The number of decimal places for every GPA shown, set per client.
        int rounding = Lic_Specs.RoundGPAToXPlacesClientSetting(clientNum);
        // One pass per row of the main student query. That query joins the primary-contact
        // subquery caml2, which takes contacts flagged for mailings, with record type 1 and in
        // use. A student with two such contacts has two rows and is processed twice; a student
        // with none has one row with null contact fields and FamRefNum and FamilyNumber of 0.
        // Students without a ScheduleGradesOther or StuContactRefOther row are absent, since those
        // joins are inner.
        for (int i = 0; i < dbTable_scntcts.Rows.Count; i++)
        {
            long StdRef           = Convert.ToInt64(dbTable_scntcts.Rows[i]["StuRefNum"]);
            long FamRef           = Convert.ToInt64(dbTable_scntcts.Rows[i]["FamRefNum"]);
            int FamilyNumber      = Convert.ToInt32(dbTable_scntcts.Rows[i]["FamilyNumber"]);
            long StudentID        = Convert.ToInt64(dbTable_scntcts.Rows[i]["StudentID"]);
            string StudentName    = dbTable_scntcts.Rows[i]["StudentName"].ToString();
            
            // With the legal-name option, Student.GetLegalNameLFMS rebuilds the name from the
            // row's Legal* columns. The name from the query is "Last, First Middle Suffix", with
            // blanks for missing parts.
            if (bLegalName)
            {
                StudentName       = Student.GetLegalNameLFMS(dbTable_scntcts.Rows[i]);
            }

            // A student with no homeroom teacher gets an empty advisor name, because
            // DBNull.ToString() returns an empty string.
            string STuTeacher    = dbTable_scntcts.Rows[i]["Teacher"].ToString();
            int StudentGrade      = Convert.ToInt32(dbTable_scntcts.Rows[i]["Grade"]);

            // ResidentStatus defaults to 0 in the query and is passed to each GPA call.
            int ResidentStatus = Convert.ToInt32(dbTable_scntcts.Rows[i]["ResidentStatus"]);

            // IsInHonorRoll decides whether honor roll levels are checked at all.
            // Convert.ToBoolean needs it to hold a value.
            bool IsInHonorRoll = Convert.ToBoolean(dbTable_scntcts.Rows[i]["IsInHonorRoll"]);
            string StudentEmail1  = dbTable_scntcts.Rows[i]["StudentEmail1"].ToString();
            string StudentEmail2  = dbTable_scntcts.Rows[i]["StudentEmail2"].ToString();
            // Previous credits and grade points are rounded to three places, away from zero,
            // before they feed the year GPA, cumulative GPA and credit calls; for example, 0.0625
            // becomes 0.063.
            double previousCreditEarned = Convert.ToDouble(dbTable_scntcts.Rows[i]["PrevCreditEarned"]);
            previousCreditEarned = Math.Round(previousCreditEarned, 3, MidpointRounding.AwayFromZero);
            double previousCreditAttempted = Convert.ToDouble(dbTable_scntcts.Rows[i]["PrevCreditAttempted"]);
            previousCreditAttempted = Math.Round(previousCreditAttempted, 3, MidpointRounding.AwayFromZero);
            double previousGradePoints = Convert.ToDouble(dbTable_scntcts.Rows[i]["PrevGradePoints"]);
            previousGradePoints = Math.Round(previousGradePoints, 3, MidpointRounding.AwayFromZero);
            // The count of previously raised grades is passed unchanged to both the year and the
            // cumulative GPA calls.
            int PreviousNumRaisedGrades = Convert.ToInt32(dbTable_scntcts.Rows[i]["PrevNumRaisedGrades"]);

            // contacts
            string contactName    = dbTable_scntcts.Rows[i]["ContactName"].ToString();
            // Contact fields are null for a student without a qualifying contact and become empty
            // strings here. ContactCSZ is empty in that case too, because MySQL CONCAT returns
            // null when any part is null.
            string contactAddress1 = dbTable_scntcts.Rows[i]["ContactAddress1"].ToString();
            string contactAddress2 = dbTable_scntcts.Rows[i]["ContactAddress2"].ToString();
            string contactCSZ     = dbTable_scntcts.Rows[i]["ContactCSZ"].ToString();
            string contactEmail1  = dbTable_scntcts.Rows[i]["ContactEmail1"].ToString();
            string contactEmail2  = dbTable_scntcts.Rows[i]["ContactEmail2"].ToString();
            string contactEmail3  = dbTable_scntcts.Rows[i]["ContactEmail3"].ToString();
            string contactEmail4  = dbTable_scntcts.Rows[i]["ContactEmail4"].ToString();
            string contactEmail5  = dbTable_scntcts.Rows[i]["ContactEmail5"].ToString();
            string contactEmail6  = dbTable_scntcts.Rows[i]["ContactEmail6"].ToString();
            string contactEmail7  = dbTable_scntcts.Rows[i]["ContactEmail7"].ToString();
            string contactEmail8  = dbTable_scntcts.Rows[i]["ContactEmail8"].ToString();

            // report card html
            byte[] reportCardHTML = (byte[])dbTable_scntcts.Rows[i]["ReportCardHTML"];

            // set our DataView to only display current grades for this row
            DataView dv2 = new DataView(dbTable_grades) { RowFilter = "StuRefNum = " + StdRef.ToString() };
            // dbTable_g2 is a copy of only this student's grade rows, and every GPA, credit and
            // honor roll call for the student works on it. It still holds rows of every term code
            // the grade query returned.
            DataTable dbTable_g2 = dv2.ToTable(); 

            // The two credit totals and cantGetGPA are shared by reference across the three GPA
            // calls and are not reset between them, so each call starts from what the previous one
            // left.
            double allCreditAttempted = 0.0D;
            double allCreditsEarned               = 0.0D;
            bool cantGetGPA = false;
            double stdTermGPA =
                    DorneNia.Grades.CalculateTermGPA(true,
                        dbTable_g2,
                        dbTable_grade_values,
                        StudentGrade,
                        selectedTerm,
                        clientNum,
                        schoolSpecsYear,
                        ResidentStatus,
                        ref cantGetGPA, ref allCreditAttempted, ref allCreditsEarned);
            // The flag is copied right after each call, because the next call receives the same
            // variable.
            bool cantGetTermGPACOPY = cantGetGPA;

            // Year GPA uses the selected term with the second flag false. The cumulative call
            // below uses the cumulative GPA term with the flag true. Both add the previous grade
            // points, previous attempted credits and previously raised grades.
            double stdYearGPA =
                    DorneNia.Grades.CalculateYearCumGPA(true, false, 
                        dbTable_g2, 
                        dbTable_grade_values, 
                        StudentGrade, 
                        selectedTerm, 
                        clientNum,
                        schoolSpecsYear,
                        ResidentStatus,
                        previousGradePoints,
                        previousCreditAttempted,
                        PreviousNumRaisedGrades,
                        ref cantGetGPA, ref allCreditAttempted, ref allCreditsEarned);
            // This copy records the flag as the year call left it. That includes any true value
            // carried over from the term call, unless the year call clears it.
            bool cantGetYearCOPY = cantGetGPA;

            double stdCUMGPA =
                    DorneNia.Grades.CalculateYearCumGPA(true, true, 
                        dbTable_g2, 
                        dbTable_grade_values, 
                        StudentGrade,
                        cumInfoGpaTerm2, 
                        clientNum, 
                        schoolSpecsYear,
                        ResidentStatus,
                        previousGradePoints,
                        previousCreditAttempted,
                        PreviousNumRaisedGrades,
                        ref cantGetGPA, ref allCreditAttempted, ref allCreditsEarned);
            // This copy records the flag after the cumulative call, with the same carry-over as
            // the year copy.
            bool cantGetCumCOPY = cantGetGPA;

            string CUMGPA = "";
            string termGPA = "";
            string YearGPA = "";

            // Each GPA is rounded away from zero to the client's number of places and formatted
            // with the N format of that width. With 2 places, 3.125 becomes 3.13 and is shown as
            // "3.13", where banker's rounding would give 3.12.
            stdCUMGPA = Math.Round(stdCUMGPA, rounding, MidpointRounding.AwayFromZero);
            CUMGPA = stdCUMGPA.ToString("N" + rounding.ToString());

            stdTermGPA = Math.Round(stdTermGPA, rounding, MidpointRounding.AwayFromZero);
            termGPA = stdTermGPA.ToString("N" + rounding.ToString());

            stdYearGPA = Math.Round(stdYearGPA, rounding, MidpointRounding.AwayFromZero);
            YearGPA = stdYearGPA.ToString("N" + rounding.ToString());

            // Cumulative credits use the cumulative GPA term and add the rounded previous credits
            // earned.
            double cumulativeCredits = DorneNia.Grades.CalculateCumCredit(dbTable_g2,
                dbTable_grade_values, 
                StudentGrade, 
                cumInfoGpaTerm2, 
                previousCreditEarned);

            // The student row is added before attendance, rank and honor roll are worked out. The
            // later code relies on this when it writes ClassRank and HonorRollName through
            // Rows[i].
            DataRow NewRow7 = dbTable_Students.NewRow();
            NewRow7["StuRefNum"] = StdRef;
            NewRow7["FamRefNum"] = FamRef;
            NewRow7["FamilyNumber"] = FamilyNumber;
            // The advisor name is the homeroom teacher looked up in the main query.
            NewRow7["AdvisorName"] = STuTeacher;
            NewRow7["StudentGrade"] = StudentGrade;
            NewRow7["StudentName"] = StudentName;
            NewRow7["StudentID"] = StudentID;
            NewRow7["StudentEmail1"] = StudentEmail1;
            NewRow7["StudentEmail2"] = StudentEmail2;

            // ClassRank starts blank and is filled only when ranks are included and the student is
            // ranked.
            NewRow7["ClassRank"] = "";

            NewRow7["ContactName"] = contactName;
            NewRow7["ContactAddress1"] = contactAddress1;
            NewRow7["ContactAddress2"] = contactAddress2;
            NewRow7["ContactCSZ"] = contactCSZ;
            NewRow7["ContactEmail1"] = contactEmail1;
            NewRow7["ContactEmail2"] = contactEmail2;
            NewRow7["ContactEmail3"] = contactEmail3;
            NewRow7["ContactEmail4"] = contactEmail4;
            NewRow7["ContactEmail5"] = contactEmail5;
            NewRow7["ContactEmail6"] = contactEmail6;
            NewRow7["ContactEmail7"] = contactEmail7;
            NewRow7["ContactEmail8"] = contactEmail8;

            NewRow7["ContactEmailSent"] = 0;
            NewRow7["StudentEmailSent"] = 0;

            // The stored HTML from the query is passed through unchanged.
            NewRow7["ReportCardHTML"] = reportCardHTML;

            // A "*" after a GPA marks that cantGetGPA was set when the matching call returned, for
            // example "3.13*".
            if (cantGetTermGPACOPY) { NewRow7["TermGPA"] = termGPA + "*"; } else { NewRow7["TermGPA"] = termGPA; }
            if (cantGetYearCOPY) { NewRow7["YearGPA"] = YearGPA + "*"; } else { NewRow7["YearGPA"] = YearGPA; }
            if (cantGetCumCOPY) { NewRow7["CumGPA"] = CUMGPA + "*"; } else { NewRow7["CumGPA"] = CUMGPA; }
            
            // Credits always show three decimals, so 12.5 gives "12.500".
            NewRow7["GradCredits"] = cumulativeCredits.ToString("N3");
            dbTable_Students.Rows.Add(NewRow7);

            // All 96 counters start at 0 for each student: six kinds (absent excused, unexcused
            // and total; tardy excused, unexcused and total) times 16 periods. Only those of the
            // chosen term type, up to the selected period, get values; all others stay 0 in the
            // rows.
            double attendanceAbsentUnexcusedQ1 = 0.0;
            double attendanceAbsentUnexcusedQ2 = 0.0;
            double attendanceAbsentUnexcusedQ3 = 0.0;
            double attendanceAbsentUnexcusedQ4 = 0.0;
            double attendanceAbsentUnexcusedS1 = 0.0;
            double attendanceAbsentUnexcusedS2 = 0.0;
            double attendanceAbsentUnexcusedT1 = 0.0;
            double attendanceAbsentUnexcusedT2 = 0.0;
            double attendanceAbsentUnexcusedT3 = 0.0;
            double attendanceAbsentUnexcusedH1 = 0.0;
            double attendanceAbsentUnexcusedH2 = 0.0;
            double attendanceAbsentUnexcusedH3 = 0.0;
            double attendanceAbsentUnexcusedH4 = 0.0;
            double attendanceAbsentUnexcusedH5 = 0.0;
            double attendanceAbsentUnexcusedH6 = 0.0;
            double attendanceAbsentUnexcusedSummer = 0.0;
            
            double attendanceAbsentExcusedQ1 = 0.0;
            double attendanceAbsentExcusedQ2 = 0.0;
            double attendanceAbsentExcusedQ3 = 0.0;
            double attendanceAbsentExcusedQ4 = 0.0;
            double attendanceAbsentExcusedS1 = 0.0;
            double attendanceAbsentExcusedS2 = 0.0;
            double attendanceAbsentExcusedT1 = 0.0;
            double attendanceAbsentExcusedT2 = 0.0;
            double attendanceAbsentExcusedT3 = 0.0;
            double attendanceAbsentExcusedH1 = 0.0;
            double attendanceAbsentExcusedH2 = 0.0;
            double attendanceAbsentExcusedH3 = 0.0;
            double attendanceAbsentExcusedH4 = 0.0;
            double attendanceAbsentExcusedH5 = 0.0;
            double attendanceAbsentExcusedH6 = 0.0;
            double attendanceAbsentExcusedSummer = 0.0;
                       
            double attendanceAbsentQ1 = 0.0;
            double attendanceAbsentQ2 = 0.0;
            double attendanceAbsentQ3 = 0.0;
            double attendanceAbsentQ4 = 0.0;
            double attendanceAbsentS1 = 0.0;
            double attendanceAbsentS2 = 0.0;
            double attendanceAbsentT1 = 0.0;
            double attendanceAbsentT2 = 0.0;
            double attendanceAbsentT3 = 0.0;
            double attendanceAbsentH1 = 0.0;
            double attendanceAbsentH2 = 0.0;
            double attendanceAbsentH3 = 0.0;
            double attendanceAbsentH4 = 0.0;
            double attendanceAbsentH5 = 0.0;
            double attendanceAbsentH6 = 0.0;
            double attendanceAbsentSummer = 0.0;
            
            double attendanceTardyExcusedQ1 = 0.0;
            double attendanceTardyExcusedQ2 = 0.0;
            double attendanceTardyExcusedQ3 = 0.0;
            double attendanceTardyExcusedQ4 = 0.0;
            double attendanceTardyExcusedS1 = 0.0;
            double attendanceTardyExcusedS2 = 0.0;
            double attendanceTardyExcusedT1 = 0.0;
            double attendanceTardyExcusedT2 = 0.0;
            double attendanceTardyExcusedT3 = 0.0;
            double attendanceTardyExcusedH1 = 0.0;
            double attendanceTardyExcusedH2 = 0.0;
            double attendanceTardyExcusedH3 = 0.0;
            double attendanceTardyExcusedH4 = 0.0;
            double attendanceTardyExcusedH5 = 0.0;
            double attendanceTardyExcusedH6 = 0.0;
            double attendanceTardyExcusedSummer = 0.0;

            double attendanceTardyUnexcusedQ1 = 0.0;
            double attendanceTardyUnexcusedQ2 = 0.0;
            double attendanceTardyUnexcusedQ3 = 0.0;
            double attendanceTardyUnexcusedQ4 = 0.0;
            double attendanceTardyUnexcusedS1 = 0.0;
            double attendanceTardyUnexcusedS2 = 0.0;
            double attendanceTardyUnexcusedT1 = 0.0;
            double attendanceTardyUnexcusedT2 = 0.0;
            double attendanceTardyUnexcusedT3 = 0.0;
            double attendanceTardyUnexcusedH1 = 0.0;
            double attendanceTardyUnexcusedH2 = 0.0;
            double attendanceTardyUnexcusedH3 = 0.0;
            double attendanceTardyUnexcusedH4 = 0.0;
            double attendanceTardyUnexcusedH5 = 0.0;
            double attendanceTardyUnexcusedH6 = 0.0;
            double attendanceTardyUnexcusedSummer = 0.0;
                       
            double attendanceTardyQ1 = 0.0;
            double attendanceTardyQ2 = 0.0;
            double attendanceTardyQ3 = 0.0;
            double attendanceTardyQ4 = 0.0;
            double attendanceTardyS1 = 0.0;
            double attendanceTardyS2 = 0.0;
            double attendanceTardyT1 = 0.0;
            double attendanceTardyT2 = 0.0;
            double attendanceTardyT3 = 0.0;
            double attendanceTardyH1 = 0.0;
            double attendanceTardyH2 = 0.0;
            double attendanceTardyH3 = 0.0;
            double attendanceTardyH4 = 0.0;
            double attendanceTardyH5 = 0.0;
            double attendanceTardyH6 = 0.0;
            double attendanceTardySummer = 0.0;

            // attendance counts for each term up to the selected one
            switch (ddl_term_types_selected_val)
            {
                // Counts are filled cumulatively by period. Choosing the Nth period fills periods
                // one to N, each from its own table and its own day range. The first range starts
                // at firstday, and each later range starts the day after the previous end. With
                // quarter ends 45 and 90 and Q2 selected, Q1 counts days firstday to 45 from
                // attendanceData1, and Q2 counts days 46 to 90 from attendanceData2.
                case 4: // quarters
                    // Q1
                    if (selectedTerm == 4)
                    {
                        // Each counting call returns a table whose first row holds AbsentExcused,
                        // AbsentUnexcused, AbsentTotal, TardyExcused, TardyUnexcused and
                        // TardyTotal for this student within the given days.
                        DataTable dbTable_scheduledaysByTerm = RalraTo.Attendance_thread_safe.CalculateStudentAttendanceCounts(StdRef, attendanceData1, firstday, DayNumberQ1to2);
                        
                        attendanceAbsentExcusedQ1       = Convert.ToDouble(dbTable_scheduledaysByTerm.Rows[0]["AbsentExcused"]);
                        attendanceAbsentUnexcusedQ1     = Convert.ToDouble(dbTable_scheduledaysByTerm.Rows[0]["AbsentUnexcused"]);
                        attendanceAbsentQ1              = Convert.ToDouble(dbTable_scheduledaysByTerm.Rows[0]["AbsentTotal"]);
                        attendanceTardyExcusedQ1        = Convert.ToDouble(dbTable_scheduledaysByTerm.Rows[0]["TardyExcused"]);
                        attendanceTardyUnexcusedQ1      = Convert.ToDouble(dbTable_scheduledaysByTerm.Rows[0]["TardyUnexcused"]);
                        attendanceTardyQ1               = Convert.ToDouble(dbTable_scheduledaysByTerm.Rows[0]["TardyTotal"]);
                    }
                    
                    // Q2
                    if (selectedTerm == 5)
                    {
                        // Q2 repeats the Q1 count before adding its own, so each earlier quarter's
                        // column is filled whichever later quarter is chosen.
                        DataTable dbTable_scheduledaysByTerm = RalraTo.Attendance_thread_safe.CalculateStudentAttendanceCounts(StdRef, attendanceData1, firstday, DayNumberQ1to2);
                        
                        attendanceAbsentExcusedQ1       = Convert.ToDouble(dbTable_scheduledaysByTerm.Rows[0]["AbsentExcused"]);
                        attendanceAbsentUnexcusedQ1     = Convert.ToDouble(dbTable_scheduledaysByTerm.Rows[0]["AbsentUnexcused"]);
                        attendanceAbsentQ1              = Convert.ToDouble(dbTable_scheduledaysByTerm.Rows[0]["AbsentTotal"]);
                        attendanceTardyExcusedQ1        = Convert.ToDouble(dbTable_scheduledaysByTerm.Rows[0]["TardyExcused"]);
                        attendanceTardyUnexcusedQ1      = Convert.ToDouble(dbTable_scheduledaysByTerm.Rows[0]["TardyUnexcused"]);
                        attendanceTardyQ1               = Convert.ToDouble(dbTable_scheduledaysByTerm.Rows[0]["TardyTotal"]);

                        // The range starts one day after the end of Q1, so a boundary day is
                        // counted in one quarter only.
                        DataTable dbTable_scheduledaysByTerm6 = RalraTo.Attendance_thread_safe.CalculateStudentAttendanceCounts(StdRef, attendanceData2, DayNumberQ1to2 + 1, DayNumberQ2to3);
                        
                        attendanceAbsentExcusedQ2       = Convert.ToDouble(dbTable_scheduledaysByTerm6.Rows[0]["AbsentExcused"]);
                        attendanceAbsentUnexcusedQ2     = Convert.ToDouble(dbTable_scheduledaysByTerm6.Rows[0]["AbsentUnexcused"]);
                        attendanceAbsentQ2              = Convert.ToDouble(dbTable_scheduledaysByTerm6.Rows[0]["AbsentTotal"]);
                        attendanceTardyExcusedQ2        = Convert.ToDouble(dbTable_scheduledaysByTerm6.Rows[0]["TardyExcused"]);
                        attendanceTardyUnexcusedQ2      = Convert.ToDouble(dbTable_scheduledaysByTerm6.Rows[0]["TardyUnexcused"]);
                        attendanceTardyQ2               = Convert.ToDouble(dbTable_scheduledaysByTerm6.Rows[0]["TardyTotal"]);
                    }
                    
                    // Q3
                    if (selectedTerm == 6)
                    {
                        // Q3 adds a third range from attendanceData3, ending at DayNumberQ3to4.
                        DataTable dbTable_scheduledaysByTerm7  = RalraTo.Attendance_thread_safe.CalculateStudentAttendanceCounts(StdRef, attendanceData1, firstday, DayNumberQ1to2);
                        
                        attendanceAbsentExcusedQ1       = Convert.ToDouble(dbTable_scheduledaysByTerm7.Rows[0]["AbsentExcused"]);
                        attendanceAbsentUnexcusedQ1     = Convert.ToDouble(dbTable_scheduledaysByTerm7.Rows[0]["AbsentUnexcused"]);
                        attendanceAbsentQ1              = Convert.ToDouble(dbTable_scheduledaysByTerm7.Rows[0]["AbsentTotal"]);
                        attendanceTardyExcusedQ1        = Convert.ToDouble(dbTable_scheduledaysByTerm7.Rows[0]["TardyExcused"]);
                        attendanceTardyUnexcusedQ1      = Convert.ToDouble(dbTable_scheduledaysByTerm7.Rows[0]["TardyUnexcused"]);
                        attendanceTardyQ1               = Convert.ToDouble(dbTable_scheduledaysByTerm7.Rows[0]["TardyTotal"]);

                        DataTable dbTable_scheduledaysByTerm6 = RalraTo.Attendance_thread_safe.CalculateStudentAttendanceCounts(StdRef, attendanceData2, DayNumberQ1to2 + 1, DayNumberQ2to3);
                        
                        attendanceAbsentExcusedQ2       = Convert.ToDouble(dbTable_scheduledaysByTerm6.Rows[0]["AbsentExcused"]);
                        attendanceAbsentUnexcusedQ2     = Convert.ToDouble(dbTable_scheduledaysByTerm6.Rows[0]["AbsentUnexcused"]);
                        attendanceAbsentQ2              = Convert.ToDouble(dbTable_scheduledaysByTerm6.Rows[0]["AbsentTotal"]);
                        attendanceTardyExcusedQ2        = Convert.ToDouble(dbTable_scheduledaysByTerm6.Rows[0]["TardyExcused"]);
                        attendanceTardyUnexcusedQ2      = Convert.ToDouble(dbTable_scheduledaysByTerm6.Rows[0]["TardyUnexcused"]);
                        attendanceTardyQ2               = Convert.ToDouble(dbTable_scheduledaysByTerm6.Rows[0]["TardyTotal"]);

                        DataTable dbTable_scheduledaysByTerm7m = RalraTo.Attendance_thread_safe.CalculateStudentAttendanceCounts(StdRef, attendanceData3, DayNumberQ2to3 + 1, DayNumberQ3to4);
                        
                        attendanceAbsentExcusedQ3       = Convert.ToDouble(dbTable_scheduledaysByTerm7m.Rows[0]["AbsentExcused"]);
                        attendanceAbsentUnexcusedQ3     = Convert.ToDouble(dbTable_scheduledaysByTerm7m.Rows[0]["AbsentUnexcused"]);
                        attendanceAbsentQ3              = Convert.ToDouble(dbTable_scheduledaysByTerm7m.Rows[0]["AbsentTotal"]);
                        attendanceTardyExcusedQ3        = Convert.ToDouble(dbTable_scheduledaysByTerm7m.Rows[0]["TardyExcused"]);
                        attendanceTardyUnexcusedQ3      = Convert.ToDouble(dbTable_scheduledaysByTerm7m.Rows[0]["TardyUnexcused"]);
                        attendanceTardyQ3               = Convert.ToDouble(dbTable_scheduledaysByTerm7m.Rows[0]["TardyTotal"]);
                    }
                    
                    // Q4
                    if (selectedTerm == 7)
                    {
                        // Q4 fills all four quarter columns. Its last range ends at
                        // DayNumberQ4toE, the end of quarter four.
                        DataTable dbTable_scheduledaysByTerm  = RalraTo.Attendance_thread_safe.CalculateStudentAttendanceCounts(StdRef, attendanceData1, firstday, DayNumberQ1to2);
                        
                        attendanceAbsentExcusedQ1       = Convert.ToDouble(dbTable_scheduledaysByTerm.Rows[0]["AbsentExcused"]);
                        attendanceAbsentUnexcusedQ1     = Convert.ToDouble(dbTable_scheduledaysByTerm.Rows[0]["AbsentUnexcused"]);
                        attendanceAbsentQ1              = Convert.ToDouble(dbTable_scheduledaysByTerm.Rows[0]["AbsentTotal"]);
                        attendanceTardyExcusedQ1        = Convert.ToDouble(dbTable_scheduledaysByTerm.Rows[0]["TardyExcused"]);
                        attendanceTardyUnexcusedQ1      = Convert.ToDouble(dbTable_scheduledaysByTerm.Rows[0]["TardyUnexcused"]);
                        attendanceTardyQ1               = Convert.ToDouble(dbTable_scheduledaysByTerm.Rows[0]["TardyTotal"]);

                        DataTable dbTable_scheduledaysByTerm6 = RalraTo.Attendance_thread_safe.CalculateStudentAttendanceCounts(StdRef, attendanceData2, DayNumberQ1to2 + 1, DayNumberQ2to3);
                        
                        attendanceAbsentExcusedQ2       = Convert.ToDouble(dbTable_scheduledaysByTerm6.Rows[0]["AbsentExcused"]);
                        attendanceAbsentUnexcusedQ2     = Convert.ToDouble(dbTable_scheduledaysByTerm6.Rows[0]["AbsentUnexcused"]);
                        attendanceAbsentQ2              = Convert.ToDouble(dbTable_scheduledaysByTerm6.Rows[0]["AbsentTotal"]);
                        attendanceTardyExcusedQ2        = Convert.ToDouble(dbTable_scheduledaysByTerm6.Rows[0]["TardyExcused"]);
                        attendanceTardyUnexcusedQ2      = Convert.ToDouble(dbTable_scheduledaysByTerm6.Rows[0]["TardyUnexcused"]);
                        attendanceTardyQ2               = Convert.ToDouble(dbTable_scheduledaysByTerm6.Rows[0]["TardyTotal"]);

                        DataTable dbTable_scheduledaysByTerm7m = RalraTo.Attendance_thread_safe.CalculateStudentAttendanceCounts(StdRef, attendanceData3, DayNumberQ2to3 + 1, DayNumberQ3to4);
                        
                        attendanceAbsentExcusedQ3       = Convert.ToDouble(dbTable_scheduledaysByTerm7m.Rows[0]["AbsentExcused"]);
                        attendanceAbsentUnexcusedQ3     = Convert.ToDouble(dbTable_scheduledaysByTerm7m.Rows[0]["AbsentUnexcused"]);
                        attendanceAbsentQ3              = Convert.ToDouble(dbTable_scheduledaysByTerm7m.Rows[0]["AbsentTotal"]);
                        attendanceTardyExcusedQ3        = Convert.ToDouble(dbTable_scheduledaysByTerm7m.Rows[0]["TardyExcused"]);
                        attendanceTardyUnexcusedQ3      = Convert.ToDouble(dbTable_scheduledaysByTerm7m.Rows[0]["TardyUnexcused"]);
                        attendanceTardyQ3               = Convert.ToDouble(dbTable_scheduledaysByTerm7m.Rows[0]["TardyTotal"]);

                        DataTable dbTable_scheduledaysByTerm8  = RalraTo.Attendance_thread_safe.CalculateStudentAttendanceCounts(StdRef, attendanceData4, DayNumberQ3to4 + 1, DayNumberQ4toE);
                        
                        attendanceAbsentExcusedQ4       = Convert.ToDouble(dbTable_scheduledaysByTerm8.Rows[0]["AbsentExcused"]);
                        attendanceAbsentUnexcusedQ4     = Convert.ToDouble(dbTable_scheduledaysByTerm8.Rows[0]["AbsentUnexcused"]);
                        attendanceAbsentQ4              = Convert.ToDouble(dbTable_scheduledaysByTerm8.Rows[0]["AbsentTotal"]);
                        attendanceTardyExcusedQ4        = Convert.ToDouble(dbTable_scheduledaysByTerm8.Rows[0]["TardyExcused"]);
                        attendanceTardyUnexcusedQ4      = Convert.ToDouble(dbTable_scheduledaysByTerm8.Rows[0]["TardyUnexcused"]);
                        attendanceTardyQ4               = Convert.ToDouble(dbTable_scheduledaysByTerm8.Rows[0]["TardyTotal"]);
                    }
                    // A selected term outside 4 to 7 fills no quarter counts, so every attendance
                    // row shows zeros.
                    break;

                case 2: // semesters
                    // Sem1
                    if (selectedTerm == 2)
                    {
                        // Semesters follow the same pattern with two ranges: Sem1 from firstday to
                        // DayNumberQ1to2, and Sem2 from the next day to DayNumberQ2to3.
                        DataTable dbTable_scheduledaysByTerm  = RalraTo.Attendance_thread_safe.CalculateStudentAttendanceCounts(StdRef, attendanceData1, firstday, DayNumberQ1to2);
                        
                        attendanceAbsentExcusedS1       = Convert.ToDouble(dbTable_scheduledaysByTerm.Rows[0]["AbsentExcused"]);
                        attendanceAbsentUnexcusedS1     = Convert.ToDouble(dbTable_scheduledaysByTerm.Rows[0]["AbsentUnexcused"]);
                        attendanceAbsentS1              = Convert.ToDouble(dbTable_scheduledaysByTerm.Rows[0]["AbsentTotal"]);
                        attendanceTardyExcusedS1        = Convert.ToDouble(dbTable_scheduledaysByTerm.Rows[0]["TardyExcused"]);
                        attendanceTardyUnexcusedS1      = Convert.ToDouble(dbTable_scheduledaysByTerm.Rows[0]["TardyUnexcused"]);
                        attendanceTardyS1               = Convert.ToDouble(dbTable_scheduledaysByTerm.Rows[0]["TardyTotal"]);
                    }
                    
                    // Sem2
                    if (selectedTerm == 3)
                    {
                        DataTable dbTable_scheduledaysByTerm = RalraTo.Attendance_thread_safe.CalculateStudentAttendanceCounts(StdRef, attendanceData1, firstday, DayNumberQ1to2);
                        
                        attendanceAbsentExcusedS1       = Convert.ToDouble(dbTable_scheduledaysByTerm.Rows[0]["AbsentExcused"]);
                        attendanceAbsentUnexcusedS1     = Convert.ToDouble(dbTable_scheduledaysByTerm.Rows[0]["AbsentUnexcused"]);
                        attendanceAbsentS1              = Convert.ToDouble(dbTable_scheduledaysByTerm.Rows[0]["AbsentTotal"]);
                        attendanceTardyExcusedS1        = Convert.ToDouble(dbTable_scheduledaysByTerm.Rows[0]["TardyExcused"]);
                        attendanceTardyUnexcusedS1      = Convert.ToDouble(dbTable_scheduledaysByTerm.Rows[0]["TardyUnexcused"]);
                        attendanceTardyS1               = Convert.ToDouble(dbTable_scheduledaysByTerm.Rows[0]["TardyTotal"]);

                        // The Sem2 count reads attendanceData2, the second table filled by
                        // ObtainAttendanceByTerm.
                        DataTable dbTable_scheduledaysByTerm6 = RalraTo.Attendance_thread_safe.CalculateStudentAttendanceCounts(StdRef, attendanceData2, DayNumberQ1to2 + 1, DayNumberQ2to3);
                        
                        attendanceAbsentExcusedS2       = Convert.ToDouble(dbTable_scheduledaysByTerm6.Rows[0]["AbsentExcused"]);
                        attendanceAbsentUnexcusedS2     = Convert.ToDouble(dbTable_scheduledaysByTerm6.Rows[0]["AbsentUnexcused"]);
                        attendanceAbsentS2              = Convert.ToDouble(dbTable_scheduledaysByTerm6.Rows[0]["AbsentTotal"]);
                        attendanceTardyExcusedS2        = Convert.ToDouble(dbTable_scheduledaysByTerm6.Rows[0]["TardyExcused"]);
                        attendanceTardyUnexcusedS2      = Convert.ToDouble(dbTable_scheduledaysByTerm6.Rows[0]["TardyUnexcused"]);
                        attendanceTardyS2               = Convert.ToDouble(dbTable_scheduledaysByTerm6.Rows[0]["TardyTotal"]);
                    }
                    break;

                case 8: // trimesters
                    // Tri1
                    if (selectedTerm == 8)
                    {
                        // Trimesters use up to three ranges. The third trimester is matched
                        // through Tri3, and its range ends at DayNumberQ3to4.
                        DataTable dbTable_scheduledaysByTerm  = RalraTo.Attendance_thread_safe.CalculateStudentAttendanceCounts(StdRef, attendanceData1, firstday, DayNumberQ1to2);
                        
                        attendanceAbsentExcusedT1       = Convert.ToDouble(dbTable_scheduledaysByTerm.Rows[0]["AbsentExcused"]);
                        attendanceAbsentUnexcusedT1     = Convert.ToDouble(dbTable_scheduledaysByTerm.Rows[0]["AbsentUnexcused"]);
                        attendanceAbsentT1              = Convert.ToDouble(dbTable_scheduledaysByTerm.Rows[0]["AbsentTotal"]);
                        attendanceTardyExcusedT1        = Convert.ToDouble(dbTable_scheduledaysByTerm.Rows[0]["TardyExcused"]);
                        attendanceTardyUnexcusedT1      = Convert.ToDouble(dbTable_scheduledaysByTerm.Rows[0]["TardyUnexcused"]);
                        attendanceTardyT1               = Convert.ToDouble(dbTable_scheduledaysByTerm.Rows[0]["TardyTotal"]);
                    }
                    
                    // Tri2
                    if (selectedTerm == 9)
                    {
                        DataTable dbTable_scheduledaysByTerm = RalraTo.Attendance_thread_safe.CalculateStudentAttendanceCounts(StdRef, attendanceData1, firstday, DayNumberQ1to2);
                        
                        attendanceAbsentExcusedT1       = Convert.ToDouble(dbTable_scheduledaysByTerm.Rows[0]["AbsentExcused"]);
                        attendanceAbsentUnexcusedT1     = Convert.ToDouble(dbTable_scheduledaysByTerm.Rows[0]["AbsentUnexcused"]);
                        attendanceAbsentT1              = Convert.ToDouble(dbTable_scheduledaysByTerm.Rows[0]["AbsentTotal"]);
                        attendanceTardyExcusedT1        = Convert.ToDouble(dbTable_scheduledaysByTerm.Rows[0]["TardyExcused"]);
                        attendanceTardyUnexcusedT1      = Convert.ToDouble(dbTable_scheduledaysByTerm.Rows[0]["TardyUnexcused"]);
                        attendanceTardyT1               = Convert.ToDouble(dbTable_scheduledaysByTerm.Rows[0]["TardyTotal"]);

                        DataTable dbTable_scheduledaysByTerm6 = RalraTo.Attendance_thread_safe.CalculateStudentAttendanceCounts(StdRef, attendanceData2, DayNumberQ1to2 + 1, DayNumberQ2to3);
                        
                        attendanceAbsentExcusedT2       = Convert.ToDouble(dbTable_scheduledaysByTerm6.Rows[0]["AbsentExcused"]);
                        attendanceAbsentUnexcusedT2     = Convert.ToDouble(dbTable_scheduledaysByTerm6.Rows[0]["AbsentUnexcused"]);
                        attendanceAbsentT2              = Convert.ToDouble(dbTable_scheduledaysByTerm6.Rows[0]["AbsentTotal"]);
                        attendanceTardyExcusedT2        = Convert.ToDouble(dbTable_scheduledaysByTerm6.Rows[0]["TardyExcused"]);
                        attendanceTardyUnexcusedT2      = Convert.ToDouble(dbTable_scheduledaysByTerm6.Rows[0]["TardyUnexcused"]);
                        attendanceTardyT2               = Convert.ToDouble(dbTable_scheduledaysByTerm6.Rows[0]["TardyTotal"]);
                    }
                    
                    // Tri3
                    if (selectedTerm == Tri3)
                    {
                        DataTable dbTable_scheduledaysByTerm  = RalraTo.Attendance_thread_safe.CalculateStudentAttendanceCounts(StdRef, attendanceData1, firstday, DayNumberQ1to2);
                        
                        attendanceAbsentExcusedT1       = Convert.ToDouble(dbTable_scheduledaysByTerm.Rows[0]["AbsentExcused"]);
                        attendanceAbsentUnexcusedT1     = Convert.ToDouble(dbTable_scheduledaysByTerm.Rows[0]["AbsentUnexcused"]);
                        attendanceAbsentT1              = Convert.ToDouble(dbTable_scheduledaysByTerm.Rows[0]["AbsentTotal"]);
                        attendanceTardyExcusedT1        = Convert.ToDouble(dbTable_scheduledaysByTerm.Rows[0]["TardyExcused"]);
                        attendanceTardyUnexcusedT1      = Convert.ToDouble(dbTable_scheduledaysByTerm.Rows[0]["TardyUnexcused"]);
                        attendanceTardyT1               = Convert.ToDouble(dbTable_scheduledaysByTerm.Rows[0]["TardyTotal"]);

                        DataTable dbTable_scheduledaysByTerm6 = RalraTo.Attendance_thread_safe.CalculateStudentAttendanceCounts(StdRef, attendanceData2, DayNumberQ1to2 + 1, DayNumberQ2to3);
                        
                        attendanceAbsentExcusedT2       = Convert.ToDouble(dbTable_scheduledaysByTerm6.Rows[0]["AbsentExcused"]);
                        attendanceAbsentUnexcusedT2     = Convert.ToDouble(dbTable_scheduledaysByTerm6.Rows[0]["AbsentUnexcused"]);
                        attendanceAbsentT2              = Convert.ToDouble(dbTable_scheduledaysByTerm6.Rows[0]["AbsentTotal"]);
                        attendanceTardyExcusedT2        = Convert.ToDouble(dbTable_scheduledaysByTerm6.Rows[0]["TardyExcused"]);
                        attendanceTardyUnexcusedT2      = Convert.ToDouble(dbTable_scheduledaysByTerm6.Rows[0]["TardyUnexcused"]);
                        attendanceTardyT2               = Convert.ToDouble(dbTable_scheduledaysByTerm6.Rows[0]["TardyTotal"]);

                        // The third trimester's range starts the day after the second trimester's
                        // end day.
                        DataTable dbTable_scheduledaysByTerm7 = RalraTo.Attendance_thread_safe.CalculateStudentAttendanceCounts(StdRef, attendanceData3, DayNumberQ2to3 + 1, DayNumberQ3to4);
                        
                        attendanceAbsentExcusedT3       = Convert.ToDouble(dbTable_scheduledaysByTerm7.Rows[0]["AbsentExcused"]);
                        attendanceAbsentUnexcusedT3     = Convert.ToDouble(dbTable_scheduledaysByTerm7.Rows[0]["AbsentUnexcused"]);
                        attendanceAbsentT3              = Convert.ToDouble(dbTable_scheduledaysByTerm7.Rows[0]["AbsentTotal"]);
                        attendanceTardyExcusedT3        = Convert.ToDouble(dbTable_scheduledaysByTerm7.Rows[0]["TardyExcused"]);
                        attendanceTardyUnexcusedT3      = Convert.ToDouble(dbTable_scheduledaysByTerm7.Rows[0]["TardyUnexcused"]);
                        attendanceTardyT3               = Convert.ToDouble(dbTable_scheduledaysByTerm7.Rows[0]["TardyTotal"]);
                    }

                    break;
                
                case 11: // weeks
                    // Hex1
                    if (selectedTerm == Hex1)
                    {
                        // Weeks use up to six ranges, matched through Hex1 to Hex6. The fifth and
                        // sixth ranges end at DayNumberWk4to5 and DayNumberWk5to6.
                        DataTable dbTable_scheduledaysByTerm      = RalraTo.Attendance_thread_safe.CalculateStudentAttendanceCounts(StdRef, attendanceData1, firstday, DayNumberQ1to2);
                        
                        attendanceAbsentExcusedH1       = Convert.ToDouble(dbTable_scheduledaysByTerm.Rows[0]["AbsentExcused"]);
                        attendanceAbsentUnexcusedH1     = Convert.ToDouble(dbTable_scheduledaysByTerm.Rows[0]["AbsentUnexcused"]);
                        attendanceAbsentH1              = Convert.ToDouble(dbTable_scheduledaysByTerm.Rows[0]["AbsentTotal"]);
                        attendanceTardyExcusedH1        = Convert.ToDouble(dbTable_scheduledaysByTerm.Rows[0]["TardyExcused"]);
                        attendanceTardyUnexcusedH1      = Convert.ToDouble(dbTable_scheduledaysByTerm.Rows[0]["TardyUnexcused"]);
                        attendanceTardyH1               = Convert.ToDouble(dbTable_scheduledaysByTerm.Rows[0]["TardyTotal"]);
                    }
                    // Hex2
                    if (selectedTerm == Hex2)
                    {
                        DataTable dbTable_scheduledaysByTerm      = RalraTo.Attendance_thread_safe.CalculateStudentAttendanceCounts(StdRef, attendanceData1, firstday, DayNumberQ1to2);
                        
                        attendanceAbsentExcusedH1       = Convert.ToDouble(dbTable_scheduledaysByTerm.Rows[0]["AbsentExcused"]);
                        attendanceAbsentUnexcusedH1     = Convert.ToDouble(dbTable_scheduledaysByTerm.Rows[0]["AbsentUnexcused"]);
                        attendanceAbsentH1              = Convert.ToDouble(dbTable_scheduledaysByTerm.Rows[0]["AbsentTotal"]);
                        attendanceTardyExcusedH1        = Convert.ToDouble(dbTable_scheduledaysByTerm.Rows[0]["TardyExcused"]);
                        attendanceTardyUnexcusedH1      = Convert.ToDouble(dbTable_scheduledaysByTerm.Rows[0]["TardyUnexcused"]);
                        attendanceTardyH1               = Convert.ToDouble(dbTable_scheduledaysByTerm.Rows[0]["TardyTotal"]);
                        
                        DataTable dbTable_scheduledaysByTerm1 = RalraTo.Attendance_thread_safe.CalculateStudentAttendanceCounts(StdRef, attendanceData2, DayNumberQ1to2 + 1, DayNumberQ2to3);
                        
                        attendanceAbsentExcusedH2       = Convert.ToDouble(dbTable_scheduledaysByTerm1.Rows[0]["AbsentExcused"]);
                        attendanceAbsentUnexcusedH2     = Convert.ToDouble(dbTable_scheduledaysByTerm1.Rows[0]["AbsentUnexcused"]);
                        attendanceAbsentH2              = Convert.ToDouble(dbTable_scheduledaysByTerm1.Rows[0]["AbsentTotal"]);
                        attendanceTardyExcusedH2        = Convert.ToDouble(dbTable_scheduledaysByTerm1.Rows[0]["TardyExcused"]);
                        attendanceTardyUnexcusedH2      = Convert.ToDouble(dbTable_scheduledaysByTerm1.Rows[0]["TardyUnexcused"]);
                        attendanceTardyH2               = Convert.ToDouble(dbTable_scheduledaysByTerm1.Rows[0]["TardyTotal"]);
                    }
                    
                    // Hex3
                    if (selectedTerm == Hex3)
                    {
                        DataTable dbTable_scheduledaysByTerm      = RalraTo.Attendance_thread_safe.CalculateStudentAttendanceCounts(StdRef, attendanceData1, firstday, DayNumberQ1to2);
                        
                        attendanceAbsentExcusedH1       = Convert.ToDouble(dbTable_scheduledaysByTerm.Rows[0]["AbsentExcused"]);
                        attendanceAbsentUnexcusedH1     = Convert.ToDouble(dbTable_scheduledaysByTerm.Rows[0]["AbsentUnexcused"]);
                        attendanceAbsentH1              = Convert.ToDouble(dbTable_scheduledaysByTerm.Rows[0]["AbsentTotal"]);
                        attendanceTardyExcusedH1        = Convert.ToDouble(dbTable_scheduledaysByTerm.Rows[0]["TardyExcused"]);
                        attendanceTardyUnexcusedH1      = Convert.ToDouble(dbTable_scheduledaysByTerm.Rows[0]["TardyUnexcused"]);
                        attendanceTardyH1               = Convert.ToDouble(dbTable_scheduledaysByTerm.Rows[0]["TardyTotal"]);
                        
                        DataTable dbTable_scheduledaysByTerm1 = RalraTo.Attendance_thread_safe.CalculateStudentAttendanceCounts(StdRef, attendanceData2, DayNumberQ1to2 + 1, DayNumberQ2to3);
                        
                        attendanceAbsentExcusedH2       = Convert.ToDouble(dbTable_scheduledaysByTerm1.Rows[0]["AbsentExcused"]);
                        attendanceAbsentUnexcusedH2     = Convert.ToDouble(dbTable_scheduledaysByTerm1.Rows[0]["AbsentUnexcused"]);
                        attendanceAbsentH2              = Convert.ToDouble(dbTable_scheduledaysByTerm1.Rows[0]["AbsentTotal"]);
                        attendanceTardyExcusedH2        = Convert.ToDouble(dbTable_scheduledaysByTerm1.Rows[0]["TardyExcused"]);
                        attendanceTardyUnexcusedH2      = Convert.ToDouble(dbTable_scheduledaysByTerm1.Rows[0]["TardyUnexcused"]);
                        attendanceTardyH2               = Convert.ToDouble(dbTable_scheduledaysByTerm1.Rows[0]["TardyTotal"]);
                        
                        DataTable dbTable_scheduledaysByTerm2 = RalraTo.Attendance_thread_safe.CalculateStudentAttendanceCounts(StdRef, attendanceData3, DayNumberQ2to3 + 1, DayNumberQ3to4);
                        
                        attendanceAbsentExcusedH3       = Convert.ToDouble(dbTable_scheduledaysByTerm2.Rows[0]["AbsentExcused"]);
                        attendanceAbsentUnexcusedH3     = Convert.ToDouble(dbTable_scheduledaysByTerm2.Rows[0]["AbsentUnexcused"]);
                        attendanceAbsentH3              = Convert.ToDouble(dbTable_scheduledaysByTerm2.Rows[0]["AbsentTotal"]);
                        attendanceTardyExcusedH3        = Convert.ToDouble(dbTable_scheduledaysByTerm2.Rows[0]["TardyExcused"]);
                        attendanceTardyUnexcusedH3      = Convert.ToDouble(dbTable_scheduledaysByTerm2.Rows[0]["TardyUnexcused"]);
                        attendanceTardyH3               = Convert.ToDouble(dbTable_scheduledaysByTerm2.Rows[0]["TardyTotal"]);
                    }
                    
                    // Hex4
                    if (selectedTerm == Hex4)
                    {
                        DataTable dbTable_scheduledaysByTerm      = RalraTo.Attendance_thread_safe.CalculateStudentAttendanceCounts(StdRef, attendanceData1, firstday, DayNumberQ1to2);
                        
                        attendanceAbsentExcusedH1       = Convert.ToDouble(dbTable_scheduledaysByTerm.Rows[0]["AbsentExcused"]);
                        attendanceAbsentUnexcusedH1     = Convert.ToDouble(dbTable_scheduledaysByTerm.Rows[0]["AbsentUnexcused"]);
                        attendanceAbsentH1              = Convert.ToDouble(dbTable_scheduledaysByTerm.Rows[0]["AbsentTotal"]);
                        attendanceTardyExcusedH1        = Convert.ToDouble(dbTable_scheduledaysByTerm.Rows[0]["TardyExcused"]);
                        attendanceTardyUnexcusedH1      = Convert.ToDouble(dbTable_scheduledaysByTerm.Rows[0]["TardyUnexcused"]);
                        attendanceTardyH1               = Convert.ToDouble(dbTable_scheduledaysByTerm.Rows[0]["TardyTotal"]);
                        
                        DataTable dbTable_scheduledaysByTerm1 = RalraTo.Attendance_thread_safe.CalculateStudentAttendanceCounts(StdRef, attendanceData2, DayNumberQ1to2 + 1, DayNumberQ2to3);
                        
                        attendanceAbsentExcusedH2       = Convert.ToDouble(dbTable_scheduledaysByTerm1.Rows[0]["AbsentExcused"]);
                        attendanceAbsentUnexcusedH2     = Convert.ToDouble(dbTable_scheduledaysByTerm1.Rows[0]["AbsentUnexcused"]);
                        attendanceAbsentH2              = Convert.ToDouble(dbTable_scheduledaysByTerm1.Rows[0]["AbsentTotal"]);
                        attendanceTardyExcusedH2        = Convert.ToDouble(dbTable_scheduledaysByTerm1.Rows[0]["TardyExcused"]);
                        attendanceTardyUnexcusedH2      = Convert.ToDouble(dbTable_scheduledaysByTerm1.Rows[0]["TardyUnexcused"]);
                        attendanceTardyH2               = Convert.ToDouble(dbTable_scheduledaysByTerm1.Rows[0]["TardyTotal"]);
                        
                        DataTable dbTable_scheduledaysByTerm2 = RalraTo.Attendance_thread_safe.CalculateStudentAttendanceCounts(StdRef, attendanceData3, DayNumberQ2to3 + 1, DayNumberQ3to4);
                       
                        attendanceAbsentExcusedH3       = Convert.ToDouble(dbTable_scheduledaysByTerm2.Rows[0]["AbsentExcused"]);
                        attendanceAbsentUnexcusedH3     = Convert.ToDouble(dbTable_scheduledaysByTerm2.Rows[0]["AbsentUnexcused"]);
                        attendanceAbsentH3              = Convert.ToDouble(dbTable_scheduledaysByTerm2.Rows[0]["AbsentTotal"]);
                        attendanceTardyExcusedH3        = Convert.ToDouble(dbTable_scheduledaysByTerm2.Rows[0]["TardyExcused"]);
                        attendanceTardyUnexcusedH3      = Convert.ToDouble(dbTable_scheduledaysByTerm2.Rows[0]["TardyUnexcused"]);
                        attendanceTardyH3               = Convert.ToDouble(dbTable_scheduledaysByTerm2.Rows[0]["TardyTotal"]);

                        // The fourth week range ends at DayNumberQ4toE, which in week mode holds
                        // the end of week four.
                        DataTable dbTable_scheduledaysByTerm3 = RalraTo.Attendance_thread_safe.CalculateStudentAttendanceCounts(StdRef, attendanceData4, DayNumberQ3to4 + 1, DayNumberQ4toE);
                        
                        attendanceAbsentExcusedH4       = Convert.ToDouble(dbTable_scheduledaysByTerm3.Rows[0]["AbsentExcused"]);
                        attendanceAbsentUnexcusedH4     = Convert.ToDouble(dbTable_scheduledaysByTerm3.Rows[0]["AbsentUnexcused"]);
                        attendanceAbsentH4              = Convert.ToDouble(dbTable_scheduledaysByTerm3.Rows[0]["AbsentTotal"]);
                        attendanceTardyExcusedH4        = Convert.ToDouble(dbTable_scheduledaysByTerm3.Rows[0]["TardyExcused"]);
                        attendanceTardyUnexcusedH4      = Convert.ToDouble(dbTable_scheduledaysByTerm3.Rows[0]["TardyUnexcused"]);
                        attendanceTardyH4               = Convert.ToDouble(dbTable_scheduledaysByTerm3.Rows[0]["TardyTotal"]);
                    }
                    
                    // Hex5
                    if (selectedTerm == Hex5)
                    {
                        DataTable dbTable_scheduledaysByTerm      = RalraTo.Attendance_thread_safe.CalculateStudentAttendanceCounts(StdRef, attendanceData1, firstday, DayNumberQ1to2);
                        
                        attendanceAbsentExcusedH1       = Convert.ToDouble(dbTable_scheduledaysByTerm.Rows[0]["AbsentExcused"]);
                        attendanceAbsentUnexcusedH1     = Convert.ToDouble(dbTable_scheduledaysByTerm.Rows[0]["AbsentUnexcused"]);
                        attendanceAbsentH1              = Convert.ToDouble(dbTable_scheduledaysByTerm.Rows[0]["AbsentTotal"]);
                        attendanceTardyExcusedH1        = Convert.ToDouble(dbTable_scheduledaysByTerm.Rows[0]["TardyExcused"]);
                        attendanceTardyUnexcusedH1      = Convert.ToDouble(dbTable_scheduledaysByTerm.Rows[0]["TardyUnexcused"]);
                        attendanceTardyH1               = Convert.ToDouble(dbTable_scheduledaysByTerm.Rows[0]["TardyTotal"]);
                        
                        DataTable dbTable_scheduledaysByTerm1 = RalraTo.Attendance_thread_safe.CalculateStudentAttendanceCounts(StdRef, attendanceData2, DayNumberQ1to2 + 1, DayNumberQ2to3);
                        
                        attendanceAbsentExcusedH2       = Convert.ToDouble(dbTable_scheduledaysByTerm1.Rows[0]["AbsentExcused"]);
                        attendanceAbsentUnexcusedH2     = Convert.ToDouble(dbTable_scheduledaysByTerm1.Rows[0]["AbsentUnexcused"]);
                        attendanceAbsentH2              = Convert.ToDouble(dbTable_scheduledaysByTerm1.Rows[0]["AbsentTotal"]);
                        attendanceTardyExcusedH2        = Convert.ToDouble(dbTable_scheduledaysByTerm1.Rows[0]["TardyExcused"]);
                        attendanceTardyUnexcusedH2      = Convert.ToDouble(dbTable_scheduledaysByTerm1.Rows[0]["TardyUnexcused"]);
                        attendanceTardyH2               = Convert.ToDouble(dbTable_scheduledaysByTerm1.Rows[0]["TardyTotal"]);
                        
                        DataTable dbTable_scheduledaysByTerm2 = RalraTo.Attendance_thread_safe.CalculateStudentAttendanceCounts(StdRef, attendanceData3, DayNumberQ2to3 + 1, DayNumberQ3to4);
                        
                        attendanceAbsentExcusedH3       = Convert.ToDouble(dbTable_scheduledaysByTerm2.Rows[0]["AbsentExcused"]);
                        attendanceAbsentUnexcusedH3     = Convert.ToDouble(dbTable_scheduledaysByTerm2.Rows[0]["AbsentUnexcused"]);
                        attendanceAbsentH3              = Convert.ToDouble(dbTable_scheduledaysByTerm2.Rows[0]["AbsentTotal"]);
                        attendanceTardyExcusedH3        = Convert.ToDouble(dbTable_scheduledaysByTerm2.Rows[0]["TardyExcused"]);
                        attendanceTardyUnexcusedH3      = Convert.ToDouble(dbTable_scheduledaysByTerm2.Rows[0]["TardyUnexcused"]);
                        attendanceTardyH3               = Convert.ToDouble(dbTable_scheduledaysByTerm2.Rows[0]["TardyTotal"]);
                        
                        DataTable dbTable_scheduledaysByTerm3 = RalraTo.Attendance_thread_safe.CalculateStudentAttendanceCounts(StdRef, attendanceData4, DayNumberQ3to4 + 1, DayNumberQ4toE);
                        
                        attendanceAbsentExcusedH4       = Convert.ToDouble(dbTable_scheduledaysByTerm3.Rows[0]["AbsentExcused"]);
                        attendanceAbsentUnexcusedH4     = Convert.ToDouble(dbTable_scheduledaysByTerm3.Rows[0]["AbsentUnexcused"]);
                        attendanceAbsentH4              = Convert.ToDouble(dbTable_scheduledaysByTerm3.Rows[0]["AbsentTotal"]);
                        attendanceTardyExcusedH4        = Convert.ToDouble(dbTable_scheduledaysByTerm3.Rows[0]["TardyExcused"]);
                        attendanceTardyUnexcusedH4      = Convert.ToDouble(dbTable_scheduledaysByTerm3.Rows[0]["TardyUnexcused"]);
                        attendanceTardyH4               = Convert.ToDouble(dbTable_scheduledaysByTerm3.Rows[0]["TardyTotal"]);
                        
                        // Week five starts the day after DayNumberQ4toE and reads attendanceData5.
                        DataTable dbTable_scheduledaysByTerm4 = RalraTo.Attendance_thread_safe.CalculateStudentAttendanceCounts(StdRef, attendanceData5, DayNumberQ4toE + 1, DayNumberWk4to5);
                        
                        attendanceAbsentExcusedH5       = Convert.ToDouble(dbTable_scheduledaysByTerm4.Rows[0]["AbsentExcused"]);
                        attendanceAbsentUnexcusedH5     = Convert.ToDouble(dbTable_scheduledaysByTerm4.Rows[0]["AbsentUnexcused"]);
                        attendanceAbsentH5              = Convert.ToDouble(dbTable_scheduledaysByTerm4.Rows[0]["AbsentTotal"]);
                        attendanceTardyExcusedH5        = Convert.ToDouble(dbTable_scheduledaysByTerm4.Rows[0]["TardyExcused"]);
                        attendanceTardyUnexcusedH5      = Convert.ToDouble(dbTable_scheduledaysByTerm4.Rows[0]["TardyUnexcused"]);
                        attendanceTardyH5               = Convert.ToDouble(dbTable_scheduledaysByTerm4.Rows[0]["TardyTotal"]);
                    }

                    // Hex6
                    if (selectedTerm == Hex6)
                    {
                        DataTable dbTable_scheduledaysByTerm      = RalraTo.Attendance_thread_safe.CalculateStudentAttendanceCounts(StdRef, attendanceData1, firstday, DayNumberQ1to2);
                        
                        attendanceAbsentExcusedH1       = Convert.ToDouble(dbTable_scheduledaysByTerm.Rows[0]["AbsentExcused"]);
                        attendanceAbsentUnexcusedH1     = Convert.ToDouble(dbTable_scheduledaysByTerm.Rows[0]["AbsentUnexcused"]);
                        attendanceAbsentH1              = Convert.ToDouble(dbTable_scheduledaysByTerm.Rows[0]["AbsentTotal"]);
                        attendanceTardyExcusedH1        = Convert.ToDouble(dbTable_scheduledaysByTerm.Rows[0]["TardyExcused"]);
                        attendanceTardyUnexcusedH1      = Convert.ToDouble(dbTable_scheduledaysByTerm.Rows[0]["TardyUnexcused"]);
                        attendanceTardyH1               = Convert.ToDouble(dbTable_scheduledaysByTerm.Rows[0]["TardyTotal"]);
                        
                        DataTable dbTable_scheduledaysByTerm1 = RalraTo.Attendance_thread_safe.CalculateStudentAttendanceCounts(StdRef, attendanceData2, DayNumberQ1to2 + 1, DayNumberQ2to3);
                        
                        attendanceAbsentExcusedH2       = Convert.ToDouble(dbTable_scheduledaysByTerm1.Rows[0]["AbsentExcused"]);
                        attendanceAbsentUnexcusedH2     = Convert.ToDouble(dbTable_scheduledaysByTerm1.Rows[0]["AbsentUnexcused"]);
                        attendanceAbsentH2              = Convert.ToDouble(dbTable_scheduledaysByTerm1.Rows[0]["AbsentTotal"]);
                        attendanceTardyExcusedH2        = Convert.ToDouble(dbTable_scheduledaysByTerm1.Rows[0]["TardyExcused"]);
                        attendanceTardyUnexcusedH2      = Convert.ToDouble(dbTable_scheduledaysByTerm1.Rows[0]["TardyUnexcused"]);
                        attendanceTardyH2               = Convert.ToDouble(dbTable_scheduledaysByTerm1.Rows[0]["TardyTotal"]);
                        
                        DataTable dbTable_scheduledaysByTerm2 = RalraTo.Attendance_thread_safe.CalculateStudentAttendanceCounts(StdRef, attendanceData3, DayNumberQ2to3 + 1, DayNumberQ3to4);
                        
                        attendanceAbsentExcusedH3       = Convert.ToDouble(dbTable_scheduledaysByTerm2.Rows[0]["AbsentExcused"]);
                        attendanceAbsentUnexcusedH3     = Convert.ToDouble(dbTable_scheduledaysByTerm2.Rows[0]["AbsentUnexcused"]);
                        attendanceAbsentH3              = Convert.ToDouble(dbTable_scheduledaysByTerm2.Rows[0]["AbsentTotal"]);
                        attendanceTardyExcusedH3        = Convert.ToDouble(dbTable_scheduledaysByTerm2.Rows[0]["TardyExcused"]);
                        attendanceTardyUnexcusedH3      = Convert.ToDouble(dbTable_scheduledaysByTerm2.Rows[0]["TardyUnexcused"]);
                        attendanceTardyH3               = Convert.ToDouble(dbTable_scheduledaysByTerm2.Rows[0]["TardyTotal"]);
                        
                        DataTable dbTable_scheduledaysByTerm3 = RalraTo.Attendance_thread_safe.CalculateStudentAttendanceCounts(StdRef, attendanceData4, DayNumberQ3to4 + 1, DayNumberQ4toE);
                        
                        attendanceAbsentExcusedH4       = Convert.ToDouble(dbTable_scheduledaysByTerm3.Rows[0]["AbsentExcused"]);
                        attendanceAbsentUnexcusedH4     = Convert.ToDouble(dbTable_scheduledaysByTerm3.Rows[0]["AbsentUnexcused"]);
                        attendanceAbsentH4              = Convert.ToDouble(dbTable_scheduledaysByTerm3.Rows[0]["AbsentTotal"]);
                        attendanceTardyExcusedH4        = Convert.ToDouble(dbTable_scheduledaysByTerm3.Rows[0]["TardyExcused"]);
                        attendanceTardyUnexcusedH4      = Convert.ToDouble(dbTable_scheduledaysByTerm3.Rows[0]["TardyUnexcused"]);
                        attendanceTardyH4               = Convert.ToDouble(dbTable_scheduledaysByTerm3.Rows[0]["TardyTotal"]);
                        
                        DataTable dbTable_scheduledaysByTerm4 = RalraTo.Attendance_thread_safe.CalculateStudentAttendanceCounts(StdRef, attendanceData5, DayNumberQ4toE + 1, DayNumberWk4to5);
                        
                        attendanceAbsentExcusedH5       = Convert.ToDouble(dbTable_scheduledaysByTerm4.Rows[0]["AbsentExcused"]);
                        attendanceAbsentUnexcusedH5     = Convert.ToDouble(dbTable_scheduledaysByTerm4.Rows[0]["AbsentUnexcused"]);
                        attendanceAbsentH5              = Convert.ToDouble(dbTable_scheduledaysByTerm4.Rows[0]["AbsentTotal"]);
                        attendanceTardyExcusedH5        = Convert.ToDouble(dbTable_scheduledaysByTerm4.Rows[0]["TardyExcused"]);
                        attendanceTardyUnexcusedH5      = Convert.ToDouble(dbTable_scheduledaysByTerm4.Rows[0]["TardyUnexcused"]);
                        attendanceTardyH5               = Convert.ToDouble(dbTable_scheduledaysByTerm4.Rows[0]["TardyTotal"]);
                        
                        // Week six is the only range that reads attendanceData6; it starts the day
                        // after the end of week five.
                        DataTable dbTable_scheduledaysByTerm5 = RalraTo.Attendance_thread_safe.CalculateStudentAttendanceCounts(StdRef, attendanceData6, DayNumberWk4to5 + 1, DayNumberWk5to6);
                        
                        attendanceAbsentExcusedH6       = Convert.ToDouble(dbTable_scheduledaysByTerm5.Rows[0]["AbsentExcused"]);
                        attendanceAbsentUnexcusedH6     = Convert.ToDouble(dbTable_scheduledaysByTerm5.Rows[0]["AbsentUnexcused"]);
                        attendanceAbsentH6              = Convert.ToDouble(dbTable_scheduledaysByTerm5.Rows[0]["AbsentTotal"]);
                        attendanceTardyExcusedH6        = Convert.ToDouble(dbTable_scheduledaysByTerm5.Rows[0]["TardyExcused"]);
                        attendanceTardyUnexcusedH6      = Convert.ToDouble(dbTable_scheduledaysByTerm5.Rows[0]["TardyUnexcused"]);
                        attendanceTardyH6               = Convert.ToDouble(dbTable_scheduledaysByTerm5.Rows[0]["TardyTotal"]);
                    }

                    break;

                // Summer ignores the selected term and counts one range, from summer's start day
                // to its end day held in DayNumberQ1to2.
                case 35: // summer
                    // Rows[0] needs a TermDates row for code 35, and Convert.ToInt16 requires the
                    // day number to fit in a short. A start date with no DayNames row gives 0, so
                    // the count would start at day 0.
                    int dtotal = Convert.ToInt16(cormsTable_noExclude.Rows[0]["DayNumber"]);
                    DataTable dbTable_scheduledaysByTermS = RalraTo.Attendance_thread_safe.CalculateStudentAttendanceCounts(
                        StdRef, attendanceData1, dtotal, DayNumberQ1to2);
                    
                    // Summer fills only the Summer column of each attendance row.
                    attendanceAbsentExcusedSummer   = Convert.ToDouble(dbTable_scheduledaysByTermS.Rows[0]["AbsentExcused"]);
                    attendanceAbsentUnexcusedSummer = Convert.ToDouble(dbTable_scheduledaysByTermS.Rows[0]["AbsentUnexcused"]);
                    attendanceAbsentSummer          = Convert.ToDouble(dbTable_scheduledaysByTermS.Rows[0]["AbsentTotal"]);
                    attendanceTardyExcusedSummer    = Convert.ToDouble(dbTable_scheduledaysByTermS.Rows[0]["TardyExcused"]);
                    attendanceTardyUnexcusedSummer  = Convert.ToDouble(dbTable_scheduledaysByTermS.Rows[0]["TardyUnexcused"]);
                    attendanceTardySummer           = Convert.ToDouble(dbTable_scheduledaysByTermS.Rows[0]["TardyTotal"]);

                    break;
            }
        
            // absence rows
            if (bSplitExUnexAtt)
            {
                // Split mode adds two rows per student, unexcused first, then excused. Each Total
                // adds all sixteen columns, so unexcused counts of 2 in Q1 and 1.5 in Q2 give a
                // Total of 3.5.
                DataRow NewRow8 = dbTable_cr.NewRow();
                NewRow8["StuRefNum"] = StdRef;
                NewRow8["FamilyNumber"] = FamilyNumber;
                NewRow8["RowName"] = "Abs Un";
                
                NewRow8["Sem1"] = attendanceAbsentUnexcusedS1;
                NewRow8["Sem2"] = attendanceAbsentUnexcusedS2;
                
                NewRow8["Qtr1"] = attendanceAbsentUnexcusedQ1;
                NewRow8["Qtr2"] = attendanceAbsentUnexcusedQ2;
                NewRow8["Qtr3"] = attendanceAbsentUnexcusedQ3;
                NewRow8["Qtr4"] = attendanceAbsentUnexcusedQ4;
                
                NewRow8["Tri1"] = attendanceAbsentUnexcusedT1;
                NewRow8["Tri2"] = attendanceAbsentUnexcusedT2;
                NewRow8["Tri3"] = attendanceAbsentUnexcusedT3;
                
                NewRow8["Hex1"] = attendanceAbsentUnexcusedH1;
                NewRow8["Hex2"] = attendanceAbsentUnexcusedH2;
                NewRow8["Hex3"] = attendanceAbsentUnexcusedH3;
                NewRow8["Hex4"] = attendanceAbsentUnexcusedH4;
                NewRow8["Hex5"] = attendanceAbsentUnexcusedH5;
                NewRow8["Hex6"] = attendanceAbsentUnexcusedH6;
                
                NewRow8["Summer"] = attendanceAbsentUnexcusedSummer;
                NewRow8["Total"] =
                    (attendanceAbsentUnexcusedS1 + attendanceAbsentUnexcusedS2
                      + attendanceAbsentUnexcusedQ1 + attendanceAbsentUnexcusedQ2
                                + attendanceAbsentUnexcusedQ3 + attendanceAbsentUnexcusedQ4 +
                                attendanceAbsentUnexcusedT1 + attendanceAbsentUnexcusedT2
                                + attendanceAbsentUnexcusedT3 + attendanceAbsentUnexcusedH1
                                + attendanceAbsentUnexcusedH2
                                + attendanceAbsentUnexcusedH3 + attendanceAbsentUnexcusedH4
                                + attendanceAbsentUnexcusedH5 +
                                attendanceAbsentUnexcusedH6 + attendanceAbsentUnexcusedSummer);
                // Rows are added in the order they should appear for each student, because the
                // report reads child rows in table order.
                dbTable_cr.Rows.Add(NewRow8);
                
                DataRow NewRow10 = dbTable_cr.NewRow();
                NewRow10["StuRefNum"] = StdRef;
                NewRow10["FamilyNumber"] = FamilyNumber;
                NewRow10["RowName"] = "Abs Ex";
                
                NewRow10["Sem1"] = attendanceAbsentExcusedS1;
                NewRow10["Sem2"] = attendanceAbsentExcusedS2;
                
                NewRow10["Qtr1"] = attendanceAbsentExcusedQ1;
                NewRow10["Qtr2"] = attendanceAbsentExcusedQ2;
                NewRow10["Qtr3"] = attendanceAbsentExcusedQ3;
                NewRow10["Qtr4"] = attendanceAbsentExcusedQ4;
                
                NewRow10["Tri1"] = attendanceAbsentExcusedT1;
                NewRow10["Tri2"] = attendanceAbsentExcusedT2;
                NewRow10["Tri3"] = attendanceAbsentExcusedT3;
                
                NewRow10["Hex1"] = attendanceAbsentExcusedH1;
                NewRow10["Hex2"] = attendanceAbsentExcusedH2;
                NewRow10["Hex3"] = attendanceAbsentExcusedH3;
                NewRow10["Hex4"] = attendanceAbsentExcusedH4;
                NewRow10["Hex5"] = attendanceAbsentExcusedH5;
                NewRow10["Hex6"] = attendanceAbsentExcusedH6;
                
                NewRow10["Summer"] = attendanceAbsentExcusedSummer;
                NewRow10["Total"] =
                            (attendanceAbsentExcusedS1 + attendanceAbsentExcusedS2
                            +
                                attendanceAbsentExcusedQ1 + attendanceAbsentExcusedQ2
                                + attendanceAbsentExcusedQ3 + attendanceAbsentExcusedQ4 +
                                attendanceAbsentExcusedT1 + attendanceAbsentExcusedT2 +
                                attendanceAbsentExcusedT3
                                + attendanceAbsentExcusedH1 + attendanceAbsentExcusedH2 +
                                attendanceAbsentExcusedH3
                                + attendanceAbsentExcusedH4 + attendanceAbsentExcusedH5 +
                                attendanceAbsentExcusedH6
                                + attendanceAbsentExcusedSummer);
                dbTable_cr.Rows.Add(NewRow10);
            }
            else
            { // This is when we don't split them
                // Without the split, a single Absent row uses the total absence counts.
                DataRow NewRow8 = dbTable_cr.NewRow();
                NewRow8["StuRefNum"] = StdRef;
                NewRow8["FamilyNumber"] = FamilyNumber;
                NewRow8["RowName"] = "Absent";
                
                NewRow8["Sem1"] = attendanceAbsentS1;
                NewRow8["Sem2"] = attendanceAbsentS2;
                
                NewRow8["Qtr1"] = attendanceAbsentQ1;
                NewRow8["Qtr2"] = attendanceAbsentQ2;
                NewRow8["Qtr3"] = attendanceAbsentQ3;
                NewRow8["Qtr4"] = attendanceAbsentQ4;
                
                NewRow8["Tri1"] = attendanceAbsentT1;
                NewRow8["Tri2"] = attendanceAbsentT2;
                NewRow8["Tri3"] = attendanceAbsentT3;
                
                NewRow8["Hex1"] = attendanceAbsentH1;
                NewRow8["Hex2"] = attendanceAbsentH2;
                NewRow8["Hex3"] = attendanceAbsentH3;
                NewRow8["Hex4"] = attendanceAbsentH4;
                NewRow8["Hex5"] = attendanceAbsentH5;
                NewRow8["Hex6"] = attendanceAbsentH6;
                
                NewRow8["Summer"] = attendanceAbsentSummer;
                NewRow8["Total"] =
                    (attendanceAbsentS1
                    + attendanceAbsentS2
                    + attendanceAbsentQ1
                    + attendanceAbsentQ2
                    + attendanceAbsentQ3
                    + attendanceAbsentQ4
                    + attendanceAbsentT1
                    + attendanceAbsentT2
                    + attendanceAbsentT3
                    + attendanceAbsentH1
                    + attendanceAbsentH2
                    + attendanceAbsentH3
                    + attendanceAbsentH4
                    + attendanceAbsentH5
                    + attendanceAbsentH6
                    + attendanceAbsentSummer);
                dbTable_cr.Rows.Add(NewRow8);
            }

            // tardy rows
            if (bExUnexTardy)
            {
                // Tardy rows: split mode adds Tardy Un, then Tardy Ex. Otherwise a single Tardy
                // row holds either all tardies, when excused ones are included, or only unexcused
                // ones. The split option takes precedence, so the include-excused option has no
                // effect when tardies are split.
                DataRow NewRow11 = dbTable_cr.NewRow();
                NewRow11["StuRefNum"] = StdRef;
                NewRow11["FamilyNumber"] = FamilyNumber;
                NewRow11["RowName"] = "Tardy Un";
                
                NewRow11["Sem1"] = attendanceTardyUnexcusedS1;
                NewRow11["Sem2"] = attendanceTardyUnexcusedS2;
                
                NewRow11["Qtr1"] = attendanceTardyUnexcusedQ1;
                NewRow11["Qtr2"] = attendanceTardyUnexcusedQ2;
                NewRow11["Qtr3"] = attendanceTardyUnexcusedQ3;
                NewRow11["Qtr4"] = attendanceTardyUnexcusedQ4;
                
                NewRow11["Tri1"] = attendanceTardyUnexcusedT1;
                NewRow11["Tri2"] = attendanceTardyUnexcusedT2;
                NewRow11["Tri3"] = attendanceTardyUnexcusedT3;
                
                NewRow11["Hex1"] = attendanceTardyUnexcusedH1;
                NewRow11["Hex2"] = attendanceTardyUnexcusedH2;
                NewRow11["Hex3"] = attendanceTardyUnexcusedH3;
                NewRow11["Hex4"] = attendanceTardyUnexcusedH4;
                NewRow11["Hex5"] = attendanceTardyUnexcusedH5;
                NewRow11["Hex6"] = attendanceTardyUnexcusedH6;
                
                NewRow11["Summer"] = attendanceTardyUnexcusedSummer;
                NewRow11["Total"] =
                                (attendanceTardyUnexcusedS1 + attendanceTardyUnexcusedS2
                                +
                                    attendanceTardyUnexcusedQ1 + attendanceTardyUnexcusedQ2
                                   + attendanceTardyUnexcusedQ3 + attendanceTardyUnexcusedQ4 +
                                   attendanceTardyUnexcusedT1 + attendanceTardyUnexcusedT2 +
                                   attendanceTardyUnexcusedT3
                                   + attendanceTardyUnexcusedH1 + attendanceTardyUnexcusedH2 +
                                   attendanceTardyUnexcusedH3
                                   + attendanceTardyUnexcusedH4 + attendanceTardyUnexcusedH5 +
                                   attendanceTardyUnexcusedH6
                                   + attendanceTardyUnexcusedSummer);
                // The unexcused tardy row goes in before the excused one, mirroring the absence
                // rows.
                dbTable_cr.Rows.Add(NewRow11);
                DataRow NewRow12 = dbTable_cr.NewRow();
                NewRow12["StuRefNum"] = StdRef;
                NewRow12["FamilyNumber"] = FamilyNumber;
                NewRow12["RowName"] = "Tardy Ex";
                
                NewRow12["Sem1"] = attendanceTardyExcusedS1;
                NewRow12["Sem2"] = attendanceTardyExcusedS2;
                
                NewRow12["Qtr1"] = attendanceTardyExcusedQ1;
                NewRow12["Qtr2"] = attendanceTardyExcusedQ2;
                NewRow12["Qtr3"] = attendanceTardyExcusedQ3;
                NewRow12["Qtr4"] = attendanceTardyExcusedQ4;
                
                NewRow12["Tri1"] = attendanceTardyExcusedT1;
                NewRow12["Tri2"] = attendanceTardyExcusedT2;
                NewRow12["Tri3"] = attendanceTardyExcusedT3;
                
                NewRow12["Hex1"] = attendanceTardyExcusedH1;
                NewRow12["Hex2"] = attendanceTardyExcusedH2;
                NewRow12["Hex3"] = attendanceTardyExcusedH3;
                NewRow12["Hex4"] = attendanceTardyExcusedH4;
                NewRow12["Hex5"] = attendanceTardyExcusedH5;
                NewRow12["Hex6"] = attendanceTardyExcusedH6;
                
                NewRow12["Summer"] = attendanceTardyExcusedSummer;
                NewRow12["Total"] =
                            (attendanceTardyExcusedS1 + attendanceTardyExcusedS2
                            +
                                attendanceTardyExcusedQ1 + attendanceTardyExcusedQ2
                                + attendanceTardyExcusedQ3 + attendanceTardyExcusedQ4 +
                                attendanceTardyExcusedT1 + attendanceTardyExcusedT2 +
                                attendanceTardyExcusedT3
                                + attendanceTardyExcusedH1 + attendanceTardyExcusedH2 +
                                attendanceTardyExcusedH3
                                + attendanceTardyExcusedH4 + attendanceTardyExcusedH5 +
                                attendanceTardyExcusedH6
                                + attendanceTardyExcusedSummer);
                dbTable_cr.Rows.Add(NewRow12);
            }
            else if (bIncludeExTardies)
            {
                // The total tardy counts already include excused tardies, so no separate excused
                // row is needed.
                DataRow NewRow11 = dbTable_cr.NewRow();
                NewRow11["StuRefNum"] = StdRef;
                NewRow11["FamilyNumber"] = FamilyNumber;
                NewRow11["RowName"] = "Tardy";
                
                NewRow11["Sem1"] = attendanceTardyS1;
                NewRow11["Sem2"] = attendanceTardyS2;
                
                NewRow11["Qtr1"] = attendanceTardyQ1;
                NewRow11["Qtr2"] = attendanceTardyQ2;
                NewRow11["Qtr3"] = attendanceTardyQ3;
                NewRow11["Qtr4"] = attendanceTardyQ4;
                
                NewRow11["Tri1"] = attendanceTardyT1;
                NewRow11["Tri2"] = attendanceTardyT2;
                NewRow11["Tri3"] = attendanceTardyT3;
                
                NewRow11["Hex1"] = attendanceTardyH1;
                NewRow11["Hex2"] = attendanceTardyH2;
                NewRow11["Hex3"] = attendanceTardyH3;
                NewRow11["Hex4"] = attendanceTardyH4;
                NewRow11["Hex5"] = attendanceTardyH5;
                NewRow11["Hex6"] = attendanceTardyH6;
                
                NewRow11["Summer"] = attendanceTardySummer;
                NewRow11["Total"] =
                    (attendanceTardyS1 + attendanceTardyS2
                    +
                        attendanceTardyQ1 + attendanceTardyQ2
                    + attendanceTardyQ3 + attendanceTardyQ4 +
                    attendanceTardyT1 + attendanceTardyT2
                    + attendanceTardyT3 + attendanceTardyH1 + attendanceTardyH2
                    + attendanceTardyH3 + attendanceTardyH4 + attendanceTardyH5
                    + attendanceTardyH6 + attendanceTardySummer);
                dbTable_cr.Rows.Add(NewRow11);
            }
            else
            { // This is when we don't split them and dont include excused tardies
                // Both single-row variants use the row name Tardy, so the row name alone does not
                // show whether excused tardies are counted.
                DataRow NewRow11 = dbTable_cr.NewRow();
                NewRow11["StuRefNum"] = StdRef;
                NewRow11["FamilyNumber"] = FamilyNumber;
                NewRow11["RowName"] = "Tardy";
                
                NewRow11["Sem1"] = attendanceTardyUnexcusedS1;
                NewRow11["Sem2"] = attendanceTardyUnexcusedS2;
                
                NewRow11["Qtr1"] = attendanceTardyUnexcusedQ1;
                NewRow11["Qtr2"] = attendanceTardyUnexcusedQ2;
                NewRow11["Qtr3"] = attendanceTardyUnexcusedQ3;
                NewRow11["Qtr4"] = attendanceTardyUnexcusedQ4;
                
                NewRow11["Tri1"] = attendanceTardyUnexcusedT1;
                NewRow11["Tri2"] = attendanceTardyUnexcusedT2;
                NewRow11["Tri3"] = attendanceTardyUnexcusedT3;
                
                NewRow11["Hex1"] = attendanceTardyUnexcusedH1;
                NewRow11["Hex2"] = attendanceTardyUnexcusedH2;
                NewRow11["Hex3"] = attendanceTardyUnexcusedH3;
                NewRow11["Hex4"] = attendanceTardyUnexcusedH4;
                NewRow11["Hex5"] = attendanceTardyUnexcusedH5;
                NewRow11["Hex6"] = attendanceTardyUnexcusedH6;
                
                NewRow11["Summer"] = attendanceTardyUnexcusedSummer;
                NewRow11["Total"] =
                    (attendanceTardyUnexcusedS1 + attendanceTardyUnexcusedS2
                    +
                        attendanceTardyUnexcusedQ1 + attendanceTardyUnexcusedQ2
                    + attendanceTardyUnexcusedQ3 + attendanceTardyUnexcusedQ4 +
                    attendanceTardyUnexcusedT1 + attendanceTardyUnexcusedT2
                    + attendanceTardyUnexcusedT3 + attendanceTardyUnexcusedH1
                    + attendanceTardyUnexcusedH2
                    + attendanceTardyUnexcusedH3 + attendanceTardyUnexcusedH4
                    + attendanceTardyUnexcusedH5 +
                    attendanceTardyUnexcusedH6 + attendanceTardyUnexcusedSummer);
                dbTable_cr.Rows.Add(NewRow11);
            }
            
            // class ranks
            if (bIncludeClassRank)
            { // add class rank
                // Picks this student's rank row from the class rank table. Rows[0] assumes the
                // student has one, and a false IsRanked leaves ClassRank blank.
                DataView dv = new DataView(dbTable_classRanks)
                {
                    RowFilter = "StuRefNum = " + StdRef.ToString()
                };
                DataTable dt2 = dv.ToTable();
                if (Convert.ToBoolean(dt2.Rows[0]["IsRanked"]) == true)
                {                        
                    // Rows[i] is the row added earlier in this pass, since exactly one student row
                    // is added per pass and in order.
                    dbTable_Students.Rows[i]["ClassRank"] = dt2.Rows[0]["ClassRank"].ToString();
                } // else leave it blank
            }

            // add honor roll row
            if ((bIncludeHonorRoll) && (IsInHonorRoll))
            {
                // The honor roll helper gets a one-row table for this student with IsOnHonorRoll
                // set to 0, plus the student's grades in dbTable_g2.
                DataTable dbTable_studentData = new DataTable();

                DataColumn dbcol_StudentData;

                dbcol_StudentData = new DataColumn();
                dbcol_StudentData.DataType = System.Type.GetType("System.Int64");
                dbcol_StudentData.ColumnName = "StuRefNum";
                dbTable_studentData.Columns.Add(dbcol_StudentData);

                dbcol_StudentData = new DataColumn();
                dbcol_StudentData.DataType = System.Type.GetType("System.String");
                dbcol_StudentData.ColumnName = "StudentName";
                dbTable_studentData.Columns.Add(dbcol_StudentData);

                dbcol_StudentData = new DataColumn();
                dbcol_StudentData.DataType = System.Type.GetType("System.Int32");
                dbcol_StudentData.ColumnName = "Grade";
                dbTable_studentData.Columns.Add(dbcol_StudentData);

                dbcol_StudentData = new DataColumn();
                dbcol_StudentData.DataType = System.Type.GetType("System.Int32");
                dbcol_StudentData.ColumnName = "IsOnHonorRoll";
                dbTable_studentData.Columns.Add(dbcol_StudentData);

                DataRow NewRow13 = dbTable_studentData.NewRow();
                NewRow13["StuRefNum"] = StdRef;
                NewRow13["StudentName"] = StudentName;
                NewRow13["Grade"] = StudentGrade;
                NewRow13["IsOnHonorRoll"] = 0;

                dbTable_studentData.Rows.Add(NewRow13);

                // Slot i holds the name for level i. Each building name gets " Honor Roll"
                // appended, and slot 4 stays empty unless the exception below fills it.
                string[] honorNames = new string[5];
                honorNames[0] = Lic_Specs.CurrentBuildingSpecs().lic_HonorName1 + " Honor Roll";
                honorNames[1] = Lic_Specs.CurrentBuildingSpecs().lic_HonorName2 + " Honor Roll";
                honorNames[2] = Lic_Specs.CurrentBuildingSpecs().lic_HonorName3 + " Honor Roll";
                honorNames[3] = Lic_Specs.CurrentBuildingSpecs().lic_HonorName4 + " Honor Roll";
                honorNames[4] = "";

                // The number of levels checked comes from the building settings. A count of five
                // reads the empty fifth slot, and any level from 5 up matches no case and is
                // skipped.
                short honorRoleNameCount = Lic_Specs.CurrentBuildingSpecs().lic_NumOfHonorRolls;
                int currentSchoolYear = Convert.ToInt32(HttpContext.Current.Session["schoolSpecsYear"]);
                // For one client number and for school years up to a fixed year, five levels are
                // checked, and the fourth and fifth names are replaced with fixed texts.
                if ((clientNum == 1161) && (currentSchoolYear <= 2014))
                {
                    honorNames[3] = "Exceeds Standard (E) Honor Roll";
                    honorNames[4] = "Meets Standard (M) Honor Roll";
                    honorRoleNameCount = 5;
                }
                
                string honorRollName = "";
                // Each level calls CalculateHonorRollGPA with its index, and a result with any
                // rows counts as reaching that level. Names are joined with " and ", so reaching
                // levels 0 and 2 gives the first and third names joined by " and ".
                for (int oh = 0; oh < honorRoleNameCount; oh++)
                {
                    switch (oh)
                    {
                        case 0:
                            // The five cases are identical apart from their local names, so every
                            // level index from 0 to 4 is handled the same way.
                            DataTable hracalc = DorneNia.Grades.CalculateHonorRollGPA(selectedTerm, 
                                dbTable_studentData, dbTable_g2, dbTable_grade_values, oh, clientNum, lic_Number, false);
                            if (hracalc.Rows.Count > 0)
                            {
                                if (honorRollName == "")
                                {
                                    honorRollName = honorNames[oh];
                                }
                                else
                                {
                                    honorRollName = honorRollName + " and " + honorNames[oh];
                                }
                            }
                            break;
                        case 1:
                            DataTable hrecalc = DorneNia.Grades.CalculateHonorRollGPA(selectedTerm, 
                                dbTable_studentData, dbTable_g2, dbTable_grade_values, oh, clientNum, lic_Number, false);
                            if (hrecalc.Rows.Count > 0)
                            {
                                if (honorRollName == "")
                                {
                                    honorRollName = honorNames[oh];
                                }
                                else
                                {
                                    honorRollName = honorRollName + " and " + honorNames[oh];
                                }
                            }
                            break;
                        case 2:
                            DataTable hrccalc = DorneNia.Grades.CalculateHonorRollGPA(selectedTerm, 
                                dbTable_studentData, dbTable_g2, dbTable_grade_values, oh, clientNum, lic_Number, false);
                            if (hrccalc.Rows.Count > 0)
                            {
                                if (honorRollName == "")
                                {
                                    honorRollName = honorNames[oh];
                                }
                                else
                                {
                                    honorRollName = honorRollName + " and " + honorNames[oh];
                                }
                            }
                            break;
                        case 3:
                            DataTable hrdcalc = DorneNia.Grades.CalculateHonorRollGPA(selectedTerm, 
                                dbTable_studentData, dbTable_g2, dbTable_grade_values, oh, clientNum, lic_Number, false);
                            if (hrdcalc.Rows.Count > 0)
                            {
                                if (honorRollName == "")
                                {
                                    honorRollName = honorNames[oh];
                                }
                                else
                                {
                                    honorRollName = honorRollName + " and " + honorNames[oh];
                                }
                            }
                            break;
                        case 4:
                            DataTable hrmstcalc = DorneNia.Grades.CalculateHonorRollGPA(selectedTerm, 
                                dbTable_studentData, dbTable_g2, dbTable_grade_values, oh, clientNum, lic_Number, false);
                            if (hrmstcalc.Rows.Count > 0)
                            {
                                if (honorRollName == "")
                                {
                                    honorRollName = honorNames[oh];
                                }
                                else
                                {
                                    honorRollName = honorRollName + " and " + honorNames[oh];
                                }
                            }
                            break;
                    }
                }
                
                // A student not in the honor roll keeps a null HonorRollName. A student in it who
                // reaches no level gets an empty string.
                dbTable_Students.Rows[i]["HonorRollName"] = honorRollName;
            }
        }

        // update the grades to have our exam and term grade names

        DataView grades_dv_for_update = new DataView(dbTable_grades, "(CourseTermType = 1 AND TermCode = 2) OR (CourseTermType = 17 AND TermCode = 8)",
            "StuRefNum, CourseNum", DataViewRowState.CurrentRows);
        // The view holds the first-half rows of year courses (term code 2) and the first-trimester
        // rows of courses with term type 17, sorted by student and course. AllowEdit lets the loop
        // write into those rows through the view.
        grades_dv_for_update.AllowEdit = true;
        string lastStudent = "";
        int lastCourse = 0;
        // Each first row takes over the later-term data of the same student and course, so the
        // report shows one line per course. The source rows are then given term code 999, which
        // none of the report table filters below include.
        for (int o = 0; o < grades_dv_for_update.Count; o++)
        {
            int courseTermType = Convert.ToInt32(grades_dv_for_update[o]["CourseTermType"]);
            int termCode = Convert.ToInt32(grades_dv_for_update[o]["TermCode"]);

            // Only the term code 3 row of the same course is merged into a term code 2 row. If no
            // such row exists, the first row is left as it is.
            if ((courseTermType == 1) && (termCode == 2))
            {
                lastStudent = grades_dv_for_update[o]["StuRefNum"].ToString();
                lastCourse = Convert.ToInt32(grades_dv_for_update[o]["CourseNum"].ToString());

                // The filter values are numbers taken from the rows themselves, so no quoting is
                // needed.
                DataView termDV = new DataView(dbTable_grades, "StuRefNum=" + lastStudent.ToString() +
                    " AND CourseNum=" + lastCourse.ToString() + " AND TermCode=3", "StuRefNum", DataViewRowState.CurrentRows);
                if (termDV.Count > 0)
                {
                    // Teacher, exam grade and comment are taken from the later row. MoveGradeData
                    // is called with the source row, the target row and each second-half column
                    // prefix, plus Year.
                    grades_dv_for_update[o]["Teacher"] = termDV[0]["Teacher"];
                    grades_dv_for_update[o]["ExamGrade"] = termDV[0]["ExamGrade"];
                    grades_dv_for_update[o]["ExamGradeName"] = termDV[0]["ExamGradeName"];
                    MoveGradeData(termDV[0], grades_dv_for_update[o], "Qtr3");
                    MoveGradeData(termDV[0], grades_dv_for_update[o], "Qtr4");
                    MoveGradeData(termDV[0], grades_dv_for_update[o], "Sem2");
                    MoveGradeData(termDV[0], grades_dv_for_update[o], "Hex4");
                    MoveGradeData(termDV[0], grades_dv_for_update[o], "Hex5");
                    MoveGradeData(termDV[0], grades_dv_for_update[o], "Hex6");
                    MoveGradeData(termDV[0], grades_dv_for_update[o], "Year");
                    grades_dv_for_update[o]["TheComment"] = termDV[0]["TheComment"];
                    // Marking the source with 999 instead of deleting it keeps the row in
                    // dbTable_grades, which goes to the export DataSet. The row was never in
                    // grades_dv_for_update, since code 3 does not match its filter, so the loop's
                    // count does not change.
                    termDV[0]["TermCode"] = 999;
                }
            }
            
            // Trimester courses merge the second and third trimester rows, codes 9 and Tri3, into
            // the first. When both exist, the teacher, exam grade and comment of the third are
            // kept, because it is copied last.
            if ((courseTermType == YrTris) && (termCode == 8))
            {
                lastStudent = grades_dv_for_update[o]["StuRefNum"].ToString();
                lastCourse = Convert.ToInt32(grades_dv_for_update[o]["CourseNum"].ToString());
                DataView termDV_1 = new DataView(dbTable_grades, "StuRefNum=" +
                    lastStudent.ToString() + " AND CourseNum=" + lastCourse.ToString() + " AND TermCode=9",
                    "StuRefNum", DataViewRowState.CurrentRows);
                if (termDV_1.Count > 0)
                {
                    grades_dv_for_update[o]["Teacher"] = termDV_1[0]["Teacher"];
                    grades_dv_for_update[o]["ExamGrade"] = termDV_1[0]["ExamGrade"];
                    grades_dv_for_update[o]["ExamGradeName"] = termDV_1[0]["ExamGradeName"];

                    MoveGradeData(termDV_1[0], grades_dv_for_update[o], "Tri2");
                    MoveGradeData(termDV_1[0], grades_dv_for_update[o], "Hex3");
                    MoveGradeData(termDV_1[0], grades_dv_for_update[o], "Hex4");
                    MoveGradeData(termDV_1[0], grades_dv_for_update[o], "Year");
                    grades_dv_for_update[o]["TheComment"] = termDV_1[0]["TheComment"];
                    // As with semesters, the second trimester row stays in dbTable_grades with
                    // code 999 and drops out of the report tables.
                    termDV_1[0]["TermCode"] = 999;
                }

                DataView termDV_2 = new DataView(dbTable_grades, "StuRefNum=" +
                    lastStudent.ToString() + " AND CourseNum=" + lastCourse.ToString() + " AND TermCode=" + Tri3.ToString(),
                    "StuRefNum", DataViewRowState.CurrentRows);
                if (termDV_2.Count > 0)
                {
                    grades_dv_for_update[o]["Teacher"] = termDV_2[0]["Teacher"];
                    grades_dv_for_update[o]["ExamGrade"] = termDV_2[0]["ExamGrade"];
                    grades_dv_for_update[o]["ExamGradeName"] = termDV_2[0]["ExamGradeName"];
                    MoveGradeData(termDV_2[0], grades_dv_for_update[o], "Tri3");
                    MoveGradeData(termDV_2[0], grades_dv_for_update[o], "Hex5");
                    MoveGradeData(termDV_2[0], grades_dv_for_update[o], "Hex6");
                    MoveGradeData(termDV_2[0], grades_dv_for_update[o], "Year");
                    grades_dv_for_update[o]["TheComment"] = termDV_2[0]["TheComment"];
                    termDV_2[0]["TermCode"] = 999;
                }
            }
        }
        // dtblGradesFinal starts empty with the same columns as dbTable_grades, so benchmark rows
        // built into it can be imported into the report tables later.
        DataTable dtblGradesFinal = dbTable_grades.Clone(); //clones the structure, but not the data

        // + all the grades for lesson level benchmarks
        if (bBenchmarks)
        {
            // instance ids beginning with 'C' come from a grading scheme - the 3 digits after the C are the course number

            string sqltable_BenchmarkResults = SqlTableDefinitions.GetYearAndBuildingNumTablename("SB_BenchmarkResults");
            // Benchmark and standard definitions and results are read from the SB tables of this
            // year and building.
            string sqltable_BenchmarkInstance = SqlTableDefinitions.GetYearAndBuildingNumTablename("SB_BenchmarkInstances");
            string sqltable_Benchmarks = SqlTableDefinitions.GetYearAndBuildingNumTablename("SB_Benchmarks");
            string sqltable_StandardResults = SqlTableDefinitions.GetYearAndBuildingNumTablename("SB_StandardResults");
            string sqltable_StandardInstance = SqlTableDefinitions.GetYearAndBuildingNumTablename("SB_StandardInstances");
            string sqltable_Standards = SqlTableDefinitions.GetYearAndBuildingNumTablename("SB_Standards");
            // termPersonaSql lists, as quoted SQL strings, the result term labels included for
            // each selected term. A selected term not covered by the switch leaves it empty.
            string termPersonaSql = "";
            switch (selectedTerm)
            {
                // Terms 1 and 17 take every label, from Yr through Smr.
                case 1:
                case 17:
                    termPersonaSql = "'Yr','S1','S2','Q1','Q2','Q3','Q4','T1','T2','T3','H1','H2','H3','H4','H5','H6','Smr'";
                    break;
                case 2:
                    termPersonaSql = "'Yr','S1','Q1','Q2','T1','T2','H1','H2','H3'";
                    break;
                case 3:
                    termPersonaSql = "'Yr','S2','Q3','Q4','T2','T3','H4','H5','H6'";
                    break;
                case 4:
                    termPersonaSql = "'Yr','S1','Q1','T1','H1','H2'";
                    break;
                case 5:
                    termPersonaSql = "'Yr','S1','Q2','T1','T2','H2','H3'";
                    break;
                case 6:
                    termPersonaSql = "'Yr','S2','Q3','T2','T3','H4','H5'";
                    break;
                case 7:
                    termPersonaSql = "'Yr','S2','Q4','T3','H5','H6'";
                    break;
                case 8:
                    termPersonaSql = "'Yr','S1','Q1','Q2','T1','H1','H2'";
                    break;
                case 9:
                    termPersonaSql = "'Yr','S1','S2','Q2','Q3','T2','H3','H4'";
                    break;
                case 10:
                    termPersonaSql = "'Yr','S2','Q3','T3','H5','H6'";
                    break;
                case 11:
                    termPersonaSql = "'Yr','S1','Q1','T1','H1'";
                    break;
                case 12:
                    termPersonaSql = "'Yr','S1','Q1','Q2','T1','H2'";
                    break;
                case 13:
                    termPersonaSql = "'Yr','S1','Q2','T2','H3'";
                    break;
                case 14:
                    termPersonaSql = "'Yr','S2','Q3','T2','H4'";
                    break;
                case 15:
                    termPersonaSql = "'Yr','S2','Q3','Q4','T3','H5'";
                    break;
                case 16:
                    termPersonaSql = "'Yr','S2','Q4','T3','H6'";
                    break;
                // Summer takes only the Smr label, without Yr.
                case 35:
                    termPersonaSql = "'Smr'";
                    break;
            }
            // Both halves of the UNION take results whose instance id starts with C and that have
            // a ResultID. The course number is the integer in characters 2 to 4 of that id, so
            // "C045" followed by more characters gives 45. UNION also drops rows that are
            // duplicated across the two halves.
            DataTable dt_benchs_with_data = TelmeLio.DataAccess.RunSqlQuerywithDataTable("SELECT DISTINCT CAST(SUBSTRING(br.BenchmarkInstanceId, 2, 3) AS SIGNED) AS CourseNumber , br.ResultID , br.Term , s.StuRefNum , b.Name , b.ID " +
                "FROM " + sqltable_std + " s JOIN " + sqltable_BenchmarkResults + " br ON s.StuRefNum = br.StuRefNum JOIN " + sqltable_Benchmarks + " b ON br.SubjectAreaID = b.SubjectAreaID AND br.StandardID = b.StandardID AND br.BenchmarkGroupID = b.BenchmarkGroupID AND br.BenchmarkID = b.ID " +
                "WHERE s.DbBuildingNumber = " + lic_Number + " AND br.BenchmarkInstanceId like 'C%' AND br.ResultID IS NOT NULL " + students_select + "AND br.Term IN (" + termPersonaSql + ") " +
                "UNION " +
                "SELECT DISTINCT CAST(SUBSTRING(sr.StandardInstanceId, 2, 3) AS SIGNED) AS CourseNumber , sr.ResultID , sr.Term , s.StuRefNum , sbs.Name , sbs.ID " +
                "FROM " + sqltable_std + " s JOIN " + sqltable_StandardResults + " sr ON s.StuRefNum = sr.StuRefNum JOIN " + sqltable_Standards + " sbs ON sr.SubjectAreaID = sbs.SubjectAreaID AND sr.StandardID = sbs.ID WHERE s.DbBuildingNumber = " +
                lic_Number + " AND sr.StandardInstanceId like 'C%' AND sr.ResultID IS NOT NULL " + students_select + "AND sr.Term IN (" + termPersonaSql + ");");
            // The loop below treats each row of this four-column result as one combination of
            // course, benchmark or standard ID, name and student, and it collects all the term
            // results of that combination.
            DataTable dt_with_only_CNBy_ID = GalmeNia.Common_thread_safe.SelectDistinct(dt_benchs_with_data, new string[4] { "CourseNumber", "ID", "Name", "StuRefNum" });

            for (int i = 0; i < dt_with_only_CNBy_ID.Rows.Count; i++)
            {
                long currentStdRef = Convert.ToInt64(dt_with_only_CNBy_ID.Rows[i]["StuRefNum"]);
                int CN = Convert.ToInt32(dt_with_only_CNBy_ID.Rows[i]["CourseNumber"]);
                string ID = dt_with_only_CNBy_ID.Rows[i]["ID"].ToString();
                // The ID is matched as a quoted string, so benchmark and standard IDs are compared
                // as text in the filter.
                DataRow[] drs = dt_benchs_with_data.Select("CourseNumber = " + CN.ToString() + " AND StuRefNum = " + currentStdRef.ToString() +
                    " AND ID = '" + ID + "'");
                if (drs.Length != 0)
                {
                    // One grade row is built per course, ID and student. The benchmark or standard
                    // name goes in CourseName, and each result goes to the GradeName column of its
                    // term label. Two results with the same label leave the one read last.
                    DataRow NewRow = dtblGradesFinal.NewRow();
                    NewRow["StuRefNum"] = drs[0]["StuRefNum"];
                    NewRow["CourseNum"] = drs[0]["CourseNumber"];
                    NewRow["CourseName"] = drs[0]["Name"];
                    
                    foreach (DataRow dr in drs)
                    {
                        // Labels outside this list add nothing to the row.
                        string term = dr["Term"].ToString();

                        if (term == "Q1")
                        {
                            NewRow["Qtr1GradeName"] = dr["ResultID"];
                        }

                        if (term == "Q2")
                        {
                            NewRow["Qtr2GradeName"] = dr["ResultID"];
                        }

                        if (term == "Q3")
                        {
                            NewRow["Qtr3GradeName"] = dr["ResultID"];
                        }

                        if (term == "Q4")
                        {
                            NewRow["Qtr4GradeName"] = dr["ResultID"];
                        }

                        if (term == "S1")
                        {
                            NewRow["Sem1GradeName"] = dr["ResultID"];
                        }

                        if (term == "S2")
                        {
                            NewRow["Sem2GradeName"] = dr["ResultID"];
                        }

                        if (term == "T1")
                        {
                            NewRow["Tri1GradeName"] = dr["ResultID"];
                        }

                        if (term == "T2")
                        {
                            NewRow["Tri2GradeName"] = dr["ResultID"];
                        }
                        
                        if (term == "T3")
                        {
                            NewRow["Tri3GradeName"] = dr["ResultID"];
                        }

                        if (term == "H1")
                        {
                            NewRow["Hex1GradeName"] = dr["ResultID"];
                        }

                        if (term == "H2")
                        {
                            NewRow["Hex2GradeName"] = dr["ResultID"];
                        }

                        if (term == "H3")
                        {
                            NewRow["Hex3GradeName"] = dr["ResultID"];
                        }

                        if (term == "H4")
                        {
                            NewRow["Hex4GradeName"] = dr["ResultID"];
                        }

                        if (term == "H5")
                        {
                            NewRow["Hex5GradeName"] = dr["ResultID"];
                        }

                        if (term == "H6")
                        {
                            NewRow["Hex6GradeName"] = dr["ResultID"];
                        }

                        if (term == "Smr")
                        {
                            NewRow["SummerGradeName"] = dr["ResultID"];
                        }

                        if (term == "Yr")
                        {
                            NewRow["YearGradeName"] = dr["ResultID"];
                        }
                    }

                    // The other columns of the new row stay null, including TermCode and
                    // IsReportCard, so these rows never pass the report table filters. They appear
                    // only through the imports below.
                    dtblGradesFinal.Rows.Add(NewRow);
                }
            }
        }



        // First report table: report-card courses with term codes 1 to 7 whose scheme does not set
        // IsSubTerm3Gr. Rows recoded to 999 above drop out here.
        DataTable dtblGrYrSem1Select = new DataView(dbTable_grades)
        {
            RowFilter = "IsReportCard = 1 AND TermCode IN (4,5,6,7,2,3,1) AND IsSubTerm3Gr = 'False'"
        }.ToTable();

        // Without benchmarks, the Merge tables stay empty and the Select tables are used instead.
        DataTable dtblGrYrSem1Merge = new DataTable();

        if (bBenchmarks)
        {
            dtblGrYrSem1Merge = dtblGrYrSem1Select.Clone();

            // Each course row is followed by the benchmark rows with the same course and student,
            // so benchmark lines appear under their course in row order.
            for (int j = 0; j < dtblGrYrSem1Select.Rows.Count; j++)
            {
                dtblGrYrSem1Merge.ImportRow(dtblGrYrSem1Select.Rows[j]);

                long temp_StuRefNum = Convert.ToInt64(dtblGrYrSem1Select.Rows[j]["StuRefNum"]);
                int temp_CourseNumber = Convert.ToInt32(dtblGrYrSem1Select.Rows[j]["CourseNum"]);

                // Benchmark rows are matched on CourseNum and StuRefNum only, not on term.
                DataRow[] drs = dtblGradesFinal.Select("CourseNum = " + temp_CourseNumber.ToString() + "AND StuRefNum = " + temp_StuRefNum.ToString());

                foreach (DataRow dr in drs)
                {
                    dtblGrYrSem1Merge.ImportRow(dr);
                }
            }
        }

        // Second report table: report-card courses with term codes 8 to 17 and 35, covering
        // trimesters, weeks and summer.
        DataTable dtblGrQtrSem2Select = new DataView(dbTable_grades)
        {
            RowFilter = "IsReportCard = 1 AND TermCode IN (8,9,10,11,12,13,14,15,16,17,35)"
        }.ToTable();

        DataTable dtblGrQtrSem2Merge = new DataTable();

        if (bBenchmarks)
        {
            dtblGrQtrSem2Merge = dtblGrQtrSem2Select.Clone();

            for (int j = 0; j < dtblGrQtrSem2Select.Rows.Count; j++)
            {
                // The same import pattern as the first table: the course row, then its benchmark
                // rows.
                dtblGrQtrSem2Merge.ImportRow(dtblGrQtrSem2Select.Rows[j]);

                DataRow[] drs = dtblGradesFinal.Select("CourseNum = " + Convert.ToInt32(dtblGrQtrSem2Select.Rows[j]["CourseNum"]).ToString() +
                    "AND StuRefNum = " + Convert.ToInt64(dtblGrQtrSem2Select.Rows[j]["StuRefNum"]).ToString());
                foreach (DataRow dr in drs)
                {
                    dtblGrQtrSem2Merge.ImportRow(dr);
                }
            }
        }

        // Third report table: semester courses, codes 2 and 3, whose scheme sets IsSubTerm3Gr.
        // These rows are never in the first table.
        DataTable dtblGrTrimester3Select = new DataView(dbTable_grades)
        {
            RowFilter = "IsReportCard = 1 AND TermCode IN (2,3) AND IsSubTerm3Gr = 'True'"
        }.ToTable();

        DataTable dtblGrTrimester3Merge = new DataTable();
        if (bBenchmarks)
        {
            dtblGrTrimester3Merge = dtblGrTrimester3Select.Clone();

            for (int j = 0; j < dtblGrTrimester3Select.Rows.Count; j++)
            {
                dtblGrTrimester3Merge.ImportRow(dtblGrTrimester3Select.Rows[j]);

                DataRow[] dr2s = dtblGradesFinal.Select("CourseNum = " + Convert.ToInt32(dtblGrTrimester3Select.Rows[j]["CourseNum"]).ToString() +
                    "AND StuRefNum = " + Convert.ToInt64(dtblGrTrimester3Select.Rows[j]["StuRefNum"]).ToString());
                foreach (DataRow dr in dr2s)
                {
                    dtblGrTrimester3Merge.ImportRow(dr);
                }
            }
        }
        
        // this will help in the case we want to export only the needed data for each report
        DataSet dsExport = new DataSet();
        // The export DataSet gets copies of the student and attendance tables, because a DataTable
        // can belong to only one DataSet and the originals go into cr_dts below. dbTable_grades
        // itself goes in, since cr_dts holds only tables derived from it.
        dsExport.Tables.Add(dbTable_Students.Copy());
        dsExport.Tables.Add(dbTable_grades);
        dsExport.Tables.Add(dbTable_cr.Copy());

        // CreateExportDataTable receives the three tables in this order: students, all grade rows
        // including those recoded to 999, and attendance.
        CreateExportDataTable(dsExport);

        // Table order matters here, because the relations below address tables 0 to 4 by index.
        DataSet cr_dts = new DataSet();

        cr_dts.Tables.Add(dbTable_Students);
        if (bBenchmarks)
        {
            cr_dts.Tables.Add(dtblGrYrSem1Merge);
            cr_dts.Tables.Add(dtblGrQtrSem2Merge);
            cr_dts.Tables.Add(dtblGrTrimester3Merge);
        }
        else
        {
            cr_dts.Tables.Add(dtblGrYrSem1Select);
            cr_dts.Tables.Add(dtblGrQtrSem2Select);
            cr_dts.Tables.Add(dtblGrTrimester3Select);
        }
        // The attendance table is added last, at index 4, where the two-column relation expects
        // it.
        cr_dts.Tables.Add(dbTable_cr);

        // students table (0) is the parent of the grade tables and the attendance table
        DataRelation relation1 = new DataRelation("StuRefNum1",
                    cr_dts.Tables[0].Columns["StuRefNum"],
                    cr_dts.Tables[1].Columns["StuRefNum"], false);

        // createConstraints is false for every relation. No unique key is forced on the students'
        // StuRefNum, which repeats when a student has several contacts, and child rows need not
        // have a parent.
        DataRelation relation2 = new DataRelation("StuRefNum2",
            cr_dts.Tables[0].Columns["StuRefNum"],
            cr_dts.Tables[2].Columns["StuRefNum"], false);

        DataRelation relation3 = new DataRelation("StuRefNum3",
            cr_dts.Tables[0].Columns["StuRefNum"],
            cr_dts.Tables[3].Columns["StuRefNum"], false);

        // The attendance relation matches StuRefNum and FamilyNumber together, so each contact row
        // of a student links to the attendance rows built in its own pass.
        DataColumn[] parentcol = new DataColumn[2];
        parentcol[0] = cr_dts.Tables[0].Columns["StuRefNum"];
        parentcol[1] = cr_dts.Tables[0].Columns["FamilyNumber"];

        DataColumn[] childcol = new DataColumn[2];
        childcol[0] = cr_dts.Tables[4].Columns["StuRefNum"];
        childcol[1] = cr_dts.Tables[4].Columns["FamilyNumber"];

        DataRelation relation4 = new DataRelation(
            "StuRefNum4FamilyNumber", parentcol, childcol, false);

        // Relations are added only after all five tables are in cr_dts, because Relations.Add
        // requires both tables of a relation to belong to that DataSet.
        cr_dts.Relations.Add(relation1);
        cr_dts.Relations.Add(relation2);
        cr_dts.Relations.Add(relation3);
        cr_dts.Relations.Add(relation4);

        // The EndingDays updates built in the term switch run here as one transaction, after the
        // data is built. If the term type matched no case, sql is still empty.
        TelmeLio.DataAccess.RunNonQueryTransaction(sql); // set day numbers for termcodes we are dealing with
                
        // The report DataSet is returned. dsExport is used only by CreateExportDataTable.
        return cr_dts;
    }
}
