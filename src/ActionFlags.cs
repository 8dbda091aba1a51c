/*
 * Bit flags for the actions a transformation may apply; flags can be combined and tested with
 * bitwise operators.
 */
using System;

namespace Selmevex.Core.Component.UI.Interfaces
{
    [Flags]
    public enum ActionFlags
    {
        None = 0,
        Restructure = 0x1,
        DeleteParts = 0x2,
        ChangeAttributes = 0x4,
        Tessellate = 0x10,
        AddAnnotations = 0x20,
        GenerateInspectionCharacteristic = 0x40,
        /// <summary>
        /// All is the bitwise OR of the six action flags, which is 0x77, while None is zero.
        /// </summary>
        All = Restructure | DeleteParts | ChangeAttributes | Tessellate | AddAnnotations | GenerateInspectionCharacteristic
    }
}
