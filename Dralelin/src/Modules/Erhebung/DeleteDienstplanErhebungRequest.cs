/*
 * Request payload that carries only a list of integer ids; nothing here checks the list for null,
 * emptiness or duplicates.
 */
namespace Dralelin.Modules.Erhebung
{
    using System.Collections.Generic;

    public sealed class DeleteDienstplanErhebungRequest
    {
        public List<int> Ids { get; set; }
    }
}
