using System;
using System.ComponentModel;
using System.Windows.Media.Imaging;
using Selmevex.Core.Framework.Utility;

namespace Selmevex.Core.Component.UI.Interfaces.DataObjects
{
    /// <summary>
    /// An inspection characteristic. 
    /// </summary>
    public class InspectionCharacteristic : INotifyPropertyChanged
    {
        /// <summary>
        /// Raised when a property value changes.
        /// </summary>
        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Creates a new inspection characteristic. 
        /// </summary>
        /// <param name="id">Its ID.</param>
        /// <param name="inspectionPlanningViewModel">Its owner.</param>
        /// <param name="parent">The parent of this characteristic. Can be null.</param>
        public InspectionCharacteristic(Guid id, InspectionPlanningViewModel inspectionPlanningViewModel, InspectionCharacteristic parent)
        {
            // The owner and parent are fixed here for the object's life; only the parent may be
            // null.
            _id = id;
            _inspectionPlanningViewModel = inspectionPlanningViewModel;
            _parent = parent;
        }

        /// <summary>
        /// The number/name of this characteristic.
        /// </summary>
        public string Number
        {
            get
            {
                return _number;
            }
            set
            {
                // String comparison is ordinal, so changing only the case still counts as a change
                // and notifies.
                if (_number != value)
                {
                    _number = value;
                    FirePropertyChanged("Number");
                }
            }
        }
        private string _number;

        /// <summary>
        /// The type of inspection to perform, such as "None", "Location", or "Surface".
        /// </summary>
        public string Type
        {
            get
            {
                return _type;
            }
            set
            {
                if (_type != value)
                {
                    _type = value;
                    FirePropertyChanged("Type");
                }
            }
        }
        /// <summary>
        /// A new characteristic starts with type "None" and, below, class "Minor" and unit "None",
        /// not null.
        /// </summary>
        private string _type = "None";

        /// <summary>
        /// The inspection class. Values are "None", "Major", "Minor", "Cosmetic", and "Screw/Bolt-up".
        /// </summary>
        public string InspectionClass
        {
            get
            {
                return _inspectionClass;
            }
            set
            {
                if (_inspectionClass != value)
                {
                    _inspectionClass = value;
                    FirePropertyChanged("InspectionClass");
                }
            }
        }
        private string _inspectionClass = "Minor";

        /// <summary>
        /// Throws an exception if the given value string does not represent a floating point number.
        /// </summary>
        /// <param name="newValue">The value to test.</param>
        /// <param name="propertyName">The name of the property whose value isn't a valid floating point number.</param>
        private void ValidateDecimal(string newValue, string propertyName)
        {
            // An empty string is accepted as "no value" and skips parsing; null is passed on to
            // TryParse, which fails, so null is rejected.
            if (newValue == "")
                return;
            // Parsing uses the invariant culture, so "1.5" passes and "1,5" fails whatever the
            // user's locale is. Float style allows a sign, a decimal point and an exponent, such
            // as "-2.5e-3", but not thousands separators.
            if (!decimal.TryParse(newValue, System.Globalization.NumberStyles.Float, System.Globalization.CultureInfo.InvariantCulture, out _))
            {
                // Notifying before the throw makes a bound view read the old, still-stored value
                // back, so the rejected text is replaced in the control.
                FirePropertyChanged(propertyName);
                throw new ApplicationException("The value '" + newValue + "' is not a valid number.");
            }
        }

        /// <summary>
        /// The nominal value, such as a distance or diameter. Must be a floating point number or empty string.
        /// </summary>
        public string NominalValue
        {
            get
            {
                return _nominalValue;
            }
            set
            {
                if (_nominalValue != value)
                {
                    // Validation runs before the field is assigned, so a rejected value never
                    // replaces the stored one.
                    ValidateDecimal(value, "NominalValue");
                    _nominalValue = value;
                    FirePropertyChanged("NominalValue");
                }
            }
        }
        private string _nominalValue;

        /// <summary>
        /// The upper specification limit, or USL. Must be a floating point number or empty string.
        /// </summary>
        public string UpperSpecificationLimit
        {
            get
            {
                return _upperSpecificationLimit;
            }
            set
            {
                if (_upperSpecificationLimit != value)
                {
                    ValidateDecimal(value, "UpperSpecificationLimit");
                    _upperSpecificationLimit = value;
                    FirePropertyChanged("UpperSpecificationLimit");
                }
            }
        }
        private string _upperSpecificationLimit;

        /// <summary>
        /// The lower specification limit, of LSL. Must be a floating point number or empty string.
        /// </summary>
        public string LowerSpecificationLimit
        {
            get
            {
                return _lowerSpecificationLimit;
            }
            set
            {
                if (_lowerSpecificationLimit != value)
                {
                    ValidateDecimal(value, "LowerSpecificationLimit");
                    _lowerSpecificationLimit = value;
                    FirePropertyChanged("LowerSpecificationLimit");
                }
            }
        }
        private string _lowerSpecificationLimit;

        /// <summary>
        /// The upper allowable absolute deviation from the nominal value. Must be a floating point number or empty string.
        /// </summary>
        public string UpperAllowance
        {
            get
            {
                return _upperAllowance;
            }
            set
            {
                if (_upperAllowance != value)
                {
                    ValidateDecimal(value, "UpperAllowance");
                    _upperAllowance = value;
                    FirePropertyChanged("UpperAllowance");
                }
            }
        }
        private string _upperAllowance;

        /// <summary>
        /// The lower allowable absolute deviation from the nominal value. Must be a floating point number or empty string.
        /// </summary>
        public string LowerAllowance
        {
            get
            {
                return _lowerAllowance;
            }
            set
            {
                if (_lowerAllowance != value)
                {
                    ValidateDecimal(value, "LowerAllowance");
                    _lowerAllowance = value;
                    FirePropertyChanged("LowerAllowance");
                }
            }
        }
        private string _lowerAllowance;

        /// <summary>
        /// The unit description, such as "mm", "in", "m", "N/A", or empty string.
        /// </summary>
        public string UnitDescription
        {
            get
            {
                return _unitDescription;
            }
            set
            {
                if (_unitDescription != value)
                {
                    _unitDescription = value;
                    FirePropertyChanged("UnitDescription");
                }
            }
        }
        /// <summary>
        /// This default of "None" is a value of its own and is not an empty string.
        /// </summary>
        private string _unitDescription = "None";

        /// <summary>
        /// Set to true if this characteristic is a KC, or key characteristic, false otherwise.
        /// </summary>
        public bool IsKeyCharacteristic
        {
            get
            {
                return _isKeyCharacteristic;
            }
            set
            {
                if (_isKeyCharacteristic == value)
                    return;
                _isKeyCharacteristic = value;
                FirePropertyChanged("IsKeyCharacteristic");
            }
        }
        private bool _isKeyCharacteristic;

        /// <summary>
        /// A special note.
        /// </summary>
        public string SpecialNote
        {
            get
            {
                return _specialNote;
            }
            set
            {
                if (_specialNote == value)
                    return;
                _specialNote = value;
                FirePropertyChanged("SpecialNote");
            }
        }
        private string _specialNote;

        /// <summary>
        /// The unique ID. 
        /// </summary>
        public Guid Id
        {
            get { return _id; }
        }

        /// <summary>
        /// A number incremented every time a lightweight change is made, used to trigger notification.
        /// </summary>
        public int LightweightUpdateCounter
        {
            get
            {
                return _lightweightUpdateCounter;
            }
            // No notification is raised here; a watcher has to read the counter for itself to see
            // that it changed.
            set
            {
                _lightweightUpdateCounter = value;
            }
        }

        /// <summary>
        /// A number incremented every time a heavyweight change is made, used to trigger notification.
        /// </summary>
        public int HeavyweightUpdateCounter
        {
            get
            {
                return _heavyweightUpdateCounter;
            }
            set
            {
                _heavyweightUpdateCounter = value;
            }
        }

        /// <summary>
        /// The inspection planning view model that owns us.
        /// </summary>
        public InspectionPlanningViewModel InspectionPlanningViewModel
        {
            get
            {
                return _inspectionPlanningViewModel;
            }
        }

        /// <summary>
        /// A warning that is set if the measured value is outside the allowable range implied by the specification limits,
        /// allowances, and tolerances combined in some appropriate manner. Set to null or empty string if no warning is to be displayed.
        /// </summary>
        public string Warning
        {
            get
            {
                return _warning;
            }
            set
            {
                if (_warning == value)
                    return;
                _warning = value;
                FirePropertyChanged("Warning");
            }
        }
        private string _warning;

        /// <summary>
        /// Our camera settings, or null.
        /// </summary>
        public ICameraSettings CameraSettings
        {
            get
            {
                return _cameraSettings;
            }
            // Setting this raises no PropertyChanged, so bindings to it do not refresh.
            set
            {
                _cameraSettings = value;
            }
        }

        /// <summary>
        /// The parent of ourself, or null if we have no parent.
        /// </summary>
        public InspectionCharacteristic Parent
        {
            get 
            {
                return _parent;
            }
        }

        /// <summary>
        /// The image processed (i.e. with annotations), or null.
        /// </summary>
        public BitmapImage ProcessedImage
        {
            get
            {
                return _processedImage;
            }
            set
            {
                // This setter has no equality check and notifies even when the same image is
                // assigned again. HasImage is derived from this property, so its change is
                // announced here too.
                _processedImage = value;
                FirePropertyChanged("ProcessedImage");
                FirePropertyChanged("HasImage");
            }
        }
        private BitmapImage _processedImage;

        /// <summary>
        /// The requirement text, or empty string. This is like the nominal information, but phrased in plain English.
        /// </summary>
        public string RequirementText
        {
            get
            {
                return _requirementText;
            }
            set
            {
                if (_requirementText == value)
                    return;
                _requirementText = value;
                FirePropertyChanged("RequirementText");
            }
        }
        private string _requirementText;

        /// <summary>
        /// Returns true if ProcessedImage isn't null.
        /// </summary>
        public bool HasImage
        {
            get
            {
                return (ProcessedImage != null);
            }
        }

        /// <summary>
        /// The previous inspection characteristic in the inspection plan, or null if this is the first.
        /// </summary>
        public InspectionCharacteristic Previous
        {
            get
            {
                // This needs a non-null owner whose plan contains this item. If the item is
                // missing, IndexOf returns -1 and the result is null.
                BindingList<InspectionCharacteristic> inspectionPlan = InspectionPlanningViewModel.InspectionPlan;
                int index = inspectionPlan.IndexOf(this);
                if (index <= 0)
                    return null;
                return inspectionPlan[index - 1];
            }
        }

        /// <summary>
        /// The next inspection characteristic in the inspection plan, or null if this is the last.
        /// </summary>
        public InspectionCharacteristic Next
        {
            get
            {
                BindingList<InspectionCharacteristic> inspectionPlan = InspectionPlanningViewModel.InspectionPlan;
                int index = inspectionPlan.IndexOf(this);
                // If this item is not in the plan, index is -1 and the result is null, as in
                // Previous.
                if (index < 0 || index >= inspectionPlan.Count - 1)
                    return null;
                return inspectionPlan[index + 1];
            }
        }

        /// <summary>
        /// Raises the PropertyChanged event.
        /// </summary>
        /// <param name="propertyName">The name of the property that changed.</param>
        private void FirePropertyChanged(string propertyName)
        {
            if (PropertyChanged != null)
            {
                // Every change is followed by a second notification for "Description", so anything
                // bound to a description built from these fields refreshes too.
                PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
                PropertyChanged(this, new PropertyChangedEventArgs("Description"));
            }
        }

        private readonly Guid _id;
        private int _lightweightUpdateCounter;
        private int _heavyweightUpdateCounter;
        private readonly InspectionPlanningViewModel _inspectionPlanningViewModel;
        private ICameraSettings _cameraSettings;
        private readonly InspectionCharacteristic _parent;

        public override string ToString()
        {
            // Example output: "id=<guid> #=A12". A null number prints as an empty string.
            return String.Format("id={0} #={1}", Id, _number);
        }
    }
}
