/*
 * A fixed top-level process step labelled Unbound Animations, at level and index zero, flagged on
 * creation as having an animation.
 */
using Selmevex.Core.Framework.Utility;

namespace Selmevex.Core.Component.UI.Interfaces.DataObjects;

public class UnboundAnimationsProcessStep : ProcessStep
{
    public UnboundAnimationsProcessStep(ProcessPlanningViewModel viewModel) : base(viewModel, new LinkingText("Unbound Animations"), 0, 0, false, null, new LinkingText(""), false)
    {
        HasAnimation = true;
    }
}
