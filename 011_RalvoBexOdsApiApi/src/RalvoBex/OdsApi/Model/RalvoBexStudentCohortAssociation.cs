namespace RalvoBex.OdsApi.Model
{
    /// <summary>
    /// RalvoBexStudentCohortAssociation: nothing in this client reads or sets its properties, so it holds none.
    /// </summary>
    public class RalvoBexStudentCohortAssociation
    {
    }
}
