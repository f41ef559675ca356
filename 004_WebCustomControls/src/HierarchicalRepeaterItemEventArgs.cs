/*
 * Passes the item being created or bound to ItemCreated and ItemDataBound handlers; the repeater
 * uses one instance for both events of the same item.
 */
using System;
using System.Web;
using System.Security.Permissions;

namespace WebCustomControls
{
	/// <summary>
	/// Class passed to events.
	/// </summary>
	[
	AspNetHostingPermission (SecurityAction.LinkDemand, Level = AspNetHostingPermissionLevel.Minimal),
	AspNetHostingPermission (SecurityAction.InheritanceDemand, Level = AspNetHostingPermissionLevel.Minimal)
	]
	public class HierarchicalRepeaterItemEventArgs: EventArgs
	{
		private HierarchicalRepeaterItem m_Item;
		public HierarchicalRepeaterItemEventArgs(HierarchicalRepeaterItem item)
		{
			m_Item=item;
		}
		public HierarchicalRepeaterItem Item
		{
			get{return m_Item;}
		}
	}
}
