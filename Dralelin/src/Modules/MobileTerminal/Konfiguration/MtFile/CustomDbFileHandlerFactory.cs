/*
 * Indexes the injected handlers by HandlerName once at construction, so GetHandler can find one by
 * exact, case-sensitive name and throws InvalidOperationException for a name it does not know.
 */
using System.Collections.Generic;
using System.Linq;

namespace Dralelin.Modules.MobileTerminal.Konfiguration.MtFile
{
    public class CustomDbFileHandlerFactory
    {
        private readonly Dictionary<string, ICustomDbFileHandler> handlers;

        public CustomDbFileHandlerFactory(IEnumerable<ICustomDbFileHandler> handlers)
        {
            // ToDictionary throws if two handlers report the same HandlerName.
            this.handlers = handlers.ToDictionary(h => h.HandlerName);
        }

        public ICustomDbFileHandler GetHandler(string handlerName)
        {
            if (!handlers.TryGetValue(handlerName, out var handler))
            {
                throw new System.InvalidOperationException(
                    $"DbFile Export Handler '{handlerName}' not found.");
            }
            return handler;
        }
    }
}
