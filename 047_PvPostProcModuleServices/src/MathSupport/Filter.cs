/*
 * Smooths a sampled signal with a Savitzky–Golay filter. The constructor calls Design once to
 * build a least-squares smoothing matrix for a window of 2·sidePoints+1 samples. Process then
 * slides that window over the input and uses the matrix column that matches each output's position
 * in its window. Process needs at least 2·sidePoints+1 samples, because every window copy reads
 * that many.
 */
using MathNet.Numerics.LinearAlgebra;

namespace PvPostProcModule.Services.MathSupport;

using System;
using System.Collections.Generic;
using System.Linq;

public static class Filter
{
    public sealed class SavitzkyGolayFilter
    {
        private readonly int _sidePoints;
        /// <summary>
        /// A square matrix of size 2·sidePoints+1, set only by Design; column k holds the weights
        /// that give the fitted polynomial's value at offset k − sidePoints inside a window.
        /// </summary>
        private Matrix<double> _coefficients = default!;

        public SavitzkyGolayFilter(int sidePoints, int polynomialOrder)
        {
            _sidePoints = sidePoints;
            Design(polynomialOrder);
        }

        public List<double> Process(double[] samples)
        {
            int length = samples.Length;
            double[] filteredSignal = new double[length];
            
            int filterSize = (_sidePoints << 1) + 1;
            double[] window = new double[filterSize];
            
            Array.Copy(samples, window, filterSize);
            // With sidePoints 2 the window is 5 wide: outputs 0 and 1 use the first window,
            // samples[0..4], with columns 0 and 1, and the middle outputs use column 2 on centred
            // windows. The last two outputs use columns 3 and 4 on the final window.
            for (int i = 0; i < _sidePoints; i++)
            {
                filteredSignal[i] = _coefficients.Column(i).DotProduct(Vector<double>.Build.DenseOfArray(window));
            }
        
            for (int i = _sidePoints; i < length - _sidePoints; i++)
            {
                Array.ConstrainedCopy(samples, i - _sidePoints, window, 0, filterSize);
                filteredSignal[i] = _coefficients.Column(_sidePoints).DotProduct(Vector<double>.Build.DenseOfArray(window));
            }
            
            Array.ConstrainedCopy(samples, length - filterSize, window, 0, filterSize);
            for (int i = 0; i < _sidePoints; i++)
            {
                filteredSignal[length - _sidePoints + i] = _coefficients.Column(_sidePoints + 1 + i).DotProduct(Vector<double>.Build.Dense(window));
            }

            return filteredSignal.ToList();
        }

        private void Design(int polynomialOrder)
        {
            double[,] temp = new double[(_sidePoints << 1) + 1, polynomialOrder + 1];
            for (int i = -_sidePoints; i <= _sidePoints; i++)
            {
                for (int j = 0; j <= polynomialOrder; j++)
                {
                    temp[i + _sidePoints, j] = Math.Pow(i, j);
                }
            }

            var matrix = Matrix<double>.Build.DenseOfArray(temp);
            // A·(AᵀA)⁻¹·Aᵀ maps a window onto its least-squares polynomial fit, and AᵀA is
            // invertible only when polynomialOrder ≤ 2·sidePoints.
            _coefficients = matrix.Multiply(matrix.TransposeThisAndMultiply(matrix).Inverse()).Multiply(matrix.Transpose());
        }
    }

}
