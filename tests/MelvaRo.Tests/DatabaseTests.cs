/*
 * Runs clsCommon's query helpers against copies of the database files placed beside the program's
 * assembly, and checks the rows, counts and values they return. Each test instance gets its own
 * temporary folder, created in the constructor and deleted with its contents in Dispose, so copies
 * from different tests never collide. Copy returns a Jet connection string that the helpers take
 * directly. The transaction test follows the order the shared project connection needs: close it,
 * open it for the project, then pass the transaction to both command and query.
 */
using System;
using System.Data;
using System.IO;
using System.Windows.Forms;
using melvoLin;
using Xunit;

namespace MelvaRo.Tests
{
    /// <summary>
    /// clsCommon's database helpers on copies of the built database files, with the SQL as the
    /// program writes it (Jet SQL, run by the OleDb stand-in on SQLite).
    /// </summary>
    public class DatabaseTests : IDisposable
    {
        readonly string dir = Path.Combine(Path.GetTempPath(), "dbtests-" + Guid.NewGuid().ToString("N"));
        readonly clsCommon common = new clsCommon();

        public DatabaseTests() { Directory.CreateDirectory(dir); }
        public void Dispose() { Directory.Delete(dir, true); }

        /// <summary>A copy of a built database file; returns its Jet connection string.</summary>
        string Copy(string file, string name)
        {
            string path = Path.Combine(dir, name);
            // Files come from the Database folder next to clsCommon's assembly. File.Copy fails if
            // the target exists, so each name is copied once per test.
            File.Copy(Path.Combine(Path.GetDirectoryName(typeof(clsCommon).Assembly.Location), "Database", file), path);
            return "Provider=Microsoft.Jet.OLEDB.4.0;Data Source=" + path + ";User Id=;Password=;";
        }

        [Fact]
        public void BrandComboListsTheInstalledBrands()
        {
            string input = Copy("Calrivan.mdb", "Calrivan.mdb");
            DataTable dt = common.FillDataTable("SELECT Brand,BrandID  FROM Brand_Ref  where PrivilegeID IN (SELECT PrivilegeID FROM Privilege_Ref)", input);
            // A ComboBox that is not on a form has no BindingContext. One is set so that binding
            // the DataTable fills the items and gives a SelectedValue.
            var cbo = new ComboBox { BindingContext = new BindingContext() };
            common.BindComboBox(ref cbo, dt);
            Assert.Equal(2, cbo.Items.Count);
            // The first bound row is selected: value 101, text Riverline.
            Assert.Equal(101, Convert.ToInt32(cbo.SelectedValue));
            Assert.Equal("Riverline", cbo.Text);
        }

        [Fact]
        public void LineItemInsertedInAProjectIsReadBack()
        {
            string project = Path.Combine(dir, "Test.ssp");
            Copy("CalrivanTemplate.mdb", "Test.ssp");
            // Opening the project connection also sets sProjectConnString, which is read next. The
            // connection is closed, and the later calls work from the string alone.
            common.GetConnectionForProject(project).Close();
            string conString = clmelvoLinVeriables.objclmelvoLinVariables.sProjectConnString;
            Assert.Equal(1, common.ExecuteQuery("INSERT INTO LineIndex (LineItemID, Revision, LineItemDescription, BrandID) VALUES (4, 0, '#1-[0]', 102)", conString));
            DataTable dt = common.FillDataTable("SELECT LineItemID, BrandID FROM LineIndex WHERE LineItemDescription = '#1-[0]'", conString);
            Assert.Equal(4, Convert.ToInt32(dt.Rows[0]["LineItemID"]));
            Assert.Equal(102, Convert.ToInt32(dt.Rows[0]["BrandID"]));
        }

        [Fact]
        public void InsertRecordOnAFreshInstanceAddsTheRow()
        {
            string mydoc = Copy("Default.mdb", "Default.mdb");
            new clsCommon().InsertRecord("INSERT INTO Customer_Info (CustomerID, CustomerName) VALUES (7, 'Acme')", mydoc);
            Assert.Single(common.FillDataTable("SELECT CustomerID FROM Customer_Info", mydoc).Rows);
        }

        [Fact]
        public void TopTakesTheNearestRowInOrder()
        {
            string input = Copy("Calrivan.mdb", "Calrivan.mdb");
            // Three rows, with travels 10, 50 and 90, are added. Travel <= 60 keeps 10 and 50,
            // SrNo DESC puts SrNo 2 first, and top 1 gives Cv 30.
            common.ExecuteQuery("INSERT INTO TravelPercentForCv_C (CvCurveID, SrNo, Travel, Cv) VALUES (9001, 1, 10, 4), (9001, 2, 50, 30), (9001, 3, 90, 85)", input);
            DataTable dt = common.FillDataTable("SELECT top 1 Travel,Cv FROM TravelPercentForCv_C WHERE Travel <= 60 AND CvCurveID = 9001 ORDER BY SrNo DESC ", input);
            Assert.Single(dt.Rows);
            Assert.Equal(30.0, Convert.ToDouble(dt.Rows[0]["Cv"]));
        }

        [Fact]
        public void NextIdStartsAtOneAndFollowsTheMaximum()
        {
            string mydoc = Copy("Default.mdb", "Default.mdb");
            // On an empty table MAX is null, so IIF yields 0 and the next ID is 1. With ID 7
            // present, it is 8.
            const string next = "select IIF(ISNULL(MAX(CustomerID))=true,0,MAX(CustomerID))+1 from Customer_Info";
            Assert.Equal(1, Convert.ToInt32(common.FillDataTable(next, mydoc).Rows[0][0]));
            common.ExecuteQuery("INSERT INTO Customer_Info (CustomerID, CustomerName) VALUES (7, 'Acme')", mydoc);
            Assert.Equal(8, Convert.ToInt32(common.FillDataTable(next, mydoc).Rows[0][0]));
        }

        [Fact]
        public void DeleteStarRemovesTheRow()
        {
            string mydoc = Copy("Default.mdb", "Default.mdb");
            common.ExecuteQuery("INSERT INTO Customer_Info (CustomerID, CustomerName) VALUES (7, 'Acme')", mydoc);
            // The Jet form Delete * is accepted and reports one affected row.
            Assert.Equal(1, common.ExecuteQuery("Delete * from Customer_Info where CustomerID=7 ", mydoc));
            Assert.Empty(common.FillDataTable("SELECT CustomerID FROM Customer_Info", mydoc).Rows);
        }

        [Fact]
        public void RolledBackTransactionLeavesNoRow()
        {
            string project = Path.Combine(dir, "Test.ssp");
            string conString = Copy("CalrivanTemplate.mdb", "Test.ssp");
            // The shared project connection is reused while open: the program's tests leave it on their project.
            clmelvoLinVeriables.objclmelvoLinVariables.objOleDbConnProject?.Close();
            var conn = new clsCommon().GetConnectionForProject(project);
            var trans = conn.BeginTransaction();
            // Command and query both run under trans, so the query sees the uncommitted row. After
            // Rollback and Close, a plain query finds none.
            Assert.Equal(1, new clsCommon().ExecuteQuery("Insert into LineIndex ( LineItemID, Revision) Values (1, 0 )", conn, trans));
            Assert.Single(new clsCommon().FillDataTable("SELECT LineItemID FROM LineIndex", conString, trans).Rows);
            trans.Rollback();
            conn.Close();
            Assert.Empty(common.FillDataTable("SELECT LineItemID FROM LineIndex", conString).Rows);
        }
    }
}
