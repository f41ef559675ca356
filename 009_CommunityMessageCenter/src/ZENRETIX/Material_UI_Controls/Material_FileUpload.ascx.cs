/*
 * Reads an upload that the browser has placed in hidden fields and exposes it to the server as the
 * raw data string, its base64 part, decoded bytes, file name and file type. Settings such as
 * allowed file types and the size limit go to the client as attributes on the container. A click
 * on the upload button raises DataUploaded so the page can read the fields, and ClearData empties
 * them.
 */
using System;
using System.Collections.Generic;
using System.Web;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;

namespace ZENRETIX.Material_UI_Controls
{
    public partial class Material_FileUpload : System.Web.UI.UserControl
    {
        /// <summary>
        /// Drops everything through the "base64," marker, so "data:image/png;base64,AAAA" yields
        /// "AAAA". Without the marker, IndexOf gives -1, the index becomes 6, and the first 6
        /// characters are removed.
        /// </summary>
        public string Getbase64Data
        {
            get
            {
                string str = hdn_uploaded_Data.Value;
                int index = str.IndexOf("base64,") + "base64,".Length;
                string base64 = str.Remove(0, index);

                return base64;
            }
        }
        public string Getbase64ImageData
        {
            get { return hdn_uploaded_Data.Value; }
        }
        /// <summary>
        /// Strips the data the same way as Getbase64Data, then decodes it. An empty field makes
        /// Remove throw ArgumentOutOfRangeException, since 6 characters are removed from nothing.
        /// Text that is not valid base64 makes Convert.FromBase64String throw FormatException.
        /// </summary>
        public Byte[] GetBytes
        {
            get
            {
                string str = hdn_uploaded_Data.Value;
                int index = str.IndexOf("base64,") + "base64,".Length;
                string base64 = str.Remove(0, index);
                var serverbytes = Convert.FromBase64String(base64);
                return serverbytes;
            }
        }
        /// <summary>
        /// Both limits are written to the container as attributes; no check against them happens in
        /// this code.
        /// </summary>
        public string filetypes
        {
            set { file_upload_container.Attributes.Add("filetypes", value); }
            get { return file_upload_container.Attributes["filetypes"]; }
        }
        public string maxUploadSizeMB
        {
            set { file_upload_container.Attributes.Add("maxUploadSizeMB", value); }
            get { return file_upload_container.Attributes["maxUploadSizeMB"]; }
        }
        public string file_Name
        {
            get
            {
                return hdn_file_Name.Value;
            }
        }
        public string file_Type
        {
            get
            {
                return hdn_file_Type.Value;
            }
        }
        public string height
        {
            set
            {
                file_upload_container.Style.Add("padding-top", value);
            }
        }
        /// <summary>
        /// An empty string hides the label instead of setting its text.
        /// </summary>
        public string supporting_text
        {
            set
            {
                if(value.Length> 0)
                {
                    lbl_file_upload_supporting_text.Text = value;
                }
                else
                {
                    lbl_file_upload_supporting_text.Style.Add("display", "none");
                }
            }
        }
        /// <summary>
        /// Empty text hides the button, and any other text shows it as flex.
        /// secondary_button_on_client_click toggles the same display, so whichever setter runs
        /// later decides visibility.
        /// </summary>
        public string secondary_button_text
        {
            set
            {
                if (value.Length > 0)
                {
                    btn_secondary_button.Text = value;
                    btn_secondary_button.Style.Add("display", "flex");
                }
                else
                {
                    btn_secondary_button.Style.Add("display", "none");
                }
            }
        }
        public string secondary_button_on_client_click
        {
            set
            {
                if (value.Length > 0)
                {
                    btn_secondary_button.Attributes["onclick"] = value;
                    btn_secondary_button.Style.Add("display", "flex");
                }
                else
                {
                    btn_secondary_button.Style.Add("display", "none");
                }
            }
        }
        /// <summary>
        /// Resets all three hidden fields, after which file_Name and file_Type read empty.
        /// </summary>
        public void ClearData()
        {
            hdn_uploaded_Data.Value = "";
            hdn_file_Name.Value = "";
            hdn_file_Type.Value = "";
        }
        protected void Page_Load(object sender, EventArgs e)
        {

        }
        public event EventHandler<EventArgs> DataUploaded;
        //event handler to fire event  
        public virtual void OnUploadClick()
        {
            if (DataUploaded != null)
            {
                //throw the event  
                DataUploaded(this, EventArgs.Empty);
            }
        }
        protected void uploadData_Click(object sender, EventArgs e)
        {
            OnUploadClick();
        }
    }
}
