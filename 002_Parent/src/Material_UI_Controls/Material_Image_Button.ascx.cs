/*
 * Code-behind for a button made of an image button and a text button inside a container div. Most
 * properties are write-only and pass styling, text, enabled state or client script to one or both
 * inner controls. A server click on either inner control raises the single Click event. The size
 * properties drop every non-digit before parsing, so "40px" becomes 40 and renders as "40px". A
 * value with no digits leaves an empty string, which int.Parse rejects.
 */
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;

namespace Material_UI_Controls
{
    public partial class Material_Image_Button : System.Web.UI.UserControl
    {

        public string CssClass
        {
            set
            {
                //set button styling attribute
                btn_button.CssClass = value;
            }
        }

        public string Text
        {
            set
            {
                //set button text
                btn_button.Text = value;
            }
        }

        /// <summary>
        /// Both inner controls are switched together, so neither one can be clicked while the other
        /// is disabled.
        /// </summary>
        public bool Enabled
        {
            set
            {
                //set enabled
                btn_button.Enabled = value;

                //also set image button to enabled
                img_button.Enabled = value;

            }
        }

        /// <summary>
        /// The same script is attached to both controls, so either one runs it before posting back.
        /// </summary>
        public string OnClientClick
        {
            set
            {
                //assign javascript
                img_button.Attributes.Add("onclick", value.ToString());


                //assign javascript
                btn_button.Attributes.Add("onclick", value.ToString());

            }
        }

        /// <summary>
        /// The value is appended after a space, so each set adds to the classes already there
        /// instead of replacing them.
        /// </summary>
        public string ImageCss
        {
            set
            {
                img_button.CssClass += " " + value;
            }
        }

        /// <summary>
        /// One parsed number is used for both width and height, giving a square image.
        /// </summary>
        public string ImageSize
        {
            set
            {
                //set width
                img_button.Attributes.CssStyle.Add("width", int.Parse(System.Text.RegularExpressions.Regex.Replace(value, "[^0-9]", "")).ToString() + "px");

                //set height
                img_button.Attributes.CssStyle.Add("height", int.Parse(System.Text.RegularExpressions.Regex.Replace(value, "[^0-9]", "")).ToString() + "px" );

            }
        }

        public string ImageWidth
        {
            set
            {
                //set width
                img_button.Attributes.CssStyle.Add("width", int.Parse(System.Text.RegularExpressions.Regex.Replace(value, "[^0-9]", "")).ToString() + "px");
            }
        }

        public string ImageHeight
        {
            set
            {
                //set height
                img_button.Attributes.CssStyle.Add("height", int.Parse(System.Text.RegularExpressions.Regex.Replace(value, "[^0-9]", "")).ToString() + "px");

            }
        }

        public string ImageMargin
        {
            set
            {
                //set margin
                img_button.Attributes.CssStyle.Add("margin", value);

            }
        }

        /// <summary>
        /// The pixel width goes on the container, and the inner button is set to 100% so that it
        /// fills it.
        /// </summary>
        public string Width
        {
            set
            {
                //set the width for the button
                div_image_button_container.Attributes.CssStyle.Add("width", int.Parse(System.Text.RegularExpressions.Regex.Replace(value, "[^0-9]", "")).ToString() + "px");


                //set the button width for the inner value
                btn_button.Attributes.CssStyle.Add("width", "100%");

            }
        }

        public string ImageUrl
        {
            set
            {
                this.img_button.ImageUrl = value;
            }
        }

        protected void Page_Load(object sender, EventArgs e)
        {

        }


        /// <summary>
        /// Raised with this control as the sender, whichever inner control was clicked.
        /// </summary>
        public event EventHandler<EventArgs> Click;
        //Event handler
        public virtual void OnButtonClick()
        {
            //Securely run the eventhandler
            if (Click != null)
            {
                Click(this, EventArgs.Empty);
            }
        }

        protected void img_button_Click(object sender, ImageClickEventArgs e)
        {
            OnButtonClick();
        }

        protected void btn_button_Click(object sender, EventArgs e)
        {
            OnButtonClick();
        }

    }
}
