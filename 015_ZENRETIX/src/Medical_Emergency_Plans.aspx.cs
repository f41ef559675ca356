/*
 * Builds a report of student medical emergency plans and binds it to a repeater. The first display
 * reads the saved include-inactives preference into the checkbox and then runs the query. Toggling
 * the checkbox saves the new preference before re-running the query, and the search button only
 * re-runs it. PlansQuery reads the checkbox and the login scope (district or one building) to
 * build the student filter, runs one SQL query, then sets the subheading, the print button and
 * both update panels from the result.
 */
using System;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using System.Data;

using PrireTia;

using GalmeNia;

using TelmeLio;
using BririVio;

public partial class Medical_Emergency_Plans : System.Web.UI.Page
{
    /// <summary>
    /// Filled by PlansQuery on each run and copied into lbl_subheader, which is what keeps the
    /// heading across postbacks.
    /// </summary>
    private string fullsubhead = "";

    protected void Page_Load(object sender, EventArgs e)
    {


        if (!this.Page.IsPostBack) // first display only
        {
            bool edit_allowed = CurrentUserSettings.GetCurrentUserPriv((int)PrivIndex.Students);
            // Has to come before PlansQuery, because the query reads chk_include_inactives.Checked
            // to decide whether inactive students are filtered out.
            LoadMedIcalEmergencyPlansPrefs();
            PlansQuery();

        }
    }

    protected void chk_include_inactives_CheckChanged(Object sender, EventArgs e)
    {
        // Saving before re-querying keeps the stored preference equal to the filter the user is
        // now looking at.
        SaveMedIcalEmergencyPlansPrefs();
        PlansQuery();
    }

    protected void btn_search_Click(Object sender, EventArgs e)
    {
        PlansQuery();
    }

    protected void PlansQuery()
    {
        string tablename_students = SqlTableDefinitions.GetAYearTablename("Students");
        string tableName_StudentMedicalEmergencyPlans = SqlTableDefinitions.GetAYearTablename("student_medical_emergency_plans");
        string tablename_UploadedFiles = "uploadedfiles";

        // build sql query 
        string students_where = "";
        string srch_msgs = "All"; //  to tell admin type of report for subheadings
        // An unchecked box limits the report to students with IsMember > 0 and labels it "Active".
        // A checked box adds no membership condition and keeps the label "All".
        if (chk_include_inactives.Checked == false)
        {
            // The trailing space lets the branches below append "AND ..." directly.
            students_where = "WHERE s.IsMember > 0 ";
            srch_msgs = "Active"; //  to tell admin type of report for subheadings
        }

        // Narrative is not empty
        string is_narrative = "AND LENGTH(plans.Narrative) > 0";

        String surrendered_grade = "98";
        // Convert.ToInt16 throws if the building's license number is not a valid short.
        short building_number = Convert.ToInt16(Lic_Specs.CurrentBuildingSpecs().lic_Number);
        // Building logins add their own building number, and both scopes exclude the surrendered
        // grade. For example, building 12 with inactives excluded gives "WHERE s.IsMember > 0 AND
        // s.DbBuildingNumber = 12 AND s.Grade <> 98".
        if (Lic_Specs.LoggedIntoDistrict() == false)
        {
            // building users only see their own building; surrendered grade excluded
            if (students_where.Length > 0)
            {
                students_where = students_where + "AND s.DbBuildingNumber = " + building_number.ToString() + " AND s.Grade <> " + surrendered_grade + "";
            }
            else
            {
                students_where = "WHERE s.DbBuildingNumber = " + building_number.ToString() + " AND s.Grade <> " + surrendered_grade + "";
            }
        }
        else
        {
            // district excludes Surrendered grade
            if (students_where.Length > 0)
            {
                students_where += "AND s.Grade <> " + surrendered_grade + "";
            }
            else
            {
                students_where = "WHERE s.Grade <> " + surrendered_grade + "";
            }
        }

        // by default filter deleted questions
        string plans_where = "AND plans.IsBeenDeleted = 0";


        // The first half of the UNION returns non-deleted plans with a non-empty Narrative. The
        // second half returns non-deleted plans whose student has an uploadedfiles row tagged with
        // this plans table name, whatever the narrative holds. UNION drops duplicate rows, and the
        // outer GROUP BY StuRefNum leaves one row per student. CurrAge is the days since
        // DateOfBirth divided by 365.25 and truncated, and NarrativeShort is a single-space
        // placeholder column.
        DataTable dt_query = DataAccess.RunSqlQuerywithDataTable("SELECT * FROM " +
            "( SELECT CONCAT(s.LastName,', ',s.FirstName) AS StudentName , s.StuRefNum , s.StudentID , s.Grade , TRUNCATE(DATEDIFF(CURDATE(),s.DateOfBirth)/365.25,0) AS CurrAge , " +
            " plans.AutoSequenceID , ' ' AS NarrativeShort , plans.Narrative , (CASE WHEN plans.IsSharedWithTeachers = 1 THEN 'Yes' ELSE 'No' END) AS Shared " +
            " , DATE_FORMAT(plans.OriginalEntryDate, '%c/%e/%Y') AS DateEntered , DATE_FORMAT(plans.UpdateDate, '%c/%e/%Y') AS UpdateDate " +
            "FROM " + tableName_StudentMedicalEmergencyPlans + " plans " +
            "JOIN " + tablename_students + " s ON plans.StuRefNum = s.StuRefNum " + students_where + " " + is_narrative + " " + plans_where + " " +
            "UNION " +
            "SELECT CONCAT(s.LastName,', ',s.FirstName) AS StudentName , s.StuRefNum , s.StudentID , s.Grade , TRUNCATE(DATEDIFF(CURDATE(),s.DateOfBirth)/365.25,0) AS CurrAge , " +
            " plans.AutoSequenceID , ' ' AS NarrativeShort , plans.Narrative , (CASE WHEN plans.IsSharedWithTeachers = 1 THEN 'Yes' ELSE 'No' END) AS Shared " +
            " , DATE_FORMAT(plans.OriginalEntryDate, '%c/%e/%Y') AS DateEntered , DATE_FORMAT(plans.UpdateDate, '%c/%e/%Y') AS UpdateDate " +
            "FROM " + tableName_StudentMedicalEmergencyPlans + " plans " +
            "JOIN " + tablename_students + " s ON plans.StuRefNum = s.StuRefNum " +
            "JOIN " + tablename_UploadedFiles + " u ON u.StuRefNum = plans.StuRefNum AND TableName = '" + tableName_StudentMedicalEmergencyPlans + "' " + students_where + " " + plans_where + " " +
            "ORDER BY  StudentName, UpdateDate DESC) AS MEP GROUP BY StuRefNum;");


        string subheading_addition = "";
        if (chk_include_inactives.Checked == true)
        {
            subheading_addition = " (includes inactive students)";
        }


        // Unchecked gives "Report of Active student medical emergency plans". Checked gives
        // "Report of All student medical emergency plans (includes inactive students)".
        fullsubhead = "Report of " + srch_msgs + " student medical emergency plans" + subheading_addition;


        rpt_blank_records.DataSource = dt_query;
        rpt_blank_records.DataBind();


        // The report can be printed only when at least one student row came back.
        if (dt_query.Rows.Count > 0)
        { // if data show print button
            btn_print.Enabled = true;
        }
        else
        {   //else no print button
            btn_print.Enabled = false;
        }

        lbl_subheader.Text = fullsubhead;
        lbl_subheader.Visible = true;

        // Both panels are refreshed so the results and the search controls show the new state
        // after an asynchronous postback.
        update_panel_data.Update();
        update_panel_search.Update();        

    }
    protected void LoadMedIcalEmergencyPlansPrefs()
    {
        // The preference is stored as "1" or "0" and defaults to "0". Only "1" checks the box, and
        // any other stored value leaves it unchecked.
        chk_include_inactives.Checked = Common.LoadPreference("MedicalEmergencyPlanInactives", "0") == "1" ? true : false;
    }

    protected void SaveMedIcalEmergencyPlansPrefs()
    {
        // Uses the same "1"/"0" encoding that LoadMedIcalEmergencyPlansPrefs reads.
        string chk_include_inactives_value = chk_include_inactives.Checked == true ? "1" : "0";
        Common.SavePreference("MedicalEmergencyPlanInactives", chk_include_inactives_value);
    }

}
