/*
 * Four EventArgs types each wrap one constructor argument in a private field and expose it through
 * a read-only P0 property, so handlers get a Placement, a DraveviaError or a bool they cannot
 * replace.
 */
using System;

using Android.Runtime;

namespace Com.Dravevia.Mediationsdk.Sdk {
	public class RewardedVideoAdRewardedEventArgs : EventArgs {
		/// <summary>
		/// Assigned only in the constructor and never checked for null, so P0 returns exactly what
		/// the caller passed.
		/// </summary>
		private Com.Dravevia.Mediationsdk.Model.Placement p0;

		public RewardedVideoAdRewardedEventArgs (Com.Dravevia.Mediationsdk.Model.Placement p0) {
			this.p0 = p0;
		}
		public Com.Dravevia.Mediationsdk.Model.Placement P0 {
			get { return p0; }
		}
	}

	public class RewardedVideoInitFailEventArgs : EventArgs {
		private Com.Dravevia.Mediationsdk.Logger.DraveviaError p0;

		public RewardedVideoInitFailEventArgs (Com.Dravevia.Mediationsdk.Logger.DraveviaError p0) {
			this.p0 = p0;
		}
		public Com.Dravevia.Mediationsdk.Logger.DraveviaError P0 {
			get { return p0; }
		}
	}

	public class RewardedVideoShowFailEventArgs : EventArgs {
		private Com.Dravevia.Mediationsdk.Logger.DraveviaError p0;

		public RewardedVideoShowFailEventArgs (Com.Dravevia.Mediationsdk.Logger.DraveviaError p0) {
			this.p0 = p0;
		}

		public Com.Dravevia.Mediationsdk.Logger.DraveviaError P0 {
			get { return p0; }
		}
	}

	/// <summary>
	/// Unlike the other three, this wraps a value type, so P0 is never null.
	/// </summary>
	public class VideoAvailabilityChangedEventArgs : EventArgs {
		private bool p0;

		public VideoAvailabilityChangedEventArgs (bool p0) {
			this.p0 = p0;
		}

		public bool P0 {
			get { return p0; }
		}
	}
}
