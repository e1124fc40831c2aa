// Stand-in for CDK core (Amazon.CDK): the template elements, each holding the values it was given, and
// Stack and NestedStack. No synthesis, tokens or hashes.
using System.Collections.Generic;
using Amazon.JSII.Runtime.Deputy;
using Constructs;

namespace Amazon.CDK
{
    public abstract class CfnElement : Construct
    {
        string? logicalId;

        protected CfnElement(Construct scope, string id) : base(scope, id) { }

        protected CfnElement(DeputyProps props) : base(props) { }

        protected CfnElement(ByRefValue reference) : base(reference) { }

        /// <summary>The ID set by <see cref="OverrideLogicalId" />, else the construct ids below the nearest Stack, joined.</summary>
        public string LogicalId => logicalId ?? IdsBelowStack(this);

        public void OverrideLogicalId(string newLogicalId) => logicalId = newLogicalId;

        static string IdsBelowStack(Construct? construct) => construct is null or Stack ? "" : IdsBelowStack(construct.Scope) + construct.Id;
    }

    public class Stack : Construct
    {
        /// <summary>
        /// With no scope, this stub's stack is the root of its own tree. CDK instead creates an App
        /// to be its parent. In both, the id defaults to Default.
        /// </summary>
        public Stack(Construct? scope = null, string id = "Default") : base(scope, id) { }
    }

    public class NestedStackProps
    {
        public IDictionary<string, object>? Parameters { get; set; }
    }

    public class NestedStack : Stack
    {
        public NestedStack(Construct scope, string id, NestedStackProps? props = null) : base(scope, id) => Parameters = props?.Parameters;

        /// <summary>The parameters that the parent passes to this stack.</summary>
        public IDictionary<string, object>? Parameters { get; }
    }

    public class CfnParameterProps
    {
        public string Type { get; set; } = "String";
        public object? Default { get; set; }
        public string? Description { get; set; }
    }

    public class CfnParameter : CfnElement
    {
        public CfnParameter(Construct scope, string id, CfnParameterProps props) : base(scope, id) => (Type, Default, Description) = (props.Type, props.Default, props.Description);

        public string Type { get; }
        public object? Default { get; }
        public string? Description { get; }
    }

    public class CfnMappingProps
    {
        public IDictionary<string, object>? Mapping { get; set; }
    }

    public class CfnMapping : CfnElement
    {
        readonly IDictionary<string, object> mapping;

        public CfnMapping(Construct scope, string id, CfnMappingProps props) : base(scope, id) => mapping = props.Mapping ?? new Dictionary<string, object>();

        /// <summary>
        /// Returns the stored value unchanged as an object, where CDK returns a string. A missing
        /// key throws the dictionary's KeyNotFoundException here.
        /// </summary>
        public object FindInMap(string key1, string key2) => ((IDictionary<string, object>)mapping[key1])[key2];
    }

    public class CfnConditionProps
    {
        public object? Expression { get; set; }
    }

    public class CfnCondition : CfnElement
    {
        public CfnCondition(Construct scope, string id, CfnConditionProps props) : base(scope, id) => Expression = props.Expression;

        public object? Expression { get; }
    }

    public class CfnRuleProps
    {
        public object? RuleCondition { get; set; }
        public object[]? Assertions { get; set; }
    }

    public class CfnRule : CfnElement
    {
        public CfnRule(Construct scope, string id, CfnRuleProps props) : base(scope, id) => (RuleCondition, Assertions) = (props.RuleCondition, props.Assertions);

        public object? RuleCondition { get; }
        public object[]? Assertions { get; }
    }

    public class CfnResourceProps
    {
        public string Type { get; set; } = "";
        public IDictionary<string, object>? Properties { get; set; }
    }

    public class CfnResource : CfnElement
    {
        public CfnResource(Construct scope, string id, CfnResourceProps props) : base(scope, id) => (CfnResourceType, Properties) = (props.Type, props.Properties);

        public string CfnResourceType { get; }
        public IDictionary<string, object>? Properties { get; }
    }

    public class CfnOutputProps
    {
        public object? Value { get; set; }
        public string? Description { get; set; }
        public string? ExportName { get; set; }
    }

    public class CfnOutput : CfnElement
    {
        public CfnOutput(Construct scope, string id, CfnOutputProps props) : base(scope, id) => (Value, Description, ExportName) = (props.Value, props.Description, props.ExportName);

        public object? Value { get; }
        public string? Description { get; }
        public string? ExportName { get; }
    }

    public class CfnHookProps
    {
        public string Type { get; set; } = "";
        public IDictionary<string, object>? Properties { get; set; }
    }

    public class CfnHook : CfnElement
    {
        public CfnHook(Construct scope, string id, CfnHookProps props) : base(scope, id) => (Type, Properties) = (props.Type, props.Properties);

        public string Type { get; }
        public IDictionary<string, object>? Properties { get; }
    }
}
