namespace ZENRETIX.Integration
{
	public partial class Panorama_export
	{
		protected global::System.Web.UI.WebControls.Panel pnl_indistrict;
		protected global::System.Web.UI.WebControls.Label lbl_indistrict;
		protected global::System.Web.UI.WebControls.Panel pnl_notindistrict;
		protected global::System.Web.UI.WebControls.Label lbl_info;
		protected global::System.Web.UI.WebControls.Label lbl_behavior_file;
		protected global::System.Web.UI.WebControls.Label lbl_course_file;
		protected global::System.Web.UI.WebControls.Label lbl_daily_file;
		protected global::System.Web.UI.WebControls.Label lbl_final_grades_file;
		protected global::System.Web.UI.WebControls.Label lbl_gpa_file;
		protected global::System.Web.UI.WebControls.Label lbl_in_progress_grades_file;
		protected global::System.Web.UI.WebControls.Label lbl_marking_period_files;
		protected global::System.Web.UI.WebControls.Label lbl_roster_file;
		protected global::System.Web.UI.WebControls.Label schools_file;
		protected global::System.Web.UI.WebControls.Label lbl_section_attendance_file;
		protected global::System.Web.UI.WebControls.Label lbl_section_enrollment_file;
		protected global::System.Web.UI.WebControls.Label lbl_staff_file;
		protected global::System.Web.UI.WebControls.Label lbl_standards_file;
		protected global::System.Web.UI.WebControls.Label lbl_standards_grades;
		protected global::System.Web.UI.WebControls.Label lbl_student_guardian_file;
		protected global::System.Web.UI.WebControls.Label lbl_sftp_path;
		protected global::System.Web.UI.WebControls.TextBox txt_sftp_path;
		protected global::System.Web.UI.WebControls.Label lbl_no_slash;
		protected global::System.Web.UI.WebControls.Button btn_export;
		protected global::System.Web.UI.WebControls.Label lbl_where1;
		protected global::System.Web.UI.WebControls.Label lbl_where2;
		protected progress ucProgress;
	}
}
