/*
 * Holds one equalizer band's frequency, gain, Q, filter type and octave mode as a value type, with
 * operators that compare all five fields.
 */
using System;

namespace StructPEQ
{
    public struct TYPE_EQ
    {
        public double f;    // 周波数
        public double g;    // ゲイン
        public double q;    // Q
        public TYPE_IIR_MOD type;
        public byte OCT;  // オクターブ断面EQモード時に使用するOCTパラメータ、0=通常、1=1/1OCT、2=1/2OCT、3=1/3OCT

        /// <summary>
        /// OCT always starts at 0, so octave mode must be set after construction.
        /// </summary>
        public TYPE_EQ(double f0, double g0, double q0, TYPE_IIR_MOD t)
        {
            f = f0;
            g = g0;
            q = q0;
            type = t;
            OCT = 0;    // 通常モード
        }

        /// <summary>
        /// Returns true at the first differing field. The doubles are compared exactly, so 1000.0
        /// and 1000.0000001 count as different.
        /// </summary>
        public static bool operator !=(TYPE_EQ a, TYPE_EQ b)
        {
            if (a.f != b.f)
                return true;
            if (a.g != b.g)
                return true;
            if (a.q != b.q)
                return true;
            if (a.type != b.type)
                return true;
            if (a.OCT != b.OCT)
                return true;

            return false;
        }
        /// <summary>
        /// Defined as the negation of != so the two operators cannot disagree.
        /// </summary>
        public static bool operator ==(TYPE_EQ a, TYPE_EQ b)
        {
            return !(a != b);
        }

        /// <summary>
        /// Delegates to ValueType rather than to the operators above.
        /// </summary>
        public override bool Equals(object obj)
        {
            return base.Equals(obj);
        }

        public override int GetHashCode()
        {
            return base.GetHashCode();
        }
    }
}
