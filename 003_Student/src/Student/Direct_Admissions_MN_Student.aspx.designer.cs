namespace Student
{

    public partial class Direct_Admissions_MN_Student
    {

        protected global::System.Web.UI.WebControls.PlaceHolder ph_data;

        protected global::System.Web.UI.WebControls.Panel pnl_data;

        protected global::System.Web.UI.UpdatePanel update_panel_data;

        protected global::System.Web.UI.WebControls.ImageButton img_btn2;

        protected global::System.Web.UI.WebControls.PlaceHolder ph_not_in_beta_test;

        protected global::System.Web.UI.WebControls.PlaceHolder ph_not_qualified;

        protected global::System.Web.UI.WebControls.PlaceHolder ph_senior_qualified;

        protected global::System.Web.UI.WebControls.PlaceHolder ph_junior;

        protected global::System.Web.UI.WebControls.Button btn_additional_information;

        protected global::System.Web.UI.WebControls.PlaceHolder ph_dam_opt_out;

        protected global::System.Web.UI.WebControls.Label lbl_direct_admissions_opt_out;

        protected global::System.Web.UI.WebControls.CheckBox cb_direct_admissions_opt_out;

        protected global::System.Web.UI.WebControls.PlaceHolder ph_main;

        protected global::System.Web.UI.WebControls.GridView gv_student_view;

        protected global::System.Web.UI.WebControls.HiddenField hdn_tier_achieved;

        protected global::System.Web.UI.WebControls.HiddenField hdn_student_grade_level;

        protected global::System.Web.UI.WebControls.PlaceHolder ph_not_allowed;

        protected global::System.Web.UI.WebControls.Label lbl_not_ready;

        protected global::Telerik.Web.UI.RadWindow rw_state_additional_data;

        protected global::System.Web.UI.UpdatePanel up_additional_data;

        protected global::System.Web.UI.WebControls.Panel pnl_additional_data;

        protected global::System.Web.UI.WebControls.Button btn_additional_data;
    }
}
