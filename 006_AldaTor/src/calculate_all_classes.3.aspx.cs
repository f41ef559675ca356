/*
 * Sends the current teacher's grades for all courses to the office when a click passes the grade
 * acceptance check, then shows an alert and refreshes two update panels so the change appears
 * without a full reload.
 */
using AldaTor;
using DorneNia;
using System;
using System.Linq;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;

public partial class calculate_all_classes : System.Web.UI.Page
{

    protected void lb_teacher_to_office_OnClick(object sender, EventArgs e)
    {
        int teacher_num = Gradebook.GetCurrentTeacherNum();
        string teacher_name = Convert.ToString(Session["TeacherName"]);
        if (Grades.DisplayTeacherToOfficeLink("Grades"))
        {
            Gradebook.SendGradebookGradesToOffice(teacher_num, teacher_name);
            string title = Gradebook.GetGradeAcceptanceGrades();
            // The link text is rebuilt from the current acceptance title after sending, so the
            // label tracks that value.
            lb_teacher_to_office.Text = "Send Grades: " + title + " <br> for All Courses to Office.";
            // Create a Alert To Display Data
            ScriptManager.RegisterClientScriptBlock(this, typeof(Page), "GradesSentScript", "<script language='javascript'>alert('Grades have been imported to office.  Please remember to publish all courses from File->Publish Assignments so online progress reports reflect all coursework for the term.'); </script>", false);
        }
        else
        {
            ScriptManager.RegisterClientScriptBlock(this, typeof(Page), "GradeAcceptanceScript", "<script language='javascript'>alert('Grade Acceptance is not active.'); </script>", false);
            // A failed check hides the whole link area, not just this postback.
            ph_teacher_to_office.Visible = false;
        }
        // Both branches end here, so either result reaches the page.
        update_panel_links.Update();
        update_panel_main.Update();
    }

}
