/*
 * Refills the instructor drop-down with current employees and keeps the user's selection across
 * the rebind.
 */
using AjaxControlToolkit;
using System;
using ZedGraph;
using System.Web;
using System.Web.Script.Serialization;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using Telerik.Web.UI;
using KellermanSoftware.CompareNetObjects;
using System.Drawing.Printing;
using iTextSharp.text;
using iTextSharp.text.pdf;
using System.Linq;
using System.Web.Http;
using Newtonsoft.Json.Linq;
using Newtonsoft.Json;
using BririVio;
using MySql.Data.MySqlClient;
using System.Web.Services;

public partial class fee_std_payplans_templatedetails : Page
{
    protected string EdInstid;

    protected void Page_Init(Object sender, EventArgs e)
    {
        // Holds the raw '^'-separated institution string from session.
        EdInstid = Session["MemberEducationalInstitution"].ToString();
        char[] delimiter = { '^' };

        String[] InstitutionInformation = EdInstid.Split(delimiter);
        // The selection is read before DataBind so it can be restored afterwards. Int16.Parse
        // throws when the selected value is empty, not numeric, or outside Int16's range.
        Int16 istid = Int16.Parse(ddlInstructors.SelectedValue);
        // The @P0 parameter is bound to the drop-down's current selected value, not to a field of
        // the session string.
        ddlInstructors.DataSource = DBFunctions.GetDataTableFromTSQLandParameters(
                                                   "select M_ID, CONCAT_WS(' ',first_name,middle_name,last_name) as full_name, MEMBER_ID from member_limited where ID_EDUCATION_INSTITUTION = @P0 and STATUS = 'CURRENT' and CATEGORY = 'Employee'",
                                                   ddlInstructors.SelectedValue);
        ddlInstructors.DataValueField = "MEMBER_ID";
        ddlInstructors.DataTextField = "full_name";
        ddlInstructors.DataBind();
        // The value is restored from the parsed number, so a value such as "007" comes back as "7"
        // and must match a MEMBER_ID exactly.
        ddlInstructors.SelectedValue = istid.ToString();
    }
}
