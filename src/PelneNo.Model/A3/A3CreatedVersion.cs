/*
 * Bundles an A3 with one of its versions, and the constructor stores both references exactly as
 * given.
 */
using System;

namespace PelneNo.Model.A3
{
    public class A3CreatedVersion
    {
        public A3CreatedVersion(A3 a3, A3Version version)
        {
            A3 = a3;
            Version = version;
        }

        public A3 A3 { get; set; }
        public A3Version Version { get; set; }
    }
}
