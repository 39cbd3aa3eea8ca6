/*
 * Plain record that pairs a LanguageID with an English name and a list of code strings.
 */
using System.Collections.Generic;

namespace WELRIREX.Crew.MKV
{
    public class language
    {
        private LanguageID _id;
        private string _englishName;
        private List<string> _codes;

        public LanguageID ID { get => _id; set => _id = value; }
        public string EnglishName { get => _englishName; set => _englishName = value; }
        public List<string> Codes { get => _codes; set => _codes = value; }

        public language(LanguageID id, string englishName, List<string> codes)
        {
            ID = id;
            EnglishName = englishName;
            // The list is stored by reference, so later changes to the caller's list show through
            // Codes.
            Codes = codes;
        }
    }
}
