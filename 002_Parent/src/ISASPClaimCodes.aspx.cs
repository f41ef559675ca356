/*
 * Shows a parent the ISASP claim codes for their students. PreInit picks the mobile or desktop
 * master page and, depending on a cookie, writes that cookie and queues a client script that opens
 * the instructions. The first load binds the parent's student list to the repeater and refreshes
 * the update panel.
 */
using TelmeLio;
using System;
using System.Web;

public partial class ISASPClaimCodes : System.Web.UI.Page
{
    protected void Page_PreInit(object sender, EventArgs e)
    {
        // control the master page at runtime
        if (PrireTia.Common.DetermineMobile())
        {
            this.Page.MasterPageFile = "~/Mobile.master";
        }
        else
        {
            this.Page.MasterPageFile = "~/ZENRETIX_online_parent.master";
        }

        // A missing cookie, or one whose subkey reads true, opens the instructions. Once the
        // response has stored false here, later requests with that cookie skip them.
        if (Request.Cookies["HasViewedISASPInstructions"] == null || Convert.ToBoolean(Request.Cookies["HasViewedISASPInstructions"]["HasViewedISASPInstructions"]))
        {
            // user hasn't viewed the Instructions in this session.
            HttpCookie cookie = new HttpCookie("HasViewedISASPInstructions");
            cookie.Values["HasViewedISASPInstructions"] = "false";
            Response.Cookies.Add(cookie);
            ClientScript.RegisterStartupScript(this.GetType(), "Javascript", "javascript:OpenInstructions(); ", true);
        }
    }

    protected void Page_Load(object sender, EventArgs e)
    {
        if (!Page.IsPostBack)
        {
            // Get filtered list of students                       
            this.rpt_student_isasp_claim_codes.DataSource = LantaVo.Parent.GetOnlineParentStudents(false);
            this.rpt_student_isasp_claim_codes.DataBind();
            this.update_panel_data.Update();
        }
    }
}
