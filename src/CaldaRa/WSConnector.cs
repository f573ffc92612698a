using System;
using System.Collections.Generic;
using System.Linq;

using CaldaRa.RSWebService;
using CaldaRa.Properties;


namespace CaldaRa
{
	/// <summary>
	/// A class that contains all functions for Web Service started from scanner
	/// </summary>
	public class WSConnector
	{
		
		/// <summary>
		/// Check of login to WebSite and return user ID
		/// </summary>
		/// <param name="login">Login</param>
		/// <param name="password">Password</param>
		/// <returns>User's Id or 0</returns>
		public static int Login(string login
			, string password)
		{
			try
			{
				CaldaRa.RSWebService.Service MyRSService = new CaldaRa.RSWebService.Service();
				return MyRSService.Login(login, password);
			}
			catch(Exception)
			{
				// Zero doubles as the failure value, so a network error looks the same to callers
				// as a rejected login.
				return 0;				
			}
		}

		/// <summary>
		/// Function for getting user's data from Server
		/// </summary>
		/// <param name="config">config</param>
		/// <returns></returns>
		public static bool GetUserData(RSConfiguration config)
		{
			try
			{
				CaldaRa.RSWebService.Service MyRSService = new global::CaldaRa.RSWebService.Service();

				CaldaRa.RSWebService.GetUserDataResult Result = MyRSService.GetUserData(config.CurrentUserID);
				if (Result == null)
					return false;
					

				// These fields are written before the item list, so a failure while copying items
				// leaves the config partly updated even though false is returned.
				config.CurrentUserLastUpdateDate = Result.LastUpdateTime;
				// The server integer is cast straight to the enum; a value with no matching member
				// is kept as an unnamed enum value.
				config.SendMeAlerts = (SendMeAlertsPeriod)Result.SendMeAlertsPeriod;
				config.IsPaidPeriodFinished = Result.IsPaidPeriodFinished;
				config.Email = Result.Email;


				// The local list is always replaced, never merged, so items added locally but not
				// yet saved are dropped.
				config.Items = new List<ItemInfo>();
				if (Result.Items != null)
				{
					foreach(CaldaRa.RSWebService.RSItemInfo MyRSItemInfo in Result.Items)
					{
						// Only ID and date come from the server; LocationID stays null and
						// IsNewHardware false, so SaveUserData and SendAlertsEmail cannot be fed
						// these items directly without int.Parse failing.
						config.Items.Add(new ItemInfo() { ItemID = MyRSItemInfo.ID.ToString(), DateAdded = MyRSItemInfo.DateAdded } );
					}
 				}

				
				return true;
			}
			catch
			{
				return false;
			}
		}

		/// <summary>
		/// Function for saving of user's data
		/// </summary>
		/// <param name="config">config</param>
		/// <param name="items">items</param>
		/// <returns></returns>
		public static bool SaveUserData(RSConfiguration config
			, List<ItemInfo> items)
		{
			try
			{
				// The two lists are built in the same loop so their positions stay paired; the
				// service matches a location with its new-hardware flag by index.
				List<int> LocationIDs = new List<int>();
				List<bool> IsNewHardware = new List<bool>();
				// A null items list also ends in the catch and returns false; an empty list sends
				// empty arrays.
				foreach (ItemInfo MyItemInfo in items)
				{
					// A null or non-numeric LocationID throws here, the catch returns false, and
					// nothing is sent for any item.
					LocationIDs.Add(int.Parse(MyItemInfo.LocationID));
					IsNewHardware.Add(MyItemInfo.IsNewHardware);
				}

				CaldaRa.RSWebService.Service MyRSService = new CaldaRa.RSWebService.Service();
				return MyRSService.SaveUserData(config.CurrentUserID
					, LocationIDs.ToArray()
					, IsNewHardware.ToArray()
					, CaldaRa.Properties.Settings.Default.PartnerName);
			}
			catch
			{
				return false;
			}
		}

		/// <summary>
		/// Function for user's settings saving
		/// </summary>
		/// <param name="config">config</param>
		/// <param name="newValueOfSendMeAlerts">new value of config.SendMeAlerts</param>
		/// <param name="newEmail">new email</param>
		/// <returns></returns>
		public static bool SetUserSettings(RSConfiguration config 
			, int newValueOfSendMeAlerts
			, string newEmail)
		{
			try
			{
				CaldaRa.RSWebService.Service MyRSService = new CaldaRa.RSWebService.Service();
				return MyRSService.SetUserSettings(config.CurrentUserID, newValueOfSendMeAlerts, newEmail);
			}
			catch
			{
				return false;
			}
		}

		/// <summary>
		/// Function for sending email
		/// </summary>
		/// <param name="senderEmail"></param>
		/// <param name="receiverEmail"></param>
		/// <param name="note"></param>
		/// <param name="userName"></param>
		/// <returns></returns>
		public static bool RecommendDriverAlert(string senderEmail
			, string receiverEmail
			, string note
			, string userName)
		{
			try
			{
				CaldaRa.RSWebService.Service MyRSService = new CaldaRa.RSWebService.Service();
				return MyRSService.RecommendDriverAlert(senderEmail, receiverEmail, note, userName, CaldaRa.Properties.Settings.Default.PartnerName);
			}
			catch
			{
				return false;
			}
		}

		/// <summary>
		/// Function for getting information about ite,
		/// </summary>
		/// <param name="itemsXml">series of items</param>
		/// <returns>Webservice responce</returns>
		public static string GetItemsInfo(string itemsXml)
		{
			try
			{
				CaldaRa.RSWebService.Service MyRSService = new CaldaRa.RSWebService.Service();
				return MyRSService.GetItemsInfo(itemsXml);
			}
			catch
			{
				// An empty string, not null, signals failure, and callers cannot tell it apart
				// from an empty reply.
				return string.Empty;
			}
		}

		/// <summary>
		/// Function for sending alert email
		/// </summary>
		/// <param name="config">config</param>
		/// <param name="items">items</param>
		/// <param name="sendUpgrade">True, send About upgrade letter to user</param>
		/// <returns></returns>
		public static bool SendAlertsEmail(RSConfiguration config
			, List<ItemInfo> items
			, bool sendUpgrade)
		{
			try
			{
				// One unparsable LocationID makes the whole alert email fail, not just that item.
				List<int> LocationIDs = new List<int>();
				foreach (ItemInfo MyItemInfo in items)
				{
					LocationIDs.Add(int.Parse(MyItemInfo.LocationID));
				}

				CaldaRa.RSWebService.Service MyRSService = new CaldaRa.RSWebService.Service();
				return MyRSService.SendEmailWithAlerts(config.CurrentUserID, LocationIDs.ToArray(), sendUpgrade);
			}
			catch
			{
				return false;
			}
		}

		/// <summary>
		/// Funstion for Registration
		/// </summary>
		/// <param name="firstName">First Name</param>
		/// <param name="lastName">Last Name</param>
		/// <param name="email">Email</param>
		/// <param name="password">Password</param>
		/// <returns>New user id</returns>
		public static int Register(string firstName
			, string lastName
			, string email
			, string password)
		{
			try
			{
				CaldaRa.RSWebService.Service MyRSService = new CaldaRa.RSWebService.Service();
				return MyRSService.Register(firstName, lastName, email, password);
			}
			catch
			{
				// Zero means registration failed for any reason, including a network error.
				return 0;
			}
		}

		#region Additional functions

		#region List managment
		/// <summary>
		///  Get Paid Status
		/// </summary>
		/// <param name="config"></param>
		internal static void GetPaidStatus(RSConfiguration config)
		{
			try
			{
				CaldaRa.RSWebService.Service MyRSService = new CaldaRa.RSWebService.Service();
				// Reuses the full user-data call but copies only the paid flag, leaving the rest
				// of the config unchanged.
				CaldaRa.RSWebService.GetUserDataResult Result = MyRSService.GetUserData(config.CurrentUserID);
				if (Result != null)
				{
					config.IsPaidPeriodFinished = Result.IsPaidPeriodFinished;
				}
			}
			catch
			{
			}
		}
		#endregion List managment

		#region For Unsibscribing purpose
		/// <summary>
		/// Unsibscribe
		/// </summary>
		/// <param name="config">config</param>
		internal static bool Unsibscribe(RSConfiguration config)
		{
			try
			{
				CaldaRa.RSWebService.Service MyRSService = new CaldaRa.RSWebService.Service();
				// Minus one for the alert period and an empty email are the values sent to
				// unsubscribe on the server.
				return MyRSService.SetUserSettings(config.CurrentUserID
					, -1
					, string.Empty);
			}
			catch
			{
				return false;
			}
		}
		#endregion For Unsibscribing purpose

		#region To avoid sending very soon same emails twice
		/// <summary>
		/// Setting of scan date without programm closing
		/// </summary>
		/// <param name="config">Current</param>
		internal static bool SetScanDate(RSConfiguration config)
		{
			try
			{
				CaldaRa.RSWebService.Service MyRSService = new CaldaRa.RSWebService.Service();				
				// Records the scan time on the server straight away, without waiting for the
				// program to close.
				return MyRSService.SetScanDate(config.CurrentUserID);
			}
			catch 
			{
				return false;
			}
		}
		#endregion To avoid sending very soon same emails twice
		#endregion Additional functions
	}
}
