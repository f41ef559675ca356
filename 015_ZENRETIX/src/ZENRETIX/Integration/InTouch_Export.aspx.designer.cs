namespace ZENRETIX.Integration
{
    public partial class InTouch_Export
    {
        protected global::System.Web.UI.WebControls.Panel pnl_notindistrict;

        protected global::System.Web.UI.WebControls.Label lbl_info;

        protected global::System.Web.UI.WebControls.Label lbl_student_base_file;

        protected global::System.Web.UI.WebControls.Label lbl_parent_base_file;

        protected global::System.Web.UI.WebControls.Label lbl_guardians_base_file;

        protected global::System.Web.UI.WebControls.Label lbl_sftp_path;

        protected global::System.Web.UI.WebControls.TextBox txt_sftp_path;

        protected global::System.Web.UI.WebControls.Label lbl_no_slash;

        protected global::System.Web.UI.WebControls.Button btn_export;

        protected global::System.Web.UI.WebControls.Label lbl_where1;

        protected global::System.Web.UI.WebControls.Label lbl_where2;
    }
}
