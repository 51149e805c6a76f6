// Stand-in for android.view.ViewGroup (Android.Views.ViewGroup of Mono.Android): a view holding child views.
using System;
using System.Collections.Generic;
using Android.Content;
using Android.Runtime;
using Android.Util;

namespace Android.Views
{
    public abstract class ViewGroup : View
    {
        readonly List<View> children = new List<View>();

        protected ViewGroup(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer)
        {
        }

        protected ViewGroup(Context context) : base(context)
        {
        }

        protected ViewGroup(Context context, IAttributeSet attrs) : base(context, attrs)
        {
        }

        public int ChildCount => children.Count;

        public View GetChildAt(int index)
        {
            return index >= 0 && index < children.Count ? children[index] : null;
        }

        /// <summary>Adds the child; a view that already has a parent cannot be added.</summary>
        public virtual void AddView(View child)
        {
            if (child.ParentGroup != null)
                throw new Java.Lang.IllegalStateException("The specified child already has a parent. You must call removeView() on the child's parent first.");
            children.Add(child);
            child.ParentGroup = this;
        }

        public virtual void RemoveView(View view)
        {
            if (children.Remove(view))
                view.ParentGroup = null;
        }

        protected abstract override void OnLayout(bool changed, int l, int t, int r, int b);

        /// <summary>Every view below this one, depth first.</summary>
        internal IEnumerable<View> Descendants()
        {
            foreach (var child in children.ToArray())
            {
                yield return child;
                if (child is ViewGroup group)
                    foreach (var view in group.Descendants())
                        yield return view;
            }
        }

        /// <summary>The plain layout of the device's containers: each child takes the whole area.</summary>
        internal void LayoutChildrenFilling(int l, int t, int r, int b)
        {
            foreach (var child in children.ToArray())
                child.Layout(0, 0, r - l, b - t);
        }

        public class LayoutParams : Java.Lang.Object
        {
            public const int WrapContent = -2;
        }
    }
}
