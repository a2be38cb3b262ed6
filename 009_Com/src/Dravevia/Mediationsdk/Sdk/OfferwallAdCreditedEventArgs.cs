/*
 * Carries the two integers and the flag of an offerwall credit callback. Handled is the only value
 * that stays writable after construction.
 */
namespace Com.Dravevia.Mediationsdk.Sdk {

	public class OfferwallAdCreditedEventArgs : global::System.EventArgs {

		public OfferwallAdCreditedEventArgs (bool handled, int p0, int p1, bool p2)
		{
			this.Handled = handled;
			this.p0 = p0;
			this.p1 = p1;
			this.p2 = p2;
		}


		public bool Handled { get; set; }
		int p0;
		public int P0 {
			get { return p0; }
		}

		int p1;
		public int P1 {
			get { return p1; }
		}

		bool p2;
		public bool P2 {
			get { return p2; }
		}
	}
}
