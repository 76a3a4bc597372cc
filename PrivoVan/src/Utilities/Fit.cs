using System;

namespace PrivoVan.Utilities
{
    /// <summary>
    /// This class provides a set of methods which provide control over non-linear curve
    /// fitting.
    /// </summary>
    internal class Fit
    {
        /// <summary>
        /// This delegate prototype is used to customize the error function
        /// for fit. By writing the appropriate delegate and passing the delegate
        /// to ComputeFit, it is possible to change the fitting function on
        /// the fly.
        /// </summary>
        /// <param name="x">x raw data array</param>
        /// <param name="y">y raw data array</param>
        /// <param name="coeff">coefficients array</param>
        public delegate float FitError(float[] x, float[] y, float[] coeff);

        /// <summary>
        /// Sizes every scratch array in the polynomial fit and the solver.
        /// </summary>
        private const int MaxFitOrder = 10;

        /// <summary>
        /// This method fits the raw data to a curve. The assumption is that x & y are arrays of the 
        /// same size, and that a specific 'fitting' equation will be supplied by the user.
        /// The last parameter 'fitErrorFunction' specifies the equation we use to compute
        /// the error.
        /// </summary>
        /// <param name="iterations">The number of iterations (recommend 1000)</param>
        /// <param name="x">An array of floats for the X-axis</param>
        /// <param name="y">An array of floats for the Y-axis</param>
        /// <param name="coeff">An array of floats containing the coefficients</param>
        /// <param name="fitErrorFunction">The fit error function</param>
        /// <returns>The error associated with this fit</returns>
        public static float ComputeFit(int iterations, float[] x, float[] y, float[] coeff, FitError fitErrorFunction)
        {
            // Coordinate descent. Each coefficient is walked in fixed steps while the error
            // strictly drops, and coeff is changed in place. With an empty coeff array or no
            // iterations, nothing is evaluated in the loop and 0 is returned.
            float errorBefore = 0.0f;
            float possibleError = 0.0f;
            float variationToStep = 1.0f;
            float oldCoeff;
            float epsilonStep;

            float lastError = fitErrorFunction(x, y, coeff);

            // Three passes, each shrinking the relative step by 5, giving factors 1, 0.2 and 0.04.
            for (int j = 0; j < 3; j++)
            {
                for (int i = 0; i < iterations; ++i)
                {
                    for (int z = 0; z < coeff.Length; z++)
                    {
                        // The step is a tenth of the coefficient scaled by the pass factor,
                        // floored at 0.1, so a negative or small coefficient always gets 0.1. For
                        // a coefficient of 50 the step is 5, then 1, then 0.2 over the three
                        // passes.
                        epsilonStep = (float)Math.Max(0.1, variationToStep * coeff[z] * 0.1f);
                        errorBefore = fitErrorFunction(x, y, coeff);
                        bool success = false;
                        // Walk upward while each step strictly lowers the error; the first step
                        // that does not is undone.
                        while (true)
                        {
                            oldCoeff = coeff[z];
                            coeff[z] += epsilonStep;
                            possibleError = fitErrorFunction(x, y, coeff);
                            if (possibleError >= errorBefore)
                            {
                                coeff[z] = oldCoeff;
                                break;
                            }
                            else
                            {
                                errorBefore = possibleError;
                                success = true;
                            }
                        }
                        // Search downward only when no upward step helped, so one coordinate never
                        // moves both ways in a sweep.
                        while (!success)
                        {
                            oldCoeff = coeff[z];
                            coeff[z] -= epsilonStep;
                            possibleError = fitErrorFunction(x, y, coeff);
                            if (possibleError >= errorBefore)
                            {
                                coeff[z] = oldCoeff;
                                break;
                            }
                            else
                            {
                                errorBefore = possibleError;
                            }

                        }
                    }
                }
                variationToStep = variationToStep / 5.0f;
            }

            // This is the error of the final coefficients, because each coordinate restarts from a
            // fresh evaluation and rejected steps are undone.
            return errorBefore;
        }

        /// <summary>
        /// This method uses the coefficients ofthe parabolic (the function find the coefficients)
        /// to find the peak value (the X position of the peak is returned).
        /// </summary>
        /// <param name="x">An array of floats for X</param>
        /// <param name="y">An array of floats for Y</param>
        /// <param name="ndata">The number of points</param>
        /// <param name="maxPoints">The max number of points to use in the computation</param>
        /// <returns>the X position of the peak value</returns>
        public static float ComputeParabolicPeak(float[] x, float[] y, int ndata, int maxPoints)
        {
            try
            {
                float[] coeff = new float[3];
                float[] xnew = new float[maxPoints];
                float[] ynew = new float[maxPoints];

                int maxIdx = 0;

                // The strict comparison keeps the first index on ties. An empty y throws, which is
                // turned into NaN below.
                float max = y[0];
                for (int i = 1; i < ndata; i++)
                {
                    if (y[i] > max)
                    {
                        max = y[i];
                        maxIdx = i;
                    }
                }

                // Copies a window of up to maxPoints samples around the maximum,
                // clipped at the array ends.
                int idx = 0;
                for (int i = Math.Max(0, maxIdx - (maxPoints / 2)), j = Math.Min(ndata - 1, maxIdx + ((maxPoints - 1) / 2)); i <= j; i++, idx++)
                {
                    xnew[idx] = x[i];
                    ynew[idx] = y[i];
                }


                // Order 3 means three terms, so coeff receives c0 + c1*x + c2*x².
                if (ComputePolynomialCoeff(xnew, ynew, idx, coeff, 3))
                {
                    // Vertex of c0 + c1*x + c2*x²: for y = 1 + 4x - 2x² the peak is at -4 / (2 *
                    // -2) = 1. A zero c2 gives infinity or NaN in float arithmetic rather than an
                    // exception.
                    float peak = -coeff[1] / (2 * coeff[2]);
                    return peak;
                }
            }
            catch
            {
                //fail and return NaN
            }
            // Reached when the fit fails or an exception is caught.
            return float.NaN;
        }

        /// <summary>
        /// This method finds the coefficients of a parabolic polynomial for 
        /// values, x and y based on the number of points, ndata, given.
        /// </summary>
        /// <param name="x">An array of floats for the X values</param>
        /// <param name="y">An array of floats for the Y values</param>
        /// <param name="ndata">The number of points</param>
        /// <param name="coeff">The coefficients that we are looking for</param>
        /// <param name="order">The order of the polynomial</param>
        /// <returns>Returns true on success</returns>
        public static bool ComputePolynomialCoeff(float[] x, float[] y, int ndata, float[] coeff, int order)
        {
            // order is the number of coefficients, not the degree. coeff must hold at least order
            // entries, and coeff[i] multiplies x^i.
            try
            {
                int i, j, k, l;
                int[] indxc = new int[MaxFitOrder + 1];
                float d, p;
                float[,] b = new float[MaxFitOrder, 1];
                float[] afunc = new float[MaxFitOrder];
                float[,] kernel = new float[MaxFitOrder, MaxFitOrder];


                /* Clear coefficients */
                for (i = 0; i < order; i++)
                    coeff[i] = 0.0f;

                if (ndata == 0)
                    return false;
                if (ndata == 1)
                {
                    // A single point gives a line through the origin; this writes coeff[1], so
                    // order must be at least 2.
                    coeff[1] = y[0] / x[0];
                    return true;
                }
                if (ndata == 2)
                {
                    // Two points give the exact line through them; equal x values give infinity or
                    // NaN.
                    coeff[1] = (y[1] - y[0]) / (x[1] - x[0]);
                    coeff[0] = y[0] - (coeff[1] * x[0]);
                    return true;
                }

                // Scratch arrays are sized MaxFitOrder, so at most 9 terms are accepted.
                if (order > (MaxFitOrder - 1) || ndata < 1)
                    return false;


                /* Find indices of unused columns */
                for (i = 0; i < MaxFitOrder; i++)
                    indxc[i] = i;
                // indxc starts as the identity, so each column below order is found exactly once
                // and j stays equal to order.
                j = order;
                for (k = 0; k < order; k++)
                {
                    l = 0;
                    for (i = 0; i < order; i++)
                        if (indxc[i] == k)
                            l++;
                    if (l == 0)
                        indxc[j++] = k;
                    else if (l > 1)
                        return false;
                }

                if (j != order)
                    return false;

                /* Initialize matrices and gaussj buffer */
                for (k = 0; k < order; k++)
                {
                    for (l = 0; l < order; l++)
                        kernel[k, l] = 0.0f;
                    b[k, 0] = 0.0f;
                }

                /* Build summation matrice of (n x X)ut  add  F = (n x X)ut (n x y) */
                for (i = 0; i < ndata; i++)
                {
                    // Normal equations: kernel accumulates the sums of x^k * x^l and b the sums of
                    // y * x^k. Only the lower triangle is built here.
                    FunctionPolynomial(x[i], afunc, order);
                    p = y[i];
                    for (k = 0; k < order; k++)
                    {
                        d = afunc[indxc[k]];
                        for (l = 0; l <= k; l++)
                        {
                            kernel[k, l] += d * afunc[indxc[l]];
                        }
                        b[k, 0] += p * d;
                    }
                }
                /* Mirror the lower triangle of the summation matrix into the upper triangle */
                if (order > 0)
                    for (k = 1; k < order; k++)
                        for (l = 0; l <= k - 1; l++)
                            kernel[l, k] = kernel[k, l];

                /* Solve for quadratic function parameters (X)  (n x X)ut (n x y) = F */
                if (!Gaussj(kernel, order, b, 1))
                    return false;

                /* Rearrange solutuion (coefficients will be in original order */
                for (k = 0; k < order; k++)
                    coeff[indxc[k]] = b[k, 0];

                return true;
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// This method defines the shape of the Gaussian
        /// </summary>
        /// <param name="x">The x value on the shape</param>
        /// <param name="amplitude">The amplitude (y value) of the shape</param>
        /// <param name="center">The central position of the Gaussian</param>
        /// <param name="sigma">The standard deviation</param>
        /// <returns>the y-value</returns>
        public static float FunctionGaussian(float x, float amplitude, float center, float sigma)
        {
            // Computes amplitude * exp(-((x - center) / (0.6 * sigma))²). With amplitude 10,
            // center 0, sigma 1 and x = 0.6 the result is 10/e ≈ 3.68.
            float er;
            // A zero sigma gives er = 0, so the amplitude is returned for every x.
            if (sigma != 0)
                er = (x - center) / (0.6f * sigma);
            else
                er = 0;

            er *= er;

            float y = (float)(amplitude * Math.Exp(-er));
            return y;
        }

        /// <summary>
        /// This method calculates the Quadratic formula for a given x value
        /// </summary>
        /// <param name="x">The x value</param>
        /// <param name="offset">Defines where the shape is located</param>
        /// <param name="linear">Describes the line</param>
        /// <param name="quadratic">The quadratic portion</param>
        /// <returns>The y value of the function</returns>
        public static float FunctionQuadratic(float x, float offset, float linear, float quadratic)
        {
            float y = (float)(offset + (linear * x) + (quadratic * x * x));
            return y;
        }

        /// <summary>
        /// This method builds a polynomial fitting function
        /// afunc[i] = x^i
        /// i=0..ma-1
        /// </summary>
        private static void FunctionPolynomial(float x, float[] afunc, int ma)
        {
            int i;
            float d = 1.0f;

            // afunc must hold ma entries; for x = 2 and ma = 3 it becomes 1, 2, 4.
            for (i = 0; i < ma; i++)
            {
                afunc[i] = d;
                d *= x;
            }
        }

        /// <summary>
        /// This method solves n linear simultaneous equations with n
        /// uknowns by Gauss Jordan Elimination
        /// </summary>
        /// <param name="a">2d floating point array [n x n] (on entry: defines matrix to be solved, 
        /// on exit: columns of a are replaced by columns of the inverse matrix)</param>
        /// <param name="n">size of array a</param>
        /// <param name="b">2d floating point array [n x m] (on entry: constants for the respective equations,
        /// on exit: correcly ordered solutions of respective equation sets)</param>
        /// <param name="m">size of b</param>
        /// <returns>true on success</returns>
        private static bool Gaussj(float[,] a, int n, float[,] b, int m)
        {
            // Gauss-Jordan elimination with full pivoting. a is turned into its inverse in place
            // and b into the solutions, so n must not exceed MaxFitOrder.
            int i, j, k, l, ll;
            int col = 0; int row = 0;
            int[] indxc = new int[MaxFitOrder];
            int[] indxr = new int[MaxFitOrder];
            int[] ipiv = new int[MaxFitOrder];
            float big, dum, piv_inv;
            float tmp;

            for (j = 0; j < n; j++)
            {
                ipiv[j] = 0;
            }

            for (i = 0; i < n; i++)
            {
                big = 0.0f;
                for (j = 0; j < n; j++)
                {
                    // ipiv counts how often each column has been the pivot; a count above 1
                    // rejects the system.
                    if (ipiv[j] != 1)
                    {
                        for (k = 0; k < n; k++)
                        {
                            if (ipiv[k] == 0)
                            {
                                // The >= comparison lets even a zero entry select an unused row
                                // and column, so a singular matrix reaches the zero-pivot check
                                // below.
                                if (Math.Abs(a[j, k]) >= big)
                                {
                                    big = Math.Abs(a[j, k]);
                                    row = j;
                                    col = k;
                                }
                            }
                            else if (ipiv[k] > 1)
                                return false;
                        }
                    }

                }
                ipiv[col]++;

                // The row swap puts the pivot on the diagonal, and b's rows are swapped with it.
                if (row != col)
                {
                    for (l = 0; l < n; l++)
                    {
                        tmp = a[row, l];
                        a[row, l] = a[col, l];
                        a[col, l] = tmp;
                    }
                    for (l = 0; l < m; l++)
                    {
                        tmp = b[row, l];
                        b[row, l] = b[col, l];
                        b[col, l] = tmp;
                    }
                }

                indxr[i] = row;
                indxc[i] = col;

                if (a[col, col] == 0f)
                    return false;

                piv_inv = (1.0f / a[col, col]);
                // Set to 1 before scaling so the stored entry becomes 1/pivot, building the
                // inverse in the same storage as a.
                a[col, col] = 1.0f;
                for (l = 0; l < n; l++)
                    a[col, l] *= piv_inv;
                for (l = 0; l < m; l++)
                    b[col, l] *= piv_inv;
                for (ll = 0; ll < n; ll++)
                {
                    if (ll != col)
                    {
                        dum = a[ll, col];
                        // Zeroed before elimination so this column fills with entries of the
                        // inverse instead of eliminated zeros.
                        a[ll, col] = 0.0f;
                        for (l = 0; l < n; l++)
                            a[ll, l] -= a[col, l] * dum;
                        for (l = 0; l < m; l++)
                            b[ll, l] -= b[col, l] * dum;
                    }
                }
            }
            // Undo the column interchanges in reverse order; only a needs this, since b's rows
            // were swapped alongside a's and its solutions are already in order.
            for (l = n - 1; l >= 0; l--)
            {
                if (indxr[l] != indxc[l])
                {
                    for (k = 0; k < n; k++)
                    {
                        tmp = a[k, indxr[l]];
                        a[k, indxr[l]] = a[k, indxc[l]];
                        a[k, indxc[l]] = tmp;
                    }
                }
            }
            return true;
        }
    }
}
