/*
 * A State holds a list of conditions, the tasks visited so far, a Weight that BinaryHeap orders
 * by, and a previousState link that chains states back toward their start. Equality compares
 * condition lists as multisets. The helper methods test another task's preconditions against the
 * visited tasks through Condition.Subtraction.
 */
using System.Collections.Generic;
using Valvito.CommonLogic.BusinessObjects;

namespace Valvito.CommonLogic.Business_Objects.Graph
{
    public class State
    {
        private State previousStateField;

        /// <summary>
        /// Lists each condition ID followed by "-", e.g. IDs 2 and 5 give "State:2-5-".
        /// </summary>
        public override string ToString()
        {
            string res = "State:";
            foreach (Condition condition in Conditions)
            {
                res = res + condition.ID.ToString() + "-";
            }
            return res;
        }
        private List<Condition> conditionsField = new List<Condition>();
        private double weightField = 0;
        private List<Task> visitedTasks = new List<Task>();
        /// <summary>
        /// Shallow copy: the Tasks and Conditions lists are shared with the source, so adding to
        /// one state's lists changes the other's. A null source throws NullReferenceException.
        /// </summary>
        public State(State state)
        {
            if (state == null)
            {
                throw new System.NullReferenceException();
            }
            previousState = state.previousState;
            visitedTasks = state.visitedTasks;
            Weight = state.Weight;
            Conditions = state.Conditions;
        }
        public State() { }
        public State(List<Condition> conditions, double weight, State prevState, List<Task> tasks)
        {
            Conditions = conditions;
            // Weight is still 0 during construction, so this branch runs and both weight and
            // prevState are taken from the arguments.
            if (this.Weight == 0 || weight < Weight)
            {
                Weight = weight;
                previousState = prevState;
            }
            Tasks = tasks;
        }
        /// <summary>
        /// Concatenates the post-conditions of every visited task in task order, keeping
        /// duplicates; returns null when Tasks is null.
        /// </summary>
        public List<Condition> PostConditions()
        {
            if (Tasks == null) return null;
            List<Condition> conditions = new List<Condition>();
            foreach (Task task in Tasks)
            {
                conditions.AddRange(task.PostConditions);
            }
            return conditions;
        }
        /// <summary>
        /// Order-insensitive comparison that counts duplicates: each own condition removes one
        /// matching entry from a copy of the other list. For example, [1,2,2] equals [2,1,2], but
        /// [1,2] differs from [1,2,2] because one entry is left over. Matching uses
        /// Condition.Equals, and a null or non-State argument throws NullReferenceException.
        /// </summary>
        public override bool Equals(object obj)
        {
            State otherState = obj as State;
            if (otherState == null)
            {
                throw new System.NullReferenceException();
            }
            List<Condition> otherConditions = new List<Condition>(otherState.Conditions);
            foreach (Condition condition in Conditions)
            {
                if (otherConditions.Contains(condition))
                {
                    otherConditions.Remove(condition);
                }
                else
                {
                    return false;
                }
            }

            return otherConditions.Count == 0;
        }
        public double Weight
        {
            get { return weightField; }
            set { weightField = value; }
        }
        public List<Task> Tasks
        {
            get { return visitedTasks; }
            set { visitedTasks = value; }
        }
        public List<Condition> Conditions
        {
            get { return conditionsField; }
            set { conditionsField = value; }
        }
        public State previousState
        {
            get { return previousStateField; }
            set { previousStateField = value; }
        }
        /// <summary>
        /// Builds a new Plan holding the visited tasks in order, so edits to the plan's list leave
        /// this state unchanged.
        /// </summary>
        public Plan getTasks()
        {
            if (visitedTasks == null)
            {
                throw new System.NullReferenceException();
            }
            var tasks = new Plan();
            foreach (Task task in Tasks)
            {
                tasks.AddTask(task);
            }
            return tasks;
        }
        /// <summary>
        /// Returns true at the first visited task for which
        /// Condition.Subtraction(otherTask.PreConditions, task.PreConditions) is empty; with no
        /// visited tasks the result is false.
        /// </summary>
        public bool ContainsPreCondition(Task otherTask)
        {
            if (otherTask == null)
            {
                throw new System.NullReferenceException();
            }
            foreach (Task task in getTasks().Tasks)
            {
                if (Condition.Subtraction(otherTask.PreConditions, task.PreConditions).Count == 0)
                {
                    return true;
                }
            }
            return false;
        }
        /// <summary>
        /// Pools the post-conditions of all visited tasks and tests
        /// Condition.Subtraction(otherTask.PreConditions, pool) for emptiness, so the
        /// post-conditions of several tasks are checked together.
        /// </summary>
        public bool CoversPostConditions(Task otherTask)
        {
            if (otherTask == null)
            {
                throw new System.NullReferenceException();
            }
            List<Condition> conds = new List<Condition>();
            foreach (Task task in getTasks().Tasks)
            {
                conds.AddRange(task.PostConditions);
            }
            if (Condition.Subtraction(otherTask.PreConditions, conds).Count == 0)
            {
                return true;
            }
            return false;
        }
        private bool checkTask(Task task, List<Condition> conditions)
        {
            if (task.PreConditions.Count != 0)
            {
                if (Condition.Subtraction(task.PreConditions, conditions).Count == 0)
                {
                    return false;
                }
                else
                {
                    conditions.AddRange(task.PreConditions);
                }
            }
            return true;
        }

    }
}
