/*
 * A page whose code does nothing but the access check, run on every load including postbacks:
 * substitutes without gradebook access and office users are sent to NotAuth.aspx.
 */
using System;
using System.Web;
using System.Web.SessionState;
using System.Web.UI;
using System.Web.UI.WebControls;
using AjaxControlToolkit;
using Telerik.Web.UI;

public partial class office_to_teacher : System.Web.UI.Page {
    protected void Page_Load(object sender, System.EventArgs e) {
        if ((Convert.ToInt32(Session["SubstituteNumber"]) > 0 && Convert.ToBoolean(Session["IsSubstituteGradebookAccess"]) == false) || Convert.ToInt32(Session["OfficeUserID"]) != 0) {
            Response.Redirect("~/NotAuth.aspx");
        }

    }

}
