/*
 * Base class for modules: each one keeps the Context passed to its constructor and offers virtual
 * hooks for subclasses to override. The initialize, cleanup and outgoing-item hooks do nothing by
 * default, while the other hooks throw NotImplementedException unless overridden.
 */
using System;

namespace brareLor.Module
{
    public class ModuleBase
    {
        public ModuleBase(Context context)
        {
            this.Context = context;
        }

        public Context Context { get; private set; }

        public virtual void InitializeModule()
        {
        }

        public virtual void CleanupModule()
        {
        }

        public virtual void ProcessIncommingItem(object Item)
        {
            throw new NotImplementedException();
        }

        public virtual void ClassifyMails(object Item)
        {
            throw new NotImplementedException();
        }

        /// <summary>
        /// The base version leaves cancel unchanged, and because it is passed by ref, an override
        /// can set it for the caller to read.
        /// </summary>
        public virtual void ProcessOutgoingItem(object Item, ref bool cancel)
        {
        }

        public virtual void PrepareFolderContextMenu()
        {
            throw new NotImplementedException();
        }

        public virtual void PrepareItemContextMenu()
        {
            throw new NotImplementedException();
        }
    }
}
