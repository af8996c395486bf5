/*
 * Spins Wrapper around its vertical axis in one-second turns, repeating from Start until Stop.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace PatientenAuskunftApp
{
    public partial class CustomActivityIndicator : ContentView
    {
        bool _playing;
        Animation _animation;

        public CustomActivityIndicator()
        {
            InitializeComponent();
        }

        public void Start()
        {
            _animation = new Animation((d) => {
                Wrapper.RotationY = d;
            }, 0, 360, Easing.Linear);

            _playing = true;
            // The repeat callback is read after each 1000 ms turn, so looping continues while
            // _playing is true.
            _animation.Commit(Wrapper, "Loop", 16, 1000, null, null, () => _playing);
        }

        public void Stop()
        {
            // The current turn still completes.
            _playing = false;
            _animation = null;
        }
    }
}
