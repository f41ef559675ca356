/*
 * On first load, fills the header with the current building's licensed name and a school-year
 * label built from the year in session, tinted by that year.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using System.Drawing;

public partial class header_info : System.Web.UI.UserControl
{
    protected void Page_Load(object sender, EventArgs e)
    {
        if (!Page.IsPostBack)
        {
            lbl_school_name.Text = Lic_Specs.CurrentBuildingSpecs().lic_Name;

            // The label spans two calendar years, so a session year of 2013 shows 2013-2014. With
            // no year in session, Convert.ToInt16 yields 0 and the label reads 0-1.
            lbl_school_year.Text = Convert.ToInt16(HttpContext.Current.Session["schoolSpecsYear"]).ToString() +
                                "-" +
                                (Convert.ToInt16(HttpContext.Current.Session["schoolSpecsYear"]) + 1).ToString();
            // Each year from 2009 to 2016 has its own background colour, and any other year keeps
            // the label's default.
            switch (Convert.ToInt16(HttpContext.Current.Session["schoolSpecsYear"]))
            {
                case 2009:
                    lbl_school_year.BackColor = Color.Yellow;
                    break;
                case 2010:
                    lbl_school_year.BackColor = Color.LightPink;
                    break;
                case 2011:
                    lbl_school_year.BackColor = Color.MediumSpringGreen;
                    break;
                case 2012:
                    lbl_school_year.BackColor = Color.Gold;
                    break;
                case 2013:
                    lbl_school_year.BackColor = Color.Tomato;
                    break;
                case 2014:
                    lbl_school_year.BackColor = Color.MediumOrchid;
                    break;
                case 2015:
                    lbl_school_year.BackColor = Color.Cyan;
                    break;
                case 2016:
                    lbl_school_year.BackColor = Color.DarkSalmon;
                    break;
            }
        }
    }
}
