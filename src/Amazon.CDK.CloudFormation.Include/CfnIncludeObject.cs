/*
 * Reads a CloudFormation JSON template and creates its contents under a CfnInclude. A module
 * initializer registers a factory for the CfnInclude jsii type, and the factory builds one of
 * these from the include and its props. The constructor parses the file into plain values,
 * replacing Refs to parameters given in the props. It then creates one element per entry of seven
 * sections, plus the nested stacks asked for. The getters look elements up by section and template
 * name. LoadNestedStack can add further nested stacks later, reading the Stack resources already
 * created.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Text.Json;
using Amazon.JSII.Runtime.Deputy;

namespace Amazon.CDK.CloudFormation.Include
{
    /// <summary>The jsii object of <see cref="CfnInclude" />: reads the template file and creates, under the CfnInclude, an element for each entry of its sections.</summary>
    internal sealed class CfnIncludeObject
    {
        /// <summary>
        /// Scope of every element and nested stack created here.
        /// </summary>
        readonly CfnInclude include;
        readonly IDictionary<string, object> parameters;
        /// <summary>
        /// Maps section name to template name to element. After construction it holds all seven
        /// sections, each empty when the template lacks it, so the indexer in Get never misses a
        /// section.
        /// </summary>
        readonly Dictionary<string, Dictionary<string, CfnElement>> sections = new();
        /// <summary>
        /// Keyed by the logical ID of the Stack resource, and filled only by LoadNestedStack.
        /// </summary>
        readonly Dictionary<string, IIncludedNestedStack> nestedStacks = new();

#pragma warning disable CA2255 // the jsii object registers with the runtime when the assembly loads
        [ModuleInitializer]
        internal static void Register()
        {
            // arguments[2] is taken as the props, the third of the arguments the deputy was built
            // with, after scope and id.
            DeputyBase.RegisterFactory("@aws-cdk/cloudformation-include.CfnInclude", (deputy, arguments) => new CfnIncludeObject((CfnInclude)deputy, (ICfnIncludeProps)arguments[2]!));
        }

        CfnIncludeObject(CfnInclude include, ICfnIncludeProps props)
        {
            this.include = include;
            // This must be set before Plain runs below, since Plain reads it to replace Refs.
            parameters = props.Parameters ?? new Dictionary<string, object>();
            // The document is disposed when the constructor ends. Plain copies every value out, so
            // nothing refers to it afterwards.
            using var document = JsonDocument.Parse(File.ReadAllText(props.TemplateFile));
            // The template root must be a JSON object, or this cast throws.
            var template = (Dictionary<string, object>)Plain(document.RootElement);
            void Create(string section, Func<string, Dictionary<string, object>, CfnElement?> create)
            {
                var elements = new Dictionary<string, CfnElement>();
                // A section that is absent or not an object gives no entries.
                foreach (var (name, entry) in template.GetValueOrDefault(section) as Dictionary<string, object> ?? new())
                {
                    // Each entry must be a JSON object. A null from create leaves the name out of
                    // the section entirely.
                    if (create(name, (Dictionary<string, object>)entry) is not { } element)
                        continue;
                    // An unset (null) or true value keeps the template name as the logical ID.
                    // Only an explicit false leaves the path-based one, for example TemplateQueue.
                    if (props.PreserveLogicalIds != false)
                        element.OverrideLogicalId(name);
                    elements[name] = element;
                }
                sections[section] = elements;
            }
            // A parameter given a value in the props gets no CfnParameter, so GetParameter throws
            // for it. Type is required, since a missing one makes the indexer throw. Default keeps
            // its plain type, so a numeric default of 5 becomes the double 5.
            Create("Parameters", (name, entry) => parameters.ContainsKey(name) ? null : new CfnParameter(include, name, new CfnParameterProps
            {
                Type = (string)entry["Type"],
                Default = entry.GetValueOrDefault("Default"),
                Description = entry.GetValueOrDefault("Description") as string,
            }));
            Create("Mappings", (name, entry) => new CfnMapping(include, name, new CfnMappingProps { Mapping = entry }));
            Create("Conditions", (name, entry) => new CfnCondition(include, name, new CfnConditionProps { Expression = entry }));
            Create("Rules", (name, entry) => new CfnRule(include, name, new CfnRuleProps
            {
                RuleCondition = entry.GetValueOrDefault("RuleCondition"),
                Assertions = entry.GetValueOrDefault("Assertions") as object[],
            }));
            // Refs that were not replaced stay in Properties as {"Ref": name} dictionaries.
            Create("Resources", (name, entry) => new CfnResource(include, name, new CfnResourceProps
            {
                Type = (string)entry["Type"],
                Properties = entry.GetValueOrDefault("Properties") as IDictionary<string, object>,
            }));
            // ExportName is set only when Export.Name is a plain string. A Name written as an
            // intrinsic function object gives null.
            Create("Outputs", (name, entry) => new CfnOutput(include, name, new CfnOutputProps
            {
                Value = entry.GetValueOrDefault("Value"),
                Description = entry.GetValueOrDefault("Description") as string,
                ExportName = (entry.GetValueOrDefault("Export") as Dictionary<string, object>)?.GetValueOrDefault("Name") as string,
            }));
            Create("Hooks", (name, entry) => new CfnHook(include, name, new CfnHookProps
            {
                Type = (string)entry["Type"],
                Properties = entry.GetValueOrDefault("Properties") as IDictionary<string, object>,
            }));
            // This runs after Resources is built, because LoadNestedStack looks up the Stack
            // resource there.
            foreach (var (logicalId, nestedStackProps) in props.LoadNestedStacks ?? new Dictionary<string, ICfnIncludeProps>())
                LoadNestedStack(logicalId, nestedStackProps);
        }

        /// <summary>A JSON value as plain .NET values, each <c>{ "Ref": name }</c> to a parameter given in the props replaced by its value.</summary>
        object Plain(JsonElement json) => json.ValueKind switch
        {
            JsonValueKind.Object when json.EnumerateObject().Count() == 1 && json.TryGetProperty("Ref", out var name) && parameters.TryGetValue(name.GetString()!, out var value) => value,
            JsonValueKind.Object => json.EnumerateObject().ToDictionary(property => property.Name, property => Plain(property.Value)),
            JsonValueKind.Array => json.EnumerateArray().Select(Plain).ToArray(),
            JsonValueKind.String => json.GetString()!,
            JsonValueKind.Number => json.GetDouble(),
            JsonValueKind.True or JsonValueKind.False => json.GetBoolean(),
            _ => null!,
        };

        T Get<T>(string section, string name) where T : CfnElement
        {
            // section[..^1] drops the section's last letter, so a missing name in Resources gives
            // "Resource 'Topic' was not found in the template". The cast holds because each
            // section only holds the type its Create call built.
            return sections[section].TryGetValue(name, out var element) ? (T)element : throw new KeyNotFoundException($"{section[..^1]} '{name}' was not found in the template");
        }

        public CfnCondition GetCondition(string conditionName) => Get<CfnCondition>("Conditions", conditionName);

        public CfnHook GetHook(string hookLogicalId) => Get<CfnHook>("Hooks", hookLogicalId);

        public CfnMapping GetMapping(string mappingName) => Get<CfnMapping>("Mappings", mappingName);

        public CfnOutput GetOutput(string logicalId) => Get<CfnOutput>("Outputs", logicalId);

        public CfnParameter GetParameter(string parameterName) => Get<CfnParameter>("Parameters", parameterName);

        public CfnResource GetResource(string logicalId) => Get<CfnResource>("Resources", logicalId);

        public CfnRule GetRule(string ruleName) => Get<CfnRule>("Rules", ruleName);

        public IIncludedNestedStack GetNestedStack(string logicalId)
        {
            // This finds only stacks loaded through the props or LoadNestedStack.
            return nestedStacks.TryGetValue(logicalId, out var nestedStack) ? nestedStack : throw new KeyNotFoundException($"Nested Stack '{logicalId}' was not loaded");
        }

        /// <summary>Creates, under the CfnInclude, a NestedStack with the parameters of the Stack resource, and a CfnInclude of its template in it.</summary>
        public IIncludedNestedStack LoadNestedStack(string logicalId, ICfnIncludeProps nestedStackProps)
        {
            // Each logical ID can be loaded once. A second call throws ArgumentException.
            if (nestedStacks.ContainsKey(logicalId))
                throw new ArgumentException($"Nested Stack '{logicalId}' was already loaded");
            // Both a name missing from the parent's Resources and a resource of another type throw
            // ArgumentException.
            if (sections["Resources"].GetValueOrDefault(logicalId) is not CfnResource { CfnResourceType: "AWS::CloudFormation::Stack" } resource)
                throw new ArgumentException($"Resource '{logicalId}' is not an AWS::CloudFormation::Stack resource of the template");
            // a template logical ID has no '.', so this construct id is not the Stack resource's
            var stack = new NestedStack(include, $"{logicalId}.NestedStack", new NestedStackProps
            {
                Parameters = (resource.Properties as Dictionary<string, object>)?.GetValueOrDefault("Parameters") as IDictionary<string, object>,
            });
            // The NestedStack gets the Stack resource's Parameters after the parent's
            // substitutions: {"Env": {"Ref": "Env"}} becomes {"Env": "prod"} when the parent is
            // given Env = prod. The child CfnInclude replaces only the Refs named in
            // nestedStackProps.Parameters, not the parent's.
            return nestedStacks[logicalId] = new IncludedNestedStack { Stack = stack, IncludedTemplate = new CfnInclude(stack, logicalId, nestedStackProps) };
        }
    }
}
