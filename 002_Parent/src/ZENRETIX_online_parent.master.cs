/*
 * Master page for the signed-in parent pages. Init calls LantaVo.Parent.SendToLoginIfSessionLost,
 * and Load writes a doctype matched to the browser. On first load it stores the default language
 * in view state, keeps a same-host referrer for the back button, shows the build date and mobile
 * PIN, and translates the page chrome when the language isn't en. As each navigation tree node
 * binds, RadTreeView1RemoveChildNode sets icons, removes unlicensed links and relabels
 * registration, and TranslateTreeView then applies Spanish labels.
 */
using System;
using System.Configuration;
using System.Data;
using System.Linq;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using ZENRETIX.Material_UI_Controls;

public partial class ZENRETIX_online_parent : System.Web.UI.MasterPage
{
    /// <summary>
    /// Kept in view state, so the value set on the first load survives postbacks, where Page_Load
    /// doesn't set it again. An unset value reads as an empty string, which also counts as not en.
    /// </summary>
    public string defaultLanguage
    {
        get
        {
            string data = (string)ViewState["defaultLanguage"];
            return (data == null) ? String.Empty : data;
        }
        set
        {
            ViewState["defaultLanguage"] = value;
        }
    }

    protected void Page_Init(object sender, EventArgs e)
    {
        // Verify Session Exists
        LantaVo.Parent.SendToLoginIfSessionLost(this.Page);
    }

    protected void Page_Load(object sender, EventArgs e)
    {
        // Request.Browser.Type for IE is IE followed by the version, so removing two characters
        // leaves the number. IE8 gives 8 and the XHTML Transitional doctype, while IE11 gives 11
        // and the HTML5 doctype. Other browsers get XHTML Transitional.
        String browser = Request.Browser.Type;
        if (browser.Contains("IE"))
        {
            if (Convert.ToInt16(browser.Remove(0, 2)) <= 9)
            {
                docType.Text = "<!DOCTYPE html PUBLIC \"-//W3C//DTD XHTML 1.0 Transitional//EN\" \"http://www.w3.org/TR/xhtml1/DTD/xhtml1-transitional.dtd\">";
            }
            else
            {
                docType.Text = "<!doctype html>";
                // For a Trident/6.0 user agent, an x-ua-compatible meta tag asks for IE=9
                // rendering.
                if (Request.UserAgent.Contains("Trident/6.0"))
                {
                    compatible.Text = "<meta http-equiv=\"x-ua-compatible\" content=\"IE=9\">";
                }
            }
        }
        else
        {
            docType.Text = "<!DOCTYPE html PUBLIC \"-//W3C//DTD XHTML 1.0 Transitional//EN\" \"http://www.w3.org/TR/xhtml1/DTD/xhtml1-transitional.dtd\">";
        }


        if (!Page.IsPostBack)
        {
            defaultLanguage = LantaVo.Language.GetDefaultLanguage();

            if (Request != null)
            {
                // Only a referrer on this same host with an http or https scheme is stored for
                // btn_Back_Click. Otherwise the back button has nothing to redirect to and does
                // nothing.
                if (Request.UrlReferrer != null
                    && String.Equals(Request.UrlReferrer.Host, Request.Url.Host, StringComparison.OrdinalIgnoreCase)
                    && (Request.UrlReferrer.Scheme == Uri.UriSchemeHttp || Request.UrlReferrer.Scheme == Uri.UriSchemeHttps))
                    ViewState["ReferrerUrl"] = Request.UrlReferrer.ToString();
            }

            lbl_BuildDate.Text = "Build Date: " + Application["BuildDate"].ToString() + " ";

            LoadMobilePin();

            if (defaultLanguage != "en")
                TranslateLanguage();
        }
    }

    /// <summary>
    /// Order matters here: licensing and relabeling run first, then translation. Translation keys
    /// on DataItem, so under es it replaces the Register for year label with its Spanish text.
    /// </summary>
    protected void RadTreeView1_DataBound(object sender, Telerik.Web.UI.RadTreeNodeEventArgs e)
    {
        RadTreeView1RemoveChildNode(e);
        if (defaultLanguage != "en")
            TranslateTreeView(e);
    }

    private void TranslateTreeView(Telerik.Web.UI.RadTreeNodeEventArgs e)
    {
        Telerik.Web.UI.RadTreeNode rTreeNode = e.Node;

        if (rTreeNode.DataItem != null && defaultLanguage.Equals("es"))
        {
            switch (rTreeNode.DataItem.ToString())
            {
                case "Home":
                    rTreeNode.Text = "Página de inicio";
                    return;
                case "Attendance Report":
                    rTreeNode.Text = "Informe de asistencia";
                    return;
                case "Report Card":
                    rTreeNode.Text = "Informe de Calificaciones";
                    return;
                case "Midterm Report Card":
                    rTreeNode.Text = "Informe de mitad de período";
                    return;
                case "Progress Reports":
                    rTreeNode.Text = "Informes de progreso";
                    return;
                case "Lesson Plans":
                    rTreeNode.Text = "Planes de lección";
                    return;
                case "Contact Information":
                    rTreeNode.Text = "Información para padres";
                    return;
                case "Lunch":
                    rTreeNode.Text = "Almuerzo";
                    return;
                case "Tuition/Fees":
                    rTreeNode.Text = "Tarifas de matrícula";
                    return;
                case "Alert Configuration":
                    rTreeNode.Text = "Configuración alerta";
                    return;
                case "Health":
                    rTreeNode.Text = "Salud";
                    return;
                case "Log Out":
                    rTreeNode.Text = "Cerrar sesión";
                    return;
                case "Schedule":
                    rTreeNode.Text = "Horario";
                    return;
                case "Academics":
                    rTreeNode.Text = "Académicos";
                    return;

                case "Report Card/Transcript":
                    rTreeNode.Text = "Calificaciones";
                    return;
                case "Transcript":
                    rTreeNode.Text = "Transcripción de Créditos";
                    return;
                case "Test Scores":
                    rTreeNode.Text = "Resultados de Pruebas";
                    return;
                case "Credit Check Detail":
                    rTreeNode.Text = "Requisitos de Graduación";
                    return;

                case "Discipline":
                    rTreeNode.Text = "Disciplina";
                    return;
                case "Bus":
                    rTreeNode.Text = "Autobús";
                    return;

                case "Register for School":
                    rTreeNode.Text = "Registrar en la Escuela";
                    return;
                case "Sign Forms":
                    rTreeNode.Text = "Formularios que Firmar";
                    return;
            }

            // Nodes whose DataItem matched none of the cases above fall through to this URL check.
            // The label uses a br and non-breaking spaces to indent its second line.
            switch (rTreeNode.NavigateUrl)
            {
                // this item is padded with spaces and has a <br>.
                case "/online_parent_print_sb_report_cards.aspx":
                    rTreeNode.Text = "Normas y Puntos de<br>&#160;&#160;&#160;&#160;&#160;&#160;Referencia";
                    break;
            }

        }

    }

    /// <summary>
    /// Gives every bound node arrow icons, except Home, which gets the home icon and starts
    /// expanded. It then removes the fees link when fees aren't licensed, the Teacher Conference
    /// Scheduler when no student's building offers it, and ISASP Claim Codes when the current
    /// building's state isn't IA.
    /// </summary>
    private void RadTreeView1RemoveChildNode(Telerik.Web.UI.RadTreeNodeEventArgs e)
    {
        Lic_Specs.Lic_Health();

        Telerik.Web.UI.RadTreeNode rTreeNode = e.Node;

        if (rTreeNode.DataItem != null)
        {
            rTreeNode.ExpandedImageUrl = "./images/arrowOpen.gif";
            rTreeNode.ImageUrl = "./images/arrow.gif";

            switch (rTreeNode.DataItem.ToString())
            {
                case "Home":
                    rTreeNode.ExpandedImageUrl = "./images/home.gif";
                    rTreeNode.ImageUrl = "./images/home.gif";
                    rTreeNode.Expanded = true;
                    break;

            }

            if (Lic_Specs.Lic_Fees() == false && rTreeNode.NavigateUrl.ToString() == "/online_parent_fees.aspx")
                rTreeNode.Remove();

            // DataItem is compared first, so the per-student query in Is_TeacherConferences_Lic
            // runs only for that one node.
            if (rTreeNode.DataItem.ToString() == "Teacher Conference Scheduler" && ZENRETIX_online_parent.Is_TeacherConferences_Lic() == false)
                rTreeNode.Remove();

            if (rTreeNode.DataItem.ToString() == "ISASP Claim Codes" && Is_ISASPClaimCodes() == false)
                rTreeNode.Remove();

            // this is primarily for any custom labels.  otherwise, XSL+SiteMapProvider are better overall
            if (rTreeNode.Text == "Register for School")
            {
                // A session schoolSpecsYear of Y makes the label Register for Y-(Y+1). A missing
                // session value converts to 0 and gives 0-1.
                int base_year = Convert.ToInt16(HttpContext.Current.Session["schoolSpecsYear"]);
                int next_year = base_year + 1;
                string current_school_year = base_year.ToString() + "-" + next_year.ToString();
                rTreeNode.Text = "Register for " + current_school_year;
            }
        }
    }

    private Boolean Is_ISASPClaimCodes()
    {
        if (Lic_Specs.CurrentBuildingSpecs().lic_State == "IA")
            return true;

        return false;
    }

    /// <summary>
    /// Walks the parent's students and returns true at the first one whose building is a
    /// teacher-conference client. No students, or no match, gives false.
    /// </summary>
    public static bool Is_TeacherConferences_Lic()
    {
        bool teacher_conferences_lic = false;

        foreach (DataRow student_row in LantaVo.Parent.GetOnlineParentStudents(false).Rows)
        {
            if (Lic_Specs.Is_TeacherConferences_Client(student_row["DbBuildingNumber"].ToString().ToString()))
                return true;
        }

        return teacher_conferences_lic;
    }

    protected void btn_Back_Click(object sender, EventArgs e)
    {
        if (ViewState["ReferrerUrl"] != null)
            Response.Redirect(ViewState["ReferrerUrl"].ToString());
    }

    /// <summary>
    /// Creates a five-day ZENRETIXMobile cookie with Mobile=true, or refreshes an existing one that
    /// already has a Mobile value. An existing cookie without that value is left alone. Redirecting
    /// to the raw URL then requests the page again with the cookie.
    /// </summary>
    protected void lnk_Mobile_Click(object sender, EventArgs e)
    {
        if (HttpContext.Current.Request.Cookies["ZENRETIXMobile"] == null)
        {
            HttpCookie myCookie = new HttpCookie("ZENRETIXMobile");
            myCookie.Expires = DateTime.Now.AddDays(5);
            myCookie["Mobile"] = "true";
            Response.Cookies.Add(myCookie);
        }
        else if (HttpContext.Current.Request.Cookies["ZENRETIXMobile"] != null && HttpContext.Current.Request.Cookies["ZENRETIXMobile"]["Mobile"] != null)
        {
            HttpCookie myCookie = HttpContext.Current.Request.Cookies["ZENRETIXMobile"];
            myCookie.Expires = DateTime.Now.AddDays(5);
            myCookie["Mobile"] = "true";
            Response.Cookies.Set(myCookie);
        }

        Response.Redirect(Request.RawUrl);


    }

    /// <summary>
    /// Only es has translations; any other non-en language keeps the texts from the markup.
    /// </summary>
    protected void TranslateLanguage()
    {
        if (defaultLanguage == "es")
        {
            lb_back_button.Text = "Página anterior";
            MainContextMenu.Items[0].Text = "Abrir en ventana nueva...";
            lbl_quick_links.Text = "Enlaces rápidos:";
            lnk_Mobile.Text = "Móvil";
            lbl_Mobile.Text = "Ve el zenretix en: ";
        }
    }

    /// <summary>
    /// Shows the client number of building index 0, zero-padded to four digits in the same way as
    /// the login master's PIN.
    /// </summary>
    public void LoadMobilePin()
    {
        lbl_MobilePin.Text = Lic_Specs.GetABuildingSpecsByIndex(0).lic_ClientNum.ToString().PadLeft(4, '0').ToString();
    }

}
