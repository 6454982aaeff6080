using System;

namespace MelvaRo.Classes
{
    /// <summary>
    /// Helper of the accessories screen: builds the names of its attribute combos.
    /// </summary>
    public class clsAccessory
    {
        /// <summary>
        /// Name of the combo box for an attribute of an accessory, e.g. "MfgandModel" with
        /// "Heater" gives "cboMfgandModel_Heater".
        /// </summary>
        public string GetCboName(string AttrName, string AccName)
        {
            return "cbo" + AttrName + "_" + AccName;
        }
    }
}
