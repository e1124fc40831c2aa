// Stand-in for the jsii .NET runtime (Amazon.JSII.Runtime): the attributes the generated binding carries,
// and DeputyBase. In place of a Node.js kernel, a deputy built from DeputyProps gets its jsii object from
// a factory registered under the fully qualified name of its [JsiiClass], and its calls reach that
// object's member of the same .NET name and parameter types, in process.
using System;
using System.Collections.Generic;
using System.Reflection;
using System.Runtime.CompilerServices;

namespace Amazon.JSII.Runtime.Deputy
{
    public sealed class JsiiClassAttribute : Attribute
    {
        public JsiiClassAttribute(Type nativeType, string fullyQualifiedName, string? parametersJson = null) => FullyQualifiedName = fullyQualifiedName;

        public string FullyQualifiedName { get; }
    }

    public sealed class JsiiMethodAttribute : Attribute
    {
        public JsiiMethodAttribute(string name, string? returnsJson = null, string? parametersJson = null, bool isAsync = false, bool isOverride = false) { }
    }

    public sealed class JsiiPropertyAttribute : Attribute
    {
        public JsiiPropertyAttribute(string name, string typeJson, bool isOptional = false) { }
    }

    public sealed class JsiiOptionalAttribute : Attribute { }

    public sealed class JsiiByValueAttribute : Attribute
    {
        public JsiiByValueAttribute(string fqn) { }
    }

    public sealed class JsiiInterfaceAttribute : Attribute
    {
        public JsiiInterfaceAttribute(Type nativeType, string fullyQualifiedName) { }
    }

    public sealed class JsiiTypeProxyAttribute : Attribute
    {
        public JsiiTypeProxyAttribute(Type nativeType, string fullyQualifiedName) { }
    }

    /// <summary>A reference to a jsii object that already exists; this stand-in hands none out.</summary>
    public sealed class ByRefValue { }

    public abstract class DeputyBase
    {
        static readonly Dictionary<string, Func<DeputyBase, object?[], object>> factories = new();

        readonly object? jsiiObject;

        /// <summary>Registers the factory of the jsii objects of the class with this fully qualified name.</summary>
        public static void RegisterFactory(string fullyQualifiedName, Func<DeputyBase, object?[], object> factory) => factories[fullyQualifiedName] = factory;

        protected DeputyBase(DeputyProps props)
        {
            var fqn = GetType().GetCustomAttribute<JsiiClassAttribute>()?.FullyQualifiedName;
            // An unregistered name leaves the deputy without a jsii object, so only later calls
            // throw; the jsii runtime fails when the object is created.
            if (fqn != null && factories.TryGetValue(fqn, out var factory))
                jsiiObject = factory(this, props.Arguments);
        }

        protected DeputyBase(ByRefValue reference) { }

        object JsiiObject => jsiiObject ?? throw new InvalidOperationException($"{GetType().Name} has no jsii object");

        protected T InvokeInstanceMethod<T>(Type[] parameterTypes, object?[] arguments, [CallerMemberName] string methodName = "")
        {
            var method = JsiiObject.GetType().GetMethod(methodName, parameterTypes)!;
            return (T)method.Invoke(JsiiObject, BindingFlags.DoNotWrapExceptions, null, arguments, null)!;
        }

        protected T GetInstanceProperty<T>([CallerMemberName] string propertyName = "")
        {
            var property = JsiiObject.GetType().GetProperty(propertyName)!;
            return (T)property.GetValue(JsiiObject, BindingFlags.DoNotWrapExceptions, null, null, null)!;
        }

        /// <summary>The arguments a deputy's constructor was called with.</summary>
        public sealed class DeputyProps
        {
            public DeputyProps(object?[] arguments) => Arguments = arguments;

            public object?[] Arguments { get; }
        }
    }
}
