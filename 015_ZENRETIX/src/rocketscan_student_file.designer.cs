public partial class rocketscan_student_file
{
    protected progress ucProgress;
    protected System.Web.UI.WebControls.Panel pnl_indistrict;
    protected System.Web.UI.WebControls.Label lbl_indistrict;
    protected System.Web.UI.WebControls.Panel pnl_notindistrict;
    protected System.Web.UI.WebControls.Panel pnl_initial;
    protected System.Web.UI.UpdatePanel update_panel_search;
    protected System.Web.UI.WebControls.PlaceHolder ph_ready;
    protected System.Web.UI.WebControls.Button btn_capture;
}
