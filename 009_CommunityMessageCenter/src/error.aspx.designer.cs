public partial class error
{
    protected global::System.Web.UI.WebControls.PlaceHolder ph_general_error;
    protected global::System.Web.UI.WebControls.Label lbl_error_header;
    protected global::System.Web.UI.WebControls.Label lbl_error_message_label;
    protected global::System.Web.UI.WebControls.Label lbl_error_message_data;
    protected global::System.Web.UI.WebControls.Label lbl_error_page_label;
    protected global::System.Web.UI.WebControls.Label lbl_error_page_data;
    protected global::System.Web.UI.WebControls.Label lbl_error_stack_label;
    protected global::System.Web.UI.WebControls.Label lbl_error_stack_data;
    protected global::System.Web.UI.WebControls.Label lbl_error_footer;
    protected global::System.Web.UI.WebControls.PlaceHolder ph_404_error;
    protected global::System.Web.UI.WebControls.Label lbl_404_header;
    protected global::System.Web.UI.WebControls.PlaceHolder ph_database_update_error;
    protected global::System.Web.UI.WebControls.Label lbl_db_update_header;
    protected global::System.Web.UI.WebControls.Label lbl_db_update_successes_label;
    protected global::System.Web.UI.WebControls.Label lbl_db_update_successes_data;
    protected global::System.Web.UI.WebControls.Label lbl_db_update_errors_label;
    protected global::System.Web.UI.WebControls.Label lbl_db_update_errors_data;
}
