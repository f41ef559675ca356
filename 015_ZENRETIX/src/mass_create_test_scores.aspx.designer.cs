public partial class mass_create_test_scores
{
    protected global::progress ucProgress;

    protected global::System.Web.UI.WebControls.Panel pnl_indistrict;

    protected global::System.Web.UI.WebControls.Label lbl_indistrict;

    protected global::System.Web.UI.WebControls.Panel pnl_notindistrict;

    protected global::System.Web.UI.UpdatePanel update_panel_overall;

    protected global::System.Web.UI.WebControls.Label lbl_description;

    protected global::System.Web.UI.WebControls.Label lbl_active_students_only;

    protected global::System.Web.UI.WebControls.Label lbl_to_course;

    protected global::System.Web.UI.WebControls.DropDownList ddl_to_course;

    protected global::System.Web.UI.WebControls.Label lbl_to_section;

    protected global::System.Web.UI.WebControls.DropDownList ddl_to_section;

    protected global::System.Web.UI.WebControls.Label Label1;

    protected global::System.Web.UI.WebControls.Label lbl_test_category;

    protected global::System.Web.UI.WebControls.DropDownList ddl_test_category;

    protected global::System.Web.UI.WebControls.Label lbl_test_name;

    protected global::System.Web.UI.WebControls.DropDownList ddl_test_name;

    protected global::System.Web.UI.WebControls.Label lbl_date;

    protected global::System.Web.UI.WebControls.TextBox txt_date;

    protected global::System.Web.UI.WebControls.ImageButton img_btn1;

    protected global::AjaxControlToolkit.CalendarExtender CalendarExtender1;

    protected global::System.Web.UI.WebControls.Label lbl_score;

    protected global::System.Web.UI.WebControls.TextBox txt_score;

    protected global::System.Web.UI.WebControls.Label lbl_no_date;

    protected global::System.Web.UI.WebControls.Label lbl_no_score;

    protected global::System.Web.UI.WebControls.Label lbl_test_scores_selections;

    protected global::System.Web.UI.WebControls.Label lbl_results;

    protected global::System.Web.UI.WebControls.Button btn_prepare;

    protected global::System.Web.UI.UpdatePanel update_panel_verify;

    protected global::System.Web.UI.WebControls.Panel pnl_verify;

    protected global::System.Web.UI.WebControls.Label lbl_perform_verify;

    protected global::System.Web.UI.WebControls.Label lbl_perform_verify2;

    protected global::System.Web.UI.WebControls.Label lbl_perform_verify3;

    protected global::System.Web.UI.WebControls.Button btn_verify;

    protected global::System.Web.UI.WebControls.Button btn_cancel;
}
