/*
 * Shows a message bar with an optional action button and a close icon, inside an update panel.
 * Setters fill the label and button text. Page_Load shows the action button only when a handler is
 * attached to ActionButtonEvent. OpenSnackBar refreshes the panel and registers a one-shot client
 * script that displays the bar. Clicking the action button posts back and raises ActionButtonEvent
 * with this control as sender.
 */
using System;
using System.Text.RegularExpressions;
using System.Web.UI;

namespace Material_UI_Controls
{
    public partial class Material_Snackbar : System.Web.UI.UserControl
    {
        /// <summary>
        /// An empty value is ignored, so the message cannot be cleared through this setter.
        /// Regex.Unescape turns sequences such as "\n" into real characters.
        /// </summary>
        public string Message
        {
            get { return lbl_snackbar_message.Text; }
            set
            {
                if (value.Length >0 )
                {
                    lbl_snackbar_message.Text = Regex.Unescape(value);
                    up_snackbar.Update();
                }
            }
        }

        public string ActionButtonText
        {
            get { return btn_snackbar_action_button.Text; }
            set
            {
                if (value.Length > 0)
                {
                    btn_snackbar_action_button.Text = value;
                    up_snackbar.Update();
                }
            }
        }

        /// <summary>
        /// True hides the close icon and false shows it. OpenSnackBar sets the icon again from its
        /// own argument, so that call decides the final state.
        /// </summary>
        public bool AutoHide
        {
            set
            {
                if (value)
                {
                    img_snackbar_close.Visible = false;
                }
                else
                {
                    img_snackbar_close.Visible = true;
                }
            }
        }

        public string OnActionClientClick
        {
            set
            {
                // The value is written as a plain HTML attribute of the rendered button.
                btn_snackbar_action_button.Attributes.Add("OnClientClick", value);
            }
        }

        /// <summary>
        /// Page Load runs before child controls load, so a host that subscribes in its own
        /// Page_Load is seen here. Subscribing later leaves the button hidden.
        /// </summary>
        protected void Page_Load(object sender, EventArgs e)
        {
            if (ActionButtonEvent != null)
            {
                btn_snackbar_action_button.Visible = true;
            }
            else
            {
                btn_snackbar_action_button.Visible = false; 
            }
            up_snackbar.Update(); //need to update panel here becuase order of operation.
        }

        public void OpenSnackBar(bool autoHide = true)
        {
            if (autoHide)
            {
                img_snackbar_close.Visible = false;
            }
            else
            {
                img_snackbar_close.Visible = true;
            }
            up_snackbar.Update();
            // autoHide is passed to the client as the string "True" or "False". The function
            // removes itself after one run.
            string showSnackbarScript = 
                "function f(){showSnackbar('" + snackbar.ClientID + "', '" + img_snackbar_close.ClientID + "', '" + autoHide.ToString() + "'); Sys.Application.remove_load(f);}Sys.Application.add_load(f);";
            ScriptManager.RegisterStartupScript(this.Page, this.Page.GetType(), "Snackbar", showSnackbarScript, true);
        }

        public event EventHandler<System.EventArgs> ActionButtonEvent;
        /// <summary>
        /// The incoming sender and args are not forwarded; subscribers always get this control and
        /// EventArgs.Empty.
        /// </summary>
        public virtual void OnActionButtonEvent(object sender, System.EventArgs e)
        {
            if (ActionButtonEvent != null)
            {
                ActionButtonEvent(this, System.EventArgs.Empty);
            }
        }

        protected void btn_snackbar_action_button_Click(object sender, EventArgs e)
        {
            OnActionButtonEvent(sender, e);
        }
    }
}
