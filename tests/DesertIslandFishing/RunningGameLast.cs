using System.Collections.Generic;
using System.Linq;
using Xunit;
using Xunit.Abstractions;

[assembly: TestCollectionOrderer("Tests.DesertIslandFishing.RunningGameLast", "Tests")]

namespace Tests.DesertIslandFishing
{
    /// <summary>
    /// The running game changes the engine's screen globals for good, so its collection runs after all others.
    /// </summary>
    public class RunningGameLast : ITestCollectionOrderer
    {
        public IEnumerable<ITestCollection> OrderTestCollections(IEnumerable<ITestCollection> testCollections)
        {
            return testCollections.OrderBy(c => c.DisplayName.Contains("Running game") ? 1 : 0);
        }
    }
}
