/*
 * Drives a two-segment progress bar whose widths, texts and state live on server controls inside
 * an update panel, so each setter refreshes the panel for partial postbacks. SetPrecentageValue
 * sizes both segments, SmallProgressbar picks the wrapper style by state, and Page_Load writes the
 * segments' client IDs onto the wrapper for client script.
 */
using System;
using System.Collections.Generic;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;

namespace ZENRETIX.Material_UI_Controls
{
    public partial class Material_ProgressBar : System.Web.UI.UserControl
    {
        /// <summary>
        /// State codes compared by SmallProgressbar: 0 selects the plain wrapper, 1 the in-progress
        /// one and 2 the stopped one.
        /// </summary>
        public short InProgress = 1;
        public short Stopped = 2;
        public short Base = 0;
        public string PrecentageValue
        {
            set
            {
                hdn_progress.Value = value;
                up_progressbar.Update();
            }
            get
            {
                return hdn_progress.Value;
            }
        }
        /// <summary>
        /// Writes an onclick that opens the URL in a new window and returns false to cancel the
        /// element's default action.
        /// </summary>
        public string progressBar1_Url
        {
            set
            {
                progressBar1Precentage.Attributes.Add("onclick", "window.open('" + value + "'); return false;");
            }
        }
        public string progressBar2_Url
        {
            set
            {
                progressBar2Precentage.Attributes.Add("onclick", "window.open('" + value + "'); return false;");
            }
        }
        public string GetProgressBarClientID
        {
            get { return progressBar.ClientID; }
        }
        public string progress_TextLine1
        {
            set
            {
                lbl_progress_TextLine1.Text = value;
                up_progressbar.Update();
            }
            get { return lbl_progress_TextLine1.Text; }
        }
        public string progress_TextLine2
        {
            set
            {
                lbl_progress_TextLine2.Text = value;
                up_progressbar.Update();
            }
            get { return lbl_progress_TextLine2.Text; }
        }
        /// <summary>
        /// Values other than Base, InProgress and Stopped leave every class unchanged. Each branch
        /// removes and then re-adds the class of the wrapper and both segments, and only the
        /// wrapper class differs between states.
        /// </summary>
        public short SmallProgressbar
        {
            set
            {
                if (value == Base)
                {
                    progressBar.Attributes.Add("IsSmallProgressbar", value.ToString());
                    progressBar.Attributes.Remove("class");
                    progressBar1Precentage.Attributes.Remove("class");
                    progressBar2Precentage.Attributes.Remove("class");
                    progressBar.Attributes.Add("class", "progress-wrap progress_small");
                    progressBar1Precentage.Attributes.Add("class", "progress-bar progress_small");
                    progressBar2Precentage.Attributes.Add("class", "progress-bar2 progress_small");
                    up_progressbar.Update();
                }
                else if (value == InProgress)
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
                else if (value == Stopped)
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
            // Convert.ToInt16 turns a missing attribute into 0, so an unset bar reads as Base.
            get { return Convert.ToInt16(progressBar.Attributes["IsSmallProgressbar"]); }

        }

        /// <summary>
        /// Segment 2's width is the running total of both inputs, so (30, 20) gives widths of 30%
        /// and 50%, with segment 2 showing 20% beyond segment 1. The raw inputs are also kept as
        /// wrapper attributes, and an input above 32767 makes Convert.ToInt16 throw
        /// OverflowException.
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
        /// Runs on every request, so the wrapper always carries both segments' current client IDs.
        /// </summary>
        protected void Page_Load(object sender, EventArgs e)
        {
            progressBar.Attributes.Add("progressBar1PrecentageID", progressBar1Precentage.ClientID);
            progressBar.Attributes.Add("progressBar2PrecentageID", progressBar2Precentage.ClientID);
        }
    }
}
