public partial class log_viewer
{
    protected global::System.Web.UI.WebControls.Label lbl_select_file_label;

    protected global::System.Web.UI.WebControls.DropDownList ddl_log_files;

    protected global::System.Web.UI.WebControls.Button btn_view_file;

    protected global::System.Web.UI.WebControls.Button btn_save_file;

    protected global::System.Web.UI.WebControls.Label lbl_file_data;
}
