namespace RalvoBex.OdsApi.Model
{
    /// <summary>
    /// RalvoBexAssessmentScoreRangeLearningStandard: nothing in this client reads or sets its properties, so it holds none.
    /// </summary>
    public class RalvoBexAssessmentScoreRangeLearningStandard
    {
    }
}
