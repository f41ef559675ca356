/*
 * Wraps a server checked control and its label as a switch, forwarding AutoPostBack, Enabled,
 * Checked and the label text to the inner controls. When the inner control reports a checked
 * change, its handler raises SwitchChange with this control as sender, so pages subscribe to the
 * wrapper instead of the inner control.
 */
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;

namespace ZENRETIX.Material_UI_Controls
{
    public partial class Material_Switch : System.Web.UI.UserControl
    {
        public bool AutoPostBack
        {
            set
            {
                material_Switch.AutoPostBack = value;
            }
            get
            {
                return material_Switch.AutoPostBack;
            }
        }
        public string LabelText
        {
            set
            {
                material_Switch_label.Text = value;
            }
            get
            {
                return material_Switch_label.Text;
            }
        }
        public bool Enabled
        {
            set
            {
                material_Switch.Enabled = value;
            }
            get
            {
                return material_Switch.Enabled;
            }
        }


        public bool Checked
        {
            set
            {
                material_Switch.Checked = value;
            }
            get
            {
                return material_Switch.Checked;
            }
        }
        protected void Page_Load(object sender, EventArgs e)
        {

        }
        public event EventHandler<EventArgs> SwitchChange;
        //event handler to fire event  
        public virtual void OnSwitchChangeChange()
        {
            if (SwitchChange != null)
            {
                //throw the event  
                SwitchChange(this, EventArgs.Empty);
            }
        }
        /// <summary>
        /// The change reaches the server only on a postback, so SwitchChange fires as soon as the
        /// user toggles only when AutoPostBack is true.
        /// </summary>
        protected void material_Switch_CheckedChanged(object sender, EventArgs e)
        {
            OnSwitchChangeChange();
        }
    }
}
