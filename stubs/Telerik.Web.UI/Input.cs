// Stand-in for the Telerik control library: text inputs (text box, numeric, masked) and the
// date/time pickers and calendar with their event arguments.
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Globalization;
using System.Web.UI;
using System.Web.UI.WebControls;
using Telerik.Web.UI.Calendar;

namespace Telerik.Web.UI
{
    /// <summary>Base of the text inputs: a TextBox whose Text is kept across postbacks.</summary>
    public class RadInputControl : TextBox { }

    public class PasswordStrengthSettings
    {
        public string CalculationWeightings { get; set; } = "";
        public bool RequiresUpperAndLowerCaseCharacters { get; set; }
        public int MinimumUpperCaseCharacters { get; set; }
        public int MinimumLowerCaseCharacters { get; set; }
        public int MinimumNumericCharacters { get; set; }
        public int MinimumSymbolCharacters { get; set; }
        public int PreferredPasswordLength { get; set; }
        public bool ShowIndicator { get; set; }
    }

    /// <summary>Text box; with ShowIndicator its password rules travel as data attributes for the page script.</summary>
    public class RadTextBox : RadInputControl
    {
        private readonly PasswordStrengthSettings passwordStrengthSettings = new PasswordStrengthSettings();

        public PasswordStrengthSettings PasswordStrengthSettings => passwordStrengthSettings;

        protected override void AddAttributesToRender(HtmlTextWriter writer)
        {
            base.AddAttributesToRender(writer);
            var s = passwordStrengthSettings;
            if (!s.ShowIndicator) return;
            // The password rules are only written out as data-pw-* attributes for page script to
            // read; Telerik's RadTextBox draws its strength indicator with its own client script
            // instead.
            writer.AddAttribute("data-pw-length", s.PreferredPasswordLength.ToString(CultureInfo.InvariantCulture));
            writer.AddAttribute("data-pw-upper", s.MinimumUpperCaseCharacters.ToString(CultureInfo.InvariantCulture));
            writer.AddAttribute("data-pw-lower", s.MinimumLowerCaseCharacters.ToString(CultureInfo.InvariantCulture));
            writer.AddAttribute("data-pw-numeric", s.MinimumNumericCharacters.ToString(CultureInfo.InvariantCulture));
            writer.AddAttribute("data-pw-symbol", s.MinimumSymbolCharacters.ToString(CultureInfo.InvariantCulture));
            writer.AddAttribute("data-pw-mixedcase", s.RequiresUpperAndLowerCaseCharacters ? "1" : "0");
            writer.AddAttribute("data-pw-weightings", s.CalculationWeightings);
        }
    }

    /// <summary>Number input; Value is the text as a number, held between MinValue and MaxValue.</summary>
    public class RadNumericTextBox : RadInputControl
    {
        /// <summary>
        /// With no value set, MinValue and MaxValue fall back to double.MinValue and
        /// double.MaxValue in this stub, whereas Telerik's RadNumericTextBox defaults to
        /// -70368744177664 and 70368744177664.
        /// </summary>
        public double MinValue { get { return (double?)ViewState["MinValue"] ?? double.MinValue; } set { ViewState["MinValue"] = value; } }
        public double MaxValue { get { return (double?)ViewState["MaxValue"] ?? double.MaxValue; } set { ViewState["MaxValue"] = value; } }

        public double? Value
        {
            get
            {
                double d;
                if (!double.TryParse(Text, NumberStyles.Any, CultureInfo.CurrentCulture, out d)) return null;
                return Math.Min(Math.Max(d, MinValue), MaxValue);
            }
            set { Text = value.HasValue ? value.Value.ToString(CultureInfo.CurrentCulture) : ""; }
        }

        protected override void AddAttributesToRender(HtmlTextWriter writer)
        {
            base.AddAttributesToRender(writer);
            writer.AddAttribute("inputmode", "decimal");
            if (ViewState["MinValue"] != null) writer.AddAttribute("data-min", MinValue.ToString(CultureInfo.InvariantCulture));
            if (ViewState["MaxValue"] != null) writer.AddAttribute("data-max", MaxValue.ToString(CultureInfo.InvariantCulture));
        }
    }

    public class RadMaskedTextBox : RadInputControl { }

    public class PopupButton
    {
        public bool Visible { get; set; } = true;
    }

    public class DateInput
    {
        internal Func<string> Display;
        public string DisplayText => Display();
    }

    /// <summary>Shared work of the pickers: one text input parsed into SelectedDate and kept across postbacks.</summary>
    public abstract class RadPickerBase : WebControl, IPostBackDataHandler
    {
        private readonly PopupButton popupButton = new PopupButton();
        private readonly DateInput dateInput = new DateInput();

        /// <summary>
        /// DisplayText here is always SelectedDate in the fixed invariant yyyy-MM-dd or HH:mm form,
        /// while Telerik's DateInput formats its display text with its display format and culture.
        /// </summary>
        protected RadPickerBase() : base(HtmlTextWriterTag.Span) { dateInput.Display = () => Format(SelectedDate); }

        public DateInput DateInput => dateInput;
        protected PopupButton PopupButton => popupButton;

        public DateTime? SelectedDate { get { return (DateTime?)ViewState["SelectedDate"]; } set { ViewState["SelectedDate"] = value; } }
        public DateTime MinDate { get { return (DateTime?)ViewState["MinDate"] ?? new DateTime(1980, 1, 1); } set { ViewState["MinDate"] = value; } }
        public bool ShowPopupOnFocus { get { return (bool?)ViewState["ShowPopupOnFocus"] ?? false; } set { ViewState["ShowPopupOnFocus"] = value; } }
        public bool AutoPostBack { get { return (bool?)ViewState["AutoPostBack"] ?? false; } set { ViewState["AutoPostBack"] = value; } }
        public bool IsEmpty => !SelectedDate.HasValue;

        public event EventHandler<SelectedDateChangedEventArgs> SelectedDateChanged;

        public void Clear() => SelectedDate = null;

        protected abstract string InputType { get; }
        protected abstract string Format(DateTime? value);
        protected abstract DateTime? Parse(string posted);

        private DateTime? oldDate;

        protected override void OnPreRender(EventArgs e) { base.OnPreRender(e); Page?.RegisterRequiresPostBack(this); }

        public bool LoadPostData(string postDataKey, NameValueCollection postCollection)
        {
            string posted = postCollection[UniqueID];
            if (posted == null || !IsEnabled) return false;
            oldDate = SelectedDate;
            DateTime? now = posted.Trim().Length == 0 ? null : Parse(posted.Trim());
            if (now.HasValue && now.Value < MinDate) now = MinDate;
            if (now == oldDate) return false;
            SelectedDate = now;
            return true;
        }

        public void RaisePostDataChangedEvent() => SelectedDateChanged?.Invoke(this, new SelectedDateChangedEventArgs(oldDate, SelectedDate));

        /// <summary>
        /// The stub renders one native HTML input, of type date or time while the popup button is
        /// visible, and no popup calendar, unlike Telerik's picker, which renders a text input with
        /// a popup button.
        /// </summary>
        protected override void RenderContents(HtmlTextWriter writer)
        {
            writer.AddAttribute(HtmlTextWriterAttribute.Type, popupButton.Visible || ShowPopupOnFocus ? InputType : "text");
            writer.AddAttribute(HtmlTextWriterAttribute.Name, UniqueID);
            writer.AddAttribute(HtmlTextWriterAttribute.Id, ClientID + "_input");
            writer.AddAttribute(HtmlTextWriterAttribute.Value, Format(SelectedDate));
            if (InputType == "date" && ViewState["MinDate"] != null) writer.AddAttribute("min", Format(MinDate));
            if (!IsEnabled) writer.AddAttribute(HtmlTextWriterAttribute.Disabled, "disabled");
            if (AutoPostBack) writer.AddAttribute(HtmlTextWriterAttribute.Onchange, Page.ClientScript.GetPostBackEventReference(this, ""));
            writer.RenderBeginTag(HtmlTextWriterTag.Input);
            writer.RenderEndTag();
        }
    }

    /// <summary>Date input (yyyy-MM-dd as an HTML date field).</summary>
    public class RadDatePicker : RadPickerBase
    {
        public PopupButton DatePopupButton => PopupButton;
        protected override string InputType => "date";
        protected override string Format(DateTime? value) => value.HasValue ? value.Value.ToString("yyyy-MM-dd", CultureInfo.InvariantCulture) : "";

        protected override DateTime? Parse(string posted)
        {
            DateTime d;
            if (DateTime.TryParseExact(posted, "yyyy-MM-dd", CultureInfo.InvariantCulture, DateTimeStyles.None, out d)) return d;
            return DateTime.TryParse(posted, CultureInfo.CurrentCulture, DateTimeStyles.None, out d) ? d.Date : (DateTime?)null;
        }
    }

    public class TimeViewDataList
    {
        public object DataSource { get; set; }
    }

    /// <summary>The list of times offered, from StartTime to EndTime by Interval.</summary>
    public class TimeView
    {
        private readonly TimeViewDataList dataList = new TimeViewDataList();
        public TimeSpan Interval { get; set; } = new TimeSpan(1, 0, 0);
        public TimeSpan StartTime { get; set; } = TimeSpan.Zero;
        public TimeSpan EndTime { get; set; } = new TimeSpan(23, 59, 59);
        public RepeatDirection RenderDirection { get; set; } = RepeatDirection.Horizontal;
        public TimeViewDataList DataList => dataList;
    }

    /// <summary>Time input (HH:mm); SelectedTime is the time of SelectedDate.</summary>
    public class RadTimePicker : RadPickerBase
    {
        private readonly TimeView timeView = new TimeView();

        public TimeView TimeView => timeView;
        public PopupButton TimePopupButton => PopupButton;

        public TimeSpan? SelectedTime
        {
            get { return SelectedDate?.TimeOfDay; }
            set { SelectedDate = value.HasValue ? DateTime.Today.Add(value.Value) : (DateTime?)null; }
        }

        protected override string InputType => "time";
        protected override string Format(DateTime? value) => value.HasValue ? value.Value.ToString("HH:mm", CultureInfo.InvariantCulture) : "";

        protected override DateTime? Parse(string posted)
        {
            DateTime d;
            if (DateTime.TryParseExact(posted, new[] { "HH:mm", "HH:mm:ss", "h:mm tt" }, CultureInfo.InvariantCulture, DateTimeStyles.None, out d))
                return (SelectedDate?.Date ?? DateTime.Today).Add(d.TimeOfDay);
            return DateTime.TryParse(posted, out d) ? d : (DateTime?)null;
        }

        /// <summary>
        /// In place of Telerik's text input with a popup time view, this stub renders a select list
        /// of the TimeView times; option values keep only hours and minutes, so the seconds of
        /// SelectedTime are lost on the next postback.
        /// </summary>
        protected override void RenderContents(HtmlTextWriter writer)
        {
            writer.AddAttribute(HtmlTextWriterAttribute.Name, UniqueID);
            writer.AddAttribute(HtmlTextWriterAttribute.Id, ClientID + "_input");
            if (!IsEnabled) writer.AddAttribute(HtmlTextWriterAttribute.Disabled, "disabled");
            if (AutoPostBack) writer.AddAttribute(HtmlTextWriterAttribute.Onchange, Page.ClientScript.GetPostBackEventReference(this, ""));
            writer.RenderBeginTag(HtmlTextWriterTag.Select);
            writer.RenderBeginTag(HtmlTextWriterTag.Option);
            writer.RenderEndTag();
            string current = Format(SelectedDate);
            var step = timeView.Interval > TimeSpan.Zero ? timeView.Interval : new TimeSpan(1, 0, 0);
            var times = new List<TimeSpan>();
            for (var t = timeView.StartTime; t <= timeView.EndTime && t < TimeSpan.FromDays(1); t += step) times.Add(t);
            // A time off the interval grid is still offered, so it survives the next postback.
            if (SelectedTime.HasValue && !times.Contains(new TimeSpan(SelectedTime.Value.Hours, SelectedTime.Value.Minutes, 0)))
            {
                times.Add(new TimeSpan(SelectedTime.Value.Hours, SelectedTime.Value.Minutes, 0));
                times.Sort();
            }
            foreach (var t in times)
            {
                string v = DateTime.Today.Add(t).ToString("HH:mm", CultureInfo.InvariantCulture);
                writer.AddAttribute(HtmlTextWriterAttribute.Value, v);
                if (v == current) writer.AddAttribute(HtmlTextWriterAttribute.Selected, "selected");
                writer.RenderBeginTag(HtmlTextWriterTag.Option);
                writer.WriteEncodedText(DateTime.Today.Add(t).ToShortTimeString());
                writer.RenderEndTag();
            }
            writer.RenderEndTag();
        }
    }

    public class RadDate
    {
        public RadDate(DateTime date) { Date = date; }
        public DateTime Date { get; }
    }

    public class DateTimeCollection : List<RadDate> { }

    /// <summary>Month calendar: days post back and toggle in SelectedDates; DayRender lets the page dress each day cell.</summary>
    public class RadCalendar : WebControl, IPostBackEventHandler
    {
        private readonly DateTimeCollection selectedDates = new DateTimeCollection();

        public RadCalendar() : base(HtmlTextWriterTag.Table) { }

        public DateTimeCollection SelectedDates => selectedDates;
        public DateTime FocusedDate { get { return (DateTime?)ViewState["FocusedDate"] ?? DateTime.Today; } set { ViewState["FocusedDate"] = value; } }

        public Telerik.Web.UI.Calendar.View.MonthView CalendarView => new Telerik.Web.UI.Calendar.View.MonthView(FocusedDate);

        public event EventHandler<SelectedDatesEventArgs> SelectionChanged;
        public event EventHandler<Telerik.Web.UI.Calendar.DayRenderEventArgs> DayRender;

        protected override object SaveViewState()
        {
            var ticks = new long[selectedDates.Count];
            for (int i = 0; i < ticks.Length; i++) ticks[i] = selectedDates[i].Date.Ticks;
            return new Pair(base.SaveViewState(), ticks);
        }

        protected override void LoadViewState(object savedState)
        {
            var p = (Pair)savedState;
            base.LoadViewState(p.First);
            selectedDates.Clear();
            foreach (long t in (long[])p.Second) selectedDates.Add(new RadDate(new DateTime(t)));
        }

        public void RaisePostBackEvent(string eventArgument)
        {
            if (eventArgument.StartsWith("m", StringComparison.Ordinal))
            {
                FocusedDate = FocusedDate.AddMonths(int.Parse(eventArgument.Substring(1), CultureInfo.InvariantCulture));
                return;
            }
            var day = new DateTime(long.Parse(eventArgument, CultureInfo.InvariantCulture));
            int i = selectedDates.FindIndex(d => d.Date == day);
            if (i >= 0) selectedDates.RemoveAt(i);
            else selectedDates.Add(new RadDate(day));
            SelectionChanged?.Invoke(this, new SelectedDatesEventArgs(selectedDates));
        }

        protected override void RenderContents(HtmlTextWriter writer)
        {
            var view = CalendarView;
            writer.RenderBeginTag(HtmlTextWriterTag.Tr);
            RenderNav(writer, "m-1", "<");
            writer.AddAttribute(HtmlTextWriterAttribute.Colspan, "5");
            writer.RenderBeginTag(HtmlTextWriterTag.Th);
            writer.WriteEncodedText(view.MonthStartDate.ToString("MMMM yyyy", CultureInfo.CurrentCulture));
            writer.RenderEndTag();
            RenderNav(writer, "m1", ">");
            writer.RenderEndTag();
            // Weeks here always start on Sunday, whatever the culture, whereas Telerik's
            // RadCalendar takes its first weekday from its FirstDayOfWeek setting or the culture.
            var start = view.MonthStartDate.AddDays(-(int)view.MonthStartDate.DayOfWeek);
            for (var week = start; week <= view.MonthEndDate; week = week.AddDays(7))
            {
                writer.RenderBeginTag(HtmlTextWriterTag.Tr);
                for (int d = 0; d < 7; d++)
                {
                    var date = week.AddDays(d);
                    var cell = new TableCell();
                    var link = new HyperLink
                    {
                        Text = date.Day.ToString(CultureInfo.InvariantCulture),
                        NavigateUrl = Page.ClientScript.GetPostBackClientHyperlink(this, date.Ticks.ToString(CultureInfo.InvariantCulture))
                    };
                    cell.Controls.Add(link);
                    if (selectedDates.Exists(x => x.Date == date)) cell.CssClass = "rcSelected";
                    if (date.Month != view.MonthStartDate.Month) cell.CssClass += " rcOtherMonth";
                    DayRender?.Invoke(this, new Telerik.Web.UI.Calendar.DayRenderEventArgs(cell, new RadCalendarDay(date)));
                    cell.RenderControl(writer);
                }
                writer.RenderEndTag();
            }
        }

        private void RenderNav(HtmlTextWriter writer, string arg, string text)
        {
            writer.RenderBeginTag(HtmlTextWriterTag.Th);
            writer.AddAttribute(HtmlTextWriterAttribute.Href, Page.ClientScript.GetPostBackClientHyperlink(this, arg));
            writer.RenderBeginTag(HtmlTextWriterTag.A);
            writer.WriteEncodedText(text);
            writer.RenderEndTag();
            writer.RenderEndTag();
        }
    }

    public class RadCalendarDay
    {
        public RadCalendarDay(DateTime date) { Date = date; }
        public DateTime Date { get; }
    }
}

namespace Telerik.Web.UI.Calendar
{
    public class SelectedDateChangedEventArgs : EventArgs
    {
        public SelectedDateChangedEventArgs(DateTime? oldDate, DateTime? newDate) { OldDate = oldDate; NewDate = newDate; }
        public DateTime? OldDate { get; }
        public DateTime? NewDate { get; }
    }

    public class SelectedDatesEventArgs : EventArgs
    {
        public SelectedDatesEventArgs(DateTimeCollection selectedDates) { SelectedDates = selectedDates; }
        public DateTimeCollection SelectedDates { get; }
    }

    public class DayRenderEventArgs : EventArgs
    {
        public DayRenderEventArgs(TableCell cell, RadCalendarDay day) { Cell = cell; Day = day; }
        public TableCell Cell { get; }
        public RadCalendarDay Day { get; }
    }
}

namespace Telerik.Web.UI.Calendar.View
{
    public class MonthView
    {
        public MonthView(DateTime focused)
        {
            MonthStartDate = new DateTime(focused.Year, focused.Month, 1);
            MonthEndDate = MonthStartDate.AddMonths(1).AddDays(-1);
        }
        public DateTime MonthStartDate { get; }
        public DateTime MonthEndDate { get; }
    }
}
