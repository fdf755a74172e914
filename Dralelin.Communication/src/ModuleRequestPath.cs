namespace Dralelin.Communication
{
    /// <summary>
    /// Module, handler and default parameter that address a module request. Missing parts default
    /// to empty strings.
    /// </summary>
    public sealed class ModuleRequestPath
    {
        public string Module { get; set; }

        public string Handler { get; set; }

        public string DefaultParameter { get; set; }

        /// <summary>
        /// DefaultConstructor für REST
        /// </summary>
        public ModuleRequestPath(string module) : this(module, string.Empty) { }

        /// <summary>
        /// Contructor für REST Requests mit Rückgabe
        /// </summary>
        public ModuleRequestPath(string module, string handler) : this(module, handler, string.Empty) { }

        /// <summary>
        /// Contructor for the REST Api
        /// </summary>
        /// <param name="module">Module</param>
        /// <param name="handler">Handler</param>
        /// <param name="defaultParameter">Default parameter</param>
        public ModuleRequestPath(string module, string handler, string defaultParameter)
        {
            Module = module;
            Handler = handler;
            DefaultParameter = defaultParameter;
        }

        /// <inheritdoc cref="object.ToString"/>
        public override string ToString() => Module + "/" + Handler + "/";
    }
}
