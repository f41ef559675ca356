public partial class schoology
{
    protected System.Web.UI.WebControls.Panel pnl_indistrict;
    protected System.Web.UI.WebControls.Label lbl_indistrict;
    protected System.Web.UI.WebControls.Panel pnl_notindistrict;
    protected System.Web.UI.WebControls.Label lbl_info;
    protected System.Web.UI.WebControls.Label lbl_users_file;
    protected System.Web.UI.WebControls.Label lbl_courses_file;
    protected System.Web.UI.WebControls.Label lbl_enrollments_file;
    protected System.Web.UI.WebControls.Label lbl_sftp_path;
    protected System.Web.UI.WebControls.TextBox txt_sftp_path;
    protected System.Web.UI.WebControls.Label lbl_no_slash;
    protected System.Web.UI.WebControls.Button btn_export;
    protected System.Web.UI.WebControls.Label lbl_where1;
    protected System.Web.UI.WebControls.Label lbl_where2;
    protected progress ucProgress;
}
