using System;
using System.Collections.Generic;

namespace Dralelin.Infrastructure.Print
{
    /// <summary>
    /// Contains information of how a printed item looks like
    /// </summary>
    public sealed class PrintableItemInfo
    {
        /// <summary>
        /// Contains the layout name of the print uniquely matching a <see cref="PrinterLayout"/>
        /// </summary>
        public string LayoutName { get; set; }

        /// <summary>
        /// Contains the layout parameter pair as list.
        /// Value1: Name of parameter
        /// Value2: Value of parameter
        /// </summary>
        public List<Tuple<string, string>> LayoutParameter { get; set; }

        /// <summary>
        /// Flag deciding if the printer driver will cut the result or not
        /// </summary>
        public bool Cut { get; set; }

        /// <summary>
        /// The printed item. When not filled (null) nothing will be printed.
        /// </summary>
        public byte[] Bitmap { get; set; }
    }
}
