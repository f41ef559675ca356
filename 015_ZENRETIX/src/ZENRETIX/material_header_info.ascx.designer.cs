namespace ZENRETIX
{
    public partial class material_header_info
    {
        protected global::System.Web.UI.WebControls.Panel pnl_header_info;

        protected global::System.Web.UI.WebControls.Label lbl_school_year;

        protected global::System.Web.UI.WebControls.Label lbl_school_name;

        protected global::System.Web.UI.WebControls.Label lbl_day;

        protected global::System.Web.UI.WebControls.PlaceHolder ph_term_dates;

        protected global::System.Web.UI.WebControls.Label lbl_term_dates;
    }
}
