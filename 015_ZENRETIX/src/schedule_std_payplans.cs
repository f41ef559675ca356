/*
 * In PreRender, payment_plan rows get alternating gridroweven and gridrowodd CSS classes. Row 0
 * counts as even, so the first row gets gridroweven. A grid with no rows is left unchanged.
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

public partial class schedule_std_payplans : Page
{
    protected void Page_PreRender(Object sender, EventArgs e)
    {
        for (int row = 0; row < payment_plan.Rows.Count; row++)
        {
            if (row % 2 == 0)
            {
                payment_plan.Rows[row].Attributes.Add("class", "gridroweven");
            }
            else
            {
                payment_plan.Rows[row].Attributes.Add("class", "gridrowodd");
            }
        }
    }
}
