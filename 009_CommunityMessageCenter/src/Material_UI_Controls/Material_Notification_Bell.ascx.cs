/*
 * Shows a bell image with a count badge, where the count sets the badge's width or hides it and
 * any positive count adds the ring-the-bell animation class.
 */
using System;
using System.Web.UI;

namespace Material_UI_Controls
{
    public partial class Material_Notification_Bell : System.Web.UI.UserControl
    {
        /// <summary>
        /// Zero hides the badge, 1 to 9 gives 16px, 10 to 99 gives 21px and 100 or more gives 30px,
        /// because the over-99 test comes before the 10-or-more test. Each positive set appends
        /// ring-the-bell again.
        /// </summary>
        public int ItemCount { set { material_attention_label.Text = value.ToString(); if (value == 0) { alertbox_div.Attributes.Add("style", "display:none;"); } else if (value < 10) { alertbox_div.Attributes.Add("style", "width:16px; height:16px;"); } else if (value > 99) { alertbox_div.Attributes.Add("style", "width:30px; height:16px;"); } else if (value >= 10) { alertbox_div.Attributes.Add("style", "width:21px; height:16px;"); } if (value > 0) { attentionimage1.CssClass += " ring-the-bell"; attentionimage1.Attributes.Add("style", "left: 9px;position: relative;"); } else { attentionimage1.Attributes.Add("style", "left: 0px;position: relative;"); } } }
        /// <summary>
        /// The small bell class also switches the badge to its small floating style.
        /// </summary>
        public string CssClass { get { return attentionimage1.CssClass; } set { attentionimage1.CssClass.Replace("note-alerts", ""); attentionimage1.CssClass = value; if (value == "note-alerts-small") { alertbox_div.Attributes["class"] = "alertbox-floating-div-small"; } } }
        public string ImageUrl { get { return attentionimage1.ImageUrl; } set { attentionimage1.ImageUrl = value; } }


        protected void Page_Load(object sender, EventArgs e)
        {

        }

    }
}
