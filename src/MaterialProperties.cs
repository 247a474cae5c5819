/*
 * Holds one material's weave sizes, media file names, selection and mechanical results as bindable
 * properties that report changes through INotifyPropertyChanged. Every setter compares the new
 * value with its backing field and, only when they differ, stores it and calls OnPropertyChanged
 * with the property's name, so bindings refresh once per real change. A lazily created shared
 * object is reachable through Instance, while the public constructors still allow separate
 * objects. The four Display properties build their text from the integer weave sizes.
 */
using System.ComponentModel;

namespace DXKioskApp
{
    public class MaterialProperties : INotifyPropertyChanged
    {
        private string name;
        private string selectedType;
        private int selectedNo;
        private int weftW;
        private int weftH;
        private int warpW;
        private int warpH;
        /// <summary>
        /// Backing text used only by the Display setters' change check; the Display getters build
        /// their text from the integer fields instead.
        /// </summary>
        private string displayWeftW;
        private string displayWeftH;
        private string displayWarpW;
        private string displayWarpH;
        private string imageName;
        private string videoName;
        private string additionalInfo;
        private double initialStiffness;
        private double vonmisesStress;
        private double youngModulus;
        private double poissonRatio;
        private int resultNo;
        /// <summary>
        /// Shared object, null until Instance is first read.
        /// </summary>
        private static MaterialProperties _instance;
        public static MaterialProperties Instance
        {
            get
            {
                // The first read builds the object with the parameterless constructor, so its
                // strings start empty and its sizes start at zero; every later read returns that
                // same object.
                if (_instance == null)
                {
                    _instance = new MaterialProperties();
                }
                return _instance;
            }
        }

        public string SelectedType
        {
            get { return selectedType; }
            set
            {
                // String != compares contents ordinally and case-sensitively, so assigning an
                // equal string held in a different object raises no event, while "a" over "A"
                // does.
                if (selectedType != value)
                {
                    selectedType = value;
                    OnPropertyChanged("SelectedType");
                }
            }
        }

        public double InitialStiffness
        {
            get { return initialStiffness; }
            set
            {
                // Plain double comparison: assigning NaN over NaN still counts as a change and
                // raises the event, while assigning -0.0 over 0.0 compares equal and raises none.
                if (initialStiffness != value)
                {
                    initialStiffness = value;
                    OnPropertyChanged("InitialStiffness");
                }
            }
        }

        public double VonmisesStress
        {
            get { return vonmisesStress; }
            set
            {
                if (vonmisesStress != value)
                {
                    vonmisesStress = value;
                    OnPropertyChanged("VonmisesStress");
                }
            }
        }

        public double YoungModulus
        {
            get { return youngModulus; }
            set
            {
                if (youngModulus != value)
                {
                    youngModulus = value;
                    OnPropertyChanged("YoungModulus");
                }
            }
        }

        public double PoissonRatio
        {
            get { return poissonRatio; }
            set
            {
                if (poissonRatio != value)
                {
                    poissonRatio = value;
                    OnPropertyChanged("PoissonRatio");
                }
            }
        }

        public int ResultNo
        {
            get { return resultNo; }
            set
            {
                // Setting the same number again, for example 3 over 3, returns without notifying.
                if (resultNo != value)
                {
                    resultNo = value;
                    OnPropertyChanged("ResultNo");
                }
            }
        }

        public int SelectedNo
        {
            get { return selectedNo; }
            set
            {
                if (selectedNo != value)
                {
                    selectedNo = value;
                    OnPropertyChanged("SelectedNo");
                }
            }
        }

        public string Name
        {
            get { return name; }
            set
            {
                if (name != value)
                {
                    name = value;
                    OnPropertyChanged("Name");
                }
            }
        }

        /// <summary>
        /// DisplayWeftW reads this field, so its text always follows the last value stored here.
        /// </summary>
        public int WeftW
        {
            get { return weftW; }
            set
            {
                if (weftW != value)
                {
                    weftW = value;
                    OnPropertyChanged("WeftW");
                }
            }
        }

        public int WeftH
        {
            get { return weftH; }
            set
            {
                if (weftH != value)
                {
                    weftH = value;
                    OnPropertyChanged("WeftH");
                }
            }
        }

        public int WarpW
        {
            get { return warpW; }
            set
            {
                if (warpW != value)
                {
                    warpW = value;
                    OnPropertyChanged("WarpW");
                }
            }
        }

        public int WarpH
        {
            get { return warpH; }
            set
            {
                if (warpH != value)
                {
                    warpH = value;
                    OnPropertyChanged("WarpH");
                }
            }
        }

        public string DisplayWeftW
        {
            // Formats the integer with the current culture, for example weftW 12 gives "12"; the
            // displayWeftW field is not read here.
            get { return $"{weftW}"; }
            set
            {
                // The check compares against displayWeftW, the field this setter stores into, not
                // against the formatted number.
                if (displayWeftW != value)
                {
                    displayWeftW = value;
                    OnPropertyChanged("DisplayWeftW");
                }
            }
        }

        public string DisplayWeftH
        {
            get { return $"{weftH}"; }
            set
            {
                if (displayWeftH != value)
                {
                    displayWeftH = value;
                    OnPropertyChanged("DisplayWeftH");
                }
            }
        }

        public string DisplayWarpW
        {
            get { return $"{warpW}"; }
            set
            {
                if (displayWarpW != value)
                {
                    displayWarpW = value;
                    OnPropertyChanged("DisplayWarpW");
                }
            }
        }

        public string DisplayWarpH
        {
            // Same pattern as the other Display getters: warpH 40 reads back as "40".
            get { return $"{warpH}"; }
            set
            {
                if (displayWarpH != value)
                {
                    displayWarpH = value;
                    OnPropertyChanged("DisplayWarpH");
                }
            }
        }

        /// <summary>
        /// Kept as plain text; this class does not load or check the named file.
        /// </summary>
        public string ImageName
        {
            get { return imageName; }
            set
            {
                if (imageName != value)
                {
                    imageName = value;
                    OnPropertyChanged("ImageName");
                }
            }
        }

        public string VideoName
        {
            get { return videoName; }
            set
            {
                if (videoName != value)
                {
                    videoName = value;
                    OnPropertyChanged("VideoName");
                }
            }
        }

        public string AdditionalInfo
        {
            get { return additionalInfo; }
            set
            {
                if (additionalInfo != value)
                {
                    additionalInfo = value;
                    OnPropertyChanged("AdditionalInfo");
                }
            }
        }
        /// <summary>
        /// Raised once per effective setter call, carrying the public property name as a literal
        /// string.
        /// </summary>
        public event PropertyChangedEventHandler PropertyChanged;
        protected void OnPropertyChanged(string propertyName)
        {
            // With no subscribers the null-conditional call does nothing; otherwise the handlers
            // run synchronously on the thread that ran the setter, before that setter returns.
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }
        /// <summary>
        /// Assigns through the setters, so each value passes the same change check, but no handler
        /// can be attached yet, so no event reaches anyone. Selection, results and Display text
        /// keep their defaults of null or zero.
        /// </summary>
        public MaterialProperties(string name, int weftH, int weftW, int warpH, int warpW, string imageName, string videoName, string additionalInfo)
        {
            Name = name;
            WeftH = weftH;
            WeftW = weftW;
            WarpH = warpH;
            WarpW = warpW;
            ImageName = imageName;
            VideoName = videoName;
            AdditionalInfo = additionalInfo;

        }

        /// <summary>
        /// Name, ImageName and VideoName start as empty text rather than null, while AdditionalInfo
        /// and SelectedType stay null; the zero assignments match the defaults and so raise
        /// nothing.
        /// </summary>
        public MaterialProperties()
        {
            Name = string.Empty;
            WeftH = 0;
            WeftW = 0;
            WarpH = 0;
            WarpW = 0;
            ImageName = string.Empty;
            VideoName = string.Empty;
        }

    }
}
