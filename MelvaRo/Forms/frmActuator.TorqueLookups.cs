using System;
using System.Data;
using System.Data.OleDb;
using System.Drawing;
using System.Windows.Forms;
using MelvaRo.Classes;
using melvoLin;

namespace MelvaRo.Forms
{
    public partial class frmActuator : Form
    {
        #region Layout

        /// <summary>
        /// The supply voltage (electric types) and the available air supply (pneumatic types)
        /// share the row under the actuator type. The caller shows the one in use and hides the
        /// other.
        /// </summary>
        public void Setlocation()
        {
            int iRowTop = cboActuatorType.Top + 28;
            lblSupplyVoltage.Location = new Point(lblActuatorType.Left, iRowTop + 4);
            cboSupplyVoltage.Location = new Point(cboActuatorType.Left, iRowTop);
            txtCustumSupplyVoltage.Location = cboSupplyVoltage.Location;
            lblAvaiAirSupply.Location = lblSupplyVoltage.Location;
            txtAvailableAirSupply.Location = cboSupplyVoltage.Location;
        }

        #endregion

        #region Dynamic Torque

        /// <summary>
        /// Dynamic torque in lbs-in from the service conditions' pressure drop and travel (the
        /// segmented table), 0 when none is found.
        /// </summary>
        public double CalcDynamicTorque()
        {
            string sTorque = clsObjectClass.objclsActuator.CalDynamicTorque();
            return Convert.ToDouble(sTorque == string.Empty ? "0" : sTorque);
        }

        /// <summary>
        /// Dynamic torque of a resilient-seated valve in liquid service; it is looked up the same
        /// way as for the other series.
        /// </summary>
        public double CalcDynamicTorqueForResilient()
        {
            return CalcDynamicTorque();
        }

        #endregion

        #region Basic Torque

        /// <summary>
        /// Basic torque of series 230 and 248: the standard valve torque table by seat material,
        /// size and port type at the first tabulated shut-off pressure at or above the entered
        /// one (psig). 0 when no row matches.
        /// </summary>
        public double GetBasicTorqueFor_Trilok()
        {
            return GetTorqueValue("SELECT TOP 1 Torque FROM ActValveTorqueReq WHERE SeatMaterialID = ? AND ValveSizeId = ? AND PortTypeID = ? AND ShutOffPress >= ? ORDER BY ShutOffPress ASC",
                ValveConfigStore.Instance().SeatMaterialID, ValveConfigStore.Instance().ValveSize, ValveConfigStore.Instance().PortTypeID, dShutOffPress);
        }

        /// <summary>
        /// Basic torque of series 230 and 248 with a seat outside the standard table: the custom
        /// seat material table of the series.
        /// </summary>
        public double GetBasicTorqueFor_CustomTrilok()
        {
            return GetTorqueValue("SELECT TOP 1 Torque FROM BasicTorqueForCustomSeatMaterial WHERE ValveSeriesID = ? AND SeatMaterialID = ? AND ValveSizeId = ? AND SeatTypeID = ? AND ShutOffPress >= ? ORDER BY ShutOffPress ASC",
                ValveConfigStore.Instance().ValveSeriesID, ValveConfigStore.Instance().SeatMaterialID, ValveConfigStore.Instance().ValveSize, ValveConfigStore.Instance().SeatTypeID, dShutOffPress);
        }

        /// <summary>
        /// Basic torque of series 219 and 227 by size in inches at the first tabulated shut-off
        /// pressure at or above the entered one (psig).
        /// </summary>
        public double GetBasicTorqueForS31H_39L()
        {
            string strValveSize = "SELECT ValveSizein from ValveSize_Ref where ValveSizeID = " + ValveConfigStore.Instance().ValveSize.ToString();
            DataTable dtValveSize = clsObjectClass.objclsCommon.FillDataTable(strValveSize, clsObjectClass.objclmelvoLinVeriables.sInputConnString);
            if (dtValveSize.Rows.Count == 0)
                return 0;
            return GetTorqueValue("SELECT TOP 1 Torque FROM ActBS31H_39L WHERE ValveSize = ? AND ShutOffPress >= ? ORDER BY ShutOffPress ASC",
                Convert.ToDouble(dtValveSize.Rows[0]["ValveSizein"]), dShutOffPress);
        }

        /// <summary>
        /// Opening, running and closing torques (lbs-in) from the entered valve torque, at the
        /// BELRINIX fractions 1.0, 0.75 and 0.9.
        /// </summary>
        public void GetBasicTorqueFor_CustomBelrinix()
        {
            try
            {
                double dValveTorque = Convert.ToDouble(txtValveTorque.Text);
                if (Convert.ToInt32(cboActTorqueUnit.SelectedValue) == (int)clsActuator.ActuatorTorqueUnit.MetricUnit)
                    dValveTorque = Convert.ToDouble(ConvertStemThrust("Nm", "lbs-in", txtValveTorque.Text));
                Torque_OT = Math.Round(dValveTorque * 1).ToString();
                Torque_RT = Math.Round(dValveTorque * 0.75).ToString();
                Torque_CT = Math.Round(dValveTorque * 0.9).ToString();
                Torque_MX = Torque_OT;
            }
            catch (Exception ex)
            {
                frmMsgBox.Show("frmActuator : GetBasicTorqueFor_CustomBelrinix -" + ex.Message, frmMsgBox.Buttons.OK, frmMsgBox.Icons.Error);
            }
        }

        /// <summary>
        /// First value of a torque query on the input database, 0 when it finds none.
        /// </summary>
        private double GetTorqueValue(string sQuery, params object[] values)
        {
            double dTorque = 0;
            try
            {
                using (OleDbConnection objCon = new OleDbConnection(clsObjectClass.objclmelvoLinVeriables.sInputConnString))
                {
                    OleDbCommand objCommand = new OleDbCommand(sQuery, objCon);
                    foreach (object value in values)
                        objCommand.Parameters.AddWithValue("?", value);
                    objCon.Open();
                    object objTorque = objCommand.ExecuteScalar();
                    if (objTorque != null && objTorque != DBNull.Value)
                        dTorque = Convert.ToDouble(objTorque);
                }
            }
            catch (Exception ex)
            {
                frmMsgBox.Show("frmActuator : GetTorqueValue -" + ex.Message, frmMsgBox.Buttons.OK, frmMsgBox.Icons.Error);
            }
            return dTorque;
        }

        #endregion

        #region Factors and displays

        /// <summary>
        /// A new application factor changes the required torque; the sizes follow it through
        /// txtTorqueWithSafetyFactor.
        /// </summary>
        private void cboApplicationFactor_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (bPoponceValue == false && !clmelvoLinVeriables.objclmelvoLinVariables.G_IsSavedDataLoading)
                SetInitialValues();
            SetValuesToProperty();
        }

        private void cboFrequencyFactor_SelectedIndexChanged(object sender, EventArgs e)
        {
            cboApplicationFactor_SelectedIndexChanged(sender, e);
        }

        /// <summary>
        /// Shows the scotch yoke's available torques again for the chosen 3 or 6 values.
        /// </summary>
        private void cmbValues_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (!bformdataloading && cboActuatorSize.SelectedValue != null)
                cboActYokeType_SelectedIndexChanged(sender, e);
        }

        /// <summary>
        /// Shows the rack and pinion's available torques again for the chosen 3 or 6 values.
        /// </summary>
        private void cboRPDisplay_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (!bformdataloading && cboActuatorSize.SelectedValue != null)
                cboActuatorSize_SelectedIndexChanged(sender, e);
        }

        #endregion

        #region Selections committed by the user

        /// <summary>
        /// A choice made by the user starts a new round of the change handlers: the re-entrancy
        /// flag is cleared so the handler of that choice runs as the outermost one.
        /// </summary>
        private void cboActuatorType_SelectionChangeCommitted(object sender, EventArgs e)
        {
            bformdataloading = false;
        }

        private void cboFailPosition_SelectionChangeCommitted(object sender, EventArgs e)
        {
            bformdataloading = false;
        }

        private void cboActYokeType_SelectionChangeCommitted(object sender, EventArgs e)
        {
            bformdataloading = false;
        }

        private void cboActTorqueUnit_SelectionChangeCommitted(object sender, EventArgs e)
        {
            bformdataloading = false;
        }

        private void cmbValues_SelectionChangeCommitted(object sender, EventArgs e)
        {
            bformdataloading = false;
        }

        private void cboRPDisplay_SelectionChangeCommitted(object sender, EventArgs e)
        {
            bformdataloading = false;
        }

        #endregion
    }
}
