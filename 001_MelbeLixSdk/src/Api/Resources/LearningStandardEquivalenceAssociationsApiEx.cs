using MelbeLix.Sdk.Client;
using MelbeLix.Sdk.Models;
using MelbeLix.Sdk.Models.Resources;

namespace MelbeLix.Sdk.Api.Resources
{
    public partial class LearningStandardEquivalenceAssociationsApi : ILearningStandardEquivalenceAssociationsApi
    {
    }
}
