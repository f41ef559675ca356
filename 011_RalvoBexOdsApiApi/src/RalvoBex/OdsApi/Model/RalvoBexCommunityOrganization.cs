namespace RalvoBex.OdsApi.Model
{
    /// <summary>
    /// RalvoBexCommunityOrganization: nothing in this client reads or sets its properties, so it holds none.
    /// </summary>
    public class RalvoBexCommunityOrganization
    {
    }
}
