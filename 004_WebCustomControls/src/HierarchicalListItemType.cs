using System.Web;

namespace WebCustomControls
{
	/// <summary>
	/// HierarchicalListItemType specifies the role of an HierarchicalRepeaterItem within an HierarchicalRepeater control.
	/// </summary>
	public enum HierarchicalListItemType
	{
		HeaderTemplate=0,
        FooterTemplate=1,
        ItemHeaderTemplate=2,
		ItemTemplate=3,
        ItemFooterTemplate=4,
	}
}
