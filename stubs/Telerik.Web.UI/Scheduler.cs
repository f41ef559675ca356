// Stand-in for the Telerik control library: the scheduler (RadScheduler) as a month table of bound
// appointments, with navigation, an insert/edit form (the page's advanced templates or a plain form)
// and the appointment events the pages handle.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Globalization;
using System.Linq;
using System.Web.UI;
using System.Web.UI.WebControls;

namespace Telerik.Web.UI;

/// <summary>
/// Imitates a month-view scheduler: PerformDataBinding turns data rows into appointments with
/// custom attributes and resources, and view state carries them and the open form's mode, index and
/// start date across postbacks. Postback links in the rendered table change the month or open an
/// insert or edit form, built from the page's advanced template or from plain controls. Commands
/// bubbling up from that form are read back through ReadForm and raise the insert, update or delete
/// events, each of which a handler may cancel.
/// </summary>
public enum SchedulerFormMode { Hidden, Insert, Edit, AdvancedInsert, AdvancedEdit }

public class Resource
{
    public Resource(string type, object key, string text) { Type = type; Key = key; Text = text; }
    public string Type { get; }
    public object Key { get; }
    public string Text { get; }
}

public class ResourceCollection : List<Resource>
{
    public Resource GetResourceByType(string type) => Find(r => r.Type == type);
}

/// <summary>A kind of resource (e.g. "Event"): its rows, key and text fields, and the appointment field pointing at it.</summary>
public class ResourceType
{
    public string Name { get; set; } = "";
    public object DataSource { get; set; }
    public string KeyField { get; set; } = "";
    public string TextField { get; set; } = "";
    public string ForeignKeyField { get; set; } = "";
}

public class ResourceTypeCollection : List<ResourceType>
{
    public ResourceType FindByName(string name) => Find(r => r.Name == name);
}

/// <summary>Custom attribute values of an appointment by name ("" when not set).</summary>
public class AppointmentAttributeCollection
{
    internal readonly Dictionary<string, string> Values = new Dictionary<string, string>();
    public string this[string key]
    {
        get { string v; return Values.TryGetValue(key, out v) ? v : ""; }
        set { Values[key] = value; }
    }
}

public class Appointment
{
    private readonly AppointmentAttributeCollection attributes = new AppointmentAttributeCollection();
    private readonly ResourceCollection resources = new ResourceCollection();

    public object ID { get; set; }
    public string Subject { get; set; } = "";
    public string Description { get; set; } = "";
    public DateTime Start { get; set; }
    public DateTime End { get; set; }
    public TimeSpan Duration => End - Start;
    public string ToolTip { get; set; } = "";
    public Color BackColor { get; set; } = Color.Empty;
    public bool? AllowEdit { get; set; }
    public AppointmentAttributeCollection Attributes => attributes;
    public ResourceCollection Resources => resources;
}

public class AppointmentCollection : List<Appointment> { }

/// <summary>Holds the insert/edit form's controls.</summary>
public class SchedulerFormContainer : Control, INamingContainer
{
    internal SchedulerFormContainer(SchedulerFormMode mode) { Mode = mode; }
    public SchedulerFormMode Mode { get; }
}

public class SchedulerEventArgs : EventArgs
{
    public SchedulerEventArgs(Appointment appointment) { Appointment = appointment; }
    public Appointment Appointment { get; }
}

public class SchedulerFormCreatingEventArgs : EventArgs
{
    public SchedulerFormCreatingEventArgs(Appointment appointment, SchedulerFormMode mode) { Appointment = appointment; Mode = mode; }
    public Appointment Appointment { get; }
    public SchedulerFormMode Mode { get; }
    public bool Cancel { get; set; }
}

public class SchedulerFormCreatedEventArgs : EventArgs
{
    public SchedulerFormCreatedEventArgs(SchedulerFormContainer container, Appointment appointment) { Container = container; Appointment = appointment; }
    public SchedulerFormContainer Container { get; }
    public Appointment Appointment { get; }
}

public class AppointmentInsertEventArgs : EventArgs
{
    public AppointmentInsertEventArgs(Appointment appointment) { Appointment = appointment; }
    public Appointment Appointment { get; }
    public bool Cancel { get; set; }
}

public class AppointmentUpdateEventArgs : EventArgs
{
    public AppointmentUpdateEventArgs(Appointment appointment, Appointment modifiedAppointment) { Appointment = appointment; ModifiedAppointment = modifiedAppointment; }
    public Appointment Appointment { get; }
    public Appointment ModifiedAppointment { get; }
    public bool Cancel { get; set; }
}

public class AppointmentDeleteEventArgs : EventArgs
{
    public AppointmentDeleteEventArgs(Appointment appointment) { Appointment = appointment; }
    public Appointment Appointment { get; }
    public bool Cancel { get; set; }
}

public class SchedulerNavigationCompleteEventArgs : EventArgs { }

/// <summary>
/// Month view of appointments bound from DataSource by the Data*Field names. A day link opens the insert
/// form, an appointment link the edit form; the form's controls named Subject, Description, StartTime,
/// EndTime, Attr{name} and Res{resource type} give the new values.
/// </summary>
[ParseChildren(true), PersistChildren(false)]
public class RadScheduler : DataBoundControl, IPostBackEventHandler, INamingContainer
{
    private readonly AppointmentCollection appointments = new AppointmentCollection();
    private readonly ResourceTypeCollection resourceTypes = new ResourceTypeCollection();
    private SchedulerFormContainer form;
    private Appointment formAppointment;

    public string DataKeyField { get { return (string)ViewState["DataKeyField"] ?? ""; } set { ViewState["DataKeyField"] = value; } }
    public string DataStartField { get { return (string)ViewState["DataStartField"] ?? ""; } set { ViewState["DataStartField"] = value; } }
    public string DataEndField { get { return (string)ViewState["DataEndField"] ?? ""; } set { ViewState["DataEndField"] = value; } }
    public string DataSubjectField { get { return (string)ViewState["DataSubjectField"] ?? ""; } set { ViewState["DataSubjectField"] = value; } }
    public string DataDescriptionField { get { return (string)ViewState["DataDescriptionField"] ?? ""; } set { ViewState["DataDescriptionField"] = value; } }
    [TypeConverter(typeof(StringArrayConverter))]
    public string[] CustomAttributeNames { get; set; } = new string[0];

    public DateTime SelectedDate { get { return (DateTime?)ViewState["SelectedDate"] ?? DateTime.Today; } set { ViewState["SelectedDate"] = value; } }
    public TimeSpan DayStartTime { get { return (TimeSpan?)ViewState["DayStartTime"] ?? new TimeSpan(8, 0, 0); } set { ViewState["DayStartTime"] = value; } }
    public TimeSpan DayEndTime { get { return (TimeSpan?)ViewState["DayEndTime"] ?? new TimeSpan(17, 0, 0); } set { ViewState["DayEndTime"] = value; } }

    /// <summary>First day shown: the Sunday on or before the first of the selected month.</summary>
    public DateTime VisibleRangeStart
    {
        // Weeks always begin on Sunday in this stub, whereas Telerik's RadScheduler starts them on
        // the day set by its FirstDayOfWeek property.
        get { var first = new DateTime(SelectedDate.Year, SelectedDate.Month, 1); return first.AddDays(-(int)first.DayOfWeek); }
    }

    /// <summary>The day after the last day shown (the Saturday on or after the month's end).</summary>
    public DateTime VisibleRangeEnd
    {
        get { var last = new DateTime(SelectedDate.Year, SelectedDate.Month, 1).AddMonths(1).AddDays(-1); return last.AddDays(7 - (int)last.DayOfWeek); }
    }

    [PersistenceMode(PersistenceMode.InnerProperty)]
    public ResourceTypeCollection ResourceTypes => resourceTypes;
    public AppointmentCollection Appointments => appointments;

    [PersistenceMode(PersistenceMode.InnerProperty), TemplateContainer(typeof(SchedulerFormContainer))]
    public ITemplate AdvancedInsertTemplate { get; set; }
    [PersistenceMode(PersistenceMode.InnerProperty), TemplateContainer(typeof(SchedulerFormContainer))]
    public ITemplate AdvancedEditTemplate { get; set; }

    public event EventHandler<SchedulerEventArgs> AppointmentDataBound;
    public event EventHandler<AppointmentInsertEventArgs> AppointmentInsert;
    public event EventHandler<AppointmentUpdateEventArgs> AppointmentUpdate;
    public event EventHandler<AppointmentDeleteEventArgs> AppointmentDelete;
    public event EventHandler<SchedulerFormCreatingEventArgs> FormCreating;
    public event EventHandler<SchedulerFormCreatedEventArgs> FormCreated;
    public event EventHandler<SchedulerNavigationCompleteEventArgs> NavigationComplete;

    /// <summary>
    /// Each row becomes exactly one appointment, because this stub has no recurrence field;
    /// Telerik's control reads a recurrence rule field and expands it into separate occurrences.
    /// </summary>
    protected override void PerformDataBinding(IEnumerable data)
    {
        base.PerformDataBinding(data);
        appointments.Clear();
        if (data == null) return;
        foreach (object row in data)
        {
            var a = new Appointment
            {
                ID = DataKeyField.Length > 0 ? DataBinder.GetPropertyValue(row, DataKeyField) : null,
                Subject = ControlItem.FieldValue(row, DataSubjectField),
                Description = DataDescriptionField.Length > 0 ? ControlItem.FieldValue(row, DataDescriptionField) : "",
                Start = Convert.ToDateTime(DataBinder.GetPropertyValue(row, DataStartField), CultureInfo.CurrentCulture),
                End = Convert.ToDateTime(DataBinder.GetPropertyValue(row, DataEndField), CultureInfo.CurrentCulture)
            };
            foreach (var name in CustomAttributeNames) a.Attributes[name] = ControlItem.FieldValue(row, name);
            foreach (var t in resourceTypes.Where(t => t.ForeignKeyField.Length > 0))
            {
                object key = DataBinder.GetPropertyValue(row, t.ForeignKeyField);
                if (key == null || key is DBNull) continue;
                a.Resources.Add(new Resource(t.Name, key, ResourceText(t, key)));
            }
            appointments.Add(a);
            AppointmentDataBound?.Invoke(this, new SchedulerEventArgs(a));
        }
    }

    private static string ResourceText(ResourceType t, object key)
    {
        var rows = t.DataSource is IListSource ls ? ls.GetList() : t.DataSource as IEnumerable;
        if (rows == null) return Convert.ToString(key);
        foreach (object r in rows)
            if (Equals(Convert.ToString(DataBinder.GetPropertyValue(r, t.KeyField)), Convert.ToString(key)))
                return ControlItem.FieldValue(r, t.TextField);
        return Convert.ToString(key);
    }

    protected override object SaveViewState()
    {
        var list = new ArrayList();
        foreach (var a in appointments)
            list.Add(new object[] { a.ID, a.Subject, a.Description, a.Start, a.End, a.ToolTip, a.BackColor.ToArgb(), a.AllowEdit,
                a.Attributes.Values.Keys.ToArray(), a.Attributes.Values.Values.ToArray(),
                a.Resources.Select(r => new object[] { r.Type, r.Key, r.Text }).ToArray() });
        return new Pair(base.SaveViewState(), list);
    }

    protected override void LoadViewState(object savedState)
    {
        var p = (Pair)savedState;
        base.LoadViewState(p.First);
        appointments.Clear();
        foreach (object[] s in (ArrayList)p.Second)
        {
            var a = new Appointment
            {
                ID = s[0], Subject = (string)s[1], Description = (string)s[2], Start = (DateTime)s[3], End = (DateTime)s[4],
                ToolTip = (string)s[5], BackColor = (int)s[6] == 0 ? Color.Empty : Color.FromArgb((int)s[6]), AllowEdit = (bool?)s[7]
            };
            var keys = (string[])s[8]; var values = (string[])s[9];
            for (int i = 0; i < keys.Length; i++) a.Attributes[keys[i]] = values[i];
            foreach (object[] r in (object[][])s[10]) a.Resources.Add(new Resource((string)r[0], r[1], (string)r[2]));
            appointments.Add(a);
        }
    }

    private SchedulerFormMode FormMode { get { return (SchedulerFormMode?)ViewState["FormMode"] ?? SchedulerFormMode.Hidden; } set { ViewState["FormMode"] = value; } }
    private int FormIndex { get { return (int?)ViewState["FormIndex"] ?? -1; } set { ViewState["FormIndex"] = value; } }
    private DateTime FormStart { get { return (DateTime?)ViewState["FormStart"] ?? SelectedDate; } set { ViewState["FormStart"] = value; } }

    protected override void CreateChildControls()
    {
        Controls.Clear();
        form = null;
        var mode = FormMode;
        if (mode == SchedulerFormMode.Hidden) return;
        bool edit = mode == SchedulerFormMode.Edit || mode == SchedulerFormMode.AdvancedEdit;
        formAppointment = edit && FormIndex >= 0 && FormIndex < appointments.Count ? appointments[FormIndex]
            : new Appointment { Start = FormStart.Date.Add(DayStartTime), End = FormStart.Date.Add(DayStartTime).AddHours(1) };
        form = new SchedulerFormContainer(mode) { ID = "Form" };
        var template = edit ? AdvancedEditTemplate : AdvancedInsertTemplate;
        if (template != null) template.InstantiateIn(form);
        else
        {
            form.Controls.Add(new RadTextBox { ID = "Subject", Text = formAppointment.Subject });
            form.Controls.Add(new RadTextBox { ID = "Description", Text = formAppointment.Description });
            form.Controls.Add(new RadTimePicker { ID = "StartTime", SelectedDate = formAppointment.Start });
            form.Controls.Add(new RadTimePicker { ID = "EndTime", SelectedDate = formAppointment.End });
            form.Controls.Add(new LinkButton { Text = edit ? "Save" : "Insert", CommandName = edit ? "Update" : "Insert" });
            form.Controls.Add(new LinkButton { Text = "Cancel", CommandName = "Cancel", CausesValidation = false });
            if (edit) form.Controls.Add(new LinkButton { Text = "Delete", CommandName = "Delete", CausesValidation = false });
        }
        Controls.Add(form);
        FormCreated?.Invoke(this, new SchedulerFormCreatedEventArgs(form, formAppointment));
    }

    private void ShowForm(SchedulerFormMode mode, int index, DateTime start)
    {
        var appointment = index >= 0 ? appointments[index] : new Appointment { Start = start.Date.Add(DayStartTime), End = start.Date.Add(DayStartTime).AddHours(1) };
        var creating = new SchedulerFormCreatingEventArgs(appointment, mode);
        FormCreating?.Invoke(this, creating);
        if (creating.Cancel) return;
        FormMode = mode; FormIndex = index; FormStart = start;
        ChildControlsCreated = false;
        EnsureChildControls();
    }

    private void HideForm()
    {
        FormMode = SchedulerFormMode.Hidden;
        FormIndex = -1;
        Controls.Clear();
        form = null;
    }

    /// <summary>Postbacks from the month table: nav:{months}, insert:{day ticks}, edit:{index}.</summary>
    public void RaisePostBackEvent(string eventArgument)
    {
        var p = eventArgument.Split(':');
        long n = long.Parse(p[1], CultureInfo.InvariantCulture);
        switch (p[0])
        {
            case "nav":
                SelectedDate = SelectedDate.AddMonths((int)n);
                NavigationComplete?.Invoke(this, new SchedulerNavigationCompleteEventArgs());
                break;
            case "insert":
                ShowForm(AdvancedInsertTemplate != null ? SchedulerFormMode.AdvancedInsert : SchedulerFormMode.Insert, -1, new DateTime(n));
                break;
            case "edit":
                if (n < appointments.Count) ShowForm(AdvancedEditTemplate != null ? SchedulerFormMode.AdvancedEdit : SchedulerFormMode.Edit, (int)n, appointments[(int)n].Start);
                break;
        }
    }

    private void Delete(Appointment a)
    {
        var e = new AppointmentDeleteEventArgs(a);
        AppointmentDelete?.Invoke(this, e);
        if (!e.Cancel) appointments.Remove(a);
        HideForm();
    }

    protected override bool OnBubbleEvent(object source, EventArgs args)
    {
        if (!(args is CommandEventArgs ce) || form == null) return false;
        switch (ce.CommandName)
        {
            case "Insert":
                var created = ReadForm(new Appointment());
                var ins = new AppointmentInsertEventArgs(created);
                AppointmentInsert?.Invoke(this, ins);
                if (!ins.Cancel) { appointments.Add(created); HideForm(); }
                break;
            case "Update":
                var modified = ReadForm(new Appointment { ID = formAppointment.ID });
                var upd = new AppointmentUpdateEventArgs(formAppointment, modified);
                AppointmentUpdate?.Invoke(this, upd);
                if (!upd.Cancel) { int i = appointments.IndexOf(formAppointment); if (i >= 0) appointments[i] = modified; HideForm(); }
                break;
            case "Delete":
                Delete(formAppointment);
                break;
            case "Cancel":
                HideForm();
                break;
            default:
                return false;
        }
        return true;
    }

    private Appointment ReadForm(Appointment a)
    {
        a.Subject = (form.FindControl("Subject") as ITextControl)?.Text ?? formAppointment.Subject;
        a.Description = (form.FindControl("Description") as ITextControl)?.Text ?? formAppointment.Description;
        a.Start = ReadTime("StartTime", formAppointment.Start);
        a.End = ReadTime("EndTime", formAppointment.End);
        foreach (var name in CustomAttributeNames)
            a.Attributes[name] = (form.FindControl("Attr" + name) as ITextControl)?.Text ?? formAppointment.Attributes[name];
        foreach (var t in resourceTypes)
        {
            var c = form.FindControl("Res" + t.Name);
            string value = null, text = null;
            switch (c)
            {
                case RadDropDownList d: value = d.SelectedValue; text = d.SelectedItem?.Text; break;
                case RadComboBox cb: value = cb.SelectedValue; text = cb.Text; break;
                case ListControl l: value = l.SelectedValue; text = l.SelectedItem?.Text; break;
            }
            if (!string.IsNullOrEmpty(value)) a.Resources.Add(new Resource(t.Name, value, text));
            else if (formAppointment.Resources.GetResourceByType(t.Name) is Resource old) a.Resources.Add(old);
        }
        return a;
    }

    private DateTime ReadTime(string id, DateTime fallback)
    {
        switch (form.FindControl(id))
        {
            case RadTimePicker tp when tp.SelectedTime.HasValue: return fallback.Date.Add(tp.SelectedTime.Value);
            case RadPickerBase dp when dp.SelectedDate.HasValue: return dp.SelectedDate.Value;
            default: return fallback;
        }
    }

    protected override HtmlTextWriterTag TagKey => HtmlTextWriterTag.Div;

    /// <summary>
    /// Only a month grid is drawn here, and moving between months, inserting and editing all go
    /// through full postbacks; Telerik's control also offers day, week and timeline views, chosen
    /// through SelectedView.
    /// </summary>
    protected override void RenderContents(HtmlTextWriter writer)
    {
        if (form != null) { form.RenderControl(writer); return; }
        writer.RenderBeginTag(HtmlTextWriterTag.Table);
        writer.RenderBeginTag(HtmlTextWriterTag.Tr);
        RenderLink(writer, HtmlTextWriterTag.Th, "nav:-1", "<");
        writer.AddAttribute(HtmlTextWriterAttribute.Colspan, "5");
        writer.RenderBeginTag(HtmlTextWriterTag.Th);
        writer.WriteEncodedText(SelectedDate.ToString("MMMM yyyy", CultureInfo.CurrentCulture));
        writer.RenderEndTag();
        RenderLink(writer, HtmlTextWriterTag.Th, "nav:1", ">");
        writer.RenderEndTag();
        for (var week = VisibleRangeStart; week < VisibleRangeEnd; week = week.AddDays(7))
        {
            writer.RenderBeginTag(HtmlTextWriterTag.Tr);
            for (int d = 0; d < 7; d++)
            {
                var day = week.AddDays(d);
                writer.AddAttribute(HtmlTextWriterAttribute.Valign, "top");
                writer.RenderBeginTag(HtmlTextWriterTag.Td);
                RenderLink(writer, HtmlTextWriterTag.Div, "insert:" + day.Ticks.ToString(CultureInfo.InvariantCulture), day.Day.ToString(CultureInfo.InvariantCulture));
                for (int i = 0; i < appointments.Count; i++)
                {
                    var a = appointments[i];
                    if (a.Start.Date > day || (a.End > a.Start ? a.End.AddTicks(-1).Date : a.Start.Date) < day) continue;
                    if (!a.BackColor.IsEmpty) writer.AddStyleAttribute(HtmlTextWriterStyle.BackgroundColor, ColorTranslator.ToHtml(a.BackColor));
                    writer.AddAttribute(HtmlTextWriterAttribute.Title, a.ToolTip.Length > 0 ? a.ToolTip : a.Subject);
                    writer.RenderBeginTag(HtmlTextWriterTag.Div);
                    if (a.AllowEdit != false) RenderLink(writer, null, "edit:" + i, a.Subject);
                    else writer.WriteEncodedText(a.Subject);
                    writer.RenderEndTag();
                }
                writer.RenderEndTag();
            }
            writer.RenderEndTag();
        }
        writer.RenderEndTag();
    }

    private void RenderLink(HtmlTextWriter writer, HtmlTextWriterTag? wrapper, string argument, string text)
    {
        if (wrapper.HasValue) writer.RenderBeginTag(wrapper.Value);
        writer.AddAttribute(HtmlTextWriterAttribute.Href, Page.ClientScript.GetPostBackClientHyperlink(this, argument));
        writer.RenderBeginTag(HtmlTextWriterTag.A);
        writer.WriteEncodedText(text);
        writer.RenderEndTag();
        if (wrapper.HasValue) writer.RenderEndTag();
    }
}
