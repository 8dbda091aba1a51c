/*
 * The contract for an attribute editor view. It lists the data connectors, reports when the chosen
 * connector changes, and binds its attribute rows to a BindingList. Remove and add/update actions
 * are bound as commands, and ShowSettings asks the presenter to open the connector's settings.
 */
using System;
using System.ComponentModel;
using Selmevex.Core.Framework.CommandSets;
using Selmevex.Core.Framework.Documents;
using Selmevex.Core.Framework.Preferences;

namespace Selmevex.Core.Component.UI.Interfaces
{
    public interface IAttributeEditorView
    {
        event EventHandler<EventArgs> DataConnectorSelectionChanged;
        string SelectedDataConnector { get; set; }
        /// <summary>
        /// Each call adds one connector display name to the list that SelectedDataConnector chooses
        /// from.
        /// </summary>
        void AddDataConnector(string connectorDisplayName);
        bool CanEditDataConnectorSettings { get; set; }
        bool CanChangeDataConnectorSelection { get; set; }
        BindingList<AttributeRow> DataSource { get; set; }
        IScriptDocument CommandContainer { get; set; }
        void BindRemoveCommand(ICommand command);
        void BindAddUpdateCommand(ICommand command);
        event EventHandler<EventArgs> ShowSettings;
        bool UpdateSettings(ICoreApplicationSettings settings);
    }
}
