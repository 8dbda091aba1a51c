/*
 * Drives ViewsViewModel against a mocked renderer and camera. Camera edits are expected to write
 * into the vectors and properties the camera returns and then push the whole settings object back
 * through SetCameraSettingsDirect, unless ReceivingCameraSettings is set. The remaining tests
 * cover several smaller behaviours: forwarding of renderer change events, a camera direction held
 * while it is edited, one notification per real change on row items, and id-only equality of
 * available queries.
 */
using System;
using System.ComponentModel;
using Moq;
using Selmevex.Core.Component.UI.Interfaces.DataObjects;
using Selmevex.Core.Framework.Utility;
using Selmevex.Core.Framework.Utility.Math;
using Xunit;

namespace Selmevex.Core.Component.UI.Interfaces.Tests
{
    public class ViewsViewModelTests
    {
        private readonly Mock<ICoreRenderer> _renderer = new Mock<ICoreRenderer>();
        private readonly Mock<ICameraSettings> _camera = new Mock<ICameraSettings>();
        /// <summary>
        /// The mock returns these same vector objects, so the tests read them back to see what the
        /// view model wrote into them.
        /// </summary>
        private readonly Vector3d _position = new Vector3d { X = 0, Y = 4, Z = 0 };
        private readonly Vector3d _up = new Vector3d { X = 0, Y = 0, Z = 1 };
        /// <summary>
        /// Read through a lambda at setup, so a test can switch projection after the constructor
        /// has run.
        /// </summary>
        private EViewProjectionMode _projection = EViewProjectionMode.Orthographic;
        private readonly ViewsViewModel _viewModel = new ViewsViewModel();

        public ViewsViewModelTests()
        {
            _camera.SetupGet(c => c.Position).Returns(_position);
            _camera.SetupGet(c => c.UpVector).Returns(_up);
            _camera.SetupGet(c => c.Projection).Returns(() => _projection);
            // SetupProperty makes the mocked properties keep assigned values, with WindowSize
            // starting at 20 and FieldOfView at 30, so tests can read back what was written.
            _camera.SetupProperty(c => c.TargetDistance);
            _camera.SetupProperty(c => c.WindowSize, 20f);
            _camera.SetupProperty(c => c.FieldOfView, 30f);
            _renderer.SetupGet(r => r.CameraSettings).Returns(_camera.Object);
            _viewModel.RenderView = _renderer.Object;
        }

        [Fact]
        public void PositionEditChangesThatComponentAndSendsTheSettingsWithItsLengthAsTargetDistance()
        {
            // Position becomes (3, 4, 0), whose length is sqrt(9 + 16) = 5, the expected
            // TargetDistance.
            _viewModel.RendererCameraPosX = 3;

            Assert.Equal(3, _position.X);
            Assert.Equal(4, _position.Y);
            Assert.Equal(5f, _camera.Object.TargetDistance);
            _renderer.Verify(r => r.SetCameraSettingsDirect(_camera.Object), Times.Once);
        }

        [Fact]
        public void NothingIsSentWhileReceivingCameraSettings()
        {
            // While this flag is set, the edits below must leave position, up vector and window
            // size as they were and send nothing.
            _viewModel.ReceivingCameraSettings = true;

            _viewModel.RendererCameraPosY = 9;
            _viewModel.RendererCameraUpZ = -1;
            _viewModel.RendererCameraWinSize = 50;

            Assert.Equal(4, _position.Y);
            Assert.Equal(1, _up.Z);
            Assert.Equal(20f, _camera.Object.WindowSize);
            _renderer.Verify(r => r.SetCameraSettingsDirect(It.IsAny<ICameraSettings>()), Times.Never);
        }

        [Fact]
        public void WindowSizeIsWindowSizeInOrthographicProjectionAndFieldOfViewOtherwise()
        {
            // In orthographic projection the value lands in WindowSize and FieldOfView stays at
            // 30.
            _viewModel.RendererCameraWinSize = 50;
            Assert.Equal(50f, _camera.Object.WindowSize);
            Assert.Equal(30f, _camera.Object.FieldOfView);

            // After switching to perspective, the property reads back 45 but WindowSize keeps 50.
            // Both edits are sent, hence two calls.
            _projection = EViewProjectionMode.Perspective;
            _viewModel.RendererCameraWinSize = 45;
            Assert.Equal(45, _viewModel.RendererCameraWinSize);
            Assert.Equal(50f, _camera.Object.WindowSize);
            _renderer.Verify(r => r.SetCameraSettingsDirect(_camera.Object), Times.Exactly(2));
        }

        [Fact]
        public void CameraDirEditWithNoDirectionHeldStartsOneFromZero()
        {
            // No direction is held yet, so the edit starts from zero and only Y takes the new
            // value.
            _viewModel.CameraDirY = 2;

            Assert.Equal(0, _viewModel.TempCameraDir.X);
            Assert.Equal(2, _viewModel.TempCameraDir.Y);
        }

        [Fact]
        public void RendererChangesAreForwardedUntilTheRendererIsReplaced()
        {
            var senders = new System.Collections.Generic.List<object>();
            _viewModel.RendererPropertyChanged += (s, e) => senders.Add(s);
            var next = new Mock<ICoreRenderer>();

            // The first event comes from the current renderer and is forwarded. After replacement,
            // the old renderer's event must be dropped and only the new one's passed on.
            _renderer.Raise(r => r.PropertyChanged += null, new PropertyChangedEventArgs("RenderMode"));
            _viewModel.RenderView = next.Object;
            _renderer.Raise(r => r.PropertyChanged += null, new PropertyChangedEventArgs("RenderMode"));
            next.Raise(r => r.PropertyChanged += null, new PropertyChangedEventArgs("RenderMode"));

            Assert.Equal(new object[] { _renderer.Object, next.Object }, senders);
        }

        [Fact]
        public void ViewAndQueryRowsNotifyOnceUnderTheirPropertyName()
        {
            var view = new ViewItem(new ViewId(Guid.NewGuid()), "Top", false, false, _viewModel);
            var query = new ViewQueryItem(_viewModel, view);
            var viewChanges = Notifications.Record(view);
            var queryChanges = Notifications.Record(query);

            // Each value is assigned twice; only the first assignment is a change, so one
            // notification per row is expected.
            view.IsDirty = true;
            view.IsDirty = true;
            query.OpacityPercent = 40;
            query.OpacityPercent = 40;

            Assert.Equal(new[] { "IsDirty" }, viewChanges);
            Assert.Equal(new[] { "OpacityPercent" }, queryChanges);
        }

        [Fact]
        public void AvailableQueriesAreEqualById()
        {
            // Equality uses the id alone: a different name with id 1 is equal, and the same name
            // with id 2 is not.
            var query = new AvailableViewQueryItem(1, "Fasteners");

            Assert.Equal(query, new AvailableViewQueryItem(1, "Bolts"));
            Assert.NotEqual(query, new AvailableViewQueryItem(2, "Fasteners"));
        }
    }
}
