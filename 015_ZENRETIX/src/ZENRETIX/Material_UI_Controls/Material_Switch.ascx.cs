/*
 * Wraps a CheckBox and its Label as a switch control, passing the AutoPostBack, Enabled, Checked
 * and label text properties straight through to them. When the checkbox's CheckedChanged event
 * fires on postback, the control raises its own SwitchChange event, so a hosting page can react
 * without reaching into the inner checkbox.
 */
using System;
using System.Data.Sql;
using System.Data.SqlClient;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Configuration.Provider;
using LoginSecurity;

namespace ZENRETIX.Material_UI_Controls
{
    public partial class Material_Switch : System.Web.UI.UserControl
    {

        #region Properties
        /// <summary>
        /// With true, toggling the switch posts the page back at once. With false, CheckedChanged
        /// fires only when some other control next posts the page back.
        /// </summary>
        public bool AutoPostBack
        {
            get { return material_Switch.AutoPostBack; }
            set { material_Switch.AutoPostBack = value; }
        }
        public String LabelText
        {
            get { return material_Switch_label.Text; }
            set { material_Switch_label.Text = value; }
        }
        public bool Enabled
        {
            get { return material_Switch.Enabled; }
            set { material_Switch.Enabled = value; }
        }
        public bool Checked
        {
            get { return material_Switch.Checked; }
            set { material_Switch.Checked = value; }
        }
        #endregion

        /// <summary>
        /// ----------------------------------------------------------| Events |---------------------------------------------
        /// </summary>
        public event EventHandler<EventArgs> SwitchChange;
        /// <summary>
        /// Raises SwitchChange with this control as sender. With no subscribers the call does
        /// nothing.
        /// </summary>
        public virtual void OnSwitchChangeChange()
        {
            if (SwitchChange != null)
            {
                SwitchChange(this, EventArgs.Empty);
            }
        }

        /// <summary>
        /// ----------------------------------------------------------| Methods |---------------------------------------------
        /// </summary>
        protected void Page_Load(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Wired to the inner checkbox's CheckedChanged event; it forwards the change through
        /// OnSwitchChangeChange so subscribers see this control, not the checkbox.
        /// </summary>
        protected void material_Switch_CheckedChanged(object sender, EventArgs e)
        {
            OnSwitchChangeChange();
        }
    }
}
