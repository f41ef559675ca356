public partial class delete_midterms
{
    protected global::System.Web.UI.WebControls.Panel pnl_indistrict;

    protected global::System.Web.UI.WebControls.Label lbl_indistrict;

    protected global::System.Web.UI.WebControls.Panel pnl_notindistrict;

    protected global::System.Web.UI.UpdatePanel update_panel_student_list;

    protected global::System.Web.UI.WebControls.Label lbl_info;

    protected global::System.Web.UI.WebControls.Button btn_proceed;
}
