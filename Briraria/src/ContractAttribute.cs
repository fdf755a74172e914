    using System;
    using Briraria;

    namespace Briraria
    {
        /// <summary>
        /// Can be used to ignore any properties during (de)serialization
        /// </summary>
        [System.AttributeUsage(System.AttributeTargets.Property, AllowMultiple = false)]
        public sealed class IgnoreAttribute : System.Attribute { }
        
        /// <summary>
        /// Marker attribute for classes; it has no members and is only meaningful to code that
        /// looks for it.
        /// </summary>
        [System.AttributeUsage(System.AttributeTargets.Class, AllowMultiple = false)]
        public sealed class RequirementAttribute : System.Attribute { }
    }
