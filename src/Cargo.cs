using System.ComponentModel;

namespace DORDENOR
{
    /// <summary>
    /// The last weight read from the scale. PropertyChanged fires only when the weight differs
    /// from the one before, so an unchanged reading does not overwrite what the user typed.
    /// </summary>
    public class Cargo : INotifyPropertyChanged
    {
        private string weight = string.Empty;

        public event PropertyChangedEventHandler PropertyChanged;

        public string Weight
        {
            get { return weight; }
            set
            {
                if (weight == value) return;
                weight = value;
                PropertyChanged?.Invoke(this, new PropertyChangedEventArgs("Weight"));
            }
        }
    }
}
