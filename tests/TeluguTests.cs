using Transliterator;
using Xunit;

public class TeluguTests
{
    [Theory]
    [InlineData("ai", "ఐ")]                                   // vowel letter where no consonant precedes
    [InlineData("telugu", "తెలుగు")]                          // vowel signs after consonants
    [InlineData("kaa kii kee kuu koo", "కా కీ కీ కూ కూ")]     // long-vowel spellings
    [InlineData("SrInivAs", "శ్రీనివాస్")]                   // conjunct, and a final consonant's virama
    [InlineData("kRuShNa", "కృష్ణ")]                          // longest entry first: Ru and Sh
    [InlineData("lakshmi", "లక్ష్మి")]                        // ksh
    [InlineData("kalaM duHkha", "కలం దుఃఖ")]                  // anusvara and visarga
    [InlineData("tata TaTa", "తత టట")]                        // case-sensitive
    [InlineData("తెలుగు nEnu, 123!", "తెలుగు నేను, 123!")]    // converted Telugu and punctuation pass through
    [InlineData("", "")]
    public void ConvertsByTheRules(string latin, string telugu)
    {
        Assert.Equal(telugu, Telugu.convertToTelugu(latin));
    }
}
