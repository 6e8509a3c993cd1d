namespace StructUserData
{
    /// <summary>
    /// A record's EQ bands as arrays that can be edited by index. ConvertToStruct gives the
    /// record back with the edited bands and every other field as it came in.
    /// </summary>
    public class ClassUserData
    {
        public PEQ[] MusicEQ;
        public PEQ[] MicEQ;
        public PEQ[] EffEQ;
        StructUserDatas data;

        public ClassUserData(StructUserDatas p)
        {
            data = p;
            MusicEQ = new PEQ[] { p.MusicEQ1, p.MusicEQ2, p.MusicEQ3, p.MusicEQ4, p.MusicEQ5, p.MusicEQ6, p.MusicEQ7 };
            MicEQ = new PEQ[] { p.MicEQ1, p.MicEQ2, p.MicEQ3, p.MicEQ4, p.MicEQ5, p.MicEQ6,
                p.MicEQ7, p.MicEQ8, p.MicEQ9, p.MicEQ10, p.MicEQ11 };
            EffEQ = new PEQ[] { p.EffEQ1, p.EffEQ2, p.EffEQ3, p.EffEQ4, p.EffEQ5 };
        }

        public StructUserDatas ConvertToStruct()
        {
            StructUserDatas p = data;
            p.MusicEQ1 = MusicEQ[0];
            p.MusicEQ2 = MusicEQ[1];
            p.MusicEQ3 = MusicEQ[2];
            p.MusicEQ4 = MusicEQ[3];
            p.MusicEQ5 = MusicEQ[4];
            p.MusicEQ6 = MusicEQ[5];
            p.MusicEQ7 = MusicEQ[6];
            p.MicEQ1 = MicEQ[0];
            p.MicEQ2 = MicEQ[1];
            p.MicEQ3 = MicEQ[2];
            p.MicEQ4 = MicEQ[3];
            p.MicEQ5 = MicEQ[4];
            p.MicEQ6 = MicEQ[5];
            p.MicEQ7 = MicEQ[6];
            p.MicEQ8 = MicEQ[7];
            p.MicEQ9 = MicEQ[8];
            p.MicEQ10 = MicEQ[9];
            p.MicEQ11 = MicEQ[10];
            p.EffEQ1 = EffEQ[0];
            p.EffEQ2 = EffEQ[1];
            p.EffEQ3 = EffEQ[2];
            p.EffEQ4 = EffEQ[3];
            p.EffEQ5 = EffEQ[4];
            return p;
        }
    }
}
