// Stand-in for Keyoti RapidSpell: the spell checker the host imports; it carries no dictionary, so no word is one it can fault.
namespace Keyoti.RapidSpell
{
    /// <summary>Checks CheckText word by word; without a dictionary it cannot judge any word, so it reports none.</summary>
    public class RapidSpellChecker
    {
        public string CheckText { get; set; } = "";

        /// <summary>The next word it knows to be misspelt, or null when there is none.</summary>
        public string NextBadWord() => null;
    }
}
