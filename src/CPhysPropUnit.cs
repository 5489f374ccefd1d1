/*
 * Keeps the fixed unit text for each kind of property; the constructor sets it once and one
 * accessor per quantity hands it out. There are no setters, so each accessor returns the
 * constructor's value for the life of the object.
 */
namespace CLApplib
{
    internal class CPhysPropUnit
    {
        /// <summary>
        /// The constructor replaces these empty-string initial values before any accessor can run,
        /// so no accessor ever returns an empty string.
        /// </summary>
        private string mvaruTemperature = "";
        private string mvaruPressure = "";
        private string mvaruDensity = "";
        private string mvaruThermalConductivity = "";
        private string mvaruSpecificHeat = "";
        private string mvaruViscosity = "";
        private string mvaruLatentHeat = "";
        private string mvaruSurfaceTension = "";
        private string mvaruEnthalpy = "";
        private string mvaruEntropy = "";
        private string mvaruMolecularWeight = "";

        public CPhysPropUnit()
        {
            // Temperature is in Celsius, not kelvin. The other units are SI, apart from viscosity
            // in centipoise and molecular weight in g/mol.
            mvaruTemperature = "C";
            mvaruPressure = "Pa";
            mvaruDensity = "kg/m3";
            mvaruThermalConductivity = "W/m-K";
            mvaruSpecificHeat = "J/kg-K";
            mvaruViscosity = "cP";
            // Latent heat and enthalpy share J/kg, and entropy and specific heat share J/kg-K, so
            // the values in each pair can be compared directly.
            mvaruLatentHeat = "J/kg";
            mvaruSurfaceTension = "N/m";
            mvaruEnthalpy = "J/kg";
            mvaruEntropy = "J/kg-K";
            mvaruMolecularWeight = "g/mol";
        }

        public string uMolecularWeight()
        {
            return mvaruMolecularWeight;
        }

        public string uEntropy()
        {
            return mvaruEntropy;
        }

        public string uEnthalpy()
        {
            return mvaruEnthalpy;
        }

        public string uSurfaceTension()
        {
            return mvaruSurfaceTension;
        }

        public string uLatentHeat()
        {
            return mvaruLatentHeat;
        }

        public string uViscosity()
        {
            return mvaruViscosity;
        }

        public string uSpecificHeat()
        {
            return mvaruSpecificHeat;
        }

        public string uThermalConductivity()
        {
            return mvaruThermalConductivity;
        }

        public string uDensity()
        {
            return mvaruDensity;
        }

        public string uPressure()
        {
            return mvaruPressure;
        }

        public string uTemperature()
        {
            return mvaruTemperature;
        }
    }
}
