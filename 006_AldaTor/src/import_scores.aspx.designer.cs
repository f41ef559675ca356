public partial class import_scores {

    protected global::System.Web.UI.UpdatePanel update_panel_main;

    protected global::progress Progress1;

    protected global::System.Web.UI.WebControls.Label lbl_default_term;

    protected global::System.Web.UI.WebControls.DropDownList ddl_default_term;

    protected global::System.Web.UI.WebControls.Label lbl_files_to_merge;

    protected global::System.Web.UI.WebControls.FileUpload FileUpload1;

    protected global::System.Web.UI.WebControls.Label lbl_file;

    protected global::System.Web.UI.WebControls.Button btn_analyze;

    protected global::System.Web.UI.WebControls.Button btn_import;

    protected global::System.Web.UI.WebControls.Panel pnl_main;

    protected global::System.Web.UI.WebControls.GridView gv_analyze;

    protected global::System.Web.UI.WebControls.GridView gv_import;

    protected global::System.Web.UI.UpdatePanel update_panel_schoology_ids;

    protected global::System.Web.UI.WebControls.Label lbl_schoology_ids_note;

    protected global::System.Web.UI.WebControls.GridView gv_schoology_ids;

    protected global::System.Web.UI.UpdatePanel update_panel_links;

    protected global::System.Web.UI.WebControls.LinkButton lb_schoology_ids;
}
