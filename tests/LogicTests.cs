/*
 * Tests the business objects on their own: a task's cost records and expectancy, task and
 * condition evaluation, and the queue's text. Each test loads the standard base afresh, so
 * recorded values don't carry over between tests.
 */
using System.Collections.Generic;
using System.Linq;
using Valvito.CommonLogic;
using Valvito.CommonLogic.BusinessObjects;
using Valvito.CommonLogic.Business_Objects.Graph;
using Xunit;

namespace Valvito.Tests
{
    public class LogicTests
    {
        /// <summary>
        /// Task 1 of the standard base costs 1000, 1100 and 1200 once each, expected 1100.
        /// </summary>
        [Theory]
        [InlineData(1000, 2, 1075)]
        [InlineData(1600, 1, 1225)]
        public void ARecordedCostIsCountedInTheTasksCostAndExpectancy(double recorded, int count, double expectancy)
        {
            Task task = DataMapper.LoadBaseFromXml(UserTests.StandardBase).GetTaskById(1);
            Assert.Equal(1100, task.PDCost.Expectancy);

            // First row: 1000 becomes count 2 of four records, so the expectancy is (2·1000 + 1100
            // + 1200) / 4 = 1075; the second row adds 1600 once, giving (1000 + 1100 + 1200 +
            // 1600) / 4 = 1225.
            task.AddNewCost(recorded);

            Assert.Equal(count, task.Cost.Single(pair => pair.Value == recorded).Count);
            Assert.Equal(4, task.Cost.Sum(pair => pair.Count));
            Assert.Equal(expectancy, task.PDCost.Expectancy);
        }

        [Fact]
        public void ARecordedCostIsCountedWithTheBasesResultsBeforeAnyRead()
        {
            Task task = DataMapper.LoadBaseFromXml(UserTests.StandardBase).GetTaskById(1);

            // PDCost is not read before the record here, so 1075 shows that the base's three
            // results are counted with the new one.
            task.AddNewCost(1000);

            Assert.Equal(1075, task.PDCost.Expectancy);
        }

        [Fact]
        public void ATaskWithoutFinishConditionsProducesNoGoal()
        {
            Task task = new Task();

            task.Evaluate(new List<Condition> { new Condition { ID = 3 } });

            Assert.Equal(0, task.Value);
        }

        /// <summary>
        /// Condition 3 of the standard base is produced by tasks 3 and 4.
        /// </summary>
        [Fact]
        public void AConditionCountsEachProducingTaskOnce()
        {
            Base standard = DataMapper.LoadBaseFromXml(UserTests.StandardBase);
            Condition produced = standard.GetConditionById(3);
            produced.Evaluate(standard.AvailableTasks);
            // Evaluating twice checks that repeating the call does not count tasks 3 and 4 a
            // second time.
            produced.Evaluate(standard.AvailableTasks);

            produced.Done(standard.AvailableTasks);
            Assert.Equal(-0.5, standard.GetTaskById(3).Value);

            Condition copy = standard.GetTaskById(4).PostConditions[0];
            // Task 4's postcondition with ID 3 is re-evaluated; both it and the base's condition 3
            // must end at accessibility 1.
            copy.ReEvaluate(standard.GetTaskById(4));
            Assert.Equal(1, copy.Accessibility);
            Assert.Equal(1, produced.Accessibility);
        }

        [Fact]
        public void TheQueueWritesItsStates()
        {
            PriorityQueue queue = new PriorityQueue();
            queue.Enqueue(new State(new List<Condition> { new Condition { ID = 3 } }, 1.0, null, null));

            // A queue holding one state with goal condition 3 must print exactly this text.
            Assert.Equal("State:3- ", queue.ToString());
        }
    }
}
