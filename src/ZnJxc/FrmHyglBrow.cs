using System.Windows.Forms;

namespace ZnJxc.Ihygl
{
    public class FrmHyglBrow : Form
    {
    }
}
