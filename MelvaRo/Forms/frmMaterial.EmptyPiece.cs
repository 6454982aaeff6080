using System.Windows.Forms;
using System.Data;

namespace MelvaRo.Forms {
    public partial class frmMaterial : Form {
    }
}
