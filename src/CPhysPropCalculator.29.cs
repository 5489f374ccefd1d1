namespace CLApplib
{
    public partial class CPhysPropCalculator
    {
        /// <summary>
        /// Property selector; the explicit values 0 to 20 are part of the contract, so reordering
        /// or inserting members changes what callers passing raw integers get.
        /// </summary>
        public enum ppProperty
        {
            ppSATURATION_PRESSURE = 0,
                        ppSATURATION_TEMPERATURE = 1,
                        ppDENSITY_LIQUID = 2,
                        ppDENSITY_VAPOR = 3,
                        ppTHERMAL_CONDUCTIVITY_LIQUID = 4,
                        ppTHERMAL_CONDUCTIVITY_VAPOR = 5,
                        ppSPECIFIC_HEAT_LIQUID = 6,
                        ppSPECIFIC_HEAT_VAPOR = 7,
                        ppVISCOSITY_LIQUID = 8,
                        ppVISCOSITY_VAPOR = 9,
                        ppLATENT_HEAT = 10,
                        ppSURFACE_TENSION = 11,
                        ppENTHALPY_LIQUID = 12,
                        ppENTHALPY_VAPOR = 13,
                        ppENTROPY_LIQUID = 14,
                        ppENTROPY_VAPOR = 15,
                        ppMOLECULAR_WEIGHT = 16,
                        ppCRITICAL_PRESSURE = 17,
                        ppCRITICAL_TEMPERATURE = 18,
                        ppGLIDE = 19,
                        ppFREEZING_POINT = 20
        };
        /// <summary>
        /// Phase of a fluid at a given condition; ppNotAppliable is the value for cases where no
        /// phase applies.
        /// </summary>
        public enum ppFluidState
        {
            ppLiquid = 0,
                        ppVapor = 1,
                        ppSubcooledLiquid = 2,
                        ppSuperheatedVapor = 3,
                        ppLiquidVaporMixture = 4,
                        ppSaturated = 5,
                        ppNotAppliable = 6
        };
        /// <summary>
        /// Error codes start at 1000 and step by 10, leaving gaps between them for related codes.
        /// </summary>
        public enum ppError
        {
            ppaNotReadData = 1000,

                        ppNotOpenBnr = 1010,

                        ppNotValidProperty = 1020,

                        ppFluidNotSet = 1030

        };

    }
}
