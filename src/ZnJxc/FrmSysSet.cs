using System.Windows.Forms;

namespace ZnJxc.Ajcsj
{
    public class FrmSysSet : Form
    {
        public TabPage tabPage1 = new TabPage();
    }
}
