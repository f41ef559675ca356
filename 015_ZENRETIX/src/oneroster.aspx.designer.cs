public partial class oneroster
{
    protected global::System.Web.UI.UpdatePanel up_main;

    protected global::System.Web.UI.WebControls.Panel pnl_indistrict;

    protected global::System.Web.UI.WebControls.Label lbl_indistrict;

    protected global::System.Web.UI.WebControls.Panel pnl_notindistrict;

    protected global::System.Web.UI.WebControls.Label lbl_info;

    protected global::System.Web.UI.WebControls.Button btn_export;

    protected global::System.Web.UI.WebControls.Label lbl_sftp_upload;

    protected global::System.Web.UI.WebControls.Label lbl_where1;

    protected global::System.Web.UI.WebControls.Label lbl_where2;

    protected global::System.Web.UI.WebControls.Label lbl_file_location;

    protected global::System.Web.UI.WebControls.TextBox txt_file_location;

    protected global::System.Web.UI.WebControls.Label lbl_no_slash;

    protected global::System.Web.UI.WebControls.Label lbl_zip_file_name;

    protected global::System.Web.UI.WebControls.TextBox txt_file_name;

    protected global::progress ucProgress;
}
