namespace RalvoBex.OdsApi.Model
{
    /// <summary>
    /// RalvoBexInterventionClassDescriptor: nothing in this client reads or sets its properties, so it holds none.
    /// </summary>
    public class RalvoBexInterventionClassDescriptor
    {
    }
}
