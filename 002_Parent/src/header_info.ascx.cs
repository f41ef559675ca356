/*
 * Shows the current school's name and school-year span in a header label and tints that label by
 * year. On the first load it reads the year from the session key "schoolSpecsYear", builds the
 * text, and passes the same year to GetYearColor, which maps it to a hex color string for
 * ColorTranslator.FromHtml.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;

public class header_info : UserControl
{
    protected Panel pnl_header_info;
    protected Label lbl_school_name_year;

    #region "Events"

    protected void Page_Load(object sender, EventArgs e)
    {
        // The label is filled only on the first request, so on postbacks it keeps its text and
        // color through view state and is not rebuilt.
        if (!Page.IsPostBack)
        {
            // Populate the school and school year
            lbl_school_name_year.Text = Lic_Specs.CurrentBuildingSpecs().lic_Name + " - " + Convert.ToInt16(HttpContext.Current.Session["schoolSpecsYear"]) + "-" + (Convert.ToInt16(HttpContext.Current.Session["schoolSpecsYear"]) + 1);
            // Convert.ToInt16 turns a missing session value into 0, so the text reads "Name - 0-1"
            // and the color falls to the default.
            lbl_school_name_year.BackColor = System.Drawing.ColorTranslator.FromHtml(GetYearColor(Convert.ToInt16(HttpContext.Current.Session["schoolSpecsYear"])));
        }
    }

    /// <summary>
    /// A function to return the hex code for a color based on the school year
    /// </summary>
    /// <param name="school_year"></param>
    /// <returns></returns>
    protected string GetYearColor(Int16 school_year)
    {
        // Each year from 2009 through 2028 has its own case and every case returns a fixed hex
        // string; for 2015 the label reads "Name - 2015-2016" and takes the 2015 code.
        switch (school_year)
        {
            case 2009:
                {
                    return "#FFFF00";
                }

            case 2010:
                {
                    return "#FAAFBA";
                }

            case 2011:
                {
                    return "#348017";
                }

            case 2012:
                {
                    return "#D4A017";
                }

            case 2013:
                {
                    return "#FF6347";
                }

            case 2014:
                {
                    return "#BA55D3";
                }

            case 2015:
                {
                    return "#00FFFF";
                }

            case 2016:
                {
                    return "#E9967A";
                }

            case 2017:
                {
                    return "#4EEE94";
                }

            case 2018:
                {
                    return "#EC7E1A";
                }

            // From here the codes repeat the 2009–2018 list in order, so years ten apart share a
            // color.
            case 2019:
                {
                    return "#FFFF00";
                }

            case 2020:
                {
                    return "#FAAFBA";
                }

            case 2021:
                {
                    return "#348017";
                }

            case 2022:
                {
                    return "#D4A017";
                }

            case 2023:
                {
                    return "#FF6347";
                }

            case 2024:
                {
                    return "#BA55D3";
                }

            case 2025:
                {
                    return "#00FFFF";
                }

            case 2026:
                {
                    return "#E9967A";
                }

            case 2027:
                {
                    return "#4EEE94";
                }

            case 2028:
                {
                    return "#EC7E1A";
                }

            // Any year outside 2009–2028, including 0, gets this fallback code.
            default:
                {
                    return "#FFFFFF";
                }
        }
    }

    #endregion
}
