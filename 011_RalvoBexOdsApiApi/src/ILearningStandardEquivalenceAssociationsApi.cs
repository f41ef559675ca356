/*
 * Declares the operations a client for learning standard equivalence associations must offer:
 * list, fetch by id, create, replace, delete one, and list deleted records. Each operation appears
 * as a blocking call, a blocking WithHttpInfo call that returns ApiResponse<T>, and two
 * Task-returning async forms. Unlike the descriptor clients, the list query here filters on the
 * association's own fields, one of which is a DateTime? effective date, which is why System is
 * imported. The four forms of each operation have matching signatures, so an edit to one has to be
 * repeated in the others.
 */
using RestSharp;
using RalvoBex.OdsApi.Client;
using RalvoBex.OdsApi.Model;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace RalvoBex.OdsApi.Api
{
    /// <summary>
    /// Implementers must also supply the members of IApiAccessor. The null defaults written here
    /// apply to every call made through this interface type.
    /// </summary>
    public interface ILearningStandardEquivalenceAssociationsApi : RalvoBex.OdsApi.Client.IApiAccessor
    {
        /// <summary>
        /// Returns void. The WithHttpInfo form below returns ApiResponse&lt;object&gt; because no
        /// typed body comes back.
        /// </summary>
        void DeleteLearningStandardEquivalenceAssociationById (string id, string ifMatch = null);
        RalvoBex.OdsApi.Client.ApiResponse<object> DeleteLearningStandardEquivalenceAssociationByIdWithHttpInfo (string id, string ifMatch = null);
        /// <summary>
        /// The deleted-records query has no field filters, only paging, change version bounds and
        /// snapshotIdentifier, unlike the list query below.
        /// </summary>
        List<DeletedResource> DeletesLearningStandardEquivalenceAssociations (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, string snapshotIdentifier = null);
        RalvoBex.OdsApi.Client.ApiResponse<List<DeletedResource>> DeletesLearningStandardEquivalenceAssociationsWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, string snapshotIdentifier = null);
        /// <summary>
        /// Takes thirteen optional arguments: the paging, change version and totalCount slots
        /// first, then the field filters, then snapshotIdentifier last. The namespace filter is
        /// written _namespace because namespace is a reserved word in C#. Four string filters sit
        /// next to each other, so a positional call that skips or swaps one still compiles but
        /// sends the value to the wrong filter; named arguments avoid this.
        /// </summary>
        List<RalvoBexLearningStandardEquivalenceAssociation> GetLearningStandardEquivalenceAssociations (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string _namespace = null, string sourceLearningStandardId = null, string targetLearningStandardId = null, string learningStandardEquivalenceStrengthDescriptor = null, DateTime? effectiveDate = null, string id = null, string learningStandardEquivalenceStrengthDescription = null, string snapshotIdentifier = null);
        RalvoBex.OdsApi.Client.ApiResponse<List<RalvoBexLearningStandardEquivalenceAssociation>> GetLearningStandardEquivalenceAssociationsWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string _namespace = null, string sourceLearningStandardId = null, string targetLearningStandardId = null, string learningStandardEquivalenceStrengthDescriptor = null, DateTime? effectiveDate = null, string id = null, string learningStandardEquivalenceStrengthDescription = null, string snapshotIdentifier = null);
        /// <summary>
        /// Here id is required and names one record, whereas in the list query id is only one more
        /// optional filter.
        /// </summary>
        RalvoBexLearningStandardEquivalenceAssociation GetLearningStandardEquivalenceAssociationsById (string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        RalvoBex.OdsApi.Client.ApiResponse<RalvoBexLearningStandardEquivalenceAssociation> GetLearningStandardEquivalenceAssociationsByIdWithHttpInfo (string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        /// <summary>
        /// Create takes only the association, while replace takes the id as a separate first
        /// argument plus an optional ifMatch.
        /// </summary>
        void PostLearningStandardEquivalenceAssociation (RalvoBexLearningStandardEquivalenceAssociation learningStandardEquivalenceAssociation);
        RalvoBex.OdsApi.Client.ApiResponse<object> PostLearningStandardEquivalenceAssociationWithHttpInfo (RalvoBexLearningStandardEquivalenceAssociation learningStandardEquivalenceAssociation);
        void PutLearningStandardEquivalenceAssociation (string id, RalvoBexLearningStandardEquivalenceAssociation learningStandardEquivalenceAssociation, string ifMatch = null);
        RalvoBex.OdsApi.Client.ApiResponse<object> PutLearningStandardEquivalenceAssociationWithHttpInfo (string id, RalvoBexLearningStandardEquivalenceAssociation learningStandardEquivalenceAssociation, string ifMatch = null);
        Task DeleteLearningStandardEquivalenceAssociationByIdAsync (string id, string ifMatch = null);
        Task<RalvoBex.OdsApi.Client.ApiResponse<object>> DeleteLearningStandardEquivalenceAssociationByIdAsyncWithHttpInfo (string id, string ifMatch = null);
        Task<List<DeletedResource>> DeletesLearningStandardEquivalenceAssociationsAsync (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, string snapshotIdentifier = null);
        Task<RalvoBex.OdsApi.Client.ApiResponse<List<DeletedResource>>> DeletesLearningStandardEquivalenceAssociationsAsyncWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, string snapshotIdentifier = null);
        /// <summary>
        /// The async list query repeats the same thirteen parameters in the same order, so a filter
        /// added to the blocking form must also be added here and to both WithHttpInfo forms.
        /// </summary>
        Task<List<RalvoBexLearningStandardEquivalenceAssociation>> GetLearningStandardEquivalenceAssociationsAsync (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string _namespace = null, string sourceLearningStandardId = null, string targetLearningStandardId = null, string learningStandardEquivalenceStrengthDescriptor = null, DateTime? effectiveDate = null, string id = null, string learningStandardEquivalenceStrengthDescription = null, string snapshotIdentifier = null);
        Task<RalvoBex.OdsApi.Client.ApiResponse<List<RalvoBexLearningStandardEquivalenceAssociation>>> GetLearningStandardEquivalenceAssociationsAsyncWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string _namespace = null, string sourceLearningStandardId = null, string targetLearningStandardId = null, string learningStandardEquivalenceStrengthDescriptor = null, DateTime? effectiveDate = null, string id = null, string learningStandardEquivalenceStrengthDescription = null, string snapshotIdentifier = null);
        Task<RalvoBexLearningStandardEquivalenceAssociation> GetLearningStandardEquivalenceAssociationsByIdAsync (string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        Task<RalvoBex.OdsApi.Client.ApiResponse<RalvoBexLearningStandardEquivalenceAssociation>> GetLearningStandardEquivalenceAssociationsByIdAsyncWithHttpInfo (string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        Task PostLearningStandardEquivalenceAssociationAsync (RalvoBexLearningStandardEquivalenceAssociation learningStandardEquivalenceAssociation);
        Task<RalvoBex.OdsApi.Client.ApiResponse<object>> PostLearningStandardEquivalenceAssociationAsyncWithHttpInfo (RalvoBexLearningStandardEquivalenceAssociation learningStandardEquivalenceAssociation);
        Task PutLearningStandardEquivalenceAssociationAsync (string id, RalvoBexLearningStandardEquivalenceAssociation learningStandardEquivalenceAssociation, string ifMatch = null);
        Task<RalvoBex.OdsApi.Client.ApiResponse<object>> PutLearningStandardEquivalenceAssociationAsyncWithHttpInfo (string id, RalvoBexLearningStandardEquivalenceAssociation learningStandardEquivalenceAssociation, string ifMatch = null);
    }
}
