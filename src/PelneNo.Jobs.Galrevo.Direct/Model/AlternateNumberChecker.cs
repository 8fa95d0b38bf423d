/*
 * Checks a produced entry against configured alternative numbers. An entry matches if its
 * SubResource and, unless the rule's Resource is "*", its Resource equal a rule's values ignoring
 * case. The first match returns true, and an empty rule list returns false.
 */
using PelneNo.Jobs.Galrevo.Direct.JobParts;

namespace PelneNo.Jobs.Galrevo.Direct.Model
{
    public class AlternateNumberChecker
    {
        public List<AlternativeNumber> AlternativeNumbers { get; }
        public AlternateNumberChecker(List<AlternativeNumber> alternativeNumbers)
        {
            AlternativeNumbers = alternativeNumbers;
        }

        public bool ShouldUseAlternateNumber(ProducedPrShift produced)
        {
            foreach (var alt in AlternativeNumbers)
            {
                // "*" matches any resource. For example, a rule of "*" with "b" matches an entry
                // with SubResource "B" whatever its Resource is.
                if (alt.Resource == "*")
                {
                    // An entry with a null SubResource never matches any rule.
                    if (produced.SubResource != null && produced.SubResource.ToUpper() == alt.SubResource.ToUpper())
                    {
                        return true;
                    }
                }
                else
                {
                    if (produced.Resource.ToUpper() == alt.Resource.ToUpper() && produced.SubResource != null && produced.SubResource.ToUpper() == alt.SubResource.ToUpper())
                    {
                        return true;
                    }
                }
            }
            return false;
        }
    }
}
