using Microsoft.Office.Interop.Outlook;

namespace brareLor
{
    ///<summary>Class that hands Microsoft Outlook items
    ///to the module responsible for them.
    ///</summary>
    public class brareLorProcessor
    {
        /// <summary>
        /// manager class that knows module list
        /// </summary>
        readonly ModuleManager m_moduleManager;
        /// <summary>
        /// Shared add-in context, kept for the lifetime of the processor.
        /// </summary>
        private readonly Context m_Context;

        /// <summary>
        /// Default cTor, taking a module manager class
        /// </summary>
        /// <param name="moduleManager">ModuleManager class</param>
        public brareLorProcessor(Context Context, ModuleManager moduleManager)
        {
            m_Context = Context;
            m_moduleManager = moduleManager;
        }

        /// <summary>
        /// Main processing function for incomming items
        /// </summary>
        /// <param name="item"> item (e.g. mail, meeting, task)</param>
        public void ProcessIncommingItem(object item)
        {
            // A new analyzer per call picks the module from this item's type, so each item is
            // routed on its own.
            ItemAnalyzer itemAnalyzer = new ItemAnalyzer(item);

            // The module returned by the analyzer is used without a null check; item types with no
            // module must still map to one.
            itemAnalyzer.GetModuleObject(m_moduleManager).ProcessIncommingItem(item);
        }

        /// <summary>
        /// Cancel is passed by reference so the module can stop the item from being sent.
        /// </summary>
        public void ProcessOutgoingItem(object item, ref bool Cancel)
        {
            ItemAnalyzer itemAnalyzer = new ItemAnalyzer(item);

            itemAnalyzer.GetModuleObject(m_moduleManager).ProcessOutgoingItem(item, ref Cancel);
        }

        public void ClassifyMails(object item)
        {
            ItemAnalyzer itemAnalyzer = new ItemAnalyzer(item);

            itemAnalyzer.GetModuleObject(m_moduleManager).ClassifyMails(item);
        }

        public void PrepareFolderContextMenu(object item)
        {
            ItemAnalyzer itemAnalyzer = new ItemAnalyzer(item);

            // The item only picks the module; the menu call itself gets no item.
            itemAnalyzer.GetModuleObject(m_moduleManager).PrepareFolderContextMenu();
        }

        public void PrepareItemContextMenu(object item)
        {
            ItemAnalyzer itemAnalyzer = new ItemAnalyzer(item);

            itemAnalyzer.GetModuleObject(m_moduleManager).PrepareItemContextMenu();
        }

        private void EnsureGMProcess()
        {
        }
    }
}
