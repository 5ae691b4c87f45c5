/*
 * Declares TaskNode, which wraps one Task together with a list of successor nodes, and PlanGraph,
 * which starts from a root node carrying no task and is built from a list of plans.
 */
using System.Collections.Generic;
using Valvito.CommonLogic.BusinessObjects;

namespace Valvito.CommonLogic.BusinessObjects.Graph
{
    public class TaskNode
    {
		private Task taskItem = null;
		private List<TaskNode> nextNodes = null;

        public TaskNode(Task task)
        {
            taskItem = task;
        }

        public Task TaskItem { get { return taskItem; } }
        public List<TaskNode> NextNodes { get { return nextNodes; } }
    }
    public class PlanGraph
    {
        /// <summary>
        /// The root holds a null task, so TaskItem on it returns null.
        /// </summary>
        private TaskNode root = new TaskNode(null);
        public PlanGraph(List<Plan> planList)
        {

        }
        private TaskNode AddChildrenToNode(TaskNode parentNode, List<Plan> plans)
        {
            foreach (Plan plan in plans)
            {

            }

            return parentNode;
        }
    }
}
