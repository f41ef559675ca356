/*
 * Fills the master page's main content placeholder with a user control on every load. When the
 * query string has FromSave equal to "1", the Add_Student control goes in, the two step labels
 * found in that placeholder get their CSS classes set and the wizard's update panel is refreshed.
 * Otherwise a student data control is chosen by the current building's license state code. Either
 * control gets the ID "sd".
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using MySql.Data;
using MySql.Data.MySqlClient;
using TelmeLio;
using Lic_Specs;

using MelbeLix.Sdk.Api;
using MelbeLix.Sdk.Model;
using MelbeLix.Sdk.Client;
using Newtonsoft.Json;
using JMCJSONExchange;


public class New_Student_Wizard : System.Web.UI.Page
{
    protected progress ucProgress;
    protected UpdatePanel update_panel_wizard;
    protected Panel pnl_wizard;
    protected Label lbl_step1;
    protected Label lbl_step2;
    protected UpdatePanel up_QuickLinks;
    protected HyperLink hpl_EditContacts;
    protected LinkButton lb_emailContact;

    protected void Page_Load(object sender, EventArgs e)
    {
        //check to see if a query string request is made to call the add student control
        string strNew = "0";
        // Any FromSave value other than "1", including a missing one, takes the state-specific
        // branch below.
        if (Request.QueryString["FromSave"] != null)
        {
            strNew = Request.QueryString["FromSave"];
        }

        if (strNew == "1")
        {
            ContentPlaceHolder holder= (ContentPlaceHolder) this.Page.Master.FindControl("ContentPlaceHolder_main");
            Control control = this.Page.LoadControl("controls/Add_Student.ascx");
            control.ID = "sd";
            holder.Controls.Add(control);
            // The panel and labels are looked up inside the placeholder, and the panel field is
            // reassigned to the found instance before Update is called on it.
            update_panel_wizard = (UpdatePanel)holder.FindControl("update_panel_wizard");
            Label lbl_Step1 = (Label)holder.FindControl("lbl_step1");
            Label lbl_Step2 = (Label)holder.FindControl("lbl_step2");
            lbl_Step1.CssClass = "data";
            lbl_Step2.CssClass = "label";
            update_panel_wizard.Update();
        }
        else
        {
            Control control;
#region select the control to load
            // Each check is an ordinal, case-sensitive match, so "mn" would fall through to the xx
            // control.
            if (Lic_Specs.Lic_Specs.CurrentBuildingSpecs().lic_State.Equals("MN"))
            {
                control = LoadControl("controls/student_data_mn.ascx");
            }
            else if (Lic_Specs.Lic_Specs.CurrentBuildingSpecs().lic_State.Equals("IA"))
            {
                control = LoadControl("controls/student_data_ia.ascx");
            }
            else if (Lic_Specs.Lic_Specs.CurrentBuildingSpecs().lic_State.Equals("WI"))
            {
                control = LoadControl("controls/student_data_wi.ascx");
            }
            else if (Lic_Specs.Lic_Specs.CurrentBuildingSpecs().lic_State.Equals("NE"))
            {
                control = LoadControl("controls/student_data_ne.ascx");
            }

            else
            { //Any non end user state codes, for example: CS, ST
                control = LoadControl("controls/student_data_xx.ascx");
            }
#endregion
            // Running on every request rebuilds the dynamic control on postbacks too, which
            // ASP.NET needs to restore its view state and raise its events.
            control.ID = "sd";
            ContentPlaceHolder holder = (ContentPlaceHolder)this.Page.Master.FindControl("ContentPlaceHolder_main");
            holder.Controls.Add(control);
        }
    }
}
