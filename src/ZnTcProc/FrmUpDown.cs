using System.Windows.Forms;

namespace ZnTcProc.MyForm
{
    public class FrmUpDown : Form
    {
    }
}
