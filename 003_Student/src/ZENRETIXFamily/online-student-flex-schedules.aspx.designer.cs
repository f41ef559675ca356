namespace ZENRETIXFamily
{
    public partial class online_student_flex_schedules
    {
        protected progress ucProgress;
        protected global::System.Web.UI.UpdatePanel update_panel_main;
        protected global::System.Web.UI.WebControls.PlaceHolder ph_access;
        protected global::System.Web.UI.UpdatePanel update_panel_top;
        protected global::System.Web.UI.WebControls.Label lbl_flex_schedules;
        protected global::System.Web.UI.WebControls.ListBox lbox_flex_schedules;
        protected global::System.Web.UI.WebControls.Label lbl_sort_by;
        protected global::System.Web.UI.WebControls.RadioButtonList rbl_sort;
        protected global::System.Web.UI.WebControls.Panel pnl_data;
        protected global::System.Web.UI.UpdatePanel update_panel_data;
        protected global::System.Web.UI.WebControls.Label lbl_access_to_offerings;
        protected global::System.Web.UI.WebControls.PlaceHolder ph_student_no_access;
        protected global::System.Web.UI.WebControls.Label lbl_student_no_access;
        protected global::System.Web.UI.WebControls.PlaceHolder ph_student_locked;
        protected global::System.Web.UI.WebControls.Label lbl_student_locked;
        protected global::System.Web.UI.WebControls.Repeater rpt_offerings;
        protected global::System.Web.UI.WebControls.PlaceHolder ph_no_access;
        protected global::System.Web.UI.WebControls.Panel pnl_no_access;
        protected global::System.Web.UI.WebControls.Label lbl_no_access;
    }
}
