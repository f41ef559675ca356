public partial class course_data_list
{
    protected progress ucProgress;
    protected System.Web.UI.WebControls.Panel pnl_indistrict;
    protected System.Web.UI.WebControls.Label lbl_indistrict;
    protected System.Web.UI.WebControls.Panel pnl_notindistrict;
    protected System.Web.UI.UpdatePanel update_panel_overall;
    protected System.Web.UI.WebControls.Panel pnl_reportSection;
    protected System.Web.UI.WebControls.RadioButtonList rbl_reportSelection;
    protected System.Web.UI.WebControls.Label lbl_sort;
    protected System.Web.UI.WebControls.Panel pnl_sortBySelection;
    protected System.Web.UI.WebControls.RadioButtonList rbl_sortBySelection;
    protected System.Web.UI.WebControls.Label lbl_order_by;
    protected System.Web.UI.WebControls.Panel pnl_orderBySelection;
    protected System.Web.UI.WebControls.RadioButtonList rbl_orderBySelection;
    protected System.Web.UI.WebControls.CheckBox cb_onlyStudentEnrolledCourses;
    protected System.Web.UI.WebControls.Button btn_search;
    protected System.Web.UI.WebControls.Button btn_print;
    protected System.Web.UI.WebControls.Button btnCourse;
    protected System.Web.UI.WebControls.Button btnSection;
    protected System.Web.UI.WebControls.Button btnTeacherSection;
    protected System.Web.UI.WebControls.Panel pnl_main;
    protected System.Web.UI.WebControls.PlaceHolder ph_header_namenumber;
    protected System.Web.UI.WebControls.GridView gv_crsNumAndName;
    protected System.Web.UI.WebControls.PlaceHolder ph_header_namenumberexpanded;
    protected System.Web.UI.WebControls.GridView gv_courseNameAndNumberExpanded;
    protected System.Web.UI.WebControls.PlaceHolder ph_header_scheduleinfo;
    protected System.Web.UI.WebControls.GridView gv_courseScheduleInfo;
    protected System.Web.UI.WebControls.PlaceHolder ph_header_scheduleconstraints;
    protected System.Web.UI.WebControls.GridView gv_courseScheduleConstraints;
    protected System.Web.UI.WebControls.PlaceHolder ph_header_gradinginfo;
    protected System.Web.UI.WebControls.GridView gv_courseGradingInfo;
    protected System.Web.UI.WebControls.PlaceHolder ph_header_teacherinfo;
    protected System.Web.UI.WebControls.GridView gv_courseTeacherInfo;
}
