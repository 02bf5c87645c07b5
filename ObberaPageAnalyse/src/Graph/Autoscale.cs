/*
 * Picks a rounded axis range covering dMin..dMax, with span 2, 5 or 10 times a power of ten. A
 * loop sizes and centres the window, widening the input once if it falls outside. A second pass
 * shifts the window in tenths of the span, preferring a start of zero or a start that is a whole
 * or half span.
 */
using System;

namespace Obbera.Page.Graph
{
    public class Autoscale
    {
        private double m_dMin, m_dMax;

        public Autoscale(double dMin, double dMax, double dPrecision)
        {
            double NDiv, xRange;
            bool mayWiden = true;

            double dT, d0, d1, dTemp;

            while (true)
            {
                xRange = dMax - dMin;
                if (xRange <= 0.0) xRange = dPrecision;
                // This is about floor(log10(xRange)), so dT below lies in [10,100). For example,
                // 3..17 gives xRange 14, NDiv 1 and dT 14, so d0 is 2 and d1 is 20.
                NDiv = Math.Round(Math.Log10(xRange) - 0.5001);
                dT = 10.0 * xRange / Math.Pow(10.0, NDiv);
                d0 = 0.0;
                if (dT <= 20.0)
                    d0 = 2.0;
                else if (dT <= 50.0)
                    d0 = 5.0;
                else d0 = 10.0;

                d1 = d0 * Math.Pow(10.0, NDiv);

                // The span is never below 100 times dPrecision.
                if (d1 < 100.0 * dPrecision) d1 = 100.0 * dPrecision;

                m_dMin = dMin + xRange / 2.0 - d1 / 2.0;
                // The cast truncates toward zero to a multiple of d1/10. In the example, 3+7-10
                // gives 0, so the range is 0..20.
                m_dMin = 0.1 * d1 * (int)(10.0 * m_dMin / d1);
                m_dMax = m_dMin + d1;

                if ((dMin < m_dMin || dMax > m_dMax) && mayWiden)
                {
                    mayWiden = false;
                    if (dMin < m_dMin) dMin -= 0.1 * d1;
                    if (dMax > m_dMax) dMax += 0.1 * d1;
                }
                else break;
            }

            int bestScore = -1;
            int bestShift = 0;

            for (int i = -9; i < 10; i++)
            {
                double dMinTemp = m_dMin - i * d1 / 10.0;
                double dMaxTemp = m_dMax - i * d1 / 10.0;

                int score = 0;       
                // Only shifts that leave room strictly beyond both data ends are kept.
                if (dMin <= dMinTemp || dMax >= dMaxTemp) continue;

                if (dMinTemp == 0.0) 
                {
                    bestShift = i;
                    break;
                }

                if (dMinTemp < 0.0) dMinTemp = -dMinTemp;
                dTemp = 10.0 * dMinTemp / d1;

                int tenths = (int)(Math.Round(dTemp) + 0.5);

                // Ties keep the earliest (most negative) shift.
                if (tenths % 10 == 0) score = 2;
                if (tenths % 10 == 5) score = 1;

                if (score > bestScore)
                {
                    bestScore = score;
                    bestShift = i;
                }
            }

            // If no shift qualified, bestShift stays 0.
            m_dMin -= bestShift * d1 / 10.0;
            m_dMax -= bestShift * d1 / 10.0;
        }

        public double Min { get { return m_dMin; } }
        public double Max { get { return m_dMax; } }
    }
}
