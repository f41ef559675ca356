/*
 * Joins five text boxes into one PIN, trimming each and removing commas, so "1", "2 ", "", "4",
 * "5" gives "1245". Focus moves the cursor to the first box.
 */
using System;
using System.Web.UI;

namespace ZENRETIX.Material_UI_Controls
{
    public partial class Material_2Factor_Pin : System.Web.UI.UserControl
    {
        public string PinCodeValue
        {
            get { return (pincode_1.Text.Trim() + pincode_2.Text.Trim() + pincode_3.Text.Trim() + pincode_4.Text.Trim() + pincode_5.Text.Trim()).Replace(",", ""); }
        }

        public override void Focus()
        {
            pincode_1.Focus();
        }
    }
}
