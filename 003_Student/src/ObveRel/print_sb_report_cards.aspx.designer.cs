namespace ObveRel
{
    public partial class online_student_print_sb_report_cards
    {
        protected progress ucProgress;
        protected global::System.Web.UI.UpdatePanel update_panel_main;
        protected global::System.Web.UI.WebControls.Button btn_print;
        protected global::System.Web.UI.WebControls.PlaceHolder ph_access;
        protected global::System.Web.UI.WebControls.Panel pnlDetails;
        protected global::System.Web.UI.WebControls.Label lbl_term_type;
        protected global::System.Web.UI.WebControls.Label lbl_form_size;
        protected global::System.Web.UI.WebControls.Panel pnl_term_end_day;
        protected global::System.Web.UI.WebControls.DropDownList ddl_term_types;
        protected global::System.Web.UI.WebControls.RadioButtonList rbl_Quarters;
        protected global::System.Web.UI.WebControls.RadioButtonList rbl_Semesters;
        protected global::System.Web.UI.WebControls.RadioButtonList rbl_Trimesters;
        protected global::System.Web.UI.WebControls.RadioButtonList rbl_Weeks;
        protected global::System.Web.UI.WebControls.RadioButtonList rbl_Summer;
        protected global::System.Web.UI.WebControls.RadioButtonList rbl_paper_size;
        protected global::System.Web.UI.WebControls.PlaceHolder ph_no_access;
        protected global::System.Web.UI.WebControls.Panel pnl_no_access;
        protected global::System.Web.UI.WebControls.Label lbl_no_access;
    }
}
