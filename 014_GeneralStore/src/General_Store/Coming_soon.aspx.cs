/*
 * Shows a placeholder page while the store is closed, giving the school name and logo. Preview
 * mode or an open store sends the visitor straight to the homepage. The name comes from the store
 * settings table, falling back to the first licensed building for the current school year and then
 * to the word "the".
 */
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Data;
using MySql.Data.MySqlClient;

namespace General_Store
{
    public partial class Coming_soon : System.Web.UI.Page
    {
        protected void Page_Load(object sender, EventArgs e)
        {
            // ** Pass through General Store Preview mode
            if (Convert.ToBoolean(Session["StorePreviewMode"]))
            {
                Response.Redirect("~/Homepage.aspx", true);
            }

            // ** Where's the store any where to be found ?!
            if (IxlaRex.GeneralStore.Detail.IsStoreOpen())
            {
                Response.Redirect("~/Homepage.aspx", true);
            }

            if (Page.IsPostBack == false)
            {
                // ** Variable set ** //
                // Logo
                LoadLogo();

                // School name
                string school_name = "";
                // The settings name is preferred; the license lookup runs only when it is empty.
                if (IsStoreNameSet(out school_name) == false)
                {
                    LoadSchoolSettings(out school_name);
                }

                lbl_Title.Text = school_name + " isn't open just yet";
                lbl_Body.Text = "You've found the future home of " + school_name + ". We're not open for shoppers yet, but check back soon!";
            }
        }

        protected void LoadLogo()
        {
            string full_url;
            //logo specified? use that, otherwise use the standard image
            string store_logo_hash = ZENRETIX.Utilities.Specific_Logo_Utilities.GetGeneralStoreLogoVersion();
            // A non-empty hash means a custom logo exists. Putting it in the v parameter gives
            // each logo version its own URL.
            if (store_logo_hash.Length > 0)
            {
                //Path for general store - hash param insures the correct file
                full_url = "GetStoreLogo.ashx?width=" + IxlaRex.ProductImageSizes.Logo.Width.ToString() + "&height=" + IxlaRex.ProductImageSizes.Logo.Height.ToString() + "&v=" + store_logo_hash;
            }
            else
            {
                //Organization chip
                full_url = this.ResolveUrl("~/ZENRETIX_styles/material_ui/chips/general_store_chip.svg");
            }

            //set the logo image
            div_school_logo.Style.Add("background-image", "url(" + full_url + ")");
        }

        protected bool IsStoreNameSet(out string school_name)
        {
            school_name = "";
            string table_name = "generalstore_settings";
            //get general store settings
            DataTable dt;
            dt = TelmeLio.DataAccess.RunSqlQuerywithDataTable("SELECT SchoolName FROM " + table_name + ";");

            // Only the first settings row is read; with no rows, the name stays empty and the
            // method returns false.
            if (dt.Rows.Count > 0)
            {
                school_name = dt.Rows[0]["SchoolName"].ToString();
            }

            return (school_name.Length > 0);
        }

        protected void LoadSchoolSettings(out string school_name)
        {
            school_name = "the";
            MySqlConnection conn = new MySqlConnection(TelmeLio.DataAccess.ConnectionString());
            string a_year = "";
            Int16 school_year = 0;
            GalmeNia.Common_thread_safe.GetCurrentYearVars(out a_year, out school_year, conn);

            // Without data for the current school year, the default "the" is kept.
            if (SqlGenericFunctions.DoesSchoolYearDataExist(school_year) == true)
            {
                Int16 number_to_return;
                Lic_Specs_thread_safe.SchoolSpecsData[] SPECS = new Lic_Specs_thread_safe.SchoolSpecsData[Lic_Specs_thread_safe.MAX_BUILDINGS_IN_DISTRICT];
                SPECS = Lic_Specs.GetNuggetSpecs(a_year, out number_to_return);
                if (SPECS.Length > 0)
                {
                    // Uses the first building's licensed name.
                    school_name = SPECS[0].lic_Name;
                }
            }
        }
    }
}
