/*
 * Measures elapsed time with a native timer that writes its current reading into a double. Each
 * instance keeps a start reading and subtracts it from a fresh one.
 */
using System;
using System.Collections.Generic;

namespace NorteZa.Base
{
    public class TimeCounter
    {

        [System.Runtime.InteropServices.DllImport("KMGisLib", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
        public extern static void KWG_GET_TIMER(ref double d);

        private Double m_dS, m_dE;

        public static System.Collections.Generic.List<Double> m_Times;
        public TimeCounter()
        {
            KWG_GET_TIMER(ref m_dE);
            m_dS = m_dE;
        }

        public void Reset()
        {
            KWG_GET_TIMER(ref m_dE);
            m_dS = m_dE;
        }
        public Double GetTime()
        {
            KWG_GET_TIMER(ref m_dE);
            // The result is in whatever units the native timer uses.
            return (m_dE - m_dS);
        }

    }
}
