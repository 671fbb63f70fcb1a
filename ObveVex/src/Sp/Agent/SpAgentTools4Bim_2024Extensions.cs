/*
 * Wraps ProductContextFor with a fixed product name and version string.
 */
using Sp.Agent.Configuration;

namespace Sp.Agent
{
    internal static class SpAgentTools4Bim_2024Extensions
    {
        /// <summary>
        /// Callers pass no arguments; both values are hardcoded.
        /// </summary>
        public static IProductContext CreateTools4Bim_2024ProductContext(this IAgentContext that) => that.ProductContextFor("TOOLS 4 BIM", "2024");
    }
}
