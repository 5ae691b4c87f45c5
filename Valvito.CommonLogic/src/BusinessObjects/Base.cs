using System;
using System.Collections.Generic;
using System.Linq;
namespace Valvito.CommonLogic.BusinessObjects
{
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.1432")]
    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true)]
    [System.Xml.Serialization.XmlRootAttribute(Namespace = "", IsNullable = false)]
    public class Base
    {
        private Condition[] conditionListField;
        private Task[] taskListField;
        private Employee[] employeesListField;
        private Competence[] competencesListField;
        private List<Condition> availableConditions;
        private List<Task> availableTasks;
        private List<Competence> availableCompetences;
        public static Base CurrBase;
        [System.Xml.Serialization.XmlArrayItemAttribute("Condition", IsNullable = false)]
        public Condition[] ConditionList
        {
            get
            {
                return this.conditionListField;
            }
            set
            {
                this.conditionListField = value;
            }
        }
        [System.Xml.Serialization.XmlArrayItemAttribute("Competence", IsNullable = false)]
        public Competence[] CompetenceList
        {
            get
            {
                return this.competencesListField;
            }
            set
            {
                this.competencesListField = value;
            }
        }
        [System.Xml.Serialization.XmlArrayItemAttribute("Task", IsNullable = false)]
        public Task[] TaskList
        {
            get
            {
                return this.taskListField;
            }
            set
            {
                this.taskListField = value;
            }
        }
        [System.Xml.Serialization.XmlArrayItemAttribute("Employee", IsNullable = false)]
        public Employee[] Staff
        {
            get
            {
                return this.employeesListField;
            }
            set
            {
                this.employeesListField = value;
            }
        }
        public Base()
        {
            CurrBase = this;
        }
        [System.Xml.Serialization.XmlIgnoreAttribute]
        public List<Condition> AvailableConditions
        {
            get
            {
                if (availableConditions == null)
                {
                    availableConditions = ConditionList.ToList();
                }
                return availableConditions;
            }
        }
        [System.Xml.Serialization.XmlIgnoreAttribute]
        public List<Task> AvailableTasks
        {
            get
            {
                if (availableTasks == null)
                {
                    availableTasks = TaskList.ToList();
                }
                return availableTasks;
            }
        }
        [System.Xml.Serialization.XmlIgnoreAttribute]
        public List<Competence> AvailableCompetences
        {
            get
            {
                if (availableCompetences == null)
                {
                    availableCompetences = CompetenceList.ToList();
                }
                return availableCompetences;
            }
            set
            {
                this.availableCompetences = value;
            }
        }
        /// <summary>
        /// Получает объект задачи по заданному идентификатору
        /// </summary>
        /// <param name="id">Идентификатор, по которому пользователь ищет задачу</param>
        /// <returns>Задача, если таковая существует, или null, в противном случае</returns>
        public Task GetTaskById(int id)
        {
            foreach (Task task in AvailableTasks)
            {
                if (task.ID == id) return task;
            }
            return null;
        }
        /// <summary>
        /// Получает объект состояния
        /// </summary>
        /// <param name="id">Идентификатор, по которому пользователь ищет состояние</param>
        /// <returns>Состояние, если таковое существует, или null, в противном случае</returns>
        public Condition GetConditionById(int id)
        {
            foreach (Condition condition in AvailableConditions)
            {
                if (condition.ID == id) return condition;
            }
            return null;
        }
    }
}
