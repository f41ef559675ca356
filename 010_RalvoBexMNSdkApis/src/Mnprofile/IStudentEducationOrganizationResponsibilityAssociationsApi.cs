/*
 * Declares the same seven-operation, four-form client contract for a second resource. The forms
 * are sync, sync WithHttpInfo, async and async WithHttpInfo. The change-feed lists, the by-id
 * getter, the ById delete, the create and the update take the same parameters as in the
 * association interface above; only the resource and tracked-change types differ. The list getter
 * differs most, filtering by responsibilityDescriptor, two DateTime? bounds,
 * educationOrganizationId, studentUniqueId and id. Every optional parameter defaults to null.
 */
using System;
using System.Collections.Generic;
using RestSharp;
using RalvoBex.MN.Sdk.Client;
using RalvoBex.MN.Sdk.Models.Resources;
using System.Threading.Tasks;

namespace RalvoBex.MN.Sdk.Apis.Mnprofile
{
    /// <summary>
    /// Like the previous interface it extends IApiAccessor, so the two can be handled together
    /// through that shared base type.
    /// </summary>
    public interface IStudentEducationOrganizationResponsibilityAssociationsApi : RalvoBex.MN.Sdk.Client.IApiAccessor
    {
        
        /// <summary>
        /// Returns
        /// TrackedChangesRalvoBexStudentEducationOrganizationResponsibilityAssociationDelete items.
        /// The six nullable arguments are offset, limit, minChangeVersion, maxChangeVersion,
        /// totalCount and snapshotIdentifier, all null when omitted.
        /// </summary>
        System.Collections.Generic.List<TrackedChangesRalvoBexStudentEducationOrganizationResponsibilityAssociationDelete> DeletesStudentEducationOrganizationResponsibilityAssociations(int? offset = default(int?), int? limit = default(int?), long? minChangeVersion = default(long?), long? maxChangeVersion = default(long?), bool? totalCount = default(bool?), string snapshotIdentifier = default(string));
        /// <summary>
        /// Identical parameters; the result is ApiResponse&lt;List&lt;...&gt;&gt; rather than the
        /// bare list.
        /// </summary>
        ApiResponse<List<TrackedChangesRalvoBexStudentEducationOrganizationResponsibilityAssociationDelete>> DeletesStudentEducationOrganizationResponsibilityAssociationsWithHttpInfo(int? offset = default(int?), int? limit = default(int?), long? minChangeVersion = default(long?), long? maxChangeVersion = default(long?), bool? totalCount = default(bool?), string snapshotIdentifier = default(string));
        
        /// <summary>
        /// The lowercase s in Deletestudent is part of the member name and must be matched exactly
        /// by implementers and callers. id is required, and ifMatch is optional with a null
        /// default.
        /// </summary>
        void DeletestudentEducationOrganizationResponsibilityAssociationById(string id, string ifMatch = default(string));
        ApiResponse<Object> DeletestudentEducationOrganizationResponsibilityAssociationByIdWithHttpInfo(string id, string ifMatch = default(string));
        
        /// <summary>
        /// Has twelve optional parameters, one more than the association list getter. After the
        /// five paging and change-version arguments come responsibilityDescriptor, beginDate
        /// (DateTime?), educationOrganizationId (int?), studentUniqueId, endDate (DateTime?) and
        /// id, then snapshotIdentifier. Note that endDate sits after studentUniqueId, not beside
        /// beginDate, so positional calls must follow this exact order; named arguments avoid
        /// mistakes.
        /// </summary>
        System.Collections.Generic.List<RalvoBexStudentEducationOrganizationResponsibilityAssociation> GetStudentEducationOrganizationResponsibilityAssociations(int? offset = default(int?), int? limit = default(int?), long? minChangeVersion = default(long?), long? maxChangeVersion = default(long?), bool? totalCount = default(bool?), string responsibilityDescriptor = default(string), DateTime? beginDate = default(DateTime?), int? educationOrganizationId = default(int?), string studentUniqueId = default(string), DateTime? endDate = default(DateTime?), string id = default(string), string snapshotIdentifier = default(string));
        ApiResponse<List<RalvoBexStudentEducationOrganizationResponsibilityAssociation>> GetStudentEducationOrganizationResponsibilityAssociationsWithHttpInfo(int? offset = default(int?), int? limit = default(int?), long? minChangeVersion = default(long?), long? maxChangeVersion = default(long?), bool? totalCount = default(bool?), string responsibilityDescriptor = default(string), DateTime? beginDate = default(DateTime?), int? educationOrganizationId = default(int?), string studentUniqueId = default(string), DateTime? endDate = default(DateTime?), string id = default(string), string snapshotIdentifier = default(string));
        
        /// <summary>
        /// Takes a required string id; ifNoneMatch and snapshotIdentifier are optional. It returns
        /// one RalvoBexStudentEducationOrganizationResponsibilityAssociation.
        /// </summary>
        RalvoBexStudentEducationOrganizationResponsibilityAssociation GetStudentEducationOrganizationResponsibilityAssociationsById(string id, string ifNoneMatch = default(string), string snapshotIdentifier = default(string));
        ApiResponse<RalvoBexStudentEducationOrganizationResponsibilityAssociation> GetStudentEducationOrganizationResponsibilityAssociationsByIdWithHttpInfo(string id, string ifNoneMatch = default(string), string snapshotIdentifier = default(string));
        
        /// <summary>
        /// Shares the Deletes feed's parameter list exactly, but returns KeyChange tracked-change
        /// items.
        /// </summary>
        System.Collections.Generic.List<TrackedChangesRalvoBexStudentEducationOrganizationResponsibilityAssociationKeyChange> KeyChangesStudentEducationOrganizationResponsibilityAssociations(int? offset = default(int?), int? limit = default(int?), long? minChangeVersion = default(long?), long? maxChangeVersion = default(long?), bool? totalCount = default(bool?), string snapshotIdentifier = default(string));
        ApiResponse<List<TrackedChangesRalvoBexStudentEducationOrganizationResponsibilityAssociationKeyChange>> KeyChangesStudentEducationOrganizationResponsibilityAssociationsWithHttpInfo(int? offset = default(int?), int? limit = default(int?), long? minChangeVersion = default(long?), long? maxChangeVersion = default(long?), bool? totalCount = default(bool?), string snapshotIdentifier = default(string));
        
        /// <summary>
        /// The resource body is the only argument, and there is no return value; the WithHttpInfo
        /// form returns ApiResponse&lt;Object&gt;.
        /// </summary>
        void PoststudentEducationOrganizationResponsibilityAssociation(RalvoBexStudentEducationOrganizationResponsibilityAssociation studentEducationOrganizationResponsibilityAssociation);
        ApiResponse<Object> PoststudentEducationOrganizationResponsibilityAssociationWithHttpInfo(RalvoBexStudentEducationOrganizationResponsibilityAssociation studentEducationOrganizationResponsibilityAssociation);
        
        /// <summary>
        /// id and the body are required and ifMatch is optional. Together with the ById delete, it
        /// is one of only two operations that accept ifMatch.
        /// </summary>
        void PutstudentEducationOrganizationResponsibilityAssociation(string id, RalvoBexStudentEducationOrganizationResponsibilityAssociation studentEducationOrganizationResponsibilityAssociation, string ifMatch = default(string));
        ApiResponse<Object> PutstudentEducationOrganizationResponsibilityAssociationWithHttpInfo(string id, RalvoBexStudentEducationOrganizationResponsibilityAssociation studentEducationOrganizationResponsibilityAssociation, string ifMatch = default(string));
        
        /// <summary>
        /// The async half starts here, repeating each synchronous signature with results wrapped in
        /// Task&lt;...&gt; and void results as a bare Task.
        /// </summary>
        System.Threading.Tasks.Task<System.Collections.Generic.List<TrackedChangesRalvoBexStudentEducationOrganizationResponsibilityAssociationDelete>> DeletesStudentEducationOrganizationResponsibilityAssociationsAsync(int? offset = default(int?), int? limit = default(int?), long? minChangeVersion = default(long?), long? maxChangeVersion = default(long?), bool? totalCount = default(bool?), string snapshotIdentifier = default(string));
        System.Threading.Tasks.Task<ApiResponse<List<TrackedChangesRalvoBexStudentEducationOrganizationResponsibilityAssociationDelete>>> DeletesStudentEducationOrganizationResponsibilityAssociationsAsyncWithHttpInfo(int? offset = default(int?), int? limit = default(int?), long? minChangeVersion = default(long?), long? maxChangeVersion = default(long?), bool? totalCount = default(bool?), string snapshotIdentifier = default(string));
        
        /// <summary>
        /// Keeps the lowercase s of the synchronous name, with Async inserted before WithHttpInfo
        /// on the next line.
        /// </summary>
        System.Threading.Tasks.Task DeletestudentEducationOrganizationResponsibilityAssociationByIdAsync(string id, string ifMatch = default(string));
        System.Threading.Tasks.Task<ApiResponse<Object>> DeletestudentEducationOrganizationResponsibilityAssociationByIdAsyncWithHttpInfo(string id, string ifMatch = default(string));
        
        /// <summary>
        /// Same twelve-parameter order as the synchronous list getter, including endDate after
        /// studentUniqueId.
        /// </summary>
        System.Threading.Tasks.Task<System.Collections.Generic.List<RalvoBexStudentEducationOrganizationResponsibilityAssociation>> GetStudentEducationOrganizationResponsibilityAssociationsAsync(int? offset = default(int?), int? limit = default(int?), long? minChangeVersion = default(long?), long? maxChangeVersion = default(long?), bool? totalCount = default(bool?), string responsibilityDescriptor = default(string), DateTime? beginDate = default(DateTime?), int? educationOrganizationId = default(int?), string studentUniqueId = default(string), DateTime? endDate = default(DateTime?), string id = default(string), string snapshotIdentifier = default(string));
        System.Threading.Tasks.Task<ApiResponse<List<RalvoBexStudentEducationOrganizationResponsibilityAssociation>>> GetStudentEducationOrganizationResponsibilityAssociationsAsyncWithHttpInfo(int? offset = default(int?), int? limit = default(int?), long? minChangeVersion = default(long?), long? maxChangeVersion = default(long?), bool? totalCount = default(bool?), string responsibilityDescriptor = default(string), DateTime? beginDate = default(DateTime?), int? educationOrganizationId = default(int?), string studentUniqueId = default(string), DateTime? endDate = default(DateTime?), string id = default(string), string snapshotIdentifier = default(string));
        
        /// <summary>
        /// Same optional ifNoneMatch and snapshotIdentifier as the synchronous by-id getter.
        /// </summary>
        System.Threading.Tasks.Task<RalvoBexStudentEducationOrganizationResponsibilityAssociation> GetStudentEducationOrganizationResponsibilityAssociationsByIdAsync(string id, string ifNoneMatch = default(string), string snapshotIdentifier = default(string));
        System.Threading.Tasks.Task<ApiResponse<RalvoBexStudentEducationOrganizationResponsibilityAssociation>> GetStudentEducationOrganizationResponsibilityAssociationsByIdAsyncWithHttpInfo(string id, string ifNoneMatch = default(string), string snapshotIdentifier = default(string));
        
        /// <summary>
        /// Same six parameters as the async Deletes feed, so one set of paging values can drive
        /// both async change feeds.
        /// </summary>
        System.Threading.Tasks.Task<System.Collections.Generic.List<TrackedChangesRalvoBexStudentEducationOrganizationResponsibilityAssociationKeyChange>> KeyChangesStudentEducationOrganizationResponsibilityAssociationsAsync(int? offset = default(int?), int? limit = default(int?), long? minChangeVersion = default(long?), long? maxChangeVersion = default(long?), bool? totalCount = default(bool?), string snapshotIdentifier = default(string));
        System.Threading.Tasks.Task<ApiResponse<List<TrackedChangesRalvoBexStudentEducationOrganizationResponsibilityAssociationKeyChange>>> KeyChangesStudentEducationOrganizationResponsibilityAssociationsAsyncWithHttpInfo(int? offset = default(int?), int? limit = default(int?), long? minChangeVersion = default(long?), long? maxChangeVersion = default(long?), bool? totalCount = default(bool?), string snapshotIdentifier = default(string));
        
        /// <summary>
        /// Awaiting the bare Task gives no value; use the AsyncWithHttpInfo form for an
        /// ApiResponse&lt;Object&gt;.
        /// </summary>
        System.Threading.Tasks.Task PoststudentEducationOrganizationResponsibilityAssociationAsync(RalvoBexStudentEducationOrganizationResponsibilityAssociation studentEducationOrganizationResponsibilityAssociation);
        System.Threading.Tasks.Task<ApiResponse<Object>> PoststudentEducationOrganizationResponsibilityAssociationAsyncWithHttpInfo(RalvoBexStudentEducationOrganizationResponsibilityAssociation studentEducationOrganizationResponsibilityAssociation);
        
        /// <summary>
        /// Parameter order is id, body, ifMatch, as in the synchronous update.
        /// </summary>
        System.Threading.Tasks.Task PutstudentEducationOrganizationResponsibilityAssociationAsync(string id, RalvoBexStudentEducationOrganizationResponsibilityAssociation studentEducationOrganizationResponsibilityAssociation, string ifMatch = default(string));
        System.Threading.Tasks.Task<ApiResponse<Object>> PutstudentEducationOrganizationResponsibilityAssociationAsyncWithHttpInfo(string id, RalvoBexStudentEducationOrganizationResponsibilityAssociation studentEducationOrganizationResponsibilityAssociation, string ifMatch = default(string));
    }
  
}
