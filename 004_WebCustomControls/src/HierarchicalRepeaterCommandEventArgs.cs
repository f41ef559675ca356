/*
 * Carries a command raised inside a repeater item up to the repeater, keeping the original command
 * name and argument through the base constructor and adding the item and the control that raised
 * it.
 */
using System.Web;
using System.Web.UI.WebControls;
using System.Security.Permissions;

namespace WebCustomControls
{

	[	AspNetHostingPermission (SecurityAction.LinkDemand, Level = AspNetHostingPermissionLevel.Minimal),
	AspNetHostingPermission (SecurityAction.InheritanceDemand, Level = AspNetHostingPermissionLevel.Minimal)
	]
	public class HierarchicalRepeaterCommandEventArgs : CommandEventArgs
	{
		private object m_CommandSource;
		private HierarchicalRepeaterItem m_Item;

		public HierarchicalRepeaterCommandEventArgs(HierarchicalRepeaterItem item, object commandSource, CommandEventArgs originalArgs) : base(originalArgs)
		{
			m_Item=item;
			m_CommandSource= commandSource;
		}

		public object CommandSource { get{return m_CommandSource;} } 
		public HierarchicalRepeaterItem Item { get{return m_Item;} }


	}
}
