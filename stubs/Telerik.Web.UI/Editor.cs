// Stand-in for the Telerik control library: the HTML editor (RadEditor) as a text area whose HTML
// content is kept across postbacks, with the MakeUrlsAbsolute content filter.
using System;
using System.Collections.Specialized;
using System.Text.RegularExpressions;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;

namespace Telerik.Web.UI;

[Flags]
public enum EditorFilters
{
    None = 0,
    MakeUrlsAbsolute = 1
}

public class RadEditor : WebControl, IPostBackDataHandler
{
    public RadEditor() : base(HtmlTextWriterTag.Textarea) { }

    private EditorFilters Filters { get { return (EditorFilters?)ViewState["Filters"] ?? EditorFilters.None; } set { ViewState["Filters"] = value; } }

    /// <summary>The HTML content (with relative src/href made absolute when that filter is on).</summary>
    public string Content
    {
        get
        {
            string html = (string)ViewState["Content"] ?? "";
            if ((Filters & EditorFilters.MakeUrlsAbsolute) == 0 || HttpContext.Current == null) return html;
            var baseUri = HttpContext.Current.Request.Url;
            return Regex.Replace(html, @"(?<a>\b(?:src|href)\s*=\s*[""'])(?<u>[^""'#][^""']*)", m =>
            {
                string u = m.Groups["u"].Value;
                if (Regex.IsMatch(u, @"^[a-zA-Z][a-zA-Z0-9+.-]*:")) return m.Value;
                return m.Groups["a"].Value + new Uri(baseUri, u).AbsoluteUri;
            }, RegexOptions.IgnoreCase);
        }
        set { ViewState["Content"] = value; }
    }

    /// <summary>The content as plain text (tags removed, entities decoded).</summary>
    public string Text => HttpUtility.HtmlDecode(Regex.Replace(Regex.Replace(Content, @"<br\s*/?>", "\n", RegexOptions.IgnoreCase), "<[^>]*>", ""));

    public void EnableFilter(EditorFilters filter) => Filters |= filter;

    protected override void OnPreRender(EventArgs e) { base.OnPreRender(e); Page?.RegisterRequiresPostBack(this); }

    public bool LoadPostData(string postDataKey, NameValueCollection postCollection)
    {
        string posted = postCollection[UniqueID];
        if (posted != null && IsEnabled) ViewState["Content"] = posted;
        return false;
    }

    public void RaisePostDataChangedEvent() { }

    protected override void AddAttributesToRender(HtmlTextWriter writer)
    {
        base.AddAttributesToRender(writer);
        writer.AddAttribute(HtmlTextWriterAttribute.Name, UniqueID);
    }

    protected override void RenderContents(HtmlTextWriter writer) => writer.WriteEncodedText((string)ViewState["Content"] ?? "");
}
