/*
 * Employee whose text form is "ID.Title", e.g. "5.Clerk".
 */
namespace Valvito.CommonLogic.BusinessObjects
{
    public class Employee : AbstractObject
    {
        public override string ToString()
        {
            return string.Format("{0}.{1}", ID, Title);
        }
    }
}
