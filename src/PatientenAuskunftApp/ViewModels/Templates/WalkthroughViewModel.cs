using System;
using System.Windows.Input;
using Xamarin.Forms;

namespace PatientenAuskunftApp.ViewModels.Templates
{
    /// <summary>
    /// The tour steps bind their close icon and button to the tour page's Close and MoveNext.
    /// </summary>
    public class WalkthroughViewModel
    {
        public WalkthroughViewModel(Action close, Action moveNext)
        {
            CloseCommand = new Command(close);
            MoveNextCommand = new Command(moveNext);
        }

        public ICommand CloseCommand { get; }

        public ICommand MoveNextCommand { get; }
    }
}
