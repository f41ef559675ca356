/*
 * On first load, shows either the in-district or the not-in-district panel depending on whether
 * the user is logged into a district. In the district case it returns at once; otherwise it reads
 * the edit privilege and refreshes the search update panel.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;


public class STAR_capture_files : System.Web.UI.Page
{
    protected progress ucProgress;
    protected Panel pnl_indistrict;
    protected Label lbl_indistrict;
    protected Panel pnl_notindistrict;
    protected UpdatePanel update_panel_search;
    protected Label lbl_assign_code;
    protected RadioButtonList rbl_select;
    protected Button btn_capture;

    protected void Page_Load(object sender, EventArgs e)
    {
        if (!Page.IsPostBack)
        {
            if (!Lic_Specs.LoggedIntoDistrict())
            {
                pnl_notindistrict.Visible = true;
                pnl_indistrict.Visible = false;
            }
            else
            {
                pnl_notindistrict.Visible = false;
                pnl_indistrict.Visible = true;
                // This return skips the privilege read and LoadSelect for users logged into a
                // district.
                return;
            }
            bool edit_allowed = CurrentUserSettings.GetCurrentUserPriv(7);

            LoadSelect();
        }
    }

    /// <summary>
    /// Refresh the search panel for the current selection (radiobuttonlist)
    /// </summary>
    protected void LoadSelect()
    {
        // Only the update panel is refreshed here; nothing is rebound first.
        update_panel_search.Update();
    }
}
