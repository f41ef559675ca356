/*
 * Child lists of tree nodes that hierarchical data-bound controls can enumerate, each element
 * mapped to its IHierarchyData by a plain cast. The non-generic form fixes the element type to
 * HierarchyData.
 */
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Web.UI;

namespace WebCustomControls
{
    public class HierarchyDataCollection : HierarchyDataCollection<HierarchyData>
    {
        public HierarchyDataCollection() : base() { }
        public HierarchyDataCollection(HierarchyData parent) : base(parent) { }
    }

    public class HierarchyDataCollection<T> : Collection<T>, IHierarchicalEnumerable where T : IHierarchyData
    {
        private List<T> m_List;
        private T t_Parent;

        public virtual T Parent
        {
            get { return t_Parent; }
        }

        public HierarchyDataCollection()
        {
            m_List= new List<T>();    
        }

        public HierarchyDataCollection(T parent) : this()
        {
            // Parent is set only by this constructor; HierarchyData builds its children list with
            // the parameterless one, so Parent is null there.
            t_Parent = parent;
        }

        public virtual IHierarchyData GetHierarchyData(object enumeratedItem)
        {
            // An object that doesn't implement IHierarchyData gives null rather than an exception.
            return enumeratedItem as IHierarchyData;
        }
        #region IHierarchicalEnumerable Members

        IHierarchyData IHierarchicalEnumerable.GetHierarchyData(object enumeratedItem)
        {
            return GetHierarchyData(enumeratedItem);
        }

        #endregion
}
}
