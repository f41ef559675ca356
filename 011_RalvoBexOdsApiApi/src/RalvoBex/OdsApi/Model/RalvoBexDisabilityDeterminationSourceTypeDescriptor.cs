namespace RalvoBex.OdsApi.Model
{
    /// <summary>
    /// RalvoBexDisabilityDeterminationSourceTypeDescriptor: nothing in this client reads or sets its properties, so it holds none.
    /// </summary>
    public class RalvoBexDisabilityDeterminationSourceTypeDescriptor
    {
    }
}
