/*
 * Server-side code for a two-segment progress bar control. It writes percentages, captions, click
 * targets and a style state onto the markup elements, and most setters call Update on the update
 * panel so the change is sent on a partial postback. Percentages are written twice: as custom
 * attributes on the wrapper element and as CSS widths on the two inner bars.
 */
using System;

namespace ZENRETIX.Material_UI_Controls
{
    public partial class Material_ProgressBar : System.Web.UI.UserControl
    {
        // Styles
        public short Base = 0;
        /// <summary>
        /// With Base, these are the only codes that SmallProgressbar's setter acts on.
        /// </summary>
        public short InProgress = 1;
        public short Stopped = 2;

        // Function to set the precentage value of the progress bar
        public string PrecentageValue
        {
            get
            {
                // The hidden field's value travels with the form. It is independent of the bar
                // widths, which only SetPrecentageValue changes.
                return this.hdn_progress.Value;
            }

            set
            {
                this.hdn_progress.Value = value;
                this.up_progressbar.Update();
            }
        }

        // Function to set the url of the first progress bar
        public string progressBar1_Url
        {
            set
            {
                // A click opens the URL in a new window, and return false cancels the element's
                // default click action. Setting it again replaces the earlier handler.
                this.progressBar1Precentage.Attributes.Add("onclick", "window.open('" + value + "'); return false;");
            }
        }

        // Function to set the url of the second progress bar
        public string progressBar2_Url
        {
            set
            {
                this.progressBar2Precentage.Attributes.Add("onclick", "window.open('" + value + "'); return false;");
            }
        }

        // Function to get the progress bar client ID
        public string GetProgressBarClientID
        {
            get
            {
                return this.progressBar.ClientID;
            }
        }

        // Function to get or set the progress text line 1
        public string progress_TextLine1
        {
            get
            {
                return this.lbl_progress_TextLine1.Text;
            }

            set
            {
                // Each caption setter calls Update so the new text is rendered on a partial
                // postback.
                this.lbl_progress_TextLine1.Text = value;
                this.up_progressbar.Update();
            }
        }

        // Function to get or set the progress text line 2
        public string progress_TextLine2
        {
            get
            {
                return this.lbl_progress_TextLine2.Text;
            }

            set
            {
                this.lbl_progress_TextLine2.Text = value;
                this.up_progressbar.Update();
            }
        }

        // Function to set the progress bar to a small and status not started progressbar with styling
        public short SmallProgressbar
        {
            get
            {
                // The style code lives in a wrapper attribute. Before any style is set, the
                // attribute is missing, Convert.ToInt16(null) returns 0, and the getter reports
                // Base.
                return Convert.ToInt16(this.progressBar.Attributes["IsSmallProgressbar"]);
            }
            set
            {
                // The branches differ only in the wrapper class; both inner bars always get the
                // same classes. A value other than 0, 1 or 2 changes nothing, not even the stored
                // attribute.
                if (value == Base)
                {
                    this.progressBar.Attributes.Add("IsSmallProgressbar", value.ToString());
                    this.progressBar.Attributes.Remove("class");
                    this.progressBar1Precentage.Attributes.Remove("class");
                    this.progressBar2Precentage.Attributes.Remove("class");
                    this.progressBar.Attributes.Add("class", "progress-wrap progress_small");
                    this.progressBar1Precentage.Attributes.Add("class", "progress-bar progress_small");
                    this.progressBar2Precentage.Attributes.Add("class", "progress-bar2 progress_small");
                    this.up_progressbar.Update();
                }
                else if(value == InProgress)
                {
                    this.progressBar.Attributes.Add("IsSmallProgressbar", value.ToString());
                    this.progressBar.Attributes.Remove("class");
                    this.progressBar1Precentage.Attributes.Remove("class");
                    this.progressBar2Precentage.Attributes.Remove("class");
                    this.progressBar.Attributes.Add("class", "progress-wrap-in-progress progress_small");
                    this.progressBar1Precentage.Attributes.Add("class", "progress-bar progress_small");
                    this.progressBar2Precentage.Attributes.Add("class", "progress-bar2 progress_small");
                    this.up_progressbar.Update();
                }
                else if(value == Stopped)
                {
                    this.progressBar.Attributes.Add("IsSmallProgressbar", value.ToString());
                    this.progressBar.Attributes.Remove("class");
                    this.progressBar1Precentage.Attributes.Remove("class");
                    this.progressBar2Precentage.Attributes.Remove("class");
                    this.progressBar.Attributes.Add("class", "progress-wrap-stopped progress_small");
                    this.progressBar1Precentage.Attributes.Add("class", "progress-bar progress_small");
                    this.progressBar2Precentage.Attributes.Add("class", "progress-bar2 progress_small");
                    this.up_progressbar.Update();
                }
            }
        }

        // Set the value of the precentage from the server
        public void SetPrecentageValue(int bar1_precentageValue, int bar2_precentageValue)
        {
            // Raw percentages are kept on the wrapper as attributes, apart from the widths set
            // below.
            this.progressBar.Attributes.Add("progressBar1Precentage", bar1_precentageValue.ToString());
            this.progressBar.Attributes.Add("progressBar2Precentage", bar2_precentageValue.ToString());
            this.progressBar1Precentage.Style.Add("width", bar1_precentageValue.ToString() + "%");
            // The second bar's width is the sum of both values, so it extends past the first: 30
            // and 20 give widths of 30% and 50%, showing a 20% segment after the first bar. Each
            // value must fit in a short, or Convert.ToInt16 throws OverflowException.
            this.progressBar2Precentage.Style.Add("width", (Convert.ToInt16(bar1_precentageValue.ToString()) + Convert.ToInt16(bar2_precentageValue.ToString())).ToString() + "%");
            this.up_progressbar.Update();
        }

        // Starts on the first page load
        protected void Page_Load(object sender, EventArgs e)
        {
            // Runs on every load, postbacks included, so the wrapper always carries both inner
            // bars' current client IDs.
            this.progressBar.Attributes.Add("progressBar1PrecentageID", this.progressBar1Precentage.ClientID);
            this.progressBar.Attributes.Add("progressBar2PrecentageID", this.progressBar2Precentage.ClientID);
        }
    }
}
