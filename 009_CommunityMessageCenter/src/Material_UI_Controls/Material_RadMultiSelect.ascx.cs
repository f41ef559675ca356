/*
 * Wraps a Telerik RadMultiSelect inside an update panel and passes binding, sizing, placeholder
 * and client-event settings straight through to it. Beside the widget, a hidden field holds "1"
 * when something is selected and "0" otherwise, and that value is mirrored into a
 * multiSelect_value attribute on the widget. Setting Value on the server sets the flag and
 * schedules the client function CheckSelectedValue; the server SelectionChanged handler recomputes
 * the flag and refreshes the panel. Set DataTextField and DataValueField before DataSource,
 * because the DataSource setter binds at once.
 */
using Telerik.Web.UI;
using Telerik.Web.UI.MultiSelect;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using Material_UI_Controls.Utility;

namespace Material_UI_Controls
{
    public partial class Material_RadMultiSelect : System.Web.UI.UserControl
    {
        #region (public property) - DataSource
        public Object DataSource
        {
            get
            {
                return material_RadMultiSelect.DataSource;
            }
            set
            {
                // Binding happens right here, so the text and value field names must already be
                // set.
                material_RadMultiSelect.DataSource = value;
                material_RadMultiSelect.DataBind();
            }
        }
        #endregion
        #region (public property) - DataTextField
        public String DataTextField
        {
            get
            {
                return material_RadMultiSelect.DataTextField;
            }
            set
            {
                material_RadMultiSelect.DataTextField = value;
            }
        }
        #endregion
        #region (public property) - DataValueField
        public String DataValueField
        {
            get
            {
                return material_RadMultiSelect.DataValueField;
            }
            set
            {
                material_RadMultiSelect.DataValueField = value;
            }
        }
        #endregion
        #region (public property) - Maximum selected item count at a time
        public double MaxSelectedItems
        {
            get
            {
                return material_RadMultiSelect.MaxSelectedItems;
            }
            set
            {
                material_RadMultiSelect.MaxSelectedItems = value;
            }
        }
        #endregion
        #region (public property) - Value
        public IEnumerable<Object> Value
        {
            get
            {
                return material_RadMultiSelect.Value;
            }
            set
            {
                material_RadMultiSelect.Value = value;
                // Only a non-empty selection sets the flag; assigning an empty sequence leaves the
                // hidden field and the attribute as they were.
                if(material_RadMultiSelect.Value.Count() > 0)
                {
                    hdn_multiSelect_value.Value = "1";
                    material_RadMultiSelect.Attributes.Add("multiSelect_value", hdn_multiSelect_value.Value);

                    // After Sys.Application load, the client function waits 5 ms, checks this
                    // widget by its client ID, and then unregisters itself so it runs once.
                    string s = "function f(){ setTimeout(function() {CheckSelectedValue('" + material_RadMultiSelect.ClientID + "'); }, 5); Sys.Application.remove_load(f);}Sys.Application.add_load(f);";
                    // The key is fixed, so if several instances set Value in the same request,
                    // ScriptManager registers only the first script.
                    ScriptManager.RegisterStartupScript(Page, Page.GetType(), "CheckSelectedValue", s, true);
                }

            }
        }
        #endregion
        #region (public property) - Items
        public MultiSelectItemCollection Items
        {
            get
            {
                return material_RadMultiSelect.Items;
            }
            set
            {
                // Null is ignored; any other collection is appended to the existing items, not
                // swapped in for them.
                if (value == null) return;

                //add each item to the multi select
                foreach (MultiSelectItem item in value)
                {
                    material_RadMultiSelect.Items.Add(item);
                }
            }
        }
        #endregion
        #region (Method) - Add item

        public void AddItem(MultiSelectItem item)
        {
            material_RadMultiSelect.Items.Add(item);
        }
        #endregion
        #region (Method) - Clear items

        public void ClearItems()
        {
            material_RadMultiSelect.Items.Clear();
        }
        #endregion
        #region (Method) - Clear selected

        public void ClearSelected()
        {
            // Only the widget's selection is cleared; the hidden flag keeps its last value until
            // the next SelectionChanged.
            material_RadMultiSelect.Value = null;
        }
        #endregion
        #region (public property) - AddStyleClass
        public String AddStyleClass
        {
            set
            {
                // The class is appended with a leading space, so each assignment adds one more
                // class. Example: setting "a" then "b" gives "<existing> a b".
                this.material_RadMultiSelect.CssClass = this.material_RadMultiSelect.CssClass + " " + value;
            }
        }
        #endregion
        #region (public property) - Width
        public String Width
        {
            set
            {
                // Only digits are kept: "250px" becomes 250. A value with no digits leaves an
                // empty string, which Int32.Parse rejects with FormatException.
                this.material_RadMultiSelect.Width = Int32.Parse(Regex.Replace(value, "[^0-9]", ""));
            }
        }
        #endregion
        #region (public property) - Placeholder
        public String Placeholder
        {
            get
            {
                return material_RadMultiSelect.Attributes["Placeholder"];
            }
            set
            {
                material_RadMultiSelect.Attributes.Add("Placeholder", value);
            }
        }
        #endregion
        #region (public property) - Enabled
        public Boolean Enabled
        {
            set
            {
                this.material_RadMultiSelect.Enabled = value;
            }
        }
        #endregion
        #region (public property) - OnChange
        public String OnChange
        {
            set
            {
                material_RadMultiSelect.ClientEvents.OnChange = value;
            }
        }
        #endregion
        #region (public property) - NoDataText
        public String NoDataText
        {
            set
            {
                // The text is wrapped in a span that carries the text_zenretix_body_large class.
                material_RadMultiSelect.NoDataTemplate = "<span class='text_zenretix_body_large'>" + value + "</span>";
            }
        }
        #endregion

        #region (Event) - Page Load
        protected void Page_Load(object sender, EventArgs e)
        {
            if (!Page.IsPostBack)
            {
                // On the first request only, an empty template, or one containing "There is no
                // data.", becomes "No data". A template set earlier through NoDataText is kept
                // unless its text contains that phrase.
                if (material_RadMultiSelect.NoDataTemplate.Length <= 0 || material_RadMultiSelect.NoDataTemplate.Contains("There is no data."))
                {
                    material_RadMultiSelect.NoDataTemplate = "No data";
                }
            }
        }
        #endregion

        #region  radMultiSelect change event
        protected void material_RadMultiSelect_SelectionChanged(object sender, EventArgs e)
        {
            // The flag is recomputed from the posted selection: any selected item gives "1", none
            // gives "0".
            if (material_RadMultiSelect.Value.Count() > 0)
            {
                hdn_multiSelect_value.Value = "1";
            }
            else
            {
                hdn_multiSelect_value.Value = "0";
            }
            material_RadMultiSelect.Attributes.Add("multiSelect_value", hdn_multiSelect_value.Value);
            // Refreshing the panel lets the new hidden value and attribute reach the browser in a
            // partial postback.
            up_multiselect.Update();
        }
        #endregion
    }
}
