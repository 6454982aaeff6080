/*
 * Copies the current line item's valve choices from the Selection table of the shared
 * ValveConfigStore dataset into the store's own id and custom-text properties. Ids that are 0 or
 * null leave the earlier value in place, while custom texts always overwrite. Navigation runs the
 * same copy, so CurrentLineItem must already name the wanted item.
 */
using System;
using System.Data;
using System.Windows.Forms;

using melvoLin;
using SSizing;

namespace MelvaRo.Classes
{
    class clsLineItemInfo
    {
        #region Enums
        
        private enum e_TableIndex
        {
            Selection = 1,
            Sizing = 2,
            Actuator = 3,
            Accessories = 4,
            Material = 5,
            FactoryNotes = 6,
        }

        #endregion

        #region Methods

        /// <summary>
        /// Set the ID based on their dataset valve information.
        /// </summary>
        public void fn_AssignProperties()
        {
            // Takes the first Selection row whose LineItemID equals CurrentLineItem. If none
            // matches, indexing [0] throws IndexOutOfRangeException before any property changes.
            DataRow dr = melvoLin.ValveConfigStore.Instance().GlobalDataSet.Tables["Selection"].Select("LineItemID = " + melvoLin.ValveConfigStore.Instance().CurrentLineItem.ToString())[0];

            // Each id is copied only when it is neither "0" nor DBNull, so a missing value keeps
            // whatever the store held for the previous item. Example: moving to an item whose
            // ServiceID is 0 leaves the earlier ServiceID in place. Convert.ToInt32 throws on text
            // that is not an integer.
            if (dr["ValveModelID"].ToString() != "0" && dr["ValveModelID"] != DBNull.Value)
                melvoLin.ValveConfigStore.Instance().ValveSeriesID = Convert.ToInt32(dr["ValveModelID"]);

            if (dr["ServiceID"].ToString() != "0" && dr["ServiceID"] != DBNull.Value)
                melvoLin.ValveConfigStore.Instance().ServiceID = Convert.ToInt32(dr["ServiceID"]);

            if (dr["BodyDesignID"].ToString() != "0" && dr["BodyDesignID"] != DBNull.Value)
                melvoLin.ValveConfigStore.Instance().BodyDesignID = Convert.ToInt32(dr["BodyDesignID"]);

            if (dr["PortTypeID"].ToString() != "0" && dr["PortTypeID"] != DBNull.Value)
                melvoLin.ValveConfigStore.Instance().PortTypeID = Convert.ToInt32(dr["PortTypeID"]);

            if (dr["BodyMaterialID"].ToString() != "0" && dr["BodyMaterialID"] != DBNull.Value)
                melvoLin.ValveConfigStore.Instance().BodyMaterialId = Convert.ToInt32(dr["BodyMaterialID"]);

            // Some store properties differ from their columns: ValveSizeID goes to ValveSize, and
            // ValveModelID to ValveSeriesID.
            if (dr["ValveSizeID"].ToString() != "0" && dr["ValveSizeID"] != DBNull.Value)
                melvoLin.ValveConfigStore.Instance().ValveSize = Convert.ToInt32(dr["ValveSizeID"]);

            if (dr["RatingStdID"].ToString() != "0" && dr["RatingStdID"] != DBNull.Value)
                melvoLin.ValveConfigStore.Instance().RatingStdID = Convert.ToInt32(dr["RatingStdID"]);

            if (dr["RatingID"].ToString() != "0" && dr["RatingID"] != DBNull.Value)
                melvoLin.ValveConfigStore.Instance().RatingID = Convert.ToInt32(dr["RatingID"]);

            if (dr["EndConnectionID"].ToString() != "0" && dr["EndConnectionID"] != DBNull.Value)
                melvoLin.ValveConfigStore.Instance().EndConnID = Convert.ToInt32(dr["EndConnectionID"]);


            if (dr["SeatMaterialID"].ToString() != "0" && dr["SeatMaterialID"] != DBNull.Value)
                melvoLin.ValveConfigStore.Instance().SeatMaterialID = Convert.ToInt32(dr["SeatMaterialID"]);

            if (dr["TrimTypeID"].ToString() != "0" && dr["TrimTypeID"] != DBNull.Value)
                melvoLin.ValveConfigStore.Instance().TrimTypeID = Convert.ToInt32(dr["TrimTypeID"]);

            if (dr["RatedCvID"].ToString() != "0" && dr["RatedCvID"] != DBNull.Value)
                melvoLin.ValveConfigStore.Instance().RatedCVID = Convert.ToInt32(dr["RatedCvID"]);

            if (dr["FlowCharacteristicsID"].ToString() != "0" && dr["FlowCharacteristicsID"] != DBNull.Value)
                melvoLin.ValveConfigStore.Instance().FlowCharacteristicID = Convert.ToInt32(dr["FlowCharacteristicsID"]);

            if (dr["LeakageClassID"].ToString() != "0" && dr["LeakageClassID"] != DBNull.Value)
                melvoLin.ValveConfigStore.Instance().LeakageClassID = Convert.ToInt32(dr["LeakageClassID"]);

            if (dr["MCUID"].ToString() != "0" && dr["MCUID"] != DBNull.Value)
                melvoLin.ValveConfigStore.Instance().McuID = Convert.ToInt32(dr["MCUID"]);



            // Custom texts are copied with no check; a DBNull becomes an empty string and clears
            // the previous item's text.
            melvoLin.ValveConfigStore.Instance().CustomBodyMaterial = dr["CustomBodyMaterial"].ToString();

            melvoLin.ValveConfigStore.Instance().CustomFlangeFinish = dr["CustomFlangeFinish"].ToString();

            melvoLin.ValveConfigStore.Instance().CustomSeatMaterial = dr["CustomSeatMaterial"].ToString();

            melvoLin.ValveConfigStore.Instance().CustomTrimType = dr["CustomTrimType"].ToString();

            melvoLin.ValveConfigStore.Instance().CustomRatedCV = dr["CustomRatedCV"].ToString();

            melvoLin.ValveConfigStore.Instance().CustomFlowCharacteristic = dr["CustomFlowCharacteristic"].ToString();
        }

        /// <summary>
        /// Only re-runs the copy, so the caller must move CurrentLineItem to the new item first.
        /// </summary>
        public void fn_OnNavigation()
        {
            fn_AssignProperties();

        }

        #endregion
    }
}
