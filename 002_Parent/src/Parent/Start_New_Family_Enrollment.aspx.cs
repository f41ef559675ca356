/*
 * Shows the entry page for a new family enrollment. On first load it makes the start button the
 * form's default, picks a logo image and applies the language from the
 * Default_Parent_Language_Cookie cookie, or creates that cookie set to "en" for one year.
 * LoadSchoolLogo falls back to a bundled chip image whenever no usable logo bytes are found. The
 * start button only redirects to the enrollment page.
 */
using System;
using System.Data;
using System.Linq;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;
using TelmeLio;

namespace Parent
{
    public partial class Start_New_Family_Enrollment : System.Web.UI.Page
    {
        protected void Page_Load(object sender, EventArgs e)
        {
            if (!Page.IsPostBack)
            {
                ((HtmlForm)Master.FindControl("login_form")).DefaultButton = Login_Button1.UniqueID;
                LoadSchoolLogo();

                // With a cookie, its value becomes the session language and the texts are set.
                // Without one, the session language is set to "en" but SetDefaultLanguage is not
                // called, so the markup texts stay.
                if (Request.Cookies["Default_Parent_Language_Cookie"] != null)
                {
                    Session["DefaultLanguage"] = Request.Cookies["Default_Parent_Language_Cookie"].Value;
                    SetDefaultLanguage();
                }
                else
                {
                    HttpCookie cookie = new HttpCookie("Default_Parent_Language_Cookie");
                    cookie.Value = "en";
                    cookie.Expires = DateTime.Now.AddYears(1);

                    Response.SetCookie(cookie);
                    Session["DefaultLanguage"] = "en";
                }
            }
        }
        /// <summary>
        /// Prefers the enrollment logo over the building logo. Whatever happens in the try, the
        /// finally block applies the chosen image source and CSS classes.
        /// </summary>
        private void LoadSchoolLogo()
        {
            string current_year_name = "";

            short current_year = 0;

            MySql.Data.MySqlClient.MySqlConnection conn = new MySql.Data.MySqlClient.MySqlConnection(DataAccess.ConnectionString());

            GalmeNia.Common_thread_safe.GetCurrentYearVars(out current_year_name, out current_year, conn);
           
            byte[] resized_image;

            string srcUrl = "ZENRETIX_Styles\\material_ui\\chips\\new_family_enrollment_chip.svg";

            string class_image = "login-image-noborder";

            string class_icon = "login-icon-noborder";
            
            // Both table names depend on the current year name returned above, so the query reads
            // that year's tables.
            string districtSysInfo_AdminInfo_tablename = SqlTableDefinitions_Thread_Safe.GetYearAndBuildingNumTablename("SysInfo_AdminInfo", current_year_name, 0);
            string family_enrollment_settings_tablename = SqlTableDefinitions_Thread_Safe.GetAYearTablename("Family_Enrollment_Settings",current_year_name);
            // UNION drops duplicate rows. When both logos are equal, for example both NULL, only
            // one row comes back and dt.Rows[1] throws; the empty catch then keeps the default
            // chip image and borderless classes.
            string sql_logo = "SELECT EnrollmentLogo AS LogoToUse FROM " + family_enrollment_settings_tablename + " UNION "
                            + "SELECT BuildingLogo AS LogoToUse FROM " + districtSysInfo_AdminInfo_tablename + ";";
            try
            {
                DataTable dt = DataAccess.RunSqlQuerywithDataTable(sql_logo);
                // Remove empty rows from dt so that we get the smaller file size image (many districts remove their logos and just show the TS logo).
                if (!Convert.IsDBNull(dt.Rows[0]["LogoToUse"]))
                {
                    // The first row has a logo, so the second row is dropped and row 0 is the one
                    // used.
                    dt.Rows[1].Delete();
                    dt.AcceptChanges();
                }
                else if (!Convert.IsDBNull(dt.Rows[1]["LogoToUse"]))
                {
                    // Only the second row has a logo, so the first row is dropped and the second
                    // moves to row 0.
                    dt.Rows[0].Delete();
                    dt.AcceptChanges();
                }
                // Row 0 now holds the chosen logo, scaled to 128 by 128. If it is NULL the cast
                // throws and the defaults stay; an empty resize result also keeps the chip image.
                resized_image = GalvoNor.Graphics_Utilities.ResizeUploadedImages((byte[])dt.Rows[0]["LogoToUse"], 128, 128);
                if (resized_image.Length != 0)
                {
                    srcUrl = "data:image/png;base64," + Convert.ToBase64String(
                                                                   resized_image);
                }
                else
                {
                    srcUrl = "ZENRETIX_Styles\\material_ui\\chips\\new_family_enrollment_chip.svg";
                }

                // A real logo switches to the bordered login-image and login-icon classes.
                if (dt.Rows.Count > 0)
                {
                    if (!Convert.IsDBNull(dt.Rows[0]["LogoToUse"]))
                    {
                        class_image = "login-image";
                        class_icon = "login-icon";
                    }
                }
            }
            catch { }
            finally {
                img_school_img.ImageUrl = srcUrl;
                div_login_logo.Attributes["class"] = class_image;
                img_school_img.CssClass = class_icon;
            }            

        }
        /// <summary>
        /// "es" gives Spanish; any other value, including "en", gives English.
        /// </summary>
        protected void SetDefaultLanguage()
        {
            switch (Session["DefaultLanguage"].ToString())
            {
                case "es":
                    SetSignInHeaderAndMessage("Nueva Inscripción Familiar", "¡Cálid bienvenida a una nueva familia! Para garantizar una transición sin problemas, comience a completar su " +
                                              "solicitud de inscripción hoy.", true);
                    Login_Button1.Text = "Empezar";
                    btn_help.Text = "Centro de ayuda";
                    break;

                case "en":
                default:
                    SetSignInHeaderAndMessage("New Family Enrollment", "Warm welcome new family! To ensure a smooth transition please begin filling out your enrollment application " +
                                              "today.", true);
                    Login_Button1.Text = "Get started";
                    btn_help.Text = "Help Center";
                    break;
            }
        }

        protected void Login_Button1_Click(object sender, EventArgs e)
        {
            HttpContext.Current.Response.Redirect("~/New_Family_Enrollment_Refresh.aspx");
        }

        protected void SetSignInHeaderAndMessage(string header, string message, bool centered = false)
        {
            lbl_signInHeader.Text = header;

            // The centered flag chooses between the centered and the plain header class.
            login_note_header.Attributes["class"] = ((centered == true) ? "login-note-header-centered" : "login-note-header");

            lbl_signInMessage.Text = message;
        }
    }
}
