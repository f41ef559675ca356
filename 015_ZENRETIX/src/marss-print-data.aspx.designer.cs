public partial class marss_print_data
{
    protected progress ucProgress;
    protected System.Web.UI.WebControls.Panel pnl_indistrict;
    protected System.Web.UI.WebControls.Label lbl_indistrict;
    protected System.Web.UI.WebControls.Panel pnl_notindistrict;
    protected System.Web.UI.UpdatePanel update_panel_student_list;
    protected System.Web.UI.WebControls.RadioButtonList rbl_select;
    protected System.Web.UI.WebControls.RadioButtonList rbl_student_select;
    protected System.Web.UI.WebControls.CheckBox cb_sort_by_grade;
    protected System.Web.UI.WebControls.Button btn_search;
    protected System.Web.UI.WebControls.Button btn_print;
    protected System.Web.UI.WebControls.Button btn_export;
    protected System.Web.UI.WebControls.Panel pnl_student;
    protected System.Web.UI.UpdatePanel update_panel_student;
    protected System.Web.UI.WebControls.PlaceHolder ph_header_marss_data_list_general_everyone;
    protected System.Web.UI.WebControls.PlaceHolder ph_header_marss_data_list_general_nonresident;
    protected System.Web.UI.WebControls.PlaceHolder ph_header_marss_data_list_general_special_education;
    protected System.Web.UI.WebControls.PlaceHolder ph_header_marss_data_list_general_post_secondary;
    protected System.Web.UI.WebControls.PlaceHolder ph_header_marss_data_list_general_state_aid_category_nonzero;
    protected System.Web.UI.WebControls.PlaceHolder ph_header_marss_data_list_general_percent_enrolled_other_than_one_hundred;
    protected System.Web.UI.WebControls.GridView gv_student;
    protected System.Web.UI.WebControls.PlaceHolder ph_header_marss_data_list_status_everyone;
    protected System.Web.UI.WebControls.PlaceHolder ph_header_marss_data_list_status_nonresident;
    protected System.Web.UI.WebControls.PlaceHolder ph_header_marss_data_list_status_special_education;
    protected System.Web.UI.WebControls.PlaceHolder ph_header_marss_data_list_status_post_secondary;
    protected System.Web.UI.WebControls.PlaceHolder ph_header_marss_data_list_status_state_aid_category_nonzero;
    protected System.Web.UI.WebControls.PlaceHolder ph_header_marss_data_list_status_percent_enrolled_other_than_one_hundred;
    protected System.Web.UI.WebControls.GridView gv_student_status;
}
