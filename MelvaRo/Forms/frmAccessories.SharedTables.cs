/*
 * Static fields give every accessories form instance, and any other code, one shared set of data
 * tables.
 */
using System.Data;
using System.Windows.Forms;

namespace MelvaRo.Forms
{
    public partial class frmAccessories : Form
    {
        public static DataSet dsMainAttributes = new DataSet();
        /// <summary>
        /// Each table starts with no columns or rows and is not added to the data set here.
        /// </summary>
        public static DataTable dtAttribute = new DataTable();
        public static DataTable dtAccDependency = new DataTable();
        public static DataTable dtAccessory = new DataTable();

    }
}
