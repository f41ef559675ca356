/*
 * Builds a printable, exportable list of transcript courses for one school year. On first load the
 * page shows one of two panels, depending on whether the user is logged into a district; only the
 * path that does not return early fills the year drop-down. Search and Export run the same steps:
 * DetermineSortAndOrderCriteria sets the courseSortStr field, then
 * DoPrepareReport_CourseNumberAndName puts it into the ORDER BY, binds the grid and stores the
 * result table in Session["ExportFileDataTable"]. Export also sets session keys for file name,
 * delimiter and header row count before it calls the shared export routine.
 */
using System;
using System.Data;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;

public partial class print_transcript_courses : System.Web.UI.Page
{
    /// <summary>
    /// Holds the ORDER BY text. DetermineSortAndOrderCriteria sets it on each search or export
    /// request, and the query reads it later in the same request, because a page field does not
    /// survive between postbacks.
    /// </summary>
    string courseSortStr;

    protected void Page_Load(object sender, EventArgs e)
    {
        // Registers the export button for a full postback even inside the update panel. This lets
        // the file response from btn_Export_Click reach the browser as a whole response rather
        // than a partial-page update.
        ScriptManager.GetCurrent(this.Page).RegisterPostBackControl(btn_Export);

        if (!Page.IsPostBack)
        {
            // When the user is not logged into a district, the not-in-district panel is shown and
            // execution goes on to LoadYears. When the user is logged in, the other panel is shown
            // and the method returns before LoadYears runs.
            if (!Lic_Specs.LoggedIntoDistrict())
            {
                pnl_notindistrict.Visible = true;
                pnl_indistrict.Visible = false;
            }
            else
            {
                pnl_notindistrict.Visible = false;
                pnl_indistrict.Visible = true;
                return;
            }

            string priv_who = CurrentUserSettings.GetCurrentUserPriv(3); //module_environment...this exports data off the platform
            LoadYears();

            ph_header.Visible = false;
        }
    }

    protected void LoadYears()
    {
        string tablename = SqlTableDefinitions.GetABuildingNumTablename("Transcript_Courses");
        // Lists each distinct Year once, newest first, and labels it as the school year that ends
        // in that year. For example, Year 2024 is shown as "2023-2024".
        DataTable yearsDT = TelmeLio.DataAccess.RunSqlQuerywithDataTable("SELECT DISTINCT Year " +
                                                                ", CAST(CONCAT(Year-1,'-',Year) AS CHAR) As SchoolYear " +
                                                                "FROM " + tablename +
                                                                " ORDER BY Year DESC;");
        ddl_years.DataTextField = "SchoolYear";
        ddl_years.DataValueField = "Year";
        ddl_years.DataSource = yearsDT;
        ddl_years.DataBind();

        // Preselects the year after schoolSpecsYear. For example, a session value of 2023 selects
        // 2024, which is displayed as "2023-2024". A missing session value converts to 0, so it
        // selects 1.
        int defaultYear = Convert.ToInt32(System.Web.HttpContext.Current.Session["schoolSpecsYear"]) + 1;
        ddl_years.SelectedValue = Convert.ToString(defaultYear);
    }

    protected void btn_search_Click(object sender, EventArgs e)
    {
        gv_crsNumAndName.Visible = false;
        ph_header.Visible = false;

        // Must run before the report query, because the query reads courseSortStr, which is set
        // here.
        DetermineSortAndOrderCriteria();
        DoPrepareReport_CourseNumberAndName();

        gv_crsNumAndName.Visible = true;
        btn_print.Enabled = true;
        update_panel_overall.Update();

        // Rebuilds the school-year caption from the selected end year. For example, 2024 gives
        // "Transcript Courses for 2023-2024".
        lbl_schoolyear.Text = "Transcript Courses for " + (Convert.ToInt32(ddl_years.SelectedValue.ToString()) - 1).ToString() + "-" + (Convert.ToInt32(ddl_years.SelectedValue.ToString())).ToString();
        ph_header.Visible = true;
    }

    private void DetermineSortAndOrderCriteria()
    {
        // This value is kept only when the sort selection is neither "Number" nor "Name".
        courseSortStr = "CourseNumSort ASC"; // assume ascending

        if (rbl_sortBySelection.SelectedValue == "Number") //sort by number
        {
            if (rbl_orderBySelection.SelectedValue == "A") //ascending
            {
                // Without a direction keyword, SQL sorts ascending, so this orders the same way as
                // "CourseNumSort ASC".
                courseSortStr = "CourseNumSort";
            }
            else //descending
            {
                courseSortStr = "CourseNumSort DESC";
            }
        }
        else if (rbl_sortBySelection.SelectedValue == "Name") //sort by name
        {
            if (rbl_orderBySelection.SelectedValue == "A") //ascending
            {
                // Courses with the same name are ordered by number, in the same direction as the
                // names.
                courseSortStr = "CourseName ASC, CourseNumSort ASC"; // Include number as secondary sort key
            }
            else //descending
            {
                courseSortStr = "CourseName DESC, CourseNumSort DESC"; // Include number as secondary sort key
            }
        }
    }

    private void DoPrepareReport_CourseNumberAndName()
    {
        string tableCourses = SqlTableDefinitions.GetABuildingNumTablename("Transcript_Courses");
        string year = ddl_years.SelectedValue;
        string query = "";

        if (rbl_sortBySelection.SelectedValue == "Number") //sort by number
        {
            // From year 2022 on, the number column comes from UserCourseID, cast to a signed
            // integer for sorting so that, for example, 10 sorts after 9. Earlier years use
            // CourseNum for both the display and the sort column. Credit is CourseWeight divided
            // by Divisor, formatted to three decimals; for example, 1/2 becomes "0.500".
            if (Convert.ToInt32(year) >= 2022) // Course # override with definitive "User Course ID" entered by user in last column of Schedule Manager. In this version, course # appears first
            {
                // CAST() is required to be able to sort on any values that are all numbers
                query = "SELECT UserCourseID AS '#' " +
                        ", CAST(UserCourseID AS SIGNED) AS CourseNumSort " +
                        ", CourseName AS 'Course Name' " +
                        ", FORMAT(CourseWeight/Divisor, 3) AS 'Credit' " +
                        "FROM " + tableCourses + " " +
                        "WHERE Year = " + year + " " +
                        "ORDER BY " + courseSortStr + ";";
            }
            else // Course # override with definitive "CourseNum". In this version, course # appears first
            {
                query = "SELECT CourseNum AS '#' " +
                        ", CourseNum AS CourseNumSort " +
                        ", CourseName AS 'Course Name' " +
                        ", FORMAT(CourseWeight/Divisor, 3) AS 'Credit' " +
                        "FROM " + tableCourses + " " +
                        "WHERE Year = " + year + " " +
                        "ORDER BY " + courseSortStr + ";";
            }
        }
        else //sort by name
        {
            // The name-sorted queries match the number-sorted ones, except that they leave out
            // rows whose CourseName is empty or NULL.
            if (Convert.ToInt32(year) >= 2022) // Course # override with definitive "User Course ID" entered by user in Course Code field.  In this version, # course appears last
            {
                // CAST() is required to be able to sort on any values that are all numbers
                query = "SELECT UserCourseID AS '#' " +
                        ", CAST(UserCourseID AS SIGNED) AS CourseNumSort " +
                        ", CourseName AS 'Course Name' " +
                        ", FORMAT(CourseWeight/Divisor, 3) AS 'Credit' " +
                        "FROM " + tableCourses + " " +
                        "WHERE Year = " + year + " " +
                        "AND LENGTH(CourseName) > 0 " +
                        "AND CourseName IS NOT NULL " +
                        "ORDER BY " + courseSortStr + ";";
            }
            else
            {
                query = "SELECT CourseNum AS '#' " +
                        ", CourseNum AS CourseNumSort " +
                        ", CourseName AS 'Course Name' " +
                        ", FORMAT(CourseWeight/Divisor, 3) AS 'Credit' " +
                        "FROM " + tableCourses + " " +
                        "WHERE Year = " + year + " " +
                        "AND LENGTH(CourseName) > 0 " +
                        "AND CourseName IS NOT NULL " +
                        "ORDER BY " + courseSortStr + ";";
            }
        }

        DataTable results = TelmeLio.DataAccess.RunSqlQuerywithDataTable(query);

        gv_crsNumAndName.DataSource = results;
        gv_crsNumAndName.DataBind();

        // The exported file is built from this table, so the grid and the export always come from
        // the same query.
        Session["ExportFileDataTable"] = results;
    }

    protected void btn_Export_Click(object sender, EventArgs e)
    {
        // The export file name and delimiter are stored in session before the report is rebuilt,
        // and the header row count is stored after it, so all three are set before the export call
        // at the end.
        Session["ExportFileName"] = "Transcript_Courses.csv";
        Session["ExportFileDelimiter"] = ",";

        gv_crsNumAndName.Visible = false;
        ph_header.Visible = false;

        DetermineSortAndOrderCriteria();
        // Reruns the query so that Session["ExportFileDataTable"] reflects the current year, sort
        // and order selections at the moment of export.
        DoPrepareReport_CourseNumberAndName();

        gv_crsNumAndName.Visible = true;
        btn_print.Enabled = true;
        update_panel_overall.Update();

        lbl_schoolyear.Text = "Transcript Courses for " + (Convert.ToInt32(ddl_years.SelectedValue.ToString()) - 1).ToString() + "-" + (Convert.ToInt32(ddl_years.SelectedValue.ToString())).ToString();
        ph_header.Visible = true;

        Session["ExportFileHeaderRowCount"] = Convert.ToString(0);

        // Runs last, after every session value this handler sets and the table stored by
        // DoPrepareReport_CourseNumberAndName are in place.
        PrireTia.Common.ExportFile_To_Text();
    }
}
