/*
 * Lets staff assign students to an advisor by moving them between two list boxes. The advisor
 * number is stored in each student's Homeroom column, and 0 lists a student as available. The left
 * list shows the current building's available students filtered by grade, and the right list shows
 * the selected advisor's advisees with a count. Picking a name in either list writes the new
 * Homeroom value at once and reloads both lists inside the update panel. Setup runs only for
 * sessions not logged into the district.
 */
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using KALTEP;
using KALTEP.Classes;
using KALLM.Miscellaneous;
using System.Data;
using ZENRETIXFusionFX.UserControls;
using System.Net.Mail;
using NorleTro;
using TelmeLio;

public partial class assign_advisees : System.Web.UI.Page
{
    //---  Page Load  ---//
    protected void Page_Load(object sender, EventArgs e)
    {
        if (!Page.IsPostBack)
        {
            // A district login shows the in-district panel and returns before the privilege check
            // and loading, so the lists are filled only for building logins.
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

            // Privilege 1 is required; Redirect ends the response for users without it.
            if (!CurrentUserSettings.GetCurrentUserPriv(1))
                HttpContext.Current.Response.Redirect("~/NotAuth.aspx");

            LoadGrades();
            // Selects the All entry inserted by LoadGrades, so the first load lists available
            // students of every grade.
            ddl_grades.SelectedValue = "All";

            LoadAdvisors();
            // The first advisor is selected so LoadAdvisees has a value to query on.
            ddl_advisors.SelectedIndex = 0;

            LoadAvailableStudents();
            LoadAdvisees();
        }
    }

    //---  Grades  ---//
    protected void LoadGrades()
    {
        DataTable dtGrade = new DataTable();

        if (Lic_Specs.LoggedIntoDistrict())
            dtGrade = NorleTro.Student.LoadGradesDistrict();
        else
            dtGrade = NorleTro.Student.LoadGradesBuilding();

        ddl_grades.DataTextField = "Grade";
        // Text and value are both the grade, which LoadAvailableStudents parses as a number.
        ddl_grades.DataValueField = "Grade";
        ddl_grades.DataSource = dtGrade;
        ddl_grades.DataBind();

        ddl_grades.Items.Insert(0, "All");
    }

    //---  Advisors  ---//
    protected void LoadAdvisors()
    {
        DataTable dtAdvisors = NorleTro.Student.LoadAdvisors(Convert.ToInt32(Lic_Specs.CurrentBuildingSpecs().lic_Number));

        ddl_advisors.DataTextField = "Teacher";
        ddl_advisors.DataValueField = "TeacherNumber";
        ddl_advisors.DataSource = dtAdvisors;
        ddl_advisors.DataBind();
    }

    //---  Available Students  ---//
    protected void LoadAvailableStudents()
    {
        string studentsTable = SqlTableDefinitions.GetAYearTablename("Students");

        string grade = ddl_grades.SelectedValue;
        string advisor = ddl_advisors.SelectedValue;

        string query = "";

        // With All, inactive students are listed too, marked with a trailing asterisk; a chosen
        // grade lists only IsMember 1 students. Both queries skip rows with an empty first or last
        // name. REPLACE drops apostrophes from LastName for sorting, so a name containing one
        // sorts as if it had none.
        if (grade == "All")
            query = "SELECT StuRefNum " +
            ", (CASE WHEN IsMember = 1 THEN CONCAT(LastName, ', ', FirstName, ' ', IFNULL(MiddleName, '')) " +
            "ELSE CONCAT(LastName, ', ', FirstName, ' ', IFNULL(MiddleName, ''), '*') " +
            "END) AS FullName " +
            "FROM " + studentsTable + " WHERE Homeroom = 0 AND FirstName <> '' AND LastName <> '' AND DbBuildingNumber = " + Lic_Specs.CurrentBuildingSpecs().lic_Number + " " +
            "ORDER BY REPLACE(LastName, '''', ''), FirstName, MiddleName;";
        else
        {
            int gradeNumber;
            // A non-numeric grade becomes -1 so the query stays numeric.
            if (!int.TryParse(grade, out gradeNumber))
                gradeNumber = -1;

            query = "SELECT StuRefNum " +
            ", CONCAT(LastName, ', ', FirstName, ' ', IFNULL(MiddleName, '')) AS FullName " +
            "FROM " + studentsTable + " WHERE Homeroom = 0 AND FirstName <> '' AND LastName <> '' AND Grade = " + gradeNumber + " AND IsMember = 1 AND DbBuildingNumber = " + Lic_Specs.CurrentBuildingSpecs().lic_Number + " " +
            "ORDER BY REPLACE(LastName, '''', ''), FirstName, MiddleName;";
        }

        DataTable dtStudents = DataAccess.RunSqlQuerywithDataTable(query);

        lbox_students.DataTextField = "FullName";
        lbox_students.DataValueField = "StuRefNum";
        lbox_students.DataSource = dtStudents;
        lbox_students.DataBind();
    }

    //---  Load Advisees  ---//
    protected void LoadAdvisees()
    {
        string studentsTable = SqlTableDefinitions.GetAYearTablename("Students");

        string advisor = ddl_advisors.SelectedValue;

        long advisorNumber;
        // An empty or non-numeric advisor value becomes -1 so both queries stay numeric.
        if (!long.TryParse(advisor, out advisorNumber))
            advisorNumber = -1;

        DataTable dtAdvisees = DataAccess.RunSqlQuerywithDataTable("SELECT StuRefNum " +
            ", CONCAT(LastName, ', ', FirstName, ' ', IFNULL(MiddleName, '')) AS FullName " +
            "FROM " + studentsTable + " WHERE Homeroom = " + advisorNumber + " AND FirstName <> '' AND LastName <> '' AND DbBuildingNumber = " + Lic_Specs.CurrentBuildingSpecs().lic_Number + " " +
            "ORDER BY REPLACE(LastName, '''', ''), FirstName, MiddleName;");

        lbox_advisees.DataTextField = "FullName";
        lbox_advisees.DataValueField = "StuRefNum";
        lbox_advisees.DataSource = dtAdvisees;
        lbox_advisees.DataBind();

        // The count has no name filter, so it can exceed the number of names shown when advisees
        // have a blank first or last name.
        DataTable dtAdviseeCount = DataAccess.RunSqlQuerywithDataTable("SELECT COUNT(*) as AdviseeCount " +
            "FROM " + studentsTable + " WHERE Homeroom = " + advisorNumber + " AND DbBuildingNumber = " + Lic_Specs.CurrentBuildingSpecs().lic_Number + ";");
        lbl_advisee_count_txt.Text = dtAdviseeCount.Rows[0]["AdviseeCount"].ToString();
    }

    //---  Index Changed  ---//
    protected void ddl_grades_SelectedIndexChanged(object sender, EventArgs e)
    {
        LoadAvailableStudents();

        // Reloaded lists reach the browser in the partial postback only once the update panel is
        // told to refresh.
        update_panel_main.Update();
    }

    protected void ddl_advisors_SelectedIndexChanged(object sender, EventArgs e)
    {
        // Both lists depend on the chosen advisor's assignments, so both are rebuilt.
        LoadAdvisees();
        LoadAvailableStudents();

        update_panel_main.Update();
    }

    //---  lbox_students Index  ---//
    protected void lbox_students_SelectedIndexChanged(object sender, EventArgs e)
    {
        string studentsTable = SqlTableDefinitions.GetAYearTablename("Students");
        string advisor = ddl_advisors.SelectedValue;

        string stuRefNum = lbox_students.SelectedValue;

        long advisorNumber;
        long studentNumber;
        // The move is written only when both the advisor and the student value parse as numbers;
        // otherwise the lists are just reloaded.
        if (long.TryParse(advisor, out advisorNumber) && long.TryParse(stuRefNum, out studentNumber))
            DataAccess.RunNonQueryTransaction("UPDATE " + studentsTable + " SET Homeroom = " + advisorNumber + " WHERE StuRefNum = " + studentNumber + ";");

        //---  Update  ---//
        LoadAdvisees();
        LoadAvailableStudents();

        update_panel_main.Update();
    }

    //---  lbox_advisee Index  ---//
    protected void lbox_advisees_SelectedIndexChanged(object sender, EventArgs e)
    {
        string studentsTable = SqlTableDefinitions.GetAYearTablename("Students");

        string stuRefNum = lbox_advisees.SelectedValue;

        long studentNumber;
        // Setting Homeroom to 0 returns the student to the available list on the left, which is
        // reloaded below.
        if (long.TryParse(stuRefNum, out studentNumber))
            DataAccess.RunNonQueryTransaction("UPDATE " + studentsTable + " SET Homeroom = 0 WHERE StuRefNum = " + studentNumber + ";");

        //---  Update  ---//
        LoadAdvisees();
        LoadAvailableStudents();

        update_panel_main.Update();
    }
}
