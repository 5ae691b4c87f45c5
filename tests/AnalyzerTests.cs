using System.Diagnostics;
using Valvito.Analyzer;
using Valvito.User.Keepers;
using Xunit;

namespace Valvito.Tests
{
    public class AnalyzerTests
    {
        [Fact]
        public void FirstPlanTimeIsMeasuredFromTheStartOfTheSearches()
        {
            Program analyzer = new Program();
            BasicK.flagALG = "DepthFirstSearch";
            Stopwatch whole = Stopwatch.StartNew();

            analyzer.TimeCalculation();

            Assert.InRange(BasicK.firstResult, double.Epsilon, whole.Elapsed.TotalSeconds);
        }
    }
}
