/*
 * Finds the saturation pressure and specific volume at which a named refrigerant reaches a target
 * temperature T for a known enthalpy h. One method handles the vapour side and one the liquid
 * side. Each repeats two CASRDecl calls: pressure from a trial temperature, then temperature and
 * volume from h and that pressure. The trial is adjusted until the computed temperature matches T
 * to four decimals. Both methods return 0 on success and 1 on any failure, and write dblUNDEF to p
 * on failure.
 */
using System;

namespace CLApplib
{
    class SaturationSolver
    {
        public const double dblUNDEF = -1e+35;

        /// <summary>
        /// p and v are written only on success. On failure p becomes dblUNDEF and v keeps whatever
        /// the caller passed in.
        /// </summary>
        public static Int16 VaporPressureFromEnthalpy(string strRef,
                                    double T,
                                    double h,
                                    ref double p,
                                    ref double v)
        {
            Int16 retValue = 0;
            bool isConverged = false;
            double pressure = dblUNDEF, calcTemperature = dblUNDEF, specificVolume = dblUNDEF, trialTemperature = dblUNDEF;
            // Starts at -1 and grows by one per unmatched pass. The loop stops once it exceeds 50,
            // so at most 52 corrections are tried before giving up.
            int iteration = -1;

            try
            {
                trialTemperature = T;
                while (!isConverged && !(iteration > 50))
                {
                    // CASRDecl routines signal success with a return value below 1. Any other
                    // value ends the solve at once.
                    if (CASRDecl.p_D_T(strRef, trialTemperature, ref pressure) < 1)
                    {
                        if (CASRDecl.Tv_V_hp(strRef, h, pressure, ref calcTemperature, ref specificVolume) < 1)
                        {
                            // Rounding to four decimals sets the tolerance. A difference of
                            // 0.00004 rounds to 0 and counts as converged, while 0.00006 rounds to
                            // 0.0001 and does not.
                            if (Math.Abs(Math.Round((T - calcTemperature), 4)) != 0)
                            {
                                // The next trial mirrors the computed temperature about T,
                                // whatever the previous trial was. With T = 300 and a computed
                                // 300.5, the next trial is 299.5.
                                trialTemperature = (T - (calcTemperature - T));
                                isConverged = false;
                                iteration++;
                            }
                            else
                            {
                                isConverged = true;
                            }
                        }
                        else
                        {
                            isConverged = false;
                            retValue = 1;
                            p = dblUNDEF;
                            return retValue;
                        }
                    }
                    else
                    {
                        isConverged = false;
                        retValue = 1;
                        p = dblUNDEF;
                        return retValue;
                    }

                }
                // Reached only when the iteration limit ended the loop without convergence.
                if (iteration > 50)
                {
                    retValue = 1;
                    p = dblUNDEF;
                    return retValue;
                }
                p = pressure;
                v = specificVolume;

                return retValue;
            }
            catch
            {
                // Any exception from the CASRDecl calls is reported as failure code 1 and is not
                // propagated.
                retValue = 1;
                p = dblUNDEF;
                return retValue;
            }
        }

        /// <summary>
        /// Mirrors VaporPressureFromEnthalpy step for step but uses p_B_T and Tv_L_hp, so the same
        /// iteration limit, tolerance and failure handling apply.
        /// </summary>
        public static Int16 LiquidPressureFromEnthalpy(string strRef,
                                    double T,
                                    double h,
                                    ref double p,
                                    ref double v)
        {
            Int16 retValue = 0;
            bool isConverged = false;
            double pressure = dblUNDEF, calcTemperature = dblUNDEF, specificVolume = dblUNDEF, trialTemperature = dblUNDEF;
            int iteration = -1;

            try
            {
                trialTemperature = T;
                while (!isConverged && !(iteration > 50))
                {
                    if (CASRDecl.p_B_T(strRef, trialTemperature, ref pressure) < 1)
                    {
                        if (CASRDecl.Tv_L_hp(strRef, h, pressure, ref calcTemperature, ref specificVolume) < 1)
                        {
                            if (Math.Abs(Math.Round((T - calcTemperature), 4)) != 0)
                            {
                                // Same mirrored update as the vapour solver: the trial becomes 2T
                                // minus the computed temperature.
                                trialTemperature = (T - (calcTemperature - T));
                                isConverged = false;
                                iteration++;
                            }
                            else
                            {
                                isConverged = true;
                            }
                        }
                        else
                        {
                            isConverged = false;
                            retValue = 1;
                            p = dblUNDEF;
                            return retValue;
                        }
                    }
                    else
                    {
                        isConverged = false;
                        retValue = 1;
                        p = dblUNDEF;
                        return retValue;
                    }

                }
                // As on the vapour side, this is reached only after 52 unmatched passes.
                if (iteration > 50)
                {
                    retValue = 1;
                    p = dblUNDEF;
                    return retValue;
                }

                p = pressure;
                v = specificVolume;

                return retValue;
            }
            catch
            {
                retValue = 1;
                p = dblUNDEF;
                return retValue;
            }
        }
    }

}
