/*
 * Non-generic node type whose item can be any object.
 */
using System.Web.UI;

namespace WebCustomControls
{
    public class HierarchyData : HierarchyData<object>
    {
        public HierarchyData(object item, HierarchyData parent) : base(item, parent) { }
    }
}
