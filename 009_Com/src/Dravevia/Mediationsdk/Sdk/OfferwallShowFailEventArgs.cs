/*
 * Carries the error reported when showing the offerwall fails; the constructor stores it and P0
 * exposes it read-only.
 */
namespace Com.Dravevia.Mediationsdk.Sdk {

	public class OfferwallShowFailEventArgs : global::System.EventArgs {

		public OfferwallShowFailEventArgs (global::Com.Dravevia.Mediationsdk.Logger.DraveviaError p0)
		{
			this.p0 = p0;
		}

		global::Com.Dravevia.Mediationsdk.Logger.DraveviaError p0;
		public global::Com.Dravevia.Mediationsdk.Logger.DraveviaError P0 {
			get { return p0; }
		}
	}
}
