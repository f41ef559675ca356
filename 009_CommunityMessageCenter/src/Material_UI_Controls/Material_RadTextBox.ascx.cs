/*
 * Wraps a Telerik RadTextBox so a page can set its text, CSS class, length, width, text mode,
 * placeholder, autocomplete, columns and enabled state through plain properties. Each property
 * writes straight to the inner control; Width, TextMode and Enabled are write-only here.
 */
using System;
using System.Text.RegularExpressions;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using Material_UI_Controls.Utility;

namespace Material_UI_Controls
{
    public partial class Material_RadTextBox : System.Web.UI.UserControl
    {
        #region (public property) - Text
        public String Text
        {
            get
            {
                return material_RadTextBox.Text;
            }
            set
            {
                material_RadTextBox.Text = value;
            }
        }
        #endregion
        #region (public property) - Css
        public String Css
        {
            get
            {
                return material_RadTextBox.CssClass;
            }
            set
            {
                // This replaces the whole CssClass instead of appending to it.
                material_RadTextBox.CssClass = value;
            }
        }
        #endregion
        #region (public property) - MaxLength
        public int MaxLength
        {
            get
            {
                return material_RadTextBox.MaxLength;
            }
            set
            {
                material_RadTextBox.MaxLength = value;
            }
        }
        #endregion
        #region (public property) - Width
        public String Width
        {
            set
            {
                // Only digits are kept, and the number becomes a pixel width: "200px" gives 200,
                // and "50%" also gives 50 pixels. Text with no digits makes Int32.Parse throw
                // FormatException.
                this.material_RadTextBox.Width = Int32.Parse(Regex.Replace(value, "[^0-9]", ""));
            }
        }
        #endregion
        #region (public property) - TextMode
        public TextBoxMode TextMode
        {
            set
            {
                // The mode goes straight to the inner control; for example, MultiLine or Password
                // changes how it renders.
                this.material_RadTextBox.TextMode = value;
            }
        }
        #endregion
        #region (public property) - Placeholder
        public String Placeholder
        {
            get
            {
                return material_RadTextBox.Attributes["Placeholder"];
            }
            set
            {
                // The placeholder is written as a raw HTML attribute on the inner control, not
                // through a RadTextBox property.
                material_RadTextBox.Attributes.Add("Placeholder", value);
            }
        }
        #endregion
        #region (public property) - AutoCompleteType
        public AutoCompleteType AutoCompleteType
        {
            get
            {
                return material_RadTextBox.AutoCompleteType;
            }
            set
            {
                this.material_RadTextBox.AutoCompleteType = value;
            }
        }
        #endregion
        #region (public property) - Columns
        public int Columns
        {
            get
            {
                return material_RadTextBox.Columns;
            }
            set
            {
                this.material_RadTextBox.Columns = value;
            }
        }
        #endregion

        #region (public property) - Placeholder_Text
        public String Placeholder_Text
        {
            get
            {
                return material_RadTextBox.Attributes["data-content"];
            }
            set
            {
                // This writes the same Placeholder attribute as the Placeholder property, so
                // whichever of the two is set last wins.
                material_RadTextBox.Attributes.Add("Placeholder", value);
            }
        }
        #endregion
        #region (public property) - Enabled
        public Boolean Enabled
        {
            set
            {
                // A disabled inner control is rendered as non-editable.
                this.material_RadTextBox.Enabled = value;
            }
        }
        #endregion

        protected void Page_Load(object sender, EventArgs e)
        {
        }
    }
}
