/*
 * Offers two stateless interpolation routines: straight-line interpolation between two points, and
 * Lagrange polynomial interpolation through a set of known points. The private constructor stops
 * instances from being created, so both are called statically.
 */
using System;

namespace Support2 {
    class Interpolator {
        private Interpolator() { }
        //------------------------------------------------------------------------------

        // Linear interpolation between x and y
        public static double Interpolate(double x, double x0, double x1, double y0, double y1) {
            // Equal x0 and x1 would divide by zero, so the midpoint of y0 and y1 is returned
            // instead.
            if ((x1 - x0) == 0) return ((y0 + y1) / 2);
            // Example: x=2, x0=0, x1=4, y0=10, y1=30 gives 10 + 2*20/4 = 20; an x outside x0..x1
            // extrapolates along the same line.
            return y0 + (x - x0) * (y1 - y0) / (x1 - x0);
        }

        //------------------------------------------------------------------------------

        // Lagrange Interpolation
        // Giving some knowns, find the approximate value of the unknown
        public static double Interpolate(double x, double[] knownX, double[] knownY) {
            if (knownX.Length != knownY.Length) {
                throw new ArgumentException("knownX and knownY array are different!");
            }

            int n = knownX.Length;

            // Empty arrays skip the loop, so the result is 0.
            double ret = 0;

            for (int i = 0; i < n; ++i) {
                // An exact hit on a known x returns its y directly, without evaluating the
                // polynomial.
                if (x - knownX[i] == 0) return knownY[i];
                double tmp = knownY[i];
                for (int j = 0; j < n; ++j) {
                    // Pairs with equal x values are skipped instead of dividing by zero. Example
                    // with points (0,0), (1,1), (2,4) at x=3: the terms are 0, -3 and 12, which
                    // sum to 9.
                    if ((i != j) && (knownX[i] - knownX[j] != 0)) {
                        tmp *= (x - knownX[j]) / (knownX[i] - knownX[j]);
                    }
                }
                ret += tmp;
            }
            return ret;

        }
    }
}
