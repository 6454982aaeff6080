#pragma warning disable 1591

namespace MelvaRo.App_Code {
    
    
    /// <summary>
    ///Represents a strongly typed in-memory cache of data.
    ///</summary>
    public partial class ActuatorSizingSheet : global::System.Data.DataSet {
        /// <summary>
        ///Represents the strongly named DataTable class.
        ///</summary>
        public partial class dtActuatorSizingSheetDataTable : global::System.Data.TypedTableBase<dtActuatorSizingSheetRow> {
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            private void InitClass() {
                this.columnCustomer = new global::System.Data.DataColumn("Customer", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnCustomer);
                this.columnProject = new global::System.Data.DataColumn("Project", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnProject);
                this.columnEnquiryRef = new global::System.Data.DataColumn("EnquiryRef", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnEnquiryRef);
                this.columnQuoteNo = new global::System.Data.DataColumn("QuoteNo", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnQuoteNo);
                this.columnApplication = new global::System.Data.DataColumn("Application", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnApplication);
                this.columnTagNO = new global::System.Data.DataColumn("TagNO", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnTagNO);
                this.columnItemNo = new global::System.Data.DataColumn("ItemNo", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnItemNo);
                this.columnFunction = new global::System.Data.DataColumn("Function", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnFunction);
                this.columnFluidName = new global::System.Data.DataColumn("FluidName", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnFluidName);
                this.columnItemDescription = new global::System.Data.DataColumn("ItemDescription", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnItemDescription);
                this.columnInletPress = new global::System.Data.DataColumn("InletPress", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnInletPress);
                this.columnPressureDrop = new global::System.Data.DataColumn("PressureDrop", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnPressureDrop);
                this.columnValveModel = new global::System.Data.DataColumn("ValveModel", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnValveModel);
                this.columnValveSize = new global::System.Data.DataColumn("ValveSize", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnValveSize);
                this.columnSeatMaterial = new global::System.Data.DataColumn("SeatMaterial", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnSeatMaterial);
                this.columnTemperature = new global::System.Data.DataColumn("Temperature", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnTemperature);
                this.columnValveTorque = new global::System.Data.DataColumn("ValveTorque", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnValveTorque);
                this.columnApplicationFactor = new global::System.Data.DataColumn("ApplicationFactor", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnApplicationFactor);
                this.columnSafetyFactor = new global::System.Data.DataColumn("SafetyFactor", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnSafetyFactor);
                this.columnTorqueRequired = new global::System.Data.DataColumn("TorqueRequired", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnTorqueRequired);
                this.columnMinAvailableSupplyPressure = new global::System.Data.DataColumn("MinAvailableSupplyPressure", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnMinAvailableSupplyPressure);
                this.columnActuatorType = new global::System.Data.DataColumn("ActuatorType", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnActuatorType);
                this.columnOperation = new global::System.Data.DataColumn("Operation", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnOperation);
                this.columnActModelSize = new global::System.Data.DataColumn("ActModelSize", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnActModelSize);
                this.columnNoOfSpring = new global::System.Data.DataColumn("NoOfSpring", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnNoOfSpring);
                this.columnSpringStartTorque = new global::System.Data.DataColumn("SpringStartTorque", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnSpringStartTorque);
                this.columnSpringEndTorque = new global::System.Data.DataColumn("SpringEndTorque", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnSpringEndTorque);
                this.columnAirStartTorque = new global::System.Data.DataColumn("AirStartTorque", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnAirStartTorque);
                this.columnAirEndTorque = new global::System.Data.DataColumn("AirEndTorque", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnAirEndTorque);
                this.columnMaxAvailableSupplyPressure = new global::System.Data.DataColumn("MaxAvailableSupplyPressure", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnMaxAvailableSupplyPressure);
                this.columnTorqueWithSafetyFactor = new global::System.Data.DataColumn("TorqueWithSafetyFactor", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnTorqueWithSafetyFactor);
                this.columnSheetOf = new global::System.Data.DataColumn("SheetOf", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnSheetOf);
                this.columnCaption1 = new global::System.Data.DataColumn("Caption1", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnCaption1);
                this.columnCaption2 = new global::System.Data.DataColumn("Caption2", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnCaption2);
                this.columnCaption3 = new global::System.Data.DataColumn("Caption3", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnCaption3);
                this.columnCaption4 = new global::System.Data.DataColumn("Caption4", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnCaption4);
                this.columnCaption5 = new global::System.Data.DataColumn("Caption5", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnCaption5);
                this.columnCaption6 = new global::System.Data.DataColumn("Caption6", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnCaption6);
                this.columnCaption7 = new global::System.Data.DataColumn("Caption7", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnCaption7);
                this.columnCaption8 = new global::System.Data.DataColumn("Caption8", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnCaption8);
                this.columnCaption9 = new global::System.Data.DataColumn("Caption9", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnCaption9);
                this.columnCaption10 = new global::System.Data.DataColumn("Caption10", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnCaption10);
                this.columnImageVal = new global::System.Data.DataColumn("ImageVal", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnImageVal);
                this.columnCaption11 = new global::System.Data.DataColumn("Caption11", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnCaption11);
                this.columnCaption12 = new global::System.Data.DataColumn("Caption12", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnCaption12);
                this.columnCaption13 = new global::System.Data.DataColumn("Caption13", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnCaption13);
                this.columnCaption14 = new global::System.Data.DataColumn("Caption14", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnCaption14);
                this.columnCaption15 = new global::System.Data.DataColumn("Caption15", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnCaption15);
                this.columnCaption16 = new global::System.Data.DataColumn("Caption16", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnCaption16);
                this.columnDate = new global::System.Data.DataColumn("Date", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnDate);
                this.columnVersion = new global::System.Data.DataColumn("Version", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnVersion);
                this.columnTorqueValue = new global::System.Data.DataColumn("TorqueValue", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnTorqueValue);
                this.columnCaptionForActGraph = new global::System.Data.DataColumn("CaptionForActGraph", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnCaptionForActGraph);
                this.columnBallValve = new global::System.Data.DataColumn("BallValve", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnBallValve);
                this.columnBrandImage = new global::System.Data.DataColumn("BrandImage", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnBrandImage);
                this.columnShutOffPressure = new global::System.Data.DataColumn("ShutOffPressure", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnShutOffPressure);
                this.columnCaptionShutOffPress = new global::System.Data.DataColumn("CaptionShutOffPress", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnCaptionShutOffPress);
                this.columnManualOverride = new global::System.Data.DataColumn("ManualOverride", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnManualOverride);
                this.columnActMast = new global::System.Data.DataColumn("ActMast", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnActMast);
                this.columnCaption17 = new global::System.Data.DataColumn("Caption17", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnCaption17);
                this.columnBTO = new global::System.Data.DataColumn("BTO", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnBTO);
                this.columnETO = new global::System.Data.DataColumn("ETO", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnETO);
                this.columnRTO = new global::System.Data.DataColumn("RTO", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnRTO);
                this.columnBTC = new global::System.Data.DataColumn("BTC", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnBTC);
                this.columnETC = new global::System.Data.DataColumn("ETC", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnETC);
                this.columnRTC = new global::System.Data.DataColumn("RTC", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnRTC);
                this.columnActBTOSafetyFactor = new global::System.Data.DataColumn("ActBTOSafetyFactor", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnActBTOSafetyFactor);
                this.columnActETOSafetyFactor = new global::System.Data.DataColumn("ActETOSafetyFactor", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnActETOSafetyFactor);
                this.columnActRTOSafetyFactor = new global::System.Data.DataColumn("ActRTOSafetyFactor", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnActRTOSafetyFactor);
                this.columnActBTCSafetyFactor = new global::System.Data.DataColumn("ActBTCSafetyFactor", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnActBTCSafetyFactor);
                this.columnActETCSafetyFactor = new global::System.Data.DataColumn("ActETCSafetyFactor", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnActETCSafetyFactor);
                this.columnActRTCSafetyFactor = new global::System.Data.DataColumn("ActRTCSafetyFactor", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnActRTCSafetyFactor);
                this.columnActBTOAvailActTorque = new global::System.Data.DataColumn("ActBTOAvailActTorque", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnActBTOAvailActTorque);
                this.columnActETOAvailActTorque = new global::System.Data.DataColumn("ActETOAvailActTorque", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnActETOAvailActTorque);
                this.columnActRTOAvailActTorque = new global::System.Data.DataColumn("ActRTOAvailActTorque", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnActRTOAvailActTorque);
                this.columnActBTCAvailActTorque = new global::System.Data.DataColumn("ActBTCAvailActTorque", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnActBTCAvailActTorque);
                this.columnActETCAvailActTorque = new global::System.Data.DataColumn("ActETCAvailActTorque", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnActETCAvailActTorque);
                this.columnActRTCAvailActTorque = new global::System.Data.DataColumn("ActRTCAvailActTorque", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnActRTCAvailActTorque);
                this.columnActMastUOM = new global::System.Data.DataColumn("ActMastUOM", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnActMastUOM);
                this.columndeg = new global::System.Data.DataColumn("deg", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columndeg);
                this.columnPTorque = new global::System.Data.DataColumn("PTorque", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnPTorque);
                this.columnPoints = new global::System.Data.DataColumn("Points", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnPoints);
                this.columnpoints2 = new global::System.Data.DataColumn("points2", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnpoints2);
                this.columnPointsName = new global::System.Data.DataColumn("PointsName", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnPointsName);
                this.columnPTorque2 = new global::System.Data.DataColumn("PTorque2", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnPTorque2);
                this.columnSpringTorque = new global::System.Data.DataColumn("SpringTorque", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnSpringTorque);
                this.columnSpring0 = new global::System.Data.DataColumn("Spring0", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnSpring0);
                this.columnSpring1 = new global::System.Data.DataColumn("Spring1", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnSpring1);
                this.columnSpring2 = new global::System.Data.DataColumn("Spring2", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnSpring2);
                this.columnSpring3 = new global::System.Data.DataColumn("Spring3", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnSpring3);
                this.columnSpring4 = new global::System.Data.DataColumn("Spring4", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnSpring4);
                this.columnSpring5 = new global::System.Data.DataColumn("Spring5", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnSpring5);
                this.columnSpring6 = new global::System.Data.DataColumn("Spring6", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnSpring6);
                this.columnSpring7 = new global::System.Data.DataColumn("Spring7", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnSpring7);
                this.columnSpring8 = new global::System.Data.DataColumn("Spring8", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnSpring8);
                this.columnSpring9 = new global::System.Data.DataColumn("Spring9", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnSpring9);
                this.columnSpring10 = new global::System.Data.DataColumn("Spring10", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnSpring10);
                this.columnSpring11 = new global::System.Data.DataColumn("Spring11", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnSpring11);
                this.columnSpring12 = new global::System.Data.DataColumn("Spring12", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnSpring12);
                this.columnSpring13 = new global::System.Data.DataColumn("Spring13", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnSpring13);
                this.columnSpring14 = new global::System.Data.DataColumn("Spring14", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnSpring14);
                this.columnSpring15 = new global::System.Data.DataColumn("Spring15", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnSpring15);
                this.columnSpring16 = new global::System.Data.DataColumn("Spring16", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnSpring16);
                this.columnSpring17 = new global::System.Data.DataColumn("Spring17", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnSpring17);
                this.columnSpring18 = new global::System.Data.DataColumn("Spring18", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnSpring18);
                this.columnPneumaticFirst0 = new global::System.Data.DataColumn("PneumaticFirst0", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnPneumaticFirst0);
                this.columnPneumaticFirst1 = new global::System.Data.DataColumn("PneumaticFirst1", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnPneumaticFirst1);
                this.columnPneumaticFirst2 = new global::System.Data.DataColumn("PneumaticFirst2", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnPneumaticFirst2);
                this.columnPneumaticFirst3 = new global::System.Data.DataColumn("PneumaticFirst3", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnPneumaticFirst3);
                this.columnPneumaticFirst4 = new global::System.Data.DataColumn("PneumaticFirst4", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnPneumaticFirst4);
                this.columnPneumaticFirst5 = new global::System.Data.DataColumn("PneumaticFirst5", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnPneumaticFirst5);
                this.columnPneumaticFirst6 = new global::System.Data.DataColumn("PneumaticFirst6", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnPneumaticFirst6);
                this.columnPneumaticFirst7 = new global::System.Data.DataColumn("PneumaticFirst7", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnPneumaticFirst7);
                this.columnPneumaticFirst8 = new global::System.Data.DataColumn("PneumaticFirst8", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnPneumaticFirst8);
                this.columnPneumaticFirst9 = new global::System.Data.DataColumn("PneumaticFirst9", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnPneumaticFirst9);
                this.columnPneumaticFirst10 = new global::System.Data.DataColumn("PneumaticFirst10", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnPneumaticFirst10);
                this.columnPneumaticFirst11 = new global::System.Data.DataColumn("PneumaticFirst11", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnPneumaticFirst11);
                this.columnPneumaticFirst12 = new global::System.Data.DataColumn("PneumaticFirst12", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnPneumaticFirst12);
                this.columnPneumaticFirst13 = new global::System.Data.DataColumn("PneumaticFirst13", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnPneumaticFirst13);
                this.columnPneumaticFirst14 = new global::System.Data.DataColumn("PneumaticFirst14", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnPneumaticFirst14);
                this.columnPneumaticFirst15 = new global::System.Data.DataColumn("PneumaticFirst15", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnPneumaticFirst15);
                this.columnPneumaticFirst16 = new global::System.Data.DataColumn("PneumaticFirst16", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnPneumaticFirst16);
                this.columnPneumaticFirst18 = new global::System.Data.DataColumn("PneumaticFirst18", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnPneumaticFirst18);
                this.columnPneumaticFirst17 = new global::System.Data.DataColumn("PneumaticFirst17", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnPneumaticFirst17);
                this.columnPneumaticSecond0 = new global::System.Data.DataColumn("PneumaticSecond0", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnPneumaticSecond0);
                this.columnPneumaticSecond1 = new global::System.Data.DataColumn("PneumaticSecond1", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnPneumaticSecond1);
                this.columnPneumaticSecond2 = new global::System.Data.DataColumn("PneumaticSecond2", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnPneumaticSecond2);
                this.columnPneumaticSecond3 = new global::System.Data.DataColumn("PneumaticSecond3", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnPneumaticSecond3);
                this.columnPneumaticSecond4 = new global::System.Data.DataColumn("PneumaticSecond4", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnPneumaticSecond4);
                this.columnPneumaticSecond5 = new global::System.Data.DataColumn("PneumaticSecond5", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnPneumaticSecond5);
                this.columnPneumaticSecond6 = new global::System.Data.DataColumn("PneumaticSecond6", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnPneumaticSecond6);
                this.columnPneumaticSecond7 = new global::System.Data.DataColumn("PneumaticSecond7", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnPneumaticSecond7);
                this.columnPneumaticSecond8 = new global::System.Data.DataColumn("PneumaticSecond8", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnPneumaticSecond8);
                this.columnPneumaticSecond9 = new global::System.Data.DataColumn("PneumaticSecond9", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnPneumaticSecond9);
                this.columnPneumaticSecond10 = new global::System.Data.DataColumn("PneumaticSecond10", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnPneumaticSecond10);
                this.columnPneumaticSecond11 = new global::System.Data.DataColumn("PneumaticSecond11", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnPneumaticSecond11);
                this.columnPneumaticSecond12 = new global::System.Data.DataColumn("PneumaticSecond12", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnPneumaticSecond12);
                this.columnPneumaticSecond13 = new global::System.Data.DataColumn("PneumaticSecond13", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnPneumaticSecond13);
                this.columnPneumaticSecond14 = new global::System.Data.DataColumn("PneumaticSecond14", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnPneumaticSecond14);
                this.columnPneumaticSecond15 = new global::System.Data.DataColumn("PneumaticSecond15", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnPneumaticSecond15);
                this.columnPneumaticSecond16 = new global::System.Data.DataColumn("PneumaticSecond16", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnPneumaticSecond16);
                this.columnPneumaticSecond17 = new global::System.Data.DataColumn("PneumaticSecond17", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnPneumaticSecond17);
                this.columnPneumaticSecond18 = new global::System.Data.DataColumn("PneumaticSecond18", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnPneumaticSecond18);
                this.columnActuatorTypeId = new global::System.Data.DataColumn("ActuatorTypeId", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnActuatorTypeId);
                this.columnYokeType = new global::System.Data.DataColumn("YokeType", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnYokeType);
                this.columnlblBTO = new global::System.Data.DataColumn("lblBTO", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnlblBTO);
                this.columnlblRTO = new global::System.Data.DataColumn("lblRTO", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnlblRTO);
                this.columnlblETC = new global::System.Data.DataColumn("lblETC", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnlblETC);
                this.columnCaption18 = new global::System.Data.DataColumn("Caption18", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnCaption18);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public dtActuatorSizingSheetRow NewdtActuatorSizingSheetRow() {
                return ((dtActuatorSizingSheetRow)(this.NewRow()));
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            protected override global::System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder builder) {
                return new dtActuatorSizingSheetRow(builder);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            protected override global::System.Type GetRowType() {
                return typeof(dtActuatorSizingSheetRow);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            protected override void OnRowChanged(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowChanged(e);
                if ((this.dtActuatorSizingSheetRowChanged != null)) {
                    this.dtActuatorSizingSheetRowChanged(this, new dtActuatorSizingSheetRowChangeEvent(((dtActuatorSizingSheetRow)(e.Row)), e.Action));
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            protected override void OnRowChanging(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowChanging(e);
                if ((this.dtActuatorSizingSheetRowChanging != null)) {
                    this.dtActuatorSizingSheetRowChanging(this, new dtActuatorSizingSheetRowChangeEvent(((dtActuatorSizingSheetRow)(e.Row)), e.Action));
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            protected override void OnRowDeleted(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowDeleted(e);
                if ((this.dtActuatorSizingSheetRowDeleted != null)) {
                    this.dtActuatorSizingSheetRowDeleted(this, new dtActuatorSizingSheetRowChangeEvent(((dtActuatorSizingSheetRow)(e.Row)), e.Action));
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            protected override void OnRowDeleting(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowDeleting(e);
                if ((this.dtActuatorSizingSheetRowDeleting != null)) {
                    this.dtActuatorSizingSheetRowDeleting(this, new dtActuatorSizingSheetRowChangeEvent(((dtActuatorSizingSheetRow)(e.Row)), e.Action));
                }
            }
        }
    }
}

#pragma warning restore 1591
