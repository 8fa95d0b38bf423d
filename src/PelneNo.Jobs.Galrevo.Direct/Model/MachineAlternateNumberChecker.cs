/*
 * Reports true when the entry's Machine equals any configured machine name, ignoring case; an
 * empty list gives false.
 */
using PelneNo.Jobs.Galrevo.Direct.JobParts;

namespace PelneNo.Jobs.Galrevo.Direct.Model
{
    public class MachineAlternateNumberChecker
    {
        public List<MachineAlternativeNumber> MachineAlternativeNumbers { get; }
        public MachineAlternateNumberChecker(List<MachineAlternativeNumber> machineAlternativeNumbers)
        {
            MachineAlternativeNumbers = machineAlternativeNumbers;
        }

        public bool ShouldUseAlternateNumber(ProducedByMachinePrShift produced)
        {
            foreach (var alt in MachineAlternativeNumbers)
            {
                if (produced.Machine.ToUpper() == alt.Machine.ToUpper())
                {
                    return true;
                }
            }
            return false;
        }
    }
}
