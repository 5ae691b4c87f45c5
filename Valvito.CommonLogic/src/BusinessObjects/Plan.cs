/*
 * A Plan is an ordered list of tasks whose totals are computed on each read. Cost and
 * ExpectancyTime sum the expected cost and time of every task's probability distributions, and
 * Title joins the task IDs.
 */
using System;
using System.Collections.Generic;
namespace Valvito.CommonLogic.BusinessObjects
{
    public class Plan
    {
        private List<Task> tasks = new List<Task>();
        private List<int> taskSequence = new List<int>();
        public Plan()
        {
            tasks = new List<Task>();
        }
        /// <summary>
        /// Appends the other plan's tasks after the current ones; duplicates are kept.
        /// </summary>
        public void AddPlanTail(Plan plan)
        {
            tasks.AddRange(plan.Tasks);
        }
        public double Cost
        {
            get
            {
                double expCost = 0;
                // An empty plan costs 0; each task builds its PDCost from its Cost pairs on first
                // access.
                foreach (Task task in tasks)
                {
                    expCost += task.PDCost.Expectancy;
                }
                return expCost;
            }
        }
        private List<int> ToSequence()
        {
            return null;
        }
        public bool Check(List<Condition> preCond, List<Condition> postCond)
        {
            return false;
        }
        public double ExpectancyTime
        {
            get
            {
                double expTime = 0;
                foreach (Task task in tasks)
                {
                    expTime += task.PDTime.Expectancy;
                }
                return expTime;
            }
        }
        public List<Task> Tasks
        {
            get
            {
                return tasks;
            }
        }
        public void AddTask(Task task)
        {
            tasks.Add(task);
        }
        /// <summary>
        /// Copies the given list, so later edits to the caller's list don't affect this plan; a
        /// null list throws NullReferenceException.
        /// </summary>
        public Plan(List<Task> tasks)
        {
            if (tasks == null)
            {
                throw new NullReferenceException("Список задач - null");
            }
            this.tasks = new List<Task>(tasks);
        }
        /// <summary>
        /// Each task adds "--" and its ID, e.g. tasks 3 and 7 give "--3--7"; an empty plan gives an
        /// empty string.
        /// </summary>
        public string Title
        {
            get
            {
                string str = string.Empty;
                foreach (Task task in tasks)
                {
                    str = str + "--" + task.ID;
                }
                return str;
            }
        }
    }
}
