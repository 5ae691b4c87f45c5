/*
 * Checks the analyzer's timing runs, which take the strategy from the static BasicK.flagALG and
 * leave the first plan's time in the static BasicK.firstResult. The analyzer's private fields are
 * read through reflection.
 */
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using System.Reflection;
using Valvito.CommonLogic;
using Valvito.CommonLogic.BusinessObjects;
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

            // double.Epsilon is the smallest positive double, so the time must be above zero and
            // no longer than the whole call took.
            Assert.InRange(BasicK.firstResult, double.Epsilon, whole.Elapsed.TotalSeconds);
        }

        [Fact]
        public void EveryExportedTimingIsAMeasuredOne()
        {
            Program analyzer = new Program();
            BasicK.flagALG = "DepthFirstSearch";

            // Each value is read as a double, and none of them may be zero.
            Assert.DoesNotContain(0.0, analyzer.TimeCalculation().Cast<double>());
            Assert.DoesNotContain(0.0, analyzer.TimeCalculationHeur(true).Cast<double>());
        }

        [Fact]
        public void DijkstraTimingLeavesTheGoalForTheNextSearch()
        {
            Program analyzer = new Program();
            analyzer.TimeCalculationHeur(false);

            List<Condition> goals = Field<List<Condition>>(analyzer, "activePostConditions");
            List<Plan> plans = new KeeperDijkstra(Field<Base>(analyzer, "currentBase"))
                .Search(Field<Base>(analyzer, "currentBase").AvailableTasks, Field<List<Condition>>(analyzer, "activePreConditions"), goals);

            // After the timing run the goal list must still hold only condition 3, and a new
            // Dijkstra search over the same lists must still find plans.
            Assert.Equal(new[] { 3 }, goals.Select(c => c.ID));
            Assert.NotEmpty(plans);
        }

        private static T Field<T>(Program analyzer, string name) =>
            (T)typeof(Program).GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(analyzer);
    }
}
