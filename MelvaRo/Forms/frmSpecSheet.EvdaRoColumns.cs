/*
 * Defines the column layout of a spec sheet table for a valve line item with five service
 * conditions. The single method appends named columns to a DataTable the caller passes in, in a
 * fixed order: header fields, then per-condition groups suffixed 1 to 5, then design, actuator,
 * unit, valve construction and accessory fields, and finally revision history and a few extras.
 * The table must already exist and must not hold any of these names. The method adds no rows, so
 * any rows are filled in after it returns.
 */
using System.Windows.Forms;
using System.Data;
using System;

namespace MelvaRo.Forms
{
    public partial class frmSpecSheet : Form
    {
        #region Function

        #region Read/Write XML

        /// <summary>
        /// This function create a data table for specsheet for 5 service conditions
        /// </summary>
        private void CreateEvdaRoDataTable(ref DataTable dtEvdaRo)
        {
            // Any exception from Add jumps straight to the catch, such as a DuplicateNameException
            // when a column with the same name already exists, or a NullReferenceException when
            // the table is null. The columns after the failing one are then never added, and the
            // caller gets back a partly built table with no error returned.
            try
            {
                // Columns.Add with only a name creates a string column whose default is DBNull, so
                // every field in this table holds text. Numbers must be converted to text when
                // written and parsed back when read.
                dtEvdaRo.Columns.Add("SheetOf");
                dtEvdaRo.Columns.Add("CustomerName");
                dtEvdaRo.Columns.Add("Project");
                dtEvdaRo.Columns.Add("CustomerRFQNo");
                dtEvdaRo.Columns.Add("QuoteNo");
                dtEvdaRo.Columns.Add("TagNo");
                // There are five heading columns, one per service condition. Each SC group below
                // matches them by suffix, so heading one goes with suffix 1 and heading five with
                // suffix 5.
                dtEvdaRo.Columns.Add("UP_SCFirstHeading");
                dtEvdaRo.Columns.Add("UP_SCSecondHeading");
                dtEvdaRo.Columns.Add("UP_SCThirdHeading");
                dtEvdaRo.Columns.Add("UP_SCFourthHeading");
                dtEvdaRo.Columns.Add("UP_SCFifthHeading");
                dtEvdaRo.Columns.Add("CriticalPress");
                // Each per-condition quantity gets five columns, suffixed 1 to 5, so adding a
                // sixth condition would need a new heading and a new column in every group.
                // ChokeDrop and InletVelocity use a bare digit with no SC, so lookups must use
                // these names exactly as written.
                dtEvdaRo.Columns.Add("FlowRateSC1");
                dtEvdaRo.Columns.Add("FlowRateSC2");
                dtEvdaRo.Columns.Add("FlowRateSC3");
                dtEvdaRo.Columns.Add("FlowRateSC4");
                dtEvdaRo.Columns.Add("FlowRateSC5");
                dtEvdaRo.Columns.Add("InletPressSC1");
                dtEvdaRo.Columns.Add("InletPressSC2");
                dtEvdaRo.Columns.Add("InletPressSC3");
                dtEvdaRo.Columns.Add("InletPressSC4");
                dtEvdaRo.Columns.Add("InletPressSC5");
                dtEvdaRo.Columns.Add("OutletPressSC1");
                dtEvdaRo.Columns.Add("OutletPressSC2");
                dtEvdaRo.Columns.Add("OutletPressSC3");
                dtEvdaRo.Columns.Add("OutletPressSC4");
                dtEvdaRo.Columns.Add("OutletPressSC5");
                dtEvdaRo.Columns.Add("TempSC1");
                dtEvdaRo.Columns.Add("TempSC2");
                dtEvdaRo.Columns.Add("TempSC3");
                dtEvdaRo.Columns.Add("TempSC4");
                dtEvdaRo.Columns.Add("TempSC5");
                dtEvdaRo.Columns.Add("VapourPressSC1");
                dtEvdaRo.Columns.Add("VapourPressSC2");
                dtEvdaRo.Columns.Add("VapourPressSC3");
                dtEvdaRo.Columns.Add("VapourPressSC4");
                dtEvdaRo.Columns.Add("VapourPressSC5");
                dtEvdaRo.Columns.Add("UnCorrectCVSC1");
                dtEvdaRo.Columns.Add("UnCorrectCVSC2");
                dtEvdaRo.Columns.Add("UnCorrectCVSC3");
                dtEvdaRo.Columns.Add("UnCorrectCVSC4");
                dtEvdaRo.Columns.Add("UnCorrectCVSC5");
                dtEvdaRo.Columns.Add("TravelSC1");
                dtEvdaRo.Columns.Add("TravelSC2");
                dtEvdaRo.Columns.Add("TravelSC3");
                dtEvdaRo.Columns.Add("TravelSC4");
                dtEvdaRo.Columns.Add("TravelSC5");
                dtEvdaRo.Columns.Add("PressDropSC1");
                dtEvdaRo.Columns.Add("PressDropSC2");
                dtEvdaRo.Columns.Add("PressDropSC3");
                dtEvdaRo.Columns.Add("PressDropSC4");
                dtEvdaRo.Columns.Add("PressDropSC5");
                dtEvdaRo.Columns.Add("ChokeDrop1");
                dtEvdaRo.Columns.Add("ChokeDrop2");
                dtEvdaRo.Columns.Add("ChokeDrop3");
                dtEvdaRo.Columns.Add("ChokeDrop4");
                dtEvdaRo.Columns.Add("ChokeDrop5");
                dtEvdaRo.Columns.Add("SPLNoiseSC1");
                dtEvdaRo.Columns.Add("SPLNoiseSC2");
                dtEvdaRo.Columns.Add("SPLNoiseSC3");
                dtEvdaRo.Columns.Add("SPLNoiseSC4");
                dtEvdaRo.Columns.Add("SPLNoiseSC5");
                dtEvdaRo.Columns.Add("OutletVelocitySC1");
                dtEvdaRo.Columns.Add("OutletVelocitySC2");
                dtEvdaRo.Columns.Add("OutletVelocitySC3");
                dtEvdaRo.Columns.Add("OutletVelocitySC4");
                dtEvdaRo.Columns.Add("OutletVelocitySC5");
                dtEvdaRo.Columns.Add("InletVelocity1");
                dtEvdaRo.Columns.Add("InletVelocity2");
                dtEvdaRo.Columns.Add("InletVelocity3");
                dtEvdaRo.Columns.Add("InletVelocity4");
                dtEvdaRo.Columns.Add("InletVelocity5");
                dtEvdaRo.Columns.Add("VisSHRSC1");
                dtEvdaRo.Columns.Add("VisSHRSC2");
                dtEvdaRo.Columns.Add("VisSHRSC3");
                dtEvdaRo.Columns.Add("VisSHRSC4");
                dtEvdaRo.Columns.Add("VisSHRSC5");
                dtEvdaRo.Columns.Add("SpGrMolWetSC1");
                dtEvdaRo.Columns.Add("SpGrMolWetSC2");
                dtEvdaRo.Columns.Add("SpGrMolWetSC3");
                dtEvdaRo.Columns.Add("SpGrMolWetSC4");
                dtEvdaRo.Columns.Add("SpGrMolWetSC5");
                // From here on, each design and identification field has a single column shared by
                // all five conditions instead of one column per condition.
                dtEvdaRo.Columns.Add("ShutOffPress");
                dtEvdaRo.Columns.Add("DesignPress");
                dtEvdaRo.Columns.Add("MaxDesignTemp");
                dtEvdaRo.Columns.Add("ServiceID");
                dtEvdaRo.Columns.Add("ApplicationID");
                dtEvdaRo.Columns.Add("LineItemID");
                dtEvdaRo.Columns.Add("FluidDetail");
                dtEvdaRo.Columns.Add("ActTypeID");
                dtEvdaRo.Columns.Add("ActMFDModel");
                dtEvdaRo.Columns.Add("ActSizeAndSpring");
                dtEvdaRo.Columns.Add("ActMaxAllowPress");
                dtEvdaRo.Columns.Add("ActMinReqPress");
                dtEvdaRo.Columns.Add("ActMaxAVLAirPress");
                dtEvdaRo.Columns.Add("ActMinAVLAirPress");
                dtEvdaRo.Columns.Add("ActFailAction");
                dtEvdaRo.Columns.Add("ActOrintation");
                dtEvdaRo.Columns.Add("ActManualOverride");
                dtEvdaRo.Columns.Add("TravelStop");
                // Units are stored once in these columns rather than alongside each per-condition
                // value, so one unit applies to all five conditions of a quantity.
                dtEvdaRo.Columns.Add("PipeSizeuom");
                dtEvdaRo.Columns.Add("PipeODWalluom");
                dtEvdaRo.Columns.Add("TempUOM");
                dtEvdaRo.Columns.Add("PressUOM");
                dtEvdaRo.Columns.Add("FlowRateUom");
                dtEvdaRo.Columns.Add("ViscosityUOM");
                dtEvdaRo.Columns.Add("SizeRating");
                dtEvdaRo.Columns.Add("ValveModel");
                dtEvdaRo.Columns.Add("BodyDesign");
                dtEvdaRo.Columns.Add("PortType");
                dtEvdaRo.Columns.Add("BodyMat");
                dtEvdaRo.Columns.Add("EndCapMat");
                dtEvdaRo.Columns.Add("BodyBolting");
                dtEvdaRo.Columns.Add("BallID");
                dtEvdaRo.Columns.Add("TrimTypeID");
                dtEvdaRo.Columns.Add("SeatMaterialID");
                dtEvdaRo.Columns.Add("CavityFillerID");
                dtEvdaRo.Columns.Add("BallSteamID");
                dtEvdaRo.Columns.Add("BodySealsID");
                dtEvdaRo.Columns.Add("SteamPackingID");
                dtEvdaRo.Columns.Add("RatedCvID");
                dtEvdaRo.Columns.Add("FireSafeValveID");
                dtEvdaRo.Columns.Add("NACEComplianceID");
                dtEvdaRo.Columns.Add("MCUID");
                dtEvdaRo.Columns.Add("LeakageClassID");
                dtEvdaRo.Columns.Add("PipeInSizeSch");
                dtEvdaRo.Columns.Add("PipeOutSizeSch");
                dtEvdaRo.Columns.Add("PositionarManfModel");
                dtEvdaRo.Columns.Add("LSwConRatingType");
                dtEvdaRo.Columns.Add("PositionID_LmtSw");
                dtEvdaRo.Columns.Add("Airlock");
                dtEvdaRo.Columns.Add("SolenoidModel");
                dtEvdaRo.Columns.Add("VolumeTankManfModel");
                dtEvdaRo.Columns.Add("VolumeBooster");
                dtEvdaRo.Columns.Add("NDE");
                dtEvdaRo.Columns.Add("Cleaning");
                dtEvdaRo.Columns.Add("Painting");
                dtEvdaRo.Columns.Add("CMTR");
                dtEvdaRo.Columns.Add("PMI");
                // Col1 to Col3 are kept under these names as they stand, and nothing in this
                // method gives them a meaning.
                dtEvdaRo.Columns.Add("Col1");
                dtEvdaRo.Columns.Add("Col2");
                dtEvdaRo.Columns.Add("Col3");
                dtEvdaRo.Columns.Add("OnIncOpID_Pstnr");
                dtEvdaRo.Columns.Add("Date");
                dtEvdaRo.Columns.Add("Version");
 
                // There are six revision slots, numbered 0 to 5. Each one pairs by index with a
                // RevisionDate column and a UP_UserName column, so revision 2 uses Revision2,
                // RevisionDate2 and UP_UserName2.
                dtEvdaRo.Columns.Add("Revision0");
                dtEvdaRo.Columns.Add("Revision1");
                dtEvdaRo.Columns.Add("Revision2");
                dtEvdaRo.Columns.Add("Revision3");
                dtEvdaRo.Columns.Add("Revision4");
                dtEvdaRo.Columns.Add("Revision5");
 
                // RevisionDate is a string column like the others, so dates are stored as text in
                // whatever format the writer uses.
                dtEvdaRo.Columns.Add("RevisionDate0");
                dtEvdaRo.Columns.Add("RevisionDate1");
                dtEvdaRo.Columns.Add("RevisionDate2");
                dtEvdaRo.Columns.Add("RevisionDate3");
                dtEvdaRo.Columns.Add("RevisionDate4");
                dtEvdaRo.Columns.Add("RevisionDate5");
 
                // Only UP_UserName0 to UP_UserName4 are added here. UP_UserName5 is appended at
                // the very end, after PulpType, so its position is last in the table rather than
                // next to UP_UserName4. That matters to anything that reads columns by index
                // instead of by name.
                dtEvdaRo.Columns.Add("UP_UserName0");
                dtEvdaRo.Columns.Add("UP_UserName1");
                dtEvdaRo.Columns.Add("UP_UserName2");
                dtEvdaRo.Columns.Add("UP_UserName3");
                dtEvdaRo.Columns.Add("UP_UserName4");

                // These hold separate units for vapour pressure and critical pressure, apart from
                // the general PressUOM column.
                dtEvdaRo.Columns.Add("VapourPressureUnit");
                dtEvdaRo.Columns.Add("CriticalPressUnit");

                dtEvdaRo.Columns.Add("Caption");
                dtEvdaRo.Columns.Add("SolenoidEnclosure");
                dtEvdaRo.Columns.Add("SolenoidQty");
                dtEvdaRo.Columns.Add("PulpType");
                // This completes the sixth user-name slot that goes with Revision5 and
                // RevisionDate5. Moving it would change the position of every column after it.
                dtEvdaRo.Columns.Add("UP_UserName5");
            }
            catch (Exception Ex)
            {
                // The exception message, tagged with a fixed label, is shown through frmMsgBox
                // with an OK button and an error icon, and the exception is then swallowed. The
                // caller carries on with only the columns added before the failure.
                frmMsgBox.Show(Ex.Message + " frmSpecSheet : CreateSpecSheetDataTable", frmMsgBox.Buttons.OK, frmMsgBox.Icons.Error);
            }
        }
        #endregion

        #endregion
    }
}
