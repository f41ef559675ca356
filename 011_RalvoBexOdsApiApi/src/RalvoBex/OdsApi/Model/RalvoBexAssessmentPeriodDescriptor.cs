namespace RalvoBex.OdsApi.Model
{
    /// <summary>
    /// RalvoBexAssessmentPeriodDescriptor: nothing in this client reads or sets its properties, so it holds none.
    /// </summary>
    public class RalvoBexAssessmentPeriodDescriptor
    {
    }
}
