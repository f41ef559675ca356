public partial class Iowa_ISASP_Extract
{
    protected progress ucProgress;
    protected System.Web.UI.WebControls.Panel pnl_normal;
    protected System.Web.UI.UpdatePanel update_panel_student_info;
    protected System.Web.UI.WebControls.PlaceHolder ph_controls;
    protected System.Web.UI.WebControls.Label lbl_select;
    protected System.Web.UI.WebControls.CheckBox cb_active;
    protected System.Web.UI.WebControls.RadioButtonList rbl_select;
    protected System.Web.UI.WebControls.Label Label1;
    protected System.Web.UI.WebControls.PlaceHolder ph_random;
    protected System.Web.UI.WebControls.Label lbl_find;
    protected System.Web.UI.WebControls.TextBox txt_find;
    protected AjaxControlToolkit.TextBoxWatermarkExtender txt_find_wme;
    protected System.Web.UI.WebControls.ListBox lbox_student_names;
    protected System.Web.UI.WebControls.ListBox lbox_student_sub;
    protected System.Web.UI.WebControls.Button btn_export;
    protected System.Web.UI.WebControls.PlaceHolder ph_summary;
    protected System.Web.UI.WebControls.Button bn_summary_print;
    protected System.Web.UI.WebControls.Button bn_summary_cancel;
    protected System.Web.UI.WebControls.Panel pnl_summary;
    protected System.Web.UI.WebControls.Label lbl_summary;
    protected System.Web.UI.WebControls.Repeater rpt_summary;
    protected System.Web.UI.WebControls.Label lbl_race_key_errors;
    protected System.Web.UI.WebControls.Repeater rpt_race_key_errors;
}
