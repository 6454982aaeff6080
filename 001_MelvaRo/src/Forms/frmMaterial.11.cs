using System.Windows.Forms;
using System.Data;

namespace MelvaRo.Forms {
    public partial class frmMaterial : Form {
        /// <summary>
        /// Static, so every frmMaterial instance reads and writes this same DataSet.
        /// </summary>
        public static DataSet dsCurrent = new DataSet();
    }
}
