/*
 * Drives the user-mode window. At construction it loads an XML knowledge base, lists its
 * conditions and competences in checked lists and binds the log to the rich text box. СТАРТ! and
 * Stepping each copy the checked preconditions, goals and competences into the active lists,
 * filter the base's tasks by competence, run a keeper's search and drop plans over the cost or
 * time limit. СТАРТ! lists every remaining plan at once, while Stepping analyses one task per
 * click. Checking a plan's tasks in order, each confirmed in ExpertForm, narrows the plan list,
 * and unchecking widens it again. Any change to a task's check marks the base for saving, which
 * happens on Открыть, Выход or closing.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;
using Valvito.CommonLogic;
using Valvito.CommonLogic.BusinessObjects;
using Valvito.User.Keepers;
using Valvito.User.Properties;
namespace Valvito.User
{
    public partial class FormUser : Form
    {
        private Base currentBase = null;
        /// <summary>
        /// File that SaveBase writes to. It changes only when a file is opened through Открыть, not
        /// when the constructor loads its base.
        /// </summary>
        private string currentPath = Resources.DefaultBasePath;
        private List<Condition> activePreConditions = new List<Condition>();
        private List<Condition> activePostConditions = new List<Condition>();
        private List<Competence> activeCompetences = new List<Competence>();
        /// <summary>
        /// Every plan from the last СТАРТ! search, in search order. deletePlan only removes plans
        /// from listBoxPlans and never from this list, so restorePlan can put them back.
        /// </summary>
        private List<Plan> activeResults = new List<Plan>();
        /// <summary>
        /// Set by any check change on listBoxTasks, including one that ItemCheckHandler then
        /// refuses. Cleared only by a SaveBase call that actually writes.
        /// </summary>
        private bool needBeSaved = false;

        public FormUser()
        {
            InitializeComponent();
            // The knowledge base path is built from the working directory by dropping its last
            // three segments. Example: "C:\Valvito\Valvito.User\bin\Debug" gives 5 items, so 2 are kept,
            // which yields "C:\Valvito\Knowledge\SimpleBase_simp.xml".
            string path=System.Environment.CurrentDirectory;
            string[] pathItems = path.Split(new char[] { Path.DirectorySeparatorChar });
            string basePath = "\\Knowledge\\SimpleBase_simp.xml";
            // With exactly three segments nothing is kept, and the path begins with the separator.
            int SplitIndex = pathItems.Length - 3;
            string[] FileNameItems = new string[SplitIndex];
            for (int i=0; i<SplitIndex;i++)
            {
                FileNameItems[i] = pathItems[i];
            }
            string baseDirectory = string.Join("\\", FileNameItems);
            string fullBasePath = baseDirectory + basePath;
            // LoadBase throws if the file is absent, and nothing here catches it, so the form
            // cannot be constructed without the base. It must come before ListBaseItems, which
            // reads currentBase.
            currentBase = LoadBase(fullBasePath);
            ListBaseItems();
            Log.CreateLog(rTextBoxProjLog);
        }

        /// <summary>
        /// Lists the conditions and competences of currentBase, at start and after Открыть.
        /// </summary>
        private void ListBaseItems()
        {
            // Appends without clearing, so a caller that reloads must empty the three lists first,
            // as OpnFileMenuItem_Click does through ClearCurrentLists. Each condition goes into
            // both lists, so the same object can be a precondition and a goal.
            Condition[] conditions = currentBase.ConditionList;
            foreach (Condition currentCondition in conditions)
            {
                listBoxPred.Items.Add(currentCondition);
                listBoxPost.Items.Add(currentCondition);
            }
            foreach (Competence currentCompetence in currentBase.AvailableCompetences)
            {
                checkedListBoxCompConstraints.Items.Add(currentCompetence);
            }
        }

        private Base LoadBase(string basePath)
        {
            // Both an empty path and a missing file end in this exception, and its message is what
            // OpnFileMenuItem_Click shows to the user.
            if (basePath == string.Empty || !File.Exists(basePath))
                throw new NullReferenceException("Файл XML-базы не найден. Путь: " + basePath);
            return DataMapper.LoadBaseFromXml(basePath);
        }

        private bool SaveBase(string basePath)
        {
            // Only an existing file is overwritten. On false the flag stays set, and no caller in
            // this file reads the result.
            if (basePath == string.Empty || !File.Exists(basePath))
                return false;
            DataMapper.SaveBaseToXml(basePath, currentBase);
            needBeSaved = false;
            return true;
        }

        private void menuItemStart_Click(object sender, EventArgs e)
        {
            if (CheckInput())
            {
                // Copies the checked items before the search and empties the plan list and log, so
                // a new run does not mix with the last one.
                InitAll();
                double costLimit = double.Parse(numCostConst.Value.ToString());
                double timeLimit = double.Parse(numTimeConst.Value.ToString());
                IKeeper keeper;
                switch (selectALGcombo.SelectedItem.ToString())
                {
                    case "HeurSearch":
                        keeper=new HeurKeeper(currentBase);
                        break;
                    case "DijkstraSearch":
                        keeper = new KeeperDijkstra(currentBase);
                        break;
                    default:
                        keeper = new BasicK(currentBase);
                        // flagALG is static and set after construction, so it picks the strategy
                        // for every BasicK, Stepping's included. It holds the combo text, for
                        // example "BreadthFirstSearch".
                        BasicK.flagALG = selectALGcombo.SelectedItem.ToString();
                        break;
                }
                List<Task> filteredTasks = keeper.FilterByCompetences(activeCompetences, currentBase.AvailableTasks);
                List<Plan> stepForwardResult = keeper.Search(filteredTasks, activePreConditions, activePostConditions);
                // Plans over the cost or time limit are left out.
                stepForwardResult.RemoveAll(plan => plan.Cost > costLimit || plan.ExpectancyTime > timeLimit);
                // An empty result writes the failure message to the log and leaves the plan list
                // empty.
                if (StepForwardResultsExist(stepForwardResult))
                {
                    foreach (Plan plan in stepForwardResult)
                    {
                        listBoxPlans.Items.Add(plan);
                        activeResults.Add(plan);
                    }
                }
            }
        }

        private void OpnFileMenuItem_Click(object sender, EventArgs e)
        {
            // Pending changes are saved into the old file before currentPath moves to the new one.
            if (needBeSaved)
            {
                SaveBase(currentPath);
            }

            opnFileDialog = new OpenFileDialog();
            opnFileDialog.InitialDirectory = "C:\\Valvito\\Knowledge";
            opnFileDialog.Filter = "(*.xml)|*.xml|All files (*.*)|*.*";
            opnFileDialog.FilterIndex = 1;
            opnFileDialog.RestoreDirectory = true;

            if (opnFileDialog.ShowDialog() == DialogResult.OK)
            {
                try
                {
                    // The stream is opened only to check that the file can be read. It is closed
                    // at once, and LoadBase reads the file again by name.
                    Stream opened = opnFileDialog.OpenFile();
                    if (opened != null)
                    {
                        opened.Close();
                        currentPath = opnFileDialog.FileName;
                        currentBase = LoadBase(currentPath);
                        // Clearing must come before ListBaseItems, which appends. It also sets
                        // both limits to 0, so CheckInput refuses to start until the user enters
                        // new limits.
                        ClearCurrentLists();
                        UnLockConditionLists();
                        ListBaseItems();
                    }
                }
                catch (Exception ex)
                {
                    // Errors from opening or from LoadBase land here, so a bad file shows a
                    // message instead of closing the form.
                    MessageBox.Show(ex.Message);
                }
            }
        }

        private void LockConditionLists()
        {
            listBoxPred.Enabled = false;
            listBoxPost.Enabled = false;
        }

        private void UnLockConditionLists()
        {
            listBoxPred.Enabled = true;
            listBoxPost.Enabled = true;
        }

        private void ClearCurrentLists()
        {
            activePostConditions.Clear();
            activePreConditions.Clear();
            listBoxPred.Items.Clear();
            listBoxPost.Items.Clear();
            listBoxTasks.Items.Clear();
            listBoxPlans.Items.Clear();
            lblCostVal.Text=String.Empty;
            lblTimeVal.Text = String.Empty;
            panelPlanInfo.Text = string.Empty;
            rTextBoxProjLog.Text = string.Empty;
            numCostConst.Value = 0;
            numTimeConst.Value = 0;
            checkedListBoxCompConstraints.Items.Clear();
            activeResults.Clear();
        }

        /// <summary>
        /// Removes from the plan list every plan in activeResults that lacks the task at its
        /// selected position in listBoxTasks. The selected plan is never removed. IndexOf gives -1
        /// when a plan lacks the task. Example: with index 1, a plan holding the task at 1 stays,
        /// while a plan without it (-1) or holding it at 2 is removed.
        /// </summary>
        private void deletePlan(Task task)
        {
            Plan selectedPlan = listBoxPlans.SelectedItem as Plan;
            int index = listBoxTasks.SelectedIndex;

            foreach (Plan plan in activeResults)
            {
               if (plan.Tasks.IndexOf(task)!=index && plan!=selectedPlan) 
               {
                   listBoxPlans.Items.Remove(plan);
               } 
            } 
        }

        private void restorePlan(Task task)
        {
            Plan selectedPlan = listBoxPlans.SelectedItem as Plan;
            int index = listBoxTasks.SelectedIndex;

            foreach (Plan plan in activeResults)
            {
                // Uses the same position test as deletePlan. Plans put back are added at the end,
                // so the list order can differ from the search order.
                if (plan.Tasks.IndexOf(task) != index && !listBoxPlans.Items.Contains(plan))
                {
                    listBoxPlans.Items.Add(plan);
                }
            }
        }

        private void listBoxPlans_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Checked tasks survive the clearing, and Contains below prevents duplicates. The
            // confirmed tasks therefore stay at the top while the new plan's other tasks are added
            // after them.
            ClearTasks();
            Plan selectedPlan = listBoxPlans.SelectedItem as Plan;
            if (selectedPlan == null)
            {
                panelPlanInfo.Text = string.Empty;
                lblCostVal.Text = string.Empty;
                lblTimeVal.Text = string.Empty;
                return;
            }
            else
            {
                foreach (Task task in selectedPlan.Tasks)
                {
                    if (!listBoxTasks.Items.Contains(task))
                    {
                        listBoxTasks.Items.Add(task);
                    }
                }
                panelPlanInfo.Text = selectedPlan.Title;
                lblCostVal.Text = selectedPlan.Cost.ToString();
                lblTimeVal.Text = selectedPlan.ExpectancyTime.ToString();
            }
        }

        private void ClearTasks()
        {
            if (listBoxTasks.Items.Count > 0)
            {
                // The first item serves as the test because ItemCheckHandler keeps checked tasks
                // as a run from the top. If item 0 is unchecked, none is.
                if (!listBoxTasks.GetItemChecked(0))
                {
                    listBoxTasks.Items.Clear();
                }
                else
                {
                    // The items to drop are collected first, so that Items is not changed while it
                    // is being enumerated.
                    List<Task> tasksToRemove = new List<Task>();
                    foreach (Task task in listBoxTasks.Items)
                    {
                        if (!listBoxTasks.CheckedItems.Contains(task))
                            tasksToRemove.Add(task);
                    }
                    foreach (Task task in tasksToRemove)
                    {
                        listBoxTasks.Items.Remove(task);
                    }
                }
            }
        }

        private void ItemCheckHandler(object sender, ItemCheckEventArgs e)
        {
            needBeSaved = true;
            CheckedListBox currentCheckedList = sender as CheckedListBox;
            if(currentCheckedList==null)
                throw new NullReferenceException(); 

            // CurrentValue is the state before the click, so Unchecked means the user is checking
            // the item and Checked means unchecking it. Setting e.NewValue back to CurrentValue
            // refuses the change.
            switch (e.CurrentValue)
            {
                case CheckState.Unchecked:
                    int index;
                    // i stays fixed while index counts down, so only the item directly above is
                    // tested. An item can be checked only when the one above it is checked. Index
                    // 0 skips the test and goes straight to the dialog.
                    if ((index=currentCheckedList.SelectedIndex)>0)
                    {
                        int i = index - 1;
                        while (index >= 0)
                        {
                            if (currentCheckedList.GetItemCheckState(i) != CheckState.Checked)
                            {
                                e.NewValue = CheckState.Unchecked;
                                return;
                            }
                            index--;
                        }
                    }
                    ExpertForm form=new ExpertForm(currentCheckedList.SelectedItem as Task);
                    DialogResult response = form.ShowDialog();
                    // Cancelling the expert dialog leaves the task unchecked, and the plan list
                    // stays as it was.
                    if (response != DialogResult.OK)
                    { 
                        e.NewValue = CheckState.Unchecked;
                    }
                    else
                    {
                        needBeSaved = true;
                        deletePlan(currentCheckedList.SelectedItem as Task);
                    }
                    break;
                case CheckState.Checked:
                    // Mirrors the rule above: an item can be unchecked only when the one below it
                    // is not checked. Example: with 0, 1 and 2 checked, unchecking 1 is refused
                    // and unchecking 2 is allowed. The last item skips the test.
                    if ((index = currentCheckedList.SelectedIndex) < (currentCheckedList.Items.Count - 1))
                    {
                        int i = index + 1;
                        while (index < currentCheckedList.Items.Count)
                        {
                            if (currentCheckedList.GetItemCheckState(i) == CheckState.Checked)
                            {
                                e.NewValue = CheckState.Checked;
                                return;
                            }
                            index++;
                        }
                    }
                    restorePlan(currentCheckedList.SelectedItem as Task);
                    break;
                case CheckState.Indeterminate:
                    break;
                default:
                    break;
            }
        }

        private bool CheckInput()
        {
            // Preconditions may be left empty, but a goal, a competence, non-zero limits and an
            // algorithm are all required. The limits cannot go below 0, so non-zero means
            // positive.
            if (listBoxPost.CheckedItems.Count == 0 ||
                checkedListBoxCompConstraints.CheckedItems.Count == 0 ||
                double.Parse(numCostConst.Value.ToString()) == 0 ||
                double.Parse(numTimeConst.Value.ToString()) == 0 ||
                selectALGcombo.SelectedItem==null
                )
            {
                MessageBox.Show("Проверьте начальные условия");
                return false;
            }
            return true;
        }

        private void FormClosingHandler(object sender, FormClosingEventArgs e)
        {
            if (needBeSaved)
            {
                // Saves to the open file, as Exit does. After Exit the flag is already cleared.
                SaveBase(currentPath);
            }
        }

        private void ExitMenuItem_Click(object sender, EventArgs e)
        {
            if (needBeSaved)
            {
                SaveBase(currentPath);
            }
            // Close raises FormClosing. After a successful save the flag is already false there,
            // so there is no second write.
            Close();
            Dispose();
        }

        private void FormUser_Load(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Builds the active lists from the current checks. Tasks already in listBoxTasks are left
        /// in place.
        /// </summary>
        private void InitAll()
        {
            activePostConditions.Clear();
            activePreConditions.Clear();
            activeCompetences.Clear();
            activeResults.Clear();
            listBoxPlans.Items.Clear();
            rTextBoxProjLog.Clear();
            foreach (Condition condition in listBoxPred.CheckedItems)
            {
                activePreConditions.Add(condition);
            }
            foreach (Condition condition in listBoxPost.CheckedItems)
            {
                activePostConditions.Add(condition);
            }
            foreach (Competence competence in checkedListBoxCompConstraints.CheckedItems)
            {
                activeCompetences.Add(competence);
            }
        }

        /// <summary>
        /// Position of a Stepping session. Both at zero means no session is running, so the next
        /// Stepping click runs a new search.
        /// </summary>
        private int planCounter = 0;
        private int taskCounter = 0;

        private void MenuItemStepping_Click(object sender, EventArgs e)
        {
            if (taskCounter == 0 && planCounter == 0)
            {
                if (CheckInput())
                {
                    InitAll();
                    double costLimit = double.Parse(numCostConst.Value.ToString());
                    double timeLimit = double.Parse(numTimeConst.Value.ToString());
                    // Stepping always uses BasicK, with the strategy chosen in the combo as
                    // СТАРТ! sets it.
                    formKeeper = new BasicK(currentBase);
                    BasicK.flagALG = selectALGcombo.SelectedItem.ToString();
                    List<Task> filteredTasks = formKeeper.FilterByCompetences(activeCompetences, currentBase.AvailableTasks);
                    formListPlan = formKeeper.Search(filteredTasks, activePreConditions, activePostConditions);
                    formListPlan.RemoveAll(plan => plan.Cost > costLimit || plan.ExpectancyTime > timeLimit);
                    if (StepForwardResultsExist(formListPlan))
                    {
                        // СТАРТ! is disabled while a plan is being stepped. When no plan is found,
                        // the counters stay at zero, so the next click searches again.
                        menuItemStart.Enabled = false;
                        formKeeper.Analyzer(formListPlan[planCounter], taskCounter);
                        taskCounter++;
                    }
                }
            }
            else
            {
                // Each click analyses one task. After the last task of a plan, the next click
                // moves to the next plan and analyses its task 0, from the chosen preconditions.
                // After the last plan, it ends the session, and the click after it searches anew.
                if (taskCounter < formListPlan[planCounter].Tasks.Count)
                {
                    formKeeper.Analyzer(formListPlan[planCounter], taskCounter);
                    taskCounter++;
                }
                else
                {
                    // Example with two plans holding 2 and 1 tasks. Click 1 searches and runs plan
                    // 0, task 0. Click 2 runs plan 0, task 1. Click 3 moves on to plan 1, task 0.
                    // Click 4 finds planCounter equal to Count - 1, resets both counters and ends
                    // the session.
                    if (planCounter < formListPlan.Count - 1)
                    {
                        planCounter++;
                        taskCounter = 0;
                        Log.currentState = activePreConditions;
                        formKeeper.Analyzer(formListPlan[planCounter], taskCounter);
                        taskCounter++;
                    }
                    else
                    {
                        planCounter = 0;
                        taskCounter = 0;
                    }
                    // СТАРТ! is enabled again each time a plan's tasks run out, even when more
                    // plans remain.
                    menuItemStart.Enabled = true;
                }
            }
        }

        /// <summary>
        /// Plans and keeper of the running Stepping session, set on its first click and reused by
        /// the clicks after it.
        /// </summary>
        private List<Plan> formListPlan;

        private IKeeper formKeeper;

         /// <summary>
        /// Проверка существования результатов работы StepForward.
        /// </summary>
        /// <param name="resultToCheck">Проверяемый лист планов.</param>
        /// <returns>Истинно если StepForward нашёл результат, иначе ложно.</returns>
        private bool StepForwardResultsExist(List<Plan> resultToCheck)
        {
            if (resultToCheck.Count == 0)
            {
                // Text is replaced, not appended, so earlier log content is lost before the
                // preconditions and goals are passed to Log.
                rTextBoxProjLog.Text = "При заданных условиях целей достичь невозможно\n";
                Log.WriteToLog(activePreConditions, 1);
                Log.WriteToLog(activePostConditions, 0);
                return false;
            }
            else
                return true;
        }

        private void btnSelectAllCompetences_Click(object sender, EventArgs e)
        {
            for (int i = 0; i < checkedListBoxCompConstraints.Items.Count; i++)
            {
                // ItemCheckHandler is not attached to this list, so selecting all competences does
                // not mark the base for saving.
                checkedListBoxCompConstraints.SetItemChecked(i, true);
            }
        }
    }
}
