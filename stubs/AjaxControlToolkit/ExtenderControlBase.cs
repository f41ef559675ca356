// Stand-in for AjaxControlToolkit: the base of the extenders. An extender is a non-visual control
// that adds behaviour to the control named by TargetControlID; Enabled switches it off.
using System.Web.UI;

namespace AjaxControlToolkit
{
    public abstract class ExtenderControlBase : Control
    {
        public string TargetControlID
        {
            get { return (string)ViewState["TargetControlID"] ?? string.Empty; }
            set { ViewState["TargetControlID"] = value; }
        }

        public bool Enabled
        {
            get { return (bool?)ViewState["Enabled"] ?? true; }
            set { ViewState["Enabled"] = value; }
        }

        /// <summary>Finds a control by ID from this extender's naming container outwards.</summary>
        protected Control FindControlByID(string id)
        {
            if (string.IsNullOrEmpty(id))
            {
                return null;
            }
            for (Control container = NamingContainer; container != null; container = container.NamingContainer)
            {
                var found = container.FindControl(id);
                if (found != null)
                {
                    return found;
                }
            }
            return null;
        }

        protected Control TargetControl
        {
            get { return FindControlByID(TargetControlID); }
        }

        protected override void OnPreRender(System.EventArgs e)
        {
            base.OnPreRender(e);
            if (Enabled && Visible)
            {
                ApplyBehavior();
            }
        }

        /// <summary>Adds the extender's behaviour to its target before the page renders.</summary>
        protected abstract void ApplyBehavior();
    }
}
