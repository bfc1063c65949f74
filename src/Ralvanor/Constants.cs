/*
 * Gathers shared fixed values in one class: integer variable ids, file and resource names, menu
 * element names, scene names, single-character separators, language ids, labels and suffixes,
 * autosave timings, and enums for game options. The only method, getSceneDefault, returns the
 * first flat scene.
 */
namespace Ralvanor
{
	/// <summary>
	/// Class containing every variable names, must be kept up to date in Adventure Creator variables
	/// </summary>
    public class Constants
    {
        /// <summary>
        /// The ids skip numbers (1, 3, 7, 10, 11, then 23 and up), so an entry's id can't be
        /// inferred from its position.
        /// </summary>
        public const int CUTSCENE_RUNNING = 1;
        public const int SPACE_INVADER_TOTAL = 3;
        public const int DEBUG_ON = 7;
        public const int AUTOSAVE_ID = 10;
        public const int LANGUAGE_ID = 11;
        
        public const int DEMO_MODE = 23;        
        public const int NOTES_EMPTY_TEXT = 25;
        public const int SKIP_INTRO = 30; 
        public const int DISABLED_HOTSPOTS = 31;
        public const int MAP_HOTSPOTS = 32;
        
        /// <summary>
        /// NOTES_DIR ends with a slash, so a name can be appended directly, e.g. NOTES_DIR +
        /// NOTES_FILE gives "Notes/AnnaNotes".
        /// </summary>
        public const string NOTES_DIR = "Notes/";
        public const string NOTES_FILE = "AnnaNotes";
        public const string TODO_FILE = "AnnaTodo";
        public const string MEMO_FILE = "AnnaMemo";
        public const string DONE_NOT_A_FILE = "AnnaDone";

		public const string SAVE_FILE = "TheSundew_save";

        public const string MENU_NOTES_ICON = "Notes Icon";
        public const string MENU_MAP_ICON = "Map Icon";
        public const string MENU_INTERCOM_ICON = "Intercom Icon";

        public const string SCENE_INIT_PREFIX = "s0_";
        public const string SCENE_INTRO_NAME = "demo_intro";
        
        /// <summary>
        /// These are char constants, so they can be passed wherever a char is expected, such as
        /// string.Split or a char comparison, with no conversion.
        /// </summary>
        public const char VARIABLES_TYPE_PREFIX = '=';
        public const char VARIABLES_TYPE_SEPARATOR = '|';
        public const char VARIABLES_SEPARATOR = ';';
        public const char LVARS_SEPARATOR = ':';
        public const char DIRECTORY_SEPARATOR = '/';

        public const string MAP_AVAILABLE_PREFIX = "MapAvailable";
        public const string CURSOR_ENABLED_PREFIX = "CursorEnabled";
        public const string CURSOR_POINT_PREFIX = "CursorPoint";
        public const string MAP_PREFIX = "Map";
        public const string LVARS_PREFIX = "LVars";
        public const string LOCAL_VARIABLE = "LocalVariable";
        public const string GLOBAL_VARIABLE = "GlobalVariable";
        public const string WALKING_SOUND_VARIABLE = "AnnaWalkingSound";
        public const string DRESS_VARIABLE = "AnnaAppearance";
        
        public const string SAVE_SLOT_INDEX = "SaveSlotIndex";


        /// <summary>
        /// Each language appears three times, as an int id, a label and a suffix, so adding a
        /// language means adding all three.
        /// </summary>
        public const int ENGLISH = 1;
        public const int FRENCH = 2;
        public const int GERMAN = 3;
        public const int SPANISH = 4;
          
        public const string ENGLISH_LANGUAGE_LABEL = "English";
        public const string FRENCH_LANGUAGE_LABEL = "French";
        public const string GERMAN_LANGUAGE_LABEL = "German";
        public const string SPANISH_LANGUAGE_LABEL = "Spanish";

        /// <summary>
        /// Spanish uses "_SP", so the suffixes can't be built from two-letter ISO language codes.
        /// </summary>
        public const string ENGLISH_LANGUAGE_SUFFIX = "_EN";
        public const string FRENCH_LANGUAGE_SUFFIX = "_FR";
        public const string GERMAN_LANGUAGE_SUFFIX = "_DE";
        public const string SPANISH_LANGUAGE_SUFFIX = "_SP";

        public const string ACTIONLIST_RUNNING_NAME = "Autosave_Running";
        public const string ACTIONLIST_FINISHED_NAME = "Autosave_Finished";

        /// <summary>
        /// These are float constants written as whole numbers, so 5 becomes 5f. SEC_TO_MIN is 60,
        /// e.g. AUTOSAVE_DELAY * SEC_TO_MIN = 300.
        /// </summary>
        public const float AUTOSAVE_DELAY = 5;        
        public const float FIRST_AUTOSAVE_DELAY = 2;      
        public const float DISCARD_AUTOSAVE = 6;      
		  public const float SEC_TO_MIN = 60;

		public const string CONVERSATION_FILE = "conversations.csv";

		public const string SCENE_FLAT_NAME = "s1_flat_night";
		public const string NOTES_BACKGROUND_NAME = "notes-bg";
		public const string INTERCOM_BACKGROUND_NAME = "intercom-bg";
		public const string MAP_BACKGROUND_NAME = "map-bg";

        /// <summary>
        /// Enum of the sounds the character can make while walking
        /// </summary>
        public enum SOUND_OPTIONS
			{
				Ground,
				Carpet,
				Snow,
				Mud,
				Gravel
			}
			
			/// <summary>
			/// Enum of the costumes available for Anna
			/// </summary>
			public enum DRESS_OPTIONS
			{
				/// <summary>
				/// The values skip 2 (Dark = 1, Chained = 3), so casting a stored 2 to this enum
				/// gives a value with no named member.
				/// </summary>
				Normal = 0, 
				Dark = 1,
				Chained = 3,
				ChainedAndBloody = 4,
				PrisonerAndBloody = 5,
				PrisonerAndBandaged = 6,
				WithNewOutfit = 7
			};
			
			/// <summary>
			/// Enum of all local variables
			/// </summary>
			public enum LVAR_OPTIONS{
				/// <summary>
				/// The listing order isn't the value order: DrugWasTaken and TaxiWasCalled are 10
				/// and 11 but come second and third. Casts and stored ints use the explicit
				/// numbers, not positions.
				/// </summary>
				no_LVar = 0, 
				DrugWasTaken = 10, 
				TaxiWasCalled = 11, 
				IsBottaxiVisible = 1,
				IchiroIsHere = 2, 
				JimmyIsHere = 3, 
				DonnaIsHere = 4, 
				FilledDartsDeposited = 5, 
				MenAreHere = 6, 
				RestaurantTerrace = 7, 
				AfterCutscene = 8, 
				CutsceneReadyToStart = 9, 
				HouseLightsOff = 12,
				BeekeeperBowlEated = 13,
				BeekeeperTalkedAboutRing = 14,
				BeekeperRingWasSeen = 15,
				DigicodeWasSeen = 16,
				BatteryIsCharged = 17,
				CyborgToldAboutBattery = 18,
				CyborgMovedToDesk = 19,
				ScramblerWasTested = 20,
				GlueIsReady = 21,
				TrainCutsceneWasPlayed = 22,
				AnnaJustLeavedTrain = 23,
				CyborgToldAboutWhatSheWants = 24
			};
			
			/// <summary>
			/// Enum of available conversations
			/// </summary>
			public enum CONVERSATION_OPTIONS
			{
				/// <summary>
				/// There are no explicit values, so the members are 0, 1 and 2 in listing order,
				/// and inserting a member earlier renumbers those after it.
				/// </summary>
				no_Conversation,
				IntercomBasicQuestions,
				KarinTalk
			}

			/// <summary>
			/// Enum of the boolean options
			/// </summary>
			public enum BOOLEAN_OPTIONS
			{
				/// <summary>
				/// setItToTrue is 0 and setItToFalse is 1, the reverse of the usual 1-for-true,
				/// 0-for-false pattern.
				/// </summary>
				setItToTrue,
				setItToFalse
			}
			
			/// <summary>
			/// Enum of the colors of the menu
			/// </summary>
			public enum MenuColor
			{
				White,
				DarkRed
			}
			
			/// <summary>
			/// Enum of the note type available
			/// </summary>
			public enum NoteType {
				/// <summary>
				/// Done is 2 and Memo is 3, while the file name constants above list MEMO_FILE
				/// before DONE_NOT_A_FILE.
				/// </summary>
				Note = 0,
				Todo = 1,
				Done = 2,
				Memo = 3,
			}
			
			/// <summary>
			/// Enum of modes for addressing notification system
			/// </summary>
			public enum SwitchType {
				On = 0,
				Off = 1,
				OnForever = 2,
				OffForever = 3,
			}
			
			/// <summary>
			/// Enum of names for scenes
			/// </summary>
			public enum SCENE_NAME_OPTIONS{
				/// <summary>
				/// Each value equals the number after the leading "s", e.g. s23_abashiri = 23. Gaps
				/// such as 9, 13 and 14 have no member. ToString() on s1_flat_night gives the same
				/// text as SCENE_FLAT_NAME.
				/// </summary>
				no_scene = 0,
				s1_flat_night = 1,
				s2_police_entrance = 2,
				s3_police_floor_58 = 3,
				s4_police_IT = 4,
				s5_police_laboratory = 5,
				s6_police_floor_57 = 6,
				s7_police_meeting = 7,
				s8_police_lockers = 8,
				s10_minegishi_heights = 10,
				s11_restaurant = 11,
				s12_bathroom_restaurant = 12,
				s15_town_hall = 15,
				s16_first_floor = 16,
				s17_last_floor = 17,
				s18_balconies = 18,
				s20_first_train = 20,
				s23_abashiri = 23,
				s24_abashiri_wasteland = 24,
				s25_abashiri_houses = 25,
				s28_abashiri_distillery = 28,
				s29_abashiri_attic = 29,
				s30_abashiri_seaside = 30,
				s31_abashiri_fishroom = 31,
				s32_abashiri_desk = 32,
			};
			
			/// <summary>
            /// Enum of the fonts
            /// </summary>
            public enum Font
		    {
                EuropeanPixel,
                JapanesePixel 
		    }

		  /// <summary>
		  /// Default scene name
		  /// </summary>
		  public static SCENE_NAME_OPTIONS getSceneDefault()
		  {
			  // The default scene and SCENE_FLAT_NAME name the same scene, so changing one without
			  // the other makes them disagree.
			  return SCENE_NAME_OPTIONS.s1_flat_night;
		  }
	}
}
