/*
 * Maintains user-defined fluid records split across FluidName_Ref, which holds the name and core
 * properties, and FluidListName_L, which holds the same properties plus gas/liquid flags, sound
 * speed, ZRA and viscosity temperatures. Each insert, update and delete runs the same SQL against
 * sMydocConnString and then sInputConnString, while the grid reads back an inner join from
 * sMydocConnString alone. Load fills the grid and locks the fields; Add or a grid click unlocks
 * them, and a grid row copies its values and FluidID into the form. Save updates when FluidID has
 * a FluidName_Ref row and inserts otherwise, and each write rebuilds the grid.
 */
using System;
using System.Data;
using System.Windows.Forms;
using System.Web.UI.HtmlControls;
using OVT.CustomControls;
using C1.Win.C1TrueDBGrid;
using C1.Win.C1Input;
using System.Data.OleDb;
using PCS = C1.Win.C1FlexGrid;

namespace MelvaRo.Forms
{
    public partial class frmFluidData : System.Windows.Forms.Form
    {
        #region GBL Variable
        /// <summary>
        /// ID of the fluid last loaded from the grid. btnSave looks it up in FluidName_Ref to
        /// choose between update and insert, and btnDelete deletes by it. btnAdd resets it to 0, so
        /// a save then takes the insert path unless a row carries that ID.
        /// </summary>
        int FluidID;
        /// <summary>
        /// When true, the next RowColChange skips reloading the fields from the grid and then
        /// resets it, so it suppresses exactly one event. Add and a grid click set it back to
        /// false.
        /// </summary>
        public bool isFrmFluidData = false;
        /// <summary>
        /// Set by a grid click and cleared by Add and Delete. Cancel reloads the selected grid row
        /// into the fields only while it is true, so cancelling an Add leaves the fields empty.
        /// </summary>
        public bool isGridClick = false;
        /// <summary>
        /// Last table built by CreateGridDatatable. It is reassigned on every refresh and handed to
        /// CreateDataGrid, which binds a copy and disposes the table passed in.
        /// </summary>
        DataTable dTable = new DataTable();
        /// <summary>
        /// Receives the value returned by each ExecuteQuery call. The second call in each pair
        /// overwrites the first, so only the Input database result remains.
        /// </summary>
        int iResult = -1;
        #endregion

        /// <summary>
        /// Button states passed as bytes to EnableDisableButtons. Close has no case there, so
        /// passing it leaves every button as it is.
        /// </summary>
        private enum e_ButtonType : int
        {
            Add = 0,
            Delete = 1,
            Save = 2,
            Cancel = 3,
            Close = 4,
            Grid = 5
        }

        /// <summary>
        /// Indexes passed to Splits[0].DisplayColumns in CreateDataGrid to show or hide grid
        /// columns by position.
        /// </summary>
        private enum e_FluidData
        {
            FluidID = 0,
            FluiidName = 1,
            MW = 2,
            K = 3,
            KF = 4,
            PC = 5,
            TC = 6,
            Acentricfactor = 7,
            ForLiquid = 8,
            ForGas = 9,
            SoundSpeed = 10,
            ZRA = 11,
            MinTempVis = 12,
            MaxTempVisc = 13
        }

        # region " Constructor "

        public frmFluidData()
        {
            InitializeComponent();
        }

        # endregion

        # region " Private Methods "

        /// <summary>
        /// Doubles every single quote so the text can sit inside a quoted SQL literal; for example
        /// a'b becomes a''b. Null is returned unchanged. Numeric and boolean values in the queries
        /// below are concatenated without it.
        /// </summary>
        private static string EscapeSql(string value)
        {
            return value == null ? value : value.Replace("'", "''");
        }

        public void btnSave_Click(System.Object sender, System.EventArgs e)
        {
            try
            {
                // 1 Update when the FluidName exist or else Add Mode.
                OleDbConnection objConnection = new OleDbConnection(MelvaRo.Classes.clsObjectClass.objclmelvoLinVeriables.sMydocConnString);
                OleDbCommand objCommand = new OleDbCommand();
                objConnection.Open();
                objCommand.Connection = objConnection;
                objCommand.CommandType = CommandType.Text;
                objCommand.Dispose();
                objConnection.Close();
                objConnection.Dispose();

                DataTable objData = new DataTable();
                objData.Clear();
                string strQuery = string.Empty;
                // The lookup is by FluidID, not by name, so renaming a fluid loaded from the grid
                // updates that row rather than inserting a new one.
                strQuery = "select * from FluidName_Ref where FluidID=" + FluidID.ToString() + "";
                objData = MelvaRo.Classes.clsObjectClass.objclsCommon.FillDataTable(strQuery, melvoLin.clmelvoLinVeriables.objclmelvoLinVariables.sMydocConnString);

                if (objData.Rows.Count > 0)
                {
                    if (txtFluidName.Text.Trim() == "")
                    {
                        frmMsgBox.Show("Please Enter Fluid Name", frmMsgBox.Buttons.OK, frmMsgBox.Icons.Info);
                        txtFluidName.Clear();
                        txtFluidName.Focus();
                        return;
                    }
                    // FluidName_Ref is written first and FluidListName_L second. Each method
                    // catches its own errors, so a failure in the first does not stop the second.
                    // Both rebuild the grid, and only upDateFluidList shows a success message.
                    upDateFluidData(FluidID, 1, txtFluidName.Text, (txtMolecularWeight.Text == "" ? 0 : Convert.ToDouble(txtMolecularWeight.Text)), (txtSpecificHeatRatio.Text == "" ? 0 : Convert.ToDouble(txtSpecificHeatRatio.Text)), (txtSpecificHeatRatioFactor.Text == "" ? 0 : Convert.ToDouble(txtSpecificHeatRatioFactor.Text)), (txtCriticalPress.Text == "" ? 0 : Convert.ToDouble(txtCriticalPress.Text)), (txtCriticalTemp.Text == "" ? 0 : Convert.ToDouble(txtCriticalTemp.Text)), (txtAcentricFactor.Text == "" ? 0 : Convert.ToDouble(txtAcentricFactor.Text)));
                    upDateFluidList(FluidID, (txtMolecularWeight.Text == "" ? 0 : Convert.ToDouble(txtMolecularWeight.Text)), (txtSpecificHeatRatio.Text == "" ? 0 : Convert.ToDouble(txtSpecificHeatRatio.Text)), (txtSpecificHeatRatioFactor.Text == "" ? 0 : Convert.ToDouble(txtSpecificHeatRatioFactor.Text)), (txtCriticalPress.Text == "" ? 0 : Convert.ToDouble(txtCriticalPress.Text)), (txtCriticalTemp.Text == "" ? 0 : Convert.ToDouble(txtCriticalTemp.Text)), (txtAcentricFactor.Text == "" ? 0 : Convert.ToDouble(txtAcentricFactor.Text)), (txtSoundSpeed.Text == "" ? 0 : Convert.ToDouble(txtSoundSpeed.Text)), (txtZra.Text == "" ? 0 : Convert.ToDouble(txtZra.Text)), (txtMinTempViscosity.Text == "" ? 0 : Convert.ToDouble(txtMinTempViscosity.Text)), (txtMaxTempViscosity.Text == "" ? 0 : Convert.ToDouble(txtMaxTempViscosity.Text)), (chkGas.Checked), (chkLiquid.Checked));
                }
                else
                {
                    // --Code to add the records 
                    if (txtFluidName.Text.Trim() == "")
                    {
                        // A blank or whitespace-only name stops the save before
                        // any query runs. The return skips the button reset at the end of the
                        // method, leaving Save and Cancel enabled.
                        frmMsgBox.Show("Please Enter Fluid Name", frmMsgBox.Buttons.OK, frmMsgBox.Icons.Info);
                        txtFluidName.Clear();
                        txtFluidName.Focus();
                        return;
                    }
                    //Check Fluid Name already exist or not  in  FluidName_Ref
                    string strSameNameQuery = "select * from FluidName_Ref where FluidName='" + EscapeSql(txtFluidName.Text) + "'";
                    // Duplicates are searched only in FluidName_Ref of the Mydoc database, against
                    // the name as entered and untrimmed. An existing match ends the save with a
                    // message.
                    DataTable dtSameName = new DataTable();
                    //Checking Condition for Query Execution
                    dtSameName = MelvaRo.Classes.clsObjectClass.objclsCommon.FillDataTable(strSameNameQuery, melvoLin.clmelvoLinVeriables.objclmelvoLinVariables.sMydocConnString);
                    if (dtSameName.Rows.Count > 0)
                    {
                        frmMsgBox.Show("Fluid Name already exist.", frmMsgBox.Buttons.OK, frmMsgBox.Icons.Info);
                        return;
                    }
                    // Add A New Record

                    // get the Last FluidID to Increment +1
                    strQuery = "select MAX(FluidID)+1 from FluidName_Ref";
                    // Next free ID taken from FluidName_Ref; with a highest ID of 57 this yields
                    // 58. It only decides whether the save methods insert, since SaveFluidData
                    // recomputes the ID and SaveFluidlListData reuses the one it inserted.
                    int iLastFluidID = Convert.ToInt32(MelvaRo.Classes.clsObjectClass.objclsCommon.GetQueryValue(strQuery, melvoLin.clmelvoLinVeriables.objclmelvoLinVariables.sMydocConnString));

                    
                    // The && short-circuits, so SaveFluidlListData runs only if SaveFluidData
                    // returned true. Both return true whenever no exception escapes, including
                    // when their ID check skips the insert, so the success message depends only on
                    // the absence of errors.
                    if (SaveFluidData(iLastFluidID, 1, txtFluidName.Text, (txtMolecularWeight.Text == "" ? 0 : Convert.ToDouble(txtMolecularWeight.Text)), (txtSpecificHeatRatio.Text == "" ? 0 : Convert.ToDouble(txtSpecificHeatRatio.Text)), (txtSpecificHeatRatioFactor.Text == "" ? 0 : Convert.ToDouble(txtSpecificHeatRatioFactor.Text)), (txtCriticalPress.Text == "" ? 0 : Convert.ToDouble(txtCriticalPress.Text)), (txtCriticalTemp.Text == "" ? 0 : Convert.ToDouble(txtCriticalTemp.Text)), (txtAcentricFactor.Text == "" ? 0 : Convert.ToDouble(txtAcentricFactor.Text))) && SaveFluidlListData(iLastFluidID, (txtMolecularWeight.Text == "" ? 0 : Convert.ToDouble(txtMolecularWeight.Text)), (txtSpecificHeatRatio.Text == "" ? 0 : Convert.ToDouble(txtSpecificHeatRatio.Text)), (txtSpecificHeatRatioFactor.Text == "" ? 0 : Convert.ToDouble(txtSpecificHeatRatioFactor.Text)), (txtCriticalPress.Text == "" ? 0 : Convert.ToDouble(txtCriticalPress.Text)), (txtCriticalTemp.Text == "" ? 0 : Convert.ToDouble(txtCriticalTemp.Text)), (txtAcentricFactor.Text == "" ? 0 : Convert.ToDouble(txtAcentricFactor.Text)), (chkGas.Checked), (chkLiquid.Checked), (txtSoundSpeed.Text == "" ? 0 : Convert.ToDouble(txtSoundSpeed.Text)), (txtZra.Text == "" ? 0 : Convert.ToDouble(txtZra.Text)), (txtMinTempViscosity.Text == "" ? 0 : Convert.ToDouble(txtMinTempViscosity.Text)), (txtMaxTempViscosity.Text == "" ? 0 : Convert.ToDouble(txtMaxTempViscosity.Text))))
                    {
                        frmMsgBox.Show("Save FluidData Successfully... ", frmMsgBox.Buttons.OK, frmMsgBox.Icons.Success);
                    }
                    else
                    {
                        frmMsgBox.Show("Save FluidData Failed ", frmMsgBox.Buttons.OK, frmMsgBox.Icons.Error);
                    }

                }

                strQuery = "select * from FluidName_L where FluidID=" + FluidID.ToString() + "";
                string strNextListIdQuery = "SELECT Max(FluidID)+1 FROM FluidListName_L";
                int iFluidListID = Convert.ToInt32(MelvaRo.Classes.clsObjectClass.objclsCommon.GetQueryValue(strNextListIdQuery, melvoLin.clmelvoLinVeriables.objclmelvoLinVariables.sMydocConnString));
                // Runs after either path. A blank name returns here before the state reset below.
                if (txtFluidName.Text.Trim() == "")
                {
                    txtFluidName.Clear();
                    txtFluidName.Focus();
                    return;
                }

            }


            catch (Exception EX)
            {
                // Any exception in the steps above, including a number that fails to parse, is
                // reported with the method name. Execution then continues to the state reset.
                frmMsgBox.Show("frmFluidData : btnSave_Click -" + EX.Message, frmMsgBox.Buttons.OK, frmMsgBox.Icons.Error);
            }
            // Reached on success, after a save that reported failure and after a caught exception,
            // but not after the early returns above. Only Add and Close stay enabled, and all
            // eleven fields stay locked until the next Add or grid click.
            EnableDisableButtons((byte)e_ButtonType.Save);
            SetEnableForTextboxes(false);
        }

        /// <summary>
        /// Writes the full FluidListName_L property set for one ID. The identical UPDATE runs first
        /// on the Mydoc database and then on the Input database, followed by a success message and
        /// a grid rebuild. An exception in the first ExecuteNonQuery skips the second, the message
        /// and the refresh.
        /// </summary>
        private void upDateFluidList(int FluidID, double MolecularWeight, double specifiHeatRatio, double SpecificHeatRatioFactor, double CriticalPress, double CriticalTemp, double Acentricfactor, double SoundSpeed, double zra, double minTempVisc, double maxTempVisc, bool ForGas, bool ForLiquid)
        {
            OleDbConnection objConnection = new OleDbConnection(MelvaRo.Classes.clsObjectClass.objclmelvoLinVeriables.sMydocConnString);
            OleDbConnection objConnection1 = new OleDbConnection(MelvaRo.Classes.clsObjectClass.objclmelvoLinVeriables.sInputConnString);
            OleDbCommand objCommand1 = new OleDbCommand();
            OleDbCommand objCommand = new OleDbCommand();
            try
            {
                string strQuery = "";
                objConnection.Open();
                objConnection1.Open();
                objCommand1.Connection = objConnection1;
                objCommand.Connection = objConnection;
                objCommand.CommandType = CommandType.Text;
                objCommand1.CommandType = CommandType.Text;

                // Doubles and booleans are concatenated through ToString. A bool becomes True or
                // False and is written unquoted; the statement has no text column, so EscapeSql is
                // not needed here.
                strQuery = " UPDATE FluidListName_L SET Mw=" + MolecularWeight.ToString() + ", k=" + specifiHeatRatio.ToString() + ", Fk=" + SpecificHeatRatioFactor.ToString() + ", Pc=" + CriticalPress.ToString() + ",Tc=" + CriticalTemp.ToString() + ",Acentricfactor=" + Acentricfactor.ToString() + ", SoundSpeed=" + SoundSpeed.ToString() + ",ZRA=" + zra.ToString() + ",MinTempVisc=" + minTempVisc.ToString() + ",MaxTempVisc=" + maxTempVisc.ToString() + ",ForGas=" + ForGas.ToString() + ",ForLiquid=" + ForLiquid.ToString() + "  WHERE  FluidID=" + FluidID.ToString() + "";
                objCommand.CommandText = strQuery;
                objCommand1.CommandText = strQuery;
                objCommand.ExecuteNonQuery();
                objCommand1.ExecuteNonQuery();
                frmMsgBox.Show("FluidData Updated Successfully.", frmMsgBox.Buttons.OK, frmMsgBox.Icons.Success);
                dTable = CreateGridDatatable();
                CreateDataGrid(dTable);
            }
            catch (Exception Ex)
            {
                frmMsgBox.Show("frmFluidData : upDateFluidList -" + Ex.Message, frmMsgBox.Buttons.OK, frmMsgBox.Icons.Error);
            }
            finally
            {
                objCommand.Dispose();
                objCommand1.Dispose();
                objConnection.Close();
                objConnection1.Close();
                objConnection.Dispose();
                objConnection1.Dispose();
            }
        }


        /// <summary>
        /// Updates the FluidName_Ref row for FluidID in both databases with one statement. It sets
        /// LanguageId to p, writes the name into both FluidName and FluidNamePrintDesc, and then
        /// rebuilds the grid. It shows no success message; upDateFluidList, called right after it,
        /// does.
        /// </summary>
        private void upDateFluidData(int FluidID, int p, string FluidName, double MolecularWeight, double specifiHeatRatio, double SpecificHeatRatioFactor, double CriticalPress, double CriticalTemp, double Acentricfactor)
        {
            OleDbConnection objConnection = new OleDbConnection(MelvaRo.Classes.clsObjectClass.objclmelvoLinVeriables.sMydocConnString);
            OleDbConnection objConnection1 = new OleDbConnection(MelvaRo.Classes.clsObjectClass.objclmelvoLinVeriables.sInputConnString);
            OleDbCommand objCommand = new OleDbCommand();
            OleDbCommand objCommand1 = new OleDbCommand();
            try
            {
                string strQuery = "";
                objConnection.Open();
                objConnection1.Open();
                objCommand.Connection = objConnection;
                objCommand1.Connection = objConnection1;
                objCommand.CommandType = CommandType.Text;
                objCommand1.CommandType = CommandType.Text;
                // FluidID appears only in the WHERE clause, so if no row has that ID the UPDATE
                // affects nothing and raises no error.
                strQuery = " UPDATE FluidName_Ref SET LanguageId=" + p.ToString() + ", FluidName='" + EscapeSql(FluidName) + "',Mw=" + MolecularWeight.ToString() + ", k=" + specifiHeatRatio.ToString() + ", Fk=" + SpecificHeatRatioFactor.ToString() + ", Pc=" + CriticalPress.ToString() + ",Tc=" + CriticalTemp.ToString() + ",Acentricfactor=" + Acentricfactor.ToString() + ",FluidNamePrintDesc='" + EscapeSql(FluidName) + "'  WHERE  FluidID=" + FluidID.ToString() + "";
                objCommand.CommandText = strQuery;
                objCommand1.CommandText = strQuery;
                objCommand.ExecuteNonQuery();
                objCommand1.ExecuteNonQuery();
                dTable = CreateGridDatatable();
                CreateDataGrid(dTable);
            }
            catch (Exception Ex)
            {
                frmMsgBox.Show("frmFluidData : upDateFluidData -" + Ex.Message, frmMsgBox.Buttons.OK, frmMsgBox.Icons.Error);
            }
            finally
            {
                objCommand.Dispose();
                objCommand1.Dispose();
                objConnection.Close();
                objConnection1.Close();
                objConnection.Dispose();
                objConnection1.Dispose();
            }
        }

        /// <summary>
        /// Reads the grid rows from the Mydoc database only. The inner join lists a fluid only when
        /// both tables hold its FluidID, and only IDs above 41 are listed. Columns 1 to 7 come from
        /// FluidName_Ref, followed by the print description, the FluidListName_L-only columns and
        /// FluidListName_L's copies of the shared properties. On error the message is shown and an
        /// empty table is returned.
        /// </summary>
        private DataTable CreateGridDatatable()
        {
            DataTable dtFluidData = new DataTable();
            try
            {
                string strQuery = "SELECT  f.FluidID,g.FluidName,g.Mw , g.k , g.Fk , g.Pc ,g.Tc,g.Acentricfactor,g.FluidNamePrintDesc,f.ForLiquid,f.ForGas,f.SoundSpeed,f.ZRA,f.MinTempVisc,f.MaxTempVisc,f.Mw , f.k , f.Fk , f.Pc ,f.Tc,f.Acentricfactor  FROM FluidName_Ref g INNER JOIN FluidListName_L f  ON g.FluidID = f.FluidID WHERE g.FluidID>41 AND f.FluidID>41";
                dtFluidData = MelvaRo.Classes.clsObjectClass.objclsCommon.FillDataTable(strQuery, melvoLin.clmelvoLinVeriables.objclmelvoLinVariables.sMydocConnString);
            }
            catch (Exception EX)
            {
                frmMsgBox.Show("frmFluidData : CreateGridDatatable -" + EX.Message, frmMsgBox.Buttons.OK, frmMsgBox.Icons.Error);
            }
            return dtFluidData;
        }


        /// <summary>
        /// Binds the grid and formats it. The data source is always set, but column visibility and
        /// alignment only when the table has rows. With no rows the grid shows an empty table,
        /// while captions and widths are still applied.
        /// </summary>
        private void CreateDataGrid(DataTable dtFluidData)
        {
            try
            {
                string CaptionWidth, DataColumnsWidth, AlgnMentDetails;
                CaptionWidth = "";
                DataColumnsWidth = "";
                AlgnMentDetails = "";
                MelvaRo.Classes.clsProjetcInfo objProjectInformation = new MelvaRo.Classes.clsProjetcInfo();
                C1.Win.C1TrueDBGrid.Style styleOdd;
                C1.Win.C1TrueDBGrid.Style styleEven;

                // The grid gets a copy, so the table passed in can be disposed at the end of
                // this method without affecting the bound data.
                this.grdFluidData.DataSource = dtFluidData.Copy();
                if (dtFluidData.Rows.Count > 0)
                {
                    this.grdFluidData.FetchRowStyles = true;
                    this.grdFluidData.Splits[0].DisplayColumns[Convert.ToInt32(e_FluidData.FluidID)].Visible = false;
                    this.grdFluidData.Splits[0].DisplayColumns[Convert.ToInt32(e_FluidData.FluiidName)].Visible = true;
                    this.grdFluidData.Splits[0].DisplayColumns[Convert.ToInt32(e_FluidData.K)].Visible = true;
                    this.grdFluidData.Splits[0].DisplayColumns[Convert.ToInt32(e_FluidData.KF)].Visible = true;
                    this.grdFluidData.Splits[0].DisplayColumns[Convert.ToInt32(e_FluidData.MW)].Visible = true;

                    this.grdFluidData.Splits[0].DisplayColumns[Convert.ToInt32(e_FluidData.PC)].Visible = true;
                    this.grdFluidData.Splits[0].DisplayColumns[Convert.ToInt32(e_FluidData.TC)].Visible = true;
                    this.grdFluidData.Splits[0].DisplayColumns[Convert.ToInt32(e_FluidData.Acentricfactor)].Visible = false;
                    this.grdFluidData.Splits[0].DisplayColumns[Convert.ToInt32(e_FluidData.ForGas)].Visible = false;
                    this.grdFluidData.Splits[0].DisplayColumns[Convert.ToInt32(e_FluidData.ForLiquid)].Visible = false;
                    this.grdFluidData.Splits[0].DisplayColumns[Convert.ToInt32(e_FluidData.SoundSpeed)].Visible = false;
                    this.grdFluidData.Splits[0].DisplayColumns[Convert.ToInt32(e_FluidData.ZRA)].Visible = false;
                    this.grdFluidData.Splits[0].DisplayColumns[Convert.ToInt32(e_FluidData.MinTempVis)].Visible = false;
                    // Columns 10 to 20 are hidden by raw position. In the query's column order
                    // these are ForGas through MaxTempVisc and all six FluidListName_L
                    // property copies.
                    this.grdFluidData.Splits[0].DisplayColumns[10].Visible = false;
                    this.grdFluidData.Splits[0].DisplayColumns[11].Visible = false;
                    this.grdFluidData.Splits[0].DisplayColumns[12].Visible = false;
                    this.grdFluidData.Splits[0].DisplayColumns[13].Visible = false;
                    this.grdFluidData.Splits[0].DisplayColumns[14].Visible = false;
                    this.grdFluidData.Splits[0].DisplayColumns[15].Visible = false;
                    this.grdFluidData.Splits[0].DisplayColumns[16].Visible = false;
                    this.grdFluidData.Splits[0].DisplayColumns[17].Visible = false;
                    this.grdFluidData.Splits[0].DisplayColumns[18].Visible = false;
                    this.grdFluidData.Splits[0].DisplayColumns[19].Visible = false;
                    this.grdFluidData.Splits[0].DisplayColumns[20].Visible = false;

                    // Every column, hidden or not, is centred and locked against resizing by the
                    // user.
                    for (int i = 0; i < grdFluidData.Columns.Count; i++)
                    {
                        this.grdFluidData.Splits[0].DisplayColumns[i].Style.HorizontalAlignment = AlignHorzEnum.Center;
                        this.grdFluidData.Splits[0].DisplayColumns[i].HeadingStyle.HorizontalAlignment = AlignHorzEnum.Center;
                        this.grdFluidData.Splits[0].DisplayColumns[i].AllowSizing = false;
                    }

                }

                styleOdd = new C1.Win.C1TrueDBGrid.Style();
                styleOdd.BackColor = System.Drawing.Color.White;
                styleOdd.ForeColor = System.Drawing.Color.Black;

                styleEven = new C1.Win.C1TrueDBGrid.Style();
                styleEven.BackColor = System.Drawing.Color.Silver;
                styleEven.ForeColor = System.Drawing.Color.Black;

                CaptionWidth = "FluidID,Fluid Name,Molecular Weight,Specific Heat Ratio,Specific Heat Ratio Factor, Critical Pressure,Critical Temperature";
                DataColumnsWidth = "0,10,15,15,18,12,12";
                AlgnMentDetails = "0,50,50,50,50,50,50";
                // setXArrayTdb receives parallel comma-separated lists for caption, width and
                // alignment. Each list has seven entries, one per leading column from FluidID to
                // Critical Temperature, and the FluidID width is 0.
                objProjectInformation.setXArrayTdb(this.grdFluidData, CaptionWidth, DataColumnsWidth, AlgnMentDetails);
                // Processes pending window messages so the grid repaints before the caller
                // continues.
                System.Windows.Forms.Application.DoEvents();
                objProjectInformation = null;
                dtFluidData.Dispose();
                dtFluidData = null;
            }
            catch (Exception EX)
            {
                frmMsgBox.Show("frmFluidData : CreateDataGrid -" + EX.Message, frmMsgBox.Buttons.OK, frmMsgBox.Icons.Error);
            }

        }

        /// <summary>
        /// Inserts one FluidName_Ref row into both databases when FluidID is above 41, then
        /// rebuilds the grid. FluidID only gates the insert; the new row's ID is recomputed below
        /// from this table's maximum. Returns false on any exception and true otherwise, including
        /// when the gate skips the insert.
        /// </summary>
        public bool SaveFluidData(int FluidID, int LanguageID, string FluidName, double MolecularWeight, double SpecificHeatRatio, double SpecificHeatRatioFactor, double CriticalPress, double CriticalTemp, double Acentricfactor)
        {
            string strQuery = " ";
            OleDbConnection objConnection = new OleDbConnection(MelvaRo.Classes.clsObjectClass.objclmelvoLinVeriables.sMydocConnString);
            OleDbConnection objConnection1 = new OleDbConnection(MelvaRo.Classes.clsObjectClass.objclmelvoLinVeriables.sInputConnString);
            OleDbCommand objCommand = new OleDbCommand();
            try
            {
                objConnection.Open();
                objConnection1.Open();

                objCommand.Connection = objConnection;

                objCommand.CommandType = CommandType.Text;

                //LaguageId = 1 Always
                if (FluidID > 41)
                {
                    string strQueryone = "SELECT * FROM FluidName_Ref where FluidID=" + FluidID.ToString() + "";
                    DataTable dtChk = new DataTable();
                    int iLastFluidID;
                    // IIF and ISNULL turn an empty table's NULL maximum into 0, so the first row
                    // gets ID 1. With a highest ID of 57 the new row gets 58.
                    string strQ = " SELECT IIF(ISNULL(MAX(FluidID))=true,0,MAX(FluidID))+1 FROM FluidName_Ref";
                    iLastFluidID = Convert.ToInt32(MelvaRo.Classes.clsObjectClass.objclsCommon.GetQueryValue(strQ, melvoLin.clmelvoLinVeriables.objclmelvoLinVariables.sMydocConnString));

                    // The escaped name is written into both FluidName and FluidNamePrintDesc,
                    // matching what upDateFluidData writes on update.
                    strQuery = "insert into FluidName_Ref(FluidID,LanguageId, FluidName, Mw,k, Fk, Pc, Tc,Acentricfactor,FluidNamePrintDesc)values(" + iLastFluidID.ToString() + "," + 1.ToString() + ",'" + EscapeSql(FluidName) + "'," + MolecularWeight.ToString() + ", " + SpecificHeatRatio.ToString() + "," + SpecificHeatRatioFactor.ToString() + "," + CriticalPress.ToString() + ", " + CriticalTemp.ToString() + "," + Acentricfactor.ToString() + ",'" + EscapeSql(FluidName) + "')";
                    //Gets the iResult whether returns 1 or -1
                    iResult = MelvaRo.Classes.clsObjectClass.objclsCommon.ExecuteQuery(strQuery, MelvaRo.Classes.clsObjectClass.objclmelvoLinVeriables.sMydocConnString);
                    iResult = MelvaRo.Classes.clsObjectClass.objclsCommon.ExecuteQuery(strQuery, MelvaRo.Classes.clsObjectClass.objclmelvoLinVeriables.sInputConnString);
                    dTable = CreateGridDatatable();
                    CreateDataGrid(dTable);
                }
                return true;

            }
            catch (Exception)
            {
                return false;
            }
            finally
            {
                // Closes and disposes both connections and the command whether the insert
                // succeeded or threw.
                objConnection.Close();
                objCommand.Dispose();
                objConnection.Dispose();
                objConnection1.Close();
                objConnection1.Dispose();
            }
        }
        /// <summary>
        /// Inserts one FluidListName_L row into both databases when FluidID is above 41, then
        /// rebuilds the grid. The stored ID is FluidName_Ref's highest ID, the row SaveFluidData
        /// has just inserted, so the rows of the two tables meet in the CreateGridDatatable join.
        /// Returns false only when an exception is thrown.
        /// </summary>
        public bool SaveFluidlListData(int FluidID, double MolecularWeight, double SpecificHeatRatio, double SpecificHeatRatioFactor, double CriticalPress, double CriticalTemp, double Acentricfactor, bool ForGas, bool ForLiquid, double SoundSpeed, double ZRA, double MinTempVisco, double MaxTempVisco)
        {
            string strQuery = " ";
            OleDbConnection objConnection = new OleDbConnection(MelvaRo.Classes.clsObjectClass.objclmelvoLinVeriables.sMydocConnString);
            OleDbConnection objConnction1 = new OleDbConnection(MelvaRo.Classes.clsObjectClass.objclmelvoLinVeriables.sInputConnString);
            OleDbCommand objCommand = new OleDbCommand();
            try
            {
                objConnection.Open();
                objCommand.Connection = objConnection;
                objCommand.CommandType = CommandType.Text;


                if (FluidID > 41)
                {
                    int iLastFluidListID;
                    // Takes FluidName_Ref's highest ID, which SaveFluidData has just inserted; a
                    // NULL maximum becomes 0.
                    string strQ = " SELECT IIF(ISNULL(MAX(FluidID))=true,0,MAX(FluidID)) FROM FluidName_Ref";
                    iLastFluidListID = Convert.ToInt32(MelvaRo.Classes.clsObjectClass.objclsCommon.GetQueryValue(strQ, melvoLin.clmelvoLinVeriables.objclmelvoLinVariables.sMydocConnString));

                    // ForGas and ForLiquid are written as the unquoted text True or False produced
                    // by bool.ToString.
                    strQuery = "insert into FluidListName_L(FluidID,ForGas,ForLiquid,Mw,k, Fk, Pc, Tc,Acentricfactor,SoundSpeed,ZRA,MinTempVisc,MaxTempVisc)values(" + iLastFluidListID.ToString() + "," + ForGas.ToString() + "," + ForLiquid.ToString() + "," + MolecularWeight.ToString() + ", " + SpecificHeatRatio.ToString() + "," + SpecificHeatRatioFactor.ToString() + "," + CriticalPress.ToString() + ", " + CriticalTemp.ToString() + "," + Acentricfactor.ToString() + "," + SoundSpeed.ToString() + "," + ZRA.ToString() + "," + MinTempVisco.ToString() + "," + MaxTempVisco.ToString() + ")";
                    //Gets the iResult whether returns 1 or -1
                    iResult = MelvaRo.Classes.clsObjectClass.objclsCommon.ExecuteQuery(strQuery, MelvaRo.Classes.clsObjectClass.objclmelvoLinVeriables.sMydocConnString);
                    iResult = MelvaRo.Classes.clsObjectClass.objclsCommon.ExecuteQuery(strQuery, MelvaRo.Classes.clsObjectClass.objclmelvoLinVeriables.sInputConnString);
                    dTable = CreateGridDatatable();
                    CreateDataGrid(dTable);
                }
                return true;

            }
            catch (Exception)
            {
                return false;
            }
            finally
            {
                objConnection.Close();
                objCommand.Dispose();
                objConnection.Dispose();
            }
        }

        /// <summary>
        /// Empties all eleven text fields. The Gas and Liquid checkboxes keep their state, so
        /// callers set them separately.
        /// </summary>
        public void ClearTextBox()
        {
            txtFluidName.Text = "";
            txtMolecularWeight.Text = "";
            txtSpecificHeatRatio.Text = "";
            txtSpecificHeatRatioFactor.Text = "";
            txtCriticalPress.Text = "";
            txtCriticalTemp.Text = "";
            txtAcentricFactor.Text = "";

            //Added for FK values
            txtSoundSpeed.Text = "";
            txtZra.Text = "";
            txtMinTempViscosity.Text = "";
            txtMaxTempViscosity.Text = "";
        }

        # endregion

        # region " Frm Events "

        /// <summary>
        /// Starts in a read-only browse state: the grid is filled, the fields are cleared and
        /// disabled, and only Add and Close are enabled. chkGas is checked here, and no method in
        /// this form disables the checkboxes.
        /// </summary>
        private void frmFluidData_Load(System.Object sender, System.EventArgs e)
        {
            try
            {
                chkGas.Checked = true;
                dTable = CreateGridDatatable();
                CreateDataGrid(dTable);
                ClearTextBox();
                txtFluidName.Focus();
                btnAdd.Enabled = true;
                btnDelete.Enabled = false;
                btnSave.Enabled = false;
                btnCancel.Enabled = false;
                btnClose.Enabled = true;
                DisableTextBoxFormLoad();
            }
            catch (Exception Ex)
            {
                frmMsgBox.Show("frmFluidData : frmFluidData_Load -" + Ex.Message, frmMsgBox.Buttons.OK, frmMsgBox.Icons.Error);
            }
        }

        /// <summary>
        /// Refreshes the fluid-name combo on the sizing selection form before closing. The selected
        /// value is saved, the list is repopulated for the selected fluid type, the old value is
        /// reselected and IsSizingSelectionValuesChanged is reset to false.
        /// </summary>
        private void btnClose_Click(System.Object sender, System.EventArgs e)
        {
            try
            {
                ComboBox cboFluidname = MelvaRo.Classes.clsObjectClass.objfrmSizingSelection.cboFluidName;
                object strFluidName = MelvaRo.Classes.clsObjectClass.objfrmSizingSelection.cboFluidName.SelectedValue;
                // The refresh is skipped when no fluid type is selected or the type combo has an
                // empty ValueMember; the form still closes.
                if (MelvaRo.Classes.clsObjectClass.objfrmSizingSelection.cboFluidType.SelectedValue != null && MelvaRo.Classes.clsObjectClass.objfrmSizingSelection.cboFluidType.ValueMember !=  "")
                {
                    // PopFluidList receives the sizing form's own cboFluidName by ref, so the list
                    // it builds is the one that sizing form shows.
                    MelvaRo.Classes.clsObjectClass.objclsSizingSelection.PopFluidList(Convert.ToInt32(MelvaRo.Classes.clsObjectClass.objfrmSizingSelection.cboFluidType.SelectedValue), ref cboFluidname);
                    MelvaRo.Classes.clsObjectClass.objfrmSizingSelection.cboFluidName.SelectedValue = strFluidName;
                    melvoLin.ValveConfigStore.Instance().IsSizingSelectionValuesChanged = false;
                }
                this.Close();
            }

            catch (Exception Ex)
            {
                frmMsgBox.Show("frmFluidData : btnClose_Click -" + Ex.Message, frmMsgBox.Buttons.OK, frmMsgBox.Icons.Error);
            }
        }
        /// <summary>
        /// Every numeric field sends its keystrokes through the same decimalvalidate routine on the
        /// user preferences form. txtFluidName has no KeyPress handler and takes any text.
        /// </summary>
        private void txtMolecularWeight_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
        {

            MelvaRo.Classes.clsObjectClass.objfrmUserPreferences.decimalvalidate((txtMolecularWeight), e);
        }

        private void txtSpecificHeatRatio_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
        {
            MelvaRo.Classes.clsObjectClass.objfrmUserPreferences.decimalvalidate((txtSpecificHeatRatio), e);
        }

        private void txtSpecificHeatRatioFactor_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
        {
            MelvaRo.Classes.clsObjectClass.objfrmUserPreferences.decimalvalidate((txtSpecificHeatRatioFactor), e);
        }

        private void txtCriticalPress_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
        {
            MelvaRo.Classes.clsObjectClass.objfrmUserPreferences.decimalvalidate((txtCriticalPress), e);
        }

        private void txtCriticalTemp_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
        {
            MelvaRo.Classes.clsObjectClass.objfrmUserPreferences.decimalvalidate((txtCriticalTemp), e);
        }

        private void txtAcentricFactor_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
        {
            MelvaRo.Classes.clsObjectClass.objfrmUserPreferences.decimalvalidate((txtAcentricFactor), e);
        }
        //Added for setting the keypresses for the  fk values
        private void txtSoundSpeed_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
        {
            MelvaRo.Classes.clsObjectClass.objfrmUserPreferences.decimalvalidate(txtSoundSpeed, e);
        }

        private void txtZra_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
        {
            MelvaRo.Classes.clsObjectClass.objfrmUserPreferences.decimalvalidate(txtZra, e);
        }

        private void txtMinTempViscosity_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
        {
            MelvaRo.Classes.clsObjectClass.objfrmUserPreferences.decimalvalidate(txtMinTempViscosity, e);
        }

        private void txtMaxTempViscosity_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
        {
            MelvaRo.Classes.clsObjectClass.objfrmUserPreferences.decimalvalidate(txtMaxTempViscosity, e);
        }

        /// <summary>
        /// Enables all buttons and clears the fields. If the last selection came from a grid click,
        /// the current grid row is loaded back; otherwise the fields stay empty. The enabled state
        /// of the fields is left as it was.
        /// </summary>
        private void btnCancel_Click(System.Object sender, System.EventArgs e)
        {
            try
            {
                EnableDisableButtons((byte)e_ButtonType.Cancel);
                ClearTextBox();
                if (isGridClick)
                {
                    DataInTextBox(grdFluidData);
                }
                txtFluidName.Focus();
            }
            catch (Exception Ex)
            {
                frmMsgBox.Show("frmFluidData : btnCancel_Click -" + Ex.Message, frmMsgBox.Buttons.OK, frmMsgBox.Icons.Error);
            }
        }

        /// <summary>
        /// Loads the clicked row, switches to the grid-edit button state and unlocks the fields,
        /// but only when the grid has rows.
        /// </summary>
        private void grdFluidData_Click(System.Object sender, System.EventArgs e)
        {
            try
            {
                if (grdFluidData.RowCount > 0)
                {
                    isFrmFluidData = false;
                    DataInTextBox(grdFluidData);
                    EnableDisableButtons((byte)e_ButtonType.Grid);
                    SetEnableForTextboxes(true);
                }
                
                    // Set even when the grid has no rows.
                    isGridClick = true;
                
            }
            catch (Exception Ex)
            {
                frmMsgBox.Show("frmFluidData : grdFluidData_Click -" + Ex.Message, frmMsgBox.Buttons.OK, frmMsgBox.Icons.Error);
            }
        }


        /// <summary>
        /// Copies the current grid row into the fields and sets FluidID. The first eight values are
        /// read by position, matching the FluidName_Ref columns at the front of the query. The rest
        /// are read by column name from FluidListName_L.
        /// </summary>
        private void DataInTextBox( C1.Win.C1TrueDBGrid.C1TrueDBGrid grdFluidData)
        {
            try
            {
                // Convert.ToInt16 caps the ID at 32767. A larger ID throws, and the catch reports
                // it before FluidID or any field has changed.
                FluidID = Convert.ToInt16(grdFluidData[grdFluidData.Row, 0].ToString());
                txtFluidName.Text = grdFluidData[grdFluidData.Row, 1].ToString();
                txtMolecularWeight.Text = grdFluidData[grdFluidData.Row, 2].ToString();
                txtSpecificHeatRatio.Text = grdFluidData[grdFluidData.Row, 3].ToString();
                txtSpecificHeatRatioFactor.Text = grdFluidData[grdFluidData.Row, 4].ToString();
                txtCriticalPress.Text = grdFluidData[grdFluidData.Row, 5].ToString();
                txtCriticalTemp.Text = grdFluidData[grdFluidData.Row, 6].ToString();
                txtAcentricFactor.Text = grdFluidData[grdFluidData.Row, 7].ToString();
                txtSoundSpeed.Text = grdFluidData[grdFluidData.Row, "SoundSpeed"].ToString();
                txtZra.Text = grdFluidData[grdFluidData.Row, "ZRA"].ToString();
                txtMinTempViscosity.Text = grdFluidData[grdFluidData.Row, "MinTempVisc"].ToString();
                txtMaxTempViscosity.Text = grdFluidData[grdFluidData.Row, "MaxTempVisc"].ToString();
                // Convert.ToBoolean on the stored flags drives both checkboxes. A DBNull value
                // throws here, after the text fields have already been filled.
                chkGas.Checked = Convert.ToBoolean(grdFluidData[grdFluidData.Row, "ForGas"]);
                chkLiquid.Checked = Convert.ToBoolean(grdFluidData[grdFluidData.Row, "ForLiquid"]);
            }
            catch (Exception Ex)
            {
                frmMsgBox.Show("frmFluidData : DataInTextBox -" + Ex.Message, frmMsgBox.Buttons.OK, frmMsgBox.Icons.Error);
            }
        }

        /// <summary>
        /// Sets the five buttons for the action passed in. Add allows only Save and Cancel, Cancel
        /// and Grid enable everything, and Save and Delete leave only Add and Close. The Add case
        /// does not touch Close, and any other value changes nothing.
        /// </summary>
        private void EnableDisableButtons(byte piButtonClicked)
        {
            try
            {
                switch (piButtonClicked)
                {
                    //Check Which Button is clicked and Enable and Disable
                    case (byte)e_ButtonType.Add:
                        //Add Button to be clicked and Go For Add 
                        btnAdd.Enabled = false;
                        btnDelete.Enabled = false;
                        btnSave.Enabled = true;
                        btnCancel.Enabled = true;
                        break;

                    case (byte)e_ButtonType.Cancel:

                        //Add Button to be Cancel and Go For Add 
                        btnAdd.Enabled = true;
                        btnDelete.Enabled = true;
                        btnSave.Enabled = true;
                        btnCancel.Enabled = true;
                        btnClose.Enabled = true;
                        break;

                    case (byte)e_ButtonType.Save:

                        //Add Button to be clicked and done with saving the record 
                        btnAdd.Enabled = true;
                        btnDelete.Enabled = false;
                        btnSave.Enabled = false;
                        btnCancel.Enabled = false;
                        btnClose.Enabled = true;
                        break;

                    case (byte)e_ButtonType.Delete:
                        //Add Button to be gets enabled and disables the save and cancel buttons
                        btnAdd.Enabled = true;
                        btnDelete.Enabled = false;
                        btnSave.Enabled = false;
                        btnCancel.Enabled = false;
                        btnClose.Enabled = true;
                        break;

                    case (byte)e_ButtonType.Grid:
                        //Case When the Grid_Click Is Used 
                        btnAdd.Enabled = true;
                        btnDelete.Enabled = true;
                        btnSave.Enabled = true;
                        btnCancel.Enabled = true;
                        btnClose.Enabled = true;
                        break;
                }
            }
            catch (Exception Ex)
            {
                frmMsgBox.Show(Ex.Message + "frmFluidData : EnableDisableButtons", frmMsgBox.Buttons.OK, frmMsgBox.Icons.Error);
            }
        }

        /// <summary>
        /// Passing true enables all eleven text fields and false disables them; the checkboxes are
        /// left alone.
        /// </summary>
        private void SetEnableForTextboxes(bool pbIsReadOnly)
        {

            txtFluidName.Enabled = pbIsReadOnly;
            txtMolecularWeight.Enabled = pbIsReadOnly;
            txtSpecificHeatRatio.Enabled = pbIsReadOnly;
            txtSpecificHeatRatioFactor.Enabled = pbIsReadOnly;
            txtCriticalPress.Enabled = pbIsReadOnly;
            txtCriticalTemp.Enabled = pbIsReadOnly;
            //additional text for FKs
            txtSoundSpeed.Enabled=pbIsReadOnly;
            txtZra.Enabled=pbIsReadOnly;
            txtMinTempViscosity.Enabled=pbIsReadOnly;
            txtMaxTempViscosity.Enabled=pbIsReadOnly;
            txtAcentricFactor.Enabled = pbIsReadOnly;
        }

        /// <summary>
        /// Keeps the fields in step with the grid cursor unless isFrmFluidData is set. The flag is
        /// cleared on every call, so it suppresses only one change.
        /// </summary>
        private void grdFluidData_RowColChange(object sender, C1.Win.C1TrueDBGrid.RowColChangeEventArgs e)
        {
            try
            {
                if (grdFluidData.RowCount > 0 && !(isFrmFluidData))
                {
                    DataInTextBox(grdFluidData);
                }
                isFrmFluidData = false;
            }
            catch (Exception Ex)
            {
                frmMsgBox.Show("frmFluidData : grdFluidData_RowColChange -" + Ex.Message, frmMsgBox.Buttons.OK, frmMsgBox.Icons.Error);
            }
        }

        /// <summary>
        /// Prepares for a new fluid. FluidID becomes 0 so btnSave takes the insert path, and the
        /// fields are cleared and unlocked. isGridClick is cleared so Cancel will not reload a grid
        /// row.
        /// </summary>
        private void btnAdd_Click(object sender, EventArgs e)
        {
            try
            {
                FluidID = 0;
                isFrmFluidData = false;
                if (isGridClick)
                {
                    ClearTextBox();
                }
                grdFluidData.Enabled =true;
                SetEnableForTextboxes(true);
                EnableDisableButtons((byte)e_ButtonType.Add);
                ClearTextBox();
                // Set after ClearTextBox because clearing does not reset the checkboxes.
                chkGas.Checked = true;
                chkLiquid.Checked = false;
                txtFluidName.Focus();
                isGridClick = false;
            }
            catch (Exception Ex)
            {
                frmMsgBox.Show("frmFluidData : btnAdd_Click -" + Ex.Message, frmMsgBox.Buttons.OK, frmMsgBox.Icons.Error);
            }
        }

        /// <summary>
        /// Deletes the fluid whose ID was last loaded into FluidID, after checking that at least
        /// one field has text and asking for confirmation. Rows are removed from FluidName_Ref and
        /// then FluidListName_L, each in both databases, and then the grid is rebuilt and the
        /// fields cleared. Each delete method reports its own error, so the second runs even when
        /// the first fails.
        /// </summary>
        private void btnDelete_Click(object sender, EventArgs e)
        {
            isGridClick = false;
            OleDbConnection objConnection = new OleDbConnection(MelvaRo.Classes.clsObjectClass.objclmelvoLinVeriables.sMydocConnString);
            try
            {
                //Check for the empty values
                if (txtFluidName.Text.Trim().Length == 0 && txtMolecularWeight.Text.Trim().Length == 0 && txtSpecificHeatRatio.Text.Trim().Length == 0 && txtSpecificHeatRatioFactor.Text.Trim().Length == 0 && txtCriticalPress.Text.Trim().Length == 0 && txtCriticalTemp.Text.Trim().Length == 0 && txtAcentricFactor.Text.Trim().Length == 0 && txtSoundSpeed.Text.Trim().Length == 0 && txtZra.Text.Trim().Length == 0 && txtMinTempViscosity.Text.Trim().Length == 0 && txtMaxTempViscosity.Text.Trim().Length == 0)
                {
                    frmMsgBox.Show("Please Select Record ", frmMsgBox.Buttons.OK, frmMsgBox.Icons.Info);
                    txtFluidName.Focus();
                    return;
                }

                // Nothing changes unless the user answers Yes; No leaves the fields, buttons and
                // FluidID as they were.
                DialogResult dResult = frmMsgBox.Show("Do you want to Delete ?", frmMsgBox.Buttons.YesNo, frmMsgBox.Icons.Question);
                if (dResult == DialogResult.Yes)
                {
                    // The buttons return to Add and Close only, and the fields are locked before
                    // the deletes run.
                    EnableDisableButtons((byte)e_ButtonType.Delete);
                    SetEnableForTextboxes(false);

                    DeleteFluidData(FluidID);
                    DeleteFluidListData(FluidID);

                    dTable = CreateGridDatatable();
                    CreateDataGrid(dTable);
                    ClearTextBox();

                }
            }
            catch (Exception Ex)
            {
                frmMsgBox.Show(Ex.Message + "frmFluiData : btnDelete", frmMsgBox.Buttons.OK, frmMsgBox.Icons.Error);
            }

            finally
            {
                objConnection.Close();
                objConnection.Dispose();
            }

        }

        /// <summary>
        /// Runs the FluidName_Ref delete for FluidID against the Mydoc database and then the Input
        /// database. An exception in the first skips the second, shows the error and returns false.
        /// </summary>
        public bool DeleteFluidData(int FluidID)
        {
            OleDbConnection objConnection = new OleDbConnection(melvoLin.clmelvoLinVeriables.objclmelvoLinVariables.sMydocConnString);
            OleDbConnection objConnection1 = new OleDbConnection(MelvaRo.Classes.clsObjectClass.objclmelvoLinVeriables.sInputConnString);

            try
            {
                string strQuery = "";
                //Open Connection
                objConnection.Open();

                strQuery = "Delete FluidName,LanguageId,Mw,k,Fk,Pc,Tc,Acentricfactor,FluidNamePrintDesc from FluidName_Ref where FluidID=" + FluidID.ToString() + " ";
                iResult = MelvaRo.Classes.clsObjectClass.objclsCommon.ExecuteQuery(strQuery, MelvaRo.Classes.clsObjectClass.objclmelvoLinVeriables.sMydocConnString);
                iResult = MelvaRo.Classes.clsObjectClass.objclsCommon.ExecuteQuery(strQuery, MelvaRo.Classes.clsObjectClass.objclmelvoLinVeriables.sInputConnString);
                return true;
            }
            catch (Exception Ex)
            {
                frmMsgBox.Show(Ex.Message + "Delete FluidData ", frmMsgBox.Buttons.OK, frmMsgBox.Icons.Error);
                return false;
            }
            finally
            {
                objConnection.Close();
                objConnection.Dispose();

            }
        }

        /// <summary>
        /// Follows the same pattern as DeleteFluidData for FluidListName_L: Mydoc database first,
        /// Input database second, and false with a message on any exception.
        /// </summary>
        public bool DeleteFluidListData(int FluidID)
        {
            OleDbConnection objConnection = new OleDbConnection(melvoLin.clmelvoLinVeriables.objclmelvoLinVariables.sMydocConnString);
            OleDbConnection objConnection1 = new OleDbConnection(MelvaRo.Classes.clsObjectClass.objclmelvoLinVeriables.sInputConnString);
            try
            {
                string strQuery = "";
                objConnection.Open();
                //Defines the query to delete the records in FluidlistName_L
                strQuery = "Delete Mw,k,Fk,Pc,Tc,Acentricfactor,SoundSpeed,ZRA,MinTempVisc,MaxTempVisc,ForLiquid,ForGas from FluidListName_L where FluidID=" + FluidID.ToString() + " ";
                iResult = MelvaRo.Classes.clsObjectClass.objclsCommon.ExecuteQuery(strQuery, MelvaRo.Classes.clsObjectClass.objclmelvoLinVeriables.sMydocConnString);
                iResult = MelvaRo.Classes.clsObjectClass.objclsCommon.ExecuteQuery(strQuery, MelvaRo.Classes.clsObjectClass.objclmelvoLinVeriables.sInputConnString);
                return true;

            }

            catch (Exception Ex)
            {
                frmMsgBox.Show(Ex.Message + "frmFluidData : Delete FluidData ", frmMsgBox.Buttons.OK, frmMsgBox.Icons.Error);
                return false;
            }
            finally
            {
                objConnection.Close();
                objConnection.Dispose();
            }
        }

        /// <summary>
        /// Disables the same eleven text fields as SetEnableForTextboxes(false); it is called once,
        /// at load.
        /// </summary>
        public void DisableTextBoxFormLoad()
        {
            txtFluidName.Enabled = false;
            txtMolecularWeight.Enabled = false;
            txtSpecificHeatRatio.Enabled = false;
            txtSpecificHeatRatioFactor.Enabled = false;
            txtCriticalPress.Enabled = false;
            txtCriticalTemp.Enabled = false;
            txtAcentricFactor.Enabled = false;
            txtSoundSpeed.Enabled = false;
            txtZra.Enabled = false;
            txtMinTempViscosity.Enabled = false;
            txtMaxTempViscosity.Enabled = false;
           
           
        }
        # endregion
    }
}
