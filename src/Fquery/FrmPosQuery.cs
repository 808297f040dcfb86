using System.Windows.Forms;

namespace JalveNo.Fquery
{
    public class FrmPosQuery : Form
    {
    }
}
