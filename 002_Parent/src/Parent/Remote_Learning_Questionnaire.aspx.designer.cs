namespace Parent
{
    public partial class remote_learning_questionnaire
    {
        protected global::System.Web.UI.WebControls.DropDownList ddl_student_names;
        protected global::System.Web.UI.WebControls.HiddenField hdn_student_names_original;
        protected global::System.Web.UI.WebControls.HiddenField hdn_remote_learning_question_count;
        protected global::System.Web.UI.UpdatePanel up_main;
        protected global::System.Web.UI.WebControls.Button btn_back;
        protected global::System.Web.UI.WebControls.Button btn_next;
        protected global::System.Web.UI.WebControls.Label lbl_student;
        protected global::System.Web.UI.WebControls.Label lbl_student_name;
        protected global::System.Web.UI.WebControls.Panel pnl_questions;
        protected global::System.Web.UI.WebControls.Label lbl_nothing_to_display;
        protected global::System.Web.UI.WebControls.Label lbl_questions_for_student;
        protected global::System.Web.UI.WebControls.PlaceHolder ph_internet;
        protected global::System.Web.UI.WebControls.Label lbl_internet;
        protected global::System.Web.UI.WebControls.DropDownList ddl_internet;
        protected global::System.Web.UI.WebControls.Label lbl_internet_help;
        protected global::System.Web.UI.WebControls.PlaceHolder ph_internet_yes_no_and_barrier;
        protected global::System.Web.UI.WebControls.Label lbl_internet_yes_no;
        protected global::System.Web.UI.WebControls.DropDownList ddl_internet_yes_no;
        protected global::System.Web.UI.WebControls.Label lbl_internet_yes_no_help;
        protected global::System.Web.UI.WebControls.Label lbl_internet_barrier;
        protected global::System.Web.UI.WebControls.DropDownList ddl_internet_barrier;
        protected global::System.Web.UI.WebControls.Label lbl_internet_barrier_help;
        protected global::System.Web.UI.WebControls.Label lbl_internet_type;
        protected global::System.Web.UI.WebControls.DropDownList ddl_internet_type;
        protected global::System.Web.UI.WebControls.Label lbl_internet_type_help;
        protected global::System.Web.UI.WebControls.Label lbl_internet_performance;
        protected global::System.Web.UI.WebControls.DropDownList ddl_internet_performance;
        protected global::System.Web.UI.WebControls.Label lbl_internet_performance_help;
        protected global::System.Web.UI.WebControls.Label lbl_device;
        protected global::System.Web.UI.WebControls.DropDownList ddl_device;
        protected global::System.Web.UI.WebControls.Label lbl_device_help;
        protected global::System.Web.UI.WebControls.PlaceHolder ph_device_provider_and_access_combined;
        protected global::System.Web.UI.WebControls.Label lbl_device_provider_and_access;
        protected global::System.Web.UI.WebControls.DropDownList ddl_device_provider_and_access;
        protected global::System.Web.UI.WebControls.Label lbl_device_access_and_provider_help;
        protected global::System.Web.UI.WebControls.PlaceHolder ph_device_provider_and_access_separate;
        protected global::System.Web.UI.WebControls.Label lbl_device_provider;
        protected global::System.Web.UI.WebControls.DropDownList ddl_device_provider;
        protected global::System.Web.UI.WebControls.Label lbl_device_provider_help;
        protected global::System.Web.UI.WebControls.Label lbl_device_access;
        protected global::System.Web.UI.WebControls.DropDownList ddl_device_access;
        protected global::System.Web.UI.WebControls.Label lbl_device_access_help;
        protected global::System.Web.UI.WebControls.Panel pnl_done;
        protected global::System.Web.UI.WebControls.Label lbl_done;
        protected global::System.Web.UI.WebControls.Panel pnl_disabled;
        protected global::System.Web.UI.WebControls.Label lbl_disabled;
        protected global::System.Web.UI.WebControls.LinkButton lb_registration_dashboard;
    }
}
