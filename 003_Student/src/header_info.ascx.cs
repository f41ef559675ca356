/*
 * Puts the building name and school-year span in the page header and colors the label by year.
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
            // For session year 2023 the text is the CurrentBuildingSpecs name followed by " -
            // 2023-2024".
            lbl_school_name_year.Text =
                Lic_Specs.CurrentBuildingSpecs().lic_Name + " - " +
                Convert.ToInt16(Context.Session["schoolSpecsYear"]).ToString() + "-" +
                (Convert.ToInt16(Context.Session["schoolSpecsYear"]) + 1).ToString();
            // GetYearColor returns an HTML color string, which ColorTranslator.FromHtml turns into
            // the label background.
            lbl_school_name_year.BackColor =
                ColorTranslator.FromHtml(GetYearColor(Convert.ToInt16(Context.Session["schoolSpecsYear"])));
        }
    }
    #endregion

    #region GetYearColor
    /// <summary>
    /// The mapping repeats every ten years: 2009 and 2019 share a value, as do 2010 and 2020, and
    /// so on through 2028.
    /// </summary>
    protected string GetYearColor(Int16 school_year)
    {
        string year_color = "";

        switch (school_year)
        {
            case 2009:
                year_color = "#FFFF00";
                break;
            case 2010:
                year_color = "#FAAFBA";
                break;
            case 2011:
                year_color = "#348017";
                break;
            case 2012:
                year_color = "#D4A017";
                break;
            case 2013:
                year_color = "#FF6347";
                break;
            case 2014:
                year_color = "#BA55D3";
                break;
            case 2015:
                year_color = "#00FFFF";
                break;
            case 2016:
                year_color = "#E9967A";
                break;
            case 2017:
                year_color = "#4EEE94";
                break;
            case 2018:
                year_color = "#EC7E1A";
                break;
            case 2019:
                year_color = "#FFFF00";
                break;
            case 2020:
                year_color = "#FAAFBA";
                break;
            case 2021:
                year_color = "#348017";
                break;
            case 2022:
                year_color = "#D4A017";
                break;
            case 2023:
                year_color = "#FF6347";
                break;
            case 2024:
                year_color = "#BA55D3";
                break;
            case 2025:
                year_color = "#00FFFF";
                break;
            case 2026:
                year_color = "#E9967A";
                break;
            case 2027:
                year_color = "#4EEE94";
                break;
            case 2028:
                year_color = "#EC7E1A";
                break;
            // Years outside 2009–2028 get "#FFFFFF".
            default:
                year_color = "#FFFFFF";
                break;
        }

        return year_color;
    }
    #endregion

}
