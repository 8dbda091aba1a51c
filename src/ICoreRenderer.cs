using System;
using System.Collections.Generic;
using System.ComponentModel;
using Selmevex.Core.Framework;
using Selmevex.Core.Framework.Documents;
using Selmevex.Core.Framework.Utility;
using Selmevex.Core.Framework.Utility.Math;
using Selmevex.Core.Framework.Primitives;

namespace Selmevex.Core.Component.UI.Interfaces
{
    /// <summary>
    /// Contract for the 3D renderer; INotifyPropertyChanged lets bound toolbars follow renderer
    /// state.
    /// </summary>
    public interface ICoreRenderer : INotifyPropertyChanged
    {
        // Events
        event EventHandler<EventArgs> AddedAnnotation;
        event EventHandler<EventArgs> AddedOverlayTextBox;
        event EventHandler<EntityVisibilityChangedEventArgs> EntityVisibilityChanged;
        event EventHandler<EventArgs> ViewChanged;

        // Sets visibility state in both Graphic Controllers.
        void ShowOrHideObjects(List<int> entityIds, EHideShowMode visibilityMode, bool suppressAssemblyHighlight);
        /// <summary>
        /// Hides one id list and then shows another in one call, so the two steps are not split.
        /// </summary>
        void HideThenShowObjects(List<int> idsToHide, List<int> idsToShow, bool suppressAssemblyHighlight, EHideShowMode showMode);

        /* Color & Opacity are sometimes controlled by hotkey'ed tools. When a hotkey changes these values, the
         * Core will dynamically replace the graphic controller with one that console-grabs mouse events. 
         * This allows the user to drag the mouse in the 3D View, changing the color/opacity, without neeing
         * to hold down a mouse button. If this hotkey'ed ColorTool or OpacityTool is hidden using the toolbar
         * buttons, then we'll change the graphic controller back to normal.
         */
        void ShowColorTool();
        void ShowOpacityTool();
        /// <summary>
        /// When set, showing part occurrences also shows their body occurrences.
        /// </summary>
        void IncludeBodyOccurrencesWithPartOccurrencesWhenApplyingShow(bool includeBodyOccurrencesWithPartOccurrences);

        // Rendering options, such as lighting model, edge rendering, etc.
        RenderSettings RenderSettings { get; set; }

        // The Core's default camera manipulation mode
        ERenderManipulatorMode DefaultCameraMode { get; set; }

        // Change zoom so that selection takes up the entire screen.
        void ZoomToSelectionExtents();

        // Change zoom so that the entire scene extents fit on the screen
        void ZoomToSceneExtents();

        // Redraws the Render Window
        void RedrawScene();

        // Set Camera Settings directly into the Camera Manipulator
        void SetCameraSettingsDirect(ICameraSettings cameraSettings);
        /// <summary>
        /// Assignment goes through the property; SetCameraSettingsDirect writes straight into the
        /// camera manipulator, and FastSetCameraSettings and SetCameraSettings with force are other
        /// routes.
        /// </summary>
        ICameraSettings CameraSettings { get; set; }

        // When true, graphical handles are included in the 3D rendering.
        bool EditAnnotationMode { set; }

        // When true, other graphical renderings should be minimized, e.g. 3D annotations.
        bool ChangingView { get; set; }

        // When we're viewing a sectioned part, it may be clipped along something other than a global axis-aligned plane.
        // When this flag is true, we'll rotate associated proxies to align with the clipping plane.
        bool EnableCrossSectionTool { get; set; }
        /// <summary>
        /// Read-only; reflects the user's selection in the view.
        /// </summary>
        bool CrossSectionPlaneIsSelected { get; }

        // The margin to cross-section a part by.
        float BoxCrossSectionMargin { get; }

        // Clip Plane Methods
        void SetClippingPlaneEnabled(int clippingPlaneIndex, bool enabled);
        /// <summary>
        /// Read back through BoxCrossSectionMargin; changes to the box raise BoxCrossSectionDirty.
        /// </summary>
        void SetBoxCrossSectionMargin(float margin);

        /// <summary>
        /// The index selects one plane from the list used by SetClippingPlanes and
        /// GetClippingPlanes.
        /// </summary>
        bool ClippingPlaneIsEnabled(int clippingPlaneIndex);

        // View Placement Widget Methods

        // In some cases, enabling placement dirties our current view, even though
        // we enable the placement widget temporarily, and disable it after the use
        // has cancelled out of the invoked command. In which case, we won't want
        // to enable the placement widget.
        bool EnablePlacementWidgets { get; }

        // Set EnablePlacementWidgets=true, fire PlacementDirty
        void SetEnablePlacementWidgets(bool enableWidget);

        /// <summary>
        /// Dirty flags stay set until the matching Reset...DirtyFlag call; the PlacementDirty and
        /// ViewColorDirty events announce them.
        /// </summary>
        bool IsPlacementDirty { get; }
        bool IsViewColorDirty { get; }

        /// <summary>
        /// Write-only; the renderer uses it to create camera settings objects.
        /// </summary>
        ICameraSettingsFactory CameraSettingsFactory { set; }

        event EventHandler<EventArgs> SnapAnnotationToCameraPlaneEvent;

        event EventHandler<EventArgs> SnapAnnotationToModelPlaneEvent;
        event EventHandler<Vector3d> AddAnnotation3DEvent;
        event EventHandler<System.Tuple<IAnnotation3d, ICadGdtOccurrence>> EditAnnotation3DEvent;
        event EventHandler<OverlayTextBoxData> PlaceOverlayTextBoxEvent;
        event EventHandler<System.Tuple<OverlayTextBoxData, ICadOverlayTextBoxOccurrence>> BuildOverlayTextBoxEvent;
        event EventHandler<System.Tuple<Vector3d, Vector3d>> PlaceArrowCharmEvent;
        event EventHandler<System.Tuple<int, int>> ShowRichTextStyleEditorEvent;
        event EventHandler HideRichTextStyleEditorEvent;
        event EventHandler<System.Tuple<int, int>> ShowTextBoxStyleEditorEvent;
        event EventHandler HideTextBoxStyleEditorEvent;
        void SetDirty();
        /// <summary>
        /// Reports a double click at window pixel coordinates and returns an int id; negate is
        /// passed straight through.
        /// </summary>
        int SetDoubleClick(int x, int y, bool negate);
        Vector3d GetCameraUpVector();
        Vector3d GetAnnotationPlaneDirection();
        int GetAnnotationOccurrenceId();
        bool GetControlKeyDown();
        void ShowAll(int rootOccurrenceId);
        void ResetPlacement(List<int> entityIds);
        void ResetPlacementAndCoordinateSystems(List<int> entityIds);
        void ResetCrossSectionBoundingBox();
        void SetCurrentlySelectedClippingPlaneAsPrimary();
        void DisableClippingForSelectedItems();
        void EnableClippingForSelectedItems();
        void RealignCoordinateSystem();
        void SnapAnnotationToCameraPlane();
        void SnapAnnotationToModelPlane();
        /// <summary>
        /// The entity id list and matrix list are read in parallel, so both must be the same length
        /// and in the same order.
        /// </summary>
        void SetPlacements(List<int> entityIds, List<Matrix4x4> matrix);
        /// <summary>
        /// The animation placements are kept apart from plain placements and are read back and
        /// cleared together by GetAndResetAnimationPlacements.
        /// </summary>
        void SetAnimationPlacements(List<int> entityIds, List<Matrix4x4> matrix);
        void SetCoordinateSystems(List<int> entityIds, List<Matrix4x4> matrix);
        void SetAnimationCoordinateSystems(List<int> entityIds, List<Matrix4x4> matrix);
        List<Matrix4x4> GetPlacements(List<int> entityIds);
        /// <summary>
        /// Reading also resets, so a second call does not see the same animation placements again.
        /// </summary>
        List<Matrix4x4> GetAndResetAnimationPlacements(List<int> entityIds);
        List<Matrix4x4> GetCoordinateSystems(List<int> entityIds);
        /// <summary>
        /// Reading also resets, like GetAndResetAnimationPlacements.
        /// </summary>
        List<Matrix4x4> GetAndResetAnimationCoordinateSystems(List<int> entityIds);
        void SetFlashing(List<int> entityIds, bool flashing);
        void ShowCrossSectionTool();
        void HideCrossSectionTool();
        event EventHandler<EventArgs> PlacementDirty;
        event EventHandler<EventArgs> BoxCrossSectionDirty;
        event EventHandler<EventArgs> ViewColorDirty;
        event EventHandler<MatrixEventArgs> PlacementWidgetMoved;
        event EventHandler<RichTextStyleFontEventArgs> RichTextStyleFontChanged;
        event EventHandler<RichTextStyleFontSizeEventArgs> RichTextStyleFontSizeChanged;
        event EventHandler<RichTextStyleColorEventArgs> RichTextStyleColorChanged;
        event EventHandler<RichTextStyleBoldEventArgs> RichTextStyleBoldChanged;
        event EventHandler<RichTextStyleItalicEventArgs> RichTextStyleItalicChanged;
        event EventHandler<TextBoxStyleBoxTypeEventArgs> TextBoxStyleBoxTypeChanged;
        event EventHandler<TextBoxStyleLeaderLineTypeEventArgs> TextBoxStyleLeaderLineTypeChanged;
        event EventHandler<TextBoxStyleBorderWidthEventArgs> TextBoxStyleBorderWidthChanged;
        event EventHandler<TextBoxStyleBorderColorEventArgs> TextBoxStyleBorderColorChanged;
        event EventHandler<TextBoxStyleBackgroundColorEventArgs> TextBoxStyleBackgroundColorChanged;
        event EventHandler<RichTextStyleAlignmentEventArgs> RichTextStyleAlignmentChanged;
        /// <summary>
        /// Style values are passed as strings, and each matching ...Changed event reports changes
        /// from the editor in the view.
        /// </summary>
        void SetRichTextStyleFont(string font);
        void SetRichTextStyleFontSize(string size);
        void SetRichTextStyleColor(string color);
        void SetRichTextStyleBold(bool bold);
        void SetRichTextStyleItalic(bool italic);
        void SetTextBoxStyleBoxType(string boxType);
        void SetTextBoxStyleLeaderLineType(string leaderLineType);
        void SetTextBoxStyleBorderWidth(string borderWidth);
        void SetTextBoxStyleBorderColor(string borderColor);
        void SetTextBoxStyleBackgroundColor(string backgroundColor);
        void SetRichTextStyleAlignment(string alignment);
        /// <summary>
        /// Raises PlacementWidgetMoved with the given matrix.
        /// </summary>
        void FirePlacementWidgetMoved(Matrix4x4 matrix);
        /// <summary>
        /// axis picks a placement axis; negate looks along the opposite direction.
        /// </summary>
        void SetCameraToPlacementAxis(int axis, bool negate);
        void FastSetCameraSettings(ICameraSettings value);

        // Last known position of ctrl key
        bool ControlKey { get; set; }

        // For display visibility hotkey dialog only
        float HotkeyOpacity { get; set; }

        /// <summary>
        /// True only when every listed occurrence is in the given visibility state.
        /// </summary>
        bool AllObjectsHaveVisibilityState(List<int> occurrencceIds, bool visible);

        EViewProjectionMode ViewProjectionMode { get; }

        float AnnotationTextHeight { get; set; }
        void StartArrowCharmPlacement();
        void StartOverlayTextBoxPlacement();
        /// <summary>
        /// Write-only callback the renderer calls to highlight a selection in the given mode.
        /// </summary>
        Action<IBasicSelection, EHighlightMode> HighlightSelection { set; }

        RenderMode RenderMode { get; set; }

        /// <summary>
        /// Reset the dirty flags once the matching change has been saved or discarded, or the next
        /// check will still report it.
        /// </summary>
        void ResetPlacementDirtyFlag();
        void ResetBoxCrossSectionDirtyFlag();
        void ResetViewColorDirtyFlag();
        void FirePropertyChanged(string propertyName);
        void FireViewColorDirty();

        // The output view color is the fixed strength view color blended with the current logarithmic view color, where the latter has strength in the range [0,1)
        void RefreshViewColorWithStrength(int occurrenceId, float strength);

        ICadGdtOccurrence GetGdtOccurrenceById(int gdtOccurrenceId);
        void SetClippingPlanes(List<Plane3d> clippingPlanes);
        void SetBoxCrossSectionClippingPlaneInfo(INamedView namedView);
        void ClearBoxClippingPlaneInfo();
        List<Plane3d> GetClippingPlanes();
        BoxClippingPlaneInfo GetBoxClippingPlaneInfo();
        /// <summary>
        /// GetBoxClippingPlaneInfo and SetBoxClippingPlaneInfo can save and restore the box section
        /// state.
        /// </summary>
        void SetBoxClippingPlaneInfo(BoxClippingPlaneInfo boxClippingPlaneInfo);
        void SetupCameraWithView(INamedView namedView, bool fixedCameraSettings);
        void SetCameraSettings(ICameraSettings settings, bool force);
        void HighlightQueryObjectId(int objectId, EHighlightMode highlightMode);
        void HighlightQueryMultipleObjects(List<int> objectIds, EHighlightMode highlightMode);
        void HighlightSelectionObjectId(int objectId, EHighlightMode highlightMode);
        /// <summary>
        /// Selection highlighting is separate from query highlighting, and ClearQueryHighlighting
        /// clears only query highlights.
        /// </summary>
        void HighlightSelectionMultipleObjects(List<int> fids, EHighlightMode inHighlightMode);

        /// <summary>
        /// Highlight a face with the given occurrence id and face persistent id.
        /// </summary>
        /// <param name="inOccurrenceId"></param>
        /// <param name="inFacePid"></param>
        /// <param name="highlightMode"></param>
        void HighlightFace(int inOccurrenceId, int inFacePid, EHighlightMode highlightMode);
        /// <summary>
        /// Takes the same fids list shape as HighlightSelectionMultipleObjects.
        /// </summary>
        void HighlightMultipleFaces(List<int> fids, EHighlightMode inHighlightMode);
        void ClearQueryHighlighting();
        void SetToCurrentPrimaryPlane(IAnnotation3d annotation3D, ICadGdtOccurrence cadGdtOccurrence);
        void SetToCurrentCameraPlane(IAnnotation3d annotation3D, ICadGdtOccurrence cadGdtOccurrence);
        Vector3d GetAnnotation3DTextLocationLeaderLineAnchor(ICadGdtOccurrence cadGdtOccurrence);
        /// <summary>
        /// Four corner getters of the annotation text box, numbered 0 to 3.
        /// </summary>
        Vector3d GetAnnotation3DTextBox0(ICadGdtOccurrence cadGdtOccurrence);
        Vector3d GetAnnotation3DTextBox1(ICadGdtOccurrence cadGdtOccurrence);
        Vector3d GetAnnotation3DTextBox2(ICadGdtOccurrence cadGdtOccurrence);
        Vector3d GetAnnotation3DTextBox3(ICadGdtOccurrence cadGdtOccurrence);
        BBox GetBoundingBox(List<int> occurrenceIds);

        bool HasRootNode { get; }
        /// <summary>
        /// SuppressRepaint/ResumeRepaint and SuspendRedraw/ResumeRedraw each come as pairs; each
        /// suspend needs its resume or the view stays frozen.
        /// </summary>
        void SuppressRepaint();
        void ResumeRepaint();
        void RefreshSelectedViewOverrideColors();
        void SuspendRedraw();
        void ResumeRedraw();
    }
}
