using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using Valvito.CommonLogic;
using Valvito.CommonLogic.BusinessObjects;
using Valvito.User;
using Valvito.User.Keepers;
using Xunit;

namespace Valvito.Tests
{
    public class UserTests
    {
        internal static readonly string StandardBase = Path.Combine("..", "..", "..", "Knowledge", "SimpleBase_simp.xml");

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
            using (ExpertForm dialog = new ExpertForm(task))
            {
                dialog.Shown += (sender, e) => FormDriver.Answer(dialog, DialogResult.OK, 1600, 36);
                Assert.Equal(DialogResult.OK, dialog.ShowDialog());
            }
            Assert.Contains(task.Cost, pair => pair.Value == 1600 && pair.Count == 1);
            Assert.Contains(task.Time, pair => pair.Value == 36 && pair.Count == 1);
        }
    
        [Fact]
        public void TasksAreConfirmedInOrderHidingAndRestoringTheOtherPlans()
        {
            using (FormDriver user = new FormDriver())
            {
                user.Choose(1, 3, "BackwardSearch");
                user.Click("menuItemStart_Click");
                Assert.Equal(2, user.Plans.Items.Count);
                user.Plans.SelectedIndex = 0;
                Label cost = user.Get<Label>("lblCostVal");
                Assert.Equal("3600", cost.Text);

                Assert.False(user.ClickTask(1));
                Assert.True(user.ClickTask(0, DialogResult.Cancel));
                Assert.Empty(user.Tasks.CheckedItems);
                Assert.Equal(2, user.Plans.Items.Count);

                Assert.True(user.ClickTask(0, DialogResult.OK, 2400, 30));
                Assert.True(user.ClickTask(1, DialogResult.OK, 1600, 50));
                Assert.Equal(2, user.Tasks.CheckedItems.Count);
                Assert.Single(user.Plans.Items);
                user.Click("listBoxPlans_SelectedIndexChanged");
                Assert.Equal("3925", cost.Text);

                user.ClickTask(0);
                Assert.Equal(2, user.Tasks.CheckedItems.Count);
                user.ClickTask(1);
                user.ClickTask(0);
                Assert.Empty(user.Tasks.CheckedItems);
                Assert.Equal(2, user.Plans.Items.Count);
            }
        }

        [Fact]
        public void OpenListsTheChosenBaseAndExitSavesTheRecordedValuesToIt()
        {
            byte[] standard = File.ReadAllBytes(StandardBase);
            string copy = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName() + ".xml");
            File.WriteAllText(copy, File.ReadAllText(StandardBase).Replace("Техническое задание утверждено", "ТЗ подписано"));
            using (FormDriver user = new FormDriver())
            {
                user.Open(copy);
                Assert.Equal("1: ТЗ подписано", user.Get<CheckedListBox>("listBoxPred").Items[0].ToString());
                user.Get<NumericUpDown>("numCostConst").Value = 10000;
                user.Get<NumericUpDown>("numTimeConst").Value = 10000;
                user.Choose(1, 3, "BackwardSearch");
                user.Click("menuItemStart_Click");
                user.Plans.SelectedIndex = 0;
                user.ClickTask(0, DialogResult.OK, 2000, 30);
                user.Click("ExitMenuItem_Click");
            }
            Task saved = DataMapper.LoadBaseFromXml(copy).GetTaskById(3);
            Assert.Contains(saved.Cost, pair => pair.Value == 2000 && pair.Count == 2);
            Assert.Equal(2000, saved.PDCost.Expectancy);
            Assert.Contains(saved.Time, pair => pair.Value == 30 && pair.Count == 1);
            File.Delete(copy);
            byte[] after = File.ReadAllBytes(StandardBase);
            File.WriteAllBytes(StandardBase, standard);
            Assert.Equal(standard, after);
        }
    
        [Fact]
        public void SteppingLogsEachTaskOfEachPlanOnceFromThePreconditionsAndStartsAgain()
        {
            BasicK.flagALG = null;
            using (FormDriver user = new FormDriver())
            {
                user.Choose(1, 3, "BackwardSearch");
                ToolStripMenuItem start = user.Get<ToolStripMenuItem>("menuItemStart");

                user.Click("MenuItemStepping_Click");
                Assert.False(start.Enabled);
                List<Plan> plans = user.Get<List<Plan>>("formListPlan");
                Assert.Equal(2, plans.Count);
                int steps = plans.Sum(plan => plan.Tasks.Count);
                for (int i = 1; i < steps; i++)
                    user.Click("MenuItemStepping_Click");

                string[] entries = user.LogText.Split(new[] { "Текущее состояние\n" }, StringSplitOptions.None).Skip(1).ToArray();
                Assert.Equal(plans.SelectMany(plan => plan.Tasks).Select(task => task.Title),
                    entries.Select(entry => Regex.Match(entry, "После выполнения задачи (.*)").Groups[1].Value));
                string initial = "1: Техническое задание утверждено\nПосле";
                Assert.StartsWith(initial, entries[0]);
                Assert.StartsWith(initial, entries[plans[0].Tasks.Count]);

                user.Click("MenuItemStepping_Click");
                Assert.True(start.Enabled);
                user.Click("MenuItemStepping_Click");
                Assert.Single(Regex.Matches(user.LogText, "После выполнения задачи"));
            }
        }

        [Fact]
        public void HeurSearchThatCantReachTheGoalSaysSoInTheLog()
        {
            using (FormDriver user = new FormDriver())
            {
                user.Choose(1, 3, "HeurSearch");
                user.Get<CheckedListBox>("checkedListBoxCompConstraints").SetItemChecked(2, false);
                user.Click("menuItemStart_Click");

                Assert.Empty(user.Plans.Items);
                Assert.StartsWith("При заданных условиях целей достичь невозможно", user.LogText);
            }
        }
    }
}
