/*
 * Holds templates that are each tied to one depth and one item role, so the repeater can give each
 * level of the tree different markup. A second entry for a pair already held is rejected, so the
 * first match GetTemplate finds is the only one. ItemTemplate wraps the template defined in markup
 * and passes InstantiateIn on to it.
 */
using System;
using System.Collections.ObjectModel;
using System.Web.UI;

namespace WebCustomControls
{
    public class ItemTemplateCollection : Collection<ItemTemplate>
    {
        public ItemTemplate GetTemplate(int depth, HierarchicalListItemType listItemType)
        {
            foreach (ItemTemplate oITemplate in this.Items)
            {
                // Returns null when nothing matches exactly; depths are compared as given with no
                // wildcard, so an entry at depth 1 is never used for depth 2.
                if (oITemplate.Depth == depth && oITemplate.ListItemType == listItemType)
                {
                    return oITemplate;
                }
            }
            return null;
        }
        protected override void InsertItem(int index, ItemTemplate item)
        {
            bool oHasIt = false;
            foreach (ItemTemplate oITemplate in this.Items)
            {
                // Both Add and Insert reach this override, so a duplicate depth and role pair
                // throws ArgumentException either way.
                if (item.Depth == oITemplate.Depth && item.ListItemType == oITemplate.ListItemType)
                {
                    oHasIt = true;
                }
            }
            if (oHasIt)
            {
                throw new ArgumentException("ITemplate Definition already Exists");
            }
            base.InsertItem(index, item);

        }

    }
    public class ItemTemplate : ITemplate
    {
        private int m_Depth;
        private HierarchicalListItemType m_ListItemType;
        private ITemplate m_ITemplate;
        public int Depth
        {
            get { return m_Depth; }
            set { m_Depth = value; }
        }

        [PersistenceMode(PersistenceMode.InnerProperty)]
        [TemplateContainer(typeof(IDataItemContainer))]
        public ITemplate Template
        {
            get { return m_ITemplate; }
            set { m_ITemplate = value; }
        }

        public HierarchicalListItemType ListItemType
        {
            get { return m_ListItemType; }
            set { m_ListItemType = value; }
        }

        public void InstantiateIn(Control container)
        {
            // Throws if Template was never set, since the call goes straight to it.
            m_ITemplate.InstantiateIn(container);
        }
        #region ITemplate Members

        void ITemplate.InstantiateIn(Control container)
        {
            m_ITemplate.InstantiateIn(container);
        }

        #endregion
    }
}
