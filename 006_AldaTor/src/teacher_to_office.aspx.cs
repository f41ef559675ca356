/*
 * A page whose load step sends substitutes without gradebook access, and any session carrying an
 * office user ID, to the not-authorized page.
 */
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;

public class teacher_to_office : System.Web.UI.Page
{
    protected progress ucProgress;
    protected UpdatePanel update_panel_main;
    protected Label lbl_note;

    protected void Page_Load(object sender, EventArgs e)
    {
        // The && binds before the ||, and missing session values convert to 0 or false, so a
        // session with neither value set stays on the page.
        if (Convert.ToInt32(Session["SubstituteNumber"]) > 0 && !Convert.ToBoolean(Session["IsSubstituteGradebookAccess"]) || Convert.ToInt32(Session["OfficeUserID"]) != 0)
        {
            Response.Redirect("~/NotAuth.aspx");
        }
    }
}
