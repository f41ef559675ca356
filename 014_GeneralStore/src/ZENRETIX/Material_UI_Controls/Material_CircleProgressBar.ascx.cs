/*
 * Draws a circular progress ring by layering two CSS linear gradients on a div, with a percentage
 * label in the middle. The size and colour setters store their values as attributes on
 * circle_progress. SetBarPercentage reads those attributes back to build the style, so the setters
 * must run first. Page_Load records the label's client id on the ring, and each setter refreshes
 * the update panel.
 */
using System;
using System.Text.RegularExpressions;
using System.Web.UI;

namespace ZENRETIX.Material_UI_Controls
{
    public partial class Material_CircleProgressBar : System.Web.UI.UserControl
    {
        /// <summary>
        /// The style uses only the digits, but the raw value is kept in the height attribute.
        /// SetBarPercentage converts that attribute with Convert.ToInt32, so pass a plain number
        /// such as "120". If Height was never set, it gives 0.
        /// </summary>
        public string Height
        {
            set
            {
                circle_progress.Style.Add("height", Int32.Parse(Regex.Replace(value, "[^0-9]", "")).ToString() + "px !important");
                circle_progress.Attributes.Add("height", value);
                up_circleprogressbar.Update();
            }
        }
        public string Width
        {
            set
            {
                circle_progress.Style.Add("width", Int32.Parse(Regex.Replace(value, "[^0-9]", "")).ToString() + "px !important");
                circle_progress.Attributes.Add("width", value);
                up_circleprogressbar.Update();
            }
        }
        /// <summary>
        /// Must be set before SetBarPercentage, which calls ToString on this attribute and throws
        /// NullReferenceException if it is missing. The background colour below has the same rule.
        /// </summary>
        public string PercentageBarColor
        {
            set
            {
                circle_progress.Attributes.Add("percentageBarColor", value);
                up_circleprogressbar.Update();
            }
        }
        public string PercentageBarBackgroundColor
        {
            set
            {
                circle_progress.Attributes.Add("percentageBarBackgroundColor", value);
                up_circleprogressbar.Update();
            }
        }
        public bool ShowPercentage
        {
            set
            {
                if (value)
                {
                    progressNumber.Style.Add("display", "block");
                }
                else
                {
                    progressNumber.Style.Add("display", "none");
                }
                up_circleprogressbar.Update();
            }
        }
        /// <summary>
        /// Keeps only the digits, so "14pt" becomes 14px.
        /// </summary>
        public string fontSize
        {
            set
            {
                progressNumber.Style.Add("font-size", Int32.Parse(Regex.Replace(value, "[^0-9]", "")).ToString() + "px !important");
                up_circleprogressbar.Update();
            }
        }

        protected void Page_Load(object sender, EventArgs e)
        {
            circle_progress.Attributes.Add("progressNumberID", progressNumber.ClientID);
        }

        /// <summary>
        /// There are three cases. For 1 to 49, the second gradient angle is 90 + p*3.6 (p=25 gives
        /// 180), with a background half-mask. For 50 to 74, it is p*3.6 - 180 - 90 (p=60 gives
        /// -54). From 75 on, it is p*3.6 - 270 (p=100 gives 90). Zero or less writes no style, so
        /// the previous ring stays.
        /// </summary>
        public void SetBarPercentage(int bar_precentageValue)
        {
            circle_progress.Attributes.Add("circle_progressBar_Precentage", bar_precentageValue.ToString());
            int bar_height = Convert.ToInt32(circle_progress.Attributes["height"]);
            int bar_width = Convert.ToInt32(circle_progress.Attributes["width"]);
            string barColor = circle_progress.Attributes["percentageBarColor"].ToString();
            string barBackgroundColor = circle_progress.Attributes["percentageBarBackgroundColor"].ToString();

            int defaultGradientValue1 = 90;
            int defaultGradientValue2 = 90;
            double progressValue = bar_precentageValue;
            
            if (progressValue < 50)
            {
                if (progressValue > 0)
                {
                    // The cast truncates: p=33 gives 90 + 118.8 = 208.8, which becomes 208.
                    defaultGradientValue2 = (int)(defaultGradientValue2 + (progressValue * 3.6));
                    circle_progress.Attributes["style"] = "width: " + bar_width.ToString() + "px; height: " + bar_height.ToString() + "px; background-image: linear-gradient(90deg, " + barBackgroundColor + " 50%, transparent 50%, transparent), linear-gradient(" + defaultGradientValue2.ToString() + "deg, " + barColor + " 50%, " + barBackgroundColor + " 50%, " + barBackgroundColor + ");";
                }
            }
            else if (progressValue < 75)
            {
                defaultGradientValue2 = (int)((progressValue * 3.6) - 180 - defaultGradientValue1);
                circle_progress.Attributes["style"] = "width: " + bar_width.ToString() + "px; height: " + bar_height.ToString() + "px; background-image: linear-gradient(" + defaultGradientValue2.ToString() + "deg, " + barColor + " 50%, transparent 50%, transparent), linear-gradient(270deg, " + barColor + " 50%, " + barBackgroundColor + " 50%, " + barBackgroundColor + ");";
            }
            else
            {
                defaultGradientValue2 = (int)((progressValue * 3.6) - 270);
                circle_progress.Attributes["style"] = "width: " + bar_width.ToString() + "px; height: " + bar_height.ToString() + "px; background-image: linear-gradient(" + defaultGradientValue2.ToString() + "deg, " + barColor + " 50%, transparent 50%, transparent), linear-gradient(270deg, " + barColor + " 50%, " + barBackgroundColor + " 50%, " + barBackgroundColor + ");";
            }
            // The label shows the raw input, so 120 prints "120%". The angle is not clamped
            // either.
            progressNumber.InnerHtml = progressValue.ToString() + "%";
            up_circleprogressbar.Update();
        }
    }
}
