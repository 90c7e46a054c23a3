// Stand-in for XPExplorerBar.XPListView: the suite uses it as a plain details ListView.
using System.Windows.Forms;

namespace XPExplorerBar
{
    public class XPListView : ListView
    {
    }
}
