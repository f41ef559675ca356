/*
 * Copies the repeater's untyped item list, in order, into a typed collection; every element must
 * be a HierarchicalRepeaterItem or the cast throws.
 */
using System.Collections;
using System.Collections.ObjectModel;

namespace WebCustomControls
{
    public class HierarchicalRepeaterItemCollection : Collection<HierarchicalRepeaterItem>
    {
        public HierarchicalRepeaterItemCollection(ArrayList arrayItems)
        {
            for (int i = 0; i < arrayItems.Count; i++)
            {
                Add((HierarchicalRepeaterItem)arrayItems[i]);
            }
        }
    }
}
