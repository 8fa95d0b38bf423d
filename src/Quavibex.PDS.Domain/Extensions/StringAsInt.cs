/*
 * Marker attribute carrying no data; without an AttributeUsage it may be applied to any target.
 */
namespace Quavibex.PDS.Domain.Extensions
{
    using System;

    public class StringAsInt : Attribute
    {
        #region Constructors and Destructors

        public StringAsInt()
        {
        }

        #endregion
    }
}
