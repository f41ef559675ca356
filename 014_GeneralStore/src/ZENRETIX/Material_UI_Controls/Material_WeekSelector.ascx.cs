/*
 * Seven-day selector whose state is a comma-separated list of day names in a hidden field. That
 * list is the only state that persists between requests; the plain fields start fresh with each
 * new control instance. Each day button click toggles its text in the list and swaps the button
 * between the plain and selected CSS classes. On first load, and whenever LoadSelectedDays is
 * called, the list is read back and the matching buttons are highlighted by their three-letter
 * names.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web.UI;
using System.Web.UI.WebControls;

namespace ZENRETIX.Material_UI_Controls
{
    public partial class Material_WeekSelector : System.Web.UI.UserControl
    {

        // Enable or disable the week selector control
        bool isEnabled = true;

        public bool Enabled
        {
            get
            {
                return isEnabled;
            }
            set
            {
                isEnabled = value;
                // SetButtonsDisabled assigns its argument to each button's Enabled, so true
                // enables all seven buttons and false disables them.
                SetButtonsDisabled(value);
            }
        }

        string daysSelected = "";
        public string SelectedDates
        {
            get
            {
                return daysSelected;
            }
            set
            {
                // The hidden field is written too, so a value set before Page_Load's first run is
                // what gets highlighted.
                daysSelected = value;
                hdn_SelectedDays.Value = value;
            }
        }

        protected void Page_Load(object sender, EventArgs e)
        {

            if (!IsPostBack)
            {
                LoadSelectedDays(hdn_SelectedDays.Value);
            }
        }

        protected void DayButton_Click(object sender, EventArgs e)
        {
            Button clickedButton = sender as Button;
            if (clickedButton != null)
            {
                List<string> selectedDays = GetSelectedDays();
                // The button's Text is the key stored in the list. It must match the Sun to Sat
                // names that LoadSelectedDays recognises for the two paths to agree.
                string dayOfWeek = clickedButton.Text;

                if (selectedDays.Contains(dayOfWeek))
                {
                    // If the day is already selected, remove it
                    selectedDays.Remove(dayOfWeek);

                    // Change the button color to indicate it's deselected
                    clickedButton.CssClass = "day_of_week_button";
                }
                else
                {
                    // If the day is not selected, add it
                    selectedDays.Add(dayOfWeek);

                    // Change the button color to indicate it's selected
                    clickedButton.CssClass = "day_of_week_button_selected";
                }

                hdn_SelectedDays.Value = string.Join(",", selectedDays);
            }
        }

        private List<string> GetSelectedDays()
        {
            if (!string.IsNullOrEmpty(hdn_SelectedDays.Value))
            {
                // Entries are not trimmed here. "Mon, Tue" gives "Mon" and " Tue", and the click
                // handler's Contains check treats " Tue" as different from "Tue".
                return hdn_SelectedDays.Value.Split(',').ToList();
            }
            else
            {
                return new List<string>();
            }
        }

        // Function to reload the week day selector from a comma-separated list
        public void LoadSelectedDays(string selectedDays)
        {
            hdn_SelectedDays.Value = selectedDays;
            List<string> selection = GetSelectedDays();

            foreach(String day in selection)
            {
                // Each entry is trimmed before matching, and unknown entries fall to default and
                // are ignored. Buttons not in the list keep whatever class they had, so this
                // method only adds highlights.
                switch (day.Trim())
                {
                    case "Sun":
                        this.btnSunday.CssClass = "day_of_week_button_selected";
                        break;
                    case "Mon":
                        this.btnMonday.CssClass = "day_of_week_button_selected";
                        break;
                    case "Tue":
                        this.btnTuesday.CssClass = "day_of_week_button_selected";
                        break;
                    case "Wed":
                        this.btnWednesday.CssClass = "day_of_week_button_selected";
                        break;
                    case "Thu":
                        this.btnThursday.CssClass = "day_of_week_button_selected";
                        break;
                    case "Fri":
                        this.btnFriday.CssClass = "day_of_week_button_selected";
                        break;
                    case "Sat":
                        this.btnSaturday.CssClass = "day_of_week_button_selected";
                        break;
                    default:
                        break;
                }
            }
        }

        public void SetButtonsDisabled(bool disable)
        {
            this.btnSunday.Enabled = disable;
            this.btnMonday.Enabled = disable;
            this.btnTuesday.Enabled = disable;
            this.btnWednesday.Enabled = disable;
            this.btnThursday.Enabled = disable;
            this.btnFriday.Enabled = disable;
            this.btnSaturday.Enabled = disable;
        }

        protected void rptDays_ItemDataBound(object sender, RepeaterItemEventArgs e)
        {

        }

        public class DayOfWeekItem
        {
            public string Day { get; set; }

            public string DayShortName { get; set; }
        }
    }
}
