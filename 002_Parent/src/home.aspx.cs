/*
 * Renders the parent home page. PreInit picks the mobile or desktop master page. On the first
 * request, Page_Load either fills the desktop school header, the year message and the admin note,
 * or builds a mobile navigation list from the site map. The parent's language is read once and
 * kept in ViewState, so postbacks reuse it. CreateAMobileParentPageLink runs TranslateSiteMap on
 * each link whenever that language is not "en".
 */
using System;
using System.Web.UI;
using PrireTia;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;
using System.Web;
using LantaVo;

public class home : System.Web.UI.Page
{
    protected UpdatePanel update_panel_data;
    protected PlaceHolder ph_Desktop;
    protected Label lbl_school_name;
    protected Label lbl_app_name;
    protected Label lbl_school_address;
    protected Label lbl_todays_date;
    protected Label lbl_school_year;
    protected PlaceHolder ph_x1314_notes;
    protected HtmlGenericControl MessageHeaderDiv;
    protected HtmlGenericControl MainMessageDiv;
    protected PlaceHolder ph_parent_homepage_note;
    protected Panel pnl_parent_homepage_note;
    protected HtmlGenericControl div_parent_homepage_note;
    protected PlaceHolder ph_Mobile;
    protected HtmlGenericControl Nav;

    /// <summary>
    /// Gets or sets the parent's language.
    /// </summary>
    /// <value>The default language.</value>
    public string defaultLanguage
    {
        // Returns an empty string until Page_Load stores a language. An empty value counts as "not
        // en" in CreateAMobileParentPageLink, so titles still pass through TranslateSiteMap, which
        // leaves them unchanged unless the language is "es".
        get { return (string)ViewState["defaultLanguage"] ?? string.Empty; }
        set { ViewState["defaultLanguage"] = value; }
    }

    /// <summary>
    /// Selects which master depending in the device used
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    protected void Page_PreInit(object sender, EventArgs e)
    {
        //Set master page based on device:
        if (Common.DetermineMobile())
            Page.MasterPageFile = "~/Mobile.master";
        else
            Page.MasterPageFile = "~/ZENRETIX_online_parent.master";
    }

    protected void CreateAMobileParentPageLink(SiteMapNode cNode)
    {
        HtmlGenericControl hl = new HtmlGenericControl("a");
        hl.Attributes.Add("href", cNode.Url);
        hl.Attributes.Add("data-ajax", "false");
        hl.InnerText = cNode.Title.ToString();
        if (cNode.Url == "/online_parent_print_sb_report_cards.aspx")
        {
            hl.InnerText = "Standards and Benchmarks Report Card";
        }
        if (defaultLanguage != "en")
            hl.InnerText = TranslateSiteMap(cNode);
        HtmlGenericControl li = new HtmlGenericControl("li");
        li.Controls.Add(hl);
        // The item joins Nav before the session and license checks, so the fees case below has to
        // remove it again.
        Nav.Controls.Add(li);
        // Without the "Specs" session entry the user is sent to the timeout page.
        // Response.Redirect(string) ends the response, so no further links are built.
        if (HttpContext.Current.Session["Specs"] != null)
        {
            // When the fees license check fails, only the item for the fees URL is removed. All
            // other links stay in Nav.
            if (!Lic_Specs.Lic_Fees())
            {
                if (cNode.Url == "/online_parent_fees.aspx")
                {
                    Nav.Controls.Remove(li);
                    return;
                }
            }
        }
        else
        {
            Response.Redirect("~/Session_Time_out.aspx");
        }
    }

    protected void Page_Load(object sender, EventArgs e)
    {
        // Everything here runs only on the first request. Postbacks rely on the ViewState of the
        // controls and of defaultLanguage.
        if (!Page.IsPostBack)
        {
            //Gets the default language setting of the parent
            defaultLanguage = Language.GetDefaultLanguage();

            if (!Common.DetermineMobile())
            {
                // The header and message are assigned as InnerHtml, so any markup they contain
                // renders as HTML.
                DefaultScreenMsg.MainMessage mm = DefaultScreenMsg.GetYearMessage("Parent");
                MessageHeaderDiv.InnerHtml = mm.Header;
                MainMessageDiv.InnerHtml = mm.Message;
                #region  load school specs ***

                // Name and address both come from the building at index 0. The address joins city,
                // state and zip with one space and then two, giving "City ST  12345".
                lbl_school_name.Text = Lic_Specs.GetABuildingSpecsByIndex(0).lic_Name;
                lbl_school_address.Text = Lic_Specs.GetABuildingSpecsByIndex(0).lic_City + " " + Lic_Specs.GetABuildingSpecsByIndex(0).lic_State + "  " + Lic_Specs.GetABuildingSpecsByIndex(0).lic_Zip;
                // Builds the school-year span from the stored start year; for example, 2013 gives
                // "2013-2014".
                lbl_school_year.Text = Convert.ToInt16(Parent.GetSessionObj("schoolSpecsYear")) + "-" + (Convert.ToInt16(Parent.GetSessionObj("schoolSpecsYear")) + 1);

                // Produces the weekday, the full month name (for the current culture), the day and
                // the year, separated by commas and spaces.
                lbl_todays_date.Text = DateTime.Now.DayOfWeek + ", " + DateTime.Now.ToString("MMMM") + " " + DateTime.Now.Day + ", " + DateTime.Now.Year;
                #endregion  load school specs
                #region  conditional views ***
                ph_Desktop.Visible = true;
                ph_Mobile.Visible = false;
                // These notes appear only when the stored school year is 2013 or later.
                ph_x1314_notes.Visible = Convert.ToInt16(Parent.GetSessionObj("schoolSpecsYear")) >= 2013;




                #endregion  conditional views

                // The note comes from the first row of the admin info loaded for "0". It is
                // inserted as HTML, and an empty note hides its placeholder.
                string note = Parent.LoadAdminInfo("0").Rows[0]["ParentHomepageNote"].ToString();
                div_parent_homepage_note.InnerHtml = note;
                ph_parent_homepage_note.Visible = note.Length > 0;




            }
            else
            {
                // Walks only two levels. A top-level node with children gets a link for each child
                // but none for itself, while a childless top-level node gets its own link.
                foreach (SiteMapNode s in SiteMap.RootNode.ChildNodes)
                {
                    if (s.HasChildNodes)
                    {
                        foreach (SiteMapNode cNode in s.ChildNodes)
                        {
                            CreateAMobileParentPageLink(cNode);
                        }
                    }
                    else
                    {
                        CreateAMobileParentPageLink(s);
                    }

                }
                ph_Desktop.Visible = false;
                ph_Mobile.Visible = true;
            }

        }

    }
    /// <summary>
    /// Translates the site map.
    /// </summary>
    /// <param name="cNode">The c node.</param>
    /// <returns>System.String.</returns>
    protected string TranslateSiteMap(SiteMapNode cNode)
    {
        // Starts from the English title. Any language other than "es", and any title with no
        // matching case, returns it unchanged.
        string s = cNode.Title.ToString();
        if (defaultLanguage == "es")
        {
            switch (cNode.Title.ToString())
            {

                case "Home":
                    s = "Página de inicio";
                    break;
                case "Attendance Report":
                    s = "Informe de asistencia";
                    break;
                case "Report Card":
                    s = "Informe de Calificaciones";
                    break;
                case "Midterm Report Card":
                    s = "Informe de mitad de período";
                    break;
                case "Progress Reports":
                    s = "Informes de progreso";
                    break;
                case "Lesson Plans":
                    s = "Planes de lección";
                    break;
                case "Contact Information":
                    s = "Información para padres";
                    break;
                case "Lunch":
                    s = "Almuerzo";
                    break;
                case "Tuition/Fees":
                    s = "Tarifas de matrícula";
                    break;
                case "Alert Configuration":
                    s = "Configuración alerta";
                    break;
                case "Health":
                    s = "Salud";
                    break;
                case "Log Out":
                    s = "Cerrar sesión";
                    break;
                case "Schedule":
                    s = "Horario";
                    break;
                case "Academics":
                    s = "Académicos";
                    break;
                case "Report Card/Transcript":
                    s = "Calificaciones";
                    break;
                case "Transcript":
                    s = "Transcripción de Créditos";
                    break;
                case "Test Scores":
                    s = "Resultados de Pruebas";
                    break;
                case "Credit Check Detail":
                    s = "Requisitos de Graduación";
                    break;
                case "Discipline":
                    s = "Disciplina";
                    break;
                case "Bus":
                    s = "Autobús";
                    break;
                case "Register for School":
                    s = "Registrar en la Escuela";
                    break;
                case "Sign Forms":
                    s = "Formularios que Firmar";
                    break;
                default:
                    // The report-card URL gets its Spanish label only when its title matches none
                    // of the cases above.
                    if (cNode.Url == "/online_parent_print_sb_report_cards.aspx")
                    {
                        s = "Normas y Puntos de Referencia";
                    }
                    break;
            }
        }
        return s;
    }
}
