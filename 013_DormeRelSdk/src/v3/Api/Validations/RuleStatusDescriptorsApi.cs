/*
 * Declares client contracts for fetching validation descriptors, results, runs and rules, as eight
 * interfaces that each extend IApiAccessor. Every operation comes in four shapes: a synchronous
 * call returning the payload, a WithHttpInfo call returning that payload inside ApiResponse<T>,
 * and awaitable Task versions of both. Most interfaces pair a whole-list read with a single read
 * by a required string id. The list reads on results, runs and rules also take optional paging and
 * filter arguments, all defaulting to null. No shared state or call order is declared, so each
 * method stands on its own.
 */
using System;
using System.Collections.Generic;
using RestSharp;
using RestSharp.Serializers;
using RestSharp.Deserializers;
using DormeRel.Sdk.Client;
using DormeRel.Sdk.v3.Models.Validations;

namespace DormeRel.Sdk.v3.Api.Validations
{
    /// <summary>
    /// Eight members: a list read of RuleStatusDescriptor and a read of one item by id, each in
    /// sync, sync WithHttpInfo, async and async WithHttpInfo form. A class implementing this
    /// interface must supply all eight, so adding or changing a member here breaks every such
    /// class.
    /// </summary>
    public interface IRuleStatusDescriptorsApi : IApiAccessor
    {
        /// <summary>
        /// Takes no paging or filter arguments, unlike the results, runs and rules list reads
        /// further down.
        /// </summary>
        List<RuleStatusDescriptor> RalvoBexXvalidationsRuleStatusDescriptorsGet();
        /// <summary>
        /// Same operation as the plain list read, but the list arrives wrapped in
        /// ApiResponse&lt;List&lt;RuleStatusDescriptor&gt;&gt;. Use this form when the caller needs
        /// the wrapper rather than only the list.
        /// </summary>
        ApiResponse<List<RuleStatusDescriptor>> RalvoBexXvalidationsRuleStatusDescriptorsGetWithHttpInfo();
        /// <summary>
        /// Here id is a required string with no default, whereas the list reads on results, runs
        /// and rules take id only as an optional filter.
        /// </summary>
        RuleStatusDescriptor RalvoBexXvalidationsRuleStatusDescriptorsIdGet(string id);
        ApiResponse<RuleStatusDescriptor> RalvoBexXvalidationsRuleStatusDescriptorsIdGetWithHttpInfo(string id);
        /// <summary>
        /// Task-returning counterpart of the synchronous list read; awaiting it yields the same
        /// List&lt;RuleStatusDescriptor&gt;.
        /// </summary>
        System.Threading.Tasks.Task<List<RuleStatusDescriptor>> RalvoBexXvalidationsRuleStatusDescriptorsGetAsync();
        System.Threading.Tasks.Task<ApiResponse<List<RuleStatusDescriptor>>> RalvoBexXvalidationsRuleStatusDescriptorsGetAsyncWithHttpInfo();
        System.Threading.Tasks.Task<RuleStatusDescriptor> RalvoBexXvalidationsRuleStatusDescriptorsIdGetAsync(string id);
        System.Threading.Tasks.Task<ApiResponse<RuleStatusDescriptor>> RalvoBexXvalidationsRuleStatusDescriptorsIdGetAsyncWithHttpInfo(string id);
    }

    /// <summary>
    /// Has the same eight-member shape as IRuleStatusDescriptorsApi, typed for RunStatusDescriptor,
    /// so code written against one reads the same against the other.
    /// </summary>
    public interface IRunStatusDescriptorsApi : IApiAccessor
    {
        List<RunStatusDescriptor> RalvoBexXvalidationsRunStatusDescriptorsGet();
        ApiResponse<List<RunStatusDescriptor>> RalvoBexXvalidationsRunStatusDescriptorsGetWithHttpInfo();
        RunStatusDescriptor RalvoBexXvalidationsRunStatusDescriptorsIdGet(string id);
        ApiResponse<RunStatusDescriptor> RalvoBexXvalidationsRunStatusDescriptorsIdGetWithHttpInfo(string id);
        System.Threading.Tasks.Task<List<RunStatusDescriptor>> RalvoBexXvalidationsRunStatusDescriptorsGetAsync();
        System.Threading.Tasks.Task<ApiResponse<List<RunStatusDescriptor>>> RalvoBexXvalidationsRunStatusDescriptorsGetAsyncWithHttpInfo();
        System.Threading.Tasks.Task<RunStatusDescriptor> RalvoBexXvalidationsRunStatusDescriptorsIdGetAsync(string id);
        System.Threading.Tasks.Task<ApiResponse<RunStatusDescriptor>> RalvoBexXvalidationsRunStatusDescriptorsIdGetAsyncWithHttpInfo(string id);
    }

    /// <summary>
    /// Has the same eight-member shape again, typed for SeverityDescriptor.
    /// </summary>
    public interface ISeverityDescriptorsApi : IApiAccessor
    {
        List<SeverityDescriptor> RalvoBexXvalidationsSeverityDescriptorsGet();
        ApiResponse<List<SeverityDescriptor>> RalvoBexXvalidationsSeverityDescriptorsGetWithHttpInfo();
        SeverityDescriptor RalvoBexXvalidationsSeverityDescriptorsIdGet(string id);
        ApiResponse<SeverityDescriptor> RalvoBexXvalidationsSeverityDescriptorsIdGetWithHttpInfo(string id);
        System.Threading.Tasks.Task<List<SeverityDescriptor>> RalvoBexXvalidationsSeverityDescriptorsGetAsync();
        System.Threading.Tasks.Task<ApiResponse<List<SeverityDescriptor>>> RalvoBexXvalidationsSeverityDescriptorsGetAsyncWithHttpInfo();
        System.Threading.Tasks.Task<SeverityDescriptor> RalvoBexXvalidationsSeverityDescriptorsIdGetAsync(string id);
        System.Threading.Tasks.Task<ApiResponse<SeverityDescriptor>> RalvoBexXvalidationsSeverityDescriptorsIdGetAsyncWithHttpInfo(string id);
    }

    /// <summary>
    /// Only four members, for one operation with no arguments and no typed payload. The plain forms
    /// return void or a bare Task, and the WithHttpInfo forms fall back to
    /// ApiResponse&lt;Object&gt; because there is no result type to wrap.
    /// </summary>
    public interface IValidateApi : IApiAccessor
    {
        void RalvoBexXvalidationsValidateGet();
        ApiResponse<Object> RalvoBexXvalidationsValidateGetWithHttpInfo();
        System.Threading.Tasks.Task RalvoBexXvalidationsValidateGetAsync();
        System.Threading.Tasks.Task<ApiResponse<Object>> RalvoBexXvalidationsValidateGetAsyncWithHttpInfo();
    }

    /// <summary>
    /// Has the same eight-member shape as the descriptor interfaces above, typed for
    /// ValidationLogicTypeDescriptor.
    /// </summary>
    public interface IValidationLogicTypeDescriptorsApi : IApiAccessor
    {
        List<ValidationLogicTypeDescriptor> RalvoBexXvalidationsValidationLogicTypeDescriptorsGet();
        ApiResponse<List<ValidationLogicTypeDescriptor>> RalvoBexXvalidationsValidationLogicTypeDescriptorsGetWithHttpInfo();
        ValidationLogicTypeDescriptor RalvoBexXvalidationsValidationLogicTypeDescriptorsIdGet(string id);
        ApiResponse<ValidationLogicTypeDescriptor> RalvoBexXvalidationsValidationLogicTypeDescriptorsIdGetWithHttpInfo(string id);
        System.Threading.Tasks.Task<List<ValidationLogicTypeDescriptor>> RalvoBexXvalidationsValidationLogicTypeDescriptorsGetAsync();
        System.Threading.Tasks.Task<ApiResponse<List<ValidationLogicTypeDescriptor>>> RalvoBexXvalidationsValidationLogicTypeDescriptorsGetAsyncWithHttpInfo();
        System.Threading.Tasks.Task<ValidationLogicTypeDescriptor> RalvoBexXvalidationsValidationLogicTypeDescriptorsIdGetAsync(string id);
        System.Threading.Tasks.Task<ApiResponse<ValidationLogicTypeDescriptor>> RalvoBexXvalidationsValidationLogicTypeDescriptorsIdGetAsyncWithHttpInfo(string id);
    }

    /// <summary>
    /// The two list reads take 13 optional arguments: offset and limit for paging, then 11 filters,
    /// all defaulting to null. A call with no arguments at all is therefore valid.
    /// </summary>
    public interface IValidationResultsApi : IApiAccessor
    {
        /// <summary>
        /// Many string filters sit side by side, so a positional call that swaps runIdentifier and
        /// ruleIdentifier still compiles; named arguments avoid that mistake. The parameter
        /// _namespace has a leading underscore because namespace is a reserved C# keyword.
        /// </summary>
        List<ValidationResult> RalvoBexXvalidationsValidationResultsGet(int? offset = null, int? limit = null, string id = null, string resultIdentifier = null, string runIdentifier = null, string ruleIdentifier = null, string ruleSource = null, int? educationOrganizationId = null, string studentUniqueId = null, string staffUniqueId = null, string _namespace = null, string resourceId = null, string resourceType = null);
        /// <summary>
        /// Lists the same 13 arguments in the same order as the plain form. All four list variants
        /// have to stay aligned, or callers switching between them would silently pass values into
        /// the wrong slots.
        /// </summary>
        ApiResponse<List<ValidationResult>> RalvoBexXvalidationsValidationResultsGetWithHttpInfo(int? offset = null, int? limit = null, string id = null, string resultIdentifier = null, string runIdentifier = null, string ruleIdentifier = null, string ruleSource = null, int? educationOrganizationId = null, string studentUniqueId = null, string staffUniqueId = null, string _namespace = null, string resourceId = null, string resourceType = null);
        /// <summary>
        /// Single read by required id, returning one ValidationResult rather than a list.
        /// </summary>
        ValidationResult RalvoBexXvalidationsValidationResultsIdGet(string id);
        ApiResponse<ValidationResult> RalvoBexXvalidationsValidationResultsIdGetWithHttpInfo(string id);
        System.Threading.Tasks.Task<List<ValidationResult>> RalvoBexXvalidationsValidationResultsGetAsync(int? offset = null, int? limit = null, string id = null, string resultIdentifier = null, string runIdentifier = null, string ruleIdentifier = null, string ruleSource = null, int? educationOrganizationId = null, string studentUniqueId = null, string staffUniqueId = null, string _namespace = null, string resourceId = null, string resourceType = null);
        System.Threading.Tasks.Task<ApiResponse<List<ValidationResult>>> RalvoBexXvalidationsValidationResultsGetAsyncWithHttpInfo(int? offset = null, int? limit = null, string id = null, string resultIdentifier = null, string runIdentifier = null, string ruleIdentifier = null, string ruleSource = null, int? educationOrganizationId = null, string studentUniqueId = null, string staffUniqueId = null, string _namespace = null, string resourceId = null, string resourceType = null);
        System.Threading.Tasks.Task<ValidationResult> RalvoBexXvalidationsValidationResultsIdGetAsync(string id);
        System.Threading.Tasks.Task<ApiResponse<ValidationResult>> RalvoBexXvalidationsValidationResultsIdGetAsyncWithHttpInfo(string id);
    }

    /// <summary>
    /// Same eight-member pattern, typed for ValidationRuleRun, with member names built on
    /// ValidationRuns.
    /// </summary>
    public interface IValidationRuleRunsApi : IApiAccessor
    {
        /// <summary>
        /// Six optional arguments: offset, limit, id, runIdentifier, host and validationEngine. For
        /// example, passing only limit: 10 by name leaves the other five null.
        /// </summary>
        List<ValidationRuleRun> RalvoBexXvalidationsValidationRunsGet(int? offset = null, int? limit = null, string id = null, string runIdentifier = null, string host = null, string validationEngine = null);
        ApiResponse<List<ValidationRuleRun>> RalvoBexXvalidationsValidationRunsGetWithHttpInfo(int? offset = null, int? limit = null, string id = null, string runIdentifier = null, string host = null, string validationEngine = null);
        ValidationRuleRun RalvoBexXvalidationsValidationRunsIdGet(string id);
        ApiResponse<ValidationRuleRun> RalvoBexXvalidationsValidationRunsIdGetWithHttpInfo(string id);
        System.Threading.Tasks.Task<List<ValidationRuleRun>> RalvoBexXvalidationsValidationRunsGetAsync(int? offset = null, int? limit = null, string id = null, string runIdentifier = null, string host = null, string validationEngine = null);
        System.Threading.Tasks.Task<ApiResponse<List<ValidationRuleRun>>> RalvoBexXvalidationsValidationRunsGetAsyncWithHttpInfo(int? offset = null, int? limit = null, string id = null, string runIdentifier = null, string host = null, string validationEngine = null);
        System.Threading.Tasks.Task<ValidationRuleRun> RalvoBexXvalidationsValidationRunsIdGetAsync(string id);
        System.Threading.Tasks.Task<ApiResponse<ValidationRuleRun>> RalvoBexXvalidationsValidationRunsIdGetAsyncWithHttpInfo(string id);
    }

    /// <summary>
    /// Same eight-member pattern, typed for ValidationRule.
    /// </summary>
    public interface IValidationRulesApi : IApiAccessor
    {
        /// <summary>
        /// Nine optional arguments. ruleStatus and severityDescriptor are plain strings here, not
        /// the RuleStatusDescriptor or SeverityDescriptor models that the descriptor interfaces
        /// return.
        /// </summary>
        List<ValidationRule> RalvoBexXvalidationsValidationRulesGet(int? offset = null, int? limit = null, string id = null, string ruleIdentifier = null, string ruleSource = null, string ruleStatus = null, string category = null, string severityDescriptor = null, string externalRuleId = null);
        ApiResponse<List<ValidationRule>> RalvoBexXvalidationsValidationRulesGetWithHttpInfo(int? offset = null, int? limit = null, string id = null, string ruleIdentifier = null, string ruleSource = null, string ruleStatus = null, string category = null, string severityDescriptor = null, string externalRuleId = null);
        ValidationRule RalvoBexXvalidationsValidationRulesIdGet(string id);
        ApiResponse<ValidationRule> RalvoBexXvalidationsValidationRulesIdGetWithHttpInfo(string id);
        System.Threading.Tasks.Task<List<ValidationRule>> RalvoBexXvalidationsValidationRulesGetAsync(int? offset = null, int? limit = null, string id = null, string ruleIdentifier = null, string ruleSource = null, string ruleStatus = null, string category = null, string severityDescriptor = null, string externalRuleId = null);
        System.Threading.Tasks.Task<ApiResponse<List<ValidationRule>>> RalvoBexXvalidationsValidationRulesGetAsyncWithHttpInfo(int? offset = null, int? limit = null, string id = null, string ruleIdentifier = null, string ruleSource = null, string ruleStatus = null, string category = null, string severityDescriptor = null, string externalRuleId = null);
        /// <summary>
        /// Single read by required id; the async forms take exactly the same arguments as the sync
        /// ones.
        /// </summary>
        System.Threading.Tasks.Task<ValidationRule> RalvoBexXvalidationsValidationRulesIdGetAsync(string id);
        System.Threading.Tasks.Task<ApiResponse<ValidationRule>> RalvoBexXvalidationsValidationRulesIdGetAsyncWithHttpInfo(string id);
    }

}
