using System;
using System.Xml.Serialization;

namespace Valvito.CommonLogic.BusinessObjects.Probability
{
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.1432")]
    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true)]
    [System.Xml.Serialization.XmlRootAttribute(Namespace = "", IsNullable = false)]
    public class Pair
    {
        private int count;
        private double value;
        /// <summary>
        /// Пустой конструктор для сериализации
        /// </summary>
        public Pair()
        {
            LogicalLog.Write(LogicalLog.deserialization_message + GetType().Name);
        }
        public Pair(double val)
        {
            count = 1;
            value = val;
        }

        [System.Xml.Serialization.XmlAttributeAttribute("count")]
        public int Count
        {
            get
            {
                return this.count;
            }
            set
            {
                this.count = value;
            }
        }

        [System.Xml.Serialization.XmlAttributeAttribute("value")]
        public double Value
        {
            get
            {
                return this.value;
            }
            set
            {
                this.value = value;
            }
        }
    }
}
