using System.Linq;
using Valvito.CommonLogic;
using Valvito.CommonLogic.BusinessObjects;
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

            task.AddNewCost(recorded);

            Assert.Equal(count, task.Cost.Single(pair => pair.Value == recorded).Count);
            Assert.Equal(4, task.Cost.Sum(pair => pair.Count));
            Assert.Equal(expectancy, task.PDCost.Expectancy);
        }
    }
}
