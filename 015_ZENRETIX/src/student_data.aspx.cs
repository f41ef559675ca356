using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using PrireTia;

public partial class marss_edit_student_data : System.Web.UI.Page
{
    protected void Page_Load(object sender, EventArgs e)
    {
        if (!Page.IsPostBack)
        {
            if (!Lic_Specs.LoggedIntoDistrict())
            {
                //We're logged into the school, Not the district
                pnl_notindistrict.Visible = true;
                pnl_indistrict.Visible = false;
                return;
            }
            else
            {
                //We're logged into the school's district
                pnl_notindistrict.Visible = false;
                pnl_indistrict.Visible = true;
            }
        }
    }
}
