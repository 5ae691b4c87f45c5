/*
 * Competences compare equal by ID alone and hash to their ID, so List.Contains, Remove and hash
 * lookups treat two instances with the same ID as one.
 */
namespace Valvito.CommonLogic.BusinessObjects
{
    public class Competence : AbstractObject
    {
        public override bool Equals(object obj)
        {
            Competence competence = obj as Competence;
            if (competence != null)
            {
                return ID == competence.ID;
            }
            else
                return false;
        }
        public override int GetHashCode()
        {
            return ID;
        }
    }
}
