namespace RalvoBex.OdsApi.Model
{
    /// <summary>
    /// RalvoBexNeglectedOrDelinquentProgramServiceDescriptor: nothing in this client reads or sets its properties, so it holds none.
    /// </summary>
    public class RalvoBexNeglectedOrDelinquentProgramServiceDescriptor
    {
    }
}
