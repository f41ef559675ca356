/*
 * Chooses which fee invoice routine to run from the page's rbl_select radio list. It first stores
 * the supplied content placeholder and calls CurrentUserSettings.GetCurrentUserPriv with 14, then
 * hands control to DoStudentFamilyInvoices or DoOrganizationInvoices.
 */
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.Services;
using MySql.Data.MySqlClient;
using Telerik.Web.UI;
using System.Net.Mime;
using Twilio;
using Twilio.Rest.Api.V2010.Account;
using Twilio.Types;
using Twilio.Rest.Api.V2010.Account.Message;

using static List_Tools;
using Newtonsoft.Json;
using Google.Apis.Services;
using Google.Apis.Classroom.v1;
using static AutomaticEmails;
using static EmailsAndTexts;
using AjaxControlToolkit;
using static AWS_Tools;
using Hangfire;
using static Hangfire_Tools;
using static Google_Tools;
using static SendCommunications;
using static Shared_Components;

public partial class fee_invoices_print
{

    public string hdn_emails_sent_counter;

    public ContentPlaceHolder cph;
    public void Do_fee_invoices_print(ContentPlaceHolder incph)
    {
        // Stored in a field so the placeholder stays reachable after this call returns, and is
        // assigned before the dispatch below.
        cph = incph;

        CurrentUserSettings.GetCurrentUserPriv(14);

        // Only "SF" and "O" start any work. Any other value, or no selection, falls through and
        // nothing is produced. The control must be a RadioButtonList inside cph for this cast to
        // succeed.
        switch (((RadioButtonList)cph.FindControl("rbl_select")).SelectedValue)
        {
            case "SF":
                DoStudentFamilyInvoices();
                break;
            case "O":
                DoOrganizationInvoices();
                break;
        }

    }

}
