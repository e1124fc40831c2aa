/*
 * Builds a CfnInclude over template.json, giving BucketName a value and loading the Network Stack
 * resource from network.json. It then looks up one element of each kind and prints it, writing
 * object-valued fields as JSON.
 */
using System.Text.Json;
using Amazon.CDK;
using Amazon.CDK.CloudFormation.Include;

// The path is resolved beside the running assembly, so both template files must be copied to the
// output directory.
string Template(string name) => Path.Combine(AppContext.BaseDirectory, name);
string Json(object? value) => JsonSerializer.Serialize(value);

var include = new CfnInclude(new Stack(), "Template", new CfnIncludeProps
{
    TemplateFile = Template("template.json"),
    Parameters = new Dictionary<string, object> { ["BucketName"] = "example-logs" },
    LoadNestedStacks = new Dictionary<string, ICfnIncludeProps> { ["Network"] = new CfnIncludeProps { TemplateFile = Template("network.json") } },
});
// This works only because Env is not given in Parameters; a given parameter has no CfnParameter to
// look up.
var parameter = include.GetParameter("Env");
var mapping = include.GetMapping("Amis");
var condition = include.GetCondition("IsUsEast");
var rule = include.GetRule("NamedBucket");
var bucket = include.GetResource("Bucket");
var output = include.GetOutput("BucketArn");
var hook = include.GetHook("BlueGreen");
var network = include.GetNestedStack("Network");
var vpc = network.IncludedTemplate.GetResource("Vpc");
Console.WriteLine($"Parameter {parameter.LogicalId}: {parameter.Type}, default {parameter.Default}");
Console.WriteLine($"Mapping {mapping.LogicalId}: us-east-1 Id = {mapping.FindInMap("us-east-1", "Id")}");
Console.WriteLine($"Condition {condition.LogicalId}: {Json(condition.Expression)}");
Console.WriteLine($"Rule {rule.LogicalId}: {Json(rule.Assertions)}");
Console.WriteLine($"Resource {bucket.LogicalId}: {bucket.CfnResourceType} {Json(bucket.Properties)}");
Console.WriteLine($"Output {output.LogicalId}: {Json(output.Value)}, exported as {output.ExportName}");
Console.WriteLine($"Hook {hook.LogicalId}: {hook.Type}");
Console.WriteLine($"Nested stack Network ({Json(network.Stack.Parameters)}): resource {vpc.LogicalId} {vpc.CfnResourceType} {Json(vpc.Properties)}");
