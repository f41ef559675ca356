/*
 * Wraps a value of type T as a tree node that the repeater and other hierarchical controls can
 * walk through IHierarchyData. A node built with a non-null parent adds itself to that parent's
 * Children, so a tree is made by creating nodes from the top down. Path is the item's ToString and
 * Type is the full name of T.
 */
using System;
using System.Web.UI;

namespace WebCustomControls
{
    public class HierarchyData<T>: IHierarchyData
    {
        private HierarchyDataCollection<HierarchyData<T>> m_Children=new HierarchyDataCollection<HierarchyData<T>>();
        private HierarchyData<T> m_Parent=null;
        private HierarchyDataCollection<HierarchyData<T>> m_Sibling;
        private T m_Item;

        /// <summary>
        /// Private, so every node is built through the two-argument constructor and its parent
        /// linking.
        /// </summary>
        private HierarchyData(T t)
        {
            m_Item = t;
        }

        public  HierarchyData(T t, HierarchyData<T> tParent) : this(t)
        {
            m_Parent= tParent;
            if (tParent!= null)
            {
                m_Parent.Children.Add(this);
            }
        }
        public virtual HierarchyDataCollection<HierarchyData<T>> Children
        {
            get
            {
                // Each read sets Parent on every child to this node, so a collection assigned
                // through the setter has its nodes re-parented on the next read.
                foreach(HierarchyData<T> oHierarchyData in m_Children)
                {
                    oHierarchyData.Parent= this;
                }
                return m_Children;
            }
            set
            {
                m_Children= value;
            }
        }
        public virtual HierarchyData<T> Root
        {
            get
            {
                // Walks up parents until one has none and returns it; a node with no parent is its
                // own root. Example: C under B under A returns A.
                if (m_Parent!=null)
                {
                    HierarchyData<T> oData= (HierarchyData<T>)GetParent(); 
                    while (oData!=null)
                    {
                        HierarchyData<T> oData2= (HierarchyData<T>)oData.GetParent();
                        if (oData2==null)
                        {
                            return oData;
                        }
                        oData= oData2;
                    }
                    
                }
                return this;
                
            }
        }
        public HierarchyData<T> Parent
        {
            get
            {
                return m_Parent;
            }
            protected set
            {
                m_Parent= value;
            }
        }
        public T Item
        {
            get
            {
                return m_Item;
            }
        }
        #region "IHierarchyData Members"
        public IHierarchicalEnumerable GetChildren()
        {
            return Children;
        }

        public IHierarchyData GetParent()
        {
            return m_Parent;
        }

        public bool HasChildren
        {
            get
            {
                // Checks the stored collection directly, without the re-parenting that the
                // Children getter does.
                return (m_Children.Count!=0); 
            }
        }

        public string Path
        {
            get
            {
                // When T is a reference type and Item is null, this call throws.
                return m_Item.ToString();
            }
        }

        public string Type
        {
            get
            {
                return typeof(T).ToString();
            }
        }

        #endregion
        #region IHierarchyData Members

        /// <summary>
        /// The explicit IHierarchyData members forward to the public ones, except Item, which
        /// returns the stored value as object.
        /// </summary>
        IHierarchicalEnumerable IHierarchyData.GetChildren()
        {
            return this.GetChildren();
        }

        IHierarchyData IHierarchyData.GetParent()
        {
            return this.GetParent();
        }

        bool IHierarchyData.HasChildren
        {
            get { return this.HasChildren; }
        }

        object IHierarchyData.Item
        {
            get { return m_Item; }
        }

        string IHierarchyData.Path
        {
            get { return this.Path; }
        }

        string IHierarchyData.Type
        {
            get { return this.Type ; }
        }

        #endregion
    }
}
