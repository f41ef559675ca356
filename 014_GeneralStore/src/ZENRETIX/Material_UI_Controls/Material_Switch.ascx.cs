using System;

namespace ZENRETIX.Material_UI_Controls
{
	public partial class Material_Switch : System.Web.UI.UserControl
	{
		// Auto postback function of the switch control
		public bool AutoPostBack
		{
			get
			{
				return this.material_Switch.AutoPostBack;
			}
			set
			{
				this.material_Switch.AutoPostBack = value;
			}
		}

		// Text of the switch control
		public string LabelText
		{
			get
			{
				return this.material_Switch_label.Text;
			}
			set
			{
				this.material_Switch_label.Text = value;
			}
		}

		// Is the switch control enabled or not
		public bool Enabled
		{
			get
			{
				return this.material_Switch.Enabled;
			}
			set
			{
				this.material_Switch.Enabled = value;
			}
		}

		// Is the switch control checked or not
		public bool Checked
		{
			get
			{
				return this.material_Switch.Checked;
			}
			set
			{
				this.material_Switch.Checked = value;
			}
		}

		protected void Page_Load(object sender, EventArgs e)
		{

		}

        public event EventHandler<EventArgs> SwitchChange;

        /// <summary>
        /// Raises SwitchChange with this control as sender, so subscribers get the user control,
        /// not the inner CheckBox.
        /// </summary>
        public virtual void OnSwitchChangeChange()
        {
            if (SwitchChange != null)
            SwitchChange(this, EventArgs.Empty);
        }

        /// <summary>
        /// Runs when the inner CheckBox's checked state changes on postback; it fires right after a
        /// click only when AutoPostBack is true.
        /// </summary>
        protected void material_Switch_CheckedChanged(object sender, EventArgs e)
        {
            OnSwitchChangeChange();
        }
    }
}
