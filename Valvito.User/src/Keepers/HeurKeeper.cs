/*
 * Plans greedily backward from the goals. It picks the highest-ranked task, drops the goals that
 * task's postconditions cover and adds its unmet preconditions as new goals. It then recurses
 * until no goals remain, and on a failed branch it backtracks to the next best task. Search runs
 * the Evaluate passes first and then calls HeurSearch once, so it returns at most one plan.
 */
using System.Collections.Generic;
using Valvito.CommonLogic;
using Valvito.CommonLogic.BusinessObjects;

namespace Valvito.User.Keepers
{
    public class HeurKeeper : AbstractKeeper
    {
        private List<Task> availableTasks = new List<Task>();
        private List<Task> freeTasks = new List<Task>();

        public HeurKeeper(Base currentBase) : base(currentBase)
        {
            availableBudget = 9999999;
        }

        public override List<Plan> Search(List<Task> tasks, List<Condition> initConditions, List<Condition> goalConditions)
        {
            initialState = initConditions;
            goalState = goalConditions;
            availableTasks = tasks;

            List<Condition> availableConditions = new List<Condition>();

            List<Plan> res = new List<Plan>();
            foreach (Condition availableCondition in curBase.AvailableConditions)
            {
                availableCondition.Evaluate(tasks);
            }
            
            // Both Evaluate passes run before HeurSearch, whose ranking reads each task's Value
            // and Accessibility.
            foreach (Task task in tasks)
            {
                task.Evaluate(goalState);
            }
            // Passes tasks itself rather than a copy, so a failed branch at the top level removes
            // tasks from the caller's list.
            Plan result = HeurSearch(initConditions, goalConditions, tasks, new Plan());
            if (result != null)
                res.Add(result);
            return res;
        }

        private Plan HeurSearch(List<Condition> initials, List<Condition> goals, List<Task> availableTasks, Plan result)
        {
            while (availableTasks.Count > 0)
            {
                Task bestTask = GetTheBestTask(availableTasks);
                if (bestTask == null)
                {
                    return null;
                }

                //все послеусловия выбраной задачи удаляются из целей
                List<Condition> curGoals = new List<Condition>();
                curGoals.AddRange(goals);
                foreach (Condition cond in bestTask.PreConditions)
                {
                    if (!initials.Contains(cond) && !goals.Contains(cond))
                    {
                        curGoals.Add(cond);
                        cond.UnDone(availableTasks);
                    }
                }

                foreach (Condition cond in bestTask.PostConditions)
                {
                    curGoals.Remove(cond);
                    cond.Done(availableTasks);
                }

                // Removing any earlier copy first keeps the task in the plan once, now at the
                // front.
                if (result.Tasks.Contains(bestTask))
                {
                    result.Tasks.Remove(bestTask);
                }
                result.Tasks.Insert(0, bestTask);

                if (curGoals.Count == 0)
                {
                    return result;
                }
                List<Task> nextTasks = new List<Task>();
                // Recursion goes on from this level's candidates minus the chosen task, so a task
                // chosen above does not come back.
                nextTasks.AddRange(availableTasks);

                nextTasks.Remove(bestTask);
                    Plan temp = HeurSearch(initials, curGoals, nextTasks, result);
                    // On a failed branch the task leaves both the plan and this level's candidate
                    // list, so the loop tries the next best task; once the list is empty the
                    // method returns null.
                    if (temp == null)
                    {
                        result.Tasks.Remove(bestTask);
                        availableTasks.Remove(bestTask);
                    }
                    else
                    {
                        return temp;
                    }
            }
            return null;
        }

        private void ReEvaluate(List<Condition> addedGoals, List<Condition> removedGoals, List<Task> tasks)
        {
        }

        /// <summary>
        /// Picks the highest Value and breaks ties by the higher Accessibility, keeping the earlier
        /// task on a full tie. For example, values 2, 5, 5 with accessibilities 1 and 3 for the two
        /// 5s pick the last task. A best Value of 0 counts as no usable task and gives null.
        /// </summary>
        private Task GetTheBestTask(List<Task> availableTasks)
        {
            if (availableTasks.Count == 0)
            {
                return null;
            }
            Task res = availableTasks[0];
            foreach (Task task in availableTasks)
            {
                if (res.Value == task.Value)
                {
                    if (res.Accessibility< task.Accessibility )
                        res = task;
                }
                if(res.Value<task.Value)
                {
                    res = task;
                }                
            }

            if (res.Value == 0)
            {
                return null;
            }
            return res;
        }

        /// <summary>
        /// Sums each task's PDCost.Expectancy; an empty list gives 0.
        /// </summary>
        private double CountCost(List<Task> tasks)
        {
            double periodCost = 0;
            foreach (Task task in tasks)
            {
                periodCost += task.PDCost.Expectancy;
            }

            return periodCost;
        }

        /// <summary>
        /// True when the task produces at least one of the given conditions; an empty list gives
        /// false.
        /// </summary>
        private bool TaskCanBeStartedPost(List<Condition> postConditions, Task task)
        {
            foreach (Condition cond in postConditions)
            {           
                if (task.PostConditions.Contains(cond))
                    return true;
            }
            return false;
        }
    }
}
