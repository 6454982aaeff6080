namespace MelvaRo.Forms
{
    public partial class frmActuator :  System.Windows.Forms.Form
    {
        #region "Controls"
        private C1.Win.C1Command.C1DockingTab c1DockingTab1;
        private OVT.CustomControls.CollapsiblePanel collapsiblePanel4;
        private System.Windows.Forms.Label lblMCU;
        private System.Windows.Forms.TextBox txtShutOfPressure;
        private System.Windows.Forms.Label lblShutOffPressure;
        private System.Windows.Forms.Label lblValveSize;
        private System.Windows.Forms.TextBox txtValveSeries;
        private System.Windows.Forms.Label lblSeatMaterial;
        private System.Windows.Forms.Label lblService;
        private System.Windows.Forms.ComboBox cboActuatorModel;
        public System.Windows.Forms.TextBox txtMaxAirSupply;
        public System.Windows.Forms.TextBox txtMinAir;
        private System.Windows.Forms.Label lblActuatorModelNo;
        private System.Windows.Forms.Label lblSpringNo;
        private System.Windows.Forms.Label lblSpringRange;
        private System.Windows.Forms.Label lblOrientation;
        private System.Windows.Forms.Label lblActuatorSize;
        private System.Windows.Forms.Label lblAvailMaxAirSupply;
        private System.Windows.Forms.Label lblAvailMinAirSupply;
        private System.Windows.Forms.Label lblValveSeries;
        private OVT.CustomControls.CollapsiblePanel collapsiblePanel3;
        private System.Windows.Forms.ComboBox cboApplicationFactor;
        private System.Windows.Forms.Label lblApplicationFactor;
        private System.Windows.Forms.Label lblFrequencyFactor;
        private System.Windows.Forms.ComboBox cboFrequencyFactor;
        private OVT.CustomControls.CollapsiblePanel collapsiblePanel1;
        private System.Windows.Forms.TextBox txtTorque;
        private System.Windows.Forms.Label lblTorque;
        private System.Windows.Forms.ComboBox cboNoOfSpring;
        private System.Windows.Forms.ComboBox cboActuatorSize;
        private System.Windows.Forms.ComboBox cboManualOverride;
        private System.Windows.Forms.ComboBox cboActuatorType;
        private System.Windows.Forms.Label lblNoOfSpring;
        private System.Windows.Forms.Label lblActuatorModel;
        private System.Windows.Forms.Label lblActSize;
        private System.Windows.Forms.Label lblManualOverride;
        private System.Windows.Forms.Label lblFailPosition;
        private System.Windows.Forms.Label lblActuatorType;
        private System.Windows.Forms.Label lblAvaiAirSupply;
        private System.Windows.Forms.Label lblUom;
        private System.Windows.Forms.Label lblSafetyFactor;
        private System.Windows.Forms.Label lblTorqueUnit;
        private System.Windows.Forms.Label lblTorqueWithSafetyFactorUnit;
        private System.Windows.Forms.Label lblTorqueWithSafetyFactor;
        private System.Windows.Forms.TextBox txtTorqueWithSafetyFactor;
        private System.Windows.Forms.Label lblShutOffPressureUnit;
        private System.Windows.Forms.TextBox txtCustumActApplicationFactor;
        private System.Windows.Forms.TextBox txtCustumActType;
        private System.Windows.Forms.Label lblPortType;
        private System.Windows.Forms.ComboBox cboActTorqueUnit;
        private System.Windows.Forms.TextBox txtCustumActSize;
        private System.Windows.Forms.TextBox txtCustumSpringNo;
        private System.Windows.Forms.TextBox txtCustumActModel;
        private System.Windows.Forms.Label lblMaxAirSupplyUOM;
        private System.Windows.Forms.Label lblMaxAirSupply;
        private System.Windows.Forms.ComboBox cboActOrientation;
        private System.Windows.Forms.Label lblActOrientation;
        private System.Windows.Forms.Label lblHiddenFieldForShutOffUOM;
        public System.Windows.Forms.TextBox txtAvailableAirSupply;
        private System.Windows.Forms.Label lblValveTorque;
        private System.Windows.Forms.TextBox txtValveTorque;
        private System.Windows.Forms.TextBox txtCustumSupplyVoltage;
        private System.Windows.Forms.ComboBox cboSupplyVoltage;
        private System.Windows.Forms.Label lblSupplyVoltage;
        private System.Windows.Forms.Label lblDynamicTorque;
        private System.Windows.Forms.Label lblDynamicTorqueUnit;
        private System.Windows.Forms.TextBox txtDynamicTorque;
        public System.Windows.Forms.TextBox txtSafetyFactor;
        public C1.Win.C1Command.C1DockingTabPage docTabActPage;
        private System.Windows.Forms.Label lblMoreInfo;
        private System.Windows.Forms.ComboBox cboActPortType;
        private System.Windows.Forms.ComboBox cboActValveSize;
        private System.Windows.Forms.ComboBox cboActService;
        private System.Windows.Forms.ComboBox cboActShutOfPressureUnit;
        private System.Windows.Forms.ComboBox cboActMcu;
        private System.Windows.Forms.ComboBox cboActSeatMaterial;
        private System.Windows.Forms.Label lblcharApp;
        private System.Windows.Forms.ComboBox cboActBCharOfApp;
        public System.Windows.Forms.ComboBox cboMinAirSupplyUom;
        private System.Windows.Forms.TextBox txtCustomSeatMaterial;
        private System.Windows.Forms.ComboBox cboActBAvlTorqueElec;
        private System.Windows.Forms.Label lblAvlTorqueForElec;
        private System.Windows.Forms.ToolTip ttcboActType;
        private System.Windows.Forms.Label lblMsgforsize;
        private System.Windows.Forms.Panel pnlPnuematic;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.TextBox textBox3;
        private System.Windows.Forms.TextBox textBox2;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.TextBox textBox1;
        private System.Windows.Forms.TextBox textBox4;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.TextBox textBox5;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.Label lblSpringStartTorque;
        private System.Windows.Forms.Label lblPneumaticEndTorqueUnit;
        private System.Windows.Forms.TextBox txtPneumaticEndTorque;
        private System.Windows.Forms.Label lblPneumaticEndTorque;
        private System.Windows.Forms.TextBox txtPneumaticStartTorque;
        private System.Windows.Forms.Label lblPneumaticStartTorqueUnit;
        private System.Windows.Forms.Label lblPneumaticStartTorque;
        private System.Windows.Forms.TextBox txtSpringEndTorque;
        private System.Windows.Forms.Label lblSpringEndTorqueUnit;
        private System.Windows.Forms.Label lblSpringEndTorque;
        private System.Windows.Forms.TextBox txtSpringStartTorque;
        private System.Windows.Forms.Label lblSpringStartTorqueUnit;
        private System.Windows.Forms.Label lblAvailActTorqueUnit;
        private System.Windows.Forms.Label lblAvailableActuatorTorque;
        private System.Windows.Forms.TextBox txtAvailableActTorque;
        private System.Windows.Forms.Panel pnlScotchYoke;
        private System.Windows.Forms.Label lblBTO;
        private System.Windows.Forms.TextBox txtETCReqTorqueWithSF;
        private System.Windows.Forms.TextBox txtRTOReqTorqueWithSF;
        private System.Windows.Forms.Label lblRTO;
        private System.Windows.Forms.Label lblETC;
        private System.Windows.Forms.TextBox txtBTOReqTorqueWithSF;
        private System.Windows.Forms.Label lblSafetyFactorScotchYoke;
        private System.Windows.Forms.Label lblScotchYokeRequiredTorqueWithSFUnit;
        private System.Windows.Forms.Label lblAvailActTorqueScotchYoke;
        private System.Windows.Forms.Label lblScotchYokeAvailActTorqueUnit;
        private System.Windows.Forms.Label lblScotchYokeRequiredTorqueUnit;
        private System.Windows.Forms.TextBox txtETCAvailActTorque;
        private System.Windows.Forms.TextBox txtRTOAvailActTorque;
        private System.Windows.Forms.TextBox txtBTOSafetyFactor;
        private System.Windows.Forms.TextBox txtBTOAvailActTorque;
        private System.Windows.Forms.TextBox txtRTOSafetyFactor;
        private System.Windows.Forms.TextBox txtETCSafetyFactor;
        private System.Windows.Forms.ComboBox cboActYokeType;
        private System.Windows.Forms.ComboBox cboActNoOfCylinders;
        private System.Windows.Forms.Label lblNoOfCylinders;
        private System.Windows.Forms.Label lblYokeType;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.Label lblBTOAvlTqr;
        private System.Windows.Forms.Label lblRTOAvlTrq;
        private System.Windows.Forms.Label lblETCAvlTrq;
        private System.Windows.Forms.Label lblMastUnit;
        private System.Windows.Forms.Label lblMast;
        private System.Windows.Forms.TextBox txtMast;
        private System.Windows.Forms.Label lblETOAvlTrq;
        private System.Windows.Forms.Label lblBTCAvlTrq;
        private System.Windows.Forms.Label lblRTCAvlTrq;
        private System.Windows.Forms.Label lblETO;
        private System.Windows.Forms.TextBox txtRTCReqTorqueWithSF;
        private System.Windows.Forms.Label lblBTC;
        private System.Windows.Forms.Label lblRTC;
        private System.Windows.Forms.TextBox txtBTCReqTorqueWithSF;
        private System.Windows.Forms.TextBox txtRTCAvailActTorque;
        private System.Windows.Forms.TextBox txtBTCAvailActTorque;
        private System.Windows.Forms.TextBox txtETOAvailActTorque;
        private System.Windows.Forms.TextBox txtETOReqTorqueWithSF;
        private System.Windows.Forms.TextBox txtETOSafetyFactor;
        private System.Windows.Forms.TextBox txtRTCSafetyFactor;
        private System.Windows.Forms.TextBox txtBTCSafetyFactor;
        private System.Windows.Forms.TextBox txt_MaxAllowPressure;
        private System.Windows.Forms.TextBox txt_MinReqPressure;
        private System.Windows.Forms.Label lbl_MinReqPress;
        private System.Windows.Forms.Label lbl_MaxAllowPress;
        private System.Windows.Forms.TextBox txt_CustomFailPosition;
        private System.Windows.Forms.TextBox textBox7;
        private System.Windows.Forms.TextBox textBox6;
        private System.Windows.Forms.TextBox txt_CustomActOrientation;
        private System.Windows.Forms.TextBox txt_CustomManOverRide;
        private System.Windows.Forms.Label lbl_UOMminreqPress;
        private System.Windows.Forms.Label lbl_UOMmaxallowPress;
        private System.Windows.Forms.TextBox txt_CustomActValveSize;
        private System.Windows.Forms.Label lbl_MOP;
        private System.Windows.Forms.Label lblMOPlable;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel1;
        public System.Windows.Forms.ComboBox cmbValues;
        public System.Windows.Forms.ComboBox cboRPDisplay;
        private System.Windows.Forms.Label lblRPBTOAvlTqr;
        private System.Windows.Forms.Label lblRPETOAvlTrq;
        private System.Windows.Forms.Label lblRPBTCAvlTrq;
        private System.Windows.Forms.Label lblRPRTOAvlTrq;
        private System.Windows.Forms.Label lblRPETCAvlTrq;
        private System.Windows.Forms.Label lblRPRTCAvlTrq;
        private System.Windows.Forms.Label lblRPValveTorque;
        private System.Windows.Forms.Label lblRPBTO;
        private System.Windows.Forms.Label lblRPETO;
        private System.Windows.Forms.TextBox txtRPRTCReqTorqueWithSF;
        private System.Windows.Forms.Label lblRPBTC;
        private System.Windows.Forms.Label lblRPRTO;
        private System.Windows.Forms.Label lblRPETC;
        private System.Windows.Forms.TextBox txtRPETCReqTorqueWithSF;
        private System.Windows.Forms.Label lblRPRTC;
        private System.Windows.Forms.Label lblRPSafetyFactor;
        private System.Windows.Forms.Label lblRPAvailableActTorque;
        private System.Windows.Forms.TextBox txtRPBTCReqTorqueWithSF;
        private System.Windows.Forms.Label lblRPAvailActTorqueUnit;
        private System.Windows.Forms.TextBox txtRPRTCAvailActTorque;
        private System.Windows.Forms.Label lblRPRequiredTorqueUnit;
        private System.Windows.Forms.TextBox txtRPETCAvailActTorque;
        private System.Windows.Forms.TextBox txtRPBTCAvailActTorque;
        private System.Windows.Forms.TextBox txtRPRTOReqTorqueWithSF;
        private System.Windows.Forms.TextBox txtRPRTOAvailActTorque;
        private System.Windows.Forms.TextBox txtRPETOAvailActTorque;
        private System.Windows.Forms.TextBox txtRPBTOSafetyFactor;
        private System.Windows.Forms.TextBox txtRPBTOAvailActTorque;
        private System.Windows.Forms.TextBox txtRPETOReqTorqueWithSF;
        private System.Windows.Forms.TextBox txtRPETOSafetyFactor;
        private System.Windows.Forms.TextBox txtRPRTCSafetyFactor;
        private System.Windows.Forms.TextBox txtRPRTOSafetyFactor;
        private System.Windows.Forms.TextBox txtRPETCSafetyFactor;
        private System.Windows.Forms.TextBox txtRPBTCSafetyFactor;
        private System.Windows.Forms.TextBox txtRPBTOReqTorqueWithSF;
        public System.Windows.Forms.Panel pnlRPActuator;
        public System.Windows.Forms.ComboBox cboFailPosition;
        public System.Windows.Forms.GroupBox grpImpNote;
        private System.Windows.Forms.Label LabUnSeatingPr;
        private System.Windows.Forms.Label LabSeatingPr;
        #endregion

        #region "Variables"
        int iAppFactorID= 0; int iFreFactID=0;		
		public double dShutOffPress = 0; double dMcuTorque= 0; double dTorqur=0;double dBasicTorque = 0; double dDynamicTorque = 0;
        string sdynamictorque = string.Empty;
        double dTorqueWithSafetyFactor = 0; public double dAviAirSup = 0, dMinAirSupplyForClass = 0, dMaxAirSup = 0;
        double dSafetyFactor = 1; int iMCUId = 0; int iValveModelID = 0;
        public double dMast = 0;
        public  bool bPopActTypeCondition = false;
        public bool bPopActSizeCondition = true;
        public bool bPoponceValue = false;
        public bool bformdataloading = false;
        public bool bPopAvailAirSupply = false;   
        public bool bIsPrevCalculated = false;
        bool bDotcontains = false;
        public bool InFindInCombo = false;
        public bool InFindInComboiLoop = false;
        public bool IsLessMastMsgPop = false;
        public double MOP_Value = 0;
        public bool bIsUnitChanged = false;
        string sPressureText = string.Empty;
        public double dPressureValue = 0;
        public bool isNum = false;        
        public  double dMaxAllowPressure = 0, dMinReqPressure = 0, dMAirSupply = 0,dAvailableAirSupply = 0;        
        public bool bIsMopUnitChanged = false;    
       // For checking values changes
        public string TempCustomeActType = string.Empty;
        public string TempActSize = string.Empty;
        public string TempActType = string.Empty;
        public string TempActModel = string.Empty;
        public string TempActTorqueForElec = string.Empty;
        public bool bIscalculatedhit=false;
        public string StatuscharforAcc=string.Empty;
        #endregion
        #region "Declaration for calculation results"

        double dAvailTorque = 0;
        /// <summary>
        /// added for spring scotch yoke
        /// </summary>
        double dPnematicstart = 0, dPnematicEnd = 0, dSpringstart = 0, dSpringEnd = 0;

        double dBTOReqTorqueWithoutSF = 0, dRTOReqTorqueWithoutSF = 0, dETCReqTorqueWithoutSF = 0;
        double dBTOReqTorqueWithSF = 0, dETOReqTorqueWithSF = 0, dBTCReqTorqueWithSF = 0, dETCReqTorqueWithSF = 0, dRTOReqTorqueWithSF = 0, dRTCReqTorqueWithSF = 0;
         double SYBTOReqTorqueWithSF = 0, SYETOReqTorqueWithSF = 0, SYBTCReqTorqueWithSF = 0, SYETCReqTorqueWithSF = 0, SYRTOReqTorqueWithSF = 0, SYRTCReqTorqueWithSF = 0;
        string Torque_MX = string.Empty, Torque_CT = string.Empty, Torque_OT = string.Empty, Torque_RT = string.Empty;
        double dRTOReqTorqueWithSF_belrinix = 0;

         double dBTOAvailActTorque = 0,dETOAvailActTorque=0, dRTOAvailActTorque = 0;
        double dBTCAvailActTorque = 0, dETCAvailActTorque = 0, dRTCAvailActTorque = 0;

        #endregion
        #region "Unit Conversions"
        SSizing.clsUnitsConversion objUnitconversion = new SSizing.clsUnitsConversion();
        #endregion
        #region "Windows Form Designer generated code"

        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        #endregion

        public frmActuator()
        {
            InitializeComponent();
        }

        private void frmActuator_Load(object sender, System.EventArgs e)
        {
            try
            {
                //Disabling combo list....
                MelvaRo.Classes.clsObjectClass.objclsCommon.DisableCombo(ref cboActuatorType);
                MelvaRo.Classes.clsObjectClass.objclsCommon.DisableCombo(ref cboApplicationFactor);
                MelvaRo.Classes.clsObjectClass.objclsCommon.DisableCombo(ref cboFrequencyFactor);

                //Hiding the CustumNotes
                this.txtCustumActType.SendToBack();
                this.cboActuatorType.BringToFront();

                this.txtCustumActSize.SendToBack();
                this.cboActuatorSize.BringToFront();

                this.txtCustumActModel.SendToBack();
                this.cboActuatorModel.BringToFront();
                this.cboNoOfSpring.BringToFront();
                this.txtCustumSpringNo.SendToBack();

                this.txtCustumActApplicationFactor.SendToBack();
                this.cboApplicationFactor.BringToFront();

                this.txtSafetyFactor.Enabled = false;

                //Disabling Combos....
                DisableCombo();

                MelvaRo.Classes.clsObjectClass.objclmelvoLinVeriables.bCheckActuatorForm = false;

                melvoLin.ValveConfigStore.Instance().IsActuatorValuesChanged = false;
            }
            catch (System.Exception ex)
            {
                frmMsgBox.Show("frmActuator : frmActuator_Load -" + ex.Message, frmMsgBox.Buttons.OK, frmMsgBox.Icons.Error);
            }
        }

        private void frmActuator_Leave(object sender, System.EventArgs e)
        {
            try
            {
                double c = 0;
                if (dAviAirSup == 39.5)
                {
                    c = 39.0;
                }
                else
                {
                    c = System.Math.Round(dAviAirSup);
                }
                double m = System.Math.Round(dMaxAirSup);
                int Actid = melvoLin.ValveConfigStore.Instance().ActTypeID;
                bool bOnlyOneAirSupplyEmpty = (txtAvailableAirSupply.Text == string.Empty) != (txtMaxAirSupply.Text == string.Empty);
                if (((c > 120.0 || c < 40.0 || m > 120.0 || m < 40.0 || c > m) && c != 0.0 && m != 0.0 && Actid != (int)MelvaRo.Classes.clsActuator.e_ActType.Scotch_Yoke_Pnuematic_Double_Acting && Actid != (int)MelvaRo.Classes.clsActuator.e_ActType.Scotch_Yoke_Pnuematic_Spring_Return && Actid != (int)MelvaRo.Classes.clsActuator.e_ActType.Custom) || bOnlyOneAirSupplyEmpty)
                {
                    MelvaRo.Classes.clsObjectClass.objclmelvoLinVeriables.bIsLowerActSizeforScotchYoke = false;
                    txtAvailableAirSupply_Leave(this, null);
                    txtMaxAirSupply_Leave(this, null);
                    ((System.Windows.Forms.Control)docTabActPage).Focus();
                }
                else if ((c > 150 || c < 40 || m > 150 || m < 40 || c > m) && c != 0.0 && m != 0 && (Actid == (int)MelvaRo.Classes.clsActuator.e_ActType.Scotch_Yoke_Pnuematic_Double_Acting || Actid == (int)MelvaRo.Classes.clsActuator.e_ActType.Scotch_Yoke_Pnuematic_Spring_Return || Actid == (int)MelvaRo.Classes.clsActuator.e_ActType.Custom))
                {
                    MelvaRo.Classes.clsObjectClass.objclmelvoLinVeriables.bIsLowerActSizeforScotchYoke = false;
                    txtAvailableAirSupply_Leave(this, null);
                    txtMaxAirSupply_Leave(this, null);
                    ((System.Windows.Forms.Control)docTabActPage).Focus();
                }
                else if (c > m)
                {
                    CompareAvailMinAirToMaxAirSupply();
                    ((System.Windows.Forms.Control)docTabActPage).Focus();
                }
                else if (checkBlankText() == false)
                {
                    frmMsgBox.Show("One or more empty fields found on Actuator", frmMsgBox.Buttons.OK, frmMsgBox.Icons.Error);
                    ((System.Windows.Forms.Control)docTabActPage).Focus();
                }
            }
            catch (System.Exception ex)
            {
                frmMsgBox.Show("frmActuator : frmActuator_Leave -" + ex.Message, frmMsgBox.Buttons.OK, frmMsgBox.Icons.Error);
            }
        }

        public void docTabActPage_Leave(object sender, System.EventArgs e)
        {
            try
            {
               double c = 0;
               if (dAviAirSup == 39.5)
               {
                   c = 39.0;
               }
               else
               {
                   c = System.Math.Round(dAviAirSup);
               }
               double m = System.Math.Round(dMaxAirSup);
               int Actid = melvoLin.ValveConfigStore.Instance().ActTypeID;
               bool bOnlyOneAirSupplyEmpty = (txtAvailableAirSupply.Text == string.Empty) != (txtMaxAirSupply.Text == string.Empty);
               if (((c > 120.0 || c < 40.0 || m > 120.0 || m < 40.0 || c > m) && c != 0.0 && m != 0.0 && Actid != (int)MelvaRo.Classes.clsActuator.e_ActType.Scotch_Yoke_Pnuematic_Double_Acting && Actid != (int)MelvaRo.Classes.clsActuator.e_ActType.Scotch_Yoke_Pnuematic_Spring_Return && Actid != (int)MelvaRo.Classes.clsActuator.e_ActType.Custom) || bOnlyOneAirSupplyEmpty)
               {
                   MelvaRo.Classes.clsObjectClass.objclmelvoLinVeriables.bIsLowerActSizeforScotchYoke = false;
                   txtAvailableAirSupply_Leave(this, null);
                   txtMaxAirSupply_Leave(this, null);
                   ((System.Windows.Forms.Control)docTabActPage).Focus();
               }
               else if ((c > 150 || c < 40 || m > 150 || m < 40 || c > m) && c != 0.0 && m != 0 && (Actid == (int)MelvaRo.Classes.clsActuator.e_ActType.Scotch_Yoke_Pnuematic_Double_Acting || Actid == (int)MelvaRo.Classes.clsActuator.e_ActType.Scotch_Yoke_Pnuematic_Spring_Return || Actid == (int)MelvaRo.Classes.clsActuator.e_ActType.Custom))
               {
                   MelvaRo.Classes.clsObjectClass.objclmelvoLinVeriables.bIsLowerActSizeforScotchYoke = false;
                   txtAvailableAirSupply_Leave(this, null);
                   txtMaxAirSupply_Leave(this, null);
                   ((System.Windows.Forms.Control)docTabActPage).Focus();
               }
               else if (c > m)
               {
                   CompareAvailMinAirToMaxAirSupply();
                   ((System.Windows.Forms.Control)docTabActPage).Focus();
               }
               else if (checkBlankText() == false)
               {
                   frmMsgBox.Show("One or more empty fields found on Actuator", frmMsgBox.Buttons.OK, frmMsgBox.Icons.Error);
                   ((System.Windows.Forms.Control)docTabActPage).Focus();
               }
            }
            catch (System.Exception ex)
            {
                frmMsgBox.Show("frmActuator : docTabActPage_Leave -" + ex.Message, frmMsgBox.Buttons.OK, frmMsgBox.Icons.Error);
            } 
        }
    }
}
