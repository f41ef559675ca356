/*
 * Thin wrapper that forwards Checked, Text and CssClass to one inner checkbox. Columns and runat
 * are kept only as attributes on that checkbox.
 */
using System;
using System.Web.UI;

namespace ZENRETIX.Material_UI_Controls
{
    public partial class Material_Checkbox : System.Web.UI.UserControl
    {
        public bool Checked
        {
            get { return Convert.ToBoolean(cb_material_checkbox.Checked); }
            set { cb_material_checkbox.Checked = value; }
        }
        public string Text
        {
            get { return cb_material_checkbox.Text; }
            set { cb_material_checkbox.Text = value; }
        }
        public string CssClass
        {
            get { return cb_material_checkbox.CssClass; }
            set { cb_material_checkbox.CssClass = value; }
        }
        /// <summary>
        /// A checkbox has no Columns property, so the value only lives in the attribute collection
        /// and is rendered as an attribute.
        /// </summary>
        public string Columns
        {
            get { return cb_material_checkbox.Attributes["Columns"]; }
            set { cb_material_checkbox.Attributes.Add("Columns", value); }
        }

        /// <summary>
        /// Stored and read as an ordinary attribute string; it has no effect on how the control is
        /// processed.
        /// </summary>
        public string runat
        {
            get { return cb_material_checkbox.Attributes["runat"]; }
            set { cb_material_checkbox.Attributes.Add("runat", value); }
        }
        protected void Page_Load(object sender, EventArgs e)
        {

        }
    }
}
