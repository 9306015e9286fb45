/*
 * Persists the application's state as JSON in the user's application data folder. It holds saved
 * server URLs, each with stored users and their timers and preferences, plus window and timer
 * settings. Load fills the static Instance once, or creates a fresh one when the file is missing
 * or unreadable, and Save writes it back whole. locateUserInData links activeUrlReference and
 * activeUserReference to entries in SavedUrls, adding entries when none match. Changes made
 * through those references therefore land in the saved lists and go out with the next Save.
 */
using System;
using System.Collections.Generic;
using System.Web.Script.Serialization;
using System.IO;

using System.Web.Caching;
using System.Web;
using System.Drawing;

namespace Telrino.OnTime.Stopwatch {
	class StopWatchSave {
		/// <summary>
		/// These combine into ApplicationData\Telrino\OnTime StopWatch\13.2\OnTimeStopWatch.config;
		/// a different versionNumber reads and writes a separate folder.
		/// </summary>
		public static string saveFilePath = "Telrino\\OnTime StopWatch";
		public static string versionNumber = "13.2";
		public static string fileName = "OnTimeStopWatch.config";
		
		public List<UrlSave> SavedUrls { get; set; }

		public string activeUrl { get; set; }
		public UrlSave activeUrlReference { get; set; }

		public int activeUser { get; set; }
		public StoredUser activeUserReference { get; set; }

		public StopWatchSettings settings { get; set; }

        /// <summary>
        /// The single shared state object; it stays null until Load or createNewInstance runs.
        /// </summary>
        static public StopWatchSave Instance { get; set; }

        public StopWatchSave() {
            SavedUrls = new List<UrlSave>();
            settings = new StopWatchSettings();
        }

        public static void Load() {
            // A second Load keeps the in-memory state rather than rereading the file.
            if(Instance != null) {
                return;
            }

			try {
				using (FileStream fs = new FileStream(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData) + "\\" + saveFilePath + "\\" + versionNumber + "\\" + fileName, FileMode.Open))
				using (StreamReader sr = new StreamReader(fs)) {
					JavaScriptSerializer serializer = new JavaScriptSerializer();

					// Deserialize can return null, for example for a file holding only null, which
					// falls to a new instance below.
					Instance = serializer.Deserialize<StopWatchSave>(sr.ReadToEnd());

					if (Instance != null) {
						// The serializer wrote the reference properties as separate nested copies
						// rather than links into SavedUrls. They are cleared so that
						// locateUserInData relinks them to the list entries; otherwise edits would
						// go to copies the lists do not contain.
						if(Instance.activeUserReference != null) {
							Instance.activeUserReference = null;
						}
						if(Instance.activeUrlReference != null) {
							Instance.activeUrlReference = null;
						}
						
					} else {
						createNewInstance();
					}
				}
			} catch (DirectoryNotFoundException) {
				createNewInstance();
			} catch (FileNotFoundException) {
                createNewInstance();
			} catch (ArgumentException) {
                createNewInstance();
			} catch (InvalidOperationException) {
                createNewInstance();
			}
		}

        public static void createNewInstance() {
            Instance = new StopWatchSave();
        }

		public static void Save() {
			// Nothing is written until an instance exists.
			if (Instance != null) {

				// Any exception from creating the folder or writing is caught and ignored, so
				// callers get no signal that saving did not happen.
				try {
					// Creates the version folder when needed; FileMode.Create then replaces any
					// earlier file entirely.
					Directory.CreateDirectory(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData) + "\\" + saveFilePath + "\\" + versionNumber);

					using (FileStream fs = new FileStream(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData) + "\\" + saveFilePath + "\\" + versionNumber + "\\" + fileName, FileMode.Create)) {
						JavaScriptSerializer serializer = new JavaScriptSerializer();
						using (StreamWriter writer = new StreamWriter(fs)) {
							writer.Write(serializer.Serialize(Instance));
							writer.Close();
						}
					}
				} catch (Exception) { }
            }
        }

        public void locateUserInData() {
            // The URL is resolved first because findUserReference searches
            // activeUrlReference.Users.
            findUrlReference();
            findUserReference();
        }

        public void findUserReference() {
            // OnTimeHandler.user.data must be filled before this call. The null check keeps the
            // first stored user with a matching id and leaves an already linked user in place.
            activeUser = OnTimeHandler.user.data.id;
            foreach(StoredUser storedUser in activeUrlReference.Users) {
                if(storedUser.id == activeUser && activeUserReference == null) {
                    activeUserReference = storedUser;
                }
            }

            // With no match, a new StoredUser with default preferences is added under the active
            // URL, so the next Save includes it.
            if(activeUserReference == null) {
                activeUserReference = new StoredUser();
                activeUserReference.id = activeUser;
                activeUrlReference.Users.Add(activeUserReference);
            }
        }

        public void findUrlReference() {
            // An empty activeUrl leaves activeUrlReference as it was, and findUserReference needs
            // it set.
            if(string.IsNullOrEmpty(activeUrl)) {
                return;
            }

            foreach(UrlSave urlSave in SavedUrls) {
                // The comparison is exact and case-sensitive, and only the first matching entry is
                // taken.
                if(urlSave.Url.Equals(activeUrl) && activeUrlReference == null) {
                    activeUrlReference = urlSave;
                }
            }

            if(activeUrlReference == null) {
                activeUrlReference = new UrlSave();
                activeUrlReference.Url = activeUrl;
                SavedUrls.Add(activeUrlReference);
            }
        }
    }

    class UrlSave {
        public string Url { get; set; }

        public List<StoredUser> Users { get; set; }

        /// <summary>
        /// Non-null defaults so a new entry can take users immediately.
        /// </summary>
        public UrlSave() {
            Url = "";
            Users = new List<StoredUser>();
        }
    }

    class StoredUser {
        public int id { get; set; }

        public List<TimerItem> TimerItems { get; set; }

        public int TimeUnitTypeId { get; set; }
        public RoundingType Rounding { get; set; }
        public double RoundingInterval { get; set; }

        public int SelectedProjectIndex { get; set; }
        public int SelectedItemTypeIndex { get; set; }
        public int SelectedAssignedToIndex { get; set; }

        public string SearchText { get; set; }

        public StoredUser() {
            TimerItems = new List<TimerItem>();
            Rounding = RoundingType.None;
            // The interval is in hours: 15 / 60 = 0.25, a quarter hour.
            RoundingInterval = 15d / 60d; //15 mins
            TimeUnitTypeId = 2;

            SelectedAssignedToIndex = 1;
        }
    }


	class StopWatchSettings {
        public List<int> FrmMainColWidths { get; set; }
        public bool AllowConcurrentTimers { get; set; }
        public bool UseMonthFirstDates { get; set; }
        public bool ShowConcurrentTimersWarning { get; set; }
        public Size FrmSearchSize { get; set; }
        public List<int> FrmSearchColWidths { get; set; }
        public Size FrmMainSize { get; set; }
        public Point FrmMainLocation { get; set; }
        public bool FrmMainShowDetails { get; set; }
        public bool FrmSubmitRemaining { get; set; }
        public bool FrmSubmitTimerLog { get; set; }

        /// <summary>
        /// Sizes and location start empty, and column-width lists start with no entries; every flag
        /// except AllowConcurrentTimers starts true.
        /// </summary>
        public StopWatchSettings() {
            FrmMainColWidths = new List<int>();
            FrmSearchColWidths = new List<int>();
            FrmSearchSize = Size.Empty;
            FrmMainSize = Size.Empty;
            FrmMainLocation = Point.Empty;
            FrmMainShowDetails = true;
            FrmSubmitTimerLog = true;
            ShowConcurrentTimersWarning = true;
            UseMonthFirstDates = true;
            FrmSubmitRemaining = true;
        }
    }
}
