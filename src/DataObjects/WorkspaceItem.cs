/*
 * Data objects for one workspace entry and the rows listed under it. WorkspaceItem holds the
 * entry's names, selected format, error text and path-change switches, and raises PropertyChanged
 * when any of these changes so bound views can refresh. Its SubItems list holds WorkspaceSubItem
 * rows, and each row keeps a reference back to the owning item. Details is computed from FullName
 * and SelectedFormat, so a change to either property also raises a notification for Details.
 */
using System.ComponentModel;
using Selmevex.Core.Framework.CommandSets;

namespace Selmevex.Core.Component.UI.Interfaces.DataObjects
{
    public class WorkspaceItem : INotifyPropertyChanged
    {
        private string m_ShortName;
        private string m_FullName;
        private string m_ErrorText;
        /// <summary>
        /// Null means no format has been chosen yet, and Details then shows only the full name.
        /// </summary>
        private WorkspaceFormat m_SelectedFormat = null;
        private bool m_IsChangeToAbsolutePathEnabled;
        private bool m_IsChangeToRelativePathEnabled;
        private readonly ICadCommandArgs m_CommandArgs;
        private readonly bool m_NameIsEditable;
        private readonly bool m_HasSettings;
        /// <summary>
        /// Unlike the other mutable fields, this one raises no change notification when it is set.
        /// </summary>
        private bool m_HasImportedAttributes;

        public event PropertyChangedEventHandler PropertyChanged;
        /// <summary>
        /// A BindingList, so views bound to SubItems see rows being added or removed.
        /// </summary>
        private readonly BindingList<WorkspaceSubItem> m_SubItems = new BindingList<WorkspaceSubItem>();
        private readonly string m_IconSource;
        private readonly WorkspaceViewModel m_ViewModel;

        public WorkspaceItem(WorkspaceViewModel viewModel, string shortName, string fullName, ICadCommandArgs commandArgs, bool nameIsEditable, string iconSource, bool hasSettings )
        {
            m_ViewModel = viewModel;
            m_ShortName = shortName;
            m_FullName = fullName;
            m_CommandArgs = commandArgs;
            m_NameIsEditable = nameIsEditable;
            m_IconSource = iconSource;
            m_HasSettings = hasSettings;
        }

        public bool IsChangeToAbsolutePathEnabled
        {
            get => m_IsChangeToAbsolutePathEnabled;
            set
            {
                // Skipping equal values stops redundant PropertyChanged events; the same guard is
                // used in every notifying setter here.
                if (m_IsChangeToAbsolutePathEnabled == value)
                    return;

                m_IsChangeToAbsolutePathEnabled = value;
                NotifyPropertyChanged("IsChangeToAbsolutePathEnabled");
            }
        }

        public bool IsChangeToRelativePathEnabled
        {
            get => m_IsChangeToRelativePathEnabled;
            set
            {
                if (m_IsChangeToRelativePathEnabled == value)
                    return;

                m_IsChangeToRelativePathEnabled = value;
                NotifyPropertyChanged("IsChangeToRelativePathEnabled");
            }
        }

        public string ShortName
        {
            get => m_ShortName;
            set
            {
                // String equality compares by value, so assigning an identical string raises no
                // event.
                if (m_ShortName == value)
                    return;

                m_ShortName = value;
                NotifyPropertyChanged("ShortName");
            }
        }

        public ICadCommandArgs CommandArgs => m_CommandArgs;

        public string FullName
        {
            get => m_FullName;
            set
            {
                if (m_FullName == value)
                    return;

                m_FullName = value;
                NotifyPropertyChanged("FullName");
                // Details is derived from FullName, so its listeners must be told about the change
                // as well.
                NotifyPropertyChanged("Details");
            }
        }

        /// <summary>
        /// For example, a FullName of C:\parts\a.x with a format named X gives "C:\parts\a.x (X)";
        /// with no format selected it gives just "C:\parts\a.x".
        /// </summary>
        public string Details => m_SelectedFormat == null ? m_FullName : m_FullName + " (" + m_SelectedFormat?.ToString() + ")";

        public BindingList<WorkspaceSubItem> SubItems => m_SubItems;

        public WorkspaceFormat SelectedFormat
        {
            get => m_SelectedFormat;

            set
            {
                // WorkspaceFormat does not override Equals, so this is a reference comparison: two
                // wrappers around the same IFormat still count as different.
                if (m_SelectedFormat == value)
                    return;
                m_SelectedFormat = value;
                NotifyPropertyChanged("SelectedFormat");
                // Details includes the format's label, so it has to be refreshed together with
                // SelectedFormat.
                NotifyPropertyChanged("Details");
            }
        }

        public bool NameIsEditable => m_NameIsEditable;

        public bool HasSettings => m_HasSettings;

        public string ErrorText
        {
            get => m_ErrorText;

            set
            {
                if (m_ErrorText == value)
                    return;
                m_ErrorText = value;
                NotifyPropertyChanged("ErrorText");
            }
        }

        public bool HasImportedAttributes
        {
            get => m_HasImportedAttributes;
            // This setter raises no PropertyChanged event, so bound views will not refresh when
            // this value changes.
            set => m_HasImportedAttributes = value;
        }

        public string IconSource => m_IconSource;

        public WorkspaceViewModel ViewModel => m_ViewModel;

        private void NotifyPropertyChanged(string name)
        {
            // Calling through the null-conditional operator makes a notification with no
            // subscribers do nothing.
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(name));
        }
    }

    /// <summary>
    /// Base class for the rows under a WorkspaceItem. Every value is fixed by the constructor, and
    /// subclasses decide whether the row is a CAD entity and which action id it carries.
    /// </summary>
    public abstract class WorkspaceSubItem
    {
        private readonly string m_Name;
        private readonly string m_ToolTip;
        private readonly bool m_IsCadEntity;
        private readonly WorkspaceItem m_Parent;
        private readonly bool m_IsCopyNameSupported;
        private readonly int m_ActionId;

        protected WorkspaceSubItem(WorkspaceItem parent, string name, bool isCadEntity, string toolTip, int actionId)
        {
            m_Parent = parent;
            m_Name = name;
            m_ActionId = actionId;
            m_IsCadEntity = isCadEntity;
            m_ToolTip = toolTip;
        }

        public string Name => m_Name;

        public string ToolTip => m_ToolTip;

        public bool IsCadEntity => m_IsCadEntity;

        public WorkspaceItem Parent => m_Parent;

        /// <summary>
        /// The backing field is never assigned in the constructor, so it stays false unless a
        /// subclass overrides this property.
        /// </summary>
        public virtual bool IsCopyNameSupported => m_IsCopyNameSupported;

        public int ActionId => m_ActionId;

        /// <summary>
        /// Lists and combo boxes that display the object through ToString show the row's name.
        /// </summary>
        public override string ToString()
        {
            return Name;
        }
    }
}
