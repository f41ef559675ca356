/*
 * Wraps a calendar in an update panel, with an overlay panel that covers it while disabled, and
 * lets the host replace its selected dates.
 */
using System;
using System.Collections.Generic;
using Telerik.Web.UI.Calendar;

namespace ZENRETIX.Material_UI_Controls
{
    public partial class Material_Calendar : System.Web.UI.UserControl
    {
        protected void Page_Load(object sender, EventArgs e)
        {

        }

        protected void Calendar_SelectionChanged(object sender, SelectedDatesEventArgs e)
        {
        }
        /// <summary>
        /// Passing false shows the overlay that blocks the calendar; passing true hides it.
        /// </summary>
        public void IsCalendarEnabled(bool value)
        {
            pnl_calendar_overlay.Visible = !value;
        }

        /// <summary>
        /// A null or empty list leaves the current selection untouched. Otherwise the selection is
        /// replaced, and the view moves to the list's first entry, which is not necessarily the
        /// earliest date.
        /// </summary>
        public void SetSelectedDates(List<DateTime> dates)
        {
            if (dates == null || dates.Count == 0)
                return;

            CalendarControl.SelectedDates.Clear();

            foreach (var date in dates)
                CalendarControl.SelectedDates.Add(new Telerik.Web.UI.RadDate(date));
            CalendarControl.FocusedDate = dates[0];
            up_calendar.Update();
        }
    }
}
