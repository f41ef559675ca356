/*
 * Supplies the data and control state for a page that edits per-period attendance codes, reasons
 * and comments for students in the current building and school year. It works in two modes chosen
 * by rbl_select. In mode "D" a day is picked in lbox_select_search, and lbox_active lists students
 * with period entries that day (getActiveStudentsByDay); getInActiveStudentsByDay lists the
 * remaining students by excluding the IDs in lbox_active. In mode "S" a student is picked,
 * getActiveDayByStudents gives the days with entries and getInactiveDayByStudents the remaining
 * school days. Several steps rely on state set by earlier calls: the search list selection,
 * lbox_active's items and DataSource, and the grade label filled by LoadStudentInfo. Every query
 * is built by string concatenation, and every numeric value is passed through Convert first.
 */
using System;
using System.Linq;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using Telerik.Web.UI;
using MySql.Data.MySqlClient;
using TelmeLio;
using PrireTia;
using ZENRETIXKidSmart;
using ZENRETIXKidSmartAdmin;
using NorleTro;
using System.Web.Security;
using System.Data;


public partial class edit_period_attendance : System.Web.UI.Page
{
    /// <summary>
    /// Puts the ten period rows back to the values held in hidden fields. Each AM/PM list's index
    /// comes from getAmPmIndex applied to its hidden value, while the reason dropdowns and comment
    /// boxes take their hidden values directly. The reason lists need their items loaded before
    /// this runs, since a selected value can only pick an item that already exists.
    /// </summary>
    protected void resetDataFromHidden()
    {
        lbox_ampm0.SelectedIndex = getAmPmIndex(h_lbox_ampm0.Value);
        lbox_ampm1.SelectedIndex = getAmPmIndex(h_lbox_ampm1.Value);
        lbox_ampm2.SelectedIndex = getAmPmIndex(h_lbox_ampm2.Value);
        lbox_ampm3.SelectedIndex = getAmPmIndex(h_lbox_ampm3.Value);
        lbox_ampm4.SelectedIndex = getAmPmIndex(h_lbox_ampm4.Value);
        lbox_ampm5.SelectedIndex = getAmPmIndex(h_lbox_ampm5.Value);
        lbox_ampm6.SelectedIndex = getAmPmIndex(h_lbox_ampm6.Value);
        lbox_ampm7.SelectedIndex = getAmPmIndex(h_lbox_ampm7.Value);
        lbox_ampm8.SelectedIndex = getAmPmIndex(h_lbox_ampm8.Value);
        lbox_ampm9.SelectedIndex = getAmPmIndex(h_lbox_ampm9.Value);

        ddl_reason0.SelectedValue = h_ddl_reason0.Value;
        ddl_reason1.SelectedValue = h_ddl_reason1.Value;
        ddl_reason2.SelectedValue = h_ddl_reason2.Value;
        ddl_reason3.SelectedValue = h_ddl_reason3.Value;
        ddl_reason4.SelectedValue = h_ddl_reason4.Value;
        ddl_reason5.SelectedValue = h_ddl_reason5.Value;
        ddl_reason6.SelectedValue = h_ddl_reason6.Value;
        ddl_reason7.SelectedValue = h_ddl_reason7.Value;
        ddl_reason8.SelectedValue = h_ddl_reason8.Value;
        ddl_reason9.SelectedValue = h_ddl_reason9.Value;

        // The all-day comment has no hidden copy, so it is emptied instead of restored; the
        // general comment at the end is treated the same way.
        txt_commentAllDay.Text = "";

        txt_comment0.Text = hdn_comment0.Value;
        txt_comment1.Text = hdn_comment1.Value;
        txt_comment2.Text = hdn_comment2.Value;
        txt_comment3.Text = hdn_comment3.Value;
        txt_comment4.Text = hdn_comment4.Value;
        txt_comment5.Text = hdn_comment5.Value;
        txt_comment6.Text = hdn_comment6.Value;
        txt_comment7.Text = hdn_comment7.Value;
        txt_comment8.Text = hdn_comment8.Value;
        txt_comment9.Text = hdn_comment9.Value;

        txt_gen_comment.Text = "";
    }

    //this is the list of students that are not here today
    protected DataTable getInActiveStudentsByDay(string day_number)
    {
        // Student and attendance-view table names are resolved for the current academic year,
        // while the kindergarten group lookup uses a fixed static table shared by all years.
        string student_table = SqlTableDefinitions.GetAYearTablename("Students");
        string attendance_view = SqlTableDefinitions.GetAYearTablename("Attendance_View");
        string kindergarten_groups = "static_kindergartengroups";
        // Needs currentSQLYear in the session. The day-by-building table loaded from it is used
        // after the query to drop students whose grade column holds 3 for this day.
        int dbbuildingnumber = Convert.ToInt32(Lic_Specs.CurrentBuildingSpecs().lic_Number);
        string current_sql_year = HttpContext.Current.Session["currentSQLYear"].ToString();
        DataTable dt_grade_stats = PrireTia.Common.LoadDaysByBuilding(dbbuildingnumber, current_sql_year);
        string ignore = "";
        // Builds a comma-separated list of the student IDs already shown in lbox_active; for
        // example, items 1203 and 1210 give "1203,1210". Each value goes through Convert.ToInt64,
        // so only numbers reach the SQL, and a non-numeric item throws here.
        for (int i = 0; i < lbox_active.Items.Count; i++)
        {
            if (ignore.Length < 1)
            {
                ignore = Convert.ToInt64(lbox_active.Items[i].Value).ToString();
            }
            else
            {
                ignore = ignore + "," + Convert.ToInt64(lbox_active.Items[i].Value).ToString();
            }
        }
        //sql query
        string noIds = "";
        // With an empty active list no NOT IN clause is added, because NOT IN () with nothing
        // inside is not valid SQL.
        if (ignore != "")
        {
            noIds = " AND s.StudentID NOT IN ( " + ignore + ") ";
        }

        // Tag filter: a blank value or "Any" adds no condition, and "No Tag" keeps students whose
        // TagNumber is NULL or empty. Any other value must parse as a whole number, which is then
        // matched exactly.
        string tag = ddl_tag.SelectedValue.ToString();
        string tagValue = "";
        if (String.IsNullOrEmpty(tag.Trim()) || tag.Trim().Equals("Any"))
        {
            tagValue = "";
        }
        else if (tag.Trim().Equals("No Tag"))
        {
            tagValue = "AND (TagNumber IS NULL OR TagNumber = '')";
        }
        else
        {
            tagValue = "AND TagNumber =" + Convert.ToInt64(tag.Trim()).ToString() + " ";
        }
        // The inner join to the kindergarten group table leaves out any student whose
        // KindergartenGroup has no match there. The AmCode and PmCode tests are in WHERE rather
        // than in the LEFT JOIN condition. A student with no Attendance_View row for the day has
        // NULL codes, and NULL <> 5 is not true, so that student is dropped here along with those
        // coded 5.
        DataTable dt = TelmeLio.DataAccess.RunSqlQuerywithDataTable("SELECT DISTINCT s.StuRefNum , s.StudentID , s.FirstName , s.LastName , " +
                                        "CONCAT(s.LastName, ', ', s.FirstName, ' ', IFNULL(s.MiddleName, '')) AS FullNameLF , " +
                                        "DATE_FORMAT(DateOfBirth, '%m/%d/%Y') AS DateOfBirth , s.Grade , s.Homeroom , a.AmCode , a.PmCode , " +
                                        "CAST((CASE WHEN s.Grade = 98 THEN 'Adult' WHEN s.Grade = 0 THEN x.KindergartenGroupTypeDescription ELSE s.Grade END) AS CHAR) AS GradeDisplay " +
                                        "FROM " + student_table + " s " +
                                        "JOIN " + kindergarten_groups + " x ON s.KindergartenGroup = x.KindergartenGroupType " +
                                        "LEFT JOIN " + attendance_view + " a ON s.StuRefNum = a.StuRefNum " +
                                        " AND a.DayNumber = " + Convert.ToInt32(day_number).ToString() + " " +
                                        "WHERE s.LastName <> '' " + noIds + " " + tagValue+"AND s.FirstName <> '' " +
                                        "AND s.DbBuildingNumber = " + Convert.ToInt32(Lic_Specs.CurrentBuildingSpecs().lic_Number).ToString() + " " +
                                        "AND s.IncludeInAttendance = 1 " +
                                        "AND s.Grade <> 98 " +
                                        "AND a.AmCode <> 5 " +
                                        "AND a.PmCode <> 5 " +
                                        "ORDER BY REPLACE(s.LastName, '''', ''), s.FirstName, s.MiddleName;");

        // When the filtered query returns nothing, the same query runs again without the two
        // code-5 tests. Students without an Attendance_View row for the day, or with code 5, can
        // then appear.
        if (dt.Rows.Count < 1)
        {
            dt = TelmeLio.DataAccess.RunSqlQuerywithDataTable("SELECT DISTINCT s.StuRefNum , s.StudentID , s.FirstName , s.LastName , " +
                                        "CONCAT(s.LastName, ', ', s.FirstName, ' ', IFNULL(s.MiddleName, '')) AS FullNameLF , " +
                                        "DATE_FORMAT(DateOfBirth, '%m/%d/%Y') AS DateOfBirth , s.Grade , s.Homeroom , a.AmCode , a.PmCode , " +
                                        "CAST((CASE WHEN s.Grade = 98 THEN 'Adult' WHEN s.Grade = 0 THEN x.KindergartenGroupTypeDescription ELSE s.Grade END) AS CHAR) AS GradeDisplay " +
                                        "FROM " + student_table + " s " +
                                        "JOIN " + kindergarten_groups + " x ON s.KindergartenGroup = x.KindergartenGroupType " +
                                        "LEFT JOIN " + attendance_view + " a ON s.StuRefNum = a.StuRefNum " +
                                        " AND a.DayNumber = " + Convert.ToInt32(day_number).ToString() + " " +
                                        "WHERE s.LastName <> '' " + noIds + " " + tagValue + "AND s.FirstName <> '' " +
                                        "AND s.DbBuildingNumber = " + Convert.ToInt32(Lic_Specs.CurrentBuildingSpecs().lic_Number).ToString() + " " +
                                        "AND s.IncludeInAttendance = 1 " +
                                        "AND s.Grade <> 98 " +
                                        "ORDER BY REPLACE(s.LastName, '''', ''), s.FirstName, s.MiddleName;");
        }

        string grade = "";

        //check each result to see if it was dismissed early
        for (int i = 0; i < dt.Rows.Count; i++)
        {
            // GradeDisplay becomes a column name in the day table. Labels containing K, EC or HK
            // are used as they are, and anything else gets a "t" prefix, so grade 5 looks in
            // column t5 while a kindergarten label looks in its own column.
            string gradeDisplay = dt.Rows[i]["GradeDisplay"].ToString();
            if(gradeDisplay.Contains("K") || gradeDisplay.Contains("EC") || gradeDisplay.Contains("HK")){
                grade = gradeDisplay;
            }else{
                grade = "t" + gradeDisplay;
            }
            // A student row is marked for removal when the day table has a row for this day whose
            // value in that grade column is 3. Delete only marks the row, so it stays in Rows and
            // the loop index keeps lining up with the remaining rows.
            if (dt_grade_stats.Select("DayNumber = " + day_number + " AND " + grade + " = 3").Length != 0)
            {
                dt.Rows[i].Delete();
            }
        }
        // Removes the rows marked as deleted. Without this, callers would still find them in Rows
        // in the Deleted state, and reading their fields would throw.
        dt.AcceptChanges();

        return dt;
    }

    //this is the list of students that we have already found who are active today
    protected DataTable getActiveStudentsByDay(string daynumber)
    {
        // Returns the students who have at least one period entry, or a general comment, for the
        // day selected in lbox_select_search. The day is read from that list, not from the
        // argument.
        string attCodeTable = "static_attendanceampmcodes";
        string attendTable = SqlTableDefinitions.GetYearAndBuildingNumTablename("PeriodAttendance");
        string studentTable = SqlTableDefinitions.GetAYearTablename("Students");
        string dayNamesTable = SqlTableDefinitions.GetAYearTablename("DayNames");
        string adminTable = SqlTableDefinitions.GetYearAndBuildingNumTablename("SysInfo_AdminInfo");
        string attendanceTable = SqlTableDefinitions.GetAYearTablename("Attendance_View");
        string toMySql = "";
        string rs = SqlTableDefinitions.GetYearAndBuildingNumTablename("SysInfo_Reasons");
        //query the database to see how many periods we need to setup
        int numberTimes = 0;
        // The period count is SchoolPeriods from the first row of the admin table plus one. A
        // stored 2 gives three periods, which are numbered 0 to 2 in the column names below.
        DataTable period_settings = TelmeLio.DataAccess.RunSqlQuerywithDataTable("SELECT r.SchoolPeriods FROM " + adminTable + " r ");
        if (period_settings.Rows.Count > 0)
        {
            numberTimes = Convert.ToInt32(period_settings.Rows[0].ItemArray.GetValue(0).ToString()) + 1;
        }

        //sql query
        string moreSql = "";
        string massSql = "";
        string massSqlGroup = "";
        string joinCodeTable = "";
        string whereCodeTable = "";

        // Each nested level adds one period n: a description column n_code_desc, its code column,
        // a join to the code table on PerNNAttendCode, a join to the reasons table on PerNNReason,
        // and a WHERE term for a non-zero code, a non-zero reason or a non-null comment. The first
        // level where the count runs out fills the remaining columns, up to 9_code_desc and
        // AmPmCode9, with SPACE(5) placeholders.
        if (numberTimes > 0)
        {
            moreSql = ", x1.AmPmDescription AS 0_code_desc ";
            massSql = ", x1.AmPmCode ";
            massSqlGroup = ", x1.AmPmCode "; ;
            joinCodeTable = "LEFT JOIN " + attCodeTable + " x1 ON a.Per00AttendCode = x1.AmPmCode LEFT JOIN " + rs + " res1 ON a.Per00Reason = res1.LineNumber ";
            whereCodeTable = "x1.AmPmCode <> 0 OR res1.LineNumber <> 0 OR a.Per00Comment IS NOT NULL ";
            if (numberTimes > 1)
            {
                moreSql = moreSql + ", x2.AmPmDescription AS 1_code_desc ";
                massSql = massSql + ", x2.AmPmCode ";
                joinCodeTable = joinCodeTable + "LEFT JOIN " + attCodeTable + " x2 ON a.Per01AttendCode = x2.AmPmCode LEFT JOIN " + rs + " res2 ON a.Per01Reason = res2.LineNumber ";
                whereCodeTable = whereCodeTable + "OR x2.AmPmCode <> 0 OR res2.LineNumber <> 0 OR a.Per01Comment IS NOT NULL ";
                if (numberTimes > 2)
                {
                    moreSql = moreSql + ", x3.AmPmDescription AS 2_code_desc ";
                    massSql = massSql + ", x3.AmPmCode ";
                    joinCodeTable = joinCodeTable + "LEFT JOIN " + attCodeTable + " x3 ON a.Per02AttendCode = x3.AmPmCode LEFT JOIN " + rs + " res3 ON a.Per02Reason = res3.LineNumber ";
                    whereCodeTable = whereCodeTable + "OR x3.AmPmCode <> 0 OR res3.LineNumber <> 0 OR a.Per02Comment IS NOT NULL ";
                    if (numberTimes > 3)
                    {
                        moreSql = moreSql + ", x4.AmPmDescription AS 3_code_desc ";
                        massSql = massSql + ", x4.AmPmCode ";
                        joinCodeTable = joinCodeTable + "LEFT JOIN " + attCodeTable + " x4 ON a.Per03AttendCode = x4.AmPmCode LEFT JOIN " + rs + " res4 ON a.Per03Reason = res4.LineNumber ";
                        whereCodeTable = whereCodeTable + "OR x4.AmPmCode <> 0 OR res4.LineNumber <> 0 OR a.Per03Comment IS NOT NULL ";
                        if (numberTimes > 4)
                        {
                            moreSql = moreSql + ", x5.AmPmDescription AS 4_code_desc ";
                            massSql = massSql + ", x5.AmPmCode ";
                            joinCodeTable = joinCodeTable + "LEFT JOIN " + attCodeTable + " x5 ON a.Per04AttendCode = x5.AmPmCode LEFT JOIN " + rs + " res5 ON a.Per04Reason = res5.LineNumber ";
                            whereCodeTable = whereCodeTable + "OR x5.AmPmCode <> 0 OR res5.LineNumber <> 0 OR a.Per04Comment IS NOT NULL ";
                            if (numberTimes > 5)
                            {
                                moreSql = moreSql + ", x6.AmPmDescription AS 5_code_desc ";
                                massSql = massSql + ", x6.AmPmCode ";
                                joinCodeTable = joinCodeTable + "LEFT JOIN " + attCodeTable + " x6 ON a.Per05AttendCode = x6.AmPmCode LEFT JOIN " + rs + " res6 ON a.Per05Reason = res6.LineNumber ";
                                whereCodeTable = whereCodeTable + "OR x6.AmPmCode <> 0 OR res6.LineNumber <> 0 OR a.Per05Comment IS NOT NULL ";
                                if (numberTimes > 6)
                                {
                                    moreSql = moreSql + ", x7.AmPmDescription AS 6_code_desc ";
                                    massSql = massSql + ", x7.AmPmCode ";
                                    joinCodeTable = joinCodeTable + "LEFT JOIN " + attCodeTable + " x7 ON a.Per06AttendCode = x7.AmPmCode LEFT JOIN " + rs + " res7 ON a.Per06Reason = res7.LineNumber ";
                                    whereCodeTable = whereCodeTable + "OR x7.AmPmCode <> 0 OR res7.LineNumber <> 0 OR a.Per06Comment IS NOT NULL ";
                                    if (numberTimes > 7)
                                    {
                                        moreSql = moreSql + ", x8.AmPmDescription AS 7_code_desc ";
                                        massSql = massSql + ", x8.AmPmCode ";
                                        joinCodeTable = joinCodeTable + "LEFT JOIN " + attCodeTable + " x8 ON a.Per07AttendCode = x8.AmPmCode LEFT JOIN " + rs + " res8 ON a.Per07Reason = res8.LineNumber ";
                                        whereCodeTable = whereCodeTable + "OR x8.AmPmCode <> 0 OR res8.LineNumber <> 0 OR a.Per07Comment IS NOT NULL ";
                                        if (numberTimes > 8)
                                        {
                                            moreSql = moreSql + ", x9.AmPmDescription AS 8_code_desc ";
                                            massSql = massSql + ", x9.AmPmCode ";
                                            joinCodeTable = joinCodeTable + "LEFT JOIN " + attCodeTable + " x9 ON a.Per08AttendCode = x9.AmPmCode LEFT JOIN " + rs + " res9 ON a.Per08Reason = res9.LineNumber ";
                                            whereCodeTable = whereCodeTable + "OR x9.AmPmCode <> 0 OR res9.LineNumber <> 0 OR a.Per08Comment IS NOT NULL ";
                                            if (numberTimes > 9)
                                            {
                                                moreSql = moreSql + ", x10.AmPmDescription AS 9_code_desc ";
                                                massSql = massSql + ", x10.AmPmCode ";
                                                joinCodeTable = joinCodeTable + "LEFT JOIN " + attCodeTable + " x10 ON a.Per09AttendCode = x10.AmPmCode LEFT JOIN " + rs + " res10 ON a.Per09Reason = res10.LineNumber ";
                                                whereCodeTable = whereCodeTable + "OR x10.AmPmCode <> 0 OR res10.LineNumber <> 0 OR a.Per09Comment IS NOT NULL ";
                                            }
                                            else
                                            {
                                                massSqlGroup = massSql + ", SPACE(5) AS AmPmCode9  ";
                                                toMySql = moreSql + ", SPACE(5) AS 9_code_desc ";
                                            }
                                        }
                                        else
                                        {
                                            massSqlGroup = massSql + ", SPACE(5) AS AmPmCode8  , SPACE(5) AS AmPmCode9  ";
                                            toMySql = moreSql + ", SPACE(5) AS 8_code_desc , SPACE(5) AS 9_code_desc ";
                                        }
                                    }
                                    else
                                    {
                                        massSqlGroup = massSql + ", SPACE(5) AS AmPmCode7  , SPACE(5) AS AmPmCode8  , SPACE(5) AS AmPmCode9  ";
                                        toMySql = moreSql + ", SPACE(5) AS 7_code_desc , SPACE(5) AS 8_code_desc , SPACE(5) AS 9_code_desc ";
                                    }
                                }
                                else
                                {
                                    massSqlGroup = massSql + ", SPACE(5) AS AmPmCode6  , SPACE(5) AS AmPmCode7  , SPACE(5) AS AmPmCode8  , SPACE(5) AS AmPmCode9  ";
                                    toMySql = moreSql + ", SPACE(5) AS 6_code_desc , SPACE(5) AS 7_code_desc , SPACE(5) AS 8_code_desc , SPACE(5) AS 9_code_desc ";
                                }
                            }
                            else
                            {
                                massSqlGroup = massSql + ", SPACE(5) AS AmPmCode5  , SPACE(5) AS AmPmCode6  , SPACE(5) AS AmPmCode7  , SPACE(5) AS AmPmCode8  , SPACE(5) AS AmPmCode9  ";
                                toMySql = moreSql + ", SPACE(5) AS 5_code_desc , SPACE(5) AS 6_code_desc , SPACE(5) AS 7_code_desc , SPACE(5) AS 8_code_desc , SPACE(5) AS 9_code_desc ";
                            }
                        }
                        else
                        {
                            massSqlGroup = massSql + ", SPACE(5) AS AmPmCode4  , SPACE(5) AS AmPmCode5  , SPACE(5) AS AmPmCode6  , SPACE(5) AS AmPmCode7  , SPACE(5) AS AmPmCode8  , SPACE(5) AS AmPmCode9  ";
                            toMySql = moreSql + ", SPACE(5) AS 4_code_desc , SPACE(5) AS 5_code_desc , SPACE(5) AS 6_code_desc , SPACE(5) AS 7_code_desc , SPACE(5) AS 8_code_desc , SPACE(5) AS 9_code_desc ";
                        }
                    }
                    else
                    {
                        // Reached when there are exactly three periods (SchoolPeriods 2). Here x1
                        // to x3 are real joins, and 3_code_desc through 9_code_desc and AmPmCode3
                        // through AmPmCode9 become five-space placeholder columns.
                        massSqlGroup = massSql + ", SPACE(5) AS AmPmCode3  , SPACE(5) AS AmPmCode4  , SPACE(5) AS AmPmCode5  , SPACE(5) AS AmPmCode6  , SPACE(5) AS AmPmCode7  , SPACE(5) AS AmPmCode8  , SPACE(5) AS AmPmCode9  ";
                        toMySql = moreSql + ", SPACE(5) AS 3_code_desc , SPACE(5) AS 4_code_desc , SPACE(5) AS 5_code_desc , SPACE(5) AS 6_code_desc , SPACE(5) AS 7_code_desc , SPACE(5) AS 8_code_desc , SPACE(5) AS 9_code_desc ";
                    }
                }
                else
                {
                    massSqlGroup = massSql + ", SPACE(5) AS AmPmCode2  , SPACE(5) AS AmPmCode3  , SPACE(5) AS AmPmCode4  , SPACE(5) AS AmPmCode5  , SPACE(5) AS AmPmCode6  , SPACE(5) AS AmPmCode7  , SPACE(5) AS AmPmCode8  , SPACE(5) AS AmPmCode9  ";
                    toMySql = moreSql + ", SPACE(5) AS 2_code_desc , SPACE(5) AS 3_code_desc , SPACE(5) AS 4_code_desc , SPACE(5) AS 5_code_desc , SPACE(5) AS 6_code_desc , SPACE(5) AS 7_code_desc , SPACE(5) AS 8_code_desc , SPACE(5) AS 9_code_desc ";
                }
            }
            else
            {
                massSqlGroup = massSql + ", SPACE(5) AS AmPmCode1 , SPACE(5) AS AmPmCode2  , SPACE(5) AS AmPmCode3  , SPACE(5) AS AmPmCode4  , SPACE(5) AS AmPmCode5  , SPACE(5) AS AmPmCode6  , SPACE(5) AS AmPmCode7  , SPACE(5) AS AmPmCode8  , SPACE(5) AS AmPmCode9  ";
                toMySql = moreSql + ", SPACE(5) AS 1_code_desc , SPACE(5) AS 2_code_desc , SPACE(5) AS 3_code_desc , SPACE(5) AS 4_code_desc , SPACE(5) AS 5_code_desc , SPACE(5) AS 6_code_desc , SPACE(5) AS 7_code_desc , SPACE(5) AS 8_code_desc , SPACE(5) AS 9_code_desc ";
            }

        }
        // When all ten periods are in use, no placeholder branch sets the description list, so it
        // falls back to the real description columns alone.
        if (toMySql.Length < 1)
        {
            toMySql = moreSql;
        }
        // Falls back to the plain code-column list when no branch assigned a group list.
        if (massSqlGroup.Length < 1)
        {
            massSqlGroup = massSql;
        }
        //if we don't have anything selected for the date to view, do the current date
        if (lbox_select_search.SelectedValue == "")
        {
            int closest_day = Common.FindClosestDayNumber(DateTime.Now.Date.Month.ToString() + "/" + DateTime.Now.Date.Day.ToString() + "/" + DateTime.Now.Date.Year.ToString(), false);
            if (closest_day == 0)
            {
                closest_day = 1;
            }
            lbox_select_search.SelectedValue = closest_day.ToString();
        }

        // Period attendance is LEFT JOINed to each student, but the Attendance_View codes are
        // tested in WHERE. Only students with an Attendance_View row for the day whose AM and PM
        // codes are not 5 come back, and the OR group keeps those with a period code, reason or
        // comment, or a general comment. Day shows the first three letters of the weekday followed
        // by the date as mm/dd/yyyy.
        return TelmeLio.DataAccess.RunSqlQuerywithDataTable("SELECT s.StudentID , a.StuRefNum , " +
                                "CONCAT(SUBSTRING(DayName(DayDate),1,3), ' ', DATE_FORMAT(DayDate, '%m/%d/%Y'))  AS Day , " +
                                "CONCAT(s.LastName, ', ', s.FirstName, ' ', IFNULL(s.MiddleName, '')) AS FullNameLF , " +
                                "Grade " + toMySql + massSqlGroup + ", a.DayNum AS Daynum , a.GeneralComment " +
                                "FROM " + studentTable + " s " +
                                "LEFT JOIN " + attendTable + " a ON a.StuRefNum = s.StuRefNum " +
                                " AND a.DayNum = " + Convert.ToInt32(lbox_select_search.SelectedValue).ToString() + " " +
                                "LEFT JOIN " + dayNamesTable + " d ON a.DayNum = d.DayNumber " +
                                "LEFT JOIN " + attendanceTable + " at ON s.StuRefNum = at.StuRefNum " +
                                " AND a.DayNum = at.DayNumber " +
                                joinCodeTable +
                                "WHERE s.LastName <> '' " +
                                "AND (" + whereCodeTable + "OR a.GeneralComment IS NOT NULL) " +
                                "AND s.DbBuildingNumber = " + Convert.ToInt32(Lic_Specs.CurrentBuildingSpecs().lic_Number).ToString() + " " +
                                "AND s.IncludeInAttendance = 1 " +
                                "AND s.Grade <> 98 " +
                                "AND at.AmCode <> 5 " +
                                "AND at.PmCode <> 5 " +
                                "ORDER BY REPLACE(s.LastName, '''', ''), s.FirstName, s.MiddleName;");
    }
    //this is the list of all students for the selected day
    protected DataTable getAllStudentsByDay(string daynumber)
    {
        // Lists every attendance-included student in the building, except grade 98, whose
        // Attendance_View AM and PM codes for the selected day are not 5. Because those tests sit
        // in WHERE, students with no row for that day are dropped despite the LEFT JOIN.
        string studentTable = SqlTableDefinitions.GetAYearTablename("Students");
        string dayNamesTable = SqlTableDefinitions.GetAYearTablename("DayNames");
        string attendanceTable = SqlTableDefinitions.GetAYearTablename("Attendance_View");
        
        // The day comes from lbox_select_search, and Convert.ToInt32 throws on an empty selection.
        // getActiveStudentsByDay fills in a default day, so calling it first avoids that.
        string selected_day = Convert.ToInt32(lbox_select_search.SelectedValue).ToString();
        return TelmeLio.DataAccess.RunSqlQuerywithDataTable("SELECT s.StudentID , a.StuRefNum , a.DayNumber AS Daynum, " +
                                "CONCAT(SUBSTRING(DayName(DayDate),1,3), ' ', DATE_FORMAT(DayDate, '%m/%d/%Y')) AS Day , " +
                                "CONCAT(s.LastName, ', ', s.FirstName, ' ', IFNULL(s.MiddleName, '')) AS FullName , Grade " +
                                "FROM " + studentTable + " s " +
                                "LEFT JOIN " + attendanceTable + " a ON a.StuRefNum = s.StuRefNum " +
                                " AND a.DayNumber = " + selected_day + " " +
                                "LEFT JOIN " + dayNamesTable + " d ON a.DayNumber = d.DayNumber " +
                                "WHERE s.LastName <> '' " +
                                "AND s.DbBuildingNumber = " + Convert.ToInt32(Lic_Specs.CurrentBuildingSpecs().lic_Number).ToString() + " " +
                                "AND s.IncludeInAttendance = 1 " +
                                "AND s.Grade <> 98 " +
                                "AND a.AmCode <> 5 " +
                                "AND a.PmCode <> 5 " +
                                "ORDER BY REPLACE(s.LastName, '''', ''), s.FirstName, s.MiddleName;");
    }

    //this is the list of days by student ID on which the student has attendance entries
    protected DataTable getActiveDayByStudents(string StuID)
    {
        // Returns each day on which the given student has at least one period code, reason or
        // comment, or a general comment. For all ten periods it gives the code description and the
        // reason line number, each replaced by 0 when there is no match.
        string attCodeTable = "static_attendanceampmcodes";
        string attendTable = SqlTableDefinitions.GetYearAndBuildingNumTablename("PeriodAttendance");
        string rs = SqlTableDefinitions.GetYearAndBuildingNumTablename("SysInfo_Reasons");
        string studentTable = SqlTableDefinitions.GetAYearTablename("Students");
        string dayNamesTable = SqlTableDefinitions.GetAYearTablename("DayNames");

        // StudentID is tested in the student join, not in WHERE. Other students' attendance rows
        // therefore get NULL student columns, and s.LastName <> '' in WHERE removes them. StuID
        // must be numeric, as it passes through Convert.ToInt64. Rows are ordered by day number,
        // and their DayNum column is what getInactiveDayByStudents compares against.
        return TelmeLio.DataAccess.RunSqlQuerywithDataTable("SELECT s.StudentID , a.StuRefNum , " +
                                "CONCAT(DATE_FORMAT(DayDate, '%m/%d/%Y'), ' - ', DayName(DayDate)) AS Day , " +
                                "CONCAT(s.LastName, ', ', s.FirstName, ' ', IFNULL(s.MiddleName, '')) AS FullNameLF , " +
                                "s.Grade , " +
                                "(CASE " +
                                "WHEN x1.AmPmDescription IS NULL THEN 0 ELSE x1.AmPmDescription END ) AS 0_code_desc , " +
                                "(CASE " +
                                "WHEN x2.AmPmDescription IS NULL THEN 0 ELSE x2.AmPmDescription END ) AS 1_code_desc , " +
                                "(CASE " +
                                "WHEN x3.AmPmDescription IS NULL THEN 0 ELSE x3.AmPmDescription END ) AS 2_code_desc , " +
                                "(CASE " +
                                "WHEN x4.AmPmDescription IS NULL THEN 0 ELSE x4.AmPmDescription END ) AS 3_code_desc , " +
                                "(CASE " +
                                "WHEN x5.AmPmDescription IS NULL THEN 0 ELSE x5.AmPmDescription END ) AS 4_code_desc , " +
                                "(CASE " +
                                "WHEN x6.AmPmDescription IS NULL THEN 0 ELSE x6.AmPmDescription END ) AS 5_code_desc , " +
                                "(CASE " +
                                "WHEN x7.AmPmDescription IS NULL THEN 0 ELSE x7.AmPmDescription END ) AS 6_code_desc , " +
                                "(CASE " +
                                "WHEN x8.AmPmDescription IS NULL THEN 0 ELSE x8.AmPmDescription END ) AS 7_code_desc , " +
                                "(CASE " +
                                "WHEN x9.AmPmDescription IS NULL THEN 0 ELSE x9.AmPmDescription END ) AS 8_code_desc , " +
                                "(CASE " +
                                "WHEN x10.AmPmDescription IS NULL THEN 0 ELSE x10.AmPmDescription END ) AS 9_code_desc , " +
                                "(CASE " +
                                "WHEN res1.LineNumber IS NULL THEN 0 ELSE res1.LineNumber END ) AS 0_reason , " +
                                "(CASE " +
                                "WHEN res2.LineNumber IS NULL THEN 0 ELSE res2.LineNumber END ) AS 1_reason , " +
                                "(CASE " +
                                "WHEN res3.LineNumber IS NULL THEN 0 ELSE res3.LineNumber END ) AS 2_reason , " +
                                "(CASE " +
                                "WHEN res4.LineNumber IS NULL THEN 0 ELSE res4.LineNumber END ) AS 3_reason , " +
                                "(CASE " +
                                "WHEN res5.LineNumber IS NULL THEN 0 ELSE res5.LineNumber END ) AS 4_reason , " +
                                "(CASE " +
                                "WHEN res6.LineNumber IS NULL THEN 0 ELSE res6.LineNumber END ) AS 5_reason , " +
                                "(CASE " +
                                "WHEN res7.LineNumber IS NULL THEN 0 ELSE res7.LineNumber END ) AS 6_reason , " +
                                "(CASE " +
                                "WHEN res8.LineNumber IS NULL THEN 0 ELSE res8.LineNumber END ) AS 7_reason , " +
                                "(CASE " +
                                "WHEN res9.LineNumber IS NULL THEN 0 ELSE res9.LineNumber END ) AS 8_reason , " +
                                "(CASE " +
                                "WHEN res10.LineNumber IS NULL THEN 0 ELSE res10.LineNumber END ) AS 9_reason , " +
                                "a.Per00Comment , a.Per01Comment , a.Per02Comment , a.Per03Comment , " +
                                "a.Per04Comment , a.Per05Comment , a.Per06Comment , a.Per07Comment , a.Per08Comment , " +
                                "a.Per09Comment , a.GeneralComment , a.DayNum " +
                                "FROM " + attendTable + " a " +
                                "LEFT JOIN " + studentTable + " s ON a.StuRefNum = s.StuRefNum " +
                                "AND s.StudentID  = " + Convert.ToInt64(StuID).ToString() + " " +
                                "LEFT JOIN " + dayNamesTable + " d ON a.DayNum = d.DayNumber " +
                                "LEFT JOIN " + rs + " res1 ON a.Per00Reason = res1.LineNumber " +
                                "LEFT JOIN " + rs + " res2 ON a.Per01Reason = res2.LineNumber " +
                                "LEFT JOIN " + rs + " res3 ON a.Per02Reason = res3.LineNumber " +
                                "LEFT JOIN " + rs + " res4 ON a.Per03Reason = res4.LineNumber " +
                                "LEFT JOIN " + rs + " res5 ON a.Per04Reason = res5.LineNumber " +
                                "LEFT JOIN " + rs + " res6 ON a.Per05Reason = res6.LineNumber " +
                                "LEFT JOIN " + rs + " res7 ON a.Per06Reason = res7.LineNumber " +
                                "LEFT JOIN " + rs + " res8 ON a.Per07Reason = res8.LineNumber " +
                                "LEFT JOIN " + rs + " res9 ON a.Per08Reason = res9.LineNumber " +
                                "LEFT JOIN " + rs + " res10 ON a.Per09Reason = res10.LineNumber " +
                                "LEFT JOIN " + attCodeTable + " x1 ON  a.Per00AttendCode = x1.AmPmCode " +
                                "LEFT JOIN " + attCodeTable + " x2 ON  a.Per01AttendCode = x2.AmPmCode " +
                                "LEFT JOIN " + attCodeTable + " x3 ON  a.Per02AttendCode = x3.AmPmCode " +
                                "LEFT JOIN " + attCodeTable + " x4 ON  a.Per03AttendCode = x4.AmPmCode " +
                                "LEFT JOIN " + attCodeTable + " x5 ON  a.Per04AttendCode = x5.AmPmCode " +
                                "LEFT JOIN " + attCodeTable + " x6 ON  a.Per05AttendCode = x6.AmPmCode " +
                                "LEFT JOIN " + attCodeTable + " x7 ON  a.Per06AttendCode = x7.AmPmCode " +
                                "LEFT JOIN " + attCodeTable + " x8 ON  a.Per07AttendCode = x8.AmPmCode " +
                                "LEFT JOIN " + attCodeTable + " x9 ON  a.Per08AttendCode = x9.AmPmCode " +
                                "LEFT JOIN " + attCodeTable + " x10 ON  a.Per09AttendCode = x10.AmPmCode " +
                                "WHERE s.LastName <> '' AND (x1.AmPmCode <> 0 OR x2.AmPmCode <> 0 OR x3.AmPmCode <> 0 " +
                                "OR x4.AmPmCode <> 0 OR x5.AmPmCode <> 0 OR x6.AmPmCode <> 0 OR x7.AmPmCode <> 0 " +
                                "OR x8.AmPmCode <> 0 OR x9.AmPmCode <> 0 OR x10.AmPmCode <> 0 OR res1.LineNumber <> 0 " +
                                "OR res2.LineNumber <> 0 OR res3.LineNumber <> 0 OR res4.LineNumber <> 0 " +
                                "OR res5.LineNumber <> 0 OR res6.LineNumber <> 0 OR res7.LineNumber <> 0 " +
                                "OR res8.LineNumber <> 0 OR res9.LineNumber <> 0 OR res10.LineNumber <> 0 " +
                                "OR a.Per00Comment IS NOT NULL OR a.Per01Comment IS NOT NULL " +
                                "OR a.Per02Comment IS NOT NULL OR a.Per03Comment IS NOT NULL OR a.Per04Comment IS NOT NULL " +
                                "OR a.Per05Comment IS NOT NULL OR a.Per06Comment IS NOT NULL OR a.Per07Comment IS NOT NULL " +
                                "OR a.Per08Comment IS NOT NULL OR a.Per09Comment IS NOT NULL OR a.GeneralComment IS NOT NULL ) " +
                                "AND s.DbBuildingNumber = " + Convert.ToInt32(Lic_Specs.CurrentBuildingSpecs().lic_Number).ToString() + " " +
                                "AND s.IncludeInAttendance = 1 " +
                                "AND s.Grade <> 98 " +
                                "ORDER BY a.Daynum;");
    }
    //this is the list of school days on which the student has no attendance entries
    protected DataTable getInactiveDayByStudents(string StuID)
    {
        // Returns the building's school days still open to the selected student. It first removes
        // days whose value in the student's grade column is 3, then removes days already present
        // in lbox_active's data.
        int dbbuildingnumber = Convert.ToInt32(Lic_Specs.CurrentBuildingSpecs().lic_Number);
        string current_sql_year = HttpContext.Current.Session["currentSQLYear"].ToString();
        DataTable dt_grade_stats = PrireTia.Common.LoadDaysByBuilding(dbbuildingnumber, current_sql_year);
        // The grade comes from lbl_actual_grade_display, which LoadStudentInfo fills, so that
        // method must run first. The grade maps to a column name the same way as in
        // getInActiveStudentsByDay: "K" stays as it is and "7" becomes t7.
        string grade = lbl_actual_grade_display.Text.Trim();
        string grade_col = "";

        for (int i = 0; i < dt_grade_stats.Rows.Count; i++)
        {
            if(grade.Contains("K") || grade.Contains("EC") || grade.Contains("HK")){
                grade_col = grade;
            }else{
                grade_col = "t" + grade;
            }
                // Convert.ToInt32 is applied straight to the cell, so a DBNull value in the grade
                // column throws instead of being skipped.
                if (Convert.ToInt32(dt_grade_stats.Rows[i][grade_col]) == 3)
                {
                    dt_grade_stats.Rows[i].Delete();
                }
        }
        // Accepts the first round of deletions before the second loop reads DayNumber, so that
        // loop sees only rows still present.
        dt_grade_stats.AcceptChanges();

        for (int i = 0; i < dt_grade_stats.Rows.Count; i++)
        {
            int day_number = Convert.ToInt32(dt_grade_stats.Rows[i]["DayNumber"]);
            // lbox_active.DataSource must hold a DataTable with a DayNum column on this request,
            // such as the result of getActiveDayByStudents; otherwise the cast fails. A day is
            // removed when at least one active row has the same day number.
            DataRow[] dt_select = ((DataTable)lbox_active.DataSource).Select("DayNum = " + day_number.ToString());
            if (dt_select.Length != 0)
            {
                dt_grade_stats.Rows[i].Delete();
            }
        }
        dt_grade_stats.AcceptChanges();
        
        return dt_grade_stats;
    }

    protected DataTable LoadReasons()
    {
        string sysinfo_reasons = SqlTableDefinitions.GetYearAndBuildingNumTablename("SysInfo_Reasons");
        string sql = "SELECT LineNumber , CONCAT(CAST(LineNumber AS CHAR), ' ', Reasons) AS Reasons " +
                     "FROM " + sysinfo_reasons + " " +
                     "WHERE (Reasons IS NOT NULL " +
                     "AND Reasons <> '') " +
                     "OR LineNumber = 0 " +
                     "ORDER BY LineNumber;";

        return TelmeLio.DataAccess.RunSqlQuerywithDataTable(sql);
    }

    /// <summary>
    /// Fills the student header from the current selection. In mode "S" the search list holds
    /// student IDs. In mode "D" the search list holds day numbers, as the day queries read it, and
    /// the student comes from the selected lbox_active item. Any other mode, or an empty
    /// lbox_active in mode "D", leaves the labels as they were.
    /// </summary>
    protected void LoadStudentInfo()
    {
        string stu_id = rbl_select.SelectedValue.ToString();
        string select_item = "";
        switch (stu_id)
        {
            case "S":
                select_item = lbox_select_search.SelectedValue;
                break;
            case "D":
                if (lbox_active.Items.Count > 0)
                {
                    select_item = lbox_active.SelectedItem.Value;
                }
                break;
        }
        if (select_item != "")
        {
            // Rows[0] is read without a count check, so the ID must match a student. The reference
            // number is stored both in pStuRefNum and in a hidden field, which carries it to the
            // next postback.
            System.Data.DataTable dt_stu = NorleTro.Student.LoadStudentInfoByID(select_item);
            pStuRefNum = dt_stu.Rows[0]["StuRefNum"].ToString();
            hdn_sturefnum.Value = pStuRefNum;
            lbl_actual_student_name.Text = " " + dt_stu.Rows[0]["FullName"].ToString();
            lbl_actual_grade.Text = " " + dt_stu.Rows[0]["Grade"].ToString();
            // The display grade is stored without the leading space the other labels get, because
            // getInactiveDayByStudents trims it and turns it into a column name.
            lbl_actual_grade_display.Text = dt_stu.Rows[0]["DisplayGrade"].ToString();
            lbl_actual_student_id.Text = " " + dt_stu.Rows[0]["StudentID"].ToString();
            lbl_actual_advisor.Text = dt_stu.Rows[0]["Advisor"].ToString();
        }
    }

    /// <summary>
    /// Clears the student header labels and the general comment. The hidden date is copied from the
    /// label only after the label is emptied, so it ends up empty too.
    /// </summary>
    protected void ResetStudentInfo()
    {
        lbl_actual_date.Text = "";
        hdn_actual_date.Value = lbl_actual_date.Text;
        lbl_actual_student_name.Text = "";
        lbl_actual_grade.Text = "";
        lbl_actual_grade_display.Text = "";
        lbl_actual_student_id.Text = "";
        lbl_actual_advisor.Text = "";
        txt_gen_comment.Text = "";
    }
}
