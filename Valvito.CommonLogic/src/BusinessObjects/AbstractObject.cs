/*
 * Base class giving each business object an integer ID and a Title, both serialized as the XML
 * attributes "id" and "title".
 */
namespace Valvito.CommonLogic.BusinessObjects
{
    public abstract class AbstractObject
    {
        protected int idField;
        protected string titleField;
        [System.Xml.Serialization.XmlAttribute("id")]
        public int ID
        {
            get
            {
                return this.idField;
            }
            set
            {
                this.idField = value;
            }
        }
        [System.Xml.Serialization.XmlAttribute("title")]
        public string Title
        {
            get
            {
                return this.titleField;
            }
            set
            {
                this.titleField = value;
            }
        }
        /// <summary>
        /// Formats as "ID: Title", e.g. ID 3 with title "Design" gives "3: Design"; Employee
        /// overrides this with a dot separator.
        /// </summary>
        public override string ToString()
        {
            return string.Format("{0}: {1}", ID, Title);
        }
    }
}
