// Stand-in for the Telerik control library: the data grid (RadGrid, its table view, columns, items,
// settings and event arguments). Renders a plain HTML table, edits in place, keeps its rows across
// postbacks through view state and raises the grid events the pages handle.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Globalization;
using System.Linq;
using System.Text.RegularExpressions;
using System.Web.UI;
using System.Web.UI.WebControls;

namespace Telerik.Web.UI;

public enum GridTableLayout { Auto, Fixed }

public enum GridItemType { Item, AlternatingItem, Header, Footer, CommandItem, EditItem, EditFormItem, InsertItem, NestedView, FilteringItem }

public enum GridItemDropPosition { Above, Below }

/// <summary>
/// A grid column: a bound field (DataField), templates (ItemTemplate/EditItemTemplate/HeaderTemplate/FooterTemplate)
/// or a command button (CommandName and Text).
/// </summary>
public class GridColumn
{
    private string uniqueName;

    public string UniqueName { get { return uniqueName ?? DataField; } set { uniqueName = value; } }
    public string DataField { get; set; } = "";
    public string HeaderText { get; set; } = "";
    public string CommandName { get; set; } = "";
    public string Text { get; set; } = "";
    /// <summary>False leaves the column out of the output.</summary>
    public bool Visible { get; set; } = true;
    /// <summary>False keeps the column but hides its cells.</summary>
    public bool Display { get; set; } = true;

    [PersistenceMode(PersistenceMode.InnerProperty), TemplateContainer(typeof(GridItem))]
    public ITemplate ItemTemplate { get; set; }
    [PersistenceMode(PersistenceMode.InnerProperty), TemplateContainer(typeof(GridItem))]
    public ITemplate EditItemTemplate { get; set; }
    [PersistenceMode(PersistenceMode.InnerProperty), TemplateContainer(typeof(GridItem))]
    public ITemplate HeaderTemplate { get; set; }
    [PersistenceMode(PersistenceMode.InnerProperty), TemplateContainer(typeof(GridItem))]
    public ITemplate FooterTemplate { get; set; }

    internal bool IsBound => DataField.Length > 0 && ItemTemplate == null && CommandName.Length == 0;

    internal void InitializeCell(TableCell cell, GridItem item)
    {
        if (!Display) cell.Style[HtmlTextWriterStyle.Display] = "none";
        switch (item)
        {
            case GridHeaderItem _:
                if (HeaderTemplate != null) HeaderTemplate.InstantiateIn(cell); else cell.Text = HeaderText;
                return;
            case GridFooterItem _:
                FooterTemplate?.InstantiateIn(cell);
                return;
        }
        if (!(item is GridEditableItem)) return;
        if (CommandName.Length > 0)
        {
            if (item.IsInEditMode && CommandName == "Edit")
            {
                cell.Controls.Add(new LinkButton { Text = "Update", CommandName = item is GridEditFormInsertItem ? "PerformInsert" : "Update" });
                cell.Controls.Add(new LinkButton { Text = "Cancel", CommandName = "Cancel", CausesValidation = false });
            }
            else cell.Controls.Add(new LinkButton { Text = Text.Length > 0 ? Text : CommandName, CommandName = CommandName, CausesValidation = false });
        }
        else if (item.IsInEditMode && EditItemTemplate != null) EditItemTemplate.InstantiateIn(cell);
        else if (ItemTemplate != null) ItemTemplate.InstantiateIn(cell);
        else if (item.IsInEditMode && IsBound) cell.Controls.Add(new TextBox { ID = "TB_" + UniqueName });
    }

    internal void BindCell(TableCell cell, GridItem item, object dataItem)
    {
        if (!IsBound || dataItem == null) return;
        object v = DataBinder.GetPropertyValue(dataItem, DataField);
        string text = v == null || v is DBNull ? "" : Convert.ToString(v, CultureInfo.CurrentCulture);
        if (cell.Controls.Count > 0 && cell.Controls[0] is TextBox tb) tb.Text = text;
        else cell.Text = System.Web.HttpUtility.HtmlEncode(text);
    }
}

public class GridColumnCollection : List<GridColumn> { }

public class GridCommandItemSettings
{
    public bool ShowAddNewRecordButton { get; set; } = true;
    public string AddNewRecordText { get; set; } = "Add new record";
}

public class GridExportSettings
{
    /// <summary>
    /// UseItemStyles, IgnorePaging, ExportOnlyData and HideStructureColumns are only stored: this
    /// stub never reads them, while Telerik's export applies them to what it writes.
    /// </summary>
    public bool UseItemStyles { get; set; }
    public bool OpenInNewWindow { get; set; }
    public bool IgnorePaging { get; set; }
    public bool ExportOnlyData { get; set; }
    public bool HideStructureColumns { get; set; }
    public string FileName { get; set; } = "RadGridExport";
}

public class GridClientSettings
{
    public bool AllowRowsDragDrop { get; set; }
}

/// <summary>Data key values of the rows, by item index, each a table of key name to value.</summary>
public class DataKeyValueList : List<Hashtable> { }

public class GridIndexCollection : List<int> { }

public class GridItemCollection : List<GridDataItem> { }

/// <summary>The data item of the insert row: the grid's fields, holding the values passed to InsertItem (else null).</summary>
public class GridInsertionObject : ICustomTypeDescriptor
{
    private readonly IDictionary values;
    private readonly List<string> fields;

    internal GridInsertionObject(IDictionary values, IEnumerable<string> fields)
    {
        this.values = values ?? new Hashtable();
        this.fields = fields.Concat(this.values.Keys.Cast<object>().Select(k => k.ToString())).Distinct().ToList();
    }

    public System.ComponentModel.AttributeCollection GetAttributes() => System.ComponentModel.AttributeCollection.Empty;
    public string GetClassName() => nameof(GridInsertionObject);
    public string GetComponentName() => null;
    public TypeConverter GetConverter() => null;
    public EventDescriptor GetDefaultEvent() => null;
    public PropertyDescriptor GetDefaultProperty() => null;
    public object GetEditor(Type editorBaseType) => null;
    public EventDescriptorCollection GetEvents() => EventDescriptorCollection.Empty;
    public EventDescriptorCollection GetEvents(Attribute[] attributes) => EventDescriptorCollection.Empty;
    public PropertyDescriptorCollection GetProperties() => GetProperties(null);
    public PropertyDescriptorCollection GetProperties(Attribute[] attributes) =>
        new PropertyDescriptorCollection(fields.Select(f => (PropertyDescriptor)new ValueDescriptor(f)).ToArray());
    public object GetPropertyOwner(PropertyDescriptor pd) => this;

    private sealed class ValueDescriptor : PropertyDescriptor
    {
        public ValueDescriptor(string name) : base(name, null) { }
        public override Type ComponentType => typeof(GridInsertionObject);
        public override bool IsReadOnly => false;
        public override Type PropertyType => typeof(object);
        public override bool CanResetValue(object component) => false;
        public override object GetValue(object component) => ((GridInsertionObject)component).values[Name];
        public override void ResetValue(object component) { }
        public override void SetValue(object component, object value) => ((GridInsertionObject)component).values[Name] = value;
        public override bool ShouldSerializeValue(object component) => false;
    }
}

/// <summary>
/// The grid's table: columns, data keys, edit/insert state, templates for nested views and detail rows.
/// Set in markup as the grid's MasterTableView.
/// </summary>
public class GridTableView
{
    internal RadGrid Grid;
    private readonly GridColumnCollection columns = new GridColumnCollection();
    private readonly GridCommandItemSettings commandItemSettings = new GridCommandItemSettings();
    private readonly GridColumn expandCollapseColumn = new GridColumn { UniqueName = "ExpandColumn", CommandName = "ExpandCollapse", Text = "+" };

    [PersistenceMode(PersistenceMode.InnerProperty)]
    public GridColumnCollection Columns => columns;
    [PersistenceMode(PersistenceMode.InnerProperty)]
    public GridCommandItemSettings CommandItemSettings => commandItemSettings;
    [TypeConverter(typeof(StringArrayConverter))]
    public string[] DataKeyNames { get; set; } = new string[0];
    public GridTableLayout TableLayout { get; set; }
    public string FilterExpression { get; set; } = "";
    public bool ShowFooter { get; set; }
    [PersistenceMode(PersistenceMode.InnerProperty), TemplateContainer(typeof(GridItem))]
    public ITemplate NestedViewTemplate { get; set; }
    [PersistenceMode(PersistenceMode.InnerProperty), TemplateContainer(typeof(GridItem))]
    public ITemplate DetailItemTemplate { get; set; }

    public GridColumn ExpandCollapseColumn => expandCollapseColumn;
    public RadGrid OwnerGrid => Grid;
    public GridItemCollection Items => Grid.Items;
    public DataKeyValueList DataKeyValues => Grid.DataKeyValues;
    public object DataSource { get { return Grid.DataSource; } set { Grid.DataSource = value; } }

    public bool IsItemInserted
    {
        get { return Grid.InsertValues != null; }
        set { Grid.InsertValues = value ? Grid.InsertValues ?? new Hashtable() : null; }
    }

    /// <summary>Column by UniqueName (throws when there is none, as the pages expect the column to exist).</summary>
    public GridColumn GetColumn(string uniqueName)
    {
        if (uniqueName == expandCollapseColumn.UniqueName) return expandCollapseColumn;
        return Grid.AllColumns.FirstOrDefault(c => c.UniqueName == uniqueName)
            ?? throw new InvalidOperationException("RadGrid " + Grid.ID + " has no column with UniqueName '" + uniqueName + "'.");
    }

    public GridItem[] GetItems(GridItemType itemType) => Grid.AllItems.Where(i => i.ItemType == itemType).ToArray();

    public void Rebind() => Grid.Rebind();
    public void ClearEditItems() => Grid.EditIndexes.Clear();

    /// <summary>Opens the insert row.</summary>
    public void InsertItem() => InsertItem(new Hashtable());

    /// <summary>Opens the insert row with these values as its data item and binds the grid again.</summary>
    public void InsertItem(IDictionary values)
    {
        Grid.InsertValues = new Hashtable(values ?? new Hashtable());
        Grid.Rebind();
    }

    public void ExportToExcel() => Grid.Export(false);
    public void ExportToPdf() => Grid.Export(true);
}

/// <summary>A row of the grid (naming container of the controls in its cells).</summary>
public class GridItem : TableRow, INamingContainer, IDataItemContainer
{
    // Lets <%# Eval(...) %> in the column templates read this row's data.
    int IDataItemContainer.DataItemIndex => ItemIndex;
    int IDataItemContainer.DisplayIndex => ItemIndex;

    internal GridItem(GridTableView table, GridItemType itemType, int itemIndex)
    {
        OwnerTableView = table;
        ItemType = itemType;
        ItemIndex = itemIndex;
    }

    public GridTableView OwnerTableView { get; }
    public GridItemType ItemType { get; }
    public int ItemIndex { get; }
    public object DataItem { get; set; }
    public bool IsInEditMode { get; internal set; }
    public string OwnerGridID => OwnerTableView.Grid.ClientID;
    public int RowIndex => Parent == null ? -1 : Parent.Controls.IndexOf(this);

    public bool Selected { get { return (bool?)ViewState["Selected"] ?? false; } set { ViewState["Selected"] = value; } }
    public bool Expanded { get { return (bool?)ViewState["Expanded"] ?? false; } set { ViewState["Expanded"] = value; } }

    /// <summary>Puts the row in (or out of) edit mode from the next binding on.</summary>
    public virtual bool Edit
    {
        get { return OwnerTableView.Grid.EditIndexes.Contains(ItemIndex); }
        set
        {
            var e = OwnerTableView.Grid.EditIndexes;
            if (value && !e.Contains(ItemIndex)) e.Add(ItemIndex);
            if (!value) e.Remove(ItemIndex);
        }
    }

    public void FireCommandEvent(string commandName, object commandArgument) =>
        OwnerTableView.Grid.HandleCommand(new GridCommandEventArgs(this, this, new CommandEventArgs(commandName, commandArgument)));

    protected override bool OnBubbleEvent(object source, EventArgs args)
    {
        if (!(args is CommandEventArgs ce)) return false;
        RaiseBubbleEvent(this, new GridCommandEventArgs(this, source, ce));
        return true;
    }

    internal TableCell CellOf(string uniqueName)
    {
        int i = OwnerTableView.Grid.CellIndexOf(uniqueName);
        if (i < 0 || i >= Cells.Count) throw new ArgumentException("No cell for column '" + uniqueName + "'.");
        return Cells[i];
    }
}

public class GridTableCell : TableCell { }

public class GridHeaderItem : GridItem
{
    internal GridHeaderItem(GridTableView t) : base(t, GridItemType.Header, -1) { TableSection = TableRowSection.TableHeader; }
    public TableCell this[string columnUniqueName] => CellOf(columnUniqueName);
}

public class GridFooterItem : GridItem
{
    internal GridFooterItem(GridTableView t) : base(t, GridItemType.Footer, -1) { TableSection = TableRowSection.TableFooter; }
}

public class GridCommandItem : GridItem
{
    internal GridCommandItem(GridTableView t) : base(t, GridItemType.CommandItem, -1) { TableSection = TableRowSection.TableHeader; }
}

/// <summary>
/// This stub never creates a filtering row, whereas Telerik adds one to the grid when filtering by
/// column is allowed.
/// </summary>
public class GridFilteringItem : GridItem
{
    internal GridFilteringItem(GridTableView t) : base(t, GridItemType.FilteringItem, -1) { }
}

public class GridEditableItem : GridItem
{
    internal GridEditableItem(GridTableView t, GridItemType type, int index) : base(t, type, index) { }

    public TableCell this[string columnUniqueName] => CellOf(columnUniqueName);

    public object GetDataKeyValue(string keyName)
    {
        var keys = OwnerTableView.DataKeyValues;
        return ItemIndex >= 0 && ItemIndex < keys.Count ? keys[ItemIndex][keyName] : null;
    }

    /// <summary>Puts the bound columns' values (edit boxes in edit mode) into newValues by DataField.</summary>
    public void ExtractValues(IDictionary newValues)
    {
        foreach (var c in OwnerTableView.Grid.AllColumns.Where(c => c.IsBound))
        {
            var cell = CellOf(c.UniqueName);
            newValues[c.DataField] = cell.Controls.Count > 0 && cell.Controls[0] is TextBox tb ? tb.Text : System.Web.HttpUtility.HtmlDecode(cell.Text);
        }
    }
}

public class GridDataItem : GridEditableItem
{
    internal GridDataItem(GridTableView t, GridItemType type, int index) : base(t, type, index) { }

    public int DataSetIndex => ItemIndex;
    public GridNestedViewItem ChildItem { get; internal set; }
    public GridTableCell DetailTemplateItemDataCell { get; internal set; }
}

public class GridDataInsertItem : GridDataItem
{
    internal GridDataInsertItem(GridTableView t) : base(t, GridItemType.InsertItem, -1) { }
}

public class GridEditFormItem : GridEditableItem
{
    internal GridEditFormItem(GridTableView t, GridItemType type, int index) : base(t, type, index) { }
}

public class GridEditFormInsertItem : GridEditFormItem
{
    internal GridEditFormInsertItem(GridTableView t) : base(t, GridItemType.InsertItem, -1) { IsInEditMode = true; }
    public override bool Edit
    {
        get { return OwnerTableView.IsItemInserted; }
        set { OwnerTableView.IsItemInserted = value; }
    }
}

/// <summary>Row under a data row holding the NestedViewTemplate; shown while its parent is expanded.</summary>
public class GridNestedViewItem : GridItem
{
    internal GridNestedViewItem(GridTableView t, GridDataItem parent) : base(t, GridItemType.NestedView, parent.ItemIndex) { ParentItem = parent; }
    public GridDataItem ParentItem { get; }

    protected override void Render(HtmlTextWriter writer)
    {
        if (ParentItem.Expanded) base.Render(writer);
    }
}

public class GridNeedDataSourceEventArgs : EventArgs { }

public class GridItemEventArgs : EventArgs
{
    public GridItemEventArgs(GridItem item) { Item = item; }
    public GridItem Item { get; }
}

public class GridCommandEventArgs : CommandEventArgs
{
    public GridCommandEventArgs(GridItem item, object commandSource, CommandEventArgs originalArgs) : base(originalArgs)
    {
        Item = item;
        CommandSource = commandSource;
    }
    public GridItem Item { get; }
    public object CommandSource { get; }
    /// <summary>Set by a handler to stop the grid's own handling of the command.</summary>
    public bool Canceled { get; set; }
}

public class GridDragDropEventArgs : EventArgs
{
    public IList<GridDataItem> DraggedItems { get; internal set; }
    public GridDataItem DestDataItem { get; internal set; }
    public GridItemDropPosition DropPosition { get; internal set; }
    /// <summary>
    /// HtmlElement stays empty in this stub, which raises RowDrop only for drops onto rows of the
    /// same grid; Telerik also reports drops onto other page elements through this property.
    /// </summary>
    public string HtmlElement { get; internal set; } = "";
    public GridTableView DestinationTableView { get; internal set; }
}

public class GridBatchEditingEventArgs : EventArgs
{
    public GridBatchEditingEventArgs(GridItem item) { Item = item; }
    public GridItem Item { get; }
}

/// <summary>
/// Data grid. DataSource/DataBind (or NeedDataSource on Rebind) fill the rows; buttons in the rows raise
/// ItemCommand and the built-in Edit, Update, Cancel, InitInsert, PerformInsert, Delete and ExpandCollapse commands.
/// </summary>
[ParseChildren(true), PersistChildren(false)]
public class RadGrid : CompositeDataBoundControl, IPostBackEventHandler
{
    private readonly GridTableView masterTableView = new GridTableView();
    private readonly GridItemCollection items = new GridItemCollection();
    private readonly List<GridItem> allItems = new List<GridItem>();
    private readonly GridIndexCollection editIndexes = new GridIndexCollection();
    private readonly GridExportSettings exportSettings = new GridExportSettings();
    private readonly GridClientSettings clientSettings = new GridClientSettings();
    private DataKeyValueList dataKeyValues = new DataKeyValueList();
    private List<string> autoFields = new List<string>();
    private List<GridColumn> autoColumns = new List<GridColumn>();
    private List<object> boundRows;
    private bool bound;

    public const string EditCommandName = "Edit";
    public const string UpdateCommandName = "Update";
    public const string CancelCommandName = "Cancel";
    public const string DeleteCommandName = "Delete";
    public const string InitInsertCommandName = "InitInsert";
    public const string PerformInsertCommandName = "PerformInsert";
    public const string ExpandCollapseCommandName = "ExpandCollapse";
    public const string ExportToExcelCommandName = "ExportToExcel";
    public const string ExportToPdfCommandName = "ExportToPdf";

    public RadGrid() { masterTableView.Grid = this; }

    [PersistenceMode(PersistenceMode.InnerProperty)]
    public GridTableView MasterTableView => masterTableView;
    public GridColumnCollection Columns => masterTableView.Columns;
    public GridItemCollection Items => items;
    public GridItemCollection SelectedItems
    {
        get { var s = new GridItemCollection(); s.AddRange(items.Where(i => i.Selected)); return s; }
    }
    public GridIndexCollection EditIndexes => editIndexes;
    [PersistenceMode(PersistenceMode.InnerProperty)]
    public GridExportSettings ExportSettings => exportSettings;
    [PersistenceMode(PersistenceMode.InnerProperty)]
    public GridClientSettings ClientSettings => clientSettings;
    /// <summary>
    /// CurrentPageIndex and PageSize are only kept in view state: this stub binds and shows every
    /// row on one page, whereas Telerik splits the rows into pages of PageSize when paging is
    /// allowed.
    /// </summary>
    public int CurrentPageIndex { get { return (int?)ViewState["CurrentPageIndex"] ?? 0; } set { ViewState["CurrentPageIndex"] = value; } }
    public int PageSize { get { return (int?)ViewState["PageSize"] ?? 10; } set { ViewState["PageSize"] = value; } }

    internal DataKeyValueList DataKeyValues => dataKeyValues;
    internal Hashtable InsertValues { get { return (Hashtable)ViewState["InsertValues"]; } set { ViewState["InsertValues"] = value; } }
    internal IEnumerable<GridItem> AllItems => allItems;

    public event EventHandler<GridNeedDataSourceEventArgs> NeedDataSource;
    public event EventHandler<GridCommandEventArgs> ItemCommand;
    public event EventHandler<GridCommandEventArgs> DeleteCommand;
    public event EventHandler<GridItemEventArgs> ItemCreated;
    public event EventHandler<GridItemEventArgs> ItemDataBound;
    public event EventHandler<GridDragDropEventArgs> RowDrop;

    /// <summary>Declared columns, or the data fields when none are declared.</summary>
    internal IEnumerable<GridColumn> AllColumns => Columns.Count > 0 ? Columns : autoColumns;

    private void SetAutoFields(List<string> fields)
    {
        if (fields.SequenceEqual(autoFields)) return;
        autoFields = fields;
        autoColumns = fields.Select(f => new GridColumn { DataField = f, HeaderText = f }).ToList();
    }

    private bool HasNestedView => masterTableView.NestedViewTemplate != null;

    internal int CellIndexOf(string uniqueName)
    {
        int i = AllColumns.Where(c => c.Visible).ToList().FindIndex(c => c.UniqueName == uniqueName);
        return i < 0 ? -1 : i + (HasNestedView ? 1 : 0);
    }

    /// <summary>Asks NeedDataSource for the data, then binds it.</summary>
    public void Rebind()
    {
        NeedDataSource?.Invoke(this, new GridNeedDataSourceEventArgs());
        if (DataSource != null || !string.IsNullOrEmpty(DataSourceID)) DataBind();
    }

    protected override void OnPreRender(EventArgs e)
    {
        if (!bound && !Page.IsPostBack && NeedDataSource != null) Rebind();
        base.OnPreRender(e);
    }

    protected override object SaveViewState()
    {
        var visible = AllColumns.Select(c => new[] { c.Visible, c.Display }).ToArray();
        return new object[] { base.SaveViewState(), dataKeyValues.ToArray(), autoFields.ToArray(), editIndexes.ToArray(), visible,
            masterTableView.TableLayout, masterTableView.CommandItemSettings.ShowAddNewRecordButton, masterTableView.FilterExpression };
    }

    protected override void LoadViewState(object savedState)
    {
        var s = (object[])savedState;
        base.LoadViewState(s[0]);
        dataKeyValues = new DataKeyValueList();
        dataKeyValues.AddRange((Hashtable[])s[1]);
        SetAutoFields(((string[])s[2]).ToList());
        editIndexes.Clear();
        editIndexes.AddRange((int[])s[3]);
        var visible = (bool[][])s[4];
        var cols = AllColumns.ToList();
        for (int i = 0; i < visible.Length && i < cols.Count; i++) { cols[i].Visible = visible[i][0]; cols[i].Display = visible[i][1]; }
        masterTableView.TableLayout = (GridTableLayout)s[5];
        masterTableView.CommandItemSettings.ShowAddNewRecordButton = (bool)s[6];
        masterTableView.FilterExpression = (string)s[7];
    }

    protected override void PerformDataBinding(IEnumerable data)
    {
        bound = true;
        boundRows = data == null ? new List<object>() : Filter(data.Cast<object>(), masterTableView.FilterExpression).ToList();
        var props = data is ITypedList typed ? typed.GetItemProperties(null) : boundRows.Count > 0 ? TypeDescriptor.GetProperties(boundRows[0]) : null;
        if (props != null) SetAutoFields(props.Cast<PropertyDescriptor>().Select(p => p.Name).ToList());
        dataKeyValues = new DataKeyValueList();
        foreach (object row in boundRows)
        {
            var keys = new Hashtable();
            foreach (var k in masterTableView.DataKeyNames) keys[k] = DataBinder.GetPropertyValue(row, k);
            dataKeyValues.Add(keys);
        }
        ViewState["Layout"] = new object[] { editIndexes.ToArray(), InsertValues != null };
        base.PerformDataBinding(boundRows);
    }

    /// <summary>Keeps the rows meeting every "(A = B)" term of the filter; operands are "text" or it["Field"].</summary>
    private static IEnumerable<object> Filter(IEnumerable<object> rows, string filter)
    {
        if (string.IsNullOrWhiteSpace(filter)) return rows;
        // Every term of the form "(A = B)" must hold, whatever joins the terms (OR included), and
        // a term with no equals sign is skipped; Telerik evaluates the whole expression instead.
        var terms = Regex.Matches(filter, @"\(\s*(?<a>[^=()]*?(\([^()]*\))?[^=()]*?)\s*=\s*(?<b>[^=()]*?(\([^()]*\))?[^=()]*?)\s*\)");
        return rows.Where(r => terms.Cast<Match>().All(m => Operand(r, m.Groups["a"].Value) == Operand(r, m.Groups["b"].Value)));
    }

    private static string Operand(object row, string expr)
    {
        var field = Regex.Match(expr, @"it\[""(?<f>[^""]+)""\]");
        if (field.Success)
        {
            object v = DataBinder.GetPropertyValue(row, field.Groups["f"].Value);
            return v == null || v is DBNull ? "" : Convert.ToString(v, CultureInfo.InvariantCulture);
        }
        return expr.Trim().Trim('"');
    }

    protected override int CreateChildControls(IEnumerable dataSource, bool dataBinding)
    {
        items.Clear();
        allItems.Clear();
        var layout = (object[])ViewState["Layout"] ?? new object[] { new int[0], false };
        var edits = (int[])layout[0];
        var table = new Table { CellSpacing = 0 };
        if (masterTableView.TableLayout == GridTableLayout.Fixed) table.Style["table-layout"] = "fixed";
        table.Width = Width;
        Controls.Add(table);
        var columns = AllColumns.Where(c => c.Visible).ToList();

        // Telerik shows the command item only when CommandItemDisplay places it; this stub adds it
        // whenever ShowAddNewRecordButton is on and a declared column has the Edit command.
        if (masterTableView.CommandItemSettings.ShowAddNewRecordButton && Columns.Any(c => c.CommandName == "Edit"))
        {
            var cmd = new GridCommandItem(masterTableView);
            var cell = new GridTableCell { ColumnSpan = columns.Count + (HasNestedView ? 1 : 0) };
            cell.Controls.Add(new LinkButton { Text = masterTableView.CommandItemSettings.AddNewRecordText, CommandName = "InitInsert", CausesValidation = false });
            cmd.Cells.Add(cell);
            AddItem(table, cmd, null, dataBinding, columns);
        }
        AddItem(table, new GridHeaderItem(masterTableView), null, dataBinding, columns);
        if ((bool)layout[1])
            AddItem(table, new GridEditFormInsertItem(masterTableView), new GridInsertionObject(InsertValues, autoFields.Concat(AllColumns.Where(c => c.DataField.Length > 0).Select(c => c.DataField))), dataBinding, columns);

        int count = 0;
        foreach (object row in dataSource)
        {
            var item = new GridDataItem(masterTableView, count % 2 == 0 ? GridItemType.Item : GridItemType.AlternatingItem, count)
            {
                IsInEditMode = edits.Contains(count)
            };
            items.Add(item);
            AddItem(table, item, row, dataBinding, columns);
            if (HasNestedView)
            {
                var nested = new GridNestedViewItem(masterTableView, item);
                var cell = new GridTableCell { ColumnSpan = columns.Count + 1 };
                masterTableView.NestedViewTemplate.InstantiateIn(cell);
                nested.Cells.Add(cell);
                item.ChildItem = nested;
                AddItem(table, nested, row, dataBinding, null);
            }
            if (masterTableView.DetailItemTemplate != null)
            {
                var detail = new GridItem(masterTableView, item.ItemType, count);
                item.DetailTemplateItemDataCell = new GridTableCell { ColumnSpan = columns.Count + (HasNestedView ? 1 : 0) };
                masterTableView.DetailItemTemplate.InstantiateIn(item.DetailTemplateItemDataCell);
                detail.Cells.Add(item.DetailTemplateItemDataCell);
                table.Rows.Add(detail);
                if (dataBinding) { detail.DataItem = row; detail.DataBind(); }
            }
            count++;
        }
        if (count == 0 && !(bool)layout[1])
        {
            var empty = new TableRow();
            empty.Cells.Add(new TableCell { Text = "No records to display.", ColumnSpan = Math.Max(columns.Count, 1) });
            table.Rows.Add(empty);
        }
        if (masterTableView.ShowFooter) AddItem(table, new GridFooterItem(masterTableView), null, dataBinding, columns);
        return count;
    }

    private void AddItem(Table table, GridItem item, object row, bool dataBinding, List<GridColumn> columns)
    {
        if (columns != null && !(item is GridCommandItem))
        {
            if (HasNestedView)
            {
                var expand = new GridTableCell();
                if (item is GridDataItem && masterTableView.ExpandCollapseColumn.Display) masterTableView.ExpandCollapseColumn.InitializeCell(expand, item);
                item.Cells.Add(expand);
            }
            foreach (var c in columns)
            {
                var cell = new GridTableCell();
                c.InitializeCell(cell, item);
                item.Cells.Add(cell);
            }
        }
        if (clientSettings.AllowRowsDragDrop && item is GridDataItem && !(item is GridDataInsertItem))
        {
            item.Attributes["draggable"] = "true";
            item.Attributes["data-index"] = item.ItemIndex.ToString(CultureInfo.InvariantCulture);
        }
        allItems.Add(item);
        table.Rows.Add(item);
        ItemCreated?.Invoke(this, new GridItemEventArgs(item));
        if (!dataBinding) return;
        item.DataItem = row;
        item.DataBind();
        if (columns != null && row != null)
            for (int i = 0; i < columns.Count; i++) columns[i].BindCell(item.Cells[i + (HasNestedView ? 1 : 0)], item, row);
        ItemDataBound?.Invoke(this, new GridItemEventArgs(item));
    }

    protected override bool OnBubbleEvent(object source, EventArgs args)
    {
        if (!(args is GridCommandEventArgs ge)) return false;
        HandleCommand(ge);
        return true;
    }

    internal void HandleCommand(GridCommandEventArgs e)
    {
        ItemCommand?.Invoke(this, e);
        if (e.Canceled) return;
        switch (e.CommandName)
        {
            case "Edit":
                e.Item.Edit = true;
                Rebind();
                break;
            // Telerik raises UpdateCommand, InsertCommand, EditCommand and CancelCommand for these
            // commands; this stub has none of those events, so handlers must act on ItemCommand,
            // which runs before the built-in step.
            case "Update":
                e.Item.Edit = false;
                Rebind();
                break;
            case "Cancel":
                if (e.Item is GridEditFormInsertItem) masterTableView.IsItemInserted = false; else e.Item.Edit = false;
                Rebind();
                break;
            case "InitInsert":
                masterTableView.IsItemInserted = true;
                Rebind();
                break;
            case "PerformInsert":
                masterTableView.IsItemInserted = false;
                Rebind();
                break;
            case "Delete":
                DeleteCommand?.Invoke(this, e);
                if (!e.Canceled) Rebind();
                break;
            case "ExpandCollapse":
                e.Item.Expanded = !e.Item.Expanded;
                break;
            case "ExportToExcel":
                Export(false);
                break;
            case "ExportToPdf":
                Export(true);
                break;
        }
    }

    /// <summary>Drop posted by the row drag script: "drop:{dragged index}:{target index}:{Above|Below}".</summary>
    public void RaisePostBackEvent(string eventArgument)
    {
        var p = eventArgument.Split(':');
        if (p.Length != 4 || p[0] != "drop") return;
        int from = int.Parse(p[1], CultureInfo.InvariantCulture), to = int.Parse(p[2], CultureInfo.InvariantCulture);
        RowDrop?.Invoke(this, new GridDragDropEventArgs
        {
            DraggedItems = items.Where(i => i.ItemIndex == from).ToList(),
            DestDataItem = items.FirstOrDefault(i => i.ItemIndex == to),
            DropPosition = p[3] == "Above" ? GridItemDropPosition.Above : GridItemDropPosition.Below,
            DestinationTableView = masterTableView
        });
    }

    protected override void Render(HtmlTextWriter writer)
    {
        writer.AddAttribute(HtmlTextWriterAttribute.Id, ClientID);
        if (CssClass.Length > 0) writer.AddAttribute(HtmlTextWriterAttribute.Class, CssClass);
        if (!Visible) return;
        writer.RenderBeginTag(HtmlTextWriterTag.Div);
        RenderChildren(writer);
        writer.RenderEndTag();
        if (!clientSettings.AllowRowsDragDrop) return;
        writer.Write("<script>(function(){var g=document.getElementById('" + ClientID + "'),d;" +
            "g.addEventListener('dragstart',function(e){d=e.target.closest('tr').getAttribute('data-index');});" +
            "g.addEventListener('dragover',function(e){e.preventDefault();});" +
            "g.addEventListener('drop',function(e){e.preventDefault();var r=e.target.closest('tr[data-index]');if(!r||d==null)return;" +
            "var b=r.getBoundingClientRect();var pos=e.clientY<b.top+b.height/2?'Above':'Below';" +
            Page.ClientScript.GetPostBackEventReference(this, "X").Replace("'X'", "'drop:'+d+':'+r.getAttribute('data-index')+':'+pos") + ";});})();</script>");
    }

    /// <summary>Writes the grid's bound rows (visible bound columns, or all fields) as a download.</summary>
    internal void Export(bool pdf)
    {
        if (boundRows == null) Rebind();
        var columns = AllColumns.Where(c => c.Visible && c.Display && c.IsBound).ToList();
        List<string> headers;
        var rows = new List<string[]>();
        if (boundRows != null)
        {
            if (columns.Count == 0) columns = autoFields.Select(f => new GridColumn { DataField = f, HeaderText = f }).ToList();
            headers = columns.Select(c => c.HeaderText.Length > 0 ? c.HeaderText : c.DataField).ToList();
            foreach (var r in boundRows)
                rows.Add(columns.Select(c => { object v = DataBinder.GetPropertyValue(r, c.DataField); return v == null || v is DBNull ? "" : Convert.ToString(v, CultureInfo.CurrentCulture); }).ToArray());
        }
        else
        {
            var shown = AllColumns.Where(c => c.Visible).ToList();
            headers = shown.Select(c => c.HeaderText).ToList();
            int offset = HasNestedView ? 1 : 0;
            foreach (var i in items)
                rows.Add(shown.Select((c, k) => System.Web.HttpUtility.HtmlDecode(i.Cells[k + offset].Text)).ToArray());
        }
        TableExport.Write(Page.Response, exportSettings.FileName, exportSettings.OpenInNewWindow, pdf, headers, rows);
    }
}
