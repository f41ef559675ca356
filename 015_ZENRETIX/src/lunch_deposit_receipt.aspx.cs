/*
 * Fills a receipt page's labels from query-string values: the name and date are HTML-encoded, and
 * the amount is parsed and shown with two decimals, followed by the check number when one is
 * given.
 */
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using MySql.Data.MySqlClient;

public partial class lunch_deposit_receipt : System.Web.UI.Page
{
    protected void Page_Load(object sender, EventArgs e)
    {
        CurrentUserSettings.GetCurrentUserPriv(9);

        
        lbl_received_data.Text = HttpUtility.HtmlEncode(Request.QueryString["name"].ToString());
        lbl_date_data.Text = HttpUtility.HtmlEncode(Request.QueryString["date"].ToString());
        String check = Request.QueryString["check"].ToString();
        string resultString = Request.QueryString["amount"].ToString();

        double d = Convert.ToDouble(resultString);
        // An empty check value shows only the amount, so amount 12.5 gives "$ 12.50"; with check
        // 1042 it gives "$ 12.50 (Check # 1042)".
        if (check == "")
        {
            resultString = String.Format("$ {0:f2}", d);
        }
        else
        {
            resultString = String.Format("$ {0:f2}", d) + " (Check # " + HttpUtility.HtmlEncode(check) + ")";
        }
        lbl_amount_data.Text = resultString;
    }
}
