namespace MelvaRo.App_Code {
    
    
    /// <summary>
    ///Represents a strongly typed in-memory cache of data.
    ///</summary>
    [global::System.Serializable()]
    [global::System.ComponentModel.DesignerCategoryAttribute("code")]
    [global::System.ComponentModel.ToolboxItem(true)]
    [global::System.Xml.Serialization.XmlSchemaProviderAttribute("GetTypedDataSetSchema")]
    [global::System.Xml.Serialization.XmlRootAttribute("EvdaRo")]
    [global::System.ComponentModel.Design.HelpKeywordAttribute("vs.data.DataSet")]
    public partial class EvdaRo : global::System.Data.DataSet {
        /// <summary>
        ///Represents the strongly named DataTable class.
        ///</summary>
        [global::System.Serializable()]
        [global::System.Xml.Serialization.XmlSchemaProviderAttribute("GetTypedTableSchema")]
        public partial class dtEvdaRoDataTable : global::System.Data.TypedTableBase<dtEvdaRoRow> {
            
            private global::System.Data.DataColumn columnCustomerName;
            
            private global::System.Data.DataColumn columnProject;
            
            private global::System.Data.DataColumn columnCustomerRFQNo;
            
            private global::System.Data.DataColumn columnTagNo;
            
            private global::System.Data.DataColumn columnUP_SCFirstHeading;
            
            private global::System.Data.DataColumn columnUP_SCSecondHeading;
            
            private global::System.Data.DataColumn columnUP_SCThirdHeading;
            
            private global::System.Data.DataColumn columnUP_SCFourthHeading;
            
            private global::System.Data.DataColumn columnUP_SCFifthHeading;
            
            private global::System.Data.DataColumn columnFlowRateSC1;
            
            private global::System.Data.DataColumn columnFlowRateSC2;
            
            private global::System.Data.DataColumn columnFlowRateSC3;
            
            private global::System.Data.DataColumn columnFlowRateSC4;
            
            private global::System.Data.DataColumn columnFlowRateSC5;
            
            private global::System.Data.DataColumn columnInletPressSC1;
            
            private global::System.Data.DataColumn columnInletPressSC2;
            
            private global::System.Data.DataColumn columnInletPressSC3;
            
            private global::System.Data.DataColumn columnInletPressSC4;
            
            private global::System.Data.DataColumn columnInletPressSC5;
            
            private global::System.Data.DataColumn columnOutletPressSC1;
            
            private global::System.Data.DataColumn columnOutletPressSC2;
            
            private global::System.Data.DataColumn columnOutletPressSC3;
            
            private global::System.Data.DataColumn columnOutletPressSC4;
            
            private global::System.Data.DataColumn columnOutletPressSC5;
            
            private global::System.Data.DataColumn columnTempSC1;
            
            private global::System.Data.DataColumn columnTempSC2;
            
            private global::System.Data.DataColumn columnTempSC3;
            
            private global::System.Data.DataColumn columnTempSC4;
            
            private global::System.Data.DataColumn columnTempSC5;
            
            private global::System.Data.DataColumn columnVapourPressSC1;
            
            private global::System.Data.DataColumn columnVapourPressSC2;
            
            private global::System.Data.DataColumn columnVapourPressSC3;
            
            private global::System.Data.DataColumn columnVapourPressSC4;
            
            private global::System.Data.DataColumn columnVapourPressSC5;
            
            private global::System.Data.DataColumn columnUnCorrectCVSC1;
            
            private global::System.Data.DataColumn columnUnCorrectCVSC2;
            
            private global::System.Data.DataColumn columnUnCorrectCVSC3;
            
            private global::System.Data.DataColumn columnUnCorrectCVSC4;
            
            private global::System.Data.DataColumn columnUnCorrectCVSC5;
            
            private global::System.Data.DataColumn columnTravelSC1;
            
            private global::System.Data.DataColumn columnTravelSC2;
            
            private global::System.Data.DataColumn columnTravelSC3;
            
            private global::System.Data.DataColumn columnTravelSC4;
            
            private global::System.Data.DataColumn columnTravelSC5;
            
            private global::System.Data.DataColumn columnPressDropSC1;
            
            private global::System.Data.DataColumn columnPressDropSC2;
            
            private global::System.Data.DataColumn columnPressDropSC3;
            
            private global::System.Data.DataColumn columnPressDropSC4;
            
            private global::System.Data.DataColumn columnPressDropSC5;
            
            private global::System.Data.DataColumn columnSPLNoiseSC1;
            
            private global::System.Data.DataColumn columnSPLNoiseSC2;
            
            private global::System.Data.DataColumn columnSPLNoiseSC3;
            
            private global::System.Data.DataColumn columnSPLNoiseSC4;
            
            private global::System.Data.DataColumn columnSPLNoiseSC5;
            
            private global::System.Data.DataColumn columnOutletVelocitySC1;
            
            private global::System.Data.DataColumn columnOutletVelocitySC2;
            
            private global::System.Data.DataColumn columnOutletVelocitySC3;
            
            private global::System.Data.DataColumn columnOutletVelocitySC4;
            
            private global::System.Data.DataColumn columnOutletVelocitySC5;
            
            private global::System.Data.DataColumn columnSpGrMolWetSC1;
            
            private global::System.Data.DataColumn columnSpGrMolWetSC2;
            
            private global::System.Data.DataColumn columnSpGrMolWetSC3;
            
            private global::System.Data.DataColumn columnSpGrMolWetSC4;
            
            private global::System.Data.DataColumn columnSpGrMolWetSC5;
            
            private global::System.Data.DataColumn columnVisSHRSC1;
            
            private global::System.Data.DataColumn columnVisSHRSC2;
            
            private global::System.Data.DataColumn columnVisSHRSC3;
            
            private global::System.Data.DataColumn columnVisSHRSC4;
            
            private global::System.Data.DataColumn columnVisSHRSC5;
            
            private global::System.Data.DataColumn columnShutOffPress;
            
            private global::System.Data.DataColumn columnDesignPress;
            
            private global::System.Data.DataColumn columnMaxDesignTemp;
            
            private global::System.Data.DataColumn columnApplicationID;
            
            private global::System.Data.DataColumn columnLineItemID;
            
            private global::System.Data.DataColumn columnFluidDetail;
            
            private global::System.Data.DataColumn columnActTypeID;
            
            private global::System.Data.DataColumn columnActMFDModel;
            
            private global::System.Data.DataColumn columnActMaxAllowPress;
            
            private global::System.Data.DataColumn columnActMinReqPress;
            
            private global::System.Data.DataColumn columnActMaxAVLAirPress;
            
            private global::System.Data.DataColumn columnActMinAVLAirPress;
            
            private global::System.Data.DataColumn columnActFailAction;
            
            private global::System.Data.DataColumn columnActOrintation;
            
            private global::System.Data.DataColumn columnActManualOverride;
            
            private global::System.Data.DataColumn columnPipeSizeuom;
            
            private global::System.Data.DataColumn columnPipeODWalluom;
            
            private global::System.Data.DataColumn columnTempUOM;
            
            private global::System.Data.DataColumn columnPressUOM;
            
            private global::System.Data.DataColumn columnFlowRateUom;
            
            private global::System.Data.DataColumn columnViscosityUOM;
            
            private global::System.Data.DataColumn columnServiceID;
            
            private global::System.Data.DataColumn columnSizeRating;
            
            private global::System.Data.DataColumn columnCriticalPress;
            
            private global::System.Data.DataColumn columnTrimTypeID;
            
            private global::System.Data.DataColumn columnSeatMaterialID;
            
            private global::System.Data.DataColumn columnCavityFillerID;
            
            private global::System.Data.DataColumn columnBallSteamID;
            
            private global::System.Data.DataColumn columnBodySealsID;
            
            private global::System.Data.DataColumn columnSteamPackingID;
            
            private global::System.Data.DataColumn columnRatedCvID;
            
            private global::System.Data.DataColumn columnFireSafeValveID;
            
            private global::System.Data.DataColumn columnNACEComplianceID;
            
            private global::System.Data.DataColumn columnMCUID;
            
            private global::System.Data.DataColumn columnLeakageClassID;
            
            private global::System.Data.DataColumn columnBallID;
            
            private global::System.Data.DataColumn columnPipeOutSizeSch;
            
            private global::System.Data.DataColumn columnPipeInSizeSch;
            
            private global::System.Data.DataColumn columnValveModel;
            
            private global::System.Data.DataColumn columnBodyDesign;
            
            private global::System.Data.DataColumn columnPortType;
            
            private global::System.Data.DataColumn columnBodyMat;
            
            private global::System.Data.DataColumn columnEndCapMat;
            
            private global::System.Data.DataColumn columnBodyBolting;
            
            private global::System.Data.DataColumn columnPositionarManfModel;
            
            private global::System.Data.DataColumn columnLSwConRatingType;
            
            private global::System.Data.DataColumn columnPositionID_LmtSw;
            
            private global::System.Data.DataColumn columnAirlock;
            
            private global::System.Data.DataColumn columnSolenoidModel;
            
            private global::System.Data.DataColumn columnVolumeTankManfModel;
            
            private global::System.Data.DataColumn columnVolumeBooster;
            
            private global::System.Data.DataColumn columnNDE;
            
            private global::System.Data.DataColumn columnCleaning;
            
            private global::System.Data.DataColumn columnPainting;
            
            private global::System.Data.DataColumn columnCMTR;
            
            private global::System.Data.DataColumn columnPMI;
            
            private global::System.Data.DataColumn columnCol1;
            
            private global::System.Data.DataColumn columnCol2;
            
            private global::System.Data.DataColumn columnCol3;
            
            private global::System.Data.DataColumn columnActSizeAndSpring;
            
            private global::System.Data.DataColumn columnTravelStop;
            
            private global::System.Data.DataColumn columnInletVelocity1;
            
            private global::System.Data.DataColumn columnInletVelocity2;
            
            private global::System.Data.DataColumn columnInletVelocity3;
            
            private global::System.Data.DataColumn columnInletVelocity4;
            
            private global::System.Data.DataColumn columnInletVelocity5;
            
            private global::System.Data.DataColumn columnChokeDrop5;
            
            private global::System.Data.DataColumn columnChokeDrop4;
            
            private global::System.Data.DataColumn columnChokeDrop3;
            
            private global::System.Data.DataColumn columnChokeDrop2;
            
            private global::System.Data.DataColumn columnChokeDrop1;
            
            private global::System.Data.DataColumn columnQuoteNo;
            
            private global::System.Data.DataColumn columnSheetOf;
            
            private global::System.Data.DataColumn columnOnIncOpID_Pstnr;
            
            private global::System.Data.DataColumn columnDate;
            
            private global::System.Data.DataColumn columnVersion;
            
            private global::System.Data.DataColumn columnRevision0;
            
            private global::System.Data.DataColumn columnRevision1;
            
            private global::System.Data.DataColumn columnRevision2;
            
            private global::System.Data.DataColumn columnRevision3;
            
            private global::System.Data.DataColumn columnRevision5;
            
            private global::System.Data.DataColumn columnRevision4;
            
            private global::System.Data.DataColumn columnRevisionDate0;
            
            private global::System.Data.DataColumn columnRevisionDate1;
            
            private global::System.Data.DataColumn columnRevisionDate2;
            
            private global::System.Data.DataColumn columnRevisionDate3;
            
            private global::System.Data.DataColumn columnRevisionDate4;
            
            private global::System.Data.DataColumn columnRevisionDate5;
            
            private global::System.Data.DataColumn columnVapourPressureUnit;
            
            private global::System.Data.DataColumn columnUP_UserName0;
            
            private global::System.Data.DataColumn columnUP_UserName1;
            
            private global::System.Data.DataColumn columnUP_UserName2;
            
            private global::System.Data.DataColumn columnUP_UserName3;
            
            private global::System.Data.DataColumn columnUP_UserName4;
            
            private global::System.Data.DataColumn columnCriticalPressUnit;
            
            private global::System.Data.DataColumn columnCaption;
            
            private global::System.Data.DataColumn columnSolenoidEnclosure;
            
            private global::System.Data.DataColumn columnSolenoidQty;
            
            private global::System.Data.DataColumn columnPulpType;
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            internal void InitVars() {
                this.columnCustomerName = base.Columns["CustomerName"];
                this.columnProject = base.Columns["Project"];
                this.columnCustomerRFQNo = base.Columns["CustomerRFQNo"];
                this.columnTagNo = base.Columns["TagNo"];
                this.columnUP_SCFirstHeading = base.Columns["UP_SCFirstHeading"];
                this.columnUP_SCSecondHeading = base.Columns["UP_SCSecondHeading"];
                this.columnUP_SCThirdHeading = base.Columns["UP_SCThirdHeading"];
                this.columnUP_SCFourthHeading = base.Columns["UP_SCFourthHeading"];
                this.columnUP_SCFifthHeading = base.Columns["UP_SCFifthHeading"];
                this.columnFlowRateSC1 = base.Columns["FlowRateSC1"];
                this.columnFlowRateSC2 = base.Columns["FlowRateSC2"];
                this.columnFlowRateSC3 = base.Columns["FlowRateSC3"];
                this.columnFlowRateSC4 = base.Columns["FlowRateSC4"];
                this.columnFlowRateSC5 = base.Columns["FlowRateSC5"];
                this.columnInletPressSC1 = base.Columns["InletPressSC1"];
                this.columnInletPressSC2 = base.Columns["InletPressSC2"];
                this.columnInletPressSC3 = base.Columns["InletPressSC3"];
                this.columnInletPressSC4 = base.Columns["InletPressSC4"];
                this.columnInletPressSC5 = base.Columns["InletPressSC5"];
                this.columnOutletPressSC1 = base.Columns["OutletPressSC1"];
                this.columnOutletPressSC2 = base.Columns["OutletPressSC2"];
                this.columnOutletPressSC3 = base.Columns["OutletPressSC3"];
                this.columnOutletPressSC4 = base.Columns["OutletPressSC4"];
                this.columnOutletPressSC5 = base.Columns["OutletPressSC5"];
                this.columnTempSC1 = base.Columns["TempSC1"];
                this.columnTempSC2 = base.Columns["TempSC2"];
                this.columnTempSC3 = base.Columns["TempSC3"];
                this.columnTempSC4 = base.Columns["TempSC4"];
                this.columnTempSC5 = base.Columns["TempSC5"];
                this.columnVapourPressSC1 = base.Columns["VapourPressSC1"];
                this.columnVapourPressSC2 = base.Columns["VapourPressSC2"];
                this.columnVapourPressSC3 = base.Columns["VapourPressSC3"];
                this.columnVapourPressSC4 = base.Columns["VapourPressSC4"];
                this.columnVapourPressSC5 = base.Columns["VapourPressSC5"];
                this.columnUnCorrectCVSC1 = base.Columns["UnCorrectCVSC1"];
                this.columnUnCorrectCVSC2 = base.Columns["UnCorrectCVSC2"];
                this.columnUnCorrectCVSC3 = base.Columns["UnCorrectCVSC3"];
                this.columnUnCorrectCVSC4 = base.Columns["UnCorrectCVSC4"];
                this.columnUnCorrectCVSC5 = base.Columns["UnCorrectCVSC5"];
                this.columnTravelSC1 = base.Columns["TravelSC1"];
                this.columnTravelSC2 = base.Columns["TravelSC2"];
                this.columnTravelSC3 = base.Columns["TravelSC3"];
                this.columnTravelSC4 = base.Columns["TravelSC4"];
                this.columnTravelSC5 = base.Columns["TravelSC5"];
                this.columnPressDropSC1 = base.Columns["PressDropSC1"];
                this.columnPressDropSC2 = base.Columns["PressDropSC2"];
                this.columnPressDropSC3 = base.Columns["PressDropSC3"];
                this.columnPressDropSC4 = base.Columns["PressDropSC4"];
                this.columnPressDropSC5 = base.Columns["PressDropSC5"];
                this.columnSPLNoiseSC1 = base.Columns["SPLNoiseSC1"];
                this.columnSPLNoiseSC2 = base.Columns["SPLNoiseSC2"];
                this.columnSPLNoiseSC3 = base.Columns["SPLNoiseSC3"];
                this.columnSPLNoiseSC4 = base.Columns["SPLNoiseSC4"];
                this.columnSPLNoiseSC5 = base.Columns["SPLNoiseSC5"];
                this.columnOutletVelocitySC1 = base.Columns["OutletVelocitySC1"];
                this.columnOutletVelocitySC2 = base.Columns["OutletVelocitySC2"];
                this.columnOutletVelocitySC3 = base.Columns["OutletVelocitySC3"];
                this.columnOutletVelocitySC4 = base.Columns["OutletVelocitySC4"];
                this.columnOutletVelocitySC5 = base.Columns["OutletVelocitySC5"];
                this.columnSpGrMolWetSC1 = base.Columns["SpGrMolWetSC1"];
                this.columnSpGrMolWetSC2 = base.Columns["SpGrMolWetSC2"];
                this.columnSpGrMolWetSC3 = base.Columns["SpGrMolWetSC3"];
                this.columnSpGrMolWetSC4 = base.Columns["SpGrMolWetSC4"];
                this.columnSpGrMolWetSC5 = base.Columns["SpGrMolWetSC5"];
                this.columnVisSHRSC1 = base.Columns["VisSHRSC1"];
                this.columnVisSHRSC2 = base.Columns["VisSHRSC2"];
                this.columnVisSHRSC3 = base.Columns["VisSHRSC3"];
                this.columnVisSHRSC4 = base.Columns["VisSHRSC4"];
                this.columnVisSHRSC5 = base.Columns["VisSHRSC5"];
                this.columnShutOffPress = base.Columns["ShutOffPress"];
                this.columnDesignPress = base.Columns["DesignPress"];
                this.columnMaxDesignTemp = base.Columns["MaxDesignTemp"];
                this.columnApplicationID = base.Columns["ApplicationID"];
                this.columnLineItemID = base.Columns["LineItemID"];
                this.columnFluidDetail = base.Columns["FluidDetail"];
                this.columnActTypeID = base.Columns["ActTypeID"];
                this.columnActMFDModel = base.Columns["ActMFDModel"];
                this.columnActMaxAllowPress = base.Columns["ActMaxAllowPress"];
                this.columnActMinReqPress = base.Columns["ActMinReqPress"];
                this.columnActMaxAVLAirPress = base.Columns["ActMaxAVLAirPress"];
                this.columnActMinAVLAirPress = base.Columns["ActMinAVLAirPress"];
                this.columnActFailAction = base.Columns["ActFailAction"];
                this.columnActOrintation = base.Columns["ActOrintation"];
                this.columnActManualOverride = base.Columns["ActManualOverride"];
                this.columnPipeSizeuom = base.Columns["PipeSizeuom"];
                this.columnPipeODWalluom = base.Columns["PipeODWalluom"];
                this.columnTempUOM = base.Columns["TempUOM"];
                this.columnPressUOM = base.Columns["PressUOM"];
                this.columnFlowRateUom = base.Columns["FlowRateUom"];
                this.columnViscosityUOM = base.Columns["ViscosityUOM"];
                this.columnServiceID = base.Columns["ServiceID"];
                this.columnSizeRating = base.Columns["SizeRating"];
                this.columnCriticalPress = base.Columns["CriticalPress"];
                this.columnTrimTypeID = base.Columns["TrimTypeID"];
                this.columnSeatMaterialID = base.Columns["SeatMaterialID"];
                this.columnCavityFillerID = base.Columns["CavityFillerID"];
                this.columnBallSteamID = base.Columns["BallSteamID"];
                this.columnBodySealsID = base.Columns["BodySealsID"];
                this.columnSteamPackingID = base.Columns["SteamPackingID"];
                this.columnRatedCvID = base.Columns["RatedCvID"];
                this.columnFireSafeValveID = base.Columns["FireSafeValveID"];
                this.columnNACEComplianceID = base.Columns["NACEComplianceID"];
                this.columnMCUID = base.Columns["MCUID"];
                this.columnLeakageClassID = base.Columns["LeakageClassID"];
                this.columnBallID = base.Columns["BallID"];
                this.columnPipeOutSizeSch = base.Columns["PipeOutSizeSch"];
                this.columnPipeInSizeSch = base.Columns["PipeInSizeSch"];
                this.columnValveModel = base.Columns["ValveModel"];
                this.columnBodyDesign = base.Columns["BodyDesign"];
                this.columnPortType = base.Columns["PortType"];
                this.columnBodyMat = base.Columns["BodyMat"];
                this.columnEndCapMat = base.Columns["EndCapMat"];
                this.columnBodyBolting = base.Columns["BodyBolting"];
                this.columnPositionarManfModel = base.Columns["PositionarManfModel"];
                this.columnLSwConRatingType = base.Columns["LSwConRatingType"];
                this.columnPositionID_LmtSw = base.Columns["PositionID_LmtSw"];
                this.columnAirlock = base.Columns["Airlock"];
                this.columnSolenoidModel = base.Columns["SolenoidModel"];
                this.columnVolumeTankManfModel = base.Columns["VolumeTankManfModel"];
                this.columnVolumeBooster = base.Columns["VolumeBooster"];
                this.columnNDE = base.Columns["NDE"];
                this.columnCleaning = base.Columns["Cleaning"];
                this.columnPainting = base.Columns["Painting"];
                this.columnCMTR = base.Columns["CMTR"];
                this.columnPMI = base.Columns["PMI"];
                this.columnCol1 = base.Columns["Col1"];
                this.columnCol2 = base.Columns["Col2"];
                this.columnCol3 = base.Columns["Col3"];
                this.columnActSizeAndSpring = base.Columns["ActSizeAndSpring"];
                this.columnTravelStop = base.Columns["TravelStop"];
                this.columnInletVelocity1 = base.Columns["InletVelocity1"];
                this.columnInletVelocity2 = base.Columns["InletVelocity2"];
                this.columnInletVelocity3 = base.Columns["InletVelocity3"];
                this.columnInletVelocity4 = base.Columns["InletVelocity4"];
                this.columnInletVelocity5 = base.Columns["InletVelocity5"];
                this.columnChokeDrop5 = base.Columns["ChokeDrop5"];
                this.columnChokeDrop4 = base.Columns["ChokeDrop4"];
                this.columnChokeDrop3 = base.Columns["ChokeDrop3"];
                this.columnChokeDrop2 = base.Columns["ChokeDrop2"];
                this.columnChokeDrop1 = base.Columns["ChokeDrop1"];
                this.columnQuoteNo = base.Columns["QuoteNo"];
                this.columnSheetOf = base.Columns["SheetOf"];
                this.columnOnIncOpID_Pstnr = base.Columns["OnIncOpID_Pstnr"];
                this.columnDate = base.Columns["Date"];
                this.columnVersion = base.Columns["Version"];
                this.columnRevision0 = base.Columns["Revision0"];
                this.columnRevision1 = base.Columns["Revision1"];
                this.columnRevision2 = base.Columns["Revision2"];
                this.columnRevision3 = base.Columns["Revision3"];
                this.columnRevision5 = base.Columns["Revision5"];
                this.columnRevision4 = base.Columns["Revision4"];
                this.columnRevisionDate0 = base.Columns["RevisionDate0"];
                this.columnRevisionDate1 = base.Columns["RevisionDate1"];
                this.columnRevisionDate2 = base.Columns["RevisionDate2"];
                this.columnRevisionDate3 = base.Columns["RevisionDate3"];
                this.columnRevisionDate4 = base.Columns["RevisionDate4"];
                this.columnRevisionDate5 = base.Columns["RevisionDate5"];
                this.columnVapourPressureUnit = base.Columns["VapourPressureUnit"];
                this.columnUP_UserName0 = base.Columns["UP_UserName0"];
                this.columnUP_UserName1 = base.Columns["UP_UserName1"];
                this.columnUP_UserName2 = base.Columns["UP_UserName2"];
                this.columnUP_UserName3 = base.Columns["UP_UserName3"];
                this.columnUP_UserName4 = base.Columns["UP_UserName4"];
                this.columnCriticalPressUnit = base.Columns["CriticalPressUnit"];
                this.columnCaption = base.Columns["Caption"];
                this.columnSolenoidEnclosure = base.Columns["SolenoidEnclosure"];
                this.columnSolenoidQty = base.Columns["SolenoidQty"];
                this.columnPulpType = base.Columns["PulpType"];
            }
        }
    }
}

#pragma warning restore 1591
