/*
 * Defines an exception type that passes its message straight to the base Exception.
 */
using System;

namespace PelneNo.Model.Exceptions
{
    public class ItemNotFoundException : Exception
    {
        public ItemNotFoundException(string msg) : base(msg)
        {
        }
    }
}
