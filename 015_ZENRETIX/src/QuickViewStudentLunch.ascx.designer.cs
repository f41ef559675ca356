public partial class controls_QuickViewStudentLunch
{
    protected global::System.Web.UI.UpdatePanel update_panel_main;
    protected global::System.Web.UI.WebControls.PlaceHolder ph_no_access;
    protected global::System.Web.UI.WebControls.Label lbl_no_access;
    protected global::System.Web.UI.WebControls.PlaceHolder ph_access;
    protected global::System.Web.UI.WebControls.Label lbl_lunch_contact_data;
    protected global::System.Web.UI.WebControls.Label lbl_lunch_family_lunch_balance;
    protected global::System.Web.UI.WebControls.GridView gv_main;
}
