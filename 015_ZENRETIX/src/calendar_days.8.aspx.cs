using AjaxControlToolkit;
using Hangfire;
using ZENRETIX_Ne.Controllers;
using ZENRETIX_WI.Controllers;
using TelmeLio;
using TelmeLioBuilder;
using ZENRETIXEmails;
using System;
using System.Data;
using System.Net.Http;
using System.Web.UI;
using System.Web.UI.WebControls;

public partial class calendar_days : System.Web.UI.Page
{
    /// <summary>
    /// Returns one row per day with each grade group's code in its own column. AttCode holds the KB
    /// code and is the reference the other groups are compared against. A missing attendance row
    /// reads as code 0 through IFNULL, so a day with no stored codes counts as a regular day for
    /// every group. DayInfo is then set per row: a mismatch with any group gives the varies label,
    /// otherwise the shared code picks the label in the switch.
    /// </summary>
    protected DataTable LoadSummerSchoolDaysAllGrades()
    {
        string spectablename = "SysInfo_SpecialAtt";
        string daysOfYearTableName = SqlTableDefinitions.GetAYearTablename("DayNames");
        // ToString throws if the session has no currentSQLYear entry. The year and the building
        // number below are concatenated into every join condition, so each grade column only sees
        // codes for this building and year.
        string currentYear = System.Web.HttpContext.Current.Session["currentSQLYear"].ToString();
        int dbbuilding = Convert.ToInt32(Lic_Specs.CurrentBuildingSpecs().lic_Number);
        string schoolAcademicCalendarOptionsTablenameXXYY = SqlTableDefinitions.GetYearAndBuildingNumTablename("SysInfo_AdminInfo", 0);
        // District start and end day numbers bound the regular school year, and a regular-coded
        // day outside them is labelled Summer School below. Convert.ToInt32 throws if a dropdown
        // value is not numeric.
        int districtStartday = Convert.ToInt32(this.ddl_start_date_district.SelectedValue);
        int districtEndDay = Convert.ToInt32(this.ddl_end_date_district.SelectedValue);

        // Column order matters here. AttCode is index 0 and the columns through DayInfo are 1 to
        // 6. KA to KG are 7 to 12 and t1 to t12 are 13 to 24, which is the range the loop below
        // walks by index. The a1 and a2 joins match a day only when its number equals a stored
        // first or last school day, so those two columns are nonzero on just those days.
        DataTable dt = DataAccess.RunSqlQuerywithDataTable(
            "SELECT IFNULL(kb.AttCode,0) AS AttCode , d.DayNumber AS DayNumber , d.DayDate AS DayDate , DATE_FORMAT(d.DayDate, '%m/%d/%Y') AS DayDateString , IFNULL(a1.FirstSchoolDayNumber, 0) AS FirstSchoolDayNumber , IFNULL(a2.LastSchoolDayNumber, 0) AS LastSchoolDayNumber , '' AS DayInfo , IFNULL(ka.AttCode,0) AS KA , IFNULL(kc.AttCode,0) AS KC , IFNULL(kd.AttCode,0) AS KD , IFNULL(ec.AttCode,0) AS EC , IFNULL(hk.AttCode,0) AS HK , IFNULL(kg.AttCode,0) AS KG , IFNULL(t1.AttCode,0) AS t1 , IFNULL(t2.AttCode,0) AS t2 , IFNULL(t3.AttCode,0) AS t3 , IFNULL(t4.AttCode,0) AS t4 , IFNULL(t5.AttCode,0) AS t5 , IFNULL(t6.AttCode,0) AS t6 , IFNULL(t7.AttCode,0) AS t7 , IFNULL(t8.AttCode,0) AS t8 , IFNULL(t9.AttCode,0) AS t9 , IFNULL(t10.AttCode,0) AS t10 , IFNULL(t11.AttCode,0) AS t11 , IFNULL(t12.AttCode,0) AS t12 FROM " + daysOfYearTableName + " d LEFT JOIN " + spectablename + " ka ON ka.DayNumber = d.DayNumber AND ka.YearXXYY=" + currentYear + " AND ka.GradeGroup='KA' AND ka.DbBuildingNumber=" + dbbuilding + " LEFT JOIN " + spectablename + " kb ON kb.DayNumber = d.DayNumber AND kb.YearXXYY=" + currentYear + " AND kb.GradeGroup='KB' AND kb.DbBuildingNumber=" + dbbuilding + " LEFT JOIN " + spectablename + " kc ON kc.DayNumber = d.DayNumber AND kc.YearXXYY=" + currentYear + " AND kc.GradeGroup='KC' AND kc.DbBuildingNumber=" + dbbuilding + " LEFT JOIN " + spectablename + " kd ON kd.DayNumber = d.DayNumber AND kd.YearXXYY=" + currentYear + " AND kd.GradeGroup='KD' AND kd.DbBuildingNumber=" + dbbuilding + " LEFT JOIN " + spectablename + " ec ON ec.DayNumber = d.DayNumber AND ec.YearXXYY=" + currentYear + " AND ec.GradeGroup='EC' AND ec.DbBuildingNumber=" + dbbuilding + " LEFT JOIN " + spectablename + " hk ON hk.DayNumber = d.DayNumber AND hk.YearXXYY=" + currentYear + " AND hk.GradeGroup='HK' AND hk.DbBuildingNumber=" + dbbuilding + " LEFT JOIN " + spectablename + " kg ON kg.DayNumber = d.DayNumber AND kg.YearXXYY=" + currentYear + " AND kg.GradeGroup='KG' AND kg.DbBuildingNumber=" + dbbuilding + " LEFT JOIN " + spectablename + " t1 ON t1.DayNumber = d.DayNumber AND t1.YearXXYY=" + currentYear + " AND t1.GradeGroup='01' AND t1.DbBuildingNumber=" + dbbuilding + " LEFT JOIN " + spectablename + " t2 ON t2.DayNumber = d.DayNumber AND t2.YearXXYY=" + currentYear + " AND t2.GradeGroup='02' AND t2.DbBuildingNumber=" + dbbuilding + " LEFT JOIN " + spectablename + " t3 ON t3.DayNumber = d.DayNumber AND t3.YearXXYY=" + currentYear + " AND t3.GradeGroup='03' AND t3.DbBuildingNumber=" + dbbuilding + " LEFT JOIN " + spectablename + " t4 ON t4.DayNumber = d.DayNumber AND t4.YearXXYY=" + currentYear + " AND t4.GradeGroup='04' AND t4.DbBuildingNumber=" + dbbuilding + " LEFT JOIN " + spectablename + " t5 ON t5.DayNumber = d.DayNumber AND t5.YearXXYY=" + currentYear + " AND t5.GradeGroup='05' AND t5.DbBuildingNumber=" + dbbuilding + " LEFT JOIN " + spectablename + " t6 ON t6.DayNumber = d.DayNumber AND t6.YearXXYY=" + currentYear + " AND t6.GradeGroup='06' AND t6.DbBuildingNumber=" + dbbuilding + " LEFT JOIN " + spectablename + " t7 ON t7.DayNumber = d.DayNumber AND t7.YearXXYY=" + currentYear + " AND t7.GradeGroup='07' AND t7.DbBuildingNumber=" + dbbuilding + " LEFT JOIN " + spectablename + " t8 ON t8.DayNumber = d.DayNumber AND t8.YearXXYY=" + currentYear + " AND t8.GradeGroup='08' AND t8.DbBuildingNumber=" + dbbuilding + " LEFT JOIN " + spectablename + " t9 ON t9.DayNumber = d.DayNumber AND t9.YearXXYY=" + currentYear + " AND t9.GradeGroup='09' AND t9.DbBuildingNumber=" + dbbuilding + " LEFT JOIN " + spectablename + " t10 ON t10.DayNumber = d.DayNumber AND t10.YearXXYY=" + currentYear + " AND t10.GradeGroup='10' AND t10.DbBuildingNumber=" + dbbuilding + " LEFT JOIN " + spectablename + " t11 ON t11.DayNumber = d.DayNumber AND t11.YearXXYY=" + currentYear + " AND t11.GradeGroup='11' AND t11.DbBuildingNumber=" + dbbuilding + " LEFT JOIN " + spectablename + " t12 ON t12.DayNumber = d.DayNumber AND t12.YearXXYY=" + currentYear + " AND t12.GradeGroup='12' AND t12.DbBuildingNumber=" + dbbuilding + " LEFT JOIN " + schoolAcademicCalendarOptionsTablenameXXYY + " a1 ON d.DayNumber = a1.FirstSchoolDayNumber LEFT JOIN " + schoolAcademicCalendarOptionsTablenameXXYY + " a2 ON d.DayNumber = a2.LastSchoolDayNumber ORDER BY d.DayNumber ASC;");

        for (int i = 0; i < dt.Rows.Count; i++)
        {
            int firstSchoolDayNumber = Convert.ToInt32(dt.Rows[i]["FirstSchoolDayNumber"]);
            int lastSchoolDayNumber = Convert.ToInt32(dt.Rows[i]["LastSchoolDayNumber"]);
            int dayNumber = Convert.ToInt32(dt.Rows[i]["DayNumber"]);
            int dayAttCode = Convert.ToInt32(dt.Rows[i]["AttCode"]);

            bool varies = false;
            // Compares the KB code against the 18 columns KA through t12, and the first mismatch
            // sets the label and stops. For example, KB 0 and t3 3 on day 45 gives Varies By Grade
            // *, or First Day Of School - Varies By Grade * if day 45 is the first school day.
            for (int j = 7; j <= 24; j++)
            {
                if (dayAttCode != Convert.ToInt32(dt.Rows[i][j]))
                {
                    dt.Rows[i]["DayInfo"] = "Varies By Grade *";
                    if (firstSchoolDayNumber > 0) { dt.Rows[i]["DayInfo"] = "First Day Of School - Varies By Grade *"; }
                    // The last-day check runs after the first-day check, so a day matching both
                    // settings ends with the Last Day label; the same order holds in every branch
                    // below.
                    if (lastSchoolDayNumber > 0) { dt.Rows[i]["DayInfo"] = "Last Day Of School - Varies By Grade *"; }
                    varies = true;
                    break;
                }
            } // end for j
            if (!varies)
            {
                // Reached only when every grade shares the KB code. Code 0 is a regular day and 3
                // is no school. Any other code falls to the varies label even though all grades
                // agree on it.
                switch (dayAttCode)
                {
                    case 0: //regular day
                        // With a district range of 20 to 180, day 10 becomes Summer School and day
                        // 25 stays blank. Both bounds count as in-range days, so days 20 and 180
                        // stay blank too.
                        if (dayNumber < districtStartday || dayNumber > districtEndDay) { dt.Rows[i]["DayInfo"] = "Summer School"; } else { dt.Rows[i]["DayInfo"] = ""; }
                        if (firstSchoolDayNumber > 0) { dt.Rows[i]["DayInfo"] = "First Day Of School"; }
                        if (lastSchoolDayNumber > 0) { dt.Rows[i]["DayInfo"] = "Last Day Of School"; }
                        break;
                    // A no-school day keeps that wording even on the first or last school day,
                    // with the first or last tag put in front.
                    case 3:
                        dt.Rows[i]["DayInfo"] = "No School";
                        if (firstSchoolDayNumber > 0) { dt.Rows[i]["DayInfo"] = "First Day Of School - No School"; }
                        if (lastSchoolDayNumber > 0) { dt.Rows[i]["DayInfo"] = "Last Day Of School - No School"; }
                        break;
                    default:
                        dt.Rows[i]["DayInfo"] = "Varies By Grade *";
                        if (firstSchoolDayNumber > 0) { dt.Rows[i]["DayInfo"] = "First Day Of School - Varies By Grade *"; }
                        if (lastSchoolDayNumber > 0) { dt.Rows[i]["DayInfo"] = "Last Day Of School - Varies By Grade *"; }
                        break;
                }

            }
        }

        return dt;


    }

    /// <summary>
    /// Uses the same labelling as the all-grades loader but joins only KA, KB, KC, KD, EC, HK and
    /// KG. The rows therefore end at column index 12, and the comparison loop stops there.
    /// </summary>
    protected DataTable LoadSummerSchoolDaysKindergartenGrades()
    {
        string spectablename = "SysInfo_SpecialAtt";
        string daysOfYearTableName = SqlTableDefinitions.GetAYearTablename("DayNames");
        string currentYear = System.Web.HttpContext.Current.Session["currentSQLYear"].ToString();
        int dbbuilding = Convert.ToInt32(Lic_Specs.CurrentBuildingSpecs().lic_Number);
        string schoolAcademicCalendarOptionsTablenameXXYY = SqlTableDefinitions.GetYearAndBuildingNumTablename("SysInfo_AdminInfo", 0);
        int districtStartday = Convert.ToInt32(this.ddl_start_date_district.SelectedValue);
        int districtEndDay = Convert.ToInt32(this.ddl_end_date_district.SelectedValue);

        DataTable dt = DataAccess.RunSqlQuerywithDataTable(
            "SELECT IFNULL(kb.AttCode,0) AS AttCode , d.DayNumber AS DayNumber , d.DayDate AS DayDate , DATE_FORMAT(d.DayDate, '%m/%d/%Y') AS DayDateString , IFNULL(a1.FirstSchoolDayNumber, 0) AS FirstSchoolDayNumber , IFNULL(a2.LastSchoolDayNumber, 0) AS LastSchoolDayNumber , '' AS DayInfo , IFNULL(ka.AttCode,0) AS KA , IFNULL(kc.AttCode,0) AS KC , IFNULL(kd.AttCode,0) AS KD , IFNULL(ec.AttCode,0) AS EC , IFNULL(hk.AttCode,0) AS HK , IFNULL(kg.AttCode,0) AS KG FROM " + daysOfYearTableName + " d LEFT JOIN " + spectablename + " ka ON ka.DayNumber = d.DayNumber AND ka.YearXXYY=" + currentYear + " AND ka.GradeGroup='KA' AND ka.DbBuildingNumber=" + dbbuilding + " LEFT JOIN " + spectablename + " kb ON kb.DayNumber = d.DayNumber AND kb.YearXXYY=" + currentYear + " AND kb.GradeGroup='KB' AND kb.DbBuildingNumber=" + dbbuilding + " LEFT JOIN " + spectablename + " kc ON kc.DayNumber = d.DayNumber AND kc.YearXXYY=" + currentYear + " AND kc.GradeGroup='KC' AND kc.DbBuildingNumber=" + dbbuilding + " LEFT JOIN " + spectablename + " kd ON kd.DayNumber = d.DayNumber AND kd.YearXXYY=" + currentYear + " AND kd.GradeGroup='KD' AND kd.DbBuildingNumber=" + dbbuilding + " LEFT JOIN " + spectablename + " ec ON ec.DayNumber = d.DayNumber AND ec.YearXXYY=" + currentYear + " AND ec.GradeGroup='EC' AND ec.DbBuildingNumber=" + dbbuilding + " LEFT JOIN " + spectablename + " hk ON hk.DayNumber = d.DayNumber AND hk.YearXXYY=" + currentYear + " AND hk.GradeGroup='HK' AND hk.DbBuildingNumber=" + dbbuilding + " LEFT JOIN " + spectablename + " kg ON kg.DayNumber = d.DayNumber AND kg.YearXXYY=" + currentYear + " AND kg.GradeGroup='KG' AND kg.DbBuildingNumber=" + dbbuilding + " LEFT JOIN " + schoolAcademicCalendarOptionsTablenameXXYY + " a1 ON d.DayNumber = a1.FirstSchoolDayNumber LEFT JOIN " + schoolAcademicCalendarOptionsTablenameXXYY + " a2 ON d.DayNumber = a2.LastSchoolDayNumber ORDER BY d.DayNumber;");

        for (int i = 0; i < dt.Rows.Count; i++)
        {
            int firstSchoolDayNumber = Convert.ToInt32(dt.Rows[i]["FirstSchoolDayNumber"]);
            int lastSchoolDayNumber = Convert.ToInt32(dt.Rows[i]["LastSchoolDayNumber"]);
            int dayNumber = Convert.ToInt32(dt.Rows[i]["DayNumber"]);
            int dayAttCode = Convert.ToInt32(dt.Rows[i]["AttCode"]);

            bool varies = false;
            // Columns 7 to 12 are KA, KC, KD, EC, HK and KG, each compared with the KB code held
            // in AttCode.
            for (int j = 7; j <= 12; j++)
            {
                if (dayAttCode != Convert.ToInt32(dt.Rows[i][j]))
                {
                    dt.Rows[i]["DayInfo"] = "Varies By Grade *"; //no need to check kindergarten first and last day of school
                    varies = true;
                    break;
                }
            } // end for j
            if (!varies)
            {
                switch (dayAttCode)
                {
                    case 0: //regular day
                        if (dayNumber < districtStartday || dayNumber > districtEndDay) { dt.Rows[i]["DayInfo"] = "Summer School"; } else { dt.Rows[i]["DayInfo"] = ""; }
                        if (firstSchoolDayNumber > 0) { dt.Rows[i]["DayInfo"] = "First Day Of School"; }
                        if (lastSchoolDayNumber > 0) { dt.Rows[i]["DayInfo"] = "Last Day Of School"; }
                        break;
                    case 3:
                        dt.Rows[i]["DayInfo"] = "No School";
                        if (firstSchoolDayNumber > 0) { dt.Rows[i]["DayInfo"] = "First Day Of School - No School"; }
                        if (lastSchoolDayNumber > 0) { dt.Rows[i]["DayInfo"] = "Last Day Of School - No School"; }
                        break;
                    default:
                        dt.Rows[i]["DayInfo"] = "Varies By Grade *";
                        if (firstSchoolDayNumber > 0) { dt.Rows[i]["DayInfo"] = "First Day Of School - Varies By Grade *"; }
                        if (lastSchoolDayNumber > 0) { dt.Rows[i]["DayInfo"] = "Last Day Of School - Varies By Grade *"; }
                        break;
                }
            }
        }

        return dt;

    }

    /// <summary>
    /// Labels the days for the single grade group chosen in ddl_grades, so AttCode is that group's
    /// own code and no cross-grade comparison is made. A day labelled varies here means its code is
    /// neither 0 nor 3.
    /// </summary>
    protected DataTable LoadSummerSchoolDays()
    {
        string spectablename = "SysInfo_SpecialAtt";
        string daysOfYearTableName = SqlTableDefinitions.GetAYearTablename("DayNames");
        string schoolAcademicCalendarOptionsTablenameXXYY = SqlTableDefinitions.GetYearAndBuildingNumTablename("SysInfo_AdminInfo", 0);
        int dbbuilding = Convert.ToInt32(Lic_Specs.CurrentBuildingSpecs().lic_Number);
        string currentYear = System.Web.HttpContext.Current.Session["currentSQLYear"].ToString();
        // The grade value is escaped with the MySQL helper because it is placed inside a quoted
        // string literal in the join condition.
        string grade = MySql.Data.MySqlClient.MySqlHelper.EscapeString(this.ddl_grades.SelectedValue);
        int districtStartday = Convert.ToInt32(this.ddl_start_date_district.SelectedValue);
        int districtEndDay = Convert.ToInt32(this.ddl_end_date_district.SelectedValue);

        // When no row is stored for the grade on a day, IFNULL makes AttCode 0. The day is then
        // treated as regular and checked against the district range.
        DataTable dt = DataAccess.RunSqlQuerywithDataTable("SELECT c.DayNumber , c.DayDate , DATE_FORMAT(c.DayDate, '%m/%d/%Y') AS DayDateString , IFNULL(a1.FirstSchoolDayNumber, 0) AS FirstSchoolDayNumber , IFNULL(a2.LastSchoolDayNumber, 0) AS LastSchoolDayNumber , IFNULL(sd.AttCode,0) AS AttCode , '' AS DayInfo FROM " + daysOfYearTableName + " c LEFT JOIN " + spectablename + " sd ON sd.DayNumber = c.DayNumber AND sd.GradeGroup = '" + grade + "' AND sd.DbBuildingNumber = " + dbbuilding + " AND sd.YearXXYY = " + currentYear + " LEFT JOIN " + schoolAcademicCalendarOptionsTablenameXXYY + " a1 ON c.DayNumber = a1.FirstSchoolDayNumber LEFT JOIN " + schoolAcademicCalendarOptionsTablenameXXYY + " a2 ON c.DayNumber = a2.LastSchoolDayNumber ORDER BY c.DayNumber ASC;");

        for (int i = 0; i < dt.Rows.Count; i++)
        {
            int firstSchoolDayNumber = Convert.ToInt32(dt.Rows[i]["FirstSchoolDayNumber"]);
            int lastSchoolDayNumber = Convert.ToInt32(dt.Rows[i]["LastSchoolDayNumber"]);
            int dayNumber = Convert.ToInt32(dt.Rows[i]["DayNumber"]);
            switch (Convert.ToInt32(dt.Rows[i]["AttCode"]))
            {
                case 0: //regular day
                    if (dayNumber < districtStartday || dayNumber > districtEndDay) { dt.Rows[i]["DayInfo"] = "Summer School"; } else { dt.Rows[i]["DayInfo"] = ""; }
                    if (firstSchoolDayNumber > 0) { dt.Rows[i]["DayInfo"] = "First Day Of School"; }
                    if (lastSchoolDayNumber > 0) { dt.Rows[i]["DayInfo"] = "Last Day Of School"; }
                    break;
                case 3: //no school day
                    dt.Rows[i]["DayInfo"] = "No School";
                    if (firstSchoolDayNumber > 0) { dt.Rows[i]["DayInfo"] = "First Day Of School - No School"; }
                    if (lastSchoolDayNumber > 0) { dt.Rows[i]["DayInfo"] = "Last Day Of School - No School"; }
                    break;
                default:
                    dt.Rows[i]["DayInfo"] = "Varies By Grade *";
                    if (firstSchoolDayNumber > 0) { dt.Rows[i]["DayInfo"] = "First Day Of School - Varies By Grade *"; }
                    if (lastSchoolDayNumber > 0) { dt.Rows[i]["DayInfo"] = "Last Day Of School - Varies By Grade *"; }
                    break;
            }
        }

        return dt;




    }

    /// <summary>
    /// Shared by the first-day and last-day dropdowns. Saving stays off when both values equal the
    /// originals kept in the text boxes, when either dropdown is at 0, or when the first day is not
    /// before the last. Example: with originals 20 and 180, choosing 25 and 180 enables Save.
    /// Choosing 180 and 20 shows an alert and disables it.
    /// </summary>
    protected void ddl_start_end_date_checks_SelectedIndexChanged(object sender, EventArgs e)
    {
        if (this.txt_start_daynumber_original.Text == this.ddl_start_date.SelectedValue && this.txt_end_daynumber_original.Text == this.ddl_end_date.SelectedValue)
        {
            this.btn_save.Enabled = false;
        }
        else if (this.ddl_start_date.SelectedValue != "0" && this.ddl_end_date.SelectedValue != "0")
        {
            // The comparison is strict, so picking the same day for both also fails and disables
            // Save.
            if (Convert.ToInt32(this.ddl_start_date.SelectedValue) < Convert.ToInt32(this.ddl_end_date.SelectedValue))
            {
                this.btn_save.Enabled = true;

            }
            else
            {
                // Registers the alert to run in the browser after the postback. The
                // FirstDayLastDay key with the Page type keeps it from being added twice in one
                // request.
                ScriptManager.RegisterClientScriptBlock((Page)this, typeof(Page), "FirstDayLastDay", "<script language='javascript'>alert('First day of school must be before last day of school'); </script>", false);
                this.btn_save.Enabled = false;
            }
        }
        else
        {
            this.btn_save.Enabled = false;
        }

        // Runs on every path, so the panel is re-rendered after each selection change whatever the
        // outcome.
        this.update_panel_days.Update();

    }

    /// <summary>
    /// Plain holder with two integer progress values and one message string; it has no behaviour of
    /// its own.
    /// </summary>
    public class DoubleProgress
    {
        public int progress;
        public string progressmsg;
        public int progress2;
    }
}
