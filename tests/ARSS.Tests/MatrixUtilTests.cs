/*
 * Verifies that both MatrixUtil converters reshape twelve row-major 3x4 values into a
 * sixteen-value column-major 4x4 whose bottom row is 0,0,0,1.
 */
using ARSS.Util;
using Xunit;

namespace ARSS.Tests
{
    public class MatrixUtilTests
    {
        [Fact]
        public void GetDMatrixFromOGLMTransposesRotationAndMovesTranslation()
        {
            float[] source = { 1, 2, 3, 4, 5, 6, 7, 8, 9, 10, 11, 12 };
            // Input row 5,6,7,8 lands second in each column, which puts the translation 4,8,12 in
            // the last column.
            double[] expected = { 1, 5, 9, 0, 2, 6, 10, 0, 3, 7, 11, 0, 4, 8, 12, 1 };
            Assert.Equal(expected, MatrixUtil.GetDMatrixFromOGLM(source));
        }

        [Fact]
        public void GetDMatrixFromNyARTransMatAlsoNegatesZRow()
        {
            double[] source = { 1, 2, 3, 4, 5, 6, 7, 8, 9, 10, 11, 12 };
            // Only the third input row, 9 to 12, is negated.
            double[] expected = { 1, 5, -9, 0, 2, 6, -10, 0, 3, 7, -11, 0, 4, 8, -12, 1 };
            Assert.Equal(expected, MatrixUtil.GetDMatrixFromNyARTransMat(source));
        }
    }
}
