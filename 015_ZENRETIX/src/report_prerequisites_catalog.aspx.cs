/*
 * Builds a prerequisites catalog from the year- and building-specific Prerequisites and Courses
 * tables, either as a nested on-screen report or as a flat CSV export. The search button runs
 * three queries for master courses, their subgroups and the single prerequisites. It loads them
 * into ds_prereqs and binds rpt_courses, whose ItemDataBound handlers fill the nested group and
 * prerequisite repeaters during that same DataBind call. Export instead calls search() for one
 * flat table and hands it to Common.ExportFile_To_Text through Session. From school year 2021 on,
 * the queries show UserCourseID in place of the internal course numbers.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using TelmeLio;
using System.Text.RegularExpressions;
using PrireTia;

public partial class report_prerequisites_catalog : System.Web.UI.Page
{
    /// <summary>
    /// Holds the tables MasterCrs (index 0), Subgroups (1) and Prereqs (2). Only btn_search_Click
    /// fills it, and a new page instance is made for each request, so rpt_groups_ItemDataBound can
    /// read it only while that handler's DataBind is running.
    /// </summary>
    DataSet ds_prereqs;

    protected void Page_Load(object sender, EventArgs e)
    {
        // A file download needs a full postback, so the export button is registered to bypass the
        // partial postback of its UpdatePanel.
        ScriptManager.GetCurrent(Page).RegisterPostBackControl(btn_export);

        if (!Page.IsPostBack)
        {
            // Runs only on the first request, not on postbacks.
            CurrentUserSettings.GetCurrentUserPriv(2);
        }
    }
    protected void btn_export_Click(object sender, EventArgs e)
    {
        DataTable dt = search();

        DataColumn[] PrimaryKeyColumns = new DataColumn[1];
        dt.PrimaryKey = PrimaryKeyColumns;

        for(int i= 1;i<=dt.Constraints.Count;i++)
        {
            var n = "Constraint" + i.ToString();
            dt.Constraints.Remove(n);
        }
        
        // The export routine takes no arguments, so every one of these Session values must be set
        // before it is called.
        Session["ExportFileName"] = "Prerequisites_Catalog.csv";
        Session["ExportFileDelimiter"] = ",";
        Session["ExportFileHeaderRowCount"] = "0";
        Session["ExportFileDataTable"] = dt;
        Common.ExportFile_To_Text();
    }

    /// <summary>
    /// Returns one row per prerequisite row. The aliases with spaces become the CSV column
    /// headings.
    /// </summary>
    protected DataTable search()
    {
        string tablename = SqlTableDefinitions.GetYearAndBuildingNumTablename("Prerequisites");
        string tablename_courses = SqlTableDefinitions.GetYearAndBuildingNumTablename("Courses");
        short year = Convert.ToInt16(HttpContext.Current.Session["schoolSpecsYear"]);


        string sql1 = "";
        // Lookup table of course names keyed by MasterCourseNumber, used below to fill in Course
        // Name.
        if(year >= 2021)
            sql1 = "SELECT p.MasterCourseNumber , c.UserCourseID , c.CourseName FROM " + tablename + " p LEFT JOIN " + tablename_courses + " c ON p.MasterCourseNumber = c.CourseNum GROUP BY p.MasterCourseNumber, c.CourseName ORDER BY c.CourseName;";
        else
            sql1 = "SELECT p.MasterCourseNumber , c.CourseName FROM " + tablename + " p LEFT JOIN " + tablename_courses + " c ON p.MasterCourseNumber = c.CourseNum GROUP BY p.MasterCourseNumber, c.CourseName ORDER BY c.CourseName;";
        DataTable dt1 = DataAccess.RunSqlQuerywithDataTable(sql1);

        string sql = "";
        if(year >= 2021)
            sql = "SELECT mc.UserCourseID AS 'Course#' ,  mc.UserCourseID AS MasterCourseNumber , mc.CourseName AS 'Course Name' , p.Subgroup AS 'Group#' , c.UserCourseID AS 'Prereq Course#' , CAST(p.TranscriptYear AS CHAR) AS 'Prereq Course Year' , c.CourseName AS 'Prereq Course Name' FROM " + tablename + " p LEFT JOIN " + tablename_courses + " c ON p.PreReqCourseNumber = c.CourseNum LEFT JOIN " + tablename_courses + " mc ON mc.CourseNum = p.MasterCourseNumber ORDER BY p.TranscriptYear, CAST(c.UserCourseID AS SIGNED);";
        else
            sql = "SELECT p.MasterCourseNumber AS 'Course#' , MasterCourseNumber , mc.CourseName AS 'Course Name' , p.Subgroup AS 'Group#' , p.PreReqCourseNumber AS 'Prereq Course#' , CAST(p.TranscriptYear AS CHAR) AS 'Prereq Course Year' , c.CourseName AS 'Prereq Course Name' FROM " + tablename + " p LEFT JOIN " + tablename_courses + " c ON p.PreReqCourseNumber = c.CourseNum LEFT JOIN " + tablename_courses + " mc ON c.CourseNum = p.MasterCourseNumber ORDER BY p.TranscriptYear, p.MasterCourseNumber;";

        DataTable dt = DataAccess.RunSqlQuerywithDataTable(sql);


        for (int i = 0; i < dt.Rows.Count; i++)
        {
            // The value goes into the Select expression unquoted, so it is compared as a number.
            string mctemp = dt.Rows[i]["MasterCourseNumber"].ToString();
            string searchexpr = "MasterCourseNumber = " + mctemp;

            string year_temp = dt.Rows[i]["Prereq Course Year"].ToString();
            // Turns a transcript year into a school-year label, for example "2022" becomes 2021 +
            // "-" + "22" = "2021-22". An empty or non-numeric value makes Convert.ToInt16 throw.
            year_temp = (Convert.ToInt16(year_temp) - 1).ToString() + "-" + year_temp.Substring(2);
            dt.Rows[i]["Prereq Course Year"] = year_temp;

            // Course Name is overwritten with the first lookup match. With no match, the value
            // from the main query stays.
            DataRow[] rows = dt1.Select(searchexpr);
            if (rows.Length > 0)
            {
                string coursename = rows[0]["CourseName"].ToString();
                dt.Rows[i]["Course Name"] = coursename;
            }

        }

        return dt;
    }

    protected void btn_search_Click(object sender, EventArgs e)
    {
        string tablename = SqlTableDefinitions.GetYearAndBuildingNumTablename("Prerequisites");
        string tablename_courses = SqlTableDefinitions.GetYearAndBuildingNumTablename("Courses");
        short year = Convert.ToInt16(HttpContext.Current.Session["schoolSpecsYear"]);

        string sql1 = "";
        // One row per master course. These rows are the outer level of the report.
        if (year >= 2021)
            sql1 = "SELECT p.MasterCourseNumber , c.UserCourseID AS CourseNumDisplay , c.CourseName FROM " + tablename + " p LEFT JOIN " + tablename_courses + " c ON p.MasterCourseNumber = c.CourseNum GROUP BY c.UserCourseID, c.CourseName ORDER BY c.CourseName;";
        else
            sql1 = "SELECT p.MasterCourseNumber , p.MasterCourseNumber AS CourseNumDisplay, c.CourseName FROM " + tablename + " p LEFT JOIN " + tablename_courses + " c ON p.MasterCourseNumber = c.CourseNum GROUP BY p.MasterCourseNumber, c.CourseName ORDER BY c.CourseName;";
        DataTable dt1 = DataAccess.RunSqlQuerywithDataTable(sql1);

        string sql2 = "";
        // One row per master course and subgroup. MasterGroup joins the two, so course 101 with
        // subgroup 2 gives "101-2".
        if(year >= 2021)
            sql2 = "SELECT p.MasterCourseNumber , c.UserCourseID AS CourseNumDisplay , p.Subgroup , CAST(CONCAT(p.MasterCourseNumber, '-', p.SubGroup) AS CHAR) AS MasterGroup FROM " + tablename + " p LEFT JOIN " + tablename_courses + " c ON p.MasterCourseNumber = c.CourseNum GROUP BY c.UserCourseID, p.SubGroup ORDER BY CAST(c.UserCourseID AS SIGNED), p.SubGroup;";
        else
            sql2 = "SELECT p.MasterCourseNumber , p.MasterCourseNumber AS CourseNumDisplay , p.Subgroup , CAST(CONCAT(p.MasterCourseNumber, '-', p.SubGroup) AS CHAR) AS MasterGroup FROM " + tablename + " p GROUP BY p.MasterCourseNumber, p.SubGroup ORDER BY p.MasterCourseNumber, p.SubGroup;";
        DataTable dt2 = DataAccess.RunSqlQuerywithDataTable(sql2);

        string sql3 = "";
        // Each prerequisite carries the same MasterGroup key for filtering. The transcript year is
        // formatted in SQL the way search() formats it in code: 2022 becomes "2021-22".
        if (year >= 2021)
            sql3 = "SELECT p.MasterCourseNumber , p.Subgroup , CAST(CONCAT(p.MasterCourseNumber, '-', p.SubGroup) AS CHAR) AS MasterGroup , CAST(CONCAT(RIGHT(CAST((p.TranscriptYear-1) AS CHAR),4), '-', RIGHT(CAST(p.TranscriptYear AS CHAR),2)) AS CHAR) AS TranscriptYear , p.PreReqCourseNumber , c.CourseName , c.UserCourseID AS PreReqCourseNumDisplay FROM " + tablename + " p LEFT JOIN " + tablename_courses + " c ON p.PreReqCourseNumber = c.CourseNum ORDER BY p.TranscriptYear, c.CourseName;";
        else
            sql3 = "SELECT p.MasterCourseNumber , p.Subgroup , CAST(CONCAT(p.MasterCourseNumber, '-', p.SubGroup) AS CHAR) AS MasterGroup , CAST(CONCAT(RIGHT(CAST((p.TranscriptYear-1) AS CHAR),4), '-', RIGHT(CAST(p.TranscriptYear AS CHAR),2)) AS CHAR) AS TranscriptYear , p.PreReqCourseNumber AS PreReqCourseNumDisplay , c.CourseName FROM " + tablename + " p LEFT JOIN " + tablename_courses + " c ON p.PreReqCourseNumber = c.CourseNum ORDER BY p.TranscriptYear, c.CourseName;";
        DataTable dt3 = DataAccess.RunSqlQuerywithDataTable(sql3);

        ds_prereqs = new DataSet();

        ds_prereqs.Tables.Add(dt1);
        ds_prereqs.Tables[0].TableName = "MasterCrs";

        ds_prereqs.Tables.Add(dt2);
        ds_prereqs.Tables[1].TableName = "Subgroups";

        ds_prereqs.Tables.Add(dt3);
        ds_prereqs.Tables[2].TableName = "Prereqs";

        // Passing false for createConstraints means no unique constraint is needed on the parent
        // column and subgroup rows without a parent are allowed. The relation name is the one
        // CreateChildView uses below.
        DataRelation relation = new DataRelation("MasterCourseNumber", ds_prereqs.Tables[0].Columns["MasterCourseNumber"], ds_prereqs.Tables[1].Columns["MasterCourseNumber"], false);
        ds_prereqs.Relations.Add(relation);

        rpt_courses.DataSource = ds_prereqs.Tables[0].DefaultView;

        rpt_courses.DataBind();

        // Printing is enabled only when at least one master course came back.
        if (dt1.Rows.Count > 0)
            btn_print.Enabled = true;
        else
            btn_print.Enabled = false;
        // Both panels are refreshed explicitly so the new report and the print button state reach
        // the browser in the partial postback.
        update_panel_data.Update();
        update_panel_search.Update();
    }

    protected void rpt_courses_ItemDataBound(object sender, RepeaterItemEventArgs e)
    {
        if (e.Item.ItemType == ListItemType.Item || e.Item.ItemType == ListItemType.AlternatingItem)
        {
            // Takes this course's subgroup rows through the "MasterCourseNumber" relation and
            // copies them into a table for the nested repeater.
            DataTable dt_subgroups = ((DataRowView)e.Item.DataItem).CreateChildView("MasterCourseNumber").ToTable(); 
            ((Repeater)(Repeater)e.Item.FindControl("rpt_groups")).DataSource = dt_subgroups;
            ((Repeater)(Repeater)e.Item.FindControl("rpt_groups")).DataBind();
        }
    }
    /// <summary>
    /// Runs once per subgroup, while the outer repeater is binding, and depends on ds_prereqs
    /// having been set by btn_search_Click.
    /// </summary>
    protected void rpt_groups_ItemDataBound(object sender, RepeaterItemEventArgs e)
    {
        if (e.Item.ItemType == ListItemType.Item || e.Item.ItemType == ListItemType.AlternatingItem)
        {
            string mastergroup = ((DataRowView)e.Item.DataItem).Row["MasterGroup"].ToString();

            // The filter on the shared view is replaced for each group. ToTable copies the
            // matching rows before the next group changes the filter.
            ds_prereqs.Tables[2].DefaultView.RowFilter = "MasterGroup='" + mastergroup + "'";
            DataTable dt_prereq = ds_prereqs.Tables[2].DefaultView.ToTable();
            
            ((Repeater)(Repeater)e.Item.FindControl("rpt_prereqs")).DataSource = dt_prereq;
            ((Repeater)(Repeater)e.Item.FindControl("rpt_prereqs")).DataBind();
        }
    }



    /// <summary>
    /// Uses the server's clock and current culture.
    /// </summary>
    protected string ReportDate()
    {
        return DateTime.Now.ToShortDateString();
    }

}
