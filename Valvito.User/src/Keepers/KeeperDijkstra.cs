/*
 * Searches backward from the goal conditions using states that hold the conditions still needed,
 * an accumulated weight, a parent state and the tasks taken so far. DijkstraSearch expands these
 * states depth-first and puts end states into a priority queue. Search then dequeues every state,
 * keeps those whose needs subtract to nothing against the initial conditions, and returns each
 * resulting plan once.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Valvito.CommonLogic;
using Valvito.CommonLogic.BusinessObjects;
using Valvito.CommonLogic.Business_Objects.Graph;
using System.Windows.Forms;

namespace Valvito.User.Keepers
{
    public class KeeperDijkstra:AbstractKeeper
    {
        /// <summary>
        /// These fields are static, so the queue, the visited list and the first-visited state are
        /// shared by every instance and every call. Search drains q each time, so states from one
        /// call do not reach the next.
        /// </summary>
        private static PriorityQueue q=new PriorityQueue();
        private static List<State> visitedStates=new List<State>();
        private static State firstVisitedState=new State();

        public KeeperDijkstra(Base currentBase)
            : base(currentBase)
        {
           
        }

        public override List<Plan> Search(List<Task> tasks, List<Condition> initConditions, List<Condition> goalConditions)
        {
            // The search starts from the goal conditions and moves toward the initial ones, which
            // is why initConditions is passed as the goals parameter of DijkstraSearch.
            State currentState = new State(new List<Condition>(goalConditions), 0.0, null,null);
            List<Condition> completedConditions=new List<Condition>();
            List<Task> completedTasks=new List<Task>();

            Log.currentState = initConditions;
            // Reverses the caller's list in place, which changes the order in which tasks are
            // tried.
            tasks.Reverse(); 
            DijkstraSearch(completedConditions, tasks, currentState, initConditions, completedTasks);

            List<Plan> res = new List<Plan>();
            Plan tempRes=new Plan();
            State finalState=new State(null, 0.0, null, null);
            // Drains the shared queue; only states that need nothing beyond the initial conditions
            // become plans.
            while(q.Count>0)
            {
                finalState=q.Dequeue();
                if(Condition.Subtraction(finalState.Conditions,initConditions).Count==0)
                {
                    tempRes = finalState.getTasks();
                    // Reverses the plan's task order before it is kept; duplicates are detected
                    // through Plan equality via Contains.
                    tempRes.Tasks.Reverse();
                    if (!res.Contains(tempRes))
                    {
                        res.Add(tempRes);
                    }
                }
            }
            return res;
        }

        /// <summary>
        /// Expands one state. Each unused task that produces any still-needed condition yields a
        /// child state; the child's needs are the remaining conditions summed with the task's
        /// preconditions, and its weight adds task.Coeff(1.5). For example, needs {A,B} and a task
        /// that yields {A} and needs {C} leave {B}, which is then summed with {C}.
        /// </summary>
        private void DijkstraSearch(List<Condition> completedConditions, List<Task> tasks, State currentState, List<Condition> goals, List<Task> completedTasks)
        {
           List<State> states=new List<State>();
           foreach (Task task in tasks)
           {
               if (TaskCanBeStartedPost(currentState.Conditions, task))
               {    
                   // completedTasks is one list shared by all branches, so a task used anywhere in
                   // the search is not tried again.
                   if (!completedTasks.Contains(task))
                   {
                           List<Condition> remainingConditions= new List<Condition>();               
                           remainingConditions.AddRange(currentState.Conditions);
                           // Removes the conditions this task produces from this copy, so later
                           // tasks in the loop still see the whole current state.
                           foreach (Condition conditiontoRemove in task.PostConditions)                       
                           {  
                               if (remainingConditions.Contains(conditiontoRemove))                            
                                   remainingConditions.Remove(conditiontoRemove);                          
                           }


                           if (task.PreConditions.Count == 0 || Condition.Subtraction(task.PreConditions, completedConditions).Count > 0)
                           {
                               State temp = new State(Condition.Summation(remainingConditions, task.PreConditions), currentState.Weight + task.Coeff(1.5), currentState, Task.Summation(currentState.Tasks, task));
                               completedTasks.Add(task);
                               visitedStates.Add(temp);

                               // A state whose needs subtract to nothing against goals, or one
                               // reached by a task with no preconditions, is enqueued as an end
                               // state. The return then ends this whole call, so the remaining
                               // tasks at this level are not tried.
                               if (Condition.Subtraction(temp.Conditions, goals).Count == 0)
                               {
                                   q.Enqueue(temp);
                                   return;
                               };
                               if (task.PreConditions.Count == 0)
                               {
                                   q.Enqueue(temp);
                                   return;
                               }
                               // The child state is expanded depth-first on a copy of the task
                               // list.
                               List<Task> tasksCopy = new List<Task>();
                               tasksCopy.AddRange(tasks);
                               DijkstraSearch(firstVisitedState.Conditions, tasksCopy, temp, goals, completedTasks);
                           }
                   }
               }
           }
        }


        /// <summary>
        /// Walks the plan's tasks in order and accumulates their preconditions. It returns false as
        /// soon as Subtraction of a task's preconditions against those of earlier tasks comes out
        /// empty; tasks without preconditions are skipped.
        /// </summary>
        private bool filterPlans(Plan plan)
        {
            List<Condition> temp=new List<Condition>();
            foreach (Task task in plan.Tasks)
            {
              if(task.PreConditions.Count>0)
              {
                  if (Condition.Subtraction(task.PreConditions,temp).Count == 0)
                  {
                      return false;
                  }
                  temp.AddRange(task.PreConditions);
              }
            }
            return true;
        }

        /// <summary>
        /// Returns false when some queued state holds tasks whose Task.Subtraction with this
        /// state's tasks is empty in both directions, which treats the two task sets as equal
        /// regardless of order. Otherwise it returns true, including when the queue is empty.
        /// </summary>
        private bool checkToAdd(State state)
        {
            foreach (State st in q.getElements())
            {
                if (Task.Subtraction(st.getTasks(), state.getTasks()).Tasks.Count == 0 && Task.Subtraction(state.getTasks(), st.getTasks()).Tasks.Count == 0)
                    return false;               
            }
            return true;

        }

        /// <summary>
        /// True when the task produces at least one condition the state still needs; a state with
        /// no needed conditions gives false.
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
