/*
 * Builds an activity eligibility report. On the first load the page checks a privilege and fills
 * the activity dropdown with the activities that are active in the session's school year. The
 * search button then runs two queries: one for the students in the chosen activity and one for
 * their attendance rows. In memory it fills each student's term count and enrollment date, binds
 * the repeater and sets the header labels. The term-type dropdown decides which radio list
 * supplies the term and whether the header reads "Sem" or "Tri"; the search and the header binding
 * read that same selection.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Data;
using System.Data.Sql;
using BririVio;
using TelmeLio;

public partial class activities_eligibility_lists : System.Web.UI.Page
{
    protected void Page_Load(object sender, EventArgs e)
    {
        // Runs only on the first request, so a postback keeps the user's dropdown choice instead
        // of rebinding the list.
        if (this.Page.IsPostBack == false)
        {
            CurrentUserSettings.GetCurrentUserPriv(10);

            this.rpt_activity.Visible = false;
            // The report and print button stay hidden or disabled until a search has produced
            // rows.
            this.btn_print.Enabled = false;

            LoadActivities();


        }
    }


    /// <summary>
    /// Lists activities with a year-specific row marked active for the session year. The WHERE on
    /// a2.IsActive drops any activity that has no such row, even though the join is a LEFT JOIN.
    /// </summary>
    protected void LoadActivities()
    {
        string tnActivityDefs = SqlTableDefinitions.GetABuildingNumTablename("Activities_DefsMain");
        string tnActivityYearSpec = SqlTableDefinitions.GetABuildingNumTablename("Activities_YearSpecificDefs");
        short cy = Convert.ToInt16(System.Web.HttpContext.Current.Session["schoolSpecsYear"]);
        //load the dropdown

        DataTable dtDefActivities = TelmeLio.DataAccess.RunSqlQuerywithDataTable
            ("SELECT DISTINCT a1.AutoSequenceID , a1.ActivityCode , a1.ActivityName FROM " + tnActivityDefs +
            " a1 LEFT JOIN " + tnActivityYearSpec + " a2 ON a1.AutoSequenceID = a2.ActivityCodeSequenceID " +
            "AND a2.SchoolYear = " + cy.ToString() + " WHERE a2.IsActive=1 ORDER BY a1.ActivityName;");

        this.ddl_activity.DataTextField = "ActivityName";
        this.ddl_activity.DataValueField = "AutoSequenceID";
        this.ddl_activity.DataSource = dtDefActivities;
        this.ddl_activity.DataBind();

        // A placeholder item is appended after binding so the dropdown is never empty. Its value
        // is a single space, so a search run with it matches no activity.
        if (dtDefActivities.Rows.Count == 0)
        {
            ddl_activity.Items.Add(new ListItem("No Activities defined for Current Year", " "));
        }


    }


    protected void btn_search_Click(object sender, EventArgs e)
    {
        string tnStudents = SqlTableDefinitions.GetAYearTablename("Students");
        string tnActivity = SqlTableDefinitions.GetABuildingNumTablename("Activities_Student");
        string tnActivityDefs = SqlTableDefinitions.GetABuildingNumTablename("Activities_DefsMain");
        string tnActivityYearSpec = SqlTableDefinitions.GetABuildingNumTablename("Activities_YearSpecificDefs");
        string tnAttendance = SqlTableDefinitions.GetAYearTablename("Attendance_View");
        string tnDayNames = SqlTableDefinitions.GetAYearTablename("DayNames");
        short cy = Convert.ToInt16(HttpContext.Current.Session["schoolSpecsYear"]);
        // The selected ID is escaped because it is placed inside quotes in both queries below.
        var ActivityID = MySql.Data.MySqlClient.MySqlHelper.EscapeString(this.ddl_activity.SelectedValue ?? "");
        bool isDistrictLogin = Lic_Specs.LoggedIntoDistrict();
        string extraWhereBuilding = "";

        // A building login limits both queries to students of the current building. A district
        // login leaves this empty, so students from every building are returned.
        if (!isDistrictLogin)
        {
            extraWhereBuilding = "AND s.DbBuildingNumber = " + Lic_Specs.CurrentBuildingSpecs().lic_Number + " ";
        }



        DataTable dtActivities = new DataTable();


        string Term = "";
        string strterm = "";
        // addVar is the number of terms per grade level: 2 for semesters, 3 for trimesters.
        int addVar = 2;

        // A term type of "-1" means semesters, read from rbl_main. Any other value means
        // trimesters, read from rbl_trimester.
        if (ddl_term_type.SelectedValue == "-1")
        {
            Term = rbl_main.SelectedValue;
            strterm = "Semester: ";
        }
        else
        {
            Term = this.rbl_trimester.SelectedValue;

            strterm = "Trimester: ";
            addVar = 3;

        }

        //stuff all activities into table
        dtActivities = TelmeLio.DataAccess.RunSqlQuerywithDataTable

            ("SELECT DISTINCT CONCAT(s.LastName, ', ', s.FirstName) AS FullName,  s.Grade,  s.StuRefNum,  " +
            "Date_Format(s.DateOfBirth, '%m/%d/%Y') AS BirthDate, SPACE(3) as EnrollmentDate,  " +
            "SPACE(3) as NumOfSems,  SPACE(3) as Progress,  SPACE(3) as TransferFrom,  SPACE(3) as TransferDate,  " +
            "SPACE(3) as TransferElig,  SPACE(3) as TransferEligDate,  a.ActivityName,  ysd.Advisor FROM " + tnStudents + " s " +
            "JOIN " + tnActivity + " sa " +
            " ON s.StuRefNum = sa.StuRefNum JOIN " + tnActivityDefs + " a " +
            " ON sa.ActivityCodeSequenceID = a.AutoSequenceID LEFT JOIN " + tnActivityYearSpec + " ysd " +
            " ON ysd.ActivityCodeSequenceId=sa.ActivityCodeSequenceId" +
            " WHERE s.Grade <> 98 " +
            " AND sa.Year = " + cy.ToString() + " " +
            " AND sa.ActivityCodeSequenceId = '" + ActivityID + "' " +
            " AND ysd.SchoolYear = " + cy.ToString() + " " +
            extraWhereBuilding +
            " ORDER BY s.LastName,s.FirstName;");

        //stuff the attendance log of the students in this activity into a seperate table
        //the first day found where the am or pm code is not 5 is used as the enrollment date

        DataTable dtAttendance = TelmeLio.DataAccess.RunSqlQuerywithDataTable
            ("SELECT s.StuRefNum , a.DayNumber AS dummydaynum , " +
            "(CASE WHEN a.DayNumber IS NULL THEN 0 ELSE a.DayNumber END) AS DayNumber , " +
            " (CASE WHEN a.AmCode IS NULL THEN 0 ELSE a.AmCode END) AS AMcode , " +
            "(CASE WHEN a.PmCode IS NULL THEN 0 ELSE a.PmCode END) AS PMcode , a.DropCode , " +
            "DATE_FORMAT(d.DayDate, '%m/%d/%Y') AS Date FROM " + tnStudents + " s LEFT JOIN " + tnAttendance + " a " +
            "ON s.StuRefNum = a.StuRefNum JOIN " + tnActivity + " sa " +
            " ON s.StuRefNum = sa.StuRefNum JOIN " + tnActivityDefs + " ad " +
            " ON sa.ActivityCodeSequenceID = ad.AutoSequenceID LEFT JOIN " + tnActivityYearSpec + " ysd " +
            " ON ysd.ActivityCodeSequenceId=sa.ActivityCodeSequenceId " +
            " JOIN " + tnDayNames + " d ON d.DayNumber=a.DayNumber " +
            " WHERE s.Grade <> 98 " +
            " AND sa.Year = " + cy.ToString() + " " +
            " AND sa.ActivityCodeSequenceId = '" + ActivityID + "' " +
            extraWhereBuilding + ";");


        //output data
        this.rpt_activity.DataSource = dtActivities;

        // set each student's number of terms from the selected term plus the terms of the grades above 9th
        int grade = 0;
        // Term count = selected term + (grade − 9) × terms per year. Example: semester 2, grade 11
        // gives 2 + 2×2 = 6. Trimester 1, grade 10 gives 1 + 1×3 = 4.
        int rowtotaladd = 0;
        string expr = "";
        for (int i = 0; i < dtActivities.Rows.Count; i++)
        {
            // Every listed student is marked "Yes" here. The other SPACE(3) columns from the query
            // keep their blank text.
            dtActivities.Rows[i]["Progress"] = "Yes";
            grade = Convert.ToInt16(dtActivities.Rows[i]["Grade"]);
            rowtotaladd = Convert.ToInt16(Term);
            rowtotaladd = rowtotaladd + ((grade - 9)* addVar);
            // Grades below 9 make the sum negative, for example semester 1, grade 8 gives 1 − 2 =
            // −1, so it is clamped to 0.
            if (rowtotaladd < 0)
            {
                rowtotaladd = 0;
            }
            dtActivities.Rows[i]["NumOfSems"] = rowtotaladd.ToString();
            // Selects this student's attendance rows in memory, so the attendance query runs once
            // for the whole activity rather than once per student.
            expr = "StuRefNum = " + dtActivities.Rows[i]["StuRefNum"].ToString();
            DataRow[] foundRows = dtAttendance.Select(expr);

            // Rows Found
            for (int j = 0; j < foundRows.Length; j++)
            {

                // Takes the date of the first returned row where either the AM or the PM code is
                // not "5". The rows are taken in the order the attendance query returned them. If
                // no row qualifies, the enrollment date stays blank.
                if (foundRows[j]["AMcode"].ToString() != "5" || foundRows[j]["PMcode"].ToString() != "5")
                {
                    dtActivities.Rows[i]["EnrollmentDate"] = foundRows[j]["Date"].ToString();
                    break;
                }


            }

        }

        this.rpt_activity.DataBind();
        this.rpt_activity.Visible = true;

        // get activity name and advisor/coach


        string uName = "";
        string advisor = "";
        // The activity name and advisor are taken from the first row. With no rows, both header
        // labels show only their prefixes.
        if (dtActivities.Rows.Count > 0)
        {
            uName = dtActivities.Rows[0]["ActivityName"].ToString();
            advisor = dtActivities.Rows[0]["Advisor"].ToString();
        }


        // turn on the header
        this.lbl_header_report.Visible = true;
        // Printing is allowed only when the search returned at least one student.
        if(dtActivities.Rows.Count>0)
        { 
            btn_print.Enabled = true;
        }
        else
        {
            btn_print.Enabled = false;
        }

        //HEADER Information
        lbl_header_semester.Text = strterm + Term;

        lbl_header_report.Text = "Activity Eligibility List for: " + uName;
        lbl_header_advisor.Text = "Coach/Advisor: " + advisor;

        //update the panel
        this.update_panel_data.Update();
        // Both update panels are refreshed so the data and the print button change within the same
        // partial postback.
        this.update_panel_main.Update();
    }

    protected void rpt_activity_ItemDataBound(Object sender, RepeaterItemEventArgs e)
    {
        // Header and footer react only while no data items are in the collection. The header binds
        // before any items are added, so its label is set on every bind. The footer shows the
        // no-data label only when the search returned nothing.
        if (((System.Web.UI.WebControls.Repeater)sender).Items.Count < 1)
        {
            if (e.Item.ItemType == ListItemType.Footer)
            {
                Label NoData = (Label)e.Item.FindControl("lbl_no_data");
                NoData.Visible = true;
            }
            else if (e.Item.ItemType == ListItemType.Header)
            {
                Label HeaderName = (Label)e.Item.FindControl("lbl_header_name");
                HeaderName.Text = getShortenedName();
            }
        }

    }

    protected void ddl_term_type_Changed(object sender, EventArgs e)
    {
        ShowHideTermsBasedUponType();
    }


    /// <summary>
    /// Toggles between the two term radio lists. btn_search_Click reads whichever list matches the
    /// same dropdown value, so the visible list is the one used.
    /// </summary>
    protected void ShowHideTermsBasedUponType()
    {
        if (ddl_term_type.SelectedValue == "-1")
        {
            rbl_main.Visible = true;
            rbl_trimester.Visible = false;
        }
        else
        {
            rbl_main.Visible = false;
            rbl_trimester.Visible = true;
        }
    }

    /// <summary>
    /// Gives the short term label for the repeater header. It follows the same "-1" test as the
    /// search, so the label matches the term type used for the count.
    /// </summary>
    protected string getShortenedName()
    {
        if (ddl_term_type.SelectedValue == "-1")
        {
            return "Sem";
        }
        return "Tri";
    }







}
