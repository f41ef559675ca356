/*
 * Server-side code for a two-segment progress bar user control. Callers set text lines, segment
 * widths, click targets and a display state, and each change is written to HTML attributes, inline
 * styles or labels inside an UpdatePanel. Setters that change visible output call
 * up_progressbar.Update() so the new markup is sent during an asynchronous postback. Page_Load
 * puts the client IDs of both segments on the outer element as attributes. SetPrecentageValue
 * stores the raw percentages on that same element, so client script can find the segments and read
 * their values from one place.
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
    public partial class Material_ProgressBar : System.Web.UI.UserControl
    {
        /// <summary>
        /// State codes accepted by SmallProgressbar: 0 picks the base look, 1 in-progress and 2
        /// stopped. They are public fields, so other code can reassign them, and the setter
        /// compares against whatever values they hold at that moment.
        /// </summary>
        public Int16 Base = 0;
        public Int16 InProgress = 1;
        public Int16 Stopped = 2;
        #region Properties
        /// <summary>
        /// Backed by the hidden field, so the value posts back with the form. A read returns
        /// whatever the hidden field holds, including a value changed by client script.
        /// </summary>
        public String PrecentageValue
        {
            get
            {
                return hdn_progress.Value;
            }
            set
            {
                hdn_progress.Value = value;
                up_progressbar.Update();
            }
        }           
        public String progressBar1_Url
        {
            set
            {
                // Clicking the first segment opens the given address in a new window, and the
                // trailing return false stops the element's own click action.
                progressBar1Precentage.Attributes.Add("onclick", "window.open('" + value + "'); return false;");                
            }
        }
        public String progressBar2_Url
        {
            set
            {
                progressBar2Precentage.Attributes.Add("onclick", "window.open('" + value + "'); return false;");                
            }
        }
        /// <summary>
        /// Gives page script the outer element's client ID, which is where the segment IDs and
        /// percentages are stored as attributes.
        /// </summary>
        public String GetProgressBarClientID
        {
            get
            {
                return progressBar.ClientID;
            }
        }   
        public String progress_TextLine1
        {
            get
            {
                return lbl_progress_TextLine1.Text;
            }
            // Each text setter refreshes the panel so the new label text reaches the browser on an
            // asynchronous postback.
            set
            {
                lbl_progress_TextLine1.Text = value;
                up_progressbar.Update();
            }
        }
        public String progress_TextLine2
        {
            get
            {
                return lbl_progress_TextLine2.Text;
            }
            set
            {
                lbl_progress_TextLine2.Text = value;
                up_progressbar.Update();
            }
        }
        /// <summary>
        /// Reading before any set returns 0, because Convert.ToInt16 turns a missing attribute
        /// (null) into 0. Setting a value other than the three state fields changes nothing and
        /// does not refresh the panel.
        /// </summary>
        public Int16 SmallProgressbar
        {
            get
            {
                return Convert.ToInt16(progressBar.Attributes["IsSmallProgressbar"]);
            }
            set
            {
                if (value.Equals(Base))
                {
                    progressBar.Attributes.Add("IsSmallProgressbar", value.ToString());
                    // Each branch removes the old classes before adding new ones, so only the
                    // chosen state's classes remain. The three branches differ only in the outer
                    // wrapper's class.
                    progressBar.Attributes.Remove("class");
                    progressBar1Precentage.Attributes.Remove("class");
                    progressBar2Precentage.Attributes.Remove("class");
                    progressBar.Attributes.Add("class", "progress-wrap progress_small");
                    progressBar1Precentage.Attributes.Add("class", "progress-bar progress_small");
                    progressBar2Precentage.Attributes.Add("class", "progress-bar2 progress_small");
                    up_progressbar.Update();
                }
                else if (value.Equals(InProgress))
                {
                    progressBar.Attributes.Add("IsSmallProgressbar", value.ToString());
                    progressBar.Attributes.Remove("class");
                    progressBar1Precentage.Attributes.Remove("class");
                    progressBar2Precentage.Attributes.Remove("class");
                    progressBar.Attributes.Add("class", "progress-wrap-in-progress progress_small");
                    progressBar1Precentage.Attributes.Add("class", "progress-bar progress_small");
                    progressBar2Precentage.Attributes.Add("class", "progress-bar2 progress_small");
                    up_progressbar.Update();
                }
                else if (value.Equals(Stopped))
                {
                    progressBar.Attributes.Add("IsSmallProgressbar", value.ToString());
                    progressBar.Attributes.Remove("class");
                    progressBar1Precentage.Attributes.Remove("class");
                    progressBar2Precentage.Attributes.Remove("class");
                    progressBar.Attributes.Add("class", "progress-wrap-stopped progress_small");
                    progressBar1Precentage.Attributes.Add("class", "progress-bar progress_small");
                    progressBar2Precentage.Attributes.Add("class", "progress-bar2 progress_small");
                    up_progressbar.Update();
                }
            }
        }
        #endregion
        /// <summary>
        /// Both arguments are percentages, and the second segment's width is their sum, so it
        /// extends past the first from the same left edge. Example: 30 and 20 give the first
        /// segment 30% and the second 50%, with the raw 30 and 20 kept as attributes on the outer
        /// element.
        /// </summary>
        public void SetPrecentageValue(int bar1_precentageValue, int bar2_precentageValue)
        {
            progressBar.Attributes.Add("progressBar1Precentage", bar1_precentageValue.ToString());
            progressBar.Attributes.Add("progressBar2Precentage", bar2_precentageValue.ToString());
            progressBar1Precentage.Style.Add("width", bar1_precentageValue.ToString() + "%");
            progressBar2Precentage.Style.Add("width", (Convert.ToInt16(bar1_precentageValue.ToString()) + Convert.ToInt16(bar2_precentageValue.ToString())).ToString() + "%");
            up_progressbar.Update();
        }
        /// <summary>
        /// Runs on every load, because ClientID values are only final once the control sits in the
        /// page's naming hierarchy.
        /// </summary>
        protected void Page_Load(object sender, EventArgs e)
        {
            progressBar.Attributes.Add("progressBar1PrecentageID", progressBar1Precentage.ClientID);
            progressBar.Attributes.Add("progressBar2PrecentageID", progressBar2Precentage.ClientID);
        }
    }
}
