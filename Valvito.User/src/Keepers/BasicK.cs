/*
 * Plans a sequence of tasks that turns an initial set of conditions into a goal set, using one of
 * three exhaustive searches chosen by the static flagALG string. Search prepares the task list,
 * either setting aside tasks with no preconditions or pruning by condition ID for the backward
 * search, then calls DepthFirstSearch, BreadthFirstSearch or BackwardSearch. Each of these
 * recursive methods adds found plans to one shared results list, skips titles already present, and
 * returns that same list. The searches share instance state: initialState and goalState set by
 * Search, the breadth-first phase flags and the backward search's zero-precondition tasks, so
 * calls to Search on one instance must not overlap. When measureValue is set, the time to the
 * first found plan is stored in firstResult.
 */
using System.Collections.Generic;
using System.Linq;
using System;
using System.Windows.Forms;
using System.Runtime.InteropServices;
using Valvito.CommonLogic.BusinessObjects;
using Valvito.CommonLogic;

namespace Valvito.User.Keepers
{
    //Класс, реализующий фукнции поиска алгоритмов, основанных на полном просмотре. К таким алгоритмам относятся поиск в глубину, в ширину и обратный поиск.
    public class BasicK : AbstractKeeper
    {
        /// <summary>
        /// Static, so one value drives every instance. Search matches it exactly against three
        /// names, and any other value, null included, makes Search return an empty list.
        /// </summary>
        public static string flagALG;
        
        public BasicK(Base currentBase):base(currentBase)
        {
            // The breadth-first and backward searches compare this limit against each queued
            // entry's MoneyRequired.
            availableBudget = 9999999;
        }

        /// <summary>
        /// Stores the initial and goal conditions, then branches on flagALG. The returned list is
        /// the results list filled by the chosen search, or an empty list when no branch matches or
        /// a branch stops early. initialState refers to the caller's initConditions list itself,
        /// and tasks is edited in place, so both of the caller's lists can change.
        /// </summary>
        public override List<Plan> Search(List<Task> tasks, List<Condition> initConditions, List<Condition> goalConditions)
        {
            
            initialState = initConditions;
            goalState = goalConditions;
            Log.currentState = initConditions;
            List<Plan> results = new List<Plan>();
            List<Task> zeroPreCondTasks = new List<Task>();

            List<Plan> plan = new List<Plan>();

            // Globaltasks is the same list object as tasks, so the removals and AddRange calls
            // below show in it. The breadth-first restart phase reads it.
            Globaltasks = tasks;
            if (flagALG == "DepthFirstSearch")
            {
                // With a non-empty initial state, tasks needing no preconditions are taken out of
                // the caller's list first, so the search starts from the initial conditions. They
                // are put back only for a retry.
                if (initialState.Count != 0)
                {
                    foreach (Task t in tasks)
                    {
                        if (t.PreConditions.Count == 0)
                        {
                            zeroPreCondTasks.Add(t);
                        }
                    }
                    if (zeroPreCondTasks.Count != 0)
                    {
                        foreach (Task t in zeroPreCondTasks)
                        {
                            tasks.Remove(t);
                        }
                    }
                }
                // The first call passes initialState both as the full state and as the newest
                // conditions (smallPre).
                plan = DepthFirstSearch(new List<Task>(), tasks, initialState, results, initialState);
                // More than one plan is trimmed by FilterDSResult. With exactly one plan, control
                // reaches the final return with that plan unchanged.
                if (plan.Count > 1)
                {
                    FilterDSResult(plan);
                    return plan;
                }
                else if (Min(initialState) < Min(goalState))
                {
                    // Retry only when the first pass found nothing, tasks were set aside, and the
                    // smallest initial ID is below the smallest goal ID. The retry reuses the same
                    // empty results list.
                    if (plan.Count == 0 && zeroPreCondTasks.Count != 0)
                    {
                        tasks.AddRange(zeroPreCondTasks);
                        plan = DepthFirstSearch(new List<Task>(), tasks, initialState, results, initialState);
                        FilterDSResult(plan);
                    }
                }
            }
            if (flagALG == "BreadthFirstSearch")
            {
                // These are fields that an earlier breadth-first run can leave changed (SpecFlag
                // is set false during a run), so each run starts them afresh.
                QWasZero = false;
                SpecFlag = true;
                // The breadth-first search runs only when the smallest initial ID is below the
                // smallest goal ID, or else the empty list is returned. Example: initial IDs {2,5}
                // and goal {4} give 2 < 4, so it runs.
                if (Min(initialState) < Min(goalState))
                {
                    if (initialState.Count != 0)
                    {
                        foreach (Task t in tasks)
                        {
                            if (t.PreConditions.Count == 0)
                            {
                                zeroPreCondTasks.Add(t);
                            }
                        }
                        if (zeroPreCondTasks.Count != 0)
                        {
                            foreach (Task t in zeroPreCondTasks)
                            {
                                tasks.Remove(t);
                            }
                        }
                    }
                    plan = BreadthFirstSearch(new List<SearchStruct>(), tasks, initialState, results, new List<Task>());
                    if (plan.Count == 0 && zeroPreCondTasks.Count != 0)
                    {
                        tasks.AddRange(zeroPreCondTasks);
                        // initialState is the caller's initConditions list, so Clear empties that
                        // list too. The retry then starts from no conditions with all tasks back
                        // in the list.
                        initialState.Clear();
                        plan = BreadthFirstSearch(new List<SearchStruct>(), tasks, initialState, results, new List<Task>());
                    }
                }
            }
            if (flagALG == "BackwardSearch")
            {
                List<Condition> notInitTasksPP = new List<Condition>();
                // Iterating over a copy lets the loop below remove tasks from the real list
                // without breaking the enumeration.
                List<Task> tasksCopy = new List<Task>();
                tasksCopy.AddRange(tasks);
                this.zeroPreCondTasks.Clear();

                // With no initial conditions, the postconditions of tasks needing no preconditions
                // become the starting state. These tasks stay in the list and are also added to
                // each found plan. Without such tasks there is no start, and the empty list is
                // returned.
                if (initConditions.Count == 0)
                {
                    foreach (Task t in tasks)
                    {
                        if (t.PreConditions.Count == 0)
                        {
                            // This adds to the field, not the local list of the same name. The
                            // field is cleared at the start of each backward search.
                            this.zeroPreCondTasks.Add(t);
                            notInitTasksPP.AddRange(t.PostConditions);
                        }
                    }
                    if (this.zeroPreCondTasks.Count != 0)
                    {
                        initialState = notInitTasksPP;
                    }
                    else
                    {
                        return plan;
                    }
                }
                else
                {
                    // Prune by ID: tasks with no preconditions are removed, and so are tasks with
                    // any precondition whose ID is below the smallest initial ID. Example: initial
                    // IDs {3,5} give 3, so a task needing IDs {2,4} is dropped and one needing
                    // {3,6} stays.
                    Condition minCond = initConditions[0];
                    foreach (Condition cond in initConditions)
                    {
                        if (cond.ID <= minCond.ID)
                        {
                            minCond = cond;
                        }
                    }
                    foreach (Task t in tasksCopy)
                    {
                        if (t.PreConditions.Count == 0)
                        {
                            tasks.Remove(t);
                        }
                        else
                        {
                            foreach (Condition cond in t.PreConditions)
                            {
                                if (cond.ID < minCond.ID)
                                {
                                    tasks.Remove(t);
                                    break;
                                }
                            }
                        }
                    }
                }
              
                // The goal conditions are both the state to regress from and the newest conditions
                // (smallPost) that the first task must fully produce.
                plan = BackwardSearch(goalConditions, tasks, new List<BSStruct>(), results, new List<Task>(), goalConditions);
            }
            return plan;
        }

        private static int maxLength = 0;

        private static bool RemCond(Plan pl)
        {
            if (pl.Title.Length < maxLength)
                return true;
            return false;
        }

        /// <summary>
        /// Returns the smallest condition ID, or 0 for an empty list. Example: IDs 4, 2, 7 give 2.
        /// </summary>
        private int Min(List<Condition> conds)
        {
            if (conds.Count != 0)
            {
                Condition minCond = conds[0];
                foreach (Condition cond in conds)
                {
                    if (cond.ID <= minCond.ID)
                    {
                        minCond = cond;
                    }
                }
                return minCond.ID;
            }
            return 0;
        }

        /// <summary>
        /// Keeps the plan with the shortest title (the last one among equal lengths). Every other
        /// plan is removed if its title contains the best title, the best title without its first
        /// three characters, or the best title without its last three. Titles need at least three
        /// characters, or String.Remove throws. Example: for a nine-character best title, the two
        /// trimmed probes are its characters 3–8 and 0–5.
        /// </summary>
        private void FilterDSResult(List<Plan> result)
        {
            if (result.Count > 1)
            {
                Plan minLength = result[0];
                foreach (Plan planA in result)
                {
                    if (planA.Title.Length <= minLength.Title.Length)
                    {
                        minLength = planA;
                    }
                }
                // bestRes is a new Plan built from the shortest plan's tasks, and its Title is
                // what the other titles are matched against.
                Plan bestRes = new Plan(minLength.Tasks);
                List<Plan> reserveResult = new List<Plan>();
                reserveResult.AddRange(result);
                // The shortest plan is left out of reserveResult, so it is never matched against
                // itself and stays in result. The loops walk this copy because they remove from
                // result.
                reserveResult.Remove(minLength);

                foreach (Plan planA in reserveResult)
                {
                    int indexPos = planA.Title.IndexOf(bestRes.Title);
                    if (indexPos >= 0)
                    {
                        result.Remove(planA);
                    }
                }

                string withoutFirstTask = bestRes.Title.Remove(0, 3);
                foreach (Plan planA in reserveResult)
                {
                    int indexPos = planA.Title.IndexOf(withoutFirstTask);
                    if (indexPos >= 0)
                    {
                        result.Remove(planA);
                    }
                }

                string withoutLastTask = bestRes.Title.Remove(bestRes.Title.Length - 3, 3);
                foreach (Plan planA in reserveResult)
                {
                    int indexPos = planA.Title.IndexOf(withoutLastTask);
                    if (indexPos >= 0)
                    {
                        result.Remove(planA);
                    }
                }
            }
        }

        /// <summary>
        /// Plans count as duplicates when their titles are equal. All three searches use this check
        /// to avoid adding a plan twice.
        /// </summary>
        private bool IsContains(List<Plan> res, Plan plan)
        {
            foreach (Plan elem in res)
            {
                if (elem.Title == plan.Title)
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Sums the expected PDCost of the tasks, giving 0 for an empty list. The queued entries
        /// carry this total for the budget check.
        /// </summary>
        private double CountCost(List<Task> tasks)
        {
            double money = 0;
            foreach (Task task in tasks)
            {
                money += task.PDCost.Expectancy;
            }
            return money;
        }

        #region Поиск в глубину
        /// <summary>
        /// When true, the first plan added to an empty results list is timed by FirstValueExec,
        /// which then sets this back to false.
        /// </summary>
        public static bool measureValue = false;
        [DllImport("KERNEL32")]
        private static extern bool QueryPerformanceCounter(out long lpPerformanceCount);
        [DllImport("Kernel32.dll")]
        private static extern bool QueryPerformanceFrequency(out long lpFrequency);

        /// <summary>
        /// A QueryPerformanceCounter reading that the caller must store before the search.
        /// firstResult holds the seconds from it to the first found plan.
        /// </summary>
        public static long beginTickFirst = 0;
        public static double firstResult = 0;
        private long endTickFirst = 0, freqFirst = 0;

        /// <summary>
        /// Elapsed seconds are the counter difference divided by counts per second. Example: begin
        /// 1 000 000, end 3 500 000 and frequency 10 000 000 give 0.25 s.
        /// </summary>
        private void FirstValueExec()
        {
            QueryPerformanceCounter(out endTickFirst);
            QueryPerformanceFrequency(out freqFirst);

            firstResult = ((double)endTickFirst - (double)beginTickFirst) / freqFirst;
            measureValue = false;
        }

        /// <summary>
        /// Extends plan one task at a time and recurses on a copy, so sibling branches do not share
        /// a partial plan. Tasks are tried first against smallPre, the conditions the last task
        /// added, and only if none starts from them against the full state pre. A goal hit adds a
        /// Plan to results and returns at once, which skips the remaining tasks at that level while
        /// the caller's loop goes on. Recursive return values are ignored because results is filled
        /// in place.
        /// </summary>
        private List<Plan> DepthFirstSearch(List<Task> plan, List<Task> otherTasks, List<Condition> pre, List<Plan> results, List<Condition> smallPre)
        {
            List<Task> available = new List<Task>();
            // available is shared by every iteration below. Once tried, a task is removed from it,
            // so later siblings' branches cannot use it either.
            available.AddRange(otherTasks);
            // Local to this call, so the recursive calls below cannot reset it.
            bool IsUsedSmallPre = false;
            foreach (Task task in otherTasks)
            {
                if (TaskCanBeStarted(smallPre, task))
                {
                    IsUsedSmallPre = true;
                    List<Condition> currentCond = Condition.Summation(pre, task.PostConditions);
                    List<Condition> addedCond = new List<Condition>();
                    addedCond.AddRange(task.PostConditions);
                    available.Remove(task);
                    // With a single goal condition, the test looks only at the task's own
                    // postconditions. With several, it uses the accumulated state currentCond.
                    if (goalState.Count == 1)
                    {
                        if (!Contains(goalState, addedCond))
                        {
                            List<Task> planToRec = new List<Task>();
                            planToRec.AddRange(plan);
                            planToRec.Add(task);
                            DepthFirstSearch(planToRec, available, currentCond, results, addedCond);
                        }
                        else
                        {
                            // plan is the caller's copy, so adding to it leaves other branches
                            // alone. Removing from otherTasks inside its own foreach does not
                            // throw here, because the method returns before the enumerator
                            // advances.
                            plan.Add(task);
                            Plan temp = new Plan(plan);
                            otherTasks.Remove(task);
                            if (!IsContains(results, temp))
                            {
                                if (measureValue)
                                {
                                    if (results.Count == 0)
                                    {
                                        FirstValueExec();
                                    }
                                }
                                results.Add(temp);
                            }
                            return results;
                        }
                    }
                    else
                        if (!Contains(goalState, currentCond))
                        {
                            List<Task> planToRec = new List<Task>();
                            planToRec.AddRange(plan);
                            planToRec.Add(task);
                            DepthFirstSearch(planToRec, available, currentCond, results, addedCond);
                        }
                        else
                        {
                            plan.Add(task);
                            Plan temp = new Plan(plan);
                            otherTasks.Remove(task);
                            if (!IsContains(results, temp))
                            {
                                if (measureValue)
                                {
                                    if (results.Count == 0)
                                    {
                                        FirstValueExec();
                                    }
                                }
                                results.Add(temp);
                            }
                            return results;
                        }
                }
            }

            // Fallback when no task could start from the newest conditions alone: tasks are
            // matched against the whole accumulated state instead.
            if (!IsUsedSmallPre)
            {
                foreach (Task task in otherTasks)
                {
                    if (TaskCanBeStarted(pre, task))
                    {

                        List<Condition> currentCond = Condition.Summation(pre, task.PostConditions);
                        List<Condition> addedCond = new List<Condition>();
                        addedCond.AddRange(task.PostConditions);
                        available.Remove(task);
                        // The goal is tested as in the loop above.
                        if (!Contains(goalState, goalState.Count == 1 ? addedCond : currentCond))
                        {
                            List<Task> planToRec = new List<Task>();
                            planToRec.AddRange(plan);
                            planToRec.Add(task);
                            DepthFirstSearch(planToRec, available, currentCond, results, addedCond);
                        }
                        else
                        {
                            plan.Add(task);
                            Plan temp = new Plan(plan);
                            otherTasks.Remove(task);
                            if (!IsContains(results, temp))
                            {
                                if (measureValue)
                                {
                                    if (results.Count == 0)
                                    {
                                        FirstValueExec();
                                    }
                                }
                                results.Add(temp);
                            }
                            return results;
                        }
                    }
                }
            }
            return results;
        }
        #endregion

        #region Поиск в ширину
        bool forIndex = false;

        /// <summary>
        /// Returns true only when every condition in conditions is in taskCond, so an empty
        /// conditions list gives true. When some are missing it returns false, first setting
        /// flagAdd if taskCond shares a condition with PreGoalConditions.
        /// </summary>
        private bool ContainsBFS(List<Condition> conditions, List<Condition> taskCond)
        {
            int numMatches = 0;
            foreach (Condition cond in conditions)
            {
                if (!taskCond.Contains(cond))
                {
                    numMatches++;
                }
            }
            if (numMatches > 0)
            {
                foreach (Condition cond in taskCond)
                {
                    if (PreGoalConditions.Contains(cond))
                    {
                        flagAdd = true;
                        return false;
                    }
                }
                return false;
            }
            else
            {
                return true;
            }
        }

        List<SearchStruct> planSuspect = new List<SearchStruct>();
        bool flagAdd = false;
        private List<Condition> PreGoalConditions = new List<Condition>();
        private List<Task> Globaltasks = new List<Task>();

        /// <summary>
        /// QWasZero marks the breadth-first restart phase, SpecCond gathers that phase's
        /// postconditions, and SpecFlag allows the phase to begin.
        /// </summary>
        bool QWasZero = false;
        List<Condition> SpecCond = new List<Condition>();
        bool SpecFlag = true;

        /// <summary>
        /// Each call expands the state pre: every startable task not yet in taskToAdd becomes a
        /// queue entry with the tasks so far, the new state, its cost and the tasks left. Each
        /// affordable entry is then either a goal hit, which records a plan and returns, or is
        /// expanded by a recursive call. When the queue runs dry, a restart phase picks unused
        /// tasks from Globaltasks one at a time.
        /// </summary>
        private List<Plan> BreadthFirstSearch(List<SearchStruct> queue, List<Task> otherTasks, List<Condition> pre, List<Plan> results, List<Task> taskToAdd)
        {
            List<Task> tasks = new List<Task>();
            // Each task queued below is removed from tasks, and this same list is what the
            // recursive calls receive as their available tasks.
            tasks.AddRange(otherTasks);
            foreach (Task task in otherTasks)
            {
                if (TaskCanBeStarted(pre, task))
                {
                    if (!taskToAdd.Contains(task))
                    {
                        if (!QWasZero)
                        {
                            tasks.Remove(task);
                            List<Condition> currentCond = Condition.Summation(pre, task.PostConditions);
                            taskToAdd.Add(task);
                            // The task is in taskToAdd only while the entry is built, so taskToAdd
                            // leaves the loop as it came in.
                            queue.Add(new SearchStruct(taskToAdd, currentCond, CountCost(taskToAdd), tasks));
                            taskToAdd.Remove(task);
                        }
                        else
                        {
                            // In the restart phase only the first startable unused task is taken.
                            // It stays in taskToAdd, and its postconditions go to SpecCond for one
                            // combined entry below.
                            tasks.Remove(task);
                            taskToAdd.Add(task);
                            SpecCond.AddRange(task.PostConditions);
                            break;
                        }
                    }
                }
            }
            if (QWasZero)
            {
                if (SpecCond.Count != 0)
                {
                    List<Condition> currentCond = Condition.Summation(pre, SpecCond);
                    queue.Add(new SearchStruct(taskToAdd, currentCond, CountCost(taskToAdd), tasks));
                    SpecCond.Clear();
                    // SpecFlag stays false for the rest of this search. After this, an empty
                    // queue no longer starts another phase.
                    SpecFlag = false;
                }
            }
            foreach (SearchStruct elem in queue)
            {
                // Entries over availableBudget are skipped with a message box for each one. The
                // search carries on with the other entries.
                if (elem.MoneyRequired <= availableBudget)
                {
                    // Not at the goal: recurse from this entry's state with copies of its tasks
                    // and of the queue minus this entry, so the recursion never alters the queue
                    // being enumerated.
                    if (!Contains(goalState, elem.Conditions))
                    {
                        forIndex = false;
                        flagAdd = false;
                        List<Condition> currentCond = new List<Condition>();
                        currentCond.AddRange(elem.Conditions);
                        List<Task> taskPlan = new List<Task>();
                        taskPlan.AddRange(elem.Tasks);
                        List<SearchStruct> path = new List<SearchStruct>();
                        path.AddRange(queue);
                        path.Remove(elem);
                        BreadthFirstSearch(path, tasks, currentCond, results, taskPlan);
                    }
                    else
                    {
                        // A goal hit ends the restart phase. The Remove on queue is followed by
                        // return, so the foreach does not advance past the change.
                        QWasZero = false;
                        Plan temp = new Plan(elem.Tasks);
                        if (!IsContains(results, temp))
                        {
                            if (measureValue)
                            {
                                if (results.Count == 0)
                                {
                                    FirstValueExec();
                                }
                            }
                            results.Add(temp);
                            queue.Remove(elem);
                        }
                        return results;
                    }
                }
                else
                {
                    MessageBox.Show("Недостаточно средств");
                }
            }

            // An empty queue with tasks already chosen starts the restart phase the first time.
            // Reaching it again while in that phase ends the phase and returns. addTasks is every
            // task from Search's list not yet in taskToAdd.
            if (queue.Count == 0)
            {
                if (taskToAdd.Count != 0)
                {
                    if (SpecFlag)
                    {
                        if (!QWasZero)
                        {
                            QWasZero = true;
                        }
                        else
                        {
                            QWasZero = false;
                            return results;
                        }
                        List<Task> addTasks = new List<Task>();
                        addTasks.AddRange(Globaltasks);
                        foreach (Task task in taskToAdd)
                        {
                            if (addTasks.Contains(task))
                            {
                                addTasks.Remove(task);
                            }
                        }
                        BreadthFirstSearch(queue, addTasks, pre, results, taskToAdd);
                    }
                }
            }
            return results;
        }
        #endregion

        #region Обратный поиск
        /// <summary>
        /// Set anew by each BackwardSearch call and read before that call recurses, so recursive
        /// calls resetting it do not change the check.
        /// </summary>
        bool IsUsedSmallPost = false;
        /// <summary>
        /// Tasks without preconditions, gathered by Search when there is no initial state.
        /// BackwardSearch adds them to each plan it finds.
        /// </summary>
        private List<Task> zeroPreCondTasks = new List<Task>();
        
        /// <summary>
        /// True when the task produces every condition in postConditions; an empty list gives true.
        /// </summary>
        private bool TaskCanCover(List<Condition> postConditions, Task task)
        {
            foreach (Condition cond in postConditions)
            {
                if (!task.PostConditions.Contains(cond))
                {
                    return false;
                }
            }
            return true;
        }

        /// <summary>
        /// True when the task produces at least one of postConditions; an empty list gives false.
        /// </summary>
        private bool TaskCanBeStartedPost(List<Condition> postConditions, Task task)
        {
            foreach (Condition cond in postConditions)
            {
                if (task.PostConditions.Contains(cond))
                {
                    return true;
                }

            }
            return false;
        }

        /// <summary>
        /// Drops repeats and keeps first occurrences in order. Example: a, b, a, c gives a, b, c.
        /// </summary>
        private List<Condition> Correction(List<Condition> conds)
        {
            List<Condition> result = new List<Condition>();
            foreach (Condition cond in conds)
            {
                if (!result.Contains(cond))
                {
                    result.Add(cond);
                }
            }
            return result;
        }

        /// <summary>
        /// Returns the condition with the highest ID (the first one on ties), or null for an empty
        /// list.
        /// </summary>
        private Condition Max(List<Condition> conds)
        {
            if (conds.Count > 0)
            {
                Condition maxV = conds[0];
                foreach (Condition cond in conds)
                {
                    if (cond.ID > maxV.ID)
                    {
                        maxV = cond;
                    }
                }
                return maxV;
            }
            return null;
        }


        /// <summary>
        /// Works from the goal back toward the initial state. A task whose postconditions cover
        /// smallPost, the conditions the last step needed, is queued with its preconditions as the
        /// next smallPost. If no task covers them, all tasks producing at least one condition of
        /// post are merged into a single entry. Each entry is then either turned into a plan or
        /// expanded recursively with a copy of the queue minus that entry.
        /// </summary>
        private List<Plan> BackwardSearch(List<Condition> post, List<Task> availableTasks, List<BSStruct> queueBS, List<Plan> results, List<Task> taskToAdd, List<Condition> smallPost)
        {
            List<Task> tasks = new List<Task>();
            tasks.AddRange(availableTasks);
            IsUsedSmallPost = false;
            foreach (Task task in availableTasks)
            {
                // An empty smallPost returns results at the first task, so nothing is queued.
                if (smallPost.Count != 0)
                {
                    if (TaskCanCover(smallPost, task))
                    {
                        IsUsedSmallPost = true;
                        List<Condition> currentCond = Condition.Summation(post, task.PreConditions);
                        List<Condition> addedCond = new List<Condition>();
                        addedCond.AddRange(task.PreConditions);
                        tasks.Remove(task);
                        // As in the breadth-first search, the task sits in taskToAdd only while
                        // the entry is built.
                        taskToAdd.Add(task);
                        queueBS.Add(new BSStruct(taskToAdd, currentCond, CountCost(taskToAdd), tasks, addedCond));
                        taskToAdd.Remove(task);
                    }
                }
                else
                {
                    return results;
                }
            }
            if (!IsUsedSmallPost)
            {
                if (availableTasks.Count != 0)
                {
                    List<Condition> currentCond = new List<Condition>();
                    // Unlike the loop above, matching tasks stay in taskToAdd, so one entry holds
                    // all of them and their merged preconditions.
                    foreach (Task task in availableTasks)
                    {
                        if (TaskCanBeStartedPost(post, task))
                        {
                            currentCond.AddRange(task.PreConditions);
                            tasks.Remove(task);
                            taskToAdd.Add(task);
                        }
                    }
                    List<Condition> queueCond1 = Condition.Summation(post, currentCond);
                    List<Condition> queueCond2 = Correction(currentCond);
                    // Several gathered preconditions narrow the next smallPost to the one with the
                    // highest ID. Example: IDs 4, 2, 4 dedupe to 4, 2, which gives the condition
                    // with ID 4. If none were gathered, the call ends.
                    if (currentCond.Count > 1)
                    {
                        List<Condition> queueCond3 = new List<Condition>();
                        queueCond3.Add(Max(queueCond2));
                        queueBS.Add(new BSStruct(taskToAdd, queueCond1, CountCost(taskToAdd), tasks, queueCond3));
                    }
                    else
                    {
                        if (currentCond.Count == 0)
                        {
                            return results;
                        }
                        queueBS.Add(new BSStruct(taskToAdd, queueCond1, CountCost(taskToAdd), tasks, currentCond));
                    }

                }
            }
            foreach (BSStruct elem in queueBS)
            {
                if (elem.MoneyRequired <= availableBudget)
                {
                    // Contains decides when to stop. When it reports false for the entry's small
                    // conditions against initialState, the entry is expanded from its state, using
                    // this call's remaining tasks.
                    if (!Contains(elem.SmallCond, initialState))
                    {
                        List<Condition> currentCond = new List<Condition>();
                        currentCond.AddRange(elem.Conditions);
                        List<Task> currentTasks = new List<Task>();
                        currentTasks.AddRange(elem.Tasks);
                        List<BSStruct> currentPath = new List<BSStruct>();
                        currentPath.AddRange(queueBS);
                        currentPath.Remove(elem);
                        BackwardSearch(currentCond, tasks, currentPath, results, currentTasks, elem.SmallCond);
                    }
                    else
                    {
                        Plan temp =new Plan(elem.Tasks);
                        // The tasks set aside by Search for an empty initial state are added to
                        // every plan found here.
                        if (zeroPreCondTasks.Count != 0)
                        {
                            foreach (Task t in zeroPreCondTasks)
                            {
                                temp.AddTask(t);
                            }
                        }
                        if (!IsContains(results, temp))
                        {
                            if (measureValue)
                            {
                                if (results.Count == 0)
                                {
                                    FirstValueExec();
                                }
                            }
                            results.Add(temp);
                            // Removal from queueBS is followed by return, so the enumeration does
                            // not advance after it.
                            queueBS.Remove(elem);
                        }
                        return results;
                    }
                }
                else
                {
                    MessageBox.Show("Недостаточно средств");
                }
            }
            return results;
        }
        #endregion
    }
}
