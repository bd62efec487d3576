/*
 * Drives a single-scene tone player that loads a table of tones from a text resource, plays the
 * chosen clip on the attached AudioSource and draws every screen with immediate-mode GUI. Update
 * turns touch or mouse swipes into X_Velocity, steps ToneID or the info slider, and eases Volume
 * toward its target. OnGUI branches on GUIMENUID (0 intro, 1 tone and sequence menus, 2
 * single-tone emission, 5 sequence emission) and calls the drawing helpers. PlayEmission and the
 * sequence play button start screens 2 and 5, resetting the shared timer, slider and ring fields
 * that GUIRotator, Timer_GUI and Suggestions_Slider then animate. Battery_Saving replaces most
 * graphics with a text status; the touch build also sets it after 180 seconds without input.
 */
using System;
using UnityEngine;

	[System.Serializable]
	[ExecuteInEditMode]
	public class BaseScript : MonoBehaviour
	{
		
	
		/// <summary>
		/// Parallel arrays rebuilt by loadDB, one entry per tone and indexed by ToneID; whatever
		/// the Inspector holds is replaced in Awake.
		/// </summary>
		public AudioClip[] ToneDB;
		public Texture[] CoverImageDB;
		public string[] Title;
		public int[] FreqfrencyDB;
		public string[] Description;
		public Color BatterySave;
		public Color Normal;
		/// <summary>
		/// Index of the selected tone; Update clamps it to 0..ToneDB.Length-1 every frame, and
		/// Start places it on the last tone.
		/// </summary>
		public int ToneID = 0;
		/// <summary>
		/// Eased output level written to the AudioSource each frame; GUIRotator also uses it to
		/// scale ring growth and rotation speed.
		/// </summary>
		public float Volume=0;
		int ToneIDset;
		bool VolumeFadeOut;
		bool infoshowed = false;
		public int GUIMENUID = 0;//0-emitter screen,1-tone slecteon, 2-field emmission page
	   private int SUBGUIMENUID = 0;
		private int testSize = 0;
		public Texture[] guilib;
		public GUISkin customGuiStyle;
		public float shift_step = 0;
		public float shifx = 0;
		public float shifxlerp = 0;
		public Texture[] guilib2;
		public bool AndroidMode = false;
		public bool Battery_Saving=false;
		/// <summary>
		/// Added to the fade-in target, so Volume climbs toward 1 + boost.
		/// </summary>
		public int boost = 0;
		public float audio_time = 0;
	public int Sequenzes_timeswich_intervall=0;
	public int Sequenzes_timeswich_timer=0;
	public int SelectedSeqID=0;
	public AudioClip[] Solefiggo_9;
	public AudioClip[] Solefiggo_12;
	public AudioClip[] Chackra_Ballancing;

	private  string status="";
	string main_info_gui;
	/// <summary>
	/// Time.time after which the touch build switches to battery saving; every touch and every
	/// emission start push it 180 s ahead.
	/// </summary>
	public float GoToBatterSave_Tresholdtime;
		
		string emission_symbol;
		 float step=0;
		 float stepsec=0;
		 public Texture[] menu_items;


	private float next_1lerp;
	private float next_2lerp;
	private float next_1lerp_t;
	private float next_2lerp_t;
		 bool stop_confirm=false;
		float stop_confirm_y=0;
	/// <summary>
	/// Size of each bottom-bar icon, 18% of the screen width taken when the component is created; a
	/// 1080-wide screen gives 194.4.
	/// </summary>
	float menu_item_size = Screen.width*0.18f;
			
	/// <summary>
	/// Slider state: ss_slide eases toward ss_id screen widths, ss_timer counts OnGUI calls until
	/// the next automatic step, and dx is the x position of the battery and timer panels.
	/// </summary>
	public float ss_slide = 0;
	public float ss_timer = 0;
	public float dx = 0;
	public int ss_id = 0;
	 bool ss_enabled = false;
	
		 float xpos=0;
		 float xpos_lerp=0;
		 float arraypos=0;
		 float yoffset=0;

	


	int Sequenze_list_executionGUI=0;
	int time_intervallID=0;
	int lenght=0;
	 int ic=0;
	 string SequenzeDescripton;
	string infoAdd;
	/// <summary>
	/// Frequency lists for the three sequences, shown as labels; their lengths set the step count,
	/// so each needs a matching AudioClip array at least as long.
	/// </summary>
	public int[] solefiggo9;
	public int[] solefiggo12;
	public int[] Chackraballancing;

	float SQ_timer=0;
	
	float yGUI=0;
	float yGUI_step=0;
	float period_done=0;
	string info_sequenze;
	float Time_elapsed=0;
	float Start_time=0;
	float TimePeriod=0;

	/// <summary>
	/// Step of the running sequence; it wraps to 0 after SQ_ID_MAX-1.
	/// </summary>
	int SQ_ID=0;
	int SQ_ID_MAX=0;
	
	
	 public float x;
	 public float y = 0;
	public float w;
	
	
	
	
	 public float r1 = 0;
	public float r2 = 0;
	
	public float r3 = 0;
	public float r4 = 0;
	
	public float center;
	public float speed;
	
	
	
	 /// <summary>
	 /// Diameters in pixels of the three expanding rings drawn by GUIRotator; wfade adds extra
	 /// growth per call while Volume is below 1.
	 /// </summary>
	 public float wd = 0;
	 public float wd2 = 0;
	 public float wd3 = 0;
	 public float wfade = 0;
	
	 public float wx = 0;
	
	 public float smp = 0;
		 public float mw;
		
	 public float INFOID = 0;
	float quit_dialogShiftUp=0;
	float FieldTimeRequest=0;
	
	
	
	
	float filedSize=0;
	float hourfull;
	float minfull;
	public float T_hours=0;
	public float T_minutes=0;
	public float T_sec=0;
	/// <summary>
	/// Seconds since the latest emission start; Timer_Calculations derives every timer string from
	/// it.
	/// </summary>
	public float base_timer = 0;
	public float base_timer_started = 0;
	public float minute_gui = 0;
	public float doneprecent = 0;
	public float guiprecentage = 0;
	
	string Timer_Display_Text,minutes,seconds,hours;
		 string timerDisplayMainText;
		 string Description_field;
		 bool Timer_GUI_mode=false;
		 public Texture[] Timer_GUI_DB;

	string DataContainer;
	int stepper;
	int ToneCount;
	int linetoDB;
	int intconvert;

		  float mx_late; //mouse x old position
		 float my_late;
		 float t1x;
		 float t1y;
		float late_frames = 0; //frames since the old position
		 float InputtouchCount;
		
		public float X_Velocity = 0;
		public float Y_Velocity = 0;
		private Vector2 iteract_poition;
		/// <summary>
		/// Arms a swipe: set when the finger or mouse is released and cleared once a swipe is acted
		/// on, so one gesture moves at most one step.
		/// </summary>
		private bool function_released = false;
		
		
		float level;
		int battguilevel;
		bool BetteryGUImode = false;
		public Texture[] battIndicator;
		private float androuid_battery_level = 0;
		float batt_read_timer=0;
		
		
		
		float Android_Battery_Level=0;
		float Android_Battery_Leve_last=0;
		float Android_Battery_Decharge_Cycle=0;
		/// <summary>
		/// File paths tried in order for a numeric battery reading; the first that can be read and
		/// parsed wins.
		/// </summary>
		public string[] batt_path;

		string battinfo;
	string batter_mainGuiText;

		/// <summary>
		/// Loads the tone table first, because Start indexes ToneDB and uses its length.
		/// </summary>
		void Awake()
		{
			
			loadDB();
			AndroidMode = false;
			
            Time.timeScale = 1;
        }




		void Start()
		{
			SUBGUIMENUID = 0;
			
			// The clip set here is replaced by PlayEmission or the sequence play button before any
			// emission plays.
			AudioSource tone = GetComponent<AudioSource>();
			tone.clip = ToneDB[ToneID];
		
			// The slider timer starts at 1200, so the first automatic slider step comes after
			// about 300 more OnGUI calls.
			ss_timer = 1200;
			ss_slide = Screen.width;
			ss_id = 0;
			
			Volume = 0;
			// The intro screen appears only until the user confirms owning the emitter; screen 0
			// saves that choice in PlayerPrefs.
			if(PlayerPrefs.GetInt("emitter_ok")!=1)
			{
				GUIMENUID=0;
			}
			else
			{
				GUIMENUID=1;
			}
			
			infoshowed=false;
			Battery_Saving = false;
			ToneID = ToneDB.Length-1;
			VolumeFadeOut=false;
			
			if(Screen.height<1280)
			{
				testSize = (Screen.height/30);
			}
			else
			{
				testSize = (Screen.height/50);
			}

			Application.targetFrameRate = 60;


			// testSize is recomputed from the height, and font size is width divided by it:
			// 1080x1920 gives testSize 68 and a 15-point label, with text fields at half that.
			testSize = (Screen.height/28);
			// Integer division spreads the background's horizontal travel across the tones: height
			// 1920, width 1080 and 10 tones give (3840-1080)/9 = 306 pixels per tone. With a
			// single tone the divisor is zero, so at least two are needed.
			shift_step = ((Screen.height*2)-Screen.width)/(ToneDB.Length-1);
			
			
			customGuiStyle.label.fontSize = Screen.width / testSize;
			customGuiStyle.button.fontSize = Screen.width / testSize;
			customGuiStyle.textField.fontSize = customGuiStyle.label.fontSize/2;
			customGuiStyle.textArea.fontSize = customGuiStyle.label.fontSize/2;



			// Logs the start through WriteStatistic, which sends it as a web request.
			WriteStatistic("Started-" + System.DateTime.Now);
		}
	
		
		
	
		void Update()
		{
			
			// Runs every frame so the hours, minutes and seconds strings stay current for the
			// emission screens and for the stop dialog's log entry.
			Timer_Calculations();
			
			// The touch build reads swipes and battery level and may enter battery saving; the
			// desktop build turns mouse drags into the same X_Velocity and function_released
			// values.
			if(AndroidMode)//if android touch build
			{
				AndroidTouchHandler();
				GetBatteryLevel();	
				GoToBatterSave();
			}
			else
			{
				if(Screen.height<1280)
				{
					testSize = (Screen.height/30);
				}
				else
				{
					testSize = (Screen.height/96);
				}
				MouseTouchAndVelocityEmulation();
			}
		
			audio_time = audio.time;
			
			
			// A swipe faster than 150 steps the tone on the menu screen and moves the info slider
			// on other screens; clearing function_released means the finger must lift before the
			// next step.
			if(GUIMENUID==1)
			{
				if(X_Velocity>150 && function_released)
				{
					VolumeFadeOut = true;
					ToneID++;
					function_released = false;
				}
				
				if(X_Velocity<-150 && function_released)
				{
					VolumeFadeOut = true;
					ToneID--;
					function_released = false;
				}
			}
			else
			{
				if(X_Velocity>150 && function_released)
				{
					// ss_id stays within -6..1; resetting ss_timer holds off the automatic slide
					// for another 1500 calls.
					if(ss_id<1)
					{
						ss_id ++;	
					}
					ss_timer=0;
					function_released = false;
				}
			
				
					if(X_Velocity<-150 && function_released)
				{
					if(ss_id>-6)
					{
						ss_id --;
					}
					ss_timer=0;
					function_released = false;
				}
			}
			
		
			
			// Arrow keys move opposite to the indices because higher-index cards sit further left;
			// Left brings the next card into view.
			if(Input.GetKeyDown(KeyCode.RightArrow))
			{
				ToneID--;
			}
			if(Input.GetKeyDown(KeyCode.LeftArrow))
			{
				ToneID++;
			}
			
			
			// Clamping here also catches overshoot from swipes and the list buttons.
			if(ToneID<0){ToneID = 0;}
			if(ToneID>ToneDB.Length-1){ToneID=ToneDB.Length-1;}
			
			// Escape quits from the intro and menu screens; screen 2 handles it below and screen 5
			// in SequenzeGUI.
			if(Input.GetKeyDown(KeyCode.Escape)&&GUIMENUID!=2&&GUIMENUID!=5)
			{
					WriteStatistic("  App Closed");
					Application.Quit();
			}
			
			// On screen 2 Escape stops emission with a fade-out, but only when battery saving is
			// off.
			if(Input.GetKeyDown(KeyCode.Escape)&&GUIMENUID==2)
			{
				if(!Battery_Saving)
				{
					GUIMENUID = 1;
					VolumeFadeOut=true;	
				}
				
				if(Battery_Saving)
				{
					Battery_Saving = true;
				}
			}
			
			
			
			// Lerp with t = 2*deltaTime closes about 3.3% of the gap per frame at 60 fps; fading
			// aims at a tiny positive value, so Volume stays above zero.
			if(VolumeFadeOut)
			{
				Volume=Mathf.Lerp(Volume,0.000001f,Time.deltaTime*2);
			}
			else
			{
				// Easing runs only while below 1 + boost, so lowering boost does not pull Volume
				// back down.
				if(Volume<(1+boost))
				Volume=Mathf.Lerp(Volume,1+boost,Time.deltaTime*2);
			}
			// GUIRotator multiplies speed by Volume again, so rotation follows Volume squared.
			speed = 2*Volume;
			
			audio.volume = Volume;
			
			
		
			
			
	}
	void OnGUI()
	{
			
			
			
			
			// The skin carries the font sizes set in Start.
			GUI.skin = customGuiStyle;
			
	
			
			
	
		// Drawn first so every screen draws on top of it; battery saving skips it.
		if(Battery_Saving==false)
		{
			BackgroundMoved();
		}
		
		
		
		
		// Intro screen: confirming stores emitter_ok so Start opens the menu next time; the other
		// button opens a web page.
		if(GUIMENUID == 0)
		{
			
			
			GUI.DrawTexture(new Rect(0,0,Screen.width,Screen.height),guilib[8],ScaleMode.ScaleAndCrop);
			GUI.DrawTexture (new Rect(0,Screen.height*0.75f,Screen.width,Screen.height*0.1f),guilib[6],ScaleMode.ScaleAndCrop);
			if(GUI.Button(new Rect(0,Screen.height*0.75f,Screen.width,Screen.height*0.1f),"I have the emitter continue..."	))
			{
				GUIMENUID = 1;	
				PlayerPrefs.SetInt("emitter_ok",1);
			}
			
			GUI.DrawTexture (new Rect(0,Screen.height*0.86f,Screen.width,Screen.height*0.1f),guilib[6],ScaleMode.ScaleAndCrop);
			if(GUI.Button(new Rect(0,Screen.height*0.86f,Screen.width,Screen.height*0.1f),"I dont have the emitter, how can I get it?"))
			{
				Application.OpenURL ("http://www.emitter-shop.example/sfg");
			}
		}
		
	
		// Draws the backgrounds, slider and stop dialog for screens 2 and 5, and nothing on other
		// screens.
		MainMenu_List();
		
		if(GUIMENUID==1)
		{
			// The tab bar has three equal thirds; the highlight is drawn last at SUBGUIMENUID
			// thirds from the left, e.g. tab 2 at 0.66 of the width.
			float gfxScale = 0.33f;
			GUI.DrawTexture(new Rect(Screen.width*gfxScale*0,0,Screen.width,Screen.height*0.06f),guilib[1]);
			
			if(SUBGUIMENUID==0)
			{
				Freqferency_GUI_list();
			}
			if(SUBGUIMENUID==1)
			{
				Sequenze_list();

			}
				// The help tab is a full-screen image chosen by build type.
				if(SUBGUIMENUID==2)
				{
					if(AndroidMode)
					{
						GUI.DrawTexture(new Rect(0,0,Screen.width,Screen.height),guilib[9],ScaleMode.ScaleAndCrop);
					}
					else
					{
						GUI.DrawTexture(new Rect(0,0,Screen.width,Screen.height),guilib[10],ScaleMode.ScaleAndCrop);	
					}
				}
			if(GUI.Button(new Rect(0,0,Screen.width*gfxScale,Screen.height*0.06f),"Freq. List"))
			{
				SUBGUIMENUID=0;	
			}
			if(GUI.Button(new Rect(Screen.width*gfxScale*1,0,Screen.width*gfxScale,Screen.height*0.06f),"Sequenzes"))
			{
				SUBGUIMENUID=1;	
			}
			if(GUI.Button(new Rect(Screen.width*gfxScale*2,0,Screen.width*gfxScale,Screen.height*0.06f),"How To Use"))
			{
				SUBGUIMENUID=2;	
			}
			
			GUI.DrawTexture(new Rect(Screen.width*gfxScale*SUBGUIMENUID,0,Screen.width*gfxScale,Screen.height*0.06f),guilib[15],ScaleMode.StretchToFill);	
		}
			
		
		
		

		// Single-tone emission. GUIRotator runs first and draws the centre button with
		// main_info_gui, so text built below shows on the next OnGUI call.
		if(GUIMENUID == 2&&SUBGUIMENUID==0)
		{
			GUIRotator();
			
			
			if(Battery_Saving == false)
			{
				main_info_gui = Title[ToneID].TrimEnd()+"\n"+FreqfrencyDB[ToneID]+" Hz\n"; 
				
			}
			
			// In battery saving a full status text replaces the graphics, including the latest
			// battery reading and Timer_GUI's timer text.
			if(Battery_Saving == true)
			{
				
				if(GUI.Button(new Rect(x,y,w,w),main_info_gui))
				{
					Battery_Saving = !Battery_Saving;
					
					
				}
				EmissionSymbol();
				main_info_gui = "Emission Active\n"+emission_symbol+"\n"+Title[ToneID].TrimEnd()+"\n"+FreqfrencyDB[ToneID]+" Hz\n"+Description_field+"\n\nBattery Saving Mode\n[ "+Android_Battery_Level.ToString("F1")+"% ]\n\n"+timerDisplayMainText;
				
				
			}
				
			
			
		}
			
		// Sequence emission: SequenzeGUI advances steps and builds main_info_gui before the centre
		// button uses it.
		if(GUIMENUID == 5)
		{
			
			SequenzeGUI();
			
			
			if(GUI.Button(new Rect(0,0,Screen.width,Screen.width),main_info_gui))
			{
				Battery_Saving = !Battery_Saving;
			
				
			}
			
			EmissionSymbol();
			
			GUIRotator();
		}

			
			
			
	}

	
	/// <summary>
	/// Acts only on emission screens: any touch or held mouse button moves the deadline 180 s
	/// ahead, and passing it turns battery saving on; only the buttons turn it off again.
	/// </summary>
	void GoToBatterSave()
	{
		if(GUIMENUID==2||GUIMENUID == 5)
		{
			if(Input.touchCount>0||Input.GetMouseButton(0))
			{
				GoToBatterSave_Tresholdtime = Time.time+180f;
			}
			
			
			if(Time.time>GoToBatterSave_Tresholdtime&&Battery_Saving==false)
			{
				Battery_Saving = true;
			}
		}
		
	}
		
		/// <summary>
		/// Animates a widening text symbol: stepsec counts calls, step advances every 51 calls and
		/// wraps after 6, giving seven shapes. It runs from OnGUI, which Unity calls for several
		/// events per frame, so its pace follows the event count, not time.
		/// </summary>
		void EmissionSymbol()
		{
			stepsec++;
			
			if(stepsec>50)
			{
				step++;
				stepsec=0;    
			}
			
			if(step>6)
			{
				step=0;
			}
			if(step==0)emission_symbol="(o)";
			if(step==1)emission_symbol="( o )";
			if(step==2)emission_symbol="(  o  )";
			if(step==3)emission_symbol="(   o   )";
			if(step==4)emission_symbol="(    o    )";
			if(step==5)emission_symbol="(     o     )";
			if(step==6)emission_symbol="(      o      )";
		}
	
		
		
		/// <summary>
		/// Slides the wide background by tone: shifx is shift_step times (ToneCount - ToneID), e.g.
		/// 10 tones with a 306 step give -306 at ToneID 9 and -3060 at ToneID 0. The image, 2.15
		/// heights wide, eases toward shifx at rate 1.5; screen 2 skips it.
		/// </summary>
		void BackgroundMoved()
		{
		
			if(GUIMENUID != 2)
			{
				
				
			
				shifx = -(shift_step*(ToneCount-ToneID));
				shifxlerp = Mathf.Lerp(shifxlerp,shifx,Time.deltaTime*1.5f);
				
				GUI.DrawTexture(new Rect(shifxlerp,0,Screen.height*2.15f,Screen.height),guilib[0]);
			
			
			}
			
			
		
		}


	
		
			/// <summary>
			/// Two identical blocks serve screens 5 and 2: background, slider, a stop button whose
			/// icon reflects battery saving, and a confirmation panel that slides up from below.
			/// </summary>
			void MainMenu_List()
		{
			
		
		
			if(GUIMENUID==5)
			{
				GUI.DrawTexture(new Rect(0,0,Screen.width,Screen.height),guilib[5],ScaleMode.StretchToFill);
			
				if(Battery_Saving==false)
				{
					GUI.DrawTexture(new Rect(0,0,Screen.width,Screen.height),guilib[7],ScaleMode.ScaleAndCrop);
				}
				
				Suggestions_Slider();
				
				if(Battery_Saving==false)
				{
					GUI.DrawTexture(new Rect((Screen.width/2)-menu_item_size/2,(Screen.height)-menu_item_size,menu_item_size,menu_item_size),menu_items[6]);
				}
				else
				{
					GUI.DrawTexture(new Rect((Screen.width/2)-menu_item_size/2,(Screen.height)-menu_item_size,menu_item_size,menu_item_size),menu_items[9]);
				}
				
				// The stop button first leaves battery saving if it is on; otherwise it opens the
				// confirmation. While closed, the panel offset eases toward 31% of the height.
				if(stop_confirm==false)
				{
					stop_confirm_y=Mathf.Lerp(stop_confirm_y,Screen.height*0.31f,Time.deltaTime*1.5f);
					if(GUI.Button(new Rect((Screen.width/2)-menu_item_size/2,(Screen.height)-menu_item_size,menu_item_size,menu_item_size),string.Empty))
					{
						if(Battery_Saving)
						{
							Battery_Saving = false;
						}
						else
						{
							stop_confirm=true;
						}
					}
				}
				
				// When open, the offset eases to 0, so the panel rests at three quarters of the
				// height.
				if(stop_confirm==true)
				{
					stop_confirm_y=Mathf.Lerp(stop_confirm_y,0,Time.deltaTime*1.5f);
				}
				
				// The panel is drawn only while its offset is below 30.9% of the width, so it
				// vanishes once it has slid far enough down.
				if(stop_confirm_y<Screen.width*0.309f)
				{
					GUI.DrawTexture(new Rect(0,(Screen.height)*0.75f+stop_confirm_y,Screen.width,Screen.height*0.5f),guilib[5]);
					
					// A button with an empty body serves as the question text, so clicks on it do
					// nothing.
					if(GUI.Button(new Rect(0,(Screen.height)*0.75f+stop_confirm_y,Screen.width,Screen.height*0.15f),"Do you really want to stop the field emmission\nand going back to the main menu?"))
					{
					}					
					
					// YES fades out, returns to the menu and logs the elapsed emission time as
					// hh:mm:ss.
					if(GUI.Button(new Rect(0,(Screen.height)*0.85f+stop_confirm_y,Screen.width*0.5f,Screen.height*0.15f),"YES"))
					{
						VolumeFadeOut=true;
						GUIMENUID = 1;Battery_Saving = false;WriteStatistic("   "+hours+":"+minutes+":"+seconds);
					}
					
					if(GUI.Button(new Rect(Screen.width*0.5f,(Screen.height)*0.85f+stop_confirm_y,Screen.width*0.5f,Screen.height*0.15f),"NO"))
					{
						stop_confirm=false;
					}
				}

			}
			
			
			
			
			
			if(GUIMENUID==2)
			{
				GUI.DrawTexture(new Rect(0,0,Screen.width,Screen.height),guilib[5],ScaleMode.StretchToFill);
			
				if(Battery_Saving==false)
				{
					GUI.DrawTexture(new Rect(0,0,Screen.width,Screen.height),guilib[7],ScaleMode.ScaleAndCrop);
				}
				
				Suggestions_Slider();
				
				if(Battery_Saving==false)
				{
					GUI.DrawTexture(new Rect((Screen.width/2)-menu_item_size/2,(Screen.height)-menu_item_size,menu_item_size,menu_item_size),menu_items[6]);
				}
				else
				{
					GUI.DrawTexture(new Rect((Screen.width/2)-menu_item_size/2,(Screen.height)-menu_item_size,menu_item_size,menu_item_size),menu_items[9]);
				}
				
				if(stop_confirm==false)
				{
					stop_confirm_y=Mathf.Lerp(stop_confirm_y,Screen.height*0.31f,Time.deltaTime*1.5f);
					if(GUI.Button(new Rect((Screen.width/2)-menu_item_size/2,(Screen.height)-menu_item_size,menu_item_size,menu_item_size),string.Empty))
					{
						if(Battery_Saving)
						{
							Battery_Saving = false;
						}
						else
						{
							stop_confirm=true;
						}
					}
				}
				
				if(stop_confirm==true)
				{
					stop_confirm_y=Mathf.Lerp(stop_confirm_y,0,Time.deltaTime*1.5f);
				}
				
				if(stop_confirm_y<Screen.width*0.309f)
				{
					GUI.DrawTexture(new Rect(0,(Screen.height)*0.75f+stop_confirm_y,Screen.width,Screen.height*0.5f),guilib[5]);
					
					if(GUI.Button(new Rect(0,(Screen.height)*0.75f+stop_confirm_y,Screen.width,Screen.height*0.15f),"Do you really want to stop the field emmission\nand going back to the main menu?"))
					{
					}					
					
					if(GUI.Button(new Rect(0,(Screen.height)*0.85f+stop_confirm_y,Screen.width*0.5f,Screen.height*0.15f),"YES"))
					{
						VolumeFadeOut=true;
						GUIMENUID = 1;Battery_Saving = false;	WriteStatistic("   "+hours+":"+minutes+":"+seconds);
					}
					
					if(GUI.Button(new Rect(Screen.width*0.5f,(Screen.height)*0.85f+stop_confirm_y,Screen.width*0.5f,Screen.height*0.15f),"NO"))
					{
						stop_confirm=false;
					}
				}

			}
			
			
		}
		
		
		/// <summary>
		/// Starts single-tone emission. The centre button begins at 1.5 screen widths and
		/// GUIRotator shrinks it toward one width. The clip plays from Volume 0 so Update fades it
		/// in, and the slider, timer, battery-saving deadline and stop dialog are reset.
		/// stop_confirm_y starts at 30% of the height, just under the 31% closed target.
		/// </summary>
		void PlayEmission()
		{
		
			
			
			
				w = 0;
				wd = 0;
			
				w = Screen.width * 1.5f;
			
			
				audio.clip = ToneDB[ToneID];
				audio.Play();
				Volume=0;
				VolumeFadeOut=false;
				GUIMENUID = 2;
				
		
		
			ss_enabled=true;

			base_timer_started = Time.time;

			ss_timer = 0;
			ss_slide = Screen.width;
			ss_id = 0;
			
			GoToBatterSave_Tresholdtime = Time.time+180f;
			
			// The bracketed value is the clip object, not the number from FreqfrencyDB.
			Debug.Log("New tone activated "+ToneID+" ["+ToneDB[ToneID]+" Hz]");
			
			stop_confirm=false;
			stop_confirm_y = Screen.height*0.3f;
			
			WriteStatistic(ToneID+"-"+Title[ToneID].TrimEnd());

		}
		
		/// <summary>
		/// ss_timer counts calls up to 1501; after 1500 calls the slider steps one place toward -4,
		/// restarts the count and stays at -4. Panels sit on a strip offset by ss_slide: the wide
		/// image spans 0 to 4 widths, dx (4 in) holds the timer and battery panels, the cover is at
		/// 5 and the description at 6. So -4 shows the panels, -5 the cover and -6 the description.
		/// </summary>
		void Suggestions_Slider()
		{
			if(ss_timer<1501)
			{
				ss_timer++;
			}
			
			if(ss_timer>1500&&ss_id!=-4)
			{
				ss_timer=0;
				if(ss_id>-4)
				{
					ss_id --;	
				}
			
				if(ss_id<-4)
				{
					ss_id ++;	
				}
			
			}
		
			// Eases by deltaTime of the remaining gap per call, about 1.7% at 60 fps.
			ss_slide = Mathf.Lerp(ss_slide,(ss_id*Screen.width),Time.deltaTime*1);
			
			 dx = Screen.width*4+ss_slide;
			
			if(Battery_Saving==false)
			{
				GUI.DrawTexture(new Rect(ss_slide,Screen.height*0.6f,Screen.width*4,Screen.width/2),guilib[4]);
				// Cover and description follow ToneID, so they show the tone that is playing.
				GUI.DrawTexture(new Rect(Screen.width*5+ss_slide,Screen.height*0.6f,Screen.width,Screen.height*0.25f),CoverImageDB[ToneID],ScaleMode.ScaleAndCrop);
				GUI.Label(new Rect(Screen.width*6+ss_slide,Screen.height*0.6f,Screen.width,Screen.height*0.3f),Description[ToneID]);
			}	
			
		}
		
		
		
		/// <summary>
		/// Menu screen for single tones: a bottom bar with quit, a web-page button, previous and
		/// next arrows and play; a carousel of cards; and a row of page dots.
		/// </summary>
		void Freqferency_GUI_list()
		{

			
			
			GUI.DrawTexture(new Rect(0,Screen.height-menu_item_size,Screen.width,menu_item_size),menu_items[0]);
			
			GUI.DrawTexture(new Rect(Screen.width-menu_item_size,Screen.height-menu_item_size,menu_item_size,menu_item_size),menu_items[5]);
			
			if(GUI.Button(new Rect(Screen.width-menu_item_size,Screen.height-menu_item_size,menu_item_size,menu_item_size),string.Empty))
			{
				WriteStatistic("  App Closed");
				Application.Quit();
			}
			
			
			
			GUI.DrawTexture(new Rect(0,Screen.height-menu_item_size,menu_item_size*1,menu_item_size),menu_items[2]);
				if(GUI.Button(new Rect(0,Screen.height-menu_item_size,menu_item_size*1,menu_item_size),string.Empty))
			{
				Application.OpenURL ("http://www.emitter-shop.example/sfg");
			}
				
			
		
			
			GUI.DrawTexture(new Rect((Screen.width/2)-menu_item_size/2,Screen.height-menu_item_size,menu_item_size,menu_item_size),menu_items[3]);
			
			
		
			
			// At either end of the list the arrows slide down by menu_item_size, and their buttons
			// exist only while a move is possible, so this list cannot push ToneID out of range.
			GUI.DrawTexture(new Rect(Screen.width-(menu_item_size*2),Screen.height-menu_item_size+next_1lerp,menu_item_size,menu_item_size),menu_items[10]);
			GUI.DrawTexture(new Rect(menu_item_size,Screen.height-menu_item_size+next_2lerp,menu_item_size,menu_item_size),menu_items[11]);
			
			next_1lerp = Mathf.Lerp(next_1lerp,next_1lerp_t,Time.deltaTime*2);
			next_2lerp = Mathf.Lerp(next_2lerp,next_2lerp_t,Time.deltaTime*2);
			
			
			if(ToneID>0)
			{
				next_1lerp_t = 0;
				// The right-hand arrow lowers ToneID and the left-hand one raises it, matching the
				// card layout with higher indices to the left.
				if(GUI.Button(new Rect(Screen.width-(menu_item_size*2),Screen.height-menu_item_size,menu_item_size,menu_item_size),string.Empty))
				{
					ToneID--;
				}
			}
			else
			{
				next_1lerp_t = menu_item_size;
			}
			
			if(ToneID<ToneDB.Length-1)
			{
				next_2lerp_t=0;
				if(GUI.Button(new Rect(menu_item_size,Screen.height-menu_item_size,menu_item_size,menu_item_size),string.Empty))
				{
					ToneID ++;
				}
			}
			else
			{
				next_2lerp_t = menu_item_size;
			}
			
			if(GUI.Button(new Rect((Screen.width/2)-menu_item_size/2,Screen.height-menu_item_size,menu_item_size,menu_item_size),string.Empty))
			{
				PlayEmission();
			}
			
			
			
			// xpos_lerp eases toward the previous call's xpos, so cards trail by one call; card i
			// lands at (ToneID - i) screen widths, putting the selected card at 0.
			xpos_lerp = Mathf.Lerp(xpos_lerp,xpos,Time.deltaTime*2);
			xpos = ToneID*Screen.width;
			yoffset = Screen.height*0.034f;
			
			for(int i = 0; i < ToneCount; i ++)
			{
				
					
				float xpos_final = - (i*Screen.width);
				
				// Only the selected card and its two neighbours are drawn.
				if(i>ToneID-2&&i<ToneID+2)
				{
					
					GUI.DrawTexture(new Rect(xpos_final+xpos_lerp+Screen.width*0.05f,(Screen.height*0.054f)+yoffset,Screen.width*0.9f,Screen.height*0.75f),guilib[6]);
						
					GUI.Label(new Rect(xpos_final+xpos_lerp+Screen.width*0.05f,(Screen.height*0.054f)+yoffset,Screen.width,Screen.height*0.8f),Title[i].TrimEnd()+" - "+FreqfrencyDB[i]+" Hz");
				
			
				GUI.DrawTexture(new Rect(xpos_final+xpos_lerp+Screen.width*0.05f,Screen.height*0.10f+yoffset,Screen.width*0.9f,Screen.width*0.49f),CoverImageDB[i],ScaleMode.ScaleAndCrop);
				GUI.Label(new Rect(xpos_final+xpos_lerp+Screen.width*0.05f,(Screen.height*0.14f)+(Screen.width*0.9f*0.48f)+yoffset,Screen.width*0.9f,Screen.height*0.55f),Description[i]);
				}	
				
				
			}


			// Page dots: ssx = width / (ToneCount+2) by integer division, e.g. 1080 wide and 10
			// tones give 90, so dots run from 90 to 900. The highlight test uses ToneCount-1-i, so
			// ToneID 0 lights the rightmost dot, mirroring the card order.
			for(int i = 0; i < ToneCount; i ++)
			{
				float ssx=Screen.width/(ToneCount+2);
				
				
				if(ToneID!=ToneCount-1-i)
				GUI.DrawTexture(new Rect(ssx+(ssx*i),Screen.height-menu_item_size-ssx,ssx,ssx),menu_items[7]);
				else
					GUI.DrawTexture(new Rect(ssx+(ssx*i),Screen.height-menu_item_size-ssx,ssx,ssx),menu_items[8]);
			}
			
			
		}


	/// <summary>
	/// Sequence menu: three rows set SelectedSeqID, which picks the description and step count;
	/// five buttons pick a step length of 10 to 30 minutes; the play button starts screen 5.
	/// </summary>
	void Sequenze_list()
	{
		GUI.DrawTexture(new Rect(Screen.width*0.01f,Screen.height*0.08f,Screen.width*0.98f,Screen.height*0.15f),guilib[12]);
			if(SelectedSeqID==0) GUI.DrawTexture(new Rect(Screen.width*0.01f,Screen.height*0.08f,Screen.width*0.98f,Screen.height*0.15f),guilib[15]);
			
			if(GUI.Button(new Rect(Screen.width*0.1f,Screen.height*0.08f,Screen.width*0.8f,Screen.height*0.15f),string.Empty))
			{
			SelectedSeqID = 0;
			
			}
		
		GUI.DrawTexture(new Rect(Screen.width*0.01f,Screen.height*0.25f,Screen.width*0.98f,Screen.height*0.15f),guilib[13]);
			if(SelectedSeqID==1) GUI.DrawTexture(new Rect(Screen.width*0.01f,Screen.height*0.25f,Screen.width*0.98f,Screen.height*0.15f),guilib[15]);
				if(GUI.Button(new Rect(Screen.width*0.1f,Screen.height*0.25f,Screen.width*0.8f,Screen.height*0.15f),string.Empty))
				{
					SelectedSeqID = 1;


				}
		
		GUI.DrawTexture(new Rect(Screen.width*0.01f,Screen.height*0.42f,Screen.width*0.98f,Screen.height*0.15f),guilib[14]);
			if(SelectedSeqID==2) GUI.DrawTexture(new Rect(Screen.width*0.01f,Screen.height*0.42f,Screen.width*0.98f,Screen.height*0.15f),guilib[15]);
		if(GUI.Button(new Rect(Screen.width*0.1f,Screen.height*0.42f,Screen.width*0.8f,Screen.height*0.15f),string.Empty))
		{
			SelectedSeqID = 2;
				
		
		}
		
		if(SelectedSeqID==0)
		{
			SequenzeDescripton = "Solfeggio 9 frequencies make up the ancient 6-tone scale thought to have been used in sacred music. The chants and their special tones were believed to impart spiritual blessings when sung in harmony. Each Solfeggio tone is comprised of a frequency required to balance your energy and keep your body, mind and spirit in perfect harmony.";
			lenght = solefiggo9.Length;}
		if(SelectedSeqID==1) {
			SequenzeDescripton = "Solfeggio 12 frequencies make up the ancient 6-tone scale thought to have been used in sacred music. The chants and their special tones were believed to impart spiritual blessings when sung in harmony. Each Solfeggio tone is comprised of a frequency required to balance your energy and keep your body, mind and spirit in perfect harmony.";
			lenght = solefiggo12.Length;
			
		}
		
		if(SelectedSeqID==2) {
			
			SequenzeDescripton = "Healing sequence for balancing all your chakras and make your kundalini energy free flowing . This program provides you a nice balancing.   ";
			lenght = Chackraballancing.Length;}

		
		GUI.Label(new Rect(Screen.width*0.01f,Screen.height*0.58f,Screen.width*0.98f,Screen.height*0.4f),SequenzeDescripton);

		GUI.DrawTexture(new Rect(0,(Screen.height)*0.76f+Screen.height*0.04f,Screen.width,Screen.height*0.03f),guilib[1]);

		// The full loop time in minutes is step length times step count: 20-minute steps
		// (time_intervallID 2) over 9 steps give 180 min, 3.0 hours.
		float max_mins = (10+(time_intervallID*5))*lenght;
		float max_hours = max_mins/60f;
		GUI.Label(new Rect(0,(Screen.height)*0.76f+Screen.height*0.04f,Screen.width,Screen.height*0.04f),"The freqfrency sequence complette loop time is : "+max_mins.ToString("F0")+" min [ "+max_hours.ToString("F1")+" hour ]");

		if(GUI.Button(new Rect(Screen.width*0.2f*0,Screen.height*0.84f,Screen.width*0.2f,Screen.height*0.04f),"[ 10 min ]"))
		{
			time_intervallID = 0;	
		}

		if(GUI.Button(new Rect(Screen.width*0.2f*1,Screen.height*0.84f,Screen.width*0.2f,Screen.height*0.04f),"[ 15 min ]"))
		{
			time_intervallID = 1;	
		}

		if(GUI.Button(new Rect(Screen.width*0.2f*2,Screen.height*0.84f,Screen.width*0.2f,Screen.height*0.04f),"[ 20 min ]"))
		{
			time_intervallID = 2;	
		}

		if(GUI.Button(new Rect(Screen.width*0.2f*3,Screen.height*0.84f,Screen.width*0.2f,Screen.height*0.04f),"[ 25 min ]"))
		{
			time_intervallID = 3;	
		}

		if(GUI.Button(new Rect(Screen.width*0.2f*4,Screen.height*0.84f,Screen.width*0.2f,Screen.height*0.04f),"[ 30 min ]"))
		{
			time_intervallID = 4;	
		}
			// The highlight sits over the chosen interval, one fifth of the width per index.
			GUI.DrawTexture(new Rect(Screen.width*0.2f*time_intervallID,Screen.height*0.84f,Screen.width*0.2f,Screen.height*0.04f),guilib[15]);

			GUI.DrawTexture(new Rect(0,Screen.height-menu_item_size,Screen.width,menu_item_size),menu_items[0]);
			GUI.DrawTexture(new Rect((Screen.width/2)-menu_item_size/2,Screen.height-menu_item_size,menu_item_size,menu_item_size),menu_items[3]);
			
			
			// Play switches to screen 5 and starts the chosen set's first clip with SQ_ID 0;
			// Start_time times the current step, while base_timer_started times the whole run.
			if(GUI.Button(new Rect((Screen.width/2)-menu_item_size/2,Screen.height-menu_item_size,menu_item_size,menu_item_size),string.Empty))
			{
				//play
				GUIMENUID = 5;
				Start_time = Time.time;
				
				if(SelectedSeqID==0) {lenght = solefiggo9.Length;SQ_ID_MAX =  solefiggo9.Length;audio.clip = Solefiggo_9[0]; }
				if(SelectedSeqID==1)  {lenght = solefiggo12.Length;SQ_ID_MAX =  solefiggo12.Length;audio.clip = Solefiggo_12[0];  }
				if(SelectedSeqID==2) {lenght = Chackraballancing.Length;SQ_ID_MAX =  Chackraballancing.Length;audio.clip = Chackra_Ballancing[0];  }

					
				
				
				
				SQ_ID = 0;
				
				audio.Play();
				Volume = 1;
				VolumeFadeOut=false;
				GoToBatterSave_Tresholdtime = Time.time+180f;
				

				
				
				
					w = 0;
					wd = 0;
				
					w = Screen.width * 1.5f;
				
				
					audio.Play();
					// Volume goes back to 0 after the earlier 1, so the sequence fades in like a
					// single tone.
					Volume=0;
					VolumeFadeOut=false;
					
					
			
			
				ss_enabled=true;

				base_timer_started = Time.time;

				ss_timer = 0;
				ss_slide = Screen.width;
				ss_id = 0;
				
				GoToBatterSave_Tresholdtime = Time.time+180f;
				
			
				
				stop_confirm=false;
				stop_confirm_y = Screen.height*0.3f;
			}
			
			GUI.DrawTexture(new Rect(Screen.width-menu_item_size,Screen.height-menu_item_size,menu_item_size,menu_item_size),menu_items[5]);
			
			if(GUI.Button(new Rect(Screen.width-menu_item_size,Screen.height-menu_item_size,menu_item_size,menu_item_size),string.Empty))
			{
				WriteStatistic("  App Closed");
				Application.Quit();
			}
				
				GUI.DrawTexture(new Rect(0,Screen.height-menu_item_size,menu_item_size*1,menu_item_size),menu_items[2]);
				if(GUI.Button(new Rect(0,Screen.height-menu_item_size,menu_item_size*1,menu_item_size),string.Empty))
				{
					Application.OpenURL ("http://www.emitter-shop.example/sfg");
				}
			
	}
	
	
		/// <summary>
		/// Runs on every OnGUI call on screen 5. It measures time since the current step began and
		/// moves to the next clip once the step length is passed. It then builds the status text
		/// and draws a segmented progress bar.
		/// </summary>
		void SequenzeGUI()
		{
			yGUI = (Screen.height)*0.55f;
			yGUI_step = (Screen.height)*0.035f;
			SQ_timer++;
			
			SQ_ID_MAX = lenght;
		
			
			// These overwrite the run values from Timer_Calculations with per-step values; Update
			// recomputes the run values on the next frame.
			Time_elapsed = Time.time - Start_time;
			
			T_hours = Mathf.Floor(Time_elapsed/60f/60f);
			T_minutes = Mathf.Floor(Time_elapsed/60f)-(T_hours*60);
			T_sec = (Time_elapsed% 60);
			
			TimePeriod=(10+(time_intervallID*5));


			  // Fraction of the step done: with 15-minute steps, 450 s elapsed gives 0.5, and past
			  // 1.0 the step ends.
			  period_done = (Time_elapsed)/((TimePeriod*60));



			  if(period_done>1)
			  {
				// After the last step SQ_ID wraps to 0, so the sequence loops until stopped; the
				// new clip starts at full Volume with no fade.
				SQ_ID ++;

				  if(SQ_ID>SQ_ID_MAX-1)
				  {
					SQ_ID = 0;
				  }

				

				Start_time = Time.time;


				if(SelectedSeqID==0) {lenght = solefiggo9.Length;SQ_ID_MAX =  solefiggo9.Length;audio.clip = Solefiggo_9[SQ_ID]; }
				if(SelectedSeqID==1)  {lenght = solefiggo12.Length;SQ_ID_MAX =  solefiggo12.Length;audio.clip = Solefiggo_12[SQ_ID];  }
				if(SelectedSeqID==2) {lenght = Chackraballancing.Length;SQ_ID_MAX =  Chackraballancing.Length;audio.clip = Chackra_Ballancing[SQ_ID];  }

				audio.Play();
				Volume = 1;
			  VolumeFadeOut=false;

			  }

			// Escape here switches to screen 2 instead of quitting, because Update's quit check
			// skips screen 5.
			if(Input.GetKeyDown(KeyCode.Escape))
			{
				GUIMENUID = 2;
			}


			// The step timer shows only in battery saving; T_sec has no leading zero, e.g.
			// 3:5/15:00, and info_sequenze comes from the previous call because it is set below.
			if(Battery_Saving==false)
			{
				main_info_gui = "Emission Active\n"+emission_symbol+"\n";
			}
			else
			{
				main_info_gui = "Emission Active\n"+emission_symbol+"\nElapsed time\n"+T_minutes+":"+T_sec.ToString("F0")+"/"+TimePeriod+":00\n\n"+info_sequenze;
			}
				
		

			if(SelectedSeqID==0)
			{
				lenght = solefiggo9.Length;
				info_sequenze = "Solfeggio 9 Sequenze\nCurrent freqfrency: "+solefiggo9[SQ_ID]+"Hz";
				
				
				
				
				for(ic=0;ic<lenght;ic++)
				{

					if(ic==SQ_ID)
					{
						// Segment width is Screen.width / lenght by integer division, e.g. 1080
						// over 9 gives 120; the current segment fills by period_done and gets the
						// highlight, and earlier segments are full.
						GUI.DrawTexture(new Rect((Screen.width/lenght)*ic,yGUI+2,(Screen.width/lenght)*period_done,yGUI_step-2),guilib[1]);
						GUI.DrawTexture(new Rect((Screen.width/lenght)*ic,yGUI,(Screen.width/lenght)*1,yGUI_step),guilib[15]);
					}
					if(ic<SQ_ID&&ic!=SQ_ID)
					{
						GUI.DrawTexture(new Rect((Screen.width/lenght)*ic,yGUI,(Screen.width/lenght),yGUI_step),guilib[1]);
					}

					GUI.Label(new Rect((Screen.width/lenght)*ic,yGUI,Screen.width,yGUI_step),solefiggo9[ic]+"");
				}
			}
			
			
			if(SelectedSeqID==1)
			{
				lenght = solefiggo12.Length;
				info_sequenze = "Solfeggio 12 Sequenze\nCurrent freqfrency: "+solefiggo12[SQ_ID]+"Hz";
				
				
				
				
				for(ic=0;ic<lenght;ic++)
				{

					if(ic==SQ_ID)
					{
						GUI.DrawTexture(new Rect((Screen.width/lenght)*ic,yGUI+2,(Screen.width/lenght)*period_done,yGUI_step-2),guilib[1]);
						GUI.DrawTexture(new Rect((Screen.width/lenght)*ic,yGUI,(Screen.width/lenght)*1,yGUI_step),guilib[15]);
					}
					if(ic<SQ_ID&&ic!=SQ_ID)
					{
						GUI.DrawTexture(new Rect((Screen.width/lenght)*ic,yGUI,(Screen.width/lenght),yGUI_step),guilib[1]);
					}
					
					GUI.Label(new Rect((Screen.width/lenght)*ic,yGUI,Screen.width,yGUI_step),solefiggo12[ic]+"");
				}
			}
			
			if(SelectedSeqID==2)
			{
				lenght = Chackraballancing.Length;
				info_sequenze = "Chakra Ballancing Sequenze\nCurrent freqfrency: "+Chackraballancing[SQ_ID]+"Hz";

				for(ic=0;ic<lenght;ic++)
				{
					
					if(ic==SQ_ID)
					{
						GUI.DrawTexture(new Rect((Screen.width/lenght)*ic,yGUI+2,(Screen.width/lenght)*period_done,yGUI_step-2),guilib[1]);
						GUI.DrawTexture(new Rect((Screen.width/lenght)*ic,yGUI,(Screen.width/lenght)*1,yGUI_step),guilib[15]);
					}
					if(ic<SQ_ID&&ic!=SQ_ID)
					{
						GUI.DrawTexture(new Rect((Screen.width/lenght)*ic,yGUI,(Screen.width/lenght),yGUI_step),guilib[1]);
					}
					
					GUI.Label(new Rect((Screen.width/lenght)*ic,yGUI,Screen.width,yGUI_step),Chackraballancing[ic]+"");
				}
			}
			
			
			
		}
		
		
		
		
		

		
		
	/// <summary>
	/// Draws the emission graphic in a top square one screen width across: a base image, three
	/// expanding rings, an overlay, the centre toggle button, the battery and timer panels and two
	/// rotating layers. Sizes and angles change here, so they advance once per OnGUI call.
	/// </summary>
	void GUIRotator()
		{
		
	

			if(Battery_Saving==false)
			{
			GUI.DrawTexture(new Rect(0,0,Screen.width,Screen.width),guilib2[0],ScaleMode.StretchToFill,true,0);
			
			GUI.DrawTexture(new Rect((((float)Screen.width/2))-wd/2,(((float)Screen.width/2))-wd/2,wd,wd),guilib2[1],ScaleMode.StretchToFill,true,0);
			GUI.DrawTexture(new Rect((((float)Screen.width/2))-wd2/2,(((float)Screen.width/2))-wd2/2,wd2,wd2),guilib2[1],ScaleMode.StretchToFill,true,0);
			GUI.DrawTexture(new Rect((((float)Screen.width/2))-wd3/2,(((float)Screen.width/2))-wd3/2,wd3,wd3),guilib2[1],ScaleMode.StretchToFill,true,0);
			GUI.DrawTexture(new Rect(0,0,Screen.width,Screen.width),guilib2[2],ScaleMode.StretchToFill,true,0);
			
			w = Mathf.Lerp(w,Screen.width,Time.deltaTime*0.5f);
			// Each ring grows toward 5.71 widths by 0.1*deltaTime of the gap plus wfade per call,
			// and resets to 0 past 3.5 widths.
			wd = Mathf.Lerp(wd+wfade,Screen.width*5.71f,Time.deltaTime*0.1f);
			wd2 = Mathf.Lerp(wd2+wfade,Screen.width*5.71f,Time.deltaTime*0.1f);
			wd3 = Mathf.Lerp(wd3+wfade,Screen.width*5.71f,Time.deltaTime*0.1f);
			
			x = (((float)Screen.width/2))-w/2;
			center = ((float)Screen.width/2);
			y = x;
			

			// When two rings coincide, as when all start at 0, they are spread to one and two
			// widths so the three stay apart.
			if(wd2==wd)
			{
				wd2=Screen.width*1;
				wd3=Screen.width*2;
			}
			
			
			// wfade is 0 at full Volume and up to 5 pixels per call as Volume drops, pushing rings
			// outward during a fade-out.
			wfade = (1-Volume)*5;

			
			// During a fade-out the rings are not reset, so they keep expanding past the screen.
			if(VolumeFadeOut==false)
			{
			
				
				
				if(wd>Screen.width*3.5)
				{
					wd = 0;
					
				}
				
				if(wd2>Screen.width*3.5)
				{
					wd2 = 0;
				}
				
				if(wd3>Screen.width*3.5)
				{
					wd3 = 0;
				}
			}
			
			// Each call adds deltaTime*2*Volume² degrees to r1 and three times that to r3.
			r1 = r1 + (Time.deltaTime*speed*Volume);
			r2 = r2 + (Time.deltaTime*speed*Volume);
			
			r3 = r3 + (Time.deltaTime*speed*3*Volume);
			r4 = r4 + (Time.deltaTime*speed*3*Volume);
			
			}
			
			
			// The centre button toggles battery saving; while saving, x, y and w keep their last
			// values.
			if(GUI.Button(new Rect(x,y,w,w),main_info_gui))
			{
				Battery_Saving = !Battery_Saving;
			}
			
		
			
			if(GUIMENUID==2)
			{
			
					if(AndroidMode == true)
					{
						// Panels sit at dx, so they show only when the slider is at -4, and rise
						// by quit_dialogShiftUp as the stop dialog opens.
						Battery_GUI(dx+Screen.width*0.12f,(Screen.height)*0.62f-quit_dialogShiftUp, Screen.width*0.33f);	
						Timer_GUI(dx+(Screen.width*0.55f),(Screen.height)*0.62f-quit_dialogShiftUp, Screen.width*0.33f);
					}
					else
					{
						Timer_GUI(dx+(Screen.width*0.35f),(Screen.height)*0.6f-quit_dialogShiftUp, Screen.width*0.3f);
						
					}
		
			
			}
			
			if(GUIMENUID==5)
			{
					
					
					if(AndroidMode == true)
					{
						Battery_GUI(dx+Screen.width*0.35f,(Screen.height)*0.6f-quit_dialogShiftUp, Screen.width*0.3f);	
						
					}
			}
			
			
			
			
			if(Battery_Saving==false)
			{
				
					// With the dialog open (offset 0) panels lift by 6% of the height, 115 px on a
					// 1920-high screen; with it closed near 0.3 of the height the lift is near 0.
					quit_dialogShiftUp = (Screen.height*0.3f-stop_confirm_y)*0.2f;
				GUI.BeginGroup(new Rect(0, 0, Screen.width, Screen.width));
				GUIUtility.RotateAroundPivot(r1, new Vector2(center,center));
				GUI.DrawTexture(new Rect(x,y,w,w),guilib2[3],ScaleMode.StretchToFill,true,0);
			
				// Rotations stack on GUI.matrix, so the second layer turns by r1 + r3.
				GUIUtility.RotateAroundPivot(r3, new Vector2(center,center));
				GUI.DrawTexture(new Rect(x,y,w,w),guilib2[4],ScaleMode.StretchToFill,true,0);
			
			
				GUI.EndGroup();
			}
		}
		
		
		
		
		
		/// <summary>
		/// Splits base_timer into parts, e.g. 3725 s gives 1 h, 2 min, 5 s and the strings 01, 02,
		/// 05. The percentage is whole minutes over FieldTimeRequest (25, set by Timer_GUI), capped
		/// at 100; 10 minutes give 40%. guiprecentage maps that onto frames 0..49, so 40% gives 19.
		/// </summary>
		void Timer_Calculations()
		{
			
			base_timer = Time.time-base_timer_started;
			
			T_hours = Mathf.Floor(base_timer/60f/60f);
			T_minutes = Mathf.Floor(base_timer/60f)-(T_hours*60);
			T_sec = (base_timer% 60);
			
			minute_gui = Mathf.Floor(base_timer/60);
			minfull = Mathf.Floor((base_timer/60)-((hourfull-1)*60));
			
			minutes = T_minutes.ToString("00");
			hours = (Mathf.Floor(base_timer/60/60)).ToString("00");
			hourfull = base_timer/60/60;
			seconds = (base_timer% 60).ToString("00");
			Timer_Display_Text = minutes+":"+seconds;
			
			doneprecent = (minute_gui/FieldTimeRequest)*100f;
			if(doneprecent>100){doneprecent=100;}
			
			guiprecentage = Mathf.Floor(49f*(doneprecent*0.01f));
			// The cap is the array length itself; Timer_GUI checks that the index is below the
			// length before drawing.
			if(guiprecentage>Timer_GUI_DB.Length)
			{
				guiprecentage = Timer_GUI_DB.Length;
			}
		}




		/// <summary>
		/// Draws the timer dial and sets the timer and field texts. For the first 25 minutes the
		/// dial frame follows guiprecentage and field size is 0.3 + 0.021 per percent (40% gives
		/// 1.14 m). After that the text is fixed and size is 2.1 m.
		/// </summary>
		void Timer_GUI(float x, float y, float size)
		{
			FieldTimeRequest=25;
		

			if(minute_gui<FieldTimeRequest&&minute_gui>-1)
			{
				if(Battery_Saving == false)
				{
					if(guiprecentage > -1 && guiprecentage < Timer_GUI_DB.Length)
					{
						GUI.DrawTexture(new Rect(x,y,size,size),Timer_GUI_DB[Mathf.FloorToInt(guiprecentage)]);
					}
					else
					{
							GUI.DrawTexture(new Rect(x,y,size,size),Timer_GUI_DB[0]);
					}
				
				
					
					
				}
				
				
				
					timerDisplayMainText = hours+":"+minutes+":"+seconds+"\n"+doneprecent+"%";
					// Description_field is built before filedSize is updated, so it shows the
					// previous call's size.
					Description_field="Field expansion stauts: "+doneprecent+"% Field size: "+filedSize.ToString("F2")+" m";
					
					filedSize = 0.3f+(0.021f*doneprecent);
			}
			else
			{
				if(Battery_Saving == false

				  )
				{
					if(guiprecentage > 0 && guiprecentage < Timer_GUI_DB.Length)
					{
					GUI.DrawTexture(new Rect(x,y,size,size),Timer_GUI_DB[Mathf.FloorToInt(guiprecentage)]);
					}	
				}
				
				
				timerDisplayMainText = hours+":"+minutes+":"+seconds;
					Description_field="\n"+doneprecent+"%";
					Description_field="The field operating on the maximum potential.";
				filedSize = 2.1f;
			}
			
			
			
			// The button toggles Timer_GUI_mode and appears only outside battery saving.
			if(Battery_Saving==false)
			if(GUI.Button(new Rect(x,y,size,size),timerDisplayMainText))
			{
				Timer_GUI_mode = !Timer_GUI_mode;
			}
			
		}

		
	
		
		void loadDB()
		{
			string[] lines;

			TextAsset asset = Resources.Load("Database")as TextAsset;
			DataContainer = asset.text;

			// Splitting on \n alone leaves any \r at line ends; titles are trimmed with TrimEnd
			// where shown, and int.Parse accepts trailing whitespace.
			lines = DataContainer.Split(new string[]{"\n"}, StringSplitOptions.None);
			stepper = 0;
			ToneCount = 0;
			for(int i = 0; i < lines.Length; i++)
			{
				stepper ++;
				if(lines[i].Contains("#"))
				{
					stepper = 0;
					ToneCount ++;
				}
			}
			
			ToneDB = new AudioClip[ToneCount];
			CoverImageDB = new Texture[ToneCount];
			Title = new string[ToneCount];
			FreqfrencyDB = new int[ToneCount];
			Description = new string[ToneCount];
			
			
			for(int i = 0; i < ToneCount; i ++)
			{
				for(int j = 0; j < 4; j ++)
				{
					if(j==0)
					{
						
						// A non-numeric frequency line makes int.Parse throw, which stops loading.
						FreqfrencyDB[i] = int.Parse(lines[linetoDB]);
						ToneDB[i] = Resources.Load<AudioClip>(""+FreqfrencyDB[i]);
						CoverImageDB[i] = Resources.Load<Texture>(""+FreqfrencyDB[i]);

						if(CoverImageDB[i]==null)
						{
							CoverImageDB[i] = Resources.Load<Texture>("noimage");
						}

					}
					if(j==1)
					{
						Title[i] = lines[linetoDB];
					}
					if(j==2)
					{
						Description[i] = lines[linetoDB];
					}
					
					// linetoDB is a field that starts at 0 and is not reset, so the first line
					// must be the first tone's frequency.
					linetoDB ++;
					
				}
			}
		
		
		}
		
		
		
		
		
		
		/// <summary>
		/// With exactly one touch, velocity is ten times the difference between this frame's touch
		/// delta and a reference, e.g. a delta of 20 against 0 gives 200, enough for a swipe. The
		/// reference is taken when the touch begins and replaced from t1x and t1y every fifth moved
		/// frame. Any other touch count zeroes velocity and re-arms function_released.
		/// </summary>
		void AndroidTouchHandler()
		{
				
			if(Input.touchCount == 1)
			{
				
				if( Input.GetTouch(0).phase == TouchPhase.Began)
					{
									mx_late = Input.GetTouch(0).deltaPosition.x;
									my_late = Input.GetTouch(0).deltaPosition.y;
						
					iteract_poition.x = mx_late;
					iteract_poition.y = my_late;
						
					}
				if( Input.GetTouch(0).phase == TouchPhase.Moved )
					{
						late_frames++;
						if(late_frames == 5)
						{
							late_frames = 0;
							mx_late = t1x;
							my_late = t1y;
							
						}
						X_Velocity = (Input.GetTouch(0).deltaPosition.x - mx_late)*10;
						Y_Velocity = (Input.GetTouch(0).deltaPosition.y - my_late)*10;
						
					
						
						
					}
					
					
					
			}
			else
			{
				 X_Velocity = 0f;
				Y_Velocity = 0f;
				function_released = true;
				
				
			}




		}
		
		/// <summary>
		/// Turns mouse movement into the same velocity values. The reference position refreshes
		/// every fifth call and on press, and velocity is five times the distance from it, e.g. 40
		/// px right gives 200. iteract_poition flips y because mouse coordinates start at the
		/// bottom and GUI coordinates at the top. With the button up, velocity is zeroed and a
		/// swipe re-armed.
		/// </summary>
		void MouseTouchAndVelocityEmulation()
		{
			
			if(Input.GetMouseButton(0))
					{
						InputtouchCount = 1f;
					}
					else
					{
						InputtouchCount = 0f;
					}
					
					t1x= Input.mousePosition.x;
					t1y= Input.mousePosition.y;
					
					iteract_poition.x = t1x;
					iteract_poition.y = Screen.height-t1y;
		
					late_frames = late_frames + 1;
					if(late_frames == 5)
					{
						late_frames = 0;
						mx_late = t1x;
						my_late = t1y;
						
					}
				if( Input.GetMouseButtonDown(0) )
					{
									mx_late = t1x;
									my_late = t1y;
								
					}
					
					
					
						X_Velocity = (t1x - mx_late)*5;
						Y_Velocity = (t1y - my_late)*5;
						
					
					if(Input.GetMouseButton(0)==false)
					{
						function_released = true;
					X_Velocity = 0f;
					Y_Velocity = 0f;
					}
		}
		
		
		void DebugGUI()
		{
			// Shows the last battery reading and the screen resolution.
			GUI.Label(new Rect(Screen.width*0.05f,Screen.height*0.93f,Screen.width,Screen.height*0.8f),"[ Battery: "+Android_Battery_Level+" % ] "+Screen.width+"x"+Screen.height);
		}





		/// <summary>
		/// Picks a battIndicator frame by level/5, e.g. 73% gives 14; 100% needs index 20, so the
		/// array must have 21 frames. Tapping toggles BetteryGUImode.
		/// </summary>
		void Battery_GUI(float x, float y, float size)
		{
						
			level =  Android_Battery_Level/5;
				battguilevel = Mathf.FloorToInt(level);
				
				
					
					batter_mainGuiText = Android_Battery_Level.ToString("F0")+"%";		
					
					if(Battery_Saving==false){
					GUI.DrawTexture(new Rect(x,y,size,size),battIndicator[battguilevel]);
					
			
					
					
					
					
					
					if(GUI.Button(new Rect(x,y,size,size),batter_mainGuiText))
					{
				
						BetteryGUImode=!BetteryGUImode;
					
					
					}
					}
					
					
					
		
		}
		
		
		/// <summary>
		/// At most every 5 s: starts from GetBatteryLevel2's 100, then tries each batt_path file in
		/// order, keeps the first that parses as a float and ignores read or parse errors; if none
		/// works the level stays 100.
		/// </summary>
		void GetBatteryLevel()
		{
			if(Time.time>batt_read_timer)
			{
				batt_read_timer = Time.time+5;
				androuid_battery_level = GetBatteryLevel2();
				for(int b = 0; b < batt_path.Length; b ++)
				{
					try
					{
						androuid_battery_level = float.Parse(System.IO.File.ReadAllText(batt_path[b]));
						break;
					}
					catch(Exception)
					{
					}
				}
				Android_Battery_Level = androuid_battery_level;
			}
		}
		
		
		
		/// <summary>
		/// Returns a fixed 100, the default battery level before any file is read.
		/// </summary>
		public static float GetBatteryLevel2()
		{
				return 100;
		}
		
		
		
		/// <summary>
		/// Sends the device identifier and the text as escaped query parameters in a GET request;
		/// new WWW starts it without waiting, and the response is never read.
		/// </summary>
		void WriteStatistic(string _sent_Data)
		{
			string urlpath = "https://stats.example/android/scalar_field_generator/addline.php";
		   string _deviceID = SystemInfo.deviceUniqueIdentifier;
			
			string url = urlpath+"?&s1="+WWW.EscapeURL(_deviceID)+"&s2="+WWW.EscapeURL(_sent_Data);
			new WWW(url);

		}
		
		
	}
