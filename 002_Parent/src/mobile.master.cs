/*
 * Master page for the mobile layout: on each request it rebuilds the navigation list from the site
 * map, applying fixed labels, Spanish translations and a fees licence check, and it redirects to
 * the timeout page when the session holds no specs. The language read in Page_Load is stored in
 * ViewState and decides both the link labels and the page's own texts. Clicking the layout link
 * writes a cookie that turns the mobile choice off and then reloads the page.
 */
using System;
using System.Configuration;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;

public partial class Mobile : System.Web.UI.MasterPage
{

    public string defaultLanguage
    {
        get
        {
            // Returns an empty string when nothing is stored, and the checks below treat that as
            // not English.
            string pl = (string)this.ViewState["defaultLanguage"];

            if (pl != null)
                return pl;

            return string.Empty;
        }
        set
        {
            this.ViewState["defaultLanguage"] = value;
        }
    }

    #region Page Events

    /// <summary>
    /// Builds one list item with a link for a site map node and adds it to Nav, then removes it
    /// again if the fees page is not licensed.
    /// </summary>
    protected void CreateAMobileParentPageLink(SiteMapNode cNode)
    {
        HtmlGenericControl aPage = new HtmlGenericControl("a");
        aPage.Attributes.Add("href", cNode.Url);
        aPage.Attributes.Add("data-ajax", "false");
        aPage.InnerText = cNode.Title.ToString();

        // Two URLs get fixed labels in place of their site map titles.
        switch (cNode.Url)
        {
            case "/online_parent_print_sb_report_cards.aspx":
                aPage.InnerText = "Standards and Benchmarks Report Card";
                break;
            case "/student_submission.aspx":

                // The label joins the last two digits of this year and of the next year with a
                // dash; a missing session year converts to 0, and "0".Substring(2) throws
                // ArgumentOutOfRangeException, so a four-digit year is needed.
                int iCurrentYear = Convert.ToInt16(HttpContext.Current.Session["schoolSpecsYear"]);
                int iNextYear = iCurrentYear + 1;

                string displayYears = iCurrentYear.ToString().Substring(2) + "-" + iNextYear.ToString().Substring(2);

                aPage.InnerText = "Register for " + displayYears + " school year";
                break;
        }

        // Any language other than "en" replaces the text with TranslateSiteMap's result, which is
        // the raw title for languages other than Spanish, so the two fixed labels above are lost
        // in that case.
        if (defaultLanguage != "en")
        {
            aPage.InnerText = TranslateSiteMap(cNode);
        }

        HtmlGenericControl liPage = new HtmlGenericControl("li");
        liPage.Controls.Add(aPage);

        // The item is added before the licence check so that it can be removed when the check
        // fails.
        Nav.Controls.Add(liPage);

        // Feature specs stop from seeing data
        if (HttpContext.Current.Session["Specs"] != null)
        {
            if (cNode.Url == "/online_parent_fees.aspx")
            {
                if (!Lic_Specs.Lic_Fees())
                {
                    Nav.Controls.Remove(liPage);
                    return;
                }
            }
        }
        else
        {
            // Redirect with only a URL ends the request, so no further links are built.
            Response.Redirect("~/Session_Time_out.aspx");
        }
    }

    protected void Page_Init(Object sender, System.EventArgs e)
    {
        // Runs at init, ahead of Page_Load, which reads session values while it builds the links.
        LantaVo.Parent.SendToLoginIfSessionLost(this.Page);
    }

    protected void Page_Load(object sender, EventArgs e)
    {
        defaultLanguage = LantaVo.Language.GetDefaultLanguage();

        // Now loop through them to create the links to them in
        // the Nav un-ordered list.
        foreach (SiteMapNode cNode in SiteMap.RootNode.ChildNodes)
        {
            // Only two levels are used: a node with children is replaced by links to those
            // children, and deeper descendants get no links.
            if (cNode.HasChildNodes == true)
            {
                foreach (SiteMapNode cChildNode in cNode.ChildNodes)
                {
                    CreateAMobileParentPageLink(cChildNode);
                }
            }
            else
            {
                CreateAMobileParentPageLink(cNode);
            }
        }

        if (defaultLanguage != "en")
        {
            TranslateLanguage();
        }

        // The upper-cased path check hides the back and menu buttons on any page whose path
        // contains "default" in any letter case.
        if (HttpContext.Current.Request.Url.AbsolutePath.ToUpper().Contains("DEFAULT"))
        {
            btn_back.Visible = false;
            btn_menu.Visible = false;
        }

        if (!this.Page.IsPostBack)
        {
            // Set only on the first request; Application["BuildDate"] must be present or ToString
            // throws.
            this.lbl_BuildDate.Text = "Build Date: " + this.Application["BuildDate"].ToString() + " ";
        }
    }//Page_Load

    protected void lnk_Mobile_Click(object sender, EventArgs e)
    {
        // With no cookie yet a new one is created; an existing cookie is renewed only when it
        // already has the Mobile key. Either way it expires five days from now.
        if (HttpContext.Current.Request.Cookies["ZENRETIXMobile"] == null)
        {
            HttpCookie myCookie = new HttpCookie("ZENRETIXMobile");
            myCookie.Expires = DateTime.Now.AddDays(5);
            myCookie["Mobile"] = "false";
            Response.Cookies.Add(myCookie);
        }
        else
        {
            if (HttpContext.Current.Request.Cookies["ZENRETIXMobile"] != null)
            {
                if (HttpContext.Current.Request.Cookies["ZENRETIXMobile"]["Mobile"] != null)
                {
                    HttpCookie myCookie = HttpContext.Current.Request.Cookies["ZENRETIXMobile"];
                    myCookie.Expires = DateTime.Now.AddDays(5);
                    myCookie["Mobile"] = "false";
                    Response.Cookies.Set(myCookie);
                }
            }
        }

        // Reloads the same URL so that the next request carries the new cookie value.
        Response.Redirect(Request.RawUrl);
    }

    #endregion

    #region Custom Functions

    /// <summary>
    /// Only Spanish changes anything: the title is matched first, and two pages whose titles have
    /// no entry are matched by URL; any other language or unmatched title keeps the site map title.
    /// </summary>
    protected string TranslateSiteMap(SiteMapNode cNode)
    {
        string NewLabel = cNode.Title.ToString();
        if (defaultLanguage == "es")
        {
            switch (cNode.Title.ToString())
            {
                case "Home":
                    NewLabel = "Página de inicio";
                    break;
                case "Attendance Report":
                    NewLabel = "Informe de asistencia";
                    break;
                case "Report Card":
                    NewLabel = "Informe de Calificaciones";
                    break;
                case "Midterm Report Card":
                    NewLabel = "Informe de mitad de período";
                    break;
                case "Progress Reports":
                    NewLabel = "Informes de progreso";
                    break;
                case "Lesson Plans":
                    NewLabel = "Planes de lección";
                    break;
                case "Contact Information":
                    NewLabel = "Información para padres";
                    break;
                case "Lunch":
                    NewLabel = "Almuerzo";
                    break;
                case "Tuition/Fees":
                    NewLabel = "Tarifas de matrícula";
                    break;
                case "Alert Configuration":
                    NewLabel = "Configuración alerta";
                    break;
                case "Health":
                    NewLabel = "Salud";
                    break;
                case "Log Out":
                    NewLabel = "Cerrar sesión";
                    break;
                case "Schedule":
                    NewLabel = "Horario";
                    break;
                case "Academics":
                    NewLabel = "Académicos";
                    break;
                case "Report Card/Transcript":
                    NewLabel = "Calificaciones";
                    break;
                case "Transcript":
                    NewLabel = "Transcripción de Créditos";
                    break;
                case "Test Scores":
                    NewLabel = "Resultados de Pruebas";
                    break;
                case "Credit Check Detail":
                    NewLabel = "Requisitos de Graduación";
                    break;
                case "Discipline":
                    NewLabel = "Disciplina";
                    break;
                case "Bus":
                    NewLabel = "Autobús";
                    break;
                case "Register for School":
                    NewLabel = "Registrar en la Escuela";
                    break;
                case "Sign Forms":
                    NewLabel = "Formularios que Firmar";
                    break;
                default:
                    switch (cNode.Url)
                    {
                        case "/online_parent_print_sb_report_cards.aspx":
                            NewLabel = "Normas y Puntos de Referencia";
                            break;
                        case "/student_submission.aspx":
                            NewLabel = "Iniciar / continuar proceso de registro de estudiantes";
                            break;
                    }
                    break;
            }

        }


        return NewLabel;
    }

    /// <summary>
    /// Only "es" has translations; any other language keeps the markup text.
    /// </summary>
    protected void TranslateLanguage()
    {
        if (defaultLanguage == "es")
        {
            lnk_Mobile.Text = "escritorio";
            lbl_Mobile.Text = "Ve el zenretix en: ";
        }
    }



    #endregion

}
