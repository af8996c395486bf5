/*
 * Holds the onboarding carousel's four fixed steps, each a header and a text taken from the app's
 * resources, and the index of the step on view. A bound carousel reads Steps and follows
 * CurrentStepIndex, and any change to that index, including one made through
 * RequestPageChangeCommand, is announced through PropertyChanged.
 */
using System.Collections.Generic;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using System.Windows.Input;
using PatientenAuskunftApp.Resx;
using Xamarin.Forms;

namespace PatientenAuskunftApp.ViewModels.Onboarding
{
    /// <summary>
    /// The onboarding carousel's steps and the step it shows.
    /// </summary>
    public class WalkthroughPageViewModel : INotifyPropertyChanged
    {
        private int _currentStepIndex;

        public WalkthroughPageViewModel()
        {
            Steps = new List<Step>
            {
                new Step(AppResources.Fast, AppResources.Walkthrough1),
                new Step(AppResources.Understandable, AppResources.Walkthrough2),
                new Step(AppResources.Safe, AppResources.Walkthrough3),
                new Step(AppResources.Easy, AppResources.Walkthrough4)
            };
            // The view passes the wanted position as the command parameter. The lambda goes
            // through the CurrentStepIndex setter so that the change is announced, and an index
            // outside 0 to 3 is stored as given.
            RequestPageChangeCommand = new Command<int>(index => CurrentStepIndex = index);
        }

        public event PropertyChangedEventHandler PropertyChanged;

        public IList<Step> Steps { get; }

        public int CurrentStepIndex
        {
            get => _currentStepIndex;
            set
            {
                // There is no equality check, so setting the same index again still raises
                // PropertyChanged.
                _currentStepIndex = value;
                OnPropertyChanged();
            }
        }

        public ICommand RequestPageChangeCommand { get; }

        private void OnPropertyChanged([CallerMemberName] string propertyName = null)
        {
            // When this is called from the CurrentStepIndex setter, CallerMemberName fills in
            // "CurrentStepIndex" as the property name.
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }

        public class Step
        {
            public Step(string header, string text)
            {
                Header = header;
                Text = text;
            }

            public string Header { get; }

            public string Text { get; }
        }
    }
}
