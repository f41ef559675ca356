// Stand-in for the Telerik control library: the tree view (RadTreeView, RadTreeNode) bound to a
// hierarchical source such as the site map, rendered as nested lists with details/summary folding.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;

namespace Telerik.Web.UI;

/// <summary>
/// Imitates a tree view that binds a hierarchical source such as the site map into nodes and lets
/// NodeDataBound handlers change or remove each node before its children are bound. The tree is
/// kept in view state and rendered as nested lists that fold with details and summary elements.
/// </summary>
public enum TreeNodeExpandMode { ClientSide, ServerSide, ServerSideCallBack, WebService }

public class RadTreeNodeCollection : List<RadTreeNode>
{
    private readonly RadTreeNode owner;
    internal RadTreeNodeCollection(RadTreeNode owner) { this.owner = owner; }

    public new void Add(RadTreeNode node)
    {
        node.ParentNode = owner.IsRoot ? null : owner;
        node.OwnerCollection = this;
        base.Add(node);
    }

    public new bool Remove(RadTreeNode node)
    {
        node.ParentNode = null;
        node.OwnerCollection = null;
        return base.Remove(node);
    }
}

public class RadTreeNode : NavigationItem
{
    private readonly RadTreeNodeCollection nodes;
    internal RadTreeNodeCollection OwnerCollection;
    internal bool IsRoot;

    public RadTreeNode() { nodes = new RadTreeNodeCollection(this); }
    public RadTreeNode(string text) : this() { Text = text; }

    public RadTreeNodeCollection Nodes => nodes;
    public RadTreeNode ParentNode { get; internal set; }
    public bool Expanded { get; set; }
    public string ExpandedImageUrl { get; set; } = "";
    /// <summary>
    /// Stored but never read in this stub, so every child node is bound and rendered at once; in
    /// Telerik's control, the server-side modes load a node's children only when it is expanded.
    /// </summary>
    public TreeNodeExpandMode ExpandMode { get; set; }

    /// <summary>Texts from the root down to this node, joined by "/".</summary>
    public string FullPath => ParentNode == null ? Text : ParentNode.FullPath + "/" + Text;

    /// <summary>Takes the node (and its children) out of the tree.</summary>
    public void Remove() => OwnerCollection?.Remove(this);

    internal void Adopt(RadTreeNode child) => nodes.Add(child);
}

public class RadTreeNodeEventArgs : EventArgs
{
    public RadTreeNodeEventArgs(RadTreeNode node) { Node = node; }
    public RadTreeNode Node { get; }
}

/// <summary>Tree of links. Bound nodes raise NodeDataBound, where the page may change or remove them.</summary>
public class RadTreeView : HierarchicalDataBoundControl
{
    private readonly RadTreeNode root = new RadTreeNode { IsRoot = true };

    public RadTreeNodeCollection Nodes => root.Nodes;

    public event EventHandler<RadTreeNodeEventArgs> NodeDataBound;

    protected override void PerformDataBinding()
    {
        base.PerformDataBinding();
        root.Nodes.Clear();
        var view = GetData("");
        if (view == null) return;
        Bind(view.Select(), root);
    }

    private void Bind(IHierarchicalEnumerable data, RadTreeNode parent)
    {
        if (data == null) return;
        foreach (object row in data)
        {
            IHierarchyData h = data.GetHierarchyData(row);
            var node = new RadTreeNode { DataItem = h?.Item ?? row };
            if (node.DataItem is SiteMapNode sm)
            {
                node.Text = sm.Title;
                node.NavigateUrl = sm.Url;
                node.Value = sm.Key;
            }
            else node.Text = Convert.ToString(node.DataItem);
            parent.Adopt(node);
            NodeDataBound?.Invoke(this, new RadTreeNodeEventArgs(node));
            if (node.OwnerCollection != null && h != null && h.HasChildren) Bind(h.GetChildren(), node);
        }
    }

    protected override object SaveViewState() => new Pair(base.SaveViewState(), Save(root));

    protected override void LoadViewState(object savedState)
    {
        var p = (Pair)savedState;
        base.LoadViewState(p.First);
        root.Nodes.Clear();
        Load((ArrayList)p.Second, root);
    }

    private static ArrayList Save(RadTreeNode parent)
    {
        var list = new ArrayList();
        foreach (var n in parent.Nodes)
            list.Add(new object[] { n.Text, n.Value, n.NavigateUrl, n.ImageUrl, n.ExpandedImageUrl, n.Expanded, n.Enabled, n.Visible, Save(n) });
        return list;
    }

    private static void Load(ArrayList list, RadTreeNode parent)
    {
        foreach (object[] s in list)
        {
            var n = new RadTreeNode
            {
                Text = (string)s[0], Value = (string)s[1], NavigateUrl = (string)s[2], ImageUrl = (string)s[3],
                ExpandedImageUrl = (string)s[4], Expanded = (bool)s[5], Enabled = (bool)s[6], Visible = (bool)s[7]
            };
            parent.Adopt(n);
            Load((ArrayList)s[8], n);
        }
    }

    protected override HtmlTextWriterTag TagKey => HtmlTextWriterTag.Div;

    protected override void RenderContents(HtmlTextWriter writer) => RenderNodes(writer, root.Nodes);

    private void RenderNodes(HtmlTextWriter writer, RadTreeNodeCollection nodes)
    {
        writer.RenderBeginTag(HtmlTextWriterTag.Ul);
        foreach (var n in nodes)
        {
            if (!n.Visible) continue;
            writer.RenderBeginTag(HtmlTextWriterTag.Li);
            bool folder = n.Nodes.Count > 0;
            if (folder)
            {
                if (n.Expanded) writer.AddAttribute("open", "open");
                writer.RenderBeginTag("details");
                writer.RenderBeginTag("summary");
            }
            string img = n.Expanded && n.ExpandedImageUrl.Length > 0 ? n.ExpandedImageUrl : n.ImageUrl;
            if (!string.IsNullOrEmpty(img))
            {
                writer.AddAttribute(HtmlTextWriterAttribute.Src, ResolveClientUrl(img));
                writer.AddAttribute(HtmlTextWriterAttribute.Alt, "");
                writer.RenderBeginTag(HtmlTextWriterTag.Img);
                writer.RenderEndTag();
            }
            if (!string.IsNullOrEmpty(n.NavigateUrl) && n.Enabled) writer.AddAttribute(HtmlTextWriterAttribute.Href, ResolveClientUrl(n.NavigateUrl));
            writer.RenderBeginTag(HtmlTextWriterTag.A);
            writer.WriteEncodedText(n.Text);
            writer.RenderEndTag();
            if (folder)
            {
                writer.RenderEndTag();
                RenderNodes(writer, n.Nodes);
                writer.RenderEndTag();
            }
            writer.RenderEndTag();
        }
        writer.RenderEndTag();
    }
}

/// <summary>Context menu of a tree: items are declared in markup; nothing to render without script.</summary>
public class RadTreeViewContextMenu : WebControl
{
    /// <summary>
    /// Renders nothing in this stub, whereas Telerik's context menu writes out its items' markup
    /// and script.
    /// </summary>
    protected override void Render(HtmlTextWriter writer) { }
}
