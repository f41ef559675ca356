namespace RalvoBex.OdsApi.Model
{
    /// <summary>
    /// RalvoBexStudentParentAssociation: nothing in this client reads or sets its properties, so it holds none.
    /// </summary>
    public class RalvoBexStudentParentAssociation
    {
    }
}
