public partial class print_graduation_credit_requirements
{
    protected global::System.Web.UI.UpdatePanel update_panel_search;

    protected global::System.Web.UI.WebControls.Label lblGradYear;

    protected global::System.Web.UI.WebControls.DropDownList ddlGradYear;

    protected global::System.Web.UI.WebControls.Button btn_search;

    protected global::System.Web.UI.WebControls.Button btn_print;

    protected global::progress ucProgress;

    protected global::System.Web.UI.WebControls.Panel pnl_data;

    protected global::System.Web.UI.UpdatePanel update_panel_data;

    protected global::System.Web.UI.WebControls.Label lbl_subheader;

    protected global::System.Web.UI.WebControls.Repeater rpt_grad_credit_requirements;

    protected global::System.Web.UI.WebControls.PlaceHolder ph_total_credits_for_graduation;

    protected global::System.Web.UI.WebControls.Label lbl_GradCredits;
}
