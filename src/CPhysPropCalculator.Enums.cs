/*
 * Declares the code sets the calculator uses: which property to fetch, which quantity the P-Q
 * mixture lookup returns, the fluid's phase, and error codes. For codes 1–15, ppProperty and
 * nPropId follow the same liquid/vapor pairs in the same order, so a ppProperty value and the
 * matching lookup code share a number. ppError codes go up in steps of 10 from 1000, well above
 * every property and state value.
 */
namespace CLApplib
{
    public partial class CPhysPropCalculator
    {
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
                        ppFREEZING_POINT = 20,
                        /// <summary>
                        /// ppPRESSURE and ppTEMPERATURE reuse 0 and 1, so they are the same values
                        /// as the two saturation members above. A switch cannot have separate cases
                        /// for both names, and Enum.ToString on 0 or 1 may give either name.
                        /// </summary>
                        ppPRESSURE = 0,
                        ppTEMPERATURE = 1,
                        /// <summary>
                        /// ppVAP_PRES_DERIV_TEMP takes 21, the number after ppFREEZING_POINT, so
                        /// ppProperty values run from 0 to 21 with no gaps.
                        /// </summary>
                        ppVAP_PRES_DERIV_TEMP = 21
        };
        /// <summary>
        /// Quantity codes of the P-Q mixture lookup, the same codes GetPhysicalProperty switches on.
        /// </summary>
        private enum nPropId
        {
            TEMPERATURE_PQ = 1,
                        RHOLIQSAT_PQ = 2,
                        RHOVAPSAT_PQ = 3,
                        LIQUIDTHERMCOND_PQ = 4,
                        GASTHERMCOND_PQ = 5,
                        LIQUIDCP_PQ = 6,
                        GASCP_PQ = 7,
                        LIQUIDVISCOSITY_PQ = 8,
                        GASVISCOSITY_PQ = 9,
                        LIQUIDHEATOFVAP_PQ = 10,
                        LIQUIDSURFTENS_PQ = 11,
                        LIQUIDENTHALPY_PQ = 12,
                        GASENTHALPY_PQ = 13,
                        LIQUIDENTROPY_PQ = 14,
                        GASENTROPY_PQ = 15,
                        /// <summary>
                        /// Codes jump from 15 to 19 and skip 21, so 16–18 and 21 are not members;
                        /// casting those integers to nPropId gives an unnamed value.
                        /// </summary>
                        QUALITY_PT = 19,
                        TEMPERATURE_TRIPLE = 20,
                        QUALITY_FIXED = 22,
                        ENTHALPY_PQ = 23,
                        DENSITY_PQ = 24,
                        ENTROPY_PQ = 25,
                        SOUNDSPEED_PQ = 26,
                        SOUNDSPEEDV_PQ = 27
        };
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
        public enum ppError
        {
            ppaNotReadData = 1000,

                        ppNotOpenBnr = 1010,

                        ppNotValidProperty = 1020,

                        ppFluidNotSet = 1030

        };

    }
}
