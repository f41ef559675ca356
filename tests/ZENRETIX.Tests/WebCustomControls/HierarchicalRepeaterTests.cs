/*
 * Checks HierarchicalRepeater by binding a tree of HierarchyData nodes to templates. Each template
 * writes the item's depth, the template's kind and the node's text, and the test compares the
 * whole rendered string. Render strips newlines and tabs, so the expected strings are written
 * without layout whitespace. One test fixes the order of headers, items, children and footers. The
 * other shows that a template registered for one depth replaces ItemTemplate there, and that
 * registering the same depth and kind a second time is rejected.
 */
using System.IO;
using System.Web.UI;
using System.Web.UI.WebControls;
using WebCustomControls;
using Xunit;

namespace ZENRETIX.Tests.WebCustomControls
{
    public class HierarchicalRepeaterTests
    {
        // Writes "[depth:kind:item]" for each repeater item, as a page's template would bind it.
        private class MarkTemplate : ITemplate
        {
            private readonly string m_Kind;
            public MarkTemplate(string kind) { m_Kind = kind; }
            public void InstantiateIn(Control container)
            {
                Literal literal = new Literal();
                literal.DataBinding += (s, e) =>
                {
                    // The literal's NamingContainer is the repeater item it was instantiated into,
                    // and that item's DataItem is the bound node.
                    HierarchicalRepeaterItem item = (HierarchicalRepeaterItem)literal.NamingContainer;
                    literal.Text = "[" + item.ItemDepth + ":" + m_Kind + ":" + ((IHierarchyData)item.DataItem).Item + "]";
                };
                container.Controls.Add(literal);
            }
        }

        private static string Render(HierarchicalRepeater repeater)
        {
            StringWriter writer = new StringWriter();
            repeater.RenderControl(new HtmlTextWriter(writer));
            return writer.ToString().Replace("\n", "").Replace("\t", "");
        }

        [Fact]
        public void BoundTreeRendersEachItemWithItsChildrenInOrder()
        {
            // Only the root goes into the collection, yet the output lists every node. Passing a
            // parent to the constructor must therefore attach the child to that parent.
            HierarchyData school = new HierarchyData("School", null);
            HierarchyData grade9 = new HierarchyData("Grade 9", school);
            new HierarchyData("Algebra", grade9);
            new HierarchyData("Biology", grade9);
            new HierarchyData("Grade 10", school);
            HierarchyDataCollection roots = new HierarchyDataCollection { school };

            HierarchicalRepeater repeater = new HierarchicalRepeater();
            repeater.HeaderTemplate = new MarkTemplate("h");
            repeater.ItemTemplate = new MarkTemplate("i");
            repeater.ItemFooterTemplate = new MarkTemplate("f");
            repeater.DataSource = roots;
            repeater.DataBind();

            // Each item renders its template, then all its children, then its footer. A header
            // appears before School and Grade 9 but not before Algebra or Grade 10.
            Assert.Equal("<div>[0:h:School][0:i:School][1:h:Grade 9][1:i:Grade 9][2:i:Algebra][2:f:Algebra]"
                + "[2:i:Biology][2:f:Biology][1:f:Grade 9][1:i:Grade 10][1:f:Grade 10][0:f:School]</div>",
                Render(repeater));
        }

        [Fact]
        public void TemplateForDepthOverridesItemTemplate()
        {
            HierarchyData school = new HierarchyData("School", null);
            new HierarchyData("Grade 9", school);
            HierarchicalRepeater repeater = new HierarchicalRepeater();
            repeater.ItemTemplate = new MarkTemplate("i");
            // This depth-1 entry renders "grade" for Grade 9 while School at depth 0 still uses
            // the plain "i" template.
            repeater.TemplateCollection.Add(new ItemTemplate { Depth = 1, ListItemType = HierarchicalListItemType.ItemTemplate, Template = new MarkTemplate("grade") });
            repeater.DataSource = new HierarchyDataCollection { school };
            repeater.DataBind();

            Assert.Equal("<div>[0:i:School][1:grade:Grade 9]</div>", Render(repeater));
            // A second entry with the same Depth and ListItemType is rejected with
            // ArgumentException.
            Assert.Throws<System.ArgumentException>(() => repeater.TemplateCollection.Add(new ItemTemplate { Depth = 1, ListItemType = HierarchicalListItemType.ItemTemplate }));
        }
    }
}
