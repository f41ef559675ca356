/*
 * Collects a PIN from five separate text boxes and returns the joined code; focusing the control
 * puts the cursor in the first box.
 */
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;

namespace ZENRETIX.Material_UI_Controls
    {
    public class Material_2Factor_Pin : System.Web.UI.UserControl
        {
        protected System.Web.UI.HtmlControls.HtmlGenericControl PIN_div;
        protected System.Web.UI.WebControls.TextBox pincode_1;
        protected System.Web.UI.WebControls.TextBox pincode_2;
        protected System.Web.UI.WebControls.TextBox pincode_3;
        protected System.Web.UI.WebControls.TextBox pincode_4;
        protected System.Web.UI.WebControls.TextBox pincode_5;
        public string PinCodeValue
            {
            get
                {
                // Each box is trimmed and commas are removed after joining, so "1", " 2", "3,",
                // "4", "5" give "12345". Empty boxes just shorten the result.
                var Pin_combined = pincode_1.Text.Trim() + pincode_2.Text.Trim() + pincode_3.Text.Trim() + pincode_4.Text.Trim() + pincode_5.Text.Trim();
                Pin_combined = Pin_combined.Replace(",","");
                return Pin_combined;
                }
            }
        /// <summary>
        /// Focus goes to the first box, where entry starts.
        /// </summary>
        public override void Focus()
            {
            pincode_1.Focus();
            }
        }
    }
