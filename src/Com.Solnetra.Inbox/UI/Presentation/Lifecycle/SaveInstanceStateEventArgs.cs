/*
 * Event arguments that hold a single Android Bundle, set once in the constructor and exposed
 * read-only through P0.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Solnetra.Inbox.UI.Presentation.Lifecycle
{
    public class SaveInstanceStateEventArgs : global::System.EventArgs
    {

        
        private global::Android.OS.Bundle p0;
        public SaveInstanceStateEventArgs (global::Android.OS.Bundle p0)
        {
            this.p0 = p0;
        }
        
        public global::Android.OS.Bundle P0 {
            // Returns the Bundle reference given to the constructor, so changes a handler makes to
            // it are visible to every other holder.
            get { return p0; }
        }
    }
}
