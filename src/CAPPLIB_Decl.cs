/*
 * Holds the library's shared constants and static state, maps a physical-property identifier to
 * its unit string, and interprets error text returned by calls into the library. An error string
 * is recognised by a nonzero first byte. Its NUL characters are stripped and known message
 * fragments are matched to a numeric error code. The unit lookup delegates each unit family to a
 * new CPhysPropUnit instance.
 */
using System;
using static CLApplib.CPhysPropCalculator;
using static CLApplib.CAPPUtil;

namespace CLApplib
{
    class CAPPLIB_Decl
    {
        /// <summary>
        /// Sentinel for an undefined result. NAN carries the same value, so the two compare equal.
        /// SaturationSolver declares its own dblUNDEF with this same value.
        /// </summary>
        public const double dblUNDEF = -1e+35;
        public const double NAN = -1e+35;
        public const float flUNDEF = -1e+35f;
        public const int iNULL_ASCII = 0;
        public const int iSIDE = 1;
        public const string FluidsDir = "FluidFiles";
        public const string ALibDir = "Aserep";
        public const string sCMP_SOURCENAME = "ASEREP.DLL";
        public const string sERR1 = "Could not read data";
        public const string sERR2 = "Could not open";
        public const string sERR3 = "Not valid";
        public const string sERR4 = "Fluid not set";
        /// <summary>
        /// Each warning text begins with a code prefix and an underscore, followed by the readable
        /// message.
        /// </summary>
        public const string WarningQualityNotApplicable = "W001_Quality calculation not appliable to the active fluid";
        public const string WarningSubcooledLiquid = "W002_2Phase fluid: subcooled liquid";
        public const string WarningSuperheatedVapor = "W003_2Phase fluid: superheated vapor";
        public const string WarningZeroLatentHeat = "W004_GetQuality_GivenHP: the calculated latent heat (Hv-Hl) is 0!";
        public const string WarningNoQualityConvergence = "W005_GetQuality_GivenHP: No convergence on quality calculation!";

        /// <summary>
        /// These are public static fields, so every caller in the process shares one copy and can
        /// overwrite it. The two arrays are allocated with three slots each.
        /// </summary>
        public static string ErrorMessage = "";
        public static double[] pdblConc = new double[3];
        public static int iPath = -1;
        public static int[] pintFluid = new int[3];
        public static string SFlPath = "";

        /// <summary>
        /// Properties that share a unit are grouped into one case, so both liquid and vapour
        /// density return uDensity(). Any property without a case, including enum members added
        /// later, yields "-".
        /// </summary>
        public static string GetPhysPropUnit(ppProperty ePhysProp)
        {
            CPhysPropUnit oCPUnit = new CPhysPropUnit();
            string sUnit = "";

            switch (ePhysProp)
            {
                case ppProperty.ppSATURATION_TEMPERATURE:
                case ppProperty.ppCRITICAL_TEMPERATURE:
                case ppProperty.ppGLIDE:
                case ppProperty.ppFREEZING_POINT:
                    sUnit = oCPUnit.uTemperature();
                    break;
                case ppProperty.ppSATURATION_PRESSURE:
                case ppProperty.ppCRITICAL_PRESSURE:
                    sUnit = oCPUnit.uPressure();
                    break;
                case ppProperty.ppDENSITY_LIQUID:
                case ppProperty.ppDENSITY_VAPOR:
                    sUnit = oCPUnit.uDensity();
                    break;
                case ppProperty.ppENTHALPY_LIQUID:
                case ppProperty.ppENTHALPY_VAPOR:
                    sUnit = oCPUnit.uEnthalpy();
                    break;
                case ppProperty.ppENTROPY_LIQUID:
                case ppProperty.ppENTROPY_VAPOR:
                    sUnit = oCPUnit.uEntropy();
                    break;
                case ppProperty.ppLATENT_HEAT:
                    sUnit = oCPUnit.uLatentHeat();
                    break;
                case ppProperty.ppMOLECULAR_WEIGHT:
                    sUnit = oCPUnit.uMolecularWeight();
                    break;
                case ppProperty.ppSPECIFIC_HEAT_LIQUID:
                case ppProperty.ppSPECIFIC_HEAT_VAPOR:
                    sUnit = oCPUnit.uSpecificHeat();
                    break;
                case ppProperty.ppSURFACE_TENSION:
                    sUnit = oCPUnit.uSurfaceTension();
                    break;
                case ppProperty.ppTHERMAL_CONDUCTIVITY_LIQUID:
                case ppProperty.ppTHERMAL_CONDUCTIVITY_VAPOR:
                    sUnit = oCPUnit.uThermalConductivity();
                    break;
                case ppProperty.ppVISCOSITY_LIQUID:
                case ppProperty.ppVISCOSITY_VAPOR:
                    sUnit = oCPUnit.uViscosity();
                    break;
                default:
                    sUnit = "-";
                    break;
            }

            return sUnit;
        }

        /// <summary>
        /// A null or empty string means no error. Otherwise the first byte decides: zero means the
        /// buffer starts with a NUL and carries no message, and any other value marks the text as
        /// an error message.
        /// </summary>
        public static void CheckForError(string sStr,
                                         string sPROCEDURE = "")
        {
            string sErrMsg = "";
            int iCode = -1;
            try
            {
                if (sStr != "" && sStr != null)
                {
                    // Asc reads the first encoded byte. It would fail on an empty string, which is
                    // why the empty check comes first.
                    if (Asc(sStr.Substring(0, 1)) != 0)
                    {
                        //      this is an error
                        sErrMsg = sStr.Replace(Chr(0), "");
                        iCode = GetErrCodeFromStrMsg(sErrMsg);
                        // The message is the numeric code, the source name, a hyphen, the
                        // procedure name, a newline, then the cleaned text. For an unmatched
                        // message and procedure GetX it starts "-1ASEREP.DLL-GetX".
                        throw new Exception(Convert.ToString(iCode) + CAPPLIB_Decl.sCMP_SOURCENAME + "-" + sPROCEDURE + Environment.NewLine + sErrMsg);
                    }
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Fragments are tested in a fixed order and the first hit wins, so a message containing
        /// both sERR1 and sERR3 maps to ppaNotReadData. The method returns -1 when no fragment
        /// matches. The input must not be null, because Replace is called on it directly.
        /// </summary>
        public static int GetErrCodeFromStrMsg(string sStr)
        {
            int iCode = -1;
            string sStr1 = "";

            // NULs are stripped here as well, so the method also handles a raw buffer passed to it
            // directly.
            sStr1 = sStr.Replace(Chr(0), "");
            // A fragment counts wherever it appears, the first character included.
            if (sStr1.IndexOf(sERR1) >= 0)
            {
                iCode = Convert.ToInt32(ppError.ppaNotReadData);
                return iCode;
            }
            else if (sStr1.IndexOf(sERR2) >= 0)
            {
                iCode = Convert.ToInt32(ppError.ppNotOpenBnr);
                return iCode;
            }
            else if (sStr1.IndexOf(sERR3) >= 0)
            {
                iCode = Convert.ToInt32(ppError.ppNotValidProperty);
                return iCode;
            }
            else if (sStr1.IndexOf(sERR4) >= 0)
            {
                iCode = Convert.ToInt32(ppError.ppFluidNotSet);
                return iCode;
            }

            return iCode;

        }
    }

}
