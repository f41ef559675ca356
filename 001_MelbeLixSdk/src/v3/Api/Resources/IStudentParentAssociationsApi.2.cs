/*
 * Declares what an implementer must provide for RalvoBexStudentParentAssociation records, on top
 * of the members IApiAccessor already requires. Six operations are declared: delete by id, a
 * Deletes listing, a filtered Get listing, get by id, Post and Put. Each comes in four forms
 * (plain, WithHttpInfo, Async and AsyncWithHttpInfo), and all four forms of an operation share one
 * parameter list. The plain forms return only the model, the list or nothing, while the
 * WithHttpInfo forms wrap that same type in ApiResponse. Because every member is abstract,
 * changing a signature breaks each implementing class and each caller at once.
 */
namespace MelbeLix.Sdk.v3.Api.Resources
{
    public interface IStudentParentAssociationsApi : MelbeLix.Sdk.Client.IApiAccessor
    {
        /// <summary>
        /// Only id is required, and ifMatch defaults to null. The void return gives the caller no
        /// result to inspect, so a caller that needs the response must use the WithHttpInfo form.
        /// </summary>
        void DeleteStudentParentAssociationById(string id, string ifMatch = null);

        /// <summary>
        /// There is no typed payload for a delete, so the wrapper is ApiResponse&lt;object&gt;.
        /// </summary>
        MelbeLix.Sdk.Client.ApiResponse<object> DeleteStudentParentAssociationByIdWithHttpInfo(string id, string ifMatch = null);
        /// <summary>
        /// Takes only paging (offset, limit) and a change-version window, with no filter fields. It
        /// returns the same RalvoBexStudentParentAssociation element type as the Get listing.
        /// </summary>
        System.Collections.Generic.List<MelbeLix.Sdk.v3.Models.Resources.RalvoBexStudentParentAssociation> DeletesStudentParentAssociations(int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null);

        MelbeLix.Sdk.Client.ApiResponse<System.Collections.Generic.List<MelbeLix.Sdk.v3.Models.Resources.RalvoBexStudentParentAssociation>> DeletesStudentParentAssociationsWithHttpInfo(int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null);
        /// <summary>
        /// Every argument is optional and nullable, so the null default stays distinct from a real
        /// 0 or false. For example, contactPriority: 0 and livesWith: false are actual values,
        /// while leaving them out passes null. Callers that pass arguments by position depend on
        /// this order, so new parameters belong at the end.
        /// </summary>
        System.Collections.Generic.List<MelbeLix.Sdk.v3.Models.Resources.RalvoBexStudentParentAssociation> GetStudentParentAssociations(int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null, bool? totalCount = null, string parentUniqueId = null, string studentUniqueId = null, string relationDescriptor = null, int? contactPriority = null, string contactRestrictions = null, bool? emergencyContactStatus = null, string id = null, bool? livesWith = null, bool? primaryContactStatus = null);

        MelbeLix.Sdk.Client.ApiResponse<System.Collections.Generic.List<MelbeLix.Sdk.v3.Models.Resources.RalvoBexStudentParentAssociation>> GetStudentParentAssociationsWithHttpInfo(int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null, bool? totalCount = null, string parentUniqueId = null, string studentUniqueId = null, string relationDescriptor = null, int? contactPriority = null, string contactRestrictions = null, bool? emergencyContactStatus = null, string id = null, bool? livesWith = null, bool? primaryContactStatus = null);
        /// <summary>
        /// Takes ifNoneMatch instead of the ifMatch used by the delete and Put calls. It returns a
        /// single record rather than a list.
        /// </summary>
        MelbeLix.Sdk.v3.Models.Resources.RalvoBexStudentParentAssociation GetStudentParentAssociationsById(string id, string ifNoneMatch = null);

        MelbeLix.Sdk.Client.ApiResponse<MelbeLix.Sdk.v3.Models.Resources.RalvoBexStudentParentAssociation> GetStudentParentAssociationsByIdWithHttpInfo(string id, string ifNoneMatch = null);
        /// <summary>
        /// Takes no id and no ifMatch, only the record itself, unlike Put, which needs both.
        /// </summary>
        void PostStudentParentAssociation(MelbeLix.Sdk.v3.Models.Resources.RalvoBexStudentParentAssociation studentParentAssociation);

        MelbeLix.Sdk.Client.ApiResponse<object> PostStudentParentAssociationWithHttpInfo(MelbeLix.Sdk.v3.Models.Resources.RalvoBexStudentParentAssociation studentParentAssociation);
        /// <summary>
        /// The id and the record are separate arguments, and nothing in this signature ties id to
        /// any field inside studentParentAssociation.
        /// </summary>
        void PutStudentParentAssociation(string id, MelbeLix.Sdk.v3.Models.Resources.RalvoBexStudentParentAssociation studentParentAssociation, string ifMatch = null);

        MelbeLix.Sdk.Client.ApiResponse<object> PutStudentParentAssociationWithHttpInfo(string id, MelbeLix.Sdk.v3.Models.Resources.RalvoBexStudentParentAssociation studentParentAssociation, string ifMatch = null);
        /// <summary>
        /// Each Async member mirrors its synchronous counterpart argument for argument, and a Task
        /// with no result stands in for void.
        /// </summary>
        System.Threading.Tasks.Task DeleteStudentParentAssociationByIdAsync(string id, string ifMatch = null);

        System.Threading.Tasks.Task<MelbeLix.Sdk.Client.ApiResponse<object>> DeleteStudentParentAssociationByIdAsyncWithHttpInfo(string id, string ifMatch = null);
        System.Threading.Tasks.Task<System.Collections.Generic.List<MelbeLix.Sdk.v3.Models.Resources.RalvoBexStudentParentAssociation>> DeletesStudentParentAssociationsAsync(int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null);

        System.Threading.Tasks.Task<MelbeLix.Sdk.Client.ApiResponse<System.Collections.Generic.List<MelbeLix.Sdk.v3.Models.Resources.RalvoBexStudentParentAssociation>>> DeletesStudentParentAssociationsAsyncWithHttpInfo(int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null);
        /// <summary>
        /// C# bakes default argument values into the calling code when that code is compiled. A
        /// changed default here does not reach existing callers until they are rebuilt.
        /// </summary>
        System.Threading.Tasks.Task<System.Collections.Generic.List<MelbeLix.Sdk.v3.Models.Resources.RalvoBexStudentParentAssociation>> GetStudentParentAssociationsAsync(int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null, bool? totalCount = null, string parentUniqueId = null, string studentUniqueId = null, string relationDescriptor = null, int? contactPriority = null, string contactRestrictions = null, bool? emergencyContactStatus = null, string id = null, bool? livesWith = null, bool? primaryContactStatus = null);

        System.Threading.Tasks.Task<MelbeLix.Sdk.Client.ApiResponse<System.Collections.Generic.List<MelbeLix.Sdk.v3.Models.Resources.RalvoBexStudentParentAssociation>>> GetStudentParentAssociationsAsyncWithHttpInfo(int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null, bool? totalCount = null, string parentUniqueId = null, string studentUniqueId = null, string relationDescriptor = null, int? contactPriority = null, string contactRestrictions = null, bool? emergencyContactStatus = null, string id = null, bool? livesWith = null, bool? primaryContactStatus = null);
        System.Threading.Tasks.Task<MelbeLix.Sdk.v3.Models.Resources.RalvoBexStudentParentAssociation> GetStudentParentAssociationsByIdAsync(string id, string ifNoneMatch = null);

        System.Threading.Tasks.Task<MelbeLix.Sdk.Client.ApiResponse<MelbeLix.Sdk.v3.Models.Resources.RalvoBexStudentParentAssociation>> GetStudentParentAssociationsByIdAsyncWithHttpInfo(string id, string ifNoneMatch = null);
        System.Threading.Tasks.Task PostStudentParentAssociationAsync(MelbeLix.Sdk.v3.Models.Resources.RalvoBexStudentParentAssociation studentParentAssociation);

        System.Threading.Tasks.Task<MelbeLix.Sdk.Client.ApiResponse<object>> PostStudentParentAssociationAsyncWithHttpInfo(MelbeLix.Sdk.v3.Models.Resources.RalvoBexStudentParentAssociation studentParentAssociation);
        System.Threading.Tasks.Task PutStudentParentAssociationAsync(string id, MelbeLix.Sdk.v3.Models.Resources.RalvoBexStudentParentAssociation studentParentAssociation, string ifMatch = null);

        /// <summary>
        /// Async counterpart of PutStudentParentAssociationWithHttpInfo, with the same arguments in
        /// the same order.
        /// </summary>
        System.Threading.Tasks.Task<MelbeLix.Sdk.Client.ApiResponse<object>> PutStudentParentAssociationAsyncWithHttpInfo(string id, MelbeLix.Sdk.v3.Models.Resources.RalvoBexStudentParentAssociation studentParentAssociation, string ifMatch = null);
    }
}
