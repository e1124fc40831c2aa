// Stand-in for the constructs library: a Construct is a node of the construct tree, with its scope and id.
using Amazon.JSII.Runtime.Deputy;

namespace Constructs
{
    public class Construct : DeputyBase
    {
        /// <summary>
        /// Duplicate ids under one scope pass here; constructs throws.
        /// </summary>
        public Construct(Construct? scope, string id) : this(new DeputyProps(new object?[] { scope, id })) { }

        protected Construct(DeputyProps props) : base(props)
        {
            Scope = (Construct?)props.Arguments[0];
            Id = (string)props.Arguments[1]!;
        }

        protected Construct(ByRefValue reference) : base(reference) => Id = "";

        internal Construct? Scope { get; }

        internal string Id { get; }
    }
}
