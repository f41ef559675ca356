/*
 * Declares the operations an implementing class must supply for MnCourseCourseAssociation
 * resources: list and single reads, post, put, delete by id, and TrackedChanges listings for
 * deletes and key changes. It follows the same four-way pattern as the neighbouring interfaces,
 * with plain and WithHttpInfo forms in both sync and async flavours. It uses Mn-prefixed model
 * types where those interfaces use RalvoBex-prefixed ones. As an IApiAccessor it also carries that
 * interface's members, and it sets no shared state or call order of its own.
 */
using System;
using System.Collections.Generic;
using RalvoBex.MN.Sdk.Client;
using RalvoBex.MN.Sdk.Models.Resources;

namespace RalvoBex.MN.Sdk.Apis.Mnprofile
{
    /// <summary>
    /// The operations on courseCourseAssociations, each plain and WithHttpInfo, sync and async.
    /// </summary>
    public interface ICourseCourseAssociationsApi : IApiAccessor
    {
        #region Synchronous Operations
        /// <summary>
        /// Requires only id; ifMatch defaults to null. The plain form is void, so any response
        /// detail is available only through DeletecourseCourseAssociationByIdWithHttpInfo, which
        /// returns ApiResponse&lt;Object&gt;.
        /// </summary>
        void DeletecourseCourseAssociationById (string id, string ifMatch = null);
        ApiResponse<Object> DeletecourseCourseAssociationByIdWithHttpInfo (string id, string ifMatch = null);
        /// <summary>
        /// Returns TrackedChangesMnCourseCourseAssociationDelete entries. The six parameters are
        /// all nullable, so a call with no arguments passes null for every one of them, including
        /// totalCount, which is a bool?.
        /// </summary>
        List<TrackedChangesMnCourseCourseAssociationDelete> DeletesCourseCourseAssociations (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        ApiResponse<List<TrackedChangesMnCourseCourseAssociationDelete>> DeletesCourseCourseAssociationsWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        /// <summary>
        /// The filters come as two string and int? pairs: courseCode with educationOrganizationId,
        /// then toCourseCode with toCourseEducationOrganizationId. To filter only by toCourseCode
        /// positionally, a caller must first pass nulls for the five paging and change-version
        /// slots and for courseCode and educationOrganizationId; the named form toCourseCode: "X"
        /// skips all of that.
        /// </summary>
        List<MnCourseCourseAssociation> GetCourseCourseAssociations (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string courseCode = null, int? educationOrganizationId = null, string toCourseCode = null, int? toCourseEducationOrganizationId = null, string id = null, string snapshotIdentifier = null);
        ApiResponse<List<MnCourseCourseAssociation>> GetCourseCourseAssociationsWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string courseCode = null, int? educationOrganizationId = null, string toCourseCode = null, int? toCourseEducationOrganizationId = null, string id = null, string snapshotIdentifier = null);
        /// <summary>
        /// Returns one MnCourseCourseAssociation. Alongside the required id, it accepts ifNoneMatch
        /// and snapshotIdentifier, both optional and null by default.
        /// </summary>
        MnCourseCourseAssociation GetCourseCourseAssociationsById (string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        ApiResponse<MnCourseCourseAssociation> GetCourseCourseAssociationsByIdWithHttpInfo (string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        /// <summary>
        /// Mirrors DeletesCourseCourseAssociations exactly in parameters; only the returned element
        /// type, TrackedChangesMnCourseCourseAssociationKeyChange, differs. A caller switching
        /// between the two listings can keep its argument list unchanged.
        /// </summary>
        List<TrackedChangesMnCourseCourseAssociationKeyChange> KeyChangesCourseCourseAssociations (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        ApiResponse<List<TrackedChangesMnCourseCourseAssociationKeyChange>> KeyChangesCourseCourseAssociationsWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        /// <summary>
        /// Takes the association object as its only argument; it has no id and no ifMatch, unlike
        /// the put and delete calls.
        /// </summary>
        void PostcourseCourseAssociation (MnCourseCourseAssociation courseCourseAssociation);
        ApiResponse<Object> PostcourseCourseAssociationWithHttpInfo (MnCourseCourseAssociation courseCourseAssociation);
        /// <summary>
        /// The id comes first and the body second, then the optional ifMatch. Because the interface
        /// declares the default, calls through ICourseCourseAssociationsApi get null for ifMatch
        /// even if the implementing class declares another default.
        /// </summary>
        void PutcourseCourseAssociation (string id, MnCourseCourseAssociation courseCourseAssociation, string ifMatch = null);
        ApiResponse<Object> PutcourseCourseAssociationWithHttpInfo (string id, MnCourseCourseAssociation courseCourseAssociation, string ifMatch = null);
        #endregion Synchronous Operations

        #region Asynchronous Operations
        /// <summary>
        /// The async delete returns a plain Task that only reports completion. Its WithHttpInfo
        /// sibling returns Task&lt;ApiResponse&lt;Object&gt;&gt; for the same two arguments.
        /// </summary>
        System.Threading.Tasks.Task DeletecourseCourseAssociationByIdAsync (string id, string ifMatch = null);
        System.Threading.Tasks.Task<ApiResponse<Object>> DeletecourseCourseAssociationByIdAsyncWithHttpInfo (string id, string ifMatch = null);
        System.Threading.Tasks.Task<List<TrackedChangesMnCourseCourseAssociationDelete>> DeletesCourseCourseAssociationsAsync (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<ApiResponse<List<TrackedChangesMnCourseCourseAssociationDelete>>> DeletesCourseCourseAssociationsAsyncWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        /// <summary>
        /// Same eleven parameters, in the same order, as the synchronous
        /// GetCourseCourseAssociations. A change to one list needs the same change in all four list
        /// forms, or the forms stop matching.
        /// </summary>
        System.Threading.Tasks.Task<List<MnCourseCourseAssociation>> GetCourseCourseAssociationsAsync (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string courseCode = null, int? educationOrganizationId = null, string toCourseCode = null, int? toCourseEducationOrganizationId = null, string id = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<ApiResponse<List<MnCourseCourseAssociation>>> GetCourseCourseAssociationsAsyncWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string courseCode = null, int? educationOrganizationId = null, string toCourseCode = null, int? toCourseEducationOrganizationId = null, string id = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<MnCourseCourseAssociation> GetCourseCourseAssociationsByIdAsync (string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<ApiResponse<MnCourseCourseAssociation>> GetCourseCourseAssociationsByIdAsyncWithHttpInfo (string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<List<TrackedChangesMnCourseCourseAssociationKeyChange>> KeyChangesCourseCourseAssociationsAsync (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<ApiResponse<List<TrackedChangesMnCourseCourseAssociationKeyChange>>> KeyChangesCourseCourseAssociationsAsyncWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task PostcourseCourseAssociationAsync (MnCourseCourseAssociation courseCourseAssociation);
        System.Threading.Tasks.Task<ApiResponse<Object>> PostcourseCourseAssociationAsyncWithHttpInfo (MnCourseCourseAssociation courseCourseAssociation);
        System.Threading.Tasks.Task PutcourseCourseAssociationAsync (string id, MnCourseCourseAssociation courseCourseAssociation, string ifMatch = null);
        System.Threading.Tasks.Task<ApiResponse<Object>> PutcourseCourseAssociationAsyncWithHttpInfo (string id, MnCourseCourseAssociation courseCourseAssociation, string ifMatch = null);
        #endregion Asynchronous Operations
    }
}
