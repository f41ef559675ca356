// Stand-in for the Telerik control library: the templated list view (RadListView), its items and
// event arguments. Items are created from templates, re-created on postback from view state, and
// buttons inside them raise ItemCommand plus the built-in edit/insert/cancel commands.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Web.UI;
using System.Web.UI.WebControls;

namespace Telerik.Web.UI;

public enum RadListViewInsertItemPosition { None, FirstItem, LastItem }

public enum RadListViewItemType { DataItem, EditItem, InsertItem, EmptyItem }

/// <summary>An item of the list view (naming container of its template's controls).</summary>
public class RadListViewItem : Control, INamingContainer, IDataItemContainer
{
    // Lets <%# Eval(...) %> in the templates read this item's data.
    object IDataItemContainer.DataItem => (this as RadListViewDataItem)?.DataItem;
    int IDataItemContainer.DataItemIndex => (this as RadListViewEditableItem)?.DataItemIndex ?? -1;
    int IDataItemContainer.DisplayIndex => (this as RadListViewEditableItem)?.DisplayIndex ?? -1;

    internal RadListViewItem(RadListView owner, RadListViewItemType itemType) { OwnerListView = owner; ItemType = itemType; }

    internal RadListView OwnerListView { get; }
    public RadListViewItemType ItemType { get; }
    public bool IsInEditMode => ItemType == RadListViewItemType.EditItem || ItemType == RadListViewItemType.InsertItem;

    /// <summary>Puts a data item in (or out of) edit mode from the next binding on; the insert item closes on false.</summary>
    public bool Edit
    {
        get
        {
            return this is RadListViewEditableItem e && e.DataItemIndex >= 0 ? OwnerListView.EditIndexes.Contains(e.DataItemIndex)
                : ItemType == RadListViewItemType.InsertItem;
        }
        set
        {
            if (!(this is RadListViewEditableItem item)) return;
            if (item.DataItemIndex < 0) { if (!value) OwnerListView.ShowInsertItem(RadListViewInsertItemPosition.None); return; }
            var e = OwnerListView.EditIndexes;
            if (value && !e.Contains(item.DataItemIndex)) e.Add(item.DataItemIndex);
            if (!value) e.Remove(item.DataItemIndex);
        }
    }

    protected override bool OnBubbleEvent(object source, EventArgs args)
    {
        if (!(args is CommandEventArgs ce)) return false;
        RaiseBubbleEvent(this, new RadListViewCommandEventArgs(this, source, ce));
        return true;
    }
}

public class RadListViewEditableItem : RadListViewItem
{
    internal RadListViewEditableItem(RadListView owner, RadListViewItemType itemType, int index) : base(owner, itemType)
    {
        DataItemIndex = index;
        DisplayIndex = index;
    }
    public int DataItemIndex { get; }
    public int DisplayIndex { get; }
}

public class RadListViewDataItem : RadListViewEditableItem
{
    internal RadListViewDataItem(RadListView owner, RadListViewItemType itemType, int index) : base(owner, itemType, index) { }

    public object DataItem { get; set; }

    public bool Selected
    {
        get { return OwnerListView.SelectedIndexes.Contains(DataItemIndex); }
        set
        {
            var s = OwnerListView.SelectedIndexes;
            if (value && !s.Contains(DataItemIndex)) s.Add(DataItemIndex);
            if (!value) s.Remove(DataItemIndex);
        }
    }
}

public class RadListViewItemEventArgs : EventArgs
{
    public RadListViewItemEventArgs(RadListViewItem item) { Item = item; }
    public RadListViewItem Item { get; }
}

public class RadListViewCommandEventArgs : CommandEventArgs
{
    public RadListViewCommandEventArgs(RadListViewItem item, object commandSource, CommandEventArgs originalArgs) : base(originalArgs)
    {
        ListViewItem = item;
        CommandSource = commandSource;
    }
    public RadListViewItem ListViewItem { get; }
    public object CommandSource { get; }
    public bool Canceled { get; set; }
}

/// <summary>
/// Templated repeater: ItemTemplate (AlternatingItemTemplate), EditItemTemplate, InsertItemTemplate,
/// EmptyDataTemplate, and an optional LayoutTemplate holding a placeholder named ItemPlaceholderID.
/// </summary>
[ParseChildren(true), PersistChildren(false)]
public class RadListView : CompositeDataBoundControl
{
    private readonly List<RadListViewDataItem> items = new List<RadListViewDataItem>();
    private List<int> editIndexes = new List<int>();
    private List<int> selectedIndexes = new List<int>();

    [PersistenceMode(PersistenceMode.InnerProperty), TemplateContainer(typeof(RadListViewDataItem))]
    public ITemplate ItemTemplate { get; set; }
    [PersistenceMode(PersistenceMode.InnerProperty), TemplateContainer(typeof(RadListViewDataItem))]
    public ITemplate EditItemTemplate { get; set; }
    [PersistenceMode(PersistenceMode.InnerProperty), TemplateContainer(typeof(RadListViewEditableItem))]
    public ITemplate InsertItemTemplate { get; set; }
    [PersistenceMode(PersistenceMode.InnerProperty), TemplateContainer(typeof(RadListViewItem))]
    public ITemplate EmptyDataTemplate { get; set; }
    [PersistenceMode(PersistenceMode.InnerProperty), TemplateContainer(typeof(RadListView))]
    public ITemplate LayoutTemplate { get; set; }
    public string ItemPlaceholderID { get { return (string)ViewState["ItemPlaceholderID"] ?? "itemPlaceholder"; } set { ViewState["ItemPlaceholderID"] = value; } }

    public IList<RadListViewDataItem> Items => items;
    public IList<RadListViewDataItem> EditItems => items.Where(i => i.IsInEditMode).ToList();
    public IList<RadListViewDataItem> SelectedItems => items.Where(i => i.Selected).ToList();
    public List<int> EditIndexes => editIndexes;
    internal List<int> SelectedIndexes => selectedIndexes;

    private RadListViewInsertItemPosition InsertPosition
    {
        get { return (RadListViewInsertItemPosition?)ViewState["InsertPosition"] ?? RadListViewInsertItemPosition.None; }
        set { ViewState["InsertPosition"] = value; }
    }

    public event EventHandler<RadListViewCommandEventArgs> ItemCommand;
    public event EventHandler<RadListViewItemEventArgs> ItemCreated;
    public event EventHandler<RadListViewItemEventArgs> ItemDataBound;

    public void ShowInsertItem(RadListViewInsertItemPosition position) => InsertPosition = position;
    public void ClearSelectedItems() => selectedIndexes.Clear();

    /// <summary>Binds the data source set in this request again so the edit, insert and selection changes show.</summary>
    public void Rebind()
    {
        // Rebind does nothing unless DataSource or DataSourceID was set in this request, unlike
        // Telerik's RadListView, whose Rebind raises NeedDataSource to get the data again.
        if (DataSource != null || !string.IsNullOrEmpty(DataSourceID)) DataBind();
    }

    protected override object SaveViewState() =>
        new Triplet(base.SaveViewState(), editIndexes.ToArray(), selectedIndexes.ToArray());

    protected override void LoadViewState(object savedState)
    {
        var t = (Triplet)savedState;
        base.LoadViewState(t.First);
        editIndexes = ((int[])t.Second).ToList();
        selectedIndexes = ((int[])t.Third).ToList();
    }

    protected override void PerformDataBinding(IEnumerable data)
    {
        ViewState["Layout"] = new object[] { editIndexes.ToArray(), InsertPosition };
        base.PerformDataBinding(data);
    }

    protected override int CreateChildControls(IEnumerable dataSource, bool dataBinding)
    {
        items.Clear();
        var layout = (object[])ViewState["Layout"] ?? new object[] { editIndexes.ToArray(), InsertPosition };
        var edits = (int[])layout[0];
        var insertAt = (RadListViewInsertItemPosition)layout[1];

        Control container = this;
        insertIndex = -1;
        if (LayoutTemplate != null)
        {
            var holder = new Control();
            LayoutTemplate.InstantiateIn(holder);
            Controls.Add(holder);
            var ph = FindIn(holder, ItemPlaceholderID);
            container = ph?.Parent ?? holder;
            if (ph != null) { insertIndex = container.Controls.IndexOf(ph); container.Controls.Remove(ph); }
        }

        if (insertAt == RadListViewInsertItemPosition.FirstItem) AddInsertItem(container, dataBinding);
        int count = 0;
        foreach (object row in dataSource)
        {
            bool edit = edits.Contains(count);
            var type = edit ? RadListViewItemType.EditItem : RadListViewItemType.DataItem;
            var item = new RadListViewDataItem(this, type, count);
            var template = edit && EditItemTemplate != null ? EditItemTemplate : ItemTemplate;
            template?.InstantiateIn(item);
            items.Add(item);
            if (dataBinding) item.DataItem = row;
            Add(container, item, dataBinding);
            count++;
        }
        if (insertAt == RadListViewInsertItemPosition.LastItem) AddInsertItem(container, dataBinding);
        if (count == 0 && EmptyDataTemplate != null && insertAt == RadListViewInsertItemPosition.None)
        {
            var empty = new RadListViewItem(this, RadListViewItemType.EmptyItem);
            EmptyDataTemplate.InstantiateIn(empty);
            Add(container, empty, dataBinding);
        }
        return count;
    }

    private int insertIndex = -1;

    private static Control FindIn(Control root, string id)
    {
        foreach (Control c in root.Controls)
        {
            if (c.ID == id) return c;
            var f = FindIn(c, id);
            if (f != null) return f;
        }
        return null;
    }

    private void AddInsertItem(Control container, bool dataBinding)
    {
        var insert = new RadListViewEditableItem(this, RadListViewItemType.InsertItem, -1);
        (InsertItemTemplate ?? EditItemTemplate)?.InstantiateIn(insert);
        Add(container, insert, dataBinding);
    }

    private void Add(Control container, RadListViewItem item, bool dataBinding)
    {
        ItemCreated?.Invoke(this, new RadListViewItemEventArgs(item));
        if (insertIndex >= 0) container.Controls.AddAt(insertIndex++, item); else container.Controls.Add(item);
        if (!dataBinding) return;
        item.DataBind();
        ItemDataBound?.Invoke(this, new RadListViewItemEventArgs(item));
    }

    protected override bool OnBubbleEvent(object source, EventArgs args)
    {
        if (!(args is RadListViewCommandEventArgs e)) return false;
        ItemCommand?.Invoke(this, e);
        if (e.Canceled) return true;
        var dataItem = e.ListViewItem as RadListViewDataItem;
        switch (e.CommandName)
        {
            case "Edit": if (dataItem != null) dataItem.Edit = true; Rebind(); break;
            case "Update": if (dataItem != null) dataItem.Edit = false; Rebind(); break;
            case "Cancel":
                if (e.ListViewItem.ItemType == RadListViewItemType.InsertItem) InsertPosition = RadListViewInsertItemPosition.None;
                else if (dataItem != null) dataItem.Edit = false;
                Rebind();
                break;
            // InitInsert always opens the insert item first in this stub, while Telerik's
            // RadListView places it by its InsertItemPosition setting.
            case "InitInsert": InsertPosition = RadListViewInsertItemPosition.FirstItem; Rebind(); break;
            case "PerformInsert": InsertPosition = RadListViewInsertItemPosition.None; Rebind(); break;
            case "Delete": Rebind(); break;
            // Select toggles the item's selection and does not rebind; Telerik's RadListView
            // selects on Select and deselects on a separate Deselect command, which falls through
            // unhandled here.
            case "Select": if (dataItem != null) dataItem.Selected = !dataItem.Selected; break;
        }
        return true;
    }

    protected override HtmlTextWriterTag TagKey => HtmlTextWriterTag.Div;
}
