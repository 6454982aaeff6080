/*
 * Hands out one shared object per sizing helper type and creates each object the first time it is
 * asked for. The objects live in static fields, so every clsGetObjectsClass instance returns the
 * same object for a given type. One static lock covers all the lazy creation. Callers need no
 * setup order: whichever accessor runs first builds its object, and later calls return it. The
 * fields are public, so code that assigns one directly changes what its accessor returns.
 */
namespace SSizing
{
    public class clsGetObjectsClass
    {
        #region public Functions
        /// <summary>
        /// Each field starts null and is filled by its matching _Instance accessor. A non-null
        /// value assigned from outside is returned as is and never replaced.
        /// </summary>
        public static Sizing_DataStructures objclsDataStructures;
        public static Sizing_CalculateThermoDynamicProperties objclsPvCalculation;
        public static clsUnitsConversion objclsUnitsConversion;
        public static Sizing_GetDataFromDatabase objclsGetLiquidDataFromDatabase;
        public static Sizing_LiquidSizingCalculations objclsLiquidSizingCalculations;
        public static Sizing_TwoPhaseSizingCalculations objclsTwoPhasSizingCalculations;
        public static Sizing_GasSizingCalculations objclsGasSizingCalculations;
        public static Sizing_CommonFunctions objSizingCommon;
        public static NISTFluidLibrary objclsNISTFluidCalculations;

        /// <summary>
        /// Every accessor shares this one lock, so while one constructor runs inside it, callers
        /// asking for any other type wait too.
        /// </summary>
        private static readonly object instanceLock = new object();

        /// <summary>
        /// Get Sizing_CommonFunctions instance
        /// </summary>
        /// <returns></returns>
        public Sizing_CommonFunctions Sizing_CommonFunctions_Instance()
        {
            // The null test and the assignment sit under the lock so that two threads calling at
            // once cannot each build a Sizing_CommonFunctions; the second thread sees the object
            // the first one made.
            lock (instanceLock)
            {
                // If the constructor throws, the field stays null and the exception leaves the
                // lock, so the next call tries the construction again.
                if (objSizingCommon == null)
                    objSizingCommon = new Sizing_CommonFunctions();
            }
            // The field is read after the lock is released, so this returns its current value,
            // which is the object just created unless other code assigned the public field in
            // between.
            return objSizingCommon;
        }

        /// <summary>
        /// Get clsGetLiquidDataFromDatabase instance
        /// </summary>
        /// <returns></returns>
        public Sizing_GetDataFromDatabase clsGetLiquidDataFromDatabase_Instance()
        {
            // Same check-and-create under the shared lock as the accessor above, for this field.
            lock (instanceLock)
            {
                if (objclsGetLiquidDataFromDatabase == null)
                    objclsGetLiquidDataFromDatabase = new Sizing_GetDataFromDatabase();
            }
            return objclsGetLiquidDataFromDatabase;
        }

        /// <summary>
        /// Get clsLiquidSizingCalculations instance
        /// </summary>
        /// <returns></returns>
        public Sizing_LiquidSizingCalculations clsLiquidSizingCalculations_Instance()
        {
            lock (instanceLock)
            {
                if (objclsLiquidSizingCalculations == null)
                    objclsLiquidSizingCalculations = new Sizing_LiquidSizingCalculations();
            }
            return objclsLiquidSizingCalculations;
        }

        /// <summary>
        /// Get clsTwoPhaseSizingCalculations instance
        /// </summary>
        /// <returns></returns>
        public Sizing_TwoPhaseSizingCalculations clsTwoPhaseSizingCalculations_Instance()
        {
            lock (instanceLock)
            {
                if (objclsTwoPhasSizingCalculations == null)
                    objclsTwoPhasSizingCalculations = new Sizing_TwoPhaseSizingCalculations();
            }
            return objclsTwoPhasSizingCalculations;
        }

        /// <summary>
        /// Get NIST Fluid instance
        /// </summary>
        /// <returns></returns>
        public NISTFluidLibrary clsNISTFluidCalculations_Instance()
        {
            lock (instanceLock)
            {
                if (objclsNISTFluidCalculations == null)
                    objclsNISTFluidCalculations = new NISTFluidLibrary();
            }
            return objclsNISTFluidCalculations;
        }
        /// <summary>
        /// Get DataStructures instance
        /// </summary>
        /// <returns></returns>
        public Sizing_DataStructures clsDataStructures_Instance()
        {
            lock (instanceLock)
            {
                if (objclsDataStructures == null)
                    objclsDataStructures = new Sizing_DataStructures();
            }
            return objclsDataStructures;
        }

        /// <summary>
        /// Get PvCalculation instance
        /// </summary>
        /// <returns></returns>
        public Sizing_CalculateThermoDynamicProperties clsPvCalculation_Instance()
        {
            lock (instanceLock)
            {
                if (objclsPvCalculation == null)
                    objclsPvCalculation = new Sizing_CalculateThermoDynamicProperties();
            }
            return objclsPvCalculation;
        }

        /// <summary>
        /// Get UnitsConversion instance
        /// </summary>
        /// <returns></returns>
        public clsUnitsConversion clsUnitsConversion_Instance()
        {
            lock (instanceLock)
            {
                if (objclsUnitsConversion == null)
                    objclsUnitsConversion = new clsUnitsConversion();
            }
            return objclsUnitsConversion;
        }

        /// <summary>
        /// Get clsGasSizingCalculations instance
        /// </summary>
        /// <returns></returns>
        public Sizing_GasSizingCalculations clsGasSizingCalculations_Instance()
        {
            lock (instanceLock)
            {
                if (objclsGasSizingCalculations == null)
                    objclsGasSizingCalculations = new Sizing_GasSizingCalculations();
            }
            // Like every accessor here, it returns the same object on each call for as long as the
            // static field holds it.
            return objclsGasSizingCalculations;
        }
        #endregion public Functions
    }
}
