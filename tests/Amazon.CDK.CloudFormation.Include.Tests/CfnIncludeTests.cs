/*
 * xUnit tests that include template.json, and child.json as the template of its Child Stack
 * resource, from the test output directory. Each test builds a fresh include under a new Stack
 * with the id Template. They check that each getter returns the template's values, and that given
 * parameters lose their CfnParameter and have their Refs replaced. They also check path-based IDs
 * when logical IDs are not preserved, and the exception types and messages for unknown names and
 * nested stacks.
 */
using System;
using System.Collections.Generic;
using System.IO;
using Amazon.CDK;
using Amazon.CDK.CloudFormation.Include;
using Xunit;

public class CfnIncludeTests
{
    static string Data(string name) => Path.Combine(AppContext.BaseDirectory, name);

    /// <summary>
    /// This overwrites TemplateFile on the props it is given, so each test passes new props.
    /// </summary>
    static CfnInclude Include(CfnIncludeProps props)
    {
        props.TemplateFile = Data("template.json");
        return new CfnInclude(new Stack(), "Template", props);
    }

    /// <summary>
    /// No Parameters are given for the child, so its Env stays a CfnParameter and its Refs stay as
    /// written.
    /// </summary>
    static readonly CfnIncludeProps childProps = new() { TemplateFile = Data("child.json") };

    /// <summary>
    /// This is the dictionary form a Ref keeps when its parameter is not given. Assert.Equal
    /// compares these collections by content.
    /// </summary>
    static object Ref(string name) => new Dictionary<string, object> { ["Ref"] = name };

    [Fact]
    public void GetParameter()
    {
        var env = Include(new()).GetParameter("Env");
        Assert.Equal(("Env", "String", "dev", "Stage"), (env.LogicalId, env.Type, env.Default, env.Description));
    }

    [Fact]
    public void GetMapping()
    {
        var amis = Include(new()).GetMapping("Amis");
        Assert.Equal(("Amis", "ami-2"), (amis.LogicalId, amis.FindInMap("eu-west-1", "Id")));
    }

    [Fact]
    public void GetCondition()
    {
        var isDev = Include(new()).GetCondition("IsDev");
        Assert.Equal("IsDev", isDev.LogicalId);
        // Env is not given here, so the Ref inside Fn::Equals is left as a dictionary.
        Assert.Equal(new Dictionary<string, object> { ["Fn::Equals"] = new[] { Ref("Env"), "dev" } }, isDev.Expression);
    }

    [Fact]
    public void GetRule()
    {
        var rule = Include(new()).GetRule("ProdBucket");
        Assert.Equal("ProdBucket", rule.LogicalId);
        Assert.Equal(new Dictionary<string, object> { ["Fn::Equals"] = new[] { Ref("Env"), "prod" } }, rule.RuleCondition);
        Assert.Single(rule.Assertions!);
    }

    [Fact]
    public void GetResource()
    {
        var bucket = Include(new()).GetResource("Bucket");
        Assert.Equal(("Bucket", "AWS::S3::Bucket"), (bucket.LogicalId, bucket.CfnResourceType));
        // BucketName is not given, so the property still holds the Ref.
        Assert.Equal(Ref("BucketName"), bucket.Properties!["BucketName"]);
    }

    [Fact]
    public void GetOutput()
    {
        var arn = Include(new()).GetOutput("BucketArn");
        // ExportName comes from Export.Name.
        Assert.Equal(("BucketArn", "ARN", "bucket-arn"), (arn.LogicalId, arn.Description, arn.ExportName));
        Assert.Equal(new Dictionary<string, object> { ["Fn::GetAtt"] = new[] { "Bucket", "Arn" } }, arn.Value);
    }

    [Fact]
    public void GetHook()
    {
        var hook = Include(new()).GetHook("BlueGreen");
        Assert.Equal(("BlueGreen", "AWS::CodeDeploy::BlueGreen"), (hook.LogicalId, hook.Type));
        // Nested hook properties come through as plain dictionaries.
        Assert.Equal(new Dictionary<string, object> { ["Type"] = "AllAtOnce" }, hook.Properties!["TrafficRoutingConfig"]);
    }

    [Fact]
    public void ParametersReplaceTheirRefsAndGetNoCfnParameter()
    {
        var include = Include(new() { Parameters = new Dictionary<string, object> { ["Env"] = "prod" } });
        // Giving Env = prod replaces the Ref, so the condition compares "prod" with "prod".
        Assert.Equal(new Dictionary<string, object> { ["Fn::Equals"] = new[] { "prod", "prod" } }, include.GetCondition("IsProd").Expression);
        // Env has no CfnParameter because it was given a value.
        Assert.Throws<KeyNotFoundException>(() => include.GetParameter("Env"));
        // Parameters that were not given are still created.
        Assert.Equal("BucketName", include.GetParameter("BucketName").LogicalId);
    }

    [Fact]
    public void PreserveLogicalIdsFalseGivesPathBasedIds()
    {
        var include = Include(new() { PreserveLogicalIds = false });
        // With the override skipped, each logical ID joins the construct ids below the Stack:
        // Template followed by Queue.
        Assert.Equal(("TemplateQueue", "TemplateIsProd"), (include.GetResource("Queue").LogicalId, include.GetCondition("IsProd").LogicalId));
    }

    [Fact]
    public void UnknownNameThrowsNamingKindAndName()
    {
        var include = Include(new());
        // The kind in the message is the section name without its last letter.
        Assert.Equal("Resource 'Topic' was not found in the template", Assert.Throws<KeyNotFoundException>(() => include.GetResource("Topic")).Message);
        Assert.Contains("Output 'Bucket'", Assert.Throws<KeyNotFoundException>(() => include.GetOutput("Bucket")).Message);
    }

    [Fact]
    public void LoadNestedStacksAndGetNestedStack()
    {
        var include = Include(new()
        {
            Parameters = new Dictionary<string, object> { ["Env"] = "prod" },
            LoadNestedStacks = new Dictionary<string, ICfnIncludeProps> { ["Child"] = childProps },
        });
        var child = include.GetNestedStack("Child");
        // The parent's Env = prod has replaced the Ref in the Stack resource's Parameters.
        Assert.Equal(new Dictionary<string, object> { ["Env"] = "prod" }, child.Stack.Parameters);
        Assert.Equal("AWS::SNS::Topic", child.IncludedTemplate.GetResource("Topic").CfnResourceType);
        // Loading a nested stack leaves the Stack resource itself a CfnResource of the parent.
        Assert.Equal("AWS::CloudFormation::Stack", include.GetResource("Child").CfnResourceType);
    }

    [Fact]
    public void LoadNestedStack()
    {
        var include = Include(new());
        var child = include.LoadNestedStack("Child", childProps);
        Assert.Same(child, include.GetNestedStack("Child"));
        // Without parent parameters, the Stack resource's Parameters keep the Ref.
        Assert.Equal(new Dictionary<string, object> { ["Env"] = Ref("Env") }, child.Stack.Parameters);
        // The child include replaces only Refs to its own props' parameters, so Env is still
        // created there.
        Assert.Equal("Env", child.IncludedTemplate.GetParameter("Env").LogicalId);
    }

    [Fact]
    public void NestedStackErrorsNameTheLogicalId()
    {
        var include = Include(new());
        // Before loading, GetNestedStack throws KeyNotFoundException.
        Assert.Contains("'Child'", Assert.Throws<KeyNotFoundException>(() => include.GetNestedStack("Child")).Message);
        include.LoadNestedStack("Child", childProps);
        // Loading the same logical ID a second time throws ArgumentException.
        Assert.Contains("'Child'", Assert.Throws<ArgumentException>(() => include.LoadNestedStack("Child", childProps)).Message);
        // Queue exists in the parent but is not an AWS::CloudFormation::Stack resource.
        Assert.Contains("'Queue'", Assert.Throws<ArgumentException>(() => include.LoadNestedStack("Queue", childProps)).Message);
        // Topic is not a resource of the parent template.
        Assert.Contains("'Topic'", Assert.Throws<ArgumentException>(() => include.LoadNestedStack("Topic", childProps)).Message);
    }
}
