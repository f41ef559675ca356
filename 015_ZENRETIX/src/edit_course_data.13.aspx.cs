/*
 * Hides or shows label controls in each data row of a GridView as that row is bound, using the
 * text of a paired TextBox in the same row. One event handler runs once per row and walks three
 * fixed groups of slots: periods 0 to 9, days 1 to 12, and the term slots (sem 1 and 2, qtr 1 to
 * 4, tri 1 to 3, hex 1 to 6, and summer). For every slot, a label whose paired text box holds
 * exactly "0" is hidden and any other value shows it. No state outlives a single call, so rows do
 * not affect one another.
 */
using System.Linq;
using System.Web;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;

public partial class edit_course_data : System.Web.UI.Page
{
    /// <summary>
    /// Runs after the row's child controls have been bound, so each TextBox's Text already holds
    /// that row's value when it is read here. The handler returns nothing and only changes label
    /// visibility. It uses 38 label and text box pairs: 10 period, 12 day and 16 term.
    /// </summary>
    protected void gv_constraints_RowDataBound(object sender, GridViewRowEventArgs e)
    {
        // Caveat: In order to avoid <ItemTemplate> associated with last column to be overwritten, use (e.Row.DataItem == null) instead (e.Row.RowIndex == -1)
        if (e.Row.DataItem == null) { return; }

        // retrieve the controls from the data row
        Label lblP0 = (Label)e.Row.FindControl("lbl_period_0");
        // FindControl returns null when the row has no control with that ID, and a null reference
        // casts to Label without error. A control found under that ID but of another type makes
        // the cast throw InvalidCastException.
        Label lblP1 = (Label)e.Row.FindControl("lbl_period_1");
        Label lblP2 = (Label)e.Row.FindControl("lbl_period_2");
        Label lblP3 = (Label)e.Row.FindControl("lbl_period_3");
        Label lblP4 = (Label)e.Row.FindControl("lbl_period_4");
        Label lblP5 = (Label)e.Row.FindControl("lbl_period_5");
        Label lblP6 = (Label)e.Row.FindControl("lbl_period_6");
        Label lblP7 = (Label)e.Row.FindControl("lbl_period_7");
        Label lblP8 = (Label)e.Row.FindControl("lbl_period_8");
        Label lblP9 = (Label)e.Row.FindControl("lbl_period_9");
        // Each text box is looked up with the same suffix as its label, and that suffix is what
        // pairs them. Renaming an ID on one side of a pair in the markup without the other breaks
        // the pairing.
        TextBox txt_P0 = (TextBox)e.Row.FindControl("txt_period_0");
        TextBox txt_P1 = (TextBox)e.Row.FindControl("txt_period_1");
        TextBox txt_P2 = (TextBox)e.Row.FindControl("txt_period_2");
        TextBox txt_P3 = (TextBox)e.Row.FindControl("txt_period_3");
        TextBox txt_P4 = (TextBox)e.Row.FindControl("txt_period_4");
        TextBox txt_P5 = (TextBox)e.Row.FindControl("txt_period_5");
        TextBox txt_P6 = (TextBox)e.Row.FindControl("txt_period_6");
        TextBox txt_P7 = (TextBox)e.Row.FindControl("txt_period_7");
        TextBox txt_P8 = (TextBox)e.Row.FindControl("txt_period_8");
        TextBox txt_P9 = (TextBox)e.Row.FindControl("txt_period_9");

        // Only the label is tested for null, so a row template that lacks a label skips that slot
        // entirely. A row that has the label must also contain the matching text box, because its
        // Text is read with no check.
        if (lblP0 != null)
        {
            // The test is an exact string comparison. "0" hides the label, while "00", " 0", "0.0"
            // and an empty string all leave it shown. Visible is set in both branches, so the
            // result never depends on the label's default in the markup.
            if (txt_P0.Text == "0") { lblP0.Visible = false; }
            else { lblP0.Visible = true; }
        }
        if (lblP1 != null)
        {
            if (txt_P1.Text == "0") { lblP1.Visible = false; }
            else { lblP1.Visible = true; }
        }
        if (lblP2 != null)
        {
            if (txt_P2.Text == "0") { lblP2.Visible = false; }
            else { lblP2.Visible = true; }
        }
        if (lblP3 != null)
        {
            if (txt_P3.Text == "0") { lblP3.Visible = false; }
            else { lblP3.Visible = true; }
        }
        if (lblP4 != null)
        {
            if (txt_P4.Text == "0") { lblP4.Visible = false; }
            else { lblP4.Visible = true; }
        }
        if (lblP5 != null)
        {
            if (txt_P5.Text == "0") { lblP5.Visible = false; }
            else { lblP5.Visible = true; }
        }
        if (lblP6 != null)
        {
            if (txt_P6.Text == "0") { lblP6.Visible = false; }
            else { lblP6.Visible = true; }
        }
        if (lblP7 != null)
        {
            if (txt_P7.Text == "0") { lblP7.Visible = false; }
            else { lblP7.Visible = true; }
        }
        if (lblP8 != null)
        {
            if (txt_P8.Text == "0") { lblP8.Visible = false; }
            else { lblP8.Visible = true; }
        }
        if (lblP9 != null)
        {
            if (txt_P9.Text == "0") { lblP9.Visible = false; }
            else { lblP9.Visible = true; }
        }

        // Day slots are numbered 1 to 12, while period slots start at 0. Shifting either range
        // means changing both the control IDs in the markup and these lookups.
        Label lblD1 = (Label)e.Row.FindControl("lbl_day_1");
        Label lblD2 = (Label)e.Row.FindControl("lbl_day_2");
        Label lblD3 = (Label)e.Row.FindControl("lbl_day_3");
        Label lblD4 = (Label)e.Row.FindControl("lbl_day_4");
        Label lblD5 = (Label)e.Row.FindControl("lbl_day_5");
        Label lblD6 = (Label)e.Row.FindControl("lbl_day_6");
        Label lblD7 = (Label)e.Row.FindControl("lbl_day_7");
        Label lblD8 = (Label)e.Row.FindControl("lbl_day_8");
        Label lblD9 = (Label)e.Row.FindControl("lbl_day_9");
        Label lblD10 = (Label)e.Row.FindControl("lbl_day_10");
        Label lblD11 = (Label)e.Row.FindControl("lbl_day_11");
        Label lblD12 = (Label)e.Row.FindControl("lbl_day_12");
        TextBox txt_D1 = (TextBox)e.Row.FindControl("txt_day_1");
        TextBox txt_D2 = (TextBox)e.Row.FindControl("txt_day_2");
        TextBox txt_D3 = (TextBox)e.Row.FindControl("txt_day_3");
        TextBox txt_D4 = (TextBox)e.Row.FindControl("txt_day_4");
        TextBox txt_D5 = (TextBox)e.Row.FindControl("txt_day_5");
        TextBox txt_D6 = (TextBox)e.Row.FindControl("txt_day_6");
        TextBox txt_D7 = (TextBox)e.Row.FindControl("txt_day_7");
        TextBox txt_D8 = (TextBox)e.Row.FindControl("txt_day_8");
        TextBox txt_D9 = (TextBox)e.Row.FindControl("txt_day_9");
        TextBox txt_D10 = (TextBox)e.Row.FindControl("txt_day_10");
        TextBox txt_D11 = (TextBox)e.Row.FindControl("txt_day_11");
        TextBox txt_D12 = (TextBox)e.Row.FindControl("txt_day_12");

        // This uses the same rule as the periods. For example, a day 1 text box bound to "3" keeps
        // lbl_day_1 visible, and one bound to "0" hides it.
        if (lblD1 != null)
        {
            if (txt_D1.Text == "0") { lblD1.Visible = false; }
            else { lblD1.Visible = true; }
        }
        if (lblD2 != null)
        {
            if (txt_D2.Text == "0") { lblD2.Visible = false; }
            else { lblD2.Visible = true; }
        }
        if (lblD3 != null)
        {
            if (txt_D3.Text == "0") { lblD3.Visible = false; }
            else { lblD3.Visible = true; }
        }
        if (lblD4 != null)
        {
            if (txt_D4.Text == "0") { lblD4.Visible = false; }
            else { lblD4.Visible = true; }
        }
        if (lblD5 != null)
        {
            if (txt_D5.Text == "0") { lblD5.Visible = false; }
            else { lblD5.Visible = true; }
        }
        if (lblD6 != null)
        {
            if (txt_D6.Text == "0") { lblD6.Visible = false; }
            else { lblD6.Visible = true; }
        }
        if (lblD7 != null)
        {
            if (txt_D7.Text == "0") { lblD7.Visible = false; }
            else { lblD7.Visible = true; }
        }
        if (lblD8 != null)
        {
            if (txt_D8.Text == "0") { lblD8.Visible = false; }
            else { lblD8.Visible = true; }
        }
        if (lblD9 != null)
        {
            if (txt_D9.Text == "0") { lblD9.Visible = false; }
            else { lblD9.Visible = true; }
        }
        if (lblD10 != null)
        {
            if (txt_D10.Text == "0") { lblD10.Visible = false; }
            else { lblD10.Visible = true; }
        }
        if (lblD11 != null)
        {
            if (txt_D11.Text == "0") { lblD11.Visible = false; }
            else { lblD11.Visible = true; }
        }
        if (lblD12 != null)
        {
            if (txt_D12.Text == "0") { lblD12.Visible = false; }
            else { lblD12.Visible = true; }
        }

        // Sixteen term labels are split into groups of 2 sem, 4 qtr, 3 tri and 6 hex, plus one
        // summer label. Each is handled on its own, so nothing here forces a row to show slots
        // from only one group.
        Label lblT1sem1   = (Label)e.Row.FindControl("lbl_term_sem_1");
        Label lblT1sem2   = (Label)e.Row.FindControl("lbl_term_sem_2");
        Label lblT2qtr1   = (Label)e.Row.FindControl("lbl_term_qtr_1");
        Label lblT2qtr2   = (Label)e.Row.FindControl("lbl_term_qtr_2");
        Label lblT2qtr3   = (Label)e.Row.FindControl("lbl_term_qtr_3");
        Label lblT2qtr4   = (Label)e.Row.FindControl("lbl_term_qtr_4");
        Label lblT3tri1   = (Label)e.Row.FindControl("lbl_term_tri_1");
        Label lblT3tri2   = (Label)e.Row.FindControl("lbl_term_tri_2");
        Label lblT3tri3   = (Label)e.Row.FindControl("lbl_term_tri_3");
        Label lblT6hex1   = (Label)e.Row.FindControl("lbl_term_hex_1");
        Label lblT6hex2   = (Label)e.Row.FindControl("lbl_term_hex_2");
        Label lblT6hex3   = (Label)e.Row.FindControl("lbl_term_hex_3");
        Label lblT6hex4   = (Label)e.Row.FindControl("lbl_term_hex_4");
        Label lblT6hex5   = (Label)e.Row.FindControl("lbl_term_hex_5");
        Label lblT6hex6   = (Label)e.Row.FindControl("lbl_term_hex_6");
        Label lblSummer   = (Label)e.Row.FindControl("lbl_term_summer");
        // Each text box is declared in the same order as its label above, and every label has
        // exactly one partner.
        TextBox txt_T1sem1 = (TextBox)e.Row.FindControl("txt_term_sem_1");
        TextBox txt_T1sem2 = (TextBox)e.Row.FindControl("txt_term_sem_2");
        TextBox txt_T2qtr1 = (TextBox)e.Row.FindControl("txt_term_qtr_1");
        TextBox txt_T2qtr2 = (TextBox)e.Row.FindControl("txt_term_qtr_2");
        TextBox txt_T2qtr3 = (TextBox)e.Row.FindControl("txt_term_qtr_3");
        TextBox txt_T2qtr4 = (TextBox)e.Row.FindControl("txt_term_qtr_4");
        TextBox txt_T3tri1 = (TextBox)e.Row.FindControl("txt_term_tri_1");
        TextBox txt_T3tri2 = (TextBox)e.Row.FindControl("txt_term_tri_2");
        TextBox txt_T3tri3 = (TextBox)e.Row.FindControl("txt_term_tri_3");
        TextBox txt_T6hex1 = (TextBox)e.Row.FindControl("txt_term_hex_1");
        TextBox txt_T6hex2 = (TextBox)e.Row.FindControl("txt_term_hex_2");
        TextBox txt_T6hex3 = (TextBox)e.Row.FindControl("txt_term_hex_3");
        TextBox txt_T6hex4 = (TextBox)e.Row.FindControl("txt_term_hex_4");
        TextBox txt_T6hex5 = (TextBox)e.Row.FindControl("txt_term_hex_5");
        TextBox txt_T6hex6 = (TextBox)e.Row.FindControl("txt_term_hex_6");
        TextBox txt_summer = (TextBox)e.Row.FindControl("txt_term_summer");

        // As with the periods and days, a missing label skips its slot, and a present label with a
        // missing text box fails when its Text is read.
        if (lblT1sem1 != null)
        {
            if (txt_T1sem1.Text == "0") { lblT1sem1.Visible = false; }
            else { lblT1sem1.Visible = true; }
        }
        if (lblT1sem2 != null)
        {
            if (txt_T1sem2.Text == "0") { lblT1sem2.Visible = false; }
            else { lblT1sem2.Visible = true; }
        }
        if (lblT2qtr1 != null)
        {
            if (txt_T2qtr1.Text == "0") { lblT2qtr1.Visible = false; }
            else { lblT2qtr1.Visible = true; }
        }
        if (lblT2qtr2 != null)
        {
            if (txt_T2qtr2.Text == "0") { lblT2qtr2.Visible = false; }
            else { lblT2qtr2.Visible = true; }
        }
        if (lblT2qtr3 != null)
        {
            if (txt_T2qtr3.Text == "0") { lblT2qtr3.Visible = false; }
            else { lblT2qtr3.Visible = true; }
        }
        if (lblT2qtr4 != null)
        {
            if (txt_T2qtr4.Text == "0") { lblT2qtr4.Visible = false; }
            else { lblT2qtr4.Visible = true; }
        }
        if (lblT3tri1 != null)
        {
            if (txt_T3tri1.Text == "0") { lblT3tri1.Visible = false; }
            else { lblT3tri1.Visible = true; }
        }
        if (lblT3tri2 != null)
        {
            if (txt_T3tri2.Text == "0") { lblT3tri2.Visible = false; }
            else { lblT3tri2.Visible = true; }
        }
        if (lblT3tri3 != null)
        {
            if (txt_T3tri3.Text == "0") { lblT3tri3.Visible = false; }
            else { lblT3tri3.Visible = true; }
        }
        // The hex group holds six separate slots. Showing one of them does not affect whether the
        // others are shown.
        if (lblT6hex1 != null)
        {
            if (txt_T6hex1.Text == "0") { lblT6hex1.Visible = false; }
            else { lblT6hex1.Visible = true; }
        }
        if (lblT6hex2 != null)
        {
            if (txt_T6hex2.Text == "0") { lblT6hex2.Visible = false; }
            else { lblT6hex2.Visible = true; }
        }
        if (lblT6hex3 != null)
        {
            if (txt_T6hex3.Text == "0") { lblT6hex3.Visible = false; }
            else { lblT6hex3.Visible = true; }
        }
        if (lblT6hex4 != null)
        {
            if (txt_T6hex4.Text == "0") { lblT6hex4.Visible = false; }
            else { lblT6hex4.Visible = true; }
        }
        if (lblT6hex5 != null)
        {
            if (txt_T6hex5.Text == "0") { lblT6hex5.Visible = false; }
            else { lblT6hex5.Visible = true; }
        }
        if (lblT6hex6 != null)
        {
            if (txt_T6hex6.Text == "0") { lblT6hex6.Visible = false; }
            else { lblT6hex6.Visible = true; }
        }
        // The summer label is the last slot checked and the only one with no number. It uses the
        // same "0" test, so it is hidden exactly when txt_term_summer holds "0".
        if (lblSummer != null)
        {
            // A label hidden here is left out of the rendered row altogether, not just styled as
            // hidden. Client-side code cannot find it in that row's output.
            if (txt_summer.Text == "0") { lblSummer.Visible = false; }
            else { lblSummer.Visible = true; }
        }
    }
}
