namespace MelvaRo.App_Code {
    using System;
    using System.CodeDom.Compiler;
    using System.ComponentModel.Design;
    using System.Data;
    using System.Diagnostics;
    using System.Xml.Serialization;

    public partial class SizingCalSheet : DataSet {
        public partial class dtSizingCalSheetRow : DataRow {

            [DebuggerNonUserCode, GeneratedCode("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsFlp3Null() {
                return this.IsNull(this.tabledtSizingCalSheet.Flp3Column);
            }

            [DebuggerNonUserCode, GeneratedCode("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetFlp3Null() {
                this[this.tabledtSizingCalSheet.Flp3Column] = Convert.DBNull;
            }

            [DebuggerNonUserCode, GeneratedCode("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsFlp4Null() {
                return this.IsNull(this.tabledtSizingCalSheet.Flp4Column);
            }

            [DebuggerNonUserCode, GeneratedCode("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetFlp4Null() {
                this[this.tabledtSizingCalSheet.Flp4Column] = Convert.DBNull;
            }

            [DebuggerNonUserCode, GeneratedCode("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsFlp5Null() {
                return this.IsNull(this.tabledtSizingCalSheet.Flp5Column);
            }

            [DebuggerNonUserCode, GeneratedCode("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetFlp5Null() {
                this[this.tabledtSizingCalSheet.Flp5Column] = Convert.DBNull;
            }

            [DebuggerNonUserCode, GeneratedCode("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsFp1Null() {
                return this.IsNull(this.tabledtSizingCalSheet.Fp1Column);
            }

            [DebuggerNonUserCode, GeneratedCode("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetFp1Null() {
                this[this.tabledtSizingCalSheet.Fp1Column] = Convert.DBNull;
            }

            [DebuggerNonUserCode, GeneratedCode("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsFp2Null() {
                return this.IsNull(this.tabledtSizingCalSheet.Fp2Column);
            }

            [DebuggerNonUserCode, GeneratedCode("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetFp2Null() {
                this[this.tabledtSizingCalSheet.Fp2Column] = Convert.DBNull;
            }

            [DebuggerNonUserCode, GeneratedCode("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsFp3Null() {
                return this.IsNull(this.tabledtSizingCalSheet.Fp3Column);
            }

            [DebuggerNonUserCode, GeneratedCode("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetFp3Null() {
                this[this.tabledtSizingCalSheet.Fp3Column] = Convert.DBNull;
            }

            [DebuggerNonUserCode, GeneratedCode("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsFp4Null() {
                return this.IsNull(this.tabledtSizingCalSheet.Fp4Column);
            }

            [DebuggerNonUserCode, GeneratedCode("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetFp4Null() {
                this[this.tabledtSizingCalSheet.Fp4Column] = Convert.DBNull;
            }

            [DebuggerNonUserCode, GeneratedCode("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsFp5Null() {
                return this.IsNull(this.tabledtSizingCalSheet.Fp5Column);
            }

            [DebuggerNonUserCode, GeneratedCode("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetFp5Null() {
                this[this.tabledtSizingCalSheet.Fp5Column] = Convert.DBNull;
            }

            [DebuggerNonUserCode, GeneratedCode("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsFf1Null() {
                return this.IsNull(this.tabledtSizingCalSheet.Ff1Column);
            }

            [DebuggerNonUserCode, GeneratedCode("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetFf1Null() {
                this[this.tabledtSizingCalSheet.Ff1Column] = Convert.DBNull;
            }

            [DebuggerNonUserCode, GeneratedCode("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsFf2Null() {
                return this.IsNull(this.tabledtSizingCalSheet.Ff2Column);
            }

            [DebuggerNonUserCode, GeneratedCode("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetFf2Null() {
                this[this.tabledtSizingCalSheet.Ff2Column] = Convert.DBNull;
            }

            [DebuggerNonUserCode, GeneratedCode("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsFf3Null() {
                return this.IsNull(this.tabledtSizingCalSheet.Ff3Column);
            }

            [DebuggerNonUserCode, GeneratedCode("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetFf3Null() {
                this[this.tabledtSizingCalSheet.Ff3Column] = Convert.DBNull;
            }

            [DebuggerNonUserCode, GeneratedCode("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsFf4Null() {
                return this.IsNull(this.tabledtSizingCalSheet.Ff4Column);
            }

            [DebuggerNonUserCode, GeneratedCode("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetFf4Null() {
                this[this.tabledtSizingCalSheet.Ff4Column] = Convert.DBNull;
            }

            [DebuggerNonUserCode, GeneratedCode("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsFf5Null() {
                return this.IsNull(this.tabledtSizingCalSheet.Ff5Column);
            }

            [DebuggerNonUserCode, GeneratedCode("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetFf5Null() {
                this[this.tabledtSizingCalSheet.Ff5Column] = Convert.DBNull;
            }

            [DebuggerNonUserCode, GeneratedCode("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsKc1Null() {
                return this.IsNull(this.tabledtSizingCalSheet.Kc1Column);
            }

            [DebuggerNonUserCode, GeneratedCode("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetKc1Null() {
                this[this.tabledtSizingCalSheet.Kc1Column] = Convert.DBNull;
            }

            [DebuggerNonUserCode, GeneratedCode("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsKc2Null() {
                return this.IsNull(this.tabledtSizingCalSheet.Kc2Column);
            }

            [DebuggerNonUserCode, GeneratedCode("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetKc2Null() {
                this[this.tabledtSizingCalSheet.Kc2Column] = Convert.DBNull;
            }

            [DebuggerNonUserCode, GeneratedCode("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsKc3Null() {
                return this.IsNull(this.tabledtSizingCalSheet.Kc3Column);
            }

            [DebuggerNonUserCode, GeneratedCode("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetKc3Null() {
                this[this.tabledtSizingCalSheet.Kc3Column] = Convert.DBNull;
            }

            [DebuggerNonUserCode, GeneratedCode("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsKc4Null() {
                return this.IsNull(this.tabledtSizingCalSheet.Kc4Column);
            }

            [DebuggerNonUserCode, GeneratedCode("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetKc4Null() {
                this[this.tabledtSizingCalSheet.Kc4Column] = Convert.DBNull;
            }

            [DebuggerNonUserCode, GeneratedCode("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsKc5Null() {
                return this.IsNull(this.tabledtSizingCalSheet.Kc5Column);
            }

            [DebuggerNonUserCode, GeneratedCode("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetKc5Null() {
                this[this.tabledtSizingCalSheet.Kc5Column] = Convert.DBNull;
            }

            [DebuggerNonUserCode, GeneratedCode("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsSpGrSC1Null() {
                return this.IsNull(this.tabledtSizingCalSheet.SpGrSC1Column);
            }

            [DebuggerNonUserCode, GeneratedCode("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetSpGrSC1Null() {
                this[this.tabledtSizingCalSheet.SpGrSC1Column] = Convert.DBNull;
            }

            [DebuggerNonUserCode, GeneratedCode("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsSpGrSC2Null() {
                return this.IsNull(this.tabledtSizingCalSheet.SpGrSC2Column);
            }

            [DebuggerNonUserCode, GeneratedCode("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetSpGrSC2Null() {
                this[this.tabledtSizingCalSheet.SpGrSC2Column] = Convert.DBNull;
            }

            [DebuggerNonUserCode, GeneratedCode("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsSpGrSC3Null() {
                return this.IsNull(this.tabledtSizingCalSheet.SpGrSC3Column);
            }

            [DebuggerNonUserCode, GeneratedCode("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetSpGrSC3Null() {
                this[this.tabledtSizingCalSheet.SpGrSC3Column] = Convert.DBNull;
            }

            [DebuggerNonUserCode, GeneratedCode("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsSpGrSC4Null() {
                return this.IsNull(this.tabledtSizingCalSheet.SpGrSC4Column);
            }

            [DebuggerNonUserCode, GeneratedCode("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetSpGrSC4Null() {
                this[this.tabledtSizingCalSheet.SpGrSC4Column] = Convert.DBNull;
            }

            [DebuggerNonUserCode, GeneratedCode("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsSpGrSC5Null() {
                return this.IsNull(this.tabledtSizingCalSheet.SpGrSC5Column);
            }

            [DebuggerNonUserCode, GeneratedCode("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetSpGrSC5Null() {
                this[this.tabledtSizingCalSheet.SpGrSC5Column] = Convert.DBNull;
            }

            [DebuggerNonUserCode, GeneratedCode("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsGasSPA1Null() {
                return this.IsNull(this.tabledtSizingCalSheet.GasSPA1Column);
            }

            [DebuggerNonUserCode, GeneratedCode("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetGasSPA1Null() {
                this[this.tabledtSizingCalSheet.GasSPA1Column] = Convert.DBNull;
            }

            [DebuggerNonUserCode, GeneratedCode("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsGasSPA2Null() {
                return this.IsNull(this.tabledtSizingCalSheet.GasSPA2Column);
            }

            [DebuggerNonUserCode, GeneratedCode("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetGasSPA2Null() {
                this[this.tabledtSizingCalSheet.GasSPA2Column] = Convert.DBNull;
            }

            [DebuggerNonUserCode, GeneratedCode("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsGasSPA3Null() {
                return this.IsNull(this.tabledtSizingCalSheet.GasSPA3Column);
            }

            [DebuggerNonUserCode, GeneratedCode("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetGasSPA3Null() {
                this[this.tabledtSizingCalSheet.GasSPA3Column] = Convert.DBNull;
            }

            [DebuggerNonUserCode, GeneratedCode("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsGasSPA4Null() {
                return this.IsNull(this.tabledtSizingCalSheet.GasSPA4Column);
            }

            [DebuggerNonUserCode, GeneratedCode("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetGasSPA4Null() {
                this[this.tabledtSizingCalSheet.GasSPA4Column] = Convert.DBNull;
            }

            [DebuggerNonUserCode, GeneratedCode("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsGasSPA5Null() {
                return this.IsNull(this.tabledtSizingCalSheet.GasSPA5Column);
            }

            [DebuggerNonUserCode, GeneratedCode("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetGasSPA5Null() {
                this[this.tabledtSizingCalSheet.GasSPA5Column] = Convert.DBNull;
            }

            [DebuggerNonUserCode, GeneratedCode("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsLiquidNoiseCaptionNull() {
                return this.IsNull(this.tabledtSizingCalSheet.LiquidNoiseCaptionColumn);
            }

            [DebuggerNonUserCode, GeneratedCode("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetLiquidNoiseCaptionNull() {
                this[this.tabledtSizingCalSheet.LiquidNoiseCaptionColumn] = Convert.DBNull;
            }

            [DebuggerNonUserCode, GeneratedCode("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsGasNoiseCaptionNull() {
                return this.IsNull(this.tabledtSizingCalSheet.GasNoiseCaptionColumn);
            }

            [DebuggerNonUserCode, GeneratedCode("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetGasNoiseCaptionNull() {
                this[this.tabledtSizingCalSheet.GasNoiseCaptionColumn] = Convert.DBNull;
            }

            [DebuggerNonUserCode, GeneratedCode("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsGasValveTypeNull() {
                return this.IsNull(this.tabledtSizingCalSheet.GasValveTypeColumn);
            }

            [DebuggerNonUserCode, GeneratedCode("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetGasValveTypeNull() {
                this[this.tabledtSizingCalSheet.GasValveTypeColumn] = Convert.DBNull;
            }

            [DebuggerNonUserCode, GeneratedCode("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsGasFp1Null() {
                return this.IsNull(this.tabledtSizingCalSheet.GasFp1Column);
            }

            [DebuggerNonUserCode, GeneratedCode("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetGasFp1Null() {
                this[this.tabledtSizingCalSheet.GasFp1Column] = Convert.DBNull;
            }

            [DebuggerNonUserCode, GeneratedCode("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsGasFp2Null() {
                return this.IsNull(this.tabledtSizingCalSheet.GasFp2Column);
            }

            [DebuggerNonUserCode, GeneratedCode("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetGasFp2Null() {
                this[this.tabledtSizingCalSheet.GasFp2Column] = Convert.DBNull;
            }

            [DebuggerNonUserCode, GeneratedCode("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsGasFp3Null() {
                return this.IsNull(this.tabledtSizingCalSheet.GasFp3Column);
            }

            [DebuggerNonUserCode, GeneratedCode("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetGasFp3Null() {
                this[this.tabledtSizingCalSheet.GasFp3Column] = Convert.DBNull;
            }

            [DebuggerNonUserCode, GeneratedCode("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsGasFp4Null() {
                return this.IsNull(this.tabledtSizingCalSheet.GasFp4Column);
            }

            [DebuggerNonUserCode, GeneratedCode("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetGasFp4Null() {
                this[this.tabledtSizingCalSheet.GasFp4Column] = Convert.DBNull;
            }

            [DebuggerNonUserCode, GeneratedCode("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsGasFp5Null() {
                return this.IsNull(this.tabledtSizingCalSheet.GasFp5Column);
            }

            [DebuggerNonUserCode, GeneratedCode("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetGasFp5Null() {
                this[this.tabledtSizingCalSheet.GasFp5Column] = Convert.DBNull;
            }

            [DebuggerNonUserCode, GeneratedCode("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsQuoteNoNull() {
                return this.IsNull(this.tabledtSizingCalSheet.QuoteNoColumn);
            }

            [DebuggerNonUserCode, GeneratedCode("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetQuoteNoNull() {
                this[this.tabledtSizingCalSheet.QuoteNoColumn] = Convert.DBNull;
            }

            [DebuggerNonUserCode, GeneratedCode("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsSheetOfNull() {
                return this.IsNull(this.tabledtSizingCalSheet.SheetOfColumn);
            }

            [DebuggerNonUserCode, GeneratedCode("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetSheetOfNull() {
                this[this.tabledtSizingCalSheet.SheetOfColumn] = Convert.DBNull;
            }

            [DebuggerNonUserCode, GeneratedCode("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsdpCavitation1Null() {
                return this.IsNull(this.tabledtSizingCalSheet.dpCavitation1Column);
            }

            [DebuggerNonUserCode, GeneratedCode("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetdpCavitation1Null() {
                this[this.tabledtSizingCalSheet.dpCavitation1Column] = Convert.DBNull;
            }

            [DebuggerNonUserCode, GeneratedCode("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsdpCavitation2Null() {
                return this.IsNull(this.tabledtSizingCalSheet.dpCavitation2Column);
            }

            [DebuggerNonUserCode, GeneratedCode("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetdpCavitation2Null() {
                this[this.tabledtSizingCalSheet.dpCavitation2Column] = Convert.DBNull;
            }

            [DebuggerNonUserCode, GeneratedCode("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsdpCavitation3Null() {
                return this.IsNull(this.tabledtSizingCalSheet.dpCavitation3Column);
            }

            [DebuggerNonUserCode, GeneratedCode("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetdpCavitation3Null() {
                this[this.tabledtSizingCalSheet.dpCavitation3Column] = Convert.DBNull;
            }

            [DebuggerNonUserCode, GeneratedCode("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsdpCavitation4Null() {
                return this.IsNull(this.tabledtSizingCalSheet.dpCavitation4Column);
            }

            [DebuggerNonUserCode, GeneratedCode("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetdpCavitation4Null() {
                this[this.tabledtSizingCalSheet.dpCavitation4Column] = Convert.DBNull;
            }

            [DebuggerNonUserCode, GeneratedCode("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsdpCavitation5Null() {
                return this.IsNull(this.tabledtSizingCalSheet.dpCavitation5Column);
            }

            [DebuggerNonUserCode, GeneratedCode("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetdpCavitation5Null() {
                this[this.tabledtSizingCalSheet.dpCavitation5Column] = Convert.DBNull;
            }

            [DebuggerNonUserCode, GeneratedCode("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsValveSeriesNull() {
                return this.IsNull(this.tabledtSizingCalSheet.ValveSeriesColumn);
            }

            [DebuggerNonUserCode, GeneratedCode("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetValveSeriesNull() {
                this[this.tabledtSizingCalSheet.ValveSeriesColumn] = Convert.DBNull;
            }

            [DebuggerNonUserCode, GeneratedCode("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsValveSizeNull() {
                return this.IsNull(this.tabledtSizingCalSheet.ValveSizeColumn);
            }

            [DebuggerNonUserCode, GeneratedCode("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetValveSizeNull() {
                this[this.tabledtSizingCalSheet.ValveSizeColumn] = Convert.DBNull;
            }

            [DebuggerNonUserCode, GeneratedCode("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsPressureClassNull() {
                return this.IsNull(this.tabledtSizingCalSheet.PressureClassColumn);
            }

            [DebuggerNonUserCode, GeneratedCode("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetPressureClassNull() {
                this[this.tabledtSizingCalSheet.PressureClassColumn] = Convert.DBNull;
            }

            [DebuggerNonUserCode, GeneratedCode("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsRatedCvNull() {
                return this.IsNull(this.tabledtSizingCalSheet.RatedCvColumn);
            }

            [DebuggerNonUserCode, GeneratedCode("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetRatedCvNull() {
                this[this.tabledtSizingCalSheet.RatedCvColumn] = Convert.DBNull;
            }

            [DebuggerNonUserCode, GeneratedCode("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsTrimTypeNull() {
                return this.IsNull(this.tabledtSizingCalSheet.TrimTypeColumn);
            }

            [DebuggerNonUserCode, GeneratedCode("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetTrimTypeNull() {
                this[this.tabledtSizingCalSheet.TrimTypeColumn] = Convert.DBNull;
            }

            [DebuggerNonUserCode, GeneratedCode("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsFlowCharNull() {
                return this.IsNull(this.tabledtSizingCalSheet.FlowCharColumn);
            }

            [DebuggerNonUserCode, GeneratedCode("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetFlowCharNull() {
                this[this.tabledtSizingCalSheet.FlowCharColumn] = Convert.DBNull;
            }

            [DebuggerNonUserCode, GeneratedCode("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsCV10Null() {
                return this.IsNull(this.tabledtSizingCalSheet.CV10Column);
            }

            [DebuggerNonUserCode, GeneratedCode("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetCV10Null() {
                this[this.tabledtSizingCalSheet.CV10Column] = Convert.DBNull;
            }
        }
    }
}
