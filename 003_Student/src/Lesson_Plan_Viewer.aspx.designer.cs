public partial class Lesson_Plan_Viewer
{
    protected progress ucProgress;
    protected System.Web.UI.UpdatePanel update_panel_main;
    protected System.Web.UI.WebControls.PlaceHolder ph_access;
    protected System.Web.UI.WebControls.Panel pnl_main;
    protected System.Web.UI.WebControls.Panel pnl_Sections;
    protected System.Web.UI.WebControls.GridView gv_sections;
    protected System.Web.UI.WebControls.Calendar Calendar1;
    protected Telerik.Web.UI.RadWindow WDB_LessonPlan;
    protected System.Web.UI.WebControls.Panel pnl_lesson_plan;
    protected System.Web.UI.WebControls.Label lbl_course_name;
    protected System.Web.UI.WebControls.Label lbl_course_name_data;
    protected System.Web.UI.WebControls.Label lbl_period;
    protected System.Web.UI.WebControls.Label lbl_period_data;
    protected System.Web.UI.WebControls.Label lbl_teacher;
    protected System.Web.UI.WebControls.Label lbl_teacher_data;
    protected System.Web.UI.WebControls.Label lbl_lesson_plan_date;
    protected System.Web.UI.WebControls.Label lbl_lesson_plan_date_data;
    protected System.Web.UI.WebControls.Label lbl_LessonPlan;
    protected System.Web.UI.WebControls.Button btn_print;
    protected System.Web.UI.WebControls.Button btn_close;
    protected System.Web.UI.WebControls.PlaceHolder ph_no_access;
    protected System.Web.UI.WebControls.Label lbl_no_access;
}
