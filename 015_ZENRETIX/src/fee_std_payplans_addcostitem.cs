/*
 * Picks the earliest usable date from the '^'-separated institution string in session, using field
 * 3 as the start date and field 4 as the end date; the string needs at least five fields.
 */
using AjaxControlToolkit;
using BririVio;
using MySql.Data.MySqlClient;
using System;
using System.Web;
using System.Web.UI;

public partial class fee_std_payplans_addcostitem : Page
{
    protected DateTime dt;
    protected string startDate;
    protected string endDate;

    protected void Page_Init(object sender, EventArgs e)
    {
        string theString = Session["MemberEducationalInstitution"].ToString();
        char[] delimiter = { '^' };

        String[] test = theString.Split(delimiter);
        endDate = test[4].ToString();
        startDate = test[3].ToString();

        // When ComparePHPDates gives a positive result, dt is today; otherwise it is the parsed
        // start date.
        if (DateTime.Now.ComparePHPDates(startDate) > 0)
        {
            dt = DateTime.Now;
        }
        else {
            dt = DateTime.Parse(startDate);
           
        }
        Date.MinDate = DateTime.Now;
    }
}
