using System.Windows.Forms;

namespace ia
{
    public partial class InspectForm : Form
    {
    }
}
