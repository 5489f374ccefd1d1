/*
 * Computes the vapour quality of a two-phase fluid, and the saturation temperature that goes with
 * a given enthalpy and pressure. The public methods take float inputs (°C, Pa, J/kg), report
 * warnings through the ref sMsg string, and return the CAPPLIB_Decl.NAN sentinel on failure. They
 * call private PPD_GetQ_* helpers, which strip a ".MIX" suffix from the fluid name, shift
 * temperatures to Kelvin and call Quality with a mode string and the psUnit unit set. Each helper
 * accepts only a result in [0,1], otherwise returns NAN, and returns -2000000 if an exception is
 * thrown.
 */
using System;

namespace CLApplib
{
    public partial class CPhysPropCalculator
    {
        /// <summary>
        /// 根据两相流体的比焓(J/kg)和温度(C)计算品质，范围[0,1]
        /// 当比焓值小于干度为0的比焓时，返回0；焓值大于干度为1的比焓时，返回1
        /// </summary>
        /// <param name="flH">入口两相流体的比焓(J/kg)</param>    
        /// <param name="flT">入口两相流体的温度(C)</param>    
        /// <param name="sMsg">返回的警告或错误信息</param>
        /// <returns>品质，小数格式：[0,1]，获取失败则返回-1e+35</returns>
        public float GetQuality_GivenHT(float flH, float flT, ref string sMsg)
        {
            double dblQuality = CAPPLIB_Decl.NAN;
            float flQuality = (float)CAPPLIB_Decl.NAN;
            float flHl = (float)CAPPLIB_Decl.NAN;
            float flHv = (float)CAPPLIB_Decl.NAN;
            string sErr = "";
            string sRoutineName = "GetQuality_GivenHT";

            try
            {
                // Liquid and vapour enthalpies are both taken at flT with pressure set to NAN.
                // flQuality still holds NAN here, so no quality is supplied to GetPhysProp.
                flHl = GetPhysProp( CPhysPropCalculator.ppProperty.ppENTHALPY_LIQUID, flT, (float)CAPPLIB_Decl.NAN, flQuality, 1, ref( sErr) );
                flHv = GetPhysProp( CPhysPropCalculator.ppProperty.ppENTHALPY_VAPOR, flT, (float)CAPPLIB_Decl.NAN, flQuality, 1, ref(sErr) );
                // A non-positive latent heat leaves no band to interpolate in, so the NAN sentinel
                // is returned with a warning.
                if ((flHv - flHl) <= 0)
                {
                    sMsg = "W004_GetQuality_GivenHP: the calculated latent heat (Hv-Hl) is 0!";
                    return flQuality;
                }

                // Out-of-band enthalpies are clamped before the helper is called. With Hl=200000
                // and Hv=400000, flH=150000 gives 0 and flH=450000 gives 1, while flH=300000
                // passes both tests and goes to PPD_GetQ_TH.
                if (flH < flHl)
                {
                    flQuality = 0;
                    sMsg = "W002_2Phase fluid: subcooled liquid";
                    return flQuality;
                }

                if (flH > flHv)
                {
                    flQuality = 1;
                    sMsg = "W003_2Phase fluid: superheated vapor";
                    return flQuality;
                }

                // The fluid comes from pintFluid[1]. The helper's NAN or -2000000 failure value
                // passes through unchanged, and sMsg is not set on this path.
                dblQuality = PPD_GetQ_TH(CAPPLIB_Decl.pintFluid[1],flT, flH);
                flQuality = Convert.ToSingle(dblQuality);
                return flQuality;
            }
            catch
            {
                // Any exception is reported under the routine name, and the value in flQuality
                // (normally still NAN) is returned.
                CAPPLIB_Decl.CheckForError(CAPPLIB_Decl.ErrorMessage, sRoutineName);
                return flQuality;
            }
        }

        /// <summary>
        /// 根据两相流体的温度和压力计算品质，范围[0,1]
        /// </summary>
        /// <param name="flT">入口两相流体的温度(C)</param>  
        /// <param name="flP">入口两相流体的压力(pa)</param>    
        /// <param name="sMsg">返回的警告或错误信息</param>
        /// <returns>品质，小数格式：[0,1]，获取失败则返回-1e+35</returns>
        public float GetQuality_GivenTP(float flT, float flP, ref string sMsg)
        {
            double dblQuality = CAPPLIB_Decl.NAN;
            float flQuality = (float)CAPPLIB_Decl.NAN;

            string sErr = "";
            long lngFluidNo = -1;
            string sRoutineName = "GetQuality_GivenTP";

            try
            {

                // A glide of zero or less is treated as a fluid for which quality does not apply,
                // so NAN is returned with warning W001.
                if (GetPhysProp( CPhysPropCalculator.ppProperty.ppGLIDE, flT, flP, flQuality, 1, ref( sErr) ) <= 0)
                {
                    sMsg = "W001_Quality calculation not appliable to the active fluid";
                    return flQuality;
                }
                
                lngFluidNo = CAPPLIB_Decl.pintFluid[1];

                // PPD_GetQ_TP yields NAN for any fluid whose name does not end in ".MIX", so for
                // such fluids this returns NAN with no message.
                dblQuality = PPD_GetQ_TP(lngFluidNo, flT, flP);
                flQuality = Convert.ToSingle(dblQuality);

                return flQuality;
            }
            catch
            {
                CAPPLIB_Decl.CheckForError(CAPPLIB_Decl.ErrorMessage, sRoutineName);
                return flQuality;
            }
        }


        private double PPD_GetQ_PH(long lngFluidNo, double dblPres, double dblHbulk)
        {
            double dblQuality = CAPPLIB_Decl.NAN;

            dynamic oQ;
            string sFluidName = "";
            string sUnits = "";
            double dblP = CAPPLIB_Decl.NAN, dblHD = CAPPLIB_Decl.NAN, dblQ = CAPPLIB_Decl.NAN;

            sUnits = psUnit;

            try
            {

                sFluidName = PPD_GetFluidName(lngFluidNo);
                // The suffix test is case-insensitive because of ToUpper. For example, "ABC.mix"
                // becomes "ABC" before it is passed to Quality.
                if (sFluidName.ToUpper().EndsWith(".MIX"))
                {
                    sFluidName = sFluidName.Substring(0, sFluidName.Length - ".MIX".Length);
                }

                dblHD = dblHbulk;
                dblP = dblPres;
                
                // Pressure and enthalpy go to Quality unchanged in mode "PH", in the units named
                // by psUnit.
                oQ = Quality(sFluidName, "PH", sUnits, dblP, dblHD, CAPPLIB_Decl.NAN);

                // A non-numeric result leaves dblQ at NAN. Whether NAN is the -1e+35 sentinel or a
                // true NaN, it fails the range test below, so NAN is returned.
                if ( CAPPUtil.IsNumeric(oQ))
                {
                    dblQ = (double)oQ;
                }

                if ((dblQ >= 0) && (dblQ <= 1))
                {
                    dblQuality = dblQ;
                    return dblQuality;
                }

                return dblQuality;
            }
            catch
            {
                // -2000000 differs from the NAN sentinel, so a caller can tell a thrown exception
                // apart from an out-of-range or non-numeric result.
                dblQuality = -2000000;
                return dblQuality;
            }
        }


        /// <summary>
        /// 根据流体温度和比焓计算品质
        /// </summary>
        /// <param name="lngFluidNo">流体号码</param>
        /// <param name="dblTemp">温度 C</param>
        /// <param name="dblHbulk">发生流比焓 J/kg</param>
        private double PPD_GetQ_TH(long lngFluidNo, double dblTemp, double dblHbulk)
        {
            double dblQuality = CAPPLIB_Decl.NAN;

            dynamic oQ;
            string sFluidName = "";
            string sUnits = "";
            double dblT = CAPPLIB_Decl.NAN, dblHD = CAPPLIB_Decl.NAN, dblQ = CAPPLIB_Decl.NAN;

            sUnits = psUnit;
            try
            {
                sFluidName = PPD_GetFluidName(lngFluidNo);
                if (sFluidName.ToUpper().EndsWith(".MIX"))
                {
                    sFluidName = sFluidName.Substring(0, sFluidName.Length - ".MIX".Length);
                }

                dblHD = dblHbulk;
                // Only temperature is shifted, from °C to Kelvin. Enthalpy is passed as given.
                dblT = dblTemp + CelsiusToKelvinOffset;
                
                oQ = Quality(sFluidName, "TH<", sUnits, dblT, dblHD, CAPPLIB_Decl.NAN);

                if (CAPPUtil.IsNumeric(oQ))
                {
                    dblQ = (double)oQ;
                }

                // Only values from 0 to 1 inclusive count as a quality; anything else returns the
                // NAN held in dblQuality.
                if ((dblQ >= 0) && (dblQ <= 1))
                {
                    dblQuality = dblQ;
                    return dblQuality;
                }

                return dblQuality;
            }
            catch
            {
                dblQuality = -2000000;
                return dblQuality;
            }
        }


        /// <summary>
        /// 根据流体温度和压力计算品质
        /// </summary>
        /// <param name="lngFluidNo">流体号码</param>
        /// <param name="dblTemp">温度 C</param>
        /// <param name="dblPres">压力 pa</param>
        private double PPD_GetQ_TP(long lngFluidNo, double dblTemp, double dblPres)
        {
            double dblQuality = CAPPLIB_Decl.NAN;

            dynamic oQ;
            string sFluidName = "";
            string sUnits = "";
            
            double dblT = CAPPLIB_Decl.NAN;
            double dblP = CAPPLIB_Decl.NAN;
            double dblQ = CAPPLIB_Decl.NAN;

            sUnits = psUnit;

            try
            {
                sFluidName = PPD_GetFluidName(lngFluidNo);
                
                // Only fluids named with the ".MIX" suffix get past this point; every other fluid
                // returns NAN.
                if (!sFluidName.ToUpper().EndsWith(".MIX"))
                {
                    return dblQuality;
                }
                sFluidName = sFluidName.Substring(0, sFluidName.Length - ".MIX".Length);

                dblT = dblTemp + CelsiusToKelvinOffset;
                dblP = dblPres;

                oQ = Quality(sFluidName, "TP", sUnits, dblT, dblP, CAPPLIB_Decl.NAN);

                if (CAPPUtil.IsNumeric(oQ))
                {
                    // The value is narrowed to float before it is stored in a double, so it
                    // carries only single precision.
                    dblQ = Convert.ToSingle(oQ);
                }

                if ((dblQ >= 0) && (dblQ <= 1))
                {
                    dblQuality = dblQ;
                    return dblQuality;
                }

                return dblQuality;
            }
            catch
            {
                dblQuality = -2000000;
                return dblQuality;
            }
        }


        /// <summary>
        /// 根据两相流体的比焓和压力计算蒸发起始温度
        /// </summary>
        /// <param name="flH">入口两相流体的比焓J/kg</param>    
        /// <param name="flP">入口两相流体的压力pa</param>    
        /// <param name="sMsg">返回的警告或错误信息</param>
        /// <returns>温度C，若获取失败则返回-1e+35</returns>
        public float GetStartingEvapTemp(float flH, float flP, ref string sMsg)
        {
            float flTemp = (float)CAPPLIB_Decl.NAN;
            float flQ = (float)CAPPLIB_Decl.NAN;

            string sErr = "";
            string sRoutineName = "GetStartingEvapTemp";

            try
            {
                // sMsg is cleared first so that the check below detects only a warning set by
                // GetQuality_GivenHP. Without this, text left by the caller would abort the
                // calculation.
                sMsg = "";

                flQ = GetQuality_GivenHP(flH, flP, ref sMsg);
                // Any warning, such as subcooled or superheated, makes the method return the NAN
                // temperature instead of a saturation temperature.
                if (sMsg != "")
                {
                    return flTemp;
                }

                // The saturation temperature is looked up at pressure flP and quality flQ, with
                // temperature input NAN.
                flTemp = Convert.ToSingle(GetPhysProp(ppProperty.ppSATURATION_TEMPERATURE, (float)CAPPLIB_Decl.NAN, flP, flQ,1, ref(sErr) ));
                return flTemp;

            }
            catch
            {
                CAPPLIB_Decl.CheckForError(CAPPLIB_Decl.ErrorMessage, sRoutineName);
                return flTemp;
            }
        }
    }
}
