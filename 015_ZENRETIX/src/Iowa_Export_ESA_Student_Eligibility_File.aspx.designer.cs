public partial class Iowa_Export_ESA_Student_Eligibility_File
{
    protected progress ucProgress;
    protected System.Web.UI.WebControls.Panel pnl_indistrict;
    protected System.Web.UI.WebControls.Label lbl_indistrict;
    protected System.Web.UI.WebControls.Panel pnl_notindistrict;
    protected System.Web.UI.UpdatePanel update_panel_student_info;
    protected System.Web.UI.WebControls.PlaceHolder ph_controls;
    protected System.Web.UI.WebControls.Label Label1;
    protected System.Web.UI.WebControls.PlaceHolder ph_normal;
    protected System.Web.UI.WebControls.Label Label2;
    protected System.Web.UI.WebControls.PlaceHolder ph_beta;
    protected System.Web.UI.WebControls.Label Label4;
    protected System.Web.UI.WebControls.PlaceHolder ph_inclusion_prior_to_2526;
    protected System.Web.UI.WebControls.Label Label3;
    protected System.Web.UI.WebControls.Label lbl_capture_date;
    protected System.Web.UI.WebControls.TextBox txt_capture_date;
    protected System.Web.UI.WebControls.ImageButton img_btn1;
    protected AjaxControlToolkit.CalendarExtender CalendarExtender1;
    protected System.Web.UI.WebControls.Button btn_check_errors;
    protected System.Web.UI.WebControls.Button btn_export;
    protected System.Web.UI.WebControls.PlaceHolder ph_summary;
    protected System.Web.UI.WebControls.Button bn_summary_print;
    protected System.Web.UI.WebControls.Button bn_summary_cancel;
    protected System.Web.UI.WebControls.Panel pnl_summary;
    protected System.Web.UI.WebControls.Label lbl_summary;
    protected System.Web.UI.WebControls.Repeater rpt_summary;
    protected System.Web.UI.WebControls.Label lbl_errors;
    protected System.Web.UI.WebControls.Repeater rpt_errors;
}
