namespace AMS.LESSON_PLANS.StaffViewer
{
    public partial class Lesson_Plan_Viewer
    {
        protected global::System.Web.UI.WebControls.Panel pnl_indistrict;
        protected global::System.Web.UI.WebControls.Label lbl_indistrict;
        protected global::System.Web.UI.WebControls.Panel pnl_notindistrict;
        protected global::System.Web.UI.UpdatePanel update_panel_main;
        protected global::System.Web.UI.WebControls.Panel pnl_main;
        protected global::System.Web.UI.WebControls.Label lbl_TeacherName;
        protected global::System.Web.UI.WebControls.DropDownList ddl_teacher_names;
        protected global::System.Web.UI.WebControls.Panel pnl_Sections;
        protected global::System.Web.UI.WebControls.GridView gv_sections;
        protected global::System.Web.UI.WebControls.Calendar Calendar1;
        protected global::Telerik.Web.UI.RadWindow WDB_LessonPlan;
        protected global::System.Web.UI.WebControls.Panel pnl_lesson_plan;
        protected global::System.Web.UI.WebControls.Label lbl_course_name;
        protected global::System.Web.UI.WebControls.Label lbl_course_name_data;
        protected global::System.Web.UI.WebControls.Label lbl_period;
        protected global::System.Web.UI.WebControls.Label lbl_period_data;
        protected global::System.Web.UI.WebControls.Label lbl_teacher;
        protected global::System.Web.UI.WebControls.Label lbl_teacher_data;
        protected global::System.Web.UI.WebControls.Label lbl_lesson_plan_date;
        protected global::System.Web.UI.WebControls.Label lbl_lesson_plan_date_data;
        protected global::System.Web.UI.WebControls.Label lbl_LessonPlan;
        protected global::System.Web.UI.WebControls.Button btn_print;
        protected global::System.Web.UI.WebControls.Button btn_close;
    }
}
