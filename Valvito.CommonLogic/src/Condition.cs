/*
 * Models a condition, identified by ID, whose accessibility is the number of tasks that produce
 * it, and splits the worth of meeting it across those producers. The count is stored on the
 * instance with the same ID in Base.CurrBase.AvailableConditions, found lazily and cached in
 * cloneFromBase, so copies share one count. Evaluate counts producers, Done and UnDone move each
 * producer's Value by the reciprocal of that count, and ReEvaluate lowers it by one. Equality and
 * hashing use ID alone, so list lookups match any instance with the same ID.
 */
using System;
using System.Collections.Generic;
using System.Xml.Serialization;
using Valvito.CommonLogic.BusinessObjects;

namespace Valvito.CommonLogic
{
	public class Condition : AbstractObject
	{
		/// <summary>
		/// Доступность условия - переменная величина, с каждым исследованием возможно её пересчитывать
		/// </summary>
		
		private double conditionAccessibility = 0;

        /// <summary>
        /// The base-list instance with this ID, looked up on first need and kept for later reads.
        /// </summary>
        private Condition cloneFromBase = null;
		

        /// <summary>
        /// Задачи, производящие данное условие
        /// </summary>
        
        
		private List<Task> producingTasks = new List<Task>();

        [XmlIgnore]
        public List<Task> ProducingTasks
        {
            get { return producingTasks; }
        }


		public override string ToString ()
		{
		    if (string.IsNullOrEmpty(Title))
		    {
		        // Fills a missing title from the base copy with the same ID.
		        Title = Base.CurrBase.GetConditionById(ID).Title;
		    }
            
			return ID.ToString() + ": " + Title;
		}

		public static List<Condition> Summation (List<Condition> firstlist, List<Task> tasklist)
		{
			List<Condition> conditions = new List<Condition>();

			foreach (Task tsk in tasklist)
			{
				// Preconditions of the tasks come first, then firstlist; duplicates are kept.
				conditions.AddRange(tsk.PreConditions);
			}

			conditions.AddRange(firstlist);
			return conditions;
		}

		public override bool Equals (object obj)
		{
			if (obj is Condition)
			{
				Condition condition = obj as Condition;
				return condition.ID == this.ID;
			}
			else
				return false;
		}

		public void Evaluate (List<Task> tasks)
		{
            if (cloneFromBase == null)   
            {
                List<Condition> baseConditions = Base.CurrBase.AvailableConditions;

                foreach (Condition condition in baseConditions)
                {
                    if (condition.ID == this.ID)
                    {
                        // The loop does not stop here, so if several base conditions share the ID,
                        // the last one wins.
                        this.cloneFromBase = condition;
                    }
                }
                
            }

			// Sets this instance's own count. Accessibility reads the base instance, which is this
			// same object only when this is the one held in the base list.
			this.conditionAccessibility = 0;
			ProducingTasks.Clear();



            foreach (Task task in tasks)
			{
				// Contains goes through Equals, so a post-condition matches by ID.
				if (task.PostConditions.Contains(this))
				{
					ProducingTasks.Add(task);
                    this.conditionAccessibility += 1;
				}
			}

		}

		

        public void Done(List<Task> tasks)
        {
            // Producers are gathered only if none are held yet, so a list filled by an earlier
            // Evaluate is reused.
            if (producingTasks.Count == 0)
            {
                foreach (Task task in tasks)
                {
                    if (task.PostConditions.Contains(this))
                    {
                        producingTasks.Add(task);
                    }
                }
            }

            foreach (Task task in producingTasks)
            {
                // Example: with accessibility 4, each producer loses 0.25, and with 0 the step is
                // 1/0, an infinity. UnDone adds the same amount back, which undoes this only if
                // the count has not changed in between.
                task.Value -= 1/Accessibility;
            }
        }

        public void UnDone(List<Task> tasks)
        {
            if (producingTasks.Count == 0)
            {
                foreach (Task task in tasks)
                {
                    if (task.PostConditions.Contains(this))
                    {
                        producingTasks.Add(task);
                    }
                }
            }

            foreach (Task task in producingTasks)
            {
                task.Value += 1/Accessibility;
            }
        }

        public void ReEvaluate(Task task)
        {
            if (task.PostConditions.Contains(this))
            {
                // Drops one producer from the count read through Accessibility, which lives on
                // the base instance; reading it first finds that instance.
                double accessibility = Accessibility;
                cloneFromBase.conditionAccessibility = accessibility - 1;
            }
            
        }
        
        [XmlIgnore]
        public double Accessibility
        {
            get
            {
                if (cloneFromBase == null)
                {
                    List<Condition> baseConditions = Base.CurrBase.AvailableConditions;

                    foreach (Condition condition in baseConditions)
                    {
                        if (condition.ID == this.ID)
                        {
                            this.cloneFromBase = condition;
                        }
                    }
                }

                return cloneFromBase.conditionAccessibility;
            }
        }

		public override int GetHashCode ()
		{
			return this.ID;
		}



		public static List<Condition> Summation (List<Condition> firstList, List<Condition> secondList)
		{
			List<Condition> resultList = new List<Condition>();
			resultList.AddRange(firstList);

			foreach (Condition cnd in secondList)
			{
				// Duplicates already in firstList stay; only IDs new to the result are appended
				// from secondList.
				if ( !resultList.Contains(cnd) )
				{
					resultList.Add(cnd);
				}
			}

			return resultList;
		}

		public static List<Condition> Subtraction (List<Condition> firstList, List<Condition> secondList)
		{
			List<Condition> resultList = new List<Condition>();
			resultList.AddRange(firstList);

			foreach (Condition cnd in secondList)
			{
				if (resultList.Contains(cnd))
				{
					// Remove drops one occurrence, so [A, A, B] minus [A] gives [A, B].
					resultList.Remove(cnd);
				}
			}

			return resultList;
		}

	}
}
