/*
 * Converts 4x4 matrices between flat 16-element double arrays and WPF Matrix3D. It also turns
 * 12-element pose arrays into that same flat layout. Both pose converters transpose the rotation
 * and move the translation into the last row, with a fixed 0,0,0,1 column.
 */
using System.Windows.Media.Media3D;

namespace ARSS.Util
{
    public static class MatrixUtil
    {
        /// <summary>
        /// Reads the elements in order, so source[12..14] become the WPF offsets. An array shorter
        /// than 16 throws IndexOutOfRangeException.
        /// </summary>
        public static Matrix3D GetWPFMatrix(double[] source)
        {
            return new Matrix3D
            {
                M11 = source[0], M12 = source[1], M13 = source[2], M14 = source[3],
                M21 = source[4], M22 = source[5], M23 = source[6], M24 = source[7],
                M31 = source[8], M32 = source[9], M33 = source[10], M34 = source[11],
                OffsetX = source[12], OffsetY = source[13], OffsetZ = source[14], M44 = source[15]
            };
        }

        /// <summary>
        /// Inverse of GetWPFMatrix, so a round trip gives back the same 16 values.
        /// </summary>
        public static double[] GetMatrixFromWPF(Matrix3D source)
        {
            double[] matrix = new double[16];
            matrix[0] = source.M11; matrix[1] = source.M12; matrix[2] = source.M13; matrix[3] = source.M14;
            matrix[4] = source.M21; matrix[5] = source.M22; matrix[6] = source.M23; matrix[7] = source.M24;
            matrix[8] = source.M31; matrix[9] = source.M32; matrix[10] = source.M33; matrix[11] = source.M34;
            matrix[12] = source.OffsetX; matrix[13] = source.OffsetY; matrix[14] = source.OffsetZ; matrix[15] = source.M44;
            return matrix;
        }

        /// <summary>
        /// Only source[0..11] are read, as three rows of four. Source column 3 ends up in the last
        /// row, so source[3]=5 becomes matrix[12], which is OffsetX.
        /// </summary>
        public static double[] GetDMatrixFromOGLM(float[] source)
        {
            double[] matrix = new double[16];
            matrix[0] = source[0]; matrix[1] = source[4]; matrix[2] = source[8]; matrix[3] = 0;
            matrix[4] = source[1]; matrix[5] = source[5]; matrix[6] = source[9]; matrix[7] = 0;
            matrix[8] = source[2]; matrix[9] = source[6]; matrix[10] = source[10]; matrix[11] = 0;
            matrix[12] = source[3]; matrix[13] = source[7]; matrix[14] = source[11]; matrix[15] = 1;
            return matrix;
        }

        /// <summary>
        /// Same as GetDMatrixFromOGLM, except the third source row is negated. For example,
        /// source[11]=100 gives matrix[14]=-100.
        /// </summary>
        public static double[] GetDMatrixFromNyARTransMat(double[] source)
        {
            double[] matrix = new double[16];
            matrix[0] = source[0]; matrix[1] = source[4]; matrix[2] = -source[8]; matrix[3] = 0;
            matrix[4] = source[1]; matrix[5] = source[5]; matrix[6] = -source[9]; matrix[7] = 0;
            matrix[8] = source[2]; matrix[9] = source[6]; matrix[10] = -source[10]; matrix[11] = 0;
            matrix[12] = source[3]; matrix[13] = source[7]; matrix[14] = -source[11]; matrix[15] = 1;
            return matrix;
        }
    }
}
