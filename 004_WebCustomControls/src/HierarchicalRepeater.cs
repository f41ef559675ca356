/*
 * Renders a tree of IHierarchyData nodes as a flat run of templated child controls inside one div.
 * Data binding clears the old controls and calls CreateChildControls, which selects the root nodes
 * and walks them depth first. For each node it makes an item header, an item, its children's
 * entries and an item footer, with a header before and a footer after only when the node has
 * children. Each entry gets a template chosen by depth and role, is added both to Controls and to
 * m_ItemArray, and Items wraps that array on first read. Commands raised inside an entry bubble up
 * through the item and come out here as ItemCommand.
 */
using System;
using System.Collections;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Security.Permissions;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using WebCustomControls;


namespace WebCustomControls
{
	/// <summary>
	/// ParseChildren(true) with PersistChildren(false) makes inner markup set properties, namely
	/// the five template properties and TemplateCollection, rather than become child controls.
	/// </summary>
	[	ToolboxData("<{0}:HierarchicalRepeater runat=server></{0}:HierarchicalRepeater>"),
	DefaultEvent("ItemCommand"), DefaultProperty("DataSource"),
	AspNetHostingPermission (SecurityAction.LinkDemand, Level = AspNetHostingPermissionLevel.Minimal),
	AspNetHostingPermission (SecurityAction.InheritanceDemand, Level = AspNetHostingPermissionLevel.Minimal),
    ParseChildren(true),
    PersistChildren(false),
	]
	public class HierarchicalRepeater : HierarchicalDataBoundControl, INamingContainer
	{
		/// <summary>
		/// Passed as the dataBind flag to every CreateItem call in the walk; being true, each item
		/// gets its node as DataItem and is data-bound as soon as it is made.
		/// </summary>
		private bool m_IsDataBound=true;

		/// <summary>
		/// Templates tied to one depth and one role; InitializeItem checks these first, so an entry
		/// here wins over the matching template property for that depth only.
		/// </summary>
		private ItemTemplateCollection m_TemplateCollection=new ItemTemplateCollection();
        /// <summary>
        /// Collection of item templates
        /// </summary>
        [PersistenceMode(PersistenceMode.InnerProperty)]
        [TemplateContainer(typeof(IDataItemContainer))]
        public ItemTemplateCollection TemplateCollection
        {
            get{return m_TemplateCollection;}
            set{m_TemplateCollection=value;}
        }
		private HierarchicalRepeaterItemCollection m_ItemCollection = null;
        /// <summary>
        /// Collection of items
        /// </summary>
        public HierarchicalRepeaterItemCollection Items
        {
            get
            {
                // Built once on first read and then cached; if the walk has not run yet,
                // EnsureChildControls runs it so that m_ItemArray exists, and before any binding
                // that array is empty, giving an empty collection.
                if (m_ItemCollection == null)
                {
                    if (m_ItemArray == null)
                    {
                        EnsureChildControls();
                    }
                    m_ItemCollection = new HierarchicalRepeaterItemCollection(m_ItemArray);
                }
                return m_ItemCollection;
            }
        }

		#region templates
		/// <summary>
		/// The five template properties are fallbacks used by InitializeItem when
		/// TemplateCollection has no entry for an item's depth and role; each one then applies at
		/// every depth.
		/// </summary>
		private ITemplate m_HeaderTemplate;

        /// <summary>
        /// If specified overrides/proceeds the template in Templates
        /// </summary>
        [PersistenceMode(PersistenceMode.InnerProperty)]
        [TemplateContainer(typeof(IDataItemContainer))]
        public virtual System.Web.UI.ITemplate HeaderTemplate
		{
            get{return m_HeaderTemplate;}
			set {m_HeaderTemplate= value;}
		}

		private ITemplate m_FooterTemplate;

        /// <summary>
        /// If specified overrides/proceeds the template in Templates
        /// </summary>
        [PersistenceMode(PersistenceMode.InnerProperty)]
        [TemplateContainer(typeof(IDataItemContainer))]
        public virtual System.Web.UI.ITemplate FooterTemplate
		{
			get{return m_FooterTemplate;}
			set {m_FooterTemplate= value;}
		}

		private ITemplate m_ItemTemplate;

        /// <summary>
        /// If specified overrides/proceeds the template in Templates
        /// </summary>
        [PersistenceMode(PersistenceMode.InnerProperty)]
        [TemplateContainer(typeof(IDataItemContainer))]
        public virtual System.Web.UI.ITemplate ItemTemplate
		{
            get{return m_ItemTemplate;}
			set {m_ItemTemplate= value;}
		}

		private ITemplate m_ItemHeaderTemplate;

        /// <summary>
        /// If specified overrides/proceeds the template in Templates
        /// </summary>
        [PersistenceMode(PersistenceMode.InnerProperty)]
        [TemplateContainer(typeof(IDataItemContainer))]
        public virtual System.Web.UI.ITemplate ItemHeaderTemplate
		{
            get{return m_ItemHeaderTemplate;}
			set {m_ItemHeaderTemplate= value;}
		}

		private ITemplate m_ItemFooterTemplate;

        /// <summary>
        /// If specified overrides/proceeds the template in Templates
        /// </summary>
        [PersistenceMode(PersistenceMode.InnerProperty)]
        [TemplateContainer(typeof(IDataItemContainer))]
        public virtual System.Web.UI.ITemplate ItemFooterTemplate
		{
            get{return m_ItemFooterTemplate;}
			set {m_ItemFooterTemplate= value;}
		}
		#endregion
        /// <summary>
        /// Creates standard HierarchicalRepeaterItem
        /// Override to create custom repeater item such as added a command to the item list
        /// </summary>
		protected virtual HierarchicalRepeaterItem CreateItem(int itemIndex, HierarchicalListItemType listType, int depth)
		{            
			// Makes only the bare container; templates, data and events are added by the
			// five-argument overload, which calls this one.
			return new HierarchicalRepeaterItem(itemIndex, listType, depth);
		}
        /// <summary>
        /// Creates HierarchicalRepeaterItem bound to a dataItem
        /// </summary>
        protected virtual HierarchicalRepeaterItem CreateItem(int itemIndex, HierarchicalListItemType listType, int depth, bool dataBind, object dataItem)
        {
            
            HierarchicalRepeaterItem item = CreateItem(itemIndex, listType, depth);

			HierarchicalRepeaterItemEventArgs oEventArgs = new HierarchicalRepeaterItemEventArgs(item);
			// Templates are instantiated before DataItem is set and before the item joins
			// Controls, so ItemCreated handlers already see the template's controls but no bound
			// values.
			InitializeItem(item,depth);
            
            if (dataBind)
            {
				item.DataItem= dataItem;
            }
			OnItemCreated(oEventArgs);
			// Added to Controls before DataBind so the template's controls are in the page tree,
			// with this item as their naming container, when binding expressions run and when
			// their events bubble.
			Controls.Add(item);

			if (dataBind)
			{
				// Binding expressions read Container.DataItem, which here is the IHierarchyData
				// node itself rather than the node's Item; ItemDataBound then sees the controls
				// already bound.
				item.DataBind();
                OnItemDataBound(oEventArgs);
			}
			return item;
        }
        /// <summary>
        /// This method will call the <see cref="ITemplate.InstantiateIn(System.Web.UI.Control)" /> method on the appropriate templates
        /// </summary>
        protected virtual void InitializeItem(HierarchicalRepeaterItem item, int depth)
        {
			// Lookup order: a TemplateCollection entry for this exact depth and role, then the
			// role's template property. Example: with a collection entry only for ItemTemplate at
			// depth 0, an item at depth 1 uses the ItemTemplate property. With neither, the item
			// stays empty but still appears in Controls and Items.
			ITemplate template = TemplateCollection.GetTemplate(depth, item.ItemType);
			if (template==null)
			{
				switch (item.ItemType)
				{
						case HierarchicalListItemType.HeaderTemplate:
						template= m_HeaderTemplate;
						break;

						case HierarchicalListItemType.FooterTemplate:
						template= m_FooterTemplate;
						break;

						case HierarchicalListItemType.ItemHeaderTemplate:
						template= m_ItemHeaderTemplate;
						break;

						case HierarchicalListItemType.ItemTemplate:
						template= m_ItemTemplate;
						break;

						case HierarchicalListItemType.ItemFooterTemplate:
						template= m_ItemFooterTemplate;
						break;


				}
			}
			if (template != null)
			{
				template.InstantiateIn(item);
			}
		}

        protected override void CreateChildControls()
        {
            if (ViewState["!ItemCount"] == null)
            {
                ViewState["!ItemCount"] = 0;
			}

            // The count in view state is reset to zero on every build;
            // CreateControlHierarchyRecursive reads it as the index for the items it makes.
            ViewState["!ItemCount"] = 0;
			m_ItemArray = new ArrayList();

            // Nothing is built in design mode or when DataSource is unset, so Controls and
            // m_ItemArray stay empty.
            if (!DesignMode && DataSource != null)
            {
                CreateControlHierarchy();
            }
        }
		/// <summary>
		/// Every item in creation order across all depths; Items copies it into a typed collection.
		/// </summary>
		private ArrayList m_ItemArray;
        protected virtual void CreateControlHierarchy()
        {
            // An empty view path selects the data source's root level; deeper levels are reached
            // through each node's GetChildren during the walk.
            CreateControlHierarchyRecursive(GetData("").Select());
        }
        protected virtual void CreateControlHierarchyRecursive(IHierarchicalEnumerable dataItems)
        {
            // Read once per call and passed unchanged to every CreateItem below, so each item made
            // in this call gets the same index.
            int itemCount = (int)ViewState["!ItemCount"];

            foreach (object item in dataItems)
            {
                // The enumerable maps each object to its node, and depth is counted from the
                // node's parent chain rather than passed down by the recursion.
                IHierarchyData hierarchyData = dataItems.GetHierarchyData(item);
                int currentDepth = GetHierarchyDepth(hierarchyData);

                // 1. Create a header template item.
                if (hierarchyData.HasChildren)
                {
                    HierarchicalRepeaterItem headerItem = CreateItem(itemCount,
                        HierarchicalListItemType.HeaderTemplate, currentDepth, m_IsDataBound, hierarchyData);
                    m_ItemArray.Add(headerItem);
                }

                HierarchicalRepeaterItem itemHeaderItem = CreateItem(itemCount,
                HierarchicalListItemType.ItemHeaderTemplate, currentDepth, m_IsDataBound, hierarchyData);
                m_ItemArray.Add(itemHeaderItem);

                HierarchicalRepeaterItem contentItem = CreateItem(itemCount,
                HierarchicalListItemType.ItemTemplate, currentDepth, m_IsDataBound, hierarchyData);
                m_ItemArray.Add(contentItem);
                // Recursing between the item and the item footer nests each child's entries inside
                // its parent's. Example: root A with one child B gives A header, A item header, A
                // item, B item header, B item, B item footer, A item footer, A footer; B has no
                // children, so it gets no header or footer.
                CreateControlHierarchyRecursive(hierarchyData.GetChildren());

                // 4. Create an item footer template item.
                HierarchicalRepeaterItem itemFooterItem =  CreateItem(itemCount,
                HierarchicalListItemType.ItemFooterTemplate, currentDepth, m_IsDataBound, hierarchyData);
                m_ItemArray.Add(itemFooterItem);
                
                // 5. Create a footer template item.
                if (hierarchyData.HasChildren)
                {
                    HierarchicalRepeaterItem footerItem = CreateItem(itemCount,
                    HierarchicalListItemType.FooterTemplate, currentDepth, m_IsDataBound, hierarchyData);
                    m_ItemArray.Add(footerItem);
                }
            }
        }
        public int GetHierarchyDepth(IHierarchyData hierarchyData)
        {
            int currentDepth = 0;

            // Counts steps up the parent chain until GetParent returns null: a root is depth 0,
            // its child 1, a grandchild 2. The node must be non-null, since the first test calls
            // GetParent on it.
            for (IHierarchyData i = hierarchyData; i.GetParent() != null; i = i.GetParent())
            {
                currentDepth++;
            }
            return currentDepth;
        }
        protected override void OnDataBinding(EventArgs e)
        {
            base.OnDataBinding(e);
            // Old items and their view state are thrown away before rebuilding; setting
            // ChildControlsCreated afterwards keeps a later EnsureChildControls from running
            // CreateChildControls again over the freshly bound items.
            Controls.Clear();
            ClearChildViewState();
            CreateChildControls();
            ChildControlsCreated = true;
        }
        protected override bool OnBubbleEvent(object source, EventArgs args)
        {
            // Only the command args that HierarchicalRepeaterItem wraps are handled here;
            // returning true stops them at this control, while any other event returns false and
            // keeps bubbling to the parent.
            if (args is HierarchicalRepeaterCommandEventArgs)
            {
                OnItemCommand((HierarchicalRepeaterCommandEventArgs)args);
                return true;
            }
            return false;
        }

        public virtual void OnItemCommand(HierarchicalRepeaterCommandEventArgs e)
        {
            // Handlers are kept in the control's Events list under the static keys declared below,
            // so a control with no subscribers stores nothing for that event.
            HierarchicalRepeaterCommandEventHandler handler = (HierarchicalRepeaterCommandEventHandler)Events[EventItemCommand];
            if (handler != null)
            {
                handler(this, e);
            }
        }
        private static readonly object EventItemCreated = new object();
        public virtual void OnItemCreated(HierarchicalRepeaterItemEventArgs args)
        {
            HierarchicalRepeaterItemEventHandler handler = (HierarchicalRepeaterItemEventHandler)Events[EventItemCreated];
            if (handler != null)
            {
                handler(this, args);
            }
        }

        private static readonly object EventItemDataBound = new object();
        public virtual void OnItemDataBound(HierarchicalRepeaterItemEventArgs args)
        {
            HierarchicalRepeaterItemEventHandler handler = (HierarchicalRepeaterItemEventHandler)Events[EventItemDataBound];
            if (handler != null)
            {
                handler(this, args);
            }
        }
        protected virtual DataSourceSelectArguments CreateDataSourceSelectArguments()
        {
            return DataSourceSelectArguments.Empty;
        }

        private DataSourceSelectArguments m_Arguments;
        protected DataSourceSelectArguments SelectArguments
        {
            get
            {
                // Created on first read and reused after that; override
                // CreateDataSourceSelectArguments to supply something other than the empty
                // default.
                if (m_Arguments == null)
                {
                    m_Arguments = CreateDataSourceSelectArguments();
                }
                return m_Arguments;
            }
        }

        private static readonly object EventItemCommand = new object();
		[
        Category("Action"),
		Description("HierarchicalRepeater_OnItemCommand")
        ]
        public event HierarchicalRepeaterCommandEventHandler ItemCommand
        {
            add
            {
                Events.AddHandler(EventItemCommand, value);
            }
            remove
            {
                Events.RemoveHandler(EventItemCommand, value);
            }
        }

        
        [
        Category("Behavior")
        ]
        public event HierarchicalRepeaterItemEventHandler ItemDataBound
        {
            add
            {
                Events.AddHandler(EventItemDataBound, value);
            }
            remove
            {
                Events.RemoveHandler(EventItemDataBound, value);
            }
        }

        [
        Category("Behavior"),
		Description("DataControls_OnItemCreated")
        ]
        public event HierarchicalRepeaterItemEventHandler ItemCreated
        {
            add
            {
                Events.AddHandler(EventItemCreated, value);
            }
            remove
            {
                Events.RemoveHandler(EventItemCreated, value);
            }
        }

        protected override void OnPreRender(EventArgs e)
        {
            // Binds here if binding is still required, so templates are filled before rendering
            // even when the page never calls DataBind.
            EnsureDataBound();
            base.OnPreRender(e);
        }

        protected override void OnInit(EventArgs e)
        {
            base.OnInit(e);

            Page oPage = this.Page;
            if (oPage != null)
            {
                oPage.PreLoad += new EventHandler(OnPagePreLoad);
                // Without view state the items can't be restored on postback, so asking for
                // binding makes EnsureDataBound rebuild them from the data source.
                if (!IsViewStateEnabled)
                {
                    if (oPage.IsPostBack)
                    {
                        RequiresDataBinding = true;
                    }
                }
            }
        }

        protected override HtmlTextWriterTag TagKey
		{
			get
			{
				// The control's own outer element is a div that wraps every item.
				return HtmlTextWriterTag.Div;
			}
		}
	}
}
