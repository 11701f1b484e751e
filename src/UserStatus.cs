namespace CF {
	public static class UserStatus {
		private static int		_id;

		/// <summary>
		/// A new request id on every read.
		/// </summary>
		public static int GenerateId {
			get {
				return ++_id;
			}
		}
	}
}
