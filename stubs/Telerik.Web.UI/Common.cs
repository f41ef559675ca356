// Stand-in for the Telerik control library: shared item base and the simple container/display controls
// (window, tooltip, ajax panels, splitter, tabs, pages, progress bar, buttons, captcha, colour picker, chart).
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Globalization;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using AttributeCollection = System.Web.UI.AttributeCollection;

namespace Telerik.Web.UI;

/// <summary>Base of the list items (combo box, list box, tree node, tab): text, value and attributes.</summary>
public abstract class ControlItem
{
    private AttributeCollection attributes;
    internal Dictionary<string, string> attributeValues = new Dictionary<string, string>();

    public virtual string Text { get; set; } = "";
    public virtual string Value { get; set; } = "";
    public bool Enabled { get; set; } = true;
    public bool Visible { get; set; } = true;
    public object DataItem { get; set; }

    public AttributeCollection Attributes
    {
        get
        {
            if (attributes == null)
            {
                var bag = new StateBag();
                foreach (var kv in attributeValues) bag[kv.Key] = kv.Value;
                attributes = new AttributeCollection(bag);
            }
            return attributes;
        }
    }

    internal Dictionary<string, string> AttributeSnapshot()
    {
        var d = new Dictionary<string, string>();
        if (attributes == null) { foreach (var kv in attributeValues) d[kv.Key] = kv.Value; return d; }
        foreach (string k in attributes.Keys) d[k] = attributes[k];
        return d;
    }

    internal void RenderAttributes(HtmlTextWriter writer)
    {
        foreach (var kv in AttributeSnapshot()) writer.AddAttribute(kv.Key, kv.Value);
    }

    internal static string FieldValue(object dataItem, string field)
    {
        if (dataItem == null) return "";
        if (string.IsNullOrEmpty(field)) return Convert.ToString(dataItem, CultureInfo.CurrentCulture);
        object v = DataBinder.GetPropertyValue(dataItem, field);
        return v == null || v is DBNull ? "" : Convert.ToString(v, CultureInfo.CurrentCulture);
    }
}

/// <summary>Item of a navigation control (tabs, tree nodes).</summary>
public abstract class NavigationItem : ControlItem
{
    public string NavigateUrl { get; set; } = "";
    public string ImageUrl { get; set; } = "";
}

public class RadTab : NavigationItem
{
    public bool Selected { get; set; }
}

public class RadTabCollection : List<RadTab> { }

/// <summary>Row of tabs; a click posts back, selects the tab and the page of the same index in MultiPageID.</summary>
[ParseChildren(true), PersistChildren(false)]
public class RadTabStrip : WebControl, IPostBackEventHandler
{
    private readonly RadTabCollection tabs = new RadTabCollection();

    public RadTabStrip() : base(HtmlTextWriterTag.Div) { }

    [PersistenceMode(PersistenceMode.InnerProperty)]
    public RadTabCollection Tabs => tabs;

    public string MultiPageID { get { return (string)ViewState["MultiPageID"] ?? ""; } set { ViewState["MultiPageID"] = value; } }

    protected override object SaveViewState()
    {
        var state = new ArrayList();
        foreach (var t in tabs) state.Add(new object[] { t.Text, t.Value, t.Visible, t.Selected, t.Enabled });
        return new Pair(base.SaveViewState(), state);
    }

    protected override void LoadViewState(object savedState)
    {
        var p = savedState as Pair;
        if (p == null) { base.LoadViewState(savedState); return; }
        base.LoadViewState(p.First);
        var state = (ArrayList)p.Second;
        // Only tabs already present when state loads get their saved values back, and NavigateUrl
        // and ImageUrl are not saved; Telerik's RadTabStrip keeps the tabs added in code in
        // ViewState as well.
        for (int i = 0; i < state.Count && i < tabs.Count; i++)
        {
            var s = (object[])state[i];
            tabs[i].Text = (string)s[0]; tabs[i].Value = (string)s[1]; tabs[i].Visible = (bool)s[2];
            tabs[i].Selected = (bool)s[3]; tabs[i].Enabled = (bool)s[4];
        }
    }

    public void RaisePostBackEvent(string eventArgument)
    {
        int index = int.Parse(eventArgument, CultureInfo.InvariantCulture);
        for (int i = 0; i < tabs.Count; i++) tabs[i].Selected = i == index;
        if (MultiPageID.Length > 0 && NamingContainer.FindControl(MultiPageID) is RadMultiPage mp) mp.SelectedIndex = index;
    }

    protected override void RenderContents(HtmlTextWriter writer)
    {
        for (int i = 0; i < tabs.Count; i++)
        {
            var t = tabs[i];
            if (!t.Visible) continue;
            if (t.Selected) writer.AddAttribute(HtmlTextWriterAttribute.Class, "rtsSelected");
            if (t.Enabled) writer.AddAttribute(HtmlTextWriterAttribute.Href, string.IsNullOrEmpty(t.NavigateUrl)
                ? Page.ClientScript.GetPostBackClientHyperlink(this, i.ToString(CultureInfo.InvariantCulture)) : ResolveUrl(t.NavigateUrl));
            writer.RenderBeginTag(HtmlTextWriterTag.A);
            writer.WriteEncodedText(t.Text);
            writer.RenderEndTag();
        }
    }
}

/// <summary>Shows one of its RadPageView children.</summary>
[ParseChildren(false), PersistChildren(true)]
public class RadMultiPage : WebControl
{
    public RadMultiPage() : base(HtmlTextWriterTag.Div) { }

    public int SelectedIndex { get { return (int?)ViewState["SelectedIndex"] ?? 0; } set { ViewState["SelectedIndex"] = value; } }

    protected override void RenderContents(HtmlTextWriter writer)
    {
        int i = 0;
        foreach (Control c in Controls)
        {
            // Only the page view at SelectedIndex is written, counting RadPageView children alone;
            // Telerik's RadMultiPage by default also renders the other page views hidden, so
            // switching pages on the client works there and not with this stub.
            if (c is RadPageView pv) { if (i++ == SelectedIndex) pv.RenderControl(writer); }
            else c.RenderControl(writer);
        }
    }
}

[ParseChildren(false), PersistChildren(true)]
public class RadPageView : WebControl
{
    public RadPageView() : base(HtmlTextWriterTag.Div) { }
}

/// <summary>A dialog: its content renders in a div shown when VisibleOnPageLoad is set.</summary>
[ParseChildren(false), PersistChildren(true)]
public class RadWindow : WebControl
{
    public RadWindow() : base(HtmlTextWriterTag.Div) { }

    public string Title { get { return (string)ViewState["Title"] ?? ""; } set { ViewState["Title"] = value; } }
    public bool VisibleOnPageLoad { get { return (bool?)ViewState["VisibleOnPageLoad"] ?? false; } set { ViewState["VisibleOnPageLoad"] = value; } }

    protected override void AddAttributesToRender(HtmlTextWriter writer)
    {
        base.AddAttributesToRender(writer);
        writer.AddAttribute("role", "dialog");
        if (!VisibleOnPageLoad) writer.AddStyleAttribute(HtmlTextWriterStyle.Display, "none");
    }

    protected override void RenderContents(HtmlTextWriter writer)
    {
        if (Title.Length > 0)
        {
            writer.AddAttribute(HtmlTextWriterAttribute.Class, "rwTitle");
            writer.RenderBeginTag(HtmlTextWriterTag.Div);
            writer.WriteEncodedText(Title);
            writer.RenderEndTag();
        }
        base.RenderContents(writer);
    }
}

[ParseChildren(false), PersistChildren(true)]
public class RadWindowManager : WebControl
{
    public RadWindowManager() : base(HtmlTextWriterTag.Div) { }
}

/// <summary>Tooltip content for the control named by TargetControlID, rendered hidden beside it.</summary>
[ParseChildren(false), PersistChildren(true)]
public class RadToolTip : WebControl
{
    public RadToolTip() : base(HtmlTextWriterTag.Div) { }

    public string TargetControlID { get { return (string)ViewState["TargetControlID"] ?? ""; } set { ViewState["TargetControlID"] = value; } }
    public string Title { get { return (string)ViewState["Title"] ?? ""; } set { ViewState["Title"] = value; } }

    protected override void AddAttributesToRender(HtmlTextWriter writer)
    {
        base.AddAttributesToRender(writer);
        writer.AddAttribute("role", "tooltip");
        if (TargetControlID.Length > 0) writer.AddAttribute("data-target", TargetControlID);
        writer.AddStyleAttribute(HtmlTextWriterStyle.Display, "none");
    }

    protected override void RenderContents(HtmlTextWriter writer)
    {
        if (Title.Length > 0)
        {
            writer.RenderBeginTag(HtmlTextWriterTag.Strong);
            writer.WriteEncodedText(Title);
            writer.RenderEndTag();
        }
        base.RenderContents(writer);
    }
}

/// <summary>Partial-update manager: requests are full postbacks here, so it renders nothing.</summary>
public class RadAjaxManager : Control { }

[ParseChildren(false), PersistChildren(true)]
public class RadAjaxPanel : Panel { }

[ParseChildren(false), PersistChildren(true)]
public class RadAjaxLoadingPanel : Panel
{
    /// <summary>
    /// Renders nothing, not even child controls, in this stub; Telerik's loading panel renders its
    /// content hidden, to be shown while a partial update runs.
    /// </summary>
    protected override void Render(HtmlTextWriter writer) { }
}

public class RadSkinManager : Control { }

[ParseChildren(false), PersistChildren(true)]
public class RadSplitter : Panel { }

[ParseChildren(false), PersistChildren(true)]
public class RadPane : Panel { }

public class RadSplitBar : WebControl
{
    public RadSplitBar() : base(HtmlTextWriterTag.Div) { }
}

/// <summary>Progress bar rendered as an HTML progress element.</summary>
public class RadProgressBar : WebControl
{
    public RadProgressBar() : base("progress") { }

    public double Value { get { return (double?)ViewState["Value"] ?? 0; } set { ViewState["Value"] = value; } }
    public double MaxValue { get { return (double?)ViewState["MaxValue"] ?? 100; } set { ViewState["MaxValue"] = value; } }

    protected override void AddAttributesToRender(HtmlTextWriter writer)
    {
        base.AddAttributesToRender(writer);
        writer.AddAttribute("value", Value.ToString(CultureInfo.InvariantCulture));
        writer.AddAttribute("max", MaxValue.ToString(CultureInfo.InvariantCulture));
    }
}

public class RadProgressArea : WebControl
{
    public RadProgressArea() : base(HtmlTextWriterTag.Div) { }
}

public enum RadButtonType { StandardButton, LinkButton, ToggleButton, SkinnedButton }

public enum ButtonToggleType { None, CheckBox, Radio, CustomToggle }

/// <summary>
/// Empty in this stub; Telerik's ButtonClickEventArgs also carries the button's CommandName and
/// CommandArgument.
/// </summary>
public class ButtonClickEventArgs : EventArgs { }

/// <summary>Push button, or a check box when ButtonType is ToggleButton; Checked is kept across postbacks.</summary>
public class RadButton : Button, IPostBackDataHandler
{
    public RadButtonType ButtonType { get { return (RadButtonType?)ViewState["ButtonType"] ?? RadButtonType.StandardButton; } set { ViewState["ButtonType"] = value; } }
    public ButtonToggleType ToggleType { get { return (ButtonToggleType?)ViewState["ToggleType"] ?? ButtonToggleType.None; } set { ViewState["ToggleType"] = value; } }
    public bool Checked { get { return (bool?)ViewState["Checked"] ?? false; } set { ViewState["Checked"] = value; } }
    public string OnClientCheckedChanged { get { return (string)ViewState["OnClientCheckedChanged"] ?? ""; } set { ViewState["OnClientCheckedChanged"] = value; } }

    /// <summary>Raised on a click.</summary>
    public new event EventHandler<ButtonClickEventArgs> Click;

    protected override void OnClick(EventArgs e)
    {
        base.OnClick(e);
        Click?.Invoke(this, new ButtonClickEventArgs());
    }

    private bool IsToggle => ButtonType == RadButtonType.ToggleButton;

    protected override void OnPreRender(EventArgs e)
    {
        base.OnPreRender(e);
        if (IsToggle && Page != null) Page.RegisterRequiresPostBack(this);
    }

    bool IPostBackDataHandler.LoadPostData(string postDataKey, System.Collections.Specialized.NameValueCollection postCollection)
    {
        if (!IsToggle)
        {
            // A push button posts its own name: it is the postback's event source.
            if (postCollection[postDataKey] != null && postDataKey == UniqueID) Page.RegisterRequiresRaiseEvent(this);
            return false;
        }
        bool now = postCollection[UniqueID + "$checked"] != null;
        Checked = now;
        return false;
    }

    void IPostBackDataHandler.RaisePostDataChangedEvent() { }

    protected override void Render(HtmlTextWriter writer)
    {
        if (!IsToggle) { base.Render(writer); return; }
        writer.AddAttribute(HtmlTextWriterAttribute.Id, ClientID);
        writer.AddAttribute(HtmlTextWriterAttribute.Type, ToggleType == ButtonToggleType.Radio ? "radio" : "checkbox");
        writer.AddAttribute(HtmlTextWriterAttribute.Name, UniqueID + "$checked");
        if (Checked) writer.AddAttribute(HtmlTextWriterAttribute.Checked, "checked");
        if (!Enabled) writer.AddAttribute(HtmlTextWriterAttribute.Disabled, "disabled");
        if (OnClientCheckedChanged.Length > 0) writer.AddAttribute("onchange", OnClientCheckedChanged + "(this)");
        foreach (string k in Attributes.Keys) writer.AddAttribute(k, Attributes[k]);
        if (Style.Count > 0) writer.AddAttribute(HtmlTextWriterAttribute.Style, Style.Value);
        if (AutoPostBack) writer.AddAttribute(HtmlTextWriterAttribute.Onclick, Page.ClientScript.GetPostBackEventReference(this, ""));
        writer.RenderBeginTag(HtmlTextWriterTag.Input);
        writer.RenderEndTag();
        if (Text.Length > 0)
        {
            writer.AddAttribute(HtmlTextWriterAttribute.For, ClientID);
            writer.RenderBeginTag(HtmlTextWriterTag.Label);
            writer.WriteEncodedText(Text);
            writer.RenderEndTag();
        }
    }

    public bool AutoPostBack { get { return (bool?)ViewState["AutoPostBack"] ?? false; } set { ViewState["AutoPostBack"] = value; } }
}

public class RadCheckBox : CheckBox { }

public class ElasticButton : Button { }

/// <summary>Image whose bytes (DataValue) are written inline as a data URL, else shown from ImageUrl.</summary>
public class RadBinaryImage : System.Web.UI.WebControls.Image
{
    public byte[] DataValue { get { return (byte[])ViewState["DataValue"]; } set { ViewState["DataValue"] = value; } }

    protected override void AddAttributesToRender(HtmlTextWriter writer)
    {
        // Telerik's RadBinaryImage serves the bytes through an HTTP handler URL; this stub inlines
        // them as a data URL, so the whole image also travels in ViewState.
        if (DataValue != null && DataValue.Length > 0 && string.IsNullOrEmpty(ImageUrl))
            writer.AddAttribute(HtmlTextWriterAttribute.Src, "data:image;base64," + Convert.ToBase64String(DataValue));
        base.AddAttributesToRender(writer);
    }
}

public class CaptchaImage
{
    public string Text { get; internal set; } = "";
    public string ImageCssClass { get; set; } = "";
}

public class CaptchaValidateEventArgs : EventArgs
{
    public bool IsValid { get; set; }
    public bool CancelDefaultValidation { get; set; }
}

/// <summary>Text captcha: a random code kept in session is shown and checked against the posted answer.</summary>
public class RadCaptcha : WebControl, IPostBackDataHandler, IValidator
{
    private readonly CaptchaImage captchaImage = new CaptchaImage();
    private string answer;

    public RadCaptcha() : base(HtmlTextWriterTag.Div) { }

    public CaptchaImage CaptchaImage
    {
        get
        {
            if (captchaImage.Text.Length == 0) captchaImage.Text = SessionCode ?? NewCode();
            return captchaImage;
        }
    }

    public string ErrorMessage { get; set; } = "";
    public bool IsValid { get; set; } = true;
    public event EventHandler<CaptchaValidateEventArgs> CaptchaValidate;

    private string SessionKey => "RadCaptcha_" + UniqueID;
    private string SessionCode => HttpContext.Current?.Session?[SessionKey] as string;

    private string NewCode()
    {
        const string chars = "ABCDEFGHJKLMNPQRSTUVWXYZ23456789";
        var rnd = new Random();
        var code = new char[5];
        for (int i = 0; i < code.Length; i++) code[i] = chars[rnd.Next(chars.Length)];
        string s = new string(code);
        if (HttpContext.Current?.Session != null) HttpContext.Current.Session[SessionKey] = s;
        return s;
    }

    protected override void OnInit(EventArgs e)
    {
        base.OnInit(e);
        Page.Validators.Add(this);
        Page.RegisterRequiresPostBack(this);
    }

    public bool LoadPostData(string postDataKey, System.Collections.Specialized.NameValueCollection postCollection)
    {
        answer = postCollection[UniqueID + "$answer"] ?? "";
        return false;
    }

    public void RaisePostDataChangedEvent() { }

    public void Validate()
    {
        var args = new CaptchaValidateEventArgs { IsValid = string.Equals(answer, SessionCode, StringComparison.OrdinalIgnoreCase) };
        CaptchaValidate?.Invoke(this, args);
        IsValid = args.IsValid;
        captchaImage.Text = NewCode();
    }

    protected override void RenderContents(HtmlTextWriter writer)
    {
        // The code is written as plain text in a span in this stub; Telerik's RadCaptcha draws it
        // as a generated image.
        writer.AddAttribute(HtmlTextWriterAttribute.Class, CaptchaImage.ImageCssClass);
        writer.RenderBeginTag(HtmlTextWriterTag.Span);
        writer.WriteEncodedText(CaptchaImage.Text);
        writer.RenderEndTag();
        writer.AddAttribute(HtmlTextWriterAttribute.Type, "text");
        writer.AddAttribute(HtmlTextWriterAttribute.Name, UniqueID + "$answer");
        writer.AddAttribute("autocomplete", "off");
        writer.RenderBeginTag(HtmlTextWriterTag.Input);
        writer.RenderEndTag();
        if (!IsValid && ErrorMessage.Length > 0) writer.WriteEncodedText(ErrorMessage);
    }
}

/// <summary>Colour input; SelectedColor is kept across postbacks.</summary>
public class RadColorPicker : WebControl, IPostBackDataHandler
{
    public RadColorPicker() : base(HtmlTextWriterTag.Input) { }

    public Color SelectedColor { get { return (Color?)ViewState["SelectedColor"] ?? Color.Empty; } set { ViewState["SelectedColor"] = value; } }

    public event EventHandler ColorChanged;

    protected override void OnPreRender(EventArgs e) { base.OnPreRender(e); Page?.RegisterRequiresPostBack(this); }

    public bool LoadPostData(string postDataKey, System.Collections.Specialized.NameValueCollection postCollection)
    {
        string posted = postCollection[UniqueID];
        if (string.IsNullOrEmpty(posted)) return false;
        Color c = ColorTranslator.FromHtml(posted);
        if (c.ToArgb() == SelectedColor.ToArgb() && !SelectedColor.IsEmpty) return false;
        SelectedColor = c;
        return true;
    }

    public void RaisePostDataChangedEvent() => ColorChanged?.Invoke(this, EventArgs.Empty);

    protected override void AddAttributesToRender(HtmlTextWriter writer)
    {
        base.AddAttributesToRender(writer);
        writer.AddAttribute(HtmlTextWriterAttribute.Type, "color");
        writer.AddAttribute(HtmlTextWriterAttribute.Name, UniqueID);
        Color c = SelectedColor;
        if (!c.IsEmpty) writer.AddAttribute(HtmlTextWriterAttribute.Value, string.Format("#{0:x2}{1:x2}{2:x2}", c.R, c.G, c.B));
    }
}

/// <summary>Chart: renders the bound rows as a table (first column labels, the other columns values).</summary>
public class RadHtmlChart : DataBoundControl
{
    private DataTableSnapshot rows;

    protected override HtmlTextWriterTag TagKey => HtmlTextWriterTag.Table;

    protected override void PerformDataBinding(IEnumerable data)
    {
        base.PerformDataBinding(data);
        rows = DataTableSnapshot.From(data);
    }

    /// <summary>
    /// Telerik's RadHtmlChart draws the bound series as a chart in the browser; this stub only
    /// writes a table of the values, and nothing at all before data binding.
    /// </summary>
    protected override void RenderContents(HtmlTextWriter writer) => rows?.Render(writer);
}

/// <summary>Tree source from the site map, as the tree view's DataSourceID.</summary>
public class RadSiteMapDataSource : SiteMapDataSource { }

/// <summary>Field names and text values of bound rows (used to render and export plain tables).</summary>
internal sealed class DataTableSnapshot
{
    public readonly List<string> Fields = new List<string>();
    public readonly List<string[]> Rows = new List<string[]>();

    public static DataTableSnapshot From(IEnumerable data)
    {
        var s = new DataTableSnapshot();
        if (data == null) return s;
        PropertyDescriptorCollection props = null;
        foreach (object row in data)
        {
            if (props == null)
            {
                props = TypeDescriptor.GetProperties(row);
                foreach (PropertyDescriptor p in props) s.Fields.Add(p.Name);
            }
            var values = new string[props.Count];
            for (int i = 0; i < props.Count; i++)
            {
                object v = props[i].GetValue(row);
                values[i] = v == null || v is DBNull ? "" : Convert.ToString(v, CultureInfo.CurrentCulture);
            }
            s.Rows.Add(values);
        }
        return s;
    }

    public void Render(HtmlTextWriter writer)
    {
        writer.RenderBeginTag(HtmlTextWriterTag.Tr);
        foreach (var f in Fields) { writer.RenderBeginTag(HtmlTextWriterTag.Th); writer.WriteEncodedText(f); writer.RenderEndTag(); }
        writer.RenderEndTag();
        foreach (var r in Rows)
        {
            writer.RenderBeginTag(HtmlTextWriterTag.Tr);
            foreach (var v in r) { writer.RenderBeginTag(HtmlTextWriterTag.Td); writer.WriteEncodedText(v); writer.RenderEndTag(); }
            writer.RenderEndTag();
        }
    }
}
