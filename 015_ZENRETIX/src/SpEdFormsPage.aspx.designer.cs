public partial class SpEdFormsPage
{
    protected global::System.Web.UI.WebControls.Panel pnl_indistrict;
    protected global::System.Web.UI.UpdatePanel UpDatePanel1;
    protected global::progress ucProgress;
    protected global::System.Web.UI.WebControls.PlaceHolder ph_DefaultSettings;
    protected global::System.Web.UI.WebControls.Panel Panel1;
    protected global::System.Web.UI.WebControls.CheckBox cb_share_with_teachers;
    protected global::System.Web.UI.WebControls.PlaceHolder PlaceHolder2;
    protected global::System.Web.UI.WebControls.Panel Panel2;
    protected global::System.Web.UI.WebControls.Label Panel2SFTPsftpmessage;
    protected global::System.Web.UI.WebControls.Label lbl_IEPpull_folder;
    protected global::System.Web.UI.WebControls.TextBox tb_IEPpull_folder;
    protected global::System.Web.UI.WebControls.Label lbl_IEPMatch;
    protected global::System.Web.UI.WebControls.TextBox tb_IEPMatch;
    protected global::System.Web.UI.WebControls.Button ButtonIEPSummaryDownload;
    protected global::System.Web.UI.WebControls.Label SpEdFormsIEPImportLastTime;
    protected global::System.Web.UI.WebControls.PlaceHolder PlaceHolder3;
    protected global::System.Web.UI.WebControls.Panel Panel3;
    protected global::System.Web.UI.WebControls.Label Panel3SFTPsftpmessage;
    protected global::System.Web.UI.WebControls.Label lbl_504pull_folder;
    protected global::System.Web.UI.WebControls.TextBox tb_504pull_folder;
    protected global::System.Web.UI.WebControls.Label lbl_504Match;
    protected global::System.Web.UI.WebControls.TextBox tb_504Match;
    protected global::System.Web.UI.WebControls.Button Button504PlanDownload;
    protected global::System.Web.UI.WebControls.Label SpEdForms504ImportLastTime;
    protected global::System.Web.UI.WebControls.Button btn_save;
    protected global::System.Web.UI.WebControls.Button btn_restoreDefaults;
    protected global::System.Web.UI.WebControls.Panel pnl_notindistrict;
    protected global::System.Web.UI.WebControls.Label lbl_indistrict;
}
