/*
 * Fills the About Us page from the store's settings and About Us tables. On the first load it
 * shows the mission statement and school image from generalstore_settings, then binds every
 * complete About Us row to a repeater. The repeater's item handler sets each row's flex direction
 * and image URL. Every request, postbacks included, also clears three session keys.
 */
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using static EvroVex.Material_UI_Helpers;
using static TelmeLio.DataAccess;
using System.Data;

using MySql.Data.MySqlClient;
using MySql.Data;
using IxlaRex;

namespace General_Store
{
    public partial class About_Us : System.Web.UI.Page
    {





        protected void Page_Load(object sender, EventArgs e)
        {
            if (!Page.IsPostBack)
            {
                LoadMissionStatement();
                LoadAboutUs();          
            }

            // These removals run on every request, outside the first-load check, so the login
            // redirect and the saved product and order-history page numbers are dropped whenever
            // this page is shown.
            Session.Remove("LoginRedirect");
            Session.Remove("ProductsPagePageNumber");
            Session.Remove("OrderHistoryPagePageNumber");
        }


        protected void LoadMissionStatement()
        {
            DataTable dtSettings = RunSqlQuerywithDataTable("SELECT SchoolImage, MissionStatement FROM generalstore_settings;");

            // Only the first settings row is used, and nothing is set when the table is empty.
            if (dtSettings.Rows.Count > 0)
            {
                lbl_OurMissionText.Text = dtSettings.Rows[0]["MissionStatement"].ToString();
                if (!Convert.IsDBNull(dtSettings.Rows[0]["SchoolImage"]))
                {
                    // The Ticks value changes on every load, so the image URL is always new and
                    // the browser requests the picture again instead of reusing a cached copy.
                    div_AboutUsMainImage.Style.Add("background-image", $"GetSpecificLogo.asmx/GetGeneralStoreSchoolImage?width={ProductImageSizes.Full.Width}&height={ProductImageSizes.Full.Height}&t={DateTime.Now.Ticks}");
                }
            }
        }

        protected void LoadAboutUs()
        {
            // The query keeps only rows that have a title, text and a non-empty image, and it adds
            // a FlexDirection column with a default of 'row' so that each row can be changed
            // below.
            DataTable dtAboutUs = RunSqlQuerywithDataTable("SELECT AboutUsID, AboutUsImage, AboutUsTitle, AboutUsText, 'row' AS FlexDirection FROM generalstore_aboutus WHERE AboutUsTitle IS NOT NULL AND AboutUsTitle <> '' AND AboutUsText IS NOT NULL AND AboutUsText <> '' AND AboutUsImage IS NOT NULL AND LENGTH(AboutUsImage) > 0 ; ");

            if (dtAboutUs.Rows.Count > 0)
            {
                for (int i = 0; i < dtAboutUs.Rows.Count; i++)
                {
                    // Odd indexes are reversed. Rows 0, 2 and 4 keep "row", and rows 1 and 3
                    // become "row-reverse", so the image and text swap sides from one section to
                    // the next.
                    if ((i % 2) != 0)
                    {
                        dtAboutUs.Rows[i]["FlexDirection"] = "row-reverse";
                    }
                }
                rpt_AboutUs.DataSource = dtAboutUs;
                rpt_AboutUs.DataBind();
            }
        }

        /// <summary>
        /// Runs once for each repeater item and copies the per-row values from the bound
        /// DataRowView onto that item's container and image divs. The markup must contain
        /// div_AboutUsContainer and div_AboutUsImage, or the Style calls throw.
        /// </summary>
        protected void rpt_AboutUs_ItemDataBound(object sender, RepeaterItemEventArgs e)
        {
            DataRowView drv = e.Item.DataItem as DataRowView;
            HtmlGenericControl divAboutUsContainer = (HtmlGenericControl)e.Item.FindControl("div_AboutUsContainer");
            HtmlGenericControl divAboutUsImage = (HtmlGenericControl)e.Item.FindControl("div_AboutUsImage");

            divAboutUsContainer.Style.Add("flex-direction", drv["FlexDirection"].ToString());

            if (!Convert.IsDBNull(drv["AboutUsImage"]))
            {
                // The image is served by row ID at the full product image size.
                divAboutUsImage.Style.Add("background-image", $"GetSpecificLogo.asmx/GetGeneralStoreAboutUsImage?id={drv["AboutUsID"].ToString()}&width={ProductImageSizes.Full.Width}&height={ProductImageSizes.Full.Height}");
            }
        }



    }

}
