// STAND-IN: this is not the native fluid-property library that CLApplib was written against.
// It holds only the CASRDecl members that CLApplib calls, each computed from a small model:
// a saturation curve from the critical point and acentric factor, a linear glide for zeotropic
// mixtures, an incompressible liquid and an ideal-gas vapour, with the fluid constants read from
// FluidFiles/fluids.txt by set_fluid_path. Units are SI (K, Pa, m3/kg, J/kg, J/kg-K, Pa-s, W/m-K,
// N/m, m/s, kg/mol). Every member returns 0 on success and 1 on failure (unknown fluid, input
// outside the model's range, wrong phase), and leaves its results untouched on failure.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;

namespace CASR_COOLPROP
{
    public static class CASRDecl
    {
        private const double T0 = 273.15;
        private const double RGas = 8.314462618;

        private class Fluid
        {
            public double Tc, pc, omega, M, g, rhoL, cpL, cpV, muL, muV, kL, kV, sigma;
            public double Rs { get { return RGas / M; } }
            public double A { get { return 5.373 * (1 + omega); } }
            public double Zc { get { return 0.29056 - 0.08775 * omega; } }
            public double Ka { get { return cpV / (cpV - Rs); } }
        }

        private static readonly Dictionary<string, Fluid> fluids = new Dictionary<string, Fluid>(StringComparer.OrdinalIgnoreCase);

        /// <summary>
        /// Reads the fluid table from the folder; '\' and '/' both separate the path. Returns 1
        /// when the table is missing, and every lookup then fails.
        /// </summary>
        public static int set_fluid_path(string path)
        {
            fluids.Clear();
            string file = Path.Combine(path.Replace('\\', '/'), "fluids.txt");
            if (!File.Exists(file))
                return 1;
            foreach (string line in File.ReadAllLines(file))
            {
                if (line.Trim() == "" || line.StartsWith("#"))
                    continue;
                string[] c = line.Split(';');
                double[] d = Array.ConvertAll(c[1..], s => double.Parse(s, CultureInfo.InvariantCulture));
                fluids[c[0].Trim()] = new Fluid
                {
                    Tc = d[0], pc = d[1], omega = d[2], M = d[3], g = d[4], rhoL = d[5], cpL = d[6], cpV = d[7],
                    muL = d[8], muV = d[9], kL = d[10], kV = d[11], sigma = d[12]
                };
            }
            return 0;
        }

        // Runs one model function; NaN or infinity from it means failure.
        private static int Set(string name, Func<Fluid, double> model, ref double result)
        {
            if (!fluids.TryGetValue(name, out Fluid f))
                return 1;
            double r = model(f);
            if (double.IsNaN(r) || double.IsInfinity(r))
                return 1;
            result = r;
            return 0;
        }

        // Two results: the temperature first, then the volume at that temperature.
        private static int Set2(string name, Func<Fluid, double> temperature, Func<Fluid, double, double> volume, ref double T, ref double v)
        {
            double t = 0, vol = 0;
            if (Set(name, temperature, ref t) != 0 || Set(name, f => volume(f, t), ref vol) != 0)
                return 1;
            T = t;
            v = vol;
            return 0;
        }

        #region Model
        private static double Liq(Fluid f, double T, double value) { return T > 0 && T < f.Tc ? value : double.NaN; }
        private static double Vap(double T, double value) { return T > 0 ? value : double.NaN; }
        private static double Psat(Fluid f, double T) { return Liq(f, T, f.pc * Math.Exp(f.A * (1 - f.Tc / T))); }
        private static double Tsat(Fluid f, double p) { return p > 0 && p < f.pc ? f.Tc / (1 - Math.Log(p / f.pc) / f.A) : double.NaN; }
        private static double PB(Fluid f, double T) { return Psat(f, T + f.g / 2); }
        private static double PD(Fluid f, double T) { return Psat(f, T - f.g / 2); }
        private static double TB(Fluid f, double p) { return Tsat(f, p) - f.g / 2; }
        private static double TD(Fluid f, double p) { return Tsat(f, p) + f.g / 2; }
        private static double VL(Fluid f, double T) { return Liq(f, T, Math.Pow(f.Zc, Math.Pow(1 - T / f.Tc, 2.0 / 7) - Math.Pow(1 - T0 / f.Tc, 2.0 / 7)) / f.rhoL); }
        private static double HL(Fluid f, double T) { return Liq(f, T, f.cpL * (T - T0)); }
        private static double SL(Fluid f, double T) { return Liq(f, T, f.cpL * Math.Log(T / T0)); }
        private static double HV(Fluid f, double T) { return Vap(T, f.Rs * f.A * f.Tc + f.cpV * (T - T0)); }
        private static double SD(Fluid f, double T) { return SL(f, T) + (HV(f, T) - HL(f, T)) / T; }
        private static double SV(Fluid f, double T, double v) { double Td = TD(f, f.Rs * T / v); return SD(f, Td) + f.cpV * Math.Log(T / Td); }
        private static double MuL(Fluid f, double T) { return Liq(f, T, f.muL * Math.Exp(1500 * (1 / T - 1 / T0))); }
        private static double MuV(Fluid f, double T) { return Vap(T, f.muV * Math.Pow(T / T0, 0.8)); }
        private static double KL(Fluid f, double T) { return Liq(f, T, f.kL * Math.Sqrt((f.Tc - T) / (f.Tc - T0))); }
        private static double KV(Fluid f, double T) { return Vap(T, f.kV * Math.Pow(T / T0, 1.5)); }
        private static double Sigma(Fluid f, double T) { return Liq(f, T, f.sigma * Math.Pow((f.Tc - T) / (f.Tc - T0), 1.26)); }
        private static double SnL(Fluid f, double T) { return Liq(f, T, Math.Sqrt(f.cpL * T)); }
        private static double SnV(Fluid f, double T) { return Vap(T, Math.Sqrt(f.Ka * f.Rs * T)); }

        // Two-phase at (T, x): the liquid part is at the bubble temperature Tb = T - x g of the
        // pressure, the vapour part at the dew temperature Tb + g; the result mixes the two.
        private static double Tx(Fluid f, double T, double x, Func<double, double, double, double> mix)
        {
            if (!(x >= 0 && x <= 1))
                return double.NaN;
            double p = Psat(f, T + f.g / 2 - x * f.g), Tb = T - x * f.g;
            return mix(p, Tb, Tb + f.g);
        }
        private static double Vx(Fluid f, double T, double x) { return Tx(f, T, x, (p, Tb, Td) => (1 - x) * VL(f, Tb) + x * f.Rs * Td / p); }
        private static double Hx(Fluid f, double T, double x) { return Tx(f, T, x, (p, Tb, Td) => (1 - x) * HL(f, Tb) + x * HV(f, Td)); }
        private static double Sx(Fluid f, double T, double x) { return Tx(f, T, x, (p, Tb, Td) => (1 - x) * SL(f, Tb) + x * SD(f, Td)); }
        private static double Wx(Fluid f, double T, double x) { return Tx(f, T, x, (p, Tb, Td) => (1 - x) * SnL(f, Tb) + x * SnV(f, Td)); }
        private static double Tpx(Fluid f, double p, double x) { return x >= 0 && x <= 1 ? TB(f, p) + x * f.g : double.NaN; }
        #endregion

        #region Saturation, two-phase and critical point
        public static int p_B_T(string name, double T, ref double p) { return Set(name, f => PB(f, T), ref p); }
        public static int p_D_T(string name, double T, ref double p) { return Set(name, f => PD(f, T), ref p); }
        public static int T_B_p(string name, double p, ref double T) { return Set(name, f => TB(f, p), ref T); }
        public static int T_D_p(string name, double p, ref double T) { return Set(name, f => TD(f, p), ref T); }
        public static int p_Tx(string name, double T, double x, ref double p) { return Set(name, f => Tx(f, T, x, (pp, Tb, Td) => pp), ref p); }
        public static int T_px(string name, double p, double x, ref double T) { return Set(name, f => Tpx(f, p, x), ref T); }
        public static int v_Tx(string name, double T, double x, ref double v) { return Set(name, f => Vx(f, T, x), ref v); }
        public static int v_px(string name, double p, double x, ref double v) { return Set(name, f => Vx(f, Tpx(f, p, x), x), ref v); }
        public static int h_Tx(string name, double T, double x, ref double h) { return Set(name, f => Hx(f, T, x), ref h); }
        public static int h_px(string name, double p, double x, ref double h) { return Set(name, f => Hx(f, Tpx(f, p, x), x), ref h); }
        public static int s_Tx(string name, double T, double x, ref double s) { return Set(name, f => Sx(f, T, x), ref s); }
        public static int s_px(string name, double p, double x, ref double s) { return Set(name, f => Sx(f, Tpx(f, p, x), x), ref s); }
        public static int sn_Tx(string name, double T, double x, ref double w) { return Set(name, f => Wx(f, T, x), ref w); }
        public static int sn_px(string name, double p, double x, ref double w) { return Set(name, f => Wx(f, Tpx(f, p, x), x), ref w); }
        public static int p_crit(string name, ref double p) { return Set(name, f => f.pc, ref p); }
        public static int T_crit(string name, ref double T) { return Set(name, f => f.Tc, ref T); }
        public static int v_crit(string name, ref double v) { return Set(name, f => f.Zc * f.Rs * f.Tc / f.pc, ref v); }
        public static int m_mass(string name, ref double M) { return Set(name, f => f.M, ref M); }
        #endregion

        #region Saturated liquid (B_T) and saturated vapour (D_T)
        public static int v_B_T(string name, double T, ref double v) { return Set(name, f => VL(f, T), ref v); }
        public static int h_B_T(string name, double T, ref double h) { return Set(name, f => HL(f, T), ref h); }
        public static int s_B_T(string name, double T, ref double s) { return Set(name, f => SL(f, T), ref s); }
        public static int cp_B_T(string name, double T, ref double cp) { return Set(name, f => Liq(f, T, f.cpL), ref cp); }
        public static int cv_B_T(string name, double T, ref double cv) { return Set(name, f => Liq(f, T, f.cpL), ref cv); }
        public static int ka_B_T(string name, double T, ref double ka) { return Set(name, f => Liq(f, T, 1), ref ka); }
        public static int visc_B_T(string name, double T, ref double mu) { return Set(name, f => MuL(f, T), ref mu); }
        public static int cond_B_T(string name, double T, ref double k) { return Set(name, f => KL(f, T), ref k); }
        public static int surf_B_T(string name, double T, ref double sigma) { return Set(name, f => Sigma(f, T), ref sigma); }
        public static int sn_B_T(string name, double T, ref double w) { return Set(name, f => SnL(f, T), ref w); }

        public static int v_D_T(string name, double T, ref double v) { return Set(name, f => f.Rs * T / PD(f, T), ref v); }
        public static int h_D_T(string name, double T, ref double h) { return Set(name, f => Liq(f, T, HV(f, T)), ref h); }
        public static int s_D_T(string name, double T, ref double s) { return Set(name, f => SD(f, T), ref s); }
        public static int cp_D_T(string name, double T, ref double cp) { return Set(name, f => Vap(T, f.cpV), ref cp); }
        public static int cv_D_T(string name, double T, ref double cv) { return Set(name, f => Vap(T, f.cpV - f.Rs), ref cv); }
        public static int ka_D_T(string name, double T, ref double ka) { return Set(name, f => Vap(T, f.Ka), ref ka); }
        public static int visc_D_T(string name, double T, ref double mu) { return Set(name, f => MuV(f, T), ref mu); }
        public static int cond_D_T(string name, double T, ref double k) { return Set(name, f => KV(f, T), ref k); }
        public static int surf_D_T(string name, double T, ref double sigma) { return Set(name, f => Sigma(f, T), ref sigma); }
        public static int sn_D_T(string name, double T, ref double w) { return Set(name, f => SnV(f, T), ref w); }
        #endregion

        #region Single-phase liquid (L_) and vapour (V_)
        public static int v_L_Tp(string name, double T, double p, ref double v) { return Set(name, f => p >= PB(f, T) ? VL(f, T) : double.NaN, ref v); }
        public static int v_V_Tp(string name, double T, double p, ref double v) { return Set(name, f => p > 0 && (p <= PD(f, T) || T >= f.Tc) ? f.Rs * T / p : double.NaN, ref v); }
        public static int p_L_Tv(string name, double T, double v, ref double p) { return Set(name, f => PB(f, T), ref p); }
        public static int p_V_Tv(string name, double T, double v, ref double p) { return Set(name, f => v > 0 ? Vap(T, f.Rs * T / v) : double.NaN, ref p); }
        public static int T_V_pv(string name, double p, double v, ref double T) { return Set(name, f => p > 0 && v > 0 ? p * v / f.Rs : double.NaN, ref T); }
        public static int T_L_pv(string name, double p, double v, ref double T)
        {
            return Set(name, f => f.Tc * (1 - Math.Pow(Math.Pow(1 - T0 / f.Tc, 2.0 / 7) + Math.Log(v * f.rhoL) / Math.Log(f.Zc), 3.5)), ref T);
        }

        public static int Tv_V_hp(string name, double h, double p, ref double T, ref double v)
        {
            return Set2(name, f => { double t = T0 + (h - f.Rs * f.A * f.Tc) / f.cpV; return t >= TD(f, p) ? t : double.NaN; }, (f, t) => f.Rs * t / p, ref T, ref v);
        }

        public static int Tv_L_hp(string name, double h, double p, ref double T, ref double v)
        {
            return Set2(name, f => { double t = T0 + h / f.cpL; return t <= TB(f, p) ? t : double.NaN; }, VL, ref T, ref v);
        }

        public static int h_L_Tv(string name, double T, double v, ref double h) { return Set(name, f => HL(f, T), ref h); }
        public static int s_L_Tv(string name, double T, double v, ref double s) { return Set(name, f => SL(f, T), ref s); }
        public static int cp_L_Tv(string name, double T, double v, ref double cp) { return Set(name, f => Liq(f, T, f.cpL), ref cp); }
        public static int cv_L_Tv(string name, double T, double v, ref double cv) { return Set(name, f => Liq(f, T, f.cpL), ref cv); }
        public static int ka_L_Tv(string name, double T, double v, ref double ka) { return Set(name, f => Liq(f, T, 1), ref ka); }
        public static int visc_L_Tv(string name, double T, double v, ref double mu) { return Set(name, f => MuL(f, T), ref mu); }
        public static int cond_L_Tv(string name, double T, double v, ref double k) { return Set(name, f => KL(f, T), ref k); }
        public static int surf_L_Tv(string name, double T, double v, ref double sigma) { return Set(name, f => Sigma(f, T), ref sigma); }
        public static int sn_L_Tv(string name, double T, double v, ref double w) { return Set(name, f => SnL(f, T), ref w); }

        public static int h_V_Tv(string name, double T, double v, ref double h) { return Set(name, f => HV(f, T), ref h); }
        public static int s_V_Tv(string name, double T, double v, ref double s) { return Set(name, f => SV(f, T, v), ref s); }
        public static int cp_V_Tv(string name, double T, double v, ref double cp) { return Set(name, f => Vap(T, f.cpV), ref cp); }
        public static int cv_V_Tv(string name, double T, double v, ref double cv) { return Set(name, f => Vap(T, f.cpV - f.Rs), ref cv); }
        public static int ka_V_Tv(string name, double T, double v, ref double ka) { return Set(name, f => Vap(T, f.Ka), ref ka); }
        public static int visc_V_Tv(string name, double T, double v, ref double mu) { return Set(name, f => MuV(f, T), ref mu); }
        public static int cond_V_Tv(string name, double T, double v, ref double k) { return Set(name, f => KV(f, T), ref k); }
        public static int surf_V_Tv(string name, double T, double v, ref double sigma) { return Set(name, f => Sigma(f, T), ref sigma); }
        public static int sn_V_Tv(string name, double T, double v, ref double w) { return Set(name, f => SnV(f, T), ref w); }
        #endregion

        #region Curves and bounds this stand-in does not model: always 1
        public static int p_C_T(string name, double T, ref double p) { return 1; }
        public static int T_C_p(string name, double p, ref double T) { return 1; }
        public static int h_C_T(string name, double T, ref double h) { return 1; }
        public static int s_C_T(string name, double T, ref double s) { return 1; }
        public static int cp_C_T(string name, double T, ref double cp) { return 1; }
        public static int cv_C_T(string name, double T, ref double cv) { return 1; }
        public static int ka_C_T(string name, double T, ref double ka) { return 1; }
        public static int visc_C_T(string name, double T, ref double mu) { return 1; }
        public static int cond_C_T(string name, double T, ref double k) { return 1; }
        public static int surf_C_T(string name, double T, ref double sigma) { return 1; }
        public static int sn_C_T(string name, double T, ref double w) { return 1; }
        public static int pmin(string name, ref double p) { return 1; }
        public static int pmax(string name, ref double p) { return 1; }
        public static int Tmin(string name, ref double T) { return 1; }
        public static int Tmax(string name, ref double T) { return 1; }
        public static int vmin(string name, ref double v) { return 1; }
        public static int vmax(string name, ref double v) { return 1; }
        #endregion
    }
}
