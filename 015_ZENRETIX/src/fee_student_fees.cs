/*
 * Before render, tblfee_history rows get alternating gridroweven and gridrowodd classes, starting
 * with even at row 0.
 */
using System;

public partial class fee_student_fees : System.Web.UI.Page
{

    protected void Page_PreRender(Object sender, EventArgs e)
    {
        for (int row = 0; row < tblfee_history.Rows.Count; row++)
        {
            if (row % 2 == 0)
            {
                tblfee_history.Rows[row].Attributes.Add("class", "gridroweven");
            }
            else
            {
                tblfee_history.Rows[row].Attributes.Add("class", "gridrowodd");
            }
        }
    }
}
