using System;
using System.Collections.Generic;
using System.ComponentModel;
using Selmevex.Core.Framework.CommandSets;
using Selmevex.Core.Framework.Documents;
using Selmevex.Core.Framework.Documents.Script;
using Selmevex.Core.Framework.Utility;

namespace Selmevex.Core.Component.UI.Interfaces.DataObjects
{
    public enum RestructureType
    {
        NoRestructure,
        DeepCopyInPlace,
        CopyInstanceAndComponent,
        CopyInstanceToAssembly,//this one is really not required
        MoveInstanceToAssembly,
        CreateAssembly
    }

    /// <summary>
    /// Clone is part of the contract, so a copy can be edited while the original is kept.
    /// </summary>
    public interface IReorganizeSettings : INotifyPropertyChanged, ICloneable
    {
        RestructureType RestructureType { get; set; }
        /// <summary>
        /// The occurrence the restructure starts from; paired with RestructureType to say what is
        /// copied, moved or created.
        /// </summary>
        ICadComponentOccurrence SourceLocation { get; set; }
        //if null, an assembly doesn't exist at the source or any of its ancestors, so they will need to be checked/unchecked for inclusion in the export
        bool? CollapseAssembly { get; set; }
        //the updated references part after moving
        ICoreFingerprint ReferencedPart { get; set; }
        /// <summary>
        /// Set together with ReferencedPart when the reference after moving differs from the
        /// original one.
        /// </summary>
        bool ReferencedPartChanged { get; set; }
    }


    /// <summary>
    /// Read-only summary that compares edited reorganize settings with the ones already in effect.
    /// </summary>
    public interface IReorganizeSettingsInfo
    {
        bool SettingsAreDifferent { get; }
        /// <summary>
        /// SettingsAreDifferent and SettingsAreValid are separate flags, so changed settings can
        /// still be invalid.
        /// </summary>
        bool SettingsAreValid { get; }
        bool RestructureOptionAdded{get;}
        bool CollapseOptionChanged { get; }
        bool RestructureOptionChanged { get; }
        bool ReferencedPartChanged { get; }
        bool RestructuringApplied { get; }
        //Location Mismatch means the parent assembly was cloned and the user selected a different location in the parent clone.
        //Thus, we need to set the commands' part specifiction to include the whole assembly
        bool SourceLocationDoesNotMatchTargetLocation { get; }
    }

    public interface IReorganizeSettingsMapper
    {
        /// <summary>
        /// The map is keyed by entity id, as built by BuildEntityIdToRestructureArgMap for the same
        /// document and product.
        /// </summary>
        IReorganizeSettings GetSettingsForTreeObject(ITreeObject treeObject, Dictionary<int, List<IFingerprintBasedArgs>> entityIdToRestructureArgsMap);
        /// <summary>
        /// Gives the fingerprint an instance referenced before any restructure, for comparison with
        /// ReferencedPart.
        /// </summary>
        ICoreFingerprint GetOriginalReferenceFingerprintForInstance(ICadInstance cadInstance, ICadScriptDocument cadScriptDocument, ICadProduct cadProduct);
        Dictionary<int, List<IFingerprintBasedArgs>> BuildEntityIdToRestructureArgMap(ICadScriptDocument cadScriptDocument, ICadProduct cadProduct);
    }
}
