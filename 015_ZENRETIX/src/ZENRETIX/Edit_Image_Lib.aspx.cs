/*
 * Builds the image-library page: on every request it loads the controls/ImageLib.ascx user control
 * at runtime and places it inside the pnl_ImageLib panel.
 */
using Telerik.Web.UI;
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using GalmeNia;
using JMCAPNS;
using JMCGCM;

namespace ZENRETIX
{
    public partial class Edit_Image_Lib : System.Web.UI.Page
    {
        protected void Page_Load(object sender, EventArgs e)
        {
            System.Web.UI.Control DyImageLibControl = LoadControl("controls/ImageLib.ascx");
            pnl_ImageLib.Controls.Add(DyImageLibControl);
        }
    }
}
