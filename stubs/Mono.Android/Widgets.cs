// Stand-in for the Android runtime: the views and widgets the app's renderers use.
using System.Collections.Generic;
using System.Linq;
using Android.Content;

namespace Android.Graphics
{
    public struct Color
    {
        public Color(int r, int g, int b, int a = 255)
        {
            R = (byte)r;
            G = (byte)g;
            B = (byte)b;
            A = (byte)a;
        }

        public byte R { get; }
        public byte G { get; }
        public byte B { get; }
        public byte A { get; }

        public override string ToString() => $"#{A:X2}{R:X2}{G:X2}{B:X2}";
    }
}

namespace Android.Views
{
    [Android.Runtime.Register("android/view/View", DoNotGenerateAcw = true)]
    public class View : Java.Lang.Object
    {
        public View(Context context) => Context = context;

        public Context Context { get; }

        public Content.Res.Resources Resources => Context.Resources;

        public int Id { get; set; }

        /// <summary>
        /// OnLayout always gets changed as true, where Android passes whether the view's bounds
        /// changed.
        /// </summary>
        public void Layout(int l, int t, int r, int b) => OnLayout(true, l, t, r, b);

        protected virtual void OnLayout(bool changed, int l, int t, int r, int b)
        {
        }

        /// <summary>
        /// Id 0 finds nothing here and views start with Id 0; on Android the no-id value is -1.
        /// </summary>
        public virtual View FindViewById(int id) => id != 0 && Id == id ? this : null;
    }

    [Android.Runtime.Register("android/view/ViewGroup", DoNotGenerateAcw = true)]
    public class ViewGroup : View
    {
        readonly List<View> children = new List<View>();

        public ViewGroup(Context context) : base(context)
        {
        }

        public IEnumerable<View> Children => children;

        public int ChildCount => children.Count;

        public View GetChildAt(int index) => children[index];

        public void AddView(View child) => children.Add(child);

        public void RemoveAllViews() => children.Clear();

        public override View FindViewById(int id) => base.FindViewById(id) ?? children.Select(c => c.FindViewById(id)).FirstOrDefault(v => v != null);
    }
}

namespace Android.Views.InputMethods
{
    public enum ImeAction
    {
        Next = 5,
        Done = 6
    }
}

namespace Android.Widget
{
    using Android.Views;
    using Android.Views.InputMethods;

    public class LinearLayout : ViewGroup
    {
        public LinearLayout(Context context) : base(context)
        {
        }
    }

    public class TextView : View
    {
        public TextView(Context context) : base(context)
        {
        }

        public string Text { get; set; }

        public Graphics.Color? TextColor { get; private set; }

        public ImeAction ImeOptions { get; set; }

        public ImeAction ImeActionId { get; private set; }

        public void SetTextColor(Graphics.Color color) => TextColor = color;

        /// <summary>
        /// The label is dropped here; Android shows it on the keyboard's action key.
        /// </summary>
        public void SetImeActionLabel(string label, ImeAction actionId) => ImeActionId = actionId;
    }

    public class EditText : TextView
    {
        public EditText(Context context) : base(context)
        {
        }
    }

    /// <summary>A spinner: its text input is the child "numberpicker_input".</summary>
    public class NumberPicker : LinearLayout
    {
        public NumberPicker(Context context) : base(context) =>
            AddView(new EditText(context) { Id = context.Resources.GetIdentifier("numberpicker_input", "id", "android") });

        /// <summary>Which field of the date this spinner is, as the platform's layout names it.</summary>
        public string Name { get; set; }
    }
}
