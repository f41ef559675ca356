/*
 * Acts as the container that one template is instantiated into for a single node and role,
 * exposing the bound node to binding expressions through IDataItemContainer. Index, depth and role
 * are fixed at construction, while DataItem is set by the repeater before DataBind. Command events
 * from controls inside the template are rewrapped with this item and passed on toward the
 * repeater.
 */
using System;
using System.Web;
using System.Security.Permissions;
using System.Web.UI;
using System.Web.UI.WebControls;


namespace WebCustomControls
{
    /// <summary>
    /// Individual rows.  To access in Item.Row(i), etc the returned item must be cast, suggest in the ItemDatasBound event.
    /// </summary>
    public class HierarchicalRepeaterItem : Control, INamingContainer, IDataItemContainer
    {
        private object m_DataItem;
        private int m_ItemIndex;
        private int m_ItemDepth;

        private HierarchicalListItemType m_ListType;

        public HierarchicalRepeaterItem(int itemIndex, HierarchicalListItemType listType, int itemDepth)
        {
            m_ItemIndex = itemIndex;
            m_ListType = listType;
            m_ItemDepth = itemDepth;
        }



        public HierarchicalListItemType ItemType
        {
            get
            {
                return m_ListType;
            }
        }

        public object DataItem
        {
            set
            {
                m_DataItem = value;
            }
            get
            {
                return m_DataItem;
            }
        }
        public System.Int32 DataItemIndex { get { return m_ItemIndex; } }

        public int ItemDepth { get { return m_ItemDepth; } }

        /// <summary>
        /// DataItemIndex and DisplayIndex both return the index given at construction; no separate
        /// display position is kept.
        /// </summary>
        public int DisplayIndex { get { return m_ItemIndex; } }

        protected override bool OnBubbleEvent(object source, EventArgs args)
        {
            if (args is CommandEventArgs)
            {
                // Keeps the original command name and argument, with source as the control that
                // raised it; returning true ends the original event here, so only the wrapped one
                // travels on.
                HierarchicalRepeaterCommandEventArgs e = new HierarchicalRepeaterCommandEventArgs(this, source, (CommandEventArgs)args);
                RaiseBubbleEvent(this, e);
                return true;
            }
            return false;
        }

        #region IDataItemContainer Members

        object IDataItemContainer.DataItem
        {
            get { return m_DataItem; }
        }

        int IDataItemContainer.DataItemIndex
        {
            get { return m_ItemIndex; }
        }

        int IDataItemContainer.DisplayIndex
        {
            get { return m_ItemIndex; }
        }

        #endregion
    }
}
