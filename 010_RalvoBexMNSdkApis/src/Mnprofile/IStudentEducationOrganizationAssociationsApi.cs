/*
 * Declares the client contract for one resource: seven operations, each offered as four members.
 * These are a synchronous call returning the payload, a synchronous WithHttpInfo call returning it
 * inside ApiResponse<T>, and Task-returning versions of both. Three operations are list-style and
 * share offset, limit, a change-version range, a totalCount flag and a snapshotIdentifier. The
 * other four work on one record through a string id, a resource body, or both. No call order is
 * declared, and every optional parameter defaults to null, so callers pass only what they need.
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
    /// Implementers must supply all 28 members below. Because the interface extends IApiAccessor,
    /// anything typed as this interface can also be passed where an IApiAccessor is expected.
    /// </summary>
    public interface IStudentEducationOrganizationAssociationsApi : RalvoBex.MN.Sdk.Client.IApiAccessor
    {
        
        /// <summary>
        /// Returns a list of TrackedChangesRalvoBexStudentEducationOrganizationAssociationDelete
        /// items. offset and limit are int?, while minChangeVersion and maxChangeVersion are long?.
        /// Every argument is nullable with a null default, so a call with no arguments passes all
        /// six as null.
        /// </summary>
        System.Collections.Generic.List<TrackedChangesRalvoBexStudentEducationOrganizationAssociationDelete> DeletesStudentEducationOrganizationAssociations(int? offset = default(int?), int? limit = default(int?), long? minChangeVersion = default(long?), long? maxChangeVersion = default(long?), bool? totalCount = default(bool?), string snapshotIdentifier = default(string));
        /// <summary>
        /// Same parameters as the member above, but the list comes back inside
        /// ApiResponse&lt;List&lt;...&gt;&gt; instead of bare; each operation in this interface has
        /// such a WithHttpInfo twin.
        /// </summary>
        ApiResponse<List<TrackedChangesRalvoBexStudentEducationOrganizationAssociationDelete>> DeletesStudentEducationOrganizationAssociationsWithHttpInfo(int? offset = default(int?), int? limit = default(int?), long? minChangeVersion = default(long?), long? maxChangeVersion = default(long?), bool? totalCount = default(bool?), string snapshotIdentifier = default(string));
        
        /// <summary>
        /// Returns nothing; id is required, with no default, while ifMatch is optional and null
        /// when omitted. The WithHttpInfo form on the next line returns ApiResponse&lt;Object&gt;
        /// in place of void.
        /// </summary>
        void DeletestudentEducationOrganizationAssociationById(string id, string ifMatch = default(string));
        ApiResponse<Object> DeletestudentEducationOrganizationAssociationByIdWithHttpInfo(string id, string ifMatch = default(string));
        
        /// <summary>
        /// Widest signature in this interface, with eleven optional parameters: the five paging and
        /// change-version arguments shared with the change-feed lists, then the filters
        /// educationOrganizationId (int?), studentUniqueId, sexDescriptor, hispanicLatinoEthnicity
        /// (bool?) and id, and snapshotIdentifier last. Named arguments are the practical way to
        /// set a few of them; for example, limit: 25, educationOrganizationId: 100 leaves the other
        /// nine null.
        /// </summary>
        System.Collections.Generic.List<RalvoBexStudentEducationOrganizationAssociation> GetStudentEducationOrganizationAssociations(int? offset = default(int?), int? limit = default(int?), long? minChangeVersion = default(long?), long? maxChangeVersion = default(long?), bool? totalCount = default(bool?), int? educationOrganizationId = default(int?), string studentUniqueId = default(string), string sexDescriptor = default(string), bool? hispanicLatinoEthnicity = default(bool?), string id = default(string), string snapshotIdentifier = default(string));
        ApiResponse<List<RalvoBexStudentEducationOrganizationAssociation>> GetStudentEducationOrganizationAssociationsWithHttpInfo(int? offset = default(int?), int? limit = default(int?), long? minChangeVersion = default(long?), long? maxChangeVersion = default(long?), bool? totalCount = default(bool?), int? educationOrganizationId = default(int?), string studentUniqueId = default(string), string sexDescriptor = default(string), bool? hispanicLatinoEthnicity = default(bool?), string id = default(string), string snapshotIdentifier = default(string));
        
        /// <summary>
        /// Takes a required string id, with ifNoneMatch and snapshotIdentifier optional and null by
        /// default. Unlike the list getter, it returns a single
        /// RalvoBexStudentEducationOrganizationAssociation rather than a List.
        /// </summary>
        RalvoBexStudentEducationOrganizationAssociation GetStudentEducationOrganizationAssociationsById(string id, string ifNoneMatch = default(string), string snapshotIdentifier = default(string));
        ApiResponse<RalvoBexStudentEducationOrganizationAssociation> GetStudentEducationOrganizationAssociationsByIdWithHttpInfo(string id, string ifNoneMatch = default(string), string snapshotIdentifier = default(string));
        
        /// <summary>
        /// Uses the same six parameters in the same order as the Deletes list, but the element type
        /// is the KeyChange tracked-change type, so both change feeds can be called with identical
        /// paging and version arguments.
        /// </summary>
        System.Collections.Generic.List<TrackedChangesRalvoBexStudentEducationOrganizationAssociationKeyChange> KeyChangesStudentEducationOrganizationAssociations(int? offset = default(int?), int? limit = default(int?), long? minChangeVersion = default(long?), long? maxChangeVersion = default(long?), bool? totalCount = default(bool?), string snapshotIdentifier = default(string));
        ApiResponse<List<TrackedChangesRalvoBexStudentEducationOrganizationAssociationKeyChange>> KeyChangesStudentEducationOrganizationAssociationsWithHttpInfo(int? offset = default(int?), int? limit = default(int?), long? minChangeVersion = default(long?), long? maxChangeVersion = default(long?), bool? totalCount = default(bool?), string snapshotIdentifier = default(string));
        
        /// <summary>
        /// The resource object is the only argument; there is no id and no ifMatch, and the call
        /// returns nothing.
        /// </summary>
        void PoststudentEducationOrganizationAssociation(RalvoBexStudentEducationOrganizationAssociation studentEducationOrganizationAssociation);
        ApiResponse<Object> PoststudentEducationOrganizationAssociationWithHttpInfo(RalvoBexStudentEducationOrganizationAssociation studentEducationOrganizationAssociation);
        
        /// <summary>
        /// Both id and the resource body are required, in that order, and ifMatch is optional. This
        /// is the only operation besides the ById delete that accepts ifMatch.
        /// </summary>
        void PutstudentEducationOrganizationAssociation(string id, RalvoBexStudentEducationOrganizationAssociation studentEducationOrganizationAssociation, string ifMatch = default(string));
        ApiResponse<Object> PutstudentEducationOrganizationAssociationWithHttpInfo(string id, RalvoBexStudentEducationOrganizationAssociation studentEducationOrganizationAssociation, string ifMatch = default(string));
        
        /// <summary>
        /// From here the async members mirror the synchronous ones one for one, with identical
        /// parameter lists and defaults. Each result type is wrapped in Task&lt;...&gt;, and void
        /// members become a bare Task.
        /// </summary>
        System.Threading.Tasks.Task<System.Collections.Generic.List<TrackedChangesRalvoBexStudentEducationOrganizationAssociationDelete>> DeletesStudentEducationOrganizationAssociationsAsync(int? offset = default(int?), int? limit = default(int?), long? minChangeVersion = default(long?), long? maxChangeVersion = default(long?), bool? totalCount = default(bool?), string snapshotIdentifier = default(string));
        /// <summary>
        /// The suffix order is AsyncWithHttpInfo, used by every async member here that returns
        /// ApiResponse&lt;T&gt;.
        /// </summary>
        System.Threading.Tasks.Task<ApiResponse<List<TrackedChangesRalvoBexStudentEducationOrganizationAssociationDelete>>> DeletesStudentEducationOrganizationAssociationsAsyncWithHttpInfo(int? offset = default(int?), int? limit = default(int?), long? minChangeVersion = default(long?), long? maxChangeVersion = default(long?), bool? totalCount = default(bool?), string snapshotIdentifier = default(string));
        
        System.Threading.Tasks.Task DeletestudentEducationOrganizationAssociationByIdAsync(string id, string ifMatch = default(string));
        System.Threading.Tasks.Task<ApiResponse<Object>> DeletestudentEducationOrganizationAssociationByIdAsyncWithHttpInfo(string id, string ifMatch = default(string));
        
        /// <summary>
        /// Keeps the eleven-parameter order of the synchronous list getter, so positional arguments
        /// written for one work for the other.
        /// </summary>
        System.Threading.Tasks.Task<System.Collections.Generic.List<RalvoBexStudentEducationOrganizationAssociation>> GetStudentEducationOrganizationAssociationsAsync(int? offset = default(int?), int? limit = default(int?), long? minChangeVersion = default(long?), long? maxChangeVersion = default(long?), bool? totalCount = default(bool?), int? educationOrganizationId = default(int?), string studentUniqueId = default(string), string sexDescriptor = default(string), bool? hispanicLatinoEthnicity = default(bool?), string id = default(string), string snapshotIdentifier = default(string));
        System.Threading.Tasks.Task<ApiResponse<List<RalvoBexStudentEducationOrganizationAssociation>>> GetStudentEducationOrganizationAssociationsAsyncWithHttpInfo(int? offset = default(int?), int? limit = default(int?), long? minChangeVersion = default(long?), long? maxChangeVersion = default(long?), bool? totalCount = default(bool?), int? educationOrganizationId = default(int?), string studentUniqueId = default(string), string sexDescriptor = default(string), bool? hispanicLatinoEthnicity = default(bool?), string id = default(string), string snapshotIdentifier = default(string));
        
        System.Threading.Tasks.Task<RalvoBexStudentEducationOrganizationAssociation> GetStudentEducationOrganizationAssociationsByIdAsync(string id, string ifNoneMatch = default(string), string snapshotIdentifier = default(string));
        System.Threading.Tasks.Task<ApiResponse<RalvoBexStudentEducationOrganizationAssociation>> GetStudentEducationOrganizationAssociationsByIdAsyncWithHttpInfo(string id, string ifNoneMatch = default(string), string snapshotIdentifier = default(string));
        
        System.Threading.Tasks.Task<System.Collections.Generic.List<TrackedChangesRalvoBexStudentEducationOrganizationAssociationKeyChange>> KeyChangesStudentEducationOrganizationAssociationsAsync(int? offset = default(int?), int? limit = default(int?), long? minChangeVersion = default(long?), long? maxChangeVersion = default(long?), bool? totalCount = default(bool?), string snapshotIdentifier = default(string));
        System.Threading.Tasks.Task<ApiResponse<List<TrackedChangesRalvoBexStudentEducationOrganizationAssociationKeyChange>>> KeyChangesStudentEducationOrganizationAssociationsAsyncWithHttpInfo(int? offset = default(int?), int? limit = default(int?), long? minChangeVersion = default(long?), long? maxChangeVersion = default(long?), bool? totalCount = default(bool?), string snapshotIdentifier = default(string));
        
        /// <summary>
        /// Awaiting the bare Task yields no value, matching the void synchronous form.
        /// </summary>
        System.Threading.Tasks.Task PoststudentEducationOrganizationAssociationAsync(RalvoBexStudentEducationOrganizationAssociation studentEducationOrganizationAssociation);
        System.Threading.Tasks.Task<ApiResponse<Object>> PoststudentEducationOrganizationAssociationAsyncWithHttpInfo(RalvoBexStudentEducationOrganizationAssociation studentEducationOrganizationAssociation);
        
        /// <summary>
        /// Parameter order stays id, body, ifMatch, as in the synchronous update.
        /// </summary>
        System.Threading.Tasks.Task PutstudentEducationOrganizationAssociationAsync(string id, RalvoBexStudentEducationOrganizationAssociation studentEducationOrganizationAssociation, string ifMatch = default(string));
        System.Threading.Tasks.Task<ApiResponse<Object>> PutstudentEducationOrganizationAssociationAsyncWithHttpInfo(string id, RalvoBexStudentEducationOrganizationAssociation studentEducationOrganizationAssociation, string ifMatch = default(string));
    }
  
}
