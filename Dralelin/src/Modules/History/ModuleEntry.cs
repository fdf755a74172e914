/*
 * A module name with its tables. ToString returns the name, so lists can show it directly.
 * TableEntries stays null unless it is set.
 */
namespace Dralelin.Modules.History
{
    using System.Collections.Generic;

    public sealed class ModuleEntry
    {
        public string Name { get; set; }

        public List<TableEntry> TableEntries { get; set; }

        public ModuleEntry()
        {
        }

        public ModuleEntry(string moduleName, List<TableEntry> tableEntries)
        {
            Name = moduleName;
            TableEntries = tableEntries;
        }

        public override string ToString()
        {
            return Name;
        }
    }
}
