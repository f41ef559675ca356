/*
 * Before render, alternate payment_summary rows get the gridroweven or gridrowodd CSS class, with
 * row 0 counting as even.
 */
using AjaxControlToolkit;
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using Telerik.Web.UI;

public partial class fee_std_payplans_managesummary : Page
{
    protected void Page_PreRender(Object sender, EventArgs e)
    {
        for (int row = 0; row < payment_summary.Rows.Count; row++)
        {
            if (row % 2 == 0)
            {
                payment_summary.Rows[row].Attributes.Add("class", "gridroweven");
            }
            else
            {
                payment_summary.Rows[row].Attributes.Add("class", "gridrowodd");
            }
        }
    }
}
