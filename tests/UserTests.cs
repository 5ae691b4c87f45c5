using System.IO;
using System.Linq;
using System.Windows.Forms;
using Valvito.CommonLogic;
using Valvito.CommonLogic.BusinessObjects;
using Valvito.User;
using Xunit;

namespace Valvito.Tests
{
    public class UserTests
    {
        private static readonly string StandardBase = Path.Combine("..", "..", "..", "Knowledge", "SimpleBase_simp.xml");

        [Fact]
        public void StartListsTheStandardBasesConditionsAndCompetences()
        {
            Base standard = DataMapper.LoadBaseFromXml(StandardBase);
            using (FormDriver user = new FormDriver())
            {
                Assert.Equal(standard.ConditionList.Select(c => c.ID), user.Get<CheckedListBox>("listBoxPred").Items.Cast<Condition>().Select(c => c.ID));
                Assert.Equal(standard.ConditionList.Length, user.Get<CheckedListBox>("listBoxPost").Items.Count);
                Assert.Equal(standard.CompetenceList.Select(c => c.ID), user.Get<CheckedListBox>("checkedListBoxCompConstraints").Items.Cast<Competence>().Select(c => c.ID));
            }
        }

        [Theory]
        [InlineData("DepthFirstSearch")]
        [InlineData("BreadthFirstSearch")]
        [InlineData("BackwardSearch")]
        [InlineData("HeurSearch")]
        [InlineData("DijkstraSearch")]
        public void EachStrategyFindsAPlanFromOneToThree(string strategy)
        {
            using (FormDriver user = new FormDriver())
            {
                user.Choose(1, 3, strategy);
                user.Click("menuItemStart_Click");

                Assert.NotEmpty(user.Plans.Items);
                foreach (Plan plan in user.Plans.Items)
                {
                    Assert.Contains(plan.Tasks, task => task.PreConditions.Any(c => c.ID == 1));
                    Assert.Contains(plan.Tasks, task => task.PostConditions.Any(c => c.ID == 3));
                }
            }
        }

        [Fact]
        public void ExpertsOkRecordsTheEnteredCostAndDuration()
        {
            Task task = DataMapper.LoadBaseFromXml(StandardBase).GetTaskById(1);
            FormDriver.Answer(DialogResult.OK, 1600, 36);
            using (ExpertForm dialog = new ExpertForm(task))
            {
                Assert.Equal(DialogResult.OK, dialog.ShowDialog());
            }
            Assert.Contains(task.Cost, pair => pair.Value == 1600 && pair.Count == 1);
            Assert.Contains(task.Time, pair => pair.Value == 36 && pair.Count == 1);
        }
    }
}
