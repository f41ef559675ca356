// Stand-in for the Telerik control library: the list selection controls (combo box, list box,
// drop-down list, multi-select) with their items, collections and event arguments.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Linq;
using System.Web.UI;
using System.Web.UI.WebControls;

namespace Telerik.Web.UI;

/// <summary>Item that can be selected or checked.</summary>
public abstract class SelectableItem : ControlItem
{
    public bool Selected { get; set; }
    public bool Checked { get; set; }
    public string ImageUrl { get; set; } = "";
    public string CssClass { get; set; } = "";
}

/// <summary>
/// Shared work of the list controls: binding from DataSource/DataTextField/DataValueField, selection,
/// keeping the items in view state and reading the posted selection.
/// </summary>
public abstract class ItemListControl<T> : DataBoundControl, IPostBackDataHandler where T : SelectableItem, new()
{
    private readonly IList<T> items;
    private string pendingValue;

    protected ItemListControl() { items = CreateItems(); }

    protected abstract IList<T> CreateItems();
    protected virtual void OnItemAdded(T item) { }

    internal IList<T> ItemList => items;

    private int IndexWhere(Func<T, bool> match)
    {
        for (int i = 0; i < items.Count; i++) if (match(items[i])) return i;
        return -1;
    }

    public string DataTextField { get { return (string)ViewState["DataTextField"] ?? ""; } set { ViewState["DataTextField"] = value; } }
    public string DataValueField { get { return (string)ViewState["DataValueField"] ?? ""; } set { ViewState["DataValueField"] = value; } }
    public bool AppendDataBoundItems { get { return (bool?)ViewState["AppendDataBoundItems"] ?? false; } set { ViewState["AppendDataBoundItems"] = value; } }
    public bool AutoPostBack { get { return (bool?)ViewState["AutoPostBack"] ?? false; } set { ViewState["AutoPostBack"] = value; } }

    /// <summary>Several items may be selected (else selecting one clears the others).</summary>
    protected virtual bool MultipleSelection => false;

    public virtual int SelectedIndex
    {
        get { return IndexWhere(i => i.Selected); }
        set
        {
            for (int i = 0; i < items.Count; i++) items[i].Selected = i == value;
        }
    }

    public virtual string SelectedValue
    {
        get
        {
            int i = SelectedIndex;
            return i >= 0 ? items[i].Value : "";
        }
        set
        {
            int i = IndexWhere(x => x.Value == value);
            if (i >= 0 || items.Count > 0) SelectedIndex = i;
            pendingValue = i >= 0 || items.Count > 0 ? null : value;
        }
    }

    public T SelectedItem
    {
        get { int i = SelectedIndex; return i >= 0 ? items[i] : null; }
    }

    public IList<T> SelectedItems => items.Where(i => i.Selected).ToList();
    public IList<T> CheckedItems => items.Where(i => i.Checked).ToList();

    public T FindItemByText(string text) => items.FirstOrDefault(i => i.Text == text);
    public T FindItemByValue(string value) => items.FirstOrDefault(i => i.Value == value);
    public int FindItemIndexByValue(string value) => IndexWhere(i => i.Value == value);

    protected override void PerformDataBinding(IEnumerable data)
    {
        base.PerformDataBinding(data);
        if (data == null) return;
        if (!AppendDataBoundItems) items.Clear();
        foreach (object row in data)
        {
            var item = new T
            {
                Text = ControlItem.FieldValue(row, DataTextField),
                Value = ControlItem.FieldValue(row, DataValueField.Length > 0 ? DataValueField : DataTextField),
                DataItem = row
            };
            items.Add(item);
            OnItemAdded(item);
            OnItemDataBound(item);
        }
        if (pendingValue != null) SelectedValue = pendingValue;
    }

    protected virtual void OnItemDataBound(T item) { }

    protected override object SaveViewState()
    {
        var list = new ArrayList();
        foreach (var i in items)
        {
            var attrs = i.AttributeSnapshot();
            list.Add(new object[] { i.Text, i.Value, i.Enabled, i.Visible, i.Selected, i.Checked, i.ImageUrl, i.CssClass,
                attrs.Keys.ToArray(), attrs.Values.ToArray() });
        }
        return new Triplet(base.SaveViewState(), list, pendingValue);
    }

    protected override void LoadViewState(object savedState)
    {
        if (!(savedState is Triplet t)) { base.LoadViewState(savedState); return; }
        base.LoadViewState(t.First);
        items.Clear();
        foreach (object[] s in (ArrayList)t.Second)
        {
            var item = new T
            {
                Text = (string)s[0], Value = (string)s[1], Enabled = (bool)s[2], Visible = (bool)s[3],
                Selected = (bool)s[4], Checked = (bool)s[5], ImageUrl = (string)s[6], CssClass = (string)s[7]
            };
            var keys = (string[])s[8]; var values = (string[])s[9];
            for (int k = 0; k < keys.Length; k++) item.attributeValues[keys[k]] = values[k];
            items.Add(item);
            OnItemAdded(item);
        }
        pendingValue = (string)t.Third;
    }

    protected override void OnPreRender(EventArgs e)
    {
        base.OnPreRender(e);
        Page?.RegisterRequiresPostBack(this);
    }

    /// <summary>Posted: UniqueID = selected value(s); UniqueID$check = checked values.</summary>
    public virtual bool LoadPostData(string postDataKey, NameValueCollection postCollection)
    {
        if (!IsEnabled) return false;
        string before = SelectedValue;
        string[] posted = postCollection.GetValues(UniqueID) ?? new string[0];
        if (postCollection[UniqueID + "$present"] == null) return false;
        foreach (var i in items) i.Selected = posted.Contains(i.Value);
        if (!MultipleSelection)
        {
            int first = IndexWhere(i => i.Selected);
            for (int k = 0; k < items.Count; k++) items[k].Selected = k == first;
        }
        string[] checkedValues = postCollection.GetValues(UniqueID + "$check");
        if (checkedValues != null || postCollection[UniqueID + "$checkbox"] != null)
            foreach (var i in items) i.Checked = checkedValues != null && checkedValues.Contains(i.Value);
        return before != SelectedValue;
    }

    public virtual void RaisePostDataChangedEvent() { }

    protected override HtmlTextWriterTag TagKey => HtmlTextWriterTag.Span;

    /// <summary>Renders a select element (or a check box per item when checkBoxes).</summary>
    protected void RenderItems(HtmlTextWriter writer, bool checkBoxes, int size)
    {
        writer.AddAttribute(HtmlTextWriterAttribute.Type, "hidden");
        writer.AddAttribute(HtmlTextWriterAttribute.Name, UniqueID + "$present");
        writer.AddAttribute(HtmlTextWriterAttribute.Value, "1");
        writer.RenderBeginTag(HtmlTextWriterTag.Input);
        writer.RenderEndTag();
        if (checkBoxes)
        {
            writer.AddAttribute(HtmlTextWriterAttribute.Type, "hidden");
            writer.AddAttribute(HtmlTextWriterAttribute.Name, UniqueID + "$checkbox");
            writer.AddAttribute(HtmlTextWriterAttribute.Value, "1");
            writer.RenderBeginTag(HtmlTextWriterTag.Input);
            writer.RenderEndTag();
            foreach (var i in items.Where(x => x.Visible))
            {
                writer.RenderBeginTag(HtmlTextWriterTag.Label);
                writer.AddAttribute(HtmlTextWriterAttribute.Type, "checkbox");
                writer.AddAttribute(HtmlTextWriterAttribute.Name, UniqueID + "$check");
                writer.AddAttribute(HtmlTextWriterAttribute.Value, i.Value);
                if (i.Checked) writer.AddAttribute(HtmlTextWriterAttribute.Checked, "checked");
                if (!i.Enabled || !IsEnabled) writer.AddAttribute(HtmlTextWriterAttribute.Disabled, "disabled");
                writer.RenderBeginTag(HtmlTextWriterTag.Input);
                writer.RenderEndTag();
                writer.WriteEncodedText(i.Text);
                writer.RenderEndTag();
            }
            return;
        }
        writer.AddAttribute(HtmlTextWriterAttribute.Name, UniqueID);
        writer.AddAttribute(HtmlTextWriterAttribute.Id, ClientID + "_select");
        if (MultipleSelection) writer.AddAttribute(HtmlTextWriterAttribute.Multiple, "multiple");
        if (size > 0) writer.AddAttribute(HtmlTextWriterAttribute.Size, size.ToString());
        if (!IsEnabled) writer.AddAttribute(HtmlTextWriterAttribute.Disabled, "disabled");
        if (AutoPostBack) writer.AddAttribute(HtmlTextWriterAttribute.Onchange, Page.ClientScript.GetPostBackEventReference(this, ""));
        writer.RenderBeginTag(HtmlTextWriterTag.Select);
        foreach (var i in items.Where(x => x.Visible))
        {
            writer.AddAttribute(HtmlTextWriterAttribute.Value, i.Value);
            if (i.Selected) writer.AddAttribute(HtmlTextWriterAttribute.Selected, "selected");
            if (!i.Enabled) writer.AddAttribute(HtmlTextWriterAttribute.Disabled, "disabled");
            if (i.CssClass.Length > 0) writer.AddAttribute(HtmlTextWriterAttribute.Class, i.CssClass);
            i.RenderAttributes(writer);
            writer.RenderBeginTag(HtmlTextWriterTag.Option);
            writer.WriteEncodedText(i.Text);
            writer.RenderEndTag();
        }
        writer.RenderEndTag();
    }
}

// ---- RadComboBox ----

public class RadComboBoxItem : SelectableItem { }

public class RadComboBoxItemCollection : List<RadComboBoxItem> { }

public enum RadComboBoxFilter { None, Contains, StartsWith }

public class RadComboBoxSelectedIndexChangedEventArgs : EventArgs
{
    public RadComboBoxSelectedIndexChangedEventArgs(string value) { Value = value; }
    /// <summary>The newly selected value.</summary>
    public string Value { get; }
}

public class RadComboBoxItemsRequestedEventArgs : EventArgs
{
    public string Text { get; set; } = "";
    public string Message { get; set; } = "";
}

public class RadComboBoxItemEventArgs : EventArgs
{
    public RadComboBoxItemEventArgs(RadComboBoxItem item) { Item = item; }
    public RadComboBoxItem Item { get; }
}

/// <summary>
/// Drop-down with optional typed text. With an ItemsRequested handler it also renders a text box:
/// the typed text posts back and ItemsRequested fills the items for it.
/// </summary>
public class RadComboBox : ItemListControl<RadComboBoxItem>
{
    private bool textChanged;

    protected override IList<RadComboBoxItem> CreateItems() => new RadComboBoxItemCollection();

    public RadComboBoxItemCollection Items => (RadComboBoxItemCollection)ItemList;

    /// <summary>Unselects every item and clears the typed text.</summary>
    public void ClearSelection()
    {
        foreach (var i in Items) i.Selected = false;
        ViewState["Text"] = "";
    }

    public RadComboBoxFilter Filter { get { return (RadComboBoxFilter?)ViewState["Filter"] ?? RadComboBoxFilter.None; } set { ViewState["Filter"] = value; } }
    public bool CheckBoxes { get { return (bool?)ViewState["CheckBoxes"] ?? false; } set { ViewState["CheckBoxes"] = value; } }

    /// <summary>The selected item's text, or the text typed when none is selected. Setting it selects the item of that text, if any.</summary>
    public string Text
    {
        get { var s = SelectedItem; return s != null ? s.Text : (string)ViewState["Text"] ?? ""; }
        set
        {
            ViewState["Text"] = value;
            SelectedIndex = Items.FindIndex(x => x.Text == value);
        }
    }

    public event EventHandler<RadComboBoxSelectedIndexChangedEventArgs> SelectedIndexChanged;
    public event EventHandler<RadComboBoxItemsRequestedEventArgs> ItemsRequested;
    public event EventHandler<RadComboBoxItemEventArgs> ItemDataBound;
    public event EventHandler<RadComboBoxItemEventArgs> ItemChecked;

    protected override void OnItemDataBound(RadComboBoxItem item) => ItemDataBound?.Invoke(this, new RadComboBoxItemEventArgs(item));

    public override bool LoadPostData(string postDataKey, NameValueCollection postCollection)
    {
        string oldText = Text;
        var beforeChecked = CheckedItems;
        string typed = postCollection[UniqueID + "$text"];
        bool changed = base.LoadPostData(postDataKey, postCollection);
        if (typed != null && typed != oldText)
        {
            ViewState["Text"] = typed;
            textChanged = true;
        }
        if (CheckBoxes && ItemChecked != null)
            foreach (var i in Items.Where(x => x.Checked != beforeChecked.Contains(x)).ToList())
                ItemChecked(this, new RadComboBoxItemEventArgs(i));
        return changed;
    }

    public override void RaisePostDataChangedEvent() =>
        SelectedIndexChanged?.Invoke(this, new RadComboBoxSelectedIndexChangedEventArgs(SelectedValue));

    /// <summary>
    /// Telerik raises ItemsRequested from a client callback when load-on-demand is used. This stub
    /// raises it here in PreRender on an ordinary request, and only when the list is empty or a
    /// postback brought new typed text. It passes the text kept in view state, and nothing here
    /// reads the handler's Message.
    /// </summary>
    protected override void OnPreRender(EventArgs e)
    {
        if (ItemsRequested != null && (Items.Count == 0 || textChanged))
            ItemsRequested(this, new RadComboBoxItemsRequestedEventArgs { Text = (string)ViewState["Text"] ?? "" });
        base.OnPreRender(e);
    }

    /// <summary>
    /// Telerik's combo box renders its own input and drop-down markup driven by client script. This
    /// stub writes a plain text box instead, and only when an ItemsRequested handler is attached;
    /// changing it posts back. The text box is followed by a select, or by check boxes when
    /// CheckBoxes is set.
    /// </summary>
    protected override void RenderContents(HtmlTextWriter writer)
    {
        if (ItemsRequested != null)
        {
            writer.AddAttribute(HtmlTextWriterAttribute.Type, "text");
            writer.AddAttribute(HtmlTextWriterAttribute.Name, UniqueID + "$text");
            writer.AddAttribute(HtmlTextWriterAttribute.Value, (string)ViewState["Text"] ?? "");
            writer.AddAttribute(HtmlTextWriterAttribute.Onchange, Page.ClientScript.GetPostBackEventReference(this, ""));
            writer.RenderBeginTag(HtmlTextWriterTag.Input);
            writer.RenderEndTag();
        }
        RenderItems(writer, CheckBoxes, 0);
    }
}

// ---- RadListBox ----

public class RadListBoxItem : SelectableItem
{
    internal RadListBox Owner;
    public RadListBoxItem() { }
    public RadListBoxItem(string text) { Text = text; }
    public RadListBoxItem(string text, string value) { Text = text; Value = value; }

    /// <summary>Takes the item out of its list box.</summary>
    public void Remove() => Owner?.Items.Remove(this);
}

/// <summary>Items of a list box (pages also treat it as a StateManagedCollection; its state is kept by the list box).</summary>
public class RadListBoxItemCollection : StateManagedCollection, IList<RadListBoxItem>
{
    private readonly RadListBox owner;
    internal RadListBoxItemCollection(RadListBox owner) { this.owner = owner; }
    private IList List => this;

    public RadListBoxItem this[int index] { get { return (RadListBoxItem)List[index]; } set { List[index] = value; } }
    public bool IsReadOnly => false;
    public void Add(RadListBoxItem item) { item.Owner = owner; List.Add(item); }
    public void Insert(int index, RadListBoxItem item) { item.Owner = owner; List.Insert(index, item); }
    public void RemoveAt(int index) => List.RemoveAt(index);
    public int IndexOf(RadListBoxItem item) => List.IndexOf(item);
    public bool Contains(RadListBoxItem item) => List.Contains(item);
    public void CopyTo(RadListBoxItem[] array, int arrayIndex) => base.CopyTo(array, arrayIndex);

    public bool Remove(RadListBoxItem item)
    {
        if (!List.Contains(item)) return false;
        List.Remove(item);
        item.Owner = null;
        return true;
    }

    public new IEnumerator<RadListBoxItem> GetEnumerator()
    {
        var e = base.GetEnumerator();
        while (e.MoveNext()) yield return (RadListBoxItem)e.Current;
    }

    protected override void SetDirtyObject(object o) { }
}

public class RadListBoxEventArgs : EventArgs
{
    public RadListBoxEventArgs(IList<ControlItem> items) { Items = items; }
    public IList<ControlItem> Items { get; }
}

/// <summary>Multi-row list (several items may be selected); AllowDelete adds a button removing the selected items.</summary>
public class RadListBox : ItemListControl<RadListBoxItem>, IPostBackEventHandler
{
    protected override IList<RadListBoxItem> CreateItems() => new RadListBoxItemCollection(this);
    protected override void OnItemAdded(RadListBoxItem item) => item.Owner = this;
    public RadListBoxItemCollection Items => (RadListBoxItemCollection)ItemList;

    protected override bool MultipleSelection => true;
    public bool CheckBoxes { get { return (bool?)ViewState["CheckBoxes"] ?? false; } set { ViewState["CheckBoxes"] = value; } }
    public bool AllowDelete { get { return (bool?)ViewState["AllowDelete"] ?? false; } set { ViewState["AllowDelete"] = value; } }

    public event EventHandler SelectedIndexChanged;
    public event EventHandler<RadListBoxEventArgs> Deleted;

    public override void RaisePostDataChangedEvent() => SelectedIndexChanged?.Invoke(this, EventArgs.Empty);

    public void RaisePostBackEvent(string eventArgument)
    {
        if (eventArgument != "delete") return;
        var removed = Items.Where(i => i.Selected).ToList();
        foreach (var i in removed) Items.Remove(i);
        Deleted?.Invoke(this, new RadListBoxEventArgs(removed.Cast<ControlItem>().ToList()));
    }

    /// <summary>
    /// Telerik renders the list box as its own list markup with client-side selection. This stub
    /// renders a multiple select whose size is the item count, never below 4. When AllowDelete is
    /// set it adds a button that posts back "delete", so RaisePostBackEvent removes the selected
    /// items on the server and raises Deleted.
    /// </summary>
    protected override void RenderContents(HtmlTextWriter writer)
    {
        RenderItems(writer, CheckBoxes, Math.Max(Items.Count, 4));
        if (!AllowDelete) return;
        writer.AddAttribute(HtmlTextWriterAttribute.Type, "button");
        writer.AddAttribute(HtmlTextWriterAttribute.Onclick, Page.ClientScript.GetPostBackEventReference(this, "delete"));
        writer.RenderBeginTag(HtmlTextWriterTag.Button);
        writer.Write("Delete");
        writer.RenderEndTag();
    }
}

// ---- RadDropDownList ----

public class DropDownListItem : SelectableItem
{
    public DropDownListItem() { }
    public DropDownListItem(string text, string value) { Text = text; Value = value; }
}

public class DropDownListItemCollection : List<DropDownListItem> { }

public class RadDropDownList : ItemListControl<DropDownListItem>
{
    protected override IList<DropDownListItem> CreateItems() => new DropDownListItemCollection();

    public DropDownListItemCollection Items => (DropDownListItemCollection)ItemList;
    public string OnClientSelectedIndexChanged { get { return (string)ViewState["OnClientSelectedIndexChanged"] ?? ""; } set { ViewState["OnClientSelectedIndexChanged"] = value; } }
    public bool EnableScreenBoundaryDetection { get { return (bool?)ViewState["EnableScreenBoundaryDetection"] ?? true; } set { ViewState["EnableScreenBoundaryDetection"] = value; } }

    protected override void AddAttributesToRender(HtmlTextWriter writer)
    {
        base.AddAttributesToRender(writer);
        if (OnClientSelectedIndexChanged.Length > 0) writer.AddAttribute("data-onchange", OnClientSelectedIndexChanged);
    }

    /// <summary>
    /// Telerik's drop-down list renders its own markup rather than a select element. This stub
    /// renders a single-selection select, and OnClientSelectedIndexChanged only becomes a
    /// data-onchange attribute on the outer span, which nothing here runs.
    /// </summary>
    protected override void RenderContents(HtmlTextWriter writer) => RenderItems(writer, false, 0);
}

// ---- RadMultiSelect ----

public class MultiSelectItem : SelectableItem
{
    public MultiSelectItem() { }
}

public class MultiSelectItemCollection : List<MultiSelectItem>
{
    public MultiSelectItem FindChildByValue(string value) => Find(i => i.Value == value);
}

public class MultiSelectClientEvents
{
    public string OnChange { get; set; } = "";
}

/// <summary>Multiple selection list; Value holds the selected values.</summary>
public class RadMultiSelect : ItemListControl<MultiSelectItem>
{
    private readonly MultiSelectClientEvents clientEvents = new MultiSelectClientEvents();

    protected override IList<MultiSelectItem> CreateItems() => new MultiSelectItemCollection();

    public MultiSelectItemCollection Items => (MultiSelectItemCollection)ItemList;
    protected override bool MultipleSelection => true;
    public double MaxSelectedItems { get { return (double?)ViewState["MaxSelectedItems"] ?? 0; } set { ViewState["MaxSelectedItems"] = value; } }
    public string NoDataTemplate { get { return (string)ViewState["NoDataTemplate"] ?? ""; } set { ViewState["NoDataTemplate"] = value; } }
    public MultiSelectClientEvents ClientEvents => clientEvents;

    public IEnumerable<object> Value
    {
        get { return Items.Where(i => i.Selected).Select(i => (object)i.Value).ToList(); }
        set
        {
            var values = value == null ? new List<string>() : value.Select(v => Convert.ToString(v)).ToList();
            foreach (var i in Items) i.Selected = values.Contains(i.Value);
        }
    }

    protected override void AddAttributesToRender(HtmlTextWriter writer)
    {
        base.AddAttributesToRender(writer);
        if (clientEvents.OnChange.Length > 0) writer.AddAttribute("data-onchange", clientEvents.OnChange);
        if (MaxSelectedItems > 0) writer.AddAttribute("data-max-selected", MaxSelectedItems.ToString());
    }

    /// <summary>
    /// When there are no items, this stub writes NoDataTemplate as raw HTML rather than
    /// instantiating a template. In that case it also skips the hidden $present field, so
    /// LoadPostData returns false on the next postback and leaves the selection untouched.
    /// </summary>
    protected override void RenderContents(HtmlTextWriter writer)
    {
        if (Items.Count == 0) { writer.Write(NoDataTemplate); return; }
        RenderItems(writer, false, 0);
    }
}
