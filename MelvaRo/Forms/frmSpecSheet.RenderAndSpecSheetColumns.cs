/*
 * Prepares and produces the spec sheet report for this form: it advances a progress bar with a
 * short pause, points the report viewer at a local report file, renders that report to a PDF file
 * on disk, and defines the columns of the table that holds the sheet's values. SetLocalReportPath
 * clears the viewer's data sources and resets it, so data sources have to be added after it and
 * before CreatePDFFile renders. The progress value (iProgressValue) and step (dDelayCount) are
 * form fields kept between calls, and deviceInfo is a form field that CreatePDFFile rebuilds on
 * entry and sets to null on exit. Every method here catches its own exceptions and shows them in
 * frmMsgBox instead of rethrowing.
 */
using System;
using System.Data;
using System.IO;
using System.Threading;
using System.Windows.Forms;
using Microsoft.Reporting.WinForms;

namespace MelvaRo.Forms
{
    public partial class frmSpecSheet : Form
    {
        /// <summary>
        /// Sets the progress bar value based on predefined delay count and current progress.
        /// </summary>
        private void SetProgressBarValue()
        {
            // Any exception, including from the progress bar setter, ends here in a message box,
            // so the caller carries on without knowing the step failed.
            try
            {
                // Rounds the step to a whole number with Math.Round's default to-even rule and
                // adds it to the running total kept in the field, e.g. a step of 12.6 adds 13 each
                // call, so after eight calls from zero the total is 104.
                iProgressValue += Convert.ToInt32(Math.Round(dDelayCount, 0));

                //Set progressbar value
                if (iProgressValue > 100)
                    progressBar1.Value = 100;
                else
                {
                    // ProgressBar.Value throws when set below Minimum or above Maximum; the upper
                    // side is clamped just above, but a value below the minimum is not, and the
                    // catch repeats the same assignment, so a second throw reaches the outer
                    // catch.
                    try
                    {
                        // The total is rounded again before conversion; for a total of 57 the bar
                        // shows 57.
                        progressBar1.Value = Convert.ToInt32((Math.Round(iProgressValue, 0)));
                    }
                    catch
                    {
                        // Same assignment as in the try block; it is not changed, so it succeeds
                        // or fails the same way.
                        progressBar1.Value = Convert.ToInt32((Math.Round(iProgressValue, 0)));
                    }
                }

                // Pauses the calling thread for as many milliseconds as the bar's value, so pauses
                // lengthen as progress grows: 20 ms at 20, 100 ms once clamped at 100. On the UI
                // thread this blocks repainting and input for that time.
                Thread.Sleep(progressBar1.Value);
            }
            catch (Exception ex)
            {
                // The method name is appended so the message shows where the failure came from.
                frmMsgBox.Show(ex.Message + " frmSpecSheet : SetProgressBarValue ", frmMsgBox.Buttons.OK, frmMsgBox.Icons.Error);
            }
        }

        /// <summary>
        /// Sets the local report path for the report viewer.
        /// </summary>
        /// <param name="sReportName">Name of the report to be loaded.</param>
        private void SetLocalReportPath(string sReportName)
        {
            //Clear the data sources
            rptSpecSheetViewer.LocalReport.DataSources.Clear();
            // Resets the viewer so the previously loaded report definition and settings are
            // dropped before the new path is assigned; data sources must be added after this call,
            // not before.
            rptSpecSheetViewer.Reset();

            // Local mode makes the viewer process the report definition file in-process rather
            // than asking a report server for it.
            rptSpecSheetViewer.ProcessingMode = ProcessingMode.Local;
            // Without this the report cannot load images that it references by external path or
            // URL; images from embedded data or database fields are not affected.
            rptSpecSheetViewer.LocalReport.EnableExternalImages = true;
            // Nothing is appended to sReportName, so it must include its file extension; a name
            // "X.rdlc" resolves to the Reports folder beside the executable plus "\X.rdlc". A
            // missing file only fails later, when the report is processed or rendered.
            rptSpecSheetViewer.LocalReport.ReportPath = Application.StartupPath + "\\Reports\\" + sReportName;
        }

        /// <summary>
        /// Creates a PDF file from the report and saves it to the specified path.
        /// </summary>
        /// <param name="sTempFileName">Temporary file name for the PDF.</param>
        private void CreatePDFFile(string sTempFileName)
        {
            // These receive Render's out values; they start as null so the finally block can tell
            // whether Render reached the point of setting them.
            Warning[] warnings = null;
            string[] streamids = null;
            string mimeType = null;
            string encoding = null;
            string extension = null;

            // deviceInfo is a form field, rebuilt on every call because the finally block below
            // sets it to null.
            deviceInfo = "";
            // PDF page of 8.5 by 11.9 inches; left and right margins total 0.375 inches and top
            // and bottom 0.2 inches, leaving 8.125 by 11.7 inches for the report body. A report
            // body wider than that overflows onto additional pages.
            deviceInfo = "<DeviceInfo>" +
                "  <OutputFormat>PDF</OutputFormat>" +
                "  <PageWidth>8.5in</PageWidth>" +
                "  <PageHeight>11.9in</PageHeight>" +
                "  <MarginTop>0.1in</MarginTop>" +
                "  <MarginLeft>0.25in</MarginLeft>" +
                "  <MarginRight>0.125in</MarginRight>" +
                "  <MarginBottom>0.1in</MarginBottom>" +
                "</DeviceInfo>";

            // Declared outside the try so the finally block can release them whether or not
            // rendering or writing failed.
            byte[] bytes = null;
            FileStream fs = null;

            // Rendering, deleting and writing share one try block, so a failure at any step skips
            // the rest and leaves no new PDF written, or a partly written one if Write itself
            // fails.
            try
            {
                // Render builds the whole PDF in memory and returns it as one byte array; it needs
                // the report path and data sources set up beforehand through SetLocalReportPath
                // and the caller.
                bytes = rptSpecSheetViewer.LocalReport.Render("PDF", deviceInfo, out mimeType, out encoding, out extension, out streamids, out warnings);
                // The REPORT_TEMP_DIR folder under SelectedFilePath is not created here; if it
                // does not exist, opening the FileStream throws DirectoryNotFoundException, which
                // the catch reports.
                string sPath = this.SelectedFilePath + "\\REPORT_TEMP_DIR\\" + sTempFileName + ".pdf";

                // An existing file of the same name is removed first; if another program has it
                // open, Delete throws and the new PDF is not written.
                if (File.Exists(sPath))
                {
                    File.Delete(sPath);
                }

                // FileMode.Create would also truncate an existing file, so after the delete it
                // simply creates a new one at this path.
                fs = new FileStream(sPath, FileMode.Create);
                // The whole rendered array is written in one call, starting at offset 0.
                fs.Write(bytes, 0, bytes.Length);
            }
            catch (Exception ex)
            {
                // The method returns void and swallows the exception after showing it, so the
                // caller cannot learn from the call itself whether the PDF was written.
                frmMsgBox.Show(ex.Message + " CreatePDFFile", frmMsgBox.Buttons.OK, frmMsgBox.Icons.Error);
            }
            finally
            {
                // fs is still null when rendering or deleting failed before the stream was opened;
                // Close already disposes the stream, so the following Dispose has no further
                // effect.
                if (fs != null)
                {
                    fs.Close();
                    fs.Dispose();
                }

                // Clears the out arrays so their entries no longer hold references once the method
                // ends.
                if (streamids != null)
                    Array.Clear(streamids, 0, streamids.Length);
                if (warnings != null)
                    Array.Clear(warnings, 0, warnings.Length);
                // Zeroes the rendered bytes, then Resize to length 0 makes the local refer to a
                // new empty array instead of the full buffer.
                if (bytes != null)
                {
                    Array.Clear(bytes, 0, bytes.Length);
                    Array.Resize<byte>(ref bytes, 0);
                }

                // Nulls every local and the deviceInfo field; deviceInfo stays null until the next
                // call to this method rebuilds it.
                streamids = null;
                warnings = null;
                mimeType = null;
                encoding = null;
                extension = null;
                bytes = null;
                deviceInfo = null;
            }
        }

        /// <summary>
        /// Creates a DataTable with columns for the specification sheet.
        /// </summary>
        /// <param name="dtSpecSheet">DataTable to which columns will be added.</param>
        private void CreateSpecSheetDataTable(ref DataTable dtSpecSheet)
        {
            // Columns.Add throws DuplicateNameException when a name already exists in the table;
            // the catch then reports it and every column after that one is not added, so the table
            // should not already contain these columns. The ref parameter is only used to add
            // columns, never reassigned.
            try
            {
                // Columns.Add with only a name creates a string column, so every column here
                // except ImageVal holds strings; code that reads or binds these values by name
                // must use exactly these spellings.
                dtSpecSheet.Columns.Add("SheetOf");
                dtSpecSheet.Columns.Add("CustomerName");
                dtSpecSheet.Columns.Add("Project");
                dtSpecSheet.Columns.Add("CustomerRFQNo");
                dtSpecSheet.Columns.Add("QuoteNo");
                dtSpecSheet.Columns.Add("TagNo");
                // The five headings pair with the groups of five columns ending in SC1 to SC5 (or
                // 1 to 5) that follow, which share that index.
                dtSpecSheet.Columns.Add("UP_SCFirstHeading");
                dtSpecSheet.Columns.Add("UP_SCSecondHeading");
                dtSpecSheet.Columns.Add("UP_SCThirdHeading");
                dtSpecSheet.Columns.Add("UP_SCFourthHeading");
                dtSpecSheet.Columns.Add("UP_SCFifthHeading");
                dtSpecSheet.Columns.Add("CriticalPress");
                dtSpecSheet.Columns.Add("FlowRateSC1");
                dtSpecSheet.Columns.Add("FlowRateSC2");
                dtSpecSheet.Columns.Add("FlowRateSC3");
                dtSpecSheet.Columns.Add("FlowRateSC4");
                dtSpecSheet.Columns.Add("FlowRateSC5");
                dtSpecSheet.Columns.Add("InletPressSC1");
                dtSpecSheet.Columns.Add("InletPressSC2");
                dtSpecSheet.Columns.Add("InletPressSC3");
                dtSpecSheet.Columns.Add("InletPressSC4");
                dtSpecSheet.Columns.Add("InletPressSC5");
                dtSpecSheet.Columns.Add("OutletPressSC1");
                dtSpecSheet.Columns.Add("OutletPressSC2");
                dtSpecSheet.Columns.Add("OutletPressSC3");
                dtSpecSheet.Columns.Add("OutletPressSC4");
                dtSpecSheet.Columns.Add("OutletPressSC5");
                dtSpecSheet.Columns.Add("TempSC1");
                dtSpecSheet.Columns.Add("TempSC2");
                dtSpecSheet.Columns.Add("TempSC3");
                dtSpecSheet.Columns.Add("TempSC4");
                dtSpecSheet.Columns.Add("TempSC5");
                dtSpecSheet.Columns.Add("VapourPressSC1");
                dtSpecSheet.Columns.Add("VapourPressSC2");
                dtSpecSheet.Columns.Add("VapourPressSC3");
                dtSpecSheet.Columns.Add("VapourPressSC4");
                dtSpecSheet.Columns.Add("VapourPressSC5");
                dtSpecSheet.Columns.Add("UnCorrectCVSC1");
                dtSpecSheet.Columns.Add("UnCorrectCVSC2");
                dtSpecSheet.Columns.Add("UnCorrectCVSC3");
                dtSpecSheet.Columns.Add("UnCorrectCVSC4");
                dtSpecSheet.Columns.Add("UnCorrectCVSC5");
                dtSpecSheet.Columns.Add("TravelSC1");
                dtSpecSheet.Columns.Add("TravelSC2");
                dtSpecSheet.Columns.Add("TravelSC3");
                dtSpecSheet.Columns.Add("TravelSC4");
                dtSpecSheet.Columns.Add("TravelSC5");
                dtSpecSheet.Columns.Add("PressDropSC1");
                dtSpecSheet.Columns.Add("PressDropSC2");
                dtSpecSheet.Columns.Add("PressDropSC3");
                dtSpecSheet.Columns.Add("PressDropSC4");
                dtSpecSheet.Columns.Add("PressDropSC5");
                // Unlike their neighbours, ChokeDrop and InletVelocity have no "SC" before the
                // index, so names built from a prefix plus index must allow for this, e.g.
                // "ChokeDrop3", not "ChokeDropSC3".
                dtSpecSheet.Columns.Add("ChokeDrop1");
                dtSpecSheet.Columns.Add("ChokeDrop2");
                dtSpecSheet.Columns.Add("ChokeDrop3");
                dtSpecSheet.Columns.Add("ChokeDrop4");
                dtSpecSheet.Columns.Add("ChokeDrop5");
                dtSpecSheet.Columns.Add("SPLNoiseSC1");
                dtSpecSheet.Columns.Add("SPLNoiseSC2");
                dtSpecSheet.Columns.Add("SPLNoiseSC3");
                dtSpecSheet.Columns.Add("SPLNoiseSC4");
                dtSpecSheet.Columns.Add("SPLNoiseSC5");
                dtSpecSheet.Columns.Add("OutletVelocitySC1");
                dtSpecSheet.Columns.Add("OutletVelocitySC2");
                dtSpecSheet.Columns.Add("OutletVelocitySC3");
                dtSpecSheet.Columns.Add("OutletVelocitySC4");
                dtSpecSheet.Columns.Add("OutletVelocitySC5");
                dtSpecSheet.Columns.Add("InletVelocity1");
                dtSpecSheet.Columns.Add("InletVelocity2");
                dtSpecSheet.Columns.Add("InletVelocity3");
                dtSpecSheet.Columns.Add("InletVelocity4");
                dtSpecSheet.Columns.Add("InletVelocity5");
                dtSpecSheet.Columns.Add("VisSHRSC1");
                dtSpecSheet.Columns.Add("VisSHRSC2");
                dtSpecSheet.Columns.Add("VisSHRSC3");
                dtSpecSheet.Columns.Add("VisSHRSC4");
                dtSpecSheet.Columns.Add("VisSHRSC5");
                dtSpecSheet.Columns.Add("SpGrMolWetSC1");
                dtSpecSheet.Columns.Add("SpGrMolWetSC2");
                dtSpecSheet.Columns.Add("SpGrMolWetSC3");
                dtSpecSheet.Columns.Add("SpGrMolWetSC4");
                dtSpecSheet.Columns.Add("SpGrMolWetSC5");
                dtSpecSheet.Columns.Add("ShutOffPress");
                dtSpecSheet.Columns.Add("DesignPress");
                dtSpecSheet.Columns.Add("MaxDesignTemp");
                dtSpecSheet.Columns.Add("ServiceID");
                dtSpecSheet.Columns.Add("ApplicationID");
                dtSpecSheet.Columns.Add("LineItemID");
                dtSpecSheet.Columns.Add("FluidDetail");
                dtSpecSheet.Columns.Add("ActTypeID");
                dtSpecSheet.Columns.Add("ActMFDModel");
                dtSpecSheet.Columns.Add("ActSizeAndSpring");
                dtSpecSheet.Columns.Add("ActMaxAllowPress");
                dtSpecSheet.Columns.Add("ActMinReqPress");
                dtSpecSheet.Columns.Add("ActMaxAVLAirPress");
                dtSpecSheet.Columns.Add("ActMinAVLAirPress");
                dtSpecSheet.Columns.Add("ActFailAction");
                dtSpecSheet.Columns.Add("ActOrintation");
                dtSpecSheet.Columns.Add("ActManualOverride");
                dtSpecSheet.Columns.Add("TravelStop");
                dtSpecSheet.Columns.Add("PipeSizeuom");
                dtSpecSheet.Columns.Add("PipeODWalluom");
                dtSpecSheet.Columns.Add("TempUOM");
                dtSpecSheet.Columns.Add("PressUOM");
                dtSpecSheet.Columns.Add("FlowRateUom");
                dtSpecSheet.Columns.Add("ViscosityUOM");
                dtSpecSheet.Columns.Add("SizeRating");
                dtSpecSheet.Columns.Add("ValveModel");
                dtSpecSheet.Columns.Add("BodyDesign");
                dtSpecSheet.Columns.Add("PortType");
                dtSpecSheet.Columns.Add("BodyMat");
                dtSpecSheet.Columns.Add("EndCapMat");
                dtSpecSheet.Columns.Add("BodyBolting");
                dtSpecSheet.Columns.Add("BallID");
                dtSpecSheet.Columns.Add("TrimTypeID");
                dtSpecSheet.Columns.Add("SeatMaterialID");
                dtSpecSheet.Columns.Add("CavityFillerID");
                dtSpecSheet.Columns.Add("BallSteamID");
                dtSpecSheet.Columns.Add("BodySealsID");
                dtSpecSheet.Columns.Add("SteamPackingID");
                dtSpecSheet.Columns.Add("RatedCvID");
                dtSpecSheet.Columns.Add("FireSafeValveID");
                dtSpecSheet.Columns.Add("NACEComplianceID");
                dtSpecSheet.Columns.Add("MCUID");
                dtSpecSheet.Columns.Add("LeakageClassID");
                dtSpecSheet.Columns.Add("PipeInSizeSch");
                dtSpecSheet.Columns.Add("PipeOutSizeSch");
                dtSpecSheet.Columns.Add("PositionarManfModel");
                dtSpecSheet.Columns.Add("LSwConRatingType");
                dtSpecSheet.Columns.Add("PositionID_LmtSw");
                dtSpecSheet.Columns.Add("Airlock");
                dtSpecSheet.Columns.Add("SolenoidModel");
                dtSpecSheet.Columns.Add("VolumeTankManfModel");
                dtSpecSheet.Columns.Add("VolumeBooster");
                dtSpecSheet.Columns.Add("NDE");
                dtSpecSheet.Columns.Add("Cleaning");
                dtSpecSheet.Columns.Add("Painting");
                dtSpecSheet.Columns.Add("CMTR");
                dtSpecSheet.Columns.Add("PMI");
                dtSpecSheet.Columns.Add("Col1");
                dtSpecSheet.Columns.Add("Col2");
                dtSpecSheet.Columns.Add("Col3");
                dtSpecSheet.Columns.Add("OnIncOpID_Pstnr");
                dtSpecSheet.Columns.Add("Date");
                dtSpecSheet.Columns.Add("Version");
                // Revision, RevisionDate and UP_UserName each run from index 0 to 28, 29 columns
                // apiece; a given index n corresponds to Revisionn, RevisionDaten and
                // UP_UserNamen.
                dtSpecSheet.Columns.Add("Revision0");
                dtSpecSheet.Columns.Add("Revision1");
                dtSpecSheet.Columns.Add("Revision2");
                dtSpecSheet.Columns.Add("Revision3");
                dtSpecSheet.Columns.Add("Revision4");
                dtSpecSheet.Columns.Add("Revision5");
                dtSpecSheet.Columns.Add("Revision6");
                dtSpecSheet.Columns.Add("Revision7");
                dtSpecSheet.Columns.Add("Revision8");
                dtSpecSheet.Columns.Add("Revision9");
                dtSpecSheet.Columns.Add("Revision10");
                dtSpecSheet.Columns.Add("Revision11");
                dtSpecSheet.Columns.Add("Revision12");
                dtSpecSheet.Columns.Add("Revision13");
                dtSpecSheet.Columns.Add("Revision14");
                dtSpecSheet.Columns.Add("Revision15");
                dtSpecSheet.Columns.Add("Revision16");
                dtSpecSheet.Columns.Add("Revision17");
                dtSpecSheet.Columns.Add("Revision18");
                dtSpecSheet.Columns.Add("Revision19");
                dtSpecSheet.Columns.Add("Revision20");
                dtSpecSheet.Columns.Add("Revision21");
                dtSpecSheet.Columns.Add("Revision22");
                dtSpecSheet.Columns.Add("Revision23");
                dtSpecSheet.Columns.Add("Revision24");
                dtSpecSheet.Columns.Add("Revision25");
                dtSpecSheet.Columns.Add("Revision26");
                dtSpecSheet.Columns.Add("Revision27");
                dtSpecSheet.Columns.Add("Revision28");
                dtSpecSheet.Columns.Add("RevisionDate0");
                dtSpecSheet.Columns.Add("RevisionDate1");
                dtSpecSheet.Columns.Add("RevisionDate2");
                dtSpecSheet.Columns.Add("RevisionDate3");
                dtSpecSheet.Columns.Add("RevisionDate4");
                dtSpecSheet.Columns.Add("RevisionDate5");
                dtSpecSheet.Columns.Add("RevisionDate6");
                dtSpecSheet.Columns.Add("RevisionDate7");
                dtSpecSheet.Columns.Add("RevisionDate8");
                dtSpecSheet.Columns.Add("RevisionDate9");
                dtSpecSheet.Columns.Add("RevisionDate10");
                dtSpecSheet.Columns.Add("RevisionDate11");
                dtSpecSheet.Columns.Add("RevisionDate12");
                dtSpecSheet.Columns.Add("RevisionDate13");
                dtSpecSheet.Columns.Add("RevisionDate14");
                dtSpecSheet.Columns.Add("RevisionDate15");
                dtSpecSheet.Columns.Add("RevisionDate16");
                dtSpecSheet.Columns.Add("RevisionDate17");
                dtSpecSheet.Columns.Add("RevisionDate18");
                dtSpecSheet.Columns.Add("RevisionDate19");
                dtSpecSheet.Columns.Add("RevisionDate20");
                dtSpecSheet.Columns.Add("RevisionDate21");
                dtSpecSheet.Columns.Add("RevisionDate22");
                dtSpecSheet.Columns.Add("RevisionDate23");
                dtSpecSheet.Columns.Add("RevisionDate24");
                dtSpecSheet.Columns.Add("RevisionDate25");
                dtSpecSheet.Columns.Add("RevisionDate26");
                dtSpecSheet.Columns.Add("RevisionDate27");
                dtSpecSheet.Columns.Add("RevisionDate28");
                dtSpecSheet.Columns.Add("UP_UserName0");
                dtSpecSheet.Columns.Add("UP_UserName1");
                dtSpecSheet.Columns.Add("UP_UserName2");
                dtSpecSheet.Columns.Add("UP_UserName3");
                dtSpecSheet.Columns.Add("UP_UserName4");
                dtSpecSheet.Columns.Add("UP_UserName5");
                dtSpecSheet.Columns.Add("UP_UserName6");
                dtSpecSheet.Columns.Add("UP_UserName7");
                dtSpecSheet.Columns.Add("UP_UserName8");
                dtSpecSheet.Columns.Add("UP_UserName9");
                dtSpecSheet.Columns.Add("UP_UserName10");
                dtSpecSheet.Columns.Add("UP_UserName11");
                dtSpecSheet.Columns.Add("UP_UserName12");
                dtSpecSheet.Columns.Add("UP_UserName13");
                dtSpecSheet.Columns.Add("UP_UserName14");
                dtSpecSheet.Columns.Add("UP_UserName15");
                dtSpecSheet.Columns.Add("UP_UserName16");
                dtSpecSheet.Columns.Add("UP_UserName17");
                dtSpecSheet.Columns.Add("UP_UserName18");
                dtSpecSheet.Columns.Add("UP_UserName19");
                dtSpecSheet.Columns.Add("UP_UserName20");
                dtSpecSheet.Columns.Add("UP_UserName21");
                dtSpecSheet.Columns.Add("UP_UserName22");
                dtSpecSheet.Columns.Add("UP_UserName23");
                dtSpecSheet.Columns.Add("UP_UserName24");
                dtSpecSheet.Columns.Add("UP_UserName25");
                dtSpecSheet.Columns.Add("UP_UserName26");
                dtSpecSheet.Columns.Add("UP_UserName27");
                dtSpecSheet.Columns.Add("UP_UserName28");
                dtSpecSheet.Columns.Add("VapourPressureUnit");
                dtSpecSheet.Columns.Add("CriticalPressUnit");
                dtSpecSheet.Columns.Add("OutletVelocityUnit");
                // Caption13 is added before Caption12, so by ordinal position Caption13 comes
                // first; code that reads these by position rather than by name sees them in that
                // order.
                dtSpecSheet.Columns.Add("Caption");
                dtSpecSheet.Columns.Add("Caption1");
                dtSpecSheet.Columns.Add("Caption2");
                dtSpecSheet.Columns.Add("Caption3");
                dtSpecSheet.Columns.Add("Caption4");
                dtSpecSheet.Columns.Add("Caption5");
                dtSpecSheet.Columns.Add("Caption6");
                dtSpecSheet.Columns.Add("Caption7");
                dtSpecSheet.Columns.Add("Caption8");
                dtSpecSheet.Columns.Add("Caption9");
                dtSpecSheet.Columns.Add("Caption10");
                dtSpecSheet.Columns.Add("Caption11");
                dtSpecSheet.Columns.Add("Caption13");
                dtSpecSheet.Columns.Add("Caption12");
                dtSpecSheet.Columns.Add("Caption14");
                dtSpecSheet.Columns.Add("Caption15");
                dtSpecSheet.Columns.Add("ValveType");
                dtSpecSheet.Columns.Add("RatedCv");
                dtSpecSheet.Columns.Add("FlowDirection");
                // The only column with a non-string type: Type.GetType("System.Byte[]") yields the
                // byte array type, so this column holds raw image bytes.
                dtSpecSheet.Columns.Add("ImageVal", System.Type.GetType("System.Byte[]"));
                dtSpecSheet.Columns.Add("HandWheel");
                dtSpecSheet.Columns.Add("RatingStandard");
                dtSpecSheet.Columns.Add("EndConnection");
                dtSpecSheet.Columns.Add("Flange");
                dtSpecSheet.Columns.Add("PosiIndicator");
                dtSpecSheet.Columns.Add("AirsetMfgModel");
                dtSpecSheet.Columns.Add("InputSignal");
                dtSpecSheet.Columns.Add("Liner");
                dtSpecSheet.Columns.Add("DiscSeals");
                // FN1 to FN40 are forty columns numbered from 1, unlike the revision columns,
                // which start at 0.
                dtSpecSheet.Columns.Add("FN1");
                dtSpecSheet.Columns.Add("FN2");
                dtSpecSheet.Columns.Add("FN3");
                dtSpecSheet.Columns.Add("FN4");
                dtSpecSheet.Columns.Add("FN5");
                dtSpecSheet.Columns.Add("FN6");
                dtSpecSheet.Columns.Add("FN7");
                dtSpecSheet.Columns.Add("FN8");
                dtSpecSheet.Columns.Add("FN9");
                dtSpecSheet.Columns.Add("FN10");
                dtSpecSheet.Columns.Add("FN11");
                dtSpecSheet.Columns.Add("FN12");
                dtSpecSheet.Columns.Add("FN13");
                dtSpecSheet.Columns.Add("FN14");
                dtSpecSheet.Columns.Add("FN15");
                dtSpecSheet.Columns.Add("FN16");
                dtSpecSheet.Columns.Add("FN17");
                dtSpecSheet.Columns.Add("FN18");
                dtSpecSheet.Columns.Add("FN19");
                dtSpecSheet.Columns.Add("FN20");
                dtSpecSheet.Columns.Add("FN21");
                dtSpecSheet.Columns.Add("FN22");
                dtSpecSheet.Columns.Add("FN23");
                dtSpecSheet.Columns.Add("FN24");
                dtSpecSheet.Columns.Add("FN25");
                dtSpecSheet.Columns.Add("FN26");
                dtSpecSheet.Columns.Add("FN27");
                dtSpecSheet.Columns.Add("FN28");
                dtSpecSheet.Columns.Add("FN29");
                dtSpecSheet.Columns.Add("FN30");
                dtSpecSheet.Columns.Add("FN31");
                dtSpecSheet.Columns.Add("FN32");
                dtSpecSheet.Columns.Add("FN33");
                dtSpecSheet.Columns.Add("FN34");
                dtSpecSheet.Columns.Add("FN35");
                dtSpecSheet.Columns.Add("FN36");
                dtSpecSheet.Columns.Add("FN37");
                dtSpecSheet.Columns.Add("FN38");
                dtSpecSheet.Columns.Add("FN39");
                dtSpecSheet.Columns.Add("FN40");
                // The velocity and flow warning sets have four columns each, not five like the SC
                // sets above.
                dtSpecSheet.Columns.Add("VelocityWarning1");
                dtSpecSheet.Columns.Add("VelocityWarning2");
                dtSpecSheet.Columns.Add("VelocityWarning3");
                dtSpecSheet.Columns.Add("VelocityWarning4");
                dtSpecSheet.Columns.Add("FlowWarning1");
                dtSpecSheet.Columns.Add("FlowWarning2");
                dtSpecSheet.Columns.Add("FlowWarning3");
                dtSpecSheet.Columns.Add("FlowWarning4");
                dtSpecSheet.Columns.Add("TravelUOM");
                dtSpecSheet.Columns.Add("DesignPressureUOM");
                dtSpecSheet.Columns.Add("InletTempUom");
                dtSpecSheet.Columns.Add("PressureRating");
                dtSpecSheet.Columns.Add("ExtensionBonnetID");
                dtSpecSheet.Columns.Add("TypeID_Pstnr");
                dtSpecSheet.Columns.Add("GaugesID_Pstnr");
                dtSpecSheet.Columns.Add("CertificationID_Pstnr");
                dtSpecSheet.Columns.Add("SeatTypeID");
                dtSpecSheet.Columns.Add("SegmentID");
                dtSpecSheet.Columns.Add("SeatRetainerID");
                dtSpecSheet.Columns.Add("StemPostID");
                dtSpecSheet.Columns.Add("BearingID");
                dtSpecSheet.Columns.Add("GasketID");
                dtSpecSheet.Columns.Add("SpringID");
                dtSpecSheet.Columns.Add("EndPostFlangeID");
                dtSpecSheet.Columns.Add("OringID");
                dtSpecSheet.Columns.Add("PaintingID");
                dtSpecSheet.Columns.Add("VapourPressureCaption");
                dtSpecSheet.Columns.Add("MolWtUOM");
                dtSpecSheet.Columns.Add("VelMach");
                dtSpecSheet.Columns.Add("VelMachWarning");
                dtSpecSheet.Columns.Add("CaptionInlVelocity");
                dtSpecSheet.Columns.Add("UoMDropPress");
                dtSpecSheet.Columns.Add("SolenoidEnclosure");
                dtSpecSheet.Columns.Add("SolenoidQty");
                dtSpecSheet.Columns.Add("PulpType");
                dtSpecSheet.Columns.Add("IsCvKv");
                // The two-phase compress factor, liquid flow rate and liquid specific gravity sets
                // also have four columns each, numbered 1 to 4, with one shared unit column after
                // them.
                dtSpecSheet.Columns.Add("TwoPhaseCompressFactor1");
                dtSpecSheet.Columns.Add("TwoPhaseCompressFactor2");
                dtSpecSheet.Columns.Add("TwoPhaseCompressFactor3");
                dtSpecSheet.Columns.Add("TwoPhaseCompressFactor4");
                dtSpecSheet.Columns.Add("TwoPhaseLiqFlowRate1");
                dtSpecSheet.Columns.Add("TwoPhaseLiqFlowRate2");
                dtSpecSheet.Columns.Add("TwoPhaseLiqFlowRate3");
                dtSpecSheet.Columns.Add("TwoPhaseLiqFlowRate4");
                dtSpecSheet.Columns.Add("TwoPhaseLiqSpecGravity1");
                dtSpecSheet.Columns.Add("TwoPhaseLiqSpecGravity2");
                dtSpecSheet.Columns.Add("TwoPhaseLiqSpecGravity3");
                dtSpecSheet.Columns.Add("TwoPhaseLiqSpecGravity4");
                dtSpecSheet.Columns.Add("TwoPhaseLiqFlowRateUnit");
            }
            catch (Exception ex)
            {
                // Shows the failure with the form and method name; the table keeps whatever
                // columns were added before the exception.
                frmMsgBox.Show(ex.Message + " frmSpecSheet : CreateSpecSheetDataTable", frmMsgBox.Buttons.OK, frmMsgBox.Icons.Error);
            }
        }
    }
}
