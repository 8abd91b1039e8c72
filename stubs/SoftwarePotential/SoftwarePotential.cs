// Stand-in for the Software Potential licensing client (Sp.Agent, Slps.Engine), a licence server that
// can't be had here. It always refuses: every feature check throws NotLicensedException. No key,
// setting or switch makes it grant.
using System;
using System.Collections.Generic;

namespace Sp.Agent.Execution
{
    public class NotLicensedException : Exception
    {
        public NotLicensedException(string feature)
            : base("Feature " + feature + " is not licensed.")
        {
        }
    }
}

namespace Sp.Agent
{
    public static class SpAgent
    {
        public static AgentConfiguration Configuration { get; } = new AgentConfiguration();

        public static DistributedLicensing Distributed { get; } = new DistributedLicensing();
    }

    public class AgentConfiguration
    {
        public void VerifyStoresInitialized()
        {
        }
    }

    public class DistributedLicensing
    {
        public void Acquire(Func<ISet<string>[], IEnumerable<string>> selectFeatures)
        {
        }
    }
}

namespace Slps.Engine.Execution.Internal
{
    public static class ExecutionServices
    {
        public static object ExecuteMethod(object instance, string featureId, string productId, object[] arguments, object typeArguments, object state)
        {
            throw new Sp.Agent.Execution.NotLicensedException(featureId);
        }
    }
}
