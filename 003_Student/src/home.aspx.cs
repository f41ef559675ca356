/*
 * Builds the student home page. The desktop layout shows the school, its city, state and zip, the
 * school-year span and today's date. The mobile layout turns the top level of the site map into a
 * list of links. Both run only on the first request.
 */
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;
using ObveRel;

public partial class home : System.Web.UI.Page
{
    #region Page_PreInit
    /// <summary>
    /// One of the first functions to execute in the 
    /// page life cycle.  Sets some page Oject's
    /// properties before control passes
    /// to the Page_Init
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    protected void Page_PreInit(object sender, EventArgs e)
    {
        if (PrireTia.Common.DetermineMobile())
        {
            Page.MasterPageFile = "~/Mobile.master";
        }
        else
        {
            Page.MasterPageFile = "~/ZENRETIX_online_Student.master";
        }
    }
    #endregion

    #region Page_Load
    /// <summary>
    /// Called when the Load lifecyle event occurs.
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    protected void Page_Load(object sender, EventArgs e)
    {
        if (!Page.IsPostBack)
        {
            // The mobile check matches the one in Page_PreInit, so each layout fills only its own
            // placeholder.
            if (!PrireTia.Common.DetermineMobile())
            {
                // School details always come from the building at index 0.
                lbl_school_name.Text = Lic_Specs.GetABuildingSpecsByIndex(0).lic_Name;
                lbl_school_address.Text = Lic_Specs.GetABuildingSpecsByIndex(0).lic_City + " " +
                    Lic_Specs.GetABuildingSpecsByIndex(0).lic_State + "  " +
                    Lic_Specs.GetABuildingSpecsByIndex(0).lic_Zip;
                // A session year of 2023 shows "2023-2024".
                lbl_school_year.Text = (
                    Convert.ToInt16(
                        Student.GetSessionObj("schoolSpecsYear")).ToString() + "-" +
                            (Convert.ToInt16(
                            Student.GetSessionObj("schoolSpecsYear")) + 1).ToString());
                // The date reads as weekday, full month name, day and year.
                lbl_todays_date.Text =
                    DateTime.Now.DayOfWeek.ToString() + ", " +
                    DateTime.Now.ToString("MMMM") + " " +
                    DateTime.Now.Day.ToString() + ", " +
                    DateTime.Now.Year.ToString();

                ph_Desktop.Visible = true;
                ph_Mobile.Visible = false;
            }
            else
            {
                // Each top-level site-map node becomes a list item holding a link to its URL with
                // data-ajax="false".
                foreach (SiteMapNode sitemapNode in SiteMap.RootNode.ChildNodes)
                {

                    HtmlGenericControl childItem = new HtmlGenericControl("li");
                    HtmlGenericControl link = new HtmlGenericControl("a");
                    link.Attributes.Add("href", sitemapNode.Url.ToString());
                    link.Attributes.Add("data-ajax", "false");
                    link.InnerText = sitemapNode.Title.ToString();
                    childItem.Controls.Add(link);
                    Nav.Controls.Add(childItem);

                    // Without Specs in session the user is sent to the timeout page.
                    if (HttpContext.Current.Session["Specs"] != null)
                    {
                        // The Tuition/Fees link is removed again when Lic_Fees returns false.
                        if (Lic_Specs.Lic_Fees() == false && sitemapNode.Title.ToString() == "Tuition/Fees")
                        {
                            Nav.Controls.Remove(childItem);
                        }
                    }
                    else
                    {
                        HttpContext.Current.Response.Redirect("~/Session_Time_out.aspx");
                    }
                }

                ph_Desktop.Visible = false;
                ph_Mobile.Visible = true;
            }
        }

    }
    #endregion
}
