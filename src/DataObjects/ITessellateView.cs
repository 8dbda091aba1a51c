/*
 * Contract for a tessellation settings view exposing facet, chord and mesh optimization values,
 * plus an event for settings changes.
 */
using System;
using Selmevex.Core.Framework.CommandSets;
using Selmevex.Core.Framework.Utility;

namespace Selmevex.Core.Component.UI.Interfaces.DataObjects
{
    public interface ITessellateView
    {
        event EventHandler<EventArgs> SettingsChanged;

        double FacetAngle { get; }
        double ChordHeight { get; }
        double FacetSize { get; }
        TessellationType ActionType { get; set; }

        double MeshOptimizationPolygons { get; set; }
        double MeshOptimizationSmoothing { get; set; }
        bool MeshOptimizationPreserveColorBoundaries { get; set; }
        double MeshOptimizationMinHoleSize { get; }
        double MeshOptimizationMaxHoleSize { get; }
        /// <summary>
        /// Takes the low and high hole sizes together with the largest part size, because this
        /// interface exposes the min and max hole sizes only as read-only properties.
        /// </summary>
        void SetMeshOptimizationHoleSize(double lowValue, double highValue, double maxPartSize);
        double MeshOptimizationHolePlanarAngleTolerance { get; set; }

        void SetFacetAngle(double value);
        /// <summary>
        /// Chord height and facet size take the largest part size along with the value, while facet
        /// angle does not.
        /// </summary>
        void SetChordHeight(double value, double maxPartSize);
        void SetFacetSize(double value, double maxPartSize);

        bool IncorporateClippingPlanes { get; set; }
    }
}
