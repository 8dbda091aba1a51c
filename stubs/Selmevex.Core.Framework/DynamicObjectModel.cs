// Stand-in for the maker's framework assembly, which can't be had: the attribute identity that
// src/ compares and hashes.
using System;

namespace Selmevex.Core.Framework.DynamicObjectModel
{
    /// <summary>
    /// Identifies a dynamic attribute; two ids are equal when their Guids are.
    /// </summary>
    public record struct DynamicAttributeId(Guid Id);
}
