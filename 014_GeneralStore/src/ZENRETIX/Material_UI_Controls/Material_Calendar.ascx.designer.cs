namespace ZENRETIX.Material_UI_Controls
{
    public partial class Material_Calendar
    {
        protected global::System.Web.UI.UpdatePanel up_calendar;
        protected global::System.Web.UI.WebControls.Panel pnl_calendar_overlay;
        protected global::Telerik.Web.UI.RadCalendar CalendarControl;
    }
}
