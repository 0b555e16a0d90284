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
        bool Enabled;

        /// <summary>
        /// JNI constructor used when the runtime rewraps the Java object. Enabled stays false here,
        /// so paging is off.
        /// </summary>
        public NonSwipeableViewPager(IntPtr handle, JniHandleOwnership transfer) : base (handle, transfer)
        {
        }

        public NonSwipeableViewPager(Context context, IAttributeSet attrs) : base(context, attrs) {
            this.Enabled = true;
        }


		public override bool OnTouchEvent(MotionEvent e)
		{
			if (this.Enabled)
			{
				return base.OnTouchEvent(e);
			}
			return false;
		}

		public override bool OnInterceptTouchEvent(MotionEvent ev)
		{
			if (this.Enabled)
			{
				return base.OnInterceptTouchEvent(ev);
			}
			// Returning false from both touch paths lets touches pass through to the children.
			return false;
		}

		public void SetPagingEnabled(bool enabled) 
		{
			this.Enabled = enabled;
		}
    }
}
