using System;
using System.Collections.Generic;
using System.Linq;
using Amazon.JSII.Runtime.Deputy;

namespace Amazon.CDK.CloudFormation.Include
{
    /// <summary>An include of a CloudFormation template into a CDK Stack.</summary>
    [JsiiClass(typeof(CfnInclude), "@aws-cdk/cloudformation-include.CfnInclude", "[{\"name\":\"scope\",\"type\":{\"fqn\":\"constructs.Construct\"}},{\"name\":\"id\",\"type\":{\"primitive\":\"string\"}},{\"name\":\"props\",\"type\":{\"fqn\":\"@aws-cdk/cloudformation-include.CfnIncludeProps\"}}]")]
    public class CfnInclude : CfnElement
    {
        /// <summary>Constructs a new instance of the <see cref="CfnInclude" /> class.</summary>
        /// <param name="scope">This parameter is required.</param>
        /// <param name="id">This parameter is required.</param>
        /// <param name="props">This parameter is required.</param>
        public CfnInclude(Constructs.Construct scope, string id, ICfnIncludeProps props) : base(_MakeDeputyProps(scope, id, props))
        {
        }

        /// <summary>
        /// A static helper is needed because the base(...) call takes a single expression, and no
        /// statements can run before it. AggressiveInlining is only a hint to the runtime.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
        private static DeputyProps _MakeDeputyProps(Constructs.Construct scope, string id, ICfnIncludeProps props)
        {
            // The order scope, id, props must match the constructor parameter list in the
            // JsiiClass attribute above, because the values are matched to parameters by position.
            // The array is object? so that null entries can be carried.
            return new DeputyProps(new object?[]{scope, id, props});
        }

        /// <exclude />
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
        protected CfnInclude(Amazon.JSII.Runtime.Deputy.ByRefValue reference): base(reference)
        {
        }

        /// <exclude />
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
        protected CfnInclude(Amazon.JSII.Runtime.Deputy.DeputyBase.DeputyProps props): base(props)
        {
        }

        /// <summary>Retrieves the `Condition` object from the CloudFormation template file, for the given condition name.</summary>
        /// <param name="conditionName">the name of the Condition in the CloudFormation template file.</param>
        [JsiiMethod("getCondition", "{\"type\":{\"fqn\":\"@aws-cdk/core.CfnCondition\"}}", "[{\"docs\":{\"summary\":\"the name of the Condition in the CloudFormation template file.\"},\"name\":\"conditionName\",\"type\":{\"primitive\":\"string\"}}]", false, false)]
        public virtual CfnCondition GetCondition(string conditionName)
        {
            // The single-element type array must stay in step with the single argument. Adding a
            // parameter means changing both arrays and the JsiiMethod parameter list.
            return InvokeInstanceMethod<CfnCondition>(new System.Type[]{typeof(string)}, new object[]{conditionName});
        }

        /// <summary>Returns a `CfnHook` object representing the specified hook in the included CloudFormation template's "Hooks" section.</summary>
        /// <param name="hookLogicalId">the logical ID of the Hook in the included CloudFormation template's 'Hooks' section.</param>
        [JsiiMethod("getHook", "{\"type\":{\"fqn\":\"@aws-cdk/core.CfnHook\"}}", "[{\"docs\":{\"summary\":\"the logical ID of the Hook in the included CloudFormation template's 'Hooks' section.\"},\"name\":\"hookLogicalId\",\"type\":{\"primitive\":\"string\"}}]", false, false)]
        public virtual CfnHook GetHook(string hookLogicalId)
        {
            return InvokeInstanceMethod<CfnHook>(new System.Type[]{typeof(string)}, new object[]{hookLogicalId});
        }

        /// <summary>Retrieves the `CfnMapping` object from the CloudFormation template file, for the given mapping name.</summary>
        /// <param name="mappingName">the name of the Mapping in the template to retrieve.</param>
        [JsiiMethod("getMapping", "{\"type\":{\"fqn\":\"@aws-cdk/core.CfnMapping\"}}", "[{\"docs\":{\"summary\":\"the name of the Mapping in the template to retrieve.\"},\"name\":\"mappingName\",\"type\":{\"primitive\":\"string\"}}]", false, false)]
        public virtual CfnMapping GetMapping(string mappingName)
        {
            return InvokeInstanceMethod<CfnMapping>(new System.Type[]{typeof(string)}, new object[]{mappingName});
        }

        /// <summary>Returns a wrapper for the nested Stack specified by `logicalId`.</summary>
        /// <param name="logicalId">the ID of the stack to retrieve, as it appears in the template.</param>
        /// <returns><see cref="Amazon.CDK.CloudFormation.Include.IIncludedNestedStack" /> a <see cref="Amazon.CDK.CloudFormation.Include.IIncludedNestedStack" /> object representing the included nested stack;</returns>
        [JsiiMethod("getNestedStack", "{\"type\":{\"fqn\":\"@aws-cdk/cloudformation-include.IncludedNestedStack\"}}", "[{\"docs\":{\"summary\":\"the ID of the stack to retrieve, as it appears in the template.\"},\"name\":\"logicalId\",\"type\":{\"primitive\":\"string\"}}]", false, false)]
        public virtual IIncludedNestedStack GetNestedStack(string logicalId)
        {
            // The declared return type is the interface, not the IncludedNestedStack class, so
            // callers should not assume a particular implementing class.
            return InvokeInstanceMethod<IIncludedNestedStack>(new System.Type[]{typeof(string)}, new object[]{logicalId});
        }

        /// <summary>Retrieves the `CfnOutput` object from the CloudFormation template file, for the given output name.</summary>
        /// <param name="logicalId">the name of the output to retrieve.</param>
        [JsiiMethod("getOutput", "{\"type\":{\"fqn\":\"@aws-cdk/core.CfnOutput\"}}", "[{\"docs\":{\"summary\":\"the name of the output to retrieve.\"},\"name\":\"logicalId\",\"type\":{\"primitive\":\"string\"}}]", false, false)]
        public virtual CfnOutput GetOutput(string logicalId)
        {
            return InvokeInstanceMethod<CfnOutput>(new System.Type[]{typeof(string)}, new object[]{logicalId});
        }

        /// <summary>Retrieves the `CfnParameter` object from the CloudFormation template file, for the given parameter name.</summary>
        /// <param name="parameterName">the name of the parameter to retrieve.</param>
        [JsiiMethod("getParameter", "{\"type\":{\"fqn\":\"@aws-cdk/core.CfnParameter\"}}", "[{\"docs\":{\"summary\":\"the name of the parameter to retrieve.\"},\"name\":\"parameterName\",\"type\":{\"primitive\":\"string\"}}]", false, false)]
        public virtual CfnParameter GetParameter(string parameterName)
        {
            return InvokeInstanceMethod<CfnParameter>(new System.Type[]{typeof(string)}, new object[]{parameterName});
        }

        /// <summary>Retrieves the `CfnResource` object from the CloudFormation template file, for the given resource logical ID.</summary>
        /// <param name="logicalId">the logical ID of the resource in the CloudFormation template file.</param>
        [JsiiMethod("getResource", "{\"type\":{\"fqn\":\"@aws-cdk/core.CfnResource\"}}", "[{\"docs\":{\"summary\":\"the logical ID of the resource in the CloudFormation template file.\"},\"name\":\"logicalId\",\"type\":{\"primitive\":\"string\"}}]", false, false)]
        public virtual CfnResource GetResource(string logicalId)
        {
            return InvokeInstanceMethod<CfnResource>(new System.Type[]{typeof(string)}, new object[]{logicalId});
        }

        /// <summary>Retrieves an `CfnRule` object from the CloudFormation template file, for the given rule name.</summary>
        /// <param name="ruleName">the name of the Rule in the CloudFormation template.</param>
        [JsiiMethod("getRule", "{\"type\":{\"fqn\":\"@aws-cdk/core.CfnRule\"}}", "[{\"docs\":{\"summary\":\"the name of the Rule in the CloudFormation template.\"},\"name\":\"ruleName\",\"type\":{\"primitive\":\"string\"}}]", false, false)]
        public virtual CfnRule GetRule(string ruleName)
        {
            return InvokeInstanceMethod<CfnRule>(new System.Type[]{typeof(string)}, new object[]{ruleName});
        }

        /// <summary>Loads the template of the child stack.</summary>
        /// <param name="logicalId">the ID of the stack to retrieve, as it appears in the template.</param>
        /// <param name="nestedStackProps">the properties of the included child Stack.</param>
        /// <returns><see cref="Amazon.CDK.CloudFormation.Include.IIncludedNestedStack" /> an object representing the loaded nested stack.</returns>
        [JsiiMethod("loadNestedStack", "{\"type\":{\"fqn\":\"@aws-cdk/cloudformation-include.IncludedNestedStack\"}}", "[{\"docs\":{\"summary\":\"the ID of the stack to retrieve, as it appears in the template.\"},\"name\":\"logicalId\",\"type\":{\"primitive\":\"string\"}},{\"docs\":{\"summary\":\"the properties of the included child Stack.\"},\"name\":\"nestedStackProps\",\"type\":{\"fqn\":\"@aws-cdk/cloudformation-include.CfnIncludeProps\"}}]", false, false)]
        public virtual IIncludedNestedStack LoadNestedStack(string logicalId, ICfnIncludeProps nestedStackProps)
        {
            // The type array and the value array must line up one-to-one, and both must follow the
            // parameter order in the JsiiMethod attribute (logicalId, then nestedStackProps).
            // Reordering one without the other pairs a value with the wrong type.
            return InvokeInstanceMethod<IIncludedNestedStack>(new System.Type[]{typeof(string), typeof(ICfnIncludeProps)}, new object[]{logicalId, nestedStackProps});
        }
    }

    /// <summary>Construction properties for the CfnInclude construct.</summary>
    [JsiiByValue(fqn: "@aws-cdk/cloudformation-include.CfnIncludeProps")]
    public class CfnIncludeProps : Amazon.CDK.CloudFormation.Include.ICfnIncludeProps
    {
        /// <summary>The path to the CloudFormation template file.</summary>
        [JsiiProperty(name: "templateFile", typeJson: "{\"primitive\":\"string\"}")]
        public string TemplateFile
        {
            // This is required, since ICfnIncludeProps gives it no default, so it should be set
            // before the props are passed to CfnInclude.
            get;
            set;
        }

        /// <summary>A optional map of logical IDs to cloudformation include properties of the nested stacks to include.</summary>
        [JsiiOptional]
        [JsiiProperty(name: "loadNestedStacks", typeJson: "{\"collection\":{\"elementtype\":{\"fqn\":\"@aws-cdk/cloudformation-include.CfnIncludeProps\"},\"kind\":\"map\"}}", isOptional: true)]
        public System.Collections.Generic.IDictionary<string, Amazon.CDK.CloudFormation.Include.ICfnIncludeProps> LoadNestedStacks
        {
            // Keys are logical IDs of nested stacks. Each value is itself a CfnIncludeProps, so
            // nested stacks can carry their own LoadNestedStacks, one level per entry.
            get;
            set;
        }

        /// <summary>An optional map of parameter names to values.</summary>
        [JsiiOptional]
        [JsiiProperty(name: "parameters", typeJson: "{\"collection\":{\"elementtype\":{\"primitive\":\"any\"},\"kind\":\"map\"}}", isOptional: true)]
        public System.Collections.Generic.IDictionary<string, object> Parameters
        {
            // Values are typed object to match the "any" element type declared for this map.
            get;
            set;
        }

        /// <summary>Whether the logical IDs of the template's elements are preserved.</summary>
        [JsiiOptional]
        [JsiiProperty(name: "preserveLogicalIds", typeJson: "{\"primitive\":\"boolean\"}", isOptional: true)]
        public bool? PreserveLogicalIds
        {
            // Being bool?, this keeps "not set" (null) apart from an explicit false.
            get;
            set;
        }
    }

    /// <summary>Construction properties for the CfnInclude construct.</summary>
    [JsiiInterface(typeof(ICfnIncludeProps), "@aws-cdk/cloudformation-include.CfnIncludeProps")]
    public interface ICfnIncludeProps
    {
        /// <summary>The path to the CloudFormation template file.</summary>
        [JsiiProperty(name: "templateFile", typeJson: "{\"primitive\":\"string\"}")]
        string TemplateFile
        {
            // Unlike the three optional members below, this has no default body, so every
            // implementer must supply the template path.
            get;
        }

        /// <summary>A optional map of logical IDs to cloudformation include properties of the nested stacks to include.</summary>
        [JsiiOptional]
        [JsiiProperty(name: "loadNestedStacks", typeJson: "{\"collection\":{\"elementtype\":{\"fqn\":\"@aws-cdk/cloudformation-include.CfnIncludeProps\"},\"kind\":\"map\"}}", isOptional: true)]
        System.Collections.Generic.IDictionary<string, Amazon.CDK.CloudFormation.Include.ICfnIncludeProps> LoadNestedStacks
        {
            get
            {
                // Implementers that do not override this get null, which means the optional map is
                // unset.
                return null;
            }
        }

        /// <summary>An optional map of parameter names to values.</summary>
        [JsiiOptional]
        [JsiiProperty(name: "parameters", typeJson: "{\"collection\":{\"elementtype\":{\"primitive\":\"any\"},\"kind\":\"map\"}}", isOptional: true)]
        System.Collections.Generic.IDictionary<string, object> Parameters
        {
            get
            {
                // Returning null here means no parameter values are supplied unless an implementer
                // overrides this.
                return null;
            }
        }

        /// <summary>Whether the logical IDs of the template's elements are preserved.</summary>
        [JsiiOptional]
        [JsiiProperty(name: "preserveLogicalIds", typeJson: "{\"primitive\":\"boolean\"}", isOptional: true)]
        bool? PreserveLogicalIds
        {
            get
            {
                // default(bool?) is null, which means unset. It is neither true nor false.
                return default(bool?);
            }
        }

        /// <summary>
        /// This attribute ties _Proxy to the CfnIncludeProps interface. Its constructor is private,
        /// so it can only be created through reflection, never with new in ordinary code.
        /// </summary>
        [JsiiTypeProxy(typeof(ICfnIncludeProps), "@aws-cdk/cloudformation-include.CfnIncludeProps")]
        internal sealed class _Proxy : DeputyBase, Amazon.CDK.CloudFormation.Include.ICfnIncludeProps
        {
            /// <exclude />
            private _Proxy(ByRefValue reference): base(reference)
            {
            }

            /// <summary>The path to the CloudFormation template file.</summary>
            [JsiiProperty(name: "templateFile", typeJson: "{\"primitive\":\"string\"}")]
            public string TemplateFile
            {
                // The ! only silences nullable warnings and adds no runtime check.
                get => GetInstanceProperty<string>()!;
            }

            /// <summary>A optional map of logical IDs to cloudformation include properties of the nested stacks to include.</summary>
            [JsiiOptional]
            [JsiiProperty(name: "loadNestedStacks", typeJson: "{\"collection\":{\"elementtype\":{\"fqn\":\"@aws-cdk/cloudformation-include.CfnIncludeProps\"},\"kind\":\"map\"}}", isOptional: true)]
            public System.Collections.Generic.IDictionary<string, Amazon.CDK.CloudFormation.Include.ICfnIncludeProps> LoadNestedStacks
            {
                // This property is marked optional, so callers should still expect null even
                // though ! hides that from the compiler.
                get => GetInstanceProperty<System.Collections.Generic.IDictionary<string, Amazon.CDK.CloudFormation.Include.ICfnIncludeProps>>()!;
            }

            /// <summary>An optional map of parameter names to values.</summary>
            [JsiiOptional]
            [JsiiProperty(name: "parameters", typeJson: "{\"collection\":{\"elementtype\":{\"primitive\":\"any\"},\"kind\":\"map\"}}", isOptional: true)]
            public System.Collections.Generic.IDictionary<string, object> Parameters
            {
                // The ! does not replace a missing map with an empty one, so callers should still
                // expect null.
                get => GetInstanceProperty<System.Collections.Generic.IDictionary<string, object>>()!;
            }

            /// <summary>Whether the logical IDs of the template's elements are preserved.</summary>
            [JsiiOptional]
            [JsiiProperty(name: "preserveLogicalIds", typeJson: "{\"primitive\":\"boolean\"}", isOptional: true)]
            public bool? PreserveLogicalIds
            {
                // The ! does not turn null into false. A null result still means the flag was not
                // set.
                get => GetInstanceProperty<bool?>()!;
            }
        }
    }

    /// <summary>This object contains a representation of the included Stack, as well as an instance of `NestedStack` that can be used to reference it.</summary>
    [JsiiByValue(fqn: "@aws-cdk/cloudformation-include.IncludedNestedStack")]
    public class IncludedNestedStack : Amazon.CDK.CloudFormation.Include.IIncludedNestedStack
    {
        /// <summary>The included representation of the child Stack.</summary>
        [JsiiProperty(name: "includedTemplate", typeJson: "{\"fqn\":\"@aws-cdk/cloudformation-include.CfnInclude\"}")]
        public Amazon.CDK.CloudFormation.Include.CfnInclude IncludedTemplate
        {
            // This class is a plain settable holder, and the two properties are independent.
            // Nothing here ties this template to the Stack below.
            get;
            set;
        }

        /// <summary>The newly created child Stack.</summary>
        [JsiiProperty(name: "stack", typeJson: "{\"fqn\":\"@aws-cdk/core.NestedStack\"}")]
        public Amazon.CDK.NestedStack Stack
        {
            // This is left null until assigned. The setter does not check it.
            get;
            set;
        }
    }

    /// <summary>
    /// This hides the type from IntelliSense. It has no members and is never instantiated in the
    /// code above.
    /// </summary>
    [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
    public class NamespaceDoc
    {
    }
}
