/*
 * Hides the labels and buttons for classes, class teachers, class students and school classes on
 * first load when the current building's license is attendance-only, while teacher, school and
 * student entries stay shown.
 */
using Ionic.Zip;
using ZENRETIXClass;
using GalmeNia;
using System;
using System.Data.SqlClient;
using System.Web;
using System.Web.Hosting;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;

public partial class studywiz : System.Web.UI.Page
{

    protected void Page_Load(object sender, EventArgs e)
    {

        // Checked on the first request only, not on postbacks.
        if (!Page.IsPostBack && Lic_Specs.CurrentBuildingSpecs().lic_ATTENDANCE_ONLY)
        {
            lbl_classes.Visible = false;
            btn_classes.Visible = false;
            lbl_class_teachers.Visible = false;
            btn_class_teachers.Visible = false;
            lbl_class_students.Visible = false;
            btn_class_students.Visible = false;
            lbl_school_classes.Visible = false;
            btn_school_classes.Visible = false;
        }

    }


}
