using System;

namespace CLApplib {

  public partial class CPhysPropCalculator {

    //
    private string GetPhaseInput(string sFluid, string InputCode, ref dynamic Prop1, ref dynamic Prop2,
    int iflag1, int iflag2, double q = -1e+35) {
      //'++ Purpose: Determines input codes and checks for proper inputs.
      // Calculates state variables from one or two known state variables.
      double dblV = -1e+35;
      // Every state variable starts at -1e+35, which this file uses as "not set". The quality
      // tests below round q against that same value to tell whether a quality was given.
      double dblE = -1e+35;
      double dblH = -1e+35;
      double dblP = -1e+35;
      double dblS = -1e+35;
      double dblT = -1e+35;
      string sLast = "";
      string sVar1 = "";
      string sVar2 = "";
      string sOut = ""; string sOutput = "";

      // The code is upper-cased and trimmed before any match, so lower-case or padded codes reach
      // the same branches. Codes that name a fixed calculation return at once, and the state
      // values are then never read.
      sOut = InputCode.ToUpper().Trim();
      if (IsCodeDefault(sOut, out sOutput))
        return sOutput;

      //'++ Turns the inputs into variable names and check inputs for proper phase.
      sVar1 = sOut.Substring(0, 1);
      sVar2 = "";
      if (sOut.Length == 2)
        sVar2 = sOut.Substring(1, 1);
      if (sOut.Length == 3) {
        sLast = sOut.Substring(sOut.Length - 1);
        if (sLast == "&" || sLast == "<" || sLast == ">")
          sVar2 = sOut.Substring(1, 1);
      }
      // For TP and PT the second letter always becomes the second variable, even though the length
      // checks above may not have set one.
      if (sOut.Substring(0, 2) == "TP" || sOut.Substring(0, 2) == "PT") {
        sVar2 = sOut.Substring(1, 1);       //'++ 2nd variable
      }

      //Prop 1 Inputs.MATCH Case sVar1
      if (sVar1 == "T") {
        dblT = Prop1;
        if (!boCheckFlag(iflag1))    // '++ related with to ppPROP1_MISSING
          return sOutput;
      } else if (sVar1 == "P") {
        dblP = Prop1;
        if (!boCheckFlag(iflag1))
          return sOutput;
      } else if (sVar1 == "D") {
        // Density is turned into specific volume, and the code gets a V, so later matching treats
        // D inputs as V inputs. For example, D = 800 gives dblV = 0.00125. This happens only for
        // two-letter codes with a nonzero density.
        if (Prop1 != 0 && sOut.Length == 2) {
          dblV = 1 / Prop1;
          sOut = CAPPUtil.Mid(sOut, 1, Convert.ToChar("V"));
        }
        if (!boCheckFlag(iflag1))
          return sOutput;
      } else if (sVar1 == "V") {
        dblV = Prop1;
        if (!boCheckFlag(iflag1))
          return sOutput;
      } else if (sVar1 == "E") {
        dblE = Prop1;
        if (!boCheckFlag(iflag1))
          return sOutput;
      } else if (sVar1 == "H") {
        dblH = Prop1;
        if (!boCheckFlag(iflag1))
          return sOutput;
      } else if (sVar1 == "S") {
        dblS = Prop1;
        if (!boCheckFlag(iflag1))
          return sOutput;
      } else if (sVar1 == "Q") {
        q = Prop1;
        if (!boCheckFlag(iflag1))
          return sOutput;
      }   // '++ end of MATCH Case sVar1

      //Prop 2 Inputs .MATCH Case sVar2
      if (sVar2 == "T") {
        dblT = Prop2;
        if (!boCheckFlag(iflag2))
          return sOutput;
      } else if (sVar2 == "P") {
        dblP = Prop2;
        if (!boCheckFlag(iflag2))
          return sOutput;
      } else if (sVar2 == "D") {
        if (Prop2 != 0 && sOut.Length == 2) {
          dblV = 1 / Prop2;
          sOut = CAPPUtil.Mid(sOut, 1, Convert.ToChar("V"));
        }
        if (!boCheckFlag(iflag2))
          return sOutput;
      } else if (sVar2 == "V") {
        dblV = Prop2;
        if (!boCheckFlag(iflag2))
          return sOutput;
      } else if (sVar2 == "E") {
        dblE = Prop2;
        if (!boCheckFlag(iflag2))
          return sOutput;
      } else if (sVar2 == "H") {
        dblH = Prop2;
        if (!boCheckFlag(iflag2))
          return sOutput;
      } else if (sVar2 == "S") {
        dblS = Prop2;
        if (!boCheckFlag(iflag2))
          return sOutput;
      } else if (sVar2 == "Q") {
        q = Prop2;
        if (!boCheckFlag(iflag2))
          return sOutput;
      }  // '++ End of MATCH Case sVar2

      //' Checks for valid temperature input.
      if (sVar1 == "T" | sVar2 == "T") {
        // A temperature of zero or below stops the call with an empty result and sets the message.
        if (dblT <= 0) {
          herr = Trim2("Input temperature is zero");
          return sOutput;
        }
      }


      // Phase is 1 only when the second letter is L. Every other code, including TV and TP, leaves
      // it at 2.
      phase = 2;        // '++ Default phase is 2-phase.
      if (sOut.Length > 1) {   // '++ Checks for the Phase code.
        if (sOut.Substring(1, 1).ToUpper() == "L")
          phase = 1;
      }

      //MATCH Case sOut  '++ Tests for basic input codes and phases.
      if (sOut == "TL" | sOut == "TLIQ" | sOut == "TBUB")
        sOutput = "B_T";
      else if (sOut == "TV" | sOut == "TVAP" | sOut == "TDEW")
        sOutput = "D_T";
      else if (sOut == "PL" | sOut == "PLIQ" | sOut == "PBUB")
        sOutput = "B_P";
      else if (sOut == "PV" | sOut == "PVAP" | sOut == "PDEW")
        sOutput = "D_P";
      else if (sOut == "TP" | sOut == "PT") {     //'++ TX or PX calc added
        //'++ Tests for state with Quality.
        if (Math.Round((q / -1e+35) - 1, 6) == 0)   // CDbl
          return sOutput;
        // Rounding to 6 decimals takes any q within about 5e-7 of 0 or 1 as the bubble or dew
        // point. For example, q = 0.0000004 gives B_T.
        if (Math.Round(q, 6) == 0)     //'++ Bubble pt.
          sOutput = "B_T";
        else if (Math.Round(q - 1, 6) == 0)          // '++ Dew pt.
          sOutput = "D_T";
        else if (q > 0 && q < 1) {       //'++ TX or PX
          sOutput = "TX";
          // Prop2 is passed by ref, so the caller now sees the quality in place of its second
          // input.
          Prop2 = q;
        } else if (q < 0) {           //  '++ T and P which are out of Q bounds
          // A return value below 1 is read as success, and dblV then holds the specific volume. Exactly 1
          // sends the state to the saturation check below.
          if (CASRDecl.v_L_Tp(sFluid, dblT, dblP, ref dblV) < 1) {   //' Determines the phase.
            Prop2 = dblV;         // 'Density
            sOutput = "L_TV";
          } else if (CASRDecl.v_L_Tp(sFluid, dblT, dblP, ref dblV) == 1) {
            if (CASRDecl.v_B_T(sFluid, dblT, ref dblV) < 1) {
              sOutput = "B_T";  // '++ dblV = psat
              // After the saturation branch, Prop2 holds the sentinel so no stale density is
              // passed on.
              Prop2 = -1e+35;   // '++ Clears Prop2.
            } else
              return sOutput;   // out of VLE regime
          }       //' L_TP
          else
            return sOutput;
        } else if (q > 1) {              // '++ T and P which are out of Q bounds
          if (CASRDecl.v_V_Tp(sFluid, dblT, dblP, ref dblV) < 1) {   //' Determines the phase.
            Prop2 = dblV;              //'Density
            sOutput = "V_TV";
          } else
            return sOutput;
        }
      }    //'++ End If (Stt)
      else {
        // TH codes are resolved wholly by TH_Status. It may rewrite both props, and its result is
        // returned without the checks below.
        if (sOut.Substring(0, 2).ToUpper() == "TH") {
          sOutput = CFluidStatus.TH_Status(sFluid, dblT, dblH, ref Prop1, ref Prop2);
          return sOutput;
        }
        if (sOut == "TQ" || sOut == "QT") {
          //'++ Tests for state with Quality.
          if (Math.Round((q / -1e+35) - 1, 6) == 0)
            return sOutput;          // 'CDbl
          if (Math.Round(q, 6) == 0)
            sOutput = "B_T";                       //'++ Bubble pt.
          if (Math.Round(q - 1, 6) == 0)
            sOutput = "D_T";                       //'++ Dew pt.
          if (q > 0 && q < 1)
            sOutput = "TX";
          if (q < 0) {   // '++ T and P which are out of Q bounds
            if (CASRDecl.v_L_Tp(sFluid, dblT, dblP, ref dblV) < 1) {    //' Determines the phase.
              Prop2 = dblV;                        // 'Density
              sOutput = "L_TV";
            } else
              return sOutput;
          }       //' L_TP
          if (q > 1) {              // ' T and P which are out of Q bounds
            if (CASRDecl.v_V_Tp(sFluid, dblT, dblP, ref dblV) < 1) {    //' Determines the phase.
              Prop2 = dblV;                         // 'Density
              sOutput = "V_TV";
            } else
              return sOutput;
          }     // '++ V_TP
        }        //'++ End IF (Stq)
        else {
          //'++ Tests for ph and ps calc codes.
          if (sOut == "PH" || sOut == "HP") {
            // PH and HP are resolved the same way by PH_Status.
            sOutput = CFluidStatus.PH_Status(sFluid, dblP, dblH, ref Prop1, ref Prop2);
            return sOutput;
          }
          if (sOut == "PQ" || sOut == "QP") {
            //'++ Tests for state with Quality.
            if (Math.Round(q, 6) == 0)
              sOutput = "B_P";                       //'++ Bubble pt.
            // The tests are independent ifs, so a q within rounding of 0 or 1 keeps B_P or D_P.
            // The else branch then returns that code at once.
            if (Math.Round(q - 1, 6) == 0)
              sOutput = "D_P";                        //'++ Dew pt.
            if (q > 0 && q < 1)
              sOutput = "PX";
            else
              return sOutput;
          }
        }         //'++ End IF Stq
      }           // '++ End IF Stt
      return sOutput;
      //--  End GetPhaseInput
    }

    //******************************************************
    private bool IsCodeDefault(string InpProp, out string OutProp) {
      //'++ Purpose: Sets codes that can not be overriden.
      //---  Called by: GetPhaseInput
      //-----   Calls:    None
      //---START DECLARATION SECTION
      bool rc = false;
      //---END DECLARATION SECTION
      if (InpProp.Substring(0, 1) == "_")
        InpProp = InpProp.Substring(1);
      // A leading underscore is stripped first, so "_B_T" and "B_T" are treated alike.
      InpProp = InpProp.ToUpper();
      if (InpProp == "B_T" | InpProp == "D_T" | InpProp == "C_T") {
        OutProp = InpProp;
        rc = true;
        return rc;
      } else if (InpProp == "B_P" | InpProp == "D_P" | InpProp == "C_P") {
        OutProp = InpProp;
        rc = true;
        return rc;
      } else if (InpProp == "V_TV" | InpProp == "L_TV") {
        OutProp = InpProp;
        rc = true;
        return rc;
      } else if (InpProp == "V_PV" | InpProp == "L_PV") {
        OutProp = InpProp;
        rc = true;
        return rc;
      } else if (InpProp == "TX" | InpProp == "PX") {
        OutProp = InpProp;
        rc = true;
        return rc;
      } else if (InpProp == "V_TP" | InpProp == "L_TP") {
        OutProp = InpProp;
        rc = true;
        return rc;
      } else if (InpProp == "V_PS" | InpProp == "L_PS") {
        OutProp = InpProp;
        rc = true;
        return rc;
      } else if (InpProp == "V_HS" | InpProp == "L_HS") {
        OutProp = InpProp;
        rc = true;
        return rc;
      } else if (InpProp == "V_HP" | InpProp == "L_HP") {
        OutProp = InpProp;
        rc = true;
        return rc;
      } else {
        // An unmatched code gives an empty OutProp. GetPhaseInput keeps that as its starting
        // result, so any early return yields "".
        OutProp = "";
        return rc;
      }
    }

    //******************************************************
    private bool boCheckFlag(int iflag) {
      //    '++ Purpose: Checks for missing inputs.
      //    '---  Called by: Function GetPhaseInput
      //    '-----   Calls:    None
      bool rc = true;

      // Any flag of 1 or more counts as missing. It sets ierr and herr as side effects on the
      // calculator.
      if (iflag >= 1) {          // ' related with to ppPROP1_MISSING
        ierr = 1;
        herr = Trim2("First property missing");
        rc = false;
      }
      return rc;
      //--  End boCheckFlag
    }

    //******************************************************
    public float GetQuality_GivenHP(
        float flH,
        float flP,
        ref string sMsg
        ) {
      double dblK;
      // The quality keeps the -1e+35 sentinel unless a step below assigns it. That way zero latent
      // heat and caught exceptions return a value that cannot be a real quality.
      float flQuality = -1e+35f;
      float flH_Liquid = -1e+35f;
      float flH_Vapor = -1e+35f;
      string strH = "";
      string strErrSource = "GetQuality_GivenHP";

      try {
        // These are the saturated liquid and vapour enthalpies at the given pressure. Both sit on
        // the same bracket that flH is tested against.
        flH_Liquid = GetPhysProp(CPhysPropCalculator.ppProperty.ppENTHALPY_LIQUID,
          -1e+35f, flP, flQuality, 1, ref strH);
        flH_Vapor = GetPhysProp(CPhysPropCalculator.ppProperty.ppENTHALPY_VAPOR,
          -1e+35f, flP, flQuality, 1, ref strH);
        // Zero or negative latent heat is checked before the clamping, so a degenerate pressure
        // reports W004 and never a phase warning.
        if (flH_Vapor - flH_Liquid <= 0) {
          sMsg = "W004_GetQuality_GivenHP: the calculated latent heat (Hv-Hl) is 0!";
          return flQuality;
        }
        // An enthalpy below saturated liquid is clamped to quality 0 and not extrapolated, and
        // sMsg carries the warning.
        if (flH < flH_Liquid) {        // subcooled liquid
          flQuality = 0;
          sMsg = "W002_2Phase fluid: subcooled liquid";
          return flQuality;
        }
        // An enthalpy above saturated vapour is clamped to quality 1 in the same way.
        if (flH > flH_Vapor) {       // Superheated vapor
          flQuality = 1;
          sMsg = "W003_2Phase fluid: superheated vapor";
          return flQuality;
        }

        // Only enthalpies inside the saturation bracket reach this call. The fluid always comes
        // from pintFluid[1].
        dblK = PPD_GetQ_PH(CAPPLIB_Decl.pintFluid[1], flP, flH);
        flQuality = Convert.ToSingle(dblK);
        return flQuality;
      } catch {
        // Errors are reported through CheckForError and not rethrown, so callers get the value
        // held when the exception occurred.
        CAPPLIB_Decl.CheckForError(CAPPLIB_Decl.ErrorMessage, strErrSource);
        return flQuality;
      }
    }
  }
}
