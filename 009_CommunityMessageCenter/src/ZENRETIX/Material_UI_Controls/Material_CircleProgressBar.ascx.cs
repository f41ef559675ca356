/*
 * Draws a circular progress indicator on the server by building a CSS background of two linear
 * gradients on a div, with an optional percentage label. Size, colours and font size are
 * setter-only properties that store their values as style entries and attributes on
 * circle_progress. SetBarPercentage reads those attributes back to build the final style, so they
 * must be set before it runs. Each setter calls Update on the update panel so a partial postback
 * redraws the circle.
 */
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;

namespace ZENRETIX.Material_UI_Controls
{
    public class Material_CircleProgressBar : System.Web.UI.UserControl
    {
        protected System.Web.UI.UpdatePanel up_circleprogressbar;
        protected System.Web.UI.HtmlControls.HtmlGenericControl circle_progress;
        protected System.Web.UI.HtmlControls.HtmlGenericControl progressNumber;
        /// <summary>
        /// Only the digits count for the style, so "80px" gives height 80px !important. The raw
        /// value is also kept as a height attribute, which SetBarPercentage converts to a number.
        /// </summary>
        public string Height
        {
            set
            {
                circle_progress.Style.Add("height",int.Parse(System.Text.RegularExpressions.Regex.Replace(value, "[^0-9]", "")).ToString() + "px !important");
                circle_progress.Attributes.Add("height",value);
                up_circleprogressbar.Update();
            }
        }
        public string Width
        {
            set
            {
                circle_progress.Style.Add("width", int.Parse(System.Text.RegularExpressions.Regex.Replace(value,"[^0-9]","")).ToString() + "px !important");
                circle_progress.Attributes.Add("width", value);
                up_circleprogressbar.Update();
            }
        }
        public string PercentageBarColor
        {
            set
            {
                circle_progress.Attributes.Add("percentageBarColor",value);
                up_circleprogressbar.Update();
            }
        }
        public string PercentageBarBackgroundColor
        {
            set
            {
                circle_progress.Attributes.Add("percentageBarBackgroundColor",value);
                up_circleprogressbar.Update();
            }
        }
        public bool ShowPercentage
        {
            set
            {
                if (value == true)
                {
                    progressNumber.Style.Add("display","block");
                }
                else
                {
                    progressNumber.Style.Add("display","none");
                }
                up_circleprogressbar.Update();
            }
        }
        public string fontSize
        {
            set
            {
                progressNumber.Style.Add("font-size",int.Parse(System.Text.RegularExpressions.Regex.Replace(value,"[^0-9]","")).ToString() + "px !important");
                up_circleprogressbar.Update();
            }
        }
        /// <summary>
        /// Stores the percentage as an attribute, then replaces the style with the size plus two
        /// gradients whose angle depends on the value's range. The height and width attributes must
        /// hold plain numbers for Convert.ToInt32. Both colour properties must also be set first,
        /// since calling ToString on a missing attribute throws.
        /// </summary>
        public void SetBarPercentage(int bar_precentageValue)
        {
            circle_progress.Attributes.Add("circle_progressBar_Precentage", bar_precentageValue.ToString());

            int height = System.Convert.ToInt32(circle_progress.Attributes["height"]);
            int width = System.Convert.ToInt32(circle_progress.Attributes["width"]);
            string percentageBarColor = circle_progress.Attributes["percentageBarColor"].ToString();
            string percentageBarBackgroundColor = circle_progress.Attributes["percentageBarBackgroundColor"].ToString();


            int t1 = 90;
            int t2 = 90;
            int precentage = bar_precentageValue;

            // Below 50, the second gradient turns with the value: 30 gives t2 = 90 + 108 = 198
            // degrees. Zero or negative values set no style, so the previous style stays.
            if (precentage < 50)
            {
                if (precentage > 0)
                {
                    t2 = (int)(t2 + (precentage * 3.6));
                    circle_progress.Attributes["style"] = "width: " + width + "px; height: " + height + "px; background-image: linear-gradient(90deg, " + percentageBarBackgroundColor + " 50%, transparent 50%, transparent), linear-gradient(" + t2.ToString() + "deg, " + percentageBarColor + " 50%, " + percentageBarBackgroundColor + " 50%, " + percentageBarBackgroundColor + ");";
                }
            }
            else if (precentage < 75)
            {
                // From 50 to 74, the first gradient carries the angle: 60 gives 216 − 180 − 90 =
                // −54 degrees.
                t2 = (int)((precentage * 3.6) - 180 - t1);
                circle_progress.Attributes["style"] = "width: " + width + "px; height: " + height + "px; background-image: linear-gradient(" + t2.ToString() + "deg, " + percentageBarColor + " 50%, transparent 50%, transparent), linear-gradient(270deg, " + percentageBarColor + " 50%, " + percentageBarBackgroundColor + " 50%, " + percentageBarBackgroundColor + ");";
            }
            else
            {
                // From 75 up, 80 gives 288 − 270 = 18 degrees. Values above 100 are not clamped.
                t2 = (int)((precentage * 3.6) - 270);
                circle_progress.Attributes["style"] = "width: " + width + "px; height: " + height + "px; background-image: linear-gradient(" + t2.ToString() + "deg, " + percentageBarColor + " 50%, transparent 50%, transparent), linear-gradient(270deg, " + percentageBarColor + " 50%, " + percentageBarBackgroundColor + " 50%, " + percentageBarBackgroundColor + ");";
            }
            // The label shows the value as given, for example "30%".
            progressNumber.InnerHtml = precentage.ToString() + "%";

            up_circleprogressbar.Update();
        }
        /// <summary>
        /// Exposes the label's client ID on the circle as progressNumberID for client-side script.
        /// </summary>
        protected void Page_Load(object sender, EventArgs e)
        {
            circle_progress.Attributes.Add("progressNumberID",progressNumber.ClientID);
        }
    }
}
