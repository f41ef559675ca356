/*
 * Builds the day-by-day calendar data and the dropdown choices for a school-calendar page, using
 * tables named for the current session year and the licensed building number. LoadFirstLastDays
 * fills the four start/end date dropdowns and marks the first and last school days.
 * LoadSpecialDaysKindergartenGrades reads the district start/end selections, so those dropdowns
 * must be bound before it runs. LoadGrades fills ddl_grades, whose selected value LoadSpecialDays
 * uses to pick one grade group's special-day rows. Both special-day loaders join the same day,
 * special-attendance and admin-info tables and turn numeric attendance and instructional codes
 * into display labels.
 */
using System;
using System.Data;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using MySql.Data.MySqlClient;
using TelmeLio;

public partial class calendar_days : System.Web.UI.Page
{
    // Load special days for kindergarten grades
    protected DataTable LoadSpecialDaysKindergartenGrades(string select)
    {
        // Produces one row per calendar day with the KB group's codes as the reference columns
        // AttCode and InstructionalDayCode, plus the same codes for six other kindergarten groups,
        // then labels each day by comparing them.
        string view = "SysInfo_SpecialAtt";
        string dtDayNames = SqlTableDefinitions.GetAYearTablename("DayNames");
        // The session must already hold currentSQLYear, because ToString on a missing entry
        // throws; the value is placed into the SQL unquoted, as a number.
        string year = HttpContext.Current.Session["currentSQLYear"].ToString();
        int site = Convert.ToInt32(Lic_Specs.CurrentBuildingSpecs().lic_Number);
        string dtSysInfoAdminInfo = SqlTableDefinitions.GetYearAndBuildingNumTablename("SysInfo_AdminInfo", 0);
        // These selections come from LoadFirstLastDays; before that binding SelectedValue is an
        // empty string and Convert.ToInt32 throws a FormatException, while the "-" item yields 0.
        int StartDayNumber = Convert.ToInt32(ddl_start_date_district.SelectedValue);
        int EndDayNumber = Convert.ToInt32(ddl_end_date_district.SelectedValue);

        // A group with no special row for a day reads as attendance code 0 and instructional code
        // 1. FirstSchoolDayNumber and LastSchoolDayNumber are non-zero only on the day the admin
        // table names. The loop below reads the group columns by position, so their order in this
        // SELECT must stay as it is.
        string sql = "SELECT IFNULL(kb.AttCode,0) AS AttCode , IFNULL(kb.InstructionalDayCode,1) AS InstructionalDayCode , d.DayNumber AS DayNumber , d.DayDate AS DayDate , DATE_FORMAT(d.DayDate, '%m/%d/%Y') AS DayDateString , IFNULL(a1.FirstSchoolDayNumber, 0) AS FirstSchoolDayNumber , IFNULL(a2.LastSchoolDayNumber, 0) AS LastSchoolDayNumber , '' AS DayInfo , '' AS InstructionalDayInfo , IFNULL(ka.AttCode,0) AS KA , IFNULL(kc.AttCode,0) AS KC , IFNULL(kd.AttCode,0) AS KD , IFNULL(ec.AttCode,0) AS EC , IFNULL(hk.AttCode,0) AS HK , IFNULL(kg.AttCode,0) AS KG , IFNULL(ka.InstructionalDayCode,1) AS KA_i , IFNULL(kc.InstructionalDayCode,1) AS KC_i , IFNULL(kd.InstructionalDayCode,1) AS KD_i , IFNULL(ec.InstructionalDayCode,1) AS EC_i , IFNULL(hk.InstructionalDayCode,1) AS HK_i , IFNULL(kg.InstructionalDayCode,1) AS KG_i FROM " + dtDayNames + " d LEFT JOIN " + view + " ka ON ka.DayNumber = d.DayNumber AND ka.YearXXYY=" + year + " AND ka.GradeGroup='KA' AND ka.DbBuildingNumber=" + site.ToString() + " LEFT JOIN " + view + " kb ON kb.DayNumber = d.DayNumber AND kb.YearXXYY=" + year + " AND kb.GradeGroup='KB' AND kb.DbBuildingNumber=" + site.ToString() + " LEFT JOIN " + view + " kc ON kc.DayNumber = d.DayNumber AND kc.YearXXYY=" + year + " AND kc.GradeGroup='KC' AND kc.DbBuildingNumber=" + site.ToString() + " LEFT JOIN " + view + " kd ON kd.DayNumber = d.DayNumber AND kd.YearXXYY=" + year + " AND kd.GradeGroup='KD' AND kd.DbBuildingNumber=" + site.ToString() + " LEFT JOIN " + view + " ec ON ec.DayNumber = d.DayNumber AND ec.YearXXYY=" + year + " AND ec.GradeGroup='EC' AND ec.DbBuildingNumber=" + site.ToString() + " LEFT JOIN " + view + " hk ON hk.DayNumber = d.DayNumber AND hk.YearXXYY=" + year + " AND hk.GradeGroup='HK' AND hk.DbBuildingNumber=" + site.ToString() + " LEFT JOIN " + view + " kg ON kg.DayNumber = d.DayNumber AND kg.YearXXYY=" + year + " AND kg.GradeGroup='KG' AND kg.DbBuildingNumber=" + site.ToString() + " LEFT JOIN " + dtSysInfoAdminInfo + " a1 ON d.DayNumber = a1.FirstSchoolDayNumber LEFT JOIN " + dtSysInfoAdminInfo + " a2 ON d.DayNumber = a2.LastSchoolDayNumber ORDER BY d.DayNumber;";

        DataTable dtDayAttInfo = DataAccess.RunSqlQuerywithDataTable(sql);

        // Only select values "SD" and "I" fill a label; any other value returns the rows with
        // DayInfo and InstructionalDayInfo still empty.
        for (int row = 0; row < dtDayAttInfo.Rows.Count; row++)
        {
            int firstDay = Convert.ToInt32(dtDayAttInfo.Rows[row]["FirstSchoolDayNumber"]);
            int lastDay = Convert.ToInt32(dtDayAttInfo.Rows[row]["LastSchoolDayNumber"]);
            int dayNum = Convert.ToInt32(dtDayAttInfo.Rows[row]["DayNumber"]);

            // For SD
            if (select == "SD")
            {
                int CheckAttCode = Convert.ToInt32(dtDayAttInfo.Rows[row]["AttCode"]);
                bool isDifferent = false;

                // Columns 9 to 14 are KA, KC, KD, EC, HK and KG. For example, KB code 3 with KD
                // code 1 stops at column 11 and marks the day as varying by grade.
                for (int cell = 9; cell <= 14; cell++)
                {
                    if (CheckAttCode != Convert.ToInt32(dtDayAttInfo.Rows[row][cell]))
                    {
                        dtDayAttInfo.Rows[row]["DayInfo"] = "Varies By Grade *";
                        isDifferent = true;
                        break;
                    }
                }

                // Every group agrees with KB here, so the shared code alone picks the label.
                if (!isDifferent)
                {
                    switch (CheckAttCode)
                    {
                        // Code 0 leaves the label empty on both sides of the district range test,
                        // since select is "SD" in this branch; only a first- or last-day marker
                        // then gives it text.
                        case 0:
                            if (dayNum < StartDayNumber || dayNum > EndDayNumber)
                            {
                                if (select == "SS")
                                    dtDayAttInfo.Rows[row]["DayInfo"] = "Summer School";
                                else
                                    dtDayAttInfo.Rows[row]["DayInfo"] = "";
                            }
                            else
                                dtDayAttInfo.Rows[row]["DayInfo"] = "";

                            // The last-day check runs second, so a day that is both the first and
                            // the last school day ends up labelled as the last day.
                            if (firstDay > 0)
                                dtDayAttInfo.Rows[row]["DayInfo"] = "First Day Of School";

                            if (lastDay > 0)
                                dtDayAttInfo.Rows[row]["DayInfo"] = "Last Day Of School";
                            break;

                        // Codes 1 to 3 match the descriptions that LoadDayStatus offers: no school
                        // in the morning, in the afternoon, or all day.
                        case 1:
                            dtDayAttInfo.Rows[row]["DayInfo"] = "No School AM";
                            if (firstDay > 0)
                                dtDayAttInfo.Rows[row]["DayInfo"] = "First Day Of School - No School AM";

                            if (lastDay > 0)
                                dtDayAttInfo.Rows[row]["DayInfo"] = "Last Day Of School - No School AM";
                            break;

                        case 2:
                            dtDayAttInfo.Rows[row]["DayInfo"] = "No School PM";
                            if (firstDay > 0)
                                dtDayAttInfo.Rows[row]["DayInfo"] = "First Day Of School - No School PM";

                            if (lastDay > 0)
                                dtDayAttInfo.Rows[row]["DayInfo"] = "Last Day Of School - No School PM";
                            break;

                        case 3:
                            dtDayAttInfo.Rows[row]["DayInfo"] = "No School";
                            if (firstDay > 0)
                                dtDayAttInfo.Rows[row]["DayInfo"] = "First Day Of School - No School";

                            if (lastDay > 0)
                                dtDayAttInfo.Rows[row]["DayInfo"] = "Last Day Of School - No School";
                            break;

                        // Any code outside 0 to 3 gets the varying-by-grade label, with the same
                        // first/last-day prefixes as the other cases.
                        default:
                            dtDayAttInfo.Rows[row]["DayInfo"] = "Varies By Grade *";
                            if (firstDay > 0)
                                dtDayAttInfo.Rows[row]["DayInfo"] = "First Day Of School - Varies By Grade *";
                            if (lastDay > 0)
                                dtDayAttInfo.Rows[row]["DayInfo"] = "Last Day Of School - Varies By Grade *";
                            break;
                    }
                }
            }

            // For Instructional Day 
            if (select == "I")
            {
                // The instructional path compares the same groups with their instructional codes
                // instead of attendance codes.
                int CheckIDAttCode = Convert.ToInt32(dtDayAttInfo.Rows[row]["InstructionalDayCode"]);
                bool isDifferent = false;

                // Columns 15 to 20 are KA_i through KG_i, in the same group order as columns 9 to
                // 14.
                for (int cell = 15; cell <= 20; cell++)
                {
                    if (CheckIDAttCode != Convert.ToInt32(dtDayAttInfo.Rows[row][cell]))
                    {
                        // Unlike the attendance path, a mismatch here still receives the first- or
                        // last-day prefix before the loop stops.
                        dtDayAttInfo.Rows[row]["InstructionalDayInfo"] = "Varies By Grade *";
                        if (firstDay > 0)
                            dtDayAttInfo.Rows[row]["InstructionalDayInfo"] = "First Day Of School - Varies By Grade *";
                        if (lastDay > 0)
                            dtDayAttInfo.Rows[row]["InstructionalDayInfo"] = "Last Day Of School - Varies By Grade *";
                        isDifferent = true;
                        break;
                    }
                }

                if (!isDifferent)
                {
                    switch (CheckIDAttCode)
                    {
                        // Instructional code 0 means no school; 1, 10 and 11 are the
                        // instructional, split and remote day kinds, and other codes fall to the
                        // default label.
                        case 0:
                            dtDayAttInfo.Rows[row]["InstructionalDayInfo"] = "No School";
                            if (firstDay > 0)
                                dtDayAttInfo.Rows[row]["InstructionalDayInfo"] = "First Day Of School - No School";
                            if (lastDay > 0)
                                dtDayAttInfo.Rows[row]["InstructionalDayInfo"] = "Last Day Of School - No School";
                            break;

                        case 1:
                            dtDayAttInfo.Rows[row]["InstructionalDayInfo"] = "Instructional Day";
                            if (firstDay > 0)
                                dtDayAttInfo.Rows[row]["InstructionalDayInfo"] = "First Day Of School - Instructional Day";
                            if (lastDay > 0)
                                dtDayAttInfo.Rows[row]["InstructionalDayInfo"] = "Last Day Of School - Instructional Day";
                            break;

                        case 10:
                            dtDayAttInfo.Rows[row]["InstructionalDayInfo"] = "Split On-site/Remote Learning Day";
                            if (firstDay > 0)
                                dtDayAttInfo.Rows[row]["InstructionalDayInfo"] = "First Day Of School - Split On-site/Remote Learning Day";
                            if (lastDay > 0)
                                dtDayAttInfo.Rows[row]["InstructionalDayInfo"] = "Last Day Of School - Split On-site/Remote Learning Day";
                            break;

                        case 11:
                            dtDayAttInfo.Rows[row]["InstructionalDayInfo"] = "Remote Learning Day";
                            if (firstDay > 0)
                                dtDayAttInfo.Rows[row]["InstructionalDayInfo"] = "First Day Of School - Remote Learning Day";
                            if (lastDay > 0)
                                dtDayAttInfo.Rows[row]["InstructionalDayInfo"] = "Last Day Of School - Remote Learning Day";
                            break;

                        default:
                            dtDayAttInfo.Rows[row]["InstructionalDayInfo"] = "Varies By Grade *";
                            if (firstDay > 0)
                                dtDayAttInfo.Rows[row]["InstructionalDayInfo"] = "First Day Of School - Varies By Grade *";
                            if (lastDay > 0)
                                dtDayAttInfo.Rows[row]["InstructionalDayInfo"] = "Last Day Of School - Varies By Grade *";
                            break;
                    }
                }
            }
        }

        // The table keeps every joined column, so callers can bind either label column alongside
        // the raw per-group codes.
        return dtDayAttInfo;
    }

    protected DataTable LoadSpecialDays()
    {
        // Returns one row per calendar day for the single grade group chosen in ddl_grades, with
        // both labels computed in SQL rather than in a C# loop.
        string view = "SysInfo_SpecialAtt";
        string dtDayNames = SqlTableDefinitions.GetAYearTablename("DayNames");
        string dtSysInfoAdminInfo = SqlTableDefinitions.GetYearAndBuildingNumTablename("SysInfo_AdminInfo", 0);
        int site = Convert.ToInt32(Lic_Specs.CurrentBuildingSpecs().lic_Number);

        // As in the kindergarten loader, the session year is required and goes into the SQL as a
        // bare number.
        string year = HttpContext.Current.Session["currentSQLYear"].ToString();
        // The dropdown value is a GradeSuffix from LoadGrades, such as "KA" or "05", escaped
        // before it is placed inside quotes in the join condition.
        string gradeSuffix = MySqlHelper.EscapeString(ddl_grades.SelectedValue ?? "");

        // Each CASE takes its first matching WHEN, so a day that is both first and last day reads
        // as first day here. Comparisons with NULL are never true, so a day with no row for this
        // grade gets a NULL InstructionalDayInfo, as does code 3 paired with any instructional
        // code other than 0.
        string sql = @"SELECT 
c.DayNumber , 
c.DayDate , 
DATE_FORMAT(c.DayDate, '%m/%d/%Y') AS DayDateString , 
IFNULL(sd.AttCode,0) AS AttCode , 
(CASE 
  WHEN sd.AttCode=3 AND a1.FirstSchoolDayNumber IS NOT NULL THEN 'First Day Of School - No School'
  WHEN sd.AttCode=3 AND a2.LastSchoolDayNumber IS NOT NULL THEN 'Last Day Of School - No School'
  WHEN sd.AttCode=3 THEN 'No School'
  WHEN sd.AttCode=2 AND a1.FirstSchoolDayNumber IS NOT NULL THEN 'First Day Of School - No School PM'
  WHEN sd.AttCode=2 AND a2.LastSchoolDayNumber IS NOT NULL THEN 'Last Day Of School - No School PM'
  WHEN sd.AttCode=2 THEN 'No School PM'
  WHEN sd.AttCode=1 AND a1.FirstSchoolDayNumber IS NOT NULL THEN 'First Day Of School - No School AM'
  WHEN sd.AttCode=1 AND a2.LastSchoolDayNumber IS NOT NULL THEN 'Last Day Of School - No School AM'
  WHEN sd.AttCode=1 THEN 'No School AM'
  WHEN (sd.AttCode=0 OR sd.AttCode IS NULL) AND a1.FirstSchoolDayNumber IS NOT NULL THEN 'First Day Of School'
  WHEN (sd.AttCode=0 OR sd.AttCode IS NULL) AND a2.LastSchoolDayNumber IS NOT NULL THEN 'Last Day Of School'
  WHEN (sd.AttCode=0 OR sd.AttCode IS NULL) THEN ''
END ) AS DayInfo ,
(CASE 
  WHEN sd.AttCode=3 AND sd.InstructionalDayCode=0 AND a1.FirstSchoolDayNumber IS NOT NULL THEN 'First Day Of School - No School'
  WHEN sd.AttCode=3 AND sd.InstructionalDayCode=0 AND a2.LastSchoolDayNumber IS NOT NULL THEN 'Last Day Of School - No School'
  WHEN sd.AttCode=3 AND sd.InstructionalDayCode=0 THEN 'No School'
  WHEN sd.AttCode<>3 AND sd.InstructionalDayCode=1 AND a1.FirstSchoolDayNumber IS NOT NULL THEN 'First Day Of School - Instructional Day'
  WHEN sd.AttCode<>3 AND sd.InstructionalDayCode=1 AND a2.LastSchoolDayNumber IS NOT NULL THEN 'Last Day Of School - Instructional Day'
  WHEN sd.AttCode<>3 AND sd.InstructionalDayCode=1 THEN 'Instructional Day'
  WHEN sd.AttCode<>3 AND sd.InstructionalDayCode=10 AND a1.FirstSchoolDayNumber IS NOT NULL THEN 'First Day Of School - Split On-site/Remote Learning Day'
  WHEN sd.AttCode<>3 AND sd.InstructionalDayCode=10 AND a2.LastSchoolDayNumber IS NOT NULL THEN 'Last Day Of School - Split On-site/Remote Learning Day'
  WHEN sd.AttCode<>3 AND sd.InstructionalDayCode=10 THEN 'Split On-site/Remote Learning Day'
  WHEN sd.AttCode<>3 AND sd.InstructionalDayCode=11 AND a1.FirstSchoolDayNumber IS NOT NULL THEN 'First Day Of School - Remote Learning Day'
  WHEN sd.AttCode<>3 AND sd.InstructionalDayCode=11 AND a2.LastSchoolDayNumber IS NOT NULL THEN 'Last Day Of School - Remote Learning Day'
  WHEN sd.AttCode<>3 AND sd.InstructionalDayCode=11 THEN 'Remote Learning Day'
END ) AS InstructionalDayInfo
FROM " + dtDayNames + " AS c LEFT JOIN " + view + " AS sd ON sd.DayNumber = c.DayNumber AND sd.GradeGroup='" + gradeSuffix + @"' AND sd.DbBuildingNumber=" + site.ToString() + @" AND sd.YearXXYY=" + year + @"
LEFT JOIN " + dtSysInfoAdminInfo + " AS a1 ON c.DayNumber = a1.FirstSchoolDayNumber LEFT JOIN " + dtSysInfoAdminInfo + @" AS a2 ON c.DayNumber = a2.LastSchoolDayNumber
ORDER BY c.DayNumber ASC;";
        // Unlike LoadSpecialDaysKindergartenGrades, this table has no first/last day number
        // columns; that information exists only inside the label text.
        DataTable dtDayAttInfo = DataAccess.RunSqlQuerywithDataTable(sql);

        return dtDayAttInfo;
    }

    protected void LoadGrades()
    {
        // Grades come from the students of the current building who are members and counted in
        // attendance.
        string dtGradeInfo = SqlTableDefinitions.GetAYearTablename("Students");
        string dtKindergartenGroups = "static_kindergartengroups";
        int site = Convert.ToInt32(Lic_Specs.CurrentBuildingSpecs().lic_Number);

        // The first half lists numeric grades, leaving out grade 98; the second lists kindergarten
        // group descriptions for grade 0 students, with GradeNumber built as "K" plus the group
        // type. UNION also drops duplicate rows, and every row starts with SortOrder 0 and an
        // empty suffix.
        DataTable dtGrades = DataAccess.RunSqlQuerywithDataTable("SELECT DISTINCT CAST(Grade AS CHAR) AS Grade , '' AS GradeSuffix , CAST(Grade AS CHAR) AS GradeNumber , 0 AS SortOrder FROM " + dtGradeInfo + " WHERE DbBuildingNumber = " + site.ToString() + " AND Grade <> 98 AND IsMember = 1 AND IncludeInAttendance = 1 UNION SELECT DISTINCT KindergartenGroupTypeDescription AS Grade , '' AS GradeSuffix , CONCAT('K', CAST(KindergartenGroupType AS CHAR)) AS GradeNumber , 0 AS SortOrder FROM " + dtGradeInfo + " s JOIN " + dtKindergartenGroups + " x ON s.KindergartenGroup = x.KindergartenGroupType WHERE DbBuildingNumber = " + site.ToString() + " AND IsMember = 1 AND IncludeInAttendance = 1 AND s.Grade = 0;");
        string sort = "";
        string kind = "";
        string grade = "";
        // The loop assigns each grade its dropdown value and sort position; rows whose Grade
        // matches no case keep SortOrder 0 and an empty suffix.
        for (int n1 = 0; n1 < dtGrades.Rows.Count; n1++)
        {
            grade = dtGrades.Rows[n1]["Grade"].ToString();
            kind = dtGrades.Rows[n1]["GradeNumber"].ToString();
            // Kindergarten rows match only when their description text equals one of these codes;
            // they sort 0 to 6 ahead of numeric grades.
            switch (grade)
            {
                case "KA": dtGrades.Rows[n1]["SortOrder"] = 0; dtGrades.Rows[n1]["GradeSuffix"] = "KA"; break;
                case "KB": dtGrades.Rows[n1]["SortOrder"] = 1; dtGrades.Rows[n1]["GradeSuffix"] = "KB"; break;
                case "KC": dtGrades.Rows[n1]["SortOrder"] = 2; dtGrades.Rows[n1]["GradeSuffix"] = "KC"; break;
                case "KD": dtGrades.Rows[n1]["SortOrder"] = 3; dtGrades.Rows[n1]["GradeSuffix"] = "KD"; break;
                case "EC": dtGrades.Rows[n1]["SortOrder"] = 4; dtGrades.Rows[n1]["GradeSuffix"] = "EC"; break;
                case "HK": dtGrades.Rows[n1]["SortOrder"] = 5; dtGrades.Rows[n1]["GradeSuffix"] = "HK"; break;
                case "KG": dtGrades.Rows[n1]["SortOrder"] = 6; dtGrades.Rows[n1]["GradeSuffix"] = "KG"; break;
                case "0":
                    // For numeric grades GradeNumber holds the grade itself, so grade 0 sorts at 7
                    // and grade 12 at 19. The suffix is zero-padded to two characters, as in "05".
                    sort = kind; dtGrades.Rows[n1]["SortOrder"] = Convert.ToInt32(sort) + 7; dtGrades.Rows[n1]["GradeSuffix"] = "00"; break;
                case "1":
                    sort = kind; dtGrades.Rows[n1]["SortOrder"] = Convert.ToInt32(sort) + 7; dtGrades.Rows[n1]["GradeSuffix"] = "01"; break;
                case "2":
                    sort = kind; dtGrades.Rows[n1]["SortOrder"] = Convert.ToInt32(sort) + 7; dtGrades.Rows[n1]["GradeSuffix"] = "02"; break;
                case "3":
                    sort = kind; dtGrades.Rows[n1]["SortOrder"] = Convert.ToInt32(sort) + 7; dtGrades.Rows[n1]["GradeSuffix"] = "03"; break;
                case "4":
                    sort = kind; dtGrades.Rows[n1]["SortOrder"] = Convert.ToInt32(sort) + 7; dtGrades.Rows[n1]["GradeSuffix"] = "04"; break;
                case "5":
                    sort = kind; dtGrades.Rows[n1]["SortOrder"] = Convert.ToInt32(sort) + 7; dtGrades.Rows[n1]["GradeSuffix"] = "05"; break;
                case "6":
                    sort = kind; dtGrades.Rows[n1]["SortOrder"] = Convert.ToInt32(sort) + 7; dtGrades.Rows[n1]["GradeSuffix"] = "06"; break;
                case "7":
                    sort = kind; dtGrades.Rows[n1]["SortOrder"] = Convert.ToInt32(sort) + 7; dtGrades.Rows[n1]["GradeSuffix"] = "07"; break;
                case "8":
                    sort = kind; dtGrades.Rows[n1]["SortOrder"] = Convert.ToInt32(sort) + 7; dtGrades.Rows[n1]["GradeSuffix"] = "08"; break;
                case "9":
                    sort = kind; dtGrades.Rows[n1]["SortOrder"] = Convert.ToInt32(sort) + 7; dtGrades.Rows[n1]["GradeSuffix"] = "09"; break;
                case "10":
                    sort = kind; dtGrades.Rows[n1]["SortOrder"] = Convert.ToInt32(sort) + 7; dtGrades.Rows[n1]["GradeSuffix"] = "10"; break;
                case "11":
                    sort = kind; dtGrades.Rows[n1]["SortOrder"] = Convert.ToInt32(sort) + 7; dtGrades.Rows[n1]["GradeSuffix"] = "11"; break;
                case "12":
                    sort = kind; dtGrades.Rows[n1]["SortOrder"] = Convert.ToInt32(sort) + 7; dtGrades.Rows[n1]["GradeSuffix"] = "12"; break;

            }
        }

        // Sorting through a DataView and copying with ToTable gives the dropdown rows in SortOrder
        // order.
        dtGrades = new DataView(dtGrades) { Sort = "SortOrder" }.ToTable();

        ddl_grades.DataValueField = "GradeSuffix";
        ddl_grades.DataTextField = "Grade";
        ddl_grades.DataSource = dtGrades;
        ddl_grades.DataBind();
        // "All Grades" is added after binding so it stays first; its value "99" is not any suffix
        // assigned above.
        ddl_grades.Items.Insert(0, new ListItem("All Grades", "99"));
    }

    protected DataTable LoadDayStatus()
    {
        // Returns the fixed list of attendance codes 0 to 3 with their descriptions, the same
        // codes the special-day labels interpret.
        DataTable dtDayStatus = DataAccess.RunSqlQuerywithDataTable("SELECT 0 AS AttCode, 'School All Day' AS AttDesc UNION SELECT 1 AS AttCode, 'No School AM' AS AttDesc UNION SELECT 2 AS AttCode, 'No School PM' AS AttDesc UNION SELECT 3 AS AttCode, 'No School' AS AttDesc;");
        return dtDayStatus;
    }

    protected void LoadFirstLastDays()
    {
        // Lists the year's weekdays with the admin table's first and last school days marked.
        string dtDayNames = SqlTableDefinitions.GetAYearTablename("DayNames");
        string dtSysInfoAdminInfo = SqlTableDefinitions.GetYearAndBuildingNumTablename("SysInfo_AdminInfo", 0);

        // In MySQL DAYOFWEEK returns 1 for Sunday and 7 for Saturday, so weekend days are left out
        // of every date dropdown.
        DataTable dtDayAttInfo = DataAccess.RunSqlQuerywithDataTable("SELECT c.DayNumber , c.DayDate , DATE_FORMAT(c.DayDate, '%m/%d/%Y') AS DayDateString , c.AttCode , IFNULL(a1.FirstSchoolDayNumber, 0) AS FirstSchoolDayNumber , IFNULL(a2.LastSchoolDayNumber, 0) AS LastSchoolDayNumber FROM " + dtDayNames + " AS c LEFT JOIN " + dtSysInfoAdminInfo + " AS a1 ON c.DayNumber = a1.FirstSchoolDayNumber LEFT JOIN " + dtSysInfoAdminInfo + " AS a2 ON c.DayNumber = a2.LastSchoolDayNumber WHERE DayOfWeek(c.DayDate) NOT IN (1,7) ORDER BY DayNumber;");

        // The same table is bound to all four dropdowns, each getting a leading "-" item with
        // value "0" that stands for no day chosen.
        ddl_start_date.DataValueField = "DayNumber";
        ddl_start_date.DataTextField = "DayDateString";
        ddl_start_date.DataSource = dtDayAttInfo;
        ddl_start_date.DataBind();
        ddl_start_date.Items.Insert(0, new ListItem("-", "0"));

        ddl_end_date.DataValueField = "DayNumber";
        ddl_end_date.DataTextField = "DayDateString";
        ddl_end_date.DataSource = dtDayAttInfo;
        ddl_end_date.DataBind();
        ddl_end_date.Items.Insert(0, new ListItem("-", "0"));

        ddl_start_date_district.DataValueField = "DayNumber";
        ddl_start_date_district.DataTextField = "DayDateString";
        ddl_start_date_district.DataSource = dtDayAttInfo;
        ddl_start_date_district.DataBind();
        ddl_start_date_district.Items.Insert(0, new ListItem("-", "0"));

        ddl_end_date_district.DataValueField = "DayNumber";
        ddl_end_date_district.DataTextField = "DayDateString";
        ddl_end_date_district.DataSource = dtDayAttInfo;
        ddl_end_date_district.DataBind();
        ddl_end_date_district.Items.Insert(0, new ListItem("-", "0"));

        // The first row flagged as first school day supplies the start day; with none flagged it
        // stays 0, which selects the "-" item.
        int startDayNumber = 0;
        DataRow[] dayStartResult = dtDayAttInfo.Select("FirstSchoolDayNumber > 0");
        if (dayStartResult.Length != 0)
            startDayNumber = Convert.ToInt32(dayStartResult[0]["DayNumber"]);
        txt_start_daynumber.Text = startDayNumber.ToString();
        // The _original text box keeps a second copy of the loaded value next to the editable one.
        txt_start_daynumber_original.Text = startDayNumber.ToString();
        // Setting SelectedValue works only when the number is one of the bound weekday rows or 0;
        // a value not in the list makes the dropdown throw.
        ddl_start_date.SelectedValue = startDayNumber.ToString();
        ddl_start_date_district.SelectedValue = startDayNumber.ToString();

        // The last school day is found the same way from the LastSchoolDayNumber flag, defaulting
        // to 0.
        int endDayNumber = 0;
        DataRow[] dayEndResult = dtDayAttInfo.Select("LastSchoolDayNumber > 0");
        if (dayEndResult.Length != 0)
            endDayNumber = Convert.ToInt32(dayEndResult[0]["DayNumber"]);
        txt_end_daynumber.Text = endDayNumber.ToString();
        txt_end_daynumber_original.Text = endDayNumber.ToString();
        ddl_end_date.SelectedValue = endDayNumber.ToString();
        ddl_end_date_district.SelectedValue = endDayNumber.ToString();

        // Both update panels are told to re-render, so the new selections and text boxes reach the
        // page during a partial postback.
        up_top.Update();
        update_panel_days.Update();
    }
}
