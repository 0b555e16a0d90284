using Android.Content;
using Android.Runtime;
using Android.Support.V4.View;
using Android.Util;
using Android.Views;
using System;

namespace sohAPPy.Droid.Controls
{
	/// <summary>
	/// ViewPager whose swiping and touch paging can be switched off with SetPagingEnabled.
	/// </summary>
	public class NonSwipeableViewPager : ViewPager
    {
        bool _pagingEnabled;

        /// <summary>
        /// JNI constructor used when the runtime rewraps the Java object. _pagingEnabled stays false
        /// here, so paging is off.
        /// </summary>
        public NonSwipeableViewPager(IntPtr handle, JniHandleOwnership transfer) : base (handle, transfer)
        {
        }

        public NonSwipeableViewPager(Context context, IAttributeSet attrs) : base(context, attrs) {
            _pagingEnabled = true;
        }


		public override bool OnTouchEvent(MotionEvent e)
		{
			if (_pagingEnabled)
			{
				return base.OnTouchEvent(e);
			}
			return false;
		}

		public override bool OnInterceptTouchEvent(MotionEvent ev)
		{
			if (_pagingEnabled)
			{
				return base.OnInterceptTouchEvent(ev);
			}
			// Returning false from both touch paths lets touches pass through to the children.
			return false;
		}

		public void SetPagingEnabled(bool enabled) 
		{
			_pagingEnabled = enabled;
		}
    }
}
