using Selmevex.Core.Framework.Utility;

namespace Selmevex.Core.Component.UI.Interfaces
{
    /// <summary>
    /// Interface for constructing ICameraSettings objects
    /// </summary>
    public interface ICameraSettingsFactory
    {
        /// <returns>A camera settings object.</returns>
        ICameraSettings CreateCameraSettings();
    }
}
