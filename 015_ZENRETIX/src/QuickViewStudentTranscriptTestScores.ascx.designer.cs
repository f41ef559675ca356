public partial class controls_QuickViewStudentTranscriptTestScores
{
    protected global::System.Web.UI.UpdatePanel update_panel_data;

    protected global::System.Web.UI.WebControls.PlaceHolder ph_no_access;

    protected global::System.Web.UI.WebControls.Label lbl_no_access;

    protected global::System.Web.UI.WebControls.PlaceHolder ph_access;

    protected global::System.Web.UI.HtmlControls.HtmlGenericControl div_transcript_scores;

    protected global::System.Web.UI.WebControls.Repeater rpt_Transcript_Scores;

    protected global::System.Web.UI.WebControls.Label lbl_transcripts_scores;
}
