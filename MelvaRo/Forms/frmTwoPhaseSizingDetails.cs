///-------------------------------------------------------------------------------------------------
// file:	Forms\frmTwoPhaseSizingDetails.cs
//
// summary:	Implements the frm two phase sizing details class
///-------------------------------------------------------------------------------------------------
using System;
using System.Windows.Forms;
using System.Data;
using System.Globalization;

namespace MelvaRo.Forms
{
    /// <summary>   A frm two phase sizing details. </summary>

    public partial class frmTwoPhaseSizingDetails : Form
    {
        /// <summary>
        /// When true, CreateGridTemplate adds a blank first row instead of reading the Cv row from
        /// strarrGridvalues.
        /// </summary>
        private bool isServiceConditionClear = false;
        private DataTable dtSizing = new DataTable();
        /// <summary>
        /// The first index is the condition (0 to 3, shown under Max, Norm, Min and Cond4), and the
        /// second is the quantity (0 to 12, in the top-to-bottom order of the labels). Index 4 and
        /// columns 13 and 14 are never written here. Conditions that ValuesToSetInGrid skips keep
        /// null entries, which show as blank cells.
        /// </summary>
        public string[,] strarrGridvalues=new string[5,15];

        /// <summary>
        /// setXArrayTdb is called on this helper after each binding, with the header, width and
        /// decimal-point strings.
        /// </summary>
        MelvaRo.Classes.clsTDB objTDB = new MelvaRo.Classes.clsTDB();

        /// <summary>   Initializes a new instance of the frmTwoPhaseSizingDetails class. </summary>

        public frmTwoPhaseSizingDetails()
        {
            InitializeComponent();
            
        }

        /// <summary>   Event handler. Called by btnClose for click events. </summary>
        ///
        /// <param name="sender">   Source of the event. </param>
        /// <param name="e">        Event information. </param>

        private void btnClose_Click(object sender, EventArgs e)
        {
            // btnClose has DialogResult Cancel and is the form's CancelButton, so Esc also closes
            // the form, and a modal caller gets Cancel.
            this.Close();
        }

        /// <summary>   Event handler. Called by frmTwoPhaseSizingDetails for load events. </summary>
        ///
        /// <param name="sender">   Source of the event. </param>
        /// <param name="e">        Event information. </param>

        private void frmTwoPhaseSizingDetails_Load(object sender, EventArgs e)
        {

            // The template is built before any values are filled in, so its first row reads
            // strarrGridvalues entries that are still null on a normal load. bindSizingGridData
            // later replaces the whole template.
            this.CreateGridTemplate();
            // Only the label captions switch between Cv and Kv here; ValuesToSetInGrid checks the
            // same flag to decide whether the three coefficient rows are scaled.
            if (melvoLin.clmelvoLinVeriables.IsShowingCV)
            {
                lblFlowCofficientCv.Text = "Flow Cofficient(Cv)";

                lblCvGas.Text = "Cv Gas";
                lblCvLiquid.Text = "Cv Liquid";
            }
            else
            {

                lblFlowCofficientCv.Text = "Flow Cofficient(Kv)";
                lblCvGas.Text = "Kv Gas";
                lblCvLiquid.Text = "Kv Liquid";
            }
            // Conditions 0 to 3 map to the grid columns Max, Norm, Min and Cond4. A condition
            // whose ExistCondition entry is false is never filled, so its column stays empty.
            for (byte i = 0; i <= 3; i++)
            {
                
                if (melvoLin.clmelvoLinVeriables.ExistCondition[i])
                {
                    this.ValuesToSetInGrid(i);
                   
                }

            }

            // Binding must follow the fill loop, because it reads strarrGridvalues once to build
            // the rows.
            this.bindSizingGridData();

            // The grid starts at x = 273, so a width of 245 ends it at 518, just left of the unit
            // labels at x = 519 and 520.
            this.grdSizingDetails.Width = 245;
          
        }

        /// <summary>   Values to set in grid. </summary>
        ///
        /// <param name="i">    Zero-based index of the condition. </param>

        private void ValuesToSetInGrid(int i)
        {
           

            // These four-element arrays are replaced by the Split results below. The real length
            // is the number of comma-separated entries each column holds.
            string[] TwoPhaseFlowCoffStrArray = new string[4];
            string[] TwoPhaseCVForLiqStrArray = new string[4];
            string[] TwoPhaseCVForGasStrArray = new string[4];
            string[] TwoPhaseValDpPressRatioStrArray = new string[4];
            string[] TwoPhaseGasChokedFlowPressDropStrArray = new string[4];
            string[] TwoPhaseLiqChokedFlowPressDropStrArray = new string[4];
            string[] TwoPhaseLiqCrictPressDropRatioFactStrArray = new string[4];
            string[] TwoPhaseCorreFactorStrArray = new string[4];
            string[] TwoPhaseOutLetPressStrArray = new string[4];
            string[] TwoPhaseGasVolumetricFlowRateStrArray = new string[4];
            string[] TwoPhaseGasVolumeRatioStrArray = new string[4];
            string[] TwoPhaseLiqMassFlowRateStrArray = new string[4];
            string[] TwoPhaseXsizingGasStrArray = new string[4];

            // Each column of the first service-condition row holds one value per condition,
            // separated by commas. For example, "12.5,8.1,3.2,0" splits into four entries, and
            // index i picks this condition's entry. A column with fewer than i+1 entries throws
            // IndexOutOfRangeException, and a DBNull value becomes "" with a single empty entry.
            // All thirteen columns are re-read on every call, once per existing condition.
            TwoPhaseFlowCoffStrArray = melvoLin.clmelvoLinVeriables.objclmelvoLinVariables.dtServiceCondition.Rows[0]["TwoPhaseFlowCoff"].ToString().Split(',');
            TwoPhaseCVForGasStrArray = melvoLin.clmelvoLinVeriables.objclmelvoLinVariables.dtServiceCondition.Rows[0]["TwoPhaseCVForGas"].ToString().Split(',');
            TwoPhaseCVForLiqStrArray = melvoLin.clmelvoLinVeriables.objclmelvoLinVariables.dtServiceCondition.Rows[0]["TwoPhaseCVForLiq"].ToString().Split(',');
            TwoPhaseValDpPressRatioStrArray = melvoLin.clmelvoLinVeriables.objclmelvoLinVariables.dtServiceCondition.Rows[0]["TwoPhaseValDpPressRatio"].ToString().Split(',');
            TwoPhaseGasChokedFlowPressDropStrArray = melvoLin.clmelvoLinVeriables.objclmelvoLinVariables.dtServiceCondition.Rows[0]["TwoPhaseGasChokedFlowPressDrop"].ToString().Split(',');
            TwoPhaseLiqChokedFlowPressDropStrArray = melvoLin.clmelvoLinVeriables.objclmelvoLinVariables.dtServiceCondition.Rows[0]["TwoPhaseLiqChokedFlowPressDrop"].ToString().Split(',');
            TwoPhaseLiqCrictPressDropRatioFactStrArray = melvoLin.clmelvoLinVeriables.objclmelvoLinVariables.dtServiceCondition.Rows[0]["TwoPhaseLiqCrictPressDropRatioFact"].ToString().Split(',');
            TwoPhaseCorreFactorStrArray = melvoLin.clmelvoLinVeriables.objclmelvoLinVariables.dtServiceCondition.Rows[0]["TwoPhaseCorreFactor"].ToString().Split(',');
            TwoPhaseOutLetPressStrArray = melvoLin.clmelvoLinVeriables.objclmelvoLinVariables.dtServiceCondition.Rows[0]["TwoPhaseOutLetPress"].ToString().Split(',');
            TwoPhaseGasVolumetricFlowRateStrArray = melvoLin.clmelvoLinVeriables.objclmelvoLinVariables.dtServiceCondition.Rows[0]["TwoPhaseGasVolumetricFlowRate"].ToString().Split(',');
            TwoPhaseGasVolumeRatioStrArray = melvoLin.clmelvoLinVeriables.objclmelvoLinVariables.dtServiceCondition.Rows[0]["TwoPhaseGasVolumeRatio"].ToString().Split(',');
            TwoPhaseLiqMassFlowRateStrArray = melvoLin.clmelvoLinVeriables.objclmelvoLinVariables.dtServiceCondition.Rows[0]["TwoPhaseLiqMassFlowRate"].ToString().Split(',');
            TwoPhaseXsizingGasStrArray = melvoLin.clmelvoLinVeriables.objclmelvoLinVariables.dtServiceCondition.Rows[0]["TwoPhaseXsizingGas"].ToString().Split(',');

            // In Cv mode the three coefficient strings are copied exactly as stored, with no
            // parsing or rounding.
            if (melvoLin.clmelvoLinVeriables.IsShowingCV)
            {
                
                strarrGridvalues[i, 0] = TwoPhaseFlowCoffStrArray[i];
                strarrGridvalues[i, 1] = TwoPhaseCVForGasStrArray[i];
                strarrGridvalues[i, 2] = TwoPhaseCVForLiqStrArray[i];

            }
            else
            {

                // In Kv mode each coefficient is parsed with the invariant culture, multiplied by
                // 0.865 and rounded to two decimals with Math.Round's default to-even midpoint
                // rule. For example, "12.5" gives 10.8125, which becomes "10.81". An empty or
                // non-numeric entry throws FormatException here.
                strarrGridvalues[i, 0] = Convert.ToString(Math.Round(Convert.ToDouble(TwoPhaseFlowCoffStrArray[i], CultureInfo.InvariantCulture) * 0.865, 2));
                strarrGridvalues[i, 1] = Convert.ToString(Math.Round(Convert.ToDouble(TwoPhaseCVForGasStrArray[i], CultureInfo.InvariantCulture) * 0.865, 2));
                strarrGridvalues[i, 2] = Convert.ToString(Math.Round(Convert.ToDouble(TwoPhaseCVForLiqStrArray[i], CultureInfo.InvariantCulture) * 0.865, 2));
            }

            // The remaining ten quantities are copied unconverted in either mode. Their unit
            // labels (psi, psig, scfh, lb/h) are fixed designer text and do not follow the Cv/Kv
            // switch.
            strarrGridvalues[i, 3] = TwoPhaseValDpPressRatioStrArray[i];
            strarrGridvalues[i,4] = TwoPhaseGasChokedFlowPressDropStrArray[i];
            strarrGridvalues[i,5] = TwoPhaseLiqChokedFlowPressDropStrArray[i];
            strarrGridvalues[i, 6] = TwoPhaseLiqCrictPressDropRatioFactStrArray[i];
            strarrGridvalues[i, 7] = TwoPhaseCorreFactorStrArray[i];
            strarrGridvalues[i, 8] = TwoPhaseOutLetPressStrArray[i];
            strarrGridvalues[i, 9] = TwoPhaseGasVolumetricFlowRateStrArray[i];
            strarrGridvalues[i, 10] = TwoPhaseGasVolumeRatioStrArray[i];
            strarrGridvalues[i, 11] = TwoPhaseLiqMassFlowRateStrArray[i];
            strarrGridvalues[i,12] = TwoPhaseXsizingGasStrArray[i];
        }


        /// <summary>   Creates the grid template. </summary>

        public void CreateGridTemplate()
        {

            try
            {

                // This local table hides the dtSizing field; the grid is bound to a copy of it.
                DataTable dtSizing = new DataTable();
                DataRow row;
                string strHeader = string.Empty;
                string strWidth = string.Empty;
                string strDecimalpoint = string.Empty;

                
                // There is one string column per condition, in the order used by strarrGridvalues'
                // first index.
                dtSizing.Columns.Add("Max");
                dtSizing.Columns.Add("Norm");
                dtSizing.Columns.Add("Min");
                dtSizing.Columns.Add("Cond4");
                


                // Only the first row carries values, taken from quantity 0 (the flow coefficient)
                // for each condition.
                if (!this.isServiceConditionClear)
                    dtSizing.Rows.Add(new object[] { this.strarrGridvalues[0, 0], this.strarrGridvalues[1, 0], this.strarrGridvalues[2, 0], this.strarrGridvalues[3, 0] });
                else
                {
                    row = dtSizing.NewRow();
                    dtSizing.Rows.Add(row);
                }

                // Eight blank rows follow, giving nine rows in all for the template's first
                // formatting pass.
                row = dtSizing.NewRow();
                dtSizing.Rows.Add(row);
                row = dtSizing.NewRow();
                dtSizing.Rows.Add(row);
                row = dtSizing.NewRow();
                dtSizing.Rows.Add(row);
                row = dtSizing.NewRow();
                dtSizing.Rows.Add(row);
                row = dtSizing.NewRow();
                dtSizing.Rows.Add(row);
                row = dtSizing.NewRow();
                dtSizing.Rows.Add(row);
                row = dtSizing.NewRow();
                dtSizing.Rows.Add(row);
                row = dtSizing.NewRow();
                dtSizing.Rows.Add(row);
                
                strHeader = "Max,Norm,Min,Cond4,Cond5";

                strWidth = "6,6,6,6";
                strDecimalpoint = "10,10,10,10";
                // Clearing DataSource first drops the previous binding before the new table is
                // attached.
                grdSizingDetails.DataSource = null;
                // Copy gives the grid an independent table, so the local can be cleared and
                // disposed below without emptying the grid.
                grdSizingDetails.DataSource = dtSizing.Copy();

                // Column widths are fixed so the user cannot resize them and push rows out of line
                // with the labels.
                grdSizingDetails.Splits[0].DisplayColumns[0].AllowSizing = false;
                grdSizingDetails.Splits[0].DisplayColumns[1].AllowSizing = false;
                grdSizingDetails.Splits[0].DisplayColumns[2].AllowSizing = false;
                grdSizingDetails.Splits[0].DisplayColumns[3].AllowSizing = false;


                // FetchStyle turns on per-cell style fetching for each of the four columns,
                // matching FetchRowStyles on the grid.
                grdSizingDetails.Splits[0].DisplayColumns[0].FetchStyle = true;
                grdSizingDetails.Splits[0].DisplayColumns[1].FetchStyle = true;
                grdSizingDetails.Splits[0].DisplayColumns[2].FetchStyle = true;
                grdSizingDetails.Splits[0].DisplayColumns[3].FetchStyle = true;

                objTDB.setXArrayTdb(grdSizingDetails, strHeader, strWidth, strDecimalpoint);
                // The 22-pixel row height roughly matches the label spacing, with labels at y =
                // 15, 39, 63, 87 against a grid top of y = 15.
                this.grdSizingDetails.Height = 302;
                this.grdSizingDetails.RowHeight = 22;
                row = null;
                dtSizing.Clear();
                dtSizing.Dispose();
                dtSizing = null;
                // The field is nulled as well; bindSizingGridData assigns it a new table before
                // using it.
                this.dtSizing = null;
            }
            catch (Exception ex)
            {
                // Any failure while building the template is shown in a message box, and Load
                // continues to fill and bind the grid.
                frmMsgBox.Show("frmSizingSelection : FillSizingGrid() -" + ex.Message, frmMsgBox.Buttons.OK, frmMsgBox.Icons.Error );
            }

        }
        
        /// <summary>   Binds the sizing grid data. </summary>

        public void bindSizingGridData()
        {
            
            dtSizing = new DataTable();
            // Columns produced by the template binding are removed so the new table's columns
            // replace them.
            grdSizingDetails.Columns.Clear();

            string strHeader = string.Empty;
            string strWidth = string.Empty;
            string strDecimalpoint = string.Empty;

            strHeader = "Max,Norm,Min,Cond4,Cond5";
            strWidth = "6,6,6,6,5";
            strDecimalpoint = "10,10,10,10";
            dtSizing.Columns.Add("Max");
            dtSizing.Columns.Add("Norm");
            dtSizing.Columns.Add("Min");
            dtSizing.Columns.Add("Cond4");
            
            // Row r holds quantity r for all four conditions, turning strarrGridvalues sideways.
            // For example, row 3 shows the dP/P1 ratio for Max, Norm, Min and Cond4, level with
            // its label. Null entries are stored as DBNull and display blank.
            dtSizing.Rows.Add(new object[] { this.strarrGridvalues[0, 0], this.strarrGridvalues[1, 0], this.strarrGridvalues[2, 0], this.strarrGridvalues[3, 0] });
            dtSizing.Rows.Add(new object[] { this.strarrGridvalues[0, 1], this.strarrGridvalues[1, 1], this.strarrGridvalues[2, 1], this.strarrGridvalues[3, 1] });
            dtSizing.Rows.Add(new object[] { this.strarrGridvalues[0, 2], this.strarrGridvalues[1, 2], this.strarrGridvalues[2, 2], this.strarrGridvalues[3, 2] });
            dtSizing.Rows.Add(new object[] { this.strarrGridvalues[0, 3], this.strarrGridvalues[1, 3], this.strarrGridvalues[2, 3], this.strarrGridvalues[3, 3] });
            dtSizing.Rows.Add(new object[] { this.strarrGridvalues[0, 4], this.strarrGridvalues[1, 4], this.strarrGridvalues[2, 4], this.strarrGridvalues[3, 4] });
            dtSizing.Rows.Add(new object[] { this.strarrGridvalues[0, 5], this.strarrGridvalues[1, 5], this.strarrGridvalues[2, 5], this.strarrGridvalues[3, 5] });
            dtSizing.Rows.Add(new object[] { this.strarrGridvalues[0, 6], this.strarrGridvalues[1, 6], this.strarrGridvalues[2, 6], this.strarrGridvalues[3, 6] });
            dtSizing.Rows.Add(new object[] { this.strarrGridvalues[0, 7], this.strarrGridvalues[1, 7], this.strarrGridvalues[2, 7], this.strarrGridvalues[3, 7] });
            dtSizing.Rows.Add(new object[] { this.strarrGridvalues[0, 8], this.strarrGridvalues[1, 8], this.strarrGridvalues[2, 8], this.strarrGridvalues[3, 8] });
            dtSizing.Rows.Add(new object[] { this.strarrGridvalues[0, 9], this.strarrGridvalues[1, 9], this.strarrGridvalues[2, 9], this.strarrGridvalues[3, 9] });
            dtSizing.Rows.Add(new object[] { this.strarrGridvalues[0, 10], this.strarrGridvalues[1, 10], this.strarrGridvalues[2, 10], this.strarrGridvalues[3, 10] });
            dtSizing.Rows.Add(new object[] { this.strarrGridvalues[0, 11], this.strarrGridvalues[1, 11], this.strarrGridvalues[2, 11], this.strarrGridvalues[3, 11] });
            dtSizing.Rows.Add(new object[] { this.strarrGridvalues[0, 12], this.strarrGridvalues[1, 12], this.strarrGridvalues[2, 12], this.strarrGridvalues[3, 12] });

            // The grid is bound to a copy, so later changes to the dtSizing field do not reach the
            // grid.
            grdSizingDetails.DataSource = dtSizing.Copy();

            grdSizingDetails.Splits[0].DisplayColumns[0].AllowSizing = false;
            grdSizingDetails.Splits[0].DisplayColumns[1].AllowSizing = false;
            grdSizingDetails.Splits[0].DisplayColumns[2].AllowSizing = false;
            grdSizingDetails.Splits[0].DisplayColumns[3].AllowSizing = false;

            grdSizingDetails.Splits[0].DisplayColumns[0].FetchStyle = true;
            grdSizingDetails.Splits[0].DisplayColumns[1].FetchStyle = true;
            grdSizingDetails.Splits[0].DisplayColumns[2].FetchStyle = true;
            grdSizingDetails.Splits[0].DisplayColumns[3].FetchStyle = true;



            // Formatting is applied after binding because it works on the columns the binding
            // created.
            objTDB.setXArrayTdb(grdSizingDetails, strHeader, strWidth, strDecimalpoint);
            this.grdSizingDetails.Height = 300;
            this.grdSizingDetails.RowHeight = 22;

            // Each column is centred vertically so the 13-pixel text sits in the middle of the
            // 22-pixel rows.
            for (int j = 0; j < grdSizingDetails.Columns.Count;j++ )
            {
                grdSizingDetails.Splits[0].DisplayColumns[j].Style.VerticalAlignment = C1.Win.C1TrueDBGrid.AlignVertEnum.Center;
            }
            grdSizingDetails.Splits[0].DisplayColumns[0].Style.VerticalAlignment = C1.Win.C1TrueDBGrid.AlignVertEnum.Center;
                        

        }

        /// <summary>   Event handler. Called by btnClose for mouse hover events. </summary>
        ///
        /// <param name="sender">   Source of the event. </param>
        /// <param name="e">        Event information. </param>

        private void btnClose_MouseHover(object sender, EventArgs e)
        {
            // Hovering reapplies the designer's Office2007Blue style and the light-blue back
            // colour, so the button looks the same as when the form loaded.
            this.btnClose.VisualStyle = C1.Win.C1Input.VisualStyle.Office2007Blue;
            this.btnClose.UseVisualStyleBackColor = true;
            this.btnClose.BackColor = System.Drawing.Color.FromArgb(224, 235, 252);

        }

       
        
    }

}
