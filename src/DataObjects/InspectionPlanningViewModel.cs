/*
 * Holds the bindable state of an inspection planning view: the selected characteristic, the plan
 * and the inspection classes on offer, automation settings and the commands the view triggers.
 * Scalar properties raise PropertyChanged through the one handler delegate only when the new value
 * differs, while the two BindingLists are created once and report their own changes. Commands and
 * Reorder are plain settable slots that raise nothing, so they must be assigned before a view
 * reads them. IsNotAutomationMode has no storage and is refreshed by the IsAutomationMode setter.
 */
using System;
using System.ComponentModel;
using System.Windows.Input;

namespace Selmevex.Core.Component.UI.Interfaces.DataObjects
{
    public class InspectionPlanningViewModel : INotifyPropertyChanged
    {
        private InspectionCharacteristic selectedCharacteristic;
        private bool isEnabled;
        /// <summary>
        /// Readonly and exposed without a setter, so views bind to one instance for the model's
        /// lifetime; callers fill it in place and BindingList raises ListChanged for them.
        /// </summary>
        private readonly BindingList<string> availableInspectionClasses = new BindingList<string>();
        private string inspectionClassAutomation;
        private bool isKeyCharacteristicAutomation;
        private bool generateCharacteristics;
        private bool splitCharacteristicAutomation;
        private readonly BindingList<InspectionCharacteristic> inspectionPlan = new BindingList<InspectionCharacteristic>();
        private bool isAutomationMode;
        private bool isAutomationEditable;
        private bool isRequirementTextAutomationEnabled;
        private string requirementTextAutomation;
        private bool hasRequirementTextAutomationWarning;
        private string requirementTextAutomationWarning;
        /// <summary>
        /// Backing delegate for the explicit PropertyChanged accessors; OnPropertyChanged is the
        /// only place it is invoked.
        /// </summary>
        private PropertyChangedEventHandler handler;
        /// <summary>
        /// Set from outside through the matching properties; assigning one raises no
        /// PropertyChanged.
        /// </summary>
        private ICommand addCharacteristicCommand;
        private ICommand splitCharacteristicCommand;
        private ICommand assignToCharacteristicCommand;
        private ICommand deleteCharacteristicCommand;
        private ICommand applyCommand;
        /// <summary>
        /// Held for callers to read and invoke; its setter raises no PropertyChanged either.
        /// </summary>
        private Action<InspectionCharacteristic, InspectionCharacteristic> reorder;

        public event PropertyChangedEventHandler PropertyChanged
        {
            add { handler += value; }
            remove { handler -= value; }
        }

        public InspectionCharacteristic SelectedCharacteristic
        {
            get
            {
                return selectedCharacteristic;
            }
            set
            {
                // Reference check: reassigning the same instance, or null over null, raises
                // nothing, but a distinct object that Equals the current one still raises.
                if (ReferenceEquals(selectedCharacteristic, value))
                    return;

                selectedCharacteristic = value;
                OnPropertyChanged("SelectedCharacteristic");
            }
        }

        public BindingList<string> AvailableInspectionClasses
        {
            get
            {
                return availableInspectionClasses;
            }
        }

        public string InspectionClassAutomation
        {
            get
            {
                return inspectionClassAutomation;
            }
            set
            {
                // String != compares contents ordinally, so an equal string from another source
                // raises nothing, while a change only in letter case does raise.
                if (inspectionClassAutomation != value)
                {
                    inspectionClassAutomation = value;
                    OnPropertyChanged("InspectionClassAutomation");
                }
            }
        }

        public bool IsKeyCharacteristicAutomation
        {
            get
            {
                return isKeyCharacteristicAutomation;
            }
            set
            {
                if (isKeyCharacteristicAutomation != value)
                {
                    isKeyCharacteristicAutomation = value;
                    OnPropertyChanged("IsKeyCharacteristicAutomation");
                }
            }
        }

        public bool SplitCharacteristicAutomation
        {
            get
            {
                return splitCharacteristicAutomation;
            }
            set
            {
                if (splitCharacteristicAutomation != value)
                {
                    splitCharacteristicAutomation = value;
                    OnPropertyChanged("SplitCharacteristicAutomation");
                }
            }
        }

        /// <summary>
        /// Getter only, so the plan is edited in place; changes reach views through ListChanged,
        /// not PropertyChanged.
        /// </summary>
        public BindingList<InspectionCharacteristic> InspectionPlan
        {
            get
            {
                return inspectionPlan;
            }
        }

        public ICommand AddCharacteristicCommand
        {
            get
            {
                return addCharacteristicCommand;
            }
            set
            {
                addCharacteristicCommand = value;
            }
        }

        public ICommand SplitCharacteristicCommand
        {
            get
            {
                return splitCharacteristicCommand;
            }
            set
            {
                splitCharacteristicCommand = value;
            }
        }

        public ICommand AssignToCharacteristicCommand
        {
            get
            {
                return assignToCharacteristicCommand;
            }
            set
            {
                assignToCharacteristicCommand = value;
            }
        }

        public ICommand DeleteCharacteristicCommand
        {
            get
            {
                return deleteCharacteristicCommand;
            }
            set
            {
                deleteCharacteristicCommand = value;
            }
        }

        public ICommand ApplyCommand
        {
            get
            {
                return applyCommand;
            }
            set
            {
                applyCommand = value;
            }
        }

        public Action<InspectionCharacteristic, InspectionCharacteristic> Reorder
        {
            get
            {
                return reorder;
            }
            set
            {
                reorder = value;
            }
        }

        public bool IsEnabled
        {
            get
            {
                return isEnabled;
            }
            set
            {
                // Like the other flags, assigning the current value is a no-op, so repeatedly
                // setting true triggers no rebind.
                if (isEnabled != value)
                {
                    isEnabled = value;
                    OnPropertyChanged("IsEnabled");
                }
            }
        }

        public bool GenerateCharacteristics
        {
            get
            {
                return generateCharacteristics;
            }
            set
            {
                if (generateCharacteristics != value)
                {
                    generateCharacteristics = value;
                    OnPropertyChanged("GenerateCharacteristics");
                }
            }
        }

        public bool IsAutomationMode
        {
            get
            {
                return isAutomationMode;
            }
            set
            {
                if (isAutomationMode != value)
                {
                    isAutomationMode = value;
                    // IsNotAutomationMode is computed from this field, so its notification must be
                    // raised here as well or bindings to it would keep the old value; e.g. false
                    // to true raises both names once.
                    OnPropertyChanged("IsAutomationMode");
                    OnPropertyChanged("IsNotAutomationMode");
                }
            }
        }

        public bool IsNotAutomationMode
        {
            // Read-only inverse with no field; it changes only through the IsAutomationMode
            // setter.
            get { return !IsAutomationMode; }
        }

        public bool IsAutomationEditable
        {
            get
            {
                return isAutomationEditable;
            }
            set
            {
                if (isAutomationEditable != value)
                {
                    isAutomationEditable = value;
                    OnPropertyChanged("IsAutomationEditable");
                }
            }
        }

        public bool IsRequirementTextAutomationEnabled
        {
            get
            {
                return isRequirementTextAutomationEnabled;
            }
            set
            {
                // The early return keeps the same change-only rule as the other setters; false
                // over false raises nothing.
                if (isRequirementTextAutomationEnabled == value)
                    return;

                isRequirementTextAutomationEnabled = value;
                OnPropertyChanged("IsRequirementTextAutomationEnabled");
            }
        }

        public string RequirementTextAutomation
        {
            get
            {
                return requirementTextAutomation;
            }
            set
            {
                // Null and the empty string count as different values here, so switching between
                // them raises a notification.
                if (requirementTextAutomation == value)
                    return;

                requirementTextAutomation = value;
                OnPropertyChanged("RequirementTextAutomation");
            }
        }

        public bool HasRequirementTextAutomationWarning
        {
            get
            {
                return hasRequirementTextAutomationWarning;
            }
            set
            {
                // The flag and the warning text below are set separately; neither setter updates
                // the other, so callers keep them in step.
                if (hasRequirementTextAutomationWarning == value)
                    return;

                hasRequirementTextAutomationWarning = value;
                OnPropertyChanged("HasRequirementTextAutomationWarning");
            }
        }

        public string RequirementTextAutomationWarning
        {
            get
            {
                return requirementTextAutomationWarning;
            }
            set
            {
                if (requirementTextAutomationWarning == value)
                    return;

                requirementTextAutomationWarning = value;
                OnPropertyChanged("RequirementTextAutomationWarning");
            }
        }

        /// <summary>
        /// Callers pass property names as literals; renaming a property without its literal leaves
        /// bound views unaware of that change. With no subscribers the call does nothing.
        /// </summary>
        private void OnPropertyChanged(string property)
        {
            if (handler != null) handler(this, new PropertyChangedEventArgs(property));
        }
    }
}
