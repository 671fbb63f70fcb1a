// Stand-in for the Sp.Agent licence agent: how an agent context and a product's context are had.
// It can install no licence, so no product context ever holds a valid one.
using System.Collections.Generic;
using System.Linq;
using Sp.Agent.Licensing;

namespace Sp.Agent.Configuration
{
    /// <summary>The agent of one licensing permutation.</summary>
    public interface IAgentContext
    {
        IProductContext ProductContextFor(string productName, string productVersion);
    }

    /// <summary>Licensing of one product version.</summary>
    public interface IProductContext
    {
        IProductLicenses Licenses { get; }
    }

    /// <summary>Gives the agent context of a permutation.</summary>
    public static class AgentContext
    {
        public static IAgentContext For(string permutationShortCode)
        {
            return new NoLicenceContext();
        }

        /// <summary>An agent without licence store: each of its products has no valid licence.</summary>
        private class NoLicenceContext : IAgentContext, IProductContext, IProductLicenses
        {
            public IProductLicenses Licenses => this;

            public IProductContext ProductContextFor(string productName, string productVersion)
            {
                return this;
            }

            public IEnumerable<ILicense> Valid()
            {
                return Enumerable.Empty<ILicense>();
            }
        }
    }
}

namespace Sp.Agent.Licensing
{
    /// <summary>The licences of a product.</summary>
    public interface IProductLicenses
    {
        /// <summary>The installed licences that are valid now.</summary>
        IEnumerable<ILicense> Valid();
    }

    /// <summary>An installed licence.</summary>
    public interface ILicense
    {
    }
}
