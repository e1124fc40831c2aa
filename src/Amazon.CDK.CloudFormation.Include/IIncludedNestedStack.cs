using Amazon.JSII.Runtime.Deputy;

namespace Amazon.CDK.CloudFormation.Include
{
    /// <summary>This object contains a representation of the included Stack, as well as an instance of `NestedStack` that can be used to reference it.</summary>
    [JsiiInterface(typeof(IIncludedNestedStack), "@aws-cdk/cloudformation-include.IncludedNestedStack")]
    public interface IIncludedNestedStack
    {
        /// <summary>The included representation of the child Stack.</summary>
        [JsiiProperty(name: "includedTemplate", typeJson: "{\"fqn\":\"@aws-cdk/cloudformation-include.CfnInclude\"}")]
        Amazon.CDK.CloudFormation.Include.CfnInclude IncludedTemplate
        {
            // Built with Stack as its scope and the Stack resource's logical ID as its id; it
            // receives only its own props' parameters.
            get;
        }

        /// <summary>The newly created child Stack.</summary>
        [JsiiProperty(name: "stack", typeJson: "{\"fqn\":\"@aws-cdk/core.NestedStack\"}")]
        Amazon.CDK.NestedStack Stack
        {
            // Its construct id is the logical ID plus ".NestedStack", under the parent CfnInclude.
            get;
        }
    }
}
