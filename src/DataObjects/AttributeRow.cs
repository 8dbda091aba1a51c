using System.ComponentModel;

namespace Selmevex.Core.Component.UI.Interfaces.DataObjects
{
    /// <summary>
    /// One attribute row. The CanApplyTo flags say which targets are offered; the ApplyTo flags
    /// hold what is chosen for each target.
    /// </summary>
    public class AttributeRow : INotifyPropertyChanged
    {
        private string _attributeDisplayName;
        private bool _canApplyToWorkspace;
        private bool _canApplyToComponent;
        private bool _canApplyToInstance;
        private bool _canApplyToOccurrence;
        private bool _canApplyToComponentOccurrence;
        private bool _canApplyToGdt;
        private bool _canApplyToSup;
        private bool _canApplyToView;
        private bool _applyToWorkspace;
        private bool _applyToComponent;
        private bool _applyToInstance;
        private bool _applyToOccurrence;
        private bool _applyToComponentOccurrence;
        private bool _applyToGdt;
        private bool _applyToSup;
        private bool _applyToView;
        private bool _isDuplicate;

        public event PropertyChangedEventHandler PropertyChanged;
        /// <summary>
        /// Every setter below raises this only when the value really changes, so assigning the same
        /// value is silent.
        /// </summary>
        private void OnPropertyChanged(string name)
        {
            if (this.PropertyChanged != null)
                this.PropertyChanged(this, new PropertyChangedEventArgs(name));
        }

        /// <summary>
        /// Gets or sets the name of the _attribute display.
        /// </summary>
        /// <value>
        /// The name of the _attribute display.
        /// </value>
        public string AttributeDisplayName
        {
            get => _attributeDisplayName;
            set
            {
                // Ordinal string comparison, so a change in case alone counts as a change.
                if (_attributeDisplayName != value)
                {
                    _attributeDisplayName = value;
                    OnPropertyChanged("AttributeDisplayName");
                }
            }
        }

        /// <summary>
        /// Gets or sets a value indicating whether [can apply to _workspace].
        /// </summary>
        /// <value>
        ///   <c>true</c> if [can apply to _workspace]; otherwise, <c>false</c>.
        /// </value>
        public bool CanApplyToWorkspace
        {
            get => _canApplyToWorkspace;
            set
            {
                // The CanApplyTo setters do not clear the matching ApplyTo flag, so a choice can
                // remain set after its target is no longer offered.
                if (_canApplyToWorkspace != value)
                {
                    _canApplyToWorkspace = value;
                    OnPropertyChanged("CanApplyToWorkspace");
                }
            }
        }

        /// <summary>
        /// Gets or sets a value indicating whether [can apply to _component].
        /// </summary>
        /// <value>
        ///   <c>true</c> if [can apply to _component]; otherwise, <c>false</c>.
        /// </value>
        public bool CanApplyToComponent
        {
            get => _canApplyToComponent;
            set
            {
                if (_canApplyToComponent != value)
                {
                    _canApplyToComponent = value;
                    OnPropertyChanged("CanApplyToComponent");
                }
            }
        }

        /// <summary>
        /// Gets or sets a value indicating whether [can apply to _instance].
        /// </summary>
        /// <value>
        ///   <c>true</c> if [can apply to _instance]; otherwise, <c>false</c>.
        /// </value>
        public bool CanApplyToInstance
        {
            get => _canApplyToInstance;
            set
            {
                if (_canApplyToInstance != value)
                {
                    _canApplyToInstance = value;
                    OnPropertyChanged("CanApplyToInstance");
                }
            }
        }

        /// <summary>
        /// Gets or sets a value indicating whether [can apply to _occurrence].
        /// </summary>
        /// <value>
        ///   <c>true</c> if [can apply to _occurrence]; otherwise, <c>false</c>.
        /// </value>
        public bool CanApplyToOccurrence
        {
            get => _canApplyToOccurrence;
            set
            {
                if (_canApplyToOccurrence != value)
                {
                    _canApplyToOccurrence = value;
                    OnPropertyChanged("CanApplyToOccurrence");
                }
            }
        }

        /// <summary>
        /// Gets or sets a value indicating whether [can apply to _component occurrence].
        /// </summary>
        /// <value>
        ///   <c>true</c> if [can apply to _component occurrence]; otherwise, <c>false</c>.
        /// </value>
        public bool CanApplyToComponentOccurrence
        {
            get => _canApplyToComponentOccurrence;
            set
            {
                if (_canApplyToComponentOccurrence != value)
                {
                    _canApplyToComponentOccurrence = value;
                    OnPropertyChanged("CanApplyToComponentOccurrence");
                }
            }
        }

        /// <summary>
        /// Gets or sets a value indicating whether [can apply to _GDT].
        /// </summary>
        /// <value>
        ///   <c>true</c> if [can apply to _GDT]; otherwise, <c>false</c>.
        /// </value>
        public bool CanApplyToGdt
        {
            get => _canApplyToGdt;
            set
            {
                if (_canApplyToGdt != value)
                {
                    _canApplyToGdt = value;
                    OnPropertyChanged("CanApplyToGdt");
                }
            }
        }

        /// <summary>
        /// Gets or sets a value indicating whether [can apply to _sup].
        /// </summary>
        /// <value>
        ///   <c>true</c> if [can apply to _sup]; otherwise, <c>false</c>.
        /// </value>
        public bool CanApplyToSup
        {
            get => _canApplyToSup;
            set
            {
                if (_canApplyToSup != value)
                {
                    _canApplyToSup = value;
                    OnPropertyChanged("CanApplyToSup");
                }
            }
        }

        /// <summary>
        /// Gets or sets a value indicating whether [can apply to _view].
        /// </summary>
        /// <value>
        ///   <c>true</c> if [can apply to _view]; otherwise, <c>false</c>.
        /// </value>
        public bool CanApplyToView
        {
            get => _canApplyToView;
            set
            {
                if (_canApplyToView != value)
                {
                    _canApplyToView = value;
                    OnPropertyChanged("CanApplyToView");
                }
            }
        }

        /// <summary>
        /// Gets or sets a value indicating whether [apply to _workspace].
        /// </summary>
        /// <value>
        ///   <c>true</c> if [apply to _workspace]; otherwise, <c>false</c>.
        /// </value>
        public bool ApplyToWorkspace
        {
            get => _applyToWorkspace;
            set
            {
                // The ApplyTo setters do not check the matching CanApplyTo flag; keeping them
                // consistent is left to the caller.
                if (_applyToWorkspace != value)
                {
                    _applyToWorkspace = value;
                    OnPropertyChanged("ApplyToWorkspace");
                }
            }
        }

        /// <summary>
        /// Gets or sets a value indicating whether [apply to _component].
        /// </summary>
        /// <value>
        ///   <c>true</c> if [apply to _component]; otherwise, <c>false</c>.
        /// </value>
        public bool ApplyToComponent
        {
            get => _applyToComponent;
            set
            {
                if (_applyToComponent != value)
                {
                    _applyToComponent = value;
                    OnPropertyChanged("ApplyToComponent");
                }
            }
        }

        /// <summary>
        /// Gets or sets a value indicating whether [apply to _instance].
        /// </summary>
        /// <value>
        ///   <c>true</c> if [apply to _instance]; otherwise, <c>false</c>.
        /// </value>
        public bool ApplyToInstance
        {
            get => _applyToInstance;
            set
            {
                if (_applyToInstance != value)
                {
                    _applyToInstance = value;
                    OnPropertyChanged("ApplyToInstance");
                }
            }
        }

        /// <summary>
        /// Gets or sets a value indicating whether [apply to _occurrence].
        /// </summary>
        /// <value>
        ///   <c>true</c> if [apply to _occurrence]; otherwise, <c>false</c>.
        /// </value>
        public bool ApplyToOccurrence
        {
            get => _applyToOccurrence;
            set
            {
                if (_applyToOccurrence != value)
                {
                    _applyToOccurrence = value;
                    OnPropertyChanged("ApplyToOccurrence");
                }
            }
        }

        /// <summary>
        /// Gets or sets a value indicating whether [apply to _component occurrence].
        /// </summary>
        /// <value>
        ///   <c>true</c> if [apply to _component occurrence]; otherwise, <c>false</c>.
        /// </value>
        public bool ApplyToComponentOccurrence
        {
            get => _applyToComponentOccurrence;
            set
            {
                if (_applyToComponentOccurrence != value)
                {
                    _applyToComponentOccurrence = value;
                    OnPropertyChanged("ApplyToComponentOccurrence");
                }
            }
        }

        /// <summary>
        /// Gets or sets a value indicating whether [apply to _GDT].
        /// </summary>
        /// <value>
        ///   <c>true</c> if [apply to _GDT]; otherwise, <c>false</c>.
        /// </value>
        public bool ApplyToGdt
        {
            get => _applyToGdt;
            set
            {
                if (_applyToGdt != value)
                {
                    _applyToGdt = value;
                    OnPropertyChanged("ApplyToGdt");
                }
            }
        }

        /// <summary>
        /// Gets or sets a value indicating whether [apply to _sup].
        /// </summary>
        /// <value>
        ///   <c>true</c> if [apply to _sup]; otherwise, <c>false</c>.
        /// </value>
        public bool ApplyToSup
        {
            get => _applyToSup;
            set
            {
                if (_applyToSup != value)
                {
                    _applyToSup = value;
                    OnPropertyChanged("ApplyToSup");
                }
            }
        }

        /// <summary>
        /// Gets or sets a value indicating whether [apply to _view].
        /// </summary>
        /// <value>
        ///   <c>true</c> if [apply to _view]; otherwise, <c>false</c>.
        /// </value>
        public bool ApplyToView
        {
            get => _applyToView;
            set
            {
                if (_applyToView != value)
                {
                    _applyToView = value;
                    OnPropertyChanged("ApplyToView");
                }
            }
        }

        /// <summary>
        /// Gets or sets a value indicating whether this instance is duplicate.
        /// </summary>
        /// <value>
        /// <c>true</c> if this instance is duplicate; otherwise, <c>false</c>.
        /// </value>
        public bool IsDuplicate
        {
            get => _isDuplicate;
            set
            {
                // Only stores and announces the flag; whether a row is a duplicate is decided
                // elsewhere.
                if (_isDuplicate != value)
                {
                    _isDuplicate = value;
                    OnPropertyChanged("IsDuplicate");
                }
            }
        }
    }
}
