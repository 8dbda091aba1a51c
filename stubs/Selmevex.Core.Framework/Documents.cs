// Stand-in for the maker's framework assembly, which can't be had: the document types that src/
// uses, with only the members it calls; the others are empty declarations.
using Selmevex.Core.Framework.CommandSets;

namespace Selmevex.Core.Framework.Documents
{
    /// <summary>
    /// The document that runs the application's commands; the host hands it in.
    /// </summary>
    public interface IScriptDocument
    {
        void ExecuteCommand(string commandInstanceName);
        void ExecuteCommand(ICommand command, object args);
    }

    public interface ICadEntity
    {
        int Id { get; }
    }

    /// <summary>
    /// Not an ICadEntity by declaration: an occurrence that is one implements both.
    /// </summary>
    public interface ICadComponentOccurrence
    {
    }

    public enum EHideFlag
    {
        Visible,
        HalfHidden,
        Hidden
    }

    public interface IAnimationSequence
    {
    }

    public interface IAnimationFrame
    {
    }

    public interface ICadGdtOccurrence
    {
    }

    public interface IAnnotation3d
    {
    }

    public interface ICadOverlayTextBoxOccurrence
    {
    }

    public class OverlayTextBoxData
    {
    }

    public interface INamedView
    {
    }

    public class BoxClippingPlaneInfo
    {
    }

    public interface ICadInstance
    {
    }

    public interface ICadDagComponent
    {
    }

    public interface ICadChildOccurrence
    {
    }

    public interface ISelectedItem
    {
    }

    public interface ICoreFingerprint
    {
    }

    public interface ICadProduct
    {
    }

    public enum TextHorizontalAlignment
    {
    }

    public enum EHideShowMode
    {
    }

    public enum EHighlightMode
    {
    }

    public enum EntityType
    {
    }
}

namespace Selmevex.Core.Framework.Documents.Script
{
    public interface ICadScriptDocument
    {
    }
}

namespace Selmevex.Core.Framework.Documents.Sequences
{
    public class AnimationSequenceId
    {
    }
}
