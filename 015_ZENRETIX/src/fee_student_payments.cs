/*
 * Stripes fee_history before render: rows at even indexes, starting with 0, get gridroweven and
 * the rest get gridrowodd.
 */
using System;
using System.Web.UI;
using System.Web.UI.WebControls;

public partial class fee_student_payments : Page
{
    protected void Page_PreRender(object sender, EventArgs e)
    {
        for (int row = 0; row < fee_history.Rows.Count; row++)
        {
            if (row % 2 == 0)
            {
                fee_history.Rows[row].Attributes.Add("class", "gridroweven");
            }
            else
            {
                fee_history.Rows[row].Attributes.Add("class", "gridrowodd");
            }
        }
    }
}
