using System.Windows.Forms;

namespace brareLor.Utility
{
    /// <summary>
    /// A ListView painted through a back buffer, so that it does not flicker while rows are added.
    /// </summary>
    public class ListViewNF : ListView
    {
        public ListViewNF()
        {
            SetStyle(ControlStyles.OptimizedDoubleBuffer | ControlStyles.AllPaintingInWmPaint, true);
            DoubleBuffered = true;
        }
    }
}
