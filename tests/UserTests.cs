/*
 * Drives the user form through FormDriver, and calls the search keepers directly on small bases
 * built by Chain. Form tests start from the base the form loads itself, pick preconditions, goals,
 * competences and a strategy, then press Start or Stepping and read the plans list, labels and
 * log. The strategy lives in the static BasicK.flagALG, which all keepers share, and tests in the
 * assembly run one at a time.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using Valvito.CommonLogic;
using Valvito.CommonLogic.BusinessObjects;
using Valvito.CommonLogic.BusinessObjects.Probability;
using Valvito.User;
using Valvito.User.Keepers;
using Xunit;

namespace Valvito.Tests
{
    public class UserTests
    {
        internal static readonly string StandardBase = Path.Combine("..", "..", "..", "Knowledge", "SimpleBase_simp.xml");

        /// <summary>
        /// A base of conditions 1 to 5 with a task for each "preconditions>postconditions" entry,
        /// numbered from 1, each costing 100 and lasting 10.
        /// </summary>
        private static Base Chain(params string[] tasks)
        {
            Base chain = new Base { ConditionList = Enumerable.Range(1, 5).Select(id => new Condition { ID = id }).ToArray() };
            // Example: Chain(">2", "5>2", "2>3") gives task 1 needing nothing and giving 2, task 2
            // needing 5 and giving 2, and task 3 needing 2 and giving 3; an entry without '>'
            // throws IndexOutOfRangeException.
            chain.TaskList = tasks.Select((task, i) => new Task { ID = i + 1, startConditions = Ids(task.Split('>')[0]).ToArray(),
                finishConditions = Ids(task.Split('>')[1]).ToArray(), Cost = new[] { new Pair(100) }, Time = new[] { new Pair(10) } }).ToArray();
            return chain;
        }

        /// <summary>
        /// Empty pieces are dropped, so "" gives an empty list and "4,2" gives conditions 4 then 2;
        /// each call makes new Condition objects that share only their IDs with the base's.
        /// </summary>
        private static List<Condition> Ids(string ids) =>
            ids.Split(',').Where(id => id != "").Select(id => new Condition { ID = int.Parse(id) }).ToList();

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
                    // Every listed plan must hold a task needing condition 1 and a task giving
                    // condition 3.
                    Assert.Contains(plan.Tasks, task => task.PreConditions.Any(c => c.ID == 1));
                    Assert.Contains(plan.Tasks, task => task.PostConditions.Any(c => c.ID == 3));
                }
            }
        }

        [Theory]
        [InlineData(3650, 10000, "--3--1--2")]
        [InlineData(10000, 80, "--4--1")]
        public void StartListsOnlyThePlansWithinTheCostAndTimeLimits(int cost, int time, string plan)
        {
            using (FormDriver user = new FormDriver())
            {
                user.Choose(1, 3, "BackwardSearch");
                // Both limits are set before Start. A title lists the plan's task IDs, each after
                // "--", and each row's limit lets through only one of the two plans that
                // BackwardSearch finds from 1 to 3.
                user.Get<NumericUpDown>("numCostConst").Value = cost;
                user.Get<NumericUpDown>("numTimeConst").Value = time;
                user.Click("menuItemStart_Click");

                Assert.Equal(new[] { plan }, user.Plans.Items.Cast<Plan>().Select(found => found.Title));
            }
        }

        /// <summary>
        /// From 1 and 4, task 1 gives 2 and task 4 goes on from it; task 3 would need the older 4.
        /// </summary>
        [Theory]
        [InlineData("listBoxPred", 4, 3, "--1--4")]
        [InlineData("listBoxPost", 4, 2, "--1--4--2")]
        public void DepthFirstSearchFollowsTheNewestConditionsToEveryGoal(string list, int id, int goal, string plan)
        {
            using (FormDriver user = new FormDriver())
            {
                user.Choose(1, goal, "DepthFirstSearch");
                // Condition 4 is checked as a second precondition in the first row and as a second
                // goal in the second.
                FormDriver.Check(user.Get<CheckedListBox>(list), id);
                user.Click("menuItemStart_Click");

                Assert.Equal(new[] { plan }, user.Plans.Items.Cast<Plan>().Select(found => found.Title));
            }
        }

        [Fact]
        public void DijkstraSearchTriesEachTaskThatGivesANeededCondition()
        {
            // Task 2 needs 5, which no task gives, so only task 1 can give 2; task 3 then turns 2
            // into 3, and the one plan is tasks 1 and 3.
            Base chain = Chain(">2", "5>2", "2>3");

            List<Plan> plans = new KeeperDijkstra(chain).Search(new List<Task>(chain.AvailableTasks), Ids("1"), Ids("3"));

            Assert.Equal(new[] { "--1--3" }, plans.Select(found => found.Title));
        }

        [Fact]
        public void HeurSearchEndsWhenTwoTasksFeedEachOther()
        {
            // Task 1 needs 4 and gives 5, and task 2 needs 5 and gives 4 and 2; from condition 1
            // neither can start, so the search must end with no plan.
            Base chain = Chain("4>5", "5>4,2");

            Assert.Empty(new HeurKeeper(chain).Search(new List<Task>(chain.AvailableTasks), Ids("1"), Ids("2")));
        }

        [Theory]
        [InlineData("BackwardSearch", ">3", "1>3", "--3--2", ">1", "1>2", "2>3")]
        [InlineData("BreadthFirstSearch", "1,2>3", ">1", "--3", "1>5", ">5", ">1")]
        public void ASecondSearchOnTheSameKeeperFindsWhatAFirstWould(string strategy, string first, string second, string plan, params string[] tasks)
        {
            // Row 1: tasks >1, 1>2 and 2>3; from 1 to 3 the backward plan is task 3, then task 2.
            // Row 2: tasks 1>5, >5 and >1; the first search asks for 3 from 1 and 2, which no task
            // gives, and the second asks for 1 from nothing, which task 3 gives.
            Base chain = Chain(tasks);
            BasicK keeper = new BasicK(chain);
            BasicK.flagALG = strategy;

            // The first result is dropped; this search only leaves whatever state the keeper keeps
            // between calls.
            keeper.Search(new List<Task>(chain.AvailableTasks), Ids(first.Split('>')[0]), Ids(first.Split('>')[1]));
            List<Plan> plans = keeper.Search(new List<Task>(chain.AvailableTasks), Ids(second.Split('>')[0]), Ids(second.Split('>')[1]));

            Assert.Equal(new[] { plan }, plans.Select(found => found.Title));
        }

        [Fact]
        public void ExpertsOkRecordsTheEnteredCostAndDuration()
        {
            Task task = DataMapper.LoadBaseFromXml(StandardBase).GetTaskById(1);
            using (ExpertForm dialog = new ExpertForm(task))
            {
                // ShowDialog blocks until the dialog closes, so the answer is given from the Shown
                // event; OK's DialogResult then closes the dialog.
                dialog.Shown += (sender, e) => FormDriver.Answer(dialog, DialogResult.OK, 1600, 36);
                Assert.Equal(DialogResult.OK, dialog.ShowDialog());
            }
            // Task 1 had no cost of 1600 before, so the new pair has count 1.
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
                // The selected plan's cost as shown before any task is confirmed.
                Assert.Equal("3600", cost.Text);

                // Clicking the second task first opens no dialog, because tasks are confirmed in
                // plan order; Cancel then leaves the first task unchecked and both plans listed.
                Assert.False(user.ClickTask(1));
                Assert.True(user.ClickTask(0, DialogResult.Cancel));
                Assert.Empty(user.Tasks.CheckedItems);
                Assert.Equal(2, user.Plans.Items.Count);

                Assert.True(user.ClickTask(0, DialogResult.OK, 2400, 30));
                Assert.True(user.ClickTask(1, DialogResult.OK, 1600, 50));
                Assert.Equal(2, user.Tasks.CheckedItems.Count);
                // Confirming both tasks hides the plan that was not selected.
                Assert.Single(user.Plans.Items);
                // The handler is called by hand to refresh the labels; 3925 reflects the costs
                // recorded through the dialogs.
                user.Click("listBoxPlans_SelectedIndexChanged");
                Assert.Equal("3925", cost.Text);

                // The first task can't be unchecked while a later one is checked; unchecking goes
                // from the last task back, and emptying the plan brings the other plan back.
                user.ClickTask(0);
                Assert.Equal(2, user.Tasks.CheckedItems.Count);
                user.ClickTask(1);
                user.ClickTask(0);
                Assert.Empty(user.Tasks.CheckedItems);
                Assert.Equal(2, user.Plans.Items.Count);
            }
        }

        [Fact]
        public void UncheckingATaskRestoresOnlyThePlansOfTheLastSearch()
        {
            using (FormDriver user = new FormDriver())
            {
                user.Choose(1, 3, "BackwardSearch");
                user.Click("menuItemStart_Click");
                // Start is pressed twice, and unchecking must bring back only the two plans of the
                // second search, not four.
                user.Click("menuItemStart_Click");
                user.Plans.SelectedIndex = 0;

                user.ClickTask(0, DialogResult.OK, 1000, 40);
                Assert.Single(user.Plans.Items);
                user.ClickTask(0);
                Assert.Equal(2, user.Plans.Items.Count);
            }
        }

        [Theory]
        [InlineData("ExitMenuItem_Click")]
        [InlineData(null)]
        public void OpenListsTheChosenBaseAndExitOrClosingSavesTheRecordedValuesToIt(string exit)
        {
            byte[] standard = File.ReadAllBytes(StandardBase);
            string copy = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName() + ".xml");
            // A condition and a competence are renamed in the copy, so the lists show that the
            // copy, not the standard base, was loaded.
            File.WriteAllText(copy, File.ReadAllText(StandardBase).Replace("Техническое задание утверждено", "ТЗ подписано").Replace("Снабжение", "Закупки"));
            using (FormDriver user = new FormDriver())
            {
                user.Open(copy);
                Assert.Equal("1: ТЗ подписано", user.Get<CheckedListBox>("listBoxPred").Items[0].ToString());
                Assert.Equal(new[] { "1: Проектирование", "2: Закупки", "3: Производство" },
                    user.Get<CheckedListBox>("checkedListBoxCompConstraints").Items.Cast<Competence>().Select(c => c.ToString()));
                user.Get<NumericUpDown>("numCostConst").Value = 10000;
                user.Get<NumericUpDown>("numTimeConst").Value = 10000;
                user.Choose(1, 3, "BackwardSearch");
                user.Click("menuItemStart_Click");
                user.Plans.SelectedIndex = 0;
                user.ClickTask(0, DialogResult.OK, 2000, 30);
                if (exit != null)
                    user.Click(exit);
                else
                {
                    // The form is shown first so that closing goes through a shown window, as a
                    // user's close would.
                    user.Form.Show();
                    user.Form.Close();
                }
            }
            byte[] after = File.ReadAllBytes(StandardBase);
            // The standard base is put back before any assert, so a failure can't leave it
            // changed; the last assert requires that saving touched only the opened copy.
            File.WriteAllBytes(StandardBase, standard);
            Task saved = DataMapper.LoadBaseFromXml(copy).GetTaskById(3);
            File.Delete(copy);
            Assert.Contains(saved.Cost, pair => pair.Value == 2000 && pair.Count == 2);
            Assert.Equal(2000, saved.PDCost.Expectancy);
            Assert.Contains(saved.Time, pair => pair.Value == 30 && pair.Count == 1);
            Assert.Equal(standard, after);
        }
    
        [Fact]
        public void SteppingLogsEachTaskOfEachPlanOnceFromThePreconditionsAndStartsAgain()
        {
            // flagALG is static and other tests set it; this test starts with it cleared.
            BasicK.flagALG = null;
            using (FormDriver user = new FormDriver())
            {
                user.Choose(1, 3, "BackwardSearch");
                ToolStripMenuItem start = user.Get<ToolStripMenuItem>("menuItemStart");

                user.Click("MenuItemStepping_Click");
                // The first Stepping click builds the plans and turns Start off until stepping is
                // over.
                Assert.False(start.Enabled);
                List<Plan> plans = user.Get<List<Plan>>("formListPlan");
                Assert.Equal(2, plans.Count);
                int steps = plans.Sum(plan => plan.Tasks.Count);
                // One click per task over all plans; the first click was made above, so the loop
                // starts at 1.
                for (int i = 1; i < steps; i++)
                    user.Click("MenuItemStepping_Click");

                // Each step's entry follows this header, and Skip(1) drops the text before the
                // first one.
                string[] entries = user.LogText.Split(new[] { "Текущее состояние\n" }, StringSplitOptions.None).Skip(1).ToArray();
                Assert.Equal(plans.SelectMany(plan => plan.Tasks).Select(task => task.Title),
                    entries.Select(entry => Regex.Match(entry, "После выполнения задачи (.*)").Groups[1].Value));
                string initial = "1: Техническое задание утверждено\nПосле";
                Assert.StartsWith(initial, entries[0]);
                // entries[plans[0].Tasks.Count] is the first step of the second plan, which must
                // again begin from condition 1 alone.
                Assert.StartsWith(initial, entries[plans[0].Tasks.Count]);

                // One click past the last step turns Start back on; the next click begins stepping
                // anew, and the log then holds a single step.
                user.Click("MenuItemStepping_Click");
                Assert.True(start.Enabled);
                user.Click("MenuItemStepping_Click");
                Assert.Single(Regex.Matches(user.LogText, "После выполнения задачи"));
            }
        }

        [Theory]
        [InlineData("HeurSearch", "menuItemStart_Click")]
        [InlineData("BackwardSearch", "MenuItemStepping_Click")]
        public void ASearchThatCantReachTheGoalSaysSoInTheLogAndLeavesStartOn(string strategy, string handler)
        {
            using (FormDriver user = new FormDriver())
            {
                user.Choose(1, 3, strategy);
                // Unchecking the third competence leaves condition 3 unreachable from condition 1.
                user.Get<CheckedListBox>("checkedListBoxCompConstraints").SetItemChecked(2, false);
                user.Click(handler);

                Assert.Empty(user.Plans.Items);
                Assert.StartsWith("При заданных условиях целей достичь невозможно", user.LogText);
                Assert.True(user.Get<ToolStripMenuItem>("menuItemStart").Enabled);
            }
        }
    }
}
