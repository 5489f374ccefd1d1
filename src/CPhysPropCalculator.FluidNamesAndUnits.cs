/*
 * Maps numeric fluid codes to fluid names, fills the per-unit-system label tables, builds the
 * fluid data folder path and computes a latent heat from two enthalpy-style library calls.
 * PPD_GetFluidName and Trim2 work only on their arguments. SetUpUnits writes the class's
 * unit-label fields, so it must run before anything reads those arrays. LatentHeat first passes
 * its inputs through CalcProp, then calls CASRDecl twice at the temperature held in Prop1. It
 * sends the difference through ConvertUnits, which hands the number to UnitConvert together with
 * the psUnit field as the source units.
 */
using System;

namespace CLApplib
{

    public partial class CPhysPropCalculator
    {

        //  ip stands for input parameter
        //  ap stands for actual parameter
        //  oc stands for calling object
        //  sn stands for an object or struct that represents the selected members or components.
        //  gv stands for variables defined in Global.vb.
        //  li stands for local function result
        //  mh stands for method
        //  at stands for attribute
        //  lc stands for local variable
        //  lm stands for local method
        //  ln stands for local name
        //  lp stands for local property


        private string PPD_GetFluidName(long lngFluidNo)
        {
            // Translates the fluid number to its symbol
            string li = "";

            // The try wraps the whole lookup, so any exception comes back as an error string
            // rather than being thrown to the caller.
            try
            {
                // The switch is on a long, so each case label is a long constant, and cases are
                // listed out of numeric order; lookup is by exact match only, with no range
                // handling.
                switch (lngFluidNo)
                {
                    // Codes 1 and 46 share one block, so both return the identical name "WATER".
                    case 1:
                    case 46:
                        {
                            li = "WATER";
                            break;
                        }
                    case 2:
                        {
                            li = "Sulphuric Acid";
                            break;
                        }
                    case 48:
                        {
                            li = "R717";
                            break;
                        }
                    case 52:
                        {
                            li = "R290";
                            break;
                        }
                    case 4:
                        {
                            li = "CaCl2";
                            break;
                        }
                    case 13:
                        {
                            li = "Ethanol";
                            break;
                        }
                    case 14:
                        {
                            li = "Ethylen Glycol + Water";
                            break;
                        }
                    case 15:
                        {
                            li = "Propylen Glycol + Water";
                            break;
                        }
                    case 53:
                        {
                            li = "R600";
                            break;
                        }
                    case 55:
                        {
                            li = "HEXANE";
                            break;
                        }
                    case 63:
                        {
                            li = "R1270";
                            break;
                        }
                    case 68:
                        {
                            li = "CH2CL2";
                            break;
                        }
                    case 74:
                        {
                            li = "R11";
                            break;
                        }
                    case 75:
                        {
                            li = "R12";
                            break;
                        }
                    case 77:
                        {
                            li = "R114";
                            break;
                        }
                    case 79:
                        {
                            li = "R22";
                            break;
                        }
                    case 80:
                        {
                            // Several entries carry a ".MIX" suffix as part of the returned text;
                            // callers receive it verbatim, so any comparison against these names
                            // must include the suffix.
                            li = "R502.MIX";
                            break;
                        }
                    case 81:
                        {
                            li = "R134a";
                            break;
                        }
                    case 141:
                        {
                            li = "Dowtherm J";
                            break;
                        }
                    case 143:
                        {
                            li = "Syltherm 800";
                            break;
                        }
                    case 144:
                        {
                            li = "R23";
                            break;
                        }
                    case 145:
                        {
                            li = "R32";
                            break;
                        }
                    case 148:
                        {
                            li = "R123";
                            break;
                        }
                    case 154:
                        {
                            li = "CO2";
                            break;
                        }
                    case 1000:
                        {
                            li = "R125";
                            break;
                        }
                    case 1001:
                        {
                            li = "R404A.MIX";
                            break;
                        }
                    case 1002:
                        {
                            li = "R407A.MIX";
                            break;
                        }
                    case 1004:
                        {
                            li = "R407C.MIX";
                            break;
                        }
                    case 1005:
                        {
                            li = "R410A.MIX";
                            break;
                        }
                    case 1007:
                        {
                            li = "R507A.MIX";
                            break;
                        }
                    case 2000:
                        {
                            li = "Freezium";
                            break;
                        }
                    case 2004:
                        {
                            li = "HyCool";
                            break;
                        }
                    case 5010:
                        {
                            li = "R407E.MIX";
                            break;
                        }
                    case 5023:
                        {
                            li = "R417A.MIX";
                            break;
                        }
                    case 5037:
                        {
                            li = "R427A.MIX";
                            break;
                        }
                    case 5038:
                        {
                            li = "R428A.MIX";
                            break;
                        }
                    case 5117:
                        {
                            li = "R1234yf";
                            break;
                        }
                    case 5118:
                        {
                            li = "R1234zeE";
                            break;
                        }
                    case 5123:
                        {
                            li = "R227ea";
                            break;
                        }
                    case 5127:
                        {
                            li = "R245fa";
                            break;
                        }
                    case 5130:
                        {
                            li = "R407F.MIX";
                            break;
                        }
                    case 5131:
                        {
                            li = "DR5.MIX";
                            break;
                        }
                    case 5132:
                        {
                            li = "N13a.MIX";
                            break;
                        }
                    case 5133:
                        {
                            li = "R442A.MIX";
                            break;
                        }
                    case 5134:
                        {
                            li = "R422D.MIX";
                            break;
                        }
                    case 5135:
                        {
                            li = "R449A.MIX";
                            break;
                        }
                    case 5136:
                        {
                            li = "R450A.MIX";
                            break;
                        }
                    case 5137:
                        {
                            li = "R452A.MIX";
                            break;
                        }
                    case 5138:
                        {
                            li = "R723.MIX";
                            break;
                        }
                    case 5139:
                        {
                            li = "Methanol + Water";
                            break;
                        }
                    case 5140:
                        {
                            li = "R513A.MIX";
                            break;
                        }
                    case 5141:
                        {
                            li = "R1233zdE";
                            break;
                        }
                    case 5142:
                        {
                            li = "R448A.MIX";
                            break;
                        }
                    case 5143:
                        {
                            li = "R452B.MIX";
                            break;
                        }
                    case 5144:
                        {
                            li = "R454A.MIX";
                            break;
                        }
                    case 5145:
                        {
                            li = "R454B.MIX";
                            break;
                        }
                    case 5146:
                        {
                            li = "R454C.MIX";
                            break;
                        }
                    case 5147:
                        {
                            li = "R455A.MIX";
                            break;
                        }
                    case 5148:
                        {
                            li = "R407H.MIX";
                            break;
                        }

                    // Any code not listed, such as 3 or 0, yields the text form of -999996 instead
                    // of a name, so callers must test for that string rather than for an empty
                    // result.
                    default:
                        {
                            li = Convert.ToString( -999996L);
                            break;
                        }

                }

                return li;
            }
            catch ( Exception ex )
            {
                // The pieces are joined left to right as text, not added: with an HResult of
                // -2146233088 the result is "PPD_GetFluidName error: -2000000-2146233088".
                li = "PPD_GetFluidName error: " + -2000000 + ex.HResult;
                return li;
            }
        }


        /// <summary>
        /// Returns the trimmed input with a single leading "#" guaranteed; Substring(0, 1) throws
        /// on an empty string, and a null argument throws before any trimming.
        /// </summary>
        private string Trim2(string a)
        {
            // li stands for local result
            string li;
            // The "#" test looks at the untrimmed first character, so " #AB" gets a second marker
            // and becomes "##AB", while "#AB " becomes "#AB".
            if ( a.Substring( 0, 1) != "#" ) li = "#" + a.Trim();
            else li = a.Trim() ;
            return li;
        } // Trim2


        /// <summary>
        /// Every unit-label field is reallocated here, so earlier arrays are replaced rather than
        /// merged; only indexes 0 to 7 and 9 are filled, leaving 8 and 10 null in every array.
        /// </summary>
        private void SetUpUnits(int i)
        {
            //  02/12/05 Added dUnits & vUnits caxes for fluid code 6.
            //  04/16/08 Added local tcxUnits() & stUnits() for SI, Eng, NIST-Std units.

            tUnits = new string[ 11 ];
            taUnits = new string[ 11 ];
            pUnits = new string[ 11 ];
            dUnits = new string[ 11 ];
            vUnits = new string[ 11 ];
            hUnits = new string[ 11 ];
            sUnits = new string[ 11 ];
            wUnits = new string[ 11 ];
            visUnits = new string[ 11 ];
            tcxUnits = new string[ 11 ];
            stUnits = new string[ 11 ];

            // The "2" fields hold a single label set of base SI units (K, Pa, J/kg and so on),
            // independent of the indexed tables below.
            tUnits2 = "K";
            taUnits2 = "K";
            pUnits2 = "Pa";
            dUnits2 = "kg/m^3";
            vUnits2 = "m^3/kg";
            hUnits2 = "J/kg";
            sUnits2 = "J/kg-K";
            wUnits2 = "m/s";
            visUnits2 = "Pa-s";
            tcxUnits2 = "W/m-K";
            stUnits2 = "N/m";

            // Index 0 uses Kelvin with MPa and kJ-based energy, with transport and surface tension
            // in micro- and milli-scaled SI labels.
            tUnits[ 0 ] = "K";
            taUnits[ 0 ] = "K";
            pUnits[ 0 ] = "MPa";
            dUnits[ 0 ] = "kg/m^3";
            vUnits[ 0 ] = "m^3/kg";
            hUnits[ 0 ] = "kJ/kg";
            sUnits[ 0 ] = "kJ/kg-K";
            wUnits[ 0 ] = "m/s";
            visUnits[ 0 ] = "uPa-s";
            tcxUnits[ 0 ] = "mW/m-K";
            stUnits[ 0 ] = "mN/m";

            // Index 5 matches index 0 except that the temperature label is Celsius; the absolute
            // temperature label stays Kelvin.
            tUnits[ 5 ] = "C";
            taUnits[ 5 ] = "K";
            pUnits[ 5 ] = "MPa";
            dUnits[ 5 ] = "kg/m^3";
            vUnits[ 5 ] = "m^3/kg";
            hUnits[ 5 ] = "kJ/kg";
            sUnits[ 5 ] = "kJ/kg-K";
            wUnits[ 5 ] = "m/s";
            visUnits[ 5 ] = "uPa-s";
            tcxUnits[ 5 ] = "mW/m-K";
            stUnits[ 5 ] = "mN/m";

            // Index 6 is the molar set: density, volume, enthalpy and entropy labels are per mole
            // and per cubic decimetre instead of per kilogram.
            tUnits[ 6 ] = "K";
            taUnits[ 6 ] = "K";
            pUnits[ 6 ] = "MPa";
            dUnits[ 6 ] = "mol/dm^3";
            vUnits[ 6 ] = "dm^3/mol";
            hUnits[ 6 ] = "J/mol";
            sUnits[ 6 ] = "J/mol-K";
            wUnits[ 6 ] = "m/s";
            visUnits[ 6 ] = "uPa-s";
            tcxUnits[ 6 ] = "mW/m-K";
            stUnits[ 6 ] = "mN/m";

            // Index 1 differs from index 0 in using kPa for pressure and unscaled W/m-K for
            // thermal conductivity.
            tUnits[ 1 ] = "K";
            taUnits[ 1 ] = "K";
            pUnits[ 1 ] = "kPa";
            dUnits[ 1 ] = "kg/m^3";
            vUnits[ 1 ] = "m^3/kg";
            hUnits[ 1 ] = "kJ/kg";
            sUnits[ 1 ] = "kJ/kg-K";
            wUnits[ 1 ] = "m/s";
            visUnits[ 1 ] = "uPa-s";
            tcxUnits[ 1 ] = "W/m-K";
            stUnits[ 1 ] = "mN/m";

            // Index 2 uses gram and centimetre based labels, including cm/s for speed and dyn/cm
            // for surface tension.
            tUnits[ 2 ] = "K";
            taUnits[ 2 ] = "K";
            pUnits[ 2 ] = "MPa";
            dUnits[ 2 ] = "g/cm^3";
            vUnits[ 2 ] = "cm^3/g";
            hUnits[ 2 ] = "J/g";
            sUnits[ 2 ] = "J/g-K";
            wUnits[ 2 ] = "cm/s";
            visUnits[ 2 ] = "uPa-s";
            tcxUnits[ 2 ] = "mW/m-K";
            stUnits[ 2 ] = "dyn/cm";

            // Index 3 is a pound-mass set with Fahrenheit and Rankine temperatures and psia
            // pressure.
            tUnits[ 3 ] = "F";
            taUnits[ 3 ] = "R";
            pUnits[ 3 ] = "psia";
            dUnits[ 3 ] = "lbm/ft^3";
            vUnits[ 3 ] = "ft^3/lbm";
            hUnits[ 3 ] = "Btu/lbm";
            sUnits[ 3 ] = "Btu/lbm-R";
            wUnits[ 3 ] = "ft/s";
            visUnits[ 3 ] = "lbm/ft-s";
            tcxUnits[ 3 ] = "Btu/h-ft-F";
            stUnits[ 3 ] = "lbf/ft";

            // Index 7 follows index 3 but puts density, volume, enthalpy and entropy on a
            // pound-mole basis.
            tUnits[ 7 ] = "F";
            taUnits[ 7 ] = "R";
            pUnits[ 7 ] = "psia";
            dUnits[ 7 ] = "lbmol/ft^3";
            vUnits[ 7 ] = "ft^3/lbmol";
            hUnits[ 7 ] = "Btu/lbmol";
            sUnits[ 7 ] = "Btu/lbmol-R";
            wUnits[ 7 ] = "ft/s";
            visUnits[ 7 ] = "lbm/ft-s";
            tcxUnits[ 7 ] = "Btu/h-ft-F";
            stUnits[ 7 ] = "lbf/ft";

            // Index 4 combines Kelvin temperatures and psia pressure with gram-based density and
            // energy labels.
            tUnits[ 4 ] = "K";
            taUnits[ 4 ] = "K";
            pUnits[ 4 ] = "psia";
            dUnits[ 4 ] = "g/cm^3";
            vUnits[ 4 ] = "cm^3/g";
            hUnits[ 4 ] = "J/g";
            sUnits[ 4 ] = "J/g-K";
            wUnits[ 4 ] = "m/s";
            visUnits[ 4 ] = "uPa-s";
            tcxUnits[ 4 ] = "mW/m-K";
            stUnits[ 4 ] = "mN/m";

            // Index 9 uses Celsius, bar and centipoise; stUnits[9] is not assigned, so it stays
            // null while the other arrays have an entry at 9.
            tUnits[ 9 ] = "C";
            taUnits[ 9 ] = "K";
            pUnits[ 9 ] = "bar";
            dUnits[ 9 ] = "g/cm^3";
            vUnits[ 9 ] = "cm^3/g";
            hUnits[ 9 ] = "J/g";
            sUnits[ 9 ] = "J/g-K";
            wUnits[ 9 ] = "cm/s";
            visUnits[ 9 ] = "centipoise";
            tcxUnits[ 9 ] = "mW/m-K";

        } // SetUpUnits


        private object UnitConvert(double InputValue, string UnitType ,string sRef, string OldUnits, string NewUnits)
        {
            // Li is declared as object, so the double is boxed on return and arrives as a boxed
            // double when ConvertUnits hands it back as dynamic.
            object Li;

            if (      ! CAPPUtil.IsNumeric(  InputValue))
            {

                Li = InputValue;
            }
            else
            {
                if (string.IsNullOrEmpty( NewUnits))
                {
                    Li = InputValue;
                }
                else
                {
                    Li = InputValue;
                }
            }
            return Li ;
        }

        /// <summary>
        /// Converts a value of the quantity named by UnitType ("-P", "-T", ...) from the library's
        /// units into Units; a value that is not numeric comes back unchanged.
        /// </summary>
        private dynamic ConvertUnits(string UnitType, string Units, string FluidName, dynamic InputValue, dynamic Unused)
        {
            if (!CAPPUtil.IsNumeric(InputValue))
                return InputValue;
            // FluidName is passed as sRef and the class field psUnit as the old units, so the
            // source units come from object state set elsewhere, not from this call's arguments.
            return UnitConvert(Convert.ToDouble(InputValue), UnitType, FluidName, psUnit, Units);
        }


        //  lp stands for local path

        private void SetupDir(out string sFlPath)
        {
            string lp;
            // The path is taken from the process's current working directory at call time, so a
            // change of working directory changes the folder returned.
            lp = System.Environment.CurrentDirectory ;

            // Appending the separator only when absent avoids a doubled backslash; "C:\App" and
            // "C:\App\" both become "C:\App\FluidFiles\".
            if (!lp.EndsWith("\\"))
                lp += "\\";
            sFlPath = lp + "FluidFiles";
            // "FluidFiles" never ends with a backslash, so this check always appends one and the
            // returned path always ends with a separator.
            if (!sFlPath.EndsWith("\\"))
                sFlPath = sFlPath + "\\";
        }


        /// <summary>
        /// Returns the latent heat as the difference of two library results at the temperature in
        /// Prop1; on any library failure the -1e35 sentinel is returned unchanged.
        /// </summary>
        private object LatentHeat(string FluidName, string InpCode,
                  string Units = "", object Prop1 = null, object Prop2 = null, double Prop3 = -1e35)
        {
            // Compute Latent Heat

            dynamic li = -1e35;
            // Both outputs start at the same sentinel as the result, so an unset value is
            // recognizable if a call returns without writing it.
            double x1 = -1e35;
            double x2 = -1e35;
            string sInpCode;
            sInpCode = InpCode;

            // Prop1 and Prop2 are passed by reference, so whatever CalcProp leaves in Prop1 is the
            // value used as the temperature in the library calls below.
            CalcProp(FluidName, InpCode, ref sInpCode, Units, ref Prop1,
                    ref Prop2, Prop3 );

            InpCode = InpCode.ToUpper().Trim();

            // The && short-circuits, so h_D_T runs only when h_B_T returns a code below 1; casting
            // Prop1 to dynamic defers the overload choice to its runtime type.
            if (CASRDecl.h_B_T(FluidName, (dynamic)Prop1, ref x1) < 1
                && CASRDecl.h_D_T(FluidName, (dynamic)Prop1, ref x2) < 1)
            {
                // ierr is cleared only on this success path; when either call fails it keeps
                // whatever value it held before.
                ierr = 0;
                // The second result minus the first: x1 = 200 and x2 = 450 give 250, which is then
                // passed to ConvertUnits with the "-H" type and the caller's Units.
                li = x2 - x1;
                li = ConvertUnits("-H", Units, FluidName, li ,0);
            }

            // If either library call reports a code of 1 or more, li was never reassigned and the
            // caller gets -1e35.
            return li ;

        } // LatentHeat - property calculator

    }
}
