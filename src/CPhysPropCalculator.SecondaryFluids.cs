/*
 * Computes one physical property of a secondary heat-transfer fluid from a fluid number, a
 * temperature in °C and a concentration, or that fluid's freezing limit.
 * PPD_SecondaryFluidProperty checks the inputs and fills fresh 9×7 coefficient tables for the
 * chosen fluid. It then derives the lowest usable temperature and shifts concentration and
 * temperature to the fluid's reference point. Finally it passes the tables to an evaluator:
 * PPD_MelinderInterpolation for double polynomials, PPD_WaterDynViscInterp for water viscosity, or
 * PPD_HyCool and PPD_HyCoolVi for the line tables of fluid 2004. No state survives between calls,
 * because every table is built inside the call that uses it. Failures come back as negative code
 * values instead of exceptions, and PPD_SecondaryFluidCheck tells callers which fluid numbers have
 * tables.
 */
using System;

namespace CLApplib
{
    public partial class CPhysPropCalculator
    {
        /// <summary>
        /// lngPhysQuantity picks the result: 2 reads the density tables, 4 thermal conductivity, 6
        /// specific heat, 8 dynamic viscosity and 20 the freezing limit. Failure codes are -999995
        /// for a concentration outside 0–100 on fluids 4, 13, 14, 15 and 5139, and -999992 for a
        /// temperature below -CelsiusToKelvinOffset. -999994 and -999993 mean a concentration below
        /// or above the fluid's range, and -999993 also means a temperature above its maximum.
        /// -999991 is a temperature below the lower limit, -999997 an unknown quantity code, and
        /// -2000000 any exception.
        /// </summary>
        private double PPD_SecondaryFluidProperty(long lngFluidNo, double dblTemperature, double dblPressure, double dblConcentration, long lngPhysQuantity)
        {
            // -1e+35 marks a value as not yet set. No case touches dblMaxTemp for an unlisted
            // fluid number, so it stays -1e+35 and every temperature exceeds it. Such calls
            // therefore end at the maximum-temperature check with -999993.
            double PPD_SecondaryFluidPropertyRet = -1e+35d;
            bool blnMatch = false;
            double dblMinConc = -1e+35d;
            double dblMaxConc = -1e+35d;
            double dblConcFreeze = -1e+35d;
            // This starts at -999 rather than -1e+35. For fluids whose case leaves it alone, any
            // computed freezing value above -999 replaces it as the lower temperature limit.
            double dblMinTemp = -999;
            double dblMaxTemp = -1e+35d;
            double dblTempSwitch = -1e+35d;
            double dblTempFreeze = -1e+35d;
            double dblZero = -1e+35d;
            double dblTempZero = -1e+35d;
            double dblConc = -1e+35d;
            double dblTempIn = -1e+35d;
            // These hold intermediate terms of the fluid-2 density and viscosity formulas. They
            // start at 0, and that matters in the fluid-2 density branch, which reads dblT4
            // without assigning it.
            double dblT2 = 0d;
            double dblT3 = 0d;
            double dblT4 = 0d;
            // In PPD_MelinderInterpolation the row index is the power of the shifted concentration
            // and the column index the power of the shifted temperature. PPD_WaterDynViscInterp
            // reads only row 0 of a coefficient table and row 0 of an exponent table. PPD_HyCool
            // reads rows as slopes, intercepts and grid concentrations.
            double[,] auConcTemp = new double[9, 7];
            double[,] auDenConcTemp = new double[9, 7];
            double[,] auSpecHtConcTemp = new double[9, 7];
            double[,] auThermCondConcTemp = new double[9, 7];
            double[,] auDynVisConcTemp = new double[9, 7];
            double[,] auKinVisConcTemp = new double[9, 7];
            double[,] auTempEndDyn = new double[9, 7];
            double[,] auTempEndKin = new double[9, 7];
            // Only fluid 2 fills these three tables. They replace its normal viscosity polynomials
            // when the concentration is above dblConcFreeze, and the _Limit table supplies the C
            // term of A·exp(B/(C + T)).
            double[,] auAddDynVisConcTemp_Limit = new double[9, 7];
            double[,] auAddDynVisConcTemp1 = new double[9, 7];
            double[,] auAddDynVisConcTemp2 = new double[9, 7];
            int intElement = -1;
            int intElement1 = -1;

            try
            {
                // Determine fluid requires concentration checking
                switch (lngFluidNo)
                {
                    // Only these fluid numbers get the early 0–100 check and the later check
                    // against their own concentration limits. For water, the glycols and fluids 2,
                    // 2000 and 2004, the concentration limits set below are never enforced.
                    case 4:
                    case 13:
                    case 14:
                    case 15:
                    case 5139:
                        blnMatch = true;
                        break;
                    default:
                        {
                            break;
                        }
                }

                // Check the range of concentration
                if (blnMatch & (dblConcentration < 0d | dblConcentration > 100d))
                {
                    // For a flagged fluid, a concentration such as -5 or 120 returns here, before
                    // any table is filled.
                    PPD_SecondaryFluidPropertyRet = -999995d;
                    return PPD_SecondaryFluidPropertyRet;
                }

                // Check the range of temperature. Checking is based on absolute temperature.
                if (dblTemperature < -CelsiusToKelvinOffset)
                {
                    // dblTemperature is in °C, so only values below -CelsiusToKelvinOffset are
                    // rejected here. The fluid's own lower limit is checked later, once its
                    // freezing value is known.
                    PPD_SecondaryFluidPropertyRet = -999992d;
                    return PPD_SecondaryFluidPropertyRet;
                }

                // Initialize all variables.
                for (intElement = 0; intElement <= 8; intElement++)
                {
                    for (intElement1 = 0; intElement1 <= 6; intElement1++)
                    {
                        // This resets every cell of the eleven tables to 0.
                        // PPD_MelinderInterpolation sums the whole table, so any cell a fluid case
                        // leaves unset must be 0 to add nothing. The loop bounds 8 and 6 match the
                        // 9×7 array sizes.
                        auConcTemp[intElement, intElement1] = 0d;
                        auDenConcTemp[intElement, intElement1] = 0d;
                        auKinVisConcTemp[intElement, intElement1] = 0d;
                        auDynVisConcTemp[intElement, intElement1] = 0d;
                        auThermCondConcTemp[intElement, intElement1] = 0d;
                        auSpecHtConcTemp[intElement, intElement1] = 0d;
                        auAddDynVisConcTemp_Limit[intElement, intElement1] = 0d;
                        auAddDynVisConcTemp1[intElement, intElement1] = 0d;
                        auAddDynVisConcTemp2[intElement, intElement1] = 0d;
                        auTempEndDyn[intElement, intElement1] = 0d;
                        auTempEndKin[intElement, intElement1] = 0d;
                    }
                }

                // Assign concentration/temperature correlation coefficients according to fluid named in parameter
                switch (lngFluidNo)
                {
                    // Water
                    case 1L:
                        {
                            // Concentration plays no part for water: every water table uses only
                            // row 0, whose concentration power is 0, and fluid 1 is not
                            // concentration-checked. The temperature range is 0.011–99.974 °C, and
                            // the lower bound is also the freezing value.
                            dblMinConc = -999d;
                            dblMaxConc = 999d;
                            dblMinTemp = 0.011d;
                            dblMaxTemp = 99.974d;
                            dblZero = 0d;
                            dblTempZero = 0d;
                            auConcTemp[0, 0] = 0.011d;
                            // The water density polynomial is in temperature only. At 20 °C it
                            // gives 999.8675 + 1.0365 - 3.0085 + 0.3321 - 0.0208 ≈ 998.21.
                            auDenConcTemp[0, 0] = 999.8675d;
                            auDenConcTemp[0, 1] = 0.05182405d;
                            auDenConcTemp[0, 2] = -0.007521359d;
                            auDenConcTemp[0, 3] = 4.15164E-05d;
                            auDenConcTemp[0, 4] = -1.302574E-07d;
                            // The water specific heat at 20 °C works out to 4219.24 - 64.80 +
                            // 39.41 - 11.65 + 1.80 - 0.11 ≈ 4183.9.
                            auSpecHtConcTemp[0, 0] = 4219.238d;
                            auSpecHtConcTemp[0, 1] = -3.240026d;
                            auSpecHtConcTemp[0, 2] = 0.09851712d;
                            auSpecHtConcTemp[0, 3] = -0.001455977d;
                            auSpecHtConcTemp[0, 4] = 1.127261E-05d;
                            auSpecHtConcTemp[0, 5] = -3.360953E-08d;
                            auThermCondConcTemp[0, 0] = 0.5556653d;
                            auThermCondConcTemp[0, 1] = 0.002535774d;
                            auThermCondConcTemp[0, 2] = -2.495034E-05d;
                            auThermCondConcTemp[0, 3] = 2.361053E-07d;
                            auThermCondConcTemp[0, 4] = -1.691128E-09d;
                            auThermCondConcTemp[0, 5] = 5.048683E-12d;
                            // For water, these are the factors of PPD_WaterDynViscInterp and
                            // auTempEndDyn holds the matching exponents. At 20 °C the ratio to 300
                            // K is about 0.977, the four non-zero terms give about 293.3 + 611.0 +
                            // 96.1 + 1.2 = 1001.5, and dividing by 1000 gives about 1.0015.
                            auDynVisConcTemp[0, 0] = 0d;
                            auDynVisConcTemp[0, 1] = 280.68d;
                            auDynVisConcTemp[0, 2] = 511.45d;
                            auDynVisConcTemp[0, 3] = 61.131d;
                            auDynVisConcTemp[0, 4] = 0.459d;
                            auTempEndDyn[0, 0] = 0d;
                            auTempEndDyn[0, 1] = -1.9d;
                            auTempEndDyn[0, 2] = -7.7d;
                            auTempEndDyn[0, 3] = -19.6d;
                            auTempEndDyn[0, 4] = -40d;
                            break;
                        }

                    case 2L:
                        {
                            // Fluid 2 has limits 0–100 and -80 to 350 °C, but its concentration is
                            // never range-checked. Its freezing table holds only -999 at [0, 0],
                            // so the freezing value is always -999. The -80 lower limit therefore
                            // stands, and a code-20 query returns -999.
                            dblMinConc = 0d;
                            dblMaxConc = 100d;
                            // The shifted concentration is compared with dblConcFreeze to choose
                            // the viscosity tables. Above 80 it uses the auAddDynVisConcTemp
                            // tables, and at 80 or below auDynVisConcTemp, auTempEndDyn and
                            // auTempEndKin.
                            dblConcFreeze = 80d;
                            dblMaxTemp = 350d;
                            dblMinTemp = -80d;
                            dblZero = 0d;
                            dblTempZero = 0d;
                            auConcTemp[0, 0] = -999d;
                            // The density and kinematic-viscosity entries fill column 0 only, so
                            // each is a polynomial in concentration alone. The density branch
                            // takes exp of the first as intercept and minus exp of the second as
                            // slope in temperature. At concentration 0 that gives exp(6.9114) ≈
                            // 1003.65 and -exp(-0.8676) ≈ -0.420, so 20 °C yields about 995.25.
                            auDenConcTemp[0, 0] = 6.9114d;
                            auDenConcTemp[1, 0] = 0.00823592d;
                            auDenConcTemp[2, 0] = -0.00010018d;
                            auDenConcTemp[3, 0] = 2.062265E-06d;
                            auDenConcTemp[4, 0] = -1.27117E-08d;
                            auKinVisConcTemp[0, 0] = -0.8676d;
                            auKinVisConcTemp[1, 0] = 0.0351606d;
                            auKinVisConcTemp[2, 0] = -0.00103812d;
                            auKinVisConcTemp[3, 0] = 1.51883E-05d;
                            auKinVisConcTemp[4, 0] = -7.560097E-08d;
                            // The specific heat uses concentration powers 0 to 7, each with a
                            // constant term in column 0 and a linear temperature term in column 1.
                            auSpecHtConcTemp[0, 0] = 4194.75492d;
                            auSpecHtConcTemp[0, 1] = 0.125604d;
                            auSpecHtConcTemp[1, 0] = -35.315658d;
                            auSpecHtConcTemp[1, 1] = 0.018254448d;
                            auSpecHtConcTemp[2, 0] = -0.346415832d;
                            auSpecHtConcTemp[2, 1] = -0.01303685784d;
                            auSpecHtConcTemp[3, 0] = 0.063974304d;
                            auSpecHtConcTemp[3, 1] = 0.000811736784d;
                            auSpecHtConcTemp[4, 0] = -0.0028609911648d;
                            auSpecHtConcTemp[4, 1] = -2.096037684E-05d;
                            auSpecHtConcTemp[5, 0] = 5.321171592E-05d;
                            auSpecHtConcTemp[5, 1] = 2.846144772E-07d;
                            auSpecHtConcTemp[6, 0] = -4.412594124E-07d;
                            auSpecHtConcTemp[6, 1] = -2.014646292E-09d;
                            auSpecHtConcTemp[7, 0] = 1.3543335036E-09d;
                            auSpecHtConcTemp[7, 1] = 5.8322124E-12d;
                            // The thermal conductivity uses concentration powers 0 to 5 combined
                            // with temperature powers 0 to 2.
                            auThermCondConcTemp[0, 0] = 0.5557977d;
                            auThermCondConcTemp[0, 1] = 0.002200396d;
                            auThermCondConcTemp[0, 2] = -9.55986E-06d;
                            auThermCondConcTemp[1, 0] = -0.002015479d;
                            auThermCondConcTemp[1, 1] = -4.612458E-05d;
                            auThermCondConcTemp[1, 2] = 3.579714E-07d;
                            auThermCondConcTemp[2, 0] = 5.696374E-05d;
                            auThermCondConcTemp[2, 1] = 1.4716602E-06d;
                            auThermCondConcTemp[2, 2] = -1.1776538E-08d;
                            auThermCondConcTemp[3, 0] = -2.710953E-06d;
                            auThermCondConcTemp[3, 1] = -3.194761E-08d;
                            auThermCondConcTemp[3, 2] = 2.2708738E-10d;
                            auThermCondConcTemp[4, 0] = 4.04206465E-08d;
                            auThermCondConcTemp[4, 1] = 3.4121257E-10d;
                            auThermCondConcTemp[4, 2] = -2.152713E-12d;
                            auThermCondConcTemp[5, 0] = -1.9752392E-10d;
                            auThermCondConcTemp[5, 1] = -1.3716422E-12d;
                            auThermCondConcTemp[5, 2] = 7.782796E-15d;
                            // These give ln A for concentrations up to dblConcFreeze, while
                            // auTempEndDyn and auTempEndKin give ln B and ln C of A·exp(B/(C +
                            // T)); all three are 8th-degree polynomials in concentration only. At
                            // concentration 0 and 20 °C, A ≈ 0.0429, B ≈ 415.3 and C ≈ 110.8,
                            // giving 0.0429·exp(415.3/130.8) ≈ 1.03.
                            auDynVisConcTemp[0, 0] = -3.148914d;
                            auDynVisConcTemp[1, 0] = 0.060036d;
                            auDynVisConcTemp[2, 0] = -0.0040207d;
                            auDynVisConcTemp[3, 0] = 0.0003027867d;
                            auDynVisConcTemp[4, 0] = -1.54679E-05d;
                            auDynVisConcTemp[5, 0] = 4.47625E-07d;
                            auDynVisConcTemp[6, 0] = -7.2338E-09d;
                            auDynVisConcTemp[7, 0] = 6.09483E-11d;
                            auDynVisConcTemp[8, 0] = -2.073244E-13d;
                            auTempEndDyn[0, 0] = 6.02895d;
                            auTempEndDyn[1, 0] = -0.0119803d;
                            auTempEndDyn[2, 0] = -7.89748E-05d;
                            auTempEndDyn[3, 0] = 4.497E-05d;
                            auTempEndDyn[4, 0] = -9.9438E-07d;
                            auTempEndDyn[5, 0] = -2.75689E-09d;
                            auTempEndDyn[6, 0] = 3.9943E-10d;
                            auTempEndDyn[7, 0] = -5.62946E-12d;
                            auTempEndDyn[8, 0] = 2.50534E-14d;
                            auTempEndKin[0, 0] = 4.70752d;
                            auTempEndKin[1, 0] = -0.0022851d;
                            auTempEndKin[2, 0] = -0.000674214d;
                            auTempEndKin[3, 0] = 7.605523E-05d;
                            auTempEndKin[4, 0] = -2.809182E-06d;
                            auTempEndKin[5, 0] = 5.716719E-08d;
                            auTempEndKin[6, 0] = -6.58339E-10d;
                            auTempEndKin[7, 0] = 3.81768E-12d;
                            auTempEndKin[8, 0] = -8.410178E-15d;
                            // These are the A, B and C polynomials used instead when the
                            // concentration exceeds dblConcFreeze. They are also exponentiated
                            // before use.
                            auAddDynVisConcTemp1[0, 0] = -1891.14454d;
                            auAddDynVisConcTemp1[1, 0] = 85.1859319d;
                            auAddDynVisConcTemp1[2, 0] = -1.44008097d;
                            auAddDynVisConcTemp1[3, 0] = 0.0108200087d;
                            auAddDynVisConcTemp1[4, 0] = -3.04809967E-05d;
                            auAddDynVisConcTemp2[0, 0] = -3420.80363d;
                            auAddDynVisConcTemp2[1, 0] = 201.10053d;
                            auAddDynVisConcTemp2[2, 0] = -4.70082133d;
                            auAddDynVisConcTemp2[3, 0] = 0.0547420058d;
                            auAddDynVisConcTemp2[4, 0] = -0.000317712613d;
                            auAddDynVisConcTemp2[5, 0] = 7.35462711E-07d;
                            auAddDynVisConcTemp_Limit[0, 0] = -4731.66893d;
                            auAddDynVisConcTemp_Limit[1, 0] = 194.171291d;
                            auAddDynVisConcTemp_Limit[2, 0] = -2.29288928d;
                            auAddDynVisConcTemp_Limit[3, 0] = -0.0028140365d;
                            auAddDynVisConcTemp_Limit[4, 0] = 0.000160177846d;
                            auAddDynVisConcTemp_Limit[5, 0] = 6.48552643E-07d;
                            auAddDynVisConcTemp_Limit[6, 0] = -1.84775852E-08d;
                            auAddDynVisConcTemp_Limit[7, 0] = 7.0364125E-11d;
                            break;
                        }

                    case 4L:
                        {
                            // Fluids 4, 13, 14, 15 and 5139 share one layout: per property,
                            // concentration powers 0–5 by temperature powers 0–3, with total power
                            // at most 5. Their concentration limits are enforced, their upper
                            // temperature limit is dblMaxTemp, and their lower limit comes from
                            // the auConcTemp freezing polynomial.
                            dblMinConc = 0d;
                            dblMaxConc = 30d;
                            dblMaxTemp = 40d;
                            // dblZero and dblTempZero are subtracted from concentration and
                            // temperature before every evaluation. At concentration 18.7414 and
                            // 7.5257 °C each property therefore equals its [0, 0] entry, so the
                            // density is 1171.
                            dblZero = 18.7414d;
                            dblTempZero = 7.5257d;
                            // The freezing polynomial is evaluated at temperature dblMaxTemp - 10
                            // - dblTempZero = 22.4743. At concentration 18.7414 it gives -16.21 -
                            // 0.0030 + 0.0026 - 0.0005 ≈ -16.21 °C, which then becomes the lower
                            // temperature limit.
                            auConcTemp[0, 0] = -16.21d;
                            auConcTemp[0, 1] = -0.0001344d;
                            auConcTemp[0, 2] = 5.073E-06d;
                            auConcTemp[0, 3] = -4.82E-08d;
                            auConcTemp[1, 0] = -1.555d;
                            auConcTemp[1, 1] = 2.146E-05d;
                            auConcTemp[1, 2] = -1.5E-06d;
                            auConcTemp[1, 3] = 2.219E-08d;
                            auConcTemp[2, 0] = -0.05496d;
                            auConcTemp[2, 1] = 9.415E-07d;
                            auConcTemp[2, 2] = 6.185E-08d;
                            auConcTemp[2, 3] = -1.723E-09d;
                            auConcTemp[3, 0] = -0.002624d;
                            auConcTemp[3, 1] = -1.082E-07d;
                            auConcTemp[3, 2] = 3.036E-09d;
                            auConcTemp[4, 0] = -0.0001726d;
                            auConcTemp[4, 1] = -4.396E-09d;
                            auConcTemp[5, 0] = -4.494E-06d;
                            auDenConcTemp[0, 0] = 1171d;
                            auDenConcTemp[0, 1] = -0.1463d;
                            auDenConcTemp[0, 2] = -0.001302d;
                            auDenConcTemp[0, 3] = -0.0001871d;
                            auDenConcTemp[1, 0] = 9.847d;
                            auDenConcTemp[1, 1] = -0.02488d;
                            auDenConcTemp[1, 2] = -5.53E-04d;
                            auDenConcTemp[1, 3] = 1.665E-05d;
                            auDenConcTemp[2, 0] = 0.03389d;
                            auDenConcTemp[2, 1] = -0.002302d;
                            auDenConcTemp[2, 2] = 3.526E-05d;
                            auDenConcTemp[2, 3] = 2.788E-07d;
                            auDenConcTemp[3, 0] = 0.001062d;
                            auDenConcTemp[3, 1] = 6.291E-05d;
                            auDenConcTemp[3, 2] = 1.806E-06d;
                            auDenConcTemp[4, 0] = 2.785E-05d;
                            auDenConcTemp[4, 1] = 6.423E-06d;
                            auDenConcTemp[5, 0] = -1.811E-06d;
                            auSpecHtConcTemp[0, 0] = 3133d;
                            auSpecHtConcTemp[0, 1] = 2.81d;
                            auSpecHtConcTemp[0, 2] = -0.01563d;
                            auSpecHtConcTemp[0, 3] = -1.233E-05d;
                            auSpecHtConcTemp[1, 0] = -44.8d;
                            auSpecHtConcTemp[1, 1] = 0.03271d;
                            auSpecHtConcTemp[1, 2] = -0.001205d;
                            auSpecHtConcTemp[1, 3] = 9.346E-06d;
                            auSpecHtConcTemp[2, 0] = 0.9511d;
                            auSpecHtConcTemp[2, 1] = -0.005191d;
                            auSpecHtConcTemp[2, 2] = 0.0002282d;
                            auSpecHtConcTemp[2, 3] = -9.29E-07d;
                            auSpecHtConcTemp[3, 0] = 0.01472d;
                            auSpecHtConcTemp[3, 1] = 0.0001615d;
                            auSpecHtConcTemp[3, 2] = 5.073E-06d;
                            auSpecHtConcTemp[4, 0] = -0.001346d;
                            auSpecHtConcTemp[4, 1] = -9.754E-06d;
                            auSpecHtConcTemp[5, 0] = -6.674E-05d;
                            auThermCondConcTemp[0, 0] = 0.558d;
                            auThermCondConcTemp[0, 1] = 0.00146d;
                            auThermCondConcTemp[0, 2] = 3.861E-07d;
                            auThermCondConcTemp[0, 3] = 1.307E-08d;
                            auThermCondConcTemp[1, 0] = -0.00115d;
                            auThermCondConcTemp[1, 1] = -1.008E-05d;
                            auThermCondConcTemp[1, 2] = -6.54E-08d;
                            auThermCondConcTemp[1, 3] = 4.728E-10d;
                            auThermCondConcTemp[2, 0] = -1.784E-05d;
                            auThermCondConcTemp[2, 1] = 3.496E-07d;
                            auThermCondConcTemp[2, 2] = -4.84E-09d;
                            auThermCondConcTemp[2, 3] = -2.011E-10d;
                            auThermCondConcTemp[3, 0] = -4.415E-07d;
                            auThermCondConcTemp[3, 1] = -3.462E-09d;
                            auThermCondConcTemp[3, 2] = 3.922E-10d;
                            auThermCondConcTemp[4, 0] = 4.699E-08d;
                            auThermCondConcTemp[4, 1] = 6.179E-10d;
                            auThermCondConcTemp[5, 0] = 2.929E-09d;
                            auDynVisConcTemp[0, 0] = 0.8939d;
                            auDynVisConcTemp[0, 1] = -0.02647d;
                            auDynVisConcTemp[0, 2] = 0.0001718d;
                            auDynVisConcTemp[0, 3] = -7.918E-07d;
                            auDynVisConcTemp[1, 0] = 0.04389d;
                            auDynVisConcTemp[1, 1] = 0.0002102d;
                            auDynVisConcTemp[1, 2] = -8.688E-07d;
                            auDynVisConcTemp[1, 3] = -4.353E-08d;
                            auDynVisConcTemp[2, 0] = 0.0009121d;
                            auDynVisConcTemp[2, 1] = 3.993E-06d;
                            auDynVisConcTemp[2, 2] = 3.785E-07d;
                            auDynVisConcTemp[2, 3] = -9.979E-09d;
                            auDynVisConcTemp[3, 0] = 1.963E-06d;
                            auDynVisConcTemp[3, 1] = -4.892E-07d;
                            auDynVisConcTemp[3, 2] = 1.526E-11d;
                            auDynVisConcTemp[4, 0] = 2.997E-07d;
                            auDynVisConcTemp[4, 1] = -3.631E-08d;
                            auDynVisConcTemp[5, 0] = 3.435E-08d;
                            break;
                        }

                    case 13L:
                        {
                            // This has the same layout and rules as fluid 4, with its own
                            // reference point. The limits are concentration 0–60 and temperatures
                            // up to 40 °C.
                            dblMinConc = 0d;
                            dblMaxConc = 60d;
                            dblMaxTemp = 40d;
                            dblZero = 29.2361d;
                            dblTempZero = 8.1578d;
                            auConcTemp[0, 0] = -19.41d;
                            auConcTemp[0, 1] = -0.0003668d;
                            auConcTemp[0, 2] = -4.005E-05d;
                            auConcTemp[0, 3] = 1.524E-06d;
                            auConcTemp[1, 0] = -0.954d;
                            auConcTemp[1, 1] = -1.209E-05d;
                            auConcTemp[1, 2] = 2.877E-06d;
                            auConcTemp[1, 3] = -4.394E-08d;
                            auConcTemp[2, 0] = -0.002648d;
                            auConcTemp[2, 1] = -3.173E-07d;
                            auConcTemp[2, 2] = 8.652E-09d;
                            auConcTemp[2, 3] = -3.717E-10d;
                            auConcTemp[3, 0] = 0.0003851d;
                            auConcTemp[3, 1] = 1.34E-08d;
                            auConcTemp[3, 2] = -2.091E-09d;
                            auConcTemp[4, 0] = -2.858E-07d;
                            auConcTemp[4, 1] = 9.312E-10d;
                            auConcTemp[5, 0] = -1.67E-07d;
                            auDenConcTemp[0, 0] = 961.9d;
                            auDenConcTemp[0, 1] = -0.5222d;
                            auDenConcTemp[0, 2] = -0.003281d;
                            auDenConcTemp[0, 3] = 1.569E-05d;
                            auDenConcTemp[1, 0] = -1.433d;
                            auDenConcTemp[1, 1] = -0.01989d;
                            auDenConcTemp[1, 2] = 0.000187d;
                            auDenConcTemp[1, 3] = -9.154E-07d;
                            auDenConcTemp[2, 0] = -0.0226d;
                            auDenConcTemp[2, 1] = 0.0002281d;
                            auDenConcTemp[2, 2] = -8.581E-08d;
                            auDenConcTemp[2, 3] = 4.056E-09d;
                            auDenConcTemp[3, 0] = -0.000169d;
                            auDenConcTemp[3, 1] = 8.594E-06d;
                            auDenConcTemp[3, 2] = -9.607E-08d;
                            auDenConcTemp[4, 0] = 1.291E-05d;
                            auDenConcTemp[4, 1] = -1.59E-07d;
                            auDenConcTemp[5, 0] = -8.318E-08d;
                            auSpecHtConcTemp[0, 0] = 4204d;
                            auSpecHtConcTemp[0, 1] = 2.319d;
                            auSpecHtConcTemp[0, 2] = -0.03042d;
                            auSpecHtConcTemp[0, 3] = 0.000686d;
                            auSpecHtConcTemp[1, 0] = -21.02d;
                            auSpecHtConcTemp[1, 1] = 0.4927d;
                            auSpecHtConcTemp[1, 2] = -0.003072d;
                            auSpecHtConcTemp[1, 3] = -5.69E-05d;
                            auSpecHtConcTemp[2, 0] = -0.3714d;
                            auSpecHtConcTemp[2, 1] = -0.002335d;
                            auSpecHtConcTemp[2, 2] = -1.96E-05d;
                            auSpecHtConcTemp[2, 3] = 7.461E-07d;
                            auSpecHtConcTemp[3, 0] = 0.01743d;
                            auSpecHtConcTemp[3, 1] = -0.0002969d;
                            auSpecHtConcTemp[3, 2] = 1.901E-06d;
                            auSpecHtConcTemp[4, 0] = -6.292E-05d;
                            auSpecHtConcTemp[4, 1] = 5.353E-06d;
                            auSpecHtConcTemp[5, 0] = -8.29E-06d;
                            auThermCondConcTemp[0, 0] = 0.4067d;
                            auThermCondConcTemp[0, 1] = 0.0006775d;
                            auThermCondConcTemp[0, 2] = 3.105E-07d;
                            auThermCondConcTemp[0, 3] = -2E-08d;
                            auThermCondConcTemp[1, 0] = -0.005008d;
                            auThermCondConcTemp[1, 1] = -2.377E-05d;
                            auThermCondConcTemp[1, 2] = -3.216E-08d;
                            auThermCondConcTemp[1, 3] = 8.362E-11d;
                            auThermCondConcTemp[2, 0] = 2.801E-05d;
                            auThermCondConcTemp[2, 1] = 2.669E-07d;
                            auThermCondConcTemp[2, 2] = -3.606E-09d;
                            auThermCondConcTemp[2, 3] = 1.552E-11d;
                            auThermCondConcTemp[3, 0] = -2.009E-08d;
                            auThermCondConcTemp[3, 1] = -6.813E-09d;
                            auThermCondConcTemp[3, 2] = 1.429E-10d;
                            auThermCondConcTemp[4, 0] = -1.506E-09d;
                            auThermCondConcTemp[4, 1] = 1.167E-10d;
                            auThermCondConcTemp[5, 0] = -1.653E-11d;
                            auDynVisConcTemp[0, 0] = 1.474d;
                            auDynVisConcTemp[0, 1] = -0.04745d;
                            auDynVisConcTemp[0, 2] = 0.0004314d;
                            auDynVisConcTemp[0, 3] = -3.023E-06d;
                            auDynVisConcTemp[1, 0] = 0.01565d;
                            auDynVisConcTemp[1, 1] = -4.106E-05d;
                            auDynVisConcTemp[1, 2] = -5.135E-06d;
                            auDynVisConcTemp[1, 3] = 7.004E-08d;
                            auDynVisConcTemp[2, 0] = -0.0008435d;
                            auDynVisConcTemp[2, 1] = 1.64E-05d;
                            auDynVisConcTemp[2, 2] = -1.091E-07d;
                            auDynVisConcTemp[2, 3] = -1.967E-09d;
                            auDynVisConcTemp[3, 0] = 7.552E-06d;
                            auDynVisConcTemp[3, 1] = -1.118E-07d;
                            auDynVisConcTemp[3, 2] = 1.899E-09d;
                            auDynVisConcTemp[4, 0] = 1.529E-07d;
                            auDynVisConcTemp[4, 1] = -9.481E-10d;
                            auDynVisConcTemp[5, 0] = -4.13E-09d;
                            break;
                        }

                    case 14L:
                        {
                            // This has the same layout and rules as fluid 4, with concentration
                            // 0–60 and temperatures up to 100 °C, around its own reference point.
                            dblMinConc = 0d;
                            dblMaxConc = 60d;
                            dblMaxTemp = 100d;
                            dblZero = 30.8462d;
                            dblTempZero = 31.728d;
                            auConcTemp[0, 0] = -15.25d;
                            auConcTemp[0, 1] = -1.566E-06d;
                            auConcTemp[0, 2] = -2.278E-07d;
                            auConcTemp[0, 3] = 2.169E-09d;
                            auConcTemp[1, 0] = -0.808d;
                            auConcTemp[1, 1] = -1.339E-06d;
                            auConcTemp[1, 2] = 2.047E-08d;
                            auConcTemp[1, 3] = -2.717E-11d;
                            auConcTemp[2, 0] = -0.01334d;
                            auConcTemp[2, 1] = 6.322E-08d;
                            auConcTemp[2, 2] = 2.373E-10d;
                            auConcTemp[2, 3] = -2.183E-12d;
                            auConcTemp[3, 0] = -7.293E-05d;
                            auConcTemp[3, 1] = 1.764E-09d;
                            auConcTemp[3, 2] = -2.442E-11d;
                            auConcTemp[4, 0] = 1.006E-06d;
                            auConcTemp[4, 1] = -7.662E-11d;
                            auConcTemp[5, 0] = 1.14E-09d;
                            auDenConcTemp[0, 0] = 1034d;
                            auDenConcTemp[0, 1] = -0.4781d;
                            auDenConcTemp[0, 2] = -0.002692d;
                            auDenConcTemp[0, 3] = 4.725E-06d;
                            auDenConcTemp[1, 0] = 1.311d;
                            auDenConcTemp[1, 1] = -0.006876d;
                            auDenConcTemp[1, 2] = 4.805E-05d;
                            auDenConcTemp[1, 3] = 1.69E-08d;
                            auDenConcTemp[2, 0] = 7.49E-05d;
                            auDenConcTemp[2, 1] = 7.855E-05d;
                            auDenConcTemp[2, 2] = -3.995E-07d;
                            auDenConcTemp[2, 3] = 4.982E-09d;
                            auDenConcTemp[3, 0] = -0.0001062d;
                            auDenConcTemp[3, 1] = 1.229E-06d;
                            auDenConcTemp[3, 2] = -1.153E-08d;
                            auDenConcTemp[4, 0] = -9.623E-07d;
                            auDenConcTemp[4, 1] = -7.211E-08d;
                            auDenConcTemp[5, 0] = 4.891E-08d;
                            auSpecHtConcTemp[0, 0] = 3737d;
                            auSpecHtConcTemp[0, 1] = 2.93d;
                            auSpecHtConcTemp[0, 2] = -0.004675d;
                            auSpecHtConcTemp[0, 3] = -1.389E-05d;
                            auSpecHtConcTemp[1, 0] = -17.99d;
                            auSpecHtConcTemp[1, 1] = 0.1046d;
                            auSpecHtConcTemp[1, 2] = -0.0004147d;
                            auSpecHtConcTemp[1, 3] = 1.847E-07d;
                            auSpecHtConcTemp[2, 0] = -0.09933d;
                            auSpecHtConcTemp[2, 1] = 0.0003516d;
                            auSpecHtConcTemp[2, 2] = 5.109E-06d;
                            auSpecHtConcTemp[2, 3] = -7.138E-08d;
                            auSpecHtConcTemp[3, 0] = 0.00261d;
                            auSpecHtConcTemp[3, 1] = -1.189E-06d;
                            auSpecHtConcTemp[3, 2] = -1.643E-07d;
                            auSpecHtConcTemp[4, 0] = 1.537E-05d;
                            auSpecHtConcTemp[4, 1] = -4.272E-07d;
                            auSpecHtConcTemp[5, 0] = -1.618E-06d;
                            auThermCondConcTemp[0, 0] = 0.472d;
                            auThermCondConcTemp[0, 1] = 0.0008903d;
                            auThermCondConcTemp[0, 2] = -1.058E-06d;
                            auThermCondConcTemp[0, 3] = -2.789E-09d;
                            auThermCondConcTemp[1, 0] = -0.004286d;
                            auThermCondConcTemp[1, 1] = -1.473E-05d;
                            auThermCondConcTemp[1, 2] = 1.059E-07d;
                            auThermCondConcTemp[1, 3] = -1.142E-10d;
                            auThermCondConcTemp[2, 0] = 1.747E-05d;
                            auThermCondConcTemp[2, 1] = 6.814E-08d;
                            auThermCondConcTemp[2, 2] = -3.612E-09d;
                            auThermCondConcTemp[2, 3] = 2.365E-12d;
                            auThermCondConcTemp[3, 0] = 3.017E-08d;
                            auThermCondConcTemp[3, 1] = -2.412E-09d;
                            auThermCondConcTemp[3, 2] = 4.004E-11d;
                            auThermCondConcTemp[4, 0] = -1.322E-09d;
                            auThermCondConcTemp[4, 1] = 2.555E-11d;
                            auThermCondConcTemp[5, 0] = 2.678E-11d;
                            auDynVisConcTemp[0, 0] = 0.4705d;
                            auDynVisConcTemp[0, 1] = -0.0255d;
                            auDynVisConcTemp[0, 2] = 0.0001782d;
                            auDynVisConcTemp[0, 3] = -7.669E-07d;
                            auDynVisConcTemp[1, 0] = 0.02471d;
                            auDynVisConcTemp[1, 1] = -0.0001171d;
                            auDynVisConcTemp[1, 2] = 1.052E-06d;
                            auDynVisConcTemp[1, 3] = -1.634E-08d;
                            auDynVisConcTemp[2, 0] = 3.328E-06d;
                            auDynVisConcTemp[2, 1] = 1.086E-06d;
                            auDynVisConcTemp[2, 2] = 1.051E-08d;
                            auDynVisConcTemp[2, 3] = -6.475E-10d;
                            auDynVisConcTemp[3, 0] = 1.659E-06d;
                            auDynVisConcTemp[3, 1] = 3.157E-09d;
                            auDynVisConcTemp[3, 2] = 4.063E-10d;
                            auDynVisConcTemp[4, 0] = 3.089E-08d;
                            auDynVisConcTemp[4, 1] = 1.831E-10d;
                            auDynVisConcTemp[5, 0] = -1.865E-09d;
                            break;
                        }

                    case 15L:
                        {
                            // This has the same layout and rules as fluid 4, with concentration
                            // 0–60 and temperatures up to 100 °C, around its own reference point.
                            dblMinConc = 0d;
                            dblMaxConc = 60d;
                            dblMaxTemp = 100d;
                            dblZero = 30.7031d;
                            dblTempZero = 32.7083d;
                            auConcTemp[0, 0] = -13.25d;
                            auConcTemp[0, 1] = -3.82E-05d;
                            auConcTemp[0, 2] = 7.865E-07d;
                            auConcTemp[0, 3] = -1.733E-09d;
                            auConcTemp[1, 0] = -0.6631d;
                            auConcTemp[1, 1] = 6.774E-06d;
                            auConcTemp[1, 2] = -6.242E-08d;
                            auConcTemp[1, 3] = -7.819E-10d;
                            auConcTemp[2, 0] = -0.01094d;
                            auConcTemp[2, 1] = 5.332E-08d;
                            auConcTemp[2, 2] = -4.169E-09d;
                            auConcTemp[2, 3] = 3.288E-11d;
                            auConcTemp[3, 0] = -0.0002283d;
                            auConcTemp[3, 1] = -1.131E-08d;
                            auConcTemp[3, 2] = 1.918E-10d;
                            auConcTemp[4, 0] = -3.409E-06d;
                            auConcTemp[4, 1] = 8.035E-11d;
                            auConcTemp[5, 0] = 1.465E-08d;
                            auDenConcTemp[0, 0] = 1018d;
                            auDenConcTemp[0, 1] = -0.5406d;
                            auDenConcTemp[0, 2] = -0.002666d;
                            auDenConcTemp[0, 3] = 1.347E-05d;
                            auDenConcTemp[1, 0] = 0.7604d;
                            auDenConcTemp[1, 1] = -0.00945d;
                            auDenConcTemp[1, 2] = 5.541E-05d;
                            auDenConcTemp[1, 3] = -1.343E-07d;
                            auDenConcTemp[2, 0] = -0.002498d;
                            auDenConcTemp[2, 1] = 2.7E-05d;
                            auDenConcTemp[2, 2] = -4.018E-07d;
                            auDenConcTemp[2, 3] = 3.376E-09d;
                            auDenConcTemp[3, 0] = -0.000155d;
                            auDenConcTemp[3, 1] = 2.829E-06d;
                            auDenConcTemp[3, 2] = -7.175E-09d;
                            auDenConcTemp[4, 0] = -1.131E-06d;
                            auDenConcTemp[4, 1] = -2.221E-08d;
                            auDenConcTemp[5, 0] = 2.342E-08d;
                            auSpecHtConcTemp[0, 0] = 3882d;
                            auSpecHtConcTemp[0, 1] = 2.699d;
                            auSpecHtConcTemp[0, 2] = -0.001659d;
                            auSpecHtConcTemp[0, 3] = -1.032E-05d;
                            auSpecHtConcTemp[1, 0] = -13.04d;
                            auSpecHtConcTemp[1, 1] = 0.0507d;
                            auSpecHtConcTemp[1, 2] = -4.752E-05d;
                            auSpecHtConcTemp[1, 3] = 1.522E-06d;
                            auSpecHtConcTemp[2, 0] = -0.1598d;
                            auSpecHtConcTemp[2, 1] = 9.534E-05d;
                            auSpecHtConcTemp[2, 2] = 1.167E-05d;
                            auSpecHtConcTemp[2, 3] = -4.87E-08d;
                            auSpecHtConcTemp[3, 0] = 0.0003539d;
                            auSpecHtConcTemp[3, 1] = 3.102E-05d;
                            auSpecHtConcTemp[3, 2] = -2.95E-07d;
                            auSpecHtConcTemp[4, 0] = 5E-05d;
                            auSpecHtConcTemp[4, 1] = -7.135E-07d;
                            auSpecHtConcTemp[5, 0] = -4.959E-07d;
                            auThermCondConcTemp[0, 0] = 0.4513d;
                            auThermCondConcTemp[0, 1] = 0.0007955d;
                            auThermCondConcTemp[0, 2] = 3.482E-08d;
                            auThermCondConcTemp[0, 3] = -5.966E-09d;
                            auThermCondConcTemp[1, 0] = -0.004795d;
                            auThermCondConcTemp[1, 1] = -1.678E-05d;
                            auThermCondConcTemp[1, 2] = 8.941E-08d;
                            auThermCondConcTemp[1, 3] = 1.493E-10d;
                            auThermCondConcTemp[2, 0] = 2.076E-05d;
                            auThermCondConcTemp[2, 1] = 1.563E-07d;
                            auThermCondConcTemp[2, 2] = -4.615E-09d;
                            auThermCondConcTemp[2, 3] = 9.897E-12d;
                            auThermCondConcTemp[3, 0] = -9.083E-08d;
                            auThermCondConcTemp[3, 1] = -2.518E-09d;
                            auThermCondConcTemp[3, 2] = 6.543E-11d;
                            auThermCondConcTemp[4, 0] = -5.952E-10d;
                            auThermCondConcTemp[4, 1] = -3.605E-11d;
                            auThermCondConcTemp[5, 0] = 2.104E-11d;
                            auDynVisConcTemp[0, 0] = 0.6837d;
                            auDynVisConcTemp[0, 1] = -0.03045d;
                            auDynVisConcTemp[0, 2] = 0.0002525d;
                            auDynVisConcTemp[0, 3] = -1.399E-06d;
                            auDynVisConcTemp[1, 0] = 0.03328d;
                            auDynVisConcTemp[1, 1] = -0.0003984d;
                            auDynVisConcTemp[1, 2] = 4.332E-06d;
                            auDynVisConcTemp[1, 3] = -1.86E-08d;
                            auDynVisConcTemp[2, 0] = 5.453E-05d;
                            auDynVisConcTemp[2, 1] = -8.6E-08d;
                            auDynVisConcTemp[2, 2] = -1.593E-08d;
                            auDynVisConcTemp[2, 3] = -4.465E-11d;
                            auDynVisConcTemp[3, 0] = -0.0000039d;
                            auDynVisConcTemp[3, 1] = 1.054E-07d;
                            auDynVisConcTemp[3, 2] = -1.589E-09d;
                            auDynVisConcTemp[4, 0] = -1.587E-08d;
                            auDynVisConcTemp[4, 1] = 4.475E-10d;
                            auDynVisConcTemp[5, 0] = 3.564E-09d;
                            break;
                        }

                    // Ethylene glycol
                    case 141L:
                        {
                            // The limits are -61 to 345 °C. The freezing table is the constant
                            // -81, so -61 remains the lower limit and a code-20 query returns -81.
                            // dblZero = 100 shifts the concentration, but only row 0 is filled, so
                            // concentration has no effect.
                            dblMinConc = -999d;
                            dblMaxConc = 999d;
                            dblMinTemp = -61d;
                            dblMaxTemp = 345d;
                            dblTempSwitch = 70d;
                            dblZero = 100d;
                            // Subtracting -273.15 makes every evaluation temperature absolute.
                            // These density, specific-heat and conductivity polynomials are
                            // therefore in kelvin.
                            dblTempZero = -273.15d;
                            auConcTemp[0, 0] = -81d;
                            auDenConcTemp[0, 0] = 1095d;
                            auDenConcTemp[0, 1] = -0.89229d;
                            auDenConcTemp[0, 2] = 0.00076401d;
                            auDenConcTemp[0, 3] = -1.2784E-06d;
                            auSpecHtConcTemp[0, 0] = 1383.9d;
                            auSpecHtConcTemp[0, 1] = -0.06824d;
                            auSpecHtConcTemp[0, 2] = 0.0061689d;
                            auSpecHtConcTemp[0, 3] = -2.4711E-06d;
                            auThermCondConcTemp[0, 0] = 0.13953d;
                            auThermCondConcTemp[0, 1] = 4.5284E-05d;
                            auThermCondConcTemp[0, 2] = -3.0481E-07d;
                            auThermCondConcTemp[0, 3] = 2.3768E-10d;
                            // The viscosity set is chosen here, while the tables are filled, by
                            // comparing the raw temperature with 70 °C. Both sets are polynomials
                            // in 1/T whose exp is divided by 100 in the evaluation switch.
                            if (dblTemperature < dblTempSwitch)
                            {
                                auDynVisConcTemp[0, 0] = -4.6915d;
                                auDynVisConcTemp[0, 1] = 3874.6d;
                                auDynVisConcTemp[0, 2] = 0d;
                                auDynVisConcTemp[0, 3] = -1.8272E+08d;
                                auDynVisConcTemp[0, 4] = 2.4291E+10d;
                            }
                            else
                            {
                                auDynVisConcTemp[0, 0] = 5.486d;
                                auDynVisConcTemp[0, 1] = -4786.9d;
                                auDynVisConcTemp[0, 2] = 1.8744E+06d;
                                auDynVisConcTemp[0, 3] = 0d;
                                auDynVisConcTemp[0, 4] = -4.962E+10d;
                            }

                            break;
                        }

                    // Propylene glycol
                    case 143L:
                        {
                            // The limits are -40 to 400 °C, and the freezing table is the constant
                            // -40, equal to the lower limit. Only row 0 is filled, so
                            // concentration has no effect. Temperatures are shifted to kelvin
                            // exactly as for fluid 141.
                            dblMinConc = -999d;
                            dblMaxConc = 999d;
                            dblMinTemp = -40d;
                            dblMaxTemp = 400d;
                            dblZero = 100d;
                            dblTempZero = -273.15d;
                            auConcTemp[0, 0] = -40d;
                            auDenConcTemp[0, 0] = 1268.996d;
                            auDenConcTemp[0, 1] = -1.520581d;
                            auDenConcTemp[0, 2] = 0.001790108d;
                            auDenConcTemp[0, 3] = -1.670592E-06d;
                            // The specific heat is linear in absolute temperature.
                            auSpecHtConcTemp[0, 0] = 1107.941d;
                            auSpecHtConcTemp[0, 1] = 1.707255d;
                            auThermCondConcTemp[0, 0] = 0.1905546d;
                            auThermCondConcTemp[0, 1] = -0.000191233d;
                            auThermCondConcTemp[0, 2] = 7.546048E-09d;
                            auThermCondConcTemp[0, 3] = -5.665631E-12d;
                            // Viscosity is exp of a 6th-degree polynomial in 1/T, multiplied by
                            // 1000 in the evaluation switch.
                            auDynVisConcTemp[0, 0] = -5.909325d;
                            auDynVisConcTemp[0, 1] = -13436.4d;
                            auDynVisConcTemp[0, 2] = 1.643926E+07d;
                            auDynVisConcTemp[0, 3] = -8.495516E+09d;
                            auDynVisConcTemp[0, 4] = 2.321022E+12d;
                            auDynVisConcTemp[0, 5] = -3.263252E+14d;
                            auDynVisConcTemp[0, 6] = 1.873668E+16d;
                            break;
                        }

                    // TycoThermXF
                    case 2000L:
                        {
                            // Fluid 2000 lists concentration 19–50 and temperatures up to 40 °C,
                            // but its concentration is not range-checked. The reference point is 0
                            // on both axes, and property evaluations use a temperature divided by
                            // 100.
                            dblMinConc = 19d;
                            dblMaxConc = 50d;
                            dblMaxTemp = 40d;
                            dblZero = 0d;
                            dblTempZero = 0d;
                            // The freezing polynomial uses column 0 only, so the temperature
                            // passed at the freeze step has no effect. At concentration 30: 33.857
                            // - 179.685 + 332.450 - 346.915 + 175.806 - 36.320 ≈ -20.81 °C.
                            auConcTemp[0, 0] = 33.8571d;
                            auConcTemp[1, 0] = -5.989502d;
                            auConcTemp[2, 0] = 0.369389d;
                            auConcTemp[3, 0] = -0.01284869d;
                            auConcTemp[4, 0] = 0.0002170443d;
                            auConcTemp[5, 0] = -1.494633E-06d;
                            // Density is 1015 - 40·t + 4.62·c + 0.0406·c², with t the temperature
                            // divided by 100. At concentration 30 and 20 °C: 1015 - 8 + 138.6 +
                            // 36.54 = 1182.14.
                            auDenConcTemp[0, 0] = 1015d;
                            auDenConcTemp[0, 1] = -40d;
                            auDenConcTemp[1, 0] = 4.62d;
                            auDenConcTemp[2, 0] = 0.0406d;
                            // These two cells are not summed as a table. The specific-heat branch
                            // reads them as a = [1, 0] and b = [1, 1] in (4.15·exp(a·c) +
                            // b·c·t)·1000.
                            auSpecHtConcTemp[1, 0] = -0.009d;
                            auSpecHtConcTemp[1, 1] = 0.0063d;
                            auThermCondConcTemp[0, 0] = 0.55d;
                            auThermCondConcTemp[0, 1] = 0.18d;
                            auThermCondConcTemp[1, 0] = -0.0015d;
                            auThermCondConcTemp[1, 1] = -0.0016d;
                            // This table gives log10 of a value. The viscosity branch raises 10 to
                            // that power and multiplies by density/1000.
                            auDynVisConcTemp[0, 0] = 0.32d;
                            auDynVisConcTemp[0, 1] = -1.26d;
                            auDynVisConcTemp[0, 2] = 1.12d;
                            auDynVisConcTemp[0, 3] = -0.894d;
                            auDynVisConcTemp[1, 0] = -0.007d;
                            auDynVisConcTemp[2, 0] = 0.000226d;
                            break;
                        }

                    case 2004L:
                        {
                            // Fluid 2004 uses PPD_HyCool line tables, and its concentration is
                            // never range-checked. Row 2 of each table lists the grid
                            // concentrations 20, 30, 40, 45 and 50. The freezing value is minus
                            // the concentration.
                            dblMinConc = 20d;
                            dblMaxConc = 50d;
                            // The upper limit depends on concentration. 25 °C is rejected at
                            // concentration 35 but accepted at 30, and that applies to code-20
                            // queries too.
                            if (dblConcentration > 30d)
                                dblMaxTemp = 20d;
                            else
                                dblMaxTemp = 50d;
                            dblZero = 0d;
                            dblTempZero = 0d;
                            // Row 0 holds slopes and row 1 values at 0 °C for each grid
                            // concentration. The switch at [5, 0] = 999 lies above every accepted
                            // temperature, so rows 3 and 4 are not read. At concentration 35 and
                            // 10 °C the 30 and 40 lines give 1252.75 and 1299.38, averaged to
                            // 1276.06.
                            auDenConcTemp[0, 0] = -0.42918d;
                            auDenConcTemp[0, 1] = -0.4753508d;
                            auDenConcTemp[0, 2] = -0.51229d;
                            auDenConcTemp[0, 3] = -0.530754d;
                            auDenConcTemp[0, 4] = -0.5523d;
                            auDenConcTemp[1, 0] = 1202.2d;
                            auDenConcTemp[1, 1] = 1257.5d;
                            auDenConcTemp[1, 2] = 1304.5d;
                            auDenConcTemp[1, 3] = 1328.7d;
                            auDenConcTemp[1, 4] = 1359d;
                            auDenConcTemp[2, 0] = 20d;
                            auDenConcTemp[2, 1] = 30d;
                            auDenConcTemp[2, 2] = 40d;
                            auDenConcTemp[2, 3] = 45d;
                            auDenConcTemp[2, 4] = 50d;
                            auDenConcTemp[5, 0] = 999d;
                            // All five specific-heat lines share one slope. The interpolated value
                            // is multiplied by 1000 in the evaluation switch.
                            auSpecHtConcTemp[0, 0] = 0.0023d;
                            auSpecHtConcTemp[0, 1] = 0.0023d;
                            auSpecHtConcTemp[0, 2] = 0.0023d;
                            auSpecHtConcTemp[0, 3] = 0.0023d;
                            auSpecHtConcTemp[0, 4] = 0.0023d;
                            auSpecHtConcTemp[1, 0] = 2.955d;
                            auSpecHtConcTemp[1, 1] = 2.783d;
                            auSpecHtConcTemp[1, 2] = 2.646d;
                            auSpecHtConcTemp[1, 3] = 2.578d;
                            auSpecHtConcTemp[1, 4] = 2.498d;
                            auSpecHtConcTemp[2, 0] = 20d;
                            auSpecHtConcTemp[2, 1] = 30d;
                            auSpecHtConcTemp[2, 2] = 40d;
                            auSpecHtConcTemp[2, 3] = 45d;
                            auSpecHtConcTemp[2, 4] = 50d;
                            auSpecHtConcTemp[5, 0] = 999d;
                            // The switch at [5, 0] = 20 means rows 3 and 4 replace rows 0 and 1
                            // above 20 °C. At concentration 25 and 25 °C, the 20 and 30 columns
                            // give 0.561925 and 0.539125, and halfway between them is 0.550525.
                            auThermCondConcTemp[0, 0] = 0.001978d;
                            auThermCondConcTemp[0, 1] = 0.00184d;
                            auThermCondConcTemp[0, 2] = 0.00173d;
                            auThermCondConcTemp[0, 3] = 0.001674d;
                            auThermCondConcTemp[0, 4] = 0.00161d;
                            auThermCondConcTemp[1, 0] = 0.5172d;
                            auThermCondConcTemp[1, 1] = 0.498d;
                            auThermCondConcTemp[1, 2] = 0.4826d;
                            auThermCondConcTemp[1, 3] = 0.475d;
                            auThermCondConcTemp[1, 4] = 0.466d;
                            auThermCondConcTemp[2, 0] = 20d;
                            auThermCondConcTemp[2, 1] = 30d;
                            auThermCondConcTemp[2, 2] = 40d;
                            auThermCondConcTemp[2, 3] = 45d;
                            auThermCondConcTemp[2, 4] = 50d;
                            auThermCondConcTemp[3, 0] = 0.001005d;
                            auThermCondConcTemp[3, 1] = 0.001005d;
                            auThermCondConcTemp[3, 2] = 0.00173d;
                            auThermCondConcTemp[3, 3] = 0.001674d;
                            auThermCondConcTemp[3, 4] = 0.00161d;
                            auThermCondConcTemp[4, 0] = 0.5368d;
                            auThermCondConcTemp[4, 1] = 0.514d;
                            auThermCondConcTemp[4, 2] = 0.4826d;
                            auThermCondConcTemp[4, 3] = 0.475d;
                            auThermCondConcTemp[4, 4] = 0.466d;
                            auThermCondConcTemp[5, 0] = 20d;
                            // These are the grid concentrations PPD_HyCoolVi brackets with. [5, 0]
                            // is the temperature above which it reads rows 3 and 4.
                            auDynVisConcTemp[2, 0] = 20d;
                            auDynVisConcTemp[2, 1] = 30d;
                            auDynVisConcTemp[2, 2] = 40d;
                            auDynVisConcTemp[2, 3] = 45d;
                            auDynVisConcTemp[2, 4] = 50d;
                            auDynVisConcTemp[5, 0] = 20d;
                            break;
                        }

                    case 5139L:
                        {
                            // This has the same layout and rules as fluid 4, with concentration
                            // 0–60 and temperatures up to 40 °C, around its own reference point.
                            dblMinConc = 0d;
                            dblMaxConc = 60d;
                            dblMaxTemp = 40d;
                            dblZero = 30.5128d;
                            dblTempZero = 3.5359d;
                            auConcTemp[0, 0] = -26.29d;
                            auConcTemp[0, 1] = -2.575E-06d;
                            auConcTemp[0, 2] = -6.732E-06d;
                            auConcTemp[0, 3] = 1.63E-07d;
                            auConcTemp[1, 0] = -1.187d;
                            auConcTemp[1, 1] = -1.609E-05d;
                            auConcTemp[1, 2] = 3.42E-07d;
                            auConcTemp[1, 3] = 5.687E-10d;
                            auConcTemp[2, 0] = -0.01218d;
                            auConcTemp[2, 1] = 3.865E-07d;
                            auConcTemp[2, 2] = 8.768E-09d;
                            auConcTemp[2, 3] = -2.095E-10d;
                            auConcTemp[3, 0] = -6.823E-05d;
                            auConcTemp[3, 1] = 2.137E-08d;
                            auConcTemp[3, 2] = -4.271E-10d;
                            auConcTemp[4, 0] = 1.297E-07d;
                            auConcTemp[4, 1] = -5.407E-10d;
                            auConcTemp[5, 0] = 2.363E-08d;
                            auDenConcTemp[0, 0] = 958.1d;
                            auDenConcTemp[0, 1] = -0.4151d;
                            auDenConcTemp[0, 2] = -0.002261d;
                            auDenConcTemp[0, 3] = 2.998E-07d;
                            auDenConcTemp[1, 0] = -1.391d;
                            auDenConcTemp[1, 1] = -0.0151d;
                            auDenConcTemp[1, 2] = 0.0001113d;
                            auDenConcTemp[1, 3] = -3.264E-07d;
                            auDenConcTemp[2, 0] = -0.01105d;
                            auDenConcTemp[2, 1] = 0.0001828d;
                            auDenConcTemp[2, 2] = -1.641E-06d;
                            auDenConcTemp[2, 3] = 1.51E-08d;
                            auDenConcTemp[3, 0] = -0.0001208d;
                            auDenConcTemp[3, 1] = 2.992E-06d;
                            auDenConcTemp[3, 2] = 1.455E-09d;
                            auDenConcTemp[4, 0] = 4.927E-06d;
                            auDenConcTemp[4, 1] = -1.325E-07d;
                            auDenConcTemp[5, 0] = -7.727E-08d;
                            auSpecHtConcTemp[0, 0] = 3887d;
                            auSpecHtConcTemp[0, 1] = 7.201d;
                            auSpecHtConcTemp[0, 2] = -0.08979d;
                            auSpecHtConcTemp[0, 3] = -0.000439d;
                            auSpecHtConcTemp[1, 0] = -18.5d;
                            auSpecHtConcTemp[1, 1] = 0.2984d;
                            auSpecHtConcTemp[1, 2] = -0.001865d;
                            auSpecHtConcTemp[1, 3] = -1.718E-05d;
                            auSpecHtConcTemp[2, 0] = -0.03769d;
                            auSpecHtConcTemp[2, 1] = -0.01196d;
                            auSpecHtConcTemp[2, 2] = 9.801E-05d;
                            auSpecHtConcTemp[2, 3] = 6.66E-07d;
                            auSpecHtConcTemp[3, 0] = -0.003776d;
                            auSpecHtConcTemp[3, 1] = -5.611E-05d;
                            auSpecHtConcTemp[3, 2] = -7.811E-07d;
                            auSpecHtConcTemp[4, 0] = -0.0001504d;
                            auSpecHtConcTemp[4, 1] = 7.373E-06d;
                            auSpecHtConcTemp[5, 0] = 6.433E-06d;
                            auThermCondConcTemp[0, 0] = 0.4175d;
                            auThermCondConcTemp[0, 1] = 0.0007271d;
                            auThermCondConcTemp[0, 2] = 2.823E-07d;
                            auThermCondConcTemp[0, 3] = 9.718E-09d;
                            auThermCondConcTemp[1, 0] = -0.004421d;
                            auThermCondConcTemp[1, 1] = -2.952E-05d;
                            auThermCondConcTemp[1, 2] = 7.336E-08d;
                            auThermCondConcTemp[1, 3] = 4.328E-10d;
                            auThermCondConcTemp[2, 0] = 2.044E-05d;
                            auThermCondConcTemp[2, 1] = 3.413E-07d;
                            auThermCondConcTemp[2, 2] = -3.665E-09d;
                            auThermCondConcTemp[2, 3] = -2.791E-11d;
                            auThermCondConcTemp[3, 0] = 2.943E-07d;
                            auThermCondConcTemp[3, 1] = -9.646E-10d;
                            auThermCondConcTemp[3, 2] = 3.174E-11d;
                            auThermCondConcTemp[4, 0] = -8.666E-10d;
                            auThermCondConcTemp[4, 1] = -4.573E-13d;
                            auThermCondConcTemp[5, 0] = -2.033E-10d;
                            auDynVisConcTemp[0, 0] = 1.153d;
                            auDynVisConcTemp[0, 1] = -0.03866d;
                            auDynVisConcTemp[0, 2] = 0.0002779d;
                            auDynVisConcTemp[0, 3] = -1.543E-06d;
                            auDynVisConcTemp[1, 0] = 0.005448d;
                            auDynVisConcTemp[1, 1] = 0.0001008d;
                            auDynVisConcTemp[1, 2] = -2.809E-06d;
                            auDynVisConcTemp[1, 3] = 9.811E-09d;
                            auDynVisConcTemp[2, 0] = -0.0005552d;
                            auDynVisConcTemp[2, 1] = 8.384E-06d;
                            auDynVisConcTemp[2, 2] = -3.997E-08d;
                            auDynVisConcTemp[2, 3] = -3.466E-10d;
                            auDynVisConcTemp[3, 0] = 3.038E-06d;
                            auDynVisConcTemp[3, 1] = -7.435E-08d;
                            auDynVisConcTemp[3, 2] = 7.442E-10d;
                            auDynVisConcTemp[4, 0] = 6.669E-08d;
                            auDynVisConcTemp[4, 1] = -9.105E-10d;
                            auDynVisConcTemp[5, 0] = -8.472E-10d;
                            break;
                        }
                }

                // Check if concentration is less than what the cooling can do
                if (blnMatch)
                {
                    // Only the flagged fluids are held to their own concentration limits. Both
                    // bounds come from the case just run, which is why this check follows the
                    // table switch.
                    if (dblConcentration < dblMinConc)
                    {
                        PPD_SecondaryFluidPropertyRet = -999994d;
                        return PPD_SecondaryFluidPropertyRet;
                    }
                    else if (dblConcentration > dblMaxConc)
                    {
                        // -999993 reports both a concentration above range and a temperature above
                        // range, so callers cannot tell them apart.
                        PPD_SecondaryFluidPropertyRet = -999993d;
                        return PPD_SecondaryFluidPropertyRet;
                    }
                }

                // Check if temperature is above the max temp for cooling    
                if (dblTemperature > dblMaxTemp)
                {
                    // For fluid 2004 the maximum was set from the concentration. For an unlisted
                    // fluid it is still -1e+35, so every such call stops here.
                    PPD_SecondaryFluidPropertyRet = -999993d;
                    return PPD_SecondaryFluidPropertyRet;
                }

                // Calculate dblConc and dblTempFreeze, minimum freezing temp at dblConc
                dblConc = dblConcentration - dblZero;
                // dblConc is now shifted by dblZero and feeds every later evaluation, including
                // the freeze step.
                if (lngFluidNo == 1L) // water
                {
                    // Water's lower limit doubles as its freezing value, so code 20 returns 0.011.
                    dblTempFreeze = dblMinTemp;
                }
                else if (lngFluidNo == 2L || lngFluidNo == 4L || lngFluidNo == 13L || lngFluidNo == 14L || lngFluidNo == 15L || lngFluidNo == 141L || lngFluidNo == 143L || lngFluidNo == 2000L || lngFluidNo == 5139L)
                {
                    // The freezing table is evaluated 10 below dblMaxTemp, shifted like every
                    // other temperature. Fluids 2, 141, 143 and 2000 keep their freezing entries
                    // in column 0, so this temperature has no effect for them.
                    dblTempIn = dblMaxTemp - 10d - dblTempZero;     // Start to interpolate at dblMaxTemp - 10
                    dblTempFreeze = PPD_MelinderInterpolation(dblConc, dblTempIn, auConcTemp);
                }
                else if (lngFluidNo == 2004L)
                {
                    // For fluid 2004 the freezing value is minus the concentration, so a
                    // concentration of 35 gives -35 °C.
                    dblTempFreeze = -dblConcentration;
                }
                // The lower limit becomes the larger of the fluid's own minimum and the freezing
                // value. For fluid 4 at its reference concentration, -999 gives way to -16.21.
                if (dblMinTemp < dblTempFreeze)
                    dblMinTemp = dblTempFreeze;

                // Check the range of temperature      
                if (lngPhysQuantity == 20L)    // if minimum temperature query, regardless of minimum temprature
                {
                    // Code 20 returns the freezing value itself, not dblMinTemp, and does so
                    // before the lower-limit check, so it also works below freezing. The earlier
                    // concentration, absolute-zero and maximum-temperature checks still apply. For
                    // fluids 2, 141 and 143 it can differ from the enforced limit, as with -81
                    // against -61.
                    PPD_SecondaryFluidPropertyRet = dblTempFreeze;
                    return PPD_SecondaryFluidPropertyRet;
                }

                if (dblTemperature < dblMinTemp)
                {
                    // This is reached only for quantity codes other than 20, when the temperature
                    // is below the fluid's lower limit.
                    PPD_SecondaryFluidPropertyRet = -999991d;
                    return PPD_SecondaryFluidPropertyRet;
                }

                // Calculate dblTempIn, adjusted temperature
                dblTempIn = dblTemperature - dblTempZero;
                // dblTempIn is the temperature minus the reference, so 20 °C becomes 293.15 for
                // fluids 141 and 143, stays 20 for water, and becomes 0.2 for fluid 2000 after the
                // division.
                if (lngFluidNo == 2000L) // TycoThermXF
                    dblTempIn = dblTempIn / 100d;

                // The polynomial fluids are handled first and fluid 2004's line tables in the
                // second case. An unlisted number cannot get this far, because the
                // maximum-temperature check already returned.
                switch (lngFluidNo)
                {
                    case 1:
                    case 2:
                    case 4:
                    case 5139L:
                    case 13L:
                    case 14L:
                    case 15L:
                    case 141L:
                    case 143L:
                    case 2000L:
                        {
                            switch (lngPhysQuantity)
                            {
                                case 2L:
                                    {
                                        if (lngFluidNo == 2L)
                                        {
                                            // The fluid-2 intercept is exp(p_den(c)) and the slope
                                            // is -exp(p_kin(c)). dblT4 is still 0 on this path, so
                                            // the squared term adds nothing and the density is a
                                            // straight line in temperature.
                                            dblT2 = Math.Exp(PPD_MelinderInterpolation(dblConc, dblTempIn, auDenConcTemp));
                                            dblT3 = -Math.Exp(PPD_MelinderInterpolation(dblConc, dblTempIn, auKinVisConcTemp));
                                            PPD_SecondaryFluidPropertyRet = dblT2 + dblT3 * dblTempIn + dblT4 * Math.Pow(dblTempIn, 2d);
                                        }
                                        else
                                        {
                                            // This evaluates density directly from the double
                                            // polynomial. Water ignores concentration, the glycols
                                            // work in kelvin, and fluid 2000 uses the temperature
                                            // divided by 100.
                                            PPD_SecondaryFluidPropertyRet = PPD_MelinderInterpolation(dblConc, dblTempIn, auDenConcTemp);
                                        }

                                        break;
                                    }

                                case 4:
                                    {
                                        // Thermal conductivity is a direct table evaluation for
                                        // every fluid in this case, using the same shifted
                                        // concentration and temperature as density.
                                        PPD_SecondaryFluidPropertyRet = PPD_MelinderInterpolation(dblConc, dblTempIn, auThermCondConcTemp);
                                        break;
                                    }

                                case 6:
                                    {
                                        // At concentration 30 and 20 °C (t = 0.2) this gives
                                        // 4.15·exp(-0.27) + 0.0063·30·0.2 ≈ 3.168 + 0.038 = 3.206,
                                        // times 1000 ≈ 3205.8.
                                        if (lngFluidNo == 2000L)
                                            PPD_SecondaryFluidPropertyRet = (4.15d * Math.Exp(auSpecHtConcTemp[1, 0] * dblConc) + auSpecHtConcTemp[1, 1] * dblConc * dblTempIn) * 1000d;
                                        else
                                            PPD_SecondaryFluidPropertyRet = PPD_MelinderInterpolation(dblConc, dblTempIn, auSpecHtConcTemp);
                                        break;
                                    }

                                case 8:
                                    {
                                        // Fluids 4, 13, 14, 15 and 5139 reach the last branch, exp
                                        // of the double polynomial, so their viscosity tables hold
                                        // ln values. The glycol branches overwrite dblTempIn with
                                        // its reciprocal, and nothing reads dblTempIn after this
                                        // switch.
                                        if (lngFluidNo == 1L)
                                        {
                                            // Water
                                            PPD_SecondaryFluidPropertyRet = PPD_WaterDynViscInterp(dblTempIn, auDynVisConcTemp, auTempEndDyn);
                                        }
                                        else if (lngFluidNo == 2L)
                                        {
                                            // This compares the shifted concentration, but fluid
                                            // 2's dblZero is 0, so it is the raw concentration
                                            // against 80.
                                            if (dblConc > dblConcFreeze)
                                            {
                                                dblT2 = Math.Exp(PPD_MelinderInterpolation(dblConc, dblTempIn, auAddDynVisConcTemp1));
                                                dblT3 = Math.Exp(PPD_MelinderInterpolation(dblConc, dblTempIn, auAddDynVisConcTemp2));
                                                dblT4 = Math.Exp(PPD_MelinderInterpolation(dblConc, dblTempIn, auAddDynVisConcTemp_Limit));
                                            }
                                            else
                                            {
                                                dblT2 = Math.Exp(PPD_MelinderInterpolation(dblConc, dblTempIn, auDynVisConcTemp));
                                                dblT3 = Math.Exp(PPD_MelinderInterpolation(dblConc, dblTempIn, auTempEndDyn));
                                                dblT4 = Math.Exp(PPD_MelinderInterpolation(dblConc, dblTempIn, auTempEndKin));
                                            }

                                            // Viscosity is A·exp(B/(C + T)) with T the raw °C. At
                                            // concentration 0 and 20 °C this is about 1.03.
                                            PPD_SecondaryFluidPropertyRet = dblT2 * Math.Exp(dblT3 / (dblT4 + dblTempIn));
                                        }
                                        else if (lngFluidNo == 141L)
                                        {
                                            // Ethylene glycol
                                            dblTempIn = 1d / dblTempIn;
                                            // The temperature becomes its reciprocal in kelvin, so
                                            // 20 °C gives about 0.003411. The polynomial in that
                                            // value gives ln of a number that is then divided by
                                            // 100.
                                            PPD_SecondaryFluidPropertyRet = Math.Exp(PPD_MelinderInterpolation(dblConc, dblTempIn, auDynVisConcTemp)) / 100d;
                                        }
                                        else if (lngFluidNo == 143L)
                                        {
                                            // Propylene glycol
                                            dblTempIn = 1d / dblTempIn;
                                            // The propylene glycol polynomial is also in 1/T, but
                                            // its exp is multiplied by 1000 rather than divided by
                                            // 100.
                                            PPD_SecondaryFluidPropertyRet = Math.Exp(PPD_MelinderInterpolation(dblConc, dblTempIn, auDynVisConcTemp)) * 1000d;
                                        }
                                        else if (lngFluidNo == 2000L)
                                        {
                                            // TycoThermXF
                                            // dblTempIn not changed
                                            dblT2 = PPD_MelinderInterpolation(dblConc, dblTempIn, auDenConcTemp);     // density kg/m3
                                            dblT3 = PPD_MelinderInterpolation(dblConc, dblTempIn, auDynVisConcTemp);      // log(dynamic viscosity)
                                            // Density is taken at the same t as the log viscosity,
                                            // so both tables see the temperature divided by 100.
                                            PPD_SecondaryFluidPropertyRet = Math.Pow(10d, dblT3) * dblT2 / 1000d;       // cp
                                        }
                                        else
                                        {
                                            // Other secondary coolings 
                                            PPD_SecondaryFluidPropertyRet = Math.Exp(PPD_MelinderInterpolation(dblConc, dblTempIn, auDynVisConcTemp));
                                        }

                                        break;
                                    }

                                default:
                                    {
                                        // Quantity codes other than 2, 4, 6 and 8 end here. Code
                                        // 20 was answered before this switch.
                                        PPD_SecondaryFluidPropertyRet = -999997d;
                                        return PPD_SecondaryFluidPropertyRet;     // specify wrong physical quantity
                                    }
                            }

                            break;
                        }

                    case 2004L:
                        {
                            switch (lngPhysQuantity)
                            {
                                case 2L:
                                    {
                                        // The temperature is raw °C because dblTempZero is 0, and
                                        // PPD_HyCool brackets the concentration between two grid
                                        // columns.
                                        PPD_SecondaryFluidPropertyRet = PPD_HyCool(dblConc, dblTempIn, auDenConcTemp);
                                        break;
                                    }

                                case 4L:
                                    {
                                        PPD_SecondaryFluidPropertyRet = PPD_HyCool(dblConc, dblTempIn, auThermCondConcTemp);
                                        break;
                                    }

                                case 6L:
                                    {
                                        // The interpolated specific heat is scaled by 1000, as
                                        // fluid 2000's formula also is.
                                        PPD_SecondaryFluidPropertyRet = PPD_HyCool(dblConc, dblTempIn, auSpecHtConcTemp) * 1000d;
                                        break;
                                    }

                                case 8:
                                    {
                                        // PPD_HyCoolVi returns exp of the interpolated line, so
                                        // the viscosity table is read as ln values.
                                        PPD_SecondaryFluidPropertyRet = PPD_HyCoolVi(dblConc, dblTempIn, auDynVisConcTemp);
                                        break;
                                    }

                                default:
                                    {
                                        PPD_SecondaryFluidPropertyRet = -999997d;
                                        return PPD_SecondaryFluidPropertyRet;
                                    }
                            }

                            break;
                        }

                    default:
                        {
                            break;
                        }
                }

                return PPD_SecondaryFluidPropertyRet;
            }
            catch
            {
                // Any exception in the checks, table filling or evaluation becomes -2000000.
                // Overflow in Math.Exp or Math.Pow produces infinity rather than an exception, so
                // such values are returned as they are.
                PPD_SecondaryFluidPropertyRet = -2000000d;
                return PPD_SecondaryFluidPropertyRet;
            }
        }

        /// <summary>
        /// 1 for the secondary fluids that PPD_SecondaryFluidProperty has tables for, else 0.
        /// </summary>
        private long PPD_SecondaryFluidCheck(long lngFluidNo)
        {
            // This list must match the case labels of the table switch in
            // PPD_SecondaryFluidProperty. A number listed here without a case there keeps
            // dblMaxTemp at -1e+35 and always yields -999993.
            switch (lngFluidNo)
            {
                case 1L:
                case 2L:
                case 4L:
                case 13L:
                case 14L:
                case 15L:
                case 141L:
                case 143L:
                case 2000L:
                case 2004L:
                case 5139L:
                    return 1L;
                default:
                    return 0L;
            }
        }

        /// <summary>
        /// Sum of auCoeff[i, j] * dblX^i * dblY^j over the whole table: i is the power of the
        /// concentration term, j the power of the temperature term.
        /// </summary>
        private double PPD_MelinderInterpolation(double dblX, double dblY, double[,] auCoeff)
        {
            // Every cell is visited, zeros included, so a 9×7 table costs 63 terms. Math.Pow(x, 0)
            // is 1 even for x = 0, so at the reference point only the [0, 0] entry remains, e.g.
            // 1171 for fluid 4 density.
            double dblSum = 0d;
            for (int i = 0; i < auCoeff.GetLength(0); i++)
            {
                // The bounds come from the array itself, so tables of any size work. Negative
                // shifted concentrations and temperatures are safe because every power is a whole
                // number.
                for (int j = 0; j < auCoeff.GetLength(1); j++)
                    dblSum = dblSum + auCoeff[i, j] * Math.Pow(dblX, i) * Math.Pow(dblY, j);
            }
            return dblSum;
        }

        /// <summary>
        /// Water viscosity in cP: the sum of auCoeff[0, j] * (T / 300 K)^auExp[0, j] gives uPa-s.
        /// </summary>
        private double PPD_WaterDynViscInterp(double dblTemp, double[,] auCoeff, double[,] auExp)
        {
            // All seven columns of row 0 in both tables are read. Columns whose factor is 0 add
            // nothing, so water uses its four non-zero terms.
            double dblSum = 0d;
            for (int j = 0; j < auCoeff.GetLength(1); j++)
                dblSum = dblSum + auCoeff[0, j] * Math.Pow((dblTemp + CelsiusToKelvinOffset) / 300d, auExp[0, j]);
            // Dividing by 1000 turns the summed µPa·s into cP, so 1001.5 at 20 °C becomes about
            // 1.0015.
            return dblSum / 1000d;
        }

        /// <summary>
        /// HyCool tables: column j holds a line in temperature, slope in row 0 and value at 0 C in
        /// row 1 (rows 3 and 4 above the temperature in auTable[5, 0]), for the concentration in
        /// row 2. The lines of the two columns that bracket dblConc (outside the grid, the two
        /// nearest) are interpolated linearly in concentration.
        /// </summary>
        private double PPD_HyCool(double dblConc, double dblTemp, double[,] auTable)
        {
            // Rows 0 and 1 hold the lines unless the temperature exceeds the switch value in [5,
            // 0], in which case rows 3 and 4 are used. At exactly the switch temperature rows 0
            // and 1 still apply.
            int intRow = dblTemp > auTable[5, 0] ? 3 : 0;
            // The search starts at column 1 and stops at 4, so the pair (j - 1, j) always lies
            // within columns 0–4. A concentration of 25 uses (0, 1), 35 uses (1, 2), and 48 or 60
            // uses (3, 4), extrapolating beyond 50. Below 20 it extrapolates from (0, 1).
            int j = 1;
            while (j < 4 && dblConc > auTable[2, j])
                j++;
            double dblY1 = auTable[intRow, j - 1] * dblTemp + auTable[intRow + 1, j - 1];
            double dblY2 = auTable[intRow, j] * dblTemp + auTable[intRow + 1, j];
            // This is linear interpolation in concentration between the two lines. At
            // concentration 35 between 30 and 40 the weight is 0.5, and at exactly 20 it is 0,
            // giving the first line's value.
            return dblY1 + (dblY2 - dblY1) * (dblConc - auTable[2, j - 1]) / (auTable[2, j] - auTable[2, j - 1]);
        }

        /// <summary>
        /// HyCool viscosity in cP: the same lines as PPD_HyCool give ln of the viscosity.
        /// </summary>
        private double PPD_HyCoolVi(double dblConc, double dblTemp, double[,] auTable)
        {
            // This reuses the same bracketing and row switch as PPD_HyCool. Only the final exp
            // differs, so a table value of 0 gives 1.
            return Math.Exp(PPD_HyCool(dblConc, dblTemp, auTable));
        }
    }
}
