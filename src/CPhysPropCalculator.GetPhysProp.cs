using System;

namespace CLApplib
{
    public partial class CPhysPropCalculator
    {

        #region "Get Fluid State"
        /// <summary>
        /// Classifies the state from temperature (C) and pressure (bar) for the fluid on side 1.
        /// Both must be supplied, and -1e+35 marks a value as not supplied. Liquid or vapor is
        /// returned before the inputs are checked, whenever one phase has no density at this
        /// temperature.
        /// </summary>
        public ppFluidState GetFluidState(float flT, float flP)
        {
            ppFluidState result = ppFluidState.ppNotAppliable;
            //Right now, this is not able to check for non-condensable gases.

            float flRelTolerance = 0.00001f;
            bool blnT = true;
            bool blnP = true;
            bool blnZeotropic = true;
            float flPSat = -1e+35f;
            float flPSatG = -1e+35f;
            float flRhoL = -1e+35f;
            //Will get density of liquid to verify it's not saturated vapor

            float flRhoV = -1e+35f;
            //Will get density of vapor to verify it's not saturated liquid

            float flGlide = -1e+35f;
            //Will get glide in order to verify if it is zeotropic
            string sUnit = "";

            try
            {

                // Liquid density at quality 0. A non-positive value means no liquid can exist at
                // this temperature, so the fluid can only be vapor.
                flRhoL = this.GetPhysProp(ppProperty.ppDENSITY_LIQUID, flT, -1e+35f, 0, 1, ref sUnit);

                if (flRhoL <= 0.0f)
                {
                    result = ppFluidState.ppVapor;
                    return result;
                }
                // Vapor density at quality 1. A non-positive value rules out a vapor phase, so the
                // fluid is reported as liquid.
                flRhoV = this.GetPhysProp(ppProperty.ppDENSITY_VAPOR, flT, -1e+35f, 1, 1, ref sUnit);

                if (flRhoV <= 0.0f)
                {
                    result = ppFluidState.ppLiquid;
                    return result;
                }

                //Check which parameters have been passed by user.
                if (Math.Round(flT / -1e+35f - 1f, 6) == 0)
                    blnT = false;
                // -1e+35 is the "not supplied" marker. Dividing by it and subtracting 1 gives 0
                // only for that marker, so any real temperature or pressure passes this test.
                if (Math.Round(flP / -1e+35f - 1f, 6) == 0)
                    blnP = false;
                // Both temperature and pressure are needed to compare against saturation. Without
                // either of them the state cannot be decided.
                if (!(blnT && blnP))
                {
                    result = ppFluidState.ppNotAppliable;
                    return result;
                }

                flPSat = this.GetPhysProp(ppProperty.ppSATURATION_PRESSURE, flT, -1e+35f, 0, 1, ref sUnit);
                //this is bubble point pressure P(T)
                flPSatG = this.GetPhysProp(ppProperty.ppSATURATION_PRESSURE, flT, -1e+35f, 1, 1, ref sUnit);
                //this is dew point pressure P(T)
                flGlide = this.GetPhysProp(ppProperty.ppGLIDE, flT, -1e+35f, -1e+35f, 1, ref sUnit);
                //Calc glide only to check if it is a pure component
                flGlide = this.GetPhysProp(ppProperty.ppGLIDE, flT, flP, -1e+35f, 1, ref sUnit);
                //Calc glide at current conditions to determine the state of the fluid.
                //In case there is glide - fluid is zeotropic
                blnZeotropic = !(flGlide <= 0.0f);
                // A positive glide means the fluid is zeotropic. Bubble and dew pressures then
                // differ, and every pressure between them is two-phase.
                if (blnZeotropic)
                {
                    // The relative tolerance is 1e-5. With a bubble pressure of 10 bar, anything
                    // above 10.0001 bar counts as subcooled liquid.
                    if (flP > flPSat * (1 + flRelTolerance))
                    {
                        result = ppFluidState.ppSubcooledLiquid;
                        return result;
                    }
                    else if ((flP <= flPSat * (1 + flRelTolerance)) && (flP >= flPSatG * (1 - flRelTolerance)))
                    {
                        // The band runs from the dew pressure minus 0.001% up to the bubble
                        // pressure plus 0.001%, with both ends included.
                        result = ppFluidState.ppLiquidVaporMixture;
                        return result;
                    }
                    else
                    {
                        result = ppFluidState.ppSuperheatedVapor;
                        return result;
                    }
                }
                else if (flP > flPSat * (1 + flRelTolerance))
                {
                    // For a pure fluid, bubble and dew pressure coincide, so only the bubble
                    // pressure is compared.
                    result = ppFluidState.ppSubcooledLiquid;
                }
                else if (Math.Abs((flP - flPSat) / flPSat) <= flRelTolerance)
                {
                    // A pure fluid is reported as saturated only when the pressure lies within
                    // 0.001% of the saturation pressure. Lower pressures are superheated vapor.
                    result = ppFluidState.ppSaturated;
                }
                else
                {
                    result = ppFluidState.ppSuperheatedVapor;
                }
                return result;
            }

            catch
            {
                // On any exception the state set so far is returned, which is ppNotAppliable
                // unless a branch had already assigned it.
                CAPPLIB_Decl.CheckForError(CAPPLIB_Decl.ErrorMessage, "GetFluidState");
                return result;
            }
        }

        /// <summary>
        /// Fills every property from the same T, P, quality and side, one call per property in the
        /// order shown. If an exception escapes, the fields filled so far are kept and the others
        /// keep their defaults.
        /// </summary>
        public CPhysPropResult GetAllPhysProp(ref float sngT, ref float sngP, ref float sngX, ref short iSIDE)
        {
            string sUnit = "";
            CPhysPropResult GetAllPhysProp = new CPhysPropResult();

            try
            {
                //calls GetPhysProp for each property
                //Fill structure of CPhysProp with results
                //Return structure with properties calculated
                GetAllPhysProp.set_SaturationPressure(this.GetPhysProp(ppProperty.ppSATURATION_PRESSURE, sngT, sngP, sngX, iSIDE, ref sUnit));
                GetAllPhysProp.set_SaturationTemperature(this.GetPhysProp(ppProperty.ppSATURATION_TEMPERATURE, sngT, sngP, sngX, iSIDE, ref sUnit));
                GetAllPhysProp.set_CriticalPressure(this.GetPhysProp(ppProperty.ppCRITICAL_PRESSURE, sngT, sngP, sngX, iSIDE, ref sUnit));
                GetAllPhysProp.set_CriticalTemperature(this.GetPhysProp(ppProperty.ppCRITICAL_TEMPERATURE, sngT, sngP, sngX, iSIDE, ref sUnit));
                GetAllPhysProp.set_FreezingPoint(this.GetPhysProp(ppProperty.ppFREEZING_POINT, sngT, sngP, sngX, iSIDE, ref sUnit));
                GetAllPhysProp.set_Glide(this.GetPhysProp(ppProperty.ppGLIDE, sngT, sngP, sngX, iSIDE, ref sUnit));
                GetAllPhysProp.set_LatentHeat(this.GetPhysProp(ppProperty.ppLATENT_HEAT, sngT, sngP, sngX, iSIDE, ref sUnit));
                GetAllPhysProp.set_MolecularWeight(this.GetPhysProp(ppProperty.ppMOLECULAR_WEIGHT, sngT, sngP, sngX, iSIDE, ref sUnit));
                GetAllPhysProp.set_SurfaceTension(this.GetPhysProp(ppProperty.ppSURFACE_TENSION, sngT, sngP, sngX, iSIDE, ref sUnit));
                GetAllPhysProp.set_DensityLiquid(this.GetPhysProp(ppProperty.ppDENSITY_LIQUID, sngT, sngP, sngX, iSIDE, ref sUnit));
                GetAllPhysProp.set_DensityVapor(this.GetPhysProp(ppProperty.ppDENSITY_VAPOR, sngT, sngP, sngX, iSIDE, ref sUnit));
                GetAllPhysProp.set_EnthalpyLiquid(this.GetPhysProp(ppProperty.ppENTHALPY_LIQUID, sngT, sngP, sngX, iSIDE, ref sUnit));
                GetAllPhysProp.set_EnthalpyVapor(this.GetPhysProp(ppProperty.ppENTHALPY_VAPOR, sngT, sngP, sngX, iSIDE, ref sUnit));
                GetAllPhysProp.set_EntropyLiquid(this.GetPhysProp(ppProperty.ppENTROPY_LIQUID, sngT, sngP, sngX, iSIDE, ref sUnit));
                GetAllPhysProp.set_EntropyVapor(this.GetPhysProp(ppProperty.ppENTROPY_VAPOR, sngT, sngP, sngX, iSIDE, ref sUnit));
                GetAllPhysProp.set_SpecificHeatLiquid(this.GetPhysProp(ppProperty.ppSPECIFIC_HEAT_LIQUID, sngT, sngP, sngX, iSIDE, ref sUnit));
                GetAllPhysProp.set_SpecificHeatVapor(this.GetPhysProp(ppProperty.ppSPECIFIC_HEAT_VAPOR, sngT, sngP, sngX, iSIDE, ref sUnit));
                GetAllPhysProp.set_ThermalConductivityLiquid(this.GetPhysProp(ppProperty.ppTHERMAL_CONDUCTIVITY_LIQUID, sngT, sngP, sngX, iSIDE, ref sUnit));
                GetAllPhysProp.set_ThermalConductivityVapor(this.GetPhysProp(ppProperty.ppTHERMAL_CONDUCTIVITY_VAPOR, sngT, sngP, sngX, iSIDE, ref sUnit));
                GetAllPhysProp.set_ViscosityLiquid(this.GetPhysProp(ppProperty.ppVISCOSITY_LIQUID, sngT, sngP, sngX, iSIDE, ref sUnit));
                GetAllPhysProp.set_ViscosityVapor(this.GetPhysProp(ppProperty.ppVISCOSITY_VAPOR, sngT, sngP, sngX, iSIDE, ref sUnit));
                return GetAllPhysProp;
            }

            catch
            {
                return GetAllPhysProp;
            }
        }

        public float GetPhysProp(ppProperty ePhysProp, double dblT, double dblP, double dblX, short shSIDE, ref string sUnit)
        {
            // -1e+35 is the value returned when the calculation throws.
            float GetPhysProp = Convert.ToSingle(-1e+35);
            string psMsg = "GetPhysProp";

            int iPhysProp = (int)ePhysProp;
            try
            {
                sUnit = "";

                // shSIDE indexes both the concentration table and the fluid table. The same side
                // must therefore exist in both arrays.
                GetPhysProp = Convert.ToSingle((PhysPropDirect(ref dblT, ref dblP, ref dblX, ref CAPPLIB_Decl.pdblConc[shSIDE], ref CAPPLIB_Decl.pintFluid[shSIDE], ref iPhysProp)));
                // The unit is looked up only after a successful calculation. On failure sUnit
                // stays empty.
                sUnit = CAPPLIB_Decl.GetPhysPropUnit(ePhysProp);
                return GetPhysProp;
            }

            catch
            {
                CAPPLIB_Decl.CheckForError(CAPPLIB_Decl.ErrorMessage, psMsg);
                return GetPhysProp;
            }
        }

        /// <summary>
        /// Selects a solver from whichever two of T, P and quality are valid, then returns the
        /// property in C and bar based units. Negative values of the form -99999x are error codes,
        /// not properties.
        /// </summary>
        public double PhysPropDirect(ref double dblTemperature, ref double dblPressure, ref double dblQuality, ref double dblConc, ref int iFluidNo, ref int iPhysQuantity)
        {
            //Inputs:   double dblTemperature   : in C
            //          double dblPressure      : in bar
            //          double dblQuality       : dimensionless [0-1]
            //          double dblConc          : in mass percentage [%]
            //          int iFluidNo            : see fluid list (Global var) in CAppLib for CAS numbers of fluids.NET
            //          int iPhysQuantity       : see PP_Quantity (Global var) for ID

            // returns : double PhysPropDirect
            //            -999999#: for Internal or unknown error
            //            -999998#: for quality-only calling
            //            fluid property: if no problem with function


            double PhysPropDirect = -1e+35;
            bool blnTQ = false, blnTP = false, blnPQ = false, blnT = false, blnQ = false, blnP = false;
            bool blnIsMixPhase = false;
            //This is an indicator if the fluid is a pure component or not.
            //If it is an organic mixture then we treat it VERY different in case
            //that the fluid is a superheated gas.
            //this is true, if name has an '.mix' extension
            int iValidInputCount = 0;

            dynamic dblInput1 = -1e+35;
            double dblTK = -1e+35, dblPBAR = -1e+35, dblQ = -1e+35;
            double dblX = -1e+35, dblY = -1e+35, dblZ = -1e+35;
            string sFluidName = "";
            string psInput1 = "";
            string psConv = psUnit;
            string psMsg = "PhysPropDirect";

            try
            {

                ////get the fluid name
                sFluidName = PPD_GetFluidName(iFluidNo);

                // The name lookup signals an unknown fluid number with the text "-999996". That
                // code is passed straight back to the caller.
                if (sFluidName == Convert.ToString(-999996L))
                {
                    PhysPropDirect = -999996.0d;
                    return PhysPropDirect;
                }

                ////if property has an extension '.mix' it will be treated differently. It is
                ////a zeotropic mixture of organics that may be present as a SINGLE PHASE
                if (sFluidName.ToUpper().EndsWith(".MIX"))
                {
                    // A ".MIX" name marks a zeotropic organic mixture. Such a mixture may be a
                    // single phase, so it follows a separate path when superheated.
                    blnIsMixPhase = true;
                    ComponentCount = 999L;//expected number of components

                    // The suffix is stripped so that the property routines receive the bare fluid
                    // name.
                    sFluidName = sFluidName.Substring(0, sFluidName.Length - ".MIX".Length);
                    //remove the extension from the property
                }
                else
                    ComponentCount = 1L;//expected number of components
                // Any temperature at or above absolute zero, expressed in C, counts as a supplied
                // input.
                if (dblTemperature >= -CelsiusToKelvinOffset)
                {
                    blnT = true;
                    iValidInputCount = iValidInputCount + 1;
                }

                // Only a strictly positive pressure counts as supplied. Zero and negative values
                // are treated as absent.
                if (dblPressure > 0.0d)
                {
                    blnP = true;
                    iValidInputCount = iValidInputCount + 1;
                }

                if (dblQuality >= 0 && dblQuality <= 1)
                {
                    blnQ = true;
                    iValidInputCount = iValidInputCount + 1;
                }

                // Nothing usable was supplied, so the internal or unknown error code is returned.
                if (iValidInputCount == 0)
                {
                    PhysPropDirect = -999999.0d;
                    return PhysPropDirect;
                }

                ////Check if specified fluid is a secondary fluid
                if (PPD_SecondaryFluidCheck(iFluidNo) == 1L)
                {
                    // Secondary fluids are handled before the single-input defaulting below. They
                    // use temperature, pressure and concentration directly and ignore quality.
                    PhysPropDirect = PPD_SecondaryFluidProperty(iFluidNo, dblTemperature, dblPressure, dblConc, iPhysQuantity);
                    return PhysPropDirect;
                }

                // A lone quality cannot fix a state, so it is rejected with -999998. A lone
                // temperature or pressure is paired with quality 0, the saturated liquid, for pure
                // fluids. Mixtures keep whatever quality was passed.
                if (iValidInputCount == 1)
                {
                    if (blnQ == true)
                    {
                        PhysPropDirect = -999998.0;
                        return PhysPropDirect;
                    }
                    else if (blnIsMixPhase == false)
                        dblQuality = 0;

                    blnQ = true;
                    iValidInputCount = 2;
                }

                //Check if conditions qualify for a P-T flash
                if (iValidInputCount == 3)
                {
                    // Three inputs over-determine the state, so one is dropped. If pressure or
                    // temperature is the quantity being asked for, that input goes. Otherwise
                    // quality goes, which forces a P-T flash.
                    if (iPhysQuantity == (int)ppProperty.ppPRESSURE)
                    {
                        dblPBAR = -1e+35;
                        blnP = false;
                        iValidInputCount = 2;
                    }
                    else if (iPhysQuantity == (int)ppProperty.ppTEMPERATURE)
                    {
                        dblTK = -1e+35;
                        blnT = false;
                        iValidInputCount = 2;
                    }
                    else
                    {
                        dblQ = -1e+35;
                        blnQ = false;
                        iValidInputCount = 2;
                    }
                }

                if (blnT == true)
                {
                    // The solvers take Kelvin, and dblTK is used only after this conversion.
                    dblTK = dblTemperature + CelsiusToKelvinOffset;
                }

                if (blnP == true)
                {
                    dblPBAR = dblPressure;
                }

                if (blnQ == true)
                {
                    // Real qualities are rounded to 6 decimals to steady convergence in repeated
                    // heat-exchanger calls. The not-supplied marker is passed through unchanged.
                    if (Math.Round(dblQuality / -1e+35 - 1, 6) != 0)
                    {
                        //conditioning for rounding off a value
                        dblQ = Math.Round(dblQuality, 6);
                    }
                    else
                    {
                        dblQ = dblQuality;
                    }

                }

                //compile TQ input string
                if (blnT == true & blnQ == true)
                {
                    // Exactly two flags are true at this point, so only one of the three pairings
                    // applies. dblX holds the first variable of the pair and dblY holds the
                    // second.
                    blnTQ = true;
                    psInput1 = "TQ";
                    dblX = dblTK;
                    dblY = dblQ;
                }

                //compile TP input string
                if (blnT == true & blnP == true)
                {
                    blnTP = true;
                    psInput1 = "TP";
                    dblX = dblTK;
                    dblY = dblPBAR;
                }

                //compile PQ input string
                if (blnP == true & blnQ == true)
                {
                    blnPQ = true;
                    psInput1 = "PQ";
                    dblX = dblPBAR;
                    dblY = dblQ;
                }

                switch (iPhysQuantity)
                {
                    case (int)ppProperty.ppMOLECULAR_WEIGHT: //Molecular Weight
                        {
                            // The molar mass comes back in kg/mol. Multiplying by 1000 gives
                            // g/mol, so 0.018 becomes 18.
                            dblInput1 = MolarMass(sFluidName, "", "", null, null, -1e+35);
                            if (CAPPUtil.IsNumeric(dblInput1))
                                PhysPropDirect = dblInput1 * 1000;
                            //molar mass kg/mol * 1000 = g/mol
                            ierr = 0L;
                            return PhysPropDirect;
                        }

                    case (int)ppProperty.ppCRITICAL_PRESSURE: //Critical Pressure
                        {
                            dblInput1 = Pressure(sFluidName, "crit", psConv, null, null, -1e+35);
                            if (CAPPUtil.IsNumeric(dblInput1))
                                PhysPropDirect = dblInput1;

                            ierr = 0L;
                            return PhysPropDirect;
                        }

                    case (int)ppProperty.ppCRITICAL_TEMPERATURE: //Critical Temperature
                        {
                            // The critical temperature is returned in K and converted to C below.
                            // A non-numeric result leaves the -1e+35 default in place.
                            dblInput1 = Temperature(sFluidName, "crit", psConv, null, null, -1e+35);
                            if (CAPPUtil.IsNumeric(dblInput1))
                                PhysPropDirect = dblInput1 - CelsiusToKelvinOffset;

                            ierr = 0L;
                            return PhysPropDirect;
                        }

                    case (int)ppProperty.ppFREEZING_POINT: // freezing point
                        {
                            PhysPropDirect = dblInput1;
                            ierr = 0L;
                            return PhysPropDirect;
                        }

                    default:
                        {
                            if (blnQ == true)
                            {
                                if (blnP == true)
                                { //P-Q
                                    // When the requested quantity is the pressure that was itself
                                    // supplied, the input is returned unchanged.
                                    if (iPhysQuantity == (int)ppProperty.ppPRESSURE)
                                    {
                                        PhysPropDirect = dblX;
                                        return PhysPropDirect;
                                    }
                                    else
                                    {
                                        if (!blnIsMixPhase)
                                        { //A Pure fluid... goto cprp PQ flash algorithm
                                            // For a pure fluid, pressure and quality fix the
                                            // saturation temperature. The problem is therefore
                                            // recast as T-Q, with quality kept in dblY.
                                            dblTK = Temperature(sFluidName, "PQ", psConv, dblX, dblY, -1e+35);
                                            blnPQ = false;
                                            blnTQ = true;
                                            dblX = dblTK;
                                            psInput1 = "TQ";
                                            PhysPropDirect = Convert.ToSingle(GetPhysicalProperty(iPhysQuantity, sFluidName, psInput1, psConv, dblX, dblY));

                                        }
                                        else
                                        {// A Mixture .MIX... goto RefProps translator and call _MIX functions
                                            // Mixtures keep the P-Q pair, because bubble and dew
                                            // temperatures differ at a given pressure.
                                            PhysPropDirect = Convert.ToSingle(PPD_Mixture_PQ(iPhysQuantity, sFluidName, psInput1, psConv, dblX, dblY));
                                        }

                                    }

                                }
                                else
                                {
                                    //T-Q or (Q-T assumption)
                                    PhysPropDirect = Convert.ToSingle(GetPhysicalProperty(iPhysQuantity, sFluidName, psInput1, psConv, dblX, dblY));
                                }
                            }
                            else
                            {
                                //Solve for quality. Use P-T tables
                                //Calculate dblQuality from PT flash
                                dblInput1 = Quality(sFluidName, psInput1, psConv, dblX, dblY, -1e+35);
                                // A non-numeric flash result becomes -1e+35. That value lies
                                // outside 0..1, so it sends mixtures to the single-phase branch.
                                if (!CAPPUtil.IsNumeric(dblInput1))
                                    dblInput1 = -1e+35;

                                dblZ = dblInput1;

                                //Determine Pressure dependency (@ T (temperature) = Const)
                                if (iPhysQuantity == (int)ppProperty.ppVAP_PRES_DERIV_TEMP)
                                {
                                    // For the dp/dT quantity, the slope of the vapour pressure
                                    // curve at temperature dblX is returned, in Pa/K.
                                    PhysPropDirect = (Pressure(sFluidName, "B_T", psConv, dblX + 0.01, null, -1e+35) - Pressure(sFluidName, "B_T", psConv, dblX - 0.01, null, -1e+35)) / 0.02;//dpdt
                                }
                                else
                                {

                                    if (!blnIsMixPhase)
                                    {
                                        //Goto CPest
                                        PhysPropDirect = Convert.ToSingle(GetFluidProperty(dblZ, iPhysQuantity, sFluidName, psInput1, psConv, dblX, dblY));
                                    }
                                    else
                                    {
                                        // A flash quality between 0 and 1 inclusive means the
                                        // mixture is two-phase. The property is then evaluated at
                                        // temperature dblX with the flashed quality.
                                        if (dblZ >= 0 && dblZ <= 1)
                                        { //we're in the two phase region

                                            if (iPhysQuantity == (int)ppProperty.ppPRESSURE)
                                            {
                                                // When pressure is requested in this branch,
                                                // dblY already holds the pressure from the P-T
                                                // pair.
                                                PhysPropDirect = dblY;
                                                return PhysPropDirect;
                                            }
                                            //Goto CPrp
                                            PhysPropDirect = Convert.ToSingle(GetPhysicalProperty(iPhysQuantity, sFluidName, "TQ", psConv, dblX, dblZ));

                                        }
                                        else // we're outside the two phase region... goto cprp but specify temperature
                                        {
                                            //Goto CPrp
                                            PhysPropDirect = Convert.ToSingle(GetFluidProperty(dblZ, iPhysQuantity, sFluidName, psInput1, psConv, dblX, dblY));

                                        }

                                    }

                                }


                            }

                            return PhysPropDirect;

                        }
                }

            }

            catch
            {
                // The error is reported, and the -1e+35 default or any code already set is
                // returned.
                CAPPLIB_Decl.CheckForError(CAPPLIB_Decl.ErrorMessage, psMsg);
                return PhysPropDirect;
            }
        }

        #endregion
    }
}
