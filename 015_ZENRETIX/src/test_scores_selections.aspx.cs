/*
 * Chooses which of two panels the page shows: the district panel when
 * Lic_Specs.LoggedIntoDistrict() is true, otherwise the not-in-district panel.
 */
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;

public partial class test_scores_selections : System.Web.UI.Page {
    protected void Page_Load(object sender, EventArgs e) {
        if (!Lic_Specs.LoggedIntoDistrict()) {
            pnl_notindistrict.Visible = true;
            pnl_indistrict.Visible = false;
            // Returning here skips the lines below that would show the district panel.
            return;
        }

        pnl_notindistrict.Visible = false;
        pnl_indistrict.Visible = true;
    }
}
