// Stand-in for AjaxControlToolkit: CalendarExtender, TextBoxWatermarkExtender,
// FilteredTextBoxExtender and AutoCompleteExtender. Each keeps its settings in view state and
// adds its behaviour to the target text box through plain HTML attributes.
using System.Web.UI.WebControls;

namespace AjaxControlToolkit
{
    /// <summary>Date entry for a text box: the browser's suggestions are kept off and the
    /// culture's short date pattern is shown as the placeholder.</summary>
    public class CalendarExtender : ExtenderControlBase
    {
        protected override void ApplyBehavior()
        {
            if (TargetControl is TextBox textBox)
            {
                textBox.Attributes["autocomplete"] = "off";
                if (string.IsNullOrEmpty(textBox.Attributes["placeholder"]))
                {
                    textBox.Attributes["placeholder"] = System.Globalization.CultureInfo.CurrentCulture.DateTimeFormat.ShortDatePattern.ToLowerInvariant();
                }
            }
        }
    }

    /// <summary>Shows WatermarkText in the empty target text box.</summary>
    public class TextBoxWatermarkExtender : ExtenderControlBase
    {
        public string WatermarkText
        {
            get { return (string)ViewState["WatermarkText"] ?? string.Empty; }
            set { ViewState["WatermarkText"] = value; }
        }

        protected override void ApplyBehavior()
        {
            if (TargetControl is TextBox textBox)
            {
                textBox.Attributes["placeholder"] = WatermarkText;
            }
        }
    }

    [System.Flags]
    public enum FilterTypes
    {
        Custom = 1,
        Numbers = 2,
        UppercaseLetters = 4,
        LowercaseLetters = 8
    }

    /// <summary>Keeps only the allowed characters in the target text box as the user types.</summary>
    public class FilteredTextBoxExtender : ExtenderControlBase
    {
        public FilterTypes FilterType
        {
            get { return (FilterTypes?)ViewState["FilterType"] ?? FilterTypes.Custom; }
            set { ViewState["FilterType"] = value; }
        }

        public string ValidChars
        {
            get { return (string)ViewState["ValidChars"] ?? string.Empty; }
            set { ViewState["ValidChars"] = value; }
        }

        protected override void ApplyBehavior()
        {
            if (TargetControl is TextBox textBox)
            {
                string allowed = "";
                if ((FilterType & FilterTypes.Numbers) != 0) allowed += "0-9";
                if ((FilterType & FilterTypes.UppercaseLetters) != 0) allowed += "A-Z";
                if ((FilterType & FilterTypes.LowercaseLetters) != 0) allowed += "a-z";
                if ((FilterType & FilterTypes.Custom) != 0)
                {
                    foreach (char c in ValidChars)
                    {
                        allowed += "\\u" + ((int)c).ToString("x4");
                    }
                }
                textBox.Attributes["oninput"] = "this.value=this.value.replace(/[^" + allowed + "]/g,'');";
            }
        }
    }

    /// <summary>Suggestions for the target text box come from the page's service; the stand-in
    /// keeps the browser's own suggestions off so they do not cover them.</summary>
    public class AutoCompleteExtender : ExtenderControlBase
    {
        protected override void ApplyBehavior()
        {
            if (TargetControl is TextBox textBox)
            {
                textBox.Attributes["autocomplete"] = "off";
            }
        }
    }
}
