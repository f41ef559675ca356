/*
 * Delegate types for the repeater's ItemCommand event and for its ItemCreated and ItemDataBound
 * events.
 */
using System.Web;

namespace WebCustomControls
{
	public delegate void HierarchicalRepeaterCommandEventHandler(object sender, HierarchicalRepeaterCommandEventArgs e);
	public delegate void HierarchicalRepeaterItemEventHandler(object sender, HierarchicalRepeaterItemEventArgs e);
}
