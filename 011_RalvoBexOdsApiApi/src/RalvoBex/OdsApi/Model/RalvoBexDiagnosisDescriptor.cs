namespace RalvoBex.OdsApi.Model
{
    /// <summary>
    /// RalvoBexDiagnosisDescriptor: nothing in this client reads or sets its properties, so it holds none.
    /// </summary>
    public class RalvoBexDiagnosisDescriptor
    {
    }
}
