/*
 * Min-heap of State objects ordered by Weight, stored in an ArrayList as a complete binary tree
 * where the children of index i sit at 2i+1 and 2i+2. Insert appends and sifts up, and Remove
 * takes the root and sifts the moved last element down through Heapify, keeping the smallest
 * Weight at the root.
 */
using System;
using System.Collections;
using System.Collections.Generic;

namespace Valvito.CommonLogic.Business_Objects.Graph
{
    internal class BinaryHeap
    {
        private ArrayList heap;      
         public BinaryHeap()
        {
            heap = new ArrayList();
        }       
         public BinaryHeap(int capacity)
        {
            heap = new ArrayList(capacity);
        }       
         /// <summary>
         /// Copies the last element into the root slot before dropping the last slot, so a
         /// one-element heap simply empties. Returns null instead of throwing when the heap is
         /// empty.
         /// </summary>
         public State Remove()
        {
            if (heap.Count > 0)
            {
                State state = heap[0] as State;
                heap[0] = heap[heap.Count - 1];
                heap.RemoveAt(heap.Count - 1);
                Heapify(0);
                return state;
            }
            else
                return null;
        }        
         public void Insert(State state)
        {
            heap.Add(state);
            int index = heap.Count - 1;
            Heapify(index);
            // Sifts up, swapping with the parent at (index-1)/2 while the parent is heavier. For
            // example, index 4 compares with 1 and then with 0; equal weights stop the climb.
            for (int parentIndex = (index - 1) / 2; index > 0 && (heap[parentIndex] as State).Weight > (heap[index] as State).Weight; parentIndex = (index - 1) / 2)
            {
                State curr;
                curr = (State)heap[index];
                heap[index] = heap[parentIndex];
                index = parentIndex;
                heap[index] = curr;
            }
        }      
         /// <summary>
         /// Sift-down: picks the lightest of the node and its existing children, swaps if a child
         /// wins, and recurses into that child. On a tie the parent stays, and the left child is
         /// checked first, so it beats an equally light right child.
         /// </summary>
         private void Heapify(int index)
        {
            int childLeftIndex = index * 2 + 1;
            int childRightIndex = index * 2 + 2;
            int bestChild = index;
            if (childLeftIndex <= heap.Count - 1)
            {
                if ((heap[childLeftIndex] as State).Weight < (heap[index] as State).Weight)
                {
                    bestChild = childLeftIndex;
                }
                else
                {
                    bestChild = index;
                }
            }
            if (childRightIndex <= heap.Count - 1)
            {
                if ((heap[childRightIndex] as State).Weight < (heap[bestChild] as State).Weight)
                {
                    bestChild = childRightIndex;
                }
            }
            if (bestChild != index)
            {
                State tempState = (State)heap[index];
                heap[index] = heap[bestChild];
                heap[bestChild] = tempState;
                Heapify(bestChild);
            }
        }     
         public State GetRoot()
        {
            if (heap.Count > 0)
            {
                return heap[0] as State;
            }
            else
                return null;
        }       
         /// <summary>
         /// Declared without override, so it runs only through a BinaryHeap-typed reference. Lists
         /// elements in array order, each followed by a space.
         /// </summary>
         public String ToString()
        {
            string str = string.Empty;
            for (int i = 0; i < heap.Count; i++)
            {
                str = str + heap[i].ToString() + " ";
            }
            return str;
        }       
         public int Count
        {
            get { return heap.Count; }
        }      

        /// <summary>
        /// Returns a snapshot in array order, which is heap order and not sorted by Weight.
        /// </summary>
        internal List<State> getAll()
        {
            List<State> res = new List<State>();
            foreach (State state in heap)
            {
                res.Add(state);
            }
            return res;
        }
    }
}
