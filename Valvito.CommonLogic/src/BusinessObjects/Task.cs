using System;
using System.Collections.Generic;
using System.Linq;
using Valvito.CommonLogic.BusinessObjects.Probability;
namespace Valvito.CommonLogic.BusinessObjects
{
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.1432")]
    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true)]
    [System.Xml.Serialization.XmlRootAttribute(Namespace = "", IsNullable = false)]
    public class Task : AbstractObject
    {
        private List<Condition> preCond;
        private List<Condition> postCond;
        private List<Competence> requiredCompetences;
        private string descriptionField;
        private Condition[] startConditionsField;
        private Condition[] finishConditionsField;
        private Pair[] costField;
        private Pair[] timeField;
        private Competence[] reqCompetences;
        [System.Xml.Serialization.XmlIgnoreAttribute]
        public double Accessibility
        {
            get
            {
                return taskAccessibility;
            }
        }
        [System.Xml.Serialization.XmlIgnoreAttribute]
        public double Value
        {
            get
            {
                return taskValue;
            }
            set
            {
                taskValue = value;
            }
        }
        public void Evaluate(List<Condition> goals)
        {
            taskValue = 0;
            foreach (Condition cond in goals)
            {
                if (PostConditions.Contains(cond))
                {
                    taskValue += (1.0 / cond.Accessibility);
                }
                if (double.IsInfinity(taskValue))
                {
                    Console.WriteLine(this.Title);
                }
            }
        }
        [System.Xml.Serialization.XmlIgnoreAttribute]
        public List<Condition> PreConditions
        {
            get
            {
                if (preCond == null)
                {
                    if (startConditions != null)
                    {
                        preCond = startConditions.ToList();
                    }
                    else
                    {
                        preCond = new List<Condition>();
                    }
                }
                return preCond;
            }
        }
        [System.Xml.Serialization.XmlIgnoreAttribute]
        public List<Competence> RequiredCompetences
        {
            get
            {
                if (requiredCompetences == null)
                {
                    if (reqCompetences != null)
                    {
                        requiredCompetences = reqCompetences.ToList();
                    }
                    else
                    {
                        requiredCompetences = new List<Competence>();
                    }
                }
                return requiredCompetences;
            }
        }
        [System.Xml.Serialization.XmlIgnoreAttribute]
        public ProbabilityDistribution PDTime
        {
            get
            {
                if (pdTime == null)
                {
                    pdTime = new ProbabilityDistribution(Time);
                }
                return pdTime;
            }
        }
        [System.Xml.Serialization.XmlIgnoreAttribute]
        public ProbabilityDistribution PDCost
        {
            get
            {
                if (pdCost == null)
                {
                    pdCost = new ProbabilityDistribution(Cost);
                }
                return pdCost;
            }
        }
        [System.Xml.Serialization.XmlIgnoreAttribute]
        public List<Condition> PostConditions
        {
            get
            {
                if (postCond == null)
                {
                    if (finishConditions != null)
                    {
                        postCond = finishConditions.ToList();
                    }
                    else
                    {
                        postCond = new List<Condition>();
                    }
                }
                return postCond;
            }
        }
        public void AddNewCost(double newCost)
        {
            PDCost.AddResult(newCost);
            Cost = PDCost.PairsArray;
        }
        public double Coeff(double budget, double time)
        {
            return PDCost.Expectancy * PDTime.Expectancy;
        }
        public void AddNewTime(double newTime)
        {
            PDTime.AddResult(newTime);
            Time = PDTime.PairsArray;
        }
        public static Plan Subtraction(Plan firstPlan, Plan secondPlan)
        {
            Plan resultPlan = new Plan();
            foreach (var item in firstPlan.Tasks)
            {
                resultPlan.AddTask(item);
            }
            foreach (var item in secondPlan.Tasks)
            {
                if (resultPlan.Tasks.Contains(item))
                {
                    resultPlan.Tasks.Remove(item);
                }
            }
            return resultPlan;
        }
        public double Coeff(double userValue)
        {
            if (userValue == 1)
            {
                return PDCost.Expectancy * PDTime.Expectancy;
            }
            return (PDCost.Expectancy * (2 - userValue) + PDTime.Expectancy * userValue) / (PDTime.Expectancy + PDCost.Expectancy);
        }
        protected bool Contains(List<Condition> first, List<Condition> second)
        {
            foreach (Condition cond in first)
            {
                if (!second.Contains(cond))
                {
                    return false;
                }
            }
            return true;
        }
        public static List<Task> Summation(List<Task> firstList, Task task)
        {
            List<Task> resultList = new List<Task>();
            if (firstList != null)
            {
                resultList.AddRange(firstList);
            }
            resultList.Add(task);
            return resultList;
        }
        public override string ToString()
        {
            return ID.ToString() + "||" + Value.ToString();
        }
        public string description
        {
            get
            {
                return this.descriptionField;
            }
            set
            {
                this.descriptionField = value;
            }
        }
        [System.Xml.Serialization.XmlArrayItemAttribute("Condition", IsNullable = false)]
        public Condition[] startConditions
        {
            get
            {
                return this.startConditionsField;
            }
            set
            {
                this.startConditionsField = value;
            }
        }
        [System.Xml.Serialization.XmlArrayItemAttribute("Condition", IsNullable = false)]
        public Condition[] finishConditions
        {
            get
            {
                return this.finishConditionsField;
            }
            set
            {
                this.finishConditionsField = value;
            }
        }
        [System.Xml.Serialization.XmlArrayItemAttribute("Pair", IsNullable = false)]
        public Pair[] Time
        {
            get
            {
                return this.timeField;
            }
            set
            {
                this.timeField = value;
            }
        }
        [System.Xml.Serialization.XmlArrayItemAttribute("Pair", IsNullable = false)]
        public Pair[] Cost
        {
            get
            {
                return this.costField;
            }
            set
            {
                this.costField = value;
            }
        }
        [System.Xml.Serialization.XmlArrayItemAttribute("Competence", IsNullable = true)]
        public Competence[] ReqCompetences
        {
            get
            {
                return this.reqCompetences;
            }
            set
            {
                this.reqCompetences = value;
            }
        }
        private ProbabilityDistribution pdTime = null;
        private ProbabilityDistribution pdCost = null;
        private double taskValue = 0;
        private double taskAccessibility = -1.0;
        private Task cloneFromBase = null;
    }
}
