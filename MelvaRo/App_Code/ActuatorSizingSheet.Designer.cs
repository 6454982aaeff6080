namespace MelvaRo.App_Code {
    
    
    public partial class ActuatorSizingSheet : global::System.Data.DataSet {
        public partial class dtActuatorSizingSheetDataTable : global::System.Data.TypedTableBase<dtActuatorSizingSheetRow> {

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public global::System.Data.DataColumn PneumaticSecond12Column {
                get {
                    return this.columnPneumaticSecond12;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public global::System.Data.DataColumn PneumaticSecond13Column {
                get {
                    return this.columnPneumaticSecond13;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public global::System.Data.DataColumn PneumaticSecond14Column {
                get {
                    return this.columnPneumaticSecond14;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public global::System.Data.DataColumn PneumaticSecond15Column {
                get {
                    return this.columnPneumaticSecond15;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public global::System.Data.DataColumn PneumaticSecond16Column {
                get {
                    return this.columnPneumaticSecond16;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public global::System.Data.DataColumn PneumaticSecond17Column {
                get {
                    return this.columnPneumaticSecond17;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public global::System.Data.DataColumn PneumaticSecond18Column {
                get {
                    return this.columnPneumaticSecond18;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public global::System.Data.DataColumn ActuatorTypeIdColumn {
                get {
                    return this.columnActuatorTypeId;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public global::System.Data.DataColumn YokeTypeColumn {
                get {
                    return this.columnYokeType;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public global::System.Data.DataColumn lblBTOColumn {
                get {
                    return this.columnlblBTO;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public global::System.Data.DataColumn lblRTOColumn {
                get {
                    return this.columnlblRTO;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public global::System.Data.DataColumn lblETCColumn {
                get {
                    return this.columnlblETC;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public global::System.Data.DataColumn Caption18Column {
                get {
                    return this.columnCaption18;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            [global::System.ComponentModel.Browsable(false)]
            public int Count {
                get {
                    return this.Rows.Count;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public dtActuatorSizingSheetRow this[int index] {
                get {
                    return ((dtActuatorSizingSheetRow)(this.Rows[index]));
                }
            }
            
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public event dtActuatorSizingSheetRowChangeEventHandler dtActuatorSizingSheetRowChanging;
            
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public event dtActuatorSizingSheetRowChangeEventHandler dtActuatorSizingSheetRowChanged;
            
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public event dtActuatorSizingSheetRowChangeEventHandler dtActuatorSizingSheetRowDeleting;
            
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public event dtActuatorSizingSheetRowChangeEventHandler dtActuatorSizingSheetRowDeleted;

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void AdddtActuatorSizingSheetRow(dtActuatorSizingSheetRow row) {
                this.Rows.Add(row);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public dtActuatorSizingSheetRow AdddtActuatorSizingSheetRow(string Customer, string Project, string EnquiryRef, string QuoteNo, string Application, string TagNO, string ItemNo, string Function, string FluidName, string ItemDescription, string InletPress, string PressureDrop, string ValveModel, string ValveSize, string SeatMaterial, string Temperature, string ValveTorque, string ApplicationFactor, string SafetyFactor, string TorqueRequired, string MinAvailableSupplyPressure, string ActuatorType, string Operation, string ActModelSize, string NoOfSpring, string SpringStartTorque, string SpringEndTorque, string AirStartTorque, string AirEndTorque, string MaxAvailableSupplyPressure, string TorqueWithSafetyFactor, string SheetOf, string Caption1, string Caption2, string Caption3, string Caption4, string Caption5, string Caption6, string Caption7, string Caption8, string Caption9, string Caption10, string ImageVal, string Caption11, string Caption12, string Caption13, string Caption14, string Caption15, string Caption16, string Date, string Version, string TorqueValue, string CaptionForActGraph, string BallValve, string BrandImage, string ShutOffPressure, string CaptionShutOffPress, string ManualOverride, string ActMast, string Caption17, string BTO, string ETO, string RTO, string BTC, string ETC, string RTC, string ActBTOSafetyFactor, string ActETOSafetyFactor, string ActRTOSafetyFactor, string ActBTCSafetyFactor, string ActETCSafetyFactor, string ActRTCSafetyFactor, string ActBTOAvailActTorque, string ActETOAvailActTorque, string ActRTOAvailActTorque, string ActBTCAvailActTorque, string ActETCAvailActTorque, string ActRTCAvailActTorque, string ActMastUOM, string deg, string PTorque, string Points, string points2, string PointsName, string PTorque2, string SpringTorque, string Spring0, string Spring1, string Spring2, string Spring3, string Spring4, string Spring5, string Spring6, string Spring7, string Spring8, string Spring9, string Spring10, string Spring11, string Spring12, string Spring13, string Spring14, string Spring15, string Spring16, string Spring17, string Spring18, string PneumaticFirst0, string PneumaticFirst1, string PneumaticFirst2, string PneumaticFirst3, string PneumaticFirst4, string PneumaticFirst5, string PneumaticFirst6, string PneumaticFirst7, string PneumaticFirst8, string PneumaticFirst9, string PneumaticFirst10, string PneumaticFirst11, string PneumaticFirst12, string PneumaticFirst13, string PneumaticFirst14, string PneumaticFirst15, string PneumaticFirst16, string PneumaticFirst18, string PneumaticFirst17, string PneumaticSecond0, string PneumaticSecond1, string PneumaticSecond2, string PneumaticSecond3, string PneumaticSecond4, string PneumaticSecond5, string PneumaticSecond6, string PneumaticSecond7, string PneumaticSecond8, string PneumaticSecond9, string PneumaticSecond10, string PneumaticSecond11, string PneumaticSecond12, string PneumaticSecond13, string PneumaticSecond14, string PneumaticSecond15, string PneumaticSecond16, string PneumaticSecond17, string PneumaticSecond18, string ActuatorTypeId, string YokeType, string lblBTO, string lblRTO, string lblETC, string Caption18) {
                dtActuatorSizingSheetRow rowdtActuatorSizingSheetRow = ((dtActuatorSizingSheetRow)(this.NewRow()));
                object[] columnValuesArray = new object[] {
                        Customer,
                        Project,
                        EnquiryRef,
                        QuoteNo,
                        Application,
                        TagNO,
                        ItemNo,
                        Function,
                        FluidName,
                        ItemDescription,
                        InletPress,
                        PressureDrop,
                        ValveModel,
                        ValveSize,
                        SeatMaterial,
                        Temperature,
                        ValveTorque,
                        ApplicationFactor,
                        SafetyFactor,
                        TorqueRequired,
                        MinAvailableSupplyPressure,
                        ActuatorType,
                        Operation,
                        ActModelSize,
                        NoOfSpring,
                        SpringStartTorque,
                        SpringEndTorque,
                        AirStartTorque,
                        AirEndTorque,
                        MaxAvailableSupplyPressure,
                        TorqueWithSafetyFactor,
                        SheetOf,
                        Caption1,
                        Caption2,
                        Caption3,
                        Caption4,
                        Caption5,
                        Caption6,
                        Caption7,
                        Caption8,
                        Caption9,
                        Caption10,
                        ImageVal,
                        Caption11,
                        Caption12,
                        Caption13,
                        Caption14,
                        Caption15,
                        Caption16,
                        Date,
                        Version,
                        TorqueValue,
                        CaptionForActGraph,
                        BallValve,
                        BrandImage,
                        ShutOffPressure,
                        CaptionShutOffPress,
                        ManualOverride,
                        ActMast,
                        Caption17,
                        BTO,
                        ETO,
                        RTO,
                        BTC,
                        ETC,
                        RTC,
                        ActBTOSafetyFactor,
                        ActETOSafetyFactor,
                        ActRTOSafetyFactor,
                        ActBTCSafetyFactor,
                        ActETCSafetyFactor,
                        ActRTCSafetyFactor,
                        ActBTOAvailActTorque,
                        ActETOAvailActTorque,
                        ActRTOAvailActTorque,
                        ActBTCAvailActTorque,
                        ActETCAvailActTorque,
                        ActRTCAvailActTorque,
                        ActMastUOM,
                        deg,
                        PTorque,
                        Points,
                        points2,
                        PointsName,
                        PTorque2,
                        SpringTorque,
                        Spring0,
                        Spring1,
                        Spring2,
                        Spring3,
                        Spring4,
                        Spring5,
                        Spring6,
                        Spring7,
                        Spring8,
                        Spring9,
                        Spring10,
                        Spring11,
                        Spring12,
                        Spring13,
                        Spring14,
                        Spring15,
                        Spring16,
                        Spring17,
                        Spring18,
                        PneumaticFirst0,
                        PneumaticFirst1,
                        PneumaticFirst2,
                        PneumaticFirst3,
                        PneumaticFirst4,
                        PneumaticFirst5,
                        PneumaticFirst6,
                        PneumaticFirst7,
                        PneumaticFirst8,
                        PneumaticFirst9,
                        PneumaticFirst10,
                        PneumaticFirst11,
                        PneumaticFirst12,
                        PneumaticFirst13,
                        PneumaticFirst14,
                        PneumaticFirst15,
                        PneumaticFirst16,
                        PneumaticFirst18,
                        PneumaticFirst17,
                        PneumaticSecond0,
                        PneumaticSecond1,
                        PneumaticSecond2,
                        PneumaticSecond3,
                        PneumaticSecond4,
                        PneumaticSecond5,
                        PneumaticSecond6,
                        PneumaticSecond7,
                        PneumaticSecond8,
                        PneumaticSecond9,
                        PneumaticSecond10,
                        PneumaticSecond11,
                        PneumaticSecond12,
                        PneumaticSecond13,
                        PneumaticSecond14,
                        PneumaticSecond15,
                        PneumaticSecond16,
                        PneumaticSecond17,
                        PneumaticSecond18,
                        ActuatorTypeId,
                        YokeType,
                        lblBTO,
                        lblRTO,
                        lblETC,
                        Caption18};
                rowdtActuatorSizingSheetRow.ItemArray = columnValuesArray;
                this.Rows.Add(rowdtActuatorSizingSheetRow);
                return rowdtActuatorSizingSheetRow;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public override global::System.Data.DataTable Clone() {
                dtActuatorSizingSheetDataTable cln = ((dtActuatorSizingSheetDataTable)(base.Clone()));
                cln.InitVars();
                return cln;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            protected override global::System.Data.DataTable CreateInstance() {
                return new dtActuatorSizingSheetDataTable();
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            internal void InitVars() {
                this.columnCustomer = base.Columns["Customer"];
                this.columnProject = base.Columns["Project"];
                this.columnEnquiryRef = base.Columns["EnquiryRef"];
                this.columnQuoteNo = base.Columns["QuoteNo"];
                this.columnApplication = base.Columns["Application"];
                this.columnTagNO = base.Columns["TagNO"];
                this.columnItemNo = base.Columns["ItemNo"];
                this.columnFunction = base.Columns["Function"];
                this.columnFluidName = base.Columns["FluidName"];
                this.columnItemDescription = base.Columns["ItemDescription"];
                this.columnInletPress = base.Columns["InletPress"];
                this.columnPressureDrop = base.Columns["PressureDrop"];
                this.columnValveModel = base.Columns["ValveModel"];
                this.columnValveSize = base.Columns["ValveSize"];
                this.columnSeatMaterial = base.Columns["SeatMaterial"];
                this.columnTemperature = base.Columns["Temperature"];
                this.columnValveTorque = base.Columns["ValveTorque"];
                this.columnApplicationFactor = base.Columns["ApplicationFactor"];
                this.columnSafetyFactor = base.Columns["SafetyFactor"];
                this.columnTorqueRequired = base.Columns["TorqueRequired"];
                this.columnMinAvailableSupplyPressure = base.Columns["MinAvailableSupplyPressure"];
                this.columnActuatorType = base.Columns["ActuatorType"];
                this.columnOperation = base.Columns["Operation"];
                this.columnActModelSize = base.Columns["ActModelSize"];
                this.columnNoOfSpring = base.Columns["NoOfSpring"];
                this.columnSpringStartTorque = base.Columns["SpringStartTorque"];
                this.columnSpringEndTorque = base.Columns["SpringEndTorque"];
                this.columnAirStartTorque = base.Columns["AirStartTorque"];
                this.columnAirEndTorque = base.Columns["AirEndTorque"];
                this.columnMaxAvailableSupplyPressure = base.Columns["MaxAvailableSupplyPressure"];
                this.columnTorqueWithSafetyFactor = base.Columns["TorqueWithSafetyFactor"];
                this.columnSheetOf = base.Columns["SheetOf"];
                this.columnCaption1 = base.Columns["Caption1"];
                this.columnCaption2 = base.Columns["Caption2"];
                this.columnCaption3 = base.Columns["Caption3"];
                this.columnCaption4 = base.Columns["Caption4"];
                this.columnCaption5 = base.Columns["Caption5"];
                this.columnCaption6 = base.Columns["Caption6"];
                this.columnCaption7 = base.Columns["Caption7"];
                this.columnCaption8 = base.Columns["Caption8"];
                this.columnCaption9 = base.Columns["Caption9"];
                this.columnCaption10 = base.Columns["Caption10"];
                this.columnImageVal = base.Columns["ImageVal"];
                this.columnCaption11 = base.Columns["Caption11"];
                this.columnCaption12 = base.Columns["Caption12"];
                this.columnCaption13 = base.Columns["Caption13"];
                this.columnCaption14 = base.Columns["Caption14"];
                this.columnCaption15 = base.Columns["Caption15"];
                this.columnCaption16 = base.Columns["Caption16"];
                this.columnDate = base.Columns["Date"];
                this.columnVersion = base.Columns["Version"];
                this.columnTorqueValue = base.Columns["TorqueValue"];
                this.columnCaptionForActGraph = base.Columns["CaptionForActGraph"];
                this.columnBallValve = base.Columns["BallValve"];
                this.columnBrandImage = base.Columns["BrandImage"];
                this.columnShutOffPressure = base.Columns["ShutOffPressure"];
                this.columnCaptionShutOffPress = base.Columns["CaptionShutOffPress"];
                this.columnManualOverride = base.Columns["ManualOverride"];
                this.columnActMast = base.Columns["ActMast"];
                this.columnCaption17 = base.Columns["Caption17"];
                this.columnBTO = base.Columns["BTO"];
                this.columnETO = base.Columns["ETO"];
                this.columnRTO = base.Columns["RTO"];
                this.columnBTC = base.Columns["BTC"];
                this.columnETC = base.Columns["ETC"];
                this.columnRTC = base.Columns["RTC"];
                this.columnActBTOSafetyFactor = base.Columns["ActBTOSafetyFactor"];
                this.columnActETOSafetyFactor = base.Columns["ActETOSafetyFactor"];
                this.columnActRTOSafetyFactor = base.Columns["ActRTOSafetyFactor"];
                this.columnActBTCSafetyFactor = base.Columns["ActBTCSafetyFactor"];
                this.columnActETCSafetyFactor = base.Columns["ActETCSafetyFactor"];
                this.columnActRTCSafetyFactor = base.Columns["ActRTCSafetyFactor"];
                this.columnActBTOAvailActTorque = base.Columns["ActBTOAvailActTorque"];
                this.columnActETOAvailActTorque = base.Columns["ActETOAvailActTorque"];
                this.columnActRTOAvailActTorque = base.Columns["ActRTOAvailActTorque"];
                this.columnActBTCAvailActTorque = base.Columns["ActBTCAvailActTorque"];
                this.columnActETCAvailActTorque = base.Columns["ActETCAvailActTorque"];
                this.columnActRTCAvailActTorque = base.Columns["ActRTCAvailActTorque"];
                this.columnActMastUOM = base.Columns["ActMastUOM"];
                this.columndeg = base.Columns["deg"];
                this.columnPTorque = base.Columns["PTorque"];
                this.columnPoints = base.Columns["Points"];
                this.columnpoints2 = base.Columns["points2"];
                this.columnPointsName = base.Columns["PointsName"];
                this.columnPTorque2 = base.Columns["PTorque2"];
                this.columnSpringTorque = base.Columns["SpringTorque"];
                this.columnSpring0 = base.Columns["Spring0"];
                this.columnSpring1 = base.Columns["Spring1"];
                this.columnSpring2 = base.Columns["Spring2"];
                this.columnSpring3 = base.Columns["Spring3"];
                this.columnSpring4 = base.Columns["Spring4"];
                this.columnSpring5 = base.Columns["Spring5"];
                this.columnSpring6 = base.Columns["Spring6"];
                this.columnSpring7 = base.Columns["Spring7"];
                this.columnSpring8 = base.Columns["Spring8"];
                this.columnSpring9 = base.Columns["Spring9"];
                this.columnSpring10 = base.Columns["Spring10"];
                this.columnSpring11 = base.Columns["Spring11"];
                this.columnSpring12 = base.Columns["Spring12"];
                this.columnSpring13 = base.Columns["Spring13"];
                this.columnSpring14 = base.Columns["Spring14"];
                this.columnSpring15 = base.Columns["Spring15"];
                this.columnSpring16 = base.Columns["Spring16"];
                this.columnSpring17 = base.Columns["Spring17"];
                this.columnSpring18 = base.Columns["Spring18"];
                this.columnPneumaticFirst0 = base.Columns["PneumaticFirst0"];
                this.columnPneumaticFirst1 = base.Columns["PneumaticFirst1"];
                this.columnPneumaticFirst2 = base.Columns["PneumaticFirst2"];
                this.columnPneumaticFirst3 = base.Columns["PneumaticFirst3"];
                this.columnPneumaticFirst4 = base.Columns["PneumaticFirst4"];
                this.columnPneumaticFirst5 = base.Columns["PneumaticFirst5"];
                this.columnPneumaticFirst6 = base.Columns["PneumaticFirst6"];
                this.columnPneumaticFirst7 = base.Columns["PneumaticFirst7"];
                this.columnPneumaticFirst8 = base.Columns["PneumaticFirst8"];
                this.columnPneumaticFirst9 = base.Columns["PneumaticFirst9"];
                this.columnPneumaticFirst10 = base.Columns["PneumaticFirst10"];
                this.columnPneumaticFirst11 = base.Columns["PneumaticFirst11"];
                this.columnPneumaticFirst12 = base.Columns["PneumaticFirst12"];
                this.columnPneumaticFirst13 = base.Columns["PneumaticFirst13"];
                this.columnPneumaticFirst14 = base.Columns["PneumaticFirst14"];
                this.columnPneumaticFirst15 = base.Columns["PneumaticFirst15"];
                this.columnPneumaticFirst16 = base.Columns["PneumaticFirst16"];
                this.columnPneumaticFirst18 = base.Columns["PneumaticFirst18"];
                this.columnPneumaticFirst17 = base.Columns["PneumaticFirst17"];
                this.columnPneumaticSecond0 = base.Columns["PneumaticSecond0"];
                this.columnPneumaticSecond1 = base.Columns["PneumaticSecond1"];
                this.columnPneumaticSecond2 = base.Columns["PneumaticSecond2"];
                this.columnPneumaticSecond3 = base.Columns["PneumaticSecond3"];
                this.columnPneumaticSecond4 = base.Columns["PneumaticSecond4"];
                this.columnPneumaticSecond5 = base.Columns["PneumaticSecond5"];
                this.columnPneumaticSecond6 = base.Columns["PneumaticSecond6"];
                this.columnPneumaticSecond7 = base.Columns["PneumaticSecond7"];
                this.columnPneumaticSecond8 = base.Columns["PneumaticSecond8"];
                this.columnPneumaticSecond9 = base.Columns["PneumaticSecond9"];
                this.columnPneumaticSecond10 = base.Columns["PneumaticSecond10"];
                this.columnPneumaticSecond11 = base.Columns["PneumaticSecond11"];
                this.columnPneumaticSecond12 = base.Columns["PneumaticSecond12"];
                this.columnPneumaticSecond13 = base.Columns["PneumaticSecond13"];
                this.columnPneumaticSecond14 = base.Columns["PneumaticSecond14"];
                this.columnPneumaticSecond15 = base.Columns["PneumaticSecond15"];
                this.columnPneumaticSecond16 = base.Columns["PneumaticSecond16"];
                this.columnPneumaticSecond17 = base.Columns["PneumaticSecond17"];
                this.columnPneumaticSecond18 = base.Columns["PneumaticSecond18"];
                this.columnActuatorTypeId = base.Columns["ActuatorTypeId"];
                this.columnYokeType = base.Columns["YokeType"];
                this.columnlblBTO = base.Columns["lblBTO"];
                this.columnlblRTO = base.Columns["lblRTO"];
                this.columnlblETC = base.Columns["lblETC"];
                this.columnCaption18 = base.Columns["Caption18"];
            }
        }
    }
}

#pragma warning restore 1591
