/*
 * Chooses which panel to show based on district login, checks a user privilege, and fills the
 * grade drop-down only on the first request. Past the panel choice, the code runs only when the
 * user is not logged into a district.
 */
using System;
using System.Data;
using System.Linq;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;

public partial class WI_WSLS_SSL_student_load : System.Web.UI.Page {
    //variable for today's date time in a string.
    string todays_date = DateTime.Now.ToString();

    protected void Page_Load(object sender, EventArgs e) {
        // When logged into a district, it returns right after showing the in-district panel, so
        // the privilege check and grade loading below are skipped.
        if (Lic_Specs.LoggedIntoDistrict() == false) { pnl_notindistrict.Visible = true; pnl_indistrict.Visible = false; } else { pnl_notindistrict.Visible = false; pnl_indistrict.Visible = true; return; }

        if (CurrentUserSettings.GetCurrentUserPriv(07) == false) { HttpContext.Current.Response.Redirect("~/NotAuth.aspx"); }

        lbl_info.Text = "Locate/Assign records will be sent for all students in the incoming grade level AND students without a WSN. If you wish to only include students with no WSN select None from this menu.";

        // Binding only on the first request keeps the user's grade choice across postbacks.
        if (this.Page.IsPostBack == false) {
            LoadGrades(); //Load Grades
        }
    }

    protected void test(object sender, EventArgs e) { }

    /// <summary>
    /// Loads the grades.
    /// </summary>
    protected DataTable LoadGrades() {
        DataTable grade_levels = NorleTro.Student.LoadGradesBuilding();
        ddl_grade.DataTextField = "Grade";
        ddl_grade.DataValueField = "Grade";
        ddl_grade.DataSource = grade_levels;
        ddl_grade.DataBind();

        //== Add "None" to the end
        ListItem item_none = new ListItem("None", "N");
        // Inserting at Count appends None after every bound grade.
        ddl_grade.Items.Insert(ddl_grade.Items.Count, item_none);
        // Index 0 selects the first grade from the table, not None.
        ddl_grade.SelectedIndex = 0;

        return grade_levels;
    }
}
