/*
 * On the first request only, stores the portal's default language and the referring URL in view
 * state, and shows the application-wide build date in a label; postbacks keep the stored values
 * and do nothing else.
 */
using GalmeNia;
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using TelmeLio;
using LantaVo;

namespace Parent
{
    public partial class LantaVo_NoSession : System.Web.UI.MasterPage
    {
        /// <summary>
        /// Kept in view state so the value set on the first load survives postbacks; it reads as an
        /// empty string until set.
        /// </summary>
        public string defaultLanguage
        {
            get { return (string)ViewState["defaultLanguage"] ?? string.Empty; }
            set { ViewState["defaultLanguage"] = value; }
        }

        protected void Page_Load(object sender, EventArgs e)
        {
            if (Page.IsPostBack == false)
            {
                //get the default language of parent portal
                defaultLanguage = Language.GetDefaultLanguage();

                if (this.Request != null && this.Request.UrlReferrer != null)
                {
                    ViewState["ReferrerUrl"] = Request.UrlReferrer.ToString();
                }

                lbl_BuildDate.Text = "Build Date: " + this.Application["BuildDate"].ToString() + " ";
            }
        }
    }
}
