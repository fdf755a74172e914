/*
 * Wraps a table name. ToString returns that name for display.
 */
namespace Dralelin.Modules.History
{
    public sealed class TableEntry
    {
        public string Name { get; set; }

        public TableEntry()
        {
        }

        public TableEntry(string name)
        {
            Name = name;
        }

        public override string ToString()
        {
            return Name;
        }
    }
}
