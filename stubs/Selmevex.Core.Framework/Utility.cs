// Stand-in for the maker's framework assembly, which can't be had: the utility types that src/
// uses, with only the members it calls; the others are empty declarations.
using System;
using System.Collections.Generic;
using Selmevex.Core.Framework.Utility.Math;

namespace Selmevex.Core.Framework.Utility
{
    /// <summary>
    /// A camera as the renderer holds it; the numeric camera editor reads and writes these.
    /// </summary>
    public interface ICameraSettings
    {
        Vector3d Position { get; }
        Vector3d UpVector { get; }
        float TargetDistance { get; set; }
        EViewProjectionMode Projection { get; }
        float WindowSize { get; set; }
        float FieldOfView { get; set; }
    }

    public enum EViewProjectionMode
    {
        Orthographic,
        Perspective
    }

    /// <summary>
    /// Identifies a saved view; two ids are equal when their Guids are.
    /// </summary>
    public record struct ViewId(Guid Id);

    /// <summary>
    /// A text that links a process step to its source; equal by text, and shown as that text.
    /// </summary>
    public class LinkingText
    {
        private readonly string _text;

        public LinkingText(string text)
        {
            _text = text;
        }

        public override string ToString() => _text;

        public override bool Equals(object obj) => obj is LinkingText other && other._text == _text;

        public override int GetHashCode() => _text?.GetHashCode() ?? 0;
    }

    public enum ECadCommandType
    {
    }

    public interface IBasicSelection
    {
    }

    public class NameValuePairs
    {
    }

    public class ReducedPointFont
    {
    }

    public class FileAttachments
    {
    }

    public enum UnitOfMeasurement
    {
    }
}

namespace Selmevex.Core.Framework.Utility.CustomEventArgs
{
    public class SelmevexTreeDragDropEventArgs : EventArgs
    {
    }
}

namespace Selmevex.Core.Framework.Utility.Extensions
{
    public static class DictionaryExtensions
    {
        /// <summary>
        /// The value stored under the key, or the type's default when there is none (net48 has no
        /// such method of its own).
        /// </summary>
        public static TValue GetValueOrDefault<TKey, TValue>(this IDictionary<TKey, TValue> dictionary, TKey key)
        {
            return dictionary.TryGetValue(key, out var value) ? value : default;
        }
    }
}

namespace Selmevex.Core.Framework.Utility.Math
{
    /// <summary>
    /// A mutable 3D vector: callers change one component in place.
    /// </summary>
    public class Vector3d
    {
        public double X { get; set; }
        public double Y { get; set; }
        public double Z { get; set; }

        public double Length() => System.Math.Sqrt(X * X + Y * Y + Z * Z);
    }

    public class Matrix4x4
    {
    }
}
