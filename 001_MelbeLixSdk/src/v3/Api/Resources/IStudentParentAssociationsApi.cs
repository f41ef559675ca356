/*
 * Declares the client contract for RalvoBexStudentParentAssociation records through six
 * operations: delete by id, a "Deletes" listing, a filtered list query, a fetch by id, create, and
 * replace by id. Each operation is declared four times: a plain synchronous call, a synchronous
 * WithHttpInfo call, and Task-based async versions of both. The plain forms return only the
 * payload or nothing. The WithHttpInfo forms wrap the result in ApiResponse, using
 * ApiResponse<object> where the plain form is void. Every optional argument defaults to null, so
 * callers supply only the ones they need, usually by name.
 */
using MelbeLix.Sdk.Client;
using MelbeLix.Sdk.v3.Models.Resources;
using System.Collections.Generic;

namespace MelbeLix.Sdk.v3.Api.Resources
{
    /// <summary>
    /// Because it extends IApiAccessor, an implementation must satisfy that interface as well as
    /// the 24 members declared here.
    /// </summary>
    public interface IStudentParentAssociationsApi : IApiAccessor
    {
        /// <summary>
        /// The id is a plain string, so its format is not checked at compile time; ifMatch may be
        /// left null.
        /// </summary>
        void DeleteStudentParentAssociationById(string id, string ifMatch = null);
        /// <summary>
        /// The plain delete returns nothing, so this form returns ApiResponse&lt;object&gt; for
        /// callers that need the wrapper rather than a payload.
        /// </summary>
        ApiResponse<object> DeleteStudentParentAssociationByIdWithHttpInfo(string id, string ifMatch = null);
        /// <summary>
        /// This returns the same resource type as the ordinary list query, not a separate record
        /// type, and it accepts only offset, limit and the two change-version arguments, with none
        /// of the field filters.
        /// </summary>
        System.Collections.Generic.List<RalvoBexStudentParentAssociation> DeletesStudentParentAssociations(int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null);
        /// <summary>
        /// List&lt;RalvoBexStudentParentAssociation&gt; here is the same type as the fully
        /// qualified one above through the using directive, so both forms carry identical payloads.
        /// </summary>
        ApiResponse<List<RalvoBexStudentParentAssociation>> DeletesStudentParentAssociationsWithHttpInfo(int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null);
        /// <summary>
        /// All fourteen parameters are optional; a call such as
        /// GetStudentParentAssociations(studentUniqueId: s, limit: 25) leaves the other twelve
        /// null. Because the parameters are positional, inserting or reordering one silently
        /// changes existing positional calls, and the same order must be kept in the three sibling
        /// declarations.
        /// </summary>
        System.Collections.Generic.List<RalvoBexStudentParentAssociation> GetStudentParentAssociations(int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null, bool? totalCount = null, string parentUniqueId = null, string studentUniqueId = null, string relationDescriptor = null, int? contactPriority = null, string contactRestrictions = null, bool? emergencyContactStatus = null, string id = null, bool? livesWith = null, bool? primaryContactStatus = null);
        ApiResponse<List<RalvoBexStudentParentAssociation>> GetStudentParentAssociationsWithHttpInfo(int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null, bool? totalCount = null, string parentUniqueId = null, string studentUniqueId = null, string relationDescriptor = null, int? contactPriority = null, string contactRestrictions = null, bool? emergencyContactStatus = null, string id = null, bool? livesWith = null, bool? primaryContactStatus = null);
        /// <summary>
        /// Returns a single record rather than a list; ifNoneMatch is optional and defaults to
        /// null.
        /// </summary>
        RalvoBexStudentParentAssociation GetStudentParentAssociationsById(string id, string ifNoneMatch = null);
        ApiResponse<RalvoBexStudentParentAssociation> GetStudentParentAssociationsByIdWithHttpInfo(string id, string ifNoneMatch = null);
        /// <summary>
        /// Create takes only the body, while PutStudentParentAssociation takes an explicit id
        /// alongside the body.
        /// </summary>
        void PostStudentParentAssociation(RalvoBexStudentParentAssociation studentParentAssociation);
        ApiResponse<object> PostStudentParentAssociationWithHttpInfo(RalvoBexStudentParentAssociation studentParentAssociation);
        void PutStudentParentAssociation(string id, RalvoBexStudentParentAssociation studentParentAssociation, string ifMatch = null);
        ApiResponse<object> PutStudentParentAssociationWithHttpInfo(string id, RalvoBexStudentParentAssociation studentParentAssociation, string ifMatch = null);
        /// <summary>
        /// The async members below mirror the synchronous ones one-for-one with the same parameters
        /// and defaults, returning Task where those return void and Task&lt;T&gt; where those
        /// return T.
        /// </summary>
        System.Threading.Tasks.Task DeleteStudentParentAssociationByIdAsync(string id, string ifMatch = null);
        System.Threading.Tasks.Task<ApiResponse<object>> DeleteStudentParentAssociationByIdAsyncWithHttpInfo(string id, string ifMatch = null);
        System.Threading.Tasks.Task<System.Collections.Generic.List<RalvoBexStudentParentAssociation>> DeletesStudentParentAssociationsAsync(int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null);
        System.Threading.Tasks.Task<ApiResponse<System.Collections.Generic.List<RalvoBexStudentParentAssociation>>> DeletesStudentParentAssociationsAsyncWithHttpInfo(int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null);
        System.Threading.Tasks.Task<System.Collections.Generic.List<RalvoBexStudentParentAssociation>> GetStudentParentAssociationsAsync(int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null, bool? totalCount = null, string parentUniqueId = null, string studentUniqueId = null, string relationDescriptor = null, int? contactPriority = null, string contactRestrictions = null, bool? emergencyContactStatus = null, string id = null, bool? livesWith = null, bool? primaryContactStatus = null);
        System.Threading.Tasks.Task<ApiResponse<System.Collections.Generic.List<RalvoBexStudentParentAssociation>>> GetStudentParentAssociationsAsyncWithHttpInfo(int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null, bool? totalCount = null, string parentUniqueId = null, string studentUniqueId = null, string relationDescriptor = null, int? contactPriority = null, string contactRestrictions = null, bool? emergencyContactStatus = null, string id = null, bool? livesWith = null, bool? primaryContactStatus = null);
        System.Threading.Tasks.Task<RalvoBexStudentParentAssociation> GetStudentParentAssociationsByIdAsync(string id, string ifNoneMatch = null);
        System.Threading.Tasks.Task<ApiResponse<RalvoBexStudentParentAssociation>> GetStudentParentAssociationsByIdAsyncWithHttpInfo(string id, string ifNoneMatch = null);
        System.Threading.Tasks.Task PostStudentParentAssociationAsync(RalvoBexStudentParentAssociation studentParentAssociation);
        System.Threading.Tasks.Task<ApiResponse<object>> PostStudentParentAssociationAsyncWithHttpInfo(RalvoBexStudentParentAssociation studentParentAssociation);
        System.Threading.Tasks.Task PutStudentParentAssociationAsync(string id, RalvoBexStudentParentAssociation studentParentAssociation, string ifMatch = null);
        System.Threading.Tasks.Task<ApiResponse<object>> PutStudentParentAssociationAsyncWithHttpInfo(string id, RalvoBexStudentParentAssociation studentParentAssociation, string ifMatch = null);
    }
}
