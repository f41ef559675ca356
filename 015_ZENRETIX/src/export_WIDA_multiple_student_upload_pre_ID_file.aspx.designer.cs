public partial class export_WIDA_multiple_student_upload_pre_ID_file
{
    protected global::System.Web.UI.WebControls.Panel pnl_notindistrict;

    protected global::System.Web.UI.UpdatePanel update_panel_settings;

    protected global::System.Web.UI.WebControls.Label lbl_page_purpose;

    protected global::System.Web.UI.WebControls.Label lbl_message_at_top;

    protected global::System.Web.UI.WebControls.Label Label1;

    protected global::System.Web.UI.WebControls.ListBox lbox_advisors;

    protected global::System.Web.UI.WebControls.Label lbl_selected_advisors;

    protected global::System.Web.UI.WebControls.ListBox lbox_selected_advisors;

    protected global::System.Web.UI.WebControls.Button btn_export;

    protected global::progress ucProgress;
}
