namespace LuaFramework
{
    /// <summary>
    /// A seeded random generator whose four states (z1..z4) Lua can read and set again, so a
    /// sequence can be replayed: a combined Tausworthe generator over 32-bit states.
    /// </summary>
    public class RandomCreator
    {
        static RandomCreator s_instance;

        public static RandomCreator Instance
        {
            get { return s_instance ?? (s_instance = new RandomCreator()); }
        }

        ulong m_z1 = 12345, m_z2 = 12345, m_z3 = 12345, m_z4 = 12345;

        public ulong GetZ1() { return m_z1; }
        public ulong GetZ2() { return m_z2; }
        public ulong GetZ3() { return m_z3; }
        public ulong GetZ4() { return m_z4; }

        public void SetStartSeed(ulong z1, ulong z2, ulong z3, ulong z4)
        {
            m_z1 = z1 & 0xFFFFFFFFUL;
            m_z2 = z2 & 0xFFFFFFFFUL;
            m_z3 = z3 & 0xFFFFFFFFUL;
            m_z4 = z4 & 0xFFFFFFFFUL;
        }

        /// <summary>A number in [0, range); 0 when range is 0.</summary>
        public int GetRandom(uint range)
        {
            if (range == 0) return 0;
            return (int)(Next() % range);
        }

        uint Next()
        {
            const ulong mask = 0xFFFFFFFFUL;
            ulong b = (((m_z1 << 6) & mask) ^ m_z1) >> 13;
            m_z1 = (((m_z1 & 4294967294UL) << 18) & mask) ^ b;
            b = (((m_z2 << 2) & mask) ^ m_z2) >> 27;
            m_z2 = (((m_z2 & 4294967288UL) << 2) & mask) ^ b;
            b = (((m_z3 << 13) & mask) ^ m_z3) >> 21;
            m_z3 = (((m_z3 & 4294967280UL) << 7) & mask) ^ b;
            b = (((m_z4 << 3) & mask) ^ m_z4) >> 12;
            m_z4 = (((m_z4 & 4294967168UL) << 13) & mask) ^ b;
            return (uint)(m_z1 ^ m_z2 ^ m_z3 ^ m_z4);
        }
    }
}
