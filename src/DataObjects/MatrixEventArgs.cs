using System;
using Selmevex.Core.Framework.Utility.Math;

namespace Selmevex.Core.Component.UI.Interfaces.DataObjects
{
    /// <summary>
    /// Event args for when we just need to send a matrix around.
    /// </summary>
    public class MatrixEventArgs : EventArgs
    {
        /// <summary>
        /// Create a new instance of the event args.
        /// </summary>
        /// <param name="matrix">The matrix.</param>
        public MatrixEventArgs(Matrix4x4 matrix)
        {
            // The matrix is kept in a public field, so handlers can overwrite it and later
            // handlers see the new value.
            this.matrix = matrix;
        }

        /// <summary>
        /// The Matrix.
        /// </summary>
        public Matrix4x4 matrix;
    }
}
