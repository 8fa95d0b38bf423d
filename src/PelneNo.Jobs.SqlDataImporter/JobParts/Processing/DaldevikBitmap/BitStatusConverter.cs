/*
 * Turns a 32-bit historian status word into named status flags. The static StatusTable gives each
 * bit a name, and BitStatusConverter reads the bits through a BitArray. GetStatus reports all 32
 * bits. GetImportStatus picks one import status from the set bits.
 */
using System.Collections;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text.Json;

namespace PelneNo.Jobs.SqlDataImporter.JobParts.Processing.DaldevikBitmap
{
    public class StatusTable
    {
        /// <summary>
        /// After the static constructor runs, index i names bit i of the status word, counting from
        /// the least significant bit.
        /// </summary>
        public static List<string> StatusList { get; private set; }
        /// <summary>
        /// Names match StatusList entries only by exact string, so a renamed entry silently stops
        /// mapping.
        /// </summary>
        public static List<TappeStatus> ImportList { get; private set; }
        static StatusTable()
        {
            StatusList = new List<string>()
            {
                "Error",
                "Waiting",
                "Filling",
                "Emptying",
                "Preparing",
                "Sterilizing",
                "In CIP",
                "In Production",
                "Clean",
                "Product Compatible",
                "Full",
                "Empty",
                "Prepared",
                "Sterilized",
                "With CIP",
                "With Product",
                "User23",
                "User22",
                "Almost Full",
                "Order to Fill",
                "Ready to Fill",
                "Order to Empty",
                "Ready to Empty",
                "Ready",
                "User31",
                "User30",
                "User29",
                "User28",
                "User27",
                "Flushed",
                "Quarantine 2",
                "Quarantine 1",

            };
            // The literal lists bit 31 first, so reversing puts "Error" at index 31 (the sign bit)
            // and "Quarantine 1" at index 0.
            StatusList.Reverse();
            ImportList = new List<TappeStatus>()
            {
                new TappeStatus(1,"In Production"),
                new TappeStatus(2,"With CIP"),
                new TappeStatus(3,"Sterilizing"),
                new TappeStatus(4,"Preparing"),
                new TappeStatus(5,"Emptying"),
                new TappeStatus(6,"Filling"),
                new TappeStatus(7,"Waiting"),
                new TappeStatus(8,"Flushed"),
            };
        }
    }

    public class TappeStatus
    {
        public TappeStatus(int number, string status)
        {
            Number = number;
            Status = status;
        }
        public int Number { get; set; }
        public string Status { get; set; }
    }
    public static class BitStatusConverter
    {
        /// <summary>
        /// Returns all 32 bits, set or not, in bit order.
        /// </summary>
        public static List<BitStatus> GetStatus(int historianStatus) 
        {
            List<BitStatus> result = new List<BitStatus>();
            // BitArray built from an int puts that int's least significant bit at b[0].
            BitArray b = new BitArray(new[] { historianStatus });
            for (int i = 0; i < 32; i++)
            {
                result.Add(new BitStatus(i,StatusTable.StatusList[i], b[i]));
            }
            return result;
        }
        public static TappeStatus GetImportStatus(int historianStatus)
        {
            BitArray b = new BitArray(new[] { historianStatus });
            // Bits are scanned upward, so the lowest set bit that has an import mapping wins, not
            // the smallest Number. For example, 4 | (1 << 24) sets Flushed (bit 2) and In
            // Production (bit 24) and yields Flushed, number 8.
            for (int i = 0; i < 32; i++)
            {
                BitStatus status = new BitStatus(i, StatusTable.StatusList[i], b[i]);
                if (status.IsActive)
                {
                    TappeStatus? res = StatusTable.ImportList.FirstOrDefault(s => s.Status == status.StatusCode);
                    if (res != null)
                    {  return res;
                    }
                }
            }
            // Returned when no set bit names an ImportList entry, including for 0.
            return null;
        }
    }

    public class BitStatus
    {
        public BitStatus(int bit, string statusCode, bool isActive)
        {
            Index = bit;
            StatusCode = statusCode;
            IsActive = isActive;
        }

        /// <summary>
        /// Bit position 0 to 31, matching the StatusList index.
        /// </summary>
        public int Index { get; set; }

        /// <summary>
        ///  either 1 or 0
        /// </summary>
        public int Bit
        {
            get
            {
                return IsActive ? 1 : 0;
            }
        }

        public string StatusCode { get; set; }
        public bool IsActive { get; set; }
    }

}
