/*
 * Holds two task lists, two condition lists and a money amount behind read-only properties. The
 * properties return the stored lists themselves, so callers can still change their contents.
 */
using System.Collections.Generic;
namespace Valvito.CommonLogic.BusinessObjects
{
    public class BSStruct
    {
        private double moneyRequired;
        private List<Task> tasks = new List<Task>();
        private List<Condition> conditions = new List<Condition>();
        private List<Task> otherTask = new List<Task>();
        private List<Condition> smallCond = new List<Condition>();
        /// <summary>
        /// Both task lists are copied element by element into lists this object owns, so later
        /// edits to the caller's task lists don't show here. The two condition lists are kept as
        /// the caller's own references and stay shared. A null task or otherTask argument makes
        /// AddRange throw ArgumentNullException.
        /// </summary>
        public BSStruct(List<Task> task, List<Condition> conditions,
            double moneyRequired, List<Task> otherTask, List<Condition> smallCond)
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
            this.smallCond = smallCond;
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
        public List<Task> OtherTasks
        {
            get
            {
                return otherTask;
            }
        }
        public List<Condition> SmallCond
        {
            get
            {
                return smallCond;
            }
        }
    }
}
