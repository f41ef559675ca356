/*
 * Hosts a Froala rich-text editor by passing its settings to the browser through hidden fields:
 * size, upload switches, app ID, user name, placeholder text and licence key. Editor content
 * travels both ways through hdn_EditorContent as base64 of the URI-escaped text. The setter also
 * places the raw HTML in the editor div for the first render.
 */
using MySql.Data.MySqlClient;
using System;
using System.Text;
using System.Text.RegularExpressions;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
namespace ZENRETIX.Material_UI_Controls 
{
    public class froala_editor : System.Web.UI.UserControl
    {
        /// <summary>
        /// Copied into hdn_froala_key on every page load.
        /// </summary>
        public const string froalakey = "YOUR_FROALA_LICENSE_KEY";
        protected System.Web.UI.UpdatePanel up_editor;
        protected System.Web.UI.HtmlControls.HtmlGenericControl froalaEditor;
        protected System.Web.UI.WebControls.HiddenField hdn_allowfileuploads;
        protected System.Web.UI.WebControls.HiddenField hdn_allowimageuploads;
        protected System.Web.UI.WebControls.HiddenField hdn_appID;
        protected System.Web.UI.WebControls.HiddenField hdn_EditorContent;
        protected System.Web.UI.WebControls.HiddenField hdn_Height;
        protected System.Web.UI.WebControls.HiddenField hdn_width;
        protected System.Web.UI.WebControls.HiddenField hdn_username;
        protected System.Web.UI.WebControls.HiddenField hdn_froala_key;
        protected System.Web.UI.WebControls.HiddenField hdn_placeholderText;
        public string Height
        {
            set
            {
                // Stores only the digits, so "400px" becomes "400". A value with no digits makes
                // int.Parse throw.
                hdn_Height.Value = int.Parse(Regex.Replace(value, "[^0-9]", "")).ToString();
            }
        }
        public string Width
        {
            set
            {
                hdn_width.Value = int.Parse(Regex.Replace(value, "[^0-9]", "")).ToString();
            }
        }
        public bool AllowFileUploads
        {
            set
            {
                // Booleans are stored as "True" or "False".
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
        /// Reverses the setter: base64 to bytes, bytes to UTF-8 text, then unescape. An empty field
        /// yields an empty string, and text that is not base64 throws FormatException.
        /// </summary>
        public string EditorContent
        {
            get
            {
                var base64DecodedContent = Convert.FromBase64String(hdn_EditorContent.Value);
                byte[] base64DecodedContentEncoded = System.Text.Encoding.UTF8.GetBytes(Encoding.UTF8.GetString(base64DecodedContent));
                return Uri.UnescapeDataString(Encoding.UTF8.GetString(base64DecodedContentEncoded));

            }
            set
            {
                froalaEditor.InnerHtml = value;
                // Escapes first, then base64-encodes the UTF-8 bytes: "a b" becomes "a%20b" and
                // then "YSUyMGI=".
                hdn_EditorContent.Value = Convert.ToBase64String(Encoding.UTF8.GetBytes(Uri.EscapeDataString(value)));
            }
        }
        protected void Page_Load(object sender, EventArgs e)
        {
            hdn_froala_key.Value = froalakey;
        }
    }
}
