/*
 * Profile fields read from the Graph user endpoint. IsComplete checks only first name, last name
 * and picture, and ignores locale, gender, link and timezone.
 */
using System;
using Newtonsoft.Json;
using Evrifen.Service.Utilities;

namespace FacebookHttpLib.Graph.Models
{
	[Serializable]
	public class FacebookProfileModel
	{
		[JsonProperty("first_name")]
		public string FirstName { get; set; }

		[JsonProperty("last_name")]
		public string LastName { get; set; }

		[JsonProperty("link")]
		public string Link { get; set; }

		[JsonProperty("profile_pic")]
		public string ProfilePic { get; set; }

		[JsonProperty("locale")]
		public string Locale { get; set; }

		/// <summary>
		/// Held as an integer, so an absent timezone deserializes to 0.
		/// </summary>
		[JsonProperty("timezone")]
		public int Timezone { get; set; }

		[JsonProperty("gender")]
		public string Gender { get; set; }

		public bool IsComplete()
		{
			return !FirstName.IsNullOrEmpty() && !LastName.IsNullOrEmpty() && !ProfilePic.IsNullOrEmpty();
		}
	}
}
