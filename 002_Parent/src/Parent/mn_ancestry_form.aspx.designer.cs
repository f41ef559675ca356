namespace Parent {

    public partial class mn_ancestry_form {

        protected global::System.Web.UI.UpdatePanel update_panel_main;

        protected global::System.Web.UI.WebControls.Button btn_back;

        protected global::System.Web.UI.WebControls.Button btn_next;

        protected global::System.Web.UI.WebControls.Panel pnl_designation_form;

        protected global::System.Web.UI.WebControls.PlaceHolder ph_copy_designation_data;

        protected global::System.Web.UI.WebControls.LinkButton lb_copy_designation_data;

        protected global::System.Web.UI.WebControls.Image img_mn_dept_education;

        protected global::System.Web.UI.WebControls.Label lbl_designation_form;

        protected global::System.Web.UI.WebControls.Label lbl_first_name_designation_form;

        protected global::System.Web.UI.WebControls.Label lbl_first_name_designation_form_data;

        protected global::System.Web.UI.WebControls.Label lbl_middle_name_designation_form;

        protected global::System.Web.UI.WebControls.Label lbl_middle_name_designation_form_data;

        protected global::System.Web.UI.WebControls.Label lbl_last_name_designation_form;

        protected global::System.Web.UI.WebControls.Label lbl_last_name_designation_form_data;

        protected global::System.Web.UI.WebControls.Label lbl_date_of_birth_designation_form;

        protected global::System.Web.UI.WebControls.Label lbl_date_of_birth_designation_form_data;

        protected global::System.Web.UI.WebControls.Label lbl_district_designation_form;

        protected global::System.Web.UI.WebControls.Label lbl_district_designation_form_data;

        protected global::System.Web.UI.WebControls.Label lbl_school_designation_form;

        protected global::System.Web.UI.WebControls.Label lbl_school_designation_form_data;

        protected global::System.Web.UI.WebControls.Panel pnl_1;

        protected global::System.Web.UI.WebControls.RadioButtonList rbl_hispanic;

        protected global::System.Web.UI.WebControls.CheckBoxList cbl_hispanic;

        protected global::System.Web.UI.WebControls.RadioButtonList rbl_american_indian;

        protected global::System.Web.UI.WebControls.CheckBoxList cbl_american_indian;

        protected global::System.Web.UI.WebControls.RadioButtonList rbl_american_indian_sc;

        protected global::System.Web.UI.WebControls.RadioButtonList rbl_asian;

        protected global::System.Web.UI.WebControls.CheckBoxList cbl_asian;

        protected global::System.Web.UI.WebControls.RadioButtonList rbl_black;

        protected global::System.Web.UI.WebControls.CheckBoxList cbl_black;

        protected global::System.Web.UI.WebControls.RadioButtonList rbl_pacific;

        protected global::System.Web.UI.WebControls.RadioButtonList rbl_white;

        protected global::System.Web.UI.WebControls.Panel pnl_finished;

        protected global::System.Web.UI.WebControls.Label lbl_finished;

        protected global::System.Web.UI.WebControls.LinkButton lb_registration_dashboard;
    }
}
