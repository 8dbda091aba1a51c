// Stand-in for the maker's framework assembly, which can't be had: the types of these namespaces
// that src/ names in its signatures, as empty declarations.
using System;

namespace Selmevex.Core.Framework
{
    public class RenderSettings
    {
    }

    public enum RenderMode
    {
    }
}

namespace Selmevex.Core.Framework.Attributes
{
    /// <summary>
    /// Marks a parameter that must not be null (net48 has no attribute of its own for this).
    /// </summary>
    [AttributeUsage(AttributeTargets.Parameter | AttributeTargets.Property | AttributeTargets.Field)]
    public sealed class DisallowNullAttribute : Attribute
    {
    }
}

namespace Selmevex.Core.Framework.Formats
{
    public interface IFormat
    {
    }
}

namespace Selmevex.Core.Framework.Preferences
{
    public interface ICoreApplicationSettings
    {
    }
}

namespace Selmevex.Core.Framework.Primitives
{
    public class BBox
    {
    }

    public class Plane3d
    {
    }
}
