namespace ZENRETIX.Integration
{
    public partial class School_Link_export
    {
        protected global::System.Web.UI.WebControls.Panel pnl_indistrict;
        protected global::System.Web.UI.WebControls.Label lbl_indistrict;
        protected global::System.Web.UI.WebControls.Panel pnl_notindistrict;
        protected global::System.Web.UI.WebControls.Label lbl_info;
        protected global::System.Web.UI.WebControls.CheckBox cb_schools;
        protected global::System.Web.UI.WebControls.CheckBox cb_students;
        protected global::System.Web.UI.WebControls.CheckBox cb_school_staff;
        protected global::System.Web.UI.WebControls.CheckBox cb_caseloads;
        protected global::System.Web.UI.WebControls.CheckBox cb_students_tags;
        protected global::System.Web.UI.WebControls.CheckBox cb_gpa;
        protected global::System.Web.UI.WebControls.CheckBox cb_class_rank;
        protected global::System.Web.UI.WebControls.CheckBox cb_course_master;
        protected global::System.Web.UI.WebControls.CheckBox cb_student_courses;
        protected global::System.Web.UI.WebControls.CheckBox cb_excused_absence_count;
        protected global::System.Web.UI.WebControls.CheckBox cb_unexcused_absence_count;
        protected global::System.Web.UI.WebControls.CheckBox cb_attendance_percentage;
        protected global::System.Web.UI.WebControls.CheckBox cb_act;
        protected global::System.Web.UI.WebControls.CheckBox cb_guardians;
        protected global::System.Web.UI.UpdatePanel up_main;
        protected global::System.Web.UI.WebControls.Label lbl_buildings_to_export;
        protected global::System.Web.UI.WebControls.Panel pnl_buildings;
        protected global::System.Web.UI.WebControls.Repeater rpt_buildings;
        protected global::System.Web.UI.WebControls.Label lbl_sftp_path;
        protected global::System.Web.UI.WebControls.TextBox txt_sftp_path;
        protected global::System.Web.UI.WebControls.Label lbl_no_slash;
        protected global::System.Web.UI.WebControls.Button btn_export;
        protected global::System.Web.UI.WebControls.Label lbl_where1;
        protected global::System.Web.UI.WebControls.Label lbl_where2;
        protected progress ucProgress;
    }
}
