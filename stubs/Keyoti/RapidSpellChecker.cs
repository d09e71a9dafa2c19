// Stand-in for Keyoti RapidSpell: the host imports its namespace and uses none of its members; one empty type keeps the namespace.
namespace Keyoti.RapidSpell
{
    public class RapidSpellChecker
    {
    }
}
