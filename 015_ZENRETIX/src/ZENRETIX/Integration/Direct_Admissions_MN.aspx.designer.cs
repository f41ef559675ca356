namespace ZENRETIX.Integration
{
    public partial class Direct_Admissions_MN
    {
        protected global::System.Web.UI.WebControls.PlaceHolder ph_data;

        protected global::System.Web.UI.WebControls.Panel pnl_main;

        protected global::System.Web.UI.WebControls.PlaceHolder ph_non_participating_school;

        protected global::System.Web.UI.WebControls.Label lbl_non_participating;

        protected global::System.Web.UI.WebControls.Button btn_export;

        protected global::System.Web.UI.WebControls.Label lbl_info;

        protected global::System.Web.UI.WebControls.ImageButton img_btn2;

        protected global::System.Web.UI.UpdatePanel up_main;

        protected global::System.Web.UI.WebControls.Button btn_opted_out_students;

        protected global::System.Web.UI.WebControls.Panel pnl_summary_detail;

        protected global::System.Web.UI.WebControls.Label lbl_summary;

        protected global::System.Web.UI.WebControls.Label lbl_instructions;

        protected global::System.Web.UI.WebControls.DropDownList ddl_grade;

        protected global::System.Web.UI.WebControls.GridView gv_dam;

        protected global::System.Web.UI.WebControls.PlaceHolder ph_not_allowed;

        protected global::System.Web.UI.WebControls.Label lbl_not_ready;

        protected global::Telerik.Web.UI.RadWindow rw_Opt_Out;

        protected global::System.Web.UI.UpdatePanel up_Opt_Out;

        protected global::System.Web.UI.WebControls.Panel pnl_Opt_Out;

        protected global::System.Web.UI.WebControls.GridView gv_Opt_Out;

        protected global::System.Web.UI.WebControls.Button btn_opt_out;

        protected global::System.Web.UI.WebControls.Button btn_print_opt_out;
    }
}
