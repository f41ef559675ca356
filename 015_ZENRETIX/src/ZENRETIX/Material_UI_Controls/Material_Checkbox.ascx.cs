/*
 * Wraps one ASP.NET CheckBox so a page can read and set its checked state, label text and CSS
 * class through the user control. It writes two further names straight into the box's attribute
 * collection. Page_Load does nothing.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Data.SqlClient;

using TelmeLio;

namespace ZENRETIX.Material_UI_Controls
{
    public partial class Material_Checkbox : System.Web.UI.UserControl
    {
        protected CheckBox cb_material_checkbox;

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

        public string Columns
        {
            // Columns is not a CheckBox property, so it is kept only as a raw attribute. The
            // getter returns null until the setter has run.
            get { return cb_material_checkbox.Attributes["Columns"]; }
            set { cb_material_checkbox.Attributes.Add("Columns", value); }
        }

        public string runat
        {
            // As with Columns, runat is only an entry in the inner box's attribute collection, not
            // the server-side marker of the markup.
            get { return cb_material_checkbox.Attributes["runat"]; }
            set { cb_material_checkbox.Attributes.Add("runat", value); }
        }

        protected void Page_Load(object sender, EventArgs e)
        {
        }
    }
}
