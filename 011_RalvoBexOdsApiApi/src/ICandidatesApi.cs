/*
 * Declares the client contract for TpdmCandidate records with the shared six operations: delete by
 * id, list DeletedResource entries, filtered list, read by id, post, and put by id. Each operation
 * is declared four ways: synchronous and Task-returning, each with a WithHttpInfo form that
 * returns ApiResponse rather than the bare payload. The filtered list dominates the file because
 * it exposes thirty-two optional parameters, and its four forms must keep that list identical.
 */
using RalvoBex.OdsApi.Client;
using RalvoBex.OdsApi.Model;
using System;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.Threading.Tasks;

namespace RalvoBex.OdsApi.Api
{
    /// <summary>
    /// Extends IApiAccessor; implementers supply those members as well.
    /// </summary>
    public interface ICandidatesApi : IApiAccessor
    {
        #region Synchronous Operations
        /// <summary>
        /// Delete needs only id and ifMatch is optional. The void return hides the response, which
        /// DeleteCandidateByIdWithHttpInfo exposes as ApiResponse&lt;Object&gt;.
        /// </summary>
        void DeleteCandidateById (string id, string ifMatch = null);
        ApiResponse<Object> DeleteCandidateByIdWithHttpInfo (string id, string ifMatch = null);
        /// <summary>
        /// Takes the same five optional offset, limit, change-version and snapshotIdentifier
        /// parameters as the other Deletes methods, and returns DeletedResource entries rather than
        /// TpdmCandidate.
        /// </summary>
        List<DeletedResource> DeletesCandidates (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, string snapshotIdentifier = null);
        ApiResponse<List<DeletedResource>> DeletesCandidatesWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, string snapshotIdentifier = null);
        /// <summary>
        /// Thirty-two parameters, each defaulting to null: 21 strings, five bool?, two DateTime?
        /// (birthDate, dateEnteredUS), int? offset and limit, and long? change versions. With so
        /// many adjacent strings, positional calls are fragile, because swapping firstName and
        /// lastSurname, or inserting a new string before id, still compiles. Call it with named
        /// arguments instead, e.g. GetCandidates(lastSurname: "x", limit: 25).
        /// </summary>
        List<TpdmCandidate> GetCandidates (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string candidateIdentifier = null, string personId = null, string sourceSystemDescriptor = null, string birthCountryDescriptor = null, string englishLanguageExamDescriptor = null, string genderDescriptor = null, string limitedEnglishProficiencyDescriptor = null, string sexDescriptor = null, string birthSexDescriptor = null, string birthStateAbbreviationDescriptor = null, string birthCity = null, DateTime? birthDate = null, string birthInternationalProvince = null, DateTime? dateEnteredUS = null, string displacementStatus = null, bool? economicDisadvantaged = null, bool? firstGenerationStudent = null, string firstName = null, string generationCodeSuffix = null, bool? hispanicLatinoEthnicity = null, string id = null, string lastSurname = null, string maidenName = null, string middleName = null, bool? multipleBirthStatus = null, string personalTitlePrefix = null, string snapshotIdentifier = null);
        /// <summary>
        /// Each bool? parameter has three states (null, true and false), so a caller who leaves out
        /// hispanicLatinoEthnicity passes null rather than false.
        /// </summary>
        ApiResponse<List<TpdmCandidate>> GetCandidatesWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string candidateIdentifier = null, string personId = null, string sourceSystemDescriptor = null, string birthCountryDescriptor = null, string englishLanguageExamDescriptor = null, string genderDescriptor = null, string limitedEnglishProficiencyDescriptor = null, string sexDescriptor = null, string birthSexDescriptor = null, string birthStateAbbreviationDescriptor = null, string birthCity = null, DateTime? birthDate = null, string birthInternationalProvince = null, DateTime? dateEnteredUS = null, string displacementStatus = null, bool? economicDisadvantaged = null, bool? firstGenerationStudent = null, string firstName = null, string generationCodeSuffix = null, bool? hispanicLatinoEthnicity = null, string id = null, string lastSurname = null, string maidenName = null, string middleName = null, bool? multipleBirthStatus = null, string personalTitlePrefix = null, string snapshotIdentifier = null);
        /// <summary>
        /// Requires id, while ifNoneMatch and snapshotIdentifier are optional. The by-id reads are
        /// the only candidate members that accept ifNoneMatch.
        /// </summary>
        TpdmCandidate GetCandidatesById (string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        ApiResponse<TpdmCandidate> GetCandidatesByIdWithHttpInfo (string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        /// <summary>
        /// Post takes the TpdmCandidate alone. Put adds a separate id argument and an optional
        /// ifMatch, the same optional string that Delete accepts.
        /// </summary>
        void PostCandidate (TpdmCandidate candidate);
        ApiResponse<Object> PostCandidateWithHttpInfo (TpdmCandidate candidate);
        void PutCandidate (string id, TpdmCandidate candidate, string ifMatch = null);
        ApiResponse<Object> PutCandidateWithHttpInfo (string id, TpdmCandidate candidate, string ifMatch = null);
        #endregion Synchronous Operations
        #region Asynchronous Operations
        Task DeleteCandidateByIdAsync (string id, string ifMatch = null);
        Task<ApiResponse<Object>> DeleteCandidateByIdAsyncWithHttpInfo (string id, string ifMatch = null);
        Task<List<DeletedResource>> DeletesCandidatesAsync (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, string snapshotIdentifier = null);
        Task<ApiResponse<List<DeletedResource>>> DeletesCandidatesAsyncWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, string snapshotIdentifier = null);
        /// <summary>
        /// Async twin of GetCandidates, with the same thirty-two parameters in the same order. Any
        /// parameter added to the synchronous list has to be added here and to both WithHttpInfo
        /// forms, or the four members drift apart.
        /// </summary>
        Task<List<TpdmCandidate>> GetCandidatesAsync (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string candidateIdentifier = null, string personId = null, string sourceSystemDescriptor = null, string birthCountryDescriptor = null, string englishLanguageExamDescriptor = null, string genderDescriptor = null, string limitedEnglishProficiencyDescriptor = null, string sexDescriptor = null, string birthSexDescriptor = null, string birthStateAbbreviationDescriptor = null, string birthCity = null, DateTime? birthDate = null, string birthInternationalProvince = null, DateTime? dateEnteredUS = null, string displacementStatus = null, bool? economicDisadvantaged = null, bool? firstGenerationStudent = null, string firstName = null, string generationCodeSuffix = null, bool? hispanicLatinoEthnicity = null, string id = null, string lastSurname = null, string maidenName = null, string middleName = null, bool? multipleBirthStatus = null, string personalTitlePrefix = null, string snapshotIdentifier = null);
        Task<ApiResponse<List<TpdmCandidate>>> GetCandidatesAsyncWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string candidateIdentifier = null, string personId = null, string sourceSystemDescriptor = null, string birthCountryDescriptor = null, string englishLanguageExamDescriptor = null, string genderDescriptor = null, string limitedEnglishProficiencyDescriptor = null, string sexDescriptor = null, string birthSexDescriptor = null, string birthStateAbbreviationDescriptor = null, string birthCity = null, DateTime? birthDate = null, string birthInternationalProvince = null, DateTime? dateEnteredUS = null, string displacementStatus = null, bool? economicDisadvantaged = null, bool? firstGenerationStudent = null, string firstName = null, string generationCodeSuffix = null, bool? hispanicLatinoEthnicity = null, string id = null, string lastSurname = null, string maidenName = null, string middleName = null, bool? multipleBirthStatus = null, string personalTitlePrefix = null, string snapshotIdentifier = null);
        Task<TpdmCandidate> GetCandidatesByIdAsync (string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        Task<ApiResponse<TpdmCandidate>> GetCandidatesByIdAsyncWithHttpInfo (string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        Task PostCandidateAsync (TpdmCandidate candidate);
        Task<ApiResponse<Object>> PostCandidateAsyncWithHttpInfo (TpdmCandidate candidate);
        Task PutCandidateAsync (string id, TpdmCandidate candidate, string ifMatch = null);
        Task<ApiResponse<Object>> PutCandidateAsyncWithHttpInfo (string id, TpdmCandidate candidate, string ifMatch = null);
        #endregion Asynchronous Operations
    }
}
