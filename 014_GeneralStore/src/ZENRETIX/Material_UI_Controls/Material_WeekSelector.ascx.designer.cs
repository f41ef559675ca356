namespace ZENRETIX.Material_UI_Controls
{
    public partial class Material_WeekSelector
    {
        protected global::System.Web.UI.UpdatePanel up_week_wrapper;

        protected global::System.Web.UI.WebControls.HiddenField hdn_SelectedDays;

        protected global::System.Web.UI.WebControls.HiddenField hdn_Enabled;

        protected global::System.Web.UI.WebControls.Button btnSunday;

        protected global::System.Web.UI.WebControls.Button btnMonday;

        protected global::System.Web.UI.WebControls.Button btnTuesday;

        protected global::System.Web.UI.WebControls.Button btnWednesday;

        protected global::System.Web.UI.WebControls.Button btnThursday;

        protected global::System.Web.UI.WebControls.Button btnFriday;

        protected global::System.Web.UI.WebControls.Button btnSaturday;
    }
}
