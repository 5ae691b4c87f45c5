/*
 * Holds a task list, a condition list, a required money amount and a second task list, with
 * properties that return the stored lists themselves.
 */
using System.Collections.Generic;
namespace Valvito.CommonLogic.BusinessObjects
{
    public class SearchStruct
    {
        private double moneyRequired;
        private List<Task> tasks = new List<Task>();
        private List<Condition> conditions = new List<Condition>();
        private List<Task> otherTask = new List<Task>();
        /// <summary>
        /// Both task lists are copied into lists this object owns, while conditions is kept as the
        /// caller's reference. A null task list makes AddRange throw ArgumentNullException.
        /// </summary>
        public SearchStruct(List<Task> task, List<Condition> conditions,
            double moneyRequired, List<Task> otherTask)
        {
            if (tasks.Count != 0)
            {
                tasks.Clear();
                tasks.AddRange(task);
            }
            else
            {
                tasks.AddRange(task);
            }
            this.conditions = conditions;
            this.moneyRequired = moneyRequired;
            if (this.otherTask.Count != 0)
            {
                this.otherTask.Clear();
                this.otherTask.AddRange(otherTask);
            }
            else
            {
                this.otherTask.AddRange(otherTask);
            }
        }
        public List<Task> Tasks
        {
            get
            {
                return tasks;
            }
        }
        public List<Condition> Conditions
        {
            get
            {
                return conditions;
            }
        }
        public double MoneyRequired
        {
            get
            {
                return moneyRequired;
            }
        }
        /// <summary>
        /// Returns the internal list, so edits made through it change this object.
        /// </summary>
        public List<Task> OtherTasks
        {
            get
            {
                return otherTask;
            }
        }
    }
}
