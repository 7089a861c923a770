using UnityEngine;

namespace GoogleMobileAds.Api {
	/// <summary>
	/// Represent gender with value of either male, female or unknown.
	/// </summary>
	public enum Gender {
	  /// <summary>
	  /// Unknown is listed first, so it is the default value.
	  /// </summary>
	  Unknown,
	  Male,
	  Female,
	}

	/// <summary>
	/// Ad position where an ad can locate within parent.
	/// </summary>
	public enum AdPosition {
		/// <summary>
		/// Only top and bottom placement exist.
		/// </summary>
		Top,
		Bottom,
	}
}
