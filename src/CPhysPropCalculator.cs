/*
 * Holds the scale factors and offsets that convert US customary, metric and other units to
 * SI-based ones (kelvin, MPa, m, kg, J, W, N), along with per-instance fields for phase, molar
 * mass, an error code and text, and unit name arrays and strings. The constructor sets nothing, so
 * every field starts at its declared or default value.
 */
namespace CLApplib {
    public partial class CPhysPropCalculator
    {
        private const long lngErrCodeBase = -1000000L;

        // Constants
        private const double CelsiusToKelvinOffset = 273.15;  // C+273.15 = K
        /// <summary>
        /// Adding this gives Rankine, and multiplying by RtoK then gives kelvin: 32 F becomes
        /// 491.67 R, which becomes 273.15 K.
        /// </summary>
        private const double FtoR = 459.67;               // F+459.67 = R
        private const double RtoK = 1.0 / 1.8;            // R/1.8   =  K
        private const double HtoS = 3600.0;               // H*3600  =  S

        private const double ATMtoMPa = 101325.0 / 1.0E6; // atm*101325/1e6  =  MPa 
        private const double BARtoMPA = 1.0E5 / 1.0E6;    // bar*1e5/1e6     =  MPa
        /// <summary>
        /// The 1000 factors cancel, so this equals 9.80665 N per kgf.
        /// </summary>
        private const double KGFtoN = 1000.0 * 9.8066500 / 1000.0;      // kgf*1000*9.80665/1000  =  N
        private const double INtoM = 0.0254;              // in*0.0254       =  m
        private const double FTtoM = 12.0 * 0.0254;       // ft*12*0.0254    =  m
        private const double LBMtoKG = 0.45359237;        // lbm*0.45359237  =  kg
        private const double CALtoJ = 4.184;              // cal*4.184       = J
        /// <summary>
        /// One atmosphere is 760 mmHg, so 1 mmHg is about 1.3332e-4 MPa.
        /// </summary>
        private const double MMHGtoMPA = (101325.0 / 1.0E6) / 760.0; // mmHg*101325/1e6/760  =  MPa
        private const double INH2OtoMPA = 0.000249082;    // inH2O*0.000249082  =  MPa
        private const double BTUtoKJ = 1055.05585262 / 1000.0;  // Btu*1055.05585262/1000  =  kJ

        private const double LBFtoN = (0.45359237 * 9.80665);           // lbf*0.45359237*9.806  =  N
        private const double IN3toM3 = (0.0254 * 0.0254 * 0.0254);      // in3*0.02543           =  m3
        private const double FT3toM3 = (0.3048 * 0.3048 * 0.3048);      // ft3*0.30483           =  m3
        private const double GALLONtoM3 = 0.0037854117839999997; // gallons*0.003785411784 =  m3
        /// <summary>
        /// One lbf over one square inch gives pascals, and dividing by 1e6 gives about 0.0068948
        /// MPa per psia.
        /// </summary>
        private const double PSIAtoMPA = (0.45359237 * 9.80665) / ((0.0254 * 0.0254) * 1000000.0); // psia*0.45359237*9.80665/(0.0254*0.0254)/1e6    =  MPa
        private const double FTLBFtoJ = (0.45359237) * (9.80665) * (12.0 * 0.0254); // ft-lbf*0.45359237*9.80665*(12*0.0254)    = J
        private const double HPtoW = 745.6998715822701; // hp*745.69987  = W

        /// <summary>
        /// The 3600 turns energy per hour into energy per second, so 1 Btu/h is about 0.2931 W.
        /// </summary>
        private const double BTUtoW = 1055.05585262 / 3600.0;   // Btu/h*1055.05585262/3600  =  W
        /// <summary>
        /// Numerically this equals LBFtoN divided by FTtoM, about 4.44822 / 0.3048.
        /// </summary>
        private const double LBFTtoNM = 14.59390293720637;

        private long phase;
        private long molmass;
        private long ierr;
        private const string psUnit = "SI with C";
        /// <summary>
        /// Starts at one rather than the default zero.
        /// </summary>
        private long ComponentCount = 1;
        private string herr;
        private string[] tUnits;
        private string[] taUnits;
        private string[] pUnits;
        private string[] dUnits;
        private string[] vUnits;
        private string[] hUnits;
        private string[] sUnits;
        private string[] wUnits;
        private string[] visUnits;
        private string[] tcxUnits;
        private string[] stUnits;
        private string tUnits2;
        private string taUnits2;
        private string pUnits2;
        private string dUnits2;
        private string vUnits2;
        private string hUnits2;
        private string sUnits2;
        private string wUnits2;
        private string visUnits2;
        private string tcxUnits2;
        private string stUnits2;

        /// <summary>
        /// Longs stay 0, and strings and arrays stay null until other code sets them.
        /// </summary>
        public CPhysPropCalculator() {
        }

    }
}
