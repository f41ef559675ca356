public partial class lunch_error_prone_3_percent {

    protected global::System.Web.UI.UpdatePanel update_panel_search;

    protected global::System.Web.UI.WebControls.HiddenField hdn_did_preview;

    protected global::System.Web.UI.WebControls.Label lbl_instructions;

    protected global::System.Web.UI.WebControls.DropDownList ddl_search_type;

    protected global::System.Web.UI.WebControls.Button btn_search;

    protected global::System.Web.UI.WebControls.Button btn_print;

    protected global::System.Web.UI.WebControls.Button btn_select;

    protected global::System.Web.UI.WebControls.CheckBox cb_include_details_lists;

    protected global::progress ucProgress;

    protected global::System.Web.UI.UpdatePanel update_panel2;

    protected global::System.Web.UI.WebControls.Panel pnl_data;

    protected global::System.Web.UI.UpdatePanel update_panel_data;

    protected global::System.Web.UI.WebControls.HiddenField hdn_available_applications_count;

    protected global::System.Web.UI.WebControls.HiddenField hdn_available_error_prone_count;

    protected global::System.Web.UI.WebControls.HiddenField hdn_three_percent_count;

    protected global::System.Web.UI.WebControls.Repeater rpt_main;

    protected global::System.Web.UI.WebControls.Repeater rpt_error_prone_applications;

    protected global::System.Web.UI.WebControls.Repeater rpt_approved_applications;

    protected global::System.Web.UI.WebControls.Panel pnl_selected;

    protected global::System.Web.UI.UpdatePanel update_panel_selected;

    protected global::System.Web.UI.WebControls.Repeater rpt_selected_main;
}
