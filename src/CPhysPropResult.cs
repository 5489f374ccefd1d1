/*
 * Holds one set of fluid property values as plain float fields, each written through a set_ method
 * and read back through its get_ twin. Nothing here computes or checks anything: a setter stores
 * exactly what it gets, including negatives or NaN, and a getter returns the last stored value.
 * Fields that were never set read as 0, the float default, so an unset value looks the same as a
 * real zero. GetUnit is the only member that calls outside the class, asking CAPPLIB_Decl for a
 * property's unit text.
 */
namespace CLApplib
{
    public class CPhysPropResult
    {

        /// <summary>
        /// The fields follow ppProperty values 0–20 in order, so field n holds the quantity that
        /// ppProperty value n names, from saturation pressure at 0 to freezing point at 20.
        /// </summary>
        private float mvarSaturationPressure; // local copy
        private float mvarSaturationTemperature; // local copy
        private float mvarDensityLiquid; // local copy
        private float mvarDensityVapor; // local copy
        private float mvarThermalConductivityLiquid; // local copy
        private float mvarThermalConductivityVapor; // local copy
        private float mvarSpecificHeatLiquid; // local copy
        private float mvarSpecificHeatVapor; // local copy
        private float mvarViscosityLiquid; // local copy
        private float mvarViscosityVapor; // local copy
        private float mvarLatentHeat; // local copy
        private float mvarSurfaceTension; // local copy
        private float mvarEnthalpyLiquid; // local copy
        private float mvarEnthalpyVapor; // local copy
        private float mvarEntropyLiquid; // local copy
        private float mvarEntropyVapor; // local copy
        private float mvarMolecularWeight; // local copy
        private float mvarCriticalPressure; // local copy
        private float mvarCriticalTemperature; // local copy
        private float mvarGlide; // local copy
        private float mvarFreezingPoint; // local copy
        
        /// <summary>
        /// The unit comes from CAPPLIB_Decl.GetPhysPropUnit, not from this object's values, so it
        /// is the same for every result. ppPRESSURE and ppSATURATION_PRESSURE are both 0, so the
        /// callee gets the same argument for either name and returns the same text.
        /// </summary>
        public string GetUnit(CPhysPropCalculator.ppProperty ePhysProp)
        {
            return CAPPLIB_Decl.GetPhysPropUnit(ePhysProp);
        }

        public void set_FreezingPoint(float vData)
        {

            mvarFreezingPoint = vData;
        }


        public float get_FreezingPoint()
        {

            return mvarFreezingPoint;
        }

        // 글라이드
        public void set_Glide(float vData)
        {
            
            // Glide is stored with no sign or range check, so a negative value reads back
            // unchanged.
            mvarGlide = vData;
        }


        public float get_Glide()
        {

            return mvarGlide;
        }



        /// <summary>
        /// Critical temperature and critical pressure are separate fields; setting one leaves the
        /// other as it was, so a caller must set both to get a matching pair.
        /// </summary>
        public void set_CriticalTemperature(float vData)
        {

            mvarCriticalTemperature = vData;
        }

        public float get_CriticalTemperature()
        {


            return mvarCriticalTemperature;
        }


        public void set_CriticalPressure(float vData)
        {

            mvarCriticalPressure = vData;
        }

        public float get_CriticalPressure()
        {

            return mvarCriticalPressure;
        }


        public void set_MolecularWeight(float vData)
        {

            mvarMolecularWeight = vData;
        }

        public float get_MolecularWeight()
        {

            return mvarMolecularWeight;
        }


        /// <summary>
        /// Liquid and vapor values sit in separate fields with no link between them, so setting
        /// EntropyVapor never changes EntropyLiquid.
        /// </summary>
        public void set_EntropyVapor(float vData)
        {

            mvarEntropyVapor = vData;
        }

        public float get_EntropyVapor()
        {

            return mvarEntropyVapor;
        }


        public void set_EntropyLiquid(float vData)
        {

            mvarEntropyLiquid = vData;
        }

        public float get_EntropyLiquid()
        {

            return mvarEntropyLiquid;
        }



        public void set_EnthalpyVapor(float vData)
        {

            mvarEnthalpyVapor = vData;
        }

        public float get_EnthalpyVapor()
        {

            return mvarEnthalpyVapor;
        }


        public void set_EnthalpyLiquid(float vData)
        {

            mvarEnthalpyLiquid = vData;
        }

        public float get_EnthalpyLiquid()
        {

            return mvarEnthalpyLiquid;
        }


        public void set_SurfaceTension(float vData)
        {

            mvarSurfaceTension = vData;
        }

        public float get_SurfaceTension()
        {

            return mvarSurfaceTension;
        }


        /// <summary>
        /// Latent heat is not worked out from EnthalpyVapor minus EnthalpyLiquid. It holds whatever
        /// the caller last stored, which may differ from that difference.
        /// </summary>
        public void set_LatentHeat(float vData)
        {

            mvarLatentHeat = vData;
        }

        public float get_LatentHeat()
        {

            return mvarLatentHeat;
        }

        public void set_ViscosityVapor(float vData)
        {

            mvarViscosityVapor = vData;
        }

        public float get_ViscosityVapor()
        {

            return mvarViscosityVapor;
        }

        public void set_ViscosityLiquid(float vData)
        {

            mvarViscosityLiquid = vData;
        }

        public float get_ViscosityLiquid()
        {

            return mvarViscosityLiquid;
        }

        public void set_SpecificHeatVapor(float vData)
        {

            mvarSpecificHeatVapor = vData;
        }

        public float get_SpecificHeatVapor()
        {

            return mvarSpecificHeatVapor;
        }

        public void set_SpecificHeatLiquid(float vData)
        {

            mvarSpecificHeatLiquid = vData;
        }

        public float get_SpecificHeatLiquid()
        {

            return mvarSpecificHeatLiquid;
        }


        public void set_ThermalConductivityVapor(float vData)
        {

            mvarThermalConductivityVapor = vData;
        }

        public float get_ThermalConductivityVapor()
        {

            return mvarThermalConductivityVapor;
        }

        public void set_ThermalConductivityLiquid(float vData)
        {

            mvarThermalConductivityLiquid = vData;
        }

        public float get_ThermalConductivityLiquid()
        {

            return mvarThermalConductivityLiquid;
        }


        public void set_DensityVapor(float vData)
        {

            mvarDensityVapor = vData;
        }

        public float get_DensityVapor()
        {

            return mvarDensityVapor;
        }

        public void set_DensityLiquid(float vData)
        {

            mvarDensityLiquid = vData;
        }

        public float get_DensityLiquid()
        {

            return mvarDensityLiquid;
        }

        public void set_SaturationTemperature(float vData)
        {

            mvarSaturationTemperature = vData;
        }

        public float get_SaturationTemperature()
        {

            return mvarSaturationTemperature;
        }

        /// <summary>
        /// Setting saturation pressure, ppProperty 0, replaces only this field; a second call
        /// overwrites the first value and keeps no history.
        /// </summary>
        public void set_SaturationPressure(float vData)
        {

            mvarSaturationPressure = vData;
        }

        /// <summary>
        /// Returns 0 until set_SaturationPressure has been called on this instance, because a new
        /// object starts with every field at 0.
        /// </summary>
        public float get_SaturationPressure()
        {

            return mvarSaturationPressure;
        }

        



    }
}
