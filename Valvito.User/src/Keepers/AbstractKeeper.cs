/*
 * Serves as the base class for the planners. It holds the current base and the planning-state
 * fields, and declares the abstract Search that turns tasks plus initial and goal conditions into
 * plans. It also offers the subset tests and list helpers that subclasses use while searching.
 * Every condition and competence test relies on List.Contains, so it uses the equality those types
 * define.
 */
using System.Collections.Generic;
using Valvito.CommonLogic;
using Valvito.CommonLogic.BusinessObjects;

namespace Valvito.User.Keepers
{
    public abstract class AbstractKeeper : IKeeper
    {
        protected List<Condition> goalState;
        protected List<Condition> initialState;
        protected Base curBase = null;
        protected double availableBudget = 0.0;
        protected double availableTime = 0.0;

        protected AbstractKeeper(Base currentBase)
        {
            curBase = currentBase;
        }

        /// <summary>
        /// Logs the plan twice, first through the single-argument overload and then through the
        /// overload that also takes the task counter.
        /// </summary>
        public void Analyzer(Plan planToAnalyze, int taskcounter)
        {
            Log.WriteToLog(planToAnalyze);
            Log.WriteToLog(planToAnalyze, taskcounter);
        }

        /// <summary>
        /// True when the task's postconditions include every given condition; an empty list gives
        /// true.
        /// </summary>
        protected bool TaskCanCover(Task task, List<Condition> postConditions)
        {
            foreach (Condition cond in postConditions)
            {
                if (!task.PostConditions.Contains(cond))
                    return false;
            }

            return true;
        }

        /// <summary>
        /// True when every competence the task requires is in the available list; a task that
        /// requires none passes.
        /// </summary>
        protected bool CanBeDone(Task task, List<Competence> availableCompetences)
        {
            foreach (Competence competence in task.RequiredCompetences)
            {
                if (!availableCompetences.Contains(competence))
                    return false;
            }

            return true;
        }

        /// <summary>
        /// True when every item of first is also in second, so it tests first as a subset of
        /// second; order does not matter and an empty first gives true.
        /// </summary>
        protected bool Contains(List<Condition> first, List<Condition> second)
        {
            foreach (Condition firstCond in first)
            {
                if (!second.Contains(firstCond))
                    return false;

            }

            return true;
        }

        /// <summary>
        /// Adds to firstList, in place, each plan from secondList that is not already in it, then
        /// returns firstList itself; a null secondList leaves it unchanged.
        /// </summary>
        protected List<Plan> Union(List<Plan> firstList, List<Plan> secondList)
        {
            if (secondList!=null)
            {
            foreach (Plan plan in secondList)
            {
                if (!firstList.Contains(plan))
                    firstList.Add(plan);
            }
            }
            return firstList;
        }

        public abstract List<Plan> Search(List<Task> tasks, List<Condition> initConditions, List<Condition> goalConditions);

        /// <summary>
        /// Builds a new list and keeps the tasks' original order.
        /// </summary>
        public List<Task> FilterByCompetences(List<Competence> availableCompetences, List<Task> tasksToFilter)
        {
            List<Task> res = new List<Task>();
            foreach (Task task in tasksToFilter)
            {
                if (CanBeDone(task, availableCompetences))
                    res.Add(task);
            }

            return res;
        }

        /// <summary>
        /// True when all of the task's preconditions are in the given list; a task without
        /// preconditions can always start.
        /// </summary>
        protected bool TaskCanBeStarted(List<Condition> preConditions, Task task)
        {
            foreach (Condition cond in task.PreConditions)
            {
                if (!preConditions.Contains(cond))
                    return false;
            }
            return true;
        }
    }
}
