using System;
using System.Collections.Generic;

namespace CaldaRa
{
	/// <summary>
	/// Source of configuration
	/// </summary>
	public class RSConfiguration
	{
		private static RSConfiguration _instance;

		private int _currentUserID;
		private DateTime _currentUserLastUpdateDate;
		private List<ItemInfo> _items;
		private SendMeAlertsPeriod _sendMeAlerts;
		private bool _isPaidPeriodFinished;
		private string _email;

		/// <summary>
		/// Current user ID
		/// </summary>
		public int CurrentUserID
		{
			get { return _currentUserID; }
			set { _currentUserID = value; }
		}

		/// <summary>
		/// Time of last update user information
		/// </summary>
		public DateTime CurrentUserLastUpdateDate
		{
			get { return _currentUserLastUpdateDate; }
			set { _currentUserLastUpdateDate = value; }
		}

		/// <summary>
		/// Items data
		/// </summary>
		public List<ItemInfo> Items
		{
			get { return _items; }
			set { _items = value; }
		}

		/// <summary>
		/// Period of notification
		/// </summary>
		public SendMeAlertsPeriod SendMeAlerts
		{
			get { return _sendMeAlerts; }
			set { _sendMeAlerts = value; }
		}

		/// <summary>
		/// Flag of user's paid period
		/// </summary>
		public bool IsPaidPeriodFinished
		{
			get { return _isPaidPeriodFinished; }
			set { _isPaidPeriodFinished = value; }
		}

		/// <summary>
		/// Email of User
		/// </summary>
		public string Email
		{
			get { return _email;}
			set { _email = value; }
		}

		/// <summary>
		/// Main construcotr
		/// </summary>
		public RSConfiguration()
		{
			SendMeAlerts = SendMeAlertsPeriod.AsNewAvailable;


			// Minus one marks that no user is signed in yet, so calls made before login carry an
			// ID the service cannot match.
			CurrentUserID = -1;
			// MinValue means user data has never been fetched; any real update time from the
			// server compares as later.
			CurrentUserLastUpdateDate= DateTime.MinValue;
			Items = new List<ItemInfo>();
			// A fresh configuration starts as unpaid, so paid features stay off until the service
			// reports otherwise.
			IsPaidPeriodFinished = true;
		}

		/// <summary>
		/// Current config
		/// </summary>
		public static RSConfiguration Instance
		{
			// Stays null until Create runs or a loaded configuration is assigned, so callers must
			// set it before use.
			get { return RSConfiguration._instance; }
			set { RSConfiguration._instance = value; }
		}

		/// <summary>
		/// For first te starting of application
		/// </summary>
		public static void Create()
		{
			// Replaces any existing instance; settings held in the old one are lost unless saved
			// first.
			_instance = new RSConfiguration();
		}

		/// <summary>
		/// Save configuration
		/// </summary>
		public static void Save()
		{
			// Save
			ConfigurationReader MyReader = new ConfigurationReader();
			// The relative path resolves against the process working directory, so a different
			// start folder reads and writes a different file.
			MyReader.Save(@"Configuration.xml", _instance);
		}

		#region For Unsibscribing purpose
		/// <summary>
		/// Delete configuration
		/// </summary>
		internal static void Delete()
		{
			ConfigurationReader configurationReader = new ConfigurationReader();		
			// Must use the same file name as Save, or unsubscribing would leave the saved settings
			// behind.
			configurationReader.Delete(@"Configuration.xml");
		}

		#endregion For Unsibscribing purpose
	}

	/// <summary>
	/// Item's info
	/// </summary>
	public class ItemInfo
	{
		/// <summary>
		/// ID
		/// </summary>
		public string ItemID;

		/// <summary>
		/// Date's adding to wish list
		/// </summary>
		public DateTime DateAdded;

		/// <summary>
		/// Location ID
		/// </summary>
		public string LocationID;

		/// <summary>
		/// Used For new Hardware checking
		/// </summary>
		public bool IsNewHardware;

		/// <summary>
		/// Main construct
		/// </summary>
		public ItemInfo()
		{
		}
	}
}
