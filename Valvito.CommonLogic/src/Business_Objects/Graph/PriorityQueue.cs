/*
 * Public wrapper over BinaryHeap whose calls pass straight through. Dequeue yields the State with
 * the lowest Weight, or null when empty, and GetFirst reads it without removing it.
 */
using System.Collections;
using System.Collections.Generic;

namespace Valvito.CommonLogic.Business_Objects.Graph
{
      public class PriorityQueue : IEnumerable
    {
        private BinaryHeap heap;public PriorityQueue() { heap = new BinaryHeap();}     
         public void Enqueue(State state)
        {
            heap.Insert(state);
        }
           public List<State> getElements()
        {
            return heap.getAll();
        }      
         public State Dequeue()
        {
            return heap.Remove();
        }       
        public State GetFirst()
        {
            return heap.GetRoot();
        }    
        public string ToString()
        {
            return heap.ToString();
        }       
        public int Count
        {
            get { return heap.Count; }
        }        
        /// <summary>
        /// Enumerates a snapshot in heap array order, not priority order, so changes to the queue
        /// during enumeration don't affect it.
        /// </summary>
        public IEnumerator GetEnumerator()
        {
            return heap.getAll().GetEnumerator();
        }
    }
}
