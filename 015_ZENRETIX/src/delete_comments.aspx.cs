/*
 * Clears the term comments on grade records for the current building's member students when the
 * proceed button is pressed, then shows a browser alert. On the first request, Page_Load picks the
 * panel to show. A district login sees pnl_indistrict and returns at once. A building login sees
 * pnl_notindistrict and is then checked for privilege 3, and is sent to NotAuth.aspx if it lacks
 * it.
 */
using PrireTia;
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using static PrireTia.Common;

public class delete_comments : System.Web.UI.Page
{
    protected progress ucProgress;
    protected Panel pnl_indistrict;
    protected Label lbl_indistrict;
    protected Panel pnl_notindistrict;
    protected UpdatePanel update_panel_student_list;
    protected Label lbl_info;
    protected Button btn_proceed;
   
    #region form events

    protected void Page_Load(object sender, EventArgs e)
    {
        if (!Page.IsPostBack)
        {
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


            if (!CurrentUserSettings.GetCurrentUserPriv(3))
            {
                Page.Response.Redirect("~/NotAuth.aspx");
            }
        }
    }

    protected void btn_proceed_Click(object sender, EventArgs e)
    {
        string memberTablename = SqlTableDefinitions.GetAYearTablename("Students");
        string scheduleGradesTablename = SqlTableDefinitions.GetAYearTablename("ScheduleGrades");

        // One multi-table UPDATE joins the year's ScheduleGrades and Students tables on StuRefNum
        // and sets TermComment to 0 only where the student is in the current building and IsMember
        // is 1.
        TelmeLio.DataAccess.RunNonQueryTransaction("UPDATE " + scheduleGradesTablename + " scg, " + memberTablename + " s SET scg.TermComment = 0 WHERE scg.StuRefNum = s.StuRefNum AND s.DbBuildingNumber = " + Lic_Specs.CurrentBuildingSpecs().lic_Number + " AND s.IsMember = 1");


        //display that save was successful by showing a javascript alert message
        string script = "<script language='javascript'>alert('The student grading comments have been deleted.'); </script>";
        // ScriptManager lets the alert run after a partial postback too; the last argument is
        // false because the string already carries its own script tags.
        System.Web.UI.ScriptManager.RegisterClientScriptBlock(this, typeof(System.Web.UI.Page),
                "DeleteGradeComments", script, false);

    }

    #endregion //end of form events
}
