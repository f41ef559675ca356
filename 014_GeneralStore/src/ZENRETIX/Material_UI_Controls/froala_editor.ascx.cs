/*
 * Server side of a rich-text editor control. Setters put size, upload flags, app id, user name,
 * placeholder and the key constant into hidden fields rendered with the page. EditorContent writes
 * HTML into the editor div, and keeps an encoded copy in hdn_EditorContent. That copy is
 * URI-escaped, then UTF-8 encoded, then Base64 encoded, and the getter reverses those steps.
 */
using System;
using System.Text;
using System.Web.UI;

namespace ZENRETIX.Material_UI_Controls
{
    public partial class froala_editor : System.Web.UI.UserControl
    {
        public string Height
        {
            set
            {
                // Keeps only the digits, so "400px" is stored as "400". Width below does the same.
                hdn_Height.Value = Int32.Parse(System.Text.RegularExpressions.Regex.Replace(value, "[^0-9]", "")).ToString();
            }
        }
        public string Width
        {
            set
            {
                hdn_width.Value = Int32.Parse(System.Text.RegularExpressions.Regex.Replace(value, "[^0-9]", "")).ToString();
            }
        }
        public bool AllowFileUploads
        {
            set
            {
                hdn_allowfileuploads.Value = value.ToString();
            }
        }
        public bool AllowImageUploads
        {
            set
            {
                hdn_allowimageuploads.Value = value.ToString();
            }
        }
        public int AppID
        {
            set
            {
                hdn_appID.Value = value.ToString();
            }
        }
        public string UserName
        {
            set
            {
                hdn_username.Value = value.ToString();
            }
        }
        public string PlaceholderText
        {
            set
            {
                hdn_placeholderText.Value = value.ToString();
            }
        }
        /// <summary>
        /// The getter runs the steps in reverse: Base64, then UTF-8, then unescape. An empty field
        /// gives an empty string, and text that is not Base64 throws FormatException.
        /// </summary>
        public string EditorContent
        {
            get
            {
                byte[] data = System.Convert.FromBase64String(hdn_EditorContent.Value);

                return Uri.UnescapeDataString(Encoding.UTF8.GetString(data));
            }
            set
            {
                froalaEditor.InnerHtml = value;
                // Escaping first turns the HTML into plain ASCII, and Base64 keeps it intact
                // inside the hidden field's value.
                hdn_EditorContent.Value = System.Convert.ToBase64String(Encoding.UTF8.GetBytes(Uri.EscapeDataString(value)));
            }
        }
        public const string froalakey = "YOUR_FROALA_LICENSE_KEY";

        /// <summary>
        /// The constant is copied into the hidden field on every load, postbacks included.
        /// </summary>
        protected void Page_Load(object sender, EventArgs e)
        {
            hdn_froala_key.Value = froalakey;
        }
    }
}
