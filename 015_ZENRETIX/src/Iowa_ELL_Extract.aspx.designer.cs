public partial class Iowa_ELL_Extract
{
    protected progress ucProgress;
    protected global::System.Web.UI.WebControls.Panel pnl_normal;
    protected global::System.Web.UI.UpdatePanel update_panel_student_info;
    protected global::System.Web.UI.WebControls.PlaceHolder ph_controls;
    protected global::System.Web.UI.WebControls.Label lbl_select;
    protected global::System.Web.UI.WebControls.CheckBox cb_active;
    protected global::System.Web.UI.WebControls.RadioButtonList rbl_select;
    protected global::System.Web.UI.WebControls.PlaceHolder ph_random;
    protected global::System.Web.UI.WebControls.Label lbl_find;
    protected global::System.Web.UI.WebControls.TextBox txt_find;
    protected global::AjaxControlToolkit.TextBoxWatermarkExtender txt_find_wme;
    protected global::System.Web.UI.WebControls.ListBox lbox_student_names;
    protected global::System.Web.UI.WebControls.ListBox lbox_student_sub;
    protected global::System.Web.UI.WebControls.Button btn_check_errors;
    protected global::System.Web.UI.WebControls.Button btn_export;
    protected global::System.Web.UI.WebControls.PlaceHolder ph_summary;
    protected global::System.Web.UI.WebControls.Button bn_summary_print;
    protected global::System.Web.UI.WebControls.Button bn_summary_cancel;
    protected global::System.Web.UI.WebControls.Panel pnl_summary;
    protected global::System.Web.UI.WebControls.Label lbl_summary;
    protected global::System.Web.UI.WebControls.Repeater rpt_summary;
    protected global::System.Web.UI.WebControls.Label lbl_race_key_errors;
    protected global::System.Web.UI.WebControls.Repeater rpt_race_key_errors;
}
